/*
 * Builds the Comm Setup page, binds its editors to device properties, and then adds validation and
 * enabling rules. Burst slot combos 1 to 3 follow a chain: while offline, each one is enabled only
 * if the slot before it holds a value and that slot's combo is enabled; while online, all are
 * enabled. ApplyProperties takes the modified properties and handles two groups jointly: polling
 * address with loop current mode, and the four burst slots. When more than one member of a group
 * changed and a connection exists, it writes that group to the device service as one settings
 * object and reads the device's values back. Everything left is applied one property at a time,
 * and any failure gives a false result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms;

namespace Velledex.EA.WinUIForms.DevicePages
{
    partial class CommSetupPageCtrl : BasePageCtrl
    {       
        /// <summary>
        /// The order matters: InitializeComponent creates the controls, InitializeBinding binds
        /// those instances, and ManualCtor attaches handlers to them. Calling either of the last
        /// two first would touch null fields.
        /// </summary>
        public CommSetupPageCtrl(MainFrame owner) 
            : base(owner)
        {
            InitializeComponent();
            this.InitializeBinding();
            ManualCtor();
        }

        void ManualCtor()
        {
            WireConditionals();
        }

        private void WireConditionals()
        {
            // Empty text skips the check, so an empty polling address is never range-checked here.
            // Otherwise the text goes to ValidateUint with the field name and 63.
            this.pollingAddressEdit.Validating += (sender, e) =>
            {
                var t = sender as DevExpress.XtraEditors.TextEdit;
                if (t != null && !CheckEmpty(t))
                {
                    ValidateUint(t, "Polling Address", 63, e);
                }
            };
            // Runs only when the page becomes visible. Online, slots 1 to 3 are enabled without
            // looking at their values. Offline, the full chain is recomputed from the current slot
            // values.
            this.VisibleChanged += (a, e) =>
            {
                if (Visible)
                {
                    if (Device3051SMV.Instance.IsOnline)
                    {
                        burstSlot1Combo.Enabled = true;
                        burstSlot2Combo.Enabled = true;
                        burstSlot3Combo.Enabled = true;
                    }
                    else
                    {
                        UpdateCombos();
                    }
                }
            };
            Device3051SMV.Instance.CommBurstSlot0.PropertyChanged += (a, e) =>
            {
                if (!Device3051SMV.Instance.IsOnline)
                {
                    // Update combos
                    UpdateCombos();
                }
            };
            // Slot 1 drives slot 2 directly, and slot 3 depends on slot 2's new Enabled. For
            // example, clearing slot 1 disables slot 2, and slot 3 then follows even if slot 2
            // still holds a value.
            Device3051SMV.Instance.CommBurstSlot1.PropertyChanged += (a, e) =>
            {
                if (!Device3051SMV.Instance.IsOnline)
                {
                    // Update combos
                    burstSlot2Combo.Enabled = Device3051SMV.Instance.CommBurstSlot1.Value.HasValue;
                    burstSlot3Combo.Enabled = Device3051SMV.Instance.CommBurstSlot2.Value.HasValue && burstSlot2Combo.Enabled;
                }
            };
            Device3051SMV.Instance.CommBurstSlot2.PropertyChanged += (a, e) =>
            {
                if (!Device3051SMV.Instance.IsOnline)
                {
                    // Update combos
                    burstSlot3Combo.Enabled = Device3051SMV.Instance.CommBurstSlot2.Value.HasValue;
                }
            };
        }

        /// <summary>
        /// Each line reads the Enabled state that the line before it just set, so their order must
        /// stay. Example: slot0 set, slot1 empty, slot2 set gives slot1 enabled, slot2 disabled,
        /// and slot3 = true &amp;&amp; false = disabled.
        /// </summary>
        private void UpdateCombos()
        {
            this.burstSlot1Combo.Enabled = Device3051SMV.Instance.CommBurstSlot0.Value.HasValue;
            this.burstSlot2Combo.Enabled = Device3051SMV.Instance.CommBurstSlot1.Value.HasValue && burstSlot1Combo.Enabled;
            this.burstSlot3Combo.Enabled = Device3051SMV.Instance.CommBurstSlot2.Value.HasValue && burstSlot2Combo.Enabled;
        }

        /// <summary>
        /// On Cancel after a communication error it switches the controller offline and returns
        /// false at once. The remaining properties are then not applied.
        /// </summary>
        protected override bool ApplyProperties()
        {
            // Clears old errors so that the list holds only those raised by this apply.
            if (SystemState.Instance.DeviceSvc != null)
                SystemState.Instance.DeviceSvc.Errors.Clear();
            var props = this.ModifiedProperties;
            // A group is handled jointly only when the returned list has more than one entry. If
            // only one entry is returned, it stays in props and goes through ApplyPropertyList.
            var propsCommSettings = GetDependentModifiedProperties("CommPollingAddress", "CommLoopMode");
            var propsBurstSettings = GetDependentModifiedProperties("CommBurstSlot0", "CommBurstSlot1", "CommBurstSlot2", "CommBurstSlot3");
            bool success = true;

            // polling address / loop current mode
            if (propsCommSettings.Count > 1)
            {
                foreach (var e in propsCommSettings)
                {
                    // Taken out so that ApplyPropertyList does not write these properties a second
                    // time.
                    props.Remove(e);
                }
                if (SystemState.Instance.DeviceSvc != null && SystemState.Instance.DeviceSvc.Connection != ConnectionStatus.Offline)
                {
                    var settings = new Communication.DeviceSettings();
                    settings.PollingAddress = (byte)Device3051SMV.Instance.CommPollingAddress.Value.Value;
                    settings.LoopCurrentMode = Device3051SMV.Instance.CommLoopMode.Value.Value;
                    // Retry resends the same settings. Cancel on a communication error aborts the
                    // whole apply. Any other outcome records the exception, marks failure, and
                    // leaves the loop through the break.
                    while (true)
                    {
                        try
                        {
                            SystemState.Instance.DeviceSvc.CommunicationSettings = settings;

                        }
                        catch (CommunicationException ex)
                        {
                            if (ex.IsCommunicationError)
                            {
                                switch (ErrorDialog.DeviceNotRespond(this, ex))
                                {
                                    case DialogResult.Cancel:
                                        owner.controller.SetOffline();
                                        return false;
                                    case DialogResult.Retry:
                                        continue;
                                }
                            }
                            SystemState.Instance.DeviceSvc.Errors.Add(ex);
                            success = false;
                        }
                        break;
                    }
                    if (success)
                    {
                        
                        // Submitted only after the device accepted the write.
                        foreach (IDeviceProperty i in propsCommSettings)
                        {
                            i.Submit();
                        }
                        try
                        {
                            // Reads back what the device actually stored and shows it on the
                            // properties. If this read fails, the error is ignored and the
                            // submitted values remain.
                            settings = SystemState.Instance.DeviceSvc.CommunicationSettings;
                            Device3051SMV.Instance.CommLoopMode.Set(settings.LoopCurrentMode);
                            Device3051SMV.Instance.CommPollingAddress.Set(settings.PollingAddress);
                        }
                        catch (CommunicationException) { }
                    }
                }
                else
                {
                    // Without a connection they go back to props and are applied one by one.
                    props.AddRange(propsCommSettings);
                }
            }

            // burst settings
            if (propsBurstSettings.Count > 1)
            {
                // Remove property(s) from normal apply path
                foreach (var e in propsBurstSettings)
                {
                    props.Remove(e);
                }
                if (SystemState.Instance.DeviceSvc != null && SystemState.Instance.DeviceSvc.Connection != ConnectionStatus.Offline)
                {
                    var settings = new Communication.BurstConfiguration();
                    settings.BurstModeCommand = Device3051SMV.Instance.CommBurstOption.Value.Value;
                    // The slot properties are nullable (their HasValue is tested above). All four
                    // must therefore hold values here, or reading Value throws before anything is
                    // sent.
                    settings.BurstVariableSlots[0] = Device3051SMV.Instance.CommBurstSlot0.Value.Value;
                    settings.BurstVariableSlots[1] = Device3051SMV.Instance.CommBurstSlot1.Value.Value;
                    settings.BurstVariableSlots[2] = Device3051SMV.Instance.CommBurstSlot2.Value.Value;
                    settings.BurstVariableSlots[3] = Device3051SMV.Instance.CommBurstSlot3.Value.Value;
                    while (true)
                    {
                        try
                        {
                            SystemState.Instance.DeviceSvc.BurstModeConfiguration = settings;
                            // Submit sits inside the try, so a failed write leaves these
                            // properties unsubmitted.
                            foreach (IDeviceProperty i in propsBurstSettings)
                            {
                                i.Submit();
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            if (ex.IsCommunicationError)
                            {
                                DialogResult result;
                                // A MessageOverrun shows the busy dialog and is then treated as
                                // Cancel. Because this branch only runs for communication errors,
                                // the check below is true, so it goes offline and returns false.
                                if (ex.ErrorCode == CommunicationError.MessageOverrun)
                                {
                                    ErrorDialog.DeviceBusy(this, ex);
                                    result = DialogResult.Cancel;
                                }
                                else
                                    result = ErrorDialog.DeviceNotRespond(this, ex);

                                switch (result)
                                {
                                    case DialogResult.Cancel:
                                        if (ex.IsCommunicationError)
                                        {
                                            owner.controller.SetOffline();
                                            return false;
                                        }
                                        success = false;
                                        break;
                                    case DialogResult.Retry:
                                        continue;
                                    // Any other dialog result marks failure without adding the
                                    // exception to Errors.
                                    default:
                                        success = false;
                                        break;
                                }
                            }
                            else
                            {
                                SystemState.Instance.DeviceSvc.Errors.Add(ex);
                                success = false;
                            }
                        }
                        break;
                    }
                    // Unlike the communication settings, this read-back runs whether or not the
                    // write succeeded. The slot combos therefore show the device's current slots,
                    // while the burst option is not re-read.
                    try
                    {
                        settings = SystemState.Instance.DeviceSvc.BurstModeConfiguration;
                        Device3051SMV.Instance.CommBurstSlot0.Set(settings.BurstVariableSlots[0]);
                        Device3051SMV.Instance.CommBurstSlot1.Set(settings.BurstVariableSlots[1]);
                        Device3051SMV.Instance.CommBurstSlot2.Set(settings.BurstVariableSlots[2]);
                        Device3051SMV.Instance.CommBurstSlot3.Set(settings.BurstVariableSlots[3]);
                    }
                    catch (CommunicationException) { }
                }
                else
                {
                    props.AddRange(propsBurstSettings);
                }
            }
            
            // unmodified props path
            if (!ApplyPropertyList(props))
                success = false;
            // The result is false if either joint write or the per-property apply failed.
            return success;
        }
    }
}
