using System;
using System.Globalization;
using System.Threading;
using System.Xml;
using Velledex.EA.Entities;
using Velledex.EA.FlowAppLogic;
using Velledex.EA.Utils;

namespace Velledex.Common.SvcLogic
{
    /// <summary>
    /// Service facade over FlowApp3051SMVLogic: most calls go through RunAndLog, which logs begin,
    /// end and errors with the fluid and primary element IDs.
    /// </summary>
    internal class FlowApp3051SMVSvc : IFlowAppSvc
    {
        #region --- Members

        /// <summary>
        /// Seconds RunAndLogAsync waits for the worker thread before it gives up.
        /// </summary>
        private const int timeout = 30;

        /// <summary>
        /// Every RunAndLog call invokes its delegate's method on this instance, so each delegate
        /// must be bound to a method of this object's type.
        /// </summary>
        private readonly FlowApp3051SMVLogic flowApp;

        #endregion --- Members

        #region --- Methods

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public FlowApp3051SMVSvc()
        {
            flowApp = new FlowApp3051SMVLogic();
        }

        #endregion Constructor

        /// <summary>
        /// Gets ISO Molar Density
        /// </summary>
        /// <param name="f">Fluid</param>
        /// <param name="pe">Primary Element</param>
        /// <returns>ISO Molar Density</returns>
        public double GetISOMolarDensity(Fluid f, PrimaryElement pe)
        {
            // Called directly, with no logging and no exception unwrapping.
            return flowApp.GetISOMolarDensity(f, pe);
        }

        /// <summary>
        /// Gets the fluid category tree
        /// </summary>
        /// <returns>Fluid category tree</returns>
        public FluidTree GetFluidTree()
        {
            // Always throws, so callers must not depend on this method.
            throw new ApplicationException("FlowApp3051SMVSvc.GetFluidTree - The method or operation is not implemented.");
        }

        /// <summary>
        /// Gets fluid props by fluid Id
        /// </summary>
        /// <param name="fluid">Fluid</param>
        /// <param name="phase">Phase</param>
        /// <param name="fluidId">Fluid Id</param>
        /// <param name="catId">Category Id</param>
        /// <param name="flowRep">FlowRepository</param>
        /// <param name="info">culture</param>
        /// <returns>Fluid objects</returns>
        public Fluid GetFluidById(Fluid fluid, string phase, int fluidId, int catId, XmlDocument flowRep, CultureInfo info)
        {
            // Passes false for changeCurrentDir, as the other XML-repository lookups do; RunAndLog
            // does not read this flag.
            return (Fluid)RunAndLog(new GetFluidByIdDlgt(flowApp.GetFluidById), false, new object[] { fluid, phase, fluidId, catId, flowRep, info });
        }

        /// <summary>
        /// Gets ValidatePress
        /// </summary>
        /// <param name="f">Fluid</param>
        /// <returns>True\False</returns>
        public bool ValidatePress(Fluid f)
        {
            return (bool)RunAndLog(new ValidateDlgt(flowApp.ValidatePress), true, new object[] { f });
        }

        /// <summary>
        /// Gets ValidateTemp
        /// </summary>
        /// <param name="f">Fluid</param>
        /// <returns>True\False</returns>
        public bool ValidateTemp(Fluid f)
        {
            return (bool)RunAndLog(new ValidateDlgt(flowApp.ValidateTemp), true, new object[] { f });
        }

        /// <summary>
        /// Calculates parameters for ideal gas
        /// </summary>
        /// <param name="f">Fluid</param>
        /// <param name="calcIdealGasParams">Calculated ideal gas parameters</param>
        public void CalculateIdealGasParamters(Fluid f, CalcIdealGasParamters calcIdealGasParams)
        {
            
                // Called directly, so an engine exception reaches the caller without a log entry.
                flowApp.CalculateIdealGasParamters(f, calcIdealGasParams);
                               
        }

