/*
 * Base for reference equations: keeps the fluid and primary-element parameters, exposes result,
 * and supplies unit conversions, math wrappers and thermal-expansion helpers. Subclasses override
 * Calculate() and whichever one- or two-argument overloads they support; the rest throw
 * NotImplementedException.
 */
using Velledex.Common.Calc;
using System;

namespace Velledex.Common.ReferenceEquations {
	public abstract class ReferenceEquation : ICalculable {
		protected FluidParams fluid;
		protected PrimaryElementParams pe;
		public double result;

		protected ReferenceEquation(FluidParams fluid, PrimaryElementParams pe) {
			this.fluid = fluid;
			this.pe = pe;
		}

		public virtual double Calculate(double x) { throw new NotImplementedException("The child class should overrite this method to use it."); }
		public virtual double Calculate(double x1, double x2) { throw new NotImplementedException("The child class should overrite this method to use it."); }

		/// <summary>
		/// Linear expansion with one constant coefficient.
		/// </summary>
		protected double CalcThermalExpansion(double t, double alpha, double tref) {
			return 1 + alpha * (t - tref);
		}
		
		/// <summary>
		/// Evaluates the coefficient at t from its coefficient array, then applies linear
		/// expansion.
		/// </summary>
		public double CalcThermalExpansion(double t, double[] coeffs, double tref) {
			return 1 + CalcAlpha(t, coeffs) * (t - tref);
		}
		
		/// <summary>
		/// Builds a new ThermalExpansionCoefficient on every call.
		/// </summary>
		protected double CalcAlpha(double t, double[] coeffs) {
			return new ThermalExpansionCoefficient(coeffs).Calculate(t);
		}
		
		/// <summary>
		/// True only when GostData exists and at least one of Ra, rh, ty is nonzero.
		/// </summary>
		public bool IsItGost() {
			return pe.GostData != null && (pe.GostData.Ra != 0 || pe.GostData.rh != 0 || pe.GostData.ty != 0);
		}

		/// <summary>
		/// Example: 32 °F gives 491.67 / 1.8 = 273.15 K.
		/// </summary>
		protected double ConvertFahrenheitToKelvin(double tF) { return (tF + 459.67) / 1.8; }

		protected double ConvertKelvinToFahrenheit(double tK) {	return (tK * 1.8) - 459.67; }
		
		/// <summary>
		/// Multiplies by inches per meter, 1 / 0.0254.
		/// </summary>
		public double ConvertMetersToInches(double m) { return m * 39.370078740157474; }

		public double ConvertInchesToMeters(double i) {	return i / 39.370078740157474; }
		
		public double Lg(double v) { return System.Math.Log10(v); }
		
		public double Pow(double x, double y) { return System.Math.Pow(x, y); }

		public double Exp(double x) { return System.Math.Exp(x); }
		
		public virtual void Calculate() {
			throw new NotImplementedException("The child class should overrite this method to use it.");
		}

	}
}
