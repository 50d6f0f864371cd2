/*
 * Converts device values into a fixed set of USA units, reads totalizer state, and uploads fluid
 * property coefficients to the device through hart3051 as a series of numbered runtime flow
 * configuration blocks. UploadCompressibilityData and UploadEnthalpyData reuse one
 * FlowRuntimeBlock supplied by the caller. For each block they set its fields, send it through
 * WriteRuntimeFlowConfigurationBlock, clear it and move on to the next id. Between writes they
 * update progressPercent and consult CheckExit, returning early with the codes gathered so far.
 * WriteRuntimeFlowConfigurationBlock handles retries and records warnings in errors.
 */
using Velledex.Common.Calc;
using Velledex.EA.Entities;
using Velledex.EA.HartProtocol;
using System;

namespace Velledex.EA.Communication {
  public partial class Smv3051HartDeviceLogic : IDisposable {
    /// <summary>
    /// Dispatches on the numeric code in units.Unit. Each handled case rescales value and sets the
    /// one unit-family field on units that names the target unit: pressure, volume flow,
    /// temperature, volume, mass, mass flow, energy or energy flow. units.Unit itself is never
    /// changed, and the method returns the converted value.
    /// </summary>
    private double ConvertToUsaUnits(double value, UnitsCode units) {
      double referenceDensity;
      // Most cases pass a fixed source and target to Units.Convert; the rest multiply by a literal
      // factor or by the configured reference density, as noted below.
      switch (units.Unit) {
        case 1:
          units.PressureUnits = PressureUnit.K_PSI;
          value = Units.Convert(Units.PressureInWater68F, Units.PressurePsi, value);
          break;
        case 2:
          value = Units.Convert(Units.PressureInHg0C, Units.PressurePsi, value);
          units.PressureUnits = PressureUnit.K_PSI;
          break;
        case 3:
          value = Units.Convert(Units.PressureFtWater68F, Units.PressurePsi, value);
          units.PressureUnits = PressureUnit.K_PSI;
          break;
        case 4:
          value = Units.Convert(Units.PressureMmWater68F, Units.PressurePsi, value);
          units.PressureUnits = PressureUnit.K_PSI;
          break;
        case 5:
          value = Units.Convert(Units.PressureMmHg0C, Units.PressurePsi, value);
          units.PressureUnits = PressureUnit.K_PSI;
          break;
        case 7:
          value = Units.Convert(Units.PressureBar, Units.PressurePsi, value);
          units.PressureUnits = PressureUnit.K_PSI;
          break;
        case 8:
          value = Units.Convert(Units.PressureMbar, Units.PressurePsi, value);
          units.PressureUnits = PressureUnit.K_PSI;
          break;
        case 9:
          value = Units.Convert(Units.PressureGCm2, Units.PressurePsi, value);
          units.PressureUnits = PressureUnit.K_PSI;
          break;
        case 10:
          value = Units.Convert(Units.PressureKgCm2, Units.PressurePsi, value);
          units.PressureUnits = PressureUnit.K_PSI;
          break;
        case 11:
          value = Units.Convert(Units.PressurePa, Units.PressurePsi, value);
          units.PressureUnits = PressureUnit.K_PSI;
          break;
        case 12:
          value = Units.Convert(Units.PressureKPa, Units.PressurePsi, value);
          units.PressureUnits = PressureUnit.K_PSI;
          break;
        case 13:
          value = Units.Convert(Units.PressureTorr, Units.PressurePsi, value);
          units.PressureUnits = PressureUnit.K_PSI;
          break;
        case 14:
          value = Units.Convert(Units.PressureAtm, Units.PressurePsi, value);
          units.PressureUnits = PressureUnit.K_PSI;
          break;
        case 15:
          value = Units.Convert(Units.VolumeFlowCuftMin, Units.VolumeFlowCuftS, value);
          units.VolumeFlowUnits = VolumeFlowUnit.K_CUFT_SEC;
          break;
        case 16:
          value = Units.Convert(Units.VolumeFlowGalMin, Units.VolumeFlowCuftS, value);
          units.VolumeFlowUnits = VolumeFlowUnit.K_CUFT_SEC;
          break;
        case 17:
          value = Units.Convert(Units.VolumeFlowLiterMin, Units.VolumeFlowCuftS, value);
          units.VolumeFlowUnits = VolumeFlowUnit.K_CUFT_SEC;
          break;
        case 19:
          value = Units.Convert(Units.VolumeFlowCumH, Units.VolumeFlowCuftS, value);
          units.VolumeFlowUnits = VolumeFlowUnit.K_CUFT_SEC;
          break;
        case 22:
          value = Units.Convert(Units.VolumeFlowGalS, Units.VolumeFlowCuftS, value);
          units.VolumeFlowUnits = VolumeFlowUnit.K_CUFT_SEC;
          break;
        case 24:
          value = Units.Convert(Units.VolumeFlowLiterS, Units.VolumeFlowCuftS, value);
          units.VolumeFlowUnits = VolumeFlowUnit.K_CUFT_SEC;
          break;
        case 27:
          value = Units.Convert(Units.VolumeFlowCuftD, Units.VolumeFlowCuftS, value);
          units.VolumeFlowUnits = VolumeFlowUnit.K_CUFT_SEC;
          break;
        case 28:
          value = Units.Convert(Units.VolumeFlowCumS, Units.VolumeFlowCuftS, value);
          units.VolumeFlowUnits = VolumeFlowUnit.K_CUFT_SEC;
          break;
        case 29:
          value = Units.Convert(Units.VolumeFlowCumD, Units.VolumeFlowCuftS, value);
          units.VolumeFlowUnits = VolumeFlowUnit.K_CUFT_SEC;
          break;
        case 32:
          value = Units.Convert(Units.DegreesCelsius, Units.DegreesFahrenheit, value);
          units.TemperatureUnits = TemperatureUnit.UT_DEG_F;
          break;
        case 40:
          value = Units.Convert(Units.VolumeGal, Units.VolumeCuFt, value);
          units.VolumeUnits = VolumeUnit.UVOL_CF;
          break;
        case 41:
          value = Units.Convert(Units.VolumeLiter, Units.VolumeCuFt, value);
          units.VolumeUnits = VolumeUnit.UVOL_CF;
          break;
        case 43:
          value = Units.Convert(Units.VolumeCuM, Units.VolumeCuFt, value);
          units.VolumeUnits = VolumeUnit.UVOL_CF;
          break;
        case 46:
          value = Units.Convert(Units.VolumeBarrel, Units.VolumeCuFt, value);
          units.VolumeUnits = VolumeUnit.UVOL_CF;
          break;
        case 60:
          value = Units.Convert(Units.MassG, Units.MassLb, value);
          units.MassUnits = MassUnit.K_POUND;
          break;
        case 61:
          value = Units.Convert(Units.MassKg, Units.MassLb, value);
          units.MassUnits = MassUnit.K_POUND;
          break;
        case 62:
          value = Units.Convert(Units.MassMetTon, Units.MassLb, value);
          units.MassUnits = MassUnit.K_POUND;
          break;
        case 64:
          value = Units.Convert(Units.MassShortTon, Units.MassLb, value);
          units.MassUnits = MassUnit.K_POUND;
          break;
        case 65:
          value = Units.Convert(Units.MassLongTon, Units.MassLb, value);
          units.MassUnits = MassUnit.K_POUND;
          break;
        case 70:
          value = Units.Convert(Units.MassFlowGrSec, Units.MassFlowLbSec, value);
          units.MassFlowUnits = MassFlowUnit.LBS_SEC;
          break;
        case 71:
          value = Units.Convert(Units.MassFlowGrMin, Units.MassFlowLbSec, value);
          units.MassFlowUnits = MassFlowUnit.LBS_SEC;
          break;
        case 72:
          value = Units.Convert(Units.MassFlowGrH, Units.MassFlowLbSec, value);
          units.MassFlowUnits = MassFlowUnit.LBS_SEC;
          break;
        case 73:
          value = Units.Convert(Units.MassFlowKgSec, Units.MassFlowLbSec, value);
          units.MassFlowUnits = MassFlowUnit.LBS_SEC;
          break;
        case 74:
          value = Units.Convert(Units.MassFlowKgMin, Units.MassFlowLbSec, value);
          units.MassFlowUnits = MassFlowUnit.LBS_SEC;
          break;
        case 75:
          value = Units.Convert(Units.MassFlowKgH, Units.MassFlowLbSec, value);
          units.MassFlowUnits = MassFlowUnit.LBS_SEC;
          break;
        case 76:
          value = Units.Convert(Units.MassFlowKgDay, Units.MassFlowLbSec, value);
          units.MassFlowUnits = MassFlowUnit.LBS_SEC;
          break;
        case 77:
          value = Units.Convert(Units.MassFlowMetTonMin, Units.MassFlowLbSec, value);
          units.MassFlowUnits = MassFlowUnit.LBS_SEC;
          break;
        case 78:
          value = Units.Convert(Units.MassFlowMetTonH, Units.MassFlowLbSec, value);
          units.MassFlowUnits = MassFlowUnit.LBS_SEC;
          break;
        case 79:
          value = Units.Convert(Units.MassFlowMetTonDay, Units.MassFlowLbSec, value);
          units.MassFlowUnits = MassFlowUnit.LBS_SEC;
          break;
        case 81:
          value = Units.Convert(Units.MassFlowLbMin, Units.MassFlowLbSec, value);
          units.MassFlowUnits = MassFlowUnit.LBS_SEC;
          break;
        case 82:
          value = Units.Convert(Units.MassFlowLbH, Units.MassFlowLbSec, value);
          units.MassFlowUnits = MassFlowUnit.LBS_SEC;
          break;
        case 83:
          value = Units.Convert(Units.MassFlowLbDay, Units.MassFlowLbSec, value);
          units.MassFlowUnits = MassFlowUnit.LBS_SEC;
          break;
        // Scales by a plain factor of one millionth, so 2,500,000 becomes 2.5, tagged as MMBTU.
        case 89:
          value *= 1e-06;
          units.EnergyUnits = EnergyUnit.MMBTU;
          break;
        // ReferenceDensity is read when the conversion runs, so a change in FlowConfigurationData
        // affects the next call. Here and in cases 123 and 240 the density is a divisor: a density
        // of zero gives infinity, or NaN when value is also zero, because double division does not
        // throw.
        case 121:
          referenceDensity = FlowConfigurationData.ReferenceDensity;
          value *= 101.94066 / referenceDensity;
          units.MassFlowUnits = MassFlowUnit.LBS_SEC;
          break;
        case 123:
          referenceDensity = FlowConfigurationData.ReferenceDensity;
          value *= 60.0 / referenceDensity;
          units.MassFlowUnits = MassFlowUnit.LBS_SEC;
          break;
        case 125:
          value = Units.Convert(Units.MassOunce, Units.MassLb, value);
          units.MassUnits = MassUnit.K_POUND;
          break;
        case 130:
          value = Units.Convert(Units.VolumeFlowCuftH, Units.VolumeFlowCuftS, value);
          units.VolumeFlowUnits = VolumeFlowUnit.K_CUFT_SEC;
          break;
        case 131:
          value = Units.Convert(Units.VolumeFlowCumMin, Units.VolumeFlowCuftS, value);
          units.VolumeFlowUnits = VolumeFlowUnit.K_CUFT_SEC;
          break;
        case 134:
          value = Units.Convert(Units.VolumeFlowBarrelsH, Units.VolumeFlowCuftS, value);
          units.VolumeFlowUnits = VolumeFlowUnit.K_CUFT_SEC;
          break;
        case 135:
          value = Units.Convert(Units.VolumeFlowBarrelsD, Units.VolumeFlowCuftS, value);
          units.VolumeFlowUnits = VolumeFlowUnit.K_CUFT_SEC;
          break;
        case 136:
          value = Units.Convert(Units.VolumeFlowGalH, Units.VolumeFlowCuftS, value);
          units.VolumeFlowUnits = VolumeFlowUnit.K_CUFT_SEC;
          break;
        case 138:
          value = Units.Convert(Units.VolumeFlowLiterH, Units.VolumeFlowCuftS, value);
          units.VolumeFlowUnits = VolumeFlowUnit.K_CUFT_SEC;
          break;
        case 141:
          value *= 0.00105505585262;
          units.EnergyFlowUnits = EnergyFlowUnit.MMBTU_HOUR;
          break;
        case 145:
          value = Units.Convert(Units.PressureInWater60F, Units.PressurePsi, value);
          units.PressureUnits = PressureUnit.K_PSI;
          break;
        case 164:
          value *= 0.00105505585262;
          units.EnergyUnits = EnergyUnit.MMBTU;
          break;
        // Here and in cases 168 and 241 the density is a multiplier, and the result is tagged as
        // mass rather than mass flow.
        case 166:
          referenceDensity = FlowConfigurationData.ReferenceDensity;
          value *= referenceDensity / 0.0283168467581272;
          units.MassUnits = MassUnit.K_POUND;
          break;
        // Multiplies by the density alone, so a density of 62.4 and a value of 2 give 124.8,
        // tagged as pounds.
        case 168:
          referenceDensity = FlowConfigurationData.ReferenceDensity;
          value *= referenceDensity;
          units.MassUnits = MassUnit.K_POUND;
          break;
        case 235:
          value = Units.Convert(Units.VolumeFlowGalD, Units.VolumeFlowCuftS, value);
          units.VolumeFlowUnits = VolumeFlowUnit.K_CUFT_SEC;
          break;
        case 237:
          value = Units.Convert(Units.PressureMPa, Units.PressurePsi, value);
          units.PressureUnits = PressureUnit.K_PSI;
          break;
        case 238:
          value = Units.Convert(Units.PressureInH2O4DegC, Units.PressurePsi, value);
          units.PressureUnits = PressureUnit.K_PSI;
          break;
        case 239:
          value = Units.Convert(Units.PressureMmWater4C, Units.PressurePsi, value);
          units.PressureUnits = PressureUnit.K_PSI;
          break;
        case 240:
          referenceDensity = FlowConfigurationData.ReferenceDensity;
          value *= 101.94066 / referenceDensity;
          units.MassFlowUnits = MassFlowUnit.LBS_SEC;
          break;
        case 241:
          referenceDensity = FlowConfigurationData.ReferenceDensity;
          value *= referenceDensity / 0.0283168467581272;
          units.MassUnits = MassUnit.K_POUND;
          break;
        // Cases 141, 164 and 242 use literal multipliers instead of Units.Convert. Cases 141 and
        // 164 share one factor but set different unit fields.
        case 242:
          value *= 0.00024d;
          units.EnergyFlowUnits = EnergyFlowUnit.MMBTU_HOUR;
          break;
      }

      // Codes without a case, such as 6 or 18, fall through the switch and return value unchanged,
      // with units untouched.
      return value;
    }

