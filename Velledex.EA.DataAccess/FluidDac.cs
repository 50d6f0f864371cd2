/*
 * Builds a fully populated Fluid entity from an XML flow repository and checks whether a fluid ID
 * has a property record there. GetFluidById first validates its inputs, resets the caller's Fluid,
 * seeds default fit sizes and finds the fluid element by phase and ID. It then picks reference
 * pressure and temperature from category, phase and unit standard, and reads the category's
 * equation names, the fluid's physical constants and its coefficient sets. Fit-size overrides are
 * applied next, category-level before fluid-level. Air, natural gas IDs and NIST14 fluids get
 * extra data at the end. Every number is parsed with the supplied CultureInfo, and kelvin, pascal
 * and bar attributes are converted with Units.Convert into the Fahrenheit and psi units named in
 * each call.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Globalization;
using Velledex.EA.Entities;
using Velledex.Common.Calc;
using System.Text;

namespace Velledex.EA.DataAccess
{
	/// <summary>
	/// Holds no fields, so the same instance can serve any number of loads; all state lives in the
	/// Fluid passed in and the XmlDocument read from.
	/// </summary>
	public class FluidDac
	{
		/// <summary>
		///  Returns an EA fluid object with all of its properties set based on the data
		///  from FlowRepository .
		/// </summary>
		/// <param name="retFluid"></param>
		/// <param name="phase"></param>
		/// <param name="categoryId"></param>
		/// <param name="fluidId"></param>
		/// <param name="flowDoc"></param>
		/// <param name="info"></param>
		/// <returns></returns>
		public Fluid GetFluidById(Fluid retFluid, string phase, int categoryId, int fluidId,
			XmlDocument flowDoc, CultureInfo info)
		{
			// The phase becomes part of the XPath key below, so a null or empty phase is rejected
			// before any lookup is made.
			if (string.IsNullOrEmpty(phase))
			{
				throw new EAException(string.Format("Incorrect phase has been specified for fluid with catid={0} and id={1}.",
					categoryId, fluidId));
			}
			// IDs must be positive: zero and negative values throw here, while CheckFluidId simply
			// returns false for them.
			if (fluidId <= 0)
			{
				throw new EAException(string.Format("Incorrect FluidId specified ({0}).", fluidId));
			}
			// The culture is required because every numeric attribute below is parsed with it, so
			// a repository written with '.' decimals needs a culture that reads '.' as the decimal
			// separator.
			if ((null == flowDoc) || (null == info))
			{
				throw new EAException("Flow repository and culture information were not correctly initialized.");
			}
			
			// retFluid is reused and returned as the result; ClearAll runs first and the fit
			// defaults are set after it, so ClearAll cannot overwrite them.
			retFluid.ClearAll();
			retFluid.ID = fluidId;
			// This Category is the caller's categoryId. It decides the reference pressure and
			// temperature below before it is replaced by the XML value.
			retFluid.Category = categoryId;			
			// These are starting fit sizes only: Density begins as a 9-degree fit over 46 points,
			// and category or fluid CFP elements read later can replace any of these values.
			retFluid.Viscosity.PolynomialParam.Cheb1D.Degree = 5;
			retFluid.Viscosity.PolynomialParam.Cheb1D.Points = 46;
			retFluid.Density.PolynomialParam.Cheb1D.Degree = 9;
			retFluid.Density.PolynomialParam.Cheb1D.Points = 46;
			retFluid.Compressibility.PolynomialParam.Cheb2D.PressurePoints = 9;
			retFluid.Compressibility.PolynomialParam.Cheb2D.TemperaturePoints = 7;
			retFluid.Enthalpy.PolynomialParam.Cheb2D.PressurePoints = 5;
			retFluid.Enthalpy.PolynomialParam.Cheb2D.TemperaturePoints = 5;
			retFluid.Enthalpy.PolynomialParam.Cheb2D.PressurePointsOver = 0;
			retFluid.Enthalpy.PolynomialParam.Cheb2D.TemperaturePointsOver = 0;
			// Matches a Fluid with the given Id at any depth under the FluidPhase of the given
			// Name, so phase and ID together pick the node and the category plays no part. For
			// example, phase "GAS" and id 16 selects a Fluid Id='16' anywhere below FluidPhase
			// Name='GAS'.
			XmlNode fluidNode = flowDoc.SelectSingleNode(string.Format("/FlowRepository/" +
					   "Fluids/FluidTree/FluidPhase[@Name='{1}']//Fluid[@Id='{0}']", fluidId, phase));

			if (null == fluidNode)
			{
				// The exception carries the ID, category and phase separately as well as in the
				// message, so callers can react to a missing fluid without parsing text.
				throw new FluidNotFoundException(
					string.Format("EA was unable to find a fluid based on phase and ID (excluding category).\n" +
					"A fluid with phase={0} and id={1} might be missing.", phase, fluidId),
					fluidId, categoryId, phase);
			}

			// Find phase of the fluid (warning - fluid IDs are not unique up to phase)
			XmlNode tempNode = fluidNode.ParentNode;
			// The '//' step in the query guarantees a FluidPhase ancestor exists, so this upward
			// walk always stops on it however deeply the Fluid is nested.
			while (!tempNode.Name.Equals("FluidPhase"))
				tempNode = tempNode.ParentNode;

			// The query's predicate already required this Name attribute to equal the phase
			// argument, so Phase ends up equal to the requested phase.
			retFluid.Phase = tempNode.Attributes["Name"].Value;
			if (retFluid.Phase == null || retFluid.Phase.Length <= 0)
			{
				throw new EAException("Fluid phase must be set!");
			}

			// For now, we assume that the fluid temperature and pressure reference levels are set here
			if (FluidCategory.IsNaturalGas(retFluid.Category))
			{
				// Both SI constants are converted to psi, so every branch stores psi. Since
				// 101.325 kPa is about 14.696 psi and 101.56 kPa about 14.73 psi, SI and US runs
				// get nearly the same value, each starting from its own standard's round number.
				if (Units.GetCurrentStandard() == "SI")
				{
					// Either 101.325 kPa or 101.56 kPa in SI, depending on the category
					if ((retFluid.Category == 4) ||
						(retFluid.Category == 5))
					{
						retFluid.SystemReferencePressure = Units.Convert(Units.PressureKPa, Units.PressurePsi, 101.325);
					}
					else
					{
						retFluid.SystemReferencePressure = Units.Convert(Units.PressureKPa, Units.PressurePsi, 101.56);
					}
				}
				else
				{
					// Either 14.696 psi or 14.73 psi in US, depending on the category
					if ((retFluid.Category == 4) ||
						(retFluid.Category == 5))
					{
						// The US values are stored without conversion, which shows that
						// SystemReferencePressure is held in psi.
						retFluid.SystemReferencePressure = 14.696;
					}
					else
					{
						retFluid.SystemReferencePressure = 14.73;
					}
				}
			}
			else
			{
				// Fluids outside the natural gas categories always use standard atmosphere,
				// 101.325 kPa in SI or 14.696 psi in US.
				if (Units.GetCurrentStandard() == "SI")
					retFluid.SystemReferencePressure = Units.Convert(Units.PressureKPa, Units.PressurePsi, 101.325);
				else
					retFluid.SystemReferencePressure = 14.696;
			}
			// Non-natural-gas fluids in the GAS phase, and ID 16 whatever its phase, get 60 when
			// the current temperature unit has the same US short name as the internal unit, and 32
			// otherwise.
			if (((retFluid.Phase == "GAS") || (retFluid.ID == 16)) && (!FluidCategory.IsNaturalGas(retFluid.Category)))	// gas phase
			{
				if (Units.GetCurrentUnit("Temperature").USShortName == Units.GetInternalUnit("Temperature").USShortName)
					retFluid.SystemReferenceTemperature = 60;
				else
					retFluid.SystemReferenceTemperature = 32;
			}
			else if (FluidCategory.IsNaturalGas(retFluid.Category))
			{
				// Setting reference temperature (US/Real) here
				if (Units.GetCurrentUnit("Temperature").USShortName == Units.GetInternalUnit("Temperature").USShortName)
				{
					// For natural gas the unit test does not change the outcome: categories 4 and
					// 5 get 32 and every other natural gas category gets 60 in both branches.
					if ((retFluid.Category == 4) ||
						(retFluid.Category == 5))
					{
						retFluid.SystemReferenceTemperature = 32;
					}
					else
					{
						retFluid.SystemReferenceTemperature = 60;
					}
				}
				else
				{
					if ((retFluid.Category == 4) ||
						(retFluid.Category == 5))
					{
						retFluid.SystemReferenceTemperature = 32;
					}
					else
					{
						retFluid.SystemReferenceTemperature = 60;
					}
				}
			}
			else if (retFluid.Phase == "LIQUID" || retFluid.ID == 33)
			{
				// Liquids and ID 33 get 68, the same value as the final fallback for any other
				// phase.
				retFluid.SystemReferenceTemperature = 68;
			}
			else
			{
				retFluid.SystemReferenceTemperature = 68;
			}

			// The display name comes from the Fluid element found by phase and ID.
			retFluid.Name = fluidNode.Attributes["Name"].Value;
			// From here on Category holds the repository's value, and both category lookups below
			// use it. The reference values above were chosen from the caller's categoryId.
			retFluid.Category = int.Parse(fluidNode.Attributes["Category"].Value);

			retFluid.Name = fluidNode.Attributes["Name"].Value;

			// The whole document is serialised and re-parsed into an XPathDocument for the
			// navigator queries below. Whitespace is preserved, and XmlResolver is null so no
			// external resources are fetched during the re-parse.
			StringReader buffer = new StringReader(flowDoc.OuterXml);
			XmlTextReader textReader = new XmlTextReader(buffer);
			textReader.XmlResolver = null;
			XPathDocument flowDocDoc = new XPathDocument(textReader, XmlSpace.Preserve);
			XPathNavigator flowDocNav = flowDocDoc.CreateNavigator();
			string fluidCategoryPath = string.Format("/FlowRepository/" +
						   "Fluids/FluidCategories/FluidCategory[@Id='{0}']", retFluid.Category);

			// Only the first FluidCategory with this Id is examined.
			XPathNodeIterator fluidCategory = flowDocNav.Select(fluidCategoryPath);
			
			fluidCategory.MoveNext();
			
			// Walks the category's child elements looking for Equations and copies each known
			// child's EquationName attribute onto the matching Fluid property.
			if (fluidCategory.Current.HasChildren)
			{
				XPathNodeIterator equations = fluidCategory.Current.SelectChildren(XPathNodeType.Element);
				while (equations.MoveNext())
				{
					if (equations.Current.Name == "Equations" && equations.Current.HasChildren)
					{
						XPathNodeIterator equationNames = equations.Current.SelectChildren(XPathNodeType.Element);
						while (equationNames.MoveNext())
						{
							// If a name appears more than once among the Equations children, the
							// last one read wins, because each match simply assigns.
							if (equationNames.Current.Name == "Density" && equationNames.Current.HasAttributes)
							{
								retFluid.Density.EquationName = equationNames.Current.GetAttribute("EquationName", equationNames.Current.NamespaceURI);
							}
							if (equationNames.Current.Name == "Compressibility" && equationNames.Current.HasAttributes)
							{
								retFluid.Compressibility.EquationName = equationNames.Current.GetAttribute("EquationName", equationNames.Current.NamespaceURI);
							}
							// CompressExtraRefEquation is stored as the compressibility's extra
							// equation name, not as a property of its own.
							if (equationNames.Current.Name == "CompressExtraRefEquation" && equationNames.Current.HasAttributes)
							{
								retFluid.Compressibility.ExtraEquationName = equationNames.Current.GetAttribute("EquationName", equationNames.Current.NamespaceURI);
							}
							if (equationNames.Current.Name == "Viscosity" && equationNames.Current.HasAttributes)
							{
								retFluid.Viscosity.EquationName = equationNames.Current.GetAttribute("EquationName", equationNames.Current.NamespaceURI);
							}
							// The Kappa element sets the isentropic exponent's equation name.
							if (equationNames.Current.Name == "Kappa" && equationNames.Current.HasAttributes)
							{
								retFluid.IsentropicExponent.EquationName = equationNames.Current.GetAttribute("EquationName", equationNames.Current.NamespaceURI);
							}
							if (equationNames.Current.Name == "Enthalpy" && equationNames.Current.HasAttributes)
							{
								retFluid.Enthalpy.EquationName = equationNames.Current.GetAttribute("EquationName", equationNames.Current.NamespaceURI);
							}
							if (equationNames.Current.Name == "JouleThomson" && equationNames.Current.HasAttributes)
							{
								retFluid.JouleThomson.EquationName = equationNames.Current.GetAttribute("EquationName", equationNames.Current.NamespaceURI);
							}
						}
					}

				}

			}
			
			// The property record is keyed by fluid ID only, so fluids sharing an ID across phases
			// share one record.
			string fluidPropPath = string.Format("/FlowRepository/" +
							   "Fluids/FluidProperties/FluidProperty[@Id='{0}']", fluidId);

			XPathNodeIterator fluidProp = flowDocNav.Select(fluidPropPath);
			fluidProp.MoveNext();

			string prop;
			// When no FluidProperty matched, execution goes to the else branch and returns early
			// with only the header fields and equation names set.
			if (fluidProp.Current.Name == "FluidProperty")
			{

				// From here on, XPathNavigator.GetAttribute returns an empty string for a missing
				// attribute, and double.Parse throws FormatException on an empty string. So every
				// attribute parsed with double.Parse in this block must be present.
				prop = fluidProp.Current.GetAttribute("MolecularWeight", fluidProp.Current.NamespaceURI);
				double temp2 = 0;          
				// MolecularWeight is taken only when the fluid is not 16 and the text parses;
				// otherwise this step leaves it unchanged. For air and NIST14 fluids it is
				// overwritten further down anyway.
				if (fluidId != 16 && double.TryParse(prop, NumberStyles.Any, info, out temp2))	// NED-00142930-01 - 02/21/2017
				{
					retFluid.MolecularWeight = temp2;
				}

				// Critical temperature is stored in kelvin in the repository; for example 300 K
				// becomes (300 - 273.15) * 1.8 + 32 = 80.33 °F.
				prop = fluidProp.Current.GetAttribute("CriticalTemperature", fluidProp.Current.NamespaceURI); // K
				retFluid.SystemCriticalTemperature = Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, double.Parse(prop, info));

				prop = fluidProp.Current.GetAttribute("CriticalPressure", fluidProp.Current.NamespaceURI);  // Pa
				// Pascal values go to psi; for example 101325 Pa becomes about 14.696 psi.
				retFluid.SystemCriticalPressure =  Units.Convert(Units.PressurePa, Units.PressurePsi, double.Parse(prop, info));

				prop = fluidProp.Current.GetAttribute("CriticalVolume", fluidProp.Current.NamespaceURI);  // m3/kg
				// Critical volume is stored as read, with no unit conversion.
				retFluid.SystemCriticalVolume =  double.Parse(prop, info);

				prop = fluidProp.Current.GetAttribute("MeltingPoint", fluidProp.Current.NamespaceURI);  // K
				retFluid.MeltingPoint =  Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, double.Parse(prop, info));

				prop = fluidProp.Current.GetAttribute("BoilingPoint", fluidProp.Current.NamespaceURI);  // K
				retFluid.BoilingPoint =  Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, double.Parse(prop, info));

				prop = fluidProp.Current.GetAttribute("TriplePointTemperature", fluidProp.Current.NamespaceURI); // K
				retFluid.TriplePointTemperature =  Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, double.Parse(prop, info));

				prop = fluidProp.Current.GetAttribute("TriplePointPressure", fluidProp.Current.NamespaceURI); // Pa
				retFluid.TriplePointPressure =  Units.Convert(Units.PressurePa, Units.PressurePsi, double.Parse(prop, info));

				prop = fluidProp.Current.GetAttribute("AcentricFactor", fluidProp.Current.NamespaceURI); 
				retFluid.AcentricFactor =  double.Parse(prop, info);

				prop = fluidProp.Current.GetAttribute("CriticalZ", fluidProp.Current.NamespaceURI); 
				retFluid.CriticalZ =  double.Parse(prop, info);

				prop = fluidProp.Current.GetAttribute("IsentropicExponent", fluidProp.Current.NamespaceURI); 
				// The isentropic exponent is optional: an absent attribute yields an empty string
				// and leaves the value untouched instead of throwing.
				if (prop.Length != 0)
				{
					retFluid.IsentropicExponent.Value = double.Parse(prop, info);
				}

				// One seven-slot array is reused for all six coefficient groups. Slots 0 to 4 hold
				// coefficients A to E as read, and slots 5 and 6 hold that group's minimum and
				// maximum temperature converted from kelvin to Fahrenheit. The same array instance
				// is passed to every setter and refilled after each call.
				double[] coeff = new double[7];

				// getting vapor viscosity coefficients 
				prop = fluidProp.Current.GetAttribute("VaporViscosityA", fluidProp.Current.NamespaceURI);   
				coeff[0] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("VaporViscosityB", fluidProp.Current.NamespaceURI);   
				coeff[1] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("VaporViscosityC", fluidProp.Current.NamespaceURI);   
				coeff[2] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("VaporViscosityD", fluidProp.Current.NamespaceURI);   
				coeff[3] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("VaporViscosityE", fluidProp.Current.NamespaceURI);   
				coeff[4] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("MinTVaporViscosity", fluidProp.Current.NamespaceURI);
				coeff[5] = Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, double.Parse(prop, info));
				prop = fluidProp.Current.GetAttribute("MaxTVaporViscosity", fluidProp.Current.NamespaceURI);
				coeff[6] = Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, double.Parse(prop, info));

				// Passes the vapor viscosity group; the array is then refilled for the liquid
				// viscosity group.
				retFluid.SetVaporViscosityCoeff(coeff);

				// getting liquid viscosity coefficients 
				prop = fluidProp.Current.GetAttribute("LiqViscosityA", fluidProp.Current.NamespaceURI);      
				coeff[0] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("LiqViscosityB", fluidProp.Current.NamespaceURI);    
				coeff[1] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("LiqViscosityC", fluidProp.Current.NamespaceURI);    
				coeff[2] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("LiqViscosityD", fluidProp.Current.NamespaceURI);   
				coeff[3] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("LiqViscosityE", fluidProp.Current.NamespaceURI);     
				coeff[4] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("LiqViscosityE", fluidProp.Current.NamespaceURI);  
				coeff[4] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("MinTLiqViscosity", fluidProp.Current.NamespaceURI); 
				coeff[5] = Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, double.Parse(prop, info));
				prop = fluidProp.Current.GetAttribute("MaxTLiqViscosity", fluidProp.Current.NamespaceURI);
				coeff[6] = Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, double.Parse(prop, info));

				// Hands over the liquid viscosity coefficients with their own temperature bounds.
				retFluid.SetLiquidViscosityCoeff(coeff);

				// ideal heat capacity coefficients 
				prop = fluidProp.Current.GetAttribute("IdealHeatCapA", fluidProp.Current.NamespaceURI);     
				// Ideal heat capacity uses the same A to E plus min/max temperature layout.
				coeff[0] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("IdealHeatCapB", fluidProp.Current.NamespaceURI);    
				coeff[1] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("IdealHeatCapC", fluidProp.Current.NamespaceURI);     
				coeff[2] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("IdealHeatCapD", fluidProp.Current.NamespaceURI);   
				coeff[3] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("IdealHeatCapE", fluidProp.Current.NamespaceURI);  
				coeff[4] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("MinTCpi", fluidProp.Current.NamespaceURI);
				coeff[5] = Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, double.Parse(prop, info));
				prop = fluidProp.Current.GetAttribute("MaxTCpi", fluidProp.Current.NamespaceURI); 
				coeff[6] = Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, double.Parse(prop, info));

				// The array now holds the ideal heat capacity group.
				retFluid.SetIdealHeatCapCoeff(coeff);

				// second virial coefficients
				prop = fluidProp.Current.GetAttribute("SecVirialA", fluidProp.Current.NamespaceURI);

				// Second virial coefficients follow the same layout; their temperature bounds come
				// from MinT2VirCoeff and MaxT2VirCoeff.
				coeff[0] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("SecVirialB", fluidProp.Current.NamespaceURI);
				coeff[1] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("SecVirialC", fluidProp.Current.NamespaceURI);
				coeff[2] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("SecVirialD", fluidProp.Current.NamespaceURI);
				coeff[3] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("SecVirialE", fluidProp.Current.NamespaceURI);
				coeff[4] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("MinT2VirCoeff", fluidProp.Current.NamespaceURI);
				coeff[5] = Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, double.Parse(prop, info));
				prop = fluidProp.Current.GetAttribute("MaxT2VirCoeff", fluidProp.Current.NamespaceURI);
				coeff[6] = Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, double.Parse(prop, info));

				// The array now holds the second virial group.
				retFluid.SetSecVirCoeff(coeff);

				// liquid density coefficients 
				prop = fluidProp.Current.GetAttribute("LiqDensityA", fluidProp.Current.NamespaceURI);    
				coeff[0] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("LiqDensityB", fluidProp.Current.NamespaceURI);     
				coeff[1] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("LiqDensityC", fluidProp.Current.NamespaceURI);     
				coeff[2] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("LiqDensityD", fluidProp.Current.NamespaceURI);   
				coeff[3] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("LiqDensityE", fluidProp.Current.NamespaceURI);   
				coeff[4] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("MinTLiqDensity", fluidProp.Current.NamespaceURI);
				coeff[5] = Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, double.Parse(prop, info));
				prop = fluidProp.Current.GetAttribute("MaxTLiqDensity", fluidProp.Current.NamespaceURI);  
				coeff[6] =  Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, double.Parse(prop, info));

				// The array now holds the liquid density group.
				retFluid.SetLiqDensCoeff(coeff);


				// liquid vapor pressure
				prop = fluidProp.Current.GetAttribute("LiqVaporPressureA", fluidProp.Current.NamespaceURI);  
				coeff[0] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("LiqVaporPressureB", fluidProp.Current.NamespaceURI);   
				coeff[1] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("LiqVaporPressureC", fluidProp.Current.NamespaceURI);   
				coeff[2] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("LiqVaporPressureD", fluidProp.Current.NamespaceURI);  
				coeff[3] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("LiqVaporPressureE", fluidProp.Current.NamespaceURI);   
				coeff[4] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("MinTLiqVaporPressure", fluidProp.Current.NamespaceURI);
				coeff[5] =  Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, double.Parse(prop, info));
				prop = fluidProp.Current.GetAttribute("MaxTLiqVaporPressure", fluidProp.Current.NamespaceURI);  
				coeff[6] =  Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, double.Parse(prop, info));

				// The array now holds the liquid vapor pressure group.
				retFluid.SetLiquidVaporPressureCoeff(coeff);

				// solid vapor pressure
				prop = fluidProp.Current.GetAttribute("SolidVaporPressureA", fluidProp.Current.NamespaceURI);  
				coeff[0] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("SolidVaporPressureB", fluidProp.Current.NamespaceURI);   
				coeff[1] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("SolidVaporPressureC", fluidProp.Current.NamespaceURI);   
				coeff[2] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("SolidVaporPressureD", fluidProp.Current.NamespaceURI);  
				coeff[3] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("SolidVaporPressureE", fluidProp.Current.NamespaceURI);   
				coeff[4] = double.Parse(prop, info);
				prop = fluidProp.Current.GetAttribute("MinTSolidVaporPressure", fluidProp.Current.NamespaceURI);
				coeff[5] =  Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, double.Parse(prop, info));
				prop = fluidProp.Current.GetAttribute("MaxTSolidVaporPressure", fluidProp.Current.NamespaceURI);  
				coeff[6] =  Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, double.Parse(prop, info));

				// The solid vapor pressure group is the last one loaded into the shared array.
				retFluid.SetSolidVaporPressureCoeff(coeff);

			}
			else
			{
				// This early return skips the CFP overrides, the air, natural gas and NIST14
				// handling, and the ResetFlag and ImportOrDevice settings at the end.
				return retFluid;
			}
			// Category-level fit settings are applied first, so the fluid-level CFP elements read
			// afterwards override them.
			string switchTagCatPath = string.Format("/FlowRepository/" +
					   "Fluids/FluidCategories/FluidCategory[@Id='{0}']", retFluid.Category);

			XmlNode fluidCat = flowDoc.SelectSingleNode(switchTagCatPath);
			// Each entry must be the exact name of a Fluid property, since it is resolved by
			// reflection, and that property must expose a PolynomialParam.
			string[] pd = {"Density", "Compressibility", "Viscosity", "Enthalpy", "JouleThomson"};

			if (null != fluidCat)
			{
				foreach (string s in pd)
				{
					// The element name is built from the entry, so "Viscosity" looks for a
					// ViscosityCFP child of the category.
					XmlNode cfpNode = fluidCat.SelectSingleNode(string.Format("{0}CFP", s));

					if (null != cfpNode)
					{
						XmlNode chebychev1D = cfpNode.SelectSingleNode("Chebychev1D");
						XmlNode chebychev2D = cfpNode.SelectSingleNode("Chebychev2D");
						XmlNode conventional2D = cfpNode.SelectSingleNode("Conventional2D");

						// Reflection runs only when the CFP element has at least one recognised
						// fit child.
						if ((null != chebychev1D) || (null != chebychev2D) || (null != conventional2D))
						{
							// using a bit of reflection here
							object prp = retFluid.GetType().GetProperty(s).GetValue(retFluid, null);
							// The PolynomialParam value must be a PolynomialParams, or this cast
							// throws InvalidCastException.
							PolynomialParams pp = (PolynomialParams)prp.GetType().GetProperty("PolynomialParam").GetValue(prp, null);

							if (null != chebychev1D)
							{
								// All four attributes are required: the attribute indexer returns
								// null for a missing name, and reading .Value from it throws
								// NullReferenceException.
								pp.Cheb1D.Degree = int.Parse(chebychev1D.Attributes["Degree"].Value, info);
								pp.Cheb1D.Points = int.Parse(chebychev1D.Attributes["Points"].Value, info);
								pp.Cheb1D.SecondDegree = int.Parse(chebychev1D.Attributes["SecondDegree"].Value, info);
								pp.Cheb1D.DefaultValue = int.Parse(chebychev1D.Attributes["DefaultValue"].Value, info);
							}
							if (null != chebychev2D)
							{
								// Both point counts and both 'over' counts are required for a
								// category-level Chebychev2D.
								pp.Cheb2D.PressurePoints = int.Parse(chebychev2D.Attributes["PressurePoints"].Value, info);
								pp.Cheb2D.PressurePointsOver = int.Parse(chebychev2D.Attributes["PressurePointsOver"].Value, info);
								pp.Cheb2D.TemperaturePoints = int.Parse(chebychev2D.Attributes["TemperaturePoints"].Value, info);
								pp.Cheb2D.TemperaturePointsOver = int.Parse(chebychev2D.Attributes["TemperaturePointsOver"].Value, info);
							}
							if (null != conventional2D)
							{
								// Conventional2D settings are accepted here for any of the five
								// properties, with the same four required attributes.
								pp.Conventional2D.PressurePoints = int.Parse(conventional2D.Attributes["PressurePoints"].Value, info);
								pp.Conventional2D.PressurePointsOver = int.Parse(conventional2D.Attributes["PressurePointsOver"].Value, info);
								pp.Conventional2D.TemperaturePoints = int.Parse(conventional2D.Attributes["TemperaturePoints"].Value, info);
								pp.Conventional2D.TemperaturePointsOver = int.Parse(conventional2D.Attributes["TemperaturePointsOver"].Value, info);
							}
						}
					}
				}
			}

			// Fluid-level overrides come last and therefore win. For example, Density Cheb1D
			// Degree starts at 9, becomes 7 if the category's DensityCFP says 7, and ends at 6 if
			// the fluid's DensityCFP says 6.
			if (fluidProp.Current.HasChildren)
			{
				XPathNodeIterator propertyModelParams = fluidProp.Current.SelectChildren(XPathNodeType.Element);
				while (propertyModelParams.MoveNext())
				{					
					// At fluid level, Chebychev1D reads only Degree and Points; SecondDegree and
					// DefaultValue keep whatever the category or defaults set.
					if (propertyModelParams.Current.Name == "DensityCFP" && propertyModelParams.Current.HasChildren)
					{
						XPathNodeIterator chebychev = propertyModelParams.Current.SelectChildren(XPathNodeType.Element);
						while (chebychev.MoveNext())
						{
							if (chebychev.Current.Name == "Chebychev1D")
							{
								prop = chebychev.Current.GetAttribute("Degree", chebychev.Current.NamespaceURI);
								retFluid.Density.PolynomialParam.Cheb1D.Degree = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("Points", chebychev.Current.NamespaceURI);
								retFluid.Density.PolynomialParam.Cheb1D.Points = int.Parse(prop, info);
							}
							if (chebychev.Current.Name == "Chebychev2D")
							{
								prop = chebychev.Current.GetAttribute("PressurePoints", chebychev.Current.NamespaceURI);
								retFluid.Density.PolynomialParam.Cheb2D.PressurePoints = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("TemperaturePoints", chebychev.Current.NamespaceURI);
								retFluid.Density.PolynomialParam.Cheb2D.TemperaturePoints = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("PressurePointsOver", chebychev.Current.NamespaceURI);
								retFluid.Density.PolynomialParam.Cheb2D.PressurePointsOver = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("TemperaturePointsOver", chebychev.Current.NamespaceURI);
								retFluid.Density.PolynomialParam.Cheb2D.TemperaturePointsOver = int.Parse(prop, info);
							}
						}
					}
					// Viscosity follows the same pattern, and each present attribute read here is
					// required because int.Parse throws on an empty string.
					if (propertyModelParams.Current.Name == "ViscosityCFP" && propertyModelParams.Current.HasChildren)
					{
						XPathNodeIterator chebychev = propertyModelParams.Current.SelectChildren(XPathNodeType.Element);
						while (chebychev.MoveNext())
						{
							if (chebychev.Current.Name == "Chebychev1D")
							{
								prop = chebychev.Current.GetAttribute("Degree", chebychev.Current.NamespaceURI);
								retFluid.Viscosity.PolynomialParam.Cheb1D.Degree = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("Points", chebychev.Current.NamespaceURI);
								retFluid.Viscosity.PolynomialParam.Cheb1D.Points = int.Parse(prop, info);
							}
							if (chebychev.Current.Name == "Chebychev2D")
							{
								prop = chebychev.Current.GetAttribute("PressurePoints", chebychev.Current.NamespaceURI);
								retFluid.Viscosity.PolynomialParam.Cheb2D.PressurePoints = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("TemperaturePoints", chebychev.Current.NamespaceURI);
								retFluid.Viscosity.PolynomialParam.Cheb2D.TemperaturePoints = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("PressurePointsOver", chebychev.Current.NamespaceURI);
								retFluid.Viscosity.PolynomialParam.Cheb2D.PressurePointsOver = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("TemperaturePointsOver", chebychev.Current.NamespaceURI);
								retFluid.Viscosity.PolynomialParam.Cheb2D.TemperaturePointsOver = int.Parse(prop, info);
							}
						}
					}
					// Compressibility overrides work the same way, on top of its 9 by 7 Cheb2D
					// default.
					if (propertyModelParams.Current.Name == "CompressibilityCFP" && propertyModelParams.Current.HasChildren)
					{
						XPathNodeIterator chebychev = propertyModelParams.Current.SelectChildren(XPathNodeType.Element);
						while (chebychev.MoveNext())
						{
							if (chebychev.Current.Name == "Chebychev1D")
							{
								prop = chebychev.Current.GetAttribute("Degree", chebychev.Current.NamespaceURI);
								retFluid.Compressibility.PolynomialParam.Cheb1D.Degree = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("Points", chebychev.Current.NamespaceURI);
								retFluid.Compressibility.PolynomialParam.Cheb1D.Points = int.Parse(prop, info);
							}
							if (chebychev.Current.Name == "Chebychev2D")
							{
								prop = chebychev.Current.GetAttribute("PressurePoints", chebychev.Current.NamespaceURI);
								retFluid.Compressibility.PolynomialParam.Cheb2D.PressurePoints = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("TemperaturePoints", chebychev.Current.NamespaceURI);
								retFluid.Compressibility.PolynomialParam.Cheb2D.TemperaturePoints = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("PressurePointsOver", chebychev.Current.NamespaceURI);
								retFluid.Compressibility.PolynomialParam.Cheb2D.PressurePointsOver = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("TemperaturePointsOver", chebychev.Current.NamespaceURI);
								retFluid.Compressibility.PolynomialParam.Cheb2D.TemperaturePointsOver = int.Parse(prop, info);
							}
						}
					}
					// Enthalpy overrides can replace its 5 by 5 Cheb2D default and its zero 'over'
					// counts.
					if (propertyModelParams.Current.Name == "EnthalpyCFP" && propertyModelParams.Current.HasChildren)
					{
						XPathNodeIterator chebychev = propertyModelParams.Current.SelectChildren(XPathNodeType.Element);
						while (chebychev.MoveNext())
						{
							if (chebychev.Current.Name == "Chebychev1D")
							{
								prop = chebychev.Current.GetAttribute("Degree", chebychev.Current.NamespaceURI);
								retFluid.Enthalpy.PolynomialParam.Cheb1D.Degree = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("Points", chebychev.Current.NamespaceURI);
								retFluid.Enthalpy.PolynomialParam.Cheb1D.Points = int.Parse(prop, info);
							}
							if (chebychev.Current.Name == "Chebychev2D")
							{
								prop = chebychev.Current.GetAttribute("PressurePoints", chebychev.Current.NamespaceURI);
								retFluid.Enthalpy.PolynomialParam.Cheb2D.PressurePoints = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("TemperaturePoints", chebychev.Current.NamespaceURI);
								retFluid.Enthalpy.PolynomialParam.Cheb2D.TemperaturePoints = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("PressurePointsOver", chebychev.Current.NamespaceURI);
								retFluid.Enthalpy.PolynomialParam.Cheb2D.PressurePointsOver = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("TemperaturePointsOver", chebychev.Current.NamespaceURI);
								retFluid.Enthalpy.PolynomialParam.Cheb2D.TemperaturePointsOver = int.Parse(prop, info);
							}
						}
					}
					// JouleThomson is the only property whose fluid-level CFP also accepts a
					// Conventional2D child.
					if (propertyModelParams.Current.Name == "JouleThomsonCFP" && propertyModelParams.Current.HasChildren)
					{
						XPathNodeIterator chebychev = propertyModelParams.Current.SelectChildren(XPathNodeType.Element);
						while (chebychev.MoveNext())
						{
							if (chebychev.Current.Name == "Chebychev1D")
							{
								prop = chebychev.Current.GetAttribute("Degree", chebychev.Current.NamespaceURI);
								retFluid.JouleThomson.PolynomialParam.Cheb1D.Degree = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("Points", chebychev.Current.NamespaceURI);
								retFluid.JouleThomson.PolynomialParam.Cheb1D.Points = int.Parse(prop, info);
							}
							if (chebychev.Current.Name == "Chebychev2D")
							{
								prop = chebychev.Current.GetAttribute("PressurePoints", chebychev.Current.NamespaceURI);
								retFluid.JouleThomson.PolynomialParam.Cheb2D.PressurePoints = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("TemperaturePoints", chebychev.Current.NamespaceURI);
								retFluid.JouleThomson.PolynomialParam.Cheb2D.TemperaturePoints = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("PressurePointsOver", chebychev.Current.NamespaceURI);
								retFluid.JouleThomson.PolynomialParam.Cheb2D.PressurePointsOver = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("TemperaturePointsOver", chebychev.Current.NamespaceURI);
								retFluid.JouleThomson.PolynomialParam.Cheb2D.TemperaturePointsOver = int.Parse(prop, info);
							}
							// The element is matched by its own name even though the loop variable
							// is called chebychev.
							if (chebychev.Current.Name == "Conventional2D")
							{
								prop = chebychev.Current.GetAttribute("PressurePoints", chebychev.Current.NamespaceURI);
								retFluid.JouleThomson.PolynomialParam.Conventional2D.PressurePoints = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("TemperaturePoints", chebychev.Current.NamespaceURI);
								retFluid.JouleThomson.PolynomialParam.Conventional2D.TemperaturePoints = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("PressurePointsOver", chebychev.Current.NamespaceURI);
								retFluid.JouleThomson.PolynomialParam.Conventional2D.PressurePointsOver = int.Parse(prop, info);
								prop = chebychev.Current.GetAttribute("TemperaturePointsOver", chebychev.Current.NamespaceURI);
								retFluid.JouleThomson.PolynomialParam.Conventional2D.TemperaturePointsOver = int.Parse(prop, info);
							}
						}
					}
				}
			}
			// Extra data for specific fluid IDs runs after all repository values are loaded, so it
			// can replace them.
			switch (retFluid.ID)
			{
				case 6:	// air

					if (retFluid.ID == 6)
					{
						// The path has no leading slash and is evaluated from the document node,
						// so it reaches the root FlowRepository element. Each Entry must carry
						// numeric Id and Content attributes.
						XmlNodeList airs = flowDoc.SelectNodes("FlowRepository/GeneralReference/AirComposition/Entry");
                        double tempAirWeight = 0;

						foreach (XmlNode x in airs)
						{
							Velledex.Common.Calc.CompositionData.CompositionPoint p = new Velledex.Common.Calc.CompositionData.CompositionPoint();
							p.Id = int.Parse(x.Attributes["Id"].Value, info);
							p.Content = double.Parse(x.Attributes["Content"].Value, info);
							// Ideal heating value and molar mass come from the AGA8
							// characterization parameter with the entry's Id, not from the
							// repository.
							CharacterizationParameter tempCp = retFluid.Aga8Dcm.GetCharacterizationParameterById(p.Id);
							p.IdealHeatingValue = tempCp.IdealHeatingValue;
							p.MolecularWeight = tempCp.MolarMass;
							retFluid.CompositionData.Data.Add(p);
							// Content is a percentage, so each entry adds content times molar mass
							// over 100; for example Content 21 with molar mass 32 adds 6.72.
							tempAirWeight += (p.Content * p.MolecularWeight) / 100;
						}

						// The composition-weighted sum replaces any molecular weight read from the
						// property record.
						retFluid.MolecularWeight = tempAirWeight;
					}

					break;

				// natural gases
				case 1:
				case 2:
				case 3:
				case 4:
					// Natural gas IDs 1 to 4 take Dt and Dp from these nodes; with several nodes
					// the last one wins, and with none both values stay unchanged.
					foreach (XmlNode n in flowDoc.SelectNodes("FlowRepository/GeneralReference/NaturalGasOperatingRangerArbitraryValues"))
					{
						retFluid.NaturalGasDt = double.Parse(n.Attributes["Dt"].Value, info);
						retFluid.NaturalGasDp = double.Parse(n.Attributes["Dp"].Value, info);
					}
					break;
			}
			
			// NED-00142907-01 - 01/31/2017
			if (FluidCategory.IsNist14(retFluid.ID, (FluidCategoryId)retFluid.Category))
			{
				// For NIST14 fluids the separate table is authoritative and overwrites the
				// molecular weight and critical constants read earlier.
				Nist14Data.Nist14Point p = retFluid.Nist14Data.GetContentByFid(retFluid.ID);
				
				retFluid.MolecularWeight = (double)p.MolecularWeight;
				// The table's critical pressure is in bar; for example 46 bar becomes about 667.2
				// psi.
				retFluid.SystemCriticalPressure = Units.Convert(Units.PressureBar, Units.PressurePsi, (double)p.CriticalPressure);
				retFluid.SystemCriticalTemperature = Units.Convert(Units.DegreesKelvin, Units.DegreesFahrenheit, (double)p.CriticalTemperature);
			}

			// These flags are set only on the full load path, after every property has been
			// assigned.
			retFluid.ResetFlag = true;
			retFluid.ImportOrDevice = false;	// NED-00128477-01 - To be on top after fluid re-set calls (easier if not within reset...)
			return retFluid;
		}

		/// <summary>
		/// Checks whether a particular fluid ID is part of the FlowRepository document.
		/// </summary>
		/// <param name="fluidId"></param>
		/// <returns></returns>
		public bool CheckFluidId(int fluidId, XmlDocument flowDoc)
		{
			// Non-positive IDs are rejected without querying the document.
			if (fluidId <= 0)
				return false;
			// Only the FluidProperty record is checked, not the phase tree, so a true result does
			// not ensure GetFluidById can find the fluid under a particular phase.
			if (null == flowDoc.SelectSingleNode(string.Format("/FlowRepository/" +
					   "Fluids/FluidProperties/FluidProperty[@Id='{0}']", fluidId)))
			{
				return false;
			}

			return true;
		}
	}
}
