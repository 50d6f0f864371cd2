/*
 * Computes operating ranges, range checks, reference properties and fitted curve coefficients for
 * a fluid paired with a primary element. Each call turns the Fluid and PrimaryElement entities
 * into new FluidParams and PrimaryElementParams snapshots, which the rangers, reference equations
 * and coefficient generators read. Fluids are told apart by numeric ID and Phase, and each public
 * method uses those values to pick a ranger, validator or preparer type, runs it, and copies its
 * results back onto the fluid. GenerateCoefficients is the main pipeline: it validates the input,
 * fits every curve, computes flow limits, stores the coefficients and finally sets the initial
 * values. Because snapshots are rebuilt from the fluid, many helpers store Compressibility.Value,
 * Density.SystemValue or the reference state on the fluid for a moment and restore them
 * afterwards; Units.ReferenceDensity is static and is written by the heating value path.
 */
using System;
using System.Text;
using Velledex.EA.Entities;
using Velledex.Common;
using Velledex.Common.Calc;
using Velledex.Common.ReferenceEquations;
using Velledex.Common.Chebychev;
using Velledex.Common.Conventional;
using Velledex.EA.Utils;
using System.Windows.Forms;
using Velledex.EA.DataAccess;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Globalization;

namespace Velledex.EA.FlowAppLogic
{
    /// <summary>
    /// Calls share state through the instance only via the three helpers below; the static Units
    /// values also feed several calculations. Every other method builds new parameter objects per
    /// call from the entities it receives, so the order of calls matters only through the values
    /// written back onto Fluid and PrimaryElement.
    /// </summary>
    public class FlowApp3051SMVLogic
    {
        /// <summary>
        /// Data access for fluids; in this class only GetFluidById uses it.
        /// </summary>
        private FluidDac fDac;
        /// <summary>
        /// Data access for primary elements; GetPrimaryElement and GetAllMaterials forward to it
        /// unchanged.
        /// </summary>
        private PeDac peDac;
        /// <summary>
        /// Thermal expansion helper. GenerateCoefficients uses it to scale element, pipe and probe
        /// dimensions to the nominal temperature before the gas expansion fit.
        /// </summary>
        private AlphaCoeff alpha;

        public FlowApp3051SMVLogic()
        {
            fDac = new FluidDac();
            peDac = new PeDac();
            alpha = new AlphaCoeff();
        }

        /// <summary>
        /// Pass-through to the element data access. The category, type and element IDs keep their
        /// order, and the XML repository and culture are handed on so that the data access can read
        /// and format values.
        /// </summary>
        public PrimaryElement GetPrimaryElement(PrimaryElement e, int CatId, int TypeId, int ElemId, XmlDocument FlowRep, CultureInfo Info)
        {
            return peDac.GetPe(e, CatId, TypeId, ElemId, FlowRep, Info);
        }

        public Fluid GetFluidById(Fluid fluid, string phase, int fluidId, int catId, XmlDocument flowRep, CultureInfo info)
        {
            // The data access takes the category before the fluid ID, so the two integers are
            // passed here in the reverse of this method's parameter order; changing either
            // signature without the other would load the wrong fluid.
            return fDac.GetFluidById(fluid, phase, catId, fluidId, flowRep, info);
        }

        /// <summary>
        /// Computes a new range for DB gas, air, ideal gas, superheated steam and water, writing
        /// the ranger's bounds onto f, and returns the same instance. Which bounds are written
        /// depends on the branch: DB gas and air get all six values including nominals, while ideal
        /// gas, superheated steam and water get only min and max.
        /// </summary>
        public Fluid CalculateOperatingRange(Fluid f)
        {
            // One snapshot taken before any ranger runs, so each ranger sees the user's current
            // ranges and nominals as they were on entry.
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            OperatingRanger ranger = null;
            
            // Air (6) goes through the DB gas ranger. A ranger stays null for other fluids, and
            // IsRangeNotCalculated would then dereference null.
            if (IsFluidDBGas(f) || 6 == f.ID) { //isfluidAir
                // The true flag makes the helper copy all six values, so the nominal pressure and
                // temperature on f are replaced by the ranger's Pnom and Tnom.
                ranger = GetOperatingRangeForDBGasAndAir(f, fParams, true);
            }
            else if (IsFluidIdealGas(f))
            {
                // The fluid's IdealGasParameter selects the ranger variant; only min and max are
                // copied back and the nominals stay as entered.
                ranger = GetOperatingRangerForIdealGas(f, fParams, f.IdealGasParameter);
            }
            else if (35 == f.ID) {//SuperheatedSteam
                // The non-adjusting steam path runs a full CalcMinMax, and for ID 35 it writes
                // only min and max bounds.
                ranger = GetOperatingRangeForSteam(f, fParams);
            }
            else if (17 == f.ID)//Water
            {
                // Water uses the density grid ranger with a full CalcMinMax; min and max are
                // copied and the nominals stay.
                ranger = GetOperatingRangerForWater(f, fParams);
            }
            
            // An all-zero result clears the user-entered bounds; the system bounds, already
            // written as zeros by the ranger helpers, are left as they are.
            if (IsRangeNotCalculated(ranger))
            {
                SetNullsToFluidPressureAndTemperature(f);
            }
            // The argument itself is returned; all results are written into the caller's object.
            return f;
        }

        /// <summary>
        /// Adjusts an existing range instead of recomputing it. Superheated steam and water widen
        /// their range for curve-fit uncertainty without running CalcMinMax, and every other fluid
        /// is passed to FluidRangeAdjuster with a reduction coefficient of 0.5 or 0.9.
        /// </summary>
        public Fluid GetAdjustedOperatingRange(Fluid f)
        {
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            if (f.ID == 35) //SuperheatedSteamPT
            {
                // The ranger returned by the helper is not kept; the adjustment reaches the caller
                // only through the min and max written onto f.
                GetAdjustedOperatingRangeForSteam(f, fParams);
            }
            else if(f.ID == 17) {
                GetAdjustedOperatingRangeForWater(f, fParams);
            }
            else
            {
                // The adjuster receives this logic instance together with the coefficient. For
                // example, a DB gas gets 0.9 and saturated steam PT gets 0.5.
                FluidRangeAdjuster.AdjustRange(this, f, GetOperatingRangeReductionCoefficient(f));
            }
           
            return f;
        }

        private double GetOperatingRangeReductionCoefficient(Fluid f)
        {
            // Natural gas and saturated steam shrink the range by half; other fluids by 0.9.
            if (IsFluidNaturalGas(f) || 36 == f.ID || 94 == f.ID)//SaturatedSteam || SaturatedSteamPT
            {
                return 0.5;
            }
            return 0.9;
        }

        /// <summary>
        /// Computes ranges for natural gas, non-water DB liquids and the saturated steams, and
        /// reports one ReturnCode. A fluid that matches none of the three branches below gets no
        /// ranger, and retCode stays TnomAndPnomWasNotChanged.
        /// </summary>
        public Fluid GetOperatingRangesForNonDBGasDBGasAirIdealGasSHSteamWater(Fluid f, out OperatingRanger.ReturnCode retCode)
        {
            // These fluids have their own ranger paths. This method serves only natural gas,
            // non-water liquids and the non-superheated steams.
            if (IsFluidDBGas(f) || 6 == f.ID || 145 == f.ID || 35 == f.ID || 17 == f.ID)
            {
                // DB gas, air, ideal gas 145, superheated steam and water get an ArgumentException
                // here, so a caller cannot quietly skip their own range path.
                throw new ArgumentException("For DB Gas, Steam, Water call CalculateOperatingRange");
            }
         
            // The nominal check and the ranger below share this one snapshot, so both judge the
            // same values even though the ranger helpers later write back onto f.
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            // A failed nominal check returns immediately with retCode set to the failure. No
            // ranges are recomputed.
            if (!ValidateNominals(f, fParams, out retCode))
            {
                return f;
            }
            // Once the nominals pass, retCode is reset to this default; it remains when no ranger
            // runs or the ranger reports no codes.
            retCode = OperatingRanger.ReturnCode.TnomAndPnomWasNotChanged;
            OperatingRanger ranger = null;
            if (IsFluidDBLiquidNonWater(f)) {
                // Non-water DB liquids get all six values written, nominals included, and then the
                // adjuster shrinks the new range; liquids are neither natural gas nor IDs 36 or
                // 94, so their coefficient is 0.9.
                ranger = GetOperatingRangeForNonCustomLiquids(f, fParams);
                FluidRangeAdjuster.AdjustRange(this, f, GetOperatingRangeReductionCoefficient(f));
            }
            else if ("STEAM" == f.Phase && 35 != f.ID) {
                // Any STEAM phase fluid other than 35 lands here. The steam helper accepts only 36
                // and 94 on this path and throws ArgumentException for any other ID.
                ranger = GetOperatingRangeForSteam(f, fParams);
            }
            else if (IsFluidNaturalGas(f)) {
                // Natural gas computes its range from the compressibility grid. For GCM IDs the
                // helper first writes a new Z and molecular weight onto f and into fParams.
                ranger = GetOperatingRangeForNaturalGas(f, fParams);
            }

            // Only the first return code is reported. An all-zero result clears the user min and
            // max instead of keeping zeros.
            if (null != ranger && 0 < ranger.ReturnValues.Count)
            {
                retCode = ranger.ReturnValues[0];

                if (IsRangeNotCalculated(ranger))
                {
                    SetNullsToFluidPressureAndTemperature(f);
                }
            }
            return f;
        }

        /// <summary>
        /// Builds a NaturalGasOperatingRanger over the fluid's compressibility grid and copies its
        /// min and max onto f. DCM IDs 1 and 4 use the detailed preparer; every other natural gas
        /// ID uses the gross one and first refreshes Z and molecular weight.
        /// </summary>
        private OperatingRanger GetOperatingRangeForNaturalGas(Fluid f, FluidParams fParams)
        {
            ChebychevPreparerType type;
            if (1 == f.ID || 4 == f.ID)
            {
                type = ChebychevPreparerType.comp_naturalGasAGA8Dcm;
            }
            else
            {
                type = ChebychevPreparerType.comp_naturalGasAGA8Gcm;
                // For GCM the Z at reference and the molecular weight must be put into fParams
                // before the ranger uses them. The DCM data already carries its composition.
                f.Compressibility.Value = CalculateCompressibility(
                    f,
                    null,
                    f.SystemReferencePressure,
                    f.SystemReferenceTemperature);
                // Molecular weight from the GCM equation evaluated at 14.73 / 60, independent of
                // the fluid's own reference state.
                f.MolecularWeight = CalculateAgaGcmMW(f);
                fParams.z = f.Compressibility.Value;
                fParams.mweight = f.MolecularWeight;
            }

            // The point counts come from the fluid's compressibility polynomial settings, and the
            // preparer type chosen above decides how the grid is built.
            var cheb2DParams = new Chebychev2DParams(
                f.Compressibility.PolynomialParam.Cheb2D.PressurePoints,
                f.Compressibility.PolynomialParam.Cheb2D.TemperaturePoints,
                f.Compressibility.PolynomialParam.Cheb2D.PressurePointsOver,
                f.Compressibility.PolynomialParam.Cheb2D.TemperaturePointsOver,
                type);

            // The fluid's natural gas pressure and temperature deltas are passed to the ranger as
            // its arbitrary values.
            var arb = new NaturalGasOperatingRanger.ArbitraryValues
            {
                Dp = f.NaturalGasDp,
                Dt = f.NaturalGasDt
            };

            // The unit standard is read from the static Units setting at call time, not from the
            // fluid.
            bool isUs = Units.GetCurrentStandard() == "US";
            OperatingRanger ranger = new NaturalGasOperatingRanger(
                fParams,
                f.ID,
                cheb2DParams,
                arb,
                isUs);

            // CalcMinMax has to run before the copy below, because the copy reads Pmin, Pmax, Tmin
            // and Tmax off the ranger.
            ranger.CalcMinMax();
            // Natural gas writes back only min and max; the user's nominals are kept.
            SetToFluidPressureAndTemperatureWithoutNominalsByOperatingRanger(f, ranger);
            return ranger;
        }

        /// <summary>
        /// Builds the DB gas ranger on the gas DB compressibility grid and runs it. The flag
        /// decides whether all six values, nominals included, are copied onto f;
        /// CalculateOperatingRange always passes true.
        /// </summary>
        private OperatingRanger GetOperatingRangeForDBGasAndAir(Fluid f, FluidParams fParams, bool setOperatingRange)
        {
            var cheb2DParams = new Chebychev2DParams(
                f.Compressibility.PolynomialParam.Cheb2D.PressurePoints,
                f.Compressibility.PolynomialParam.Cheb2D.TemperaturePoints,
                f.Compressibility.PolynomialParam.Cheb2D.PressurePointsOver,
                f.Compressibility.PolynomialParam.Cheb2D.TemperaturePointsOver,
                ChebychevPreparerType.comp_gasDb);
            // Built with the same arguments as in OperatingRangerFactoryMethod and
            // OperatingRangerFactoryMethodEx, so the range is computed by the same ranger type
            // that later validates it.
            OperatingRanger ranger = new DBGasExtendedOperatingRanger(fParams, f.ID, true, cheb2DParams);
            ranger.CalcMinMax();
            if (setOperatingRange)
            {
                SetToFluidAllPressureAndAllTemperatureByOperatingRanger(f, ranger);
            }
            return ranger;
        }

        /// <summary>
        /// Adjusting entry point: no CalcMinMax for superheated steam, only the curve-fit widening.
        /// </summary>
        private OperatingRanger GetAdjustedOperatingRangeForSteam(Fluid f, FluidParams fParams)
        {
            return GetOperatingRangeOrAdjustRangeForSteam(f, fParams, true);
        }

        /// <summary>
        /// Full-calculation entry point; every steam ID runs CalcMinMax.
        /// </summary>
        private OperatingRanger GetOperatingRangeForSteam(Fluid f, FluidParams fParams)
        {
            return GetOperatingRangeOrAdjustRangeForSteam(f, fParams, false);
        }

        /// <summary>
        /// Single steam path for both modes. The adjustment flag matters only for superheated
        /// steam; saturated steam and saturated steam PT always run CalcMinMax and copy all six
        /// values.
        /// </summary>
        private OperatingRanger GetOperatingRangeOrAdjustRangeForSteam(Fluid f, FluidParams fParams, bool adjustment)
        {
            // The grid is built for every ID, but only the superheated steam ranger takes it.
            var cheb2DParams = new Chebychev2DParams(
                f.Compressibility.PolynomialParam.Cheb2D.PressurePoints,
                f.Compressibility.PolynomialParam.Cheb2D.TemperaturePoints,
                f.Compressibility.PolynomialParam.Cheb2D.PressurePointsOver,
                f.Compressibility.PolynomialParam.Cheb2D.TemperaturePointsOver,
                ChebychevPreparerType.comp_superheatedSteam);

            OperatingRanger ranger = null;
            switch (f.ID)
            {
                case 35://superheated steam
                    ranger = new SuperHeatedSteamExtendedOperatingRanger(fParams, f.ID, cheb2DParams);
                    // Adjustment marks the ranger as already calculated and only widens for
                    // curve-fit uncertainty. CalcMinMax is skipped so that the user's range is not
                    // recomputed.
                    if (adjustment)
                    {
                        ((SuperHeatedSteamExtendedOperatingRanger)ranger).IsCalculated = true;
                        ((SuperHeatedSteamExtendedOperatingRanger)ranger).AdjustCurveFitUncertainty();
                    }
                    else
                    {
                        ranger.CalcMinMax();
                    }
                    // Superheated steam writes only min and max in both modes, so the nominals the
                    // user entered survive.
                    SetToFluidPressureAndTemperatureWithoutNominalsByOperatingRanger(f, ranger);
                    break;
                case 36://saturated steam
                    // Saturated steam overwrites the nominal pressure and temperature on f as well
                    // as the bounds.
                    ranger = new SaturatedSteamOperatingRanger(fParams, f.ID);
                    ranger.CalcMinMax();
                    SetToFluidAllPressureAndAllTemperatureByOperatingRanger(f, ranger);
                    break;
                case 94://saturated steam pt
                    // Saturated steam PT also writes all six values, like saturated steam.
                    ranger = new SaturatedSteamPTOperatingRanger(fParams, f.ID);
                    ranger.CalcMinMax();
                    SetToFluidAllPressureAndAllTemperatureByOperatingRanger(f, ranger);
                    break;
                default:
                    // Any other ID ends here, including a STEAM phase fluid that is neither 35, 36
                    // nor 94.
                    throw new ArgumentException("Unsupported fluid ID");
            }

            return ranger;
        }

        /// <summary>
        /// Non-water DB liquids: full calculation, then all six values, nominals included, are
        /// written onto f.
        /// </summary>
        private OperatingRanger GetOperatingRangeForNonCustomLiquids(Fluid f, FluidParams fParams)
        {
            OperatingRanger ranger = new DBLiquidNonWaterOperatingRanger(fParams, f.ID);
            ranger.CalcMinMax();
            SetToFluidAllPressureAndAllTemperatureByOperatingRanger(f, ranger);
            return ranger;
        }

        /// <summary>
        /// Ideal gas range; only min and max are written and the nominals stay as entered.
        /// </summary>
        private OperatingRanger GetOperatingRangerForIdealGas(Fluid f, FluidParams fParams, int selectedParameter)
        {
            IdealGasOperatingRanger ranger = new IdealGasOperatingRanger(fParams, f.ID, selectedParameter);
            ranger.CalcMinMax();
            SetToFluidPressureAndTemperatureWithoutNominalsByOperatingRanger(f, ranger);
            return ranger;
        }

        /// <summary>
        /// Full water calculation with CalcMinMax.
        /// </summary>
        private OperatingRanger GetOperatingRangerForWater(Fluid f, FluidParams fParams)
        {
            return GetOperatingRangeOrAdjustRangeForWater(f, fParams, false);
        }

        /// <summary>
        /// Water adjustment: marks the ranger as calculated and widens for curve-fit uncertainty
        /// only.
        /// </summary>
        private OperatingRanger GetAdjustedOperatingRangeForWater(Fluid f, FluidParams fParams)
        {
            return GetOperatingRangeOrAdjustRangeForWater(f, fParams, true);
        }

        /// <summary>
        /// Water counterpart of the steam helper. It uses the density grid instead of
        /// compressibility, and in both modes only min and max are written back.
        /// </summary>
        private OperatingRanger GetOperatingRangeOrAdjustRangeForWater(Fluid f, FluidParams fParams, bool adjustment)
        {
            var cheb2DParams = new Chebychev2DParams(
                f.Density.PolynomialParam.Cheb2D.PressurePoints,
                f.Density.PolynomialParam.Cheb2D.TemperaturePoints,
                f.Density.PolynomialParam.Cheb2D.PressurePointsOver,
                f.Density.PolynomialParam.Cheb2D.TemperaturePointsOver,
                ChebychevPreparerType.dens_liqWater);
            // Density grid with the liquid water preparer, the same construction
            // OperatingRangerFactoryMethod and the validator factory use for ID 17.
            DBLiquidWaterExtendedOperatingRanger ranger = new DBLiquidWaterExtendedOperatingRanger(fParams, f.ID, cheb2DParams);
            if (adjustment)
            {
                // Set before AdjustCurveFitUncertainty, so the ranger treats its current bounds as
                // already calculated.
                ranger.IsCalculated = true;
                ranger.AdjustCurveFitUncertainty();
            }
            else
            {
                ranger.CalcMinMax();
            }
            
            // Both modes write min and max only; nominals are never touched by this helper.
            SetToFluidPressureAndTemperatureWithoutNominalsByOperatingRanger(f, ranger);
            return ranger;
        }

        /// <summary>
        /// Zero for all four bounds means the ranger found no valid range.
        /// </summary>
        private static bool IsRangeNotCalculated(OperatingRanger ranger)
        {
            // Exact comparison with zero, so any non-zero bound counts as calculated. For example,
            // Pmin 0, Pmax 0, Tmin 0 and Tmax 1e-9 returns false.
            return 0 == ranger.Pmin && 0 == ranger.Pmax
                && 0 == ranger.Tmin && 0 == ranger.Tmax;
        }
       
        /// <summary>
        /// Checks a pressure and temperature pair for calculated properties through the fluid's
        /// extended ranger. Only superheated steam, water and fluids for which IsFluidDBGas holds
        /// are accepted; the factory throws ApplicationException for others.
        /// </summary>
        public CheckRangeResult ValidatePpropTprop(Fluid f, double p, double t)
        {
            // A fresh snapshot; the point being checked is passed separately and is not stored in
            // fParams.
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            var calculatedFluidPropertiesValidator = CalculatedFluidPropertiesValidatorFactoryMethod(f, fParams);
            return calculatedFluidPropertiesValidator.ValidatePpropTprop(fParams, p, t);  
        }

        /// <summary>
        /// Pressure-only variant of the calculated property check, with the same fluid limits.
        /// </summary>
        public CheckRangeResult ValidatePprop(Fluid f, double p)
        {
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            var calculatedFluidPropertiesValidator = CalculatedFluidPropertiesValidatorFactoryMethod(f, fParams);
            return calculatedFluidPropertiesValidator.ValidatePprop(fParams, p);
        }

        /// <summary>
        /// Temperature-only variant of the calculated property check.
        /// </summary>
        public CheckRangeResult ValidateTprop(Fluid f, double t)
        {
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            var calculatedFluidPropertiesValidator = CalculatedFluidPropertiesValidatorFactoryMethod(f, fParams);
            return calculatedFluidPropertiesValidator.ValidateTprop(fParams, t);
        }

        /// <summary>
        /// Puts the candidate nominal pressure into a new snapshot and lets the fluid's ranger
        /// judge it; the fluid itself is not changed.
        /// </summary>
        public CheckRangeResult ValidatePNom(Fluid f, double p)
        {
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            fParams.pnom = p;
            // Every fluid gets a ranger from this factory, the base OperatingRanger when nothing
            // more specific matches.
            OperatingRanger ranger = OperatingRangerFactoryMethod(f, fParams);
            if(null == ranger)
            {
                return new CheckRangeResult();
            }
            return ranger.ValidatePNominal(fParams);
        }

        /// <summary>
        /// Min and max checks need the extended ranger, so they work only for DB gas, air,
        /// superheated steam and water; any other fluid gets ApplicationException from
        /// OperatingRangerFactoryMethodEx.
        /// </summary>
        public CheckRangeResult ValidatePmin(Fluid f, double p)
        {
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            fParams.pmin = p;
            return OperatingRangerFactoryMethodEx(f, fParams).ValidatePmin(fParams);
        }

        /// <summary>
        /// The candidate maximum pressure replaces fParams.pmax; the other bounds come from the
        /// fluid.
        /// </summary>
        public CheckRangeResult ValidatePmax(Fluid f, double p)
        {
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            fParams.pmax = p;
            return OperatingRangerFactoryMethodEx(f, fParams).ValidatePmax(fParams);
        }

        /// <summary>
        /// Puts the candidate nominal temperature into the snapshot and lets the fluid's ranger
        /// judge it.
        /// </summary>
        public CheckRangeResult ValidateTNom(Fluid f, double t)
        {
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            fParams.tnom = t;
            OperatingRanger ranger = OperatingRangerFactoryMethod(f, fParams);
            if (null == ranger)
            {
                return new CheckRangeResult();
            }
            return ranger.ValidateTNominal(fParams);
        }

        /// <summary>
        /// Runs the ranger's pre-63 nominal temperature check and then copies the ranger's tnom
        /// back onto the fluid, so the stored nominal may differ from t afterwards.
        /// </summary>
        public CheckRangeResult ValidateAndFixTnomForVersionBefore63(Fluid f, double t)
        {
            if (35 != f.ID && 17 != f.ID)
            {
                throw new ApplicationException("For SuperheatedSteam or Water only");
            }
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            fParams.tnom = t;
            // For IDs 35 and 17 the factory returns the superheated steam or water extended
            // ranger, which the cast below requires.
            OperatingRanger ranger = OperatingRangerFactoryMethod(f, fParams);
            // The cast fails for rangers that do not implement the version interface. The ID check
            // above guarantees only steam or water rangers reach it.
            CheckRangeResult result = ((IValidatorForVersionBefore63)ranger).ValidateTnomForVersionBefore63(fParams);
            // Only the nominal temperature is written back; all other fluid values stay as they
            // were.
            f.TemperatureRange.SystemNominal = ranger.tnom;
            return result;
        }

