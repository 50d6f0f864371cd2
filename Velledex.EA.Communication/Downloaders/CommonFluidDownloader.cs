/*
 * Moves a fluid definition between a Fluid entity and a HART flow device, using runtime flow
 * configuration blocks. LoadData reads the name from blocks 50 onward and the ID, phase, reference
 * and range values from blocks 54 and 55. UploadData first writes flow configuration data and,
 * when required, re-sends custom units and primary variable ranges it read beforehand, then writes
 * those same blocks. UploadDataUnion and LoadDataUnion move a payload that depends on fluid.ID
 * through consecutive blocks starting at 56. Device calls sit in retry loops that defer to
 * OnReadError, OnWriteError or ProcessUploadException, and HartDownloadHelper.CheckExit is polled
 * between stages so an exit request returns the flags gathered so far.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Velledex.Common.Calc;
using Velledex.EA.Entities;
using Velledex.EA.HartProtocol;

namespace Velledex.EA.Communication.Downloaders
{
  #region Class CommonFluidDownloader
  /// <summary>
  /// Reads and writes Common Fluid Request Data
  /// </summary>
  internal sealed class CommonFluidDownloader : HartDeviceDownloader
  {
    //Constants
    #region Constants
    private const int MaxFluidName = 64;
    /// <summary>
    /// Capacity of the Gas Mix (ID 15) union: ten component IDs followed by ten concentrations,
    /// zero-padded when fewer points exist and truncated when more do.
    /// </summary>
    private const int maxGasMixtureCompositionPoints = 10;
    /// <summary>
    /// Number of density or compressibility grid values carried in the Custom Real Gas union; the
    /// same count bounds the Data entries indexed on both upload and load.
    /// </summary>
    private const int countData = 63;
    /// <summary>
    /// Float slots per block as FillFluidCompositionData reads them: composition slot i lives in
    /// block i / 7 at float slot i % 7 + 1.
    /// </summary>
    private const int maxSubIndex = 7;
    /// <summary>
    /// Entity read into by the load methods and read from by the upload methods; assigned in the
    /// constructor.
    /// </summary>
    private Fluid fluid;
    #endregion
    //Constructors
    #region Constructors
    internal CommonFluidDownloader(Fluid fluidSource, IHart3051Smv hartProtocol, ICollection<CommunicationException> errorsStorage)
      : base(hartProtocol, errorsStorage)
    {
      fluid = fluidSource;
    }
    #endregion
    // Properties
    #region Properties
    internal bool NeedSendDeviceConfig { get; set; }
    #endregion
    // Methods
    #region Methods
    internal override DeviceReturnCodes LoadData()
    {
      // Result flags accumulate with |=, so a later success never clears an earlier Error.
      DeviceReturnCodes retVal = DeviceReturnCodes.NoErrors;

      FlowRuntimeBlock data = null;
      char currentChar;
      // Name characters are 16-bit values, 14 per block, at byte offset subIndex*2+1 of block 50 +
      // index/14. For example, character 20 sits in block 51 at offset 13.
      StringBuilder fluidNameBuilder = new StringBuilder(MaxFluidName);
      int subIndex;
      bool nameReadFailed = false;
      for (int currentIndex = 0; currentIndex < MaxFluidName; currentIndex++)
      {
        subIndex = currentIndex % 14;
        // A block is fetched only when the index crosses into it; the other characters of that
        // block reuse data.
        if (subIndex == 0)
        {
          // Retry loop: continue repeats the same read, and the trailing break leaves after a
          // successful one.
          while (true)
          {
            try
            {
              data = HartDownloadHelper.ReadRuntimeFlowConfigurationBlock((short) (50 + currentIndex/14),
                                                                          Protocol, Errors);
            }
            catch (CommunicationException ex)
            {
              // Transport-level failures are retried if OnReadError allows it, and a refusal
              // aborts the whole load with Error. Other CommunicationExceptions are recorded and
              // end the name read, keeping the characters gathered so far.
              if (ex.IsCommunicationError)
              {
                if (OnReadError(ex))
                  continue;
                else
                  return DeviceReturnCodes.Error;
              }
              else
              {
                Errors.Add(ex);
                retVal |= DeviceReturnCodes.Error;
                nameReadFailed = true;
                break;
              }
            }
            break;
          }
          if (nameReadFailed)
            break;
          // Adds 33 for each name block fetched.
          ProgressPercent += 33;
        }
        if (data != null)
        {
          currentChar = (char) data.ExtractUShortValue((short) (subIndex*2 + 1));
          // A zero character ends the name, so the zero padding written by UploadData is not
          // appended.
          if (currentChar == 0)
            break;
          fluidNameBuilder.Append(currentChar);
        }
      }
      // Assigned even after a failed block read, so a partial name can replace the previous one.
      fluid.Name = fluidNameBuilder.ToString();

      // An exit request here stops before blocks 54 and 55 are read; the returned flags then cover
      // only the name.
      if (HartDownloadHelper.CheckExit(Protocol))
        return retVal;

      while (true)
      {
        try
        {
          // Block 54 also carries the last eight name characters (indices 56 to 63) in its first
          // sixteen bytes; the fields decoded below start after them at offset 17.
          data = HartDownloadHelper.ReadRuntimeFlowConfigurationBlock(54, Protocol, Errors);
        }
        catch (CommunicationException ex)
        {
          if (ex.IsCommunicationError)
          {
            if (OnReadError(ex))
              continue;
            else
              return DeviceReturnCodes.Error;
          }
          else
          {
            // data is nulled so the decode below is skipped and those fields keep their previous
            // values.
            Errors.Add(ex);
            retVal |= DeviceReturnCodes.Error;
            data = null;
          }
        }
        break;
      }
      ProgressPercent += 33;

      if (data == null)
      {
        retVal |= DeviceReturnCodes.Error;
      }
      else
      {
        try
        {
          // A failed ID extraction is tolerated; phase and reference values are still decoded.
          fluid.ID = data.ExtractUShortValue(17);
        }
        catch (Exception)
          /*Non-critical exception*/
        {
        }
        // Phase byte: 0 is steam and 2 is liquid. 1 is gas except for IDs 36, 94 and 35, which
        // report steam because UploadData writes every non-liquid phase as 1. Any other byte
        // clears the phase.
        switch (data.ExtractByte(19))
        {
            case 0:
                fluid.Phase = "STEAM";
                break;
            case 1:
                if (fluid.ID == 36 || fluid.ID == 94 || fluid.ID == 35)
                    fluid.Phase = "STEAM";
                else
                    fluid.Phase = "GAS";
                break;
            case 2:
                fluid.Phase = "LIQUID";
                break;
            default:
                fluid.Phase = "";
                break;
        }

        // Going through the float's string form gives a double with the float's printed digits,
        // for example 14.7f becomes 14.7 instead of its exact binary value 14.6999998092651.
        fluid.SystemReferencePressure = Double.Parse(data.ExtractFloat(20).ToString());
        fluid.SystemReferenceTemperature = Double.Parse(data.ExtractFloat(24).ToString());
      }

      if (HartDownloadHelper.CheckExit(Protocol))
        return retVal;

      while (true)
      {
        try
        {
          data = HartDownloadHelper.ReadRuntimeFlowConfigurationBlock(55, Protocol, Errors);
        }
        catch (CommunicationException ex)
        {
          if (ex.IsCommunicationError)
          {
            if (OnReadError(ex))
              continue;
            else
              return DeviceReturnCodes.Error;
          }
          else
          {
            Errors.Add(ex);
            retVal |= DeviceReturnCodes.Error;
            data = null;
          }
        }
        break;
      }
      ProgressPercent += 33;
      if (data == null)
      {
        retVal |= DeviceReturnCodes.Error;
      }
      else
      {
        // "G9" prints nine significant digits, enough to identify the float uniquely, rather than
        // the shorter form used for block 54; the minimum temperature at offset 21 uses ten.
        // Offsets 13 and 17, which UploadData writes, are not read back.
        fluid.PressureRange.SystemMinimum = Double.Parse(data.ExtractFloat(1).ToString("G9"));
        fluid.PressureRange.SystemMaximum = Double.Parse(data.ExtractFloat(5).ToString("G9"));

        fluid.TemperatureRange.SystemNominal = Double.Parse(data.ExtractFloat(9).ToString("G9"));
        fluid.TemperatureRange.SystemMinimum = Double.Parse(data.ExtractFloat(21).ToString("G10"));
        fluid.TemperatureRange.SystemMaximum = Double.Parse(data.ExtractFloat(25).ToString("G9"));
      }

      return retVal;
    }
    /// <summary>
    /// Writes the fluid back in a fixed order: flow configuration, an optional re-send of custom
    /// units and PV ranges, name blocks 50 to 53, block 54, then block 55. Progress moves through
    /// 16, 32, 49, 66, 83 and 100, which are the integer results of the expressions used.
    /// </summary>
    internal override DeviceReturnCodes UploadData()
    {
      CustomUnitDto flowCustomUnit = null;
      CustomUnitDto flowTotalCustomUnit = null;
      RangeValues pvRanges = null;

      DeviceReturnCodes retVal = DeviceReturnCodes.NoErrors;

      // valuesSaver decides, together with NeedSendDeviceConfig, whether device values must be
      // preserved; the same check is made again after the flow configuration write.
      var valuesSaver = new ChangedRefRhoHelper(Device3051SMV.Instance);
      DeviceVariableCode pvDeviceVariable = DeviceVariableCode.DeviceVariableCodePrimaryVariable;

      // The snapshot is taken before UpdateFlowConfigurationData so the earlier values can be
      // compared and re-sent afterwards. If the check fails, the three values stay null and
      // pvDeviceVariable stays the primary variable code.
      if (valuesSaver.NeedSaveDeviceValues(NeedSendDeviceConfig))
      {
        flowCustomUnit = GetCustomUnits(DeviceVariableCode.DeviceVariableCodePrimaryVariable);
        flowTotalCustomUnit = GetCustomUnits(DeviceVariableCode.DeviceVariableCodeSecondaryVariable);
        pvDeviceVariable = GetPrimaryVariable();
        pvRanges = GetPrimaryVariableRanges();
      }

      retVal |= UpdateFlowConfigurationData(fluid);

      if (HartDownloadHelper.CheckExit(Protocol))
        return retVal;

      ProgressPercent = 100/6;
      if (valuesSaver.NeedSaveDeviceValues(NeedSendDeviceConfig))
      {
        // Each re-send requires a captured value (a failed range read leaves pvRanges null) and
        // valuesSaver's approval for that unit.
        if (flowCustomUnit != null && valuesSaver.NeedReSendBasePerCustomFlowValuesToDevice((int)flowCustomUnit.BaseUnit.Unit))
        {
          retVal |= SetFlowRateCustomUnit(flowCustomUnit);
        }
        if (flowTotalCustomUnit != null && valuesSaver.NeedReSendBasePerCustomTotValuesToDevice(flowTotalCustomUnit.BaseUnit.Unit))
        {
          retVal |= SetFlowTotalCustomUnit(flowTotalCustomUnit);
        }
        // Without a captured flow custom unit, a null base unit is passed to the range check;
        // without a totalizer unit, 0 is passed.
        if (pvRanges != null
            &&
            valuesSaver.NeedReSendRangeValuesToDevice(pvDeviceVariable, pvRanges.Units.Unit, flowCustomUnit != null
                                                                                               ? (int)flowCustomUnit.BaseUnit.Unit
                                                                                               : (int?)null,
                                                      pvRanges.Units.Unit, flowTotalCustomUnit != null ? flowTotalCustomUnit.BaseUnit.Unit : 0))
        {
          retVal |= SetPrimaryVariableRanges(pvRanges);
        }
      }

      if (HartDownloadHelper.CheckExit(Protocol))
        return retVal;

      const int fluidNameLength = MaxFluidName;
      ProgressPercent = 100/6*2;
      string fluidName = fluid.Name;

      // Names longer than 64 characters are cut to 64.
      var fluidNameLen = Math.Min(fluidNameLength, fluidName.Length);

      FlowRuntimeBlock newData = new FlowRuntimeBlock();
      int subIndex;
      // A block is written each time sub-index 13 is filled, that is after characters 13, 27, 41
      // and 55. The buffer is not cleared between blocks because each block rewrites all fourteen
      // slots at offsets 1 to 28.
      for (int currentIndex = 0; currentIndex < fluidNameLen; currentIndex++)
      {
        subIndex = currentIndex%14;
        newData.InsertUShortValue((short) (subIndex*2 + 1), fluidName[currentIndex]);
        if (subIndex == 13)
        {
          newData.BlockId = (short) (50 + currentIndex/14);
          retVal |= WriteRuntimeFlowConfigurationBlock(newData);
        }
      }
      if (HartDownloadHelper.CheckExit(Protocol))
        return retVal;

      ProgressPercent = 100/3 + 100/6;
      int localIndex;
      // Zero padding continues in the same positions up to index 63, so a five-character name
      // writes blocks 50 to 53 here. Indices 56 to 63 never reach sub-index 13; they stay in
      // offsets 1 to 16 of the buffer and go out with block 54 below.
      for (localIndex = fluidNameLen; localIndex < fluidNameLength; localIndex++)
      {
        subIndex = localIndex%14;
        newData.InsertUShortValue((short) (subIndex*2 + 1), 0);
        if (subIndex == 13)
        {
          newData.BlockId = (short) (50 + localIndex/14);
          retVal |= WriteRuntimeFlowConfigurationBlock(newData);
        }
      }

      if (HartDownloadHelper.CheckExit(Protocol))
        return retVal;

      ProgressPercent = 100/3*2;

      // newData is reused without clearing, so those last eight characters precede the ID at
      // offset 17, which is where LoadData reads them.
      newData.BlockId = 54;
      newData.InsertUShortValue(17, fluid.ID);
      // Only liquid is written as 2. Steam and gas both go out as 1, and LoadData tells them apart
      // again by ID.
      if (fluid.Phase == "LIQUID")
      {
        newData.InsertByte(19, 2);
      }
      else
      {
        newData.InsertByte(19, 1);
      }
      newData.InsertFloat(20, (float) fluid.SystemReferencePressure);
      // The reference temperature is written for water, non-liquids and ID 33; for other liquids
      // the nominal temperature takes its place.
      if (fluid.IsWaterOrNotLiquid || fluid.ID == 33)
      {
        newData.InsertFloat(24, (float) fluid.SystemReferenceTemperature);
      }
      else
      {
        newData.InsertFloat(24, (float) fluid.TemperatureRange.SystemNominal);
      }
      newData.InsertByte(28, 0);
      retVal |= WriteRuntimeFlowConfigurationBlock(newData);
      // Cleared so block 55 holds only the offsets set below.
      newData.ClearData();

      if (HartDownloadHelper.CheckExit(Protocol))
        return retVal;

      double d;
      float fl;

      ProgressPercent = 100*5/6;

      // Block 54 + 1 gives block 55.
      newData.BlockId++;
      newData.InsertFloat(1, (float) fluid.PressureRange.SystemMinimum);
      newData.InsertFloat(5, (float) fluid.PressureRange.SystemMaximum);
      newData.InsertFloat(9, (float) fluid.TemperatureRange.SystemNominal);
      // Offsets 13 and 17 hold the minimum and maximum temperatures passed through Units.Convert
      // between Fahrenheit and Celsius; offsets 21 and 25 hold them unconverted.
      newData.InsertFloat(13,
                          (float) Velledex.Common.Calc.Units.Convert(Velledex.Common.Calc.Units.DegreesFahrenheit,
                                                                    Velledex.Common.Calc.Units.DegreesCelsius,
                                                                    fluid.TemperatureRange.SystemMinimum));
      // Narrowing a double to float can round upward. When it does, the value is lowered by one
      // part in ten million and cast again; for example 0.1 narrows to about 0.1000000015, so
      // 0.09999999 is cast instead.
      d = Velledex.Common.Calc.Units.Convert(Velledex.Common.Calc.Units.DegreesFahrenheit,
                                            Velledex.Common.Calc.Units.DegreesCelsius, fluid.TemperatureRange.SystemMaximum);
      fl = (float) d;
      if (fl > d)
        fl = (float) (d - d*0.0000001);
      newData.InsertFloat(17, fl);

      // Negative minimum temperatures go through FloatConverter.ToFloat instead of a plain cast.
      if (fluid.TemperatureRange.SystemMinimum < 0)
        newData.InsertFloat(21, FloatConverter.ToFloat(fluid.TemperatureRange.SystemMinimum));
      else
        newData.InsertFloat(21, (float) fluid.TemperatureRange.SystemMinimum);
      newData.InsertFloat(25, (float) fluid.TemperatureRange.SystemMaximum);
      retVal |= WriteRuntimeFlowConfigurationBlock(newData);

      ProgressPercent = 100;
      return retVal;
    }
    /// <summary>
    /// Checks for an exit request before deferring to the base class, so a pending exit turns any
    /// retry into an abort.
    /// </summary>
    protected override bool OnReadError(CommunicationException ex)
    {
      if (HartDownloadHelper.CheckExit(Protocol))
        return false;
      return base.OnReadError(ex);
    }
    /// <summary>
    /// Builds a list of boxed values chosen by fluid.ID; their boxed types decide how
    /// WriteFluidDataUnion packs them. IDs not listed write nothing and return NoErrors. Each
    /// layout must match what LoadDataUnion reads back for that ID.
    /// </summary>
    internal override DeviceReturnCodes UploadDataUnion()
    {
      base.UploadDataUnion();
      ArrayList unionData = null;

      if (fluid.ID == 1 /*GasMixture*/ || fluid.ID == 4 /*Wet Gas*/)
      {
        #region composition
        // 21 concentrations in a fixed order. FillFluidCompositionData maps positions back to
        // codes using the same order, so the two lists must change together.
        unionData = new ArrayList();

        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.N2)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.Measured)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.CO2)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.C1)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.C2)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.C3)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.C6)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.iC4)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.nC4)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.nC5)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.H2O)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.H2)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.neoC5)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.CO)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.He)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.Ar)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.O2)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.H2S)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.SO2)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.Basic)));
        unionData.Add(fluid.CompositionData.GetContentById((int) (CompositionDataCode.Q)));

        #endregion
      }

      if (fluid.ID == 2 /*General AGA Gas*/ || fluid.ID == 5 /*Energy AGA Gas*/)
      {
        #region agaGCM data
        // Five values. General AGA Gas Ideal (ID 3) below sends N2 in the third place, where these
        // IDs send heating value.
        unionData = new ArrayList();

        unionData.Add(fluid.AgaGcmData.RelativeDensity);
        unionData.Add(fluid.AgaGcmData.MolePercentCo2);
        unionData.Add(fluid.AgaGcmData.HeatingValue);
        unionData.Add(fluid.AgaGcmData.MolePercentCo);
        unionData.Add(fluid.AgaGcmData.MolePercentH2);
        #endregion
      }

      if (fluid.ID == 3 /*General AGA Gas Ideal*/)
      {
        #region agaGCM data
        unionData = new ArrayList();

        unionData.Add(fluid.AgaGcmData.RelativeDensity);
        unionData.Add(fluid.AgaGcmData.MolePercentCo2);
        unionData.Add(fluid.AgaGcmData.MolePercentN2);
        unionData.Add(fluid.AgaGcmData.MolePercentCo);
        unionData.Add(fluid.AgaGcmData.MolePercentH2);
        #endregion
      }

      if (fluid.ID == 15 /*Gas Mix*/)
      {
        #region CompositionPoint
        // Ten 16-bit component IDs followed by ten concentrations, each half zero-padded past the
        // point count. With four-byte concentrations starting at block 56 offset 1, the IDs take
        // offsets 1 to 20 and the first two concentrations go at 21 and 25; the third no longer
        // fits and starts block 57.
        unionData = new ArrayList();

        int lengthBasic = maxGasMixtureCompositionPoints;
        int localIndex = 0;

        int count = Math.Min(lengthBasic, fluid.CompositionData.Data.Count);
        for (; localIndex < count; localIndex++)
        {
          unionData.Add((short) (fluid.CompositionData.Data[localIndex].Fid));
        }

        short localDefaultValue = 0;
        for (; localIndex < lengthBasic; localIndex++)
        {
          unionData.Add(localDefaultValue);
        }

        double localDefaultDblValue = 0.0;
        localIndex = 0;
        for (; localIndex < count; localIndex++)
        {
          unionData.Add(fluid.CompositionData.Data[localIndex].Content);
        }

        for (; localIndex < lengthBasic; localIndex++)
        {
          unionData.Add(localDefaultDblValue);
        }
        #endregion
      }

      if (fluid.ID == 16 /*Custom Real Gas*/)
      {
        #region Custom REAL GAS  Data

        unionData = new ArrayList();

        // Flag 1 sends densities and flag 2 sends compressibilities. Compressibility is chosen
        // only when the reference density is effectively zero (below 1e-8) and the reference
        // compressibility is not. On load, FillFluidCustomGasData reads flag 1 as UseDensity.
        byte useCompressibility = 1;
        if (Math.Abs(fluid.CustomGasData.ReferenceData[0].Density) < 0.00000001 &&
            Math.Abs(fluid.CustomGasData.ReferenceData[0].Compressibility) > 0.00000001)
          useCompressibility = 2;

        for (int i = 0; i < CustomGasData.NumberOfPressurePoints; i++)
        {
          unionData.Add(fluid.CustomGasData.Data[i].SystemPressure);
        }

        for (int i = 0; i < CustomGasData.NumberOfTemperaturePoints; i++)
        {
          // Data is temperature-major: row t occupies indices t*P to t*P+P-1 for P pressure
          // points, so the first entry of each row supplies that row's temperature.
          unionData.Add(fluid.CustomGasData.Data[i * CustomGasData.NumberOfPressurePoints].SystemTemperature);
        }

        // Grid values for the first 63 Data entries, all of the kind the flag selects.
        for (int i = 0; i < countData; i++)
        {
          unionData.Add(useCompressibility == 2
                          ? fluid.CustomGasData.Data[i].Compressibility : fluid.CustomGasData.Data[i].Density);
        }

        for (int i = 0; i < CustomGasData.NumberOfViscosityPoints; i++)
        {
          unionData.Add(fluid.CustomGasData.ViscosityData[i].Temperature);
        }

        for (int i = 0; i < CustomGasData.NumberOfViscosityPoints; i++)
        {
          unionData.Add(fluid.CustomGasData.ViscosityData[i].Viscosity);
        }

        unionData.Add(fluid.MolecularWeight);
        unionData.Add(fluid.IsentropicExponent.Value);
        unionData.Add(useCompressibility == 2 ? fluid.CustomGasData.ReferenceData[0].Compressibility : fluid.CustomGasData.ReferenceData[0].Density);
        // The byte flag comes last; on load it is read at offset 369 % FlowRuntimeBlock.Size of
        // the last block.
        unionData.Add(useCompressibility);
        #endregion
      }
      if (fluid.ID == 33 /*Custom Liquid*/)
      {
        #region Custom Liquid Data

        unionData = new ArrayList();

        // Fixed layout: 7 density temperatures, 7 densities, 5 viscosity temperatures, 5
        // viscosities and a reference density, 25 values in all, which is the size LoadDataUnion
        // allots. Missing points are padded with 0.0 and extra points are dropped.
        int i;
        for (i = 0; i < Math.Min(7, fluid.CustomLiquidTData.DensityPoints.Count); i++)
        {
          unionData.Add(fluid.CustomLiquidTData.DensityPoints[i].SystemTemperature);
        }
        double defVal = 0.0;
        for (; i < 7; i++)
        {
          unionData.Add(defVal);
        }


        for (i = 0; i < Math.Min(7, fluid.CustomLiquidTData.DensityPoints.Count); i++)
        {
          unionData.Add(fluid.CustomLiquidTData.DensityPoints[i].SystemDensity);
        }
        for (; i < 7; i++)
        {
          unionData.Add(defVal);
        }


        for (i = 0; i < Math.Min(5, fluid.CustomLiquidTData.ViscosityPoints.Count); i++)
        {
          unionData.Add(fluid.CustomLiquidTData.ViscosityPoints[i].SystemTemperature);
        }
        for (; i < 5; i++)
        {
          unionData.Add(defVal);
        }


        for (i = 0; i < Math.Min(5, fluid.CustomLiquidTData.ViscosityPoints.Count); i++)
        {
          unionData.Add(fluid.CustomLiquidTData.ViscosityPoints[i].SystemViscosity);
        }
        for (; i < 5; i++)
        {
          unionData.Add(defVal);
        }


        unionData.Add(fluid.CustomLiquidTData.ReferencePoint[0].SystemDensity);

        #endregion
      }

      if (fluid.ID == 145 /*Real Gas Mix*/)
      {
        unionData = new ArrayList();
        // Three values that LoadDataUnion reads back from float slots 1 to 3 of block 56.
        unionData.Add(fluid.Compressibility.Value);
        unionData.Add(fluid.MolecularWeight);
        unionData.Add(fluid.Viscosity.SystemValue);
      }

      if (unionData != null)
        return WriteFluidDataUnion(unionData);
      return DeviceReturnCodes.NoErrors;
    }
    /// <summary>
    /// Packs values one after another from block 56 offset 1: a double becomes a four-byte float, a
    /// byte takes 1 byte, a short is written as a 16-bit unsigned value and an int takes 4 bytes. A
    /// value that would not fit in the bytes left up to offset 28 starts a new block, and each
    /// block written there adds 10 to progress.
    /// </summary>
    private DeviceReturnCodes WriteFluidDataUnion(ArrayList arr)
    {
      DeviceReturnCodes result = DeviceReturnCodes.NoErrors;

      short subIndex = 1;
      const int lastSubIndex = 28;
      FlowRuntimeBlock block = new FlowRuntimeBlock();
      block.BlockId = 56;

      for (int localIndex = 0; localIndex < arr.Count; localIndex++)
      {
        short propertySize = 0;
        // Only double, byte, short and int entries are sized. Any other boxed type keeps size 0,
        // so it advances nothing and is never inserted.
        if (arr[localIndex].GetType() == typeof (double))
          propertySize = 4; // floating point size - IEEE 754
        else if (arr[localIndex].GetType() == typeof (byte))
          propertySize = 1;
        else if (arr[localIndex].GetType() == typeof (short))
          propertySize = 2;
        else if (arr[localIndex].GetType() == typeof (int))
          propertySize = 4;

        // The room left is lastSubIndex - subIndex + 1. At subIndex 27 two bytes remain, so a
        // float starts a new block while a short still fits.
        if (lastSubIndex - subIndex + 1 < propertySize)
        {
          result |= WriteRuntimeFlowConfigurationBlock(block);
          block.BlockId++;
          ProgressPercent += 10;
          subIndex = 1;
          block.ClearData();
          if (HartDownloadHelper.CheckExit(Protocol))
            return result;
        }

        try
        {
          if (arr[localIndex].GetType() == typeof (double))
            block.InsertFloat(subIndex, (float)(double)arr[localIndex]);
          else if (arr[localIndex].GetType() == typeof (byte))
            block.InsertByte(subIndex, (byte) arr[localIndex]);
          else if (arr[localIndex].GetType() == typeof (short))
            block.InsertUShortValue(subIndex, (ushort) (short) arr[localIndex]);
          else if (arr[localIndex].GetType() == typeof (int))
            block.InsertInt(subIndex, (int) arr[localIndex]);
          subIndex += propertySize;
        }
        catch (ArgumentOutOfRangeException)
        {
          // If an insert throws anyway, the current block is written and the next block is begun.
          result |= WriteRuntimeFlowConfigurationBlock(block);
          block.BlockId++;
          subIndex += (short) (propertySize - lastSubIndex);
          block.ClearData();

          //float
          Union4 union4;
          union4.b1 = 0;
          union4.b2 = 0;
          union4.b3 = 0;
          union4.f = (float)arr[localIndex];            
          short i = 1; //because last byte of float  we'll write later;
          if (subIndex == 4)
            block.InsertByte(i++, union4.b3);
          if (subIndex >= 3)
            block.InsertByte(i++, union4.b2);
          if (subIndex >= 2)
            block.InsertByte(i, union4.b1);
        }
      }
      //в блоке может остаться еще что-то 
      if (subIndex > 1)
      {
        result |= WriteRuntimeFlowConfigurationBlock(block);
      }
      // Progress is set to 100 whatever the number of blocks written.
      ProgressPercent = 100;
      return result;
    }
    /// <summary>
    /// Reads the union back from block 56 onward, with a block count chosen from fluid.ID to cover
    /// that layout, then decodes per ID. Unlisted IDs read nothing and return the base result.
    /// </summary>
    internal override DeviceReturnCodes LoadDataUnion()
    {
      DeviceReturnCodes retVal = base.LoadDataUnion();

      FlowRuntimeBlock[] blocks = null;

      // 21 floats at seven per block need three blocks.
      if (fluid.ID == 1 /*GasMixture*/ || fluid.ID == 4/*Wet gas */)
      {
        //7 params * 3 blocks                 
        blocks = new FlowRuntimeBlock[3];
      }
      else if (fluid.ID == 2 /*General AGA Gas*/ || fluid.ID == 3 /*General AGA Gas Ideal*/
               || fluid.ID == 5 /*Energy AGA Gas*/ || fluid.ID == 145 /*Real Gas Mix*/)
      {
        //5 params
        blocks = new FlowRuntimeBlock[1];
      }
      else if (fluid.ID == 15 /*Gas Mix*/)
      {
        // Ten 2-byte IDs plus ten 4-byte concentrations make 60 bytes; dividing by the block size
        // and adding one covers any remainder, or gives one extra block when the size divides
        // evenly.
        int defaultArrayLength = maxGasMixtureCompositionPoints * (sizeof (short) + sizeof (float));
        blocks = new FlowRuntimeBlock[defaultArrayLength/FlowRuntimeBlock.Size + 1];
      }
      else if (fluid.ID == 16 /*Custom Real Gas*/)
      {
        // 369 bytes is 92 four-byte values plus the one-byte flag.
        int defaultArrayLength = 369; // custom gas data union size
        blocks = new FlowRuntimeBlock[defaultArrayLength/FlowRuntimeBlock.Size + 1];
      }
      else if (fluid.ID == 33 /*Custom Liquid*/)
      {
        // 25 four-byte values make 100 bytes.
        int defaultArrayLength = sizeof (float)*25;
        blocks = new FlowRuntimeBlock[defaultArrayLength/FlowRuntimeBlock.Size + 1];
      }

      if (blocks != null)
      {
        int currIndex = 0;
        // A while loop with a manual index lets continue retry the same block instead of skipping
        // to the next.
        while (currIndex < blocks.Length)
        {
          try
          {
            blocks[currIndex] = HartDownloadHelper.ReadRuntimeFlowConfigurationBlock((short) (56 + currIndex), Protocol, Errors);
          }
          catch (CommunicationException ex)
          {
            if (ex.IsCommunicationError)
            {
              if (OnReadError(ex))
                continue;
              else
                return DeviceReturnCodes.Error;
            }
            else
            {
              // The slot stays null and reading moves on; the decoders below test for null blocks.
              Errors.Add(ex);
              retVal |= DeviceReturnCodes.Error;
            }
          }
          if (HartDownloadHelper.CheckExit(Protocol))
            return retVal;

          // For example, three blocks give progress values of 33, 66 and 100.
          ProgressPercent = ((currIndex + 1)*100/blocks.Length);
          currIndex++;
        }

        int subIndex = 0;
        if (fluid.ID == 1 /*GasMixture*/|| fluid.ID == 4/*Wet gas */)
        {
          FillFluidCompositionData(fluid, blocks);
        }
        else if (fluid.ID == 2 /*General AGA Gas*/ || fluid.ID == 5 /*Energy AGA Gas*/)
        {
          if (blocks[0] != null)
          {
            // Float slots 1 to 5 in write order; the heating value is also copied into the fluid's
            // enthalpy value.
            fluid.AgaGcmData.RelativeDensity = Double.Parse(blocks[0].GetFloatValue(++subIndex).ToString());
            fluid.AgaGcmData.MolePercentCo2 = Double.Parse(blocks[0].GetFloatValue(++subIndex).ToString());
            fluid.AgaGcmData.HeatingValue = Double.Parse(blocks[0].GetFloatValue(++subIndex).ToString("G9"));
            fluid.Enthalpy.SystemValue = fluid.AgaGcmData.HeatingValue;
            fluid.AgaGcmData.MolePercentCo = Double.Parse(blocks[0].GetFloatValue(++subIndex).ToString());
            fluid.AgaGcmData.MolePercentH2 = Double.Parse(blocks[0].GetFloatValue(++subIndex).ToString());
          }
        }
        else if (fluid.ID == 3 /*General AGA Gas Ideal*/)
        {
          if (blocks[0] != null)
          {
            fluid.AgaGcmData.RelativeDensity = Double.Parse(blocks[0].GetFloatValue(++subIndex).ToString());
            fluid.AgaGcmData.MolePercentCo2 = Double.Parse(blocks[0].GetFloatValue(++subIndex).ToString());
            fluid.AgaGcmData.MolePercentN2 = Double.Parse(blocks[0].GetFloatValue(++subIndex).ToString());
            fluid.AgaGcmData.MolePercentCo = Double.Parse(blocks[0].GetFloatValue(++subIndex).ToString());
            fluid.AgaGcmData.MolePercentH2 = Double.Parse(blocks[0].GetFloatValue(++subIndex).ToString());
          }
        }
        else if (fluid.ID == 15)
        {
          // Concentrations start after the ten 2-byte IDs, at offsets 21 and 25 of block 56. Later
          // blocks are read from offset 1 in 4-byte steps until ten values are collected.
          fluid.CompositionData.Data.Clear();
          float[] monoFluidCompositionData =
            new float[maxGasMixtureCompositionPoints];
          int partForConcentration = maxGasMixtureCompositionPoints*2;
          subIndex = 0;
          currIndex = 0;
          for (; currIndex < blocks.Length; currIndex++)
          {
            if (blocks[currIndex] != null)
            {
              int localIndex = partForConcentration;

              for (; localIndex < FlowRuntimeBlock.Size && subIndex < maxGasMixtureCompositionPoints; localIndex += 4)
              {
                monoFluidCompositionData[subIndex++] = blocks[currIndex].ExtractFloat(localIndex + 1);
              }
            }
            partForConcentration = 0;
          }

          // IDs come from block 56 offsets 1, 3 and so on. The first zero ID ends the list, so
          // padding entries never become points.
          currIndex = 0;
          for (; currIndex < maxGasMixtureCompositionPoints; currIndex++)
          {
            if (blocks[0] != null)
            {
              CompositionData.CompositionPoint cp = new CompositionData.CompositionPoint();
              cp.Fid = blocks[0].ExtractUShortValue(currIndex*2 + 1);
              if (cp.Fid == 0)
              {
                break;
              }
              cp.Content = Double.Parse(monoFluidCompositionData[currIndex].ToString());
              fluid.CompositionData.Data.Add(cp);
            }
          }
        }
        else if (fluid.ID == 16)
        {
          FillFluidCustomGasData(fluid, blocks, 369);
        }
        else if (fluid.ID == 33)
        {
          // A flat array is filled with seven float slots per block in block order, stopping at 25
          // values.
          float[] monoFluidCustomLiquidTData =
            new float[25];
          subIndex = 0;
          currIndex = 0;
          for (; currIndex < blocks.Length; currIndex++)
          {
            if (blocks[currIndex] != null)
            {
              int localIndex = 1;
              for (; localIndex <= 7; localIndex++) //because max subIndex = 7
              {
                monoFluidCustomLiquidTData[subIndex++] = blocks[currIndex].GetFloatValue(localIndex);
                if (subIndex >= monoFluidCustomLiquidTData.Length)
                  break;
              }
            }
          }

          currIndex = 0;

          // Sections in order are density temperatures, densities, viscosity temperatures and
          // viscosities, each offset by the sizes of those before it; the reference density is the
          // last value, at index 24.
          for (; currIndex < CustomLiquidTData.NumberOfDensityPoints; currIndex++)
          {
            fluid.CustomLiquidTData.DensityPoints[currIndex].SystemTemperature = Double.Parse(
              monoFluidCustomLiquidTData[currIndex].ToString());
          }
          currIndex = 0;
          for (; currIndex < CustomLiquidTData.NumberOfDensityPoints; currIndex++)
          {
            fluid.CustomLiquidTData.DensityPoints[currIndex].SystemDensity = Double.Parse(
              monoFluidCustomLiquidTData[CustomLiquidTData.NumberOfDensityPoints + currIndex].ToString());
          }

          int currA = CustomLiquidTData.NumberOfDensityPoints + CustomLiquidTData.NumberOfDensityPoints;
          currIndex = 0;
          for (; currIndex < CustomLiquidTData.NumberOfViscosityPoints; currIndex++)
          {
            fluid.CustomLiquidTData.ViscosityPoints[currIndex].SystemTemperature = Double.Parse(
              monoFluidCustomLiquidTData[currA + currIndex].ToString());
          }
          currA += CustomLiquidTData.NumberOfViscosityPoints;
          currIndex = 0;
          for (; currIndex < CustomLiquidTData.NumberOfViscosityPoints; currIndex++)
          {
            fluid.CustomLiquidTData.ViscosityPoints[currIndex].SystemViscosity = Double.Parse(
              monoFluidCustomLiquidTData[currA + currIndex].ToString());
          }
          fluid.CustomLiquidTData.ReferencePoint[0].SystemDensity = Double.Parse(
            monoFluidCustomLiquidTData[monoFluidCustomLiquidTData.Length - 1].ToString());
        }
        else if (fluid.ID == 145)
        {
          if (blocks[0] != null)
          {
            // Float slots 1 to 3, in the order they were written.
            fluid.Compressibility.Value = Double.Parse(blocks[0].GetFloatValue(++subIndex).ToString());
            fluid.MolecularWeight = Double.Parse(blocks[0].GetFloatValue(++subIndex).ToString());
            fluid.Viscosity.SystemValue = Double.Parse(blocks[0].GetFloatValue(++subIndex).ToString());
          }
        }
      }
      return retVal;
    }
    /// <summary>
    /// Starts from a new CustomGasData, so any field not decoded below keeps the new object's
    /// default.
    /// </summary>
    private void FillFluidCustomGasData(Fluid fluid, FlowRuntimeBlock[] blocks, int customGasDataUnionSize)
    {
      fluid.CustomGasData = new CustomGasData();
      // 369 / 4 gives 92 floats; the remaining byte is the flag.
      float[] monoFluidCustomGasData = new float[customGasDataUnionSize/sizeof (float)];

      int currIndex;
      int subIndex;

      int current2 = 0;
      for (currIndex = 0; currIndex < blocks.Length; currIndex++)
      {
        if (blocks[currIndex] != null)
        {
          subIndex = 1;
          // Seven float slots per block, taken in block order, stopping at the end of the array.
          for (; subIndex <= 7; subIndex++)
          {
            if (monoFluidCustomGasData.Length <= current2)
              break;
            monoFluidCustomGasData[current2++] = blocks[currIndex].GetFloatValue(subIndex);
          }
        }
      }

      current2 = 0;
      currIndex = 0;
      // The pressure axis sits at indices 0 to P-1 and the temperature axis follows it. Each
      // temperature row receives the full pressure list, so Data[t*P + p] gets the p-th pressure
      // and the t-th temperature.
      for (; currIndex < CustomGasData.NumberOfTemperaturePoints; currIndex++)
      {
        double curTemp = Double.Parse(
          monoFluidCustomGasData[CustomGasData.NumberOfPressurePoints + currIndex].ToString());

        subIndex = 0;
        for (; subIndex < CustomGasData.NumberOfPressurePoints; subIndex++)
        {
          fluid.CustomGasData.Data[current2 + subIndex].SystemPressure = Double.Parse(
            monoFluidCustomGasData[subIndex].ToString());
          fluid.CustomGasData.Data[subIndex + current2].SystemTemperature = curTemp;
        }
        current2 += CustomGasData.NumberOfPressurePoints;
      }
      if (blocks[blocks.Length - 1] != null)
      {
        // Flag 1 means densities were sent; any other value is treated as compressibilities. If
        // the last block is null, UseDensity keeps the new CustomGasData's default.
        byte uc = blocks[blocks.Length - 1].ExtractByte(customGasDataUnionSize%FlowRuntimeBlock.Size);
        fluid.CustomGasData.UseDensity = uc == 1;
      }
      ;
      // Grid values follow both axes; then come viscosity temperatures, viscosities, molecular
      // weight, isentropic exponent and the reference value, in UploadDataUnion's order.
      int current = CustomGasData.NumberOfPressurePoints + CustomGasData.NumberOfTemperaturePoints;
      currIndex = 0;
      for (; currIndex < countData; currIndex++)
      {
        if (fluid.CustomGasData.UseDensity)
        {
          fluid.CustomGasData.Data[currIndex].Density = Double.Parse(monoFluidCustomGasData[currIndex + current].ToString());
        }
        else
        {
          fluid.CustomGasData.Data[currIndex].Compressibility = Double.Parse(
            monoFluidCustomGasData[currIndex + current].ToString());
        }
      }
      current += countData;
      currIndex = 0;
      for (; currIndex < CustomGasData.NumberOfViscosityPoints; currIndex++)
      {
        fluid.CustomGasData.ViscosityData[currIndex].Temperature = Double.Parse(
          monoFluidCustomGasData[currIndex + current].ToString());
      }
      current += CustomGasData.NumberOfViscosityPoints;
      currIndex = 0;
      for (; currIndex < CustomGasData.NumberOfViscosityPoints; currIndex++)
      {
        fluid.CustomGasData.ViscosityData[currIndex].Viscosity = Double.Parse(
          monoFluidCustomGasData[currIndex + current].ToString());
      }
      current += CustomGasData.NumberOfViscosityPoints;

      fluid.MolecularWeight = Double.Parse(monoFluidCustomGasData[current++].ToString());
      fluid.IsentropicExponent.Value = Double.Parse(monoFluidCustomGasData[current++].ToString());
      if (fluid.CustomGasData.UseDensity)
        fluid.CustomGasData.ReferenceData[0].Density = Double.Parse(monoFluidCustomGasData[current].ToString());
      else
        fluid.CustomGasData.ReferenceData[0].Compressibility = Double.Parse(monoFluidCustomGasData[current].ToString());
    }
    /// <summary>
    /// Rebuilds the composition list from 21 slots: slot i sits in block i / 7 at float slot i % 7
    /// + 1, so slot 10 (H2O) is in block 57 at float slot 4. Only positive concentrations become
    /// points, so zero-valued components are dropped.
    /// </summary>
    private void FillFluidCompositionData(Fluid fluid, FlowRuntimeBlock[] blocks)
    {
      fluid.CompositionData.Data.Clear();

      for (int i = 0; i < 21; i++)
      {
        int bInd = (i/maxSubIndex);
        if (blocks[bInd] != null)
        {
          float concent = blocks[bInd].GetFloatValue((i%maxSubIndex) + 1);
          if (concent > 0)
          {
            CompositionData.CompositionPoint cp = new CompositionData.CompositionPoint();
            cp.Content = Double.Parse(concent.ToString());
            // The position-to-code mapping mirrors the order of the list built in UploadDataUnion.
            switch (i)
            {
              case 0:
                cp.Fid = (int)CompositionDataCode.N2;
                break;
              case 1:
                cp.Fid = (int) CompositionDataCode.Measured;
                break;
              case 2:
                cp.Fid = (int) CompositionDataCode.CO2;
                break;
              case 3:
                cp.Fid = (int) CompositionDataCode.C1;
                break;
              case 4:
                cp.Fid = (int) CompositionDataCode.C2;
                break;
              case 5:
                cp.Fid = (int) CompositionDataCode.C3;
                break;
              case 6:
                cp.Fid = (int) CompositionDataCode.C6;
                break;
              case 7:
                cp.Fid = (int) CompositionDataCode.iC4;
                break;
              case 8:
                cp.Fid = (int) CompositionDataCode.nC4;
                break;
              case 9:
                cp.Fid = (int) CompositionDataCode.nC5;
                break;
              case 10:
                cp.Fid = (int) CompositionDataCode.H2O;
                break;
              case 11:
                cp.Fid = (int) CompositionDataCode.H2;
                break;
              case 12:
                cp.Fid = (int) CompositionDataCode.neoC5;
                break;
              case 13:
                cp.Fid = (int) CompositionDataCode.CO;
                break;
              case 14:
                cp.Fid = (int) CompositionDataCode.He;
                break;
              case 15:
                cp.Fid = (int) CompositionDataCode.Ar;
                break;
              case 16:
                cp.Fid = (int) CompositionDataCode.O2;
                break;
              case 17:
                cp.Fid = (int) CompositionDataCode.H2S;
                break;
              case 18:
                cp.Fid = (int) CompositionDataCode.SO2;
                break;
              case 19:
                cp.Fid = (int) CompositionDataCode.Basic;
                break;
              case 20:
                cp.Fid = (int) CompositionDataCode.Q; break;
            }
            // Id is the one-based slot position, not the component code.
            cp.Id = i + 1;

            // The first Aga8Dcm parameter with the same FID supplies molar mass and ideal heating
            // value; without a match both stay at their defaults.
            for (int j = 0; j < fluid.Aga8Dcm.Params.Count; j++)
            {
              if (fluid.Aga8Dcm.Params[j].FID == cp.Fid)
              {
                cp.MolecularWeight = fluid.Aga8Dcm.Params[j].MolarMass;
                cp.IdealHeatingValue = fluid.Aga8Dcm.Params[j].IdealHeatingValue;
                break;
              }
            }
            fluid.CompositionData.Data.Add(cp);
          }
        }
      }
    }
    /// <summary>
    /// Communication errors and the command-specific warning both go to OnWriteError. A
    /// communication error retries when OnWriteError asks for it and otherwise yields Error; the
    /// warning is rethrown to the caller after OnWriteError has seen it. Any other
    /// CommunicationException yields ErrorRangeValues without a retry.
    /// </summary>
    private DeviceReturnCodes SetPrimaryVariableRanges(RangeValues pvRanges)
    {
      DeviceReturnCodes retVal = DeviceReturnCodes.NoErrors;

      while (true)
      {
        try
        {
          Protocol.SetPrimaryVariableRangeValues(pvRanges.Units, pvRanges.MaximumValue, pvRanges.MinimumValue);
        }
        catch (CommunicationException ex)
        {
          if (ex.IsCommunicationError || ex.ErrorCode == CommunicationError.CommandSpecificError_Warning)
          {
            bool needRetry = OnWriteError(ex);
            if (ex.ErrorCode != CommunicationError.CommandSpecificError_Warning)
            {
              if (needRetry)
                continue;
            }
            else
              throw;
            retVal |= DeviceReturnCodes.Error;
          }
          else
            retVal |= DeviceReturnCodes.ErrorRangeValues;
        }
        break;
      }
      return retVal;
    }
    /// <summary>
    /// ProcessUploadException decides whether to retry; when it declines, Error is returned.
    /// </summary>
    private DeviceReturnCodes SetFlowTotalCustomUnit(CustomUnitDto totalizerCustomUnit)
    {
      DeviceReturnCodes retVal = DeviceReturnCodes.NoErrors;

      while (true)
      {
        try
        {
          SetCustomUnits(DeviceVariableCode.DeviceVariableCodeSecondaryVariable, totalizerCustomUnit);
        }
        catch (CommunicationException ex)
        {
          if (ProcessUploadException(ex))
            continue;
          retVal |= DeviceReturnCodes.Error;
        }
        break;
      }
      return retVal;
    }
    /// <summary>
    /// The SetCustomUnits result is assigned, so a Warning it reports reaches the caller; an Error
    /// is ORed on top of it if the call fails.
    /// </summary>
    private DeviceReturnCodes SetFlowRateCustomUnit(CustomUnitDto flowCustomUnit)
    {
      DeviceReturnCodes retVal = DeviceReturnCodes.NoErrors;

      while (true)
      {
        try
        {
          retVal = SetCustomUnits(DeviceVariableCode.DeviceVariableCodePrimaryVariable, flowCustomUnit);
        }
        catch (CommunicationException ex)
        {
          if (ProcessUploadException(ex))
            continue;
          retVal |= DeviceReturnCodes.Error;
        }
        break;
      }
      return retVal;
    }
    /// <summary>
    /// Sends the base unit, scaling factor and unit string for the variable. A device warning does
    /// not raise an exception: it is read from Protocol.WarningCode after the call, recorded in
    /// Errors with the last command, and returned as Warning.
    /// </summary>
    private DeviceReturnCodes SetCustomUnits(DeviceVariableCode deviceVariable, CustomUnitDto unit)
    {
      if (unit == null)
        throw new ArgumentNullException("unit");

      DeviceReturnCodes retVal = DeviceReturnCodes.NoErrors;

      if (Protocol == null)
        throw new CommunicationException(CommunicationError.ParamError_UndefinedParam, 187);

      Protocol.SetCustomUnits(deviceVariable, unit.BaseUnit, unit.ScalingFactor, unit.UnitString);
      if (Protocol.WarningCode != CommunicationWarning.NoWarning)
      {
        retVal = DeviceReturnCodes.Warning;
        Errors.Add(new CommunicationException(Protocol.WarningCode, Protocol.LastCommand));
      }

      return retVal;
    }
    /// <summary>
    /// Reads the current flow configuration, then writes a new one built from the fluid;
    /// ProcessUploadException decides whether a failure is retried.
    /// </summary>
    private DeviceReturnCodes UpdateFlowConfigurationData(Fluid fluid)
    {
      DeviceReturnCodes retVal = DeviceReturnCodes.NoErrors;

      while (true)
      {
        try
        {
          float maxFlowLimit;
          float flowCalSpValue;
          float volFlowLimit;
          float staticPressureCalPoint;
          float massFlowNoFlo;
          float energyFlowNoFlow;
          float reservedFlowValue;
          FlowSpSensorRequired flowSpSensorRequired;
          EnergyFlowAllow flowAlarmForEF;
          Protocol.GetFlowConfigurationData(out flowSpSensorRequired, out flowAlarmForEF, out maxFlowLimit, out flowCalSpValue,
                                            out volFlowLimit, out staticPressureCalPoint, out massFlowNoFlo, out energyFlowNoFlow, out
                                              reservedFlowValue);
          // A warning from the read is recorded but does not stop the write.
          if (Protocol.WarningCode != CommunicationWarning.NoWarning)
          {
            retVal |= DeviceReturnCodes.Warning;
            Errors.Add(new CommunicationException(Protocol.WarningCode, Protocol.LastCommand));
          }
          if (HartDownloadHelper.CheckExit(Protocol))
            return retVal;

          // The argument slot named for the static pressure calibration point carries the fluid's
          // system reference density.
          staticPressureCalPoint = (float) fluid.GetSystemReferenceDensity();


          // The energy flow alarm is allowed for IDs 1 to 5 and for 35, 36, 94 and 17.
          if ((fluid.ID >= 1 && fluid.ID <= 5) ||
              (fluid.ID == 36 || fluid.ID == 94 || fluid.ID == 35 || fluid.ID == 17))
            flowAlarmForEF = EnergyFlowAllow.True;
          else
            flowAlarmForEF = EnergyFlowAllow.False;

          // For ID 17 the SP sensor requirement follows the RhoSpread bit of the device static
          // data status, which costs one extra device read; other fluids take it from their
          // category.
          if (fluid.ID == 17)
          {
            // Phase Density and Ethalpy spread
            if ((GetStaticDataStatus() & StatusOptions.StatusOptionsRhoSpread) != StatusOptions.StatusOptionsNone)
              flowSpSensorRequired = FlowSpSensorRequired.True;
            else
              flowSpSensorRequired = FlowSpSensorRequired.False;       
          }
          else
          {
            //simple case
            if (Entities.FluidCategory.IsSpRequired(fluid.Category))
              flowSpSensorRequired = FlowSpSensorRequired.True;
            else
              flowSpSensorRequired = FlowSpSensorRequired.False;
          }
          // The energy flow upper limit is floored at 2e-6, so a zero or negative value is sent as
          // 2e-6.
          Protocol.SetFlowConfigurationData(flowSpSensorRequired, flowAlarmForEF, (float) fluid.MassFlowUSL,
                                            (float) fluid.VolumeFlowUSL, (float) Math.Max(0.000002 /*2e-6*/, fluid.EnergyFlowUSL),
                                            staticPressureCalPoint, (float) fluid.PressureRange.SystemNominal,
                                            (float) fluid.MassFlowMinSpan, (float) fluid.EnergyFlowMinSpan);
        }
        catch (CommunicationException ex)
        {
          if (ProcessUploadException(ex))
            continue;
          retVal |= DeviceReturnCodes.Error;
        }
        break;
      }
      return retVal;
    }
    #endregion
    //Utility
    #region Utility
    //reads device static data 
    private StatusOptions GetStaticDataStatus()
    {
      // Only the status options are returned; the other outputs exist because the call requires
      // them.
      FlangeTypeCode flangeType;
      FlangeMaterialCode flangeMaterial;
      ORingMaterialCode oRingMaterial;
      DrainVentMaterialCode drainVentMatreial;
      RemSealTypeCode remSealType;
      RemSealFillFluidCode remSealFluid;
      RemSealIsoMatCode remSealIsoMaterial;
      short rangeOfCapillary;
      StatusOptions statusOptions;
      DeviceStaticData dsd = new DeviceStaticData();


      Protocol.GetStaticData(out flangeType, out flangeMaterial, out oRingMaterial, out
                                                                                      drainVentMatreial, out remSealType,
                             out remSealFluid, out remSealIsoMaterial,
                             out rangeOfCapillary, out dsd.ModuleFluid, out dsd.IsolatorMaterial, out dsd.ModuleType,
                             out dsd.DpSensorRange, out dsd.SpSensorRange, out dsd.ModuleConfigurationType, out dsd.DpCalType, out dsd.SpCalType,
                             out statusOptions);
      return statusOptions;
    }
    /// <summary>
    /// A communication failure gives null, which UploadData treats as no range to re-send.
    /// </summary>
    private RangeValues GetPrimaryVariableRanges()
    {
      try
      {
        return ReadDeviceInformation();
      }
      catch (CommunicationException)
      {
      }
      return null;
    }
    /// <summary>
    /// Only the unit and the lower and upper range values go into the result.
    /// </summary>
    private RangeValues ReadDeviceInformation()
    {
      UnitsCode primVarUnit;
      AlarmDirectionCode transferFunctionCode;
      XTransferFunction transferFunction;
      float upperRange;
      float lowerRange;
      float dampingValue;
      SwitchState writeProtect;
      short privateLabelDistributorCode;
      short dayOfProduction;

      primVarUnit = new UnitsCode();

      Protocol.GetDeviceInformation(out transferFunctionCode, out transferFunction, ref primVarUnit, out upperRange, out lowerRange,
                                    out dampingValue, out writeProtect, out privateLabelDistributorCode,
                                    out dayOfProduction);

      RangeValues retVal = new RangeValues();
      retVal.SetUnits(primVarUnit);      
      retVal.MinimumValue = lowerRange;
      retVal.MaximumValue = upperRange;

      return retVal;
    }
    /// <summary>
    /// NullReferenceException and CommunicationException both map to None.
    /// </summary>
    private DeviceVariableCode GetPrimaryVariable()
    {
      try
      {
        return Protocol.GetDynamicVariableAssignments().First();
      }
      catch (NullReferenceException)
      {
        return DeviceVariableCode.None;
      }
      catch (CommunicationException)
      {
      }
      return DeviceVariableCode.None;
    }
    /// <summary>
    /// Reads the unit string, base unit and scaling factor for the variable; exceptions from the
    /// protocol call are not caught here and reach UploadData.
    /// </summary>
    private CustomUnitDto GetCustomUnits(DeviceVariableCode deviceVariable)
    {
      CustomUnitDto retVal = new CustomUnitDto();
      UnitsCode baseUnit = new UnitsCode();
      float scalingFactor;
      retVal.UnitString = Protocol.GetCustomUnits(deviceVariable, ref baseUnit, out scalingFactor);
      retVal.BaseUnit = baseUnit;
      retVal.ScalingFactor = scalingFactor;
      return retVal;
    }
    #endregion
  }
  #endregion
}