        /// <summary>
        ///  Validates Non DBGas-DBGas(HC)-AirIdealGas-SHSteamWater fluids type Pnom (or Pflow and Pvac for gauge) and Tnom within their respective valid ranges,
        ///  if not adjusts to minPress\maxPress and\or minTemp\maxTemp
        ///  Any other category (that is not of the above types) is ignored
        /// </summary>
        /// <param name="f">Fluid</param>
        public Fluid GetOperatingRangesForNonDBGasDBGasAirIdealGasSHSteamWater(Fluid f, out OperatingRanger.ReturnCode retCode)
        {           
            
                // No try/catch here, so a failure is not logged; f must be non-null because f.ID
                // is read before the call.
                Logger.WriteInfo("FlowApp3051SMVSvc.GetOperatingRangesForNonDBGasDBGasAirIdealGasSHSteamWater with ReturnCode-begin", f.ID.ToString());
                // retCode is assigned by the engine call; if it throws, the out value never
                // reaches the caller.
                Fluid fluidCalc = flowApp.GetOperatingRangesForNonDBGasDBGasAirIdealGasSHSteamWater(f, out retCode);
                Logger.WriteInfo("FlowApp3051SMVSvc.GetOperatingRangesForNonDBGasDBGasAirIdealGasSHSteamWater with ReturnCode-end", f.ID.ToString());
                
                return fluidCalc;
        }

        /// <summary>
        /// Gets DensityAGA
        /// </summary>
        /// <param name="f">Fluid</param>
        /// <returns>
        /// DensityAGA
        /// </returns>
        public double CalculateAgaDcmMW(Fluid f)
        {
            try
            {
                // The begin and end log messages use the fluid ID only; a null f throws before the
                // engine is called.
                Logger.WriteInfo("FlowApp3051SMVSvc.CalculateAgaDcmWW", f.ID.ToString());
                double ret = flowApp.CalculateAgaDcmMW(f);
                Logger.WriteInfo("FlowApp3051SMVSvc.CalculateAgaDcmMW", f.ID.ToString());
                return ret;
            }
            catch (Exception error)
            {
                // The error entry carries another method's name, so search the log by fluid ID
                // rather than by method name.
                Logger.WriteError("FlowApp3051SMVSvc.GetOperatingRangesForNonDBGasDBGasAirIdealGasSHSteamWater with ReturnCode", f.ID.ToString(), error);
                // A plain throw keeps the original stack trace.
                throw;
            }
        }

        public void ValidateNaturalGasComposition(Fluid f, out OperatingRanger.ReturnCode retCode)
        {
            try
            {
                Logger.WriteInfo("FlowApp3051SMVSvc.ValidateNaturalGasComposition with ReturnCode-begin", f.ID.ToString());
                flowApp.ValidateNaturalGasComposition(f, out retCode);
                Logger.WriteInfo("FlowApp3051SMVSvc.ValidateNaturalGasComposition with ReturnCode-end", f.ID.ToString());               
            }
            catch (Exception error)
            {
                // The out parameter is definitely assigned only on the success path; the catch
                // rethrows, so the compiler accepts it.
                Logger.WriteError("FlowApp3051SMVSvc.ValidateNatrualGasComposition with ReturnCode", f.ID.ToString(), error);
                throw;
            }

        }
        /// <summary>
        /// Gets temperature range for a specific fluid.
        /// </summary>
        /// <param name="f">Fluid</param>
        /// <param name="tMin">Minimum Temperature</param>
        /// <param name="tMax">Maximum Temperature</param>
        /// <returns>True\False</returns>
        public bool GetTemperatureRange(Fluid f, out double tMin, out double tMax)
        {
            try
            {
                Logger.WriteInfo("FlowApp3051SMVSvc.GetTemperatureRange-begin", f.ID.ToString());
                // tMin and tMax come only from the engine; on an exception the caller gets no
                // values.
                bool ret = flowApp.GetTemperatureRange(f, out tMin, out tMax);
                Logger.WriteInfo("FlowApp3051SMVSvc.GetTemperatureRange-end", f.ID.ToString());
                return ret;
            }
            catch (Exception error)
            {
                Logger.WriteError("FlowApp3051SMVSvc.GetTemperatureRange", f.ID.ToString(), error);
                throw;
            }
        }

