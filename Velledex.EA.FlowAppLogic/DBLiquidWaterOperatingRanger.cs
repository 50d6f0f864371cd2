/*
 * Derives and checks pressure and temperature limits for liquid water from its nominal values. A
 * ten-row zone table links a nominal pressure and temperature band to a pmin, pmax, tmin and tmax.
 * CalcMinMax and GetTemperatuteRange scan that table in row order. Each Validate method first
 * copies the fluid's values into the inherited fields through SetMembersByFluid. It then compares
 * them with the fixed bounds below and reports the broken bound through a CheckRangeResult.
 */
using Velledex.Common.ReferenceEquations;
using Velledex.EA.Entities;
using System;

namespace Velledex.EA.FlowAppLogic
{
    /// <summary>
    /// Range Code 28 for temperature and pressure - DBWater.
    /// </summary>
    public class DBLiquidWaterOperatingRanger : OperatingRanger, ICheckableRange
    {
        public DBLiquidWaterOperatingRanger(Velledex.Common.FluidParams fp, int fluidId)
            : base(fp, fluidId)
        {
        }

        /// <summary>
        /// UPSL and RLPSL bound pressure, and LTL and UTL bound temperature, for the zone table and
        /// for all three validations.
        /// </summary>
        private const double UPSL = 3626;
        private const double RLPSL = 12;
        private const double LTL = 32;
        private const double UTL = 662;

        /// <summary>
        /// Each row holds a zone number, a nominal pressure band (lower end exclusive, upper end
        /// inclusive), a nominal temperature band (lower end inclusive, upper end exclusive), and
        /// then the pmin, pmax, tmin and tmax to apply. Several cells come from
        /// SteamWater97Tsat.Calculate, including ones that use fp.pnom, so the table is rebuilt on
        /// every call and follows the current fp.
        /// </summary>
        private double[,] GetZones()
        {
            SteamWater97Tsat SteamWater97Tsat = new SteamWater97Tsat(fp, null);
            double[,] res = new double[,] 
            {
                {1,RLPSL,UPSL,LTL,180,RLPSL,UPSL,LTL,212},
                {2,RLPSL,50,180,SteamWater97Tsat.Calculate(fp.pnom),RLPSL,100,LTL,SteamWater97Tsat.Calculate(100)},
                {3,50,150,180,SteamWater97Tsat.Calculate(fp.pnom),25,225,LTL,SteamWater97Tsat.Calculate(225)},
                {4,150,350,180,SteamWater97Tsat.Calculate(fp.pnom),100,500,150,SteamWater97Tsat.Calculate(500)},
                {5,350,800,180,400,300,1000,75,410},
                {6,800,UPSL,180,400,600,UPSL,150,450},
                {7,350,800,400,SteamWater97Tsat.Calculate(fp.pnom),300,1000,250,SteamWater97Tsat.Calculate(1000)},
                {8,800,1200,400,SteamWater97Tsat.Calculate(fp.pnom),750,1300,375,SteamWater97Tsat.Calculate(1300)},
                {9,1200,UPSL,400,SteamWater97Tsat.Calculate(1200),1100,UPSL,375,575}, 
                {10,1200,UPSL,SteamWater97Tsat.Calculate(1200),UTL,1200,UPSL,550,UTL}
            };
            return res;
        }

        public override void CalcMinMax()
        {
            base.CalcMinMax();

            pnom = fp.pnom;
            tnom = fp.tnom;

            double[,] Zones = GetZones();

            int PSLMIN = 1;
            int PSLMAX = 2;
            int TMIN = 3;
            int TMAX = 4;
            int REG_PMIN = 5;
            int REG_PMAX = 6;
            int REG_TMIN = 7;
            int REG_TMAX = 8;


            // Rows are tried in order and the first whose bands hold both nominal values wins.
            // Example: pnom 100 with tnom 200 fails row 1 because tnom is not below 180. It fails
            // row 2 because pnom is above 50. It takes row 3 if 200 is below Calculate(100),
            // giving pmin 25, pmax 225, tmin 32 and tmax Calculate(225).
            for (int i = 0; i < Zones.GetLength(0); i++)
            {
                if (pnom > Zones[i, PSLMIN] && pnom <= Zones[i, PSLMAX] && tnom >= Zones[i, TMIN] && tnom < Zones[i, TMAX])
                {
                    pmin = Zones[i, REG_PMIN];
                    pmax = Zones[i, REG_PMAX];
                    tmin = Zones[i, REG_TMIN];
                    tmax = Zones[i, REG_TMAX];

                    return;
                }
            }

            // Reached when no row fits, for example when pnom is at or below 12 or tnom is below
            // 32; pmin, pmax, tmin and tmax then keep their previous values.
            retCodes.Add(ReturnCode.PnomOrTnomIsNotAppropriate);
        }

