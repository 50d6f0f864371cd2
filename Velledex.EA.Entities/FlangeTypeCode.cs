namespace Velledex.EA.Entities
{
    /// <summary>
    /// The process connection (flange) type.
    /// </summary>
    public enum FlangeTypeCode : byte
    {
        /// <summary>
        /// Conventional flange.
        /// </summary>
        Convent = 0,

        /// <summary>
        /// Coplanar.
        /// </summary>
        Coplanar = 1,

        /// <summary>
        /// Remote seal.
        /// </summary>
        RemoteSeal = 2,

        /// <summary>
        /// Level01.
        /// </summary>
        Level01 = 3,

        /// <summary>
        /// Level02.
        /// </summary>
        Level02 = 4,

        /// <summary>
        /// Level03.
        /// </summary>
        Level03 = 5,

        /// <summary>
        /// Level04.
        /// </summary>
        Level04 = 6,

        /// <summary>
        /// Level05.
        /// </summary>
        Level05 = 7,

        /// <summary>
        /// Level06.
        /// </summary>
        Level06 = 8,

        /// <summary>
        /// Level07.
        /// </summary>
        Level07 = 9,

        /// <summary>
        /// Level08.
        /// </summary>
        Level08 = 10,

        /// <summary>
        /// Level09.
        /// </summary>
        Level09 = 11,

        /// <summary>
        /// Level10.
        /// </summary>
        Level10 = 12,

        /// <summary>
        /// Level11.
        /// </summary>
        Level11 = 13,

        /// <summary>
        /// Pipe female threaded.
        /// </summary>
        PipeFemaleThreaded = 14,

        /// <summary>
        /// DIN16288.
        /// </summary>
        DIN16288 = 15,

        /// <summary>
        /// NPTF4.
        /// </summary>
        NPTF4 = 16,

        /// <summary>
        /// Auto clave.
        /// </summary>
        AutoClave = 17,

        /// <summary>
        /// Tri clamp.
        /// </summary>
        TriClamp = 18,

        /// <summary>
        /// Frac line fit.
        /// </summary>
        FracLineFit = 19,

        /// <summary>
        /// NPTF8.
        /// </summary>
        NPTF8 = 20,

        /// <summary>
        /// VCR.
        /// </summary>
        VCR = 21,

        /// <summary>
        /// PMC.
        /// </summary>
        PMC = 22,

        /// <summary>
        /// RC1 4.
        /// </summary>
        RC1_4 = 23,

        /// <summary>
        /// RC1 2.
        /// </summary>
        RC1_2 = 24,

        /// <summary>
        /// HART "unknown".
        /// </summary>
        Unknown = 252,

        /// <summary>
        /// HART "special".
        /// </summary>
        Special = 253,

        /// <summary>
        /// Same value as <see cref="Unknown"/>.
        /// </summary>
        NotConfigured = Unknown
    }
}
