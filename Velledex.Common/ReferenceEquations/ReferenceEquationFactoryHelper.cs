/*
 * Builds a reference equation by name through a new factory, wrapping argument and type-load
 * failures in ReferenceEquationException.
 */
using System;

namespace Velledex.Common.ReferenceEquations {

	public static class ReferenceEquationFactoryHelper {
		public static ReferenceEquation Create(FluidParams fluid, PrimaryElementParams pe, string refEqName) {
			try {
				var f = new ReferenceEquationFactory();
				return f.Create(refEqName, fluid, pe);
			} catch (ArgumentException ex) {
				throw new ReferenceEquationException("Reference equation could not be found.", ex);
			} catch (TypeLoadException ex) {
				// Only this message includes the requested name; other exception types propagate
				// unwrapped.
				throw new ReferenceEquationException("Reference equation could not be found. " + "Argument is '" + refEqName + "'", ex);
			}
		}
	}
}
