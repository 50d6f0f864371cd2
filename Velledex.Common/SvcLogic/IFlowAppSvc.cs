using System.Globalization;
using System.Xml;

using Velledex.EA.Entities;

using Velledex.EA.FlowAppLogic;

namespace Velledex.Common.SvcLogic
{
	/// <summary>
	/// Description: It describes UI facing primary operations of Flow App which includes
	/// gettinf fluid, primary element,
	/// evaluating fluid,
	/// </summary>
	public interface IFlowAppSvc
	{
		#region Entity Retrievers

		/// <summary>
		/// Tree of the available fluids.
		/// </summary>
		FluidTree GetFluidTree();

		/// <summary>
		/// Looks the fluid up in flowRep by phase, fluid id and category id, and fills the entity
		/// passed in.
		/// </summary>
		Fluid GetFluidById(Fluid fluid, string phase, int fluidId, int catId, XmlDocument flowRep, CultureInfo info);

		/// <summary>
		/// True when the pressure of the fluid passes validation.
		/// </summary>
		bool ValidatePress(Fluid f);

		/// <summary>
		/// True when the temperature of the fluid passes validation.
		/// </summary>
		bool ValidateTemp(Fluid f);

		/// <summary>
		/// retCode reports the outcome; check it before using the fluid that is returned.
		/// </summary>
		Fluid GetOperatingRangesForNonDBGasDBGasAirIdealGasSHSteamWater(Fluid f, out OperatingRanger.ReturnCode retCode);
		#endregion

		#region Entity Wrappers

		/// <summary>
		/// Supconfig UI or Modular Device Applications calls this methos to retrieve reference properties of
		/// known flows.
		/// </summary>
		/// <param name="f">Fluid entity of key fluid type.</param>
		/// <param name="pe">Primary element Entity of key fluid type</param>
		/// <returns>Fluid entity for key fluid type with density,adiabatic,ratio etc fileds updated.</returns>
		Fluid GetRefFluidProps(Fluid f, PrimaryElement pe);

		/// <summary>
		/// Supconfig UI or Modular Device Applications calls this methos to retrieve reference properties of
		/// known flows.
		/// </summary>
		/// <param name="f">Fluid entity of key fluid type.</param>
		/// <param name="pe">Primary element Entity of key fluid type</param>
		/// <returns>Fluid entity for key fluid type with density,adiabatic,ratio etc fileds updated.</returns>
		Fluid GetRefFluidHeatingValue(Fluid f, PrimaryElement pe);

		/// <summary>
		/// Uses only the fluid, so no primary element data enters these values.
		/// </summary>
		CalculatedFluidProperties GetCalculatedFluidProps(Fluid f);

		/// <summary>
		/// Fills cfp, which is passed in, and returns it.
		/// </summary>
		CalculatedFluidProperties CalculateFluidProps(Fluid f, PrimaryElement pe, CalculatedFluidProperties cfp);

		/// <summary>
		/// Needs both the fluid and the primary element to produce the coefficients.
		/// </summary>
		void GenerateCoefficients(Fluid f, PrimaryElement pe);

		void CalculateIdealGasParamters(Fluid f, CalcIdealGasParamters calcIdealGasParams);

		/// <summary>
		/// Selected by category, type and element id from FlowRep; the Info culture applies when
		/// values are read from it.
		/// </summary>
		PrimaryElement GetPrimaryElement(PrimaryElement e, int CatId, int TypeId, int ElemId, XmlDocument FlowRep, CultureInfo Info);

		#endregion

		#region Entity Evaluators

		/// <summary>
		/// Checks against the ranges that CalculateOperatingRange produces for these fluid kinds.
		/// </summary>
		CheckRangeResult CheckOperatingRangesForNonDBGasDBGasAirSHSteamWater(Fluid f);

		CheckRangeResult CheckTemperatureOperatingRange(Fluid f);

		/// <summary>
		/// The nominal, minimum, maximum and property checks take the value to test separately from
		/// the fluid.
		/// </summary>
		CheckRangeResult CheckPnom(Fluid f, double p);

		CheckRangeResult CheckTnom(Fluid f, double t);

