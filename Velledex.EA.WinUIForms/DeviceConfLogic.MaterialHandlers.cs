/*
 * Handlers that load material and sensor-type values into the Device3051SMV singleton from the
 * static data held by SystemState's device service, and report success through args.Result. Each
 * handler checks DeviceSvc first and, when it is null, sets Result to false without writing
 * anything. The _Set2 variants hand the work to SetStaticDataSet2, while the sensor handlers each
 * read one bit of StaticData.Status.
 */
using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms
{
    public static partial class DeviceConfLogic
    {
        public static void doIOoutputSealIsoMat(object sender, DeviceIOEventArgs args)
        {
            // A null DeviceSvc means there is no device data to read, so false tells the caller
            // that nothing was written.
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
            }
            else
            {
                // Copies the diaphragm material straight into the remote seal isolator value with
                // no conversion.
                Device3051SMV.Instance.MatlRemSealIsoMaterial.Value = SystemState.Instance.DeviceSvc.StaticData.DiaphragmMaterial;
                args.Result = true;
            }
        }

        public static void doIOoutputSealIsoMat_Set2(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
            }
            else
            {
                // The write is left to SetStaticDataSet2, which doIOoutputSealFillFluid_Set2 also
                // calls, and Result is true whatever that call does, since no outcome is checked.
                SetStaticDataSet2();
                args.Result = true;
            }
        }

        public static void doIOoutputSealFillFluid(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
            }
            else
            {
                Device3051SMV.Instance.MatlRemSealFillFluid.Value = SystemState.Instance.DeviceSvc.StaticData.RemoteSealFillFluid;
                args.Result = true;
            }
        }

        public static void doIOoutputSealFillFluid_Set2(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
            }
            else
            {
                SetStaticDataSet2();
                args.Result = true;
            }
        }
        public static void doIOoutputSensorDP(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
            }
            else
            {
                // Bit 0x10 of Status gives the DP flag; for example, Status 0x14 makes 0x14 & 0x10
                // = 0x10, so this is true, and the GP handler is also true.
                Device3051SMV.Instance.MatlSensorDP.Value = ((int)SystemState.Instance.DeviceSvc.StaticData.Status & 0x10) == 0x10;
                args.Result = true;
            }
        }
        public static void doIOoutputSensorAP(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
            }
            else
            {
                // Bit 0x08 gives the AP flag; the bits are tested independently, so several sensor
                // flags can be true at once.
                Device3051SMV.Instance.MatlSensorAP.Value = ((int)SystemState.Instance.DeviceSvc.StaticData.Status & 0x08) == 0x08;
                args.Result = true;
            }
        }
        public static void doIOoutputSensorGP(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
            }
            else
            {
                // Bit 0x04 gives the GP flag.
                Device3051SMV.Instance.MatlSensorGP.Value = ((int)SystemState.Instance.DeviceSvc.StaticData.Status & 0x04) == 0x04;
                args.Result = true;
            }
        }
        public static void doIOoutputSensorPT(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
            }
            else
            {
                // Bit 0x02 gives the PT flag; none of these handlers reads bit 0x01.
                Device3051SMV.Instance.MatlSensorPT.Value = ((int)SystemState.Instance.DeviceSvc.StaticData.Status & 0x02) == 0x02;
                args.Result = true;
            }
        }

    }
}
