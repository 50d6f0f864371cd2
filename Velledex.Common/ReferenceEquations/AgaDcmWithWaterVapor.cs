namespace Velledex.Common.ReferenceEquations {
    public class AgaDcmWithWaterVapor
        :AgaDcm {
        public AgaDcmWithWaterVapor(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe) { }

        private void MixWaterVapor(double pLocal, double tLocal) {
            // Water mole fraction is the saturation pressure at tLocal over the total pressure,
            // which makes the gas saturated at these conditions.
            double xH2O = sw97.Psat(tLocal) / pLocal;
            // Dry components are scaled by what remains so the total is kept, e.g. xH2O 0.02 turns
            // a 0.90 fraction into 0.882.
            double CompFraction = 1d - xH2O;
            int i;
            int size = gasComp.Length + 1;
            // Rebuilt from gasComp on every call, so repeated calls never compound the scaling.
            localGasComp = new NaturalGasComponent[size];
            for (i = 0; i < gasComp.Length; i++) {
                localGasComp[i]
                    = new NaturalGasComponent(gasComp[i].Id, gasComp[i].Name, gasComp[i].MoleFraction * CompFraction);
            }

            localGasComp[size - 1] = new NaturalGasComponent(5, "Water", xH2O);
        }

        public override double CalcMolecularWeight(double pLocal, double tLocal) {
            MixWaterVapor(pLocal, tLocal);
            double result = 0;
            for (int i = 0; i < localGasComp.Length; i++) {
                result += localGasComp[i].MoleFraction * charParam[localGasComp[i].Id].MolarMass;
            }

            return result;
        }


        /// <summary>
        /// Not supported for water-saturated gas; use Calculate(pLocal, tLocal) instead
        /// </summary>
        public override void Calculate() {
            throw new System.ApplicationException("This method can not be used. Use Calculate(p, t) instead");
        }

        /// <summary>
        /// One point calculation of compressibility of the gas mixed with water vapor
        /// </summary>
        /// <param name="pLocal">flowing pressure (psia)</param>
        /// <param name="tLocal">flowing temperature (deg F)</param>
        /// <returns>compressibility at the given conditions</returns>
        public override double Calculate(double pLocal, double tLocal) {
            p = new double[] { pLocal };
            t = new double[] { tLocal };
            // The mix is redone here because the water share depends on this pressure and
            // temperature.
            MixWaterVapor(pLocal, tLocal);
            Calc();
            return z[0];
        }
    }
}
