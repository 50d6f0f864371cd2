/*
 * Builds and runs the main window, which has a navigation pane of subgroup links, a main menu and
 * a tab control with one page control per screen. Tab pages, menu leaf items, nav links and the
 * subgroup table all identify a screen by a shared string tag such as "Configure / Setup - Device
 * - LCD". The constructor sets up state, managers and flow pages, lays out the controls, then
 * builds the subgroup table that ActivateScreen and the nav bar handlers read. A user move starts
 * at a nav link, a menu item or a tab click. It reaches ActivateScreen or the tab-changing
 * handlers, which consult the controller, FlowPagesManager and flowNavigation before the selection
 * changes. Device callbacks wired in SetupHandlers copy status bits, variable readings and analog
 * output values into the device singleton, and property changes on that singleton refresh the
 * status bar.
 */
namespace Velledex.EA.WinUIForms
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraBars;
    using DevExpress.XtraNavBar;
    using DevExpress.XtraTab;
    using Velledex.EA.Entities;
    using Velledex.EA.WinUIForms.DevicePages;
    using System.Collections.Generic;
    using Velledex.EA.WinUIForms.FlowPages;

    public class MainFrame : Form
    {
        #region Construtors

        /// <summary>
        /// Initializes a new instance of the <see cref="MainFrame"/> class.
        /// </summary>
        public MainFrame()
        {
            // In SnapOn modes no splash is shown. The splash runs on a background thread so it
            // cannot keep the process alive. The same check at the end of the constructor closes
            // it.
            System.Threading.Thread splashThread = null;
            if (SystemState.AppMode != ApplicationMode.SnapOnOffline && SystemState.AppMode != ApplicationMode.SnapOnOnline)
            {
                splashThread = new System.Threading.Thread(SplashScreen.SplashShow) { IsBackground = true };
                splashThread.Start();
                // WaitOne blocks the constructor until SplashScreen.OnScreen is signalled, so the
                // splash exists before SplashClose is called at the end of the constructor.
                SplashScreen.OnScreen.WaitOne();
            }
            // The application state must be set first. flowNavigation is built from the state's
            // Fluid and PrimaryElement, and UIPManager and the controller are given this form.
            this.State.SetInitalApplicationState(this);
            this.UIPManager = new UIPManager(this);
            this.controller = new MainFrameController(this);
            this.flowNavigation = new FlowNavigation(this.State.Fluid, this.State.PrimaryElement);
            // The flow page controls are created before InitializeComponent because it places them
            // into tab pages. The device pages are created inside InitializeComponent.
            this.unitsPageCtrl = new UnitsPageCtrl(this);
            fluidSelectionPageCtrl = new FluidSelectionPageCtrl(this);
            this.fluidCompositionPageCtrl = new FluidCompositionPageCtrl(this);
            this.customGasPageCtrl = new CustomGasPageCtrl(this);
            this.customLiquidTPageCtrl = new CustomLiquidTPageCtrl(this);
            // The three natural-gas input pages share one control type and differ only by the
            // NaturalGasInputDataType passed in. Their fields keep them apart when
            // InitializeComponent places each one in its own tab.
            this.agaGcm1PageCtrl = new Velledex.EA.WinUIForms.FlowPages.NaturalGasInputDataPageCtrl(this, NaturalGasInputDataType.AgaGcm1);
            this.agaGcm2PageCtrl = new Velledex.EA.WinUIForms.FlowPages.NaturalGasInputDataPageCtrl(this, NaturalGasInputDataType.AgaGcm2);
            this.isoPhysPropPageCtrl = new Velledex.EA.WinUIForms.FlowPages.NaturalGasInputDataPageCtrl(this, NaturalGasInputDataType.IsoPhysProp);
            this.fluidPropsPageCtrl = new FluidPropsPageCtrl(this);
            this.satSteamTrackPageCtrl = new SatSteamTrackPageCtrl(this);
            this.primaryElementPageCtrl = new PrimaryElementPageCtrl(this);
            this.saveSendPageCtrl = new Velledex.EA.WinUIForms.FlowPages.SaveSendPageCtrl(this);

            this.InitializeComponent();
            // CreateSubgroups must run before anything calls ActivateScreen, GoPage or the nav bar
            // handlers, because all of them read subgroups.
            this.CreateSubgroups();

            // SetupHandlers attaches handlers to deviceConfigTabs and to UIPManager's nav events,
            // and it calls SetupHandlers on each device page. Both the tab control and those pages
            // must already exist when this runs.
            this.SetupHandlers(this.UIPManager);
            // FixGroupNames only changes tab captions, so it can run at any point after the tabs
            // exist. No tag-based lookup is affected.
            FixGroupNames();
            // InitializeComponent creates the Preferences and Fluid Selection tabs with
            // PageEnabled false. The NavEnabledChanged handler attached in SetupHandlers sets
            // PageEnabled on a tab from a control name, and these calls go through UIPManager.
            UIPManager.NavEnabledChange("unitsPageCtrl", true);
            UIPManager.NavEnabledChange("fluidSelectionPageCtrl", true);
            // Import XML is shown only in manufacturing or test mode.
            if (!SystemState.ManufacturingMode && !SystemState.TestMode)
            {
                // The loop checks every bar item by Name, so any item named ImportXMLFile is
                // hidden, whichever menu it sits in.
                foreach (BarItem item in this.barManager.Items)
                {
                    if (item.Name.Equals("ImportXMLFile"))
                    {
                        item.Visibility = BarItemVisibility.Never;
                    }
                }
            }
            // UpdateStatusBar reads Tag.OldValue, so the bar is refreshed when the old value
            // changes.
            Device3051SMV.Instance.Tag.PropertyChanged += (sender, args) =>
                {
                    if (args.PropertyName == DeviceProperty<string>.IdOldValue)
                    {
                        this.UpdateStatusBar();
                    }
                };
            // The polling address shown in the caption comes from CommPollingAddress.OldValue, so
            // a change of DeviceAddress also rebuilds the caption.
            Device3051SMV.Instance.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == Device3051SMV.IdDeviceAddress)
                {
                    UpdateStatusBar();
                }
            };
            if (SystemState.AppMode != ApplicationMode.SnapOnOffline && SystemState.AppMode != ApplicationMode.SnapOnOnline)
            {
                SplashScreen.SplashClose();
                // Mono's ShowDialog disables the open forms of every thread, and a disabled form ignores Close:
                // the splash thread must end before the first dialog.
                splashThread.Join();
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// The <see cref="BadParameter" />
        /// </summary>
        private bool badParameter;
        internal bool BadParameter
        {
            get { return this.badParameter; }
            set
            {
                // The setter acts only on a real change. When the flag turns on, every flow page
                // validates before the new value is stored, so the pages still see false during
                // validation. Every flow page must implement IFieldValidate, or the cast throws.
                if (value != this.BadParameter)
                {
                    if (value)
                    {
                        // Each page is validated while badParameter still holds false. A page that
                        // reads BadParameter during ValidateFields therefore sees the old value.
                        foreach (IFlowPage page in FlowPagesManager.Instance.AllFlowPages.Values)
                        {
                            ((IFieldValidate)page).ValidateFields();
                        }
                    }
                    this.badParameter = value;
                }
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Defines the State
        /// </summary>
        public SystemState State = SystemState.Instance;

        /// <summary>
        /// Defines the UIPManager
        /// </summary>
        public UIPManager UIPManager;

        /// <summary>
        /// flowNavigation tracks the flow state by tab tag. GoPage, PageIsEnabled and the tab
        /// handlers convert between its names and tags.
        /// </summary>
        private readonly FlowNavigation flowNavigation;
        /// <summary>
        /// One-shot flag. NavBarSelectedLinkChanged sets it after it has run its own
        /// unsaved-changes check. OnPageChanging, the SelectedPageChanged handler and
        /// GotoPreviousDevicePageLink each clear it.
        /// </summary>
        private bool hidePageChangingMessage;
        /// <summary>
        /// Set only by ActivateScreen and cleared in its finally block. NavBarSelectedLinkChanged
        /// is the only reader.
        /// </summary>
        private bool activatingScreen;

        // Flow pages
        internal UnitsPageCtrl unitsPageCtrl;
        internal FluidSelectionPageCtrl fluidSelectionPageCtrl;
        internal FluidCompositionPageCtrl fluidCompositionPageCtrl;
        internal CustomGasPageCtrl customGasPageCtrl;
        internal CustomLiquidTPageCtrl customLiquidTPageCtrl;
        internal Velledex.EA.WinUIForms.FlowPages.NaturalGasInputDataPageCtrl agaGcm1PageCtrl;
        internal Velledex.EA.WinUIForms.FlowPages.NaturalGasInputDataPageCtrl agaGcm2PageCtrl;
        internal Velledex.EA.WinUIForms.FlowPages.NaturalGasInputDataPageCtrl isoPhysPropPageCtrl;
        internal FluidPropsPageCtrl fluidPropsPageCtrl;
        internal SatSteamTrackPageCtrl satSteamTrackPageCtrl;
        internal PrimaryElementPageCtrl primaryElementPageCtrl;
        internal Velledex.EA.WinUIForms.FlowPages.SaveSendPageCtrl saveSendPageCtrl;

        // Device pages
        internal DevicePages.BasicSetupPageCtrl basicSetupPageCtrl;
        internal DevicePages.IdentificationPageCtrl identificationPageCtrl;
        internal DevicePages.AlarmSatLevelsPageCtrl alarmSatLevelsPageCtrl;
        internal DevicePages.VariableMappingPageCtrl variableMappingPageCtrl;
        internal DevicePages.LcdPageCtrl lcdPageCtrl;
        internal DevicePages.CommSetupPageCtrl commSetupPageCtrl;
        internal DevicePages.MaterialsConstructionPageCtrl materialsConstructionPageCtrl;
        internal DevicePages.FlowPageCtrl flowPageCtrl;
        internal DevicePages.EnergyPageCtrl energyPageCtrl;
        internal DevicePages.TotalizerPageCtrl totalizerPageCtrl;
        internal DevicePages.DifferentialPressurePageCtrl differentialPressurePageCtrl;
        internal DevicePages.StaticPressurePageCtrl staticPressurePageCtrl;
        internal DevicePages.ProcessTemperaturePageCtrl processTemperaturePageCtrl;
        internal DevicePages.FixedTemperaturePageCtrl fixedTemperaturePageCtrl;
        internal DevicePages.ModuleTemperaturePageCtrl moduleTemperaturePageCtrl;
        internal DevicePages.AnalogOutputPageCtrl analogOutputPageCtrl;
        internal DevicePages.DifferentialPressureCalibrationPageCtrl differentialPressureCalibrationPageCtrl;
        internal DevicePages.StaticPressureCalibrationPageCtrl staticPressureCalibrationPageCtrl;
        internal DevicePages.TemperatureCalibrationPageCtrl temperatureCalibrationPageCtrl;
        internal DevicePages.AnalogCalibrationPageCtrl analogCalibrationPageCtrl;
        internal DevicePages.StatusFailedPageCtrl statusFailedPageCtrl;
        internal DevicePages.StatusMaintenancePageCtrl statusMaintenancePageCtrl;
        internal DevicePages.StatusAdvisoryPageCtrl statusAdvisoryPageCtrl;
        internal DevicePages.TransmitterFunctionalTestPageCtrl transmitterFunctionalTestPageCtrl;
        internal DevicePages.PrimaryVariablePageCtrl primaryVariablePageCtrl;
        internal DevicePages.SecondVariablePageCtrl secondVariablePageCtrl;
        internal DevicePages.ThirdVariablePageCtrl thirdVariablePageCtrl;
        internal DevicePages.FourthVariablePageCtrl fourthVariablePageCtrl;
        internal DevicePages.AllVariablesPageCtrl allVariablesPageCtrl;
        /// <summary>
        /// A second IdentificationPageCtrl instance, used for the Process Variables subgroup. The
        /// Device subgroup's instance has DeviceIdentification set true in InitializeComponent, and
        /// this one is left at its default.
        /// </summary>
        internal DevicePages.IdentificationPageCtrl identificationPageCtrl2;

        // Delegates
        internal ErrorDialog.OnConnectError ReadError;
        /// <summary>
        /// SetupHandlers fills these delegate fields with the form's private handlers. They are
        /// internal, so code outside the form can reach those handlers through them.
        /// </summary>
        internal Entities.OnDeviceStatusChanged DeviceStatusChanged;
        internal Entities.OnVariableStatusUpdates VariableStatusUpdate;
        internal Entities.OnIntermediateValuesUpdate IntermadiateValuesUpdate;
        internal Entities.OnAnalogOutputUpdate AOUpdate;

        #endregion

        #region Methods


        /// <summary>
        /// Jumps to the Save/Send screen when saveSend is true. Otherwise it goes to Preferences,
        /// or to Fluid Selection when SkipUnitsScreen is set. In SnapOn modes it then hides the
        /// device-related nav links, groups and menu items. In SnapOnOffline it also disables
        /// Report, Save and SaveAs and sets the application state.
        /// </summary>
        public void ToFirstScreen(bool saveSend)
        {
            // AvoidValidatePages suppresses flow-page validation during this programmatic jump.
            FlowPagesManager.Instance.AvoidValidatePages = true;
            if (saveSend)
            {
                // subgroups[5] is Save/Send. In Configure Flow, Screens[0] is Preferences and
                // Screens[1] is Fluid Selection, following the order in CreateSubgroups.
                this.ActivateScreen(this.subgroups[5].Screens[0]);
            }
            else
            {
                // The setting is read by string key and unboxed to bool. A missing key or a
                // non-bool value throws here rather than falling back to a default.
                if ((bool)Properties.Settings.Default["SkipUnitsScreen"])
                {
                    this.ActivateScreen(this.subgroups[0].Screens[1]);
                }
                else
                {

                    this.ActivateScreen(this.subgroups[0].Screens[0]);
                }
            }
            // Cleared again so that later page changes, made by the user, go through flow-page
            // validation.
            FlowPagesManager.Instance.AvoidValidatePages = false;
            if (SystemState.AppMode == ApplicationMode.SnapOnOnline || SystemState.AppMode == ApplicationMode.SnapOnOffline)
            {
                // navBar.Items 1–4 are Basic Setup, Device, Variables and Calibration. Groups 1
                // and 2 are Device Diagnostics and Process Variables. Items[0] only reaches the
                // bar manager; the menu items themselves are found by Name.
                this.navBar.Items[1].Visible = false;
                this.navBar.Items[2].Visible = false;
                this.navBar.Items[3].Visible = false;
                this.navBar.Items[4].Visible = false;
                this.navBar.Groups[1].Visible = false;
                this.navBar.Groups[2].Visible = false;
                this.mainMenuBar.Manager.Items[0].Manager.Items["Connect"].Visibility = BarItemVisibility.Never;
                this.mainMenuBar.Manager.Items[0].Manager.Items["ImportXMLFile"].Visibility = BarItemVisibility.Never;
                this.mainMenuBar.Manager.Items[0].Manager.Items["SendTo"].Visibility = BarItemVisibility.Never;
                if (SystemState.AppMode == ApplicationMode.SnapOnOffline)
                {
                    this.mainMenuBar.Manager.Items[0].Manager.Items["Send"].Visibility = BarItemVisibility.Never;
                    // Items[1] is used here, but it leads to the same barManager, so TestCalc is
                    // found by Name like the other items.
                    this.mainMenuBar.Manager.Items[1].Manager.Items["TestCalc"].Visibility = BarItemVisibility.Never;
                    // Report, Save and SaveAs stay in the menu but greyed out. Send and TestCalc
                    // above are removed from view entirely.
                    this.mainMenuBar.Manager.Items[0].Manager.Items["Report"].Enabled = false;
                    this.mainMenuBar.Manager.Items[0].Manager.Items["Save"].Enabled = false;
                    this.mainMenuBar.Manager.Items[0].Manager.Items["SaveAs"].Enabled = false;
                    // The state change follows the menu changes, so the menus are already set up
                    // for offline use when the new state takes effect.
                    this.State.AppState.SetState(SystemState.State.SnapOnOffline);
                }
            }
        }

        /// <summary>
        /// The UpdateStatusBar
        /// </summary>
        public void UpdateStatusBar()
        {
            // While offline the caption is left as it is. For example, polling address 3 and tag
            // FT101 give the device type text followed by " @3 FT101".
            if (Device3051SMV.Instance.IsOnline)
            {
                // TagName is refreshed from Tag.OldValue before the caption is built, because the
                // caption reads TagName and not the tag property itself.
                Device3051SMV.Instance.TagName = Device3051SMV.Instance.Tag.OldValue;
                this.DeviceName = Properties.Resources.DeviceTypeCodeSmv3051FlowDevice + " @" + Device3051SMV.Instance.CommPollingAddress.OldValue + " " + ((Device3051SMV.Instance.TagName));
            }
        }

        /// <summary>
        /// The UpdateWindowTitle
        /// </summary>
        /// <param name="title">The title<see cref="string"/></param>
        public void UpdateWindowTitle(string title)
        {
            if (!SystemState.testMode)
            {
                // The text is rebuilt from the program name each time. This drops any earlier
                // title and any " *" marker added by UpdateWindowTitleWithChange.
                this.Text = "Pelvato Engineering Assistant";
                // A null title leaves just the program name. In test mode the title is not
                // touched.
                if (title != null)
                {
                    this.Text += " - " + title;
                }
            }
        }

        /// <summary>
        /// The UpdateWindowTitleWithChange
        /// </summary>
        public void UpdateWindowTitleWithChange()
        {
            if (!SystemState.testMode)
            {
                // No marker is added while the title holds only the program name, and the Contains
                // check keeps a second " *" from being added.
                if (this.Text.Equals("Pelvato Engineering Assistant"))
                {
                    return;
                }
                // Example: "… - file.xml" becomes "… - file.xml *" on the first change, and it
                // stays the same on later changes until UpdateWindowTitle rebuilds the text.
                if (!this.Text.Contains(" *"))
                {
                    this.Text += " *";
                }
            }
        }

        /// <summary>
        /// The FindSubgroupByScreenTag
        /// </summary>
        /// <param name="screenTag">The screenTag<see cref="string"/></param>
        /// <returns>The <see cref="GuiSubgroup"/></returns>
        private GuiSubgroup FindSubgroupByScreenTag(string screenTag)
        {
            foreach (GuiSubgroup sg in this.subgroups)
            {
                // Returns the first subgroup listing the tag, or null. ActivateScreen throws on
                // null.
                if (sg.Screens.IndexOf(screenTag) >= 0)
                {
                    return sg;
                }
            }
            return null;
        }

        /// <summary>
        /// The Dispose
        /// </summary>
        /// <param name="disposing">The disposing<see cref="bool"/></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is the container passed to barManager and barAndDockingController1
                // when they are created. Disposing the container disposes both of them.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Internal fields and methods

        // Fields used for navigation
        internal MainFrameController controller;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The FindNextPage
        /// </summary>
        /// <param name="enabledOnly">The enabledOnly<see cref="bool"/></param>
        /// <returns>The <see cref="string"/></returns>
        public string FindNextPage(bool enabledOnly)
        {
            return "";
        }

        [Obsolete("Do not use", true)]
        public string FindPrevPage(bool enabledOnly)
        {
            return "";
        }

        /// <summary>
        /// The GoBackPage
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        public bool GoBackPage()
        {
            return this.GoPage(FlowDirection.back);
        }

        /// <summary>
        /// The GoNextPage
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        public bool GoNextPage()
        {
            // Both GoNextPage and GoBackPage return whether the selection moved. False covers
            // three cases: no transition in that direction, a change cancelled by a listener, or
            // no tab carrying the new state's tag.
            return this.GoPage(FlowDirection.next);
        }

        /// <summary>
        /// The GoPage
        /// </summary>
        /// <param name="direction">The direction<see cref="FlowDirection"/></param>
        /// <returns>The <see cref="bool"/></returns>
        private bool GoPage(FlowDirection direction)
        {
            // DoTransition has already moved flowNavigation, so a cancelled page change restores
            // the original state. A null state means no transition exists in that direction.
            FlowNavigation.State originalState = this.flowNavigation.GetCurrentState();
            FlowNavigation.State state = this.flowNavigation.DoTransition(direction);
            if (state == null)
            {
                return false;
            }

            // FirePageChanging is asked with the flow state name before any tab is touched. A
            // cancel here leaves the tab control unchanged.
            if (this.UIPManager.FirePageChanging(state.Name).Cancel)
            {
                this.flowNavigation.SetStateByTag(originalState.Tag);
                return false;
            }

            // Save/Send is opened through ActivateScreen rather than the tab loop. This applies
            // the Save/Send subgroup's page visibility and nav bar selection as well.
            if (state.Name == "saveSend")
            {
                this.ActivateScreen(this.subgroups[5].Screens[0]);
                return true;
            }

            foreach (DevExpress.XtraTab.XtraTabPage page in this.deviceConfigTabs.TabPages)
            {
                // A matching tab is made both visible and enabled. Its page control name is the
                // state name plus "PageCtrl".
                if ((string)page.Tag == state.Tag)
                {
                    // The chained assignment sets both flags to true, so a tab that
                    // InitializeComponent created hidden or disabled becomes usable before it is
                    // selected.
                    page.PageVisible = page.PageEnabled = true;
                    this.deviceConfigTabs.SelectedTabPage = page;
                    this.UIPManager.PageChange(state.Name + "PageCtrl");
                    return true;
                }
            }

            // Reached when no tab's Tag equals the new state's tag.
            return false;
        }

        /// <summary>
        /// return true if page shold be shown
        /// </summary>
        /// <param name="pageName"></param>
        /// <returns></returns>
        public bool PageIsEnabled(string pageName)
        {
            var result = false;
            // Replace removes every "PageCtrl" in the name. The result is false when the tag is
            // unknown or no tab carries it.
            var pageTag = this.flowNavigation.GetTagByName(pageName.Replace("PageCtrl", ""));
            if (this.deviceConfigTabs == null || this.deviceConfigTabs.TabPages == null || string.IsNullOrEmpty(pageTag))
            {
                return false;
            }
            foreach (DevExpress.XtraTab.XtraTabPage page in this.deviceConfigTabs.TabPages)
            {
                if ((string)page.Tag == pageTag)
                {
                    // Only PageEnabled is reported. A page can be enabled and still hidden, and
                    // this method still returns true for it.
                    result = page.PageEnabled;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Gets or sets the DeviceStatusIndicator
        /// </summary>
        public string DeviceStatusIndicator
        {
            get
            {
                return this.DevStatusIndicator.Caption;
            }

            set
            {
                this.DevStatusIndicator.Caption = value;
            }
        }

        /// <summary>
        /// Gets or sets the DeviceName
        /// </summary>
        public string DeviceName
        {
            get
            {
                return this.DeviceTag.Caption;
            }

            set
            {
                // UpdateStatusBar writes this caption. Until then it shows the "No Device" text
                // set in InitializeComponent.
                this.DeviceTag.Caption = value;
            }
        }

        #endregion

        #region Microsoft Visual Studio generated code

        /// <summary>
        /// Holds one tab per screen. Each tab's Tag is the screen tag that every lookup in this
        /// class compares against. InitializeComponent sets the tab's Name and AccessibleName and
        /// the page control's Name and AccessibleName together.
        /// </summary>
        internal DevExpress.XtraTab.XtraTabControl deviceConfigTabs;

        private DevExpress.XtraBars.BarStaticItem StatusBarLabel;
        /// <summary>
        /// The status bar item whose caption DeviceName reads and writes.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem DeviceTag;
        /// <summary>
        /// Backs DeviceStatusIndicator. It starts with the caption OFFLINE and a fixed width of 80.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem DevStatusIndicator;
        /// <summary>
        /// Owns every menu and status bar item. The visibility code in the constructor and in
        /// ToFirstScreen finds items in it by Name.
        /// </summary>
        public DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar statusBar;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        internal System.Windows.Forms.HelpProvider helpProvider;

        /// <summary>
        /// InitializeComponent adds nine items here in a fixed order. Six belong to the Configure /
        /// Setup group, two to Device Diagnostics and one to Process Variables. Each item's Tag
        /// equals a subgroup tag from CreateSubgroups.
        /// </summary>
        public DevExpress.XtraNavBar.NavBarControl navBar;

        /// <summary>
        /// Holds the File, Utilities and Help menus plus three screen menus. The top items of those
        /// three screen menus are created with Visibility Never.
        /// </summary>
        public DevExpress.XtraBars.Bar mainMenuBar;

        // Needed for CreateSubgroups()
        private List<GuiSubgroup> subgroups;

        /// <summary>
        /// The InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.statusBar = new DevExpress.XtraBars.Bar();
            this.navBar = new DevExpress.XtraNavBar.NavBarControl();
            this.mainMenuBar = new DevExpress.XtraBars.Bar();
            this.deviceConfigTabs = new DevExpress.XtraTab.XtraTabControl();
            this.StatusBarLabel = new DevExpress.XtraBars.BarStaticItem();
            this.DeviceTag = new DevExpress.XtraBars.BarStaticItem();
            this.DevStatusIndicator = new DevExpress.XtraBars.BarStaticItem();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceConfigTabs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.SuspendLayout();

            #region statusBar
            //
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.statusBar,
            this.mainMenuBar});
            this.barManager.Controller = this.barAndDockingController1;
            this.barManager.Form = this;
            this.barManager.MainMenu = this.mainMenuBar;
            this.barManager.MaxItemId = 2;
            this.barManager.StatusBar = this.statusBar;
            this.barManager.UseAltKeyForMenu = true;
            this.barManager.UseF10KeyForMenu = true;
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "EAHelp.chm";
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.barAndDockingController1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barAndDockingController1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // statusBar
            // 
            this.statusBar.BarName = "Status Bar";
            this.statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            this.statusBar.Text = "Status Bar";
            this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.StatusBarLabel),
            new DevExpress.XtraBars.LinkPersistInfo(this.DeviceTag),
            new DevExpress.XtraBars.LinkPersistInfo(this.DevStatusIndicator)});
            // 
            // StatusBarLabel
            // 
            this.StatusBarLabel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.StatusBarLabel.Caption = "Ready";
            this.StatusBarLabel.Id = 69;
            this.StatusBarLabel.Name = "statusBarLabel";
            this.StatusBarLabel.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.StatusBarLabel.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barManager.Items.Add(this.StatusBarLabel);
            // 
            // DeviceTag
            // 
            this.DeviceTag.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.DeviceTag.Caption = "No Device";
            this.DeviceTag.Id = 70;
            this.DeviceTag.Name = "DeviceTag";
            this.DeviceTag.TextAlignment = System.Drawing.StringAlignment.Center;
            this.DeviceTag.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barManager.Items.Add(this.DeviceTag);
            // 
            // DevStatusIndicator
            // 
            this.DevStatusIndicator.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.DevStatusIndicator.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.DevStatusIndicator.Caption = "OFFLINE";
            this.DevStatusIndicator.Id = 71;
            this.DevStatusIndicator.Name = "DeviceStatusIndicator";
            this.DevStatusIndicator.TextAlignment = System.Drawing.StringAlignment.Center;
            this.DevStatusIndicator.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.DevStatusIndicator.Width = 80;
            this.barManager.Items.Add(this.DevStatusIndicator);
            #endregion

            //
            // mainMenuBar
            //
            this.mainMenuBar.BarName = "Main Menu Bar";
            this.mainMenuBar.DockCol = 0;
            this.mainMenuBar.DockRow = 0;
            this.mainMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainMenuBar.Manager.ShowFullMenus = true;
            this.mainMenuBar.OptionsBar.AllowQuickCustomization = false;
            this.mainMenuBar.OptionsBar.DisableCustomization = true;
            this.mainMenuBar.OptionsBar.DrawDragBorder = false;
            this.mainMenuBar.OptionsBar.MultiLine = true;
            this.mainMenuBar.OptionsBar.UseWholeRow = true;
            this.mainMenuBar.Text = "Main Menu Bar";

            //
            // navBarControl
            //
            this.navBar.ActiveGroup = null;
            this.navBar.AllowSelectedLink = true;
            this.navBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.navBar.Location = new System.Drawing.Point(0, 24);
            this.navBar.Name = "navBar";
            this.navBar.Size = new System.Drawing.Size(200, 670);
            this.navBar.TabIndex = 4;
            this.navBar.Text = "navBar";
            this.navBar.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;

            // 
            // deviceConfigTabs
            // 
            this.deviceConfigTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceConfigTabs.Dock = System.Windows.Forms.DockStyle.Right;
            this.deviceConfigTabs.Location = new System.Drawing.Point(200, 24);
            this.deviceConfigTabs.LookAndFeel.Style = LookAndFeelStyle.Style3D;
            this.deviceConfigTabs.LookAndFeel.UseDefaultLookAndFeel = false;
            this.deviceConfigTabs.Name = "deviceConfigTabs";
            this.deviceConfigTabs.Size = new System.Drawing.Size(840, 670);
            this.deviceConfigTabs.TabIndex = 5;
            this.deviceConfigTabs.Text = "Device Configuration Tabs";
            this.deviceConfigTabs.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.OnTabChanged);
            this.deviceConfigTabs.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.OnPageChanging);

            // 
            // MainFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Size = new System.Drawing.Size(1024, 738);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Controls.Add(this.deviceConfigTabs);
            this.Controls.Add(this.navBar);
            this.Name = "MainFrame";
            this.MaximizeBox = false;
            this.Text = global::Velledex.EA.WinUIForms.Properties.Resources.FullProgramName;
            this.Icon = global::Velledex.EA.WinUIForms.Properties.Resources.smv;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            #region Build Tree View

            // 
            // configureSetupGroup
            // 
            DevExpress.XtraNavBar.NavBarGroup configureSetupGroup = new DevExpress.XtraNavBar.NavBarGroup();
            configureSetupGroup.Name = "g_ConfigureSetup";
            configureSetupGroup.Caption = "Configure / Setup";
            configureSetupGroup.Tag = "Configure / Setup";
            configureSetupGroup.Expanded = true;
            configureSetupGroup.SmallImage = global::Velledex.EA.WinUIForms.Properties.Resources.configure24;
            configureSetupGroup.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            // 
            // configureFlowLink
            // 
            DevExpress.XtraNavBar.NavBarItem configureFlowLink = new DevExpress.XtraNavBar.NavBarItem();
            configureFlowLink.Name = "sg_ConfigureFlow";
            configureFlowLink.Caption = "Configure Flow";
            configureFlowLink.Tag = "Configure / Setup - Configure Flow";
            configureFlowLink.SmallImage = global::Velledex.EA.WinUIForms.Properties.Resources.configure24;
            configureSetupGroup.ItemLinks.Add(configureFlowLink);
            navBar.Items.Add(configureFlowLink);
            // 
            // basicSetupLink
            // 
            DevExpress.XtraNavBar.NavBarItem basicSetupLink = new DevExpress.XtraNavBar.NavBarItem();
            basicSetupLink.Name = "sg_BasicSetup";
            basicSetupLink.Caption = "Basic Setup";
            basicSetupLink.Tag = "Configure / Setup - Basic Setup";
            basicSetupLink.SmallImage = global::Velledex.EA.WinUIForms.Properties.Resources.configure24;
            configureSetupGroup.ItemLinks.Add(basicSetupLink);
            navBar.Items.Add(basicSetupLink);
            // 
            // deviceLink
            // 
            DevExpress.XtraNavBar.NavBarItem deviceLink = new DevExpress.XtraNavBar.NavBarItem();
            deviceLink.Name = "sg_Device";
            deviceLink.Caption = "Device";
            deviceLink.Tag = "Configure / Setup - Device";
            deviceLink.SmallImage = global::Velledex.EA.WinUIForms.Properties.Resources.configure24;
            configureSetupGroup.ItemLinks.Add(deviceLink);
            navBar.Items.Add(deviceLink);
            // 
            // variablesLink
            // 
            DevExpress.XtraNavBar.NavBarItem variablesLink = new DevExpress.XtraNavBar.NavBarItem();
            variablesLink.Name = "sg_Variables";
            variablesLink.Caption = "Variables";
            variablesLink.Tag = "Configure / Setup - Variables";
            variablesLink.SmallImage = global::Velledex.EA.WinUIForms.Properties.Resources.configure24;
            configureSetupGroup.ItemLinks.Add(variablesLink);
            navBar.Items.Add(variablesLink);
            // 
            // calibrationLink
            // 
            DevExpress.XtraNavBar.NavBarItem calibrationLink = new DevExpress.XtraNavBar.NavBarItem();
            calibrationLink.Name = "sg_Calibration";
            calibrationLink.Caption = "Calibration";
            calibrationLink.Tag = "Configure / Setup - Calibration";
            calibrationLink.SmallImage = global::Velledex.EA.WinUIForms.Properties.Resources.configure24;
            configureSetupGroup.ItemLinks.Add(calibrationLink);
            navBar.Items.Add(calibrationLink);
            // 
            // saveSendLink
            // 
            DevExpress.XtraNavBar.NavBarItem saveSendLink = new DevExpress.XtraNavBar.NavBarItem();
            saveSendLink.Name = "sg_SaveSend";
            saveSendLink.Caption = "Save/Send";
            saveSendLink.Tag = "Configure / Setup - Save/Send";
            saveSendLink.SmallImage = global::Velledex.EA.WinUIForms.Properties.Resources.configure24;
            configureSetupGroup.ItemLinks.Add(saveSendLink);
            navBar.Items.Add(saveSendLink);
            this.navBar.Groups.Add(configureSetupGroup);

            // 
            // deviceDiagnosticsGroup
            // 
            DevExpress.XtraNavBar.NavBarGroup deviceDiagnosticsGroup = new DevExpress.XtraNavBar.NavBarGroup();
            deviceDiagnosticsGroup.Name = "g_DeviceDiagnostics";
            deviceDiagnosticsGroup.Caption = "Device Diagnostics";
            deviceDiagnosticsGroup.Tag = "Device Diagnostics";
            deviceDiagnosticsGroup.Expanded = true;
            deviceDiagnosticsGroup.SmallImage = global::Velledex.EA.WinUIForms.Properties.Resources.diagnostics24;
            deviceDiagnosticsGroup.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            // 
            // statusLink
            // 
            DevExpress.XtraNavBar.NavBarItem statusLink = new DevExpress.XtraNavBar.NavBarItem();
            statusLink.Name = "sg_Status";
            statusLink.Caption = "Status";
            statusLink.Tag = "Device Diagnostics - Status";
            statusLink.SmallImage = global::Velledex.EA.WinUIForms.Properties.Resources.diagnostics24;
            deviceDiagnosticsGroup.ItemLinks.Add(statusLink);
            navBar.Items.Add(statusLink);
            // 
            // transmitterFunctionalTestLink
            // 
            DevExpress.XtraNavBar.NavBarItem transmitterFunctionalTestLink = new DevExpress.XtraNavBar.NavBarItem();
            transmitterFunctionalTestLink.Name = "sg_TransmitterFunctionalTest";
            transmitterFunctionalTestLink.Caption = "Transmitter Functional Test";
            transmitterFunctionalTestLink.Tag = "Device Diagnostics - Transmitter Functional Test";
            transmitterFunctionalTestLink.SmallImage = global::Velledex.EA.WinUIForms.Properties.Resources.diagnostics24;
            deviceDiagnosticsGroup.ItemLinks.Add(transmitterFunctionalTestLink);
            navBar.Items.Add(transmitterFunctionalTestLink);
            this.navBar.Groups.Add(deviceDiagnosticsGroup);

            // 
            // processVariablesGroup
            // 
            DevExpress.XtraNavBar.NavBarGroup processVariablesGroup = new DevExpress.XtraNavBar.NavBarGroup();
            processVariablesGroup.Name = "g_ProcessVariables";
            processVariablesGroup.Caption = "Process Variables";
            processVariablesGroup.Tag = "Process Variables";
            processVariablesGroup.Expanded = true;
            processVariablesGroup.SmallImage = global::Velledex.EA.WinUIForms.Properties.Resources.processvar24;
            processVariablesGroup.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            // 
            // processVariablesLink
            // 
            DevExpress.XtraNavBar.NavBarItem processVariablesLink = new DevExpress.XtraNavBar.NavBarItem();
            processVariablesLink.Name = "sg_ProcessVariables";
            processVariablesLink.Caption = "Process Variables";
            processVariablesLink.Tag = "Process Variables - Process Variables";
            processVariablesLink.SmallImage = global::Velledex.EA.WinUIForms.Properties.Resources.processvar24;
            processVariablesGroup.ItemLinks.Add(processVariablesLink);
            navBar.Items.Add(processVariablesLink);
            this.navBar.Groups.Add(processVariablesGroup);

            //
            // navBar
            //
            this.navBar.ActiveGroupChanged += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.NavBarActiveGroupChanged);
            this.navBar.SelectedLinkChanged += new DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventHandler(this.NavBarSelectedLinkChanged);

            this.navBar.View = new DevExpress.XtraNavBar.ViewInfo.NavigationPaneViewInfoRegistrator();
            #endregion

            #region Build Main Menu Bar

            // 
            // fileMenu
            // 
            DevExpress.XtraBars.BarSubItem fileMenu = new DevExpress.XtraBars.BarSubItem();
            fileMenu.Caption = "&File";
            fileMenu.Name = "File";
            this.barManager.Items.Add(fileMenu);
            this.mainMenuBar.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(fileMenu));
            // 
            // newItem
            // 
            DevExpress.XtraBars.BarButtonItem newItem = new DevExpress.XtraBars.BarButtonItem();
            newItem.Caption = "&New";
            newItem.ItemClick += (sender, e) => this.controller.OnNew(true);
            newItem.Name = "New";
            this.barManager.Items.Add(newItem);
            fileMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(newItem));
            // 
            // openItem
            // 
            DevExpress.XtraBars.BarButtonItem openItem = new DevExpress.XtraBars.BarButtonItem();
            openItem.Caption = "&Open";
            openItem.ItemClick += (sender, e) => this.controller.OnOpen();
            openItem.Name = "Open";
            this.barManager.Items.Add(openItem);
            fileMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(openItem));
            // 
            // saveItem
            // 
            DevExpress.XtraBars.BarButtonItem saveItem = new DevExpress.XtraBars.BarButtonItem();
            saveItem.Caption = "&Save";
            saveItem.Name = "Save";
            saveItem.ItemClick += (sender, e) => this.controller.OnSave();
            this.barManager.Items.Add(saveItem);
            fileMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(saveItem));
            // 
            // saveAsItem
            // 
            DevExpress.XtraBars.BarButtonItem saveAsItem = new DevExpress.XtraBars.BarButtonItem();
            saveAsItem.Caption = "Save &As...";
            saveAsItem.Name = "SaveAs";
            saveAsItem.ItemClick += (sender, e) => this.controller.OnSaveAs();
            this.barManager.Items.Add(saveAsItem);
            fileMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(saveAsItem));
            // 
            // connectItem
            // 
            DevExpress.XtraBars.BarButtonItem connectItem = new DevExpress.XtraBars.BarButtonItem();
            connectItem.Caption = "Connec&t";
            connectItem.Name = "Connect";
            connectItem.ItemClick += (sender, e) => this.controller.OnConnect();
            this.barManager.Items.Add(connectItem);
            fileMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(connectItem));
            // 
            // xmlImportItem
            // 
            DevExpress.XtraBars.BarButtonItem xmlImportItem = new DevExpress.XtraBars.BarButtonItem();
            xmlImportItem.Caption = "&Import XML File";
            xmlImportItem.Name = "ImportXMLFile";
            xmlImportItem.ItemClick += (sender, e) => this.controller.XMLImport();
            this.barManager.Items.Add(xmlImportItem);
            fileMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(xmlImportItem));
            // 
            // sendtoItem
            // 
            DevExpress.XtraBars.BarButtonItem sendtoItem = new DevExpress.XtraBars.BarButtonItem();
            sendtoItem.Caption = "S&end To";
            sendtoItem.Name = "SendTo";
            sendtoItem.ItemClick += (sender, e) => this.controller.OnSendTo();
            this.barManager.Items.Add(sendtoItem);
            fileMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(sendtoItem));
            // 
            // sendItem
            // 
            DevExpress.XtraBars.BarButtonItem sendDevicePanelItem = new DevExpress.XtraBars.BarButtonItem();
            sendDevicePanelItem.Caption = "S&end";
            sendDevicePanelItem.Name = "Send";
            sendDevicePanelItem.ItemClick += (sender, e) => this.controller.OnSend();
            this.barManager.Items.Add(sendDevicePanelItem);
            fileMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(sendDevicePanelItem));
            // 
            // exitItem
            // 
            DevExpress.XtraBars.BarButtonItem exitItem = new DevExpress.XtraBars.BarButtonItem();
            exitItem.Caption = "E&xit";
            exitItem.Name = "Exit";
            exitItem.ItemClick += (sender, e) => this.Exit();
            this.barManager.Items.Add(exitItem);
            fileMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(exitItem));

            // 
            // utilitiesMenu
            // 
            DevExpress.XtraBars.BarSubItem utilitiesMenu = new DevExpress.XtraBars.BarSubItem();
            utilitiesMenu.Caption = "&Utilities";
            utilitiesMenu.Name = "Utilities";
            this.barManager.Items.Add(utilitiesMenu);
            this.mainMenuBar.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(utilitiesMenu));
            // 
            // reportItem
            // 
            DevExpress.XtraBars.BarButtonItem reportItem = new DevExpress.XtraBars.BarButtonItem();
            reportItem.Caption = "&Report";
            reportItem.Name = "Report";
            reportItem.ItemClick += (sender, e) => this.controller.Report();
            this.barManager.Items.Add(reportItem);
            utilitiesMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(reportItem));
            // 
            // testCalcItem
            // 
            DevExpress.XtraBars.BarButtonItem testCalcItem = new DevExpress.XtraBars.BarButtonItem();
            testCalcItem.Caption = "&Test Calc";
            testCalcItem.Name = "TestCalc";
            testCalcItem.ItemClick += (sender, e) => this.controller.TestCalculation();
            this.barManager.Items.Add(testCalcItem);
            utilitiesMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(testCalcItem));

            // 
            // helpMenu
            // 
            DevExpress.XtraBars.BarSubItem helpMenu = new DevExpress.XtraBars.BarSubItem();
            helpMenu.Caption = "&Help";
            helpMenu.Name = "Help";
            this.barManager.Items.Add(helpMenu);
            this.mainMenuBar.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(helpMenu));
            // 
            // helpItem
            // 
            DevExpress.XtraBars.BarButtonItem helpItem = new DevExpress.XtraBars.BarButtonItem();
            helpItem.Caption = "&E.A. Help";
            helpItem.Name = "EAHelp";
            helpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnHelpButtonClick);
            this.barManager.Items.Add(helpItem);
            helpMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(helpItem));
            // 
            // aboutItem
            // 
            DevExpress.XtraBars.BarButtonItem aboutItem = new DevExpress.XtraBars.BarButtonItem();
            aboutItem.Caption = "&About E.A.";
            aboutItem.Name = "AboutEA";
            aboutItem.ItemClick += (sender, e) => this.ShowAbout();
            this.barManager.Items.Add(aboutItem);
            helpMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(aboutItem));

            //////////////////////////////////////////////////////
            //  Configure/Setup Menu                            //
            //////////////////////////////////////////////////////

            DevExpress.XtraBars.BarSubItem configureSetupMenu = new DevExpress.XtraBars.BarSubItem();
            configureSetupMenu.Caption = "Configure / Setup";
            configureSetupMenu.Tag = "Configure / Setup";
            configureSetupMenu.Visibility = BarItemVisibility.Never;

            #region Configure Flow

            DevExpress.XtraBars.BarSubItem configureFlowMenu = new DevExpress.XtraBars.BarSubItem();
            configureFlowMenu.Caption = "Configure Flow";
            configureFlowMenu.Tag = "Configure / Setup - Configure Flow";
            configureFlowMenu.Glyph = global::Velledex.EA.WinUIForms.Properties.Resources.configure24;

            DevExpress.XtraBars.BarButtonItem preferencesPageItem = new DevExpress.XtraBars.BarButtonItem();
            preferencesPageItem.Caption = "Preferences";
            preferencesPageItem.Tag = "Configure / Setup - Configure Flow - Preferences";
            preferencesPageItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(preferencesPageItem);
            configureFlowMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(preferencesPageItem));

            DevExpress.XtraBars.BarButtonItem fluidSelectionPageItem = new DevExpress.XtraBars.BarButtonItem();
            fluidSelectionPageItem.Caption = "Fluid Selection";
            fluidSelectionPageItem.Tag = "Configure / Setup - Configure Flow - Fluid Selection";
            fluidSelectionPageItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(fluidSelectionPageItem);
            configureFlowMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(fluidSelectionPageItem));

            DevExpress.XtraBars.BarButtonItem fluidCompositionPageItem = new DevExpress.XtraBars.BarButtonItem();
            fluidCompositionPageItem.Caption = "Fluid Composition";
            fluidCompositionPageItem.Tag = "Configure / Setup - Configure Flow - Fluid Composition";
            fluidCompositionPageItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(fluidCompositionPageItem);
            configureFlowMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(fluidCompositionPageItem));

            DevExpress.XtraBars.BarButtonItem fluidCustomGasesPageItem = new DevExpress.XtraBars.BarButtonItem();
            fluidCustomGasesPageItem.Caption = "Custom Gas";
            fluidCustomGasesPageItem.Tag = "Configure / Setup - Configure Flow - Custom Gas";
            fluidCustomGasesPageItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(fluidCustomGasesPageItem);
            configureFlowMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(fluidCustomGasesPageItem));

            DevExpress.XtraBars.BarButtonItem fluidCustomLiquidTPageItem = new DevExpress.XtraBars.BarButtonItem();
            fluidCustomLiquidTPageItem.Caption = "Custom Liquid (T)";
            fluidCustomLiquidTPageItem.Tag = "Configure / Setup - Configure Flow - Custom Liquid (T)";
            fluidCustomLiquidTPageItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(fluidCustomLiquidTPageItem);
            configureFlowMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(fluidCustomLiquidTPageItem));

            DevExpress.XtraBars.BarButtonItem naturalGasAgaGcm1PageItem = new DevExpress.XtraBars.BarButtonItem();
            naturalGasAgaGcm1PageItem.Caption = "AGA GCM 1";
            naturalGasAgaGcm1PageItem.Tag = "Configure / Setup - Configure Flow - AGA GCM 1";
            naturalGasAgaGcm1PageItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(naturalGasAgaGcm1PageItem);
            configureFlowMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(naturalGasAgaGcm1PageItem));

            DevExpress.XtraBars.BarButtonItem naturalGasAgaGcm2PageItem = new DevExpress.XtraBars.BarButtonItem();
            naturalGasAgaGcm2PageItem.Caption = "AGA GCM 2";
            naturalGasAgaGcm2PageItem.Tag = "Configure / Setup - Configure Flow - AGA GCM 2";
            naturalGasAgaGcm2PageItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(naturalGasAgaGcm2PageItem);
            configureFlowMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(naturalGasAgaGcm2PageItem));

            DevExpress.XtraBars.BarButtonItem isoPhysPropPageItem = new DevExpress.XtraBars.BarButtonItem();
            isoPhysPropPageItem.Caption = "ISO Phys Prop";
            isoPhysPropPageItem.Tag = "Configure / Setup - Configure Flow - ISO Phys Prop";
            isoPhysPropPageItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(isoPhysPropPageItem);
            configureFlowMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(isoPhysPropPageItem));

            DevExpress.XtraBars.BarButtonItem fluidPropertiesPageItem = new DevExpress.XtraBars.BarButtonItem();
            fluidPropertiesPageItem.Caption = "Fluid Properties";
            fluidPropertiesPageItem.Tag = "Configure / Setup - Configure Flow - Fluid Properties";
            fluidPropertiesPageItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(fluidPropertiesPageItem);
            configureFlowMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(fluidPropertiesPageItem));

            DevExpress.XtraBars.BarButtonItem steamTableQualityPageItem = new DevExpress.XtraBars.BarButtonItem();
            steamTableQualityPageItem.Caption = "Saturated Steam Properties";
            steamTableQualityPageItem.Tag = "Configure / Setup - Configure Flow - Saturated Steam Properties";
            steamTableQualityPageItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(steamTableQualityPageItem);
            configureFlowMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(steamTableQualityPageItem));

            DevExpress.XtraBars.BarButtonItem primaryElementPageItem = new DevExpress.XtraBars.BarButtonItem();
            primaryElementPageItem.Caption = "Primary Element Selection";
            primaryElementPageItem.Tag = "Configure / Setup - Configure Flow - Primary Element Selection";
            primaryElementPageItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(primaryElementPageItem);
            configureFlowMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(primaryElementPageItem));

            DevExpress.XtraBars.BarButtonItem primaryElementCalPageItem = new DevExpress.XtraBars.BarButtonItem();
            primaryElementCalPageItem.Caption = "Primary Element Calibration";
            primaryElementCalPageItem.Tag = "Configure / Setup - Configure Flow - Primary Element Calibration";
            primaryElementCalPageItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(primaryElementCalPageItem);
            configureFlowMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(primaryElementCalPageItem));

            this.barManager.Items.Add(configureFlowMenu);
            configureSetupMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(configureFlowMenu));

            #endregion

            #region Basic Setup

            DevExpress.XtraBars.BarSubItem basicSetupMenu = new DevExpress.XtraBars.BarSubItem();
            basicSetupMenu.Caption = "Basic Setup";
            basicSetupMenu.Tag = "Configure / Setup - Basic Setup";
            basicSetupMenu.Glyph = global::Velledex.EA.WinUIForms.Properties.Resources.configure24;

            DevExpress.XtraBars.BarButtonItem basicSetupItem = new DevExpress.XtraBars.BarButtonItem();
            basicSetupItem.Caption = "Basic Setup";
            basicSetupItem.Tag = "Configure / Setup - Basic Setup - Basic Setup";
            basicSetupItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(basicSetupItem);
            basicSetupMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(basicSetupItem));

            this.barManager.Items.Add(basicSetupMenu);
            configureSetupMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(basicSetupMenu));

            #endregion

            #region Device

            DevExpress.XtraBars.BarSubItem deviceMenu = new DevExpress.XtraBars.BarSubItem();
            deviceMenu.Caption = "Device";
            deviceMenu.Tag = "Configure / Setup - Device";
            deviceMenu.Glyph = global::Velledex.EA.WinUIForms.Properties.Resources.configure24;

            DevExpress.XtraBars.BarButtonItem identificationDeviceItem = new DevExpress.XtraBars.BarButtonItem();
            identificationDeviceItem.Caption = "Identification";
            identificationDeviceItem.Tag = "Configure / Setup - Device - Identification";
            identificationDeviceItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(identificationDeviceItem);
            deviceMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(identificationDeviceItem));

            DevExpress.XtraBars.BarButtonItem alarmSatDeviceItem = new DevExpress.XtraBars.BarButtonItem();
            alarmSatDeviceItem.Caption = "Alarm/Sat Levels";
            alarmSatDeviceItem.Tag = "Configure / Setup - Device - Alarm/Sat Levels";
            alarmSatDeviceItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(alarmSatDeviceItem);
            deviceMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(alarmSatDeviceItem));

            DevExpress.XtraBars.BarButtonItem variableMappingDeviceItem = new DevExpress.XtraBars.BarButtonItem();
            variableMappingDeviceItem.Caption = "Variable Mapping";
            variableMappingDeviceItem.Tag = "Configure / Setup - Device - Variable Mapping";
            variableMappingDeviceItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(variableMappingDeviceItem);
            deviceMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(variableMappingDeviceItem));

            DevExpress.XtraBars.BarButtonItem lcdDeviceItem = new DevExpress.XtraBars.BarButtonItem();
            lcdDeviceItem.Caption = "LCD";
            lcdDeviceItem.Tag = "Configure / Setup - Device - LCD";
            lcdDeviceItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(lcdDeviceItem);
            deviceMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(lcdDeviceItem));

            DevExpress.XtraBars.BarButtonItem commSetupDeviceItem = new DevExpress.XtraBars.BarButtonItem();
            commSetupDeviceItem.Caption = "Comm Setup";
            commSetupDeviceItem.Tag = "Configure / Setup - Device - Comm Setup";
            commSetupDeviceItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(commSetupDeviceItem);
            deviceMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(commSetupDeviceItem));

            DevExpress.XtraBars.BarButtonItem materialsConstructionItem = new DevExpress.XtraBars.BarButtonItem();
            materialsConstructionItem.Caption = "Materials of Construction";
            materialsConstructionItem.Tag = "Configure / Setup - Device - Materials of Construction";
            materialsConstructionItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(materialsConstructionItem);
            deviceMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(materialsConstructionItem));

            this.barManager.Items.Add(deviceMenu);
            configureSetupMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(deviceMenu));

            #endregion

            #region Variables

            DevExpress.XtraBars.BarSubItem variablesMenu = new DevExpress.XtraBars.BarSubItem();
            variablesMenu.Caption = "Variables";
            variablesMenu.Tag = "Configure / Setup - Variables";
            variablesMenu.Glyph = global::Velledex.EA.WinUIForms.Properties.Resources.configure24;

            DevExpress.XtraBars.BarButtonItem flowVariablesItem = new DevExpress.XtraBars.BarButtonItem();
            flowVariablesItem.Caption = "Flow";
            flowVariablesItem.Tag = "Configure / Setup - Variables - Flow";
            flowVariablesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(flowVariablesItem);
            variablesMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(flowVariablesItem));

            DevExpress.XtraBars.BarButtonItem energyVariablesItem = new DevExpress.XtraBars.BarButtonItem();
            energyVariablesItem.Caption = "Energy";
            energyVariablesItem.Tag = "Configure / Setup - Variables - Energy";
            energyVariablesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(energyVariablesItem);
            variablesMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(energyVariablesItem));

            DevExpress.XtraBars.BarButtonItem totalizerVariablesItem = new DevExpress.XtraBars.BarButtonItem();
            totalizerVariablesItem.Caption = "Totalizer";
            totalizerVariablesItem.Tag = "Configure / Setup - Variables - Totalizer";
            totalizerVariablesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(totalizerVariablesItem);
            variablesMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(totalizerVariablesItem));

            DevExpress.XtraBars.BarButtonItem differentialPressureVariablesItem = new DevExpress.XtraBars.BarButtonItem();
            differentialPressureVariablesItem.Caption = "Differential Pressure";
            differentialPressureVariablesItem.Tag = "Configure / Setup - Variables - Differential Pressure";
            differentialPressureVariablesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(differentialPressureVariablesItem);
            variablesMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(differentialPressureVariablesItem));

            DevExpress.XtraBars.BarButtonItem staticPressureVariablesItem = new DevExpress.XtraBars.BarButtonItem();
            staticPressureVariablesItem.Caption = "Static Pressure";
            staticPressureVariablesItem.Tag = "Configure / Setup - Variables - Static Pressure";
            staticPressureVariablesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(staticPressureVariablesItem);
            variablesMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(staticPressureVariablesItem));

            DevExpress.XtraBars.BarButtonItem processTemperatureVariablesItem = new DevExpress.XtraBars.BarButtonItem();
            processTemperatureVariablesItem.Caption = "Process Temperature";
            processTemperatureVariablesItem.Tag = "Configure / Setup - Variables - Process Temperature";
            processTemperatureVariablesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(processTemperatureVariablesItem);
            variablesMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(processTemperatureVariablesItem));

            DevExpress.XtraBars.BarButtonItem fixedTemperatureVariablesItem = new DevExpress.XtraBars.BarButtonItem();
            fixedTemperatureVariablesItem.Caption = "Fixed Temperature";
            fixedTemperatureVariablesItem.Tag = "Configure / Setup - Variables - Fixed Temperature";
            fixedTemperatureVariablesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(fixedTemperatureVariablesItem);
            variablesMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(fixedTemperatureVariablesItem));

            DevExpress.XtraBars.BarButtonItem moduleTemperatureVariablesItem = new DevExpress.XtraBars.BarButtonItem();
            moduleTemperatureVariablesItem.Caption = "Module Temperature";
            moduleTemperatureVariablesItem.Tag = "Configure / Setup - Variables - Module Temperature";
            moduleTemperatureVariablesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(moduleTemperatureVariablesItem);
            variablesMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(moduleTemperatureVariablesItem));

            DevExpress.XtraBars.BarButtonItem analogOutputVariablesItem = new DevExpress.XtraBars.BarButtonItem();
            analogOutputVariablesItem.Caption = "Analog Output";
            analogOutputVariablesItem.Tag = "Configure / Setup - Variables - Analog Output";
            analogOutputVariablesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(analogOutputVariablesItem);
            variablesMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(analogOutputVariablesItem));

            this.barManager.Items.Add(variablesMenu);
            configureSetupMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(variablesMenu));

            #endregion

            #region Calibration

            DevExpress.XtraBars.BarSubItem calibrationMenu = new DevExpress.XtraBars.BarSubItem();
            calibrationMenu.Caption = "Calibration";
            calibrationMenu.Tag = "Configure / Setup - Calibration";
            calibrationMenu.Glyph = global::Velledex.EA.WinUIForms.Properties.Resources.configure24;

            DevExpress.XtraBars.BarButtonItem differentialPressureCalibrationItem = new DevExpress.XtraBars.BarButtonItem();
            differentialPressureCalibrationItem.Caption = "Differential Pressure Calibration";
            differentialPressureCalibrationItem.Tag = "Configure / Setup - Calibration - Differential Pressure Calibration";
            differentialPressureCalibrationItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(differentialPressureCalibrationItem);
            calibrationMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(differentialPressureCalibrationItem));

            DevExpress.XtraBars.BarButtonItem staticPressureCalibrationItem = new DevExpress.XtraBars.BarButtonItem();
            staticPressureCalibrationItem.Caption = "Static Pressure Calibration";
            staticPressureCalibrationItem.Tag = "Configure / Setup - Calibration - Static Pressure Calibration";
            staticPressureCalibrationItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(staticPressureCalibrationItem);
            calibrationMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(staticPressureCalibrationItem));

            DevExpress.XtraBars.BarButtonItem temperatureCalibrationItem = new DevExpress.XtraBars.BarButtonItem();
            temperatureCalibrationItem.Caption = "Temperature Calibration";
            temperatureCalibrationItem.Tag = "Configure / Setup - Calibration - Temperature Calibration";
            temperatureCalibrationItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(temperatureCalibrationItem);
            calibrationMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(temperatureCalibrationItem));

            DevExpress.XtraBars.BarButtonItem analogCalibrationItem = new DevExpress.XtraBars.BarButtonItem();
            analogCalibrationItem.Caption = "Analog Calibration";
            analogCalibrationItem.Tag = "Configure / Setup - Calibration - Analog Calibration";
            analogCalibrationItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(analogCalibrationItem);
            calibrationMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(analogCalibrationItem));

            this.barManager.Items.Add(calibrationMenu);
            configureSetupMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(calibrationMenu));

            #endregion

            #region Save/Send

            DevExpress.XtraBars.BarSubItem saveSendMenu = new DevExpress.XtraBars.BarSubItem();
            saveSendMenu.Caption = "Save/Send";
            saveSendMenu.Tag = "Configure / Setup - Save/Send";
            saveSendMenu.Glyph = global::Velledex.EA.WinUIForms.Properties.Resources.configure24;

            DevExpress.XtraBars.BarButtonItem saveSendConfigurationItem = new DevExpress.XtraBars.BarButtonItem();
            saveSendConfigurationItem.Caption = "Save / Send Configuration";
            saveSendConfigurationItem.Tag = "Configure / Setup - Save/Send - Save / Send Configuration";
            saveSendConfigurationItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(saveSendConfigurationItem);
            saveSendMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(saveSendConfigurationItem));

            this.barManager.Items.Add(saveSendMenu);
            configureSetupMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(saveSendMenu));

            #endregion

            this.barManager.Items.Add(configureSetupMenu);
            this.mainMenuBar.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(configureSetupMenu));

            //////////////////////////////////////////////////////
            //  Diagnostic Menu                                 //
            //////////////////////////////////////////////////////

            DevExpress.XtraBars.BarSubItem instrumentDiagnosticsMenu = new DevExpress.XtraBars.BarSubItem();
            instrumentDiagnosticsMenu.Caption = "Device Diagnostics";
            instrumentDiagnosticsMenu.Tag = "Device Diagnostics";
            instrumentDiagnosticsMenu.Visibility = BarItemVisibility.Never;

            #region Status Menu

            DevExpress.XtraBars.BarSubItem statusMenu = new DevExpress.XtraBars.BarSubItem();
            statusMenu.Caption = "Status";
            statusMenu.Tag = "Device Diagnostics - Status";
            statusMenu.Glyph = global::Velledex.EA.WinUIForms.Properties.Resources.diagnostics24;

            DevExpress.XtraBars.BarButtonItem statusFailedItem = new DevExpress.XtraBars.BarButtonItem();
            statusFailedItem.Caption = "Failed";
            statusFailedItem.Tag = "Device Diagnostics - Status - Failed";
            statusFailedItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(statusFailedItem);
            statusMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(statusFailedItem));

            DevExpress.XtraBars.BarButtonItem statusMaintenanceItem = new DevExpress.XtraBars.BarButtonItem();
            statusMaintenanceItem.Caption = "Maintenance";
            statusMaintenanceItem.Tag = "Device Diagnostics - Status - Maintenance";
            statusMaintenanceItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(statusMaintenanceItem);
            statusMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(statusMaintenanceItem));

            DevExpress.XtraBars.BarButtonItem statusAdvisoryItem = new DevExpress.XtraBars.BarButtonItem();
            statusAdvisoryItem.Caption = "Advisory";
            statusAdvisoryItem.Tag = "Device Diagnostics - Status - Advisory";
            statusAdvisoryItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(statusAdvisoryItem);
            statusMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(statusAdvisoryItem));

            this.barManager.Items.Add(statusMenu);
            instrumentDiagnosticsMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(statusMenu));
            #endregion

            #region Transmitter Functional Test Menu

            DevExpress.XtraBars.BarSubItem transmitterFunctionalTestMenu = new DevExpress.XtraBars.BarSubItem();
            transmitterFunctionalTestMenu.Caption = "Transmitter Functional Test";
            transmitterFunctionalTestMenu.Tag = "Device Diagnostics - Transmitter Functional Test";
            transmitterFunctionalTestMenu.Glyph = global::Velledex.EA.WinUIForms.Properties.Resources.diagnostics24;

            DevExpress.XtraBars.BarButtonItem transmitterFunctionalTestItem = new DevExpress.XtraBars.BarButtonItem();
            transmitterFunctionalTestItem.Caption = "Transmitter Functional Test";
            transmitterFunctionalTestItem.Tag = "Device Diagnostics - Transmitter Functional Test - Transmitter Functional Test";
            transmitterFunctionalTestItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(transmitterFunctionalTestItem);
            transmitterFunctionalTestMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(transmitterFunctionalTestItem));

            this.barManager.Items.Add(transmitterFunctionalTestMenu);
            instrumentDiagnosticsMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(transmitterFunctionalTestMenu));

            #endregion

            this.barManager.Items.Add(instrumentDiagnosticsMenu);
            this.mainMenuBar.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(instrumentDiagnosticsMenu));

            //////////////////////////////////////////////////////
            //  Process Variables                               //
            //////////////////////////////////////////////////////

            #region Process Variables Menu

            DevExpress.XtraBars.BarSubItem processVariablesMenu2 = new DevExpress.XtraBars.BarSubItem();
            processVariablesMenu2.Caption = "Process Variables";
            processVariablesMenu2.Tag = "Process Variables";
            processVariablesMenu2.Visibility = BarItemVisibility.Never;

            DevExpress.XtraBars.BarSubItem processVariablesMenu = new DevExpress.XtraBars.BarSubItem();
            processVariablesMenu.Caption = "Process Variables";
            processVariablesMenu.Tag = "Process Variables - Process Variables";
            processVariablesMenu.Glyph = global::Velledex.EA.WinUIForms.Properties.Resources.processvar24;

            DevExpress.XtraBars.BarButtonItem primaryVariablesItem = new DevExpress.XtraBars.BarButtonItem();
            primaryVariablesItem.Caption = "Primary Variable";
            primaryVariablesItem.Tag = "Process Variables - Process Variables - Primary Variable";
            primaryVariablesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(primaryVariablesItem);
            processVariablesMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(primaryVariablesItem));

            DevExpress.XtraBars.BarButtonItem secondVariablesItem = new DevExpress.XtraBars.BarButtonItem();
            secondVariablesItem.Caption = "2nd Variable";
            secondVariablesItem.Tag = "Process Variables - Process Variables - Second Variable";
            secondVariablesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(secondVariablesItem);
            processVariablesMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(secondVariablesItem));

            DevExpress.XtraBars.BarButtonItem thirdVariablesItem = new DevExpress.XtraBars.BarButtonItem();
            thirdVariablesItem.Caption = "3rd Variable";
            thirdVariablesItem.Tag = "Process Variables - Process Variables - Third Variable";
            thirdVariablesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(thirdVariablesItem);
            processVariablesMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(thirdVariablesItem));

            DevExpress.XtraBars.BarButtonItem fourthVariablesItem = new DevExpress.XtraBars.BarButtonItem();
            fourthVariablesItem.Caption = "4th Variable";
            fourthVariablesItem.Tag = "Process Variables - Process Variables - Fourth Variable";
            fourthVariablesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(fourthVariablesItem);
            processVariablesMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(fourthVariablesItem));

            DevExpress.XtraBars.BarButtonItem allVariablesItem = new DevExpress.XtraBars.BarButtonItem();
            allVariablesItem.Caption = "All Variables";
            allVariablesItem.Tag = "Process Variables - Process Variables - All Variables";
            allVariablesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(allVariablesItem);
            processVariablesMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(allVariablesItem));

            DevExpress.XtraBars.BarButtonItem identificationVariablesItem = new DevExpress.XtraBars.BarButtonItem();
            identificationVariablesItem.Caption = "Identification";
            identificationVariablesItem.Tag = "Process Variables - Process Variables - Identification";
            identificationVariablesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mainMenuBarItemClicked);
            this.barManager.Items.Add(identificationVariablesItem);
            processVariablesMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(identificationVariablesItem));

            this.barManager.Items.Add(processVariablesMenu);
            processVariablesMenu2.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(processVariablesMenu));

            this.barManager.Items.Add(processVariablesMenu2);
            this.mainMenuBar.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(processVariablesMenu2));

            #endregion

            #endregion

            //
            // Register all the pages
            //
            XtraTabPage configureFlowPreferencesPage = new XtraTabPage();
            configureFlowPreferencesPage.Controls.Add(this.unitsPageCtrl);
            configureFlowPreferencesPage.Name = configureFlowPreferencesPage.AccessibleName = this.unitsPageCtrl.AccessibleName = this.unitsPageCtrl.Name = "UnitsPageCtrl";
            configureFlowPreferencesPage.PageEnabled = false;
            configureFlowPreferencesPage.Tag = "Configure / Setup - Configure Flow - Preferences";
            configureFlowPreferencesPage.Text = "Preferences";
            this.deviceConfigTabs.TabPages.Add(configureFlowPreferencesPage);
            XtraTabPage configureFlowFluidSelectionPage = new XtraTabPage();
            configureFlowFluidSelectionPage.Controls.Add(this.fluidSelectionPageCtrl);
            configureFlowFluidSelectionPage.Name = configureFlowFluidSelectionPage.AccessibleName = this.fluidSelectionPageCtrl.AccessibleName = this.fluidSelectionPageCtrl.Name = "FluidSelectionPageCtrl";
            configureFlowFluidSelectionPage.PageEnabled = false;
            configureFlowFluidSelectionPage.Tag = "Configure / Setup - Configure Flow - Fluid Selection";
            configureFlowFluidSelectionPage.Text = "Fluid Selection";
            this.deviceConfigTabs.TabPages.Add(configureFlowFluidSelectionPage);
            XtraTabPage configureFlowFluidCompositionPage = new XtraTabPage();
            configureFlowFluidCompositionPage.Controls.Add(this.fluidCompositionPageCtrl);
            configureFlowFluidCompositionPage.Name = configureFlowFluidCompositionPage.AccessibleName = this.fluidCompositionPageCtrl.AccessibleName = this.fluidCompositionPageCtrl.Name = "FluidCompositionPageCtrl";
            configureFlowFluidCompositionPage.PageEnabled = false;
            configureFlowFluidCompositionPage.PageVisible = false;
            configureFlowFluidCompositionPage.Tag = "Configure / Setup - Configure Flow - Fluid Composition";
            configureFlowFluidCompositionPage.Text = "Fluid Composition";
            this.deviceConfigTabs.TabPages.Add(configureFlowFluidCompositionPage);
            XtraTabPage configureFlowFluidCustomGasesPage = new XtraTabPage();
            configureFlowFluidCustomGasesPage.Controls.Add(this.customGasPageCtrl);
            configureFlowFluidCustomGasesPage.Name = configureFlowFluidCustomGasesPage.AccessibleName = this.customGasPageCtrl.AccessibleName = this.customGasPageCtrl.Name = "CustomGasPageCtrl";
            configureFlowFluidCustomGasesPage.PageEnabled = false;
            configureFlowFluidCustomGasesPage.PageVisible = false;
            configureFlowFluidCustomGasesPage.Tag = "Configure / Setup - Configure Flow - Custom Gas";
            configureFlowFluidCustomGasesPage.Text = "Custom Gas";
            this.deviceConfigTabs.TabPages.Add(configureFlowFluidCustomGasesPage);
            XtraTabPage configureFlowFluidCustomLiquidQualityPage = new XtraTabPage();
            configureFlowFluidCustomLiquidQualityPage.Controls.Add(this.customLiquidTPageCtrl);
            configureFlowFluidCustomLiquidQualityPage.Name = configureFlowFluidCustomLiquidQualityPage.AccessibleName = this.customLiquidTPageCtrl.AccessibleName = this.customLiquidTPageCtrl.Name = "CustomLiquidTPageCtrl";
            configureFlowFluidCustomLiquidQualityPage.PageEnabled = false;
            configureFlowFluidCustomLiquidQualityPage.PageVisible = false;
            configureFlowFluidCustomLiquidQualityPage.Tag = "Configure / Setup - Configure Flow - Custom Liquid (T)";
            configureFlowFluidCustomLiquidQualityPage.Text = "Custom Liquid (T)";
            this.deviceConfigTabs.TabPages.Add(configureFlowFluidCustomLiquidQualityPage);
            XtraTabPage configureFlowAgaGcm1Page = new XtraTabPage();
            configureFlowAgaGcm1Page.Controls.Add(this.agaGcm1PageCtrl);
            configureFlowAgaGcm1Page.Name = configureFlowAgaGcm1Page.AccessibleName = this.agaGcm1PageCtrl.AccessibleName = this.agaGcm1PageCtrl.Name = "AgaGcm1PageCtrl";
            configureFlowAgaGcm1Page.PageEnabled = false;
            configureFlowAgaGcm1Page.PageVisible = false;
            configureFlowAgaGcm1Page.Tag = "Configure / Setup - Configure Flow - AGA GCM 1";
            configureFlowAgaGcm1Page.Text = "AGA GCM 1";
            this.deviceConfigTabs.TabPages.Add(configureFlowAgaGcm1Page);
            XtraTabPage configureFlowAgaGcm2Page = new XtraTabPage();
            configureFlowAgaGcm2Page.Controls.Add(this.agaGcm2PageCtrl);
            configureFlowAgaGcm2Page.Name = configureFlowAgaGcm2Page.AccessibleName = this.agaGcm2PageCtrl.AccessibleName = this.agaGcm2PageCtrl.Name = "AgaGcm2PageCtrl";
            configureFlowAgaGcm2Page.PageEnabled = false;
            configureFlowAgaGcm2Page.PageVisible = false;
            configureFlowAgaGcm2Page.Tag = "Configure / Setup - Configure Flow - AGA GCM 2";
            configureFlowAgaGcm2Page.Text = "AGA GCM 2";
            this.deviceConfigTabs.TabPages.Add(configureFlowAgaGcm2Page);
            XtraTabPage configureIsoPhysPropPage = new XtraTabPage();
            configureIsoPhysPropPage.Controls.Add(this.isoPhysPropPageCtrl);
            configureIsoPhysPropPage.Name = configureIsoPhysPropPage.AccessibleName = this.isoPhysPropPageCtrl.AccessibleName = this.isoPhysPropPageCtrl.Name = "isoPhysPropPageCtrl";
            configureIsoPhysPropPage.PageEnabled = false;
            configureIsoPhysPropPage.PageVisible = false;
            configureIsoPhysPropPage.Tag = "Configure / Setup - Configure Flow - ISO Phys Prop";
            configureIsoPhysPropPage.Text = "ISO Phys Prop";
            this.deviceConfigTabs.TabPages.Add(configureIsoPhysPropPage);

            XtraTabPage configureFlowFluidPropertiesPage = new XtraTabPage();
            configureFlowFluidPropertiesPage.Controls.Add(this.fluidPropsPageCtrl);
            configureFlowFluidPropertiesPage.Name = configureFlowFluidPropertiesPage.AccessibleName = this.fluidPropsPageCtrl.AccessibleName = this.fluidPropsPageCtrl.Name = "FluidPropsPageCtrl";
            configureFlowFluidPropertiesPage.PageEnabled = false;
            configureFlowFluidPropertiesPage.Tag = "Configure / Setup - Configure Flow - Fluid Properties";
            configureFlowFluidPropertiesPage.Text = "Fluid Properties";
            this.deviceConfigTabs.TabPages.Add(configureFlowFluidPropertiesPage);
            XtraTabPage configureFlowSatSteamTrackingPage = new XtraTabPage();
            configureFlowSatSteamTrackingPage.Controls.Add(this.satSteamTrackPageCtrl);
            configureFlowSatSteamTrackingPage.Name = configureFlowSatSteamTrackingPage.AccessibleName = this.satSteamTrackPageCtrl.AccessibleName = this.satSteamTrackPageCtrl.Name = "SatSteamTrackPageCtrl";
            configureFlowSatSteamTrackingPage.PageEnabled = false;
            configureFlowSatSteamTrackingPage.PageVisible = false;
            configureFlowSatSteamTrackingPage.Tag = "Configure / Setup - Configure Flow - Saturated Steam Properties";
            configureFlowSatSteamTrackingPage.Text = "Saturated Steam Properties";
            this.deviceConfigTabs.TabPages.Add(configureFlowSatSteamTrackingPage);
            XtraTabPage configureFlowPrimaryElementSelPage = new XtraTabPage();
            configureFlowPrimaryElementSelPage.Controls.Add(this.primaryElementPageCtrl);
            configureFlowPrimaryElementSelPage.Name = configureFlowPrimaryElementSelPage.AccessibleName = this.primaryElementPageCtrl.AccessibleName = this.primaryElementPageCtrl.Name = "PrimaryElementPageCtrl";
            configureFlowPrimaryElementSelPage.PageEnabled = false;
            configureFlowPrimaryElementSelPage.Tag = "Configure / Setup - Configure Flow - Primary Element Selection";
            configureFlowPrimaryElementSelPage.Text = "Primary Element Selection";
            this.deviceConfigTabs.TabPages.Add(configureFlowPrimaryElementSelPage);
            XtraTabPage basicSetupBasicGuidedPage = new XtraTabPage();
            basicSetupBasicGuidedPage.PageVisible = false;
            basicSetupBasicGuidedPage.Controls.Add(this.basicSetupPageCtrl = new BasicSetupPageCtrl(this));
            basicSetupBasicGuidedPage.Name = basicSetupBasicGuidedPage.AccessibleName = this.basicSetupPageCtrl.Name = this.basicSetupPageCtrl.AccessibleName = "BasicSetupPageCtrl";
            basicSetupBasicGuidedPage.Tag = "Configure / Setup - Basic Setup - Basic Setup";
            basicSetupBasicGuidedPage.Text = "Basic Setup";
            this.deviceConfigTabs.TabPages.Add(basicSetupBasicGuidedPage);
            XtraTabPage deviceIdentificationPage = new XtraTabPage();
            deviceIdentificationPage.PageVisible = false;
            deviceIdentificationPage.Controls.Add(this.identificationPageCtrl = new IdentificationPageCtrl(this));
            this.identificationPageCtrl.DeviceIdentification = true;
            deviceIdentificationPage.Name = deviceIdentificationPage.AccessibleName = this.identificationPageCtrl.Name = this.identificationPageCtrl.AccessibleName = "IdentificationPageCtrl";
            deviceIdentificationPage.Tag = "Configure / Setup - Device - Identification";
            deviceIdentificationPage.Text = "Identification";
            this.deviceConfigTabs.TabPages.Add(deviceIdentificationPage);
            XtraTabPage deviceAlarmSatPage = new XtraTabPage();
            deviceAlarmSatPage.PageVisible = false;
            deviceAlarmSatPage.Controls.Add(this.alarmSatLevelsPageCtrl = new AlarmSatLevelsPageCtrl(this));
            deviceAlarmSatPage.Name = deviceAlarmSatPage.AccessibleName = this.alarmSatLevelsPageCtrl.Name = this.alarmSatLevelsPageCtrl.AccessibleName = "AlarmSatLevelsPageCtrl";
            deviceAlarmSatPage.Tag = "Configure / Setup - Device - Alarm/Sat Levels";
            deviceAlarmSatPage.Text = "Alarm/Sat Levels";
            this.deviceConfigTabs.TabPages.Add(deviceAlarmSatPage);
            XtraTabPage deviceVariableMappingPage = new XtraTabPage();
            deviceVariableMappingPage.PageVisible = false;
            deviceVariableMappingPage.Controls.Add(this.variableMappingPageCtrl = new VariableMappingPageCtrl(this));
            deviceVariableMappingPage.Name = deviceVariableMappingPage.AccessibleName = this.variableMappingPageCtrl.Name = this.variableMappingPageCtrl.AccessibleName = "VariableMappingPageCtrl";
            deviceVariableMappingPage.Tag = "Configure / Setup - Device - Variable Mapping";
            deviceVariableMappingPage.Text = "Variable Mapping";
            this.deviceConfigTabs.TabPages.Add(deviceVariableMappingPage);
            XtraTabPage deviceLcdPage = new XtraTabPage();
            deviceLcdPage.PageVisible = false;
            deviceLcdPage.Controls.Add(this.lcdPageCtrl = new LcdPageCtrl(this));
            deviceLcdPage.Name = deviceLcdPage.AccessibleName = this.lcdPageCtrl.Name = this.lcdPageCtrl.AccessibleName = "LcdPageCtrl";
            deviceLcdPage.Tag = "Configure / Setup - Device - LCD";
            deviceLcdPage.Text = "LCD";
            this.deviceConfigTabs.TabPages.Add(deviceLcdPage);
            XtraTabPage deviceCommSetupPage = new XtraTabPage();
            deviceCommSetupPage.PageVisible = false;
            deviceCommSetupPage.Controls.Add(this.commSetupPageCtrl = new CommSetupPageCtrl(this));
            deviceCommSetupPage.Name = deviceCommSetupPage.AccessibleName = this.commSetupPageCtrl.Name = this.commSetupPageCtrl.AccessibleName = "CommSetupPageCtrl";
            deviceCommSetupPage.Tag = "Configure / Setup - Device - Comm Setup";
            deviceCommSetupPage.Text = "Comm Setup";
            this.deviceConfigTabs.TabPages.Add(deviceCommSetupPage);
            // Materials Construction Page
            XtraTabPage deviceMaterialsConstructionPage = new XtraTabPage();
            deviceMaterialsConstructionPage.PageVisible = false;
            deviceMaterialsConstructionPage.Controls.Add(this.materialsConstructionPageCtrl = new MaterialsConstructionPageCtrl(this));
            deviceMaterialsConstructionPage.Name = deviceMaterialsConstructionPage.AccessibleName = this.materialsConstructionPageCtrl.Name = this.materialsConstructionPageCtrl.AccessibleName = "MaterialsConstructionPageCtrl";
            deviceMaterialsConstructionPage.Tag = "Configure / Setup - Device - Materials of Construction";
            deviceMaterialsConstructionPage.Text = "Materials of Construction";
            this.deviceConfigTabs.TabPages.Add(deviceMaterialsConstructionPage);
            // Variables
            XtraTabPage configTransmitterFlowVarPage = new XtraTabPage();
            configTransmitterFlowVarPage.PageVisible = false;
            configTransmitterFlowVarPage.Controls.Add(this.flowPageCtrl = new FlowPageCtrl(this));
            configTransmitterFlowVarPage.Name = configTransmitterFlowVarPage.AccessibleName = this.flowPageCtrl.Name = this.flowPageCtrl.AccessibleName = "FlowPageCtrl";
            configTransmitterFlowVarPage.Tag = "Configure / Setup - Variables - Flow";
            configTransmitterFlowVarPage.Text = "Flow";
            this.deviceConfigTabs.TabPages.Add(configTransmitterFlowVarPage);
            XtraTabPage configTransmitterEnergyVarPage = new XtraTabPage();
            configTransmitterEnergyVarPage.PageVisible = false;
            configTransmitterEnergyVarPage.Controls.Add(this.energyPageCtrl = new EnergyPageCtrl(this));
            configTransmitterEnergyVarPage.Name = configTransmitterEnergyVarPage.AccessibleName = this.energyPageCtrl.Name = this.energyPageCtrl.AccessibleName = "EnergyPageCtrl";
            configTransmitterEnergyVarPage.Tag = "Configure / Setup - Variables - Energy";
            configTransmitterEnergyVarPage.Text = "Energy";
            this.deviceConfigTabs.TabPages.Add(configTransmitterEnergyVarPage);
            XtraTabPage configTransmitterTotalizerVarPage = new XtraTabPage();
            configTransmitterTotalizerVarPage.PageVisible = false;
            configTransmitterTotalizerVarPage.Controls.Add(this.totalizerPageCtrl = new TotalizerPageCtrl(this));
            configTransmitterTotalizerVarPage.Name = configTransmitterTotalizerVarPage.AccessibleName = this.totalizerPageCtrl.Name = this.totalizerPageCtrl.AccessibleName = "TotalizerPageCtrl";
            configTransmitterTotalizerVarPage.Tag = "Configure / Setup - Variables - Totalizer";
            configTransmitterTotalizerVarPage.Text = "Totalizer";
            this.deviceConfigTabs.TabPages.Add(configTransmitterTotalizerVarPage);
            XtraTabPage configTransmitterDiffPressVarPage = new XtraTabPage();
            configTransmitterDiffPressVarPage.PageVisible = false;
            configTransmitterDiffPressVarPage.Controls.Add(this.differentialPressurePageCtrl = new DifferentialPressurePageCtrl(this));
            configTransmitterDiffPressVarPage.Name = configTransmitterDiffPressVarPage.AccessibleName = this.differentialPressurePageCtrl.Name = this.differentialPressurePageCtrl.AccessibleName = "DifferentialPressurePageCtrl";
            configTransmitterDiffPressVarPage.Tag = "Configure / Setup - Variables - Differential Pressure";
            configTransmitterDiffPressVarPage.Text = "Differential Pressure";
            this.deviceConfigTabs.TabPages.Add(configTransmitterDiffPressVarPage);
            XtraTabPage configTransmitterStaticPressVarPage = new XtraTabPage();
            configTransmitterStaticPressVarPage.PageVisible = false;
            configTransmitterStaticPressVarPage.Controls.Add(this.staticPressurePageCtrl = new StaticPressurePageCtrl(this));
            configTransmitterStaticPressVarPage.Name = configTransmitterStaticPressVarPage.AccessibleName = this.staticPressurePageCtrl.Name = this.staticPressurePageCtrl.AccessibleName = "StaticPressurePageCtrl";
            configTransmitterStaticPressVarPage.Tag = "Configure / Setup - Variables - Static Pressure";
            configTransmitterStaticPressVarPage.Text = "Static Pressure";
            this.deviceConfigTabs.TabPages.Add(configTransmitterStaticPressVarPage);
            XtraTabPage configTransmitterProcessTempVarPage = new XtraTabPage();
            configTransmitterProcessTempVarPage.PageVisible = false;
            configTransmitterProcessTempVarPage.Controls.Add(this.processTemperaturePageCtrl = new ProcessTemperaturePageCtrl(this));
            configTransmitterProcessTempVarPage.Name = configTransmitterProcessTempVarPage.AccessibleName = this.processTemperaturePageCtrl.Name = this.processTemperaturePageCtrl.AccessibleName = "ProcessTemperaturePageCtrl";
            configTransmitterProcessTempVarPage.Tag = "Configure / Setup - Variables - Process Temperature";
            configTransmitterProcessTempVarPage.Text = "Process Temperature";
            this.deviceConfigTabs.TabPages.Add(configTransmitterProcessTempVarPage);
            XtraTabPage configTransmitterFixedTempVarPage = new XtraTabPage();
            configTransmitterFixedTempVarPage.PageVisible = false;
            configTransmitterFixedTempVarPage.Controls.Add(this.fixedTemperaturePageCtrl = new FixedTemperaturePageCtrl(this));
            configTransmitterFixedTempVarPage.Name = configTransmitterFixedTempVarPage.AccessibleName = this.fixedTemperaturePageCtrl.Name = this.fixedTemperaturePageCtrl.AccessibleName = "FixedTemperaturePageCtrl";
            configTransmitterFixedTempVarPage.Tag = "Configure / Setup - Variables - Fixed Temperature";
            configTransmitterFixedTempVarPage.Text = "Fixed Temperature";
            this.deviceConfigTabs.TabPages.Add(configTransmitterFixedTempVarPage);
            XtraTabPage configTransmitterModuleTempVarPage = new XtraTabPage();
            configTransmitterModuleTempVarPage.PageVisible = false;
            configTransmitterModuleTempVarPage.Controls.Add(this.moduleTemperaturePageCtrl = new ModuleTemperaturePageCtrl(this));
            configTransmitterModuleTempVarPage.Name = configTransmitterModuleTempVarPage.AccessibleName = this.moduleTemperaturePageCtrl.Name = this.moduleTemperaturePageCtrl.AccessibleName = "ModuleTemperaturePageCtrl";
            configTransmitterModuleTempVarPage.Tag = "Configure / Setup - Variables - Module Temperature";
            configTransmitterModuleTempVarPage.Text = "Module Temperature";
            this.deviceConfigTabs.TabPages.Add(configTransmitterModuleTempVarPage);
            XtraTabPage configTransmitterAOVarPage = new XtraTabPage();
            configTransmitterAOVarPage.PageVisible = false;
            configTransmitterAOVarPage.Controls.Add(this.analogOutputPageCtrl = new AnalogOutputPageCtrl(this));
            configTransmitterAOVarPage.Name = configTransmitterAOVarPage.AccessibleName = this.analogOutputPageCtrl.Name = this.analogOutputPageCtrl.AccessibleName = "AnalogOutputPageCtrl";
            configTransmitterAOVarPage.Tag = "Configure / Setup - Variables - Analog Output";
            configTransmitterAOVarPage.Text = "Analog Output";
            this.deviceConfigTabs.TabPages.Add(configTransmitterAOVarPage);
            // Calibration
            XtraTabPage configTransmitterCalDiffPressPage = new XtraTabPage();
            configTransmitterCalDiffPressPage.PageVisible = false;
            configTransmitterCalDiffPressPage.Controls.Add(this.differentialPressureCalibrationPageCtrl = new DifferentialPressureCalibrationPageCtrl(this));
            configTransmitterCalDiffPressPage.Name = configTransmitterCalDiffPressPage.AccessibleName = this.differentialPressureCalibrationPageCtrl.Name = this.differentialPressureCalibrationPageCtrl.AccessibleName = "DifferentialPressureCalibrationPageCtrl";
            configTransmitterCalDiffPressPage.Tag = "Configure / Setup - Calibration - Differential Pressure Calibration";
            configTransmitterCalDiffPressPage.Text = "Differential Pressure Calibration";
            this.deviceConfigTabs.TabPages.Add(configTransmitterCalDiffPressPage);
            XtraTabPage configTransmitterCalStaticPressPage = new XtraTabPage();
            configTransmitterCalStaticPressPage.PageVisible = false;
            configTransmitterCalStaticPressPage.Controls.Add(this.staticPressureCalibrationPageCtrl = new StaticPressureCalibrationPageCtrl(this));
            configTransmitterCalStaticPressPage.Name = configTransmitterCalStaticPressPage.AccessibleName = this.staticPressureCalibrationPageCtrl.Name = this.staticPressureCalibrationPageCtrl.AccessibleName = "StaticPressureCalibrationPageCtrl";
            configTransmitterCalStaticPressPage.Tag = "Configure / Setup - Calibration - Static Pressure Calibration";
            configTransmitterCalStaticPressPage.Text = "Static Pressure Calibration";
            this.deviceConfigTabs.TabPages.Add(configTransmitterCalStaticPressPage);
            XtraTabPage configTransmitterCalTempPressPage = new XtraTabPage();
            configTransmitterCalTempPressPage.PageVisible = false;
            configTransmitterCalTempPressPage.Controls.Add(this.temperatureCalibrationPageCtrl = new TemperatureCalibrationPageCtrl(this));
            configTransmitterCalTempPressPage.Name = configTransmitterCalTempPressPage.AccessibleName = this.temperatureCalibrationPageCtrl.Name = this.temperatureCalibrationPageCtrl.AccessibleName = "TemperatureCalibrationPageCtrl";
            configTransmitterCalTempPressPage.Tag = "Configure / Setup - Calibration - Temperature Calibration";
            configTransmitterCalTempPressPage.Text = "Temperature Calibration";
            this.deviceConfigTabs.TabPages.Add(configTransmitterCalTempPressPage);
            XtraTabPage configTransmitterCalAnalogPage = new XtraTabPage();
            configTransmitterCalAnalogPage.PageVisible = false;
            configTransmitterCalAnalogPage.Controls.Add(this.analogCalibrationPageCtrl = new AnalogCalibrationPageCtrl(this));
            configTransmitterCalAnalogPage.Name = configTransmitterCalAnalogPage.AccessibleName = this.analogCalibrationPageCtrl.Name = this.analogCalibrationPageCtrl.AccessibleName = "AnalogCalibrationPageCtrl";
            configTransmitterCalAnalogPage.Tag = "Configure / Setup - Calibration - Analog Calibration";
            configTransmitterCalAnalogPage.Text = "Analog Calibration";
            this.deviceConfigTabs.TabPages.Add(configTransmitterCalAnalogPage);
            XtraTabPage configTransmitterSaveSendPage = new XtraTabPage();
            configTransmitterSaveSendPage.PageVisible = false;
            configTransmitterSaveSendPage.Controls.Add(this.saveSendPageCtrl);
            configTransmitterSaveSendPage.Name = configTransmitterSaveSendPage.AccessibleName = this.saveSendPageCtrl.Name = this.saveSendPageCtrl.AccessibleName = "SaveSendPageCtrl";
            configTransmitterSaveSendPage.Tag = "Configure / Setup - Save/Send - Save / Send Configuration";
            configTransmitterSaveSendPage.Text = "Save / Send Configuration";
            this.deviceConfigTabs.TabPages.Add(configTransmitterSaveSendPage);
            // DEVICE DIAGNOSTICS
            // Status
            XtraTabPage deviceStatusFailedPage = new XtraTabPage();
            deviceStatusFailedPage.PageVisible = false;
            deviceStatusFailedPage.Controls.Add(this.statusFailedPageCtrl = new StatusFailedPageCtrl(this));
            deviceStatusFailedPage.Name = deviceStatusFailedPage.AccessibleName = this.statusFailedPageCtrl.Name = this.statusFailedPageCtrl.AccessibleName = "StatusFailedPageCtrl";
            deviceStatusFailedPage.Tag = "Device Diagnostics - Status - Failed";
            deviceStatusFailedPage.Text = "Failed";
            this.deviceConfigTabs.TabPages.Add(deviceStatusFailedPage);
            XtraTabPage deviceStatusMaintenanceReqPage = new XtraTabPage();
            deviceStatusMaintenanceReqPage.PageVisible = false;
            deviceStatusMaintenanceReqPage.Controls.Add(this.statusMaintenancePageCtrl = new StatusMaintenancePageCtrl(this));
            deviceStatusMaintenanceReqPage.Name = deviceStatusMaintenanceReqPage.AccessibleName = this.statusMaintenancePageCtrl.Name = this.statusMaintenancePageCtrl.AccessibleName = "StatusMaintenancePageCtrl";
            deviceStatusMaintenanceReqPage.Tag = "Device Diagnostics - Status - Maintenance";
            deviceStatusMaintenanceReqPage.Text = "Maintenance";
            this.deviceConfigTabs.TabPages.Add(deviceStatusMaintenanceReqPage);
            XtraTabPage deviceStatusAdvisoryPage = new XtraTabPage();
            deviceStatusAdvisoryPage.PageVisible = false;
            deviceStatusAdvisoryPage.Controls.Add(this.statusAdvisoryPageCtrl = new StatusAdvisoryPageCtrl(this));
            deviceStatusAdvisoryPage.Name = deviceStatusAdvisoryPage.AccessibleName = this.statusAdvisoryPageCtrl.Name = this.statusAdvisoryPageCtrl.AccessibleName = "StatusAdvisoryPageCtrl";
            deviceStatusAdvisoryPage.Tag = "Device Diagnostics - Status - Advisory";
            deviceStatusAdvisoryPage.Text = "Advisory";
            this.deviceConfigTabs.TabPages.Add(deviceStatusAdvisoryPage);
            // Transmitter Functional Test
            XtraTabPage deviceTransmitterFunctionalTestPage = new XtraTabPage();
            deviceTransmitterFunctionalTestPage.PageVisible = false;
            deviceTransmitterFunctionalTestPage.Controls.Add(this.transmitterFunctionalTestPageCtrl = new TransmitterFunctionalTestPageCtrl(this));
            deviceTransmitterFunctionalTestPage.Name = deviceTransmitterFunctionalTestPage.AccessibleName = this.transmitterFunctionalTestPageCtrl.Name = this.transmitterFunctionalTestPageCtrl.AccessibleName = "TransmitterFunctionalTestPageCtrl";
            deviceTransmitterFunctionalTestPage.Tag = "Device Diagnostics - Transmitter Functional Test - Transmitter Functional Test";
            deviceTransmitterFunctionalTestPage.Text = "Transmitter Functional Test";
            this.deviceConfigTabs.TabPages.Add(deviceTransmitterFunctionalTestPage);
            // PROCESS VARIABLES
            // Process Variables
            XtraTabPage processVariablesPrimaryPage = new XtraTabPage();
            processVariablesPrimaryPage.PageVisible = false;
            processVariablesPrimaryPage.Controls.Add(this.primaryVariablePageCtrl = new PrimaryVariablePageCtrl(this));
            processVariablesPrimaryPage.Name = processVariablesPrimaryPage.AccessibleName = this.primaryVariablePageCtrl.Name = this.primaryVariablePageCtrl.AccessibleName = "PrimaryVariablePageCtrl";
            processVariablesPrimaryPage.Tag = "Process Variables - Process Variables - Primary Variable";
            processVariablesPrimaryPage.Text = "Primary Variable";
            this.deviceConfigTabs.TabPages.Add(processVariablesPrimaryPage);
            XtraTabPage processVariablesSecondaryPage = new XtraTabPage();
            processVariablesSecondaryPage.PageVisible = false;
            processVariablesSecondaryPage.Controls.Add(this.secondVariablePageCtrl = new SecondVariablePageCtrl(this));
            processVariablesSecondaryPage.Name = processVariablesSecondaryPage.AccessibleName = this.secondVariablePageCtrl.Name = this.secondVariablePageCtrl.AccessibleName = "SecondVariablePageCtrl";
            processVariablesSecondaryPage.Tag = "Process Variables - Process Variables - Second Variable";
            processVariablesSecondaryPage.Text = "2nd Variable";
            this.deviceConfigTabs.TabPages.Add(processVariablesSecondaryPage);
            XtraTabPage processVariablesTertiaryPage = new XtraTabPage();
            processVariablesTertiaryPage.PageVisible = false;
            processVariablesTertiaryPage.Controls.Add(this.thirdVariablePageCtrl = new ThirdVariablePageCtrl(this));
            processVariablesTertiaryPage.Name = processVariablesTertiaryPage.AccessibleName = this.thirdVariablePageCtrl.Name = this.thirdVariablePageCtrl.AccessibleName = "ThirdVariablePageCtrl";
            processVariablesTertiaryPage.Tag = "Process Variables - Process Variables - Third Variable";
            processVariablesTertiaryPage.Text = "3rd Variable";
            this.deviceConfigTabs.TabPages.Add(processVariablesTertiaryPage);
            XtraTabPage processVariablesQuaternaryPage = new XtraTabPage();
            processVariablesQuaternaryPage.PageVisible = false;
            processVariablesQuaternaryPage.Controls.Add(this.fourthVariablePageCtrl = new FourthVariablePageCtrl(this));
            processVariablesQuaternaryPage.Name = processVariablesQuaternaryPage.AccessibleName = this.fourthVariablePageCtrl.Name = this.fourthVariablePageCtrl.AccessibleName = "FourthVariablePageCtrl";
            processVariablesQuaternaryPage.Tag = "Process Variables - Process Variables - Fourth Variable";
            processVariablesQuaternaryPage.Text = "4th Variable";
            this.deviceConfigTabs.TabPages.Add(processVariablesQuaternaryPage);
            XtraTabPage processVariablesAllPage = new XtraTabPage();
            processVariablesAllPage.PageVisible = false;
            processVariablesAllPage.Controls.Add(this.allVariablesPageCtrl = new AllVariablesPageCtrl(this));
            processVariablesAllPage.Name = processVariablesAllPage.AccessibleName = this.allVariablesPageCtrl.Name = this.allVariablesPageCtrl.AccessibleName = "AllVariablesPageCtrl";
            processVariablesAllPage.Tag = "Process Variables - Process Variables - All Variables";
            processVariablesAllPage.Text = "All Variables";
            this.deviceConfigTabs.TabPages.Add(processVariablesAllPage);
            XtraTabPage processVariablesIdentificationPage = new XtraTabPage();
            processVariablesIdentificationPage.PageVisible = false;
            processVariablesIdentificationPage.Controls.Add(this.identificationPageCtrl2 = new IdentificationPageCtrl(this));
            processVariablesIdentificationPage.Name = processVariablesIdentificationPage.AccessibleName = this.identificationPageCtrl2.Name = this.identificationPageCtrl2.AccessibleName = "IdentificationPageCtrl2";
            processVariablesIdentificationPage.Tag = "Process Variables - Process Variables - Identification";
            processVariablesIdentificationPage.Text = "Identification";
            this.deviceConfigTabs.TabPages.Add(processVariablesIdentificationPage);

            this.deviceConfigTabs.SelectedTabPage = this.deviceConfigTabs.TabPages[0];
            this.deviceConfigTabs.TabPages.TabControl.TabStop = false;

            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceConfigTabs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The OnHelpButtonClick
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="ItemClickEventArgs"/></param>
        private void OnHelpButtonClick(object sender, ItemClickEventArgs e)
        {
            // Only HART mode gets the EAHelp topic. Every other mode, the SnapOn modes included,
            // gets EAHelpSnapOn.
            if (SystemState.AppMode == ApplicationMode.HART)
            {
                UIPManager.Help("EAHelp");
            }
            else
            {
                UIPManager.Help("EAHelpSnapOn");
            }
        }

        /// <summary>
        /// The CreateSubgroups
        /// </summary>
        public void CreateSubgroups()
        {
            // Builds nine subgroups in this order: Configure Flow, Basic Setup, Device, Variables,
            // Calibration, Save/Send, Status, Transmitter Functional Test and Process Variables.
            // ToFirstScreen and GoPage use subgroups[0] and subgroups[5] by index, so the order
            // must stay as it is.
            this.subgroups = new List<GuiSubgroup>();

            #region GuiSubgroup configureFlow

            // Each Screens entry must equal a tab page Tag and a menu item Tag character for
            // character, because all matching is by string equality.
            GuiSubgroup configureFlowSubgroup = new GuiSubgroup();
            // The subgroup Tag equals the Tag of its nav bar item. This is how
            // NavBarSelectedLinkChanged and ActivateScreen connect a link to its screens.
            configureFlowSubgroup.Tag = "Configure / Setup - Configure Flow";
            configureFlowSubgroup.Screens.Add("Configure / Setup - Configure Flow - Preferences");
            configureFlowSubgroup.Screens.Add("Configure / Setup - Configure Flow - Fluid Selection");
            configureFlowSubgroup.Screens.Add("Configure / Setup - Configure Flow - Fluid Composition");
            configureFlowSubgroup.Screens.Add("Configure / Setup - Configure Flow - Custom Gas");
            configureFlowSubgroup.Screens.Add("Configure / Setup - Configure Flow - Custom Liquid (T)");
            configureFlowSubgroup.Screens.Add("Configure / Setup - Configure Flow - AGA GCM 1");
            configureFlowSubgroup.Screens.Add("Configure / Setup - Configure Flow - AGA GCM 2");
            configureFlowSubgroup.Screens.Add("Configure / Setup - Configure Flow - ISO Phys Prop");
            configureFlowSubgroup.Screens.Add("Configure / Setup - Configure Flow - Fluid Properties");
            configureFlowSubgroup.Screens.Add("Configure / Setup - Configure Flow - Saturated Steam Properties");
            configureFlowSubgroup.Screens.Add("Configure / Setup - Configure Flow - Primary Element Selection");
            configureFlowSubgroup.Screens.Add("Configure / Setup - Configure Flow - Primary Element Calibration");
            this.subgroups.Add(configureFlowSubgroup);

            #endregion

            #region GuiSubgroup basicSetup

            GuiSubgroup basicSetupSubgroup = new GuiSubgroup();
            basicSetupSubgroup.Tag = "Configure / Setup - Basic Setup";
            basicSetupSubgroup.Screens.Add("Configure / Setup - Basic Setup - Basic Setup");
            this.subgroups.Add(basicSetupSubgroup);

            #endregion

            #region GuiSubgroup instrument

            GuiSubgroup instrumentSubgroup = new GuiSubgroup();
            instrumentSubgroup.Tag = "Configure / Setup - Device";
            instrumentSubgroup.Screens.Add("Configure / Setup - Device - Identification");
            instrumentSubgroup.Screens.Add("Configure / Setup - Device - Alarm/Sat Levels");
            instrumentSubgroup.Screens.Add("Configure / Setup - Device - Variable Mapping");
            instrumentSubgroup.Screens.Add("Configure / Setup - Device - LCD");
            instrumentSubgroup.Screens.Add("Configure / Setup - Device - Comm Setup");
            instrumentSubgroup.Screens.Add("Configure / Setup - Device - Materials of Construction");
            this.subgroups.Add(instrumentSubgroup);

            #endregion

            #region GuiSubgroup variables

            GuiSubgroup variablesSubgroup = new GuiSubgroup();
            variablesSubgroup.Tag = "Configure / Setup - Variables";
            variablesSubgroup.Screens.Add("Configure / Setup - Variables - Flow");
            variablesSubgroup.Screens.Add("Configure / Setup - Variables - Energy");
            variablesSubgroup.Screens.Add("Configure / Setup - Variables - Totalizer");
            variablesSubgroup.Screens.Add("Configure / Setup - Variables - Differential Pressure");
            variablesSubgroup.Screens.Add("Configure / Setup - Variables - Static Pressure");
            variablesSubgroup.Screens.Add("Configure / Setup - Variables - Process Temperature");
            variablesSubgroup.Screens.Add("Configure / Setup - Variables - Fixed Temperature");
            variablesSubgroup.Screens.Add("Configure / Setup - Variables - Module Temperature");
            variablesSubgroup.Screens.Add("Configure / Setup - Variables - Analog Output");
            this.subgroups.Add(variablesSubgroup);

            #endregion

            #region GuiSubgroup calibration

            GuiSubgroup calibrationSubgroup = new GuiSubgroup();
            calibrationSubgroup.Tag = "Configure / Setup - Calibration";
            calibrationSubgroup.Screens.Add("Configure / Setup - Calibration - Differential Pressure Calibration");
            calibrationSubgroup.Screens.Add("Configure / Setup - Calibration - Static Pressure Calibration");
            calibrationSubgroup.Screens.Add("Configure / Setup - Calibration - Temperature Calibration");
            calibrationSubgroup.Screens.Add("Configure / Setup - Calibration - Analog Calibration");
            this.subgroups.Add(calibrationSubgroup);

            #endregion

            #region GuiSubgroup saveSend

            GuiSubgroup saveSendSubgroup = new GuiSubgroup();
            saveSendSubgroup.Tag = "Configure / Setup - Save/Send";
            saveSendSubgroup.Screens.Add("Configure / Setup - Save/Send - Save / Send Configuration");
            this.subgroups.Add(saveSendSubgroup);

            #endregion

            #region GuiSubgroup status

            GuiSubgroup statusSubgroup = new GuiSubgroup();
            statusSubgroup.Tag = "Device Diagnostics - Status";
            statusSubgroup.Screens.Add("Device Diagnostics - Status - Failed");
            statusSubgroup.Screens.Add("Device Diagnostics - Status - Maintenance");
            statusSubgroup.Screens.Add("Device Diagnostics - Status - Advisory");
            this.subgroups.Add(statusSubgroup);

            #endregion

            #region GuiSubgroup transmitterFunctionalTest

            GuiSubgroup transmitterfunctionalTestSubgroup = new GuiSubgroup();
            transmitterfunctionalTestSubgroup.Tag = "Device Diagnostics - Transmitter Functional Test";
            transmitterfunctionalTestSubgroup.Screens.Add("Device Diagnostics - Transmitter Functional Test - Transmitter Functional Test");
            this.subgroups.Add(transmitterfunctionalTestSubgroup);

            #endregion

            #region GuiSubgroup processVariables

            GuiSubgroup processVariablesSubgroup = new GuiSubgroup();
            processVariablesSubgroup.Tag = "Process Variables - Process Variables";
            processVariablesSubgroup.Screens.Add("Process Variables - Process Variables - Primary Variable");
            processVariablesSubgroup.Screens.Add("Process Variables - Process Variables - Second Variable");
            processVariablesSubgroup.Screens.Add("Process Variables - Process Variables - Third Variable");
            processVariablesSubgroup.Screens.Add("Process Variables - Process Variables - Fourth Variable");
            processVariablesSubgroup.Screens.Add("Process Variables - Process Variables - All Variables");
            processVariablesSubgroup.Screens.Add("Process Variables - Process Variables - Identification");
            this.subgroups.Add(processVariablesSubgroup);

            #endregion
        }

        /// <summary>
        /// The FindSubgroupByTag
        /// </summary>
        /// <param name="subgroupTag">The subgroupTag<see cref="string"/></param>
        /// <returns>The <see cref="GuiSubgroup"/></returns>
        private GuiSubgroup FindSubgroupByTag(string subgroupTag)
        {
            foreach (GuiSubgroup subgroup in this.subgroups)
            {
                // Uses string ==, so the match is exact and case-sensitive. A null tag matches
                // none of the subgroups built here, so the method returns null.
                if (subgroup.Tag == subgroupTag)
                {
                    return subgroup;
                }
            }
            return null;
        }

        /// <summary>
        /// The FindSubgroupByScreenName
        /// </summary>
        /// <param name="screenName">The screenName<see cref="string"/></param>
        /// <returns>The <see cref="GuiSubgroup"/></returns>
        private GuiSubgroup FindSubgroupByScreenName(string screenName)
        {
            GuiSubgroup foundSubGroup = null;
            // The inner break ends only the current subgroup's search. If a screen were listed in
            // two subgroups, the last one would win.
            foreach (GuiSubgroup subgroup in this.subgroups)
            {
                foreach (string screen in subgroup.Screens)
                {
                    // Calling Equals on screenName means a null screenName throws here. Otherwise
                    // the match is exact, as in the other lookups.
                    if (screenName.Equals(screen))
                    {
                        foundSubGroup = subgroup;
                        break;
                    }
                }
            }
            return foundSubGroup;
        }

        /// <summary>
        /// The HideAllPages
        /// </summary>
        private void HideAllPages()
        {
            // Hide all the pages
            foreach (XtraTabPage tp in this.deviceConfigTabs.TabPages)
            {
                // Each page is hidden on its own, so an InvalidOperationException on one page does
                // not stop the others from being hidden.
                try
                {
                    tp.PageVisible = false;
                }
                catch (InvalidOperationException)
                {
                    try
                    {
                        // Clicking in some strange places could cause invalid exception
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// The SelectTabPage
        /// </summary>
        /// <param name="screenTag">The screenTag<see cref="string"/></param>
        private void SelectTabPage(string screenTag)
        {
            foreach (XtraTabPage page in this.deviceConfigTabs.TabPages)
            {
                // The tag is read with as string, so a tab with a non-string Tag never matches.
                // Only the first matching tab is made visible and selected, and help is hidden for
                // it.
                if (page.Tag as string == screenTag)
                {
                    page.PageVisible = true;
                    this.deviceConfigTabs.SelectedTabPage = page;
                    this.UIPManager.HideHelp();
                    break;
                }
            }
        }

        /// <summary>
        /// The ActivateScreen
        /// </summary>
        /// <param name="screenTag">The screenTag<see cref="string"/></param>
        internal void ActivateScreen(string screenTag)
        {
            // If trying to go to a page that is currently shown
            if (this.deviceConfigTabs.SelectedTabPage != null && this.deviceConfigTabs.SelectedTabPage.Tag.ToString() == screenTag)
            {
                return;
            }

            // Example: "Configure / Setup - Device - LCD" is listed in the Device subgroup, so the
            // Device screens become the set of tabs allowed to show below.
            GuiSubgroup subgroup = this.FindSubgroupByScreenTag(screenTag);
            if (subgroup == null)
            {
                throw new System.Exception(string.Format("Cannot find the screen: {0}", screenTag));
            }

            // While this flag is set, NavBarSelectedLinkChanged returns at once. Setting
            // navBar.SelectedLink below would otherwise start a second navigation with its own
            // unsaved-changes prompt. The finally block clears it even when a step throws.
            this.activatingScreen = true;

            try
            {
                // Contains is a substring test. Any tag with "Save/Send" in it takes this branch,
                // and any tag under Configure Flow takes the next one.
                if (screenTag.Contains("Save/Send"))
                {
                    this.HideAllPages();
                    this.UIPManager.NavEnabledChange(true, "saveSendPageCtrl");
                    this.UIPManager.PageChange("saveSendPageCtrl");
                }
                else if (screenTag.Contains("Configure / Setup - Configure Flow"))
                {
                    // for some reason flow selection page is not shown so we show it
                    this.HideAllPages();
                    // Preferences is made visible and selected first. NavVisibleChangeForFluid
                    // then sets which other flow pages apply to the current fluid and primary
                    // element. The requested flow screen itself is selected at the end of the
                    // method.
                    foreach (XtraTabPage page in this.deviceConfigTabs.TabPages)
                    {
                        if (page.Tag as string == "Configure / Setup - Configure Flow - Preferences")
                        {
                            page.PageVisible = true;
                            this.deviceConfigTabs.SelectedTabPage = page;

                            // The status bar shows the Preferences tag for now. OnTabChanged
                            // replaces it when the requested screen is selected at the end.
                            this.StatusBarLabel.Caption = page.Tag as string;
                            break;
                        }
                    }

                    this.UIPManager.NavVisibleChangeForFluid(this.State.Fluid, this.State.PrimaryElement);
                }

                // This branch shows only the screens of the target subgroup, filtered by the
                // option bits in AuxStatusDataStatus. A null status shows every page except
                // FixedTemperature, which needs a non-null status with the ProcessTemp bit clear.
                // LCD and ModuleTemperature are shown when their bit is clear. The other filtered
                // pages need their bit set. Static pressure pages accept either of two bits.
                if (!screenTag.Contains("Configure / Setup - Configure Flow"))
                {
                    // Instrument Diagnostics
                    // Instrument Configuration
                    // Process Variables
                    this.SelectTabPage(screenTag);

                    // Save/Send tags also run through this loop after their own branch, so every
                    // tab outside the Save/Send subgroup is hidden. Example: with a non-null
                    // status whose Display bit is set, the LCD tab stays hidden even when the
                    // Device subgroup is shown.
                    foreach (XtraTabPage page in this.deviceConfigTabs.TabPages)
                    {
                        // A tab starts as a candidate only if the target subgroup lists its tag.
                        // The option checks below can turn a candidate to false but never turn a
                        // false to true.
                        bool showTab = subgroup.Screens.IndexOf(page.Tag as string) >= 0;

                        // These specific pages need specific entry in status
                        if (page.AccessibleName == "LcdPageCtrl")
                        {
                            showTab = showTab && (Device3051SMV.Instance.AuxStatusDataStatus.Value == null  || (Device3051SMV.Instance.AuxStatusDataStatus.Value & StatusOptions.Display) == 0);
                        }

                        if (page.AccessibleName == "EnergyPageCtrl")
                        {
                            // The null test must come first. With a null status the masked value
                            // would also be null, and the (int) cast would then throw instead of
                            // evaluating to false.
                            showTab = showTab && (Device3051SMV.Instance.AuxStatusDataStatus.Value == null  || (int)(Device3051SMV.Instance.AuxStatusDataStatus.Value & StatusOptions.Energy) == (int)StatusOptions.Energy);
                        }

                        if (page.AccessibleName == "DifferentialPressurePageCtrl" || page.AccessibleName == "DifferentialPressureCalibrationPageCtrl")
                        {
                            showTab = showTab && (Device3051SMV.Instance.AuxStatusDataStatus.Value == null  || (int)(Device3051SMV.Instance.AuxStatusDataStatus.Value & StatusOptions.DifferentialPressureSensor) == (int)StatusOptions.DifferentialPressureSensor);
                        }

                        if (page.AccessibleName == "StaticPressurePageCtrl" || page.AccessibleName == "StaticPressureCalibrationPageCtrl")
                        {
                            // Example: a status with TemperatureTransmitters set and
                            // StaticPressureSensor clear still shows both static pressure tabs.
                            showTab = showTab && (Device3051SMV.Instance.AuxStatusDataStatus.Value == null  || (int)(Device3051SMV.Instance.AuxStatusDataStatus.Value & StatusOptions.StaticPressureSensor) == (int)StatusOptions.StaticPressureSensor
                                || (int)(Device3051SMV.Instance.AuxStatusDataStatus.Value & StatusOptions.TemperatureTransmitters) == (int)StatusOptions.TemperatureTransmitters);
                        }

                        if (page.AccessibleName == "FixedTemperaturePageCtrl")
                        {
                            showTab = showTab && (Device3051SMV.Instance.AuxStatusDataStatus.Value != null && (Device3051SMV.Instance.AuxStatusDataStatus.Value & StatusOptions.ProcessTemp) == 0);
                        }

                        if (page.AccessibleName == "ModuleTemperaturePageCtrl")
                        {
                            showTab = showTab && (Device3051SMV.Instance.AuxStatusDataStatus.Value == null  || ((Device3051SMV.Instance.AuxStatusDataStatus.Value & StatusOptions.OutputTemper) == 0));
                        }

                        if (page.AccessibleName == "ProcessTemperaturePageCtrl" || page.AccessibleName == "TemperatureCalibrationPageCtrl")
                        {
                            // Process temperature and temperature calibration share one rule. A
                            // non-null status with the ProcessTemp bit clear hides both of them,
                            // and FixedTemperature is shown instead.
                            showTab = showTab && (Device3051SMV.Instance.AuxStatusDataStatus.Value == null  || ((int)(Device3051SMV.Instance.AuxStatusDataStatus.Value & StatusOptions.ProcessTemp) == (int)StatusOptions.ProcessTemp));
                        }

                        // Visibility is assigned for every tab, so tabs of other subgroups end up
                        // hidden even on paths where HideAllPages did not run.
                        page.PageVisible = showTab;
                    }
                }

                foreach (NavBarItem item in this.navBar.Items)
                {
                    // Each nav bar item is linked into exactly one group, so Links[0] is its only
                    // link.
                    if ((string)item.Tag == subgroup.Tag)
                    {
                        // The group is reassigned only when it differs. If it does change,
                        // NavBarActiveGroupChanged may first select the group's first link, and
                        // the next statement then sets the intended link.
                        if (this.navBar.ActiveGroup != item.Links[0].Group)
                        {
                            this.navBar.ActiveGroup = item.Links[0].Group;
                        }

                        this.navBar.ActiveGroup.SelectedLink = item.Links[0];
                        break;
                    }
                }

                // SelectTabPage sets PageVisible, so the requested screen always ends up visible
                // and selected, even if the option filter above hid it. For Configure Flow this
                // replaces the Preferences page selected earlier.
                this.SelectTabPage(screenTag);
            }
            finally
            {
                activatingScreen = false;
            }
        }

        /// <summary>
        /// The NavBarSelectedLinkChanged
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventArgs"/></param>
        private void NavBarSelectedLinkChanged(object sender, DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventArgs e)
        {
            if (this.activatingScreen)
            {
                return; // No changes needed, already taken care of by MainFrame.ActivateScreen
            }

            bool result = false;
            // The nav item's Tag holds the subgroup tag. A link whose tag matches no subgroup, or
            // a subgroup with no screens, leaves everything as it is.
            GuiSubgroup newSubgroup = this.FindSubgroupByTag(e.Link.Item.Tag as string);
            if (newSubgroup == null || newSubgroup.Screens.Count == 0)
            {
                return;
            }
            if (this.deviceConfigTabs.SelectedTabPage != null && this.deviceConfigTabs.SelectedTabPage.PageVisible)
            {
                // Moving to Configure Flow or Save/Send in the first group is always allowed. Any
                // other link needs the controller's consent, and a refusal puts the nav bar back
                // on Configure Flow.
                if (!(e.Group == navBar.Groups[0] && e.Group.SelectedLink.ItemName == "sg_ConfigureFlow")
                    && !(e.Group == navBar.Groups[0] && e.Group.SelectedLink.ItemName == "sg_SaveSend")
                    && !this.controller.IsContinueNavBarLinkChanging())
                {
                    // Reset to Configure Flow
                    this.GotoConfigureFlow();
                    return;
                }
                this.hidePageChangingMessage = true;
                // OnDevTabChanging may show the validation dialog or the apply/reset prompt for
                // the page being left. Its answer decides whether the new subgroup is opened.
                result = this.OnDevTabChanging();
            }

            // result stays false when no visible page is selected. In that case neither branch
            // runs, so the link click changes no screen.
            if (result)
            {
                // Configure Flow follows the SkipUnitsScreen setting in the same way as
                // ToFirstScreen. Every other subgroup opens at its first screen.
                if (newSubgroup.Tag == "Configure / Setup - Configure Flow")
                {
                    if ((bool)Properties.Settings.Default["SkipUnitsScreen"])
                    {
                        this.ActivateScreen(newSubgroup.Screens[1]);
                    }
                    else
                    {
                        this.ActivateScreen(newSubgroup.Screens[0]);
                    }
                }
                else
                {
                    this.ActivateScreen(newSubgroup.Screens[0]);
                }
            }
            else
            {
                if (this.deviceConfigTabs.SelectedTabPage != null && this.deviceConfigTabs.SelectedTabPage.PageVisible)
                {
                    // A refused change puts the nav bar selection back on the subgroup of the page
                    // that is still shown.
                    GotoPreviousDevicePageLink();
                }
            }
        }

        /// <summary>
        /// The GotoPreviousDevicePageLink
        /// </summary>
        private void GotoPreviousDevicePageLink()
        {
            // The selected tab's Tag identifies the subgroup whose link should be selected again.
            GuiSubgroup newActiveSubgroup = this.FindSubgroupByScreenName(this.deviceConfigTabs.SelectedTabPage.Tag.ToString());
            // Both nav bar handlers are detached while the selection is set in code. This stops
            // the re-selection from being treated as a new user navigation. BeginInit/EndInit
            // batch the nav bar update.
            this.navBar.ActiveGroupChanged -= new NavBarGroupEventHandler(this.NavBarActiveGroupChanged);
            this.navBar.SelectedLinkChanged -= new DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventHandler(this.NavBarSelectedLinkChanged);
            foreach (NavBarItem item in this.navBar.Items)
            {
                if ((string)item.Tag == newActiveSubgroup.Tag)
                {
                    this.navBar.BeginInit();
                    if (this.navBar.ActiveGroup != item.Links[0].Group)
                    {
                        this.navBar.ActiveGroup = item.Links[0].Group;
                    }

                    this.navBar.ActiveGroup.SelectedLink = item.Links[0];
                    this.navBar.EndInit();
                    break;
                }
            }

            this.navBar.ActiveGroupChanged += new NavBarGroupEventHandler(this.NavBarActiveGroupChanged);
            this.navBar.SelectedLinkChanged += new DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventHandler(this.NavBarSelectedLinkChanged);
            // This clears the one-shot flag set by NavBarSelectedLinkChanged, because the
            // cancelled navigation will not reach OnPageChanging.
            this.hidePageChangingMessage = false;
        }

        /// <summary>
        /// The GotoConfigureFlow
        /// </summary>
        private void GotoConfigureFlow()
        {
            // Uses the same pattern as GotoPreviousDevicePageLink: detach both handlers, set the
            // group and link in code, then attach the handlers again. This keeps these changes
            // from running the navigation logic.
            this.navBar.ActiveGroupChanged -= new NavBarGroupEventHandler(this.NavBarActiveGroupChanged);
            this.navBar.SelectedLinkChanged -= new DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventHandler(this.NavBarSelectedLinkChanged);
            if (this.navBar.Groups.IndexOf(this.navBar.ActiveGroup) != 0)
            {
                // The group is switched before BeginInit, and only when the first group is not
                // already active.
                this.navBar.ActiveGroup = this.navBar.Groups[0];
            }

            this.navBar.BeginInit();
            // Configure Flow is ItemLinks[0] and Save/Send is ItemLinks[5] in the order the links
            // are added in InitializeComponent. When the current page is Save/Send, its own link
            // stays selected.
            if (!this.UIPManager.CurrentPage.Equals(Pages.SaveSend))
            {
                this.navBar.ActiveGroup.SelectedLink = this.navBar.Groups[0].ItemLinks[0];
            }
            else
            {
                this.navBar.ActiveGroup.SelectedLink = this.navBar.Groups[0].ItemLinks[5];
            }

            this.navBar.EndInit();
            this.navBar.ActiveGroupChanged += new NavBarGroupEventHandler(this.NavBarActiveGroupChanged);
            this.navBar.SelectedLinkChanged += new DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventHandler(this.NavBarSelectedLinkChanged);

        }

        /// <summary>
        /// The NavBarActiveGroupChanged
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="DevExpress.XtraNavBar.NavBarGroupEventArgs"/></param>
        private void NavBarActiveGroupChanged(object sender, DevExpress.XtraNavBar.NavBarGroupEventArgs e)
        {
            try
            {
                // Activating a group selects its first link. That raises SelectedLinkChanged,
                // which opens the first screen of that link's subgroup. If the change is
                // cancelled, the selection is cleared instead.
                this.navBar.ActiveGroup.SelectedLink = e.Group.ItemLinks[0];
            }
            catch (System.OperationCanceledException)
            {
                try
                {
                    // If clearing the selection itself throws NullReferenceException, that
                    // exception is caught and ignored. Other exception types are not caught here.
                    e.Group.SelectedLink = null;
                }
                catch (System.NullReferenceException)
                {
                }
            }
        }

        /// <summary>
        /// The mainMenuBarItemClicked
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="ItemClickEventArgs"/></param>
        private void mainMenuBarItemClicked(object sender, ItemClickEventArgs e)
        {
            // Menu leaf tags must be screen tags from CreateSubgroups, otherwise ActivateScreen
            // throws.
            this.ActivateScreen(e.Item.Tag as string);
        }

        /// <summary>
        /// The OnTabChanged
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="DevExpress.XtraTab.TabPageChangedEventArgs"/></param>
        private void OnTabChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page != null)
            {
                // The status bar shows the full tag of the new tab, for example "Configure / Setup
                // - Device - LCD".
                this.StatusBarLabel.Caption = e.Page.Tag as string;
                // flowNavigation follows every tab change, including those made by ActivateScreen
                // and SetSelectFlowTabPage. A later GoPage therefore moves on from the tab that is
                // actually shown.
                this.flowNavigation.SetStateByTag(e.Page.Tag as string);
                // The current flow page changes only when the selected tab maps to a flow page.
                IFlowPage page = FlowPagesManager.Instance.GetPage(this.flowNavigation.GetCurrentState());
                if (page != null)
                {
                    FlowPagesManager.Instance.CurrentPage = page;
                }
            }
        }

        /// <summary>
        /// The OnTabChanging
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        private bool OnDevTabChanging()
        {
            // A page is checked only when its first control is a BasePageCtrl with Modified set.
            // An invalid page always blocks the change. A valid page prompts only when online with
            // a device service: Yes applies and proceeds only if the apply succeeds, No resets and
            // proceeds, Cancel stays. When offline, valid edits are kept and the change goes ahead
            // without a prompt.
            bool result = true; // False means don't change the tab

            if (this.deviceConfigTabs.SelectedTabPage != null)
            {
                XtraTabPage currentPage = this.deviceConfigTabs.SelectedTabPage;
                System.Windows.Forms.Control.ControlCollection currentPageCtrl = currentPage.Controls;
                if (currentPageCtrl.Count >= 1)
                {
                    // Only the tab's first control is inspected. A tab whose first control is not
                    // a BasePageCtrl never blocks the change.
                    if (currentPageCtrl[0] is DevicePages.BasePageCtrl)
                    {
                        DevicePages.BasePageCtrl ctrl = (DevicePages.BasePageCtrl)currentPageCtrl[0];
                        if (ctrl.Modified)
                        {
                            if (!ctrl.IsValid())
                            {
                                // The failure dialog is modal, and result becomes false whatever
                                // the dialog returns.
                                FormValidationFails formValidationFails = new FormValidationFails();
                                formValidationFails.ShowDialog();
                                result = false;
                            }
                            else if (SystemState.Instance.DeviceSvc != null && Device3051SMV.Instance.IsOnline)
                            {
                                // Offer to save
                                DialogResult response = MessageBox.Show(this, Velledex.EA.WinUIForms.Properties.Resources.ModifiedParameters, Velledex.EA.WinUIForms.Properties.Resources.ProgramName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                // With YesNoCancel buttons, closing the message box from its title
                                // bar returns Cancel, so the user stays on the page.
                                switch (response)
                                {
                                    case DialogResult.Yes:
                                        result = ctrl.OnApply();
                                        break;
                                    case DialogResult.No:
                                        ctrl.OnReset();
                                        break;
                                    case DialogResult.Cancel:
                                        result = false;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The ShowAbout
        /// </summary>
        public void ShowAbout()
        {
            AboutForm form = new AboutForm(this);
            form.ShowDialog();
        }

        /// <summary>
        /// The Exit
        /// </summary>
        public void Exit()
        {
            // Close raises FormClosing, where the controller can refuse. If closing goes ahead,
            // Closed then uninitializes the program and saves the settings.
            this.Close();
        }

        /// <summary>
        /// The OnReadError
        /// </summary>
        /// <returns>The <see cref="DialogResult"/></returns>
        private DialogResult OnReadError(CommunicationException exception)
        {
            DialogResult result;

            // For a communication error, DynVarAllow is reset before Disconnect, so no variable
            // polling runs during the disconnect. Other errors are collected in Errors. The list
            // is cleared only on OK or Cancel, so any other answer shows the same errors again
            // next time.
            if (exception.IsCommunicationError)
            {
                // The dialog's answer is returned to the caller as it is. Only Cancel disconnects.
                result = ErrorDialog.DeviceNotRespond(this, exception);
                if (result == DialogResult.Cancel)
                {
                    Program.DynVarAllow.Reset(); // Disconnect, security of thread
                    this.controller.Disconnect(true);
                }
            }
            else
            {
                this.State.DeviceSvc.Errors.Add(exception);
                this.State.DeviceSvc.ClearWarnings();

                // None means no dialog was shown because the error list was empty.
                if (this.State.DeviceSvc.Errors.Count == 0)
                {
                    result = DialogResult.None;
                }
                else
                {
                    result = ErrorDialog.ShowMessages(this, this.State.DeviceSvc.Errors);
                    if (result == DialogResult.OK || result == DialogResult.Cancel)
                    {
                        this.State.DeviceSvc.Errors.Clear();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The UpdateDeviceStatus
        /// </summary>
        internal void UpdateDeviceStatus()
        {
            if (Device3051SMV.Instance.IsOnline)
            {
                // Retry repeats the read. Cancel takes the device offline. Any other answer leaves
                // the status flags as they were. The comm lock covers only the device read, not
                // the flag updates.
                while (true)
                {
                    try
                    {
                        AdditionalStatus status;
                        lock (Device3051SMV.Instance.DeviceCommLock)
                        {
                            status = this.State.DeviceSvc.GetAdditionalTransmitterStatus();
                        }
                        this.OnDevStatusChanged(this.State.DeviceSvc.DeviceStatus, status);
                    }
                    catch (Entities.CommunicationException exception)
                    {
                        // Example: Retry, Retry and then a successful read makes three passes. The
                        // break after the catch ends the loop on success and on any answer other
                        // than Retry.
                        DialogResult result = ErrorDialog.MessageBox(this, exception);
                        if (result == DialogResult.Retry)
                        {
                            continue;
                        }
                        if (result == DialogResult.Cancel)
                        {
                            this.controller.SetOffline();
                        }
                    }
                    break;
                }
            }

        }

        /// <summary>
        /// Define the Delegates to subscribe to events
        /// </summary>
        /// <param name="status">The status<see cref="StatusCodes"/></param>
        internal void OnDevStatusChanged(StatusCodes status, AdditionalStatus st)
        {
            // Each flag takes one bit of the status word. With a single-bit mask, "!= 0" and "==
            // mask" give the same result, so the two forms are interchangeable.
            Device3051SMV.Instance.AnalogOutputFixed.Value = ((status & StatusCodes.AnalogOutputFixed) != 0);
            Device3051SMV.Instance.AnalogOutputSaturated.Value = ((status & StatusCodes.AnalogOutputSaturated) != 0);
            Device3051SMV.Instance.StatusPrimaryOutOfLimit.Value = (status & StatusCodes.PrimaryVariableOutOfLimits) == StatusCodes.PrimaryVariableOutOfLimits;
            Device3051SMV.Instance.StatusConfigChanged.Value = (status & StatusCodes.ConfigurationChanged) == StatusCodes.ConfigurationChanged;
            Device3051SMV.Instance.StatusColdStart.Value = (status & StatusCodes.ColdStart) == StatusCodes.ColdStart;
            Device3051SMV.Instance.StatusNonPrimaryOutOfLimit.Value = ((status & StatusCodes.SecondaryVariableOutOfLimits) != 0);
            Device3051SMV.Instance.StatusFieldDeviceMalfunction.Value = ((status & StatusCodes.FieldDeviceMalfunction) != 0);
            // The detailed flags are written only when the extra status was read. With st null
            // they keep their previous values. Only two flags are cleared, and only when the
            // device reports no more status.
            if (st != null)
            {
                // DeviceDetailedStatus is widened to ulong and tested against one mask per flag.
                // Every flag in this block is rewritten from the current read, so a bit that has
                // gone clear turns its flag off.
                Device3051SMV.Instance.StatusSensorModuleFailure.Value = ((ulong)st.DeviceDetailedStatus & 0x0008) != 0UL;
                Device3051SMV.Instance.StatusNonVolativeMemoryError.Value = ((ulong)st.DeviceDetailedStatus & 0x08000000ul) == 0x08000000ul;
                Device3051SMV.Instance.StatusNonVolativeMemoryWarning.Value = ((ulong)st.DeviceDetailedStatus & 0x04000000ul) == 0x04000000ul;
                Device3051SMV.Instance.StatusFeatureBoardError.Value = ((ulong)st.DeviceDetailedStatus & 0x02000000) == 0x02000000;
                Device3051SMV.Instance.StatusFeatureBoardCommError.Value = ((ulong)st.DeviceDetailedStatus & 0x00000010ul) == 0x00000010ul;
                // The maintenance-required flag and the variable alert flag come from
                // ExtendedStatus, cast to int, and not from DeviceDetailedStatus.
                Device3051SMV.Instance.StatusMaintenanceRequired.Value = ((int)st.ExtendedStatus & 0x00000001) == 0x00000001;
                Device3051SMV.Instance.StatusModuleCommFailure.Value = ((ulong)st.DeviceDetailedStatus & 0x0004) == 0x0004;
                Device3051SMV.Instance.StatusProcessTempSensorFailure.Value = ((ulong)st.DeviceDetailedStatus & 0x01000000) != 0;
                Device3051SMV.Instance.StatusSensorMissing.Value = ((ulong)st.DeviceDetailedStatus & 0x01) == 0x01;
                Device3051SMV.Instance.StatusLcdUpdateError.Value = ((ulong)st.DeviceDetailedStatus & 0x10000000) == 0x10000000;
                Device3051SMV.Instance.StatusFlowConfigDownloadError.Value = ((ulong)st.DeviceDetailedStatus & 0x20000000) != 0;
                Device3051SMV.Instance.StatusEnergyRateNotValid.Value = ((ulong)st.DeviceDetailedStatus & 0x00080000) == 0x00080000;
                Device3051SMV.Instance.StatusDeviceVariableAlert.Value = ((int)st.ExtendedStatus & 0x02) == 0x02;
                Device3051SMV.Instance.StatusModuleTempOutOfLimit.Value = ((ulong)st.DeviceDetailedStatus & 0x0800) == 0x0800;
                Device3051SMV.Instance.StatusDiffPressOutOfLimit.Value = ((ulong)st.DeviceDetailedStatus & 0x0100) == 0x0100;
                Device3051SMV.Instance.StatusStaticPressOutOfLimit.Value = ((ulong)st.DeviceDetailedStatus & 0x0200) == 0x0200;
                Device3051SMV.Instance.StatusProcessTempOutOfLimit.Value = ((ulong)st.DeviceDetailedStatus & 0x0400) == 0x0400;
                Device3051SMV.Instance.StatusFlowRateOutOfLimit.Value = ((ulong)st.DeviceDetailedStatus & 0x00100000) == 0x00100000;
                Device3051SMV.Instance.StatusReverseFlowDetected.Value = ((ulong)st.DeviceDetailedStatus & 0x00010000) == 0x00010000;
                Device3051SMV.Instance.StatusEnergyRateOutOfLimit.Value = ((ulong)st.DeviceDetailedStatus & 0x00200000) == 0x00200000;
                Device3051SMV.Instance.StatusUpdatingFlowConfig.Value = ((ulong)st.DeviceDetailedStatus & 0x40000000ul) == 0x40000000ul;
                Device3051SMV.Instance.StatusStaticPressureSensorMissing.Value = ((ulong)st.DeviceDetailedStatus & 0x0020) != 0;
                Device3051SMV.Instance.StatusSensorModuleIncompatibility.Value = ((ulong)st.DeviceDetailedStatus & 0x0002) != 0;
            }
            else
            {
                // This process should not be needed, because st will not be null when PrimaryVariableOutOfLimits and DeviceVariableAlert are both being set.
                // The only way for this to happen is for the device to be offline.
                if ((status & StatusCodes.MoreDevStatusAvailable) == 0)
                {
                    Device3051SMV.Instance.StatusMaintenanceRequired.Value = false;
                    Device3051SMV.Instance.StatusDeviceVariableAlert.Value = false;
                }
            }
        }

        /// <summary>
        /// The OnVarStatusUpdate
        /// </summary>
        /// <param name="variables">The variables<see cref="DeviceVariableCode[]"/></param>
        /// <param name="values">The values<see cref="float[]"/></param>
        /// <param name="status">The status<see cref="DeviceVariableStatus[]"/></param>
        private void OnVarStatusUpdate(DeviceVariableCode[] variables, float[] values, DeviceVariableStatus[] status)
        {
            // variables, values and status are parallel arrays indexed together. values and status
            // must be at least as long as variables. Codes not listed here are ignored.
            for (int i = 0; i < variables.Length; i++)
            {
                switch (variables[i])
                {
                    case (DeviceVariableCode.StaticPressureAbsolute):
                        Device3051SMV.Instance.StaticPressAbsoluteValue.Value = (double)values[i];
                        Device3051SMV.Instance.StaticPressAbsoluteValue.Notify();
                        Device3051SMV.Instance.StaticPressAbsoluteStatusCode.Value = status[i];
                        break;
                    // The primary variable is stored as the differential pressure value.
                    case (DeviceVariableCode.PrimaryVariable):
                        Device3051SMV.Instance.DiffPressValue.Value = (double)values[i];
                        Device3051SMV.Instance.DiffPressValue.Notify();
                        Device3051SMV.Instance.DiffPressStatusCode.Value = status[i];
                        // This is the only status code followed by Notify. The other cases call
                        // Notify on the value alone.
                        Device3051SMV.Instance.DiffPressStatusCode.Notify();
                        break;
                    case (DeviceVariableCode.EnergyFlowRate):
                        Device3051SMV.Instance.EnergyRateValue.Value = (double)values[i];
                        Device3051SMV.Instance.EnergyRateValue.Notify();
                        Device3051SMV.Instance.EnergyRateStatusCode.Value = status[i];
                        break;
                    case (DeviceVariableCode.FlowRate):
                        Device3051SMV.Instance.FlowRateValue.Value = (double)values[i];
                        Device3051SMV.Instance.FlowRateValue.Notify();
                        Device3051SMV.Instance.FlowRateStatusCode.Value = status[i];
                        break;
                    case (DeviceVariableCode.StaticPressureGage):
                        Device3051SMV.Instance.StaticPressGageValue.Value = (double)values[i];
                        Device3051SMV.Instance.StaticPressGageValue.Notify();
                        Device3051SMV.Instance.StaticPressGageStatusCode.Value = status[i];
                        break;
                    case (DeviceVariableCode.ProcessTemperature):
                        Device3051SMV.Instance.ProcessTempValue.Value = (double)values[i];
                        Device3051SMV.Instance.ProcessTempValue.Notify();
                        Device3051SMV.Instance.ProcessTempStatusCode.Value = status[i];
                        break;
                    case (DeviceVariableCode.OutputTemperature):
                        Device3051SMV.Instance.ModuleTempValue.Value = (double)values[i];
                        Device3051SMV.Instance.ModuleTempValue.Notify();
                        Device3051SMV.Instance.ModuleTempStatusCode.Value = status[i];
                        break;
                    case (DeviceVariableCode.Totalizer):
                        Device3051SMV.Instance.TotalizerValue.Value = (double)values[i];
                        Device3051SMV.Instance.TotalizerValue.Notify();
                        Device3051SMV.Instance.TotalizerStatusCode.Value = status[i];
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The OnImValuesUpdate
        /// </summary>
        /// <param name="changeCounter">The changeCounter<see cref="int"/></param>
        /// <param name="values">The values<see cref="IntermediateValues"/></param>
        private void OnImValuesUpdate(int changeCounter, IntermediateValues values)
        {
            // A changeCounter of -1 means the count could not be read. The last value is kept but
            // marked as not freshly read.
            if (changeCounter == -1)
            {
                Device3051SMV.Instance.StatusConfigChangeCount.LastReadStatus = false;
            }
            else
            {
                Device3051SMV.Instance.StatusConfigChangeCount.Value = changeCounter;
                Device3051SMV.Instance.StatusConfigChangeCount.Notify();
                Device3051SMV.Instance.StatusConfigChangeCount.LastReadStatus = true;
            }

            if (values == null)
            {
                // A null values marks both density and enthalpy as not freshly read and leaves
                // their previous values in place.
                Device3051SMV.Instance.AuxDensity.LastReadStatus = false;
                Device3051SMV.Instance.FlowEnthalpy.LastReadStatus = false;
            }
            else
            {
                Device3051SMV.Instance.AuxDensity.Value = values.Density;
                Device3051SMV.Instance.AuxDensity.Notify();
                Device3051SMV.Instance.AuxDensity.LastReadStatus = true;
                Device3051SMV.Instance.FlowEnthalpy.Value = values.Enthalpy;
                Device3051SMV.Instance.FlowEnthalpy.Notify();
                Device3051SMV.Instance.FlowEnthalpy.LastReadStatus = true;
            }
        }

        /// <summary>
        /// The OnAOUpdate
        /// </summary>
        /// <param name="values">The values<see cref="float[]"/></param>
        private void OnAOUpdate(float[] values)
        {
            // values[0] is the output value and values[1] is the percent of range. Notify runs in
            // both branches, so views also refresh when the values go stale.
            if (values == null)
            {
                Device3051SMV.Instance.AnalogOutputValue.LastReadStatus = false;
                Device3051SMV.Instance.AnalogOutputPercentRange.LastReadStatus = false;
            }
            else
            {
                // values must hold at least two elements. A shorter array throws
                // IndexOutOfRangeException before any value is stored.
                Device3051SMV.Instance.AnalogOutputValue.Value = values[0];
                Device3051SMV.Instance.AnalogOutputPercentRange.Value = values[1];
                Device3051SMV.Instance.AnalogOutputValue.LastReadStatus = true;
                Device3051SMV.Instance.AnalogOutputPercentRange.LastReadStatus = true;
            }

            Device3051SMV.Instance.AnalogOutputValue.Notify();
            Device3051SMV.Instance.AnalogOutputPercentRange.Notify();
        }

        /// <summary>
        /// The SetupHandlers
        /// </summary>
        public void SetupHandlers(UIPManager manager)
        {
            // Delegate instance
            this.ReadError = new ErrorDialog.OnConnectError(this.OnReadError);
            // Each delegate wraps one private handler. DeviceStatusChanged calls
            // OnDevStatusChanged, VariableStatusUpdate calls OnVarStatusUpdate,
            // IntermadiateValuesUpdate calls OnImValuesUpdate and AOUpdate calls OnAOUpdate.
            this.DeviceStatusChanged = new Entities.OnDeviceStatusChanged(this.OnDevStatusChanged);
            this.VariableStatusUpdate = new Entities.OnVariableStatusUpdates(this.OnVarStatusUpdate);
            this.IntermadiateValuesUpdate = new Entities.OnIntermediateValuesUpdate(this.OnImValuesUpdate);
            this.AOUpdate = new Entities.OnAnalogOutputUpdate(this.OnAOUpdate);

            // Puts flowNavigation on the selected tab's tag whenever this event fires.
            this.deviceConfigTabs.TabIndexChanged += (a, e) =>
                {
                    this.flowNavigation.SetStateByTag(this.deviceConfigTabs.SelectedTabPage.Tag as string);
                };
            // This handler first resets the one-shot page-changing flag. For device pages,
            // DynVarAllow is set only when the form exists and the device is online. Before the
            // form is created it is reset. The selected tab's tag is then mapped through
            // flowNavigation to a page name for UIPManager.
            this.deviceConfigTabs.SelectedPageChanged += (a, e) =>
                {
                    if (this.deviceConfigTabs.SelectedTabPage != null)
                    {
                        this.hidePageChangingMessage = false;
                        var currentPageCtrl = this.deviceConfigTabs.SelectedTabPage.Controls;
                        if (currentPageCtrl.Count >= 1 && currentPageCtrl[0] is BasePageCtrl)
                        {
                            if (this.Created)
                            {
                                if (Device3051SMV.Instance.IsOnline)
                                {
                                    Program.DynVarAllow.Set();
                                }
                            }
                            else
                            {
                                Program.DynVarAllow.Reset();
                            }
                        }

                        // GetNameByTag gives null for tabs that flowNavigation does not know, and
                        // in that case UIPManager is not told about the change.
                        string name = this.flowNavigation.GetNameByTag(this.deviceConfigTabs.SelectedTabPage.Tag as string);
                        if (name != null)
                        {
                            this.UIPManager.PageChange(name + "PageCtrl");
                        }
                    }
                };
            // Control names become flowNavigation names by removing "PageCtrl". Names that
            // flowNavigation does not know give a null tag and are ignored.
            manager.NavVisibleChanged += (NavVisibleChangedEventArgs args) =>
                {
                    string tag = this.flowNavigation.GetTagByName(args.NameOfCtrl.Replace("PageCtrl", ""));
                    if (tag != null)
                    {
                        foreach (DevExpress.XtraTab.XtraTabPage page in this.deviceConfigTabs.TabPages)
                        {
                            if (page.Tag as string == tag)
                            {
                                // The loop does not stop at the first match, so every tab carrying
                                // the tag is updated.
                                page.PageVisible = args.Visible;
                            }
                        }
                    }
                };
            manager.NavEnabledChanged += (NavEnabledChangedEventArgs args) =>
                {
                    string tag = this.flowNavigation.GetTagByName(args.NameOfCtrl.Replace("PageCtrl", ""));
                    if (tag != null)
                    {
                        foreach (DevExpress.XtraTab.XtraTabPage page in this.deviceConfigTabs.TabPages)
                        {
                            if (page.Tag as string == tag)
                            {
                                page.PageEnabled = args.Enable;
                            }
                        }
                    }
                };

            this.Closed += (a, e) =>
            {
                // Program.Uninitialize runs before the settings are saved.
                this.Cursor = Cursors.WaitCursor;
                Velledex.EA.WinUIForms.Program.Uninitialize();
                Velledex.EA.WinUIForms.Properties.Settings.Default.Save();
            };

            // Closing goes ahead only if the controller allows it. Exit and the window close
            // button both pass through here.
            this.FormClosing += (sender, e) => { e.Cancel = !controller.CanCloseForm(); };

            // Tag, descriptor and polling address refresh the status bar only when no edit is
            // pending, so values being edited are not shown as the device's.
            Device3051SMV.Instance.Tag.PropertyChanged += (a, e) =>
                {
                    // Tag is watched twice. The constructor's handler reacts only to OldValue
                    // changes, and this one reacts to any property change made while no edit is
                    // pending.
                    if (!Device3051SMV.Instance.Tag.Changed)
                    {
                        this.UpdateStatusBar();
                    }
                };
            Device3051SMV.Instance.IdentificationDescriptor.PropertyChanged += (a, e) =>
                {
                    if (!Device3051SMV.Instance.IdentificationDescriptor.Changed)
                    {
                        this.UpdateStatusBar();
                    }
                };
            Device3051SMV.Instance.CommPollingAddress.PropertyChanged += (a, e) =>
                {
                    if (!Device3051SMV.Instance.CommPollingAddress.Changed)
                    {
                        this.UpdateStatusBar();
                    }
                };
            // These page controls are created inside InitializeComponent, so this method must run
            // after it.
            this.basicSetupPageCtrl.SetupHandlers();
            this.identificationPageCtrl.SetupHandlers();
            this.alarmSatLevelsPageCtrl.SetupHandlers();
            this.variableMappingPageCtrl.SetupHandlers();
            this.lcdPageCtrl.SetupHandlers();
            this.commSetupPageCtrl.SetupHandlers();
            this.materialsConstructionPageCtrl.SetupHandlers();
            this.flowPageCtrl.SetupHandlers();
            this.energyPageCtrl.SetupHandlers();
            this.totalizerPageCtrl.SetupHandlers();
            this.differentialPressurePageCtrl.SetupHandlers();
            this.staticPressurePageCtrl.SetupHandlers();
            this.processTemperaturePageCtrl.SetupHandlers();
            this.fixedTemperaturePageCtrl.SetupHandlers();
            this.moduleTemperaturePageCtrl.SetupHandlers();
            this.analogOutputPageCtrl.SetupHandlers();
            this.differentialPressureCalibrationPageCtrl.SetupHandlers();
            this.staticPressureCalibrationPageCtrl.SetupHandlers();
            this.temperatureCalibrationPageCtrl.SetupHandlers();
            this.analogCalibrationPageCtrl.SetupHandlers();
            this.statusFailedPageCtrl.SetupHandlers();
            this.statusMaintenancePageCtrl.SetupHandlers();
            this.statusAdvisoryPageCtrl.SetupHandlers();
            this.transmitterFunctionalTestPageCtrl.SetupHandlers();
            this.primaryVariablePageCtrl.SetupHandlers();
            this.secondVariablePageCtrl.SetupHandlers();
            this.thirdVariablePageCtrl.SetupHandlers();
            this.fourthVariablePageCtrl.SetupHandlers();
            this.allVariablesPageCtrl.SetupHandlers();
            this.identificationPageCtrl2.SetupHandlers();
        }

        /// <summary>
        /// The OnPageChanging
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="DevExpress.XtraTab.TabPageChangingEventArgs"/></param>
        private void OnPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Within Configure Flow, FlowPagesManager decides the move. A step of one forward
            // calls Next(), which can refuse. A longer jump forward goes through MultipleNext,
            // which can stop on an earlier page. Any move backward calls Back(). Moves that enter
            // or leave Configure Flow skip all of this.
            if (e.Page.Tag.ToString().Contains("Configure / Setup - Configure Flow")
                && e.PrevPage.Tag.ToString().Contains("Configure / Setup - Configure Flow"))
            {
                // Example: a count of three goes to MultipleNext, and a count of exactly one asks
                // Next(). A count of zero changes nothing in this block.
                int numMove = FlowPagesManager.Instance.CountMovement(e.PrevPage.Tag.ToString(), e.Page.Tag.ToString());
                if (numMove > 0)
                {
                    if (numMove != 1)
                    {
                        IFlowPage prevPage = FlowPagesManager.Instance.GetPage(e.PrevPage.Tag.ToString());
                        IFlowPage currentPage = FlowPagesManager.Instance.GetPage(e.Page.Tag.ToString());
                        IFlowPage skipPage = FlowPagesManager.Instance.MultipleNext(prevPage, currentPage);
                        // NullPage means MultipleNext found no earlier page to stop on, and the
                        // requested change goes ahead.
                        if (skipPage != FlowPagesManager.Instance.NullPage)
                        {
                            // Cancelling this change and selecting the stop page would raise
                            // SelectedPageChanging again. Detaching the handler first keeps that
                            // second selection from re-entering this logic. It is attached again
                            // after the dialog closes.
                            this.deviceConfigTabs.SelectedPageChanging -= this.OnPageChanging;
                            string tag = FlowPagesManager.Instance.GetTag(skipPage);
                            e.Cancel = true;
                            SetSelectFlowTabPage(tag);
                            if (skipPage.IsShowMessage)
                            {
                                new FormValidationFails().ShowDialog();
                            }
                            this.deviceConfigTabs.SelectedPageChanging += this.OnPageChanging;
                        }
                    }
                    else if (!FlowPagesManager.Instance.Next())
                    {
                        e.Cancel = true;
                    }
                }
                else if (numMove < 0)
                {
                    FlowPagesManager.Instance.Back();
                }
            }
            // hidePageChangingMessage is a one-shot flag. NavBarSelectedLinkChanged sets it after
            // it has already run OnDevTabChanging, so the unsaved-changes prompt is not shown
            // twice. The flag is cleared either way.
            if (this.hidePageChangingMessage)
            {
                this.hidePageChangingMessage = false;
                return;
            }
            // This runs after the flow checks, so an invalid or unsaved device page can still
            // cancel a move that FlowPagesManager allowed.
            if (!this.OnDevTabChanging())
            {
                this.hidePageChangingMessage = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The SetSelectFlowTabPage
        /// </summary>
        /// <param name="screenTag">The screenTag<see cref="string"/></param>
        private void SetSelectFlowTabPage(string screenTag)
        {
            // Unlike SelectTabPage, this does not make the page visible.
            foreach (XtraTabPage page in this.deviceConfigTabs.TabPages)
            {
                // Page.Tag.ToString() throws on a tab with no Tag. Every tab created in
                // InitializeComponent has one.
                if (page.Tag.ToString().Equals(screenTag))
                {
                    this.deviceConfigTabs.SelectedTabPage = page;
                    this.UIPManager.HideHelp();
                    break;
                }
            }
        }

        /// <summary>
        /// The FixGroupNames
        /// </summary>
        private void FixGroupNames()
        {
            foreach (XtraTabPage page in this.deviceConfigTabs.TabPages)
            {
                // Only the tab captions change. Lookups use Tag, which stays as it is.
                if ("Configure / Setup - Configure Flow - Saturated Steam Properties" == (string)page.Tag)
                {
                    // Three different screens end up with the caption Fluid Properties, the same
                    // caption as the Fluid Properties tab itself.
                    page.Text = "Fluid Properties";
                }
                if ("Configure / Setup - Configure Flow - Custom Gas" == (string)page.Tag)
                {
                    page.Text = "Fluid Properties";
                }
                if ("Configure / Setup - Configure Flow - Custom Liquid (T)" == (string)page.Tag)
                {
                    page.Text = "Fluid Properties";
                }
            }
        }
        #endregion

        #region Entity Fields
        internal void AvoidOperationBlockValidation()
        {
            // Controls.Find searches all nested controls by Name. The type check skips other
            // controls that share the name.
            var pageControls = this.Controls.Find("OpCondDefaultBlock", true);
            // When no control matches the name, the array is empty and the loop does nothing.
            if (pageControls != null)
            {
                foreach (var page in pageControls)
                {
                    if (page is OpCondDefaultBlock)
                    {
                        ((OpCondDefaultBlock)page).AvoidValidation();
                    }
                }
            }
        }
        #endregion
    }
}
