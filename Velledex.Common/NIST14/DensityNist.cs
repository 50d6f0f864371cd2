/*
 * Finds the density at which the pressure from pvtf matches a target pressure at a given
 * temperature, then returns the THERMF ratio at that density. Calculate converts psi and °F to bar
 * and K and sets NPH through SetNPH; RHOF reads NPH, so that call must come first. Calculate then
 * picks a density bracket and runs up to ten RHOF passes before switching to plain bisection for
 * up to twenty more. RHOF chains a Newton iteration (L30) with bisection fallbacks (L120, L130,
 * L140, L160), retried once from a new start. Rho keeps the last density found.
 */
using Velledex.Common.Calc;
using System;

namespace Velledex.Common.NIST14
{
	public class DensityNist : NistCalculationBase
	{
		/// <summary>
		/// Relative tolerance used by L30 for both the pressure residual and the Newton step, and
		/// by L160 as the width at which a bisection bracket counts as collapsed.
		/// </summary>
		private const double RHOF_TOLERD = 1e-7;
		private const double RHOF_TOLERP = 1e-7;
		/// <summary>
		/// Relative pressure tolerance that ends L160 bisection successfully.
		/// </summary>
		private const double RHOF_TOLERB = 1e-6;
		/// <summary>
		/// Absolute residual that L30 accepts in place of the relative one, so a computed pressure
		/// near zero, which would inflate the relative test, can still pass when the Newton step is
		/// also small.
		/// </summary>
		private const double RHOF_TLOWP = 1e-10;

		/// <summary>
		/// Set by SetNPH to 1 or 2 before each solve and passed to RHOF, where it becomes LPH.
		/// </summary>
		private int NPH;
		/// <summary>
		/// Density from the most recent Calculate, stored before THERMF runs; 0 until the first
		/// call.
		/// </summary>
		public double Rho = 0;

	    /// <summary>
	    /// Inputs are in psi and °F. IsConverged stays false when none of the 30 passes meets a
	    /// tolerance, and the last estimate is still used.
	    /// </summary>
	    public double Calculate(double pPsi, double tF)
	    {
			IsConverged = false;
			double pressureBar = PressurePsiToBar(pPsi);
			double temperatureK = TemperatureFtoK(tF);

	        SetNPH(pressureBar, temperatureK);

	        double pSat, dSatLiquid, dSatVapor;

	        satf(ref temperatureK, out pSat, out dSatVapor, out dSatLiquid);

	        // Density at saturated (vapor)
	        double rhoSatVapor = pSat/(gasConstant*dSatVapor*temperatureK);
	        // Density at saturated (liquid)
	        double rhoSatLiquid = pSat/(gasConstant*dSatLiquid*temperatureK);

	        double d;
	        double dLowBound = 0;
	        double dHighBound = 0;
	        // NPH 1 brackets the solution between dCritical and 50, otherwise between 0 and
	        // dCritical; these bounds drive the bisection after pass 10.
	        if (NPH == 1)
	        {
	            dLowBound = dCritical;
	            dHighBound = 50;
	            d = rhoSatVapor;
	        }
	        else
	        {
	            dHighBound = dCritical;
	            d = rhoSatLiquid;
	        }

	        // Density estimation using the ideal gas law.
	        double densityByGasEquation = pressureBar/(gasConstant*temperatureK*d);
	        bool isBisect = false;
	        if (Calculator.LessOrEqualD(densityByGasEquation, 0))
	        {
	            densityByGasEquation = -0.0001;
	        }
	        // pressure0 carries the current density estimate through the loop and initialDensity
	        // is the RHOF start guess, while d0 holds the target pressure in bar that every
	        // residual is measured against.
	        double pressure0 = densityByGasEquation;
	        double initialDensity = densityByGasEquation;

	        double deltaP = 0;

	        double d0 = pressureBar;

	        // From pass 2, CalculateBisect evaluates the previous estimate and moves one bracket
	        // end to it, so the bisection phase starts from a bracket already narrowed by the RHOF
	        // results.
	        for (int j = 1; j <= 30; j++)
	        {
	            double t = temperatureK;
	            // D0S keeps the previous pass's estimate for the relative-change test.
	            double D0S = pressure0;
	            if (j > 1)
	            {
	                // An exact pressure match at the current estimate ends the search at once.
	                if (CalculateBisect(pressure0, t, d0, out deltaP, ref dLowBound, ref dHighBound)) 
						break;
	            }

	            if (isBisect)
	            {
	                if (IsConvergedByBisect(deltaP, d0, 1e-5, dLowBound, dHighBound, 1e-5, ref pressure0)) 
						break;
	            }
	            else
	            {
					// Needs two successive RHOF results within 1e-5 of each other, so pass 1 can
					// never converge.
					if (IsConvergedByRHOF(d0, j, D0S, t, 1e-5, ref initialDensity, out pressure0)) 
						break;
	            }

	            if (j == 10)
	            {
	                // Takes effect from pass 11 onward.
	                isBisect = true;
	            }
	        }

	        Rho = pressure0;
	        // Returns the THERMF ratio at the solved density, not the density itself; Rho holds
	        // that.
	        return THERMF(temperatureK, pressure0);
	    }

