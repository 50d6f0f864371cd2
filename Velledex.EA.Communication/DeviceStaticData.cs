/*
 * Caches a device's static build data (flange, materials, remote seal details, module codes,
 * sensor ranges and calibration types) and pushes edits back to it. Flange type, flange material
 * and O-ring material are sent together through SetStaticDataSet1. Drain vent and the four remote
 * seal values are sent together through SetStaticDataSet2, and each calibration type is sent alone
 * through SetCalibrationTypeCode. A setter writes to the device only when its value changed, a
 * hart is attached through SetHart and emulation is off, and it stores the field after the call.
 * The module, sensor range and status values are read-only from outside the assembly.
 */
namespace Velledex.EA.Communication
{
    using Velledex.EA.Entities;
    using Velledex.EA.HartProtocol;

    public class DeviceStaticData
    {
        private FlangeTypeCode processConnector;
        private FlangeMaterialCode processConnectorMaterial;
        private ORingMaterialCode oRingMaterial;
        private DrainVentMaterialCode drainVentMaterial;
        private IHart3051Smv hart;
        private RemSealTypeCode remoteSealType;
        private RemSealFillFluidCode remoteSealFluid;
        private RemSealIsoMatCode diaphragmMaterial;
        private short remoteSealNumber;
        /// <summary>
        /// These internal fields have no setters that reach the device, so code in the assembly can
        /// fill them from a read without triggering a write.
        /// </summary>
        internal short ModuleFluid;
        internal short IsolatorMaterial;
        internal short ModuleType;
        internal short ModuleConfigurationType;
        internal short DpSensorRange;
        internal short SpSensorRange;
        internal PressCalibrationTypeCode DpCalType;
        internal PressCalibrationTypeCode SpCalType;
        internal StatusOptions StatusOptions;

        public DeviceStaticData()
        {
            // Initialize runs first, and the four module codes are set here because Initialize
            // does not touch them. processConnectorMaterial is assigned in neither place, so it
            // starts at the enum default.
            this.Initialize();
            this.ModuleFluid = 252;
            this.IsolatorMaterial = 253;
            this.ModuleType = 253;
            this.ModuleConfigurationType = 252;
        }

        private void Initialize()
        {
            this.processConnector = FlangeTypeCode.NotConfigured;
            this.oRingMaterial = ORingMaterialCode.NotConfigured;
            this.drainVentMaterial = DrainVentMaterialCode.NotConfigured;
            this.remoteSealType = RemSealTypeCode.NotConfigured;
            this.remoteSealFluid = RemSealFillFluidCode.NotConfigured;
            this.diaphragmMaterial = RemSealIsoMatCode.NotConfigured;
            this.remoteSealNumber = 251;
            this.DpSensorRange = 253;
            this.SpSensorRange = 253;
            // 250 is cast into the enum directly, so this value need not match a named member.
            this.DpCalType = (PressCalibrationTypeCode)250;
            this.SpCalType = (PressCalibrationTypeCode)250;
        }

        public FlangeTypeCode ProcessConnector
        {
            get
            {
                return this.processConnector;
            }

            internal set
            {
                // Comparing before writing means that assigning the current value sends nothing to
                // the device.
                if (this.ProcessConnector != value)
                {
                    if ((object)this.hart != null && !this.hart.Emulation)
                    {
                        // SetStaticDataSet1 takes all three values at once, so the other two are
                        // sent from their stored fields alongside the new one.
                        this.hart.SetStaticDataSet1(value, this.processConnectorMaterial, this.oRingMaterial);
                    }

                    // The field is assigned only after the device call, so a throwing call leaves
                    // the old value in place.
                    this.processConnector = value;
                }
            }
        }

        public FlangeMaterialCode ProcessConnectorMaterial
        {
            get
            {
                return this.processConnectorMaterial;
            }

            internal set
            {
                if (this.ProcessConnectorMaterial != value)
                {
                    if ((object)this.hart != null && !this.hart.Emulation)
                    {
                        this.hart.SetStaticDataSet1(this.processConnector, value, this.oRingMaterial);
                    }

                    this.processConnectorMaterial = value;
                }
            }
        }

        public ORingMaterialCode ORingMaterial
        {
            get
            {
                return this.oRingMaterial;
            }

            internal set
            {
                if (this.ORingMaterial != value)
                {
                    if ((object)this.hart != null && !this.hart.Emulation)
                    {
                        this.hart.SetStaticDataSet1(this.processConnector, this.processConnectorMaterial, value);
                    }

                    this.oRingMaterial = value;
                }
            }
        }

        public DrainVentMaterialCode DrainVentMaterial
        {
            get
            {
                return this.drainVentMaterial;
            }

            internal set
            {
                if (this.DrainVentMaterial != value)
                {
                    if ((object)this.hart != null && !this.hart.Emulation)
                    {
                        // SetStaticDataSet2 takes five values, and the four unchanged ones come
                        // from the current fields, so editing any one of them resends the rest.
                        this.hart.SetStaticDataSet2(value, this.remoteSealType, this.remoteSealFluid, this.diaphragmMaterial, this.remoteSealNumber);
                    }

                    this.drainVentMaterial = value;
                }
            }
        }

