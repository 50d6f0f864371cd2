namespace Velledex.EA.Entities
{
    /// <summary>
    /// HART unit codes as byte constants, named after the calc-library units they stand for, so that a
    /// switch over UnitsCode.Unit can use them as case labels.
    /// </summary>
    public static class UnitCodes
    {
        /// <summary>
        /// Pressure in H2 O68 f.
        /// </summary>
        public const byte PressureInH2O68F = 1;

        /// <summary>
        /// Pressure in hg0 c.
        /// </summary>
        public const byte PressureInHg0C = 2;

        /// <summary>
        /// Pressure ft water68 f.
        /// </summary>
        public const byte PressureFtWater68F = 3;

        /// <summary>
        /// Pressure mm H2 O68 f.
        /// </summary>
        public const byte PressureMmH2O68F = 4;

        /// <summary>
        /// Pressure mm hg0 c.
        /// </summary>
        public const byte PressureMmHg0C = 5;

        /// <summary>
        /// Pressure psi.
        /// </summary>
        public const byte PressurePsi = 6;

        /// <summary>
        /// Pressure bar.
        /// </summary>
        public const byte PressureBar = 7;

        /// <summary>
        /// Pressure mbar.
        /// </summary>
        public const byte PressureMbar = 8;

        /// <summary>
        /// Pressure gcm2.
        /// </summary>
        public const byte PressureGCm2 = 9;

        /// <summary>
        /// Pressure kg cm2.
        /// </summary>
        public const byte PressureKgCm2 = 10;

        /// <summary>
        /// Pressure pa.
        /// </summary>
        public const byte PressurePa = 11;

        /// <summary>
        /// Pressure kpa.
        /// </summary>
        public const byte PressureKPa = 12;

        /// <summary>
        /// Pressure torr.
        /// </summary>
        public const byte PressureTorr = 13;

        /// <summary>
        /// Pressure atm.
        /// </summary>
        public const byte PressureAtm = 14;

        /// <summary>
        /// Volume flow cuft min.
        /// </summary>
        public const byte VolumeFlowCuftMin = 15;

        /// <summary>
        /// Volume flow gal min.
        /// </summary>
        public const byte VolumeFlowGalMin = 16;

        /// <summary>
        /// Volume flow liter min.
        /// </summary>
        public const byte VolumeFlowLiterMin = 17;

        /// <summary>
        /// Volume flow cum h.
        /// </summary>
        public const byte VolumeFlowCumH = 19;

        /// <summary>
        /// Volume flow gal s.
        /// </summary>
        public const byte VolumeFlowGalS = 22;

        /// <summary>
        /// Volume flow liter s.
        /// </summary>
        public const byte VolumeFlowLiterS = 24;

        /// <summary>
        /// Volume flow cuft s.
        /// </summary>
        public const byte VolumeFlowCuftS = 26;

        /// <summary>
        /// Volume flow cuft d.
        /// </summary>
        public const byte VolumeFlowCuftD = 27;

        /// <summary>
        /// Volume flow cum s.
        /// </summary>
        public const byte VolumeFlowCumS = 28;

        /// <summary>
        /// Volume flow cum d.
        /// </summary>
        public const byte VolumeFlowCumD = 29;

        /// <summary>
        /// Degrees celsius.
        /// </summary>
        public const byte DegreesCelsius = 32;

        /// <summary>
        /// Degrees fahrenheit.
        /// </summary>
        public const byte DegreesFahrenheit = 33;

        /// <summary>
        /// Volume gal.
        /// </summary>
        public const byte VolumeGal = 40;

        /// <summary>
        /// Volume liters.
        /// </summary>
        public const byte VolumeLiters = 41;

        /// <summary>
        /// Volume cu m.
        /// </summary>
        public const byte VolumeCuM = 43;

        /// <summary>
        /// Volume barrels.
        /// </summary>
        public const byte VolumeBarrels = 46;

        /// <summary>
        /// Mass g.
        /// </summary>
        public const byte MassG = 60;

        /// <summary>
        /// Mass kg.
        /// </summary>
        public const byte MassKg = 61;

        /// <summary>
        /// Mass met ton.
        /// </summary>
        public const byte MassMetTon = 62;

        /// <summary>
        /// Mass lb.
        /// </summary>
        public const byte MassLb = 63;

        /// <summary>
        /// Mass short ton.
        /// </summary>
        public const byte MassShortTon = 64;

        /// <summary>
        /// Mass long ton.
        /// </summary>
        public const byte MassLongTon = 65;

        /// <summary>
        /// Mass flow gr sec.
        /// </summary>
        public const byte MassFlowGrSec = 70;

        /// <summary>
        /// Mass flow gr min.
        /// </summary>
        public const byte MassFlowGrMin = 71;

        /// <summary>
        /// Mass flow gr h.
        /// </summary>
        public const byte MassFlowGrH = 72;

        /// <summary>
        /// Mass flow kg sec.
        /// </summary>
        public const byte MassFlowKgSec = 73;

        /// <summary>
        /// Mass flow kg min.
        /// </summary>
        public const byte MassFlowKgMin = 74;

        /// <summary>
        /// Mass flow kg h.
        /// </summary>
        public const byte MassFlowKgH = 75;

        /// <summary>
        /// Mass flow kg day.
        /// </summary>
        public const byte MassFlowKgDay = 76;

        /// <summary>
        /// Mass flow met ton min.
        /// </summary>
        public const byte MassFlowMetTonMin = 77;

        /// <summary>
        /// Mass flow met ton h.
        /// </summary>
        public const byte MassFlowMetTonH = 78;

        /// <summary>
        /// Mass flow met ton day.
        /// </summary>
        public const byte MassFlowMetTonDay = 79;

        /// <summary>
        /// Mass flow lb sec.
        /// </summary>
        public const byte MassFlowLbSec = 80;

        /// <summary>
        /// Mass flow lb min.
        /// </summary>
        public const byte MassFlowLbMin = 81;

        /// <summary>
        /// Mass flow lb h.
        /// </summary>
        public const byte MassFlowLbH = 82;

        /// <summary>
        /// Mass flow lb day.
        /// </summary>
        public const byte MassFlowLbDay = 83;

        /// <summary>
        /// Mass flow NM3 h.
        /// </summary>
        public const byte MassFlowNM3H = 121;

        /// <summary>
        /// Mass flow std uft min.
        /// </summary>
        public const byte MassFlowStdUftMin = 123;

        /// <summary>
        /// Mass ounce.
        /// </summary>
        public const byte MassOunce = 125;

        /// <summary>
        /// Volume flow cuft h.
        /// </summary>
        public const byte VolumeFlowCuftH = 130;

        /// <summary>
        /// Volume flow cum min.
        /// </summary>
        public const byte VolumeFlowCumMin = 131;

        /// <summary>
        /// Volume flow barrels h.
        /// </summary>
        public const byte VolumeFlowBarrelsH = 134;

        /// <summary>
        /// Volume flow barrels d.
        /// </summary>
        public const byte VolumeFlowBarrelsD = 135;

        /// <summary>
        /// Volume flow gal h.
        /// </summary>
        public const byte VolumeFlowGalH = 136;

        /// <summary>
        /// Volume flow liter h.
        /// </summary>
        public const byte VolumeFlowLiterH = 138;

        /// <summary>
        /// Energy flow mjoul h.
        /// </summary>
        public const byte EnergyFlowMJoulH = 141;

        /// <summary>
        /// Energy flow btu h.
        /// </summary>
        public const byte EnergyFlowBtuH = 142;

        /// <summary>
        /// Pressure in H2 O60 f.
        /// </summary>
        public const byte PressureInH2O60F = 145;

        /// <summary>
        /// Mass NM3.
        /// </summary>
        public const byte MassNM3 = 166;

        /// <summary>
        /// Mass std uft.
        /// </summary>
        public const byte MassStdUft = 168;

        /// <summary>
        /// Volume flow gal d.
        /// </summary>
        public const byte VolumeFlowGalD = 235;

        /// <summary>
        /// Pressure mpa.
        /// </summary>
        public const byte PressureMPa = 237;

        /// <summary>
        /// Pressure in H2 O4 deg c.
        /// </summary>
        public const byte PressureInH2O4DegC = 238;

        /// <summary>
        /// Pressure mm H2 O4 deg c.
        /// </summary>
        public const byte PressureMmH2O4DegC = 239;

        /// <summary>
        /// Device-specific code: standard cubic meters per hour.
        /// </summary>
        public const byte MassFlowStdm3H = 240;

        /// <summary>
        /// Device-specific code: standard cubic meters.
        /// </summary>
        public const byte MassStdM3 = 241;

        /// <summary>
        /// Device-specific code: therms per day.
        /// </summary>
        public const byte EnergyFlowThermD = 242;

        /// <summary>
        /// Volume cu ft.
        /// </summary>
        public const byte VolumeCuFt = 112;
    }
}