        /// <summary>
        /// Gets pressure range for a specific fluid.
        /// </summary>
        /// <param name="f">Fluid</param>
        /// <param name="pMin">Minimum Pressure</param>
        /// <param name="pMax">Maximum Pressure</param>
        /// <returns>True\False</returns>
        public bool GetPressureRange(Fluid f, out double pMin, out double pMax)
        {
            try
            {
                Logger.WriteInfo("FlowApp3051SMVSvc.GetPressureRange-begin", f.ID.ToString());
                // The bool result and both range bounds come straight from the engine call.
                bool ret = flowApp.GetPressureRange(f, out pMin, out pMax);
                Logger.WriteInfo("FlowApp3051SMVSvc.GetPressureRange-end", f.ID.ToString());
                return ret;
            }
            catch (Exception error)
            {
                Logger.WriteError("FlowApp3051SMVSvc.GetPressureRange", f.ID.ToString(), error);
                throw;
            }
        }

        /// <summary>
        /// Gets Fluid Params and fills its in FluidParams Entity
        /// </summary>
        /// <param name="f">Fluid</param>
        /// <returns>FluidParams</returns>
        public FluidParams GetFluidParamsByFluidEntity(Fluid f)
        {
            return (FluidParams)RunAndLog(new GetFluidParamsByFluidEntityDlgt(flowApp.GetFluidParamsByFluidEntity), true, new object[] { f });
        }

        /// <summary>
        /// Gets fluid prims by primary Element Entity
        /// </summary>
        public PrimaryElementParams GetPrimaryElementParamsByPrimaryElementEntity(PrimaryElement pe)
        {
            // The delegate only names the target method; RunAndLog invokes that method by
            // reflection on flowApp, not through the delegate's own target.
            GetPrimaryElementParamsByPrimaryElementEntityDlgt dlgt = new GetPrimaryElementParamsByPrimaryElementEntityDlgt(flowApp.GetPrimaryElementParamsByPrimaryElementEntity);
            return (PrimaryElementParams)RunAndLog(dlgt, true, new object[] { pe });
        }

        /// <summary>
        /// Gets the fluid properties in Reference conditions
        /// </summary>
        /// <returns>Fluid Props in reference conditions</returns>
        public Fluid GetRefFluidProps(Fluid f, PrimaryElement pe)
        {
            // RunAndLogDlgt is shared by every (Fluid, PrimaryElement) → Fluid call, so each
            // delegate type matches a signature, not a single method.
            return (Fluid)RunAndLog(new RunAndLogDlgt(flowApp.GetRefFluidProps), true, new object[] { f, pe });
        }

        /// <summary>
        /// Gets fluid calculated props
        /// </summary>
        /// <returns>Calculated Fluid props</returns>
        public CalculatedFluidProperties GetCalculatedFluidProps(Fluid f)
        {
            // The cast to CalculatedFluidProperties is unchecked at compile time; the result type
            // must match the delegate's return type.
            return (CalculatedFluidProperties)RunAndLog(new RunAndLogWithCalcFluidPropsDlgt(flowApp.GetCalculatedFluidProps), true, new object[] { f });
        }

        /// <summary>
        /// Calculates the fluid properties in Normal conditions
        /// </summary>
        /// <returns>CalculateFluidProps data</returns>
        public CalculatedFluidProperties CalculateFluidProps(Fluid f, PrimaryElement pe, CalculatedFluidProperties cfp)
        {
            RunAndLogWithCalcFluidProps2Dlgt dlgt = new RunAndLogWithCalcFluidProps2Dlgt(flowApp.CalculateFluidProps);
            return (CalculatedFluidProperties)RunAndLog(dlgt, true, new object[] { f, pe, cfp });
        }