    /// <summary>
    /// Reads the device's totalizer state in one call. massTotalUnits starts as a new UnitsCode and
    /// is filled by reference, then packed with the other outputs into the DTO.
    /// </summary>
    private TotalizerInformationDto GetTotalizerInformation() {
      if (hart3051 == null) {
        throw new CommunicationException(CommunicationError.HART_INTERFACE_NOT_INITIALIZED, 164);
      }

      CheckConnected();
      SwitchState outputFlowSelect;
      FlowSelect eAIn1;
      float presentEnergyRate;
      UnitsCode massTotalUnits = new UnitsCode();
      hart3051.GetTotalizerInformation(out outputFlowSelect, out eAIn1, out presentEnergyRate, ref massTotalUnits);
      return new TotalizerInformationDto(outputFlowSelect, eAIn1, presentEnergyRate, massTotalUnits);
    }

    /// <summary>
    /// Sends one block and maps the outcome to a return code. NoErrors means the write completed
    /// without a warning. Warning means the interface reported one after the write. Error means the
    /// write threw and ProcessUploadException declined to retry.
    /// </summary>
    private DeviceReturnCodes WriteRuntimeFlowConfigurationBlock(FlowRuntimeBlock block) {
      if (block == null) {
        throw new ArgumentNullException(nameof (block));
      }

      if (hart3051 == null) {
        throw new CommunicationException(CommunicationError.HART_INTERFACE_NOT_INITIALIZED, 206);
      }

      CheckConnected();
      // The same block is resent for as long as ProcessUploadException returns true for each
      // failure, so only that method bounds the number of attempts.
      while (true) {
        try {
          hart3051.WriteRuntimeFlowConfigurationData(block.BlockId, block.Data);
          // A warning is added to errors together with the last command and returned at once; the
          // block is not resent.
          if (hart3051.WarningCode != CommunicationWarning.NoWarning) {
            errors.Add(new CommunicationException(hart3051.WarningCode, hart3051.LastCommand));
            return DeviceReturnCodes.Warning;
          }
        } catch (CommunicationException ex) {
          if (ProcessUploadException(ex)) {
            continue;
          }

          return DeviceReturnCodes.Error;
        }

        // Reached only after a write with no warning, ending the retry loop.
        break;
      }

      return DeviceReturnCodes.NoErrors;
    }

