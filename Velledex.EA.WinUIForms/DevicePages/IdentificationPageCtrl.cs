/*
 * Builds the device identification page. The constructor lays out the editors, binds them to
 * device properties, then adjusts the layout and wires the handlers. ApplyProperties writes the
 * modified properties to the device. When more than one of Tag, IdentificationDate and
 * IdentificationDescriptor is modified, those are sent together in one block under the device
 * communication lock and then read back. Everything else goes through ApplyPropertyList. The
 * controls' enabled state follows the device's online state when the page becomes visible and when
 * the device status changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Velledex.EA.Communication;
using Velledex.EA.Entities;
using DevExpress.XtraEditors;
using Velledex.EA.WinUIControls;
using Velledex.EA.WinUIForms.DevicePages;

namespace Velledex.EA.WinUIForms.DevicePages
{
    partial class IdentificationPageCtrl : BasePageCtrl
    {        
        public IdentificationPageCtrl(MainFrame owner)
            : base(owner)
        {
            // InitializeComponent must run first, because InitializeBinding binds the fields it
            // creates and ManualCtor resizes and moves them.
            InitializeComponent();
            this.InitializeBinding();
            this.ManualCtor();
        }

        /// <summary>
        /// When true, device status changes no longer reset the enabled state of the controls in
        /// OnDevicePropertyChanged.
        /// </summary>
        public bool DeviceIdentification { get; set; }
        
        private void ManualCtor()
        {
            this.Finetune();
            this.WireConditionals();
        }

        private void Finetune()
        {
            this.panel4Group.Height = 120;
            this.panel2Group.Height = 152;

            this.manufacturerEdit.BackColor = SystemColors.Control;
            this.modelEdit.BackColor = SystemColors.Control;
            this.writeProtectEdit.BackColor = SystemColors.Control;

            //center the picture
            this.smvImg.Left = (this.panel2Group.Width - this.smvImg.Width) / 2;

            // The designer places pelvatoImg at y 30; this moves it to 61.
            this.pelvatoImg.Top += 31;
            // velledexImg sits in panel4Group, which has the same 256 width as panel2Group, so
            // reusing smvImg's left offset lines the two images up. For a 200 px wide image that
            // offset is (256 - 200) / 2 = 28.
            this.velledexImg.Left = this.smvImg.Left;

            //set date format as MM-dd-yyyy
            this.dateDateEdit.Properties.DisplayFormat.FormatString = "MM-dd-yyyy";
            this.dateDateEdit.Properties.EditFormat.FormatString = "MM-dd-yyyy";
            // The edit mask uses the same pattern as both formats, so typed and displayed dates
            // match.
            this.dateDateEdit.Properties.EditMask = "MM-dd-yyyy";
            this.dateDateEdit.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            
        }

        protected override bool ApplyProperties()
        {
            // Cleared first so the error list holds only the errors from this apply run.
            SystemState.Instance.DeviceSvc.Errors.Clear();

            List<IDeviceProperty> properties = this.ModifiedProperties;

            //we have special treatment for the following properties
            string[] specialTreatment = new string[] { "Tag", "IdentificationDate", "IdentificationDescriptor" };

            List<IDeviceProperty> onMCUProps = new List<IDeviceProperty>();
            foreach (IDeviceProperty p in properties)
            {
                for (int i = 0; i < specialTreatment.Length; i++)
                {
                    if (p.Name == specialTreatment[i])
                    {
                        onMCUProps.Add(p);
                    }
                }
            }

            bool ok = true;

            // A single modified block property stays in the list and goes through
            // ApplyPropertyList. For example, if Tag and Descriptor are modified, the count is 2
            // and both are sent in the block.
            if (onMCUProps.Count > 1)
            {
                //remove special treatment properties
                foreach (IDeviceProperty p in onMCUProps)
                {
                    properties.Remove(p);
                }

                //submit special treatment properties in a block
                if (SystemState.Instance.DeviceSvc != null && (SystemState.Instance.DeviceSvc.Connection != ConnectionStatus.IsNotConnected))
                {
                    // All three current values are sent, so an unmodified one, such as the date in
                    // the example above, is resent unchanged.
                    HartInformationDto hartInfoDto = new HartInformationDto();
                    hartInfoDto.Date = Device3051SMV.Instance.IdentificationDate.Value;
                    hartInfoDto.Descriptor = Device3051SMV.Instance.IdentificationDescriptor.Value;
                    hartInfoDto.Tag = Device3051SMV.Instance.Tag.Value;

                    // The lock covers the whole sequence of write, submit and read-back.
                    lock (Device3051SMV.Instance.DeviceCommLock)
                    {
                        while (true)
                        {
                            try
                            {
                                SystemState.Instance.DeviceSvc.CommonHartInformation = hartInfoDto;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                // Retry repeats the write. Cancel takes the owner offline and
                                // returns before any other property is applied. Any other dialog
                                // result, or a non-communication error, records the exception and
                                // leaves the loop with ok false.
                                if (ex.IsCommunicationError)
                                {
                                    DialogResult result = ErrorDialog.DeviceNotRespond(this, ex);
                                    switch (result)
                                    {
                                        case DialogResult.Retry:
                                            continue;
                                        case DialogResult.Cancel:
                                            this.owner.controller.SetOffline();
                                            return false;
                                    }
                                }

                                SystemState.Instance.DeviceSvc.Errors.Add(ex);
                                ok = false;
                                break;
                            }
                        }

                        if (ok)
                        {
                            foreach (IDeviceProperty p in onMCUProps)
                            {
                                // Properties are submitted only after the device accepted the
                                // block.
                                p.Submit();
                            }

                            try
                            {
                                // Reads the values back from the device and sets them into the
                                // properties. A failed read is ignored and leaves ok true.
                                hartInfoDto = SystemState.Instance.DeviceSvc.CommonHartInformation;
                                Device3051SMV.Instance.Tag.Set(hartInfoDto.Tag);
                                Device3051SMV.Instance.IdentificationDescriptor.Set(hartInfoDto.Descriptor);
                                Device3051SMV.Instance.IdentificationDate.Set(hartInfoDto.Date);
                            }
                            catch (CommunicationException)
                            {
                                //ignore
                            }
                        }
                    }
                }
                else
                {
                    // When not connected, the block properties have already been removed from the
                    // list, so they are not applied at all.
                    ok = false;
                }
            }

            // The remaining properties are applied even if the block failed.
            if (this.ApplyPropertyList(properties) == false)
            {
                ok = false;
            }

            return ok;
        }

        private void WireConditionals()
        {
            this.VisibleChanged += new EventHandler(
                 delegate(Object a, EventArgs e)
                 {
                     // Controls are re-enabled or disabled only when the page is visible inside a
                     // form and the owner's selected tab index is above 16.
                     if (this.Visible && this.ParentForm != null && this.owner.deviceConfigTabs.SelectedTabPageIndex > 16)
                     {
                         this.SetEnableAllControls(this, Device3051SMV.Instance.IsOnline, false);
                     }
                     return;
                 });

            this.transmitterSerialNoEdit.Validating += new System.ComponentModel.CancelEventHandler(delegate(object sender, CancelEventArgs e)
            {
                TextEdit ctrl = sender as TextEdit;
                if (ctrl != null)
                {
                    // Empty text skips the range check; otherwise the value must be an unsigned
                    // integer no greater than 0xffffff (16777215).
                    if (this.CheckEmpty(ctrl) == false)
                    {
                        this.ValidateUint(ctrl, "Transmitter S/N", (uint)0xffffff, e);
                    }
                }
            });

            Device3051SMV.Instance.PropertyChanged += new PropertyChangedEventHandler(OnDevicePropertyChanged);
        }

        void OnDevicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every device property change reaches this handler; only the status change acts on
            // it.
            if (e.PropertyName == Device3051SMV.IdDeviceStatus && this.DeviceIdentification == false)
            {
                this.SetEnableAllControls(this, Device3051SMV.Instance.IsOnline, false);
            }
        }
    }
}
