/*
 * Gives the transmitter functional-test page its behavior. The constructor builds the controls and
 * binds the tag edits, then wires the buttons, shifts them, and subscribes to device status, page
 * visibility and application state. Each of the three fixed-variable buttons opens a
 * FixedVariableValue wizard for one device variable and highlights itself if the wizard reports an
 * error. Loop Test opens its own dialog. The test-calculation button follows the application
 * state, and the fixed-variable buttons follow bits in the auxiliary status value.
 */
namespace Velledex.EA.WinUIForms.DevicePages
{
    using System;
    using System.Windows.Forms;
    using WinUIControls;
    using Wizards;
    using Entities;
    using DevExpress.XtraEditors;
    
    internal partial class TransmitterFunctionalTestPageCtrl : BasePageCtrl
    {
        public TransmitterFunctionalTestPageCtrl(MainFrame owner): base(owner)
        {
            // Must run first, because the binding and wiring steps below use the controls this
            // creates.
            InitializeComponent();
            InitializeBinding();
            ManualCtor();
        }

        void ManualCtor()
        {
            WireButtons();
            Finetune();
            WireConditionals();
        }
        #region SystemState

        /// <summary>
        /// The states None through GetOfflineDatabase turn the test-calculation button off and
        /// MeasureCompleted turns it on. Any other state leaves it as it was.
        /// </summary>
        void AppStateChanged(object sender, AppStateChangedEventArgs e)
        {
            switch (e.State)
            {
                case AppStateEnum.None:
                case AppStateEnum.Connect:
                case AppStateEnum.GetCalculation:
                case AppStateEnum.DatabaseChanged:
                case AppStateEnum.SetCalculation:
                case AppStateEnum.Measure:
                case AppStateEnum.GetOfflineDatabase:
                    enableTestCalculationBtn.Enabled = false;
                    break;

                case AppStateEnum.MeasureCompleted:
                    enableTestCalculationBtn.Enabled = true;
                    break;

                default:
                    break;
            }
        }
        #endregion SystemState

        #region Buttons
        void WireButtons()
        {
            enableTestCalculationBtn.Click += OnEnableTestCalculationClick;
            configureFixedDifferentialPressureBtn.Click += ConfigureFixedDifferentialPressureClick;
            configureFixedStaticPressureBtn.Click += OnConfigureFixedStaticPressureClick;
            configureFixedProcessTemperatureBtn.Click += OnConfigureFixedProcessTemperatureClick;
            loopTestBtn.Click += OnLoopTestClick;
        }

        void OnConfigureFixedProcessTemperatureClick(object sender, EventArgs e)
        {
            FixedVariableWizard(DeviceVariableCode.TV_PressureAfterOrifice, configureFixedProcessTemperatureBtn);
        }

        void OnConfigureFixedStaticPressureClick(object sender, EventArgs e)
        {
            FixedVariableWizard(DeviceVariableCode.PV_StaticPressure, configureFixedStaticPressureBtn);
        }

        private void OnEnableTestCalculationClick(object sender, EventArgs e)
        {
            owner.controller.TestCalculation();
        }
        void ConfigureFixedDifferentialPressureClick(object sender, EventArgs e)
        {
            FixedVariableWizard(DeviceVariableCode.SV_DifferentialPressure, configureFixedDifferentialPressureBtn);
        }

        /// <summary>
        /// The wizard takes the pressed button's text as its title, so the dialog caption matches
        /// the button the user clicked.
        /// </summary>
        void FixedVariableWizard(DeviceVariableCode variable, SimpleButton pressedButton)
        {
            FixedVariableValue fixedVariableValue = new FixedVariableValue(variable);
            fixedVariableValue.Text = pressedButton.Text;
            ShowWizard(fixedVariableValue, pressedButton);
        }

        void OnLoopTestClick(object sender, EventArgs e)
        {
            LoopTest loopTest = new LoopTest(owner);
            loopTest.ShowDialog();
        }

        /// <summary>
        /// ShowDialog blocks until the wizard closes, so Error is read only after the user
        /// finishes. On failure the given button is highlighted.
        /// </summary>
        void ShowWizard(WizardBase wizard, DevExpress.XtraEditors.BaseButton errorControl)
        {
            wizard.ShowDialog();
            if (wizard.Error)
            {
                ControlHighliter.HighlightButton(errorControl);
            }
        }
        #endregion Buttons
        void Finetune()
        {
            // Each shift adds TwoLineLabelDelta once at construction. Calling this again would
            // move the buttons further down.
            enableTestCalculationBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            configureFixedDifferentialPressureBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            configureFixedProcessTemperatureBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            configureFixedStaticPressureBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            loopTestBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;
        }

        void WireConditionals()
        {
            Device3051SMV.Instance.AuxStatusDataStatus.PropertyChanged += (a, e) =>
            {
                // When Value is null, each masked result is null, and C# lifted != makes null != 0
                // true, so all three buttons become visible.
                StatusOptions? status = Device3051SMV.Instance.AuxStatusDataStatus.Value;
                configureFixedDifferentialPressureBtn.Visible = (status & StatusOptions.Differential_Pressure) != 0;
                // The static button shows if either the static-pressure bit or the absolute
                // pressure-after-orifice bit is set.
                configureFixedStaticPressureBtn.Visible = (status & StatusOptions.Static_Pressure) != 0 || (status & StatusOptions.Pressure_After_Orifice_Absolute) != 0;
                configureFixedProcessTemperatureBtn.Visible = (status & StatusOptions.Process_Temperature_Variable) != 0;
            } ;

            VisibleChanged += (a, e) =>
            {
                if (Visible)
                {
                    // When the page becomes visible, every control, not only the buttons, is
                    // enabled when the device is online and disabled otherwise.
                    SetEnableAllControls(this, Device3051SMV.Instance.IsOnline, false);
                }
            } ;

            SystemState.Instance.AppState.AppStateChanged += AppStateChanged;
        }

        /// <summary>
        /// The base call enables controls broadly, so after it the test-calculation button is set
        /// again from the current state.
        /// </summary>
        protected override void SetEnableAllControls(Control control, bool enable, bool onlyButtons)
        {
            base.SetEnableAllControls(control, enable, onlyButtons);
            if (enable)
            {
                CheckTestCalc();
            }
        }

        void CheckTestCalc()
        {
            // For example, if the current state is Measure this sets Enabled to false even though
            // the other controls were just enabled.
            enableTestCalculationBtn.Enabled = SystemState.Instance.AppState.GetCurrentState() == AppStateEnum.MeasureCompleted;
        }
    }
}