        /// <summary>
        /// DB gas only: runs the pre-NIST14 pressure check and copies the ranger's pmin, pmax and
        /// pnom back, so all three system pressures can change.
        /// </summary>
        public CheckRangeResult ValidateAndFixPressureForVersionBeforeNist14(Fluid f)
        {
            if (!IsFluidDBGas(f))
            {
                throw new ApplicationException("For DB Gas only");
            }
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            OperatingRanger ranger = OperatingRangerFactoryMethod(f, fParams);
            // For fluids that pass the DB gas test the factory returns
            // DBGasExtendedOperatingRanger, because natural gas IDs are excluded from DB gas.
            CheckRangeResult result = ((IValidatorForVersionBeforeNist14)ranger).ValidatePressureForVersionBeforeNist14(fParams);
            f.PressureRange.SystemMaximum = ranger.pmax;
            f.PressureRange.SystemMinimum = ranger.pmin;
            f.PressureRange.SystemNominal = ranger.pnom;
            return result;
        }

        /// <summary>
        /// Temperature counterpart of the pre-NIST14 check; min, max and nominal temperature are
        /// written back.
        /// </summary>
        public CheckRangeResult ValidateAndFixTemperatureForVersionBeforeNist14(Fluid f)
        {
            if (!IsFluidDBGas(f))
            {
                throw new ApplicationException("For DB Gas only");
            }
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            OperatingRanger ranger = OperatingRangerFactoryMethod(f, fParams);
            CheckRangeResult result = ((IValidatorForVersionBeforeNist14)ranger).ValidateTemperatureForVersionBeforeNist14(fParams);
            f.TemperatureRange.SystemMaximum = ranger.tmax;
            f.TemperatureRange.SystemMinimum = ranger.tmin;
            f.TemperatureRange.SystemNominal = ranger.tnom;
            
            return result;
        }

        /// <summary>
        /// Checks the nominal pressure when no operating range is set and copies the ranger's pnom
        /// onto the fluid.
        /// </summary>
        public CheckRangeResult ValidateAndFixPressureNom(Fluid f)
        {
            if (!IsFluidDBGas(f))
            {
                throw new ApplicationException("For DB Gas only");
            }
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            OperatingRanger ranger = OperatingRangerFactoryMethod(f, fParams);
            CheckRangeResult result = ((IValidatorForVersionBeforeNist14)ranger).ValidatePnomIfNoOperatingRange(fParams);
            f.PressureRange.SystemNominal = ranger.pnom;
            return result;
        }

        /// <summary>
        /// Temperature counterpart: checks the nominal temperature when no operating range is set
        /// and copies the ranger's tnom back.
        /// </summary>
        public CheckRangeResult ValidateAndFixTemperatureNom(Fluid f)
        {
            if (! IsFluidDBGas(f)) {
                throw new ApplicationException("For DB Gas only");
            }
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            OperatingRanger ranger = OperatingRangerFactoryMethod(f, fParams);
            CheckRangeResult result = ((IValidatorForVersionBeforeNist14)ranger).ValidateTnomIfNoOperatingRange(fParams);
            f.TemperatureRange.SystemNominal = ranger.tnom;
            return result;
        }

        /// <summary>
        /// The candidate minimum temperature replaces fParams.tmin before the extended ranger
        /// validates it.
        /// </summary>
        public CheckRangeResult ValidateTmin(Fluid f, double t)
        {
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            fParams.tmin = t;
            return OperatingRangerFactoryMethodEx(f, fParams).ValidateTmin(fParams);
        }

        /// <summary>
        /// Pre-63 minimum temperature check for superheated steam or water; the ranger's tmin is
        /// copied back onto the fluid.
        /// </summary>
        public CheckRangeResult ValidateAndFixTminForVersionBefore63(Fluid f, double t)
        {
            if (35 != f.ID && 17 != f.ID)
            {
                throw new ApplicationException("For SuperheatedSteam or Water only");
            }
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            fParams.tmin = t;
            OperatingRanger ranger = OperatingRangerFactoryMethod(f, fParams);
            CheckRangeResult result = ((IValidatorForVersionBefore63)ranger).ValidateTminForVersionBefore63(fParams);
            f.TemperatureRange.SystemMinimum = ranger.tmin;
            return result;
        }

        /// <summary>
        /// The candidate maximum temperature replaces fParams.tmax before the extended ranger
        /// validates it.
        /// </summary>
        public CheckRangeResult ValidateTmax(Fluid f, double t)
        {
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            fParams.tmax = t;
            return OperatingRangerFactoryMethodEx(f, fParams).ValidateTmax(fParams);
        }

        /// <summary>
        /// Unlike the Tnom and Tmin variants, this accepts water only; superheated steam is
        /// rejected.
        /// </summary>
        public CheckRangeResult ValidateAndFixTmaxForVersionBefore63(Fluid f, double t)
        {
            if (17 != f.ID)
            {
                throw new ApplicationException("For Water only");
            }
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            fParams.tmax = t;
            OperatingRanger ranger = OperatingRangerFactoryMethod(f, fParams);
            CheckRangeResult result = ((IValidatorForVersionBefore63)ranger).ValidateTmaxForVersionBefore63(fParams);
            f.TemperatureRange.SystemMaximum = ranger.tmax;
            return result;
        }
        
        /// <summary>
        /// Stores Z at the reference state on the fluid. When all four user bounds are entered it
        /// also evaluates Z at the four corners of the system range; those values are not kept, and
        /// any exception the equation raises at a corner reaches the caller. retCode always ends as
        /// TnomAndPnomWasNotChanged.
        /// </summary>
        public void ValidateNaturalGasComposition(Fluid f, out OperatingRanger.ReturnCode retCode)
        {
            f.Compressibility.Value = CalculateCompressibility(
                f,
                null,
                f.SystemReferencePressure,
                f.SystemReferenceTemperature);

            // The test is on the nullable user bounds, but the corner evaluations use the System
            // bounds.
            if (f.PressureRange.NullableUserMaximum != null)
            {
                if (f.PressureRange.NullableUserMinimum != null)
                {
                    if (f.TemperatureRange.NullableUserMaximum != null)
                    {
                        if (f.TemperatureRange.NullableUserMinimum != null)
                        {
                            // Corners in order: (Pmax, Tmax), (Pmin, Tmax), (Pmin, Tmin), (Pmax,
                            // Tmin). No primary element is passed, so the equation gets a null
                            // element snapshot.
                            CalculateCompressibility(
                                f,
                                null,
                                f.PressureRange.SystemMaximum,
                                f.TemperatureRange.SystemMaximum);
                            CalculateCompressibility(
                                f,
                                null,
                                f.PressureRange.SystemMinimum,
                                f.TemperatureRange.SystemMaximum);
                            CalculateCompressibility(
                                f,
                                null,
                                f.PressureRange.SystemMinimum,
                                f.TemperatureRange.SystemMinimum);
                            CalculateCompressibility(
                                f,
                                null,
                                f.PressureRange.SystemMaximum,
                                f.TemperatureRange.SystemMinimum);
                        }
                    }
                }
            }
            retCode = OperatingRanger.ReturnCode.TnomAndPnomWasNotChanged;
        }
        
        /// <summary>
        /// Returns the maximum curve-fit uncertainty. The default is 0.05; DB gas and air take the
        /// ranger's own value and natural gas a fixed 0.005.
        /// </summary>
        public double GetMaxUncertainty(Fluid f)
        {
            double uncert = 0.05;
            
            if (IsFluidDBGas(f) || 6 == f.ID)
            {
                // Built with the two-argument constructor, without a Chebyshev grid, only to read
                // MaxUncertainty.
                var ranger = new DBGasExtendedOperatingRanger(GetFluidParamsByFluidEntity(f), f.ID);
                uncert = ranger.MaxUncertainty;
            }
            else if (IsFluidNaturalGas(f))
            {
                uncert = 0.005;
            }
            return uncert;
        }

        /// <summary>
        /// Refits density or Z from a fresh snapshot with no primary element and asks the matching
        /// evaluator for the largest deviation. The returned result carries only MaxUncertainty.
        /// </summary>
        public CheckRangeResult EvaluateCurveFitUncertainty(Fluid f)
        {
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            // GenerateRhoZCoefficients runs GenerateCoefficients itself, so this call performs a
            // full fit that can be costly for large grids.
            RhoZCoeffs gen = GenerateRhoZCoefficients(f, null, fParams, null);
            ICurveFitCoeffsEvaluator curveFitCoeffEvaluator = null;
            CurveFit2DCoeffsEvaluator curveFit2DCoeffEvaluator = new CurveFit2DCoeffsEvaluator();
            // The 2D test runs first, so a Z generator always picks the 2D evaluator.
            if (CoefficientGeneratorIs2D(gen))
            {
                curveFitCoeffEvaluator = new CurveFit2DCoeffsEvaluator();
                curveFit2DCoeffEvaluator = curveFitCoeffEvaluator as CurveFit2DCoeffsEvaluator;
            }
            else if (CoefficientGeneratorIs1D(gen))
            {
                curveFitCoeffEvaluator = new CurveFit1DCoeffsEvaluator();
            }
            else
            {
                throw new ApplicationException("For this type of fluid can not be calculated max uncertainty.");
            }
            // The DB gas and air grid is fixed at 44 × 34. For a 1D fit this sets a spare
            // evaluator, not the one used for the calculation.
            if (IsFluidDBGas(f) || 6 == f.ID)//IsAir
            {
                curveFit2DCoeffEvaluator.SetPTPoints(44, 34);
            }

            // The evaluator compares the fit against the snapshot data; the fluid is not changed.
            return new CheckRangeResult()
            {
                MaxUncertainty = curveFitCoeffEvaluator.
                CalcMaxUncertainty(fParams, gen)
            };
        }

        /// <summary>
        /// If genRho is set the type decides. Otherwise any Z generator counts, and genZ is always
        /// 2D. The 1D check below also returns true for Z, which is harmless only because the 2D
        /// check runs first.
        /// </summary>
        private bool CoefficientGeneratorIs2D(RhoZCoeffs gen)
        {
            if(null != gen.genRho)
            {
                return gen.genRho is Chebychev2DCoefGenerator;
            }

            return null != gen.genZ;
        }

        private bool CoefficientGeneratorIs1D(RhoZCoeffs gen)
        {
            if (null != gen.genRho)
            {
                return gen.genRho is Chebychev1DCoefGenerator;
            }

            return null != gen.genZ;
        }

