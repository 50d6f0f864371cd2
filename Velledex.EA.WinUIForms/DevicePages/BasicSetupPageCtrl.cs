/*
 * Runs the Basic Setup page once its controls and bindings exist. The constructor builds the
 * controls, binds them to device properties, adjusts a few positions, wires the two wizard buttons
 * and subscribes to device property change events. The change handlers turn the analog output
 * range edits, and the unit combo for the mapped primary variable, on or off while an online
 * device has pending changes. They also show or hide groups from the auxiliary status flags.
 * ApplyProperties writes the upper and lower range in one request when both are modified, then
 * applies the rest. Pending flow rate output and totalizer selection changes count as
 * modifications and colour their button borders.
 */
using Velledex.EA.Communication;
using Velledex.EA.Entities;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CommunicationException = Velledex.EA.Entities.CommunicationException;
using DeviceVar = Velledex.EA.Entities.Device3051SMV;
using DevVarCode = Velledex.EA.Entities.DeviceVariableCode;
using RangingMode = Velledex.EA.Communication.Smv3051HartDeviceLogic;
using RangeValues = Velledex.EA.Communication.RangeValues;
using StatusOptions = Velledex.EA.Entities.StatusOptions;
using Velledex.EA.WinUIForms.DevicePages.Wizards;

namespace Velledex.EA.WinUIForms.DevicePages
{
  internal partial class BasicSetupPageCtrl : BasePageCtrl
  {
    // - CTORs --------------------------------------------------------------

    public BasicSetupPageCtrl(MainFrame owner)
      : base(owner)
    {
      // InitializeComponent must run before InitializeBinding, because the binding code
      // dereferences the control fields that InitializeComponent creates.
      InitializeComponent();
      InitializeBinding();

      // Runs last because Finetune shifts positions set by InitializeComponent, and the wired
      // handlers touch the created controls.
      ManualCtor();
    }

    // - MEMBERS ------------------------------------------------------------

    private void ManualCtor()
    {
      Finetune();
      WireButtons();
      WireConditionals();

      this.VisibleChanged += BasicSetupPageCtrlVisibleChanged;
    }

    private void BasicSetupPageCtrlVisibleChanged(object sender, EventArgs e)
    {
      if (Visible)
      {
        // The reset applies only when the page becomes visible while offline; an online device's
        // flow rate unit code is left as it is.
        if (!DeviceVar.Instance.IsOnline) // overscan issue when application start
        {
          if (DeviceVar.Instance.FlowRateUnitCode.Value > 255)
            DeviceVar.Instance.FlowRateUnitCode.Value = 248;
        }
      }
    }
    
    private void WireButtons()
    {
      flowRateConfigureBtn.Click += OnFlowRateConfigureClick;
      totalizerConfigureBtn.Click += OnTotalizerConfigureClick;
    }

    private void OnFlowRateConfigureClick(object sender, EventArgs e)
    {
      // Layout stays suspended and Program.DynVarAllow stays reset for the whole modal wizard;
      // both are restored only after ShowWizard returns.
      this.SuspendLayout();
      Program.DynVarAllow.Reset();

      ConfigureFlowCalc wiz = new ConfigureFlowCalc(owner);
      ShowWizard(wiz, flowRateConfigureBtn);

      Program.DynVarAllow.Set();
      this.ResumeLayout();
    }

    private void OnTotalizerConfigureClick(object sender, EventArgs e)
    {
      // Unlike the flow rate wizard, this one gets no owner and no suspend or DynVarAllow
      // wrapping.
      WizardBase wiz = new ConfigureTotalizer();
      ShowWizard(wiz, totalizerConfigureBtn);
    }

    private void ShowWizard(WizardBase wizard, DevExpress.XtraEditors.BaseButton errorControl)
    {
      // ShowDialog blocks until the wizard closes. Its Error flag then decides whether the given
      // button is highlighted or cleared.
      wizard.ShowDialog();
      if (wizard.Error)
        ControlHighliter.HighlightButton(errorControl);
      else
        ControlHighliter.UnHighlightButton(errorControl);
    }

    private void Finetune()
    {
      // The offsets use +=, so they are relative; calling Finetune a second time would move these
      // controls down again.
      flowRateConfigureBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;
      analogOutputUpperLabel.Top += DeviceGuiHelpers.TwoLineLabelDelta;
      analogOutputLowerLabel.Top += DeviceGuiHelpers.TwoLineLabelDelta;
    }

