/*
 * Fills the lookup tables that turn device codes and unit enums into display text for the device
 * pages, all inside one method. Each table is cleared and then refilled in turn, so calling
 * InitMaps again rebuilds every table instead of adding to the old entries. Most tables take an
 * enum value as the key. The flow-rate, totalizer and remote-seal-number tables take ints, and two
 * tables take bools. Labels come mostly from Properties.Resources strings, read as values at the
 * moment of the call, and some flow-unit abbreviations are written as fixed text.
 */
using Velledex.EA.Entities;
using System.ComponentModel;
using System;

namespace Velledex.EA.WinUIForms.DevicePages
{
    public partial class DeviceGuiHelpers : INotifyPropertyChanged
    {
        /// <summary>
        /// Rebuilds every code-to-label table held by this class. Each region follows the same
        /// order: Clear, then one Add per key. The labels are stored as the string values read
        /// during this call, so a table shows the resource text that was in effect when InitMaps
        /// last ran. No table here depends on another, so the regions can be reordered freely. The
        /// one exception is the density region, whose final call needs its own map filled first.
        /// </summary>
        private void InitMaps()
        {
            #region Flow Rate Unit Map

            // This table is keyed by the int value of each FlowRateUnit member, not by the enum
            // itself. Code that looks up an enum value must cast it the same way. A raw int can be
            // used directly as a key. Mass-flow units, fixed-text abbreviations and volume-flow
            // units all share this one table, and nothing in the key tells which group an entry
            // belongs to.
            flowRateUnitMap.Clear();
            // The mass-flow entries that follow take their text from the MassFlowUnit resource
            // strings, one distinct resource per unit.
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.GramsPerHour, Properties.Resources.MassFlowUnitGramsPerHour);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.GramsPerMinute, Properties.Resources.MassFlowUnitGramsPerMinute);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.GramsPerSecond, Properties.Resources.MassFlowUnitGramsPerSecond);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.KgPerDay, Properties.Resources.MassFlowUnitKgPerDay);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.KgPerHour, Properties.Resources.MassFlowUnitKgPerHour);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.KgPerMinute, Properties.Resources.MassFlowUnitKgPerMinute);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.KgPerSecond, Properties.Resources.MassFlowUnitKgPerSecond);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.LbPerDay, Properties.Resources.MassFlowUnitLbPerDay);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.LbPerHour, Properties.Resources.MassFlowUnitLbPerHour);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.LbPerMinute, Properties.Resources.MassFlowUnitLbPerMinute);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.LbPerSecond, Properties.Resources.MassFlowUnitLbPerSecond);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.MetTonPerDay, Properties.Resources.MassFlowUnitMetTonPerDay);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.MetTonPerHour, Properties.Resources.MassFlowUnitMetTonPerHour);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.MetTonPerMinute, Properties.Resources.MassFlowUnitMetTonPerMinute);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.NmlCumPerHour, Properties.Resources.MassFlowUnitNmlCumPerHour);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.StdCuftPerMinute, Properties.Resources.MassFlowUnitStdCuftPerMinute);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.StdCumPerHour, Properties.Resources.MassFlowUnitStdCumPerHour);
            // From this entry through SCFS, and again from BBL_M to the end of the region, the
            // labels are literal strings rather than resources. They read the same whatever
            // resource culture is active, unlike the neighbouring entries.
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.MMCFD, "MMCFD");
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.NM3_D, "NM3/D");
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.NM3_M, "NM3/M");
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.STOND, "STOND");
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.STONH, "STONH");
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.SCFD, "SCFD");
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.SCFH, "SCFH");
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.SCFS, "SCFS");
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.SM3_D, "SM3/D");
            // These literal labels can contain a slash, such as "KLB/H", while the matching enum
            // member uses an underscore. Searching the code for the label text will not find the
            // key.
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.KLB_H, "KLB/H");
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.MSCFD, "MSCFD");
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.MSCFH, "MSCFH");
            // Volume-flow units start here in the same table. Their text comes from the
            // VolumeFlowUnit resource strings, not the MassFlowUnit ones.
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.BarrelsPerDay, Properties.Resources.VolumeFlowUnitBarrelsPerDay);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.BarrelsPerHour, Properties.Resources.VolumeFlowUnitBarrelsPerHour);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.CuftPerDay, Properties.Resources.VolumeFlowUnitCuftPerDay);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.CuftPerHour, Properties.Resources.VolumeFlowUnitCuftPerHour);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.CuftPerMinute, Properties.Resources.VolumeFlowUnitCuftPerMinute);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.CuftPerSecond, Properties.Resources.VolumeFlowUnitCuftPerSecond);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.CumPerDay, Properties.Resources.VolumeFlowUnitCumPerDay);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.CumPerHour, Properties.Resources.VolumeFlowUnitCumPerHour);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.CumPerMinute, Properties.Resources.VolumeFlowUnitCumPerMinute);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.CumPerSecond, Properties.Resources.VolumeFlowUnitCumPerSecond);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.GalPerDay, Properties.Resources.VolumeFlowUnitGalPerDay);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.GalPerHour, Properties.Resources.VolumeFlowUnitGalPerHour);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.GalPerMinute, Properties.Resources.VolumeFlowUnitGalPerMinute);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.GalPerSecond, Properties.Resources.VolumeFlowUnitGalPerSecond);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.LiterPerHour, Properties.Resources.VolumeFlowUnitLiterPerHour);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.LiterPerMinute, Properties.Resources.VolumeFlowUnitLiterPerMinute);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.LiterPerSecond, Properties.Resources.VolumeFlowUnitLiterPerSecond);
            // Custom and CustomConstant are two separate keys with one shared label. Looking up
            // either one gives the same text, so the label alone cannot tell them apart when
            // mapped back to a key.
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.Custom, Properties.Resources.CustomUnit);
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.CustomConstant, Properties.Resources.CustomUnit);
            // More fixed-text abbreviations after the Custom pair. They go through the same int
            // cast as every other key in this table.
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.BBL_M, "BBL/M");
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.M3_D, "M3/D");
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.MM3_D, "MM3/D");
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.MGALD, "MGALD");
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.ML_D, "ML/D");
            flowRateUnitMap.Add((int)DevicePages.FlowRateUnit.KGALD, "KGALD");

            #endregion

            #region Energy Rate Unit Map

            // Unlike the flow-rate table, this table takes EnergyFlowUnit values as keys directly,
            // with no int cast. It holds five entries. The last two share the CustomUnit label, as
            // the Custom pair does in the flow-rate table.
            energyRateUnitMap.Clear();
            energyRateUnitMap.Add(EnergyFlowUnit.BTUPerHour, Properties.Resources.EnergyFlowUnitBtuPerH);
            energyRateUnitMap.Add(EnergyFlowUnit.MJPerHour, Properties.Resources.EnergyFlowUnitMJoulePerH);
            energyRateUnitMap.Add(EnergyFlowUnit.ThermsPerDay, Properties.Resources.EnergyFlowUnitThermsPerDay);
            energyRateUnitMap.Add(EnergyFlowUnit.Custom, Properties.Resources.CustomUnit);
            energyRateUnitMap.Add(EnergyFlowUnit.CustomConstant, Properties.Resources.CustomUnit);

            #endregion

            #region Pressure Map

            // The pressure table is keyed by PressureUnit and has eighteen entries, all labelled
            // from resources. It has no Custom entry, so the custom-unit pattern of the flow and
            // energy tables does not apply here.
            pressureUnitMap.Clear();
            // Water-column and mercury-column units appear more than once with different reference
            // temperatures, such as InH2OAt68F, InH2OAt4C and InH2OAt60F. Each has its own key and
            // its own resource string, so each one can be labelled separately.
            pressureUnitMap.Add(PressureUnit.InH2OAt68F, Properties.Resources.PressureUnitInH2OAt68F);
            pressureUnitMap.Add(PressureUnit.InHgAt0C, Properties.Resources.PressureUnitInHgAt0C);
            pressureUnitMap.Add(PressureUnit.FTH2OAt68F, Properties.Resources.PressureUnitFTH2OAt68F);
            pressureUnitMap.Add(PressureUnit.mmH2OAt68F, Properties.Resources.PressureUnitmmH2OAt68F);
            pressureUnitMap.Add(PressureUnit.mmHgAt0C, Properties.Resources.PressureUnitmmHgAt0C);
            pressureUnitMap.Add(PressureUnit.Psi, Properties.Resources.PressureUnitPsi);
            pressureUnitMap.Add(PressureUnit.Bar, Properties.Resources.PressureUnitBar);
            pressureUnitMap.Add(PressureUnit.MilliBar, Properties.Resources.PressureUnitmBar);
            pressureUnitMap.Add(PressureUnit.GramPerCmSq, Properties.Resources.PressureUnitgToSQCm);
            pressureUnitMap.Add(PressureUnit.KgPerCmSq, Properties.Resources.PressureUnitkgToSQCm);
            pressureUnitMap.Add(PressureUnit.Pascals, Properties.Resources.PressureUnitPascals);
            pressureUnitMap.Add(PressureUnit.KiloPascals, Properties.Resources.PressureUnitKiloPascals);
            pressureUnitMap.Add(PressureUnit.Torr, Properties.Resources.PressureUnitTorr);
            pressureUnitMap.Add(PressureUnit.Atmosphere, Properties.Resources.PressureUnitAtm);
            pressureUnitMap.Add(PressureUnit.MPa, Properties.Resources.PressureUnitMPa);
            // These two 4C entries and the 60F entry come after MPa, away from the other column
            // units. Their place in the sequence has no effect on keyed lookup.
            pressureUnitMap.Add(PressureUnit.InH2OAt4C, Properties.Resources.PressureUnitInH2OAt4C);
            pressureUnitMap.Add(PressureUnit.mmH2OAt4C, Properties.Resources.PressureUnitmmH2OAt4C);
            pressureUnitMap.Add(PressureUnit.InH2OAt60F, Properties.Resources.PressureUnitInH2OAt60F);

            #endregion

            #region Temperature Unit Map

            // The process-temperature table holds only Celsius and Fahrenheit. A TemperatureUnit
            // member other than these two has no entry here.
            tempUnitMap.Clear();
            tempUnitMap.Add(TemperatureUnit.DegreesCelsius, Properties.Resources.TemperatureUnitDegreesCelsius);
            tempUnitMap.Add(TemperatureUnit.DegreesFahrenheit, Properties.Resources.TemperatureUnitDegreesFahrenheit);

            // The RTD table uses its own key enum, RTDTemperatureUnit, so a TemperatureUnit value
            // cannot be used here without conversion. It reuses the same two temperature resource
            // strings as tempUnitMap and adds a third entry, Ohms, labelled from a resistance
            // resource.
            rtdUnitMap.Clear();
            rtdUnitMap.Add(RTDTemperatureUnit.DegreesCelsius, Properties.Resources.TemperatureUnitDegreesCelsius);
            rtdUnitMap.Add(RTDTemperatureUnit.DegreesFahrenheit, Properties.Resources.TemperatureUnitDegreesFahrenheit);
            rtdUnitMap.Add(RTDTemperatureUnit.Ohms, Properties.Resources.ResistanceUnitOhm);

            #endregion

            #region Totalizer Unit Map

            // Energy, mass and volume units are all cast to int and placed in one key space. Each
            // Add therefore relies on the numeric values of EnergyUnit, MassUnit and VolumeUnit
            // members being distinct from one another. If two members from different enums shared
            // a value, they would land on the same int key.
            totalizerUnitMap.Clear();
            totalizerUnitMap.Add((int)EnergyUnit.BTU, Properties.Resources.EnergyUnitBtu);
            totalizerUnitMap.Add((int)EnergyUnit.DecaTherm, Properties.Resources.EnergyUnitDecaTherm);
            totalizerUnitMap.Add((int)EnergyUnit.MJoule, Properties.Resources.EnergyUnitMJoule);
            // The mass-unit entries include NmlCum, StdCuft and StdCum, which are labelled from
            // MassUnit resources and keyed through MassUnit, not VolumeUnit.
            totalizerUnitMap.Add((int)MassUnit.Gram, Properties.Resources.MassUnitGram);
            totalizerUnitMap.Add((int)MassUnit.kg, Properties.Resources.MassUnitkg);
            totalizerUnitMap.Add((int)MassUnit.Lb, Properties.Resources.MassUnitLb);
            totalizerUnitMap.Add((int)MassUnit.LongTon, Properties.Resources.MassUnitLongTon);
            totalizerUnitMap.Add((int)MassUnit.MetTon, Properties.Resources.MassUnitMetTon);
            totalizerUnitMap.Add((int)MassUnit.NmlCum, Properties.Resources.MassUnitNmlCum);
            totalizerUnitMap.Add((int)MassUnit.Ounce, Properties.Resources.MassUnitOunce);
            totalizerUnitMap.Add((int)MassUnit.ShortTon, Properties.Resources.MassUnitShortTon);
            totalizerUnitMap.Add((int)MassUnit.StdCuft, Properties.Resources.MassUnitStdCuft);
            totalizerUnitMap.Add((int)MassUnit.StdCum, Properties.Resources.MassUnitStdCum);
            totalizerUnitMap.Add((int)VolumeUnit.Barrel, Properties.Resources.VolumeUnitBarrel);
            totalizerUnitMap.Add((int)VolumeUnit.Cuft, Properties.Resources.VolumeUnitCuft);
            totalizerUnitMap.Add((int)VolumeUnit.Cum, Properties.Resources.VolumeUnitCum);
            totalizerUnitMap.Add((int)VolumeUnit.Gal, Properties.Resources.VolumeUnitGal);
            totalizerUnitMap.Add((int)VolumeUnit.Liter, Properties.Resources.VolumeUnitLiter);
            // The Custom pair here comes from VolumeUnit. Both keys share the CustomUnit label, so
            // the text is the same as for the custom flow-rate and energy-rate units.
            totalizerUnitMap.Add((int)VolumeUnit.Custom, Properties.Resources.CustomUnit);
            totalizerUnitMap.Add((int)VolumeUnit.CustomConstant, Properties.Resources.CustomUnit);
            totalizerUnitMap.Add(251, "");
            #endregion

            #region Dvc Variable Map

            // DeviceVariableMap includes an entry for NotUsed, so a variable slot holding that
            // code still gets a label. There are ten entries, covering the pressure, temperature,
            // flow, totalized-flow and scaled-variable codes listed below.
            DeviceVariableMap.Clear();
            DeviceVariableMap.Add(DeviceVariableCode.NotUsed, Properties.Resources.VariableSelectionNotUsed);
            DeviceVariableMap.Add(DeviceVariableCode.AbsolutePressure, Properties.Resources.VariableSelectionAbsolutePressure);
            DeviceVariableMap.Add(DeviceVariableCode.DifferentialPressure, Properties.Resources.VariableSelectionDifferentialPressure);
            DeviceVariableMap.Add(DeviceVariableCode.EnergyFlow, Properties.Resources.VariableSelectionEnergyFlow);
            DeviceVariableMap.Add(DeviceVariableCode.FlowOutput, Properties.Resources.VariableSelectionFlowOutput);
            DeviceVariableMap.Add(DeviceVariableCode.GagePressure, Properties.Resources.VariableSelectionGagePressure);
            DeviceVariableMap.Add(DeviceVariableCode.ProcessTemperature, Properties.Resources.VariableSelectionProcessTemperature);
            DeviceVariableMap.Add(DeviceVariableCode.ScaledVariable, Properties.Resources.VariableSelectionScaledVariable);
            DeviceVariableMap.Add(DeviceVariableCode.SensorTemperature, Properties.Resources.VariableSelectionSensorTemperature);
            DeviceVariableMap.Add(DeviceVariableCode.TotalizedFlow, Properties.Resources.VariableSelectionTotalizedFlow);

            #endregion

            #region Manufacturer Map

            // The manufacturer table has a single entry. A lookup with any other ManufacturerCode
            // finds no label here.
            manufacturerMap.Clear();
            manufacturerMap.Add(ManufacturerCode.Pelvato, Properties.Resources.ManufacturerCodePelvato);

            #endregion

            #region Device Map

            // Only the two device type codes below have labels. Any other DeviceTypeCode has no
            // entry in this table.
            deviceMap.Clear();
            deviceMap.Add(DeviceTypeCode.SMV3051FlowDevice, Properties.Resources.DeviceTypeCodeSmv3051FlowDevice);
            deviceMap.Add(DeviceTypeCode.SMV3051PVOnlyDevice, Properties.Resources.DeviceTypeCodeSmv3051PVOnlyDevice);

            #endregion

            #region Alarm Direction Map

            // The alarm direction table has two entries, High and Low, each with its own resource
            // string.
            alarmDirectionMap.Clear();
            alarmDirectionMap.Add(AlarmDirectionCode.High, Properties.Resources.AlarmDirectionHigh);
            alarmDirectionMap.Add(AlarmDirectionCode.Low, Properties.Resources.AlarmDirectionLow);

            #endregion

            #region Mode Map

            // The mode table has two entries, Disabled and Enabled. The switch table below has the
            // same shape, keyed by SwitchState Off and On.
            modeMap.Clear();
            modeMap.Add(ModeSelect.Disabled, Properties.Resources.ModeSelectDisabled);
            modeMap.Add(ModeSelect.Enabled, Properties.Resources.ModeSelectEnabled);

            #endregion

            #region Switch Map

            switchMap.Clear();
            switchMap.Add(SwitchState.Off, Properties.Resources.SwitchStateOff);
            switchMap.Add(SwitchState.On, Properties.Resources.SwitchStateOn);

            #endregion

            #region Burst Command Map

            // Five burst command numbers get labels: One, Two, Three, Nine and ThirtyThree. A
            // BurstCommandNumber outside these five has no entry here.
            burstCommandMap.Clear();
            burstCommandMap.Add(BurstCommandNumber.One, Properties.Resources.BurstCommandNumberOne);
            burstCommandMap.Add(BurstCommandNumber.Two, Properties.Resources.BurstCommandNumberTwo);
            burstCommandMap.Add(BurstCommandNumber.Three, Properties.Resources.BurstCommandNumberThree);
            burstCommandMap.Add(BurstCommandNumber.Nine, Properties.Resources.BurstCommandNumberNine);
            burstCommandMap.Add(BurstCommandNumber.ThirtyThree, Properties.Resources.BurstCommandNumberThirtyThree);

            #endregion

            #region Sensor Code Map

            // The sensor-code table has nine entries. They include the combined
            // differential-with-absolute and differential-with-gage codes and a Custom code, each
            // with its own resource string rather than a shared one.
            sensorMap.Clear();
            sensorMap.Add(SensorCode.DifferentialPressure, Properties.Resources.SensorCodeDiff);
            sensorMap.Add(SensorCode.GagePressure, Properties.Resources.SensorCodeGage);
            sensorMap.Add(SensorCode.AbsolutePressure, Properties.Resources.SensorCodeAbsolute);
            sensorMap.Add(SensorCode.HighLinePressure, Properties.Resources.SensorCodeHighLinePressure);
            sensorMap.Add(SensorCode.LiquidLevelCode, Properties.Resources.SensorCodeLiquidLevel);
            sensorMap.Add(SensorCode.DraftRange, Properties.Resources.SensorCodeDraftRange);
            // The key names and resource names are shortened differently, for example
            // DifferentialPressureWithAbsolute is paired with SensorCodeDiffWithAbsolute. Matching
            // by name alone across the two will miss entries.
            sensorMap.Add(SensorCode.DifferentialPressureWithAbsolute, Properties.Resources.SensorCodeDiffWithAbsolute);
            sensorMap.Add(SensorCode.DifferentialPressureWithGage, Properties.Resources.SensorCodeDiffWithGage);
            sensorMap.Add(SensorCode.Custom, Properties.Resources.SensorCodeCustom);

            #endregion

            #region Sensor Config Map

            // The sensor configuration table has five entries keyed by SensorConfigCode.
            sensorConfigMap.Clear();
            sensorConfigMap.Add(SensorConfigCode.StandardCoplanar, Properties.Resources.SensorConfigCodeStandardCoplanar);
            sensorConfigMap.Add(SensorConfigCode.StandardThreaded, Properties.Resources.SensorConfigCodeStandardThreaded);
            sensorConfigMap.Add(SensorConfigCode.LevelCoplanar, Properties.Resources.SensorConfigCodeLevelCoplanar);
            sensorConfigMap.Add(SensorConfigCode.ReferenceClassCoplanar, Properties.Resources.SensorConfigCodeReferenceClassCoplanar);
            sensorConfigMap.Add(SensorConfigCode.HighTempConventional, Properties.Resources.SensorConfigCodeHighTempConventional);

            #endregion

            #region Sensor Isolation Material Code Map

            // The sensor isolator material table has nine entries, including None and Special. The
            // key enum is SensorIsolatorMaterialCode, although the map field name reads
            // "Isolation".
            sensorIsolationMaterialMap.Clear();
            sensorIsolationMaterialMap.Add(SensorIsolatorMaterialCode.StainlessSteel, Properties.Resources.SensorIsolatorMaterialCodeStainlessSteel);
            sensorIsolationMaterialMap.Add(SensorIsolatorMaterialCode.Hastelloy, Properties.Resources.SensorIsolatorMaterialCodeHastelloy);
            sensorIsolationMaterialMap.Add(SensorIsolatorMaterialCode.Monel, Properties.Resources.SensorIsolatorMaterialCodeMonel);
            sensorIsolationMaterialMap.Add(SensorIsolatorMaterialCode.Tantalum, Properties.Resources.SensorIsolatorMaterialCodeTantalum);
            sensorIsolationMaterialMap.Add(SensorIsolatorMaterialCode.GoldMonel, Properties.Resources.SensorIsolatorMaterialCodeGoldMonel);
            sensorIsolationMaterialMap.Add(SensorIsolatorMaterialCode.PTFE, Properties.Resources.SensorIsolatorMaterialCodePTFE);
            sensorIsolationMaterialMap.Add(SensorIsolatorMaterialCode.GoldPlatedHastelloy, Properties.Resources.SensorIsolatorMaterialCodeGoldPlatedHastelloy);
            sensorIsolationMaterialMap.Add(SensorIsolatorMaterialCode.None, Properties.Resources.SensorIsolatorMaterialCodeNone);
            sensorIsolationMaterialMap.Add(SensorIsolatorMaterialCode.Special, Properties.Resources.SensorIsolatorMaterialCodeSpecial);

            #endregion

            #region Sensor Fill Fluid Code Map

            // The sensor fill fluid table has four entries. The remote-seal fill fluid table
            // further down is keyed by a different enum and holds a longer list.
            sensorFillFluidMap.Clear();
            sensorFillFluidMap.Add(SensorFillFluidCode.Silicone, Properties.Resources.SensorFillFluidCodeSilicone);
            sensorFillFluidMap.Add(SensorFillFluidCode.Inert, Properties.Resources.SensorFillFluidCodeInert);
            sensorFillFluidMap.Add(SensorFillFluidCode.Neobee, Properties.Resources.SensorFillFluidCodeNeobee);
            sensorFillFluidMap.Add(SensorFillFluidCode.Special, Properties.Resources.SensorFillFluidCodeSpecial);

            #endregion

            #region Flange Type Code Map

            // The flange type table has twenty-seven entries. Several key names differ from their
            // resource names: Convent uses FlangeTypeCodeConventional, PipeFemaleThreaded uses
            // FlangeTypeCodePipeThreadFemale, and DIN16288 uses FlangeTypeCodeDIN16288G. Keep this
            // in mind when adding or renaming an entry.
            flangeTypeMap.Clear();
            flangeTypeMap.Add(FlangeTypeCode.Convent, Properties.Resources.FlangeTypeCodeConventional);
            flangeTypeMap.Add(FlangeTypeCode.Coplanar, Properties.Resources.FlangeTypeCodeCoplanar);
            flangeTypeMap.Add(FlangeTypeCode.RemoteSeal, Properties.Resources.FlangeTypeCodeRemoteSeal);
            // Level01 through Level11 are eleven separate keys, each with a matching numbered
            // resource string.
            flangeTypeMap.Add(FlangeTypeCode.Level01, Properties.Resources.FlangeTypeCodeLevel01);
            flangeTypeMap.Add(FlangeTypeCode.Level02, Properties.Resources.FlangeTypeCodeLevel02);
            flangeTypeMap.Add(FlangeTypeCode.Level03, Properties.Resources.FlangeTypeCodeLevel03);
            flangeTypeMap.Add(FlangeTypeCode.Level04, Properties.Resources.FlangeTypeCodeLevel04);
            flangeTypeMap.Add(FlangeTypeCode.Level05, Properties.Resources.FlangeTypeCodeLevel05);
            flangeTypeMap.Add(FlangeTypeCode.Level06, Properties.Resources.FlangeTypeCodeLevel06);
            flangeTypeMap.Add(FlangeTypeCode.Level07, Properties.Resources.FlangeTypeCodeLevel07);
            flangeTypeMap.Add(FlangeTypeCode.Level08, Properties.Resources.FlangeTypeCodeLevel08);
            flangeTypeMap.Add(FlangeTypeCode.Level09, Properties.Resources.FlangeTypeCodeLevel09);
            flangeTypeMap.Add(FlangeTypeCode.Level10, Properties.Resources.FlangeTypeCodeLevel10);
            flangeTypeMap.Add(FlangeTypeCode.Level11, Properties.Resources.FlangeTypeCodeLevel11);
            flangeTypeMap.Add(FlangeTypeCode.PipeFemaleThreaded, Properties.Resources.FlangeTypeCodePipeThreadFemale);
            flangeTypeMap.Add(FlangeTypeCode.DIN16288, Properties.Resources.FlangeTypeCodeDIN16288G);
            flangeTypeMap.Add(FlangeTypeCode.NPTF4, Properties.Resources.FlangeTypeCodeNPTF4);
            flangeTypeMap.Add(FlangeTypeCode.AutoClave, Properties.Resources.FlangeTypeCodeAutoClave);
            flangeTypeMap.Add(FlangeTypeCode.TriClamp, Properties.Resources.FlangeTypeCodeTriClamp);
            flangeTypeMap.Add(FlangeTypeCode.FracLineFit, Properties.Resources.FlangeTypeCodeFracLineFit);
            flangeTypeMap.Add(FlangeTypeCode.NPTF8, Properties.Resources.FlangeTypeCodeNPTF8);
            flangeTypeMap.Add(FlangeTypeCode.VCR, Properties.Resources.FlangeTypeCodeVCR);
            flangeTypeMap.Add(FlangeTypeCode.PMC, Properties.Resources.FlangeTypeCodePMC);
            flangeTypeMap.Add(FlangeTypeCode.RC1_4, Properties.Resources.FlangeTypeCodeRC1_4);
            flangeTypeMap.Add(FlangeTypeCode.RC1_2, Properties.Resources.FlangeTypeCodeRC1_2);
            // Unknown and Special are ordinary keys with their own labels. A code missing from the
            // table is not turned into Unknown by anything in this method.
            flangeTypeMap.Add(FlangeTypeCode.Unknown, Properties.Resources.FlangeTypeCodeUnknown);
            flangeTypeMap.Add(FlangeTypeCode.Special, Properties.Resources.FlangeTypeCodeSpecial);

            #endregion

            #region Flange Material Code Map

            // The flange material table has eight entries. The key enum spells HasteloyC and
            // HasteloyC276 with one "l", while the sensor isolator table uses Hastelloy. Both
            // spellings appear as they stand in the enums.
            flangeMaterialMap.Clear();
            flangeMaterialMap.Add(FlangeMaterialCode.CarbonSteel, Properties.Resources.FlangeMaterialCodeCarbonSteel);
            flangeMaterialMap.Add(FlangeMaterialCode.StainlessSteel, Properties.Resources.FlangeMaterialCodeStainlessSteel);
            flangeMaterialMap.Add(FlangeMaterialCode.HasteloyC, Properties.Resources.FlangeMaterialCodeHasteloyC);
            flangeMaterialMap.Add(FlangeMaterialCode.Monel, Properties.Resources.FlangeMaterialCodeMonel);
            flangeMaterialMap.Add(FlangeMaterialCode.HasteloyC276, Properties.Resources.FlangeMaterialCodeHasteloyC276);
            flangeMaterialMap.Add(FlangeMaterialCode.Monel400, Properties.Resources.FlangeMaterialCodeMonel400);
            flangeMaterialMap.Add(FlangeMaterialCode.Special, Properties.Resources.FlangeMaterialCodeSpecial);
            flangeMaterialMap.Add(FlangeMaterialCode.Unknown, Properties.Resources.FlangeMaterialCodeUnknown);

            #endregion

            #region O-Ring Material Code Map

            // The O-ring material table has nine entries, including None, Unknown and Special.
            oRingMaterialMap.Clear();
            oRingMaterialMap.Add(ORingMaterialCode.PTFETeflon, Properties.Resources.ORingMaterialCodePTFETeflon);
            oRingMaterialMap.Add(ORingMaterialCode.Viton, Properties.Resources.ORingMaterialCodeViton);
            oRingMaterialMap.Add(ORingMaterialCode.BunaN, Properties.Resources.ORingMaterialCodeBunaN);
            oRingMaterialMap.Add(ORingMaterialCode.EthylProp, Properties.Resources.ORingMaterialCodeEthylProp);
            oRingMaterialMap.Add(ORingMaterialCode.PTFEGlass, Properties.Resources.ORingMaterialCodePTFEGlass);
            oRingMaterialMap.Add(ORingMaterialCode.PTFEGraphite, Properties.Resources.ORingMaterialCodePTFEGraphite);
            oRingMaterialMap.Add(ORingMaterialCode.None, Properties.Resources.ORingMaterialCodeNone);
            oRingMaterialMap.Add(ORingMaterialCode.Unknown, Properties.Resources.ORingMaterialCodeUnknown);
            oRingMaterialMap.Add(ORingMaterialCode.Special, Properties.Resources.ORingMaterialCodeSpecial);

            #endregion

            #region Drain Vent Material Code Map

            // The drain vent material table has nine entries and lists StainlessSteel near the
            // end, in a different order from the flange material table. Order does not matter for
            // keyed lookup.
            drainVentMaterialMap.Clear();
            drainVentMaterialMap.Add(DrainVentMaterialCode.CarbonSteel, Properties.Resources.DrainVentMaterialCodeCarbonSteel);
            drainVentMaterialMap.Add(DrainVentMaterialCode.HasteloyC, Properties.Resources.DrainVentMaterialCodeHasteloyC);
            drainVentMaterialMap.Add(DrainVentMaterialCode.Monel, Properties.Resources.DrainVentMaterialCodeMonel);
            drainVentMaterialMap.Add(DrainVentMaterialCode.HasteloyC276, Properties.Resources.DrainVentMaterialCodeHasteloyC276);
            drainVentMaterialMap.Add(DrainVentMaterialCode.Monel400, Properties.Resources.DrainVentMaterialCodeMonel400);
            drainVentMaterialMap.Add(DrainVentMaterialCode.None, Properties.Resources.DrainVentMaterialCodeNone);
            drainVentMaterialMap.Add(DrainVentMaterialCode.Special, Properties.Resources.DrainVentMaterialCodeSpecial);
            drainVentMaterialMap.Add(DrainVentMaterialCode.StainlessSteel, Properties.Resources.DrainVentMaterialCodeStainlessSteel);
            drainVentMaterialMap.Add(DrainVentMaterialCode.Unknown, Properties.Resources.DrainVentMaterialCodeUnknown);

            #endregion

            #region Remote Seal Type Code Map

            // The remote seal type table has eighteen entries. Each key name has a resource with
            // the same suffix, so adding an entry means adding both the enum member and a
            // RemSealTypeCode resource string.
            remSealTypeMap.Clear();
            remSealTypeMap.Add(RemSealTypeCode.CTW, Properties.Resources.RemSealTypeCodeCTW);
            remSealTypeMap.Add(RemSealTypeCode.EFW, Properties.Resources.RemSealTypeCodeEFW);
            remSealTypeMap.Add(RemSealTypeCode.FFW, Properties.Resources.RemSealTypeCodeFFW);
            remSealTypeMap.Add(RemSealTypeCode.HighTemperature, Properties.Resources.RemSealTypeCodeHighTemperature);
            remSealTypeMap.Add(RemSealTypeCode.None, Properties.Resources.RemSealTypeCodeNone);
            remSealTypeMap.Add(RemSealTypeCode.PFW, Properties.Resources.RemSealTypeCodePFW);
            remSealTypeMap.Add(RemSealTypeCode.RFW, Properties.Resources.RemSealTypeCodeRFW);
            remSealTypeMap.Add(RemSealTypeCode.RTW, Properties.Resources.RemSealTypeCodeRTW);
            remSealTypeMap.Add(RemSealTypeCode.SCW, Properties.Resources.RemSealTypeCodeSCW);
            remSealTypeMap.Add(RemSealTypeCode.Special, Properties.Resources.RemSealTypeCodeSpecial);
            remSealTypeMap.Add(RemSealTypeCode.SSAP, Properties.Resources.RemSealTypeCodeSSAP);
            remSealTypeMap.Add(RemSealTypeCode.SSHP, Properties.Resources.RemSealTypeCodeSSHP);
            remSealTypeMap.Add(RemSealTypeCode.TFS, Properties.Resources.RemSealTypeCodeTFS);
            remSealTypeMap.Add(RemSealTypeCode.SSW, Properties.Resources.RemSealTypeCodeSSW);
            remSealTypeMap.Add(RemSealTypeCode.TSW, Properties.Resources.RemSealTypeCodeTSW);
            remSealTypeMap.Add(RemSealTypeCode.UCW, Properties.Resources.RemSealTypeCodeUCW);
            remSealTypeMap.Add(RemSealTypeCode.Unknown, Properties.Resources.RemSealTypeCodeUnknown);
            remSealTypeMap.Add(RemSealTypeCode.NWSP, Properties.Resources.RemSealTypeCodeNWSP);

            #endregion

            #region Remote Seal Isolating Material Code Map

            // The remote seal isolating material table has ten entries keyed by RemSealIsoMatCode.
            // This enum is separate from SensorIsolatorMaterialCode, even though some member names
            // match.
            remSealIsoMatMap.Clear();
            remSealIsoMatMap.Add(RemSealIsoMatCode.StainlessSteel, Properties.Resources.RemSealIsoMatCodeStainlessSteel);
            remSealIsoMatMap.Add(RemSealIsoMatCode.Hastelloy, Properties.Resources.RemSealIsoMatCodeHastelloy);
            remSealIsoMatMap.Add(RemSealIsoMatCode.Tantalum, Properties.Resources.RemSealIsoMatCodeTantalum);
            // The key is spelled Nikel201 in both the enum and the resource name. Any search for
            // it must use that spelling.
            remSealIsoMatMap.Add(RemSealIsoMatCode.Nikel201, Properties.Resources.RemSealIsoMatCodeNikel201);
            remSealIsoMatMap.Add(RemSealIsoMatCode.Monel400, Properties.Resources.RemSealIsoMatCodeMonel400);
            remSealIsoMatMap.Add(RemSealIsoMatCode.Unknown, Properties.Resources.RemSealIsoMatCodeUnknown);
            remSealIsoMatMap.Add(RemSealIsoMatCode.CoCrNi, Properties.Resources.RemSealIsoMatCodeCoCrNi);
            remSealIsoMatMap.Add(RemSealIsoMatCode.None, Properties.Resources.RemSealIsoMatCodeNone);
            remSealIsoMatMap.Add(RemSealIsoMatCode.PTFE, Properties.Resources.RemSealIsoMatCodePTFE);
            remSealIsoMatMap.Add(RemSealIsoMatCode.Special, Properties.Resources.RemSealIsoMatCodeSpecial);

            #endregion

            #region Remote Seal Fill Fluid Code Map

            // The remote seal fill fluid table has seventeen entries. Two key names differ from
            // their resources: DOP uses RemSealFillFluidCodeDioctylPhthalate, and Silicon uses
            // RemSealFillFluidCodeSiliconeOil.
            remSealFillFluidMap.Clear();
            remSealFillFluidMap.Add(RemSealFillFluidCode.DC705, Properties.Resources.RemSealFillFluidCodeDC705);
            remSealFillFluidMap.Add(RemSealFillFluidCode.DC200, Properties.Resources.RemSealFillFluidCodeDC200);
            remSealFillFluidMap.Add(RemSealFillFluidCode.DC210H, Properties.Resources.RemSealFillFluidCodeDC210H);
            remSealFillFluidMap.Add(RemSealFillFluidCode.DC704, Properties.Resources.RemSealFillFluidCodeDC704);
            remSealFillFluidMap.Add(RemSealFillFluidCode.DOP, Properties.Resources.RemSealFillFluidCodeDioctylPhthalate);
            remSealFillFluidMap.Add(RemSealFillFluidCode.DistilledWater, Properties.Resources.RemSealFillFluidCodeDistilledWater);
            remSealFillFluidMap.Add(RemSealFillFluidCode.Glycerin, Properties.Resources.RemSealFillFluidCodeGlycerin);
            remSealFillFluidMap.Add(RemSealFillFluidCode.Inert, Properties.Resources.RemSealFillFluidCodeInert);
            remSealFillFluidMap.Add(RemSealFillFluidCode.Neobee, Properties.Resources.RemSealFillFluidCodeNeobee);
            remSealFillFluidMap.Add(RemSealFillFluidCode.None, Properties.Resources.RemSealFillFluidCodeNone);
            remSealFillFluidMap.Add(RemSealFillFluidCode.PropGly, Properties.Resources.RemSealFillFluidCodePropGly);
            remSealFillFluidMap.Add(RemSealFillFluidCode.Silicon, Properties.Resources.RemSealFillFluidCodeSiliconeOil);
            remSealFillFluidMap.Add(RemSealFillFluidCode.Special, Properties.Resources.RemSealFillFluidCodeSpecial);
            remSealFillFluidMap.Add(RemSealFillFluidCode.Syltherm800, Properties.Resources.RemSealFillFluidCodeSyltherm800);
            remSealFillFluidMap.Add(RemSealFillFluidCode.SylthermXLT, Properties.Resources.RemSealFillFluidCodeSylthermXLT);
            remSealFillFluidMap.Add(RemSealFillFluidCode.Therminol66, Properties.Resources.RemSealFillFluidCodeTherminol66);
            remSealFillFluidMap.Add(RemSealFillFluidCode.Unknown, Properties.Resources.RemSealFillFluidCodeUnknown);

            #endregion

            #region Remote Seal Number Code Map

            // This table is keyed by plain int literals, not enum members, so the keys below are
            // the only values with a label. Any other number finds no entry.
            this.remSealNumber.Clear();
            this.remSealNumber.Add(1, Properties.Resources.RemSealNumberCodeOne);
            this.remSealNumber.Add(2, Properties.Resources.RemSealNumberCodeTwo);
            this.remSealNumber.Add(251, Properties.Resources.RemSealNumberCodeNone);
            this.remSealNumber.Add(253, Properties.Resources.RemSealNumberCodeSpecial);
            #endregion

            #region Material Sensor Map

            // The material sensor table is keyed by bool. Its two entries cover both possible
            // values, so a lookup with any bool finds a label.
            this.matSensor.Clear();
            this.matSensor.Add(true, Velledex.EA.WinUIForms.Properties.Resources.MaterialSensorOn);
            this.matSensor.Add(false, Velledex.EA.WinUIForms.Properties.Resources.MaterialSensorOff);

            #endregion

            #region Variable Status Map

            // The variable status table has sixteen entries, forming a complete grid of four
            // quality groups (Good, Poor, Manual, Bad) by four limit states (Constant, LowLimited,
            // HighLimited, NotLimited). Adding a fifth group or limit state needs four new entries
            // to keep the grid complete.
            variableStatusMap.Clear();
            variableStatusMap.Add(DeviceVariableStatus.GoodConstant, Velledex.EA.WinUIForms.Properties.Resources.VariableStatusCodeGoodConstant);
            variableStatusMap.Add(DeviceVariableStatus.GoodLowLimited, Velledex.EA.WinUIForms.Properties.Resources.VariableStatusCodeGoodLowLimited);
            variableStatusMap.Add(DeviceVariableStatus.GoodHighLimited, Velledex.EA.WinUIForms.Properties.Resources.VariableStatusCodeGoodHighLimited);
            variableStatusMap.Add(DeviceVariableStatus.GoodNotLimited, Velledex.EA.WinUIForms.Properties.Resources.VariableStatusCodeGoodNotLimited);
            variableStatusMap.Add(DeviceVariableStatus.PoorConstant, Velledex.EA.WinUIForms.Properties.Resources.VariableStatusCodePoorConstant);
            variableStatusMap.Add(DeviceVariableStatus.PoorLowLimited, Velledex.EA.WinUIForms.Properties.Resources.VariableStatusCodePoorLowLimited);
            variableStatusMap.Add(DeviceVariableStatus.PoorHighLimited, Velledex.EA.WinUIForms.Properties.Resources.VariableStatusCodePoorHighLimited);
            variableStatusMap.Add(DeviceVariableStatus.PoorNotLimited, Velledex.EA.WinUIForms.Properties.Resources.VariableStatusCodePoorNotLimited);
            variableStatusMap.Add(DeviceVariableStatus.ManualConstant, Velledex.EA.WinUIForms.Properties.Resources.VariableStatusCodeManualConstant);
            variableStatusMap.Add(DeviceVariableStatus.ManualLowLimited, Velledex.EA.WinUIForms.Properties.Resources.VariableStatusCodeManualLowLimited);
            variableStatusMap.Add(DeviceVariableStatus.ManualHighLimited, Velledex.EA.WinUIForms.Properties.Resources.VariableStatusCodeManualHighLimited);
            variableStatusMap.Add(DeviceVariableStatus.ManualNotLimited, Velledex.EA.WinUIForms.Properties.Resources.VariableStatusCodeManualNotLimited);
            variableStatusMap.Add(DeviceVariableStatus.BadConstant, Velledex.EA.WinUIForms.Properties.Resources.VariableStatusCodeBadConstant);
            variableStatusMap.Add(DeviceVariableStatus.BadLowLimited, Velledex.EA.WinUIForms.Properties.Resources.VariableStatusCodeBadLowLimited);
            variableStatusMap.Add(DeviceVariableStatus.BadHighLimited, Velledex.EA.WinUIForms.Properties.Resources.VariableStatusCodeBadHighLimited);
            variableStatusMap.Add(DeviceVariableStatus.BadNotLimited, Velledex.EA.WinUIForms.Properties.Resources.VariableStatusCodeBadNotLimited);

            #endregion

            #region Flow Select Map

            // The flow select table has two entries, EnergyFlow and FlowOutput, keyed by
            // FlowSelect.
            flowSelectMap.Clear();
            flowSelectMap.Add(FlowSelect.EnergyFlow, Velledex.EA.WinUIForms.Properties.Resources.FlowSelectEnergyFlow);
            flowSelectMap.Add(FlowSelect.FlowOutput, Velledex.EA.WinUIForms.Properties.Resources.FlowSelectFlowOutput);

            #endregion

            #region Flow Calculation Map

            // The flow calculation table is keyed by FlowOutput with the two entries MassFlow and
            // VolumetricFlow. The field name has no "Map" suffix, unlike the other tables.
            flowCalculation.Clear();
            flowCalculation.Add(FlowOutput.MassFlow, Velledex.EA.WinUIForms.Properties.Resources.FlowCalculationMassFlow);
            flowCalculation.Add(FlowOutput.VolumetricFlow, Velledex.EA.WinUIForms.Properties.Resources.FlowCalculationVolumetricFlow);

            #endregion

            #region Totalizer Control Map

            // The totalizer control table and totalizerModeMap below use the same three
            // TotalFlowControl keys but different resource strings. The text shown for Start, Stop
            // or Reset therefore depends on which of the two tables a caller reads.
            totalizerControlMap.Clear();
            totalizerControlMap.Add(TotalFlowControl.Start, Velledex.EA.WinUIForms.Properties.Resources.TotalizerControlCodeStart);
            totalizerControlMap.Add(TotalFlowControl.Stop, Velledex.EA.WinUIForms.Properties.Resources.TotalizerControlCodeStop);
            totalizerControlMap.Add(TotalFlowControl.Reset, Velledex.EA.WinUIForms.Properties.Resources.TotalizerControlCodeReset);

            #endregion

            #region Fixed Temperature Mode Map

            // The fixed temperature mode table has three entries: Backup, Off and On.
            fixedTemperatureModeMap.Clear();
            fixedTemperatureModeMap.Add(FixedTemperatureMode.Backup, Velledex.EA.WinUIForms.Properties.Resources.FixedTemperatureModeBackup);
            fixedTemperatureModeMap.Add(FixedTemperatureMode.Off, Velledex.EA.WinUIForms.Properties.Resources.FixedTemperatureModeOff);
            fixedTemperatureModeMap.Add(FixedTemperatureMode.On, Velledex.EA.WinUIForms.Properties.Resources.FixedTemperatureModeOn);

            #endregion

            #region Pressure Calibration Type Map

            // The pressure calibration type table has four entries, including an Unknown entry
            // with its own label.
            pressCalibrationTypeMap.Clear();
            pressCalibrationTypeMap.Add(PressCalibrationTypeCode.Absolute, Velledex.EA.WinUIForms.Properties.Resources.PressCalibrationTypeCodeAbsolute);
            pressCalibrationTypeMap.Add(PressCalibrationTypeCode.Differential, Velledex.EA.WinUIForms.Properties.Resources.PressCalibrationTypeCodeDifferential);
            pressCalibrationTypeMap.Add(PressCalibrationTypeCode.Gage, Velledex.EA.WinUIForms.Properties.Resources.PressCalibrationTypeCodeGage);
            pressCalibrationTypeMap.Add(PressCalibrationTypeCode.Unknown, Velledex.EA.WinUIForms.Properties.Resources.PressCalibrationTypeCodeUnknown);

            #endregion

            #region Totalizer Mode Map

            // This table uses the same three keys as totalizerControlMap. Here Start and Stop are
            // labelled from the TotalFlowControlOn and TotalFlowControlOff resources rather than
            // the Start and Stop ones.
            totalizerModeMap.Clear();
            totalizerModeMap.Add(TotalFlowControl.Start, Properties.Resources.TotalFlowControlOn);
            totalizerModeMap.Add(TotalFlowControl.Stop, Properties.Resources.TotalFlowControlOff);
            totalizerModeMap.Add(TotalFlowControl.Reset, Properties.Resources.TotalFlowControlReset);

            #endregion

            #region Densoty Unit Map

            // The density unit table has two entries, keyed by DensityUnit.
            densityUnitMap.Clear();
            densityUnitMap.Add(DensityUnit.KgPerCum, Properties.Resources.KgToCuM);
            densityUnitMap.Add(DensityUnit.LbPerCuft, Properties.Resources.LbmToCuFt);

            // This call must come after the two Adds above so that densityUnitMap is complete when
            // it is passed in. The enum type, the filled map, the densityUnits field and a
            // one-element array holding LbPerCuft all go to EnumToListOfPairs, and what ends up in
            // densityUnits is decided by that method.
            EnumToListOfPairs(typeof(DensityUnit), densityUnitMap, densityUnits, new DensityUnit?[] { DensityUnit.LbPerCuft });

            #endregion

            #region LCD Map

            // The LCD table is keyed by bool like matSensor. Its two entries cover both values,
            // each with its own resource string.
            lcdMap.Clear();
            lcdMap.Add(true, Properties.Resources.LCDOn);
            lcdMap.Add(false, Properties.Resources.LCDOff);

            #endregion
        }

    }
}