        /// <summary>
        /// Generates coefficients
        /// </summary>
        public void GenerateCoefficients(Fluid f, PrimaryElement pe)
        {
            // For void methods RunAndLog returns null, so the result is discarded.
            RunAndLog(new RunAndLogWithoutReturnParamDlgt(flowApp.GenerateCoefficients), true, new object[] { f, pe });
        }

        /// <summary>
        /// Calculate Custom Gas Viscosity and stores it in PrimaryElementParms corresponding Fields and in Fluid Properties
        /// </summary>
        public void CalculateCustomGasViscosity(Fluid f, PrimaryElement pe)
        {
            RunAndLog(new RunAndLogWithoutReturnParamDlgt(flowApp.CalculateCustomGasViscosity), true, new object[] { f, pe });
        }

        /// <summary>
        /// Gets primary element
        /// </summary>
        public PrimaryElement GetPrimaryElement(PrimaryElement pe, int CatId, int TypeId, int ElemId, XmlDocument FlowRep, CultureInfo Info)
        {
            GetPrimaryElementDlgt dlgt = new GetPrimaryElementDlgt(flowApp.GetPrimaryElement);
            // Parameter order must match the engine method exactly, because the object array is
            // passed to MethodInfo.Invoke by position.
            return (PrimaryElement)RunAndLog(dlgt, false, new object[] { pe, CatId, TypeId, ElemId, FlowRep, Info });
        }

        /// <summary>
        /// Gets all materials
        /// </summary>
        public void GetAllMaterials(PrimaryElement pe, XmlDocument FlowDoc, CultureInfo Info)
        {
            RunAndLog(new GetAllMaterialsDlgt(flowApp.GetAllMaterials), false, new object[] { pe, FlowDoc, Info });
        }

        /// <summary>
        /// Like GenerateCoefficients, this returns nothing, so the engine can only report through
        /// the f and pe objects it changes.
        /// </summary>
        public void CalculateJouleThomsonCoefficient(Fluid f, PrimaryElement pe)
        {
            RunAndLogWithoutReturnParamDlgt dlgt = new RunAndLogWithoutReturnParamDlgt(flowApp.CalculateJouleThomsonCoefficient);
            RunAndLog(dlgt, true, new object[] { f, pe });
        }

        /// <summary>
        /// Validates component content
        /// </summary>
        /// <param name="info">culture</param>
        public ComponentContentValidationResults ValidateComponentContent(Fluid f, CharacterizationMethod method, XmlDocument flowRep, CultureInfo info)
        {
            ValidateComponentContentDlgt dlgt = new ValidateComponentContentDlgt(flowApp.ValidateComponentContent);
            // The method argument is boxed into the object array; Invoke unboxes it by position.
            return (ComponentContentValidationResults)RunAndLog(dlgt, true, new object[] { f, method, flowRep, info });
        }

        /// <summary>
        /// Gets the fluid heating value in Reference conditions
        /// </summary>
        /// <returns>Fluid heating value in reference conditions</returns>
        public Fluid GetRefFluidHeatingValue(Fluid f, PrimaryElement pe)
        {
            
                return (Fluid)RunAndLog(new RunAndLogDlgt(flowApp.GetRefFluidHeatingValue), true, new object[] { f, pe });           
        }

        /// <summary>
        /// Validates fluids type Non DBGas-DBGas-AirIdealGas-SHSteamWater FLUID more finely;
        /// if not adjusts to minPress\maxPress and\or minTemp\maxTemp
        /// </summary>
        public CheckRangeResult CheckOperatingRangesForNonDBGasDBGasAirSHSteamWater(Fluid f)
        {
            
                return (CheckRangeResult)RunAndLog(new OperatingRangesDlgt(flowApp.CheckOperatingRangesForNonDBGasDBGasAirSHSteamWater), true, new object[] { f });           
        }

        /// <summary>
        /// Validates fluids type Non DBGas-DBGas-AirIdealGas-SHSteamWater Temperature within its respective valid ranges
        /// </summary>
        public CheckRangeResult CheckTemperatureOperatingRange(Fluid f)
        {
            
                return (CheckRangeResult)RunAndLog(new OperatingRangesDlgt(flowApp.CheckTemperatureOperatingRange), true, new object[] { f });            
        }