    private void WireConditionals()
    {
      DeviceVar.Instance.AuxStatusDataStatus.PropertyChanged += OnAuxStatusChanged;

      // Each unit handler below acts only when the primary variable is mapped to its own variable.
      // The range edits are disabled only if the device is online and either this unit or the
      // mapping has a pending change. Example: online, Volumetric mapped, user picks a new flow
      // unit, so Changed is true and the edits are disabled; offline, they stay enabled.
      DeviceVar.Instance.FlowRateUnitCode.PropertyChanged += delegate(Object sender, System.ComponentModel.PropertyChangedEventArgs args)
      {
        if (DeviceVar.Instance.VarMapPrimary.Value.HasValue && DeviceVar.Instance.VarMapPrimary.Value.Value == DevVarCode.Volumetric)
        {
          bool changed = DeviceVar.Instance.IsOnline && (DeviceVar.Instance.FlowRateUnitCode.Changed || DeviceVar.Instance.VarMapPrimary.Changed);
          EnableAnalogOutputValues(!changed);
          this.UpdateAnalogOutputFormat();
        }
      };

      DeviceVar.Instance.EnergyRateUnitCode.PropertyChanged += delegate(Object sender, System.ComponentModel.PropertyChangedEventArgs args)
      {
        // Unlike the other unit handlers, this one reacts only to the Changed notification, not to
        // every property change.
        if (args.PropertyName == DeviceProperty<EnergyFlowUnit?>.IdChanged)
        {
          if (DeviceVar.Instance.VarMapPrimary.Value.HasValue && DeviceVar.Instance.VarMapPrimary.Value.Value == DevVarCode.UserEnergyFlow)
          {
            bool changed = DeviceVar.Instance.IsOnline && (DeviceVar.Instance.EnergyRateUnitCode.Changed || DeviceVar.Instance.VarMapPrimary.Changed);
            EnableAnalogOutputValues(!changed);
            this.UpdateAnalogOutputFormat();
          }
        }
      };

      DeviceVar.Instance.ProcessTempUnitCode.PropertyChanged += delegate
      {
        if (DeviceVar.Instance.VarMapPrimary.Value.HasValue && DeviceVar.Instance.VarMapPrimary.Value.Value == DevVarCode.Temperature)
        {
          // This is the same rule written the other way round: enabled when offline, or when
          // neither this unit nor the mapping is pending, which is !(online && (unit changed ||
          // mapping changed)).
          EnableAnalogOutputValues(DeviceVar.Instance.IsOnline == false || (DeviceVar.Instance.ProcessTempUnitCode.Changed == false && DeviceVar.Instance.VarMapPrimary.Changed == false));
          this.UpdateAnalogOutputFormat();
        }
      };

      DeviceVar.Instance.DiffPressUnitCode.PropertyChanged += delegate
      {
        if (DeviceVar.Instance.VarMapPrimary.Value.HasValue && DeviceVar.Instance.VarMapPrimary.Value.Value == DevVarCode.DifferentialPressure)
        {
          EnableAnalogOutputValues(DeviceVar.Instance.IsOnline == false || (DeviceVar.Instance.DiffPressUnitCode.Changed == false && DeviceVar.Instance.VarMapPrimary.Changed == false));
          this.UpdateAnalogOutputFormat();
        }
      };

      DeviceVar.Instance.StaticPressAbsoluteUnitCode.PropertyChanged += delegate
      {
        if (DeviceVar.Instance.VarMapPrimary.Value.HasValue && DeviceVar.Instance.VarMapPrimary.Value.Value == DevVarCode.StaticPressure)
        {
          EnableAnalogOutputValues(DeviceVar.Instance.IsOnline == false || (DeviceVar.Instance.StaticPressAbsoluteUnitCode.Changed == false && DeviceVar.Instance.VarMapPrimary.Changed == false));
          this.UpdateAnalogOutputFormat();
        }
      };

      DeviceVar.Instance.StaticPressGageUnitCode.PropertyChanged += delegate
      {
        if (DeviceVar.Instance.VarMapPrimary.Value.HasValue && DeviceVar.Instance.VarMapPrimary.Value.Value == DevVarCode.GageDifferentialPressure)
        {
          EnableAnalogOutputValues(DeviceVar.Instance.IsOnline == false || (DeviceVar.Instance.StaticPressGageUnitCode.Changed == false && DeviceVar.Instance.VarMapPrimary.Changed == false));
          this.UpdateAnalogOutputFormat();
        }
      };

      DeviceVar.Instance.ModuleTempUnitCode.PropertyChanged += delegate
      {
        if (DeviceVar.Instance.VarMapPrimary.Value.HasValue && DeviceVar.Instance.VarMapPrimary.Value.Value == DevVarCode.ModuleTemperature)
        {
          EnableAnalogOutputValues(DeviceVar.Instance.IsOnline == false || (DeviceVar.Instance.ModuleTempUnitCode.Changed == false && DeviceVar.Instance.VarMapPrimary.Changed == false));
          this.UpdateAnalogOutputFormat();
        }
      };

      DeviceVar.Instance.TotalizerUnitCode.PropertyChanged += delegate
      {
        if (DeviceVar.Instance.VarMapPrimary.Value.HasValue && DeviceVar.Instance.VarMapPrimary.Value.Value == DevVarCode.Totalizer)
        {
          bool changed = DeviceVar.Instance.IsOnline && (DeviceVar.Instance.TotalizerUnitCode.Changed || DeviceVar.Instance.VarMapPrimary.Changed);
          EnableAnalogOutputValues(!changed);
          this.UpdateAnalogOutputFormat();
        }
      };

      DeviceVar.Instance.VarMapPrimary.PropertyChanged += delegate
      {
        // A pending PvUnit change also locks the range edits; a null PvUnit is treated as
        // unchanged.
        var changed = DeviceVar.Instance.IsOnline && (DeviceVar.Instance.VarMapPrimary.Changed || (DeviceVar.Instance.PvUnit != null && DeviceVar.Instance.PvUnit.Changed));
        EnableAnalogOutputValues(!changed);

        // The edit format is refreshed only for a mapping that is set and not pending, so a
        // pending mapping keeps the previous format.
        if (DeviceVar.Instance.VarMapPrimary.Value.HasValue && DeviceVar.Instance.VarMapPrimary.Changed == false)
          this.UpdateAnalogOutputFormat();
      };

      DeviceVar.Instance.FlowRateOutput.PropertyChanged += delegate
      {
        // Both unit combos lock while an online device holds an unsubmitted flow rate output
        // change.
        flowRateUnitCombo.Enabled = !DeviceVar.Instance.IsOnline || !DeviceVar.Instance.FlowRateOutput.Changed;
        totalizerUnitCombo.Enabled = !DeviceVar.Instance.IsOnline || !DeviceVar.Instance.FlowRateOutput.Changed;

        // The labels keep the highlight colour while the change is pending or the colour is
        // yellow; otherwise they return to ButtonFace.
        if (DeviceVar.Instance.FlowRateOutput.Changed || DeviceVar.Instance.FlowRateOutput.HighlightColor == Color.Yellow)
        {
          massFlowLabel.BackColor = DeviceVar.Instance.FlowRateOutput.HighlightColor;
          volumetricFlowLabel.BackColor = DeviceVar.Instance.FlowRateOutput.HighlightColor;
        }
        else
        {
          massFlowLabel.BackColor = System.Drawing.SystemColors.ButtonFace;
          volumetricFlowLabel.BackColor = System.Drawing.SystemColors.ButtonFace;
        }

        // Through the override below, this also refreshes the wizard button borders.
        UpdateModified();
      };

      DeviceVar.Instance.TotalizerSelection.PropertyChanged += delegate
      {
        totalizerUnitCombo.Enabled = !DeviceVar.Instance.IsOnline || !DeviceVar.Instance.TotalizerSelection.Changed;
        UpdateModified();
      };

      // Both range properties share one handler, since the lock depends on either of them.
      DeviceVar.Instance.AnalogOutputUpperRange.PropertyChanged += OnRangeChanged;
      DeviceVar.Instance.AnalogOutputLowerRange.PropertyChanged += OnRangeChanged;
    }

