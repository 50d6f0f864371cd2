namespace Velledex.EA.Entities
{
    /// <summary>
    /// Device variable status byte (commands 9 and 79): bits 7-6 the process data quality (bad, poor,
    /// manual, good), bits 5-4 the limit status (not limited, low, high, constant).
    /// </summary>
    public enum DeviceVariableStatus : byte
    {
        /// <summary>
        /// Bad not limited.
        /// </summary>
        BadNotLimited = 0x00,

        /// <summary>
        /// Bad low limited.
        /// </summary>
        BadLowLimited = 0x10,

        /// <summary>
        /// Bad high limited.
        /// </summary>
        BadHighLimited = 0x20,

        /// <summary>
        /// Bad constant.
        /// </summary>
        BadConstant = 0x30,

        /// <summary>
        /// Poor not limited.
        /// </summary>
        PoorNotLimited = 0x40,

        /// <summary>
        /// Poor low limited.
        /// </summary>
        PoorLowLimited = 0x50,

        /// <summary>
        /// Poor high limited.
        /// </summary>
        PoorHighLimited = 0x60,

        /// <summary>
        /// Poor constant.
        /// </summary>
        PoorConstant = 0x70,

        /// <summary>
        /// Manual not limited.
        /// </summary>
        ManualNotLimited = 0x80,

        /// <summary>
        /// Manual low limited.
        /// </summary>
        ManualLowLimited = 0x90,

        /// <summary>
        /// Manual high limited.
        /// </summary>
        ManualHighLimited = 0xA0,

        /// <summary>
        /// Manual constant.
        /// </summary>
        ManualConstant = 0xB0,

        /// <summary>
        /// Good not limited.
        /// </summary>
        GoodNotLimited = 0xC0,

        /// <summary>
        /// Good low limited.
        /// </summary>
        GoodLowLimited = 0xD0,

        /// <summary>
        /// Good high limited.
        /// </summary>
        GoodHighLimited = 0xE0,

        /// <summary>
        /// Good constant.
        /// </summary>
        GoodConstant = 0xF0,

        /// <summary>
        /// Same value as <see cref="GoodNotLimited"/>.
        /// </summary>
        Normal = GoodNotLimited,

        /// <summary>
        /// A value the host fixed: manual, constant (same value as ManualConstant).
        /// </summary>
        Changed = ManualConstant
    }
}
