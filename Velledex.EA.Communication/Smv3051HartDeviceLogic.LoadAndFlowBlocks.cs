/*
 * Reads configuration values from the transmitter through the class's property getters and copies
 * them into a Device3051SMV, writes flow runtime blocks and flow configuration data back, and
 * polls dynamic variables in a loop. Most load methods wrap each read in the same retry loop:
 * OnReadError decides whether to retry, a communication error abandons the method with Error, and
 * any other CommunicationException ORs Error into the result and moves on. Methods that make two
 * reads call LoadCheckExit between them and return early when it reports true. The polling path
 * writes into the shared Device3051SMV.Instance rather than into a device argument, and
 * progressPercent is shared state updated by the load and refresh paths.
 */
using Velledex.EA.Entities;
using Velledex.EA.HartProtocol;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace Velledex.EA.Communication
{
  public partial class Smv3051HartDeviceLogic : IDisposable
  {
    /// <summary>
    /// Reads the Totalizer device variable's information and copies its unit code and its lower and
    /// upper sensor limits into the device.
    /// </summary>
    public DeviceReturnCodes LoadTotalizerInformation(Device3051SMV device)
    {
      DeviceReturnCodes deviceReturnCodes = DeviceReturnCodes.NoErrors;
      // Retry loop: continue jumps back to the try because the condition is always true, so every
      // real exit is a break or a return.
      do
      {
        try
        {
          VariableInformation deviceVariableInformation = this.GetDeviceVariableInformation(DeviceVariableCode.Totalizer);
          device.TotalizerUnitCode.Set((int) deviceVariableInformation.VariableUnits.Unit);
          device.TotalizerLSL.Set(new double?(deviceVariableInformation.LowerSensorLimit));
          device.TotalizerUSL.Set(new double?(deviceVariableInformation.UpperSensorLimit));
          break;
        }
        catch (CommunicationException ex)
        {
          // When OnReadError returns true the same read runs again; otherwise a communication
          // error ends the method with Error at once, and any other CommunicationException leaves
          // Error in the result and reaches the break below.
          if (this.OnReadError(ex))
            continue;
          if (ex.IsCommunicationError)
            return DeviceReturnCodes.Error;
          deviceReturnCodes |= DeviceReturnCodes.Error;
        }
        break;
      }
      while (true);
      return deviceReturnCodes;
    }

    /// <summary>
    /// Runs in two stages, the variable mapping and then the primary variable's limits, each with
    /// its own retry loop and its own error rules.
    /// </summary>
    public DeviceReturnCodes LoadVariableAssignments(
      Device3051SMV device,
      bool skipModified)
    {
      DeviceReturnCodes deviceReturnCodes = DeviceReturnCodes.NoErrors;
      do
      {
        try
        {
          // Index 0 feeds the primary mapping and indexes 1 to 3 feed VarMap2 to VarMap4, so the
          // collection must hold at least four entries.
          VariableAssignmentsCollection variableAssignments = this.VariableAssignments;
          // skipModified picks SetIfNotChanged over Set for every property, in this stage and the
          // next.
          if (skipModified)
          {
            device.VarMapPrimary.SetIfNotChanged(new DeviceVariableCode?(variableAssignments[0]));
            device.VarMap2.SetIfNotChanged(new DeviceVariableCode?(variableAssignments[1]));
            device.VarMap3.SetIfNotChanged(new DeviceVariableCode?(variableAssignments[2]));
            device.VarMap4.SetIfNotChanged(new DeviceVariableCode?(variableAssignments[3]));
          }
          else
          {
            device.VarMapPrimary.Set(new DeviceVariableCode?(variableAssignments[0]));
            device.VarMap2.Set(new DeviceVariableCode?(variableAssignments[1]));
            device.VarMap3.Set(new DeviceVariableCode?(variableAssignments[2]));
            device.VarMap4.Set(new DeviceVariableCode?(variableAssignments[3]));
          }
          break;
        }
        catch (CommunicationException ex)
        {
          if (this.OnReadError(ex))
            continue;
          if (ex.IsCommunicationError)
            return DeviceReturnCodes.Error;
          deviceReturnCodes |= DeviceReturnCodes.Error;
        }
        break;
      }
      while (true);
      // Progress is set before the exit check, so it is updated even when the second stage is
      // skipped.
      this.progressPercent = 94;
      // When LoadCheckExit reports true, the primary variable limits are not read and only the
      // first stage's result is returned.
      if (this.LoadCheckExit())
        return deviceReturnCodes;
      do
      {
        try
        {
          VariableInformation variableInformation = this.GetPrimaryVariableInformation();
          if (skipModified)
          {
            device.VarMapPrimaryLSL.SetIfNotChanged(new double?(variableInformation.LowerSensorLimit));
            device.VarMapPrimaryUSL.SetIfNotChanged(new double?(variableInformation.UpperSensorLimit));
            device.VarMapPrimaryMinimumSpan.SetIfNotChanged(new double?(variableInformation.MinimumSpan));
          }
          else
          {
            device.VarMapPrimaryLSL.Set(new double?(variableInformation.LowerSensorLimit));
            device.VarMapPrimaryUSL.Set(new double?(variableInformation.UpperSensorLimit));
            device.VarMapPrimaryMinimumSpan.Set(new double?(variableInformation.MinimumSpan));
          }
          break;
        }
        catch (CommunicationException ex)
        {
          if (this.OnReadError(ex))
            continue;
          if (ex.IsCommunicationError)
            return DeviceReturnCodes.Error;
          deviceReturnCodes |= DeviceReturnCodes.Error;
        }
        break;
      }
      while (true);
      return deviceReturnCodes;
    }

    /// <summary>
    /// The LongTag getter does the device read; a failure follows the same retry rules as the other
    /// loaders.
    /// </summary>
    private DeviceReturnCodes LoadLongTag(Device3051SMV device)
    {
      DeviceReturnCodes deviceReturnCodes = DeviceReturnCodes.NoErrors;
      do
      {
        try
        {
          device.LongTag.Set(this.LongTag);
          break;
        }
        catch (CommunicationException ex)
        {
          if (this.OnReadError(ex))
            continue;
          if (ex.IsCommunicationError)
            return DeviceReturnCodes.Error;
          deviceReturnCodes |= DeviceReturnCodes.Error;
        }
        break;
      }
      while (true);
      return deviceReturnCodes;
    }

    private DeviceReturnCodes LoadWriteProtect(Device3051SMV device)
    {
      // Passes the read to DoDevLoadAction as a lambda and returns the code that DoDevLoadAction
      // produces.
      return this.DoDevLoadAction(() => device.IdentificationWriteProtect.Set(new SwitchState?(this.WriteProtect)));
    }

    /// <summary>
    /// Reads the primary variable range first and then the live loop current and percent of range,
    /// stopping between them if LoadCheckExit reports true.
    /// </summary>
    public DeviceReturnCodes LoadAnalogConfiguration(Device3051SMV device)
    {
      DeviceReturnCodes deviceReturnCodes = DeviceReturnCodes.NoErrors;
      do
      {
        try
        {
          RangeValues primaryVariableRanges = this.PrimaryVariableRanges;
          device.AnalogOutputLowerRange.Set(new double?((double) primaryVariableRanges.MinimumValue));
          device.AnalogOutputUpperRange.Set(new double?((double) primaryVariableRanges.MaximumValue));
          break;
        }
        catch (CommunicationException ex)
        {
          if (this.OnReadError(ex))
            continue;
          if (ex.IsCommunicationError)
            return DeviceReturnCodes.Error;
          deviceReturnCodes |= DeviceReturnCodes.Error;
        }
        break;
      }
      while (true);
      if (this.LoadCheckExit())
        return deviceReturnCodes;
      do
      {
        try
        {
          // Element 0 goes to AnalogOutputValue and element 1 to AnalogOutputPercentRange, so the
          // array must have at least two elements.
          float[] andPercentOfRange = this.GetLoopCurrentAndPercentOfRange();
          device.AnalogOutputValue.Set(new double?((double) andPercentOfRange[0]));
          device.AnalogOutputPercentRange.Set(new double?((double) andPercentOfRange[1]));
          break;
        }
        catch (CommunicationException ex)
        {
          if (this.OnReadError(ex))
            continue;
          if (ex.IsCommunicationError)
            return DeviceReturnCodes.Error;
          deviceReturnCodes |= DeviceReturnCodes.Error;
        }
        break;
      }
      while (true);
      return deviceReturnCodes;
    }

    private DeviceReturnCodes LoadAnalogAlarmDirection(Device3051SMV device)
    {
      return this.DoDevLoadAction(() => device.AlarmDirection.Set(new AlarmDirectionCode?(this.AnalogAlarmDirection)));
    }

    /// <summary>
    /// Has no retry loop, so a CommunicationException from any revision getter propagates to the
    /// caller.
    /// </summary>
    private void LoadRevisions(Device3051SMV device)
    {
      device.IdentificationUniversalRev.Set(new int?(this.UniversalRevision));
      device.IdentificationDeviceRev.Set(new int?(this.DeviceRevision));
      device.IdentificationSoftwareRev.Set(new int?(this.SoftwareRevision));
      device.IdentificationHardwareRev.Set(new int?(this.HardwareRevision));
    }

    private DeviceReturnCodes LoadMessage(Device3051SMV device)
    {
      DeviceReturnCodes deviceReturnCodes = DeviceReturnCodes.NoErrors;
      do
      {
        try
        {
          device.IdentificationMessage.Set(this.Message);
          break;
        }
        catch (CommunicationException ex)
        {
          if (this.OnReadError(ex))
            continue;
          if (ex.IsCommunicationError)
            return DeviceReturnCodes.Error;
          deviceReturnCodes |= DeviceReturnCodes.Error;
        }
        break;
      }
      while (true);
      return deviceReturnCodes;
    }

    public event EventHandler<ReadEventArgs> ReadError;

    public event EventHandler<ReadEventArgs> WriteError;

    public event EventHandler<CancelEventArgs> TotalizerReset;

    /// <summary>
    /// ORs together the result of every block and then the result of WriteDownloadComplete, which
    /// runs even when some blocks failed. With 3 blocks each step adds 100 / 3 = 33, leaving
    /// progress at 99. With an empty collection the loop body never runs, so there is no division
    /// and progress stays 0.
    /// </summary>
    public DeviceReturnCodes RefreshFlowBlocks(
      ICollection<CheckableFlowRuntimeBlock> blocks)
    {
      DeviceReturnCodes deviceReturnCodes = DeviceReturnCodes.NoErrors;
      this.progressPercent = 0;
      foreach (CheckableFlowRuntimeBlock block in blocks)
      {
        deviceReturnCodes |= this.RefreshFlowRuntimeBlock(block);
        this.progressPercent += 100 / blocks.Count;
      }
      return deviceReturnCodes | this.WriteDownloadComplete();
    }

    private DeviceReturnCodes RefreshFlowRuntimeBlock(
      CheckableFlowRuntimeBlock block)
    {
      DeviceReturnCodes deviceReturnCodes = DeviceReturnCodes.NoErrors;
      // A block that the caller filled only in part is completed from the device's copy before it
      // is written back.
      if (!block.IsFullWrited)
      {
        FlowRuntimeBlock configurationBlockDuringLoad = this.ReadRuntimeFlowConfigurationBlockDuringLoad(block.BlockId);
        // If the device block can't be read, the method returns Error without trying the write.
        if (configurationBlockDuringLoad == null)
          return DeviceReturnCodes.Error;
        // Walks the device data's length; each position the caller has not written takes the
        // device's byte, passed to InsertByte at index + 1.
        for (int index = 0; index < configurationBlockDuringLoad.Data.Count; ++index)
        {
          if (!block.WritedBytes[index])
            block.InsertByte(index + 1, configurationBlockDuringLoad.Data[index]);
        }
      }
      do
      {
        try
        {
          this.WriteRuntimeFlowConfigurationBlock(block);
          break;
        }
        catch (CommunicationException ex)
        {
          // The write path retries through ProcessUploadException and has no early return for
          // communication errors; any failure that is not retried sets Error.
          if (this.ProcessUploadException(ex))
            continue;
          deviceReturnCodes |= DeviceReturnCodes.Error;
        }
        break;
      }
      while (true);
      return deviceReturnCodes;
    }

    public void UpdateFlowConfigurationData(
      FlowConfigurationData flowConfigurationData)
    {
      // Fields the caller did not set are copied from the device's current FlowConfigurationData.
      // If only ReferenceDensity was set, the other eight fields come from the device and
      // ReferenceDensity keeps the caller's value. When IsFullWrited is true, the device values
      // are not read.
      if (!flowConfigurationData.IsFullWrited)
      {
        FlowConfigData flowConfigurationData1 = this.FlowConfigurationData;
        if (!flowConfigurationData.SpSensorRequiredSet)
          flowConfigurationData.SpSensorRequired = flowConfigurationData1.SpSensorRequired;
        if (!flowConfigurationData.EnergyFlowAllowedSet)
          flowConfigurationData.EnergyFlowAllowed = flowConfigurationData1.EnergyFlowAllowed;
        if (!flowConfigurationData.MassFlowUpperSensorLimitSet)
          flowConfigurationData.MassFlowUpperSensorLimit = flowConfigurationData1.MassFlowUpperSensorLimit;
        if (!flowConfigurationData.VolumeFlowUpperSensorLimitSet)
          flowConfigurationData.VolumeFlowUpperSensorLimit = flowConfigurationData1.VolumeFlowUpperSensorLimit;
        if (!flowConfigurationData.EnergyFlowUpperSensorLimitSet)
          flowConfigurationData.EnergyFlowUpperSensorLimit = flowConfigurationData1.EnergyFlowUpperSensorLimit;
        if (!flowConfigurationData.ReferenceDensitySet)
          flowConfigurationData.ReferenceDensity = flowConfigurationData1.ReferenceDensity;
        if (!flowConfigurationData.NominalAbsolutePressureSet)
          flowConfigurationData.NominalAbsolutePressure = flowConfigurationData1.NominalAbsolutePressure;
        if (!flowConfigurationData.FlowMinimumRangeSpanSet)
          flowConfigurationData.FlowMinimumRangeSpan = flowConfigurationData1.FlowMinimumRangeSpan;
        if (!flowConfigurationData.EnergyFlowMinimumRangeSpanSet)
          flowConfigurationData.EnergyFlowMinimumRangeSpan = flowConfigurationData1.EnergyFlowMinimumRangeSpan;
      }
      // The merged object, or the caller's object unchanged when it was fully written, is then
      // assigned to the FlowConfigurationData property.
      this.FlowConfigurationData = flowConfigurationData;
    }

    /// <summary>
    /// Polls until the token is cancelled; the token is checked only at the top of each pass, so a
    /// pass already running finishes its awaited steps unless one of them observes the token
    /// itself.
    /// </summary>
    public async Task ReadDynamicVariablesAsync(Device3051SMV device, CancellationToken cancelToken)
    {
      int changeCount = -1;
      while (!cancelToken.IsCancellationRequested)
      {
        // -1 marks the first pass, before any counter has been seen.
        changeCount = await this.ConfigChanged();
        // Device status is refreshed around the fluid-property update and after each batch of
        // variable reads.
        await this.GetLatestDeviceStatus(cancelToken);
        await this.UpdateFluidProp(cancelToken);
        await this.GetLatestDeviceStatus(cancelToken);
        // The first batch reads four variables, pairing each code with the property at the same
        // index in dProps.
        DeviceVariableCode[] variables = new DeviceVariableCode[]
        {
          DeviceVariableCode.FlowRate,
          DeviceVariableCode.EnergyRate,
          DeviceVariableCode.Totalizer,
          DeviceVariableCode.ModuleTemperature
        };
        DeviceProperty<double?>[] dProps = new DeviceProperty<double?>[]
        {
          Device3051SMV.Instance.FlowRateValue,
          Device3051SMV.Instance.EnergyRateValue,
          Device3051SMV.Instance.TotalizerValue,
          Device3051SMV.Instance.ModuleTempValue
        };
        await this.GetLatestDeviceVariableAndStatus(variables, cancelToken, dProps);
        await this.GetLatestDeviceStatus(cancelToken);
        // The second batch reuses both arrays, so a slot that is not overwritten below reads the
        // first batch's variable again.
        variables[0] = DeviceVariableCode.DifferentialPressure;
        dProps[0] = Device3051SMV.Instance.DiffPressValue;
        // Missing aux status or either bit of mask 12 set puts the static pressures in slots 1 and
        // 2. For status 2, 2 & 12 = 0, so slots 1 and 2 stay EnergyRate and Totalizer, while 2 & 2
        // = 2 puts ProcessTemperature in slot 3.
        if (!Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue || ((int) Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & 12) != 0)
        {
          variables[1] = DeviceVariableCode.StaticPressureAbsolute;
          dProps[1] = Device3051SMV.Instance.StaticPressAbsoluteValue;
          variables[2] = DeviceVariableCode.StaticPressureGage;
          dProps[2] = Device3051SMV.Instance.StaticPressGageValue;
        }
        if (!Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue || ((int) Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & 2) != 0)
        {
          variables[3] = DeviceVariableCode.ProcessTemperature;
          dProps[3] = Device3051SMV.Instance.ProcessTempValue;
        }
        await this.GetLatestDeviceVariableAndStatus(variables, cancelToken, dProps);
        await this.GetLatestDeviceStatus(cancelToken);
        await this.ReadGetLoopCurrentPercentRangeAsync(cancelToken);
      }
    }

    /// <summary>
    /// Throws OperationCanceledException if cancellation was already requested; once started, the
    /// read itself is not cancelled.
    /// </summary>
    private async Task ReadGetLoopCurrentPercentRangeAsync(CancellationToken cancelToken)
    {
      cancelToken.ThrowIfCancellationRequested();
      // Runs the blocking read on a task from Task.Factory so the caller can await it.
      Task<float[]> readTask = Task.Factory.StartNew<float[]>(() => this.GetLoopCurrentAndPercentOfRange());
      await readTask;
      float[] loopCurrentAndPercent = readTask.Result;
      // On a null result only the read-status flags are cleared and the old values stay; both
      // properties are notified in either case.
      if (loopCurrentAndPercent == null)
      {
        Device3051SMV.Instance.AnalogOutputValue.LastReadStatus = false;
        Device3051SMV.Instance.AnalogOutputPercentRange.LastReadStatus = false;
      }
      else
      {
        Device3051SMV.Instance.AnalogOutputValue.Value = new double?((double) loopCurrentAndPercent[0]);
        Device3051SMV.Instance.AnalogOutputPercentRange.Value = new double?((double) loopCurrentAndPercent[1]);
        Device3051SMV.Instance.AnalogOutputValue.LastReadStatus = true;
        Device3051SMV.Instance.AnalogOutputPercentRange.LastReadStatus = true;
      }
      Device3051SMV.Instance.AnalogOutputValue.Notify();
      Device3051SMV.Instance.AnalogOutputPercentRange.Notify();
    }

    /// <summary>
    /// Creates new instances for the five backing fields, replacing any objects they held.
    /// </summary>
    private void InitializeComponent()
    {
      this.deviceUnits = new DeviceUnits();
      this.burstConfig = new BurstConfiguration();
      this.set = new DeviceSettings();
      this.mat = new DeviceStaticData();
      this.pvRangeValues = new RangeValues();
    }
  }
}