    private void OnAuxStatusChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      StatusOptions? status = DeviceVar.Instance.AuxStatusDataStatus.Value;

      // A null status shows every group. Static pressure shows on the absolute or the gage flag,
      // and module temperature shows on any of the three pressure flags. Example: a status with
      // only DifferentialPressure hides the energy, static and process temperature groups and
      // shows the differential and module groups.
      energyRateGroup.Visible = ( !status.HasValue || (status & StatusOptions.EnergyRate) == StatusOptions.EnergyRate );
      diffPressGroup.Visible = ( !status.HasValue || (status & StatusOptions.DifferentialPressure) == StatusOptions.DifferentialPressure );
      staticPressGroup.Visible = ( !status.HasValue || (status & StatusOptions.AbsolutePressure) == StatusOptions.AbsolutePressure ||
        (status & StatusOptions.GagePressure) == StatusOptions.GagePressure );
      procTempGroup.Visible = ( !status.HasValue || (status & StatusOptions.ProcessTemperature) != 0 );
      moduleTempGroup.Visible = ( !status.HasValue ||
        (status.Value & (StatusOptions.DifferentialPressure | StatusOptions.AbsolutePressure | StatusOptions.GagePressure)) != 0 );

      // With the process temperature flag absent, its unit code leaves propertyListRW and is
      // therefore not applied. Otherwise it is re-added only when missing, so the list never holds
      // it twice.
      if (status.HasValue && (status & StatusOptions.ProcessTemperature) == 0)
        propertyListRW.Remove(DeviceVar.Instance.ProcessTempUnitCode);
      else if (propertyListRW.Contains(DeviceVar.Instance.ProcessTempUnitCode) == false)
        propertyListRW.Add(DeviceVar.Instance.ProcessTempUnitCode);
    }