        public override CheckRangeResult ValidatePNominal(Velledex.Common.FluidParams f)
        {
            SetMembersByFluid(f);
            CheckRangeResult result = new CheckRangeResult();
            result.Pmin = RLPSL;
            result.Pmax = UPSL;

            // The comparison is done in single precision, and a pnom exactly equal to either bound
            // is flagged.
            if ((float)pnom <= RLPSL)
            {
                result.DeltaPmin = 1;
            }
            else if ((float)pnom >= UPSL)
            {
                result.DeltaPmax = 1;
            }

            return result;
        }

        public override CheckRangeResult ValidateTNominal(Velledex.Common.FluidParams f)
        {
            SetMembersByFluid(f);
            CheckRangeResult result = new CheckRangeResult();
            SteamWater97Tsat SteamWater97Tsat = new SteamWater97Tsat(f, null);
            // The upper temperature limit is the Calculate value at pnom, capped at UTL.
            double tmax = Math.Min(SteamWater97Tsat.Calculate(pnom), UTL);

            result.Tmin = LTL;
            result.Tmax = tmax;
                
            if ((float)tnom <= LTL)
            {
                result.DeltaTmin = 1;
                result.Tmin = LTL;
            }
            else if ((float)tnom >= (float)tmax)
            {
                result.DeltaTmax = 1;
                result.Tmax = tmax;
            }

            return result;
        }

        /// <summary>
        /// Checks run in a fixed order and return on the first failure. Pmin and Pmax, or Tmin and
        /// Tmax, then hold the window the failing value should fall in.
        /// </summary>
        public CheckRangeResult ValidateRange(Velledex.Common.FluidParams f)
        {
            SetMembersByFluid(f);
            
            CheckRangeResult result = new CheckRangeResult();
            result.Pmin = RLPSL;
            result.Pmax = UPSL;

            // pmin must lie in [RLPSL, pnom), and either failure suggests the window RLPSL to
            // pnom.
            if ((float)pmin < RLPSL)
            {
                result.DeltaPmin = 1;
                result.Pmin = RLPSL;
                result.Pmax = pnom;

                return result;
            }
            else if ((float)pmin >= (float)pnom)
            {
                result.DeltaPmin = 1;
                result.Pmin = RLPSL;
                result.Pmax = pnom;

                return result;
            }
            else if ((float)pmax > UPSL)
            {
                result.DeltaPmax = 1;
                result.Pmax = UPSL;
                result.Pmin = pnom;

                return result;
            }
            else if ((float)pmax <= (float)pnom)
            {
                result.DeltaPmax = 1;
                result.Pmin = pnom;

                return result;
            }

            SteamWater97Tsat SteamWater97Tsat = new SteamWater97Tsat(f, null);
            // The top of tmin's window is the lower of Calculate(pmin) and tnom, so tmin must lie
            // in [LTL, tminEnd).
            double tminEnd = Math.Min(SteamWater97Tsat.Calculate(pmin), tnom);

            result.Tmin = LTL;
            result.Tmax = UTL;

            if ((float)tmin < LTL)
            {
                result.DeltaTmin = 1;
                result.Tmin = LTL;
                result.Tmax = tnom;

                return result;
            }
            else if ((float)tmin >= (float)tminEnd)
            {
                result.DeltaTmin = 1;
                result.Tmax = tminEnd;

                return result;
            }

            // tmax must be above tnom and at most Calculate(pmax) capped at UTL; the last branch
            // reaches the same final return.
            double tmaxEnd = Math.Min(SteamWater97Tsat.Calculate(pmax), UTL);

            if ((float)tmax <= (float)tnom)
            {
                result.DeltaTmax = 1;
                result.Tmin = tnom;
                result.Tmax = tmaxEnd;

                return result;
            }
            else if ((float)tmax > (float)tmaxEnd)
            {
                result.DeltaTmax = 1;
                result.Tmax = tmaxEnd;
                result.Tmin = tnom;
            }

            return result;
        }

        /// <summary>
        /// Matches on pressure alone and outputs the nominal temperature band of the first row
        /// whose pressure band holds fp.pnom. It returns false with both outputs 0 when pnom is at
        /// or below 12 or above 3626. It also overwrites the pnom and tnom fields.
        /// </summary>
        public bool GetTemperatuteRange(out double tMin, out double tMax)
        {
            tMin = 0;
            tMax = 0;

            pnom = fp.pnom;
            tnom = fp.tnom;

            double[,] Zones = GetZones();

            int PSLMIN = 1;
            int PSLMAX = 2;
            int TMIN = 3;
            int TMAX = 4;

            for (int i = 0; i < Zones.GetLength(0); i++)
            {
                if (pnom > Zones[i, PSLMIN] && pnom <= Zones[i, PSLMAX])
                {
                    tMin = (double)Zones[i, TMIN];
                    tMax = (double)Zones[i, TMAX];
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Replaces whatever CalcMinMax or an earlier call left in these six fields, so later
        /// members see the last fluid that was validated.
        /// </summary>
        private void SetMembersByFluid(Velledex.Common.FluidParams f)
        {
            this.pnom = f.pnom;
            this.tnom = f.tnom;
            this.pmin = f.pmin;
            this.pmax = f.pmax;
            this.tmin = f.tmin;
            this.tmax = f.tmax;
        }

    }
}
