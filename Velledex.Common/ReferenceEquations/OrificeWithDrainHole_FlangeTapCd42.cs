using System;

namespace Velledex.Common.ReferenceEquations
{
	/// <summary>
	/// Represents a Orifice With a Single Drain Hole with Flange Taps. RC-42 Calculations.
	/// </summary>
	public class OrificeWithDrainHole_FlangeTapCd42 : ReferenceEquation
	{
		#region Fields

		double pipeD;
		double drainHoleDiameter;
		double reynolds;
		double orificeDiameter;
		double beta;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="OrificeWithDrainHole_FlangeTapCd42"/> class.
		/// </summary>
		/// <param name="fluid">The fluid.</param>
		/// <param name="pe">The pe.</param>
		public OrificeWithDrainHole_FlangeTapCd42(FluidParams fluid, PrimaryElementParams pe)
			: base(fluid, pe)
		{
			orificeDiameter = pe.elementD;
			pipeD = pe.pipeD;
			reynolds = pe.reynolds;
			drainHoleDiameter = pe.drainHoleDiameter;
			beta = pe.beta;
		}


		#region ReferenceEquation Members

		/// <summary>
		/// Calculates this instance using current parameters.
		/// </summary>
		public override void Calculate()
		{
			double cd, reD, lpipe;

			// The drain hole is folded into an effective bore d*(1 + 0.55*(h/d)^2) and then
			// divided by the pipe diameter, so m here acts as the effective beta ratio used
			// throughout the Cd equation.
			double m = drainHoleDiameter / orificeDiameter;
			m = orificeDiameter * (1.0 + 0.55 * m * m) / pipeD;
			reD = Math.Pow((19000.0 * m / reynolds), 0.8);
			// With pipeD = 4, m = 0.5 gives lpipe = 2 / (0.5 * 4) = 1.0; a pipeD of zero or m of 1
			// makes this divide by zero.
			lpipe = 2 / ((1 - m) * pipeD);
			cd = 0.5961 + 0.0261 * m * m - 0.216 * Math.Pow(m, 8) + 0.000521 * Math.Pow(1000000 * m / reynolds, 0.7) + (0.0188 + 0.0063 * reD) * Math.Pow(m, 3.5) * Math.Pow(1000000.0 / reynolds, 0.3) + (0.043 + 0.08 * Math.Pow(Math.E, (-10.0 / pipeD)) - 0.123 * Math.Pow(Math.E, (-7.0 / pipeD))) * (1 - 0.11 * reD) * (Math.Pow(m, 4) / (1 - Math.Pow(m, 4))) - 0.031 * (lpipe - 0.8 * Math.Pow(lpipe, 1.1)) * Math.Pow(m, 1.3);

			// The small-line correction is added only below a pipe diameter of 2.8 and grows
			// linearly as the diameter shrinks.
			if (pipeD < 2.8)
			{
				cd = cd + 0.011 * (0.75 - m) * (2.8 - pipeD);
			}

			result = cd;
		}

		/// <summary>
		/// Calculates the beta with Tnom.
		/// </summary>
		/// <param name="t">The temperature.</param>
		/// <returns>The calculated beta.</returns>
		public double CalculateBetaWithTnom(double t)
		{
			double perd;
			double peld;
			double pepipeD;
			double peholeD;
			double perdTnom;

			perd = CalcThermalExpansion(t, pe.elementAlpha, pe.elementTRef);
			perdTnom = CalcThermalExpansion(fluid.tnom, pe.elementAlpha,
				   pe.elementTRef);
			peld = (pe.elementD / perd) * perdTnom;
			pepipeD = pe.pipeD / CalcThermalExpansion(t,
					pe.pipeAlpha, pe.pipeTRef);
			peholeD = (pe.drainHoleDiameter / perd) * perdTnom;
			pepipeD = pepipeD * CalcThermalExpansion(fluid.tnom,
					pe.pipeAlpha, pe.pipeTRef);
			// Both the bore and the hole are rescaled from the fluid temperature to tnom before
			// the effective ratio is formed, so the returned value is a beta at tnom.
			double m = peld * (1.0 + 0.55 * (Math.Pow((peholeD / peld), 2.0)));
			return m / pepipeD;
		}

		/// <summary>
		/// Calculates this instance with a specified reynolds number.
		/// </summary>
		/// <param name="reynoldsNumber">The reynolds number.</param>
		/// <returns>The result.</returns>
		public override double Calculate(double reynoldsNumber)
		{
			double m;
			double Rem;

			m = drainHoleDiameter / orificeDiameter;
			m = orificeDiameter * (1.0 + 0.55 * m * m) / pipeD;
			// The Reynolds floor rises with the square of m; for m = 0.5 and pipeD = 4 it is 4318
			// * 0.25 * 4 = 4318.
			Rem = 4318.0 * m * m * pipeD;
			reynolds = reynoldsNumber;
			// Clamping writes back to pe.reynolds as well, so callers that read pe after the call
			// see the clamped value.
			if (reynolds < 4000)
			{
				reynolds = 4000;
				pe.reynolds = 4000;
			}

			if (reynolds < Rem)
			{
				reynolds = Rem;
				pe.reynolds = Rem;
			}

			Calculate();
			return result;
		}

		/// <summary>
		/// Calculates this instance with a specified reynolds number.
		/// </summary>
		/// <param name="reynoldsNumber">The reynolds number.</param>
		/// <param name="temperature">The temperature.</param>
		/// <returns>The result.</returns>
		public override double Calculate(double reynoldsNumber, double temperature)
		{
			double m;
			double Rem;

			double restoreBeta;

			m = drainHoleDiameter / orificeDiameter;
			m = orificeDiameter * (1.0 + 0.55 * m * m) / pipeD;
			Rem = 4318.0 * m * m * pipeD;
			reynolds = reynoldsNumber;

			// The thermally corrected beta is computed but beta is restored before Calculate runs,
			// and Calculate uses m, not beta.
			restoreBeta = beta;
			beta = CalculateBetaWithTnom(temperature);

			if (reynolds < 4000)
			{
				reynolds = 4000;
				pe.reynolds = 4000;
			}

			if (reynolds < Rem)
			{
				reynolds = Rem;
				pe.reynolds = Rem;
			}

			beta = restoreBeta;
			Calculate();
			return result;
		}

		#endregion
	}
}