    private void OnRangeChanged(Object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      // enable is false only when online with either range pending. It then locks the primary
      // variable combo and the unit combo of the currently mapped variable.
      bool enable = ( DeviceVar.Instance.IsOnline == false || (DeviceVar.Instance.AnalogOutputUpperRange.Changed == false && DeviceVar.Instance.AnalogOutputLowerRange.Changed == false) );

      analogOutputPrimaryVariableCombo.Enabled = enable;

      // A null mapping, or a code not listed, matches no case, so only the primary variable combo
      // is updated.
      switch (DeviceVar.Instance.VarMapPrimary.Value)
      {
        case DevVarCode.StaticPressure:
          staticPressAbsoluteUnitCombo.Enabled = enable;
          break;
        case DevVarCode.DifferentialPressure:
          diffPressUnitCombo.Enabled = enable;
          break;
        case DevVarCode.UserEnergyFlow:
          energyRateUnitCombo.Enabled = enable;
          break;
        case DevVarCode.Volumetric:
          flowRateUnitCombo.Enabled = enable;
          break;
        case DevVarCode.GageDifferentialPressure:
          staticPressGageUnitCombo.Enabled = enable;
          break;
        case DevVarCode.Temperature:
          procTempUnitCombo.Enabled = enable;
          break;
        case DevVarCode.ModuleTemperature:
          moduleTempUnitCombo.Enabled = enable;
          break;
        case DevVarCode.Totalizer:
          totalizerUnitCombo.Enabled = enable;
          break;
      }
    }

    // method involving procedure has the potential to get enabled/disabled due to HART communication
    private void UpdateMethodHidhLighting()
    {
      int appState = SystemState.Instance.AppState.GetCurrentState();

      // Borders turn yellow only in app states 6 or 7 with a pending wizard change; in every other
      // case they reset to ButtonHighlight.
      if ((appState == 6 || appState == 7) && DeviceVar.Instance.TotalizerSelection.Changed)
        totalizerConfigureBtn.Appearance.BorderColor = Color.Yellow;
      else
        totalizerConfigureBtn.Appearance.BorderColor = SystemColors.ButtonHighlight;

      if ((appState == 6 || appState == 7) && DeviceVar.Instance.FlowRateOutput.Changed)
        flowRateConfigureBtn.Appearance.BorderColor = Color.Yellow;
      else
        flowRateConfigureBtn.Appearance.BorderColor = SystemColors.ButtonHighlight;
    }

    private void EnableAnalogOutputValues(bool enable)
    {
      analogOutputLowerEdit.Enabled = enable;
      analogOutputUpperEdit.Enabled = enable;
    }

    private void UpdateAnalogOutputFormat()
    {
      ChangeEditboxFormat(analogOutputLowerEdit, DeviceVar.Instance.VarMapPrimary.Value);
      ChangeEditboxFormat(analogOutputUpperEdit, DeviceVar.Instance.VarMapPrimary.Value);
    }

    // --- overrides ----------------------------------------------------------