    /// <summary>
    /// Upload routines call this after block writes, so a cancel request or a released interface
    /// stops them between blocks while keeping the return codes gathered so far.
    /// </summary>
    private bool CheckExit() => hart3051 == null || hart3051.Cancel;

    /// <summary>
    /// Writes enthalpy configuration into blocks 18 to 23, from fluid.H or from fixed defaults when
    /// fluid.H is null, and raises progressPercent from 36 to 46. Float fields take coefficients
    /// scaled by d2In30. Integer fields take them scaled by d2In31 and truncated toward zero by the
    /// cast, so with a scale of 1000 a coefficient of 0.0015 is sent as 1. On both paths the method
    /// returns with block still holding prepared but unwritten fields, field 5 included, for the
    /// caller to send.
    /// </summary>
    private DeviceReturnCodes UploadEnthalpyData(
      Fluid fluid,
      FlowRuntimeBlock block,
      double d2In30,
      double d2In31) {
      // Codes from each write are combined with bitwise OR, so a warning or error from any block
      // stays visible in the result.
      DeviceReturnCodes deviceReturnCodes = DeviceReturnCodes.NoErrors;
      if (fluid.H == null) {
        block.BlockId = 18;
        // Default path: block 18 gets polynomial order 4 and a minimum of 1. Blocks 20 to 23 are
        // then written with cleared data.
        block.SetIntegerValue(4, 4);
        block.SetFloatValue(7, 1f);
        deviceReturnCodes |= WriteRuntimeFlowConfigurationBlock(block);
        progressPercent = 36;
        block.ClearData();
        block.BlockId = 19;
        block.SetIntegerValue(2, 4);
        block.SetFloatValue(5, 1f);
        block.SetFloatValue(7, 0.0f);
        deviceReturnCodes |= WriteRuntimeFlowConfigurationBlock(block);
        progressPercent = 38;
        if (CheckExit()) {
          return deviceReturnCodes;
        }

        block.ClearData();
        for (int index = 20; index <= 23; ++index) {
          block.BlockId = (short) index;
          deviceReturnCodes |= WriteRuntimeFlowConfigurationBlock(block);
          // Progress is twice the block id, giving 40, 42, 44 and 46.
          progressPercent = index * 2;
          if (CheckExit()) {
            return deviceReturnCodes;
          }
        }

        // Set after the last write, so it reaches the device only if the caller writes block
        // afterwards. BlockId is still 23 at this point.
        block.SetFloatValue(5, 1f);
      }
      else {
        block.BlockId = 18;
        block.SetIntegerValue(4, fluid.H.PolyOrder1);
        block.SetFloatValue(7, (float) fluid.H.MinValue1);
        deviceReturnCodes |= WriteRuntimeFlowConfigurationBlock(block);
        progressPercent = 36;
        if (CheckExit()) {
          return deviceReturnCodes;
        }

        block.ClearData();
        block.BlockId = 19;
        block.SetIntegerValue(2, fluid.H.PolyOrder2);
        block.SetFloatValue(5, (float) fluid.H.MinValue2);
        double[] coeff1 = fluid.H.Coeff1;
        // Coeff1 index 0 goes out here as a scaled float, and indices 1 to 3 go out as scaled
        // integers in block 20, so Coeff1 needs at least four entries.
        block.SetFloatValue(7, (float) (coeff1[0] * d2In30));
        deviceReturnCodes |= WriteRuntimeFlowConfigurationBlock(block);
        progressPercent = 38;
        if (CheckExit()) {
          return deviceReturnCodes;
        }

        // block is not cleared before block 20, but all seven of its fields are overwritten below,
        // so nothing from block 19 is sent again.
        block.BlockId = 20;
        for (int index = 1; index <= 3; ++index) {
          block.SetIntegerValue((short) index, (int) (coeff1[index] * d2In31));
        }

        double[] coeff2 = fluid.H.Coeff2;
        block.SetFloatValue(4, (float) (coeff2[0] * d2In30));
        for (int index = 5; index <= 7; ++index) {
          // Field 5 takes Coeff2 index 1 and field 7 takes index 3, so Coeff2 needs at least four
          // entries.
          block.SetIntegerValue((short) index, (int) (coeff2[index - 4] * d2In31));
        }

        deviceReturnCodes |= WriteRuntimeFlowConfigurationBlock(block);
        progressPercent = 40;
        if (CheckExit()) {
          return deviceReturnCodes;
        }

        double[] coeff3 = fluid.H.Coeff3;
        for (int blockId = 21; blockId <= 23; ++blockId) {
          block.BlockId = (short) blockId;
          // The offset makes block 21 carry Coeff3 indices 0 to 6, block 22 indices 7 to 13, and
          // block 23 indices 14 to 20.
          int coeffOffset = (blockId - 21) * 7 - 1;
          for (int fieldIndex = 1; fieldIndex <= 7; ++fieldIndex) {
            block.SetIntegerValue((short) fieldIndex, (int) (coeff3[fieldIndex + coeffOffset] * d2In31));
          }

          deviceReturnCodes |= WriteRuntimeFlowConfigurationBlock(block);
          progressPercent = blockId * 2;
          if (CheckExit()) {
            return deviceReturnCodes;
          }
        }

        for (int index = 1; index <= 4; ++index) {
          // Indices 21 to 24 go into fields 1 to 4 of the block left for the caller, so Coeff3
          // must hold at least 25 entries or indexing throws. Fields 6 and 7 still hold block 23's
          // values, because the block is not cleared.
          block.SetIntegerValue((short) index, (int) (coeff3[index + 20] * d2In31));
        }

        block.SetFloatValue(5, (float) fluid.H.NormFactor);
      }

      return deviceReturnCodes;
    }