        /// <summary>
        /// Check if pProp , tProp input values are within the ranges
        /// </summary>
        /// <param name="p">pProp</param>
        /// <param name="t">tProp</param>
        public CheckRangeResult CheckPpropTprop(Fluid f, double p, double t)
        {
            
                // Values go in as (f, p, t); swapping p and t compiles, because both are doubles,
                // yet they would be checked against the wrong limits.
                return (CheckRangeResult)RunAndLog(new OperatingRangesXXLDlgt(flowApp.ValidatePpropTprop), true, new object[] { f, p, t });           
        }

        /// <summary>
        /// Check if pProp input value is within the range
        /// </summary>
        /// <param name="p">pProp</param>
        public CheckRangeResult CheckPprop(Fluid f, double p)
        {
            
                return (CheckRangeResult)RunAndLog(new OperatingRangesExDlgt(flowApp.ValidatePprop),true, new object[] { f, p });
            
        }

        /// <summary>
        /// Check if tProp input value is within the range
        /// </summary>
        /// <param name="t">tProp</param>
        public CheckRangeResult CheckTprop(Fluid f, double t)
        {
            
                return (CheckRangeResult)RunAndLog(new OperatingRangesExDlgt(flowApp.ValidateTprop), true, new object[] { f, t });
            
        }

        /// <summary>
        /// Check if pNom input value is within the range
        /// </summary>
        /// <param name="p">pNom</param>
        public CheckRangeResult CheckPnom(Fluid f, double p)
        {
            
                return (CheckRangeResult)RunAndLog(new OperatingRangesExDlgt(flowApp.ValidatePNom), true, new object[] { f, p });
            
        }

        /// <summary>
        /// Check if tNom input value is within the range
        /// </summary>
        /// <param name="t">tNom</param>
        public CheckRangeResult CheckTnom(Fluid f, double t)
        {
            
                return (CheckRangeResult)RunAndLog(new OperatingRangesExDlgt(flowApp.ValidateTNom), true, new object[] { f, t });

        }

        /// <summary>
        /// Check and fix tNom depending on the tNom allowed range of product version <=6.2
        /// </summary>
        public CheckRangeResult CheckAndFixTnomForVersionBefore63(Fluid f, double t)
        {
            
                // Same signature as CheckTnom; only the engine method differs.
                return (CheckRangeResult)RunAndLog(new OperatingRangesExDlgt(flowApp.ValidateAndFixTnomForVersionBefore63), true, new object[] { f, t });

        }

        /// <summary>
        /// Check if pMin input value is within the range [pMinLimit, pMaxLimit]
        /// </summary>
        public CheckRangeResult CheckPmin(Fluid f, double p)
        {
            
                return (CheckRangeResult)RunAndLog(new OperatingRangesExDlgt(flowApp.ValidatePmin), true, new object[] { f, p });
          
        }

        /// <summary>
        /// Check if pMax input value is within the range [pMinLimit, pMaxLimit]
        /// </summary>
        public CheckRangeResult CheckPmax(Fluid f, double t)
        {
            
                // The parameter is named t but is passed as the pressure value to ValidatePmax.
                return (CheckRangeResult)RunAndLog(new OperatingRangesExDlgt(flowApp.ValidatePmax), true, new object[] { f, t });
            
        }

        /// <summary>
        /// Check if tMin input value is within the range [tMinLimit, tMaxLimit]
        /// </summary>
        public CheckRangeResult CheckTmin(Fluid f, double p)
        {
            
                // The parameter is named p but is passed as the temperature value to ValidateTmin.
                return (CheckRangeResult)RunAndLog(new OperatingRangesExDlgt(flowApp.ValidateTmin), true, new object[] { f, p });
        }

