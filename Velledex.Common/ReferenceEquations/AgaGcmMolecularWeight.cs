namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// This method calculates the gas molecular weight.
    /// </summary>
    public class AgaGcmMolecularWeight : ReferenceEquation
    {
        #region Fields

        /// <summary>
        /// MW @ Reference Conditions
        /// </summary>
        private double MwAir;
        /// <summary>
        /// Zbase Reference
        /// </summary>
        private double ZbAir;
        /// <summary>
        /// Mw @ base conditions (Grams/Mole)
        /// </summary>/// 
        private double MwGas;
        /// <summary>
        /// Base Gas Compressibility 
        /// </summary>
        private double ZbGas;
        /// <summary>
        /// Relative Density (By definition of Gr = MwGas/MwAir3.
        /// </summary>
        private double Gr;
        #endregion

        #region Constructors

        /// <summary>
        /// MwAir is the molar mass of air and ZbAir is the compressibility of air at base
        /// conditions. Both are the reference for the relative density.
        /// </summary>
        public AgaGcmMolecularWeight(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            MwAir = 28.9625;
            ZbAir = 0.99959;
        }

        #endregion

        #region Public Methods

        public override void Calculate()
        {
            // Mw = MwAir * Zb,gas * Gr / Zb,air. For example, Gr 0.6, Zb 0.998 gives
            // 28.9625*0.998*0.6/0.99959 ≈ 17.35.
            MwGas = MwAir * ZbGas * Gr / ZbAir;
            result = MwGas;
        }

        /// <summary>
        /// Calculate molecular weight.
        /// </summary>
        /// <param name="Gr">Relative density.</param>
        /// <param name="ZbGas"></param>
        /// <returns>Molecular Weight.</returns>
        public override double Calculate(double Gr, double ZbGas)
        {
            // Gr and ZbGas have to be set before the parameterless Calculate runs. Calling it
            // alone uses whatever values the last call left.
            this.Gr = Gr;
            this.ZbGas = ZbGas;
            Calculate(); 
            return result;
        }
        #endregion
    }
}
