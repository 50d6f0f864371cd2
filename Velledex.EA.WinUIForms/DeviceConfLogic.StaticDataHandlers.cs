/*
 * Static-data event handlers that move material and construction fields between the connected
 * device service and the shared Device3051SMV model. Each handler first checks
 * SystemState.Instance.DeviceSvc and, if it is null, reports failure through args.Result and
 * touches nothing. Get handlers copy one field of DeviceSvc.StaticData into the matching Matl
 * property of Device3051SMV.Instance, casting to an enum for some of them. Set handlers read
 * nothing from args. They call SetStaticDataSet1 or SetStaticDataSet2, which groups the writable
 * fields into two sets.
 */
using Velledex.EA.Entities;
using Velledex.EA.DeviceConfLogic;
using Velledex.EA.Utils;
namespace Velledex.EA.WinUIForms
{
    /// <summary>
    ///     Wrapper of DeviceConfigSignal
    /// </summary>
    public static partial class DeviceConfLogic
    {

        #region Static Data Event Handlers

        /// <summary>
        /// Every handler in this region starts with the same guard. A null DeviceSvc means there is
        /// no connection to read from or write to, so Result is set to false and the model keeps
        /// its old value. Without the guard, the StaticData access below would throw a
        /// NullReferenceException.
        /// </summary>
        static void GetSensingElementTypeHandler(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
                return;
            }

            // A C# numeric-to-enum cast does not check that the value is defined. An unknown
            // ModuleTypeCode is stored as an unnamed SensorCode value, not rejected. The same
            // holds for the casts in the next three getters.
            Device3051SMV.Instance.MatlSensorType.Value = (SensorCode)SystemState.Instance.DeviceSvc.StaticData.ModuleTypeCode;
            // True here means only that the copy ran. It does not say the stored code maps to a
            // named enum member.
            args.Result = true;
        }

        static void GetSensorConfigTypeHandler(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
                return;
            }

            Device3051SMV.Instance.MatlSensorConfig.Value = (SensorConfigCode)SystemState.Instance.DeviceSvc.StaticData.ModuleConfigurationTypeCode;
            args.Result = true;
        }

        static void GetIsolatorMaterialTypeHandler(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
                return;
            }

            Device3051SMV.Instance.MatlIsolatorMaterial.Value = (SensorIsolatorMaterialCode)SystemState.Instance.DeviceSvc.StaticData.ModuleIsolatorMaterial;
            args.Result = true;
        }

        static void GetFillFluidTypeHandler(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
                return;
            }

            Device3051SMV.Instance.MatlFillFluid.Value = (SensorFillFluidCode)SystemState.Instance.DeviceSvc.StaticData.ModuleFillFluid;
            args.Result = true;
        }

        static void GetProcessConnectorTypeHandler(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
                return;
            }

            // No cast is applied here. StaticData.ProcessConnector must already have the type of
            // MatlConnector.Value. The material, O-ring, drain/vent and seal-type getters below
            // work the same way.
            Device3051SMV.Instance.MatlConnector.Value = SystemState.Instance.DeviceSvc.StaticData.ProcessConnector;
            args.Result = true;
        }

        static void SetProcessConnectorTypeHandler(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
                return;
            }

            // Connector type, connector material and O-ring material all call SetStaticDataSet1.
            // Changing any one of them goes through the same set write. The value to write is not
            // taken from args, so it must already be in place before this event fires.
            SetStaticDataSet1();
            // Result becomes true once SetStaticDataSet1 returns, because this handler checks no
            // return value from it.
            args.Result = true;
        }

        static void GetProcessConnectorMaterialHandler(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
                return;
            }

            Device3051SMV.Instance.MatlConnectorMaterial.Value = SystemState.Instance.DeviceSvc.StaticData.ProcessConnectorMaterial;
            args.Result = true;
        }

        static void SetProcessConnectorMaterialHandler(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
                return;
            }

            SetStaticDataSet1();
            args.Result = true;
        }

        static void GetORingMaterialHandler(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
                return;
            }

            Device3051SMV.Instance.MatlORingMaterial.Value = SystemState.Instance.DeviceSvc.StaticData.ORingMaterial;
            args.Result = true;
        }

        static void SetORingMaterialHandler(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
                return;
            }

            SetStaticDataSet1();
            args.Result = true;
        }

        static void GetDrainVentMaterialHandler(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
                return;
            }

            Device3051SMV.Instance.MatlDrainVentMaterial.Value = SystemState.Instance.DeviceSvc.StaticData.DrainVentMaterial;
            args.Result = true;
        }

        static void SetDrainVentMaterialHandler(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
                return;
            }

            // Drain/vent material and both remote-seal handlers share SetStaticDataSet2. An edit
            // to one of these three sends the whole second set, not just that field.
            SetStaticDataSet2();
            args.Result = true;
        }

        static void GetRemoteSealNumberHandler(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
                return;
            }

            // RemoteSealNumber is explicitly converted to int before it is stored. It is the only
            // getter in this file that narrows to a plain integer instead of an enum or the source
            // type.
            Device3051SMV.Instance.MatlRemSealNumber.Value = (int)SystemState.Instance.DeviceSvc.StaticData.RemoteSealNumber;
            args.Result = true;
        }

        static void SetRemoteSealNumberHandler(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
                return;
            }

            SetStaticDataSet2();
            args.Result = true;
        }

        static void GetRemoteSealTypeHandler(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
                return;
            }

            Device3051SMV.Instance.MatlRemSealType.Value = SystemState.Instance.DeviceSvc.StaticData.RemoteSealType;
            args.Result = true;
        }

        static void SetRemoteSealTypeHandler(object sender, DeviceIOEventArgs args)
        {
            if (SystemState.Instance.DeviceSvc == null)
            {
                args.Result = false;
                return;
            }

            // Like the other setters, this reports success when the device service exists and
            // SetStaticDataSet2 returns without an exception.
            SetStaticDataSet2();
            args.Result = true;
        }

        #endregion //Static Data Event Handlers
    }
}
