using System;

namespace Velledex.Common.ReferenceEquations
{
    public abstract class SteamWater97ViscosityBase : ReferenceEquation
    {
        protected Double[] H;
        protected Double[,] HH;

        //The ratio between the temperature in degrees Kelvin  and a reducing temperature of 647.096 K gives the reduced temperature for the following equations
        private Double tD;
        private Double tT;

        private const Double MuReduced = 0.000001;

        /// <summary>
        /// The temperature used as part of the nondimensionalized temperature and will be called tR.  This factor has a value of 647.096.
        /// </summary>
        private const Double TReduced = 647.096;

        /// <summary>
        /// Density used as part of the nondimensionalized density and will be called deltaR.This factor has a value of 322
        /// </summary>
        private const Double DReduced = 322D;

        protected SteamWater97ViscosityBase(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            this.fluid = fluid;

            // Only the nonzero entries are set below; the loop's zero fill matches the array's
            // default values.
            HH = new Double[6,7];

            for (Int32 I = 0; I < 6; I++)
            {
                for (Int32 J = 0; J < 7; J++)
                {
                    HH[I, J] = 0;
                }
            }

            HH[0, 0] = 0.520094;
            HH[1, 0] = 0.0850895;
            HH[2, 0] = -1.08374;
            HH[3, 0] = -0.289555;


            HH[0, 1] = 0.222531;
            HH[1, 1] = 0.999115;
            HH[2, 1] = 1.88797;
            HH[3, 1] = 1.26613;
            HH[5, 1] = 0.120573;


            HH[0, 2] = -0.281378;
            HH[1, 2] = -0.906851;
            HH[2, 2] = -0.772479;
            HH[3, 2] = -0.489837;
            HH[4, 2] = -0.257040;


            HH[0, 3] = 0.161913;
            HH[1, 3] = 0.257399;


            HH[0, 4] = -0.032537200;
            HH[3, 4] = 0.0698452;
            HH[4, 5] = 0.00872102;
            HH[3, 6] = -0.00435673;
            HH[5, 6] = -0.000593264;


            H = new Double[4];

            H[0] = 1.67752;
            H[1] = 2.20462;
            H[2] = 0.6366564;
            H[3] = -0.241605;
        }

        public override Double Calculate(Double temperature, Double density)
        {
            // The density is taken in lbm/ft3, so it is converted to kg/m3 and then reduced by
            // 322.
            tD = density * 16.01846; //convert to kg/m^3 for the following calculation

            tT = temperature;

            //Convert temperature from F to K
            tT = (tT + 459.67)/1.8;

            //The ratio between the temperature in degrees Kelvin  and a reducing temperature of 647.096 K gives the reduced temperature for the following equations
            tT = tT / TReduced;

            //The ratio between the density and the reducing density of 322 kg/m^3 gives the reduced density
            tD = tD / DReduced;


            Double mu0;

            mu0  = 0;
            for (Int32 i = 0; i < 4; i++)
                mu0  = mu0  + H[i] / Math.Pow(tT, i);
             
            // Dilute-gas part: mu0 = 100*sqrt(Tr) / sum(H[i]/Tr^i), in units of MuReduced.
            mu0 = 100 * Math.Sqrt(tT) / mu0;
             

            Double mu1;
            mu1  = 0;
            for (Int32 i = 0; i < 6; i++)
            {
                Double mu1i;
                mu1i = 0;
                // The residual part is a double sum of HH[i,j]*(1/Tr - 1)^i*(delta - 1)^j, raised
                // as exp(delta*sum).
                for (Int32 j = 0; j < 7; j++)
                    mu1i    = mu1i    + HH[i, j]  * Math.Pow((tD - 1), j);
                mu1    = mu1    + mu1i * Math.Pow((1 / tT - 1), i);
            }

            mu1    = Math.Exp(tD*mu1);
             
            result = mu0 * mu1 ;
            // mu0*mu1 times 1e-6 gives Pa s, and times 1000 gives mPa s (cP).
            result = result * MuReduced * 1000;

            return result;
        }
    }
}