        /// <summary>
        /// Check if tMin input value is within the range [tMinLimit, tMaxLimit]
        /// </summary>
        public CheckRangeResult CheckAndFixTminForVersionBefore63(Fluid f, double p)
        {
            
                return (CheckRangeResult)RunAndLog(new OperatingRangesExDlgt(flowApp.ValidateAndFixTminForVersionBefore63), true, new object[] { f, p });
            
        }

        /// <summary>
        /// Check if tMax input value is within the range [tMinLimit, tMaxLimit]
        /// </summary>
        public CheckRangeResult CheckTmax(Fluid f, double t)
        {
            
                return (CheckRangeResult)RunAndLog(new OperatingRangesExDlgt(flowApp.ValidateTmax), true, new object[] { f, t });
           
        }

        /// <summary>
        /// Check if tMax input value is within the range [tMinLimit, tMaxLimit]
        /// </summary>
        public CheckRangeResult CheckAndFixTmaxForVersionBefore63(Fluid f, double p)
        {
            
                return (CheckRangeResult)RunAndLog(new OperatingRangesExDlgt(flowApp.ValidateAndFixTmaxForVersionBefore63), true, new object[] { f, p });
            
        }

        /// <summary>
        /// Check and fix the pressure values depending on the NIST version of product version <=Nist 14
        /// </summary>
        public CheckRangeResult CheckAndFixPressureForVersionBeforeNist14(Fluid f)
        {
            
                return (CheckRangeResult)RunAndLog(new OperatingRangesDlgt(flowApp.ValidateAndFixPressureForVersionBeforeNist14), true, new object[] { f });
            
        }

        /// <summary>
        /// Check and fix the pressure values. pNom ,pMin ,pMax
        /// </summary>
        public CheckRangeResult CheckAndFixPressureNom(Fluid f)
        {
            
                return (CheckRangeResult)RunAndLog(new OperatingRangesDlgt(flowApp.ValidateAndFixPressureNom), true, new object[] { f });
            
        }

        /// <summary>
        /// Check and fix tNom to allowed range [tLowerLimit, tUpperLimit] of current product version
        /// </summary>
        public CheckRangeResult CheckAndFixTemperatureNom(Fluid f)
        {
            
            return (CheckRangeResult)RunAndLog(new OperatingRangesDlgt(flowApp.ValidateAndFixTemperatureNom), true, new object[] { f });
            
        }

        /// <summary>
        /// Check and fix the temperature values depending on the NIST version of product version <=Nist 14
        /// </summary>
        public CheckRangeResult CheckAndFixTemperatureForVersionBeforeNist14(Fluid f)
        {
            
                return (CheckRangeResult)RunAndLog(new OperatingRangesDlgt(flowApp.ValidateAndFixTemperatureForVersionBeforeNist14), true, new object[] { f });
          
        }

        /// <summary>
        /// Calculates the operating range for fluids Non DBGas - DBGas - Air - IdealGas - SHSteamWater
        /// </summary>
        public Fluid CalculateOperatingRange(Fluid f)
        {
            
                return (Fluid)RunAndLog(new CalculateOperatingRangeDlgt(flowApp.CalculateOperatingRange), true, new object[] { f });
          
        }

        public Fluid GetAdjustedOperatingRange(Fluid f)
        {

            // Shares CalculateOperatingRangeDlgt with CalculateOperatingRange because both map
            // Fluid → Fluid.
            return (Fluid)RunAndLog(new CalculateOperatingRangeDlgt(flowApp.GetAdjustedOperatingRange), true, new object[] { f });

        }

        /// <summary>
        /// Evaluates the curve fit uncertainty
        /// </summary>
        public CheckRangeResult EvaluateCurveFitUncertainty(Fluid f)
        {
            
                return (CheckRangeResult)RunAndLog(new OperatingRangesDlgt(flowApp.EvaluateCurveFitUncertainty), true, new object[] { f });
            
        }

        public bool CheckSavedOperatingRanges(Fluid f, CheckRangeResult check)
        {
            // Unboxing with (bool) throws if the engine result is null, which cannot happen for a
            // bool-returning method.
            return (bool)RunAndLog(new ValidateExDlgt(flowApp.CheckSavedOperatingRanges), true, new object[] { f, check });

        }

