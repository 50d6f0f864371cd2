/*
 * Serves as the base for device configuration pages: it paints a header strip, turns the
 * transmitter's status bits into a page status icon, tracks which bound device properties the user
 * has edited, and writes those edits to the device on Apply. Status-bit events from the device
 * singleton are ranked failed, maintenance, advisory, then good, and stored through PageStatus,
 * which refreshes the icon on the UI thread. Derived pages fill propertyListRW, directly or
 * through the Add helpers, then call SetupHandlers so each edit re-runs UpdateModified. Apply
 * checks edit errors, asks for confirmation, then writes changed properties under the device lock
 * with retry dialogs and re-reads them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Velledex.EA.Communication;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using Velledex.EA.WinUIForms.Properties;

namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// A page built with the protected constructor gets no owner and no device subscriptions, so
    /// the status, validation and apply logic that reaches owner.controller only works on pages
    /// built with a MainFrame.
    /// </summary>
    public class BasePageCtrl : XtraUserControl
    {
        #region Fields

        /// <summary>
        /// Starts as OffLine, which matches the offline image the designer code puts in
        /// statusPicture, so no icon update is needed until the first real status change.
        /// </summary>
        private DeviceStatus pageStatus = DeviceStatus.OffLine;

        /// <summary>
        /// Supplies the controller used for float parsing, edit validation, finding text edits and
        /// going offline, and is refreshed while an apply runs; it stays null on the
        /// protected-constructor path.
        /// </summary>
        protected readonly MainFrame owner;
        /// <summary>
        /// Stays null until SetupHandlers assigns it; once the control's handle exists, PageStatus
        /// invokes this delegate, so SetupHandlers has to run before status changes reach a created
        /// page.
        /// </summary>
        private PropertyChangedEventHandler pageStatusChanged;
        /// <summary>
        /// Created fresh by OnApply and incremented by ApplyPropertyList in both of its passes, so
        /// ApplyPropertyList expects OnApply to have set it first.
        /// </summary>
        private ProgressForm progressForm;

        #endregion

        #region Constructors

        protected BasePageCtrl()
        {
            // Only builds the designer controls; no device events are subscribed and owner stays
            // null.
            this.InitializeComponent();
        }

        public BasePageCtrl(MainFrame owner)
        {
            // Stored before InitializeComponent so that every later handler can reach
            // owner.controller.
            this.owner = owner;
            this.InitializeComponent();

            // Application state changes flow through AppStateChanged to the virtual
            // OnAppStateChanged, which by default enables or disables the Apply button.
            SystemState.Instance.AppState.AppStateChanged += this.AppStateChanged;

            // Each of these six failure bits, when it changes, re-runs OnFailedBitChanged; the
            // same six bits are the ones CheckFailed tests, so the subscriptions and the check
            // have to be kept in step.
            Device3051SMV.Instance.StatusSensorModuleFailure.PropertyChanged += OnFailedBitChanged;
            Device3051SMV.Instance.StatusSensorModuleIncompatibility.PropertyChanged += OnFailedBitChanged;
            Device3051SMV.Instance.StatusNonVolativeMemoryError.PropertyChanged += OnFailedBitChanged;
            Device3051SMV.Instance.StatusFeatureBoardError.PropertyChanged += OnFailedBitChanged;
            Device3051SMV.Instance.StatusFeatureBoardCommError.PropertyChanged += OnFailedBitChanged;
            Device3051SMV.Instance.StatusFieldDeviceMalfunction.PropertyChanged += OnFailedBitChanged;

            // Reacts only to the device's overall status property: going online re-ranks every
            // status bit, while going offline forces OffLine whatever the bits say.
            Device3051SMV.Instance.PropertyChanged += delegate(Object sender, PropertyChangedEventArgs args)
            {
                if (args.PropertyName == Device3051SMV.IdDeviceStatus)
                {
                    if (Device3051SMV.Instance.IsOnline)
                    {
                        // Online status is derived again from scratch, because bits that changed
                        // while offline were not allowed to move the page out of OffLine.
                        UpdateOnlinePageStatus();
                    }
                    else
                    {
                        PageStatus = DeviceStatus.OffLine;
                    }
                }
            };

            // Setup bind to handle maintenance status
            Device3051SMV.Instance.StatusMaintenanceRequired.PropertyChanged += OnMaintenanceBitChanged;
            // These maintenance bits match the list tested in CheckMaintenance; a bit added here
            // without adding it there would trigger a re-check that still ignores it.
            Device3051SMV.Instance.StatusModuleCommFailure.PropertyChanged += OnMaintenanceBitChanged;
            Device3051SMV.Instance.StatusSensorMissing.PropertyChanged += OnMaintenanceBitChanged;
            Device3051SMV.Instance.StatusProcessTempSensorFailure.PropertyChanged += OnMaintenanceBitChanged;
            Device3051SMV.Instance.AnalogOutputFixed.PropertyChanged += OnMaintenanceBitChanged;
            Device3051SMV.Instance.AnalogOutputSaturated.PropertyChanged += OnMaintenanceBitChanged;
            Device3051SMV.Instance.StatusPrimaryOutOfLimit.PropertyChanged += OnMaintenanceBitChanged;
            Device3051SMV.Instance.StatusNonPrimaryOutOfLimit.PropertyChanged += OnMaintenanceBitChanged;
            Device3051SMV.Instance.StatusNonVolativeMemoryWarning.PropertyChanged += OnMaintenanceBitChanged;
            Device3051SMV.Instance.StatusLcdUpdateError.PropertyChanged += OnMaintenanceBitChanged;
            Device3051SMV.Instance.StatusStaticPressureSensorMissing.PropertyChanged += OnMaintenanceBitChanged;
            Device3051SMV.Instance.StatusFlowConfigDownloadError.PropertyChanged += OnMaintenanceBitChanged;
            Device3051SMV.Instance.StatusEnergyRateNotValid.PropertyChanged += OnMaintenanceBitChanged;

            // Setup bind to handle advisory status
            Device3051SMV.Instance.StatusConfigChanged.PropertyChanged += OnAdvisoryBitChanged;
            // These advisory bits match the list tested in CheckAdvisory, and a change to any of
            // them runs the virtual AdvisoryBitChanged.
            Device3051SMV.Instance.StatusColdStart.PropertyChanged += OnAdvisoryBitChanged;
            Device3051SMV.Instance.StatusDiffPressOutOfLimit.PropertyChanged += OnAdvisoryBitChanged;
            Device3051SMV.Instance.StatusFlowRateOutOfLimit.PropertyChanged += OnAdvisoryBitChanged;
            Device3051SMV.Instance.StatusReverseFlowDetected.PropertyChanged += OnAdvisoryBitChanged;
            Device3051SMV.Instance.StatusDeviceVariableAlert.PropertyChanged += OnAdvisoryBitChanged;
            Device3051SMV.Instance.StatusStaticPressOutOfLimit.PropertyChanged += OnAdvisoryBitChanged;
            Device3051SMV.Instance.StatusUpdatingFlowConfig.PropertyChanged += OnAdvisoryBitChanged;
            Device3051SMV.Instance.StatusModuleTempOutOfLimit.PropertyChanged += OnAdvisoryBitChanged;
            Device3051SMV.Instance.StatusProcessTempOutOfLimit.PropertyChanged += OnAdvisoryBitChanged;
            Device3051SMV.Instance.StatusEnergyRateOutOfLimit.PropertyChanged += OnAdvisoryBitChanged;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The header properties are plain accessors over fields that the Paint handler reads;
        /// setters do not invalidate the control, so a new value appears on the next repaint.
        /// </summary>
        public int HeaderOffset
        {
            get { return headerOffset; }
            set { this.headerOffset = value; }
        }

        public Bitmap HeaderIcon
        {
            get { return headerIcon; }
            set { this.headerIcon = value; }
        }

        public string HeaderTextRight
        {
            get { return headerTextRight; }
            set { this.headerTextRight = value; }
        }

        public string HeaderTextLeft
        {
            get { return headerTextLeft; }
            set { this.headerTextLeft = value; }
        }

        public int HeaderHeight
        {
            get { return headerHeight; }
            set { this.headerHeight = value; }
        }

        public Color HeaderBackColor
        {
            get { return headerBackColor; }
            set { this.headerBackColor = value; }
        }

        public Color HeaderForeColor
        {
            get { return headerForeColor; }
            set { this.headerForeColor = value; }
        }

        public Font HeaderFont
        {
            get { return headerFont; }
            set { this.headerFont = value; }
        }

        /// <summary>
        /// Returns a new list holding the same property objects, so callers can add or remove items
        /// without changing propertyListRW, although edits to the properties themselves are shared.
        /// </summary>
        public List<IDeviceProperty> PropertyListRw
        {
            get
            {
                List<IDeviceProperty> result = new List<IDeviceProperty>();

                foreach (IDeviceProperty property in this.propertyListRW)
                {
                    result.Add(property);
                }

                return result;
            }
        }

        /// <summary>
        /// Goes through the virtual GetModified so a derived page can widen what counts as
        /// modified; UpdateModified uses this to color the tab and enable Apply.
        /// </summary>
        public bool Modified
        {
            get { return GetModified(); }
        }

        /// <summary>
        /// True only when a device service exists, the device is online and at least one changed
        /// tracked property has a listed name. Example: a changed DiffPressDamping returns true at
        /// once; a changed VarMapPrimaryUSL while the primary variable is differential pressure
        /// does not, and the scan continues. Offline, the result is always false. Apply uses this
        /// to swap the plain confirmation for the loop warning dialog.
        /// </summary>
        protected bool LoopWarningVariablesModified
        {
            get
            {
                // Return true if the value of any transmitter variable that impacts the 4-20 mA configuration is
                // changed while the transmitter is online.
                if (SystemState.Instance.DeviceSvc != null && Device3051SMV.Instance.IsOnline)
                {
                    foreach (IDeviceProperty property in this.propertyListRW)
                    {
                        if (property.Changed)
                        {
                            // Names are matched as exact strings, so a property whose Name differs
                            // from these literals never raises the loop warning.
                            switch (property.Name)
                            {
                                case "AnalogOutputUpperRange":
                                case "AnalogOutputLowerRange":
                                case "DiffPressUnitCode":
                                case "DiffPressDamping":
                                case "DiffPressLowCutoff":
                                case "StaticPressAbsoluteUnitCode":
                                case "StaticPressGageUnitCode":
                                case "StaticPressDamping":
                                case "ProcessTempUnitCode":
                                case "ProcessTempDamping":
                                case "ModuleTempUnitCode":
                                case "FlowRateDamping":
                                case "FlowRateUnitCode":
                                case "FlowRateCustomUnitCode":
                                case "FlowRateCustomUnitLabel":
                                case "FlowRateCustomFactor":
                                case "FlowRateUSL":
                                case "EnergyRateUnitCode":
                                case "EnergyRateDamping":
                                case "EnergyRateCustomUnitCode":
                                case "EnergyRateCustomUnitLabel":
                                case "EnergyRateCustomFactor":
                                case "EnergyRateUSL":
                                case "TotalizerUnitCode":
                                case "TotalizerCustomUnitCode":
                                case "TotalizerCustomUnitLabel":
                                case "TotalizerCustomFactor":
                                case "VarMapPrimary":
                                case "VarMap2":
                                case "VarMap3":
                                case "VarMap4":
                                case "CommPollingAddress":
                                case "CommLoopMode":
                                case "CommBurstSlot0":
                                case "CommBurstSlot1":
                                case "CommBurstSlot2":
                                case "CommBurstSlot3":
                                case "CommBurstOption":
                                case "CommBurstEnable":
                                case "ProcessTempMode":
                                case "FixedTempValue":
                                case "FixedTempUnitCode":
                                case "ProcessTempBackupValue":
                                case "ProcessTempUSL":
                                case "ProcessTempLSL":
                                case "ProcessTempUpperTrim":
                                case "ProcessTempLowerTrim":
                                case "StaticPressAtmosphericValue":
                                case "TotalizerModeCode":
                                    return true;
                                case "VarMapPrimaryUSL":
                                case "VarMapPrimaryLSL":
                                    // The primary range limits only matter when the primary
                                    // variable is process temperature; otherwise the break leaves
                                    // the switch, not the loop, and the remaining properties are
                                    // still checked.
                                    if (Device3051SMV.Instance.VarMapPrimary.Value ==
                                        DeviceVariableCode.ProcessTemperature)
                                    {
                                        return true;
                                    }
                                    break;
                            }
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Builds a new list of the tracked properties whose Changed flag is set, in propertyListRW
        /// order; that order is the order ApplyPropertyList writes them in, and its count sizes the
        /// progress bar.
        /// </summary>
        protected List<IDeviceProperty> ModifiedProperties
        {
            get
            {
                List<IDeviceProperty> result = new List<IDeviceProperty>();

                foreach (IDeviceProperty property in this.propertyListRW)
                {
                    if (property.Changed)
                    {
                        result.Add(property);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Setting the same status again does nothing, so repeated bit events do not repaint the
        /// icon.
        /// </summary>
        protected DeviceStatus PageStatus
        {
            get { return pageStatus; }
            set
            {
                if (value != PageStatus)
                {
                    this.pageStatus = value;

                    // With a handle, Invoke runs the handler on the thread that owns the control
                    // and waits for it, so status set from another thread still updates the
                    // picture on the UI thread.
                    if (this.Created)
                    {
                        this.Invoke(this.pageStatusChanged, this, new PropertyChangedEventArgs("PageStatus"));
                        return;
                    }

                    // Before the handle exists, the handler is called directly and any exception
                    // is swallowed; the stored status has already changed, so later comparisons
                    // use the new value even if the icon did not update.
                    try
                    {
                        OnPageStatusChanged();
                    }
                    catch (Exception)
                    {
                        // The status picture cannot be updated before the control is created.
                    }
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Fills a strip headerHeight tall across the whole width, then draws the left text
        /// near-aligned and the right text far-aligned, both centered vertically in that same
        /// rectangle. Example: width 600 and headerHeight 25 give a rectangle at (0,0) of 600 by
        /// 25. Brushes and string formats are created on every paint and disposed at its end.
        /// </summary>
        private void BasePageCtrl_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush headerForeBrush = new SolidBrush(this.headerForeColor);
            Brush headerBackBrush = new SolidBrush(this.headerBackColor);
            Rectangle headerRectangle = new Rectangle(0, 0, this.Width, this.headerHeight);
            g.FillRectangle(headerBackBrush, headerRectangle);
            StringFormat stringFormatTextLeft = new StringFormat();
            stringFormatTextLeft.Alignment = StringAlignment.Near;
            stringFormatTextLeft.LineAlignment = StringAlignment.Center;
            g.DrawString(this.headerTextLeft, this.headerFont, headerForeBrush, headerRectangle, stringFormatTextLeft);
            StringFormat stringFormatTextRight = new StringFormat();
            stringFormatTextRight.Alignment = StringAlignment.Far;
            stringFormatTextRight.LineAlignment = StringAlignment.Center;
            g.DrawString(this.headerTextRight, this.headerFont, headerForeBrush, headerRectangle,
                         stringFormatTextRight);
            stringFormatTextLeft.Dispose();
            stringFormatTextRight.Dispose();
            headerBackBrush.Dispose();
            headerForeBrush.Dispose();
            e.Dispose();
        }

        /// <summary>
        /// Any set failure bit makes the page Failed. When the bits clear, the page leaves Failed
        /// only if it was Failed: online it is re-ranked so maintenance or advisory bits still
        /// apply, offline it drops to OffLine. CheckFailed is false while offline, so an offline
        /// page never becomes Failed here.
        /// </summary>
        private void OnFailedBitChanged(object sender, PropertyChangedEventArgs e)
        {
            if(this.CheckFailed() == true)
            {
                this.PageStatus = DeviceStatus.Failed;
            }
            else
            {
                if(this.PageStatus == DeviceStatus.Failed)
                {
                    if (Device3051SMV.Instance.IsOnline)
                    {
                        this.UpdateOnlinePageStatus();
                    }
                    else
                    {
                        PageStatus = DeviceStatus.OffLine;
                    }
                }
            }
        }

        /// <summary>
        /// Delegates to the virtual method so derived pages can change the reaction without
        /// resubscribing to the status bits.
        /// </summary>
        private void OnMaintenanceBitChanged(object sender, PropertyChangedEventArgs e)
        {
            MaintenanceBitChanged();
        }

        /// <summary>
        /// Only Good, Advisory or Maintenance pages react. A set bit moves Advisory or Good up to
        /// Maintenance; when the bits clear while in Maintenance, the page is ranked again and may
        /// land on Advisory or Good. Clearing while already Good or Advisory changes nothing.
        /// </summary>
        protected virtual void MaintenanceBitChanged()
        {
            // This cannot be changed when the device is in Failed or Offline status.
            if (this.PageStatus != DeviceStatus.Failed && this.PageStatus != DeviceStatus.OffLine)
            {
                if (CheckMaintenance() == true)
                {
                    this.PageStatus = DeviceStatus.Maintenance;
                }
                else
                {
                    if (this.PageStatus == DeviceStatus.Maintenance)
                    {
                        this.UpdateOnlinePageStatus();
                    }
                }
            }

        }

        /// <summary>
        /// Delegates to the virtual method so derived pages can change the reaction without
        /// resubscribing to the status bits.
        /// </summary>
        private void OnAdvisoryBitChanged(object sender, PropertyChangedEventArgs e)
        {
            AdvisoryBitChanged();
        }

        /// <summary>
        /// Acts only in Good or Advisory, so an advisory bit never downgrades a Maintenance, Failed
        /// or OffLine page; those states are left to their own handlers or to a full re-rank.
        /// </summary>
        protected virtual void AdvisoryBitChanged()
        {

            if (this.PageStatus == DeviceStatus.Good || this.PageStatus == DeviceStatus.Advisory)
            {
                if (CheckAdvisory() == true)
                {
                    this.PageStatus = DeviceStatus.Advisory;
                }
                else
                {
                    if (this.PageStatus == DeviceStatus.Advisory)
                    {
                        this.PageStatus = DeviceStatus.Good;
                    }
                }
            }
        }

        /// <summary>
        /// SetupHandlers and the Add helpers attach this to each tracked property, so any change
        /// notification, including a highlight change, recomputes the modified indicator.
        /// </summary>
        protected void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateModified();
        }

        /// <summary>
        /// Picks the most severe active category in order failed, maintenance, advisory, good.
        /// Example: with a maintenance bit and an advisory bit set and no failure bit, the result
        /// is Maintenance.
        /// </summary>
        private void UpdateOnlinePageStatus()
        {
            // Check if device has a failed indicator.
            if (CheckFailed() == true)
            {
                this.PageStatus = DeviceStatus.Failed;
            }
            else
            {
                // Check if device has a maintenance indicator.
                if (CheckMaintenance() == true)
                {
                    this.PageStatus = DeviceStatus.Maintenance;
                }
                else
                {
                    // Check if device has an advisory indicator.
                    if (CheckAdvisory() == true)
                    {
                        this.PageStatus = DeviceStatus.Advisory;
                    }
                    else
                    {
                        // Device status is good.
                        this.PageStatus = DeviceStatus.Good;
                    }
                }
            }

        }
        /// <summary>
        /// Target of pageStatusChanged, so through Invoke it runs on the UI thread before
        /// refreshing the icon.
        /// </summary>
        private void PageStatusChanged(object sender, PropertyChangedEventArgs a)
        {
            OnPageStatusChanged();

        }

        private void AppStateChanged(object sender, AppStateChangedEventArgs e)
        {
            // Passes only the new state number on to the virtual hook.
            OnAppStateChanged(e.State);
        }

        /// <summary>
        /// Only SAVE_CANCEL_MODIFIED enables the button and the six listed states disable it; any
        /// other state leaves Enabled as it was.
        /// </summary>
        private void SetStateButtons(SimpleButton apply, int applicationState)
        {
            switch (applicationState)
            {
                case ApplicationState.SAVE_CANCEL:
                case ApplicationState.SAVE_CANCEL_CLEAN:
                case ApplicationState.RESET:
                case ApplicationState.RESET_CLEAN:
                case ApplicationState.CALIBRATION:
                case ApplicationState.CALIBRATION_CLEAN:
                    apply.Enabled = false;
                    break;
                case ApplicationState.SAVE_CANCEL_MODIFIED:
                    apply.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Only tooltips holding the placeholder "tt" are rewritten: the tooltip becomes the
        /// control's own text and shows only when that text does not fit. Empty text never shows.
        /// An EATextEdit is compared by its best-fit width; any other control has its text measured
        /// with its own font against its client width.
        /// </summary>
        private void ToolTipControllerBeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            if (e.ToolTip == "tt")
            {
                e.ToolTip = e.SelectedControl.Text;

                if (e.ToolTip == "")
                {
                    e.Show = false;
                }
                else
                {
                    EATextEdit selectedEdit;
                    // The exact type is compared, so a subclass of EATextEdit takes the measuring
                    // branch instead.
                    if (e.SelectedControl.GetType() == typeof(EATextEdit))
                    {
                        selectedEdit = (EATextEdit)e.SelectedControl;
                        e.Show = e.ToolTip != "" && selectedEdit.CalcBestSize().Width > selectedEdit.Width;
                    }
                    else
                    {

                        // A temporary Graphics from this page measures the text and is disposed
                        // right after.
                        Graphics graphicsObj = CreateGraphics();
                        SizeF sizeInfo = graphicsObj.MeasureString(e.ToolTip, e.SelectedControl.Font);
                        graphicsObj.Dispose();
                        int selectedControlWidth = e.SelectedControl.ClientSize.Width;

                        if (e.SelectedControl.GetType() == typeof(ComboBox))
                        {
                            ComboBox combobox = (ComboBox)e.SelectedControl;
                            // Combo boxes lose 15 pixels of usable width. Example: client width
                            // 120 leaves 105, so text measuring 110 pixels shows the tooltip.
                            selectedControlWidth -= 15;
                        }

                        e.Show = (sizeInfo.Width > selectedControlWidth);
                    }


                }
            }
        }

        /// <summary>
        /// When the page becomes visible inside a form, the buttons are enabled to match the
        /// device's online state; onlyButtons is true, so edit boxes are left alone.
        /// </summary>
        private void BasePageCtrl_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && this.ParentForm != null)
            {
                SetEnableAllControls(this, Device3051SMV.Instance.IsOnline, true);
            }
        }

        /// <summary>
        /// Unit-field version of the blank check; returns true when the box is blank so callers
        /// skip content checks. Online with a bound device property, the warning appears only when
        /// the property had an earlier value: a string property needs a non-empty OldValue, a
        /// nullable double a non-null one, and other types always warn. Offline the box is just
        /// cleared.
        /// </summary>
        private bool CheckUnitEmpty(TextEdit te)
        {
            if (string.IsNullOrEmpty(te.Text))
            {
                if (Device3051SMV.Instance.IsOnline)
                {
                    if (te.DataBindings.Count > 0)
                    {
                        IDeviceProperty property = te.DataBindings[0].DataSource as IDeviceProperty;
                        if (property != null)
                        {
                            bool showAlert = true;
                            DeviceProperty<String> stringProperty = property as DeviceProperty<String>;
                            if (stringProperty != null)
                            {
                                showAlert = stringProperty.OldValue != "";
                            }
                            else
                            {
                                DeviceProperty<Nullable<double>> doubleProperty =
                                    property as DeviceProperty<Nullable<double>>;
                                if (doubleProperty != null)
                                {
                                    showAlert = doubleProperty.OldValue != null;
                                }
                            }

                            if (showAlert)
                            {
                                MessageBox.Show(this, Resources.DevFieldBlank, Resources.ProgramName,
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                MessageBoxDefaultButton.Button1);

                                // Null or string values are put back through Undo; any other type
                                // is restored by reading the bound value back into the box,
                                // dropping the blank text.
                                if (property.ValueAsObject == null
                                    || property.ValueAsObject.GetType() == typeof(String))
                                {
                                    property.Undo();
                                }
                                else
                                {
                                    te.DataBindings[0].ReadValue();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Offline the blank is accepted and stored as null, with no warning.
                    te.EditValue = null;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Works only when the page sits directly on a tab page. A modified page enables Apply
        /// while online; a hidden modified page returns before the header is recolored. The header
        /// turns yellow when the page is modified or any tracked property is highlighted yellow,
        /// and otherwise goes back to the control color.
        /// </summary>
        protected virtual void UpdateModified()
        {
            if (base.Parent.GetType() == typeof(XtraTabPage))
            {
                Color newColor;
                if (Modified)
                {
                    if (Device3051SMV.Instance.IsOnline)
                    {

                        applyButton.Enabled = true;
                        if (!Visible)
                        {
                            // A hidden page keeps its previous header color here, even though
                            // Apply has already been enabled.
                            return;
                        }
                    }
                    newColor = Color.Yellow;
                }
                else if (IsHighlighted())
                {
                    newColor = Color.Yellow;
                }
                else
                {
                    newColor = SystemColors.Control;
                }

                ((XtraTabPage)Parent).Appearance.Header.BackColor = newColor;
            }
        }
        /// <summary>
        /// Always false while offline, whatever the bit values; virtual so pages can change the set
        /// of failure bits, though the constructor's subscriptions stay fixed.
        /// </summary>
        protected virtual bool CheckFailed()
        {
            return Device3051SMV.Instance.IsOnline &&
                    (Device3051SMV.Instance.StatusSensorModuleFailure.Value ||
                    Device3051SMV.Instance.StatusSensorModuleIncompatibility.Value ||
                    Device3051SMV.Instance.StatusNonVolativeMemoryError.Value ||
                    Device3051SMV.Instance.StatusFeatureBoardError.Value || 
                    Device3051SMV.Instance.StatusFeatureBoardCommError.Value ||
                    Device3051SMV.Instance.StatusFieldDeviceMalfunction.Value);
        }

        /// <summary>
        /// Always false while offline; these are the same thirteen bits that the constructor routes
        /// to OnMaintenanceBitChanged.
        /// </summary>
        protected virtual bool CheckMaintenance()
        {
            return Device3051SMV.Instance.IsOnline &&
                   (Device3051SMV.Instance.StatusMaintenanceRequired.Value ||
                    Device3051SMV.Instance.StatusModuleCommFailure.Value ||
                    Device3051SMV.Instance.StatusSensorMissing.Value ||
                    Device3051SMV.Instance.StatusProcessTempSensorFailure.Value ||
                    Device3051SMV.Instance.AnalogOutputFixed.Value ||
                    Device3051SMV.Instance.AnalogOutputSaturated.Value ||
                    Device3051SMV.Instance.StatusPrimaryOutOfLimit.Value ||
                    Device3051SMV.Instance.StatusNonPrimaryOutOfLimit.Value ||
                    Device3051SMV.Instance.StatusNonVolativeMemoryWarning.Value ||
                    Device3051SMV.Instance.StatusLcdUpdateError.Value ||
                    Device3051SMV.Instance.StatusStaticPressureSensorMissing.Value ||
                    Device3051SMV.Instance.StatusFlowConfigDownloadError.Value ||
                    Device3051SMV.Instance.StatusEnergyRateNotValid.Value
                   );
        }

        /// <summary>
        /// Always false while offline; these are the same eleven bits that the constructor routes
        /// to OnAdvisoryBitChanged.
        /// </summary>
        protected virtual bool CheckAdvisory()
        {
            return Device3051SMV.Instance.IsOnline &&
                   (Device3051SMV.Instance.StatusConfigChanged.Value ||
                    Device3051SMV.Instance.StatusColdStart.Value ||
                    Device3051SMV.Instance.StatusDiffPressOutOfLimit.Value ||
                    Device3051SMV.Instance.StatusFlowRateOutOfLimit.Value ||
                    Device3051SMV.Instance.StatusReverseFlowDetected.Value ||
                    Device3051SMV.Instance.StatusDeviceVariableAlert.Value ||
                    Device3051SMV.Instance.StatusStaticPressOutOfLimit.Value ||
                    Device3051SMV.Instance.StatusUpdatingFlowConfig.Value ||
                    Device3051SMV.Instance.StatusModuleTempOutOfLimit.Value ||
                    Device3051SMV.Instance.StatusProcessTempOutOfLimit.Value ||
                    Device3051SMV.Instance.StatusEnergyRateOutOfLimit.Value
                   );
        }

        /// <summary>
        /// Stops tracking the damping and limit properties; List.Remove drops only the first
        /// matching reference and ignores absent ones. Their PropertyChanged handlers are not
        /// detached here.
        /// </summary>
        protected virtual void RemoveDeviceVariableFromPropertyListRw()
        {
            this.propertyListRW.Remove(Device3051SMV.Instance.StaticPressDamping);
            this.propertyListRW.Remove(Device3051SMV.Instance.DiffPressDamping);
            this.propertyListRW.Remove(Device3051SMV.Instance.EnergyRateDamping);
            this.propertyListRW.Remove(Device3051SMV.Instance.FlowRateDamping);
            this.propertyListRW.Remove(Device3051SMV.Instance.ProcessTempDamping);
            this.propertyListRW.Remove(Device3051SMV.Instance.ProcessTempLSL);
            this.propertyListRW.Remove(Device3051SMV.Instance.ProcessTempUSL);
            this.propertyListRW.Remove(Device3051SMV.Instance.VarMapPrimaryUSL);
            this.propertyListRW.Remove(Device3051SMV.Instance.VarMapPrimaryLSL);
        }

        /// <summary>
        /// Stops tracking the eight unit-code properties listed, so that AddUnitsDeviceProperty can
        /// switch a combo box to another unit property.
        /// </summary>
        protected virtual void RemoveUnitsFromPropertyListRw()
        {
            this.propertyListRW.Remove(Device3051SMV.Instance.StaticPressAbsoluteUnitCode);
            this.propertyListRW.Remove(Device3051SMV.Instance.DiffPressUnitCode);
            this.propertyListRW.Remove(Device3051SMV.Instance.EnergyRateUnitCode);
            this.propertyListRW.Remove(Device3051SMV.Instance.FlowRateUnitCode);
            this.propertyListRW.Remove(Device3051SMV.Instance.StaticPressGageUnitCode);
            this.propertyListRW.Remove(Device3051SMV.Instance.ProcessTempUnitCode);
            this.propertyListRW.Remove(Device3051SMV.Instance.FixedTempUnitCode);
            this.propertyListRW.Remove(Device3051SMV.Instance.ModuleTempUnitCode);
        }

        /// <summary>
        /// The shared error collection is cleared first, so the dialog shown after writing lists
        /// only this apply's errors.
        /// </summary>
        protected virtual bool ApplyProperties()
        {
            SystemState.Instance.DeviceSvc.Errors.Clear();

            return ApplyPropertyList(this.ModifiedProperties);
        }

        /// <summary>
        /// Writes each property, then submits it. A busy device shows a dialog and is treated as
        /// Cancel: the app goes offline and the method returns false at once, skipping the flag
        /// reset and the read-back. A non-response dialog can Retry the same property, Cancel the
        /// same way, or give up on it. Device-reported errors are collected; Success still submits.
        /// The progress form moves once per property in each of the two passes.
        /// </summary>
        protected bool ApplyPropertyList(List<IDeviceProperty> list)
        {
            bool result = true;
            ErrorCollection collection = SystemState.Instance.DeviceSvc.Errors;

            foreach (IDeviceProperty property in list)
            {
                // The loop exists only to retry one property; every path ends in break, continue
                // or return.
                while (true)
                {
                    try
                    {
                        property.Write();
                        property.Submit();
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        if (ex.IsCommunicationError == true)
                        {
                            DialogResult dialogResult;

                            if (ex.ErrorCode == CommunicationError.DeviceBusy)
                            {
                                ErrorDialog.DeviceBusy(this, ex);
                                dialogResult = DialogResult.Cancel;
                            }
                            else
                            {
                                dialogResult = ErrorDialog.DeviceNotRespond(this, ex);
                            }

                            if (dialogResult == DialogResult.Retry)
                            {
                                // Retry writes and submits the same property again without moving
                                // on.
                                continue;
                            }

                            if (dialogResult == DialogResult.Cancel)
                            {
                                this.owner.controller.SetOffline();
                                return false;
                            }

                            // Any other dialog answer keeps the property unsent, marks the apply
                            // as failed and moves to the next one.
                            result = false;
                        }
                        else
                        {
                            // Errors the device reported, not link failures, are kept to show
                            // together after all writes.
                            collection.Add(ex);

                            if (ex.ErrorCode == CommunicationError.Success)
                            {
                                // Success here means a response that carried a message but no
                                // failure, so the value is still submitted.
                                property.Submit();
                            }
                            else
                            {
                                result = false;
                            }
                        }

                        break;
                    }
                    catch (Exception)
                    {
                        result = false;
                        break;
                    }
                }

                this.progressForm.Increment();
            }

            // The configuration-changed flag is reset after all writes; if that ends with the
            // device offline, the collected errors are never shown.
            if (!ResetConfigurationChangedFlag(collection))
            {
                return false;
            }

            if (collection.Count > 0)
            {
                ErrorDialog.ShowMessages(this, collection);
            }

            // Only properties whose Changed flag is now false are re-read from the device; ones
            // still marked changed keep the user's pending value.
            foreach (IDeviceProperty property in list)
            {
                if (property.Changed == false)
                {
                    try
                    {
                        property.Read();
                    }
                    catch (CommunicationException)
                    {
                        // Swallow exception.  Doing this because we are only reading so Modified flag can
                        // be cleared.
                    }
                    catch (Exception)
                    {
                        // Swallow exception.  Doing this because we are only reading so Modified flag can
                        // be cleared.
                    }
                }
                this.progressForm.Increment();
            }

            return result;
        }

        /// <summary>
        /// Keeps retrying while a non-response dialog returns Retry; Cancel sends the app offline
        /// and returns false. Any other dialog answer, and any error the device reports, is added
        /// to the collection, and the method returns true so the apply can go on.
        /// </summary>
        protected bool ResetConfigurationChangedFlag(ErrorCollection collection)
        {
            while (true)
            {
                try
                {
                    SystemState.Instance.DeviceSvc.ResetConfigurationChangedFlag();
                }
                catch (CommunicationException ex)
                {
                    if (ex.IsCommunicationError == true)
                    {
                        DialogResult dialogResult = ErrorDialog.DeviceNotRespond(this, ex);
                        switch (dialogResult)
                        {
                            case DialogResult.Retry:
                                continue;
                            case DialogResult.Cancel:
                                owner.controller.SetOffline();
                                return false;
                        }
                    }

                    collection.Add(ex);
                }

                break;
            }

            return true;
        }

        /// <summary>
        /// Returns the changed properties whose Name equals any given name, in ModifiedProperties
        /// order. A repeated name adds the property again: names ("A", "A") with A changed give A
        /// twice. No names give an empty list.
        /// </summary>
        protected List<IDeviceProperty> GetDependentModifiedProperties(params String[] dependentNames)
        {
            List<IDeviceProperty> modified = ModifiedProperties;

            List<IDeviceProperty> result = new List<IDeviceProperty>();

            foreach (IDeviceProperty property in modified)
            {
                for (int i = 0; i < dependentNames.Length; i++)
                {
                    if (property.Name == dependentNames[i])
                    {
                        result.Add(property);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Walks the child controls of one container. Text edits and combo or date edits change
        /// only when onlyButtons is false; buttons change in either mode except those whose
        /// AccessibleName marks them as help, cancel or apply. Only GroupBox and Panel children are
        /// descended into; controls inside other containers are left as they are.
        /// </summary>
        protected virtual void SetEnableAllControls(Control control, bool enable, bool onlyButtons = false)
        {
            foreach (Control childControl in control.Controls)
            {
                if ((childControl is TextEdit) && !onlyButtons)
                {
                    TextEdit edit = (TextEdit)childControl;
                    edit.Enabled = enable;

                    if (!edit.Properties.ReadOnly)
                    {
                        // Editable boxes get the window color when enabled and a fixed RGB color
                        // when disabled; read-only boxes keep the color they had.
                        edit.BackColor = enable ? SystemColors.Window : Color.FromArgb(247, 245, 241);
                    }
                }
                else if (childControl is ComboBox || childControl is DateEdit)
                {
                    if (!onlyButtons)
                    {
                        childControl.Enabled = enable;
                    }
                }
                else if (childControl is GroupBox || childControl is Panel)
                {
                    // Recursion passes onlyButtons on unchanged, so nested panels follow the same
                    // mode.
                    SetEnableAllControls(childControl, enable, onlyButtons);
                }
                else if (childControl is SimpleButton)
                {
                    SimpleButton button = (SimpleButton)childControl;
                    if (button.AccessibleName != "helpBtn" && button.AccessibleName != "cancelBtn" && !button.AccessibleName.Equals("applyBtn"))
                    {
                        childControl.Enabled = enable;
                    }
                }
            }
        }

        /// <summary>
        /// Puts in the image for the current status. OffLine also re-applies button enabling from
        /// the online flag while the page is visible; the other states leave buttons alone.
        /// </summary>
        protected virtual void OnPageStatusChanged()
        {
            switch (PageStatus)
            {
                case DeviceStatus.OffLine:
                    statusPicture.Image = Resources.SMV_MF_Offline;
                    if (Visible)
                    {
                        SetEnableAllControls(this, Device3051SMV.Instance.IsOnline, true);
                    }

                    break;
                case DeviceStatus.Good:
                    statusPicture.Image = Resources.SMV_MF_Good;
                    break;
                case DeviceStatus.Advisory:
                    statusPicture.Image = Resources.SMV_MF_Advisory;
                    break;
                case DeviceStatus.Maintenance:
                    statusPicture.Image = Resources.SMV_MF_Maintenance;
                    break;
                case DeviceStatus.Failed:
                    statusPicture.Image = Resources.SMV_MF_FAILED;
                    break;
            }
        }

        /// <summary>
        /// Tracks the property, subscribes the modified handler and binds EditValue to its value
        /// and BackColor to its highlight color, then reads both so the box shows current values at
        /// once. Binding 0 must be the value binding, because CheckEmpty, ValidateFloat and OnReset
        /// read DataBindings[0]; the edit should have no bindings before this call.
        /// </summary>
        protected void AddDampingDeviceProperty(TextEdit dampingEdit, IDeviceProperty property)
        {
            this.propertyListRW.Add(property);
            property.PropertyChanged += OnPropertyChanged;
            dampingEdit.DataBindings.Add("EditValue", property, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            dampingEdit.DataBindings.Add("BackColor", property, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            dampingEdit.DataBindings[0].ReadValue();
            dampingEdit.DataBindings[1].ReadValue();
        }

        /// <summary>
        /// Binds value and highlight like the damping helper but does not add the limits to
        /// propertyListRW or subscribe to them, so these edits do not count toward Modified by
        /// themselves. A null lslProperty leaves lslEdit untouched.
        /// </summary>
        protected void AddSensorLimitsDeviceProrerties(TextEdit uslEdit, TextEdit lslEdit, IDeviceProperty uslProperty, IDeviceProperty lslProperty)
        {
            uslEdit.DataBindings.Add("EditValue", uslProperty, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            uslEdit.DataBindings.Add("BackColor", uslProperty, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            uslEdit.DataBindings[0].ReadValue();
            uslEdit.DataBindings[1].ReadValue();

            if (lslProperty != null)
            {
                lslEdit.DataBindings.Add("EditValue", lslProperty, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
                lslEdit.DataBindings.Add("BackColor", lslProperty, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
                lslEdit.DataBindings[0].ReadValue();
                lslEdit.DataBindings[1].ReadValue();
            }
        }

        /// <summary>
        /// Does nothing when the combo already shows this units source, so repeated calls with the
        /// same list add no second subscription. Otherwise the previous unit properties are
        /// untracked and the new one tracked, the combo is rebound to show only the highlight
        /// color, and the selection is set by SelectUnits; the value itself is written back by
        /// UpdateUnits.
        /// </summary>
        protected void AddUnitsDeviceProperty(IDeviceProperty property, Object units, ComboBox unitCombo)
        {
            if (unitCombo.DataSource != units)
            {
                RemoveUnitsFromPropertyListRw();
                this.propertyListRW.Add(property);
                property.PropertyChanged += OnPropertyChanged;

                unitCombo.DataBindings.Clear();
                unitCombo.DataSource = units;
                unitCombo.DataBindings.Add("BackColor", property, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
                SelectUnits(unitCombo, property);
            }
        }

        /// <summary>
        /// Maps the device variable to its unit property and selects that unit; a null or unmapped
        /// variable clears the selection.
        /// </summary>
        protected void LoadUnits(ComboBox unitCombo, Nullable<DeviceVariableCode> variable)
        {
            if (variable != null)
            {
                switch (variable.Value)
                {
                    case DeviceVariableCode.StaticPressureAbsolute:
                        SelectUnits(unitCombo, Device3051SMV.Instance.StaticPressAbsoluteUnitCode);
                        break;
                    case DeviceVariableCode.DifferentialPressure:
                        SelectUnits(unitCombo, Device3051SMV.Instance.DiffPressUnitCode);
                        break;
                    case DeviceVariableCode.Energy:
                        SelectUnits(unitCombo, Device3051SMV.Instance.EnergyRateUnitCode);
                        break;
                    case DeviceVariableCode.FlowRate:
                        SelectUnits(unitCombo, Device3051SMV.Instance.FlowRateUnitCode);
                        break;
                    case DeviceVariableCode.StaticPressureGage:
                        SelectUnits(unitCombo, Device3051SMV.Instance.StaticPressGageUnitCode);
                        break;
                    case DeviceVariableCode.ProcessTemperature:
                        SelectUnits(unitCombo, Device3051SMV.Instance.ProcessTempUnitCode);
                        break;
                    case DeviceVariableCode.ModuleTemperature:
                        SelectUnits(unitCombo, Device3051SMV.Instance.ModuleTempUnitCode);
                        break;
                    case DeviceVariableCode.Totalizer:
                        SelectUnits(unitCombo, Device3051SMV.Instance.TotalizerUnitCode);
                        break;
                    default:
                        unitCombo.SelectedIndex = -1;
                        break;
                }
            }
            else
            {
                unitCombo.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Writes back only while the combo has focus, so selections made in code, such as by
        /// LoadUnits, do not change the device property. Pressure, energy and temperature units are
        /// cast to nullable enums; flow rate and totalizer units are plain ints. Unmapped variables
        /// write nothing.
        /// </summary>
        protected void UpdateUnits(ComboBox unitCombo, Nullable<DeviceVariableCode> varValue)
        {
            if (unitCombo.Focused)
            {
                if (varValue != null)
                {
                    switch (varValue.Value)
                    {
                        case DeviceVariableCode.StaticPressureAbsolute:
                            Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value = (PressureUnit?)unitCombo.SelectedValue;
                            break;
                        case DeviceVariableCode.DifferentialPressure:
                            Device3051SMV.Instance.DiffPressUnitCode.Value = (PressureUnit?)unitCombo.SelectedValue;
                            break;
                        case DeviceVariableCode.Energy:
                            Device3051SMV.Instance.EnergyRateUnitCode.Value = (EnergyFlowUnit?)unitCombo.SelectedValue;
                            break;
                        case DeviceVariableCode.FlowRate:
                            Device3051SMV.Instance.FlowRateUnitCode.Value = (int)unitCombo.SelectedValue;
                            break;
                        case DeviceVariableCode.StaticPressureGage:
                            Device3051SMV.Instance.StaticPressGageUnitCode.Value = (PressureUnit?)unitCombo.SelectedValue;
                            break;
                        case DeviceVariableCode.ProcessTemperature:
                            Device3051SMV.Instance.ProcessTempUnitCode.Value = (TemperatureUnit?)unitCombo.SelectedValue;
                            break;
                        case DeviceVariableCode.ModuleTemperature:
                            Device3051SMV.Instance.ModuleTempUnitCode.Value = (TemperatureUnit?)unitCombo.SelectedValue;
                            break;
                        case DeviceVariableCode.Totalizer:
                            Device3051SMV.Instance.TotalizerUnitCode.Value = (int)unitCombo.SelectedValue;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// A null value clears the selection, and so does an int property holding 0. Example: an
        /// int unit code of 0 gives SelectedIndex -1, while 5 selects the item whose value is 5.
        /// </summary>
        private void SelectUnits(ComboBox unitCombo, IDeviceProperty property)
        {
            if (property.ValueAsObject == null)
            {
                unitCombo.SelectedIndex = -1;
            }
            else
            {
                DeviceProperty<int> intProperty = property as DeviceProperty<int>;

                if (intProperty != null && intProperty.Value == 0)
                {
                    unitCombo.SelectedIndex = -1;
                }
                else
                {
                    unitCombo.SelectedValue = property.ValueAsObject;
                }
            }
        }

        /// <summary>
        /// Runs only the blank check and ignores its result, so it never cancels validation.
        /// </summary>
        protected void EditValidating(object sender, CancelEventArgs e)
        {
            TextEdit te = sender as TextEdit;
            CheckEmpty(te);
        }

        /// <summary>
        /// Returns true for a blank box and false for null or non-blank. Online it always warns,
        /// then restores the bound property through Undo when its value is null or a string, or
        /// re-reads the binding otherwise. Offline it stores null without a warning.
        /// </summary>
        protected bool CheckEmpty(TextEdit te)
        {
            if (te != null && string.IsNullOrEmpty(te.Text))
            {
                if (Device3051SMV.Instance.IsOnline)
                {

                    MessageBox.Show(this, Resources.DevFieldBlank, Resources.ProgramName, MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                    if (te.DataBindings.Count > 0)
                    {
                        IDeviceProperty property = te.DataBindings[0].DataSource as IDeviceProperty;
                        if (property != null)
                        {
                            if (property.ValueAsObject == null || property.ValueAsObject.GetType() == typeof(String))
                            {
                                property.Undo();
                            }
                            else
                            {
                                te.DataBindings[0].ReadValue();
                            }
                        }
                    }
                }
                else
                {
                    te.EditValue = null;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Stops at the first changed property; an empty list is never modified.
        /// </summary>
        protected virtual bool GetModified()
        {
            foreach (IDeviceProperty property in this.propertyListRW)
            {
                if (property.Changed == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses Color equality, which compares named and unnamed colors separately, so only a
        /// highlight set to Color.Yellow itself counts, not an equal RGB value built with FromArgb.
        /// </summary>
        protected bool IsHighlighted()
        {
            foreach (IDeviceProperty property in this.propertyListRW)
            {
                if (property.HighlightColor == Color.Yellow)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The text is upper-cased with the current culture, then every character must fall in 0x20
        /// to 0x5F. The first one outside cancels validation, sets the error text and selects that
        /// character. Example: "ab~" becomes "AB~", and '~' at index 2 is selected. Lowercase
        /// letters pass because of the upper-casing.
        /// </summary>
        protected void PackedAsciiValidating(object sender, CancelEventArgs e)
        {
            TextEdit te = sender as TextEdit;

            if (te != null && !CheckEmpty(te))
            {
                string text = te.Text.ToUpper(CultureInfo.CurrentCulture);

                int limit = text.Length;

                for (int i = 0; i < limit; i++)
                {
                    if (text[i] < 0x20 || text[i] >= 0x60)
                    {
                        e.Cancel = true;
                        te.ErrorText = Resources.InvalidCaracters;
                        te.CausesValidation = false;
                        te.Select(i, 1);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Accepts 0x20 to 0xBF without changing case; control characters and anything from 0xC0 up
        /// stop at the first offender. Example: "café" is rejected at index 3 because 'é' is 0xE9.
        /// </summary>
        protected void IsoLatinValidating(object sender, CancelEventArgs e)
        {
            TextEdit te = sender as TextEdit;

            if (te != null && !CheckEmpty(te))
            {
                string text = te.Text;

                int limit = text.Length;

                for (int i = 0; i < limit; i++)
                {
                    if (text[i] < 0x20 || text[i] >= 0xc0)
                    {
                        e.Cancel = true;
                        te.ErrorText = Resources.InvalidCaracters;
                        te.CausesValidation = false;
                        te.Select(i, 1);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Blank unit fields are handled by CheckUnitEmpty and skip the character check; non-blank
        /// text goes to IsoLatinValidating.
        /// </summary>
        protected void IsoUnitValidating(object sender, CancelEventArgs e)
        {
            TextEdit te = sender as TextEdit;

            if (te != null && !CheckUnitEmpty(te))
            {
                IsoLatinValidating(sender, e);
            }
        }

        /// <summary>
        /// Discards the parsed value; ValidateFloat handles null and blank boxes itself.
        /// </summary>
        protected void FloatValidating(object sender, CancelEventArgs e)
        {
            TextEdit te = sender as TextEdit;

            double value;

            ValidateFloat(te, e, out value);
        }

        /// <summary>
        /// Blank unit fields skip parsing, so an empty unit field never gets the invalid-character
        /// error.
        /// </summary>
        protected void FloatUnitValidating(object sender, CancelEventArgs e)
        {
            TextEdit te = sender as TextEdit;

            if (te != null && !CheckUnitEmpty(te))
            {
                double value;

                ValidateFloat(te, e, out value);
            }
        }

        /// <summary>
        /// Returns true only when the controller parses the text; blank or null boxes return false
        /// with value 0. On a parse failure, an edit with both value and highlight bindings whose
        /// double property is not yet Changed is marked Changed, so the page counts as modified and
        /// the tab header updates.
        /// </summary>
        protected virtual bool ValidateFloat(TextEdit te, CancelEventArgs e, out double value)
        {
            value = 0;

            if (te != null && !CheckEmpty(te))
            {
                if (owner.controller.GetEditFloatValue(te, out value) == false)
                {
                    e.Cancel = true;
                    te.ErrorText = Resources.InvalidCaracters;

                    if (te.DataBindings.Count > 1)
                    {
                        DeviceProperty<double?> property = te.DataBindings[0].DataSource as DeviceProperty<double?>;

                        if (property != null && !property.Changed)
                        {
                            // The typed text is captured before Changed is set and written back
                            // afterwards, so the box keeps showing the rejected entry.
                            string value2 = te.Text;
                            property.Changed = true;
                            te.Text = value2;
                        }
                    }
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Each keystroke goes through the virtual UpdateValidation, which by default asks the
        /// controller to re-check the box.
        /// </summary>
        protected void EditTextChanged(object sender, EventArgs e)
        {
            TextEdit te = sender as TextEdit;

            this.UpdateValidation(te);
        }

        protected virtual void UpdateValidation(TextEdit te)
        {
            owner.controller.UpdateValidation(te);
        }

        /// <summary>
        /// Any parse failure (empty, non-digit, negative, or too big for uint) cancels and sets the
        /// invalid-character error. Text that parses but exceeds maxValue gets the range message,
        /// without cancelling. Example: maxValue 255 and "300" gets the range text; "-1" fails to
        /// parse. Either error text makes IsValid block Apply.
        /// </summary>
        protected void ValidateUint(TextEdit te, string valueName, uint maxValue, CancelEventArgs e)
        {
            try
            {
                uint datapoint = UInt32.Parse(te.Text);
                if( datapoint > maxValue)
                    {
                        te.ErrorText = String.Format(Resources.ErrMessage1, te.Text, "", valueName, 0, maxValue);
                        te.CausesValidation = false;
                    }
            }
            catch (Exception)
            {
                e.Cancel = true;
                te.ErrorText = Resources.InvalidCaracters;
                te.CausesValidation = false;

                if (te.DataBindings.Count > 1)
                {
                    DeviceProperty<int?> property = te.DataBindings[0].DataSource as DeviceProperty<int?>;

                    if (property != null && !property.Changed)
                    {
                        string value2 = te.Text;
                        property.Changed = true;
                        te.Text = value2;
                    }
                }
            }
        }

        /// <summary>
        /// Virtual hook; by default it only updates the Apply button.
        /// </summary>
        protected virtual void OnAppStateChanged(int newState)
        {
            SetStateButtons(applyButton, newState);
        }

        /// <summary>
        /// Goes back to SAVE_CANCEL only from SAVE_CANCEL_MODIFIED and only when the device reports
        /// no pending changes.
        /// </summary>
        protected void UpdateAppState()
        {
            // Check if we are in SAVE_CANCEL_MODIFIED state
            if (SystemState.Instance.AppState.GetCurrentState() == ApplicationState.SAVE_CANCEL_MODIFIED
                && Device3051SMV.Instance.Changed == false) // Check if device is not modified
            {
                SystemState.Instance.AppState.SetState(ApplicationState.SAVE_CANCEL); // Back to SAVE_CANCEL
            }
        }
        #endregion

        /// <summary>
        /// Online with a device service, any edit box with error text stops the apply with a
        /// dialog. When no loop-warning variable changed, a yes/no prompt must be answered Yes;
        /// when one did, this prompt is skipped because OnApply shows the loop warning instead, so
        /// the user sees one question. Offline, OnApply runs with no checks.
        /// </summary>
        internal void BasePageCtrl_OnApplyBtn(object sender, EventArgs args)
        {
            if (SystemState.Instance.DeviceSvc != null && Device3051SMV.Instance.IsOnline)
            {
                if (!IsValid())
                {
                    FormValidationFails dlg = new FormValidationFails();
                    dlg.ShowDialog();
                    return;
                }

                if (!this.LoopWarningVariablesModified &&
                    MessageBox.Show(this, Resources.ApplyPrompt, Resources.ProgramName,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    return;
                }
            }

            OnApply();
        }

        /// <summary>
        /// Cancel discards all pending edits through OnReset.
        /// </summary>
        internal void BasePageCtrl_OnCancelBtn(object sender, EventArgs args)
        {
            OnReset();
        }

        #region Public Methods

        /// <summary>
        /// False as soon as any tracked property has a null value; an empty list is valid.
        /// </summary>
        public bool ValidateForm()
        {
            foreach (IDeviceProperty property in this.propertyListRW)
            {
                if (property.ValueAsObject == null)
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Must be called after the page has filled propertyListRW; each call adds another
        /// subscription per property, so calling it twice runs UpdateModified twice per change.
        /// </summary>
        public virtual void SetupHandlers()
        {
            this.pageStatusChanged = PageStatusChanged;
            foreach (IDeviceProperty property in this.propertyListRW)
            {
                property.PropertyChanged += OnPropertyChanged;
            }
        }

        /// <summary>
        /// The progress total is 2n+1: one step now plus one per modified property in each pass of
        /// ApplyPropertyList. Example: three modified properties give seven steps. The writes run
        /// under DeviceCommLock, so other code that takes the same lock cannot talk to the device
        /// meanwhile. The cursor is restored afterwards and the write result returned.
        /// </summary>
        public virtual bool OnApply()
        {
            // When loop-affecting values changed, only a Yes in the loop warning dialog lets the
            // apply go on.
            if (this.LoopWarningVariablesModified && new LoopWarningDialog().ShowDialog(this) != DialogResult.Yes)
            {
                return false;
            }

            if (this.progressForm != null)
            {
                this.progressForm.Dispose();
            }

            this.progressForm = new ProgressForm(2*this.ModifiedProperties.Count + 1);
            this.progressForm.Show();
            this.progressForm.Increment();

            // Repaints the owner before the blocking writes, since the UI thread stays busy until
            // they finish.
            owner.Refresh();
            Cursor oldCur = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            bool result = true;

            lock (Device3051SMV.Instance.DeviceCommLock)
            {
                result = ApplyProperties();
            }

            this.Cursor = oldCur;
            this.progressForm.Dispose();
            

            return result;
        }

        /// <summary>
        /// Any text edit that the controller finds carrying an error text makes the page invalid.
        /// </summary>
        internal bool IsValid()
        {
            List<TextEdit> toBeValidatedControls = owner.controller.FindTextEditControls(Controls);

            foreach (TextEdit t in toBeValidatedControls)
            {
                if (string.IsNullOrEmpty(t.ErrorText) == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Cancels every tracked property, then clears error texts. Boxes rejected for invalid
        /// characters are also restored from their binding, or from OldEditValue or an empty string
        /// when unbound; other errors are just cleared.
        /// </summary>
        public virtual void OnReset()
        {
            foreach (IDeviceProperty p in propertyListRW)
            {
                p.Cancel();
            }

            List<TextEdit> toBeValidatedControls = owner.controller.FindTextEditControls(Controls);

            foreach (TextEdit t in toBeValidatedControls)
            {
                if (t.ErrorText.Equals(Resources.InvalidCaracters))
                {
                    t.ErrorText = string.Empty;
                    if (t.DataBindings.Count > 0)
                    {
                        t.DataBindings[0].ReadValue();
                    }
                    else
                    {
                        t.EditValue = t.OldEditValue ?? string.Empty;
                    }
                }
                else if (!string.IsNullOrEmpty(t.ErrorText))
                {
                    t.ErrorText = string.Empty;
                }
            }
        }

        /// <summary>
        /// The display format comes from the variable; read-only boxes also edit with it, while
        /// editable boxes use "G8". Example: 123.456789 edits as 123.45679.
        /// </summary>
        public void ChangeEditboxFormat(TextEdit textEditCtrl, Nullable<DeviceVariableCode> variable)
        {
            string format = DeviceGuiHelpers.GetDeviceVariableFormat(variable);
            textEditCtrl.Properties.DisplayFormat.FormatString = format;

            if (textEditCtrl.Properties.ReadOnly)
            {
                textEditCtrl.Properties.EditFormat.FormatString = format;
            }
            else
            {
                textEditCtrl.Properties.EditFormat.FormatString = "G8";
            }
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Its image is set by OnPageStatusChanged from the current page status.
        /// </summary>
        protected PictureEdit statusPicture;
        /// <summary>
        /// Enabled by SetStateButtons and UpdateModified; SetEnableAllControls skips buttons by
        /// AccessibleName, not by field.
        /// </summary>
        private SimpleButton applyButton;
        private SimpleButton cancelBtn;
        protected SimpleButton helpBtn;
        /// <summary>
        /// Header font, colors, height and texts are the defaults drawn by BasePageCtrl_Paint until
        /// a page sets the matching properties.
        /// </summary>
        private Font headerFont = new Font("Tahoma",8.25f, FontStyle.Bold);
        private Color headerForeColor = Color.FromArgb(43, 48, 69);
        private Color headerBackColor = Color.FromArgb(209, 209, 209);
        private int headerHeight = 25;
        private String headerTextLeft = "Left label";
        private String headerTextRight = "Right label";
        private Bitmap headerIcon = Resources.lcd48;

        private int headerOffset =5;
        protected ToolTipController toolTipController;
        /// <summary>
        /// The reference never changes but its contents do; this list drives Modified,
        /// highlighting, apply, reset and ValidateForm, and a property missing from it is never
        /// written by Apply.
        /// </summary>
        protected readonly List<IDeviceProperty> propertyListRW = new List<IDeviceProperty>();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components container is disposed here, and only on the disposing
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasePageCtrl));
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.statusPicture = new DevExpress.XtraEditors.PictureEdit();
            this.applyButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelBtn = new DevExpress.XtraEditors.SimpleButton();
            this.helpBtn = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.statusPicture.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTipController
            // 
            this.toolTipController.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.ToolTipControllerBeforeShow);
            // 
            // statusPicture
            // 
            this.statusPicture.EditValue = global::Velledex.EA.WinUIForms.Properties.Resources.SMV_MF_Offline;
            resources.ApplyResources(this.statusPicture, "statusPicture");
            this.statusPicture.Name = "statusPicture";
            this.statusPicture.Properties.AccessibleName = resources.GetString("statusPicture.Properties.AccessibleName");
            this.statusPicture.Properties.AllowFocused = false;
            this.statusPicture.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("statusPicture.Properties.Appearance.BackColor")));
            this.statusPicture.Properties.Appearance.Options.UseBackColor = true;
            this.statusPicture.Properties.ShowMenu = false;
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            this.applyButton.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("applyButton.Appearance.BackColor")));
            this.applyButton.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("applyButton.Appearance.ForeColor")));
            this.applyButton.Appearance.Options.UseBackColor = true;
            this.applyButton.Appearance.Options.UseForeColor = true;
            this.applyButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.applyButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this.applyButton.Name = "applyButton";
            this.applyButton.Click += new System.EventHandler(BasePageCtrl_OnApplyBtn);
            // 
            // cancelBtn
            // 
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cancelBtn.Appearance.BackColor")));
            this.cancelBtn.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("cancelBtn.Appearance.ForeColor")));
            this.cancelBtn.Appearance.Options.UseBackColor = true;
            this.cancelBtn.Appearance.Options.UseForeColor = true;
            this.cancelBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.cancelBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Click += new System.EventHandler(BasePageCtrl_OnCancelBtn);
            // 
            // helpBtn
            // 
            resources.ApplyResources(this.helpBtn, "helpBtn");
            this.helpBtn.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("helpBtn.Appearance.BackColor")));
            this.helpBtn.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("helpBtn.Appearance.ForeColor")));
            this.helpBtn.Appearance.Options.UseBackColor = true;
            this.helpBtn.Appearance.Options.UseForeColor = true;
            this.helpBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.helpBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.helpBtn.Name = "helpBtn";
            // 
            // BasePageCtrl
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("BasePageCtrl.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.helpBtn);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.statusPicture);
            this.DoubleBuffered = true;
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "BasePageCtrl";
            this.VisibleChanged += new System.EventHandler(this.BasePageCtrl_VisibleChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.BasePageCtrl_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.statusPicture.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
