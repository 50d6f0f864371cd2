/*
 * Runs a step-by-step lower or upper sensor trim for one device variable as a tab-page wizard. The
 * constructor fills the prompt templates and binds the unit list for the chosen variable.
 * GetNextPage then steers the pages: the unit page checks that a unit is chosen, and the value
 * page calls DoTrim, which builds a VariableTrim and sends it through SetTrimPoints; failures land
 * on the error page. SetTrimPoints writes the trim and reads back both trim points under the
 * device communication lock, storing them in trimPoint and setting trimSuccess. On close, those
 * read-back points are copied into the matching Device3051SMV trim values, but only if trimSuccess
 * is set and a read-back exists.
 */
#region using
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraTab;
using Velledex.EA.Communication;
using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Collections.Generic;
#endregion using

namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
    public class LowerUpperSensorTrim : WizardBase
    {
        #region class variables
        /// <summary>
        /// Which device variable is trimmed. It stays None with the parameterless constructor, so
        /// no prompt is formatted, no unit list is bound and DoTrim sends a trim with no unit field
        /// set.
        /// </summary>
        private DeviceVariableCode m_deviceVariable = DeviceVariableCode.None;
        /// <summary>
        /// Lower or Upper; it picks the title and prompt wording and is copied into each
        /// VariableTrim.
        /// </summary>
        private TrimPoint m_trimType;
        /// <summary>
        /// Shared by three methods. DoTrim resets it to false, and SetTrimPoints sets it true only
        /// after the write and read-back finish. GetNextPage uses it to decide where the error page
        /// leads, and the close handler uses it to gate copying trimPoint.
        /// </summary>
        bool trimSuccess;
        /// <summary>
        /// Lower and upper trim values read back from the device after a write; null until a trim
        /// completes without an exception.
        /// </summary>
        private TrimPoints trimPoint;
        #endregion class variables

        #region constructors
        public LowerUpperSensorTrim()
        {
            InitializeComponent();

            // Runs after InitializeComponent because the tab pages are created there and would
            // still be null before it.
            this.FinalPages.Add(this.xtraTabPageComplete);
            this.PenultPages.Add(this.xtraTabPageNote);
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so every label already holds its designer
        /// template (e.g. "Select {0} units") when the code below formats it.
        /// </summary>
        public LowerUpperSensorTrim(DeviceVariableCode deviceVariable, TrimPoint trimType)
            : this()
        {
            this.m_deviceVariable = deviceVariable;
            this.m_trimType = trimType;

            // A TrimPoint other than Lower or Upper keeps the designer title "Sensor Trim" and the
            // low wording.
            if(this.m_trimType == TrimPoint.Lower)
            {
                this.Text = Velledex.EA.WinUIForms.Properties.Resources.LowerSensorTrim;
            }
            else if (this.m_trimType == TrimPoint.Upper)
            {
                this.Text = Velledex.EA.WinUIForms.Properties.Resources.UpperSensorTrim;
                // Only the template changes: "Apply low {0}. Press NEXT when stable." becomes
                // "Apply high {0}. ..." before the placeholder is filled below, so the substituted
                // variable word is never touched by the case-sensitive Replace.
                this.labelApplyExposurePrompt.Text = this.labelApplyExposurePrompt.Text.Replace("low", "high");
            }
            // The three pressure variables share one wording; FourthVariable gets the temperature
            // word further down, and any other variable leaves the {0} placeholders in the visible
            // text.
            if (deviceVariable == DeviceVariableCode.PrimaryVariable ||
                deviceVariable == DeviceVariableCode.SecondaryVariable ||
                deviceVariable == DeviceVariableCode.TertiaryVariable)
            {
                this.labelApplyExposurePrompt.Text = string.Format(labelApplyExposurePrompt.Text, Velledex.EA.WinUIForms.Properties.Resources.WizardVariablePressure);
                this.labelEnterValuePrompt.Text = string.Format(this.labelEnterValuePrompt.Text, Velledex.EA.WinUIForms.Properties.Resources.WizardVariablePressure);
                this.labelRemoveExposurePrompt.Text = string.Format(this.labelRemoveExposurePrompt.Text, Velledex.EA.WinUIForms.Properties.Resources.WizardVariablePressure);
                this.labelSelectUnitPrompt.Text = string.Format(this.labelSelectUnitPrompt.Text, Velledex.EA.WinUIForms.Properties.Resources.WizardVariablePressure);
            }

            // Each branch binds a list whose items expose First (shown text) and Second (the unit
            // value). DoTrim later casts SelectedValue to PressureUnit or RTDTemperatureUnit, so
            // Second must hold that enum type.
            if (deviceVariable == DeviceVariableCode.PrimaryVariable)
            {
                comboBoxUnit.DataSource = DeviceGuiHelpers.Instance.DiffPressUnits;
                comboBoxUnit.DisplayMember = "First";
                comboBoxUnit.ValueMember = "Second";

                comboBoxUnit.DataSource = DeviceGuiHelpers.Instance.DiffPressUnits;
                // Preselects the unit the device currently reports. When it reports none, the
                // selection is cleared, so UseSelectedUnit returns false and the wizard goes to
                // the error page instead of trimming.
                if (Device3051SMV.Instance.DiffPressUnitCode.Value.HasValue)
                {
                    comboBoxUnit.SelectedValue = Device3051SMV.Instance.DiffPressUnitCode.Value;
                }
                else
                {
                    comboBoxUnit.SelectedIndex = -1;
                }
            }
            else if (deviceVariable == DeviceVariableCode.SecondaryVariable)
            {
                comboBoxUnit.DataSource = DeviceGuiHelpers.Instance.StaticPressAbsoluteUnits;
                comboBoxUnit.DisplayMember = "First";
                comboBoxUnit.ValueMember = "Second";

                if (Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value.HasValue)
                {
                    comboBoxUnit.SelectedValue = Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value;
                }
                else
                {
                    comboBoxUnit.SelectedIndex = -1;
                }
            }
            else if (deviceVariable == DeviceVariableCode.TertiaryVariable)
            {
                comboBoxUnit.DataSource = DeviceGuiHelpers.Instance.StaticPressGageUnits;
                comboBoxUnit.DisplayMember = "First";
                comboBoxUnit.ValueMember = "Second";

                if (Device3051SMV.Instance.StaticPressGageUnitCode.Value.HasValue)
                {
                    comboBoxUnit.SelectedValue = Device3051SMV.Instance.StaticPressGageUnitCode.Value;
                }
                else
                {
                    comboBoxUnit.SelectedIndex = -1;
                }
            }
            else if (deviceVariable == DeviceVariableCode.FourthVariable)
            {
                this.labelApplyExposurePrompt.Text = string.Format(labelApplyExposurePrompt.Text, Velledex.EA.WinUIForms.Properties.Resources.WizardVariableTemperature);
                this.labelEnterValuePrompt.Text = string.Format(this.labelEnterValuePrompt.Text, Velledex.EA.WinUIForms.Properties.Resources.WizardVariableTemperature);
                this.labelRemoveExposurePrompt.Text = string.Format(this.labelRemoveExposurePrompt.Text, Velledex.EA.WinUIForms.Properties.Resources.WizardVariableTemperature);
                this.labelSelectUnitPrompt.Text = string.Format(this.labelSelectUnitPrompt.Text, Velledex.EA.WinUIForms.Properties.Resources.WizardVariableTemperature);
                comboBoxUnit.DataSource = DeviceGuiHelpers.Instance.RTDTempUnits;
                comboBoxUnit.DisplayMember = "First";
                comboBoxUnit.ValueMember = "Second";
                // Preselects the third list entry, whatever unit the device has configured.
                comboBoxUnit.SelectedIndex = 2;
            }
        }
        #endregion constructors

        #region overloads
        /// <summary>
        /// Routes four pages explicitly; every other page, such as the warning, exposure and note
        /// pages, is left to base.GetNextPage.
        /// </summary>
        protected override XtraTabPage GetNextPage()
        {
            if (this.tabControl.SelectedTabPage == this.xtraTabPageSelectUnit)
            {
                if (UseSelectedUnit())
                {
                    return this.xtraTabPageExposure;
                }
                else
                {
                    return this.xtraTabPageDeviceError;
                }
            }
            else if (this.tabControl.SelectedTabPage == this.xtraTabPageEnterValue)
            {
                // The trim is sent when leaving the value page, so pressing NEXT here is the
                // moment the device is written.
                if (DoTrim())
                {
                    return this.xtraTabPageDone;
                }
                else
                {
                    return this.xtraTabPageDeviceError;
                }
            }
            else if (this.tabControl.SelectedTabPage == this.xtraTabPageDone)
            {
                return this.xtraTabPageNote;
            }
            else if (this.tabControl.SelectedTabPage == this.xtraTabPageDeviceError)
            {
                // Example: with no unit selected, the unit page leads here while trimSuccess is
                // false, so the flag is set true and the user goes back to pick a unit. If the
                // unit is still missing the second time, trimSuccess is already true and the
                // wizard moves on to the note page. After a failed DoTrim, trimSuccess is false,
                // so the user likewise returns to unit selection.
                if(this.trimSuccess)
                {
                    return this.xtraTabPageNote;
                }
                else
                {
                    this.trimSuccess = true;
                    return this.xtraTabPageSelectUnit;
                }
            }
            return base.GetNextPage();
        }
        #endregion overloads

        #region utility functions
        /// <summary>
        /// Copies the combo's display text into labelUnit so the value page shows the unit beside
        /// the entry box. Returns false when nothing is selected, including the SelectedIndex -1
        /// set by the constructor.
        /// </summary>
        private bool UseSelectedUnit()
        {
            this.labelUnit.Text = this.comboBoxUnit.Text;

            return this.comboBoxUnit.SelectedValue != null;
        }

        /// <summary>
        /// Builds a VariableTrim from the trim type and the selected unit, with SetTrimPoints
        /// adding the typed value. Returns trimSuccess as SetTrimPoints leaves it; the wait cursor
        /// covers the blocking device calls.
        /// </summary>
        private bool DoTrim()
        {
            Cursor = Cursors.WaitCursor;
            trimSuccess = false;
            VariableTrim trim = new VariableTrim();
            trim.TrimType = this.m_trimType;
            // Only the unit field matching the variable kind is filled; the cast relies on
            // UseSelectedUnit having confirmed a selection on the unit page.
            UnitsCode unit = new UnitsCode();

            if (m_deviceVariable == DeviceVariableCode.PrimaryVariable ||
                m_deviceVariable == DeviceVariableCode.SecondaryVariable ||
                m_deviceVariable == DeviceVariableCode.TertiaryVariable)
            {
                unit.PressureUnits = (PressureUnit)this.comboBoxUnit.SelectedValue;
            }
            else if (m_deviceVariable == DeviceVariableCode.FourthVariable)
            {
                unit.RTDTemperatureUnits = (RTDTemperatureUnit)this.comboBoxUnit.SelectedValue;
            }

            trim.Unit = unit;
            this.SetTrimPoints(trim);
            Cursor = Cursors.Default;
            return trimSuccess;
        }

        private void SetTrimPoints(VariableTrim trim)
        {

            try
            {
                // Parsing happens before the lock, so a non-numeric entry raises FormatException
                // without any device traffic; float.Parse follows the current culture's number
                // format.
                trim.Value = float.Parse(this.textValue.Text);

                // Holding DeviceCommLock keeps the write, flag reset and read-back together, so
                // other code taking the same lock cannot talk to the device between them.
                lock (Device3051SMV.Instance.DeviceCommLock)
                {
                    // Cleared first so the messages shown below come only from this trim's calls.
                    SystemState.Instance.DeviceSvc.Errors.Clear();
                    SystemState.Instance.DeviceSvc.SetDeviceVariableTrimPoint(this.m_deviceVariable, trim);
                    SystemState.Instance.DeviceSvc.ResetConfigurationChangedFlag();

                    ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);

                    // Reads both points back after the write; the close handler stores these
                    // values, not the typed one.
                    trimPoint = SystemState.Instance.DeviceSvc.GetDeviceVariableTrimPoints(this.m_deviceVariable);

                    ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
                    // Errors recorded in DeviceSvc.Errors do not throw, so reaching this line sets
                    // success even if messages were shown.
                    trimSuccess = true;
                }
                this.Error = false;
            }
            catch (CommunicationException ex)
            {
                // A communication failure sets the base Error flag and shows the formatted reason
                // on the error page; trimSuccess stays false, so DoTrim returns false.
                this.Error = true;
                this.labelDeviceError.Text = GetErrorString(ex);
            }
            catch (FormatException ex)
            {
                // A bad number shows the parser's message on the error page and leaves the Error
                // flag unchanged; trimSuccess stays false.
                this.labelDeviceError.Text = ex.Message;
            }
        }
        #endregion utility functions
        /// <summary>
        /// Wired to FormClosed in InitializeComponent; pushes the read-back lower and upper values
        /// into the cached Device3051SMV trim properties for the trimmed variable.
        /// </summary>
        void LowerUpperSensorTrim_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (trimSuccess && trimPoint != null)
            {
                switch (this.m_deviceVariable)
                {

                    case DeviceVariableCode.PrimaryVariable:
                        Device3051SMV.Instance.DiffPressLowerTrim.Set(trimPoint.LowerTrim);
                        Device3051SMV.Instance.DiffPressUpperTrim.Set(trimPoint.UpperTrim);
                        break;
                    case DeviceVariableCode.SecondaryVariable:
                        Device3051SMV.Instance.StaticPressLowerTrim.Set(trimPoint.LowerTrim);
                        Device3051SMV.Instance.StaticPressUpperTrim.Set(trimPoint.UpperTrim);
                        break;
                    // TertiaryVariable writes the same static pressure trim properties as
                    // SecondaryVariable.
                    case DeviceVariableCode.TertiaryVariable:
                        Device3051SMV.Instance.StaticPressLowerTrim.Set(trimPoint.LowerTrim);
                        Device3051SMV.Instance.StaticPressUpperTrim.Set(trimPoint.UpperTrim);
                        break;
                    case DeviceVariableCode.FourthVariable:
                        Device3051SMV.Instance.ProcessTempLowerTrim.Set(trimPoint.LowerTrim);
                        Device3051SMV.Instance.ProcessTempUpperTrim.Set(trimPoint.UpperTrim);
                        break;
                    default:
                        break;
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private global::DevExpress.XtraTab.XtraTabPage xtraTabPageWarn;
        private global::DevExpress.XtraTab.XtraTabPage xtraTabPageNote;
        private global::DevExpress.XtraTab.XtraTabPage xtraTabPageComplete;
        private global::DevExpress.XtraEditors.LabelControl labelControl1;
        private global::DevExpress.XtraEditors.LabelControl labelControl2;
        private global::DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Target of every failure route in GetNextPage; labelDeviceError on it carries the reason
        /// text set by SetTrimPoints.
        /// </summary>
        private global::DevExpress.XtraTab.XtraTabPage xtraTabPageDeviceError;
        private global::DevExpress.XtraEditors.LabelControl labelDeviceError;
        private global::DevExpress.XtraEditors.LabelControl labelControl21;
        private global::DevExpress.XtraTab.XtraTabPage xtraTabPageSelectUnit;
        private global::DevExpress.XtraTab.XtraTabPage xtraTabPageExposure;
        private global::DevExpress.XtraTab.XtraTabPage xtraTabPageEnterValue;
        private global::DevExpress.XtraTab.XtraTabPage xtraTabPageDone;
        /// <summary>
        /// Its designer text holds the low wording and a {0} placeholder, both rewritten by the
        /// constructor.
        /// </summary>
        private global::DevExpress.XtraEditors.LabelControl labelApplyExposurePrompt;
        private global::DevExpress.XtraEditors.LabelControl labelRemoveExposurePrompt;
        private global::DevExpress.XtraEditors.LabelControl labelSelectUnitPrompt;
        /// <summary>
        /// Raw text that SetTrimPoints hands to float.Parse.
        /// </summary>
        private Velledex.EA.WinUIControls.EATextEdit textValue;
        private global::DevExpress.XtraEditors.LabelControl labelUnit;
        private global::DevExpress.XtraEditors.LabelControl labelEnterValuePrompt;
        /// <summary>
        /// Plain WinForms ComboBox bound in the constructor; its SelectedValue feeds both
        /// UseSelectedUnit and the unit cast in DoTrim.
        /// </summary>
        private global::System.Windows.Forms.ComboBox comboBoxUnit;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not from a finalizer;
            // base.Dispose runs in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabPageWarn = new global::DevExpress.XtraTab.XtraTabPage();
            this.labelControl1 = new global::DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageNote = new global::DevExpress.XtraTab.XtraTabPage();
            this.labelControl2 = new global::DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageComplete = new global::DevExpress.XtraTab.XtraTabPage();
            this.labelControl3 = new global::DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageDeviceError = new global::DevExpress.XtraTab.XtraTabPage();
            this.labelDeviceError = new global::DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new global::DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageSelectUnit = new global::DevExpress.XtraTab.XtraTabPage();
            this.comboBoxUnit = new global::System.Windows.Forms.ComboBox();
            this.labelSelectUnitPrompt = new global::DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageExposure = new global::DevExpress.XtraTab.XtraTabPage();
            this.labelApplyExposurePrompt = new global::DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageEnterValue = new global::DevExpress.XtraTab.XtraTabPage();
            this.textValue = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelUnit = new global::DevExpress.XtraEditors.LabelControl();
            this.labelEnterValuePrompt = new global::DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageDone = new global::DevExpress.XtraTab.XtraTabPage();
            this.labelRemoveExposurePrompt = new global::DevExpress.XtraEditors.LabelControl();
            ((global::System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.xtraTabPageWarn.SuspendLayout();
            this.xtraTabPageNote.SuspendLayout();
            this.xtraTabPageComplete.SuspendLayout();
            this.xtraTabPageDeviceError.SuspendLayout();
            this.xtraTabPageSelectUnit.SuspendLayout();
            this.xtraTabPageExposure.SuspendLayout();
            this.xtraTabPageEnterValue.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.textValue.Properties)).BeginInit();
            this.xtraTabPageDone.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.SelectedTabPage = this.xtraTabPageWarn;
            this.tabControl.TabPages.AddRange(new global::DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWarn,
            this.xtraTabPageSelectUnit,
            this.xtraTabPageExposure,
            this.xtraTabPageEnterValue,
            this.xtraTabPageDone,
            this.xtraTabPageDeviceError,
            this.xtraTabPageNote,
            this.xtraTabPageComplete});
            // 
            // xtraTabPageWarn
            // 
            this.xtraTabPageWarn.Controls.Add(this.labelControl1);
            this.xtraTabPageWarn.Name = "xtraTabPageWarn";
            this.xtraTabPageWarn.Size = new global::System.Drawing.Size(446, 250);
            this.xtraTabPageWarn.Text = "xtraTabPageWarn";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new global::System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new global::System.Drawing.Size(263, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "WARN-Loop should be removed from automatic control";
            // 
            // xtraTabPageNote
            // 
            this.xtraTabPageNote.Controls.Add(this.labelControl2);
            this.xtraTabPageNote.Name = "xtraTabPageNote";
            this.xtraTabPageNote.Size = new global::System.Drawing.Size(446, 250);
            this.xtraTabPageNote.Text = "xtraTabPageNote";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new global::System.Drawing.Point(12, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new global::System.Drawing.Size(236, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "NOTE-Loop may be returned to automatic control";
            // 
            // xtraTabPageComplete
            // 
            this.xtraTabPageComplete.Controls.Add(this.labelControl3);
            this.xtraTabPageComplete.Name = "xtraTabPageComplete";
            this.xtraTabPageComplete.Size = new global::System.Drawing.Size(446, 250);
            this.xtraTabPageComplete.Text = "xtraTabPageComplete";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new global::System.Drawing.Point(12, 12);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new global::System.Drawing.Size(88, 13);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Method Complete.";
            // 
            // xtraTabPageDeviceError
            // 
            this.xtraTabPageDeviceError.Controls.Add(this.labelDeviceError);
            this.xtraTabPageDeviceError.Controls.Add(this.labelControl21);
            this.xtraTabPageDeviceError.Name = "xtraTabPageDeviceError";
            this.xtraTabPageDeviceError.Size = new global::System.Drawing.Size(446, 250);
            this.xtraTabPageDeviceError.Text = "xtraTabPageDeviceError";
            // 
            // labelDeviceError
            // 
            this.labelDeviceError.Location = new global::System.Drawing.Point(12, 36);
            this.labelDeviceError.Name = "labelDeviceError";
            this.labelDeviceError.Size = new global::System.Drawing.Size(0, 13);
            this.labelDeviceError.TabIndex = 12;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new global::System.Drawing.Point(12, 12);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new global::System.Drawing.Size(71, 13);
            this.labelControl21.TabIndex = 11;
            this.labelControl21.Text = "Error Occurred";
            // 
            // xtraTabPageSelectUnit
            // 
            this.xtraTabPageSelectUnit.Controls.Add(this.comboBoxUnit);
            this.xtraTabPageSelectUnit.Controls.Add(this.labelSelectUnitPrompt);
            this.xtraTabPageSelectUnit.Name = "xtraTabPageSelectUnit";
            this.xtraTabPageSelectUnit.Size = new global::System.Drawing.Size(446, 250);
            this.xtraTabPageSelectUnit.Text = "xtraTabPageSelectUnit";
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.FormattingEnabled = true;
            this.comboBoxUnit.Location = new global::System.Drawing.Point(12, 31);
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.Size = new global::System.Drawing.Size(157, 21);
            this.comboBoxUnit.TabIndex = 13;
            // 
            // labelSelectUnitPrompt
            // 
            this.labelSelectUnitPrompt.Location = new global::System.Drawing.Point(12, 12);
            this.labelSelectUnitPrompt.Name = "labelSelectUnitPrompt";
            this.labelSelectUnitPrompt.Size = new global::System.Drawing.Size(74, 13);
            this.labelSelectUnitPrompt.TabIndex = 11;
            this.labelSelectUnitPrompt.Text = "Select {0} units";
            // 
            // xtraTabPageExposure
            // 
            this.xtraTabPageExposure.Controls.Add(this.labelApplyExposurePrompt);
            this.xtraTabPageExposure.Name = "xtraTabPageExposure";
            this.xtraTabPageExposure.Size = new global::System.Drawing.Size(446, 250);
            this.xtraTabPageExposure.Text = "xtraTabPageExposure";
            // 
            // labelApplyExposurePrompt
            // 
            this.labelApplyExposurePrompt.Location = new global::System.Drawing.Point(12, 12);
            this.labelApplyExposurePrompt.Name = "labelApplyExposurePrompt";
            this.labelApplyExposurePrompt.Size = new global::System.Drawing.Size(191, 13);
            this.labelApplyExposurePrompt.TabIndex = 3;
            this.labelApplyExposurePrompt.Text = "Apply low {0}. Press NEXT when stable.";
            // 
            // xtraTabPageEnterValue
            // 
            this.xtraTabPageEnterValue.Controls.Add(this.textValue);
            this.xtraTabPageEnterValue.Controls.Add(this.labelUnit);
            this.xtraTabPageEnterValue.Controls.Add(this.labelEnterValuePrompt);
            this.xtraTabPageEnterValue.Name = "xtraTabPageEnterValue";
            this.xtraTabPageEnterValue.Size = new global::System.Drawing.Size(446, 250);
            this.xtraTabPageEnterValue.Text = "xtraTabPageEnterValue";
            // 
            // textValue
            // 
            this.textValue.Location = new global::System.Drawing.Point(12, 31);
            this.textValue.Name = "textValue";
            this.textValue.Properties.Mask.MaskType = global::DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textValue.Size = new global::System.Drawing.Size(150, 20);
            this.textValue.TabIndex = 19;
            // 
            // labelUnit
            // 
            this.labelUnit.Location = new global::System.Drawing.Point(168, 34);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new global::System.Drawing.Size(16, 13);
            this.labelUnit.TabIndex = 18;
            this.labelUnit.Text = "n/a";
            // 
            // labelEnterValuePrompt
            // 
            this.labelEnterValuePrompt.Location = new global::System.Drawing.Point(12, 12);
            this.labelEnterValuePrompt.Name = "labelEnterValuePrompt";
            this.labelEnterValuePrompt.Size = new global::System.Drawing.Size(111, 13);
            this.labelEnterValuePrompt.TabIndex = 17;
            this.labelEnterValuePrompt.Text = "Enter applied {0} value";
            // 
            // xtraTabPageDone
            // 
            this.xtraTabPageDone.Controls.Add(this.labelRemoveExposurePrompt);
            this.xtraTabPageDone.Name = "xtraTabPageDone";
            this.xtraTabPageDone.Size = new global::System.Drawing.Size(446, 250);
            this.xtraTabPageDone.Text = "xtraTabPageDone";
            // 
            // labelRemoveExposurePrompt
            // 
            this.labelRemoveExposurePrompt.Location = new global::System.Drawing.Point(12, 12);
            this.labelRemoveExposurePrompt.Name = "labelRemoveExposurePrompt";
            this.labelRemoveExposurePrompt.Size = new global::System.Drawing.Size(241, 13);
            this.labelRemoveExposurePrompt.TabIndex = 4;
            this.labelRemoveExposurePrompt.Text = "Trim was successful. Remove {0} from the device.";
            // 
            // LowerUpperSensorTrim
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new global::System.Drawing.Size(444, 298);
            this.Name = "LowerUpperSensorTrim";
            this.Text = "Sensor Trim";
            this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.LowerUpperSensorTrim_FormClosed);
            ((global::System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.xtraTabPageWarn.ResumeLayout(false);
            this.xtraTabPageWarn.PerformLayout();
            this.xtraTabPageNote.ResumeLayout(false);
            this.xtraTabPageNote.PerformLayout();
            this.xtraTabPageComplete.ResumeLayout(false);
            this.xtraTabPageComplete.PerformLayout();
            this.xtraTabPageDeviceError.ResumeLayout(false);
            this.xtraTabPageDeviceError.PerformLayout();
            this.xtraTabPageSelectUnit.ResumeLayout(false);
            this.xtraTabPageSelectUnit.PerformLayout();
            this.xtraTabPageExposure.ResumeLayout(false);
            this.xtraTabPageExposure.PerformLayout();
            this.xtraTabPageEnterValue.ResumeLayout(false);
            this.xtraTabPageEnterValue.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.textValue.Properties)).EndInit();
            this.xtraTabPageDone.ResumeLayout(false);
            this.xtraTabPageDone.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        #endregion Component Designer generated code
    }
}