		/// <summary>
		/// Passes 1 and 2 start RHOF from the ideal-gas estimate held in DGS; from pass 3 the
		/// previous result becomes the start and is written back to the caller through ref.
		/// </summary>
		private bool IsConvergedByRHOF(double pressure, int j, double D0S, double temperature0, double TOLERD, ref double DGS, out double density0)
		{
			double pressure0 = pressure;
			if (j > 2)
			{
				DGS = D0S;
			}

			density0 = RHOF(pressure0, DGS, temperature0, NPH);
			if (Math.Abs(density0 / D0S - 1) < TOLERD && j > 1)
			{
				IsConverged = true;
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// Succeeds when the residual from CalculateBisect is within TOLERP of the target pressure
		/// or the bracket ends agree within TOLERD; otherwise moves the estimate to the bracket
		/// midpoint, e.g. bounds 10 and 12 give 11.
		/// </summary>
		private bool IsConvergedByBisect(double deltaP, double pressure, double TOLERP, double DLO, double DHI, double TOLERD, ref double density0)
		{
			if (Math.Abs(deltaP / pressure) < TOLERP || Math.Abs(DLO / DHI - 1) < TOLERD)
			{
				IsConverged = true;
				return true;
			}
			density0 = Calculator.Mean2(DLO, DHI);
			return false;
		}

		/// <summary>
		/// Moves the lower bound to density0 when its pvtf pressure is below target, the upper
		/// bound otherwise, which keeps a valid bracket only while pressure rises with density
		/// between the bounds.
		/// </summary>
		private bool CalculateBisect(double density0, double temperature0, double pressure, out double deltaP, ref double DLO, ref double DHI)
		{
			double p;
			double c;
			double d;
			double e;

			pvtf(out p, density0, temperature0, out c, out d, out e);
			deltaP = p - pressure;
			if (Calculator.EqualsD(deltaP, 0))
			{
				IsConverged = true;
				return true;
			}

			if (deltaP < 0)
			{
				DLO = density0;
			}
			else
			{
				DHI = density0;
			}

			return false;
		}

		/// <summary>
		/// Scales rho linearly by the constant and by MW; rho 1 with MW 16 gives about 0.9988.
		/// </summary>
		public double ConvertDensity(double rho, double MW)
		{
			return (0.06242782750525985 * rho) * MW;
		}        

		/// <summary>
		/// Below tCritical the Newton start comes from saturation data via Ll0; otherwise it is
		/// 2·dCritical, or the ideal-gas p/(R·T) when pressure is below pCritical. The caller's
		/// guess density0 is used only when NPH is 0, which Calculate never passes.
		/// </summary>
		private double RHOF(double pressure0, double density0, double temperature0, int NPH)
		{
			bool SAT = false;
			double LPH = NPH;
			double pSat = 0;
			double dSatLiquid = 0;
			double dSatVapor = 0;
			double density = density0;
			if (NPH != 0)
			{
				if (temperature0 < tCritical)
				{
					return Ll0(pressure0, temperature0, LPH);
				}

				density = 2*dCritical;
				if (pressure0 < pCritical)
				{
					density = pressure0/(gasConstant*temperature0);
				}
			}
			// SAT is false and the saturation arguments are zero on this path.
			return LoopL30(pressure0, temperature0, SAT, dSatLiquid, dSatVapor, LPH, density, pSat);
		}

		private double Ll0(double pressure0, double temperature0, double LPH)
		{
			double pSat;
			double dSatLiquid;
			double dSatVapor;
			bool SAT = true;
			satf(ref temperature0, out pSat, out dSatLiquid, out dSatVapor);
			// L12 picks the first Newton start from the saturated values and LPH.
			double density = L12(dSatVapor, LPH, dSatLiquid, pressure0, pSat);
			return LoopL30(pressure0, temperature0, SAT, dSatVapor, dSatLiquid, LPH, density, pSat);
		}

		private double LoopL30(double pressure0, double temperature0, bool SAT, double dSatVapor, double dSatLiquid, double LPH, double density, double pSat)
		{			
			// When L30 fails, LPH may have been set to 0 by L120, so L12 picks a new start and the
			// loop retries once. Later retries would repeat the same start, so the last estimate is kept.
			bool retried = false;
			while (!L30(pressure0, temperature0, SAT, dSatVapor, dSatLiquid, ref LPH, ref density) && !retried)
			{
				retried = true;
				density = L12(dSatVapor, LPH, dSatLiquid, pressure0, pSat);
			}
			return density;
		}

		/// <summary>
		/// LPH 1, or LPH below 1 with the target at or above pSat, starts from (2·dSatLiquid +
		/// triplePointD)/3, e.g. 10 and 13 give 11; every other case starts at dSatVapor.
		/// </summary>
		private double L12(double dSatVapor, double LPH, double dSatLiquid, double pressure0, double pSat)
		{
			double density = dSatVapor;
			if (Calculator.EqualsD(LPH - 1, 0) || ((LPH - 1 < 0) && Calculator.MoreOrEqualD(pressure0, pSat)))
			{
				density = (2*dSatLiquid + triplePointD)/3;
			}
			return density;
		}

		/// <summary>
		/// Newton iteration for at most 20 steps using c as the slope of pressure against density,
		/// recording a bracket that starts at [0, 1.25·triplePointD]. It gives up when c falls
		/// under 0.001, when the target is non-positive and LPH is not 1, or when a step leaves [0,
		/// dMax]; L120 then tries bisection, and density1 keeps the start for L130.
		/// </summary>
		private bool L30(double pressure0, double temperature0, bool SAT, double dSatVapor, double dSatLiquid, ref double LPH, ref double density)  
		{
			double DLO = 0;
			double DHI = 1.25*triplePointD;
			double density1 = density;
			double dMax = DHI;
			double pressure = 0;
			double deltaP = 0;
			double c;
			double d;
			double e;
			for (int j = 1; j <= 20; j++)
			{
				pvtf(out pressure, density, temperature0, out c, out d, out e);
				if (c < 0.001 || (!Calculator.EqualsD(LPH, 1) && Calculator.LessOrEqualD(pressure0, 0)))
				{
					break;
				}
				deltaP = pressure0 - pressure;
				double denom = deltaP/c;
				if (Calculator.EqualsD(deltaP, 0))
				{
					return true;
				}
				if (deltaP < 0)
				{
					DHI = density;
				}
				else
				{
					DLO = density;
				}
				double d1 = density + denom;
				if (d1 < 0 || d1 > dMax)
				{
					break;
				}
				density = d1;
				// Both the relative residual and the relative step must be within 1e-7; the second
				// test swaps the relative residual for the absolute RHOF_TLOWP bound.
				if (Calculator.LessOrEqualD(Math.Abs(deltaP/pressure), RHOF_TOLERD) &&
					Calculator.LessOrEqualD(Math.Abs(denom/density), RHOF_TOLERD))
				{
					return true;
				}
				if (Calculator.LessOrEqualD(Math.Abs(deltaP), RHOF_TLOWP) &&
					Calculator.LessOrEqualD(Math.Abs(denom/density), RHOF_TOLERD))
				{
					return true;
				}
			}
			// L120 may overwrite density with a bisection midpoint even when it returns false, and
			// LoopL30 then returns that value.
			if (L120(pressure0, temperature0, DLO, DHI, pressure, deltaP, SAT, dSatVapor, density1, dSatLiquid, dMax, ref LPH, ref density))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Above tCritical it bisects the bracket found by L30. LPH is 0 only on the LoopL30 retry,
		/// so L130 runs only then; otherwise LPH is set to 0 so the retry's L12 start depends on
		/// whether the target reaches pSat.
		/// </summary>
		private bool L120(double pressure0, double temperature0, double DLO, double DHI, double pressure, double deltaP, bool SAT, double dSatVapor, double density1, double dSatLiquid, double dMax, ref double LPH, ref double density)
		{
			if (temperature0 > tCritical && L160(pressure0, temperature0, DLO, DHI, out pressure, out deltaP, out density))
			{
				return true;
			}

			if (Calculator.EqualsD(LPH, 0) && L130(pressure0, temperature0, SAT, DLO, dSatVapor, density1, dSatLiquid, DHI, dMax, out density, ref pressure, ref deltaP))
			{
				return true;
			}

			LPH = 0;
			return false;
		}

		// L130
		private bool L130(double pressure0, double temperature0, bool SAT, double DLO, double dSatVapor, double density1, double dSatLiquid, double DHI, double dMax, out double density, ref double pressure, ref double deltaP)
		{
			// Bisects below dSatVapor first when SAT is false or the start density1 was below
			// dCritical; then moves DLO to dSatLiquid, widens DHI to dMax if the L30 bracket
			// stayed at or below dSatLiquid, and tries L140 and finally [dSatLiquid, DHI].
			if (!SAT && L140(pressure0, temperature0, DLO, dSatVapor, out density))
			{
				return true;
			}

			if (density1 < dCritical && L140(pressure0, temperature0, DLO, dSatVapor, out density))
			{
				return true;
			}
			
			DLO = dSatLiquid;
			if (Calculator.LessOrEqualD(DHI, dSatLiquid))
			{
				DHI = dMax;
			}

			if (L140(pressure0, temperature0, DLO, dSatVapor, out density))
			{
				return true;
			}

			if (L160(pressure0, temperature0, DLO, DHI, out pressure, out deltaP, out density))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Bisects [DLO, dSatVapor], resetting DLO to 0 when it is not below dSatVapor so the
		/// bracket stays ordered; DLO 5 with dSatVapor 3 becomes [0, 3].
		/// </summary>
		private bool L140(double pressure0, double temperature0, double DLO, double dSatVapor, out double density)
		{
			if (Calculator.MoreOrEqualD(DLO, dSatVapor))
			{
				DLO = 0;
			}

			double DHI = dSatVapor;
			double p;
			double deltaP;
			if (L160(pressure0, temperature0, DLO, DHI, out p, out deltaP, out density))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Expects pressure to rise with density between DLO and DHI. Succeeds once the relative
		/// pressure error is within RHOF_TOLERB and fails when the bracket ends agree within
		/// RHOF_TOLERD, leaving density at the last midpoint. The body runs at least once even on a
		/// collapsed bracket.
		/// </summary>
		private bool L160(double pressure0, double temperature0, double DLO, double DHI, out double pressure, out double deltaP, out double density)
		{
			do
			{
				density = Calculator.Mean2(DLO, DHI);
				double c;
				double d;
				double e;
				pvtf(out pressure, density, temperature0, out c, out d, out e);
				deltaP = pressure - pressure0;
				if (Calculator.LessOrEqualD(Math.Abs(deltaP/pressure), RHOF_TOLERB))
				{
					return true;
				}				
				if (deltaP < 0)
				{
					DLO = density;
				}
				else
				{
					DHI = density;
				}
			} while (Math.Abs(DLO/DHI - 1) > RHOF_TOLERD);

			return false;
		}

		/// <summary>
		/// NPH is 1 only when pressure is at or above pCritical and temperature is below tCritical;
		/// every other case, including the supercritical one, gives 2.
		/// </summary>
		private void SetNPH(double pBar, double tK)
		{
			if (Calculator.MoreOrEqualD(pBar, pCritical) && tK < tCritical)
			{
				NPH = 1;
				return;
			}
			NPH = 2;
		}

		/// <summary>
		/// Returns CalcPropForTHERMF divided by density·gasConstant·temperature; P[1, 1] is
		/// gasConstant·temperature, so that term alone contributes exactly 1 to the result.
		/// </summary>
		private double THERMF(double temperature, double density)
		{
			var P = new double[16,7];
			// N[1..6] are the factorials 0! to 5!, weighting rows 10-15 below.
			var N = new double[7]{0, 1, 1, 2, 6, 24, 120};
			InitializePArrayForTHERMF(P, temperature, gasConstant);

		    for (int j = 2; j <= 15; j++)
		    {
		        P[j, 4] = P[j, 1] - temperature*P[j, 2];
		        P[j, 6] = -P[j, 2];
		        P[j, 5] = -P[j, 3];
		    }

		    double sum1 = 0;
		    double sum2 = 0;
		    for (int j1 = 4; j1 <= 6; j1++)
		    {
		        for (int l = 2; l <= 9; l++)
		        {
		            P[l, j1] = P[l, j1]/(l - 1);
		        }

		        for (int l1 = 10; l1 <= 15; l1++)
		        {
		            sum1 = 1;
		            sum2 = 0;
		            // Replaces row l1 by a factorial-weighted sum over it and the later rows,
		            // damped by powers of 1/gamma; row 15 stays as it is and row 14 becomes P14 +
		            // 5·P15/gamma.
		            for (int i3 = l1; i3 <= 15; i3++)
		            {
		                sum2 += sum1*N[i3 - 9]*P[i3, j1];
		                sum1 /= gamma;
		            }                    
		            P[l1, j1] = sum2/N[l1 - 9];
		        }
		    }
		    return CalcPropForTHERMF(density, P)/(density*gasConstant*temperature);
		}

		/// <summary>
		/// Column k sums rows 1-9 as a polynomial in density (Horner, row 9 first) plus
		/// density²·exp(-gamma·density²) times a polynomial in density² from rows 10-15; columns
		/// 1-3 are then multiplied by density and only column 1 is returned, row 1 alone giving
		/// density·gasConstant·temperature.
		/// </summary>
		private double CalcPropForTHERMF(double density, double[,] P)
		{
			double z = density*density;
			double gammaDenSq = Math.Exp(-gamma*z);
			double consDivider2 = -1/(2*gamma);
			var p = new double[7];
            var q = new double[7];
            var r = new double[7];
            var s = new double[7];

			for (int k = 1; k <= 6; k++)
			{
				for (int j = 1; j <= 9; j++)
				{
					p[k] = p[k]*density + P[10 - j, k];
					s[k] = s[k]*density + p[k];
				}
				for (int l1 = 10; l1 <= 15; l1++)
				{
					q[k] = q[k]*z + P[25 - l1, k];
					r[k] = r[k]*z + q[k];
				}
				q[k] = q[k]*gammaDenSq;
			}

			for (int i = 1; i <= 3; i++)
			{
				p[i] = density*(p[i] + z*q[i]);
			}
			for (int l = 4; l <= 6; l++)
			{
				p[l] = p[l] + (q[l] - P[10, l])*consDivider2;
			}

			return p[1];
		}

		/// <summary>
		/// Column 1 holds temperature terms built from A[1..32], column 2 their first temperature
		/// derivative and column 3 the second; row 2 is A1·T + A2·√T + A3 + A4/T + A5/T², whose
		/// derivative A1 + A2/(2√T) − A4/T² − 2·A5/T³ equals P[2, 2]. z is 1/T and n2, n4, n6, n20
		/// are −2/T, 2/T³, 6/T⁴ and 20/T⁶.
		/// </summary>
		private void InitializePArrayForTHERMF(double[,] P, double temperature, double gasConstant)
		{
			double k = Math.Sqrt(temperature);
			double z = 1/temperature;
			double z2 = z*z;
			double z4 = z2*z2;
			double n2 = -2*z;
			double n4 = -n2*z2;
			double n20 = 20*z4*z2;
			double n6 = 6*z4;

			P[1, 1] = gasConstant*temperature;
			P[2, 1] = A[1]*temperature + A[2]*k + A[3] + A[4]*z + A[5]*z2;
			P[3, 1] = A[6]*temperature + A[7] + A[8]*z + A[9]*z2;
			P[4, 1] = A[10]*temperature + A[11] + A[12]*z;
			P[5, 1] = A[13];
			P[6, 1] = A[14]*z + A[15]*z2;
			P[7, 1] = A[16]*z;
			P[8, 1] = A[17]*z + A[18]*z2;
			P[9, 1] = A[19]*z2;
			P[10, 1] = z2*(A[20] + A[21]*z);
			P[11, 1] = z2*(A[22] + A[23]*z2);
			P[12, 1] = z2*(A[24] + A[25]*z);
			P[13, 1] = z2*(A[26] + A[27]*z2);
			P[14, 1] = z2*(A[28] + A[29]*z);
			P[15, 1] = z2*(A[30] + z*(A[31] + z*A[32]));

			P[1, 2] = gasConstant;
			P[2, 2] = A[1] + 0.5*A[2]/k - z2*(A[4] - n2*A[5]);
			P[3, 2] = A[6] - z2*(A[8] - n2*A[9]);
			P[4, 2] = A[10] - A[12]*z2;
			P[5, 2] = 0;
			P[6, 2] = -z2*(A[14] - n2*A[15]);
			P[7, 2] = -A[16]*z2;
			P[8, 2] = -z2*(A[17] - n2*A[18]);
			P[9, 2] = n2*P[9, 1];
			P[10, 2] = n2*P[10, 1] - z4*A[21];
			P[11, 2] = n2*(P[11, 1] + z4*A[23]);
			P[12, 2] = n2*P[12, 1] - z4*A[25];
			P[13, 2] = n2*(P[13, 1] + z4*A[27]);
			P[14, 2] = n2*P[14, 1] - z4*A[29];
			P[15, 2] = n2*(P[15, 1] + z4*A[32]) - z4*A[31];

			P[1, 3] = 0;
			P[2, 3] = -0.25*A[2]*z/k + n4*A[4] + n6*A[5];
			P[3, 3] = n4*A[8] + n6*A[9];
			P[4, 3] = n4*A[12];
			P[5, 3] = 0;
			P[6, 3] = n4*A[14] + n6*A[15];
			P[7, 3] = n4*A[16];
			P[8, 3] = n4*A[17] + n6*A[18];
			P[9, 3] = n6*A[19];
			P[10, 3] = n6*(A[20] - n2*A[21]);
			P[11, 3] = n6*A[22] + n20*A[23];
			P[12, 3] = n6*(A[24] - n2*A[25]);
			P[13, 3] = n6*A[26] + n20*A[27];
			P[14, 3] = n6*(A[28] - n2*A[29]);
			P[15, 3] = n6*(A[30] - n2*A[31]) + n20*A[32];
		}
	}
}