        /// <summary>
        /// Runs up to six checks on the stored range and returns true as soon as one sets
        /// EvaluateCurveFitAccuracy; false means none of them asked for it.
        /// </summary>
        public bool DoWeNeedEvaluateCurveFitAccuracy(Fluid f)
        {
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            OperatingRanger ranger = OperatingRangerFactoryMethod(f, fParams);
            // The cast throws InvalidCastException for any ranger that does not implement
            // IOperatingRangerExtended.
            IOperatingRangerExtended rangerEx = (IOperatingRangerExtended)ranger;
            // Short-circuits at the first check that asks for a curve-fit evaluation.
            if (ranger.ValidatePNominal(fParams).EvaluateCurveFitAccuracy
                || ranger.ValidateTNominal(fParams).EvaluateCurveFitAccuracy
                || rangerEx.ValidatePmin(fParams).EvaluateCurveFitAccuracy
                || rangerEx.ValidatePmax(fParams).EvaluateCurveFitAccuracy
                || rangerEx.ValidateTmin(fParams).EvaluateCurveFitAccuracy
                || rangerEx.ValidateTmax(fParams).EvaluateCurveFitAccuracy)
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Re-validates the ranges saved on the fluid and returns true only when all six checks
        /// pass. The caller supplies checkReturn, and its fields are overwritten in place after
        /// every check.
        /// </summary>
        public bool CheckSavedOperatingRanges(Fluid f, CheckRangeResult checkReturn)
        {
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            OperatingRanger ranger = OperatingRangerFactoryMethod(f, fParams);
            IOperatingRangerExtended rangerEx = (IOperatingRangerExtended)ranger;

            // The checks run in a fixed order: Pnom, Tnom, Pmin, Pmax, Tmin, Tmax. checkReturn
            // receives the last result run, so on failure it holds the first failing check.
            CheckRangeResult check = ranger.ValidatePNominal(fParams);
            CopyCheckRangeResult(check, checkReturn);
            if (!IsValid(check))
            {
                return false;
            }
            check = ranger.ValidateTNominal(fParams);
            CopyCheckRangeResult(check, checkReturn);
            if (!IsValid(check))
            {
                return false;
            }
            check = rangerEx.ValidatePmin(fParams);
            CopyCheckRangeResult(check, checkReturn);
            if (!IsValid(check))
            {
                return false;
            }
            check = rangerEx.ValidatePmax(fParams);
            CopyCheckRangeResult(check, checkReturn);
            if (!IsValid(check))
            {
                return false;
            }
            check = rangerEx.ValidateTmin(fParams);
            CopyCheckRangeResult(check, checkReturn);
            if (!IsValid(check))
            {
                return false;
            }
            check = rangerEx.ValidateTmax(fParams);
            CopyCheckRangeResult(check, checkReturn);
            if (!IsValid(check))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Valid only when all six items pass IsItemValid, whichever check produced the result.
        /// </summary>
        private bool IsValid(CheckRangeResult check)
        {
            return IsItemValid(check.PnomValidation)
                && IsItemValid(check.TnomValidation)
                && IsItemValid(check.PminValidation)
                && IsItemValid(check.PmaxValidation)
                && IsItemValid(check.TminValidation)
                && IsItemValid(check.TmaxValidation);
        }

        private bool IsItemValid(CheckRangeResult.ValidatedItem checkItem)
        {
            // A check counts as failed whenever it would show a dialog or a tooltip.
            if (checkItem.DialogUsed || checkItem.TooltipUsed)
                return false;
            return true;
        }

        /// <summary>
        /// Copies the six item fields and the curve-fit flag; other fields of checkReturn, such as
        /// MaxUncertainty and the deltas, keep their earlier values.
        /// </summary>
        private void CopyCheckRangeResult(CheckRangeResult checkIn, CheckRangeResult checkReturn)
        {
            checkReturn.PnomValidation = checkIn.PnomValidation;
            checkReturn.TnomValidation = checkIn.TnomValidation;
            checkReturn.PminValidation = checkIn.PminValidation;
            checkReturn.PmaxValidation = checkIn.PmaxValidation;
            checkReturn.TminValidation = checkIn.TminValidation;
            checkReturn.TmaxValidation = checkIn.TmaxValidation;
            checkReturn.EvaluateCurveFitAccuracy = checkIn.EvaluateCurveFitAccuracy;
        }

        /// <summary>
        /// Completes the ideal gas property set from one known quantity: IdealGas derives the rest
        /// into fParams, and Z, ideal gas density and molecular weight are copied back onto the
        /// fluid.
        /// </summary>
        public void CalculateIdealGasParamters(Fluid f, CalcIdealGasParamters calcIdealGasParams)
        {
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            IdealGas gas = new IdealGas(fParams);
            switch (calcIdealGasParams)
            {
                case CalcIdealGasParamters.Z:
                    // Z case: starts from the fluid's current compressibility.
                    gas.CalcAllFromZ(fParams.z);
                    break;
                case CalcIdealGasParamters.Rho:
                    // Density case: starts from the nominal density held in the snapshot.
                    gas.CalcAllFromRho(fParams.densityNom);
                    break;
                case CalcIdealGasParamters.MW:
                    // Molecular weight case: starts from the snapshot's molecular weight.
                    gas.CalcAllFromMW(fParams.mweight);
                    break;
                case CalcIdealGasParamters.SG:
                    // The specific gravity is the molecular weight divided by 28.9625, the
                    // molecular weight of air used here.
                    gas.CalcAllFromSG(fParams.mweight / 28.9625);
                    break;
                default:
                    throw new ApplicationException("Unknown # for enum CalcIdealGasParameters.");
            }
            // The values are read from fParams after the switch, so they are the ones IdealGas
            // produced for the selected case.
            f.Compressibility.Value = fParams.z;
            f.IdealGasDensity = fParams.densityNom;
            f.MolecularWeight = fParams.mweight;
        }
       
        /// <summary>
        /// Checks the entered range for fluids without an extended validator. It adds a curve-fit
        /// uncertainty when all four deltas are zero and the fluid is not custom or ideal gas, then
        /// writes ranger bounds back for the saturated steams.
        /// </summary>
        public CheckRangeResult CheckOperatingRangesForNonDBGasDBGasAirSHSteamWater(Fluid f)
        {
            // DB gas, air, superheated steam and water use the extended validators instead.
            if (IsFluidDBGas(f) || 6 == f.ID || 35 == f.ID || 17 == f.ID)
            {
                throw new ArgumentException("Use another methods");
            }

            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            // A range-specific result replaces the generic one whenever the ranger supports
            // ICheckableRange.
            CheckRangeResult check = OperatingRanger.ValidateAllFluidsRange(fParams);

            // Rangers that do not implement ICheckableRange make this null, and the generic result
            // above is kept.
            ICheckableRange ranger = CheckableRangeFactoryMethod(f, fParams);
            if (null != ranger)
            {
                check = ranger.ValidateRange(fParams);
            }

            // The fit is evaluated only when the check reported no deltas and the fluid is not
            // custom gas, custom liquid or ideal gas.
            if (CanEvaluate(f, check))
            {
                // Full density or Z fit on the snapshot with no primary element, as in
                // EvaluateCurveFitUncertainty.
                RhoZCoeffs gen = GenerateRhoZCoefficients(f, null, fParams, null);
                ICurveFitCoeffsEvaluator curveFitCoeffEvaluator = null;
                if (CoefficientGeneratorIs2D(gen))
                {
                    curveFitCoeffEvaluator = new CurveFit2DCoeffsEvaluator();
                }
                else if (CoefficientGeneratorIs1D(gen))
                {
                    curveFitCoeffEvaluator = new CurveFit1DCoeffsEvaluator();
                }
                else
                {
                    throw new ApplicationException("For this type of fluid can not be calculated max uncertainty.");
                }
                
                check.MaxUncertainty = curveFitCoeffEvaluator.CalcMaxUncertainty(fParams, gen);
            }
            // Saturated steam writes back only temperature bounds, and saturated steam PT only
            // pressure bounds. For imported or device fluids nothing is written.
            switch (f.ID)
            {
                case 36:
                    // For ID 36 the factory returns a SaturatedSteamOperatingRanger, which is what
                    // the cast to OperatingRanger expects.
                    SetToFluidTempeartureOnlyWithoutlNominalsByOperatingRanger(f, (OperatingRanger)ranger);
                    break;
                case 94:
                    // For ID 94 the factory returns a SaturatedSteamPTOperatingRanger; only its
                    // pressure bounds are written.
                    SetToFluidPressureOnlyWithoutlNominalsByOperatingRanger(f, (OperatingRanger)ranger);
                    break;
                
                default:
                    break;
            }
            return check;
        }

        public CheckRangeResult CheckTemperatureOperatingRange(Fluid f)
        {
            return new CheckRangeResult();
        }

        /// <summary>
        /// Reports a temperature span from the fluid's ranger. Both outputs start at 0; for
        /// superheated steam true is returned at once with both outputs still 0, and fluids without
        /// a branch return false.
        /// </summary>
        public bool GetTemperatureRange(Fluid f, out double tMin, out double tMax)
        {
            tMin = 0;
            tMax = 0;
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            switch (f.ID)
            {
                case 35://SuperheatedSteam
                    return true;

                case 94://SaturatedSteamPT
                    SaturatedSteamPTOperatingRanger saturatedSteamRanger = new SaturatedSteamPTOperatingRanger(fParams, f.ID);
                    return saturatedSteamRanger.GetTemperatureRange(out tMin, out tMax);

                case 17://WaterPT
                    // Water uses the basic water ranger here, not the extended one built elsewhere
                    // for ID 17.
                    DBLiquidWaterOperatingRanger waterRanger = new DBLiquidWaterOperatingRanger(fParams, f.ID);
                    return waterRanger.GetTemperatuteRange(out tMin, out tMax);
                               
                default:
                    // Any other fluid with LIQUID phase asks the non-water liquid ranger.
                    if (f.Phase == "LIQUID")
                    {
                        DBLiquidNonWaterOperatingRanger nonWaterLiquidRanger = new DBLiquidNonWaterOperatingRanger(fParams, f.ID);
                        return nonWaterLiquidRanger.GetTemperatureRange(out tMin, out tMax);
                    }
                    return false;
            }
        }

        /// <summary>
        /// Only saturated steam (36) reports a pressure span; every other fluid gets false with
        /// both outputs at 0.
        /// </summary>
        public bool GetPressureRange(Fluid f, out double pMin, out double pMax)
        {
            pMin = 0;
            pMax = 0;
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            switch (f.ID)
            {
                case 36://SaturatedSteam
                    SaturatedSteamOperatingRanger saturatedSteamRanger = new SaturatedSteamOperatingRanger(fParams, f.ID);
                    return saturatedSteamRanger.GetPressureRange(out pMin, out pMax);
                default:
                    break;
            }
            return false;
        }

        public void GetAllMaterials(PrimaryElement pe, XmlDocument FlowDoc, CultureInfo Info)
        {
            // Pass-through that fills the element's material lists from the XML repository.
            peDac.GetAllMaterials(pe, FlowDoc, Info);
        }

        /**
         * @param f fluid with system reference pressure and system reference temperature.
         * @return fluid with calculated viscosity, density, compressibility, isentropic exponent, heating value
         */
        public Fluid GetRefFluidProps(Fluid f, PrimaryElement pe)
        {
            // Custom gas and liquid return unchanged: no viscosity, density, Z, isentropic
            // exponent or heating value is computed for them.
            if (f.ID == 16 || f.ID == 33)//Gas or liquid Custom
            {
                return f;
            }
            // CalculateViscosity uses only the temperature, so the reference pressure passed here
            // has no effect.
            f.Viscosity.SystemValue = CalculateViscosity(
                f,
                pe,
                f.SystemReferencePressure,
                f.SystemReferenceTemperature);

            // Liquids and ideal gas take density at the reference state. The saturated steams use
            // nominal P and T, because density for them depends on compressibility.
            if (f.Phase == "LIQUID" || f.ID == 36 || f.ID == 94 || f.ID == 145)
            {
                //because for saturated steam we can't enter SRP and SRT by a user
                //and we have to calculate density 
                //with nominal temperature
                //and compressibility with nominal pressure
                if ("LIQUID" == f.Phase 
                    || f.ID == 145)
                {
                    // Liquids and ideal gas keep the fluid's current Z; only density is evaluated
                    // at the reference state.
                    f.Density.SystemValue = CalculateDensity(
                        f,
                        pe,
                        f.SystemReferencePressure,
                        f.SystemReferenceTemperature);
                }
                else
                {
                    // Density runs first and reads the fluid's current Z through its snapshot; the
                    // new Z is stored only after it.
                    f.Density.SystemValue = CalculateDensity(
                        f, 
                        pe, 
                        f.PressureRange.SystemNominal,
                        f.TemperatureRange.SystemNominal);
                    f.Compressibility.Value = CalculateCompressibility(
                        f,
                        pe,
                        f.PressureRange.SystemNominal,
                        f.TemperatureRange.SystemNominal);
                }
            }
            else if (f.ID == 2)//AGA-GCM Gross Method 1
            {
                // AGA GCM gross method 1: Z at the reference state is stored first, so the density
                // evaluated next reads the new value.
                f.Compressibility.Value = CalculateCompressibility(
                    f,
                    pe,
                    f.SystemReferencePressure,
                    f.SystemReferenceTemperature);
                f.Density.SystemValue = CalculateDensity(
                    f,
                    pe,
                    f.SystemReferencePressure,
                    f.SystemReferenceTemperature);
            }
            else if ("STEAM" == f.Phase)
            {
                // The remaining steam, superheated steam 35, uses nominal conditions for both Z
                // and density.
                f.Compressibility.Value = CalculateCompressibility(
                    f,
                    pe,
                    f.PressureRange.SystemNominal,
                    f.TemperatureRange.SystemNominal);
                f.Density.SystemValue = CalculateDensity(
                    f,
                    pe,
                    f.PressureRange.SystemNominal,
                    f.TemperatureRange.SystemNominal);
            }
            else
            {
                // Every other gas: Z at the reference state, stored before density so that density
                // uses it.
                f.Compressibility.Value = CalculateCompressibility(
                    f,
                    pe,
                    f.SystemReferencePressure,
                    f.SystemReferenceTemperature);
                f.Density.SystemValue = CalculateDensity(
                    f,
                    pe,
                    f.SystemReferencePressure,
                    f.SystemReferenceTemperature);
            }

            // The isentropic exponent takes nominal temperature only; it is converted to Kelvin
            // inside the helper.
            f.IsentropicExponent.Value = CalculateIsentropicExponent(
                f,
                pe,
                f.TemperatureRange.SystemNominal);

            // The heating value runs last, after Z and density are stored; several of its branches
            // save and restore Compressibility.Value around their own evaluations.
            GetRefFluidHeatingValue(f, pe);

            return f;
        }

        /// <summary>
        /// DCM fluid 4 only: returns density at the ISO reference state without changing the
        /// fluid's stored Z.
        /// </summary>
        public double GetISOMolarDensity(Fluid f, PrimaryElement pe)
        {
            if (4 != f.ID)
            {
                throw new ApplicationException("Incorrect fluid ID for using this method: ID = " + f.ID);
            }
            // Z is overwritten only to get density at the ISO reference state (101.325 kPa, 0 °C
            // converted to psi and °F) and is restored before returning.
            double compOld = f.Compressibility.Value;
            // 101.325 kPa converted to psi, the pressure unit the equations take.
            double pReferenceISO = Units.Convert(Units.PressureKPa, Units.PressurePsi, 101.325);
            double tReferenceISO = Units.Convert(
                Units.DegreesCelsius,
                Units.DegreesFahrenheit,
                0);
            f.Compressibility.Value = CalculateCompressibility(f, pe, pReferenceISO, tReferenceISO);
            double densityISO = CalculateDensity(f, pe, pReferenceISO, tReferenceISO);
            f.Compressibility.Value = compOld;
            return densityISO;
        }

        /// <summary>
        /// Sets enthalpy or heating value and, for natural gases, the static
        /// Units.ReferenceDensity. Steams and water get enthalpy at nominal conditions, DCM and GCM
        /// detail a volumetric heating value at 14.73 psi and 60 °F, and GCM gross IDs 2 and 5 only
        /// refresh the reference density. Other fluids are left unchanged.
        /// </summary>
        public Fluid GetRefFluidHeatingValue(Fluid f, PrimaryElement pe)
        {
            if (36 == f.ID || 94 == f.ID || 35 == f.ID || 17 == f.ID)//SaturatedSteam
            {
                // Enthalpy at nominal pressure and temperature for the saturated steams,
                // superheated steam and water.
                f.Enthalpy.SystemValue = CalculateEnthalpy(
                    f,
                    pe,
                    f.PressureRange.SystemNominal,
                    f.TemperatureRange.SystemNominal);
            }
            else if (1 == f.ID || 4 == f.ID)//AGA-DCM
            {
                // Heating value and reference density are evaluated at 14.73 psi / 60 °F. Z is set
                // there so that density uses it, and the caller's Z is restored afterwards.
                double compOld = f.Compressibility.Value;
                double p = 14.73;
                double t = 60.0;
                FluidParams tempFP = GetFluidParamsByFluidEntity(f);
                // The enthalpy equation is chosen by a fixed name, not by the fluid's
                // Enthalpy.EquationName.
                ReferenceEquation hodEq = ReferenceEquationFactoryHelper.Create(tempFP, null, "NaturalGasEnthalpy1");
                double hodLbBtu = 0d;

                if (f.ID == 1)
                {
                    hodLbBtu = hodEq.Calculate(p, t);
                }
                else
                {
                    // ID 4 scales the same enthalpy result by 1.0539. SetInitialValuesForVDSP
                    // applies the same factor.
                    hodLbBtu = hodEq.Calculate(p, t) * 1.0539;
                }
                f.Compressibility.Value = CalculateCompressibility(
                    f,
                    pe,
                    p,
                    t);
                // Units.ReferenceDensity is static and shared by every caller of Units. It holds
                // the last computed value for flow unit conversion.
                Units.ReferenceDensity = CalculateDensity(
                    f,
                    pe,
                    p,
                    t);
                f.Compressibility.Value = compOld;
                // Converts the per-mass value to per-volume; it runs only after
                // Units.ReferenceDensity holds the density at 14.73 / 60 computed just above.
                f.Enthalpy.SystemValue = Units.Convert(
                    Units.HeatingValueBtuLb, Units.HeatingValueBtuFt3, hodLbBtu);
            }
            else if (3 == f.ID)//AGA-GCM Detail
            {
                double hodLbBtu;
                double pReferencePsia = f.SystemReferencePressure;
                double refTemp = f.SystemReferenceTemperature;

                // The reference state is set temporarily to 14.73 / 60 so that the equation sees
                // it through FluidParams. The original values are restored below.
                f.SystemReferencePressure = 14.73;
                f.SystemReferenceTemperature = 60.0;
                // With the reference state replaced, the GCM data in this snapshot also uses 14.73
                // / 60, because for ID 3 CopyaAgaGcmData copies the fluid's own reference state.
                hodLbBtu = CalculateEnthalpy(
                    f,
                    pe,
                    14.73,
                    60.0);

                // Z at 14.73 / 60 is evaluated while the reference state is still replaced, and
                // the density below reads it.
                double compOld = f.Compressibility.Value;
                f.Compressibility.Value = CalculateCompressibility(
                    f,
                    pe,
                    14.73,
                    60.0);
                //populate Reference Density for flow rate unit conversion
                Units.ReferenceDensity = CalculateDensity(
                    f,
                    pe,
                    14.73,
                    60.0);

                // Per-mass to per-volume conversion, done after Units.ReferenceDensity was
                // refreshed.
                double heating1 = Units.Convert(
                        Units.HeatingValueBtuLb,
                        Units.HeatingValueBtuFt3,
                        hodLbBtu);
                
                f.Enthalpy.SystemValue = heating1;
                
                // The heating value is written with change notification suppressed, and the
                // previous flag is restored.
                bool avoidPropertyChanged = f.AvoidPropertyChanged;
                f.AvoidPropertyChanged = true;
                f.AgaGcmData.HeatingValue = heating1;
                f.AvoidPropertyChanged = avoidPropertyChanged;

                // The reference state is put back before Z is restored, so nothing after this
                // block sees 14.73 / 60.
                f.SystemReferenceTemperature = refTemp;
                f.SystemReferencePressure = pReferencePsia;

                // restore original Zr.
                f.Compressibility.Value = compOld;
            }
            else if (2 == f.ID)//AGA-GCM Gross
            {
                // Gross method 1 keeps its entered heating value; this branch only refreshes the
                // reference density at 14.73 / 60.
                double compOld = f.Compressibility.Value;
                f.Compressibility.Value = CalculateCompressibility(
                    f,
                    pe,
                    14.73,
                    60.0);
                Units.ReferenceDensity = CalculateDensity(
                    f,
                    pe,
                    14.73,
                    60.0);
                f.Compressibility.Value = compOld;
            }
            else if (5 == f.ID)//AGA GCM Gross Method 2 Metric
            {
                double compOld = f.Compressibility.Value;
                // Metric method 2 refreshes the reference density at 101.325 kPa and 0 °C,
                // converted to psi and °F, instead of 14.73 / 60.
                double p = Units.Convert(Units.PressureKPa, Units.PressurePsi, 101.325);
                double t = Units.Convert(
                    Units.DegreesCelsius,
                    Units.DegreesFahrenheit,
                    0.0);

                f.Compressibility.Value = CalculateCompressibility(f, pe, p, t);
                Units.ReferenceDensity = CalculateDensity(f, pe, p, t);
                f.Compressibility.Value = compOld;
            }
            return f;
        }

        /**
         * @param f fluid with temperature and pressure
         * @return calculatedfluidproperties with nominal temperature and pressure
         */
        public CalculatedFluidProperties GetCalculatedFluidProps(Fluid f)
        {
            // Seeds a property set with the fluid's nominal state; the constructor takes
            // temperature first, then pressure.
            return new CalculatedFluidProperties(f.TemperatureRange.SystemNominal,//in Fahrenheit
                                                f.PressureRange.SystemNominal);//in Psia
        }

        /// <summary>
        /// Fills cfp with viscosity, density, Z and heating value at cfp's own pressure and
        /// temperature, following the same fluid split as GetRefFluidProps. Molecular weight is
        /// written to the fluid itself and is not restored afterwards.
        /// </summary>
        public CalculatedFluidProperties CalculateFluidProps(Fluid f, PrimaryElement pe, CalculatedFluidProperties cfp)
        {
            // The fluid's density and Z are used as scratch space for the property calls and are
            // always restored at the end, except when returning early for custom fluids, where
            // they are untouched.
            double oldDensity = f.Density.SystemValue;
            double oldCompressibility = f.Compressibility.Value;

            if (f.ID == 16 || f.ID == 33)//Gas or liquid Custom
            {
                return cfp;
            }

            // Viscosity depends only on cfp.Temperature.
            cfp.Viscosity = CalculateViscosity(
                f,
                pe,
                cfp.Pressure,
                cfp.Temperature);

            // Liquids and saturated steams evaluate density first; it is stored on the fluid, so
            // the snapshot built for the Z call that follows for the saturated steams carries it.
            if (f.Phase == "LIQUID" || f.ID == 36 || f.ID == 94)//SaturatedSteam SaturatedSteamPT
            {
                cfp.Density = CalculateDensity(
                    f,
                    pe,
                    cfp.Pressure,
                    cfp.Temperature);
                f.Density.SystemValue = cfp.Density;
                if (36 == f.ID || 94 == f.ID)//for this fluids our density function depend on compressibility
                {
                    cfp.Compressibility = CalculateCompressibility(
                        f,
                        pe,
                        cfp.Pressure,
                        cfp.Temperature);
                    f.Compressibility.Value = cfp.Compressibility;
                }      
            }
            else if (f.ID == 145)
            {
                // Ideal gas keeps Z unchanged and only evaluates density at the requested point.
                cfp.Density = CalculateDensity(f, pe, cfp.Pressure, cfp.Temperature);
                // Exact floating-point equality: the ideal gas density and reference density are
                // stored only when the requested point is exactly the nominal or the reference
                // state.
                if (cfp.Pressure == f.PressureRange.SystemNominal
                    && cfp.Temperature == f.TemperatureRange.SystemNominal)
                {
                    f.IdealGasDensity = cfp.Density;
                }
                if (cfp.Pressure == f.SystemReferencePressure
                    && cfp.Temperature == f.SystemReferenceTemperature)
                {
                    f.Density.SystemValue = cfp.Density;
                }
            }
            else if (0 != cfp.Pressure && 0 != cfp.Temperature)
            {
                // Reached only when neither pressure nor temperature is exactly zero; otherwise
                // cfp's density and Z keep the values they came in with. Z is stored first because
                // density reads Compressibility.Value.
                cfp.Compressibility = CalculateCompressibility(
                    f,
                    pe,
                    cfp.Pressure,
                    cfp.Temperature);
                f.Compressibility.Value = cfp.Compressibility;

                cfp.Density = CalculateDensity(
                    f,
                    pe,
                    cfp.Pressure,
                    cfp.Temperature);
                f.Density.SystemValue = cfp.Density;
            }
            // Molecular weight comes from the composition for DCM and from the gross equation at
            // 14.73 / 60 for GCM, so it does not depend on cfp's pressure or temperature.
            if (1 == f.ID || 4 == f.ID)//AGA-DCM
            {
                f.MolecularWeight = CalculateAgaDcmMW(f);
            }
            else if (2 == f.ID || 3 == f.ID || 5 == f.ID)//AGA-GCM
            {
                f.MolecularWeight = CalculateAgaGcmMW(f);
            }
            else if (36 == f.ID || 94 == f.ID || 35 == f.ID || 17 == f.ID) //SaturatedSteam SaturatedSteamPT //SuperheatedSteam //Water
            {
                // The steams and water report enthalpy at cfp's state as the heating value;
                // natural gases do not set it here.
                cfp.HeatingValue = CalculateEnthalpy(
                    f,
                    pe,
                    cfp.Pressure,
                    cfp.Temperature);
            }
            
            // Density and Z are restored, but the viscosity, density and heating value in cfp
            // remain as results.
            f.Density.SystemValue = oldDensity;
            f.Compressibility.Value = oldCompressibility;

            return cfp;
        }

        /// <summary>
        /// Fits every curve the element needs for this fluid and stores the results on both
        /// entities. It throws FlowConfigurationNotValidException before any work when fluid or
        /// element data are incomplete.
        /// </summary>
        public void GenerateCoefficients(Fluid f, PrimaryElement pe)
        {
            ValidateInput(f, pe);

            // The annubar correction is only computed for category 1. Every other category has
            // Cann reset to 0 so that a previous value does not stay behind.
            if (1 == pe.Category)
            {
                // Computed from the fluid and element as they are before any coefficient is
                // stored.
                f.Cann = CalculateAnnubarCorrection(f, pe);
            }
            else
            {
                f.Cann = 0d;
            }

            // One fluid snapshot and one element snapshot feed all generators below, so a change
            // made to them for one fit carries into the later fits unless it is restored.
            FluidParams fParams = GetFluidParamsByFluidEntity(f);
            PrimaryElementParams peParams = GetPrimaryElementParamsByPrimaryElementEntity(pe);
            // Same rule as in CalculateCompressibility and the limit calculation: air outside the
            // AGA temperature bounds switches the Z reference equation before any generator reads
            // fParams.
            if (6 == f.ID && IsDBGasAirOutsideAgaLimits(f))
            {
                fParams.zRefEq = fParams.zRefEqForAirSpecial;
            }
            // The viscosity fit puts the custom viscosity table into fParams.customFluid, and the
            // density or Z fit then replaces it with the Z or density table; after these two calls
            // customFluid holds the Z or density data.
            Chebychev1DCoefGenerator genMu = GenerateMuCoefficients(f, pe, fParams, peParams);
            RhoZCoeffs genRhoZ = GenerateRhoZCoefficients(f, pe, fParams, peParams);
            Chebychev2DCoefGenerator genZ = genRhoZ.genZ;
            ChebychevCoefGenerator genRho = genRhoZ.genRho;

            // Gas expansion fit settings come from the element's GasExpansion block.
            Conventional1DParams genY1Params = new Conventional1DParams(
                pe.GasExpansion.Degree,
                pe.GasExpansion.Points,
                pe.GasExpansion.Increment,
                ConventionalPreparerType.Conventional);
            // Save the nominal geometry now, because the next block overwrites peParams with
            // thermally expanded values used only for the Y1 fit.
            double beta = peParams.beta;
            double orifD = peParams.pipeD;
            double elemD = peParams.elementD;
            double probeW = peParams.probeWidth;
            // Category 7 type 2 takes the segment-area route below; every other element scales its
            // element and pipe diameters directly.
            if (7 == pe.Category && 2 == pe.Type)//Machined Nozzle
            {
                // Machined nozzle: the element diameter is the actual pipe diameter scaled by the
                // difference between pipe and element thermal expansion at Tnom, plus the actual
                // element diameter scaled by the element expansion. The two expansion terms have
                // to use the same tnom, or the result drifts.
                peParams.elementD = peParams.actualPipeD * (
                    alpha.CalcThermalExpansion(
                                fParams.tnom,
                                peParams.pipeAlpha, peParams.pipeTRef)
                    -
                    alpha
                        .CalcThermalExpansion(
                            fParams.tnom,
                            peParams.elementAlpha, peParams.elementTRef)) +
                    peParams.actualElementD * alpha.CalcThermalExpansion(
                                fParams.tnom,
                                peParams.elementAlpha, peParams.elementTRef);
                // The expanded pipe diameter is computed after the element diameter, because the
                // ratio below needs both.
                peParams.pipeD = peParams.actualPipeD *
                    alpha.CalcThermalExpansion(
                        fParams.tnom,
                        peParams.pipeAlpha, peParams.elementTRef);
                double valNom = peParams.elementD / peParams.pipeD;

                // Fraction of the pipe section blocked by a segment whose height is valNom =
                // elementD / pipeD: (acos(1 - 2v) - 2(1 - 2v)·sqrt(v - v²)) / π. The square root
                // of that fraction becomes beta. For v = 0.5 the bracket is π/2 - 0, so the
                // fraction is 0.5 and beta is about 0.707.
                double beta1 = 1D / Math.PI * (Math.Acos(1.0 - 2.0 * valNom) -
                            2.0 * (1.0 - 2.0 * valNom) * Math.Pow(valNom - valNom * valNom, 0.5));
                beta1 = Math.Sqrt(beta1);
                peParams.beta = beta1;
            }
            else
            {
                // Each diameter is multiplied by its expansion factor at Tnom and beta becomes
                // their ratio. For example, 2.000 and 4.000 scaled by 1.001 and 1.002 give 2.002 /
                // 4.008 ≈ 0.4995.
                peParams.elementD = peParams.elementD * alpha.CalcThermalExpansion(
                    fParams.tnom,
                    peParams.elementAlpha,
                    peParams.elementTRef);

                peParams.pipeD = peParams.pipeD * alpha.CalcThermalExpansion(
                fParams.tnom,
                peParams.pipeAlpha,
                peParams.elementTRef);
                peParams.beta = peParams.elementD / peParams.pipeD;
            }

            // Annubar probe width is expanded with the element's own coefficient and reference
            // temperature.
            if (1 == pe.Category)//Annubar
            {
                peParams.probeWidth = peParams.probeWidth * alpha.CalcThermalExpansion(
                    fParams.tnom,
                    peParams.elementAlpha,
                    peParams.elementTRef);
            }

            // Y1 is created and fitted while peParams still holds the expanded geometry.
            Conventional1DCoefGenerator genY1 = ConventionalFactory.Create(
                fParams,
                peParams,
                genY1Params,
                pe.GasExpansion.EquationName);
            genY1.GenerateCoefficients();

            // Put the unexpanded geometry back after Y1 is fitted. Ed2, PipeD and Cd generators
            // share this peParams and expect nominal diameters and beta. Keeping the expanded ones
            // would apply thermal expansion a second time.
            peParams.beta = beta;
            peParams.pipeD = orifD;
            peParams.elementD = elemD;
            peParams.probeWidth = probeW;

            // Saturated steam (36) gets the superheated steam Ed2 preparer; every other fluid the
            // standard one.
            var genEd2PreparerType =
                    (36 == f.ID) ? ConventionalPreparerType.Ed2SuperheatedSteam
                        : ConventionalPreparerType.Ed2;
            Conventional1DParams genEd2Params = new Conventional1DParams(
                    pe.Ed2.Degree,
                    pe.Ed2.Points,
                    pe.Ed2.Increment,
                    genEd2PreparerType);
            Conventional1DCoefGenerator genEd2 = ConventionalFactory.Create(
                fParams,
                peParams,
                genEd2Params,
                pe.Ed2.EquationName);

            genEd2.GenerateCoefficients();

            // Saturated steam (36) also gets the water and machined nozzle pipe diameter preparer.
            var genPipeDPreparerType = (36 == f.ID)
                    ? ConventionalPreparerType.PipeDWaterAndMachinedNozzle
                    : ConventionalPreparerType.PipeD;
            Conventional1DParams genPipeDParams = new Conventional1DParams(
                    pe.PipeD.Degree,
                    pe.PipeD.Points,
                    pe.PipeD.Increment,
                    genPipeDPreparerType);
            Conventional1DCoefGenerator genPipeD = ConventionalFactory.Create(
                fParams,
                peParams,
                genPipeDParams,
                pe.PipeD.EquationName);

            genPipeD.GenerateCoefficients();

            Chebychev1DCoefGenerator genCd;
            // Calibrated elements build Cd from the element's Reynolds number and coefficient
            // pairs, which the element snapshot puts into peParams.customCd; no preparer type is
            // chosen for them.
            if (CustomCalibratedCd(pe))
            {
                genCd = new CalibratedCd(fParams, peParams).GetCoefficientGeneratorWithGeneratedCoefficients();
            }
            else
            {
                ChebychevPreparerType preparerCdType;
                switch (f.ID)
                {
                    case 36://saturated steam
                        preparerCdType = ChebychevPreparerType.cd_saturatedSteamDifferentialT;
                        break;
                    case 94://saturated steam pt
                        preparerCdType = ChebychevPreparerType.cd_saturatedSteamDifferentialP;
                        break;
                    case 35://superheated steam
                        preparerCdType = ChebychevPreparerType.cd_superheatedSteam;
                        break;
                    case 17://water
                        preparerCdType = ChebychevPreparerType.cd_waterSteamDifferentialT;
                        break;
                    // Air inside the AGA limits uses the air Cd preparer; outside them the generic
                    // DB gas one.
                    case 6:
                        if (IsDBGasAirOutsideAgaLimits(f))
                        {
                            preparerCdType = ChebychevPreparerType.cd_gasDb;
                        }
                        else
                        {
                            preparerCdType = ChebychevPreparerType.cd_gasDbAir;
                        }
                        break;
                    // Other DB gases use the DB gas preparer; liquids, natural gases and custom
                    // fluids fall to the air preparer.
                    default:
                        if (IsFluidDBGas(f) && 6 != f.ID)
                        {
                            preparerCdType = ChebychevPreparerType.cd_gasDb;
                        }
                        else
                        {
                            preparerCdType = ChebychevPreparerType.cd_gasDbAir;
                        }
                        break;
                }
                // Custom fluids get their Z or density table and their Cd viscosity table copied
                // into fParams right before the Cd generator reads them.
                InitSpecificDataIfCustomFluid(f, fParams);

                Chebychev1DParams genCdParams = new Chebychev1DParams(
                        pe.DischargeCoefficient.Degree,
                        pe.DischargeCoefficient.Points,
                        preparerCdType);
                genCd = ChebychevFactory.Create(
                        fParams,
                        peParams,
                        genCdParams,
                        pe.DischargeCoefficient.EquationName);
                genCd.GenerateCoefficients();
            }

            // Enthalpy is fitted only for the steams, water and natural gas IDs 1 to 5; for other
            // fluids genH stays null and any H already on the fluid is kept.
            ChebychevCoefGenerator genH = null;
            if (36 == f.ID || 94 == f.ID || 35 == f.ID || 17 == f.ID//SaturatedSteam //SaturatedSteamPT //SuperheatedSteam //Water
                || 1 == f.ID || 2 == f.ID || 3 == f.ID || 4 == f.ID || 5 == f.ID)//GasHeatingValues
            {
                var genHPreparerType = ChebychevPreparerType.ent_saturatedSteamDifferentialT;
                switch(f.ID)
                {
                    case 35:
                        genHPreparerType = ChebychevPreparerType.ent_superheatedSteam;
                        break;
                    case 36:
                        genHPreparerType = ChebychevPreparerType.ent_saturatedSteamDifferentialT;
                        break;
                    case 94:
                        genHPreparerType = ChebychevPreparerType.ent_saturatedSteamDifferentialP;
                        break;
                    case 17:
                        genHPreparerType = ChebychevPreparerType.ent_water;
                        break;
                    default:
                        genHPreparerType = ChebychevPreparerType.ent_gasDryBasis;
                        break;
                }

                IChebychevParams genHParams = null;
                // Both saturated steams fit enthalpy in 1D; superheated steam, water and the
                // natural gases fit a 2D pressure and temperature grid.
                if (36 == f.ID || 94 == f.ID)
                {
                    genHParams = new Chebychev1DParams(
                        f.Enthalpy.PolynomialParam.Cheb1D.Degree,
                        f.Enthalpy.PolynomialParam.Cheb1D.Points,
                        genHPreparerType);
                    genH = ChebychevFactory.Create(
                        fParams,
                        peParams,
                        (Chebychev1DParams)genHParams,
                        f.Enthalpy.EquationName);
                }
                else
                {
                    genHParams = new Chebychev2DParams(
                        f.Enthalpy.PolynomialParam.Cheb2D.PressurePoints,
                        f.Enthalpy.PolynomialParam.Cheb2D.TemperaturePoints,
                        f.Enthalpy.PolynomialParam.Cheb2D.PressurePointsOver,
                        f.Enthalpy.PolynomialParam.Cheb2D.TemperaturePointsOver,
                        genHPreparerType);
                    genH = ChebychevFactory.Create(
                        fParams,
                        peParams,
                        (Chebychev2DParams)genHParams,
                        f.Enthalpy.EquationName);
                }
                
                genH.GenerateCoefficients();
            }

            // Joule-Thomson is fitted only for DB gas, DCM natural gas, air and superheated steam,
            // and only when the element asks for it; otherwise the store step clears Cjt and turns
            // the element flag off.
            Conventional2DCoefGenerator genJT = null;
            if (IsFluidDBGas(f)
                || 1 == f.ID || 4 == f.ID || 6 == f.ID  //Air
                || 35 == f.ID)//SuperheatedSteam
            {
                if (pe.JouleThomsonSpecified)
                {
                    ConventionalPreparerType genJTPreparerType;

                    // Superheated steam, other DB gases and the remaining fluids (DCM natural gas
                    // and air) each get their own preparer.
                    if (35 == f.ID)
                    {
                        genJTPreparerType = ConventionalPreparerType.JTCoeffSuperheatedSteam;
                    }
                    else if (IsFluidDBGas(f) && 6 != f.ID)//GasDBNonAir
                    {
                        genJTPreparerType = ConventionalPreparerType.JTCoeffGasDBNonAir;
                    }
                    else
                    {
                        genJTPreparerType = ConventionalPreparerType.JTCoeff;
                    }

                    Conventional2DParams genJTParams = new Conventional2DParams(
                            f.JouleThomson.PolynomialParam.Conventional2D.PressurePoints,
                            f.JouleThomson.PolynomialParam.Conventional2D.TemperaturePoints,
                            f.JouleThomson.PolynomialParam.Conventional2D.PressurePointsOver,
                            f.JouleThomson.PolynomialParam.Conventional2D.TemperaturePointsOver,
                            genJTPreparerType);
                    genJT = ConventionalFactory.Create(
                        fParams,
                        peParams,
                        genJTParams,
                        f.JouleThomson.EquationName);
                    genJT.GenerateCoefficients();
                }
            }

            // Limits are computed before the coefficients are written into the fluid and PE.
            // SetInitialValuesForVDSP runs last because it sets pe.BetaCorrected through the Cd
            // calculation.
            CalculateMassVolumetricEnergyFlowLimits(f, pe);

            // Stores every generator's output. A null density or Z generator leaves the matching
            // coefficients untouched, while a null Joule-Thomson generator clears them.
            PutGeneratedCoeffIntoFluidAndPE(f, pe, genMu, genRho, genZ, genY1, genEd2, genPipeD, genCd, genH, genJT);
            SetInitialValuesForVDSP(f, pe);
        }

        private bool CustomCalibratedCd(PrimaryElement pe)
        {
            // Returns true for category 2 / type 20 / id 2, category 1 / type 3 / ids 1 to 3,
            // category 6 / type 4, and category 4 / type 7. These elements use the user
            // calibration table instead of a generated Cd curve.
            if (2 != pe.Category || 20 != pe.Type || 2 != pe.Id)
            {
                // && binds tighter than ||, so this reads: category is not 1, or type is not 3, or
                // the id is none of 1, 2 and 3.
                if (1 != pe.Category || 3 != pe.Type || 2 != pe.Id && 1 != pe.Id && 3 != pe.Id)
                {
                    if (6 != pe.Category || 4 != pe.Type)
                    {
                        if (4 != pe.Category || 7 != pe.Type)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        private void ValidateInput(Fluid f, PrimaryElement pe)
        {
            FluidParams fp = GetFluidParamsByFluidEntity(f);
            PrimaryElementParams peParams = GetPrimaryElementParamsByPrimaryElementEntity(pe);
            //density may be null for Gas 212 Custom.
            //z may be null for Liquid 233 Custom.
            if (13 != f.Category//industrial natural gas
                && (10 != f.Category || 16 != f.ID)//gas non hazardous custom
                && (0 == fp.density && 0 == fp.z
                    || 0 == fp.dPMax || 0 == fp.dPMin || 0 == fp.kappa || 0 == fp.mweight
                    || 0 == fp.pnom && 0 == fp.pmin && 0 == fp.pmax || 0 == fp.tnom && 0 == fp.tmin && 0 == fp.tmax))
            {
                // Category 13 and custom gas 16 in category 10 skip this check. All others fail
                // when density and Z are both zero, when any of dPMax, dPMin, kappa or molecular
                // weight is zero, or when all three pressures or all three temperatures are zero.
                throw new FlowConfigurationNotValidException("Fluid is not filled correctly for calculations.");
            }
            // Beta may be zero only for category 1 or type 12; pipe diameter may never be zero.
            if ((0 == peParams.beta && 0 == peParams.betaCorrected && 1 != pe.Category && 12 != pe.Type) || 0 == peParams.pipeD)
            {
                throw new FlowConfigurationNotValidException("PE is not filled correctly for calculations.");
            }
        }
        
        /// <summary>
        /// Evaluates viscosity at the system minimum and maximum states and spreads five evenly
        /// spaced values into the custom gas viscosity table; the table's temperatures are not
        /// changed.
        /// </summary>
        public void CalculateCustomGasViscosity(Fluid f, PrimaryElement pe)
        {
            double muMin = CalculateViscosity(
                f,
                pe,
                f.PressureRange.SystemMinimum,
                f.TemperatureRange.SystemMinimum);

            // Viscosity depends only on temperature, so the pressures passed here have no effect.
            double muMax = CalculateViscosity(
                f,
                pe,
                f.PressureRange.SystemMaximum,
                f.TemperatureRange.SystemMaximum);

            // The five viscosity points are evenly spaced from min to max. For example, min 0.010
            // and max 0.018 give a step of 0.002: 0.010, 0.012, …, 0.018. ViscosityData must hold
            // at least 5 entries.
            double muINTV = (muMax - muMin) / 4.0;

            for (int i = 0; i < 5; ++i)
            {
                f.CustomGasData.ViscosityData[i].Viscosity = muMin + i * muINTV;
            }
        }

        public bool ValidatePress(Fluid f)
        {
            double minPress = 7.0;
            double maxPress = 50.0;
            // A value is accepted if either the reference value or the nominal value lies within
            // [7, 50]. It is rejected only when both are outside. ValidateTemp uses the same rule
            // with [14, 122].
            if (f.SystemReferencePressure < minPress || f.SystemReferencePressure > maxPress)
            {
                if (f.PressureRange.SystemNominal < minPress || f.PressureRange.SystemNominal > maxPress)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same either-or rule as ValidatePress. For example, reference 200 with nominal 100
        /// passes, because the nominal lies inside [14, 122].
        /// </summary>
        public bool ValidateTemp(Fluid f)
        {
            double minTemp = 14.0;
            double maxTemp = 122.0;
            if (f.SystemReferenceTemperature < minTemp || f.SystemReferenceTemperature > maxTemp)
            {
                if (f.TemperatureRange.SystemNominal < minTemp || f.TemperatureRange.SystemNominal > maxTemp)
                {
                    return false;
                }
            }
            return true;
        }

        public void CalculateJouleThomsonCoefficient(Fluid f, PrimaryElement pe)
        {
            // The same fluid set that gets a Joule-Thomson fit; other fluids keep their previous
            // coefficient.
            if (IsFluidDBGas(f) || 1 == f.ID || 4 == f.ID || 6 == f.ID //Air
                || 35 == f.ID)//SuperheatedSteam
            {
                var re = ReferenceEquationFactoryHelper.Create(
                    GetFluidParamsByFluidEntity(f),
                    GetPrimaryElementParamsByPrimaryElementEntity(pe),
                    f.JouleThomson.EquationName);
                // Evaluated at nominal pressure and temperature with the fluid's own Joule-Thomson
                // equation.
                f.SystemJouleThomsonCoefficient = re.Calculate(
                    f.PressureRange.SystemNominal,
                    f.TemperatureRange.SystemNominal);
            }
        }

        public ComponentContentValidationResults ValidateComponentContent(
            Fluid f,
            CharacterizationMethod method,
            XmlDocument flowRep,
            CultureInfo info)
        {
            // Only AGA8 DCM 92 is dispatched; any other method throws ArgumentException.
            if (method == CharacterizationMethod.Aga8Dcm_92)
            {
                return ValidateComponentContentAGADCM(f, method, flowRep, info);
            }
            else
            {
                throw new ArgumentException(
                    string.Format("Characterization method of type {0} is not supported.", method.ToString()));
            }
        }

        /// <summary>
        /// Returns a nominal Cd; as a side effect the Cd helpers update pe.BetaCorrected.
        /// </summary>
        public double GetKValueForAnnubars(Fluid fluid, PrimaryElement pe)
        {
            // The same scaling as in SetInitialValuesForVDSP with a fixed 100: 100 / (1728 /
            // 62.31572) ≈ 3.606.
            double deltaP = 100.0 / (Math.Pow(12, 3) / 62.31572);

            // Non-custom fluids evaluate Cd at nominal pressure and temperature; custom fluids go
            // through the custom path, which searches at the system maximum state.
            if (!IsCustomFluid(fluid))
            {
                return CalculateCdNom(
                    fluid, pe,
                    fluid.PressureRange.SystemNominal,
                    fluid.TemperatureRange.SystemNominal,
                    deltaP);
            }
            return CalculateCdNomForCustomFluid(fluid, pe, deltaP);
        }

        private bool IsCustomFluid(Fluid fluid)
        {
            // Custom gas is 16 and custom liquid is 33 throughout this class.
            return 16 == fluid.ID || 33 == fluid.ID;//Gas or liquid Custom
        }

        private void MapRangerToFluidParams(OperatingRanger ranger, FluidParams fp)
        {
            fp.tmin = ranger.Tmin;
            fp.tmax = ranger.Tmax;
            fp.tnom = ranger.Tnom;
            fp.pmin = ranger.Pmin;
            fp.pmax = ranger.Pmax;
            fp.pnom = ranger.Pnom;
        }

        /// <summary>
        /// Clears only the user-entered bounds; system bounds and nominals keep their values.
        /// </summary>
        private void SetNullsToFluidPressureAndTemperature(Fluid f)
        {            
            f.PressureRange.NullableUserMinimum = null;
            f.PressureRange.NullableUserMaximum = null;
            f.TemperatureRange.NullableUserMinimum = null;
            f.TemperatureRange.NullableUserMaximum = null;
        }

        private void SetToFluidAllPressureAndTemperatureWithoutNominalByOperatingRanger(Fluid f, OperatingRanger ranger)
        {
            f.PressureRange.SystemNominal = ranger.Pnom;
            f.PressureRange.SystemMinimum = ranger.Pmin;
            f.PressureRange.SystemMaximum = ranger.Pmax;
            f.TemperatureRange.SystemMinimum = ranger.Tmin;
            f.TemperatureRange.SystemMaximum = ranger.Tmax;
        }

        private void SetToFluidTempeartureOnlyWithoutlNominalsByOperatingRanger(Fluid f, OperatingRanger ranger)
        {
            // Imported or device fluids keep their stored temperature bounds.
            if (f.ImportOrDevice == false)
            {
                f.TemperatureRange.SystemMinimum = ranger.Tmin;
                f.TemperatureRange.SystemMaximum = ranger.Tmax;
            }
        }

        private void SetToFluidPressureOnlyWithoutlNominalsByOperatingRanger(Fluid f, OperatingRanger ranger)
        {
            // Imported or device fluids keep their stored pressure bounds.
            if (f.ImportOrDevice == false)
            {
                f.PressureRange.SystemMinimum = ranger.Pmin;
                f.PressureRange.SystemMaximum = ranger.Pmax;
            }
        }

        /// <summary>
        /// Writes min and max but leaves both nominals; used by natural gas, ideal gas, superheated
        /// steam and water.
        /// </summary>
        private void SetToFluidPressureAndTemperatureWithoutNominalsByOperatingRanger(Fluid f, OperatingRanger ranger)
        {
            f.PressureRange.SystemMinimum = ranger.Pmin;
            f.PressureRange.SystemMaximum = ranger.Pmax;
            f.TemperatureRange.SystemMinimum = ranger.Tmin;
            f.TemperatureRange.SystemMaximum = ranger.Tmax;
        }

        /// <summary>
        /// Writes all six values; used by DB gas and air, the saturated steams and non-water DB
        /// liquids.
        /// </summary>
        private void SetToFluidAllPressureAndAllTemperatureByOperatingRanger(Fluid f, OperatingRanger ranger)
        {
            f.PressureRange.SystemMinimum = ranger.Pmin;
            f.PressureRange.SystemMaximum = ranger.Pmax;
            f.PressureRange.SystemNominal = ranger.Pnom;
            f.TemperatureRange.SystemMinimum = ranger.Tmin;
            f.TemperatureRange.SystemMaximum = ranger.Tmax;
            f.TemperatureRange.SystemNominal = ranger.Tnom;
        }

        private void SetToFluidParamsAllPressureAndAllTemperatureByOperatingRanger(FluidParams fp, OperatingRanger ranger)
        {
            fp.pmin = ranger.Pmin;
            fp.pmax = ranger.Pmax;
            fp.pnom = ranger.Pnom;
            fp.tmin = ranger.Tmin;
            fp.tmax = ranger.Tmax;
            fp.tnom = ranger.Tnom;
        }

        /// <summary>
        /// Checks the entered nominals and maps non-zero deltas to a return code: pressure alone
        /// gives PnomIsNotAppropriate, temperature alone TnomIsNotAppropriate, both
        /// PnomAndTnomIsNotAppropriate. Returns true when all four deltas are zero.
        /// </summary>
        private bool ValidateNominals(Fluid f, FluidParams fParams, out OperatingRanger.ReturnCode retCode)
        {
            retCode = OperatingRanger.ReturnCode.TnomAndPnomWasNotChanged;
            CheckRangeResult checkResult;
            if (IsFluidDBLiquidNonWaterOrSaturatedSteamPT(f))
            {
                // Non-water liquids and saturated steam PT check only the nominal temperature.
                checkResult = OperatingRangerFactoryMethod(f, fParams).ValidateTNominal(fParams);
            }
            else if (35 == f.ID)//SuperheatedSteam
            {
                // No check runs for superheated steam; an empty result is examined instead.
                checkResult = new CheckRangeResult();
            }
            else
            {
                // Every other fluid runs the base ranger's combined nominal check.
                checkResult = new OperatingRanger(fParams, f.ID).ValidateNominalsRange(fParams);
            }

            if (IsCheckDeltaTonlyNullandDeltaPnonNull(checkResult))
            {
                retCode = OperatingRanger.ReturnCode.PnomIsNotAppropriate;
                return false;
            }
            if (IsCheckDeltaPonlyNullsandDeltaTnonNull(checkResult))
            {
                retCode = OperatingRanger.ReturnCode.TnomIsNotAppropriate;
                return false;
            }
            if (IsCheckDeltaPnonNullAndDeltaTnonNull(checkResult))
            {
                retCode = OperatingRanger.ReturnCode.PnomAndTnomIsNotAppropriate;
                return false;
            }

            return true;
        }

        /// <summary>
        /// For example, DeltaPmax 5 with DeltaTmin -2 gives true, while DeltaPmax 5 alone gives
        /// false.
        /// </summary>
        private bool IsCheckDeltaPnonNullAndDeltaTnonNull(CheckRangeResult checkResult)
        {
            return ((0 != checkResult.DeltaPmin || 0 != checkResult.DeltaPmax)
                && (0 != checkResult.DeltaTmin || 0 != checkResult.DeltaTmax));
        }

        private bool IsFluidDBLiquidNonWaterOrSaturatedSteamPT(Fluid f)
        {
            return ("LIQUID" == f.Phase && 17 != f.ID) || 94 == f.ID;//SaturatedSteamPT
        }

        /// <summary>
        /// For example, DeltaTmax 3 with both pressure deltas 0 gives true.
        /// </summary>
        private bool IsCheckDeltaPonlyNullsandDeltaTnonNull(CheckRangeResult checkResult)
        {
            return 0 == checkResult.DeltaPmin && 0 == checkResult.DeltaPmax
                && (0 != checkResult.DeltaTmin || 0 != checkResult.DeltaTmax);
        }

        /// <summary>
        /// For example, DeltaPmin -1 with both temperature deltas 0 gives true.
        /// </summary>
        private bool IsCheckDeltaTonlyNullandDeltaPnonNull(CheckRangeResult checkResult)
        {
            return (0 != checkResult.DeltaPmin || 0 != checkResult.DeltaPmax)
                && 0 == checkResult.DeltaTmin && 0 == checkResult.DeltaTmax;
        }

        /// <summary>
        /// Evaluation needs all four deltas at zero and excludes custom gas, custom liquid and
        /// ideal gas.
        /// </summary>
        private bool CanEvaluate(Fluid f, CheckRangeResult checkResult)
        {
            return AreCheckAllDeltaNulls(checkResult)
                && 16 != f.ID && 33 != f.ID && 145 != f.ID;//Custom fluids, ideal gas
        }

        /**
         * aux function that cut first row of vector
         * @param v original vector
         * @return new vector
         */
        private double[] GetVectorFromFirstElement(double[] v)
        {
            // Throws when v is empty, because the length would be -1.
            double[] newV = new double[v.Length - 1];
            // For example, {a, b, c} becomes {b, c}.
            Array.Copy(v, 1, newV, 0, v.Length - 1);
            return newV;
        }

        /// <summary>
        /// Copies each generator's fitted coefficients, normalisation values and sample data into
        /// new coefficient objects on the fluid or element, replacing whatever objects were stored
        /// there before.
        /// </summary>
        private void PutGeneratedCoeffIntoFluidAndPE(
            Fluid f, 
            PrimaryElement pe,
            Chebychev1DCoefGenerator genMu,
            ChebychevCoefGenerator genRho,
            Chebychev2DCoefGenerator genZ,
            Conventional1DCoefGenerator genY1,
            Conventional1DCoefGenerator genEd2, 
            Conventional1DCoefGenerator genPipeD,
            Chebychev1DCoefGenerator genCd,
            ChebychevCoefGenerator genH,
            Conventional2DCoefGenerator genJT) 
        {           
            if (null != genMu)
            {
                f.Mu = new Chebychev1DCoefficients();
                // Index 0 of ct is dropped. The stored coefficient vectors start at the second
                // entry, so Coeff1 has Length - 1 items.
                f.Mu.Coeff1 = GetVectorFromFirstElement(genMu.ct);
                f.Mu.Coeff2 = genMu.c;
                f.Mu.MinValue1 = genMu.inData.sMin;
                // The norm factor is kf times the generator's bAbsSum; the Kf slot below keeps kf
                // alone.
                f.Mu.NormFactor = genMu.inData.kf * genMu.bAbsSum;
                // The stored order is the degree minus 1; a degree of 5 gives PolyOrder1 4.
                f.Mu.PolyOrder1 = genMu.inData.degree - 1;
                ((ISubproductCoeff)f.Mu).X = genMu.inData.x;
                ((ISubproductCoeff)f.Mu).Y = genMu.inData.y;
                ((ISubproductCoeff)f.Mu).Nort = genMu.nort;
                ((ISubproductCoeff)f.Mu).Nortt = genMu.nortt;
                ((ISubproductCoeff)f.Mu).Kf = genMu.inData.kf;
            }

            if (null != genRho)
            {
                if (genRho is Chebychev2DCoefGenerator)
                {
                    Chebychev2DCoefGenerator genRho2D = (Chebychev2DCoefGenerator)genRho;
                    f.Rho = new Chebychev2DCoefficients();
                    f.Rho.Coeff1 = GetVectorFromFirstElement(genRho2D.cp);
                    f.Rho.Coeff2 = GetVectorFromFirstElement(genRho2D.ct);
                    // The coefficient matrix is flattened column by column, while the sample P, T
                    // and Y matrices below are flattened row by row.
                    f.Rho.Coeff3 = Calculator.ConvertMatrixToVectorByColumns(genRho2D.c);
                    f.Rho.MinValue1 = genRho2D.inData.pMin;
                    f.Rho.MinValue2 = genRho2D.inData.sMin;
                    // The stored norm factor is the product of the data's max sqrt(1/y) and the
                    // generator's nor. Kf below holds only the first factor.
                    f.Rho.NormFactor = genRho2D.inData.maxSqrtOneDivY * genRho2D.nor;
                    // When the over-sampled point counts are zero the polynomial order follows the
                    // base grid; otherwise it follows the over-sampled grid. In both cases the
                    // order is the point count minus 1.
                    if (genRho2D.inData.npOver == 0)
                    {
                        f.Rho.PolyOrder1 = genRho2D.inData.np - 1;
                        f.Rho.PolyOrder2 = genRho2D.inData.nt - 1;
                    }
                    else
                    {
                        f.Rho.PolyOrder1 = genRho2D.inData.npOver - 1;
                        f.Rho.PolyOrder2 = genRho2D.inData.ntOver - 1;
                    }
                    ((ISubproductCoeff)f.Rho).P = Calculator.ConvertMatrixToVectorByRows(genRho2D.inData.p);
                    ((ISubproductCoeff)f.Rho).T = Calculator.ConvertMatrixToVectorByRows(genRho2D.inData.t);
                    ((ISubproductCoeff)f.Rho).Y = Calculator.ConvertMatrixToVectorByRows(genRho2D.inData.y);
                    ((ISubproductCoeff)f.Rho).Norp = genRho2D.norp;
                    ((ISubproductCoeff)f.Rho).Nort = genRho2D.nort;
                    ((ISubproductCoeff)f.Rho).Kf = genRho2D.inData.maxSqrtOneDivY;
                }
                else if (genRho is Chebychev1DCoefGenerator)
                {
                    Chebychev1DCoefGenerator genRho1D = (Chebychev1DCoefGenerator)genRho;
                    f.Rho = new Chebychev1DCoefficients();
                    // The minimum of the first axis is the system minimum pressure, not a
                    // generator value. For a 1D fit this axis is not fitted.
                    f.Rho.MinValue1 = f.PressureRange.SystemMinimum;
                    f.Rho.MinValue2 = genRho1D.inData.sMin;

                    f.Rho.NormFactor = genRho1D.inData.kf * genRho1D.bAbsSum;
                    // With SecondDegree set, the 1D density fit is placed into a 2D layout. Coeff3
                    // has SecondDegree·Degree slots filled with DefaultValue, and the fitted c
                    // values go into every SecondDegree-th slot. For example, SecondDegree 3 and
                    // Degree 4 give 12 slots, with c placed at 0, 3, 6, 9.
                    if (f.Density.PolynomialParam.Cheb1D.SecondDegree != 0)
                    {
                        // Non-water liquids put the fit on the second axis: PolyOrder2 follows the
                        // generator degree, Coeff2 takes the generator's ct, and Coeff1 is a zero
                        // vector of SecondDegree - 1 entries.
                        if (17 != f.ID && "LIQUID" == f.Phase)//Water
                        {
                            f.Rho.PolyOrder1 = f.Density.PolynomialParam.Cheb1D.SecondDegree - 1;
                            f.Rho.PolyOrder2 = genRho1D.inData.degree - 1;
                            f.Rho.Coeff1 = new double[f.Density.PolynomialParam.Cheb1D.SecondDegree - 1];
                            f.Rho.Coeff2 = GetVectorFromFirstElement(genRho1D.ct);
                            int paramLength = f.Density.PolynomialParam.Cheb1D.SecondDegree
                                * f.Density.PolynomialParam.Cheb1D.Degree;
                            f.Rho.Coeff3 = new double[paramLength];
                            for (int i = 0; i < f.Rho.Coeff3.Length; ++i)
                            {
                                f.Rho.Coeff3[i] = f.Density.PolynomialParam.Cheb1D.DefaultValue;
                            }
                            int j = 0;
                            // j <= Degree allows one step past Degree. The i bound stops first
                            // when the Coeff3 length is exactly SecondDegree·Degree.
                            for (int i = 0; i < f.Rho.Coeff3.Length
                                && j <= f.Density.PolynomialParam.Cheb1D.Degree;
                                i += f.Density.PolynomialParam.Cheb1D.SecondDegree)
                            {
                                f.Rho.Coeff3[i] = genRho1D.c[j++];
                            }
                        }
                        else if (94 == f.ID)//SaturatedSteamPT
                        {
                            // Saturated steam PT uses the same second-axis layout as the non-water
                            // liquids.
                            f.Rho.PolyOrder1 = f.Density.PolynomialParam.Cheb1D.SecondDegree - 1;
                            f.Rho.PolyOrder2 = genRho1D.inData.degree - 1;
                            f.Rho.Coeff1 = new double[f.Density.PolynomialParam.Cheb1D.SecondDegree - 1];
                            f.Rho.Coeff2 = GetVectorFromFirstElement(genRho1D.ct);
                            int paramLength = f.Density.PolynomialParam.Cheb1D.SecondDegree
                                * f.Density.PolynomialParam.Cheb1D.Degree;
                            f.Rho.Coeff3 = new double[paramLength];
                            for (int i = 0; i < f.Rho.Coeff3.Length; ++i)
                            {
                                f.Rho.Coeff3[i] = f.Density.PolynomialParam.Cheb1D.DefaultValue;
                            }
                            int j = 0;
                            for (int i = 0; i < f.Rho.Coeff3.Length
                                && j <= f.Density.PolynomialParam.Cheb1D.Degree;
                                i += f.Density.PolynomialParam.Cheb1D.SecondDegree)
                            {
                                f.Rho.Coeff3[i] = genRho1D.c[j++];
                            }
                        }
                        else if (36 == f.ID)//SaturatedSteam
                        {
                            // For saturated steam the fit runs along the first axis. The second
                            // axis is fixed at 1 with only default coefficients, and c fills the
                            // first Degree slots of Coeff3.
                            f.Rho.MinValue2 = 1.0;
                            
                            f.Rho.PolyOrder1 = genRho1D.inData.degree - 1;
                            f.Rho.PolyOrder2 = f.Density.PolynomialParam.Cheb1D.SecondDegree - 1;
                            f.Rho.Coeff1 = GetVectorFromFirstElement(genRho1D.ct);
                            f.Rho.Coeff2 = new double[f.Density.PolynomialParam.Cheb1D.SecondDegree - 1];
                            int paramLength = f.Density.PolynomialParam.Cheb1D.SecondDegree
                                * f.Density.PolynomialParam.Cheb1D.Degree;
                            f.Rho.Coeff3 = new double[paramLength];
                            for (int i = 0; i < f.Rho.Coeff3.Length; ++i)
                            {
                                f.Rho.Coeff3[i] = f.Density.PolynomialParam.Cheb1D.DefaultValue;

                            }
                            // Copies the first Degree values of c to the start of Coeff3; c must
                            // hold at least Degree entries.
                            Array.Copy(genRho1D.c, f.Rho.Coeff3, f.Density.PolynomialParam.Cheb1D.Degree);
                        }
                        else
                        {
                            // Any other fluid with SecondDegree set keeps a plain 1D layout;
                            // PolyOrder2 and Coeff3 are not set here.
                            f.Rho.Coeff1 = GetVectorFromFirstElement(genRho1D.ct);
                            f.Rho.Coeff2 = genRho1D.c;
                            f.Rho.PolyOrder1 = genRho1D.inData.degree - 1;
                        }
                    }
                    else
                    {
                        // Without SecondDegree a new object replaces the one created above, so
                        // MinValue1 becomes the generator's sMin and MinValue2 keeps its default.
                        f.Rho = new Chebychev1DCoefficients();
                        f.Rho.Coeff1 = GetVectorFromFirstElement(genRho1D.ct);
                        f.Rho.Coeff2 = genRho1D.c;
                        f.Rho.MinValue1 = genRho1D.inData.sMin;
                        f.Rho.NormFactor = genRho1D.inData.kf * genRho1D.bAbsSum;
                        f.Rho.PolyOrder1 = genRho1D.inData.degree - 1;
                    }

                    ((ISubproductCoeff)f.Rho).X = genRho1D.inData.x;
                    ((ISubproductCoeff)f.Rho).Y = genRho1D.inData.y;
                    ((ISubproductCoeff)f.Rho).Nort = genRho1D.nort;
                    ((ISubproductCoeff)f.Rho).Nortt = genRho1D.nortt;
                    ((ISubproductCoeff)f.Rho).Kf = genRho1D.inData.kf;
                }
            }

            if (null != genZ)
            {
                // Z is always 2D and is stored with the same layout as a 2D density fit, plus the
                // raw coefficient matrix in C.
                f.Z = new Chebychev2DCoefficients();
                f.Z.Coeff1 = GetVectorFromFirstElement(genZ.cp);
                f.Z.Coeff2 = GetVectorFromFirstElement(genZ.ct);
                f.Z.Coeff3 = Calculator.ConvertMatrixToVectorByColumns(genZ.c);
                f.Z.MinValue1 = genZ.inData.pMin;
                f.Z.MinValue2 = genZ.inData.sMin;
                f.Z.NormFactor = genZ.inData.maxSqrtOneDivY * genZ.nor;
                if (genZ.inData.npOver == 0)
                {
                    f.Z.PolyOrder1 = genZ.inData.np - 1;
                    f.Z.PolyOrder2 = genZ.inData.nt - 1;
                }
                else
                {
                    f.Z.PolyOrder1 = genZ.inData.npOver - 1;
                    f.Z.PolyOrder2 = genZ.inData.ntOver - 1;
                }
                ((ISubproductCoeff)f.Z).P = Calculator.ConvertMatrixToVectorByRows(genZ.inData.p);
                ((ISubproductCoeff)f.Z).T = Calculator.ConvertMatrixToVectorByRows(genZ.inData.t);
                ((ISubproductCoeff)f.Z).Y = Calculator.ConvertMatrixToVectorByRows(genZ.inData.y);
                ((ISubproductCoeff)f.Z).Norp = genZ.norp;
                ((ISubproductCoeff)f.Z).Nort = genZ.nort;
                ((ISubproductCoeff)f.Z).Kf = genZ.inData.maxSqrtOneDivY;
                ((ISubproductCoeff)f.Z).C = genZ.c;
            }

            if(null != genY1)
            {
               f.Y1 = new ConventionalCoefficients();
               // Conventional fits keep only the coefficient array; no normalisation data is
               // stored for Y1, Ed2 or pipe diameter.
               f.Y1.Coeff1 = genY1.coeff;
            }

            if (null != genEd2)
            {
                pe.GenEd2 = new ConventionalCoefficients();
                pe.GenEd2.Coeff1 = genEd2.coeff;
            }

            if(null != genPipeD)
            {
                pe.GenPipeD = new ConventionalCoefficients();
                pe.GenPipeD.Coeff1 = genPipeD.coeff;
            }

            if (null != genCd)
            {
                // The Cd object is always new, and its layout depends on whether the element is
                // custom calibrated.
                pe.GenCd = new Chebychev1DCoefficients();
                if (!CustomCalibratedCd(pe))
                {
                    pe.GenCd.Coeff1 = GetVectorFromFirstElement(genCd.ct);
                    pe.GenCd.Coeff2 = genCd.c;
                    pe.GenCd.PolyOrder1 = genCd.inData.degree - 1;
                }
                else
                {
                    // Calibrated Cd is stored with a fixed layout: 6 ct values after dropping the
                    // first and 7 c values, padded with zeros. It throws if the generator returns
                    // more than 7 of either.
                    double[] v2 = new double[6];
                    Array.Copy(genCd.ct, 1, v2, 0, genCd.ct.Length - 1);
                    pe.GenCd.Coeff1 = v2;
                    double[] v3 = new double[7];
                    Array.Copy(genCd.c, 0, v3, 0, genCd.c.Length);
                    pe.GenCd.Coeff2 = v3;
                    pe.GenCd.PolyOrder1 = 6;
                }
                pe.GenCd.MinValue1 = genCd.inData.sMin;
                pe.GenCd.NormFactor = genCd.inData.kf * genCd.bAbsSum;
                ((ISubproductCoeff)pe.GenCd).X = genCd.inData.x;
                ((ISubproductCoeff)pe.GenCd).Y = genCd.inData.y;
                ((ISubproductCoeff)pe.GenCd).Nort = genCd.nort;
                ((ISubproductCoeff)pe.GenCd).Nortt = genCd.nortt;
                ((ISubproductCoeff)pe.GenCd).Kf = genCd.inData.kf;
                if (!CustomCalibratedCd(pe))
                {
                    // Generated Cd tables list Reynolds numbers in descending order, so the last x
                    // is the minimum. Calibrated data is ascending, so the order is reversed.
                    pe.MinimumReynoldsNumber = genCd.inData.x[genCd.inData.x.Length - 1];
                    pe.MaximumReynoldsNumber = genCd.inData.x[0];
                }
                else
                {
                    pe.MinimumReynoldsNumber = genCd.inData.x[0];
                    pe.MaximumReynoldsNumber = genCd.inData.x[genCd.inData.x.Length - 1];
                }
            }

            if (null != genH)
            {
                // 2D enthalpy is stored exactly like 2D Z, including the raw matrix.
                if (genH is Chebychev2DCoefGenerator)
                {
                    Chebychev2DCoefGenerator genH2D = (Chebychev2DCoefGenerator)genH;
                    f.H = new Chebychev2DCoefficients();
                    f.H.Coeff1 = GetVectorFromFirstElement(genH2D.cp);
                    f.H.Coeff2 = GetVectorFromFirstElement(genH2D.ct);
                    f.H.Coeff3 = Calculator.ConvertMatrixToVectorByColumns(genH2D.c);
                    f.H.MinValue1 = genH2D.inData.pMin;
                    f.H.MinValue2 = genH2D.inData.sMin;
                    f.H.NormFactor = genH2D.inData.maxSqrtOneDivY * genH2D.nor;
                    if (genH2D.inData.npOver == 0)
                    {
                        f.H.PolyOrder1 = genH2D.inData.np - 1;
                        f.H.PolyOrder2 = genH2D.inData.nt - 1;
                    }
                    else
                    {
                        f.H.PolyOrder1 = genH2D.inData.npOver - 1;
                        f.H.PolyOrder2 = genH2D.inData.ntOver - 1;
                    }
                    ((ISubproductCoeff)f.H).P = Calculator.ConvertMatrixToVectorByRows(genH2D.inData.p);
                    ((ISubproductCoeff)f.H).T = Calculator.ConvertMatrixToVectorByRows(genH2D.inData.t);
                    ((ISubproductCoeff)f.H).Y = Calculator.ConvertMatrixToVectorByRows(genH2D.inData.y);
                    ((ISubproductCoeff)f.H).Norp = genH2D.norp;
                    ((ISubproductCoeff)f.H).Nort = genH2D.nort;
                    ((ISubproductCoeff)f.H).Kf = genH2D.inData.maxSqrtOneDivY;
                    ((ISubproductCoeff)f.H).C = genH2D.c;
                }
                else
                {
                    Chebychev1DCoefGenerator genH1D = (Chebychev1DCoefGenerator)genH;
                    f.H = new Chebychev1DCoefficients();
                    // Saturated steam puts sMin in the first slot. Saturated steam PT puts the
                    // system minimum pressure in the first slot and sMin in the second, matching
                    // its density layout.
                    if (36 == f.ID)//SaturatedSteam
                    {
                        f.H.MinValue1 = genH1D.inData.sMin;
                    }
                    else if (94 == f.ID)//SaturatedSteamPT
                    {
                        f.H.MinValue1 = f.PressureRange.SystemMinimum;
                        f.H.MinValue2 = genH1D.inData.sMin;
                    }
                    else
                    {
                        f.H.MinValue2 = genH1D.inData.sMin;
                    }
                    f.H.NormFactor = genH1D.inData.kf * genH1D.bAbsSum;
                    // With SecondDegree set, saturated steam PT places the fit on the second axis,
                    // as for its density, and saturated steam on the first.
                    if (f.Enthalpy.PolynomialParam.Cheb1D.SecondDegree != 0)
                    {
                        if (94 == f.ID)//SaturatedSteamPT
                        {
                            f.H.PolyOrder1 = f.Enthalpy.PolynomialParam.Cheb1D.SecondDegree - 1;
                            f.H.PolyOrder2 = genH1D.inData.degree - 1;
                            f.H.Coeff1 = new double[f.Enthalpy.PolynomialParam.Cheb1D.SecondDegree - 1];
                            f.H.Coeff2 = GetVectorFromFirstElement(genH1D.ct);
                            int paramLength = f.Enthalpy.PolynomialParam.Cheb1D.SecondDegree
                                * f.Enthalpy.PolynomialParam.Cheb1D.Degree;
                            f.H.Coeff3 = new double[paramLength];
                            for (int i = 0; i < f.H.Coeff3.Length; ++i)
                            {
                                f.H.Coeff3[i] = f.Enthalpy.PolynomialParam.Cheb1D.DefaultValue;
                            }

                            int j = 0;
                            for (int i = 0; i < f.H.Coeff3.Length
                                && j <= f.Enthalpy.PolynomialParam.Cheb1D.Degree;
                                i += f.Enthalpy.PolynomialParam.Cheb1D.SecondDegree)
                            {
                                f.H.Coeff3[i] = genH1D.c[j++];
                            }
                        }
                        else
                        {
                            // Same 2D padding as for density: the second axis is pinned at 1 and c
                            // fills the first Degree entries of Coeff3.
                            f.H.MinValue2 = 1;
                            f.H.PolyOrder1 = genH1D.inData.degree - 1;
                            f.H.PolyOrder2 = f.Enthalpy.PolynomialParam.Cheb1D.SecondDegree - 1;
                            f.H.Coeff1 = GetVectorFromFirstElement(genH1D.ct);
                            f.H.Coeff2 = new double[f.Enthalpy.PolynomialParam.Cheb1D.SecondDegree - 1];
                            int paramLength = f.Enthalpy.PolynomialParam.Cheb1D.SecondDegree
                                * f.Enthalpy.PolynomialParam.Cheb1D.Degree;
                            f.H.Coeff3 = new double[paramLength];
                            for (int i = 0; i < f.H.Coeff3.Length; ++i)
                            {
                                f.H.Coeff3[i] = f.Enthalpy.PolynomialParam.Cheb1D.DefaultValue;
                            }
                            Array.Copy(genH1D.c, f.H.Coeff3, f.Enthalpy.PolynomialParam.Cheb1D.Degree);
                        }
                    }

                    ((ISubproductCoeff)f.H).X = genH1D.inData.x;
                    ((ISubproductCoeff)f.H).Y = genH1D.inData.y;
                    ((ISubproductCoeff)f.H).Nort = genH1D.nort;
                    ((ISubproductCoeff)f.H).Nortt = genH1D.nortt;
                    ((ISubproductCoeff)f.H).Kf = genH1D.inData.kf;
                }
            }
            
            // A Joule-Thomson fit stores its coefficients. Without one, stored coefficients are
            // cleared and the element flag is turned off, so later GenerateCoefficients calls skip
            // the fit until the flag is set again.
            if (null != genJT)
            {
                f.Cjt = genJT.coeff;
            }
            else
            {
                if (null != f.Cjt)
                {
                    f.Cjt = null;
                }
                pe.JouleThomsonSpecified = false;
            }
        }

        /// <summary>
        /// Fits viscosity along one axis. Custom fluids first copy their viscosity table into
        /// fParams.customFluid before the generator is created.
        /// </summary>
        private Chebychev1DCoefGenerator GenerateMuCoefficients(
            Fluid f, PrimaryElement pe,
            FluidParams fParams, PrimaryElementParams peParams)
        {
            ChebychevPreparerType type;
            if (16 == f.ID || 33 == f.ID)//gas or liquid custom
            {
                type = ChebychevPreparerType.visc_CustomFluid;
            }
            else if (36 == f.ID)//SaturatedSteam
            {
                type = ChebychevPreparerType.visc_SaturatedSteam;
            }
            else
            {
                // Every fluid other than custom fluids and saturated steam uses the same viscosity
                // preparer.
                type = ChebychevPreparerType.visc_GaiaDtl;
            }

            Chebychev1DParams muParams = new Chebychev1DParams(
                f.Viscosity.PolynomialParam.Cheb1D.Degree,
                f.Viscosity.PolynomialParam.Cheb1D.Points,
                type);

            if (16 == f.ID)
            {
                CopyCustomGasViscosity(f, fParams);
            }
            else if (33 == f.ID)
            {
                CopyCustomLiquidViscosity(f, fParams);
            }

            Chebychev1DCoefGenerator genMu = ChebychevFactory.Create(
                fParams,
                peParams,
                muParams,
                f.Viscosity.EquationName)
                    as Chebychev1DCoefGenerator;
            genMu.GenerateCoefficients();
            return genMu;
        }

        /// <summary>
        /// Chooses a preparer type by fluid ID and phase, fits density or Z with it, and returns
        /// the generator in a RhoZCoeffs pair.
        /// </summary>
        private RhoZCoeffs GenerateRhoZCoefficients(
            Fluid f, PrimaryElement pe,
            FluidParams fParams, PrimaryElementParams peParams)
        {
            RhoZCoeffs res = new RhoZCoeffs();

            Chebychev2DCoefGenerator genZ = null;
            ChebychevCoefGenerator genRho = null;
            ChebychevPreparerType tableType;
            switch (f.ID)
            {
                case 145://ideal gas
                    // Ideal gas fits Z with the GCM natural gas preparer.
                    tableType = ChebychevPreparerType.comp_naturalGasAGA8Gcm;
                    break;
                case 16://gas 212 CUSTOM
                    tableType = ChebychevPreparerType.comp_CustomGas;
                    // Custom gas copies its Z table into fParams before the fit.
                    CopyCustomGasCompressibility(f, fParams);
                    break;
                case 35://superheated steam
                    tableType = ChebychevPreparerType.comp_superheatedSteam;
                    break;
                case 1://natural gas
                case 4:
                    tableType = ChebychevPreparerType.comp_naturalGasAGA8Dcm;
                    break;
                // Air inside the AGA limits uses the DCM natural gas preparer; outside them the DB
                // gas one.
                case 6://AIR
                    if (IsDBGasAirOutsideAgaLimits(f))
                    {
                        tableType = ChebychevPreparerType.comp_gasDb;
                    }
                    else
                    {
                        tableType = ChebychevPreparerType.comp_naturalGasAGA8Dcm;
                    }
                    break;

                default:
                    if (IsFluidDBGas(f) && 6 != f.ID)
                    {
                        tableType = ChebychevPreparerType.comp_gasDb;
                    }
                    else if (36 == f.ID)
                    {
                        tableType = ChebychevPreparerType.Density_SaturatedSteamDifferentialT;
                    }
                    else if (94 == f.ID)
                    {
                        tableType = ChebychevPreparerType.Density_SaturatedSteamDifferentialP;
                    }
                    else if (33 == f.ID)
                    {
                        tableType = ChebychevPreparerType.dens_CustomLiquidT;
                        // Custom liquid copies its density table into fParams before the fit.
                        CopyCustomLiquidDensity(f, fParams);
                    }
                    else if ("LIQUID" == f.Phase && 33 != f.ID && 17 != f.ID)
                    {
                        tableType = ChebychevPreparerType.dens_nonWaterLiq;
                    }
                    else if (17 == f.ID)//Water
                    {
                        tableType = ChebychevPreparerType.dens_liqWater;
                    }
                    else
                    {
                        // Remaining fluids, including GCM natural gases 2, 3 and 5, use the GCM
                        // preparer.
                        tableType = ChebychevPreparerType.comp_naturalGasAGA8Gcm;
                    }
                    break;
            }
            // The saturated steams and all liquids fit density; everything else fits Z. Water is
            // the only density fit in 2D. The result has either genRho or genZ set, never both.
            if (36 == f.ID || 94 == f.ID || 33 == f.ID || "LIQUID" == f.Phase)//SaturatedSteam//SaturatedSteamPT //Custom
            {
                IChebychevParams rhoParams = null;
                if (17 == f.ID)//Water
                {
                    // Water's density grid takes the 2D pressure and temperature point counts from
                    // the Density settings.
                    rhoParams = new Chebychev2DParams(
                        f.Density.PolynomialParam.Cheb2D.PressurePoints,
                        f.Density.PolynomialParam.Cheb2D.TemperaturePoints,
                        f.Density.PolynomialParam.Cheb2D.PressurePointsOver,
                        f.Density.PolynomialParam.Cheb2D.TemperaturePointsOver,
                        tableType);
                    genRho = ChebychevFactory.Create(fParams, peParams, (Chebychev2DParams)rhoParams, f.Density.EquationName)
                        as ChebychevCoefGenerator;
                    
                }
                else
                {
                    // Every other density fit is 1D, with degree and point count from the Density
                    // settings.
                    rhoParams = new Chebychev1DParams(
                        f.Density.PolynomialParam.Cheb1D.Degree,
                        f.Density.PolynomialParam.Cheb1D.Points,
                        tableType);
                    genRho = ChebychevFactory.Create(fParams, peParams, (Chebychev1DParams)rhoParams, f.Density.EquationName)
                        as ChebychevCoefGenerator;
                }
                genRho.GenerateCoefficients();
            }
            else
            {
                Chebychev2DParams zParams = new Chebychev2DParams(
                        f.Compressibility.PolynomialParam.Cheb2D.PressurePoints,
                        f.Compressibility.PolynomialParam.Cheb2D.TemperaturePoints,
                        f.Compressibility.PolynomialParam.Cheb2D.PressurePointsOver,
                        f.Compressibility.PolynomialParam.Cheb2D.TemperaturePointsOver,
                        tableType);
                // Air outside the AGA limits overrides the equation name. The generator takes it
                // as an argument, not from fParams.
                var zRefEq = "";
                if (6 == f.ID && IsDBGasAirOutsideAgaLimits(f))//Air
                {
                    zRefEq = fParams.zRefEqForAirSpecial;
                }
                else
                {
                    zRefEq = f.Compressibility.EquationName;
                }
                // The equation name is passed explicitly, so the air override applies here even
                // though fParams.zRefEq is unchanged in this method.
                genZ = ChebychevFactory.Create(fParams, peParams, zParams, zRefEq)
                    as Chebychev2DCoefGenerator;
               
                genZ.GenerateCoefficients();
            }

            res.genRho = genRho;
            res.genZ = genZ;
            return res;
        }
        
        /// <summary>
        /// For example, a range of -250 to 300 is outside because the minimum is below -200, while
        /// -100 to 700 is inside.
        /// </summary>
        private bool IsDBGasAirOutsideAgaLimits(Fluid f)
        {
            // Air outside these temperature bounds uses the special Redlich-Kwong Z equation and
            // gas-DB preparer types in place of the AGA tables. Every Z, Cd and annubar path
            // checks this same test.
            return f.TemperatureRange.SystemMinimum < -200.0 || f.TemperatureRange.SystemMaximum > 760.0;
        }

        /// <summary>
        /// Computes the starting values stored on the fluid at nominal conditions: IniP, IniH,
        /// IniRho, IniKa, IniLmu, IniLd and IniCd. pe.BetaCorrected may change through the Cd
        /// calculation, and the fluid's Z is used as scratch and restored at the end.
        /// </summary>
        private void SetInitialValuesForVDSP(Fluid f, PrimaryElement pe)
        {
            double oldComp = f.Compressibility.Value;
            // The starting pressure is simply the nominal pressure.
            f.IniP = f.PressureRange.SystemNominal;
            if (1 == f.ID || 4 == f.ID)//AGA-DCM
            {
                double sH = 0;
                double sG = 0;
                for (int i = 0; i < f.CompositionData.Data.Count; ++i)
                {
                    // Mass-weighted sum: each component's mole percent / 100 times its molecular
                    // weight. IniH is the mass-weighted mean of IdealHeatingValue. If every
                    // content is zero, sG is 0 and IniH becomes NaN.
                    double x = f.CompositionData.Data[i].Content / 100.0 * f.CompositionData.Data[i].MolecularWeight;
                    sH += x * f.CompositionData.Data[i].IdealHeatingValue;
                    sG += x;
                }

                // For example, two components at 50 % with molecular weights 16 and 30 and heating
                // values 1000 and 900 give x = 8 and 15, so IniH = (8000 + 13500) / 23 ≈ 934.8.
                if (1 == f.ID)
                {
                    f.IniH = sH / sG;
                }
                else
                {
                    // Fluid 4 scales the heating value by 1.0539, the same factor
                    // GetRefFluidHeatingValue applies for ID 4.
                    f.IniH = sH / sG * 1.0539;
                }
            }
            else if (2 == f.ID || 3 == f.ID || 5 == f.ID)//AGA-GCM
            {
                // Z and density are overwritten only to evaluate at 14.73 / 60 and are restored
                // below. Later steps in this method expect the caller's values.
                double oldZ = f.Compressibility.Value;
                double oldD = f.Density.SystemValue;

                f.Compressibility.Value = CalculateCompressibility(
                    f,
                    pe,
                    14.73,
                    60.0);
                f.Density.SystemValue = CalculateDensity(
                    f,
                    pe,
                    14.73,
                    60.0);

                // Heating value divided by density at 14.73 / 60, so the AGA-GCM heating value and
                // the density must share the same reference state.
                f.IniH = f.AgaGcmData.HeatingValue / f.Density.SystemValue;

                f.Density.SystemValue = oldD;
                f.Compressibility.Value = oldZ;
            }
            else if ("STEAM" == f.Phase || 17 == f.ID)//Steams, Water
            {
                // Steams and water start from the enthalpy at nominal pressure and temperature.
                f.IniH = CalculateEnthalpy(
                    f,
                    pe,
                    f.PressureRange.SystemNominal,
                    f.TemperatureRange.SystemNominal);
            }
            else
            {
                // All other fluids, custom ones included, start with IniH 0.
                f.IniH = 0;
            }

            double iniRho;
            double iniZ;

            // For liquids iniZ is never assigned and Compressibility.Value is not touched. Only
            // gases and the saturated steams refresh Z before density.
            if ("LIQUID" == f.Phase || 36 == f.ID || 94 == f.ID)
            {
                // Non-custom liquids and saturated steams evaluate density at nominal conditions.
                if (33 != f.ID)//Custom liquid T
                {
                    iniRho = CalculateDensity(
                        f,
                        pe,
                        f.PressureRange.SystemNominal,
                        f.TemperatureRange.SystemNominal);
                }
                else
                {
                    // Custom liquid T takes the table density whose temperature lies closest to
                    // Tnom.
                    iniRho = CalculateDensityForCustomLiquidT(f);
                }
                if (36 == f.ID || 94 == f.ID)//saturated steams
                {
                    iniZ = CalculateCompressibility(
                        f,
                        pe,
                        f.PressureRange.SystemNominal,
                        f.TemperatureRange.SystemNominal);
                }
            }
            else
            {
                if (16 != f.ID)//Custom gas
                {
                    iniZ = CalculateCompressibility(
                        f,
                        pe,
                        f.PressureRange.SystemNominal,
                        f.TemperatureRange.SystemNominal);
                }
                else
                {
                    // Custom gas reads Z from its table at the point closest to Tnom and Pnom.
                    iniZ = CalculateCompressibilityForCustomGas(f);
                }
                // Density for gases reads Compressibility.Value through
                // GetFluidParamsByFluidEntity, so Z at nominal conditions must be stored before
                // CalculateDensity runs. It is restored from oldComp at the end.
                f.Compressibility.Value = iniZ;

                iniRho = CalculateDensity(
                    f,
                    pe,
                    f.PressureRange.SystemNominal,
                    f.TemperatureRange.SystemNominal);
            }

            // Ed2 at Tnom; CalculateEd2 converts the temperature to Rankine.
            double ed2 = CalculateEd2(
                f,
                pe,
                f.TemperatureRange.SystemNominal);
            // IniKa combines Ed2 at Tnom with the square root of the initial density. iniRho must
            // not be negative.
            f.IniKa = ed2 * Math.Sqrt(iniRho);
            f.IniRho = iniRho;

            double iniMu = 0;
            // Custom fluids take viscosity from their tables at the temperature closest to Tnom;
            // others use the viscosity equation.
            if (16 == f.ID)//Custom gas
            {
                iniMu = CalculateViscosityForCustomGas(f);
            }
            else if (33 == f.ID)//Custom liquid T
            {
                iniMu = CalculateViscosityForCustomLiquidT(f);
            }
            else
            {
                iniMu = CalculateViscosity(
                f,
                pe,
                f.PressureRange.SystemNominal,
                f.TemperatureRange.SystemNominal);
            }

            // Log base 2 of 1/mu, for example mu = 0.25 gives 2. A zero viscosity gives +infinity
            // and a negative one gives NaN.
            f.IniLmu = Math.Log(1.0 / iniMu, 2.0);

            // Pipe diameter at Tnom from the element's pipe diameter equation, again in Rankine.
            double iniD = CalculatePipeD(
                f,
                pe,
                f.TemperatureRange.SystemNominal);

            // Log base 2 of a fixed constant divided by the pipe diameter at Tnom. A bigger pipe
            // gives a smaller IniLd, and iniD must be positive or the log is NaN or infinite.
            f.IniLd = Math.Log(22737.47 / iniD, 2);

            // The nominal differential pressure is 10 below 4.0 nominal pressure and 100
            // otherwise. It is then scaled by 62.31572 / 12³ (about 0.03606), so 100 becomes about
            // 3.606.
            double dpNom = (f.PressureRange.SystemNominal < 4.0 ?
                        10.0 : 100.0);
            // For example, a nominal pressure of 3.5 picks 10, which gives about 0.3606.
            double deltaP = dpNom / (Math.Pow(12, 3) / 62.31572);

            if (16 != f.ID && 33 != f.ID)
            {
                // Elements whose name contains Other Wedge take the entered Cd and skip the
                // Reynolds search, so pe.BetaCorrected is not updated for them here.
                if (!string.IsNullOrEmpty(pe.Name) && pe.Name.Contains("Other Wedge"))
                {
                    f.IniCd = pe.DischargeCoefficient.Cd;
                }
                else
                {
                    // CalculateCdNom also copies the corrected beta found by the search into pe.
                    f.IniCd = CalculateCdNom(
                        f, pe,
                        f.PressureRange.SystemNominal,
                        f.TemperatureRange.SystemNominal,
                        deltaP);
                }
            }
            else
            {
                // Custom fluids search at the system maximum state with their copied tables.
                f.IniCd = CalculateCdNomForCustomFluid(f, pe, deltaP);
            }
            
            // Restore the caller's compressibility. The earlier lines here use it as a scratch
            // slot for nominal-condition Z.
            f.Compressibility.Value = oldComp;
        }

        /// <summary>
        /// Runs SensorLimiter over snapshots of the fluid and element and stores mass, volume and
        /// energy flow upper limits and minimum spans on the fluid.
        /// </summary>
        private void CalculateMassVolumetricEnergyFlowLimits(Fluid f, PrimaryElement pe)
        {
            FluidParams fParams = GetFluidParamsByFluidEntity(f);

            // Must match the equation swap in GenerateCoefficients so that the limits are computed
            // with the same Z model as the fitted coefficients.
            if (6 == f.ID && IsDBGasAirOutsideAgaLimits(f))//AIR
            {
                fParams.zRefEq = fParams.zRefEqForAirSpecial;
            }

            PrimaryElementParams peParams = GetPrimaryElementParamsByPrimaryElementEntity(pe);
            // Custom tables are copied into fParams after the limiter is constructed and before
            // any of its Find methods run.
            SensorLimiter limiter = new SensorLimiter(fParams, peParams, f.ID);

            switch (f.ID)
            { 
                case 16://gas custom 212
                    CopyCustomGasCompressibility(f, fParams);
                    CopyCustomGasViscosityForCdCalc(f, fParams);
                    break;
                case 33://liquid custom 233
                    CopyCustomLiquidDensity(f, fParams);
                    CopyCustomLiquidViscosityForCdCalc(f, fParams);
                    break;
            }

            // These defaults stay in place for fluids that are neither steam, water nor natural
            // gas.
            f.EnergyFlowUSL = 2e-06;
            f.EnergyFlowMinSpan = 4e-08;

            double densNom;
            double densSysRef;

            if ( "STEAM" == f.Phase || 17 == f.ID ) //WaterDif and SteamPHT    
            {
                // Steam and water get all three flow limits from one call, then an energy span
                // specific to steam or water.
                limiter.FindMassVolumetricAndEnergyFlowLimits();
                f.EnergyFlowUSL = limiter.QefMax;

                if ( "STEAM" == f.Phase )
                {
                    f.EnergyFlowMinSpan = limiter.FindEnergyFlowMinSpanForSteam();
                }
                else
                {
                    f.EnergyFlowMinSpan = limiter.FindEnergyFlowMinSpanForWater();
                }
            }
            else
            {
                // Other fluids get mass and volume limits; natural gas also derives its energy
                // limits from the stored heating value converted to per-mass.
                limiter.FindMassVolumetricFlowLimits();
                if ( IsFluidNaturalGas( f ))
                {
                    double idealHeatingValue = Units.Convert(
                        Units.HeatingValueBtuFt3,
                        Units.HeatingValueBtuLb,
                        (double)f.Enthalpy);
                    f.EnergyFlowUSL = limiter.CalculateEnergyFlowUpperLimitForNaturalGas(idealHeatingValue);
                    f.EnergyFlowMinSpan = limiter.CalculateEnergyFlowMinSpanForNaturalGas(idealHeatingValue);
                }
            }

            f.MassFlowUSL = limiter.QmfMax;
            f.VolumeFlowUSL = limiter.QvfMax;

            // The QmMinSpan read at the end of this method comes from this call.
            limiter.FindMassVolumetricFlowMinSpan();

            // Non-custom fluids have no customFluid data and evaluate reference and nominal
            // densities with the equations.
            if (null == fParams.customFluid)
            {
                double oldZ = f.Compressibility.Value;
                double oldD = f.Density.SystemValue;

                // Gases need Z set before each density call, because density reads
                // Compressibility.Value. Liquids skip it since their density depends on
                // temperature only.
                if (f.Phase != "LIQUID")
                {
                    f.Compressibility.Value = CalculateCompressibility(
                        f,
                        pe,
                        f.SystemReferencePressure,
                        f.SystemReferenceTemperature);
                }
                // Reference density, using Z at the reference state for gases.
                densSysRef = CalculateDensity(
                    f,
                    pe,
                    f.SystemReferencePressure,
                    f.SystemReferenceTemperature);

                if (f.Phase != "LIQUID")
                {
                    f.Compressibility.Value = CalculateCompressibility(
                        f,
                        pe,
                        fParams.pnom,
                        fParams.tnom);
                }
                // Nominal density, using Z at Pnom and Tnom stored just above for gases.
                densNom = CalculateDensity(
                            f,
                            pe,
                            fParams.pnom,
                            fParams.tnom);

                // Both scratch values are put back so the fluid leaves this method with its own
                // density and Z.
                f.Density.SystemValue = oldD;
                f.Compressibility.Value = oldZ;
            }
            else
            {
                if (fParams.customFluid.IsCustomGas)
                {
                    // Fixed slots from the custom tables: index 31 of the gas data and index 3 of
                    // the liquid density points are read as nominal, and index 0 of the reference
                    // data as reference. Shorter tables throw IndexOutOfRange.
                    densNom = f.CustomGasData.Data[31].Density;
                    densSysRef = f.CustomGasData.ReferenceData[0].Density;
                }
                else
                {
                    densNom = f.CustomLiquidTData.DensityPoints[3].SystemDensity;
                    densSysRef = f.CustomLiquidTData.ReferencePoint[0].SystemDensity;
                }
            }

            // The mass min span shrinks when the reference density is below the nominal density
            // and never goes above QmMinSpan. For example, a ratio of 0.8 gives 0.8·QmMinSpan.
            f.MassFlowMinSpan = Math.Min(limiter.QmMinSpan,
                                limiter.QmMinSpan * (densSysRef / densNom));
            // The volumetric span is the mass span divided by the fluid's reference density. For
            // example, QmMinSpan 10 with reference density 0.05 gives 200.
            f.VolumetricMinSpan = limiter.QmMinSpan / f.GetSystemReferenceDensity();
        }
        
        /// <summary>
        /// Copies the fluid's equation names into the snapshot so that reference equations built
        /// from it use the same models; air paths may later replace zRefEq.
        /// </summary>
        private void SetInitialEquationNamesForFluidParams(Fluid f, FluidParams fParams)
        {
            fParams.zRefEq = f.Compressibility.EquationName;
            fParams.densityRefEq = f.Density.EquationName;
            fParams.muRefEq = f.Viscosity.EquationName;
            fParams.kappaRefEq = f.IsentropicExponent.EquationName;
        }

        /// <summary>
        /// Copies the element's equation names into its snapshot.
        /// </summary>
        private void SetInitialEquationNamesForPrimaryElementParams(PrimaryElement pe, PrimaryElementParams peParams)
        {
            peParams.ed2RefEq = pe.Ed2.EquationName;
            peParams.y1RefEq = pe.GasExpansion.EquationName;
            peParams.cdRefEq = pe.DischargeCoefficient.EquationName;
        }

        /// <summary>
        /// DB gas means any GAS phase fluid except natural gas IDs 1 to 5, custom gas 16 and ideal
        /// gas 145, so air (6) counts when its phase is GAS.
        /// </summary>
        private bool IsFluidDBGas(Fluid f)
        {
            return "GAS" == f.Phase
                    && 1 != f.ID
                    && 2 != f.ID
                    && 3 != f.ID
                    && 4 != f.ID
                    && 5 != f.ID
                    && 16 != f.ID//Gas212Custom
                    && 145 != f.ID;//Ideal gas
        }

        /// <summary>
        /// Any liquid except water 17 and custom liquid 33.
        /// </summary>
        private bool IsFluidDBLiquidNonWater(Fluid f)
        {
            return "LIQUID" == f.Phase
                    && 17 != f.ID//232
                    && 33 != f.ID;//233 Custom
        }

        /**
         * checks whether current fluid is natural gas 
         * @param f
         * @return 
         */
        private bool IsFluidNaturalGas(Fluid f)
        {
            // Natural gas means a GAS phase fluid with ID 1 to 5.
            return "GAS" == f.Phase
                    && (1 == f.ID
                        || 2 == f.ID
                        || 3 == f.ID
                        || 4 == f.ID
                        || 5 == f.ID);
        }

        /// <summary>
        /// Ideal gas is identified by ID alone, regardless of phase.
        /// </summary>
        private bool IsFluidIdealGas(Fluid f)
        {
            return 145 == f.ID;
        }

        private bool AreCheckAllDeltaNulls(CheckRangeResult checkResult)
        {
            return 0 == checkResult.DeltaPmin && 0 == checkResult.DeltaPmax
                && 0 == checkResult.DeltaTmin && 0 == checkResult.DeltaTmax;
        }

        /**
         * Gets iniZ for customGas212.
         * T should be T that closest to Tnom from above or below.
         * @param f
         * @return 
         */
        private double CalculateCompressibilityForCustomGas(Fluid f)
        {
            double[] t = new double[f.CustomGasData.Data.Count];
            double[] p = new double[f.CustomGasData.Data.Count];
            double[] d = new double[f.CustomGasData.Data.Count];
            int i = 0;
            
            foreach (CustomGasPoint gp in f.CustomGasData.Data)
            {
                t[i] = gp.SystemTemperature;
                p[i] = gp.SystemPressure;
                //Compressibilty is named density in database
                d[i++] = gp.Compressibility;
            }

            // Picks the data temperature nearest to Tnom, then the pressure nearest to Pnom within
            // that temperature. Temperatures are compared rounded to 3 decimals. tcP is sized by
            // PressurePoints, so more matching rows than that overflow.
            double tc = Calculator.ClosestPositive(t, f.TemperatureRange.SystemNominal);

            // Slots not filled by matching rows stay 0 and still take part in the closest-pressure
            // search below.
            double[] tcP = new double[f.Compressibility.PolynomialParam.Cheb2D.PressurePoints];
            double[] tcD = new double[f.Compressibility.PolynomialParam.Cheb2D.PressurePoints];
            
            int j = 0;
            for (i = 0; i < t.Length; ++i)
            {
                if (Math.Round(t[i], 3) == Math.Round(tc, 3))
                {
                    tcP[j] = p[i];
                    tcD[j++] = d[i];
                }
            }
            
            // Index into the rows filtered to temperature tc; it picks the Z of the matching
            // pressure.
            j = Calculator.ClosestPositiveIndex(tcP, f.PressureRange.SystemNominal);
            
            return tcD[j];
        }

        /**
         * Gets iniMu for customGas212.
         * @param f
         * @return 
         */
        private double CalculateViscosityForCustomGas(Fluid f)
        {
            // Parallel arrays keep each viscosity with its temperature; the result is the
            // viscosity at the temperature Calculator picks as closest to Tnom.
            double[] mu = new double[f.CustomGasData.ViscosityData.Count];
            double[] t = new double[f.CustomGasData.ViscosityData.Count];

            int i = 0;
            foreach (ViscosityPoint vp in f.CustomGasData.ViscosityData)
            {
                mu[i] = vp.Viscosity;
                t[i++] = vp.Temperature;
            }
            i = Calculator.ClosestPositiveIndex(t, f.TemperatureRange.SystemNominal);
            return mu[i];
        }

        /**
        * Gets iniD for customLiq233T.
        * T should be T that closest to Tnom from above or below.
        * @param f
        * @return 
        */
        private double CalculateDensityForCustomLiquidT(Fluid f)
        {
            // Same nearest-temperature lookup as the viscosity helpers, over the density table.
            double[] d = new double[f.CustomLiquidTData.DensityPoints.Count];
            double[] t = new double[f.CustomLiquidTData.DensityPoints.Count];
            
            int i = 0;
            foreach (LiquidDensityPoint ldp in f.CustomLiquidTData.DensityPoints)
            {
                d[i] = ldp.SystemDensity;
                t[i++] = ldp.SystemTemperature;
            }
            i = Calculator.ClosestPositiveIndex(t, f.TemperatureRange.SystemNominal);
            return d[i];
        }

        /**
         * Gets iniMu for customLiq233T.
         * @param f
         * @return 
         */
        private double CalculateViscosityForCustomLiquidT(Fluid f)
        {
            // Nearest-temperature lookup over the custom liquid viscosity table.
            double[] mu = new double[f.CustomLiquidTData.ViscosityPoints.Count];
            double[] t = new double[f.CustomLiquidTData.ViscosityPoints.Count];

            int i = 0;
            foreach (LiquidViscosityPoint vp in f.CustomLiquidTData.ViscosityPoints)
            {
                mu[i] = vp.SystemViscosity;
                t[i++] = vp.SystemTemperature;
            }
            i = Calculator.ClosestPositiveIndex(t, f.TemperatureRange.SystemNominal);
            return mu[i];
        }

        [Obsolete]
        private ComponentContentValidationResults ValidateComponentContentAGADCM(
            Fluid f,
            CharacterizationMethod method,
            XmlDocument flowRep,
            CultureInfo info)
        {
            return null;
        }

        private double CalculateIsentropicExponent(Fluid f, PrimaryElement pe, double t)
        {
            // The isentropic exponent equation takes Kelvin. Ed2 and PipeD add 459.67 to
            // Fahrenheit to get Rankine.
            t = Units.Convert(Units.DegreesFahrenheit, Units.DegreesKelvin, t);
            FluidParams tempFP = GetFluidParamsByFluidEntity(f);
            PrimaryElementParams tempPE = GetPrimaryElementParamsByPrimaryElementEntity(pe);
            ReferenceEquation hodEq = ReferenceEquationFactoryHelper.Create(
                tempFP,
                tempPE,
                f.IsentropicExponent.EquationName);
            return hodEq.Calculate(t);
        }

        /// <summary>
        /// Each call builds a fresh snapshot, so any Z or density the caller has just stored on the
        /// fluid reaches the equation.
        /// </summary>
        private double CalculateViscosity(Fluid f, PrimaryElement pe, double pressure, double temperature)
        {
            FluidParams tempFP = GetFluidParamsByFluidEntity(f);
            PrimaryElementParams tempPE = GetPrimaryElementParamsByPrimaryElementEntity(pe);
            ReferenceEquation hodEq = ReferenceEquationFactoryHelper.Create(
                tempFP, 
                tempPE, 
                f.Viscosity.EquationName);
            return hodEq.Calculate(temperature);
        }

        /// <summary>
        /// pe may be null, in which case the equation receives no element snapshot. The equation
        /// name is read from the snapshot after the air override.
        /// </summary>
        private double CalculateCompressibility(Fluid f, PrimaryElement pe, double press, double temp)
        {
            FluidParams tempFP = GetFluidParamsByFluidEntity(f);
            if (6 == f.ID && IsDBGasAirOutsideAgaLimits(f))//AIR
            {
                tempFP.zRefEq = tempFP.zRefEqForAirSpecial;
            }

            PrimaryElementParams tempPE = null != pe ? GetPrimaryElementParamsByPrimaryElementEntity(pe) : null;
            ReferenceEquation hodEq = ReferenceEquationFactoryHelper.Create(
                tempFP,
                tempPE,
                tempFP.zRefEq);

            return hodEq.Calculate(press, temp);
        }

        private double CalculateDensity(Fluid f, PrimaryElement pe, double p, double t)
        {
            FluidParams tempFP = GetFluidParamsByFluidEntity(f);
            PrimaryElementParams tempPE = GetPrimaryElementParamsByPrimaryElementEntity(pe);
            ReferenceEquation hodEq = ReferenceEquationFactoryHelper.Create(
                tempFP,
                tempPE,
                f.Density.EquationName);

            double res;
            // Saturated steam density depends only on pressure; saturated steam PT and non-water
            // liquids depend only on temperature; everything else uses both.
            if (36 == f.ID)//SaturatedSteam
            {
                res = hodEq.Calculate(p);
            }
            else if (94 == f.ID)//SaturatedSteamPT
            {
                res = hodEq.Calculate(t);
            }
            else if ("LIQUID" == f.Phase && 17 != f.ID)//LIQUID without 232 Water
            {
                res = hodEq.Calculate(t);
            }
            else
            {
                res = hodEq.Calculate(p, t);
            }
            return res;
        }

        /// <summary>
        /// Enthalpy always takes both pressure and temperature, whatever the fluid.
        /// </summary>
        private double CalculateEnthalpy(Fluid f, PrimaryElement pe, double p, double t)
        {
            FluidParams tempFP = GetFluidParamsByFluidEntity(f);
            PrimaryElementParams tempPE = GetPrimaryElementParamsByPrimaryElementEntity(pe);
            ReferenceEquation hodEq = ReferenceEquationFactoryHelper.Create(
                tempFP,
                tempPE,
                f.Enthalpy.EquationName);
            return hodEq.Calculate
                (p, t);
        }

        /// <summary>
        /// The cast requires the fluid's compressibility equation to be AgaGcm. The reference state
        /// is forced to 14.73 / 60 on the equation's own data, so the molecular weight does not
        /// depend on the fluid's reference state.
        /// </summary>
        private double CalculateAgaGcmMW(Fluid f)
        {
            Velledex.Common.ReferenceEquations.AgaGcm re = (Velledex.Common.ReferenceEquations.AgaGcm)ReferenceEquationFactoryHelper.Create(GetFluidParamsByFluidEntity(f), null, f.Compressibility.EquationName);
            
            double p = 14.73;
            double t = 60.0;
            re.agaGcmData.refPress = p;
            re.agaGcmData.refTemp = t;
            re.Calculate(p, t);

            return re.MolecularWeight;
        }
        
        /// <summary>
        /// Molecular weight from the DCM composition in the snapshot; Calculate takes no arguments
        /// and the value is read from result.
        /// </summary>
        public double CalculateAgaDcmMW(Fluid f)
        {
            ReferenceEquation re = new AgaDcmMolecularWeight(GetFluidParamsByFluidEntity(f), null);

            re.Calculate();
            return re.result;
        }

        /// <summary>
        /// Adds 459.67 to turn °F into °R before evaluating; for example 60 °F becomes 519.67 °R.
        /// </summary>
        private double CalculateEd2(Fluid f, PrimaryElement pe, double t)
        {
            FluidParams tempFP = GetFluidParamsByFluidEntity(f);
            PrimaryElementParams tempPE = GetPrimaryElementParamsByPrimaryElementEntity(pe);
            ReferenceEquation hodEq = ReferenceEquationFactoryHelper.Create(
                tempFP,
                tempPE,
                pe.Ed2.EquationName);

            return hodEq.Calculate(t + 459.67);
        }

        /// <summary>
        /// Same °F to °R shift as Ed2; the pipe diameter equation takes Rankine.
        /// </summary>
        private double CalculatePipeD(Fluid f, PrimaryElement pe, double t)
        {
            FluidParams tempFP = GetFluidParamsByFluidEntity(f);
            PrimaryElementParams tempPE = GetPrimaryElementParamsByPrimaryElementEntity(pe);
            ReferenceEquation hodEq = ReferenceEquationFactoryHelper.Create(
                tempFP,
                tempPE,
                pe.PipeD.EquationName);

            return hodEq.Calculate(t + 459.67);
        }

        /// <summary>
        /// Finds the Reynolds number and Cd at the given state and differential pressure, then
        /// copies the corrected beta left in the element snapshot onto pe.
        /// </summary>
        private double CalculateCdNom(Fluid f, PrimaryElement pe, double pNom, double tNom, double dpNom)
        {
            FluidParams fp = GetFluidParamsByFluidEntity(f);
            PrimaryElementParams pep = GetPrimaryElementParamsByPrimaryElementEntity(pe);

            ReynoldsNumberFinder reFinder = new ReynoldsNumberFinder(
                fp,
                pep);
            reFinder.CalcRe(dpNom, pNom, tNom);
            pe.BetaCorrected = pep.betaCorrected;
            return reFinder.cd;
        }

        /// <summary>
        /// Custom fluids search at the system maximum pressure and temperature, using the copied Z
        /// or density table and the Cd viscosity table.
        /// </summary>
        private double CalculateCdNomForCustomFluid(Fluid f, PrimaryElement pe, double dpNom)
        {
            FluidParams fp = GetFluidParamsByFluidEntity(f);
            PrimaryElementParams pep = GetPrimaryElementParamsByPrimaryElementEntity(pe);

            if (16 == f.ID)//Gas
            {
                CopyCustomGasCompressibility(f, fp);
                CopyCustomGasViscosityForCdCalc(f, fp);
            }
            else if (33 == f.ID)
            {
                CopyCustomLiquidDensity(f, fp);
                CopyCustomLiquidViscosityForCdCalc(f, fp);
            }

            ReynoldsNumberFinder reFinder = new ReynoldsNumberFinder(
                fp,
                pep);
            reFinder.CalculateReForCustomFluid(
                dpNom, 
                f.PressureRange.SystemMaximum, 
                f.TemperatureRange.SystemMaximum,
                fp.customFluid,
                fp.customFluidMuForCdCalc);

            pe.BetaCorrected = pep.betaCorrected;
            return reFinder.cd;
        }

        /// <summary>
        /// Picks an annubar correction model by phase and fluid ID, sets its constant K from the
        /// element type, runs it and returns abCorr.
        /// </summary>
        private double CalculateAnnubarCorrection(Fluid f, PrimaryElement pe)
        {
            FluidParams fp = GetFluidParamsByFluidEntity(f);
            PrimaryElementParams pep = GetPrimaryElementParamsByPrimaryElementEntity(pe);

            InitSpecificDataIfCustomFluid(f, fp);

            AnnubarCorrection ann;
            // Every liquid, custom liquid included, uses the liquid model.
            if ("LIQUID" == fp.phase)
            {
                ann = new AnnubarCorrectionLiquid(fp, pep);
            }
            else
            {
                switch (f.ID)
                {
                    case 35://superheated steam
                        ann = new AnnubarCorrectionSuperheatedSteam(fp, pep);
                        break;
                    case 36://saturated steam
                        ann = new AnnubarCorrectionSaturatedSteam(fp, pep);
                        break;
                    case 94://saturated steam pt
                        ann = new AnnubarCorrectionSaturatedSteam(fp, pep);
                        break;
                    default:
                        if (IsFluidDBGas(f))
                        {
                            // Air outside the AGA limits switches to the special Z equation here
                            // too, matching the other Z paths.
                            if (6 == f.ID && IsDBGasAirOutsideAgaLimits(f))//AIR
                            {
                                fp.zRefEq = fp.zRefEqForAirSpecial;
                            }
                            ann = new AnnubarCorrectionDBGas(fp, pep);
                        }
                        else
                        {
                            // Natural gases, ideal gas and custom gas use the base correction
                            // model.
                            ann = new AnnubarCorrection(fp, pep);
                        }
                        break;
                }
            }

            // Wafer (2) and parallel multi-hole or multi-port elements (id 2) use ConstantK,
            // integral blockbody (5) uses FlowCoefficient, and every other case uses 0.
            switch (pe.Type)
            {
                case 2://Wafer
                    ann.ConstK = pe.ConstantK;
                    break;
                case 5://Integral Blockbody
                    ann.ConstK = pe.FlowCoefficient;
                    break;
                case 9://MultiHole
                case 12://MultiPort
                    switch (pe.Id)
                    {
                        case 2://-Parallel
                            ann.ConstK = pe.ConstantK;
                            break;
                        default:
                            ann.ConstK = 0;
                            break;
                    }
                    break;
                default:
                    ann.ConstK = 0;
                    break;
            }
            ((ReferenceEquation)ann).Calculate();

            return ann.abCorr;
        }
        
        /// <summary>
        /// Builds a new FluidParams from the fluid's current values on every call, which is why
        /// callers store Z or density on the fluid before asking for a dependent property.
        /// </summary>
        public FluidParams GetFluidParamsByFluidEntity(Fluid f)
        {
            // Critical temperature is converted from °F to °R, and an unset user nominal
            // temperature becomes NaN instead of the system value.
            FluidParams fp = new FluidParams(
                f.MolecularWeight,
                f.Compressibility.Value,
                f.Density.SystemValue,
                f.IsentropicExponent.Value,
                f.SystemCriticalPressure,
                Units.Convert(
                        Units.DegreesFahrenheit, 
                        Units.DegreesRankine, 
                        f.SystemCriticalTemperature),
                f.SystemCriticalVolume,
                f.PressureRange.SystemMinimum,
                f.PressureRange.SystemMaximum,
                f.PressureRange.SystemNominal,
                f.TemperatureRange.SystemMinimum,
                f.TemperatureRange.SystemMaximum,
                f.TemperatureRange.NullableUserNominal == null 
                ? double.NaN : f.TemperatureRange.SystemNominal,
                f.BoilingPoint,
                f.MeltingPoint,
                f.LowerSensorLimit,
                f.UpperSensorLimit,
                new FluidCoefficients(f.GetVaporViscosityCoeff()),
                new FluidCoefficients(f.GetIdealHeatCapCoeff()),
                new FluidCoefficients(f.GetLiquidViscosityCoeff()),
                new FluidCoefficients(f.GetLiqDensCoeff()),
                f.CompositionData,
                f.Phase,
                f.IdealGasDensity);
            fp.tnomIsEntered = f.TemperatureRange.IsEnteredNominal;
            fp.mu = (double)f.Viscosity;
            fp.pVapLiq = new FluidCoefficients(f.GetLiquidVaporPressureCoeff());
            fp.pVapSol = new FluidCoefficients(f.GetSolidVaporPressureCoeff());
            fp.pTp = f.TriplePointPressure;
            fp.tTp = f.TriplePointTemperature;

            // Every snapshot carries the Redlich-Kwong name that the air paths switch to outside
            // the AGA limits.
            fp.zRefEqForAirSpecial = "RedlichKwong";
            fp.repositoryId = f.ID;

            // Set after construction; callers may still override zRefEq afterwards, as the air
            // paths do.
            SetInitialEquationNamesForFluidParams(f, fp);

            // Air and DCM fluids carry the full composition and characterization tables. GCM
            // fluids carry only the gross data.
            if (6 == f.ID || 1 == f.ID || 4 == f.ID)//AIR, AGA8 Detail+, 
            {
                CopySpecificFluidData(f, fp);
            }
            else if (2 == f.ID || 3 == f.ID || 5 == f.ID)//AGA8 Gross
            {
                CopyaAgaGcmData(f, fp);
            }
            return fp;
        }

        /// <summary>
        /// Builds an element snapshot with diameters, expansion coefficients, flow coefficient,
        /// equation names, calibration pairs and GOST data.
        /// </summary>
        public PrimaryElementParams GetPrimaryElementParamsByPrimaryElementEntity(PrimaryElement pe)
        {
            double sysTubeD = pe.SystemTubeDiameter;
            double calcTubeD = pe.CalculatedPipeDiameter;
            double[] peExp;
            if (null != pe.TubeMaterial)
            {
                peExp = pe.TubeMaterial.GetTec();
            }
            else
            {
                // A missing material gives five zero expansion coefficients.
                peExp = new double[5];
            }
                           
            double[] orifMatExp;
            if (null != pe.OrificeMaterial)
            {
                orifMatExp = pe.OrificeMaterial.GetTec();
            }
            else
            {
                orifMatExp = new double[5];
            }
            
            if ((2 == pe.Category && (22 == pe.Type || 7 == pe.Type)) 
                || (3 == pe.Category && 1 == pe.Type))
            {
                //swap diameters for LavalNozzle
                sysTubeD = pe.CalculatedPipeDiameter;
                calcTubeD = pe.SystemTubeDiameter;
                // Category 2 type 7 swaps the diameters but keeps the tube material; the other
                // swapped elements use the orifice material for the tube as well.
                if (2 != pe.Category || 7 != pe.Type)//NozzlaLaval
                {
                    peExp = pe.OrificeMaterial.GetTec();
                }
            }
            double bC;
            // Annubar wafer and parallel multi-hole or multi-port elements use ConstantK. All
            // others use FlowCoefficient.
            if (1 == pe.Category
                && (2 == pe.Type || 9 == pe.Type && 2 == pe.Id || 12 == pe.Type && 2 == pe.Id))
            {
                bC = pe.ConstantK;
            }
            else
            {
                bC = pe.FlowCoefficient;
            }
            // The first argument is orifice over tube diameter from the unswapped values, and the
            // unswapped tube diameter is passed again further down.
            PrimaryElementParams pep = new PrimaryElementParams(
                pe.SystemOrificeDiameter / pe.SystemTubeDiameter,
                pe.GasExpansion.Y1,
                pe.Ed2.ED2,
                pe.DischargeCoefficient.Cd,
                pe.SystemOrificeDiameter,
                sysTubeD,
                orifMatExp,
                peExp,
                pe.SystemOrificeTemperature,
                pe.SystemTubeTemperature,
                pe.ReynoldsNumber,
                pe.ProbeWidth,
                pe.C1,
                pe.C2,
                pe.C3,
                pe.OrificeLineSize,
                pe.CalibrationFactor,
                pe.NominalBetaSize,
                pe.PipeLineSize,
                pe.BetaCorrected,
                pe.SystemTubeDiameter,
                bC,
                pe.DrainHoleDiameter,
                pe.DischargeCoeff,
                pe.SystemOrificeDiameter);//this is used for real orifD, not nominal, used for thermal exp calc
            SetInitialEquationNamesForPrimaryElementParams(pe, pep);

            // Calibration pairs are attached only when the element has calibration data.
            InitializeCalibratedCdProperties(pe, pep);

            pep.GostData = new PrimaryElementParams.GostParams(pe.InitialRadius,
                                    pe.IntercontrolInterval, pe.PipeRoughness);

            return pep;
        }

        private void InitializeCalibratedCdProperties(PrimaryElement pe, PrimaryElementParams peParams)
        {
            // With no calibration data customCd stays unset.
            if (0 == pe.CalibrationData.ActualSize)
            {
                return;
            }
            CalibrationData cp = pe.CalibrationData;
            CustomCdData.RnCdPair[] data = new CustomCdData.RnCdPair[cp.ActualSize];
            int i = 0;
            foreach (CalibrationData.CalibrationPoint point in cp.Data)
            {
                // Points with a zero Reynolds number or a zero coefficient are skipped. Trailing
                // slots of the ActualSize array then stay null.
                if (0 != point.PipeReynoldsNumber && 0 != point.FlowCoefficient)
                {
                    data[i++] = new CustomCdData.RnCdPair(point.PipeReynoldsNumber, point.FlowCoefficient);
                }

            }
            peParams.customCd = new CustomCdData(data);
        }

        /**
         * CheckableRange Class Factory
         * 
         * @param f
         * @param fp
         * @return 
         */
        private ICheckableRange CheckableRangeFactoryMethod(Fluid f, FluidParams fp)
        {
            // Null for rangers that do not implement ICheckableRange.
            return OperatingRangerFactoryMethod(f, fp) as ICheckableRange;          
        }
        
        /**
         * Factory Method for ICalculatedFluidPropertiesValidation
         * @param f
         * @param fp
         * @return 
         */
        private ICalculatedFluidPropertiesValidator CalculatedFluidPropertiesValidatorFactoryMethod(Fluid f, FluidParams fp)
        {
            // Superheated steam and water get their extended rangers on their own grids; DB gas
            // gets the two-argument ranger without a grid.
            if (35 == f.ID)//SuperheatedSteam
            {
                Chebychev2DParams cheb2DParams = new Chebychev2DParams(
                f.Compressibility.PolynomialParam.Cheb2D.PressurePoints,
                f.Compressibility.PolynomialParam.Cheb2D.TemperaturePoints,
                f.Compressibility.PolynomialParam.Cheb2D.PressurePointsOver,
                f.Compressibility.PolynomialParam.Cheb2D.TemperaturePointsOver,
                ChebychevPreparerType.comp_superheatedSteam);
                return new SuperHeatedSteamExtendedOperatingRanger(fp, f.ID, cheb2DParams);
            }
            if (17 == f.ID)//Water
            {
                Chebychev2DParams cheb2DParams = new Chebychev2DParams(
                f.Density.PolynomialParam.Cheb2D.PressurePoints,
                f.Density.PolynomialParam.Cheb2D.TemperaturePoints,
                f.Density.PolynomialParam.Cheb2D.PressurePointsOver,
                f.Density.PolynomialParam.Cheb2D.TemperaturePointsOver,
                ChebychevPreparerType.dens_liqWater);
                return new DBLiquidWaterExtendedOperatingRanger(fp, f.ID, cheb2DParams);
            }
            if (IsFluidDBGas(f))
            {
                return new DBGasExtendedOperatingRanger(fp, f.ID);
            }
            throw new ApplicationException("Use CalculatedFluidPropertiesValidatorFactoryMethod only for DB Gas, Air, "
                                            + "SuperheatedSteam or Water");
        }
        
        /// <summary>
        /// Air is tested separately, so it gets the DB gas ranger whatever its phase.
        /// </summary>
        private IOperatingRangerExtended OperatingRangerFactoryMethodEx(Fluid f, FluidParams fp)
        {
            if (IsFluidDBGas(f) || 6 == f.ID)//AIR
            {
                Chebychev2DParams cheb2DParams = new Chebychev2DParams(
                    f.Compressibility.PolynomialParam.Cheb2D.PressurePoints,
                    f.Compressibility.PolynomialParam.Cheb2D.TemperaturePoints,
                    f.Compressibility.PolynomialParam.Cheb2D.PressurePointsOver,
                    f.Compressibility.PolynomialParam.Cheb2D.TemperaturePointsOver,
                    ChebychevPreparerType.comp_gasDb);
                return new DBGasExtendedOperatingRanger(fp, f.ID, true, cheb2DParams);
            }
            if (35 == f.ID)//SuperheatedSteam
            {
                Chebychev2DParams cheb2DParams = new Chebychev2DParams(
                f.Compressibility.PolynomialParam.Cheb2D.PressurePoints,
                f.Compressibility.PolynomialParam.Cheb2D.TemperaturePoints,
                f.Compressibility.PolynomialParam.Cheb2D.PressurePointsOver,
                f.Compressibility.PolynomialParam.Cheb2D.TemperaturePointsOver,
                ChebychevPreparerType.comp_superheatedSteam);
                return new SuperHeatedSteamExtendedOperatingRanger(fp, f.ID, cheb2DParams);
            }
            if (17 == f.ID)//Water
            {
                Chebychev2DParams cheb2DParams = new Chebychev2DParams(
                f.Density.PolynomialParam.Cheb2D.PressurePoints,
                f.Density.PolynomialParam.Cheb2D.TemperaturePoints,
                f.Density.PolynomialParam.Cheb2D.PressurePointsOver,
                f.Density.PolynomialParam.Cheb2D.TemperaturePointsOver,
                ChebychevPreparerType.dens_liqWater);
                return new DBLiquidWaterExtendedOperatingRanger(fp, f.ID, cheb2DParams);
            }
            throw new ApplicationException("Use OperatingRangerFactoryMethodEx only for DB Gas, SuperheatedSteam or Water");
        }

        /// <summary>
        /// Natural gas is tested first, so IDs 1 to 5 never reach the DB gas branch; every branch
        /// creates a new ranger.
        /// </summary>
        private OperatingRanger OperatingRangerFactoryMethod(Fluid f, FluidParams fp)
        {
            OperatingRanger ranger;
            if (IsFluidNaturalGas(f))
            {
                // Built without a grid or arbitrary values, unlike the ranger in
                // GetOperatingRangeForNaturalGas.
                ranger = new NaturalGasOperatingRanger(fp, f.ID);
            }
            else if (IsFluidDBGas(f) || 6 == f.ID)
            {
                Chebychev2DParams cheb2DParams = new Chebychev2DParams(
                    f.Compressibility.PolynomialParam.Cheb2D.PressurePoints,
                    f.Compressibility.PolynomialParam.Cheb2D.TemperaturePoints,
                    f.Compressibility.PolynomialParam.Cheb2D.PressurePointsOver,
                    f.Compressibility.PolynomialParam.Cheb2D.TemperaturePointsOver,
                    ChebychevPreparerType.comp_gasDb);
                ranger = new DBGasExtendedOperatingRanger(fp, f.ID, true, cheb2DParams);
            }
            else if (IsFluidDBLiquidNonWater(f))
            {
                ranger = new DBLiquidNonWaterOperatingRanger(fp, f.ID);
            }
            else
            {
                switch (f.ID)
                {
                    case 17://Water
                        Chebychev2DParams dens2DParams = new Chebychev2DParams(
                            f.Density.PolynomialParam.Cheb2D.PressurePoints,
                            f.Density.PolynomialParam.Cheb2D.TemperaturePoints,
                            f.Density.PolynomialParam.Cheb2D.PressurePointsOver,
                            f.Density.PolynomialParam.Cheb2D.TemperaturePointsOver,
                            ChebychevPreparerType.dens_liqWater);
                        ranger = new DBLiquidWaterExtendedOperatingRanger(fp, f.ID, dens2DParams);
                        break;
                    case 35://SuperheatedSteam
                        Chebychev2DParams comp2DParams = new Chebychev2DParams(
                                f.Compressibility.PolynomialParam.Cheb2D.PressurePoints,
                                f.Compressibility.PolynomialParam.Cheb2D.TemperaturePoints,
                                f.Compressibility.PolynomialParam.Cheb2D.PressurePointsOver,
                                f.Compressibility.PolynomialParam.Cheb2D.TemperaturePointsOver,
                                ChebychevPreparerType.comp_superheatedSteam);
                        ranger = new SuperHeatedSteamExtendedOperatingRanger(fp, f.ID, comp2DParams);
                        break;
                    case 36://SaturatedSteam
                        ranger = new SaturatedSteamOperatingRanger(fp, f.ID);
                        break;
                    case 94://SaturatedSteamPT
                        ranger = new SaturatedSteamPTOperatingRanger(fp, f.ID);
                        break;
                    case 16://gas212 custom
                    case 33://liquid233 custom
                        ranger = new CustomFluidRanger(fp, f.ID);
                        break;
                    case 145://IdealGas
                        ranger = new IdealGasOperatingRanger(fp, f.ID, f.IdealGasParameter);
                        break;
                    default:
                        // Unlisted fluids fall back to the base ranger.
                        ranger = new OperatingRanger(fp, f.ID);
                        break;
                }
            }
            return ranger;
        }

        /// <summary>
        /// Copies the custom Z or density table and the Cd viscosity table into fParams; other IDs
        /// are left untouched.
        /// </summary>
        private void InitSpecificDataIfCustomFluid(Fluid f, FluidParams fParams)
        {
            switch (f.ID)
            {
                case 16://gas212 custom
                    CopyCustomGasCompressibility(f, fParams);
                    CopyCustomGasViscosityForCdCalc(f, fParams);
                    break;
                case 33://liquid233 custom
                    CopyCustomLiquidDensity(f, fParams);
                    CopyCustomLiquidViscosityForCdCalc(f, fParams);
                    break;
            }
        }

        /// <summary>
        /// Pressure, temperature and Z go into parallel arrays; the last constructor argument is
        /// true for gas tables and false for liquid ones.
        /// </summary>
        private void CopyCustomGasCompressibility(Fluid f, FluidParams fp)
        {
            fp.customFluid = new FluidParams.CustomFluidData(
                        new double[f.CustomGasData.Data.Count],
                        new double[f.CustomGasData.Data.Count],
                        new double[f.CustomGasData.Data.Count],
                        true);
            int i = 0;
            foreach (CustomGasPoint gp in f.CustomGasData.Data)
            {
                fp.customFluid.p[i] = gp.SystemPressure;
                fp.customFluid.t[i] = gp.SystemTemperature;
                fp.customFluid.y[i] = gp.Compressibility;//density = comp as in database
                ++i;
            }
        }

        /// <summary>
        /// The pressure array is empty because the viscosity table has temperature only.
        /// </summary>
        private void CopyCustomGasViscosity(Fluid f, FluidParams fp)
        {
            fp.customFluid = new FluidParams.CustomFluidData(
                        new double[0],
                        new double[f.CustomGasData.ViscosityData.Count],
                        new double[f.CustomGasData.ViscosityData.Count],
                        true);
            int i = 0;
            foreach (ViscosityPoint vp in f.CustomGasData.ViscosityData)
            {
                fp.customFluid.t[i] = vp.Temperature;
                fp.customFluid.y[i] = vp.Viscosity;
                ++i;
            }
        }

        /// <summary>
        /// Same data as CopyCustomGasViscosity but stored in customFluidMuForCdCalc, so it survives
        /// when customFluid is later replaced by the Z table.
        /// </summary>
        private void CopyCustomGasViscosityForCdCalc(Fluid f, FluidParams fp)
        {
            fp.customFluidMuForCdCalc = new FluidParams.CustomFluidData(
                        new double[0],
                        new double[f.CustomGasData.ViscosityData.Count],
                        new double[f.CustomGasData.ViscosityData.Count],
                        true);
            int i = 0;
            foreach (ViscosityPoint vp in f.CustomGasData.ViscosityData)
            {
                fp.customFluidMuForCdCalc.t[i] = vp.Temperature;
                fp.customFluidMuForCdCalc.y[i] = vp.Viscosity;
                ++i;
            }
        }

        /// <summary>
        /// Liquid density uses the three-argument constructor with temperature and density only.
        /// </summary>
        private void CopyCustomLiquidDensity(Fluid f, FluidParams fp)
        {
            fp.customFluid = new FluidParams.CustomFluidData(
                        new double[f.CustomLiquidTData.DensityPoints.Count],
                        new double[f.CustomLiquidTData.DensityPoints.Count],
                        false);
            int i = 0;
            foreach (LiquidDensityPoint dp in f.CustomLiquidTData.DensityPoints)
            {
                fp.customFluid.t[i] = dp.SystemTemperature;
                fp.customFluid.y[i] = dp.SystemDensity;
                ++i;
            }
        }

        /// <summary>
        /// Liquid viscosity also goes into customFluid, replacing any density table stored there.
        /// </summary>
        private void CopyCustomLiquidViscosity(Fluid f, FluidParams fp)
        {
            fp.customFluid = new FluidParams.CustomFluidData(
                        new double[f.CustomLiquidTData.ViscosityPoints.Count],
                        new double[f.CustomLiquidTData.ViscosityPoints.Count],
                        false);
            int i = 0;
            foreach (LiquidViscosityPoint vp in f.CustomLiquidTData.ViscosityPoints)
            {
                fp.customFluid.t[i] = vp.SystemTemperature;
                fp.customFluid.y[i] = vp.SystemViscosity;
                ++i;
            }
        }

        /// <summary>
        /// Separate slot for the Cd calculation, so the liquid viscosity survives a later density
        /// copy.
        /// </summary>
        private void CopyCustomLiquidViscosityForCdCalc(Fluid f, FluidParams fp)
        {
            fp.customFluidMuForCdCalc = new FluidParams.CustomFluidData(
                        new double[0],
                        new double[f.CustomLiquidTData.ViscosityPoints.Count],
                        new double[f.CustomLiquidTData.ViscosityPoints.Count],
                        false);
            int i = 0;
            foreach (LiquidViscosityPoint vp in f.CustomLiquidTData.ViscosityPoints)
            {
                fp.customFluidMuForCdCalc.t[i] = vp.SystemTemperature;
                fp.customFluidMuForCdCalc.y[i] = vp.SystemViscosity;
                ++i;
            }
        }

        /// <summary>
        /// Fills the DCM block of the snapshot from the fluid's composition, characterization,
        /// critical, heat capacity, binary interaction and equation-of-state tables.
        /// </summary>
        private void CopySpecificFluidData(Fluid f, FluidParams fp)
        {
            fp.agaDcmData = new FluidParams.AgaDcmData();

            fp.agaDcmData.gasComp = new NaturalGasComponent[f.CompositionData.Data.Count];
            // Each content percentage is stored as a fraction, so 85 becomes 0.85.
            for (int i = 0; i < f.CompositionData.Data.Count; ++i )
            {
                // Component and characterization IDs are shifted from 1-based to 0-based indexes.
                fp.agaDcmData.gasComp[i] = new NaturalGasComponent(
                        f.CompositionData.Data[i].Id - 1,
                        "",
                        f.CompositionData.Data[i].Content / 100.0);
            }
            fp.agaDcmData.charParam = new CharacterizationParam[f.CharacterizationData.Params.Count];
            for (int i = 0; i < f.CharacterizationData.Params.Count; ++i )
            {
                fp.agaDcmData.charParam[i] = new CharacterizationParam(
                        f.CharacterizationData.Params[i].CID - 1,
                        f.CharacterizationData.Params[i].Name,
                        f.CharacterizationData.Params[i].MolarMass,
                        f.CharacterizationData.Params[i].Energy,
                        f.CharacterizationData.Params[i].Size,
                        f.CharacterizationData.Params[i].Orientation,
                        f.CharacterizationData.Params[i].Quadrupole,
                        f.CharacterizationData.Params[i].HighTemp,
                        f.CharacterizationData.Params[i].Dipole,
                        f.CharacterizationData.Params[i].Association);
            }

            // Critical and heat capacity arrays have one entry per Aga8Dcm parameter row.
            fp.agaDcmData.critParam = new CriticalParam[f.Aga8Dcm.Params.Count];
            fp.agaDcmData.ihcCoeffs = new FluidCoefficients[f.Aga8Dcm.Params.Count];
            for (int i = 0; i < f.Aga8Dcm.Params.Count; ++i )
            {
                fp.agaDcmData.critParam[i] = new CriticalParam();
                fp.agaDcmData.critParam[i].Tc = f.Aga8Dcm.Params[i].CriticalTemperature;
                fp.agaDcmData.critParam[i].Pc = f.Aga8Dcm.Params[i].CriticalPressure;
                fp.agaDcmData.critParam[i].Vc = f.Aga8Dcm.Params[i].CriticalVolume;
                fp.agaDcmData.critParam[i].Zc = f.Aga8Dcm.Params[i].CriticalZ;
                fp.agaDcmData.ihcCoeffs[i] = new FluidCoefficients();
                fp.agaDcmData.ihcCoeffs[i].A = f.Aga8Dcm.Params[i].IdealHeatCapA;
                fp.agaDcmData.ihcCoeffs[i].B = f.Aga8Dcm.Params[i].IdealHeatCapB;
                fp.agaDcmData.ihcCoeffs[i].C = f.Aga8Dcm.Params[i].IdealHeatCapC;
                fp.agaDcmData.ihcCoeffs[i].D = f.Aga8Dcm.Params[i].IdealHeatCapD;
                fp.agaDcmData.ihcCoeffs[i].E = f.Aga8Dcm.Params[i].IdealHeatCapE;
            }

            // The binary interaction tables are fixed at 21 × 21, and the source must supply at
            // least that many.
            fp.agaDcmData.interE = new double[21, 21];
            fp.agaDcmData.interU = new double[21, 21];
            fp.agaDcmData.interK = new double[21, 21];
            fp.agaDcmData.interG = new double[21, 21];

            for (int i = 0; i < 21; ++i)
            {
                for (int j = 0; j < 21; ++j )
                {
                    fp.agaDcmData.interE[i,j] = f.CharacterizationData.BinaryInteractionParams[i,j].Eij;
                    fp.agaDcmData.interU[i, j] = f.CharacterizationData.BinaryInteractionParams[i, j].Uij;
                    fp.agaDcmData.interK[i, j] = f.CharacterizationData.BinaryInteractionParams[i, j].Kij;
                    fp.agaDcmData.interG[i, j] = f.CharacterizationData.BinaryInteractionParams[i, j].Gij;
                }
            }

            // One equation-of-state row per source row, copying all ten constants.
            fp.agaDcmData.eqOfState = new EquationOfStateParam[f.CharacterizationData.EqOfStateParams.Count];
            for (int i = 0; i < f.CharacterizationData.EqOfStateParams.Count; ++i )
            {
                fp.agaDcmData.eqOfState[i] = new EquationOfStateParam();
                fp.agaDcmData.eqOfState[i].an = f.CharacterizationData.EqOfStateParams[i].An;
                fp.agaDcmData.eqOfState[i].bn = f.CharacterizationData.EqOfStateParams[i].Bn;
                fp.agaDcmData.eqOfState[i].cn = f.CharacterizationData.EqOfStateParams[i].Cn;
                fp.agaDcmData.eqOfState[i].kn = f.CharacterizationData.EqOfStateParams[i].Kn;
                fp.agaDcmData.eqOfState[i].un = f.CharacterizationData.EqOfStateParams[i].Un;
                fp.agaDcmData.eqOfState[i].gn = f.CharacterizationData.EqOfStateParams[i].Gn;
                fp.agaDcmData.eqOfState[i].qn = f.CharacterizationData.EqOfStateParams[i].Qn;
                fp.agaDcmData.eqOfState[i].fn = f.CharacterizationData.EqOfStateParams[i].Fn;
                fp.agaDcmData.eqOfState[i].sn = f.CharacterizationData.EqOfStateParams[i].Sn;
                fp.agaDcmData.eqOfState[i].wn = f.CharacterizationData.EqOfStateParams[i].Wn;
            }
        }

        /// <summary>
        /// Fills the GCM gross block with mole percents, relative density, heating value and
        /// reference state.
        /// </summary>
        private void CopyaAgaGcmData(Fluid f, FluidParams fp)
        {
            fp.agaGcmData = new FluidParams.AgaGcmData();
            // Mole percents are copied unchanged into the molFrac fields, without dividing by 100.
            fp.agaGcmData.molFracN2 = f.AgaGcmData.MolePercentN2;
            fp.agaGcmData.molFracCO2 = f.AgaGcmData.MolePercentCo2;
            fp.agaGcmData.molFracCO = f.AgaGcmData.MolePercentCo;
            fp.agaGcmData.molFracH = f.AgaGcmData.MolePercentH2;
            if (5 == f.ID)//metric
            {
                // Metric input is brought to the base reference by dividing the relative density
                // by 1.0002 and the heating value by 1.0539.
                fp.agaGcmData.relDensity = f.AgaGcmData.RelativeDensity / 1.0002;
                // For example, a heating value of 1053.9 becomes 1000.
                fp.agaGcmData.heatValue = f.AgaGcmData.HeatingValue / 1.0539;
            }
            else
            {
                fp.agaGcmData.relDensity = f.AgaGcmData.RelativeDensity;
                fp.agaGcmData.heatValue = f.AgaGcmData.HeatingValue;
            }
            // Gross methods 1 and 2 always use 14.73 / 60 as reference. The detail method uses the
            // fluid's own reference state.
            if (2 == f.ID || 5 == f.ID)//Gross method 1 + Gross method 2 Metric
            {
                fp.agaGcmData.refPress = 14.73;
                fp.agaGcmData.refTemp = 60.0;
            }
            else
            {
                fp.agaGcmData.refPress = f.SystemReferencePressure;
                fp.agaGcmData.refTemp = f.SystemReferenceTemperature;
            }
        }

        private void SerializeFluidParamsAndPrimaryElementParams(
            FluidParams fParams, 
            PrimaryElementParams peParams, 
            string path)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        
        //This function serves as internal check, for development and testing only!
        private void PutIntoClipboard(
            Chebychev1DCoefGenerator genMu,
            ChebychevCoefGenerator genRho, 
            Chebychev2DCoefGenerator genZ,
            Conventional1DCoefGenerator genY1,
            Conventional1DCoefGenerator genEd2, 
            Conventional1DCoefGenerator genPipeD,
            Chebychev1DCoefGenerator genCd, 
            ChebychevCoefGenerator genH, 
            Conventional2DCoefGenerator genJT)
        {
            ClipboardHelper.OperType = ClipboardHelper.ClipboardOperationType.New;
            ClipboardHelper.WritelnIntoClipboard("------------------------------------------------");
            ClipboardHelper.OperType = ClipboardHelper.ClipboardOperationType.Add;
            if (null != genMu)
            {
                ClipboardHelper.WritelnIntoClipboard("\n\rMu ---------------------------------------------");
                ClipboardHelper.WritelnIntoClipboard("\n\rTr");
                ClipboardHelper.PutColumnIntoClipboard(genMu.inData.x);
                ClipboardHelper.WritelnIntoClipboard("\n\rMu");
                ClipboardHelper.PutColumnIntoClipboard(genMu.inData.y);
                ClipboardHelper.WritelnIntoClipboard("\n\rKf");
                ClipboardHelper.WritelnIntoClipboard(genMu.inData.kf.ToString());
                ClipboardHelper.WritelnIntoClipboard("\n\rnort");
                ClipboardHelper.PutColumnIntoClipboard(genMu.nort);
                ClipboardHelper.WritelnIntoClipboard("\n\rnortt");
                ClipboardHelper.PutColumnIntoClipboard(genMu.nortt);
                ClipboardHelper.WritelnIntoClipboard("\n\rnor");
                ClipboardHelper.WritelnIntoClipboard(genMu.bAbsSum.ToString());
                ClipboardHelper.WritelnIntoClipboard("\n\rC");
                ClipboardHelper.PutColumnIntoClipboard(genMu.c);
                ClipboardHelper.WritelnIntoClipboard("\n\rCt");
                ClipboardHelper.PutColumnIntoClipboard(genMu.ct, 1);
            }

            if (null != genRho)
            {
                if (genRho is Chebychev1DCoefGenerator)
                {
                    Chebychev1DCoefGenerator genRho1D = (Chebychev1DCoefGenerator)genRho;

                    ClipboardHelper.WritelnIntoClipboard("\n\rRho --------------------------------------------");
                    ClipboardHelper.WritelnIntoClipboard("\n\rX");
                    ClipboardHelper.PutColumnIntoClipboard(genRho1D.inData.x);
                    ClipboardHelper.WritelnIntoClipboard("\n\rDensity");
                    ClipboardHelper.PutColumnIntoClipboard(genRho1D.inData.y);
                    ClipboardHelper.WritelnIntoClipboard("\n\rKf");
                    ClipboardHelper.WritelnIntoClipboard(genRho1D.inData.kf.ToString());
                    ClipboardHelper.WritelnIntoClipboard("\n\rnort");
                    ClipboardHelper.PutColumnIntoClipboard(genRho1D.nort);
                    ClipboardHelper.WritelnIntoClipboard("\n\rnortt");
                    ClipboardHelper.PutColumnIntoClipboard(genRho1D.nortt);
                    ClipboardHelper.WritelnIntoClipboard("\n\rnor");
                    ClipboardHelper.WritelnIntoClipboard(genRho1D.bAbsSum.ToString());
                    ClipboardHelper.WritelnIntoClipboard("\n\rC");
                    ClipboardHelper.PutColumnIntoClipboard(genRho1D.c);
                    ClipboardHelper.WritelnIntoClipboard("\n\rCt");
                    ClipboardHelper.PutColumnIntoClipboard(genRho1D.ct, 1);
                }
                else if (genRho is Chebychev2DCoefGenerator)
                {
                    Chebychev2DCoefGenerator genRho2D = (Chebychev2DCoefGenerator)genRho;

                    ClipboardHelper.WritelnIntoClipboard("\n\rRho --------------------------------------------");
                    ClipboardHelper.WritelnIntoClipboard("\n\rP");
                    ClipboardHelper.PutColumnIntoClipboard(Calculator.ConvertMatrixToVectorByRows(genRho2D.inData.p));
                    ClipboardHelper.WritelnIntoClipboard("\n\rT");
                    ClipboardHelper.PutColumnIntoClipboard(Calculator.ConvertMatrixToVectorByRows(genRho2D.inData.t));
                    ClipboardHelper.WritelnIntoClipboard("\n\rRho");
                    ClipboardHelper.PutColumnIntoClipboard(Calculator.ConvertMatrixToVectorByRows(genRho2D.inData.y));
                    ClipboardHelper.WritelnIntoClipboard("\n\rKf");
                    ClipboardHelper.WritelnIntoClipboard(genRho2D.inData.maxSqrtOneDivY.ToString());
                    ClipboardHelper.WritelnIntoClipboard("\n\rnorp");
                    ClipboardHelper.PutColumnIntoClipboard(genRho2D.norp);
                    ClipboardHelper.WritelnIntoClipboard("\n\rnort");
                    ClipboardHelper.PutColumnIntoClipboard(genRho2D.nort);
                    ClipboardHelper.WritelnIntoClipboard("\n\rnor");
                    ClipboardHelper.WritelnIntoClipboard(genRho2D.nor.ToString());
                    ClipboardHelper.WritelnIntoClipboard("\n\rCp");
                    ClipboardHelper.PutColumnIntoClipboard(genRho2D.cp, 1);
                    ClipboardHelper.WritelnIntoClipboard("\n\rCt");
                    ClipboardHelper.PutColumnIntoClipboard(genRho2D.ct, 1);
                    ClipboardHelper.WritelnIntoClipboard("\n\rC");
                    ClipboardHelper.PutMatrixIntoClipboard(genRho2D.c);
                }
            }

            if (null != genZ)
            {
                ClipboardHelper.WritelnIntoClipboard("\n\rZ ----------------------------------------------");
                ClipboardHelper.WritelnIntoClipboard("\n\rP");
                ClipboardHelper.PutColumnIntoClipboard(Calculator.ConvertMatrixToVectorByRows(genZ.inData.p));
                ClipboardHelper.WritelnIntoClipboard("\n\rT");
                ClipboardHelper.PutColumnIntoClipboard(Calculator.ConvertMatrixToVectorByRows(genZ.inData.t));
                ClipboardHelper.WritelnIntoClipboard("\n\rZ");
                ClipboardHelper.PutColumnIntoClipboard(Calculator.ConvertMatrixToVectorByRows(genZ.inData.y));
                ClipboardHelper.WritelnIntoClipboard("\n\rKf");
                ClipboardHelper.WritelnIntoClipboard(genZ.inData.maxSqrtOneDivY.ToString());
                ClipboardHelper.WritelnIntoClipboard("\n\rnorp");
                ClipboardHelper.PutColumnIntoClipboard(genZ.norp);
                ClipboardHelper.WritelnIntoClipboard("\n\rnort");
                ClipboardHelper.PutColumnIntoClipboard(genZ.nort);
                ClipboardHelper.WritelnIntoClipboard("\n\rnor");
                ClipboardHelper.WritelnIntoClipboard(genZ.nor.ToString());
                ClipboardHelper.WritelnIntoClipboard("\n\rCp");
                ClipboardHelper.PutColumnIntoClipboard(genZ.cp, 1);
                ClipboardHelper.WritelnIntoClipboard("\n\rCt");
                ClipboardHelper.PutColumnIntoClipboard(genZ.ct, 1);
                ClipboardHelper.WritelnIntoClipboard("\n\rC");
                ClipboardHelper.PutMatrixIntoClipboard(genZ.c);
            }

            ClipboardHelper.WritelnIntoClipboard("\n\rY1 ---------------------------------------------");

            ClipboardHelper.WritelnIntoClipboard("\n\rCoeff");
            ClipboardHelper.PutColumnIntoClipboard(genY1.coeff);
            ClipboardHelper.WritelnIntoClipboard("\n\rdp/p");
            ClipboardHelper.PutColumnIntoClipboard((genY1.preparerData as Conventional1DDataPreparer).x);
            ClipboardHelper.WritelnIntoClipboard("\n\rY1");
            ClipboardHelper.PutColumnIntoClipboard((genY1.preparerData as Conventional1DDataPreparer).y);
            ClipboardHelper.WritelnIntoClipboard("\n\rEd2 --------------------------------------------");
            ClipboardHelper.WritelnIntoClipboard("\n\rCoeff");
            ClipboardHelper.PutColumnIntoClipboard(genEd2.coeff);
            ClipboardHelper.WritelnIntoClipboard("\n\rt");
            ClipboardHelper.PutColumnIntoClipboard((genEd2.preparerData as Conventional1DDataPreparer).x);
            ClipboardHelper.WritelnIntoClipboard("\n\rEd2");
            ClipboardHelper.PutColumnIntoClipboard((genEd2.preparerData as Conventional1DDataPreparer).y);

            ClipboardHelper.WritelnIntoClipboard("\n\rPipe D -----------------------------------------");
            ClipboardHelper.WritelnIntoClipboard("\n\rCoeff");
            ClipboardHelper.PutColumnIntoClipboard(genPipeD.coeff);
            ClipboardHelper.WritelnIntoClipboard("\n\rt");
            ClipboardHelper.PutColumnIntoClipboard((genPipeD.preparerData as Conventional1DDataPreparer).x);
            ClipboardHelper.WritelnIntoClipboard("\n\rPipeD");
            ClipboardHelper.PutColumnIntoClipboard((genPipeD.preparerData as Conventional1DDataPreparer).y);

            ClipboardHelper.WritelnIntoClipboard("\n\rCd ---------------------------------------------");
            ClipboardHelper.WritelnIntoClipboard("\n\rRe");
            ClipboardHelper.PutColumnIntoClipboard(genCd.inData.x);
            ClipboardHelper.WritelnIntoClipboard("\n\rCd");
            ClipboardHelper.PutColumnIntoClipboard(genCd.inData.y);
            ClipboardHelper.WritelnIntoClipboard("\n\rKf");
            ClipboardHelper.WritelnIntoClipboard(genCd.inData.kf.ToString());
            ClipboardHelper.WritelnIntoClipboard("\n\rnor");
            ClipboardHelper.WritelnIntoClipboard(genCd.bAbsSum.ToString());
            ClipboardHelper.WritelnIntoClipboard("\n\rC");
            ClipboardHelper.PutColumnIntoClipboard(genCd.c);
            ClipboardHelper.WritelnIntoClipboard("\n\rCr");
            ClipboardHelper.PutColumnIntoClipboard(genCd.ct, 1);

            if (null != genH)
            {
                if (genRho is Chebychev1DCoefGenerator)
                {
                    Chebychev1DCoefGenerator genH1D = (Chebychev1DCoefGenerator)genH;
                    ClipboardHelper.WritelnIntoClipboard("\n\rH ----------------------------------------------");
                    ClipboardHelper.WritelnIntoClipboard("\n\rP");
                    ClipboardHelper.PutColumnIntoClipboard(genH1D.inData.x);
                    ClipboardHelper.WritelnIntoClipboard("\n\rEnthlpy");
                    ClipboardHelper.PutColumnIntoClipboard(genH1D.inData.y);
                    ClipboardHelper.WritelnIntoClipboard("\n\rKf");
                    ClipboardHelper.WritelnIntoClipboard(genH1D.inData.kf.ToString());
                    ClipboardHelper.WritelnIntoClipboard("\n\rnort");
                    ClipboardHelper.PutColumnIntoClipboard(genH1D.nort);
                    ClipboardHelper.WritelnIntoClipboard("\n\rnortt");
                    ClipboardHelper.PutColumnIntoClipboard(genH1D.nortt);
                    ClipboardHelper.WritelnIntoClipboard("\n\rnor");
                    ClipboardHelper.WritelnIntoClipboard(genH1D.bAbsSum.ToString());
                    ClipboardHelper.WritelnIntoClipboard("\n\rC");
                    ClipboardHelper.PutColumnIntoClipboard(genH1D.c);
                    ClipboardHelper.WritelnIntoClipboard("\n\rCt");
                    ClipboardHelper.PutColumnIntoClipboard(genH1D.ct, 1);
                }
                else
                {
                    Chebychev2DCoefGenerator genH2D = (Chebychev2DCoefGenerator)genH;
                    ClipboardHelper.WritelnIntoClipboard("\n\rH ----------------------------------------------");
                    ClipboardHelper.WritelnIntoClipboard("\n\rP");
                    ClipboardHelper.PutColumnIntoClipboard(Calculator.ConvertMatrixToVectorByRows(genH2D.inData.p));
                    ClipboardHelper.WritelnIntoClipboard("\n\rT");
                    ClipboardHelper.PutColumnIntoClipboard(Calculator.ConvertMatrixToVectorByRows(genH2D.inData.t));
                    ClipboardHelper.WritelnIntoClipboard("\n\rH");
                    ClipboardHelper.PutColumnIntoClipboard(Calculator.ConvertMatrixToVectorByRows(genH2D.inData.y));
                    ClipboardHelper.WritelnIntoClipboard("\n\rKf");
                    ClipboardHelper.WritelnIntoClipboard(genH2D.inData.maxSqrtOneDivY.ToString());
                    ClipboardHelper.WritelnIntoClipboard("\n\rnorp");
                    ClipboardHelper.PutColumnIntoClipboard(genH2D.norp);
                    ClipboardHelper.WritelnIntoClipboard("\n\rnort");
                    ClipboardHelper.PutColumnIntoClipboard(genH2D.nort);
                    ClipboardHelper.WritelnIntoClipboard("\n\rnor");
                    ClipboardHelper.WritelnIntoClipboard(genH2D.nor.ToString());
                    ClipboardHelper.WritelnIntoClipboard("\n\rCp");
                    ClipboardHelper.PutColumnIntoClipboard(genH2D.cp, 1);
                    ClipboardHelper.WritelnIntoClipboard("\n\rCt");
                    ClipboardHelper.PutColumnIntoClipboard(genH2D.ct, 1);
                    ClipboardHelper.WritelnIntoClipboard("\n\rC");
                    ClipboardHelper.PutMatrixIntoClipboard(genH2D.c);
                }
            }

            if (null != genJT)
            {
                Conventional2DDataPreparer jtDataPreparer;
                double sf;

                if (genJT.preparerData is Conventional2DJTCoeffSuperheatedSteamPreparer)
                {
                    jtDataPreparer = genJT.preparerData as Conventional2DJTCoeffSuperheatedSteamPreparer;
                    sf = ((Conventional2DJTCoeffSuperheatedSteamPreparer)jtDataPreparer).sf;
                }
                else if (genJT.preparerData is Conventional2DJTCoeffDBGasNonAirPreparer)
                {
                    jtDataPreparer = genJT.preparerData as Conventional2DJTCoeffDBGasNonAirPreparer;
                    sf = ((Conventional2DJTCoeffDBGasNonAirPreparer)jtDataPreparer).sf;
                }
                else
                {
                    jtDataPreparer = genJT.preparerData as Conventional2DJTCoeffPreparer;
                    sf = ((Conventional2DJTCoeffPreparer)jtDataPreparer).sf;
                }
                ClipboardHelper.WritelnIntoClipboard("\n\rJT ---------------------------------------------");
                ClipboardHelper.WritelnIntoClipboard("\n\rP");
                ClipboardHelper.PutColumnIntoClipboard(Calculator.ConvertMatrixToVectorByRows(jtDataPreparer.p));
                ClipboardHelper.WritelnIntoClipboard("\n\rT");
                ClipboardHelper.PutColumnIntoClipboard(Calculator.ConvertMatrixToVectorByRows(jtDataPreparer.t));
                ClipboardHelper.WritelnIntoClipboard("\n\rJT * sf");
                ClipboardHelper.PutColumnIntoClipboard(Calculator.ConvertMatrixToVectorByRows(jtDataPreparer.y));
                ClipboardHelper.WritelnIntoClipboard("\n\rsf");
                ClipboardHelper.WritelnIntoClipboard(sf.ToString());
                ClipboardHelper.WritelnIntoClipboard("\n\rCoeffs");
                ClipboardHelper.PutColumnIntoClipboard(genJT.coeff);
            }
        }

        /// <summary>
        /// Accumulates text in a static string and pushes the whole string to the Windows clipboard
        /// after every write.
        /// </summary>
        internal static class ClipboardHelper
        {
            internal enum ClipboardOperationType
            {
                Add,
                New
            }
            /// <summary>
            /// Static state shared by all callers. In New mode each write discards the accumulated
            /// text, and in Add mode it appends.
            /// </summary>
            internal static ClipboardOperationType OperType = ClipboardOperationType.New;
            /// <summary>
            /// The accumulated text, shared by every method of the helper.
            /// </summary>
            static string s;

            /// <summary>
            /// Writes the matrix as tab-separated rows ending in CRLF and replaces the clipboard
            /// text with the whole accumulated string.
            /// </summary>
            internal static void PutMatrixIntoClipboard(double[,] m)
            {
                if (ClipboardOperationType.New == OperType)
                {
                    s = string.Empty;
                }

                // GetUpperBound is inclusive, hence <=.
                for (int i = 0; i <= m.GetUpperBound(0); ++i)
                {
                    for (int j = 0; j <= m.GetUpperBound(1); ++j)
                    {
                        s += m[i, j] + "\t";
                    }
                    s = s.TrimEnd('\t');
                    s += "\r\n";
                }

                // Clipboard access through System.Windows.Forms needs an STA thread.
                Clipboard.Clear();
                Clipboard.SetText(s);
            }

            internal static void PutColumnIntoClipboard(double[] v)
            {
                if (ClipboardOperationType.New == OperType)
                {
                    s = string.Empty;
                }
                for (int i = 0; i < v.Length; ++i)
                {
                    s += v[i] + "\r\n";
                }
                s = s.TrimEnd('\r', '\n');
                Clipboard.Clear();
                Clipboard.SetText(s);
            }
            /// <summary>
            /// Starts at index from, so passing 1 leaves out the first element, as
            /// GetVectorFromFirstElement does.
            /// </summary>
            internal static void PutColumnIntoClipboard(double[] v, int from)
            {
                if (ClipboardOperationType.New == OperType)
                {
                    s = string.Empty;
                }
                for (int i = from; i < v.Length; ++i)
                {
                    s += v[i] + "\r\n";
                }
                s = s.TrimEnd('\r', '\n');
                Clipboard.Clear();
                Clipboard.SetText(s);
            }

            internal static void PutRowIntoClipboard(double[] v)
            {
                if (ClipboardOperationType.New == OperType)
                {
                    s = string.Empty;
                }
                for (int i = 0; i < v.Length; ++i)
                {
                    s += v[i] + "\t";
                }
                s = s.TrimEnd('\t');
                Clipboard.Clear();
                Clipboard.SetText(s);
            }

            /// <summary>
            /// Appends one line and replaces the clipboard text with everything accumulated so far.
            /// </summary>
            internal static void WritelnIntoClipboard(string note)
            {
                if (ClipboardOperationType.New == OperType)
                {
                    s = string.Empty;
                }
                s += note + "\r\n";
                Clipboard.Clear();
                Clipboard.SetText(s);
            }

        }
    }
}