    override protected void OnAppStateChanged(int newState)
    {
      base.OnAppStateChanged(newState);

      // Only these states refresh the button borders; any other state gets the base handling
      // alone.
      switch (newState)
      {
        case 6:
        case 7:
        case 4:
        case 1:
        case 2:
          UpdateMethodHidhLighting();
          break;
      }
    }

    override protected bool ApplyProperties()
    {
      // Cleared first so the collection holds only failures from this apply.
      SystemState.Instance.DeviceSvc.Errors.Clear();

      List<IDeviceProperty> list = ModifiedProperties;

      // handle PrimaryVariableRanges
      string[] rangeProperties = new string[] { "AnalogOutputUpperRange", "AnalogOutputLowerRange" };
      List<IDeviceProperty> rangeList = new List<IDeviceProperty>();

      foreach (IDeviceProperty p in list)
      {
        // Range properties are picked out by their Name string, so they must match these names
        // exactly.
        for (int ii = 0; ii != rangeProperties.Length; ++ii)
        {
          if (p.Name == rangeProperties[ii])
            rangeList.Add(p);
        }
      }

      bool success = true;
      // Both ranges are written together only when both are modified. Example: only the upper
      // range is modified, so Count is 1, not 2, and it is applied with the rest through
      // ApplyPropertyList.
      if (rangeList.Count == rangeProperties.Length)
      {
        foreach (IDeviceProperty p in rangeList)
        {
          list.Remove(p);
        }

        UnitsCode units = new UnitsCode() { Unit = RangingMode.UserPrimaryVariableUnits };
        RangeValues rv = new RangeValues(units, (float)DeviceVar.Instance.AnalogOutputLowerRange.Value.Value, (float)DeviceVar.Instance.AnalogOutputUpperRange.Value.Value);

        // The device lock is held across the write, any retries, the submit and the read-back.
        lock (DeviceVar.Instance.DeviceCommLock)
        {
          // Retry repeats the write. Cancel sets the device offline and returns false without
          // applying the remaining properties. Any other dialog result, or a non-communication
          // error, records the exception, marks failure and leaves the loop, so the rest is still
          // applied.
          while (true)
          {
            try
            {
              SystemState.Instance.DeviceSvc.PrimaryVariableRanges = rv;
              break;
            }
            catch (CommunicationException effy)
            {
              if (effy.IsCommunicationError)
              {
                DialogResult dr = ErrorDialog.DeviceNotRespond(this, effy);

                if (dr == DialogResult.Cancel)
                {
                  owner.controller.SetOffline();
                  return false;
                }
                else if (dr == DialogResult.Retry)
                  continue;

                // ignore the error here and submit the rest of properties
              }
              SystemState.Instance.DeviceSvc.Errors.Add(effy);
              success = false;
              break;
            }
          }

          if (success)
          {
            // Submit runs only after the device accepted the write.
            foreach (IDeviceProperty p in rangeList)
            {
              p.Submit();
            }
            try
            {
              // The ranges are read back and stored as returned by the device; a failed read-back
              // is ignored and the submitted values stay.
              RangeValues responseRV = SystemState.Instance.DeviceSvc.PrimaryVariableRanges;
              DeviceVar.Instance.AnalogOutputUpperRange.Set(responseRV.MaximumValue);
              DeviceVar.Instance.AnalogOutputLowerRange.Set(responseRV.MinimumValue);
            }
            catch (CommunicationException)
            { }
          }
        }
      }

      // The remaining properties are applied even after a failed range write, and either failure
      // makes the result false.
      if (ApplyPropertyList(list) == false)
        success = false;

      return success;
    }

    override protected bool GetModified()
    {
      // The two wizard-driven properties are checked directly, so a pending wizard change marks
      // the page modified even when the base check finds nothing.
      if ((DeviceVar.Instance.FlowRateOutput.Changed || DeviceVar.Instance.TotalizerSelection.Changed))
        return true;

      return base.GetModified();
    }
 
    override protected void UpdateModified()
    {
      base.UpdateModified();

      UpdateMethodHidhLighting();
    }

    public override void OnReset()
    {
      base.OnReset();

      // A reset also drops pending wizard changes; the borders are then refreshed, since those
      // changes drive their colour.
      DeviceVar.Instance.FlowRateOutput.Cancel();
      DeviceVar.Instance.TotalizerSelection.Cancel();

      UpdateMethodHidhLighting();
    }
  }
}