    /// <summary>
    /// Writes compressibility configuration into blocks 5 to 17 and raises progressPercent from 10
    /// to 34. Coefficients come from fluid.Z when present, otherwise from fluid.Rho, otherwise from
    /// fixed defaults. Scaling follows the same float and integer rules as UploadEnthalpyData. When
    /// it runs to the end, it returns with block still unwritten, with BlockId 17 and field 3 set.
    /// </summary>
    private DeviceReturnCodes UploadCompressibilityData(
      Fluid fluid,
      FlowRuntimeBlock block,
      double d2In30,
      double d2In31) {
      ICalculatedCoeff calculatedCoeff = null;
      DeviceReturnCodes deviceReturnCodes = DeviceReturnCodes.NoErrors;
      // coeffs is reused across blocks and holds whichever coefficient array was assigned last.
      // Later indexing depends on that order.
      double[] coeffs = new double[0];
      // Z takes priority: when both Z and Rho are set, Rho is ignored.
      if (fluid.Z != null) {
        calculatedCoeff = fluid.Z;
      }
      else if (fluid.Rho != null) {
        calculatedCoeff = fluid.Rho;
      }

      block.BlockId = 5;
      if (calculatedCoeff == null) {
        // Without coefficients, blocks 5 to 7 get fixed orders and minima, and blocks 8 to 17 are
        // written with nothing set after clearing.
        block.SetIntegerValue(7, 8);
      }
      else {
        block.SetIntegerValue(7, calculatedCoeff.PolyOrder1);
      }

      deviceReturnCodes |= WriteRuntimeFlowConfigurationBlock(block);
      progressPercent = 10;
      if (CheckExit()) {
        return deviceReturnCodes;
      }

      block.ClearData();
      // Block ids advance by one from 5, so the writes below go to blocks 6, 7, 8 and 9 in that
      // order.
      ++block.BlockId;
      if (calculatedCoeff == null) {
        block.SetFloatValue(3, 1f);
        block.SetIntegerValue(5, 6);
      }
      else {
        block.SetFloatValue(3, (float) calculatedCoeff.MinValue1);
        block.SetIntegerValue(5, calculatedCoeff.PolyOrder2);
      }

      deviceReturnCodes |= WriteRuntimeFlowConfigurationBlock(block);
      progressPercent = 12;
      if (CheckExit()) {
        return deviceReturnCodes;
      }

      block.ClearData();
      ++block.BlockId;
      if (calculatedCoeff == null) {
        block.SetFloatValue(1, 1f);
      }
      else {
        block.SetFloatValue(1, (float) calculatedCoeff.MinValue2);
        if (calculatedCoeff.Coeff1 != null) {
          coeffs = calculatedCoeff.Coeff1;
          // Coeff1 index 0 is sent as a float, and indices 1 to 4 as integers in fields 4 to 7.
          block.SetFloatValue(3, (float) (coeffs[0] * d2In30));
          for (int index = 4; index <= 7; ++index)
            block.SetIntegerValue((short) index, (int) (coeffs[index - 3] * d2In31));
        }
      }

      deviceReturnCodes |= WriteRuntimeFlowConfigurationBlock(block);
      progressPercent = 14;
      if (CheckExit()) {
        return deviceReturnCodes;
      }

      block.ClearData();
      ++block.BlockId;
      if (calculatedCoeff != null && calculatedCoeff.Coeff1 != null) {
        // Coeff1 indices 5 to 7 spill into block 8. For an array of six entries only index 5 is
        // written. For five or fewer, the count is zero or negative and the loop is skipped.
        int remaining = Math.Min(3, coeffs.Length - 5);
        for (int index = 1; index <= remaining; ++index)
          block.SetIntegerValue((short) index, (int) (coeffs[index + 4] * d2In31));
      }

      // From here coeffs refers to Coeff2, which block 9 reads again at indices 4 and 5.
      if (calculatedCoeff != null && calculatedCoeff.Coeff2 != null) {
        coeffs = calculatedCoeff.Coeff2;
        block.SetFloatValue(4, (float) (coeffs[0] * d2In30));
        for (int index = 5; index <= 7; ++index)
          block.SetIntegerValue((short) index, (int) (coeffs[index - 4] * d2In31));
      }

      deviceReturnCodes |= WriteRuntimeFlowConfigurationBlock(block);
      progressPercent = 16;
      if (CheckExit()) {
        return deviceReturnCodes;
      }

      // block is not cleared before block 9, so any field not set below goes out with block 8's
      // value. That covers fields 1 and 2 when Coeff2 is null, and fields 3 to 7 when Coeff3 is
      // null.
      ++block.BlockId;
      if (calculatedCoeff != null) {
        if (calculatedCoeff.Coeff2 != null) {
          // Relies on coeffs still holding Coeff2, so Coeff2 needs at least six entries here.
          block.SetIntegerValue(1, (int) (coeffs[4] * d2In31));
          block.SetIntegerValue(2, (int) (coeffs[5] * d2In31));
        }

        if (calculatedCoeff.Coeff3 != null) {
          // Coeff3 indices 0 to 4 fill fields 3 to 7 of block 9.
          coeffs = calculatedCoeff.Coeff3;
          for (int index = 0; index < 5; ++index)
            block.SetIntegerValue((short) (index + 3), (int) (coeffs[index] * d2In31));
        }
      }

      deviceReturnCodes |= WriteRuntimeFlowConfigurationBlock(block);
      progressPercent = 18;
      if (CheckExit()) {
        return deviceReturnCodes;
      }

      block.ClearData();
      for (int blockId = 10; blockId <= 17; ++blockId) {
        block.BlockId = (short) blockId;
        if (calculatedCoeff != null && calculatedCoeff.Coeff3 != null) {
          // Block 10 starts at Coeff3 index 5, and each later block moves seven further, so block
          // 17 covers indices 54 to 60. When Coeff3 is shorter, the length checks leave the
          // trailing fields cleared.
          int coeffOffset = 4 + (blockId - 10) * 7;
          if (coeffOffset + 1 < coeffs.Length) {
            for (int fieldIndex = 1; fieldIndex <= 7 && fieldIndex + coeffOffset < coeffs.Length; ++fieldIndex)
              block.SetIntegerValue((short) fieldIndex, (int) (coeffs[fieldIndex + coeffOffset] * d2In31));
          }
        }

        deviceReturnCodes |= WriteRuntimeFlowConfigurationBlock(block);
        // Progress runs from 20 to 34 here, below the values the enthalpy upload starts from.
        progressPercent = blockId * 2;
        block.ClearData();
        if (CheckExit()) {
          return deviceReturnCodes;
        }
      }

      // Only a Coeff3 with at least 63 entries supplies indices 61 and 62 together with
      // NormFactor. Otherwise field 3 gets 1, and the other fields stay as cleared at the end of
      // the loop.
      if (calculatedCoeff != null && calculatedCoeff.Coeff3 != null && coeffs.Length > 62) {
        block.ClearData();
        block.SetIntegerValue(1, (int) (coeffs[61] * d2In31));
        block.SetIntegerValue(2, (int) (coeffs[62] * d2In31));
        block.SetFloatValue(3, (float) calculatedCoeff.NormFactor);
      }
      else {
        block.SetFloatValue(3, 1f);
      }

      return deviceReturnCodes;
    }
  }
}