        /// <summary>
        /// Checks if it is necessary or not to evaluate the curve fit accuracy based on the current fluid operating ranges and
        /// the Curve fit operating ranges
        /// </summary>
        public bool DoWeNeedEvaluateCurveFitAccuracy(Fluid f)
        {

            return (bool)RunAndLog(new ValidateDlgt(flowApp.DoWeNeedEvaluateCurveFitAccuracy), true, new object[] { f });
        }

        /// <summary>
        /// Gets K Value for Annubars
        /// </summary>
        /// <param name="f">Fluid</param>
        /// <param name="pe">Primary Element</param>
        /// <returns>K Value</returns>
        public double GetKValueForAnnubars(Fluid f, PrimaryElement pe)
        {
            try
            {
                // These log lines use pe.Id, so pe must be non-null; the error entry below uses
                // f.ID under another method's name.
                Logger.WriteInfo("FlowApp3051SMVSvc.GetKValueForAnnubars-begin", pe.Id.ToString());
                double ret = flowApp.GetKValueForAnnubars(f, pe);
                Logger.WriteInfo("FlowApp3051SMVSvc.GetKValueForAnnubars-end", pe.Id.ToString());
                return ret;
            }
            catch (Exception error)
            {
                Logger.WriteError("FlowApp3051SMVSvc.GetPressureRange", f.ID.ToString(), error);
                throw;
            }
        }

        /// <summary>
        /// Get max uncertainty
        /// </summary>
        public double GetMaxUncertainty(Fluid f)
        {
            
                // The double result is boxed by Invoke and unboxed here.
                return (double)RunAndLog(new GetMaxUncertaintyDlgt(flowApp.GetMaxUncertainty), true, new object[] { f });
            
        }

        /// <summary>
        /// Run And Log with asynchronous timeout control
        /// </summary>
        private object RunAndLogAsync(MulticastDelegate dlgt, bool changeCurrentDir, params object[] parameters)
        {
            // Runs the call on a separate thread so a hung engine call can be abandoned after the
            // timeout.
            Thread t = new Thread(RunAndLogAsyncSvc);

            AsyncParams asyncParams = new AsyncParams() { Dlgt = dlgt, ChangeCurrentDir = changeCurrentDir, Parameters = parameters };
            t.Start(asyncParams);
            // On timeout the worker thread is not stopped and keeps running; only the caller stops
            // waiting.
            if (!t.Join(TimeSpan.FromSeconds(timeout)))
            {
                throw new ApplicationException("FlowApp3051SMVSvc.RunAndLogAsync: timeout: " + dlgt.Method);
            }

            // An exception inside the worker thread is not passed back here; it goes unhandled on
            // that thread.
            return asyncParams.ReturnAsync;
        }
        /// <summary>
        /// Thread entry point; takes object because ParameterizedThreadStart requires it.
        /// </summary>
        private void RunAndLogAsyncSvc(object asyncParams)
        {
            AsyncParams a = (AsyncParams)asyncParams;

            a.ReturnAsync = RunAndLog(a.Dlgt, a.ChangeCurrentDir, a.Parameters);
        }

        /// <summary>
        /// Central call path. It builds a log context from the argument list, invokes the
        /// delegate's method by reflection, logs begin and end, and on error may unwrap the
        /// engine's exception.
        /// </summary>
        private object RunAndLog(MulticastDelegate dlgt, bool changeCurrentDir, params object[] parameters)
        {
            // Declared outside the try so the catch block can log the same context.
            string msg = string.Empty;