		/// <summary>
		/// The variants named Fix correct the value as well as check it; those marked Before63 or
		/// BeforeNist14 apply to data saved by those older versions.
		/// </summary>
		CheckRangeResult CheckAndFixTnomForVersionBefore63(Fluid f, double t);

		/// <summary>
		/// Actually one check for pressure and temperature
		/// </summary>
		/// <param name="f"></param>
		/// <returns></returns>
		CheckRangeResult CheckAndFixPressureForVersionBeforeNist14(Fluid f);

		CheckRangeResult CheckAndFixTemperatureForVersionBeforeNist14(Fluid f);

		CheckRangeResult CheckAndFixPressureNom(Fluid f);

		CheckRangeResult CheckAndFixTemperatureNom(Fluid f);

		CheckRangeResult CheckPmin(Fluid f, double p);

		CheckRangeResult CheckPmax(Fluid f, double p);

		CheckRangeResult CheckTmin(Fluid f, double t);

		CheckRangeResult CheckAndFixTminForVersionBefore63(Fluid f, double t);

		CheckRangeResult CheckTmax(Fluid f, double t);

		CheckRangeResult CheckAndFixTmaxForVersionBefore63(Fluid f, double t);

		/// <summary>
		/// Run only when DoWeNeedEvaluateCurveFitAccuracy returns true.
		/// </summary>
		CheckRangeResult EvaluateCurveFitUncertainty(Fluid f);

		CheckRangeResult CheckPprop(Fluid f, double p);

		CheckRangeResult CheckTprop(Fluid f, double t);

		/// <summary>
		/// Checks pressure and temperature together as one point.
		/// </summary>
		CheckRangeResult CheckPpropTprop(Fluid f, double p, double t);
		/// <summary>
		/// This method is used when Fluid Entity Came from XML file now it will check whether it has the
		/// operating ranges are saved or not. If Operating ranges are saved we can directly validate those
		/// operating ranges with the fluid values. Otherwise we need again calculate by using recalculate
		/// the operating ranges.
		///
		/// We can validate fluid values or primary element values .
		/// </summary>
		bool CheckSavedOperatingRanges(Fluid f, CheckRangeResult check);

		/// <summary>
		/// Decides whether EvaluateCurveFitUncertainty should run for this fluid.
		/// </summary>
		bool DoWeNeedEvaluateCurveFitAccuracy(Fluid f);

		Fluid CalculateOperatingRange(Fluid f);

		Fluid GetAdjustedOperatingRange(Fluid f);

		/// <summary>
		/// Returns false when no range is available; the out values are valid only when it returns
		/// true.
		/// </summary>
		bool GetTemperatureRange(Fluid f, out double tMin, out double tMax);

		bool GetPressureRange(Fluid f, out double pMin, out double pMax);

		double CalculateAgaDcmMW(Fluid f);

		/// <summary>
		/// retCode gives the outcome of the check; no exception is thrown for it.
		/// </summary>
		void ValidateNaturalGasComposition(Fluid f, out OperatingRanger.ReturnCode retCode);

		FluidParams GetFluidParamsByFluidEntity(Fluid f);

		PrimaryElementParams GetPrimaryElementParamsByPrimaryElementEntity(PrimaryElement pe);

		#endregion

		void CalculateCustomGasViscosity(Fluid f, PrimaryElement pe);

		void CalculateJouleThomsonCoefficient(Fluid f, PrimaryElement pe);

		/// <summary>
		/// Checks the components against the chosen characterization method, looking them up in
		/// flowRep.
		/// </summary>
		ComponentContentValidationResults ValidateComponentContent(Fluid f, CharacterizationMethod method, XmlDocument flowRep, CultureInfo info);

		/// <summary>
		/// Fills the materials of pe in place from FlowDoc.
		/// </summary>
		void GetAllMaterials(PrimaryElement pe, XmlDocument FlowDoc, CultureInfo Info);

		double GetKValueForAnnubars(Fluid f, PrimaryElement pe);

		double GetISOMolarDensity(Fluid f, PrimaryElement pe);

		double GetMaxUncertainty(Fluid f);
	}
}