        public RemSealTypeCode RemoteSealType
        {
            get
            {
                return this.remoteSealType;
            }

            internal set
            {
                if (this.RemoteSealType != value)
                {
                    if ((object)this.hart != null && !this.hart.Emulation)
                    {
                        // The DrainVentMaterial getter returns the same field, so mixing property
                        // and field reads here makes no difference to what is sent.
                        this.hart.SetStaticDataSet2(this.DrainVentMaterial, value, this.remoteSealFluid, this.diaphragmMaterial, this.remoteSealNumber);
                    }

                    this.remoteSealType = value;
                }
            }
        }

        public RemSealFillFluidCode RemoteSealFillFluid
        {
            get
            {
                return this.remoteSealFluid;
            }

            internal set
            {
                if (this.RemoteSealFillFluid != value)
                {
                    if ((object)this.hart != null && !this.hart.Emulation)
                    {
                        this.hart.SetStaticDataSet2(this.DrainVentMaterial, this.RemoteSealType, value, this.diaphragmMaterial, this.remoteSealNumber);
                    }

                    this.remoteSealFluid = value;
                }
            }
        }

        public RemSealIsoMatCode DiaphragmMaterial
        {
            get
            {
                return this.diaphragmMaterial;
            }

            internal set
            {
                if (this.DiaphragmMaterial != value)
                {
                    if ((object)this.hart != null && !this.hart.Emulation)
                    {
                        this.hart.SetStaticDataSet2(this.DrainVentMaterial, this.RemoteSealType, this.RemoteSealFillFluid, value, this.remoteSealNumber);
                    }

                    this.diaphragmMaterial = value;
                }
            }
        }

        public short RemoteSealNumber
        {
            get
            {
                return this.remoteSealNumber;
            }

            internal set
            {
                // Example: with the initial value 251, assigning 251 sends nothing, while
                // assigning 1 sends the drain vent and seal values with 1 as the number.
                if (this.RemoteSealNumber != value)
                {
                    if ((object)this.hart != null && !this.hart.Emulation)
                    {
                        this.hart.SetStaticDataSet2(this.DrainVentMaterial, this.RemoteSealType, this.RemoteSealFillFluid, this.DiaphragmMaterial, value);
                    }

                    this.remoteSealNumber = value;
                }
            }
        }

        /// <summary>
        /// These are read-only views of the internal module and sensor range fields. Their values
        /// come from the constructor or from assignments by code in the assembly.
        /// </summary>
        public short ModuleFillFluid
        {
            get
            {
                return this.ModuleFluid;
            }
        }

        public short ModuleIsolatorMaterial
        {
            get
            {
                return this.IsolatorMaterial;
            }
        }

        public short ModuleTypeCode
        {
            get
            {
                return this.ModuleType;
            }
        }

        public short ModuleConfigurationTypeCode
        {
            get
            {
                return this.ModuleConfigurationType;
            }
        }

        public short DpSensorRangeCode
        {
            get
            {
                return this.DpSensorRange;
            }
        }

        public short SpSensorRangeCode
        {
            get
            {
                return this.SpSensorRange;
            }
        }

        public PressCalibrationTypeCode DpCalibrationTypeCode
        {
            get
            {
                return this.DpCalType;
            }

            internal set
            {
                if (this.DpCalibrationTypeCode != value)
                {
                    if ((object)this.hart != null && !this.hart.Emulation)
                    {
                        // Each calibration type is written on its own, selected by
                        // DifferentialPressure or StaticPressure, so the DP and SP codes never
                        // travel in one call.
                        this.hart.SetCalibrationTypeCode(CalibrationTypeCodeSelect.DifferentialPressure, value);
                    }

                    this.DpCalType = value;
                }
            }
        }

        public PressCalibrationTypeCode SpCalTypeCode
        {
            get
            {
                return this.SpCalType;
            }

            internal set
            {
                if (this.SpCalTypeCode != value)
                {
                    if ((object)this.hart != null && !this.hart.Emulation)
                    {
                        this.hart.SetCalibrationTypeCode(CalibrationTypeCodeSelect.StaticPressure, value);
                    }

                    this.SpCalType = value;
                }
            }
        }

        /// <summary>
        /// Exposes the internal StatusOptions field unchanged; there is no public way to set it.
        /// </summary>
        public StatusOptions Status
        {
            get
            {
                return this.StatusOptions;
            }
        }

        /// <summary>
        /// Attaching null or an emulating hart makes every setter change only the local fields.
        /// </summary>
        internal void SetHart(IHart3051Smv hart3051)
        {
            this.hart = hart3051;
        }
    }
}
