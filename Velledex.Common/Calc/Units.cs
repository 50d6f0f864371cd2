/*
 * Keeps a fixed catalog of engineering units and converts values between them on a linear scale.
 * Each unit stores a ScaleFactor and a Shift, and a value moves as (amount - Shift) / ScaleFactor
 * into the category's base and then × the target ScaleFactor + Shift out of it. Two chosen-unit
 * lists, CurrUnits for display and intUnits for calculation, are searched by category with the
 * first match winning. ConvertToInt and ConvertFromInt move values between them.
 * SetCurrentStandard, SetCurrentUnit and SetInternalUnit edit these lists, and the first two then
 * raise UnitsChanged. The BTU heating-value units read the shared ReferenceDensity each time their
 * delegates run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using Velledex.Common;

namespace Velledex.Common.Calc
{
    public static partial class Units
    {
        #region fields

        /// <summary>
        /// Holds every selectable unit in declaration order. SetCurrentUnit, SetInternalUnit,
        /// SetCurrentStandard, GetUnitsByCategory and GetListUnitsByCategory search only this list,
        /// so units built outside its initializer are out of their reach.
        /// </summary>
        private static readonly List<Unit> units;
        /// <summary>
        /// Holds the last value passed to SetCurrentStandard, and is null before the first call.
        /// Writing this public field directly changes nothing in CurrUnits.
        /// </summary>
        public static string CurrStandard;
        /// <summary>
        /// Holds the units the calculations work in, one sought per category by GetInternalUnit. It
        /// starts with the same eight units as CurrUnits but is a separate list, so changing one
        /// leaves the other as it was.
        /// </summary>
        private static List<Unit> intUnits;
        /// <summary>
        /// Used as divisor or multiplier by the BTU heating-value delegates. Its starting value of
        /// 1 makes those delegates return their input unchanged.
        /// </summary>
        private static double referenceDensity;

        /// <summary>
        /// These unit fields are public and writable. The lists hold the objects the fields pointed
        /// to when the static constructor ran, so assigning a new Unit to a field later does not
        /// change what the lists contain or find.
        /// </summary>
        public static Unit DegreesCelsius;
        public static Unit DegreesFahrenheit;
        public static Unit DegreesKelvin;
        public static Unit DegreesRankine;
        public static Unit PressurePsi;
        public static Unit PressurePa;
        public static Unit PressureKPa;
        public static Unit PressureInH2O4DegC;
        public static Unit PressureBar;
        public static Unit PressureTorr;
        public static Unit PressureAtm;
        public static Unit PressureMbar;
        public static Unit PressureMmHg0C;
        public static Unit PressureInWater60F;
        public static Unit PressureMPa;
        public static Unit PressureMmWater4C;
        public static Unit PressureKgCm2;
        public static Unit PressureGCm2;
        public static Unit PressureMmWater68F;
        public static Unit PressureFtWater68F;
        public static Unit PressureInHg0C;
        public static Unit PressureInWater68F;
        public static Unit LengthMm;
        public static Unit LengthIn;
        public static Unit LengthMicroIn;
        public static Unit LengthMm2;
        public static Unit LengthIn2;
        public static Unit ViscosityCp;
        public static Unit ViscosityPaS;
        public static Unit ViscosityLbFtS;
        public static Unit DensitySI;
        public static Unit DensityUS;
        public static Unit VolumeGal;
        public static Unit VolumeLiter;
        public static Unit VolumeCuM;
        public static Unit VolumeBarrel;
        public static Unit VolumeCuFt;
        public static Unit HeatingValueBtuFt3;
        public static Unit HeatingValueBtuLb;
        public static Unit HeatingValueMjM3;
        public static Unit HeatingValueMjKg;
        public static Unit EnergyValueMj;
        public static Unit EnergyValueBtu;
        public static Unit MassFlowGrH;
        public static Unit MassFlowGrMin;
        public static Unit MassFlowGrSec;
        public static Unit MassFlowKgDay;
        public static Unit MassFlowKgH;
        public static Unit MassFlowKgMin;
        public static Unit MassFlowKgSec;
        public static Unit MassFlowLbDay;
        public static Unit MassFlowLbH;
        public static Unit MassFlowLbMin;
        public static Unit MassFlowLbSec;
        public static Unit MassFlowMetTonDay;
        public static Unit MassFlowMetTonH;
        public static Unit MassFlowMetTonMin;
        public static Unit VolumeFlowCuftMin;
        public static Unit VolumeFlowGalMin;
        public static Unit VolumeFlowLiterMin;
        public static Unit VolumeFlowCumH;
        public static Unit VolumeFlowGalS;
        public static Unit VolumeFlowLiterS;
        public static Unit VolumeFlowCuftS;
        public static Unit VolumeFlowCuftD;
        public static Unit VolumeFlowCumS;
        public static Unit VolumeFlowCumD;
        public static Unit VolumeFlowCuftH;
        public static Unit VolumeFlowCumMin;
        public static Unit VolumeFlowBarrelsH;
        public static Unit VolumeFlowBarrelsD;
        public static Unit VolumeFlowGalH;
        public static Unit VolumeFlowLiterH;
        public static Unit VolumeFlowGalD;
        public static Unit MassG;
        public static Unit MassKg;
        public static Unit MassMetTon;
        public static Unit MassLb;
        public static Unit MassShortTon;
        public static Unit MassLongTon;
        public static Unit MassOunce;
        public static Unit EnergyFlowBtuH;
        public static Unit EnergyFlowMJouleH;
        public static Unit EnergyFlowThermsDay;

        #endregion

        #region Initialization

        /// <summary>
        /// Builds the catalog in one initializer and assigns each field as its object is added, so
        /// the field and the list share one instance. CurrUnits and intUnits are filled last
        /// because they read those fields; built earlier, they would hold nulls. Convert reads the
        /// numeric arguments of each unit as ScaleFactor and Shift, and the Fahrenheit entry's 1.8
        /// and 32 give (212 - 32) / 1.8 = 100 on the Celsius scale.
        /// </summary>
        static Units()
        {
            // The heating-value delegates read this field each time they run, so a later change
            // takes effect at once. A value of 0 makes the divisions produce infinity or NaN.
            referenceDensity = 1;

            // Initialize available units.
            units = new List<Unit>
                        {
                            (LengthIn = new Unit(Resources.LengthInShort, Resources.LengthInLong, "US", "Length", 1, 0, null, null, true)),
                            (LengthMm = new Unit(Resources.LengthMmShort, Resources.LengthMmLong, "SI", "Length", 25.4, 0, null, null, true)),
                            (LengthMicroIn = new Unit(Resources.LengthMicroInchShort, Resources.LengthMicroInchLong, "", "Length", 1e+6, 0, null, null, false)),

                            (LengthIn2 = new Unit(Resources.LengthIn2Short, Resources.LengthIn2Long, "US", "Thermal", 1, 0, null, null, true)),
                            (LengthMm2 = new Unit(Resources.LengthMm2Short, Resources.LengthMm2Long, "SI", "Thermal", Math.Pow(25.4, 2), 0, null, null, true)),

                            (PressurePsi = new Unit(Resources.PressurePsiShort, Resources.PressurePsiLong, "US", "Pressure", 1, 0, null, null, true)),
                            (PressureBar = new Unit(Resources.PressureBarShort, Resources.PressureBarLong, "", "Pressure", 6894.757 / 100000, 0, null, null, true)),
                            (PressureKPa = new Unit(Resources.PressureKPaShort, Resources.PressureKPaLong, "SI", "Pressure", 6894.757 / 1000, 0, null, null, true)),
                            (PressureMPa = new Unit("en-US=MPa;ru=мпа", "en-US=Megapascals;ru=Мегапаскаль", "", "Pressure", 6894.757 / 1000 / 1000, 0, null, null, true)),
                            
                            (DegreesFahrenheit = new Unit(Resources.DegreesFahrenheitShort, Resources.DegreesFahrenheitLong, "US", "Temperature", 1.8, 32, null, null, true)),
                            (DegreesCelsius = new Unit(Resources.DegreesCelsiusShort, Resources.DegreesCelsiusLong, "SI", "Temperature", 1, 0, null, null, true)),

                            (ViscosityCp = new Unit(Resources.ViscosityCpShort, Resources.ViscosityCpLong, "US,SI", "Viscosity", 1, 0, null, null, true)),
                            (ViscosityPaS = new Unit(Resources.ViscosityPaSShort, Resources.ViscosityPaSLong, "", "Viscosity", 1.0 / 1000, 0, null, null, true)),
                            (ViscosityLbFtS = new Unit(Resources.ViscosityLbFtSShort, Resources.ViscosityLbFtSLong, "", "Viscosity", 6.7196895e-4, 0, null, null, true)),

                            (DensityUS = new Unit("en-US=lb/ft³;ru=фнт/фт³", "en-US=Pounds per Cubic Foot;ru=Фунтов на Кубический Фут", "US", "Density", 1, 0, null, null, true)),
                            (DensitySI = new Unit("en-US=kg/m³;ru=кг/м³", "en-US=kilograms per Cubic Meter;ru=Килограмм на Кубический Метр", "SI", "Density", 16.0184633739601, 0, null, null, true)),
                            (HeatingValueMjKg = new Unit("en-US=MJ/kg;ru=МДж/кг", "en-US=MegaJoules per Kilogram;ru=Мегаджоулей на Килограмм", "SI", "HeatingValueSteam", 0.002326, 0, null, null, true)),
                            (HeatingValueBtuLb = new Unit("en-US=BTU/lbm;ru=БТЕ/фунт", "en-US=BTUs per pound-mass;ru=Б.Т.Е. на Фунт", "US", "HeatingValueSteam", 1, 0, delegate(double x) { return x / referenceDensity; }, delegate(double x) { return x * referenceDensity; }, true)),
                            (HeatingValueMjM3 = new Unit("en-US=MJ/m³;ru=МДж/м³", "en-US=MegaJoules per Cubic Meter;ru=Мегаджоулей на Кубический Метр", "SI", "HeatingValueNaturalGas", 0.03725893469253927, 0, null, null, true)),
                            (HeatingValueBtuFt3 = new Unit("en-US=BTU/ft³;ru=БТЕ/фт³", "en-US=BTUs per Cubic Foot;ru=Б.Т.Е. на Кубический Фут", "US", "HeatingValueNaturalGas", 1, 0, delegate(double x) { return x * referenceDensity; }, delegate(double x) { return x / referenceDensity; }, true)),

                            (EnergyValueMj = new Unit("en-US=MJ;ru=МДж", "en-US=MegaJoules;ru=Мегаджоулей", "SI", "Energy", 1, 0, null, null, true)),
                            (EnergyValueBtu = new Unit("en-US=BTU;ru=БТЕ", "en-US=BTUs;ru=Б.Т.Е.", "US", "Energy", 1, 0, null, null, true)),

                            (MassFlowGrSec = new Unit("en-US=grams/s;ru=г/с", "en-US=Grams per Second;ru=Грамм в Секунду", "", "Mass Flow", 453.59237, 0, null, null, true)),
                            (MassFlowGrMin = new Unit("en-US=grams/min;ru=г/мин", "en-US=Grams per Minute;ru=Грамм в Минуту", "", "Mass Flow", 27215.542, 0, null, null, true)),
                            (MassFlowGrH = new Unit("en-US=grams/h;ru=г/ч", "en-US=Grams per Hour;ru=Грамм в Час", "", "Mass Flow", 1.6329325e+6, 0, null, null, true)),
                            (MassFlowKgSec = new Unit("en-US=kg/s;ru=кг/с", "en-US=kilograms per Second;ru=Килограмм в Секунду", "", "Mass Flow", 0.45359237, 0, null, null, true)),
                            (MassFlowKgMin = new Unit("en-US=kg/min;ru=кг/мин", "en-US=kilograms per Minute;ru=Килограмм в Минуту", "", "Mass Flow", 27.215542, 0, null, null, true)),
                            (MassFlowKgH = new Unit("en-US=kg/h;ru=кг/ч", "en-US=kilograms per Hour;ru=Килограмм в Час", "", "Mass Flow", 1632.9325, 0, null, null, true)),
                            (MassFlowKgDay = new Unit("en-US=kg/d;ru=кг/д", "en-US=kilograms per Day;ru=Килограмм в День", "", "Mass Flow", 39190.381, 0, null, null, true)),
                            (MassFlowMetTonMin = new Unit("en-US=MetTon/min;ru=мет. Т/мин", "en-US=Metric Tons per Minute;ru=Метрическая Тонна в Минуту", "", "Mass Flow", 0.027215542, 0, null, null, true)),
                            (MassFlowMetTonH = new Unit("en-US=MetTon/h;ru=мет. Т/ч", "en-US=Metric Tons per Hour;ru=Метрическая Тонна в Час", "", "Mass Flow", 1.6329325, 0, null, null, true)),
                            (MassFlowMetTonDay = new Unit("en-US=MetTon/d;ru=мет. Т/д", "en-US=Metric Tons per Day;ru=Метрическая Тонна в День", "", "Mass Flow", 39.190381, 0, null, null, true)),
                            (MassFlowLbSec = new Unit("en-US=lb/s;ru=ф/с", "en-US=Pounds per Second;ru=Фунт в Секунду", "", "Mass Flow", 1, 0, null, null, true)),
                            (MassFlowLbMin = new Unit("en-US=lb/min;ru=ф/мин", "en-US=Pounds per Minute;ru=Фунт в Минуту", "", "Mass Flow", 60, 0, null, null, true)),
                            (MassFlowLbH = new Unit("en-US=lb/h;ru=ф/ч", "en-US=Pounds per Hour;ru=Фунт в Час", "", "Mass Flow", 3600, 0, null, null, true)),
                            (MassFlowLbDay = new Unit("en-US=lb/d;ru=ф/д", "en-US=Pounds per Day;ru=Фунт в День", "", "Mass Flow", 3600 * 24, 0, null, null, true)),

                            (VolumeGal = new Unit(Resources.VolumeGalShort, Resources.VolumeGalLong, "", "Volume", 7.48052, 0, null, null, true)),
                            (VolumeLiter = new Unit(Resources.VolumeLiterShort, Resources.VolumeLiterLong, "", "Volume", 28.31685, 0, null, null, true)),
                            (VolumeCuM = new Unit(Resources.VolumeCuMShort, Resources.VolumeCuMLong, "", "Volume", 0.02831685, 0, null, null, true)),
                            (VolumeBarrel = new Unit(Resources.VolumeBarrelShort, Resources.VolumeBarrelLong, "", "Volume", 0.17810762, 0, null, null, true)),
                            (VolumeCuFt = new Unit(Resources.VolumeCuFtShort, Resources.VolumeCuFtLong, "", "Volume", 1, 0, null, null, true)),

                            (VolumeFlowCuftMin = new Unit("en-US=Cuft/min;ru=фт³/min", "en-US=Cuft/min;ru=фт³/min", "", "Volume Flow", 60, 0, null, null, true)),
                            (VolumeFlowGalMin = new Unit("en-US=gal/min;ru=гал/мин", "en-US=gal/min;ru=гал/мин", "", "Volume Flow", 448.83131, 0, null, null, true)),
                            (VolumeFlowLiterMin = new Unit("en-US=Liter/min;ru=л/мин", "en-US=Liter/min;ru=литр/мин", "", "Volume Flow", 1699.011, 0, null, null, true)),
                            (VolumeFlowCumH = new Unit("en-US=Cum/h;ru=м³/ч", "en-US=Cum/h;ru=м³/час", "", "Volume Flow", 101.94066, 0, null, null, true)),
                            (VolumeFlowGalS = new Unit("en-US=gal/s;ru=гал/с", "en-US=gal/s;ru=гал/сек", "", "Volume Flow", 7.4805198, 0, null, null, true)),
                            (VolumeFlowLiterS = new Unit("en-US=Liter/s;ru=л/с", "en-US=Liter/s;ru=литр/сек", "", "Volume Flow", 28.31685, 0, null, null, true)),
                            (VolumeFlowCuftS = new Unit("en-US=Cuft/s;ru=фт³/с", "en-US=Cuft/s;ru=фт³/сек", "", "Volume Flow", 1, 0, null, null, true)),
                            (VolumeFlowCuftD = new Unit("en-US=Cuft/d;ru=фт³/д", "en-US=Cuft/d;ru=фт³ в день", "", "Volume Flow", 24 * 3600, 0, null, null, true)),
                            (VolumeFlowCumS = new Unit("en-US=Cum/s;ru=м³/с", "en-US=Cum/s;ru=м³/сек", "", "Volume Flow", 0.02831685, 0, null, null, true)),
                            (VolumeFlowCumD = new Unit("en-US=Cum/d;ru=м³/д", "en-US=Cum/d;ru=м³ в день", "", "Volume Flow", 2446.5758, 0, null, null, true)),
                            (VolumeFlowCuftH = new Unit("en-US=Cuft/h;ru=фт³/ч", "en-US=Cuft/h;ru=фт³/час", "", "Volume Flow", 1 * 3600, 0, null, null, true)),
                            (VolumeFlowCumMin = new Unit("en-US=Cum/min;ru=фт³/мин", "en-US=Cum/min;ru=фт³/мин", "", "Volume Flow", 1.699011, 0, null, null, true)),
                            (VolumeFlowBarrelsH = new Unit("en-US=barrels/h;ru=барель/ч", "en-US=barrels/h;ru=барель/час", "", "Volume Flow", 641.18743, 0, null, null, true)),
                            (VolumeFlowBarrelsD = new Unit("en-US=barrels/d;ru=барель/д", "en-US=barrels/d;ru=барель в день", "", "Volume Flow", 15388.498, 0, null, null, true)),
                            (VolumeFlowGalH = new Unit("en-US=gal/h;ru=гал/ч", "en-US=gal/h;ru=гал/час", "", "Volume Flow", 26929.87, 0, null, null, true)),
                            (VolumeFlowLiterH = new Unit("en-US=Liter/h;ru=л/ч", "en-US=Liter/h;ru=литр/час", "", "Volume Flow", 101940.66, 0, null, null, true)),
                            (VolumeFlowGalD = new Unit("en-US=gal/d;ru=гал/д", "en-US=gal/d;ru=гал в день", "", "Volume Flow", 646316.88, 0, null, null, true)),

                            (MassG = new Unit("en-US=g", "en-US=GRAM", "", "Mass", 453.59237, 0, null, null, true)),
                            (MassKg = new Unit("en-US=kg", "en-US=KG", "", "Mass", 0.45359237, 0, null, null, true)),
                            (MassMetTon = new Unit("en-US=MTon", "en-US=MetTon", "", "Mass", 0.00045359237, 0, null, null, true)),
                            (MassLb = new Unit("en-US=Lb", "en-US=LB", "", "Mass", 1, 0, null, null, true)),
                            (MassShortTon = new Unit("en-US=STon", "en-US=Short Ton", "", "Mass", 0.0005, 0, null, null, true)),
                            (MassLongTon = new Unit("en-US=LTon", "en-US=Long Ton", "", "Mass", 0.00044642857, 0, null, null, true)),
                            (MassOunce = new Unit("en-US=OZ", "en-US=ounce", "", "Mass", 16, 0, null, null, true)),

                            (EnergyFlowBtuH = new Unit("en-US=Btu/h;ru=БТЕ/ч", "en-US=BTU/H;ru=БТЕ/час", "", "Energy Flow", 3600, 0, null, null, true)),
                            (EnergyFlowMJouleH = new Unit("en-US=MJoule/h;ru=МДж/ч", "en-US=MJ/H;ru=МДж/час", "", "Energy Flow", 3.7982016, 0, null, null, true)),
                            (EnergyFlowThermsDay = new Unit("en-US=Therms/d;ru=Т/д", "en-US=THRM/D;ru=Т/день", "", "Energy Flow", 24*3600 / 100000.0, 0, null, null, true)),
                        };

            // Kelvin, Rankine and the pressures below are assigned to their fields but never added
            // to units. GetUnitsByCategory, SetCurrentUnit and SetCurrentStandard cannot see them;
            // Convert still accepts them directly.
            DegreesKelvin = new Unit(Resources.DegreesKelvinShort, Resources.DegreesKelvinLong, "", "Temperature", 1, 273.15, null, null, true);
            // The shift is in Rankine: 0 °C -> 0 * 1.8 + 491.67 = 491.67 °R.
            DegreesRankine = new Unit(Resources.DegreesRankineShort, Resources.DegreesRankineLong, "", "Temperature", 1.8, 273.15 * 1.8, null, null, true);

            // Pressure factors count units per psi, the pressure unit with factor 1. Converting 2
            // psi to this unit gives 2 * 27.729761 = 55.459522.
            PressureInWater68F = new Unit("en-US=inH2O@68°F;ru=д H2O@68°F", "en-US=Inches of Water at 68°F;ru=Дюймы Воды при 68°F", "", "Pressure", 27.729761, 0, null, null, true);
            PressureInHg0C = new Unit("en-US=inHg@0°C;ru=д Hg@0°C", "en-US=Inches of Hydrogen at 0°C;ru=Дюймов Водорода при 0°C", "", "Pressure", 2.0360258, 0, null, null, true);

            PressureFtWater68F = new Unit("en-US=ftH2O@68°F;ru=ф H2O@68°F", "en-US=Feet of Water at 68°F;ru=Футов Воды при 68°F", "", "Pressure", 2.3108134, 0, null, null, true);

            PressureMmWater68F = new Unit("en-US=mmH2O@68°F;ru=мм H2O@68°F", "en-US=Millimeteres of Water at 68°F;ru=Миллиметры Воды при 68°F", "", "Pressure", 704.33564, 0, null, null, true);
            PressureMmHg0C = new Unit("en-US=mmHg@0°C;ru=мм Hg@0°C", "ru=Миллиметры Водорода при 0°C;en-US=Millimeteres of Hydrogen at 0°C", "", "Pressure", 51.715073, 0, null, null, true);

            // This factor is 6894.757 / 100 = 68.94757 mbar per psi, one thousand times the bar
            // factor of 0.06894757 in the catalog.
            PressureMbar = new Unit("en-US=mbar;ru=мбар", "en-US=Millibar;ru=Миллибар", "", "Pressure", 6894.757 / 100, 0, null, null, true);
            PressureGCm2 = new Unit("en-US=g/cm²;ru=г/см²", "en-US=Grams per Square Centimeter;ru=Грам на Квадратный Сантиметр", "", "Pressure", 70.306955, 0, null, null, true);
            // The kg/cm² factor is one thousandth of the g/cm² factor above it: 0.070306955
            // against 70.306955.
            PressureKgCm2 = new Unit("en-US=kg/cm²;ru=кг/см²", "en-US=Kilograms per Square Centimeter;ru=Килограмм на Квадратный Сантиметр", "", "Pressure", 0.070306955, 0, null, null, true);
            // Gives 6894.757 Pa per psi. kPa and MPa in the catalog divide the same number by 1000
            // and by 1000 twice, so the three scales agree.
            PressurePa = new Unit(Resources.PressurePaShort,Resources.PressurePaLong, "", "Pressure", 6894.757, 0, null, null, true);
            // Torr shares its factor with mmHg@0°C, so Convert between the two returns the amount
            // unchanged.
            PressureTorr = new Unit(Resources.PressureTorrShort, Resources.PressureTorrLong, "", "Pressure", 51.715073, 0, null, null, true);
            PressureAtm = new Unit(Resources.PressureAtmShort, Resources.PressureAtmLong, "", "Pressure", 0.068045961, 0, null, null, true);
            PressureInH2O4DegC = new Unit(Resources.PressureInH2O4DegCShort, Resources.PressureInH2O4DegCLong, "", "Pressure", 27.680671, 0, null, null, true);
            
            PressureMmWater4C = new Unit("en-US=mmH2O@4°C;ru=мм H2O@4°C", "en-US=Millimeters of Water at 4°C;ru=Миллиметров Воды при 4°C", "", "Pressure", 703.08891, 0, null, null, true);
            PressureInWater60F = new Unit("en-US=inH2O@60°F;ru=д H2O@60°F", "ru=Дюймов Воды при 60°F;en-US=Inches of Water at 60°F", "", "Pressure", 27.707271, 0, null, null, true);

            

            //default units at local Machine
            CurrUnits = new List<Unit>(new[]
                                         {
                                             LengthIn,
                                             PressurePsi,
                                             DegreesFahrenheit,
                                             ViscosityCp,
                                             DensityUS,
                                             HeatingValueBtuLb,
                                             EnergyValueBtu,
                                             HeatingValueBtuFt3
                                         }
                );

            //default internal units
            intUnits = new List<Unit>(new[]
                                        {
                                            LengthIn,
                                            PressurePsi,
                                            DegreesFahrenheit,
                                            ViscosityCp,
                                            DensityUS,
                                            HeatingValueBtuLb,
                                            EnergyValueBtu,
                                            HeatingValueBtuFt3
                                        });
        }

        #endregion

        #region categories

        /// <summary>
        /// Category of the length units (line size, bore).
        /// </summary>
        public const string CategoryLength = "Length";

        /// <summary>
        /// Category of the temperature units.
        /// </summary>
        public const string CategoryTemperature = UnitCategory.Temperature;

        #endregion

        #region units changed event support

        /// <summary>
        /// Raised with no arguments by FireUnitsChanged after SetCurrentStandard and
        /// SetCurrentUnit. SetInternalUnit and changes to ReferenceDensity do not raise it.
        /// </summary>
        public static event UnitsChangedEventHandler UnitsChanged;

        #endregion

        #region public properties

        /// <summary>
        /// Order matters in this public, writable list, because GetCurrentUnit returns the first
        /// unit of a category. Replacing the list or setting it to null affects every lookup and
        /// setter that iterates it.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        public static List<Unit> CurrUnits;

        /// <summary>
        /// Setting this raises no UnitsChanged event. Values already converted with the old density
        /// keep their old results.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        public static double ReferenceDensity
        {
            // BTU/lbm and BTU/ft³ conversions depend on this value.
            get { return referenceDensity; }
            set { referenceDensity = value; }
        }

        /// <summary>
        /// Returns BTU/lbm with the default lists. After SetCurrentStandard("SI") it returns MJ/kg,
        /// the only steam heating-value unit whose Standard contains SI.
        /// </summary>
        public static Unit UserHVSteam
        {
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            get { return GetCurrentUnit("HeatingValueSteam"); }
        }

        /// <summary>
        /// Returns BTU/ft³ with the default lists and MJ/m³ after SetCurrentStandard("SI").
        /// </summary>
        public static Unit UserHVNaturalGas
        {
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            get { return GetCurrentUnit("HeatingValueNaturalGas"); }
        }

        /// <summary>
        /// Returns psi by default. SetCurrentUnit removes the old pressure unit before appending
        /// the new one at the end of CurrUnits, so this still finds only the new choice.
        /// </summary>
        public static Unit UserPressureUnit
        {
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            get { return GetCurrentUnit("Pressure"); }
        }

        /// <summary>
        /// Returns °F by default and °C after SetCurrentStandard("SI"). Kelvin and Rankine cannot
        /// be returned here, because SetCurrentUnit picks only units from the catalog list.
        /// </summary>
        public static Unit UserTemperatureUnit
        {
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            get { return GetCurrentUnit("Temperature"); }
        }

        public static Unit UserViscosityUnit
        {
            // Each User property returns null when CurrUnits has no unit of that category.
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            get { return GetCurrentUnit("Viscosity"); }
        }

        public static Unit UserDensityUnit
        {
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            get { return GetCurrentUnit("Density"); }
        }

        /// <summary>
        /// The area units carry the category "Thermal", not "Length", so this never returns mm² or
        /// in².
        /// </summary>
        public static Unit UserLengthUnit
        {
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            get { return GetCurrentUnit("Length"); }
        }

        /// <summary>
        /// Returns null with the default lists, which hold no Volume unit, until SetCurrentUnit
        /// adds one. SetCurrentStandard only replaces categories already present, so it cannot add
        /// one.
        /// </summary>
        public static Unit UserVolumeUnit
        {
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            get { return GetCurrentUnit("Volume"); }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Takes the amount back to the category base, where ScaleFactor is 1 and Shift 0, then out
        /// to the target. Units of different categories give 0 instead of an exception; only the
        /// steam and natural-gas heating-value pair, handled first, crosses categories. A null from
        /// or to throws when its Category is read.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        public static double Convert(Unit from, Unit to, double amount)
        {
            // Holds the value on the category's base scale between the two steps, and then the
            // final target value.
            double intValue;

            // Conversion between HV of steam and HV of Natural Gas from Internal units
            if (from.Category.Equals(UnitCategory.HeatingSteam) && to.Category.Equals(UnitCategory.HeatingNaturalGas) ||
                to.Category.Equals(UnitCategory.HeatingSteam) && from.Category.Equals(UnitCategory.HeatingNaturalGas))
            {
                // Crossing between the steam and natural-gas heating-value categories goes through
                // the source category's internal unit and its ToInternal function, which applies
                // ReferenceDensity. With ReferenceDensity 0.05, 1000 BTU/lbm becomes 1000 * 0.05 =
                // 50 BTU/ft³. The internal unit of the source category must have a ToInternal
                // function; MJ/kg and MJ/m³ have none.
                double intResult = (amount - from.Shift)/from.ScaleFactor;
                // GetInternalUnit looks up by the source category. It must find a unit there, or
                // this call fails on null.
                intResult = GetInternalUnit(from.Category).ToInternal(intResult);
                // The target's ScaleFactor and Shift are applied after the delegate. A MJ/m³
                // target multiplies by 0.03725893469253927, and a BTU/ft³ target by 1.
                intResult = intResult*to.ScaleFactor + to.Shift;
                return intResult;
            }

            //Incompatible categories
            if (!from.Category.Equals(to.Category))
            {
                // Examples of the linear path below: 212 °F -> (212 - 32) / 1.8 = 100 °C -> 100 *
                // 1 + 273.15 = 373.15 K. For pressure, 1 psi -> 1 / 1 * 6.894757 = 6.894757 kPa.
                return 0;
            }


            // The delegate check is skipped for both heating-value categories, so their
            // density-based delegates are never used for same-category conversion. Only
            // ScaleFactor and Shift apply there.
            if (from.ToInternal != null && !from.Category.Equals(UnitCategory.HeatingNaturalGas) && !from.Category.Equals(UnitCategory.HeatingSteam))
                intValue = from.ToInternal(amount);
            else
                intValue = (amount - from.Shift)/from.ScaleFactor;

            // This condition tests from.Category, not to.Category. That is equivalent here only
            // because both units share a category by this point.
            if (to.FromInternal != null && !from.Category.Equals(UnitCategory.HeatingNaturalGas) && !from.Category.Equals(UnitCategory.HeatingSteam))
                intValue = to.FromInternal(intValue);
            else
                intValue = intValue*to.ScaleFactor + to.Shift;

            return intValue;
        }

        /// <summary>
        /// Метод преобразует входящие данные из пользовательских единиц измерения во внутрение
        /// </summary>
        public static double ConvertToInt(string category, double value)
        {
            // Both lookups return null when the category is absent from its list. The method then
            // returns 0.
            Unit intUnit = GetInternalUnit(category);
            Unit curUnit = GetCurrentUnit(category);

            // With the default intUnits only eight categories have an internal unit. Mass flow,
            // volume flow, volume, mass and energy flow values therefore come back as 0.
            if (intUnit == null || curUnit == null)
            {
                return 0;
            }
            // Equal units return the value untouched. This also keeps BTU units, whose ScaleFactor
            // is 1, from passing through their delegates.
            if (curUnit.Equals(intUnit))
            {
                return value;
            }
            // A ToInternal delegate replaces the ScaleFactor and Shift conversion entirely.
            if (curUnit.ToInternal != null)
            {
                return curUnit.ToInternal(value);
            }

            // Example with kPa as current unit and psi as internal unit: Convert(kPa, psi, 100)
            // gives (100 - 0) / 6.894757 * 1 + 0 = 14.5038 psi.
            return Convert(curUnit, intUnit, value);
        }

        /// <summary>
        /// Метод преобразует входящие данные из внутренних единиц измерения в пользовательские
        /// </summary>
        public static double ConvertFromInt(string category, double value)
        {
            Unit curUnit = GetCurrentUnit(category);
            Unit intUnit = GetInternalUnit(category);

            // The rules match ConvertToInt, with FromInternal used in place of ToInternal.
            if (intUnit == null || curUnit == null)
            {
                return 0;
            }
            if (intUnit.Equals(curUnit))
            {
                return value;
            }
            // When the current unit differs from the internal one and has a FromInternal delegate,
            // the delegate alone produces the result and curUnit's ScaleFactor and Shift are
            // ignored.
            if (curUnit.FromInternal != null)
            {
                return curUnit.FromInternal(value);
            }
            else
            {
                // Example with kPa as current unit: 14.5038 psi passes to Convert(psi, kPa) and
                // comes back as 14.5038 * 6.894757 = 100 kPa.
                return Convert(intUnit, curUnit, value);
            }
        }

        /// <summary>
        /// Set current standard.
        /// </summary>
        /// <param name="std">Standard</param>
        public static void SetCurrentStandard(string std)
        {
            // Standard.Contains is a substring test. "US,SI" matches both "US" and "SI", and an
            // empty std matches every unit.
            CurrStandard = std;
            List<Unit> unitsHaveStandard = new List<Unit>();
            // Despite its name, unitsHaveStandard collects the current units that do not belong to
            // std. These are the ones to be replaced.
            foreach (Unit unit in CurrUnits)
            {
                // A null std makes String.Contains throw ArgumentNullException here, after
                // CurrStandard has already been set.
                if (!unit.Standard.Contains(std))
                    unitsHaveStandard.Add(unit);
            }

            // Example with the default CurrUnits and std "SI": cP stays because "US,SI" contains
            // "SI". The other seven are replaced by mm, kPa, °C, kg/m³, MJ/kg, MJ and MJ/m³, the
            // only units of their categories whose Standard contains "SI". Bar, MPa and
            // micro-inches have an empty Standard and are passed over.
            List<Unit> standardUnits = new List<Unit>();

            foreach (Unit unitWithoutStandard in unitsHaveStandard)
            {
                foreach (Unit unit in units)
                {
                    // Every unit of the same category in std is added. More than one match would
                    // leave duplicates, and GetCurrentUnit takes the first. Units with an empty
                    // Standard are never picked here.
                    if (unitWithoutStandard.Category.Equals(unit.Category) && (unit.Standard.Contains(std)))
                        standardUnits.Add(unit);
                }
            }

            // Removal happens after both scans, so CurrUnits is not changed while it is being
            // enumerated. Replaced units end up at the end of the list. A category with no unit in
            // std is removed and not restored, after which GetCurrentUnit returns null for it.
            foreach (Unit unit in unitsHaveStandard)
            {
                CurrUnits.Remove(unit);
            }
            foreach (Unit unit in standardUnits)
            {
                CurrUnits.Add(unit);
            }
            // Listeners are notified even when no unit changed, for example when every current
            // unit already belongs to std.
            FireUnitsChanged();
        }

        /// <summary>
        /// Get current standard.
        /// </summary>
        public static string GetCurrentStandard()
        {
            // Returns null until SetCurrentStandard runs, or whatever was last assigned to the
            // public CurrStandard field.
            return CurrStandard;
        }

        /// <summary>
        /// Because this is public, code that edits CurrUnits or ReferenceDensity directly can
        /// notify listeners itself.
        /// </summary>
        public static void FireUnitsChanged()
        {
            // The event is copied into no local variable, so the null check and the call read the
            // field separately.
            if (UnitsChanged != null)
            {
                UnitsChanged();
            }
        }

        /// <summary>
        /// Returns the first unit in CurrUnits with this category, or null when there is none.
        /// </summary>
        public static Unit GetCurrentUnit(string category)
        {
            // Categories are compared as exact, case-sensitive strings. CurrUnits must not be null
            // here.
            Unit curUnit = null;
            foreach (Unit unit in CurrUnits)
            {
                if (unit.Category.Equals(category))
                {
                    curUnit = unit;
                    break;
                }
            }
            return curUnit;
        }

        /// <summary>
        /// Returns the first unit in intUnits with this category, or null when there is none.
        /// </summary>
        public static Unit GetInternalUnit(string category)
        {
            // Runs the same search over intUnits. ConvertToInt, ConvertFromInt and the
            // heating-value branch of Convert depend on it.
            Unit curUnit = null;
            foreach (Unit unit in intUnits)
            {
                if (unit.Category.Equals(category))
                {
                    curUnit = unit;
                    break;
                }
            }
            return curUnit;
        }

        /// <summary>
        /// The description is matched against Unit.ToString(), whose names depend on the current UI
        /// culture. The expected format is "Long (Short)", as produced by GetUnitsByCategory. Only
        /// units in the units list can be selected.
        /// </summary>
        public static void SetCurrentUnit(string unitDescription)
        {
            // u0 ends as the current unit to drop and u1 as the unit to add. A null
            // unitDescription throws at the Equals call below.
            Unit u0 = null;
            Unit u1 = null;
            foreach (Unit unit in units)
            {
                if (unitDescription.Equals(unit.ToString()))
                {
                    // A category with no current unit yet (null here) gets this unit added below.
                    if (GetCurrentUnit(unit.Category)?.ToString() == unitDescription)
                        return; //Same unit - do nothing.
                    // Setting u1 before the inner loop lets a unit be added even when the inner
                    // loop finds no current unit to replace.
                    u1 = unit;
                    // If CurrUnits holds several units of this category, u0 ends as the last of
                    // them, while the shortcut above compared against the first.
                    foreach (Unit u in CurrUnits)
                    {
                        if (u.Category.Equals(unit.Category))
                        {
                            u0 = u;
                            u1 = unit;
                        }
                    }
                }
            }

            // An unknown description changes nothing, yet listeners are still notified below.
            if (u1 != null)
            {
                // Removing a null u0 is harmless for List<T>: Remove returns false and the new
                // unit is still appended at the end of CurrUnits.
                CurrUnits.Remove(u0);
                CurrUnits.Add(u1);
            }
            FireUnitsChanged();
        }

        /// <summary>
        /// Matching works as in SetCurrentUnit, but no UnitsChanged event is raised and there is no
        /// same-unit shortcut.
        /// </summary>
        public static void SetInternalUnit(string unitDescription)
        {
            // Unlike SetCurrentUnit, u1 is set only when intUnits already has a unit of the
            // category, so this method cannot add a category to intUnits.
            Unit u0 = null;
            Unit u1 = null;
            foreach (Unit unit in units)
            {
                if (unitDescription.Equals(unit.ToString()))
                {
                    foreach (Unit u in intUnits)
                    {
                        if (u.Category.Equals(unit.Category))
                        {
                            u0 = u;
                            u1 = unit;
                        }
                    }
                }
            }

            // Choosing the unit that is already internal removes it and adds it back, which only
            // moves it to the end of intUnits.
            if (u1 != null)
            {
                intUnits.Remove(u0);
                intUnits.Add(u1);
            }
        }

        /// <summary>
        /// Returns display strings rather than units. The array is empty when nothing in the
        /// catalog has this category.
        /// </summary>
        public static string[] GetUnitsByCategory(string category)
        {
            List<string> units = new List<string>();
            // Units.units is qualified because the local list shadows the static field.
            foreach (Unit unit in Units.units)
            {
                // Units with ShowOnPreferenceScreen false, such as micro-inches, are left out. The
                // string format matches Unit.ToString(), so a returned entry can be passed back to
                // SetCurrentUnit.
                if (unit.Category.Equals(category) && unit.ShowOnPreferenceScreen)
                {
                    units.Add(string.Format("{0} ({1})", unit.LongName, unit.ShortName));
                }
            }
            return units.ToArray();
        }

        /// <summary>
        /// Unlike GetUnitsByCategory, hidden units such as micro-inches are included. A new list is
        /// built on each call, so callers may add or remove entries without touching the catalog.
        /// </summary>
        public static List<Unit> GetListUnitsByCategory(string category)
        {
            List<Unit> units = new List<Unit>();
            foreach (Unit unit in Units.units)
            {
                if (unit.Category.Equals(category))
                {
                    units.Add(unit);
                }
            }

            return units;
        }

        /// <summary>
        /// Joins the short names of the current units in list order, each followed by one space. A
        /// non-empty result therefore ends with a space, and an empty CurrUnits gives an empty
        /// string.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public static string Report()
        {
            StringBuilder unitsBuilder = new StringBuilder();
            foreach (Unit unit in CurrUnits)
            {
                unitsBuilder.Append(unit.ShortName);
                unitsBuilder.Append(" ");
            }
            return unitsBuilder.ToString();
        }

        #endregion
    }
}
