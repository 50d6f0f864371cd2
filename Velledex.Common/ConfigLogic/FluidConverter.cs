/*
 * Converts a fluid definition between the application's Fluid entity and its XML form, and defines
 * rules that check a loaded fluid. ToXmlObject copies identity fields, the operating range and
 * category-specific blocks from the Fluid into the FluidXML. ToAppObject checks the XML's IDs,
 * runs the validator, has the flow service load the fluid into that same Fluid object, and then
 * overlays the range and whichever blocks the XML contains. Both directions use the Fluid and
 * FluidXML instances taken from the ParamsConvert given to the constructor. Each rule class
 * returns false and leaves a reason in msg when its check fails; most of them only look at fluids
 * with a given ID or category.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using Velledex.Common.Calc;
using Velledex.Common.Convert;
using Velledex.Common.ReferenceEquations;
using Velledex.EA.Entities;
using Velledex.Common.Properties;
using Velledex.Common.SvcLogic;
using Fluid = Velledex.EA.Entities.Fluid;
using Resources = Velledex.Common.Properties.Resources;

namespace Velledex.Common.ConfigLogic
{
  /// <summary>
  /// Keeps only references taken from the shared ParamsConvert, so loading fills the caller's Fluid
  /// object in place rather than building a new one.
  /// </summary>
  public class FluidConverter : BaseConvert
  {
    private Fluid fluid;
    private FluidXML fluidXml;
    private FluidValidator fluidValidator;

    public FluidConverter(ParamsConvert paramsConvert) : base(paramsConvert)
    {
      fluid = paramsConvert.Fluid;
      fluidXml = paramsConvert.FluidXML;
      // The validator is built from the same ParamsConvert, so it sees the same fluid and XML
      // objects as this converter.
      fluidValidator = new FluidValidator(paramsConvert);
    }

    /// <summary>
    /// The category tests are independent ifs rather than an else chain. A category for which
    /// several FluidCategory tests are true gets each matching block, and a category that matches
    /// none gets only identity and the operating range. AtmosphericPressureSpecified is cleared, so
    /// no atmospheric pressure is written.
    /// </summary>
    public override void ToXmlObject()
    {
      fluidXml.CategoryId = fluid.Category;
      fluidXml.FluidID = fluid.ID;
      fluidXml.Name = fluid.Name;
      fluidXml.Phase = fluid.Phase;
      fluidXml.AtmosphericPressureSpecified = false;

      SaveOperatingRange();

      if (FluidCategory.IsAgaGross(fluid.Category))
        SaveAgaGrossValues();
      if (FluidCategory.IsAgaDetail(fluid.Category))
        SaveAgaDetailValues();
      if (FluidCategory.IsCustomGas(fluid.Category))
        SaveCustomGasValues();
      if (FluidCategory.IsCustomLiquid(fluid.Category))
        SaveCustomLiquidData();
      if (FluidCategory.IsIdealGas(fluid.Category))
        SaveIdealGasData();
    }

    /// <summary>
    /// Order matters here. The service lookup fills the fluid from the repository, so the operating
    /// range and the category blocks from the XML must be applied after it to override what the
    /// lookup set.
    /// </summary>
    public override void ToAppObject()
    {
      if (fluidXml == null)
        throw new ArgumentNullException("fluidXml");

      // A CategoryId or FluidID of zero is treated as absent from the file, and loading stops
      // before any service call.
      if (fluidXml.CategoryId == 0)
        throw new ConfigFileException(
          "The value CategoryId not found");

      if (fluidXml.FluidID == 0)
        throw new ConfigFileException(
          "The value FluidId not found");

      // Only the file's fluid ID is checked here, before the service lookup. The fluid rules run
      // on the loaded fluid after all converters, in AppConfiguration.
      fluidValidator.Validate();

      try
      {
        // A fixed en-US culture is passed rather than the current culture, so the call does not
        // depend on the machine's locale settings.
        paramsConvert.IFlowAppSvc.GetFluidById(fluid,
                                               fluidXml.Phase,
                                               fluidXml.FluidID,
                                               fluidXml.CategoryId,
                                               paramsConvert.FlowRepository,
                                               new CultureInfo("en-US"));
      }
      catch (Exception e)
      {
        // A wrapped FluidNotFoundException becomes a config error. Any other failure from the
        // lookup is rethrown as it is.
        if (e.InnerException is FluidNotFoundException)
          throw new ConfigFileException(e.InnerException.Message);
        // The bare throw rethrows the original exception and keeps its stack trace.
        throw;
      }

      // The ID is set from the file after the lookup, so the ID tests in GetOperatingRange see the
      // file's ID whatever the lookup assigned.
      fluid.ID = fluidXml.FluidID;

      GetOperatingRange();

      // On load, blocks are chosen by which XML elements are present, not by category as on save.
      // A file carrying several blocks therefore applies all of them.
      if (fluidXml.AgaCross != null)
        GetAgaCrossValues();
      if (fluidXml.AgaDetail != null)
        GetAgaDetailValues();
      if (fluidXml.CustomGas != null)
        GetCustomGasValues();
      if (fluidXml.CustomLiquid != null)
        GetCustomLiquidValues();
      if (fluidXml.IdealGas != null)
        GetIdealGasValues();
    }

    /// <summary>
    /// Writes the operating range. Pressure is omitted for the two liquid categories, and
    /// temperature is omitted for steam, so those values come back as defaults or as derived values
    /// on load.
    /// </summary>
    private void SaveOperatingRange()
    {
      // A new OperatingRange replaces any earlier one, so values from a previous save never carry
      // over.
      fluidXml.OperatingRange = new Convert.OperatingRange();

      if (fluid.Category != (Int32)FluidCategories.LNGLiquid &&
          fluid.Category != (Int32)FluidCategories.CryoLiquid)
      {
        fluidXml.OperatingRange.NominalPressure = fluid.PressureRange.SystemNominal;
        fluidXml.OperatingRange.MinimumPressure = fluid.PressureRange.SystemMinimum;
        fluidXml.OperatingRange.MaximumPressure = fluid.PressureRange.SystemMaximum;

        fluidXml.OperatingRange.NominalPressureSpecified = true;
        fluidXml.OperatingRange.MinimumPressureSpecified = true;
        fluidXml.OperatingRange.MaximumPressureSpecified = true;

        // Steam gets no reference pressure, and on load its reference values are taken from the
        // nominal range instead.
        if (!FluidCategory.IsSteam(fluid.Category))
        {
          fluidXml.ReferencePressureSpecified = true;
          fluidXml.ReferencePressure = fluid.SystemReferencePressure;
        }
      }
      if (fluid.Category != (Int32)FluidCategories.Steam)
      {
        fluidXml.OperatingRange.NominalTemperature = fluid.TemperatureRange.SystemNominal;
        fluidXml.OperatingRange.MaximumTemperature = fluid.TemperatureRange.SystemMaximum;
        fluidXml.OperatingRange.MinimumTemperature = fluid.TemperatureRange.SystemMinimum;
        fluidXml.OperatingRange.NominalTemperatureSpecified = true;
        fluidXml.OperatingRange.MaximumTemperatureSpecified = true;
        fluidXml.OperatingRange.MinimumTemperatureSpecified = true;

        // Water also gets no reference temperature. On load, GetOperatingRange sets both reference
        // values for steam and water from the nominal temperature and pressure.
        if (!FluidCategory.IsSteam(fluid.Category) &&
            fluid.Category != (Int32)FluidCategories.Water)
        {
          fluidXml.ReferenceTemperature = fluid.SystemReferenceTemperature;
          fluidXml.ReferenceTemperatureSpecified = true;
        }
      }
    }

    /// <summary>
    /// When a value is not specified, temperatures load as 0.0, while pressures fall back to 14.696
    /// nominal, 0.5 minimum and 6170.0 maximum. Reference values keep what the lookup set unless
    /// the file specifies them. For example, a CryoLiquid saved without pressures comes back with a
    /// nominal pressure of 14.696.
    /// </summary>
    private void GetOperatingRange()
    {
      if (fluidXml.OperatingRange != null)
      {
        fluid.TemperatureRange.SystemNominal = fluidXml.OperatingRange.NominalTemperatureSpecified ? fluidXml.OperatingRange.NominalTemperature : 0.0;
        fluid.TemperatureRange.SystemMinimum = fluidXml.OperatingRange.MinimumTemperatureSpecified ? fluidXml.OperatingRange.MinimumTemperature : 0.0;
        fluid.TemperatureRange.SystemMaximum = fluidXml.OperatingRange.MaximumTemperatureSpecified ? fluidXml.OperatingRange.MaximumTemperature : 0.0;
        fluid.PressureRange.SystemNominal = fluidXml.OperatingRange.NominalPressureSpecified ? fluidXml.OperatingRange.NominalPressure : 14.696f;
        fluid.PressureRange.SystemMaximum = fluidXml.OperatingRange.MaximumPressureSpecified ? fluidXml.OperatingRange.MaximumPressure : 6170.0;
        fluid.PressureRange.SystemMinimum = fluidXml.OperatingRange.MinimumPressureSpecified ? fluidXml.OperatingRange.MinimumPressure : 0.5;

        fluid.SystemReferencePressure = fluidXml.ReferencePressureSpecified ? fluidXml.ReferencePressure : fluid.SystemReferencePressure;
        fluid.SystemReferenceTemperature = fluidXml.ReferenceTemperatureSpecified ? fluidXml.ReferenceTemperature : fluid.SystemReferenceTemperature;

        //for lng we use static pressure
        if (fluid.Category == (Int32)FluidCategories.LNGLiquid)
        {
          // These fallback values are forced even if the file carried pressures;
          // SaveOperatingRange never writes pressures for this category anyway.
          fluid.PressureRange.SystemNominal = 14.696;
          fluid.PressureRange.SystemMinimum = 0.5;
          fluid.PressureRange.SystemMaximum = 6170.0;
        }
      }

      // Runs even when OperatingRange is absent, and then works from whatever ranges the lookup
      // left. For ID 36 the three temperatures are recomputed from the pressures with
      // SteamWater97.Tsat, overriding any saved temperatures. For ID 94 the pressures are
      // recomputed from the temperatures with Psat. Only one of the two ranges is kept
      // independently for these IDs.
      if (fluid.ID == 36)
      {
        SteamWater97 steamWater97 = new SteamWater97();
        fluid.TemperatureRange.SystemNominal = (Double)steamWater97.Tsat(fluid.PressureRange.SystemNominal);
        fluid.TemperatureRange.SystemMinimum = (Double)steamWater97.Tsat(fluid.PressureRange.SystemMinimum);
        fluid.TemperatureRange.SystemMaximum = (Double)steamWater97.Tsat(fluid.PressureRange.SystemMaximum);
      }
      else if (fluid.ID == 94)
      {
        SteamWater97 steamWater97 = new SteamWater97();
        fluid.PressureRange.SystemNominal = (Double)steamWater97.Psat(fluid.TemperatureRange.SystemNominal);
        fluid.PressureRange.SystemMinimum = (Double)steamWater97.Psat(fluid.TemperatureRange.SystemMinimum);
        fluid.PressureRange.SystemMaximum = (Double)steamWater97.Psat(fluid.TemperatureRange.SystemMaximum);
      }

      // Must come after the derivation above, so the reference values use the final nominal
      // pressure and temperature. For water this also replaces any ReferencePressure read from the
      // file.
      if (FluidCategory.IsSteam(fluid.Category) ||
          fluid.Category == (Int32)FluidCategories.Water)
      {
        fluid.SystemReferencePressure = fluid.PressureRange.SystemNominal;
        fluid.SystemReferenceTemperature = fluid.TemperatureRange.SystemNominal;
      }
    }

    /// <summary>
    /// Relative density and the CO, CO2 and H2 mole percents are always written. Category 2 or 5
    /// adds the heating value, and category 3 adds the N2 mole percent, each with its Specified
    /// flag so a reader can tell a written zero from an absent value.
    /// </summary>
    private void SaveAgaGrossValues()
    {
      fluidXml.AgaCross = new AgaCross();

      fluidXml.AgaCross.RelativeDensity = fluid.AgaGcmData.RelativeDensity;
      fluidXml.AgaCross.MolePercentCo = fluid.AgaGcmData.MolePercentCo;
      fluidXml.AgaCross.MolePercentCo2 = fluid.AgaGcmData.MolePercentCo2;
      fluidXml.AgaCross.MolePercentH2 = fluid.AgaGcmData.MolePercentH2;

      if (fluid.Category == 2 ||
          fluid.Category == 5)
      {
        fluidXml.AgaCross.HeatingValue = fluid.AgaGcmData.HeatingValue;
        fluidXml.AgaCross.HeatingValueSpecified = true;
      }
      else if (fluid.Category == 3)
      {
        fluidXml.AgaCross.MolePercentN2 = fluid.AgaGcmData.MolePercentN2;
        fluidXml.AgaCross.MolePercentN2Specified = true;
      }
    }

    /// <summary>
    /// An unspecified heating value or N2 mole percent loads as 0.0. For example, a file for fluid
    /// ID 2 without a heating value then fails the heating value range in AgaGross1Rule. The
    /// heating value is also copied into Enthalpy.SystemValue, so the two are equal after load.
    /// </summary>
    private void GetAgaCrossValues()
    {
      fluid.AgaGcmData.RelativeDensity = fluidXml.AgaCross.RelativeDensity;

      fluid.AgaGcmData.MolePercentCo = fluidXml.AgaCross.MolePercentCo;
      fluid.AgaGcmData.MolePercentCo2 = fluidXml.AgaCross.MolePercentCo2;
      fluid.AgaGcmData.MolePercentH2 = fluidXml.AgaCross.MolePercentH2;

      fluid.AgaGcmData.HeatingValue = fluidXml.AgaCross.HeatingValueSpecified ? fluidXml.AgaCross.HeatingValue : 0.0;
      fluid.Enthalpy.SystemValue = fluidXml.AgaCross.HeatingValueSpecified ? fluidXml.AgaCross.HeatingValue : 0.0;

      fluid.AgaGcmData.MolePercentN2 = fluidXml.AgaCross.MolePercentN2Specified ? fluidXml.AgaCross.MolePercentN2 : 0.0;
    }

    /// <summary>
    /// Writes one element per composition point. The component name is looked up in Aga8Dcm by the
    /// point Id, and the mole percent is rounded to four decimals, so 85.123456 is written as
    /// 85.1235. No AgaDetail is created when CompositionData is null.
    /// </summary>
    private void SaveAgaDetailValues()
    {
      if (fluid.CompositionData == null) return;

      fluidXml.AgaDetail = new AgaDetail();
      // The array is sized to the point count and filled by the running index i in list order.
      fluidXml.AgaDetail.ListElement = new ListElement[fluid.CompositionData.Data.Count];

      int i = 0;
      foreach (CompositionData.CompositionPoint point in fluid.CompositionData.Data)
      {
        CharacterizationParameter ctp = fluid.Aga8Dcm.GetCharacterizationParameterById(point.Id);

        fluidXml.AgaDetail.ListElement[i] = new ListElement();
        fluidXml.AgaDetail.ListElement[i].CID = point.Id;
        fluidXml.AgaDetail.ListElement[i].Name = ctp.Name;
        fluidXml.AgaDetail.ListElement[i].MolePercent = Math.Round(point.Content, 4);
        i++;
      }
    }

    /// <summary>
    /// Builds the composition from the file's CID and mole percent only. Fid, ideal heating value
    /// and molecular weight come from the Aga8Dcm parameter for each CID, not from the file.
    /// Components with a mole percent of exactly 0.0 are dropped. An empty ListElement array yields
    /// an empty composition.
    /// </summary>
    private void GetAgaDetailValues()
    {
      // This is assigned before the check below, so when ListElement is missing and the exception
      // is thrown, the fluid has already been left with an empty composition.
      fluid.CompositionData = new CompositionData();

      if (fluidXml.AgaDetail.ListElement == null)
        throw new ConfigFileException("AgaDetail.ListElement == null");

      foreach (ListElement listElement in fluidXml.AgaDetail.ListElement)
      {
        if (listElement.MolePercent != 0.0)
        {
          CharacterizationParameter ctp = fluid.Aga8Dcm.GetCharacterizationParameterById(listElement.CID);

          CompositionData.CompositionPoint point = new CompositionData.CompositionPoint();
          point.Content = listElement.MolePercent;
          point.Id = listElement.CID;
          point.Fid = ctp.FID;
          point.IdealHeatingValue = ctp.IdealHeatingValue;
          point.MolecularWeight = ctp.MolarMass;

          fluid.CompositionData.Data.Add(point);
        }
      }
    }

    /// <summary>
    /// Requires both ReferenceData and Data. Only ReferenceData[0] is written, together with the
    /// molecular weight and isentropic exponent.
    /// </summary>
    private void SaveCustomGasValues()
    {
      #region Exceptions
      if (fluid.CustomGasData.ReferenceData == null)
        throw new ArgumentNullException("fluid.CustomGasData.ReferenceData"
                                        , "We have custom gas, but we don't have reference data");

      if (fluid.CustomGasData.Data == null)
        throw new ArgumentNullException("fluid.CustomGasData.Data"
                                        , "We have custom gas, but we don't have data");
      #endregion
      fluidXml.CustomGas = new CustomGas();

      // These four values are narrowed to Single, so digits beyond float precision do not survive
      // a save and reload.
      fluidXml.CustomGas.ReferenceCompressibility = (Single)fluid.CustomGasData.ReferenceData[0].Compressibility;
      fluidXml.CustomGas.ReferenceDensity = (Single)fluid.CustomGasData.ReferenceData[0].Density;
      fluidXml.CustomGas.MolecularWeight = (Single)fluid.MolecularWeight;
      fluidXml.CustomGas.IsentropicExponent = (Single)fluid.IsentropicExponent.Value;

      //save data
      fluidXml.CustomGas.PointList = new PointList[fluid.CustomGasData.Data.Count];

      Int32 i = 0;
      foreach (var point in fluid.CustomGasData.Data)
      {
        // Each point is written with its pressure and compressibility flagged as specified, unlike
        // the custom liquid points.
        fluidXml.CustomGas.PointList[i] = new PointList();
        fluidXml.CustomGas.PointList[i].Pressure = point.SystemPressure;
        fluidXml.CustomGas.PointList[i].PressureSpecified = true;
        fluidXml.CustomGas.PointList[i].Temperature = point.SystemTemperature;
        fluidXml.CustomGas.PointList[i].Density = point.Density;
        fluidXml.CustomGas.PointList[i].Compressibility = point.Compressibility;
        fluidXml.CustomGas.PointList[i].CompressibilitySpecified = true;
        i++;
      }

      //save Viscosity
      fluidXml.CustomGas.ViscosityList = new ViscosityList[fluid.CustomGasData.ViscosityData.Count];

      i = 0;
      foreach (var point in fluid.CustomGasData.ViscosityData)
      {
        fluidXml.CustomGas.ViscosityList[i] = new ViscosityList();
        fluidXml.CustomGas.ViscosityList[i].Viscosity = point.Viscosity;
        fluidXml.CustomGas.ViscosityList[i].Temperature = point.Temperature;
        i++;
      }
    }

    /// <summary>
    /// Replaces CustomGasData entirely and uses "Custom Gas" when the file has no name. The single
    /// reference point takes its pressure and temperature from the file's top-level
    /// ReferencePressure and ReferenceTemperature, which are read without checking their Specified
    /// flags.
    /// </summary>
    private void GetCustomGasValues()
    {
      if (fluidXml.CustomGas == null) return;

      if (!String.IsNullOrEmpty(fluidXml.Name))
        fluid.Name = fluidXml.Name;
      else
        fluid.Name = "Custom Gas";

      fluid.CustomGasData = new CustomGasData();

      fluid.MolecularWeight = HelperConverter.ToDouble(fluidXml.CustomGas.MolecularWeight);
      fluid.IsentropicExponent.Value = HelperConverter.ToDouble(fluidXml.CustomGas.IsentropicExponent);

      fluid.CustomGasData.ReferenceData = new BindingList<CustomGasPoint>();
      CustomGasPoint point = new CustomGasPoint();
      point.Compressibility = HelperConverter.ToDouble(fluidXml.CustomGas.ReferenceCompressibility);
      point.Density = HelperConverter.ToDouble(fluidXml.CustomGas.ReferenceDensity);
      point.SystemPressure = fluidXml.ReferencePressure;
      point.SystemTemperature = fluidXml.ReferenceTemperature;
      fluid.CustomGasData.ReferenceData.Add(point);

      //save data
      Int32 i = 1;
      // Data is only assigned when PointList exists. Points are renumbered from 1 in file order,
      // so three PointList entries become points 1, 2 and 3.
      if (fluidXml.CustomGas.PointList != null)
      {
        fluid.CustomGasData.Data = new BindingList<CustomGasPoint>();
        foreach (var point1 in fluidXml.CustomGas.PointList)
        {
          CustomGasPoint point2 = new CustomGasPoint(i++);
          point2.SystemPressure = point1.Pressure;
          point2.SystemTemperature = point1.Temperature;
          point2.Compressibility = point1.Compressibility;
          point2.Density = point1.Density;
          fluid.CustomGasData.Data.Add(point2);
        }
      }

      // ViscosityData is always a new list, and it stays empty when the file has no ViscosityList.
      fluid.CustomGasData.ViscosityData = new BindingList<ViscosityPoint>();
      if (fluidXml.CustomGas.ViscosityList != null)
      {
        //save Viscosity
        i = 1;
        foreach (var viscosity in fluidXml.CustomGas.ViscosityList)
        {
          ViscosityPoint viscosityPoint = new ViscosityPoint(i++);
          viscosityPoint.Temperature = viscosity.Temperature;
          viscosityPoint.Viscosity = viscosity.Viscosity;
          fluid.CustomGasData.ViscosityData.Add(viscosityPoint);
        }
      }
    }

    /// <summary>
    /// Writes the density of ReferencePoint[0] as the reference density, then the temperature and
    /// density pairs and the temperature and viscosity pairs in list order. No Specified flags are
    /// set on these points.
    /// </summary>
    private void SaveCustomLiquidData()
    {
      fluidXml.CustomLiquid = new CustomLiquid();

      fluidXml.CustomLiquid.ReferenceDensity = fluid.CustomLiquidTData.ReferencePoint[0].SystemDensity;

      //save data
      fluidXml.CustomLiquid.PointList = new PointList[fluid.CustomLiquidTData.DensityPoints.Count];
      Int32 i = 0;
      foreach (var point in fluid.CustomLiquidTData.DensityPoints)
      {
        fluidXml.CustomLiquid.PointList[i] = new PointList();
        fluidXml.CustomLiquid.PointList[i].Temperature = point.SystemTemperature;
        fluidXml.CustomLiquid.PointList[i].Density = point.SystemDensity;
        i++;
      }

      //save Viscosity
      fluidXml.CustomLiquid.ViscosityList = new ViscosityList[fluid.CustomLiquidTData.ViscosityPoints.Count];
      i = 0;
      foreach (var viscosity in fluid.CustomLiquidTData.ViscosityPoints)
      {
        fluidXml.CustomLiquid.ViscosityList[i] = new ViscosityList();
        fluidXml.CustomLiquid.ViscosityList[i].Viscosity = viscosity.SystemViscosity;
        fluidXml.CustomLiquid.ViscosityList[i].Temperature = viscosity.SystemTemperature;
        i++;
      }
    }

    /// <summary>
    /// Unlike the gas path, this updates the existing CustomLiquidTData instead of replacing it,
    /// and keeps the name from the lookup when the file has none. Density and viscosity lists are
    /// replaced only when present in the file, and are renumbered from 1.
    /// </summary>
    private void GetCustomLiquidValues()
    {
      if (fluidXml.CustomLiquid == null) return;

      if (!String.IsNullOrEmpty(fluidXml.Name))
        fluid.Name = fluidXml.Name;

      // The reference density goes to both the fluid density and ReferencePoint[0]. That point's
      // temperature is SystemReferenceTemperature, which GetOperatingRange has already set.
      fluid.Density.SystemValue = fluidXml.CustomLiquid.ReferenceDensity;
      fluid.CustomLiquidTData.ReferencePoint[0].SystemDensity = fluidXml.CustomLiquid.ReferenceDensity;
      fluid.CustomLiquidTData.ReferencePoint[0].SystemTemperature = fluid.SystemReferenceTemperature;

      //save data
      var i = 1;
      if (fluidXml.CustomLiquid.PointList != null)
      {
        fluid.CustomLiquidTData.DensityPoints = new BindingList<LiquidDensityPoint>();
        foreach (PointList point in fluidXml.CustomLiquid.PointList)
        {
          LiquidDensityPoint point1 = new LiquidDensityPoint(i++);
          point1.SystemDensity = point.Density;
          point1.SystemTemperature = point.Temperature;
          fluid.CustomLiquidTData.DensityPoints.Add(point1);
        }
      }

      //save Viscosity
      i = 1;
      if (fluidXml.CustomLiquid.ViscosityList != null)
      {
        fluid.CustomLiquidTData.ViscosityPoints = new BindingList<LiquidViscosityPoint>();
        foreach (ViscosityList viscosity in fluidXml.CustomLiquid.ViscosityList)
        {
          LiquidViscosityPoint liquidViscosityPoint = new LiquidViscosityPoint(i++);
          liquidViscosityPoint.SystemTemperature = viscosity.Temperature;
          liquidViscosityPoint.SystemViscosity = viscosity.Viscosity;
          fluid.CustomLiquidTData.ViscosityPoints.Add(liquidViscosityPoint);
        }
      }
    }

    /// <summary>
    /// The IdealGas element is always created, but its values are filled only for category 9. Any
    /// other category that IsIdealGas accepts writes the element without these values being set.
    /// </summary>
    private void SaveIdealGasData()
    {
      fluidXml.IdealGas = new IdealGas();

      if (fluid.Category == 9)
      {
        fluidXml.IdealGas.MolecularWeight = fluid.MolecularWeight;
        fluidXml.IdealGas.Compressibility = (Double)fluid.Compressibility.Value;
        fluidXml.IdealGas.Viscosity = (Double)fluid.Viscosity.SystemValue;
      }
    }

    /// <summary>
    /// Uses "Ideal Gas" when the file has no name. The three values are read directly, with no
    /// Specified flags to consult.
    /// </summary>
    private void GetIdealGasValues()
    {
      if (fluidXml.IdealGas != null)
      {
        if (!String.IsNullOrEmpty(fluidXml.Name))
          fluid.Name = fluidXml.Name;
        else
          fluid.Name = "Ideal Gas";

        fluid.MolecularWeight = fluidXml.IdealGas.MolecularWeight;
        fluid.Compressibility.Value = fluidXml.IdealGas.Compressibility;
        fluid.Viscosity.SystemValue = fluidXml.IdealGas.Viscosity;
      }
    }
  }

  /// <summary>
  /// Checks only fluid IDs 2 and 5; every other ID passes with an empty message. Each value out of
  /// range appends one formatted entry to msg, so all failures are reported together, and the
  /// result is false whenever msg is not empty.
  /// </summary>
  public class AgaGross1Rule : FluidRule, IValidate
  {
    public AgaGross1Rule(Fluid fluid) : base(fluid) { }

    public String ErrorMessage => msg;

    public bool Validate()
    {
      bool result = true;

      msg = String.Empty;

      if (fluid.ID == 2 ||
          fluid.ID == 5)
      {
        Double minMolePercentCo = 0.0;
        Double maxMolePercentCo = 3.0;

        if (fluid.AgaGcmData.MolePercentCo < minMolePercentCo ||
            fluid.AgaGcmData.MolePercentCo > maxMolePercentCo)
        {
          msg += String.Format(Resources.GeneralError,
                               "\nMole Percent CO",
                               minMolePercentCo,
                               maxMolePercentCo,
                               "%");
        }

        Double minMolePercentCo2 = 0;
        Double maxMolePercentCo2 = 30;

        if (fluid.AgaGcmData.MolePercentCo2 < minMolePercentCo2 ||
            fluid.AgaGcmData.MolePercentCo2 > maxMolePercentCo2)
        {
          msg += String.Format(Resources.GeneralError,
                               "\nMole Percent CO2",
                               minMolePercentCo2,
                               maxMolePercentCo2,
                               "%");
        }

        Double minMolePercentH2 = 0.0;
        Double maxMolePercentH2 = 10.0;

        if (fluid.AgaGcmData.MolePercentH2 < minMolePercentH2 ||
            fluid.AgaGcmData.MolePercentH2 > maxMolePercentH2)
        {
          msg += String.Format(Resources.GeneralError,
                               "\nMole Percent H2",
                               minMolePercentH2,
                               maxMolePercentH2,
                               "%");
        }

        // Set up the min and max values:
        Double minHeatingValue = 477;
        Double maxHeatingValue = 1150;

        // Check to see if the Pipeline  are being used:
        if (fluid.ID == 5)
        {
          // Conversion from Mj/M3 to BTU/Ft3:
          minHeatingValue = Units.Convert(Units.HeatingValueMjM3, Units.HeatingValueBtuFt3, 20.0);
          maxHeatingValue = Units.Convert(Units.HeatingValueMjM3, Units.HeatingValueBtuFt3, 48.0);
        }

        // The unit label comes from the current HeatingValueNaturalGas unit setting. The bounds
        // above are not converted to that unit here.
        String heathValueUnit = Units.GetCurrentUnit("HeatingValueNaturalGas").ShortName;
        if (fluid.AgaGcmData.HeatingValue < minHeatingValue ||
            fluid.AgaGcmData.HeatingValue > maxHeatingValue)
        {
          msg += String.Format(Resources.GeneralMessage,
                               "Heating Value",
                               minHeatingValue,
                               maxHeatingValue,
                               heathValueUnit);
        }

        Double minRelativeDensity = 0.554;
        Double maxRelativeDensity = 0.870;

        // Within IDs 2 and 5, the AgaGrossPipeline category widens the relative density range from
        // 0.554–0.870 to 0.550–0.900.
        if (fluid.Category == (Int32) FluidCategories.AgaGrossPipeline)
        {
          minRelativeDensity = 0.550;
          maxRelativeDensity = 0.900;
        }

        if (fluid.AgaGcmData.RelativeDensity < minRelativeDensity ||
            fluid.AgaGcmData.RelativeDensity > maxRelativeDensity)
        {
          msg += String.Format(Resources.GeneralError,
                               "\nRelative Density",
                               minRelativeDensity,
                               maxRelativeDensity,
                               "");
        }

        result = msg.Length == 0;
      }
      return result;
    }

    public Boolean IsShowMessage => false;
  }

  /// <summary>
  /// Follows the AgaGross1Rule pattern for fluid ID 3 only. It adds an N2 check of 0 to 50 percent
  /// and has no heating value check. Bounds are inclusive, so a value exactly at a limit passes.
  /// </summary>
  public class AgaGross2Rule : FluidRule, IValidate
  {
    public AgaGross2Rule(Fluid fluid) : base(fluid) { }

    public String ErrorMessage => msg;

    public bool Validate()
    {
      bool result = true;

      msg = String.Empty;

      if (fluid.ID == 3)
      {
        Double minMolePercentCo = 0.0;
        Double maxMolePercentCo = 3.0;

        if (fluid.AgaGcmData.MolePercentCo < minMolePercentCo ||
            fluid.AgaGcmData.MolePercentCo > maxMolePercentCo)
        {
          msg += String.Format(Resources.GeneralError,
                               "\nMole Percent CO",
                               minMolePercentCo,
                               maxMolePercentCo,
                               "%");
        }

        Double minMolePercentCo2 = 0.0;
        Double maxMolePercentCo2 = 30.0;

        if (fluid.AgaGcmData.MolePercentCo2 < minMolePercentCo2 ||
            fluid.AgaGcmData.MolePercentCo2 > maxMolePercentCo2)
        {
          msg += String.Format(Resources.GeneralError,
                               "\nMole Percent CO2",
                               minMolePercentCo2,
                               maxMolePercentCo2,
                               "%");
        }

        Double minMolePercentH2 = 0.0;
        Double maxMolePercentH2 = 10.0;

        if (fluid.AgaGcmData.MolePercentH2 < minMolePercentH2 ||
            fluid.AgaGcmData.MolePercentH2 > maxMolePercentH2)
        {
          msg += String.Format(Resources.GeneralError,
                               "\nMole Percent H2",
                               minMolePercentH2,
                               maxMolePercentH2,
                               "%");
        }

        Double minMolePercentN2 = 0.0;
        Double maxMolePercentN2 = 50.0;

        if (fluid.AgaGcmData.MolePercentN2 < minMolePercentN2 ||
            fluid.AgaGcmData.MolePercentN2 > maxMolePercentN2)
        {
          msg += String.Format(Resources.GeneralError,
                               "\nMole Percent N2",
                               minMolePercentN2,
                               maxMolePercentN2,
                               "%");
        }

        Double minRelativeDensity = 0.554;
        Double maxRelativeDensity = 0.870;

        if (fluid.AgaGcmData.RelativeDensity < minRelativeDensity ||
            fluid.AgaGcmData.RelativeDensity > maxRelativeDensity)
        {
          msg += String.Format(Resources.GeneralError,
                               "\nRelative Density",
                               minRelativeDensity,
                               maxRelativeDensity,
                               "");
        }

        result = msg.Length == 0;
      }

      return result;
    }

    public Boolean IsShowMessage => false;
  }

  /// <summary>
  /// Applies to every fluid, whatever its ID or category. The bounds are inclusive: an atmospheric
  /// pressure of 6.9 fails, while 7 and 18 pass. The message is built from the resource format with
  /// the value, the pressure unit and both bounds.
  /// </summary>
  internal class AtmosphericPressureRule : FluidRule, IValidate
  {
    public AtmosphericPressureRule(Fluid fluid) : base(fluid) { }

    public String ErrorMessage => msg;

    public bool Validate()
    {
      bool result = true;

      Double minAtmosphericPressure = 7;
      Double maxAtmosphericPressure = 18;

      if (fluid.SystemAtmosphericPressure < minAtmosphericPressure ||
          fluid.SystemAtmosphericPressure > maxAtmosphericPressure)
      {
        msg = String.Format(Resources.AtmosphericPressure,
                            fluid.SystemAtmosphericPressure,
                            Resources.PressureUnit,
                            minAtmosphericPressure,
                            maxAtmosphericPressure);
        result = false;
      }

      return result;
    }

    public Boolean IsShowMessage => false;
  }

  /// <summary>
  /// Checks only the packaged Water fluid, using a service instance created by ServiceFactory
  /// rather than the one held in ParamsConvert.
  /// </summary>
  public class WaterOperatingRangeRule : FluidRule, IValidate
  {
    private Boolean isFileVersionOlderThan630 = false;

    public WaterOperatingRangeRule(Fluid fluid, Boolean isFileVersionOlderThan630) : base(fluid)
    {
      this.isFileVersionOlderThan630 = isFileVersionOlderThan630;
    }

    public String ErrorMessage => msg;

    public bool Validate()
    {
      bool result = true;
      msg = String.Empty;

      if (fluid.ID == (Int32)PackagedFluids.Water)
      {
        IFlowAppSvc flowAppSvc = ServiceFactory.CreateInstance();

        //backward compatibility
        CheckRangeResult checkRangeResult = new CheckRangeResult();
        // When isFileVersionOlderThan630 is true, the maximum, minimum and nominal temperatures
        // are first passed to the service's CheckAndFix methods, before the range check decides
        // the result.
        if (isFileVersionOlderThan630)
        {
          flowAppSvc.CheckAndFixTmaxForVersionBefore63(fluid, fluid.TemperatureRange.SystemMaximum);
          flowAppSvc.CheckAndFixTminForVersionBefore63(fluid, fluid.TemperatureRange.SystemMinimum);
          flowAppSvc.CheckAndFixTnomForVersionBefore63(fluid, fluid.TemperatureRange.SystemNominal);
        }

        // Only the boolean result is used; checkRangeResult is passed in but not read here, and a
        // failure gives a fixed message.
        result = flowAppSvc.CheckSavedOperatingRanges(fluid, checkRangeResult);
        if (!result)
        {
          msg = "Operating range is incorrect";
        }
      }

      return result;
    }

    public Boolean IsShowMessage => false;
  }

  /// <summary>
  /// Same flow as WaterOperatingRangeRule, but for SHSteam. Only the minimum and nominal
  /// temperatures go through the CheckAndFix methods when isFileVersionOlderThan630 is true.
  /// </summary>
  public class SHSteamOperatingRangeRule : FluidRule, IValidate
  {
    private Boolean isFileVersionOlderThan630 = false;

    public SHSteamOperatingRangeRule(Fluid fluid, Boolean isFileVersionOlderThan630) : base(fluid)
    {
      this.isFileVersionOlderThan630 = isFileVersionOlderThan630;
    }

    public String ErrorMessage => msg;

    public bool Validate()
    {
      bool result = true;
      msg = String.Empty;

      if (fluid.ID == (Int32)SteamFluids.SHSteam)
      {
        IFlowAppSvc flowAppSvc = ServiceFactory.CreateInstance();

        //backward compatibility
        CheckRangeResult checkRangeResult = new CheckRangeResult();
        if (isFileVersionOlderThan630)
        {
          flowAppSvc.CheckAndFixTminForVersionBefore63(fluid, fluid.TemperatureRange.SystemMinimum);
          flowAppSvc.CheckAndFixTnomForVersionBefore63(fluid, fluid.TemperatureRange.SystemNominal);
        }

        result = flowAppSvc.CheckSavedOperatingRanges(fluid, checkRangeResult);
        if (!result)
        {
          msg = "Operating range is incorrect";
        }
      }

      return result;
    }

    public Boolean IsShowMessage => false;
  }

  /// <summary>
  /// Applies to every category that IsIdealGas accepts, and each failed check appends one line to
  /// msg.
  /// </summary>
  public class IdealGasRule : FluidRule, IValidate
  {
    public IdealGasRule(Fluid fluid) : base(fluid) { }

    public string ErrorMessage => msg;

    public bool Validate()
    {
      bool result = true;

      msg = String.Empty;

      if (FluidCategory.IsIdealGas(fluid.Category))
      {
        Double minMolecularWeight = 2.015;
        Double maxMolecularWeight = 242.5;

        Double minViscosity = 0.001;
        Double maxViscosity = 0.1;

        // Values are cast to Single before comparing. These bounds are exclusive, so a nominal
        // pressure of exactly 0.5 fails, as does a nominal temperature of exactly -100.
        if ((Single)fluid.TemperatureRange.SystemNominal <= -100 ||
            (Single)fluid.TemperatureRange.SystemNominal >= 1562 ||
            (Single)fluid.PressureRange.SystemNominal <= 0.5f ||
            (Single)fluid.PressureRange.SystemNominal >= 6170)
        {
          msg += "\nIncorrect Tnom or Pnom in IdealGas.";
        }

        // Exclusive bounds as well, so a molecular weight of exactly 2.015 or 242.5 fails.
        if ((Single)fluid.MolecularWeight <= (Single)minMolecularWeight ||
            (Single)fluid.MolecularWeight >= (Single)maxMolecularWeight)
        {
          msg += "\nIncorrect Molecular Weight in IdealGas.";
        }
        // Compressibility and viscosity use inclusive bounds, so 0.4, 1.30, 0.001 and 0.1 all
        // pass.
        if ((Single)fluid.Compressibility.Value < 0.4f ||
            (Single)fluid.Compressibility.Value > 1.30f)
        {
          msg += "\nIncorrect Compressibility in IdealGas.";
        }

        if ((Single)fluid.Viscosity.SystemValue < (Single)minViscosity ||
            (Single)fluid.Viscosity.SystemValue > (Single)maxViscosity)
        {
          msg += "\nIncorrect Viscosity in IdealGas.";
        }
        result = msg.Length == 0;
      }

      return result;
    }

    public Boolean IsShowMessage => false;
  }
}
