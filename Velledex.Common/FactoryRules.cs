/*
 * Builds the ordered list of validation rules that checks a loaded fluid and primary element. The
 * constructor stores the two entities and two version flags. GetRules then clears one shared list
 * and refills it: AGA gross, custom gas and ideal gas rules first, then fluid composition and
 * custom liquid rules, operating range rules, and last the primary element rules. Each rule
 * receives only the entity it checks, and the version flags go only to the steam, water and gas
 * operating range rules.
 */
namespace Velledex.Common
{
    using System.Collections.Generic;
    using Common.FluidRules;
    using Common.PrimaryElementRules;
    using ConfigLogic;
    using EA.Entities;

    public class FactoryRules
    {
        #region Members

        private readonly Fluid fluid;

        private readonly PrimaryElement primaryElement;

        private readonly bool isFileVersionOlderThan630;

        private readonly bool isFileVersionOlderThan650;

        /// <summary>
        /// This single list is reused across calls; GetRules hands out this same instance, so a
        /// list returned earlier is emptied and refilled by the next call.
        /// </summary>
        private readonly List<IValidate> listRules = new List<IValidate>();

        #endregion Members

        #region Constructors

        public FactoryRules(Fluid fluid, PrimaryElement primaryElement, bool isFileVersionOlderThan630, bool isFileVersionOlderThan650)
        {
            this.fluid = fluid;
            this.primaryElement = primaryElement;
            this.isFileVersionOlderThan630 = isFileVersionOlderThan630;
            this.isFileVersionOlderThan650 = isFileVersionOlderThan650;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Rebuilds the list from scratch on every call, so repeated calls do not pile up
        /// duplicates. Callers that stop at the first failing rule get fluid messages before
        /// primary element messages.
        /// </summary>
        public List<IValidate> GetRules()
        {
            this.listRules.Clear();

            this.RulesForFluid();
            this.RulesForPrimaryElement();

            return this.listRules;
        }


        #region Fluid Rules

        /// <summary>
        /// Order inside the fluid section: gas model rules first, then composition and custom
        /// liquid rules, with the operating and reference condition rules last.
        /// </summary>
        private void RulesForFluid()
        {
            this.GetAgaGrossRules();
            this.GetCustomGasRules();
            this.GetIdealGasRules();

            this.listRules.Add(new FluidCompositionRule(this.fluid));
            this.listRules.Add(new CustomLiquidDensityPointsRule(this.fluid));
            this.listRules.Add(new CustomLiquidTemperatureValuesRule(this.fluid));
            this.listRules.Add(new CustomLiquidViscosityListRule(this.fluid));

            this.GetOperatingRules();
        }

        /// <summary>
        /// The steam and water range rules receive the older-than-630 flag, and the gas range rule
        /// receives the older-than-650 flag; the remaining rules here take only the fluid.
        /// </summary>
        private void GetOperatingRules()
        {
            this.listRules.Add(new SHSteamOperatingRangeRule(this.fluid, this.isFileVersionOlderThan630));
            this.listRules.Add(new WaterOperatingRangeRule(this.fluid, this.isFileVersionOlderThan630));
            this.listRules.Add(new DBGasOperatingRangeRule(this.fluid, this.isFileVersionOlderThan650));
            this.listRules.Add(new OperatingRangeRule(this.fluid));
            this.listRules.Add(new ReferencePressureRule(this.fluid));
            this.listRules.Add(new ReferenceTemperatureRule(this.fluid));
        }
        /// <summary>
        /// The first group uses the AgaGcm prefix and the second mostly AgaGcm2, except the N2
        /// rule, which keeps the AgaGcm prefix.
        /// </summary>
        private void GetAgaGrossRules()
        {
            this.listRules.Add(new AgaGcmMolePercentCoRule(this.fluid));
            this.listRules.Add(new AgaGcmMolePercentCo2Rule(this.fluid));
            this.listRules.Add(new AgaGcmMolePercentH2Rule(this.fluid));
            this.listRules.Add(new AgaGcmHeatingValueRule(this.fluid));
            this.listRules.Add(new AgaGcmRelativeDensityRule(this.fluid));

            this.listRules.Add(new AgaGcm2MolePercentCoRule(this.fluid));
            this.listRules.Add(new AgaGcm2MolePercentCo2Rule(this.fluid));
            this.listRules.Add(new AgaGcm2MolePercentH2Rule(this.fluid));
            this.listRules.Add(new AgaGcmMolePercentN2Rule(this.fluid));
            this.listRules.Add(new AgaGcm2RelativeDensityRule(this.fluid));
        }

        private void GetCustomGasRules()
        {
            this.listRules.Add(new CustomGasCompressibilityListRule(this.fluid));
            this.listRules.Add(new CustomGasPressureRangeRule(this.fluid));
            this.listRules.Add(new CustomGasPressureValuesRule(this.fluid));
            this.listRules.Add(new CustomGasReferenceDataRule(this.fluid));
            this.listRules.Add(new CustomGasReferenceDensityRule(this.fluid));
            this.listRules.Add(new CustomGasTemperatureRangeRule(this.fluid));
            this.listRules.Add(new CustomGasTemperatureValuesRule(this.fluid));
            this.listRules.Add(new CustomGasDensityListRule(this.fluid));
            this.listRules.Add(new CustomGasViscosityValuesRule(this.fluid));
            this.listRules.Add(new IsentropicExponentRule(this.fluid));
            this.listRules.Add(new MolecularWeightRule(this.fluid));
        }

        private void GetIdealGasRules()
        {
            this.listRules.Add(new IdealGasCompressibilityRule(this.fluid));
            this.listRules.Add(new IdealGasMolecularWeightRule(this.fluid));
            this.listRules.Add(new IdealGasPNomRule(this.fluid));
            this.listRules.Add(new IdealGasTNomRule(this.fluid));
            this.listRules.Add(new IdealGasViscosityRule(this.fluid));
        }

        #endregion Fluid Rules

        #region PrimaryElement Rules

        /// <summary>
        /// Each primary element rule receives only the primary element, so none of these checks
        /// depend on the fluid or on the file version flags.
        /// </summary>
        private void RulesForPrimaryElement()
        {
            this.listRules.Add(new ConstantCdRule(this.primaryElement));
            this.listRules.Add(new FlowCoeffRule(this.primaryElement));
            this.listRules.Add(new ReferenceTemperaturePeRule(this.primaryElement));
            this.listRules.Add(new SizeAndBetaRule(this.primaryElement));
            this.listRules.Add(new CalibrationFactorRule(this.primaryElement));
            this.listRules.Add(new MtDiameterRangeRule(this.primaryElement));
            this.listRules.Add(new MeterTubeMaterialRule(this.primaryElement));
            this.listRules.Add(new LineSize405PRule(this.primaryElement));
            this.listRules.Add(new LineSize405ARule(this.primaryElement));
            this.listRules.Add(new NominalBeta1595Rule(this.primaryElement));
            this.listRules.Add(new UsdefKForAnnubarsRule(this.primaryElement));
            this.listRules.Add(new UsdefKForAnnubarDiamondIIPlusRule(this.primaryElement));
            this.listRules.Add(new Annubar585Rule(this.primaryElement));
            this.listRules.Add(new CalibratedOrificeRule(this.primaryElement));
            this.listRules.Add(new GOSTOrificeCoefficientRule(this.primaryElement));
        }

        #endregion PrimaryElement Rules
        #endregion Methods
    }
}