            try
            {
                // -1 means no such argument; the IDs are logged only when they are 0 or more.
                int fluidId = -1;
                int peObjID = -1;
                // The last Fluid or PrimaryElement in the argument list wins if there are several;
                // null entries match neither type and are skipped.
                foreach (object o in parameters)
                {
                    if (o is Fluid)
                        fluidId = ((Fluid)o).ID;
                    else if (o is PrimaryElement)
                        peObjID = ((PrimaryElement)o).Id;
                }

                // Example: fluid 12 and PE 5 give "Fluid.ID = 12 PE.ID = 5"; with neither present
                // the message is empty.
                msg = (fluidId >= 0 ? "Fluid.ID = " + fluidId.ToString() + " " : string.Empty) + (peObjID >= 0 ? "PE.ID = " + peObjID.ToString() : string.Empty);
                Logger.WriteInfo("FlowApp3051SMVSvc." + dlgt.Method.Name + "-begin", msg);

                object ret = null;
                // Void methods are invoked separately so that ret stays null for them.
                if (dlgt.Method.ReturnParameter.ParameterType != typeof(void))
                {
                    // Reflection wraps any engine exception in TargetInvocationException, which is
                    // why the catch looks at InnerException.
                    ret = dlgt.Method.Invoke(flowApp, parameters);
                }
                else
                {
                    dlgt.Method.Invoke(flowApp, parameters);
                }

                Logger.WriteInfo("FlowApp3051SMVSvc." + dlgt.Method.Name + "-end", msg);
                return ret;
            }
            catch (Exception error)
            {
                // Logged before any unwrapping, so the entry holds the full wrapper exception.
                Logger.WriteError("FlowApp3051SMVSvc." + dlgt.Method.Name, msg, error);

                // Only FlowConfigurationNotValidException is unwrapped, so callers can catch it by
                // type; any other error goes up still wrapped in TargetInvocationException.
                if (error.InnerException is FlowConfigurationNotValidException)
                {
                    // Rethrowing the inner exception resets its stack trace to this point.
                    throw error.InnerException;
                }

                throw;
            }
        }

        #endregion --- Methods

        #region --- Methods Delegates

        /// <summary>
        /// Each delegate below fixes a method signature that RunAndLog's callers use; they exist so
        /// a method group can be turned into a MulticastDelegate.
        /// </summary>
        private delegate CalculatedFluidProperties RunAndLogWithCalcFluidProps2Dlgt(Fluid f, PrimaryElement pe, CalculatedFluidProperties cfp);

        private delegate void RunAndLogWithoutReturnParamDlgt(Fluid f, PrimaryElement pe);

        private delegate bool ValidateDlgt(Fluid f);

        private delegate bool ValidateExDlgt(Fluid f, CheckRangeResult check);

        private delegate Fluid RunAndLogDlgt(Fluid f, PrimaryElement pe);

        private delegate CalculatedFluidProperties RunAndLogWithCalcFluidPropsDlgt(Fluid f);

        private delegate ComponentContentValidationResults ValidateComponentContentDlgt(Fluid f, CharacterizationMethod method, XmlDocument flowRep, CultureInfo info);

        private delegate CheckRangeResult OperatingRangesDlgt(Fluid f);

        private delegate CheckRangeResult OperatingRangesExDlgt(Fluid f, double x);

        private delegate CheckRangeResult OperatingRangesXXLDlgt (Fluid f, double x, double y);

        private delegate Fluid CalculateOperatingRangeDlgt(Fluid f);

        private delegate double GetMaxUncertaintyDlgt(Fluid f);

        private delegate PrimaryElement GetPrimaryElementDlgt(PrimaryElement pe, int CatId, int TypeId, int ElemId, XmlDocument FlowRep, CultureInfo Info);

        private delegate void GetAllMaterialsDlgt(PrimaryElement pe, XmlDocument FlowDoc, CultureInfo Info);

        private delegate Fluid GetFluidByIdDlgt(Fluid fluid, string phase, int fluidId, int catId, XmlDocument flowRep, CultureInfo info);

        private delegate PrimaryElementParams GetPrimaryElementParamsByPrimaryElementEntityDlgt(PrimaryElement pe);

        private delegate FluidParams GetFluidParamsByFluidEntityDlgt(Fluid f);

        #endregion --- Methods Delegates
    }
}
