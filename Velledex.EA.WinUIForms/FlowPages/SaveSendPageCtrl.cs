/*
 * Backs the save-and-send page of the flow setup: its click handlers either move the user to
 * another setup screen or regenerate coefficients and then save or export them. Each navigation
 * handler raises FlowPagesManager.Instance.AvoidValidatePages before Owner.ActivateScreen and
 * lowers it afterwards. The export handler sets PrimaryElement.AvoidPropertyChanged, regenerates
 * coefficients through Owner.UIPManager and clears the flag. It then calls a fixed sequence of Add
 * helpers that append TestValue rows to one list, and the list's order becomes the CSV row order.
 * Many helpers write the same labels with "<null>" values when their block does not apply to the
 * current fluid or primary element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;

using Velledex.Common.Calc;
using Velledex.Common.SvcLogic;
using Velledex.EA.Communication;
using Velledex.EA.Entities;
using Velledex.EA.Entities.PrimaryElementHelpers;
using Velledex.EA.WinUIControls;
using Velledex.EA.WinUIForms.Properties;

namespace Velledex.EA.WinUIForms.FlowPages
{
    public partial class SaveSendPageCtrl : XtraUserControl
    {
        private static IDeviceService deviceSvc;
        private static Fluid fluid;
        private static PrimaryElement pe;
        private static string bigString;
        private static Device3051SMV device;

        /// <summary>
        /// These flags are static, so every instance of the control shares them, and volatile, so
        /// each read sees the latest write from any thread.
        /// </summary>
        private static volatile bool flowSuccess;
        private static volatile bool devSuccess;
        private static volatile bool errorRangeValues;

        internal SsController Controller;

        internal static volatile bool FlowSended;

        public MainFrame Owner;

        private IContainer components;
        private EATextEdit textEdit2;
        private PictureEdit pictureEdit1;
        private EATextEdit textEdit1;
        public ListBoxControl fluidSelectionBox;
        public GroupBox orificeDimGroup;
        public ListBoxControl fluidPropsBox;
        private SimpleButton simpleButton7;
        private LabelControl labelControl4;
        public ListBoxControl fluidCompBox;
        private SimpleButton simpleButton5;
        private LabelControl labelControl2;
        public ListBoxControl peBox;
        private SimpleButton simpleButton4;
        private LabelControl labelControl1;
        public LabelControl fluidCompLbl;
        internal SimpleButton fluidCompBtn;
        internal SimpleButton agaButton;
        public SimpleButton csvGenBtn;
        public SimpleButton flowSendBtn;
        public SimpleButton flowSaveBtn;
        public GroupBox DevConfiguration;
        public ListBoxControl listBoxFlow;
        public ListBoxControl listBoxId;
        private SimpleButton simpleButtonFlow;
        public ListBoxControl listBoxPT;
        public ListBoxControl listBoxComm;
        public ListBoxControl listBoxVars;
        private SimpleButton simpleButtonTotalizer;
        private SimpleButton simpleButtonId;
        public ListBoxControl listBoxBasic;
        private SimpleButton simpleButtonPT;
        private SimpleButton simpleButtonComm;
        private LabelControl labelControl3;
        private SimpleButton simpleButtonVars;
        private SimpleButton simpleButtonBasic;
        private LabelControl labelControl13;
        internal SimpleButton simpleButton25;
        private LabelControl labelControl14;
        private LabelControl labelControl19;
        private LabelControl labelControl20;
        private LabelControl labelControl21;
        private LabelControl labelControl5;
        internal ListBoxControl listBoxTotalizer;
        public LabelControl labelUnsentFlowCfgChanges;
        public LabelControl labelUnsentDeviceCfgChanges;
        public CheckBox checkBoxSendFlow;
        internal CheckBox checkBoxSendDev;
        private SimpleButton flowHelpButton;
        private ToolTipController toolTipControllerPEBox;

        /// <summary>
        /// Builds only the designer controls. Owner and Controller stay null here, yet every click
        /// handler below reads Owner, so a working page needs the owner constructor.
        /// </summary>
        public SaveSendPageCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Owner must be set before any handler runs, because all navigation and generation goes
        /// through it. The controller is given this page so it can reach the public controls.
        /// </summary>
        public SaveSendPageCtrl(MainFrame owner)
        {
            InitializeComponent();

            Owner = owner;
            Controller = new SsController(this);

            // The subscriptions come after InitializeComponent because the checkboxes only exist
            // once it has run.
            checkBoxSendFlow.VisibleChanged += checkBoxSendFlow_VisibleChanged;
            checkBoxSendDev.VisibleChanged += checkBoxSendDev_VisibleChanged;
            checkBoxSendDev.CheckedChanged += checkBoxSendDev_CheckedChanged;
        }

        private void Generate(object sender, System.EventArgs e)
        {
            // PrimaryElement change notifications are suppressed while coefficients are written
            // back. On a TargetInvocationException the flag is cleared before the return.
            Owner.State.PrimaryElement.AvoidPropertyChanged = true;

            try
            {
                Owner.UIPManager.GenerateCoefficients();
            }
            catch (System.Reflection.TargetInvocationException)
            {
                Owner.State.PrimaryElement.AvoidPropertyChanged = false;
                
                MessageBox.Show(this,
                    EA.WinUIForms.Properties.Resources.CoeffsNotGenerated, EA.WinUIForms.Properties.Resources.ProgramName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return;
            }

            Owner.State.PrimaryElement.AvoidPropertyChanged = false;

            // Saving is reached only when coefficient generation returned normally; the error
            // branch returns before this, so a failed generation never saves.
            Controller.SaveConfiguration();
        }

        private void FluidSelectionClick(object sender, EventArgs e)
        {
            // Validation is suppressed only while the screen switches, so leaving this page does
            // not validate the pages on the way out. The target screen is named by its full menu
            // path string.
            FlowPagesManager.Instance.AvoidValidatePages = true;
            Owner.ActivateScreen("Configure / Setup - Configure Flow - Fluid Selection");
            FlowPagesManager.Instance.AvoidValidatePages = false;
        }

        /// <summary>
        /// Opens primary element selection only when the fluid-side blocks validate. Any failure
        /// sends the user to Preferences instead. The operating-condition, AGA and ISO checks run
        /// only when those blocks or pages exist and the fluid ID is 2, 3 or 5.
        /// </summary>
        private void PeClick(object sender, EventArgs e)
        {
            FlowPagesManager.Instance.AvoidValidatePages = true;

            // The checks short-circuit from left to right and stop at the first failure. Each
            // optional block or page is tested for null before it is called. For fluid ID 3 the
            // only fluid-specific check that can run is agaGcm2PageCtrl; for ID 1 none of the
            // three run.
            if (!Owner.fluidSelectionPageCtrl.completeBlock.Validate()
                || !Owner.fluidSelectionPageCtrl.tempAtmBlock.Validate()
                || (Owner.fluidSelectionPageCtrl.OpCondCurrentBlock != null && !Owner.fluidSelectionPageCtrl.OpCondCurrentBlock.ValidateErrorText(true))
                || (Owner.fluidCompositionPageCtrl.OpCondDefaultBlock != null && !Owner.fluidCompositionPageCtrl.OpCondDefaultBlock.ValidateErrorText(true))
                || (Owner.State.Fluid.ID == 2 && Owner.agaGcm1PageCtrl != null && !Owner.agaGcm1PageCtrl.ValidateErrorTextOnSave())
                || (Owner.State.Fluid.ID == 3 && Owner.agaGcm2PageCtrl != null && !Owner.agaGcm2PageCtrl.ValidateErrorTextOnSave())
                || (Owner.State.Fluid.ID == 5 && Owner.isoPhysPropPageCtrl != null && !Owner.isoPhysPropPageCtrl.ValidateErrorTextOnSave()))
            {
                // A failed check leads to Preferences rather than to the requested page, so the
                // user lands where the invalid input can be corrected.
                Owner.ActivateScreen("Configure / Setup - Configure Flow - Preferences");
            }
            else
            {
                Owner.ActivateScreen("Configure / Setup - Configure Flow - Primary Element Selection");
            }

            FlowPagesManager.Instance.AvoidValidatePages = false;
        }

        private void FpClick(object sender, EventArgs e)
        {
            FlowPagesManager.Instance.AvoidValidatePages = true;

            // The first matching branch wins. The custom gas and custom liquid tests come first,
            // then categories 12 and 16 both open the saturated steam page, and every other
            // category opens the generic fluid properties page. For example, category 16 that is
            // neither custom gas nor liquid gives the steam screen. The category is read from
            // SystemState.Instance, not from Owner.State.
            if (FluidCategory.IsCustomGas(SystemState.Instance.Fluid.Category))
            {
                Owner.ActivateScreen("Configure / Setup - Configure Flow - Custom Gas");
            }
            else if (FluidCategory.IsCustomLiquid(SystemState.Instance.Fluid.Category))
            {
                Owner.ActivateScreen("Configure / Setup - Configure Flow - Custom Liquid (T)");
            }
            else if (SystemState.Instance.Fluid.Category == 12 ||
                     SystemState.Instance.Fluid.Category == 16)
            {
                Owner.ActivateScreen("Configure / Setup - Configure Flow - Saturated Steam Properties");
            }
            else
            {
                Owner.ActivateScreen("Configure / Setup - Configure Flow - Fluid Properties");
            }

            FlowPagesManager.Instance.AvoidValidatePages = false;
        }

        private void ExcelGenBtn_Click(object sender, EventArgs e)
        {
            // These scale factors are handed to the coefficient helpers. The shifts are unsigned
            // because 1 << 31 on a signed int would become int.MinValue. The results are
            // 1073741824 and 2147483648.
            const uint TWO_TO_THE_30 = 1U << 30;
            const uint TWO_TO_THE_31 = 1U << 31;
            const string FM_SIGNED32 = "32-bit signed integer";
            const string FM_FLOAT = "Float";
            const string FM_INT = "Integer";
            const string FM_ENUM = "Enum";
            const string FM_ASCII = "Ascii";
            // "e18" is the .NET exponential format with 18 digits after the point. With the
            // invariant culture, 0.25 becomes "2.500000000000000000e-001".
            const string SF = "e18";

            // Property-change handling on the primary element is suspended while coefficients are
            // generated. On failure the flag is cleared before the method returns early, the same
            // as in Generate.
            Owner.State.PrimaryElement.AvoidPropertyChanged = true;

            try
            {
                // Coefficients are regenerated on every export, so the file reflects the current
                // fluid and primary element rather than the values from the last save.
                Owner.UIPManager.GenerateCoefficients();
            }
            catch (Exception)
            {
                // Unlike Generate, any exception type is caught here. The flag is cleared before
                // the message box so the primary element resumes change notifications.
                Owner.State.PrimaryElement.AvoidPropertyChanged = false;
                MessageBox.Show(this,
                    EA.WinUIForms.Properties.Resources.CoeffsNotGenerated, EA.WinUIForms.Properties.Resources.ProgramName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return;
            }

            Owner.State.PrimaryElement.AvoidPropertyChanged = false;

            Fluid fluid = Owner.State.Fluid;
            PrimaryElement primaryElement = Owner.State.PrimaryElement;

            // The capacity only pre-sizes the list; if more rows are added it simply grows.
            List<TestValue> allValues = new List<TestValue>(1878);
            // Rows are appended strictly in call order, and that order is the CSV layout.
            // Reordering any call below moves its rows in the output.
            AddHeaderRuntimeData(allValues);

            // The four coefficient objects returned here are kept and passed again to the
            // overloads after the test-evaluation header. As a result, each coefficient set
            // contributes rows to both sections.
            ICalculatedCoeff diagCoefficients = AddDischargeCoefficients(allValues, primaryElement, FM_SIGNED32, SF, FM_FLOAT, TWO_TO_THE_30, TWO_TO_THE_31);
            ICalculatedCoeff visccoefficients = AddViscosityCoefficients(allValues, FM_SIGNED32, SF, FM_FLOAT, TWO_TO_THE_30, TWO_TO_THE_31, fluid);
            ICalculatedCoeff compCoefficients = AddCompressibilityCoefficients(allValues, FM_SIGNED32, SF, FM_FLOAT, TWO_TO_THE_30, TWO_TO_THE_31, fluid);
            ICalculatedCoeff enthCoefficients = AddEnthalpyCoefficients(allValues, FM_SIGNED32, SF, FM_FLOAT, TWO_TO_THE_30, TWO_TO_THE_31, fluid);

            // These helpers read the coefficient state left by GenerateCoefficients above, so they
            // must run after it has succeeded.
            AddGasExpansionFactorCoefficients(allValues, SF, FM_FLOAT, fluid);
            AddSomeCalculatedCoefficients(allValues, primaryElement, SF, FM_FLOAT, fluid, FM_INT);

            AddHeaderInformationTestEvaluation(allValues);

            AddDischargeCoefficients(allValues, SF, FM_FLOAT, diagCoefficients);
            AddViscosityCoefficients(allValues, SF, FM_FLOAT, visccoefficients);
            AddCompressibilityCoefficients(allValues, SF, FM_FLOAT, compCoefficients);
            AddEnthalpyCoefficients(allValues, SF, FM_FLOAT, enthCoefficients);

            AddBasicInformation(allValues, primaryElement, SF, FM_FLOAT, fluid, FM_ASCII, FM_ENUM);
            AddRedlichKwong(allValues, SF, FM_FLOAT, fluid);
            AddAgaMolar(allValues, SF, FM_FLOAT, fluid);
            AddGcmPhysicalProperty(allValues, SF, FM_FLOAT, fluid);
            AddGasMixture(allValues, FM_FLOAT, fluid);
            AddCustomGas(allValues, SF, FM_FLOAT, fluid, FM_ASCII);
            AddCustomLiquidCustomGas(allValues, FM_FLOAT, fluid, FM_ASCII);
            AddPrimaryElementInformation(allValues, primaryElement, FM_FLOAT);
            AddWedgeMeter(allValues, primaryElement, SF, FM_FLOAT, FM_ENUM);
            AddOtherInformation(allValues, FM_ASCII);
            AddProprietySizingInfo(allValues, primaryElement, FM_ENUM);
            AddCdCalculationExtras(allValues, primaryElement, SF, FM_FLOAT);
            // The viscosity extras must come first because their result is an input to the
            // compressibility and density extras on the next line.
            ISubproductCoeff viscCalcExtras = AddViscosityCalculationExtras(allValues, SF, FM_FLOAT, fluid);
            AddCompressibilityDensityCalculationExtras(allValues, SF, FM_FLOAT, fluid, viscCalcExtras);
            AddEnthalpyCalculationExtras(allValues, SF, FM_FLOAT, fluid);
            AddDatabaseLiquidExtras(allValues, SF, FM_FLOAT, fluid);

            AddOtherInformation(allValues, primaryElement, SF, FM_FLOAT, fluid, FM_ASCII);
            AddGostOrifice(allValues, primaryElement, SF, FM_FLOAT);
            AddCondOrifice9295StandardBeta(allValues, primaryElement);

            // After output, the process working directory is reset to the executable's folder, so
            // later relative paths resolve from there.
            OutputToCsv(allValues);

            Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));
        }

        /// <summary>
        /// Both rows carry a null value and format and pass true as the last argument. Every
        /// section heading in this document uses that same form.
        /// </summary>
        private static void AddHeaderRuntimeData(List<TestValue> allValues)
        {
            allValues.Add(new TestValue("Runtime Data", null, null, true));
            allValues.Add(new TestValue("Identifier, Value, Format", null, null, true));
        }

        private static void AddHeaderInformationTestEvaluation(List<TestValue> allValues)
        {
            allValues.Add(new TestValue("Information for Test Evaluation", null, null, true));
            allValues.Add(new TestValue("Identifier, Value, Format", null, null, true));
        }

        /// <summary>
        /// This is an instance method, unlike most helpers, because it reads Owner.State for the
        /// repository version string.
        /// </summary>
        private void AddOtherInformation(List<TestValue> allValues, string sAs)
        {
            // The version comes from the assembly containing this control, written with
            // Version.ToString, which joins its components with dots.
            string sdkVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            allValues.Add(new TestValue("EA Version", sdkVersion, sAs));
           
            allValues.Add(new TestValue("Repository version", Owner.State.FlowRepVersion.BigString, sAs));
          
        }


        /// <summary>
        /// This method always writes exactly three rows. Real values appear only for an OrificeCalc
        /// element of type NozzleGOST. Otherwise the same three labels get "&lt;null&gt;", so the
        /// number of rows does not change.
        /// </summary>
        private static void AddGostOrifice(List<TestValue> allValues, PrimaryElement primaryElement, string sF, string sFloat)
        {
            if (primaryElement.Category == PrimaryElementCategory.OrificeCalc && primaryElement.Type == PrimaryElementType.NozzleGOST)
            {
                allValues.Add(new TestValue("Pipe roughnes", primaryElement.PipeRoughness.ToString(sF, CultureInfo.InvariantCulture), sFloat));
                allValues.Add(new TestValue("Initial radius", primaryElement.InitialRadius.ToString(sF, CultureInfo.InvariantCulture), sFloat));
                allValues.Add(new TestValue("Intercontrol interval", primaryElement.IntercontrolInterval.ToString(sF, CultureInfo.InvariantCulture), sFloat));
            }
            else
            {
                allValues.Add(new TestValue("Pipe roughnes", "<null>", sFloat));
                allValues.Add(new TestValue("Initial radius", "<null>", sFloat));
                allValues.Add(new TestValue("Intercontrol interval", "<null>", sFloat));
            }
        }

        /// <summary>
        /// This method always writes one Pipe Schedule row. A CondOrifice9295 element of type
        /// NominalBeta with a schedule writes the schedule's name. Every other case, including a
        /// null schedule, writes "&lt;null&gt;" with an empty format.
        /// </summary>
        private static void AddCondOrifice9295StandardBeta(List<TestValue> allValues, PrimaryElement primaryElement)
        {
            if (primaryElement.Category == PrimaryElementCategory.CondOrifice9295 && primaryElement.Type == PrimaryElementType.NominalBeta)
            {
                if (primaryElement.PipeSchedule != null)
                {
                    // The two-argument constructor is used here, so no format string is passed for
                    // the schedule name.
                    allValues.Add(new TestValue("Pipe Schedule", primaryElement.PipeSchedule.Name));
                }
                else
                {
                    allValues.Add(new TestValue("Pipe Schedule", "<null>", ""));
                }
            }
            else
            {
                allValues.Add(new TestValue("Pipe Schedule", "<null>", ""));
            }
        }

        /// <summary>
        /// The constant row takes ConstantK for a 405A element with Id 2, is "&lt;null&gt;" for a
        /// NominalBeta conditioning orifice, and falls back to CalibrationFactor in every other
        /// case.
        /// </summary>
        private static void AddOtherInformation(List<TestValue> allValues, PrimaryElement primaryElement, string sF, string sFloat, Fluid f, string sAs)
        {
            // The section heading is written before any branch, so it appears for every element
            // type.
            allValues.Add(new TestValue("Other information", null, null, true));
            if (primaryElement.Category == PrimaryElementCategory.FLANGES_CONE && primaryElement.Type == PrimaryElementType.CONE_DP && primaryElement.Id == 2)
            {
                allValues.Add(new TestValue("Constant Cd/K/KD^2 ", primaryElement.ConstantK.ToString(sF, CultureInfo.InvariantCulture), sFloat));
            }
            else if (primaryElement.Category == PrimaryElementCategory.CondOrifice9295 && primaryElement.Type == PrimaryElementType.NominalBeta)
            {
                allValues.Add(new TestValue("Constant Cd/K/KD^2 ", "<null>", sFloat));
            }
            else
            {
                allValues.Add(new TestValue("Constant Cd/K/KD^2 ", primaryElement.CalibrationFactor.ToString(sF, CultureInfo.InvariantCulture), sFloat));
            }
            allValues.Add(new TestValue("Kapp Ref Eq ", f.IsentropicExponent.EquationName, sAs));
            // && binds tighter than ||. The test therefore reads as (CondOrifice9295 and
            // StandardBeta) or (OrificeCalc and ConditioningOrifice9295 with Id 1 or 2). An
            // OrificeCalc ConditioningOrifice9295 with Id 3 falls through to
            // SystemOrificeDiameter.
            if (primaryElement.Category == PrimaryElementCategory.CondOrifice9295 && primaryElement.Type == PrimaryElementType.StandardBeta
                || primaryElement.Category == PrimaryElementCategory.OrificeCalc && primaryElement.Type == PrimaryElementType.ConditioningOrifice9295 && (primaryElement.Id == 1 || primaryElement.Id == 2))
            {
                // This value is formatted with the general format and the invariant culture, not
                // with sF, so it does not use the 18-digit exponential layout of the other float
                // rows.
                allValues.Add(new TestValue("MeterD - Internal ", primaryElement.CalculatedPipeDiameter.ToString(CultureInfo.InvariantCulture), sFloat));
            }
            else if (primaryElement.Category == PrimaryElementCategory.FLANGES_CONE && primaryElement.Type == PrimaryElementType.CONE_DP)
            {
                // The result of CalculateMeterD405A goes through the two-argument constructor, so
                // no format column is given for this row.
                allValues.Add(new TestValue("MeterD - Internal ", primaryElement.CalculateMeterD405A()));
            }
            else
            {
                allValues.Add(new TestValue("MeterD - Internal ", primaryElement.SystemOrificeDiameter.ToString(CultureInfo.InvariantCulture), sFloat));
            }
        }


        private static void AddProprietySizingInfo(List<TestValue> allValues, PrimaryElement primaryElement, string sEn)
        {
            allValues.Add(new TestValue("Propriety Sizing Info", null, null, true));
            // Line sizes of 7 and above on a ConditioningOrifice9295 element are written one
            // higher. For example, 7 gives "8" and 6 stays "6". The "d" format writes the value as
            // a plain decimal number.
            if (primaryElement.Type == PrimaryElementType.ConditioningOrifice9295 && primaryElement.OrificeLineSize >= 7)
            {
                allValues.Add(new TestValue("PE size", (primaryElement.OrificeLineSize + 1).ToString("d", CultureInfo.InvariantCulture), sEn));
            }
            else
            {
                allValues.Add(new TestValue("PE size", primaryElement.OrificeLineSize.ToString("d", CultureInfo.InvariantCulture), sEn));
            }

            // Only a CondOrifice9295 element of type NominalBeta writes its beta directly: Id 1
            // uses the StandardBeta text and any other Id uses Beta. All other elements write
            // NominalBetaSize as a decimal number.
            if (primaryElement.Category == PrimaryElementCategory.CondOrifice9295 && primaryElement.Type == PrimaryElementType.NominalBeta)
            {
                if (primaryElement.Id == 1)
                {
                    allValues.Add(new TestValue("Nominal beta", primaryElement.StandardBeta.Text));
                }
                else
                {
                    allValues.Add(new TestValue("Nominal beta", primaryElement.Beta));
                }
            }
            else
            {
                allValues.Add(new TestValue("Nominal beta", primaryElement.NominalBetaSize.ToString("d", CultureInfo.InvariantCulture), sEn));
            }
        }

        /// <summary>
        /// The heading and two rows are always written. The flag row tells which value follows: "1"
        /// means KD2/Cd comes from ConstantK, and "0" means it comes from Cd. Elements other than
        /// wedge VENTURI or VENTURI_NOZZLE get "&lt;null&gt;" for both rows.
        /// </summary>
        private static void AddWedgeMeter(List<TestValue> allValues, PrimaryElement primaryElement, string sF, string sFloat, string sEn)
        {
            if (primaryElement.Category == PrimaryElementCategory.WEDGE_METERS
                && (primaryElement.Type == PrimaryElementType.VENTURI || primaryElement.Type == PrimaryElementType.VENTURI_NOZZLE))
            {
                allValues.Add(new TestValue("Wedge Meter", null, null, true));
                if (primaryElement.UseKd2OrCd)
                {
                    allValues.Add(new TestValue("Use KD2 or Cd Value?", "1", sEn));
                    allValues.Add(new TestValue("KD2 / Cd", primaryElement.ConstantK.ToString(sF, CultureInfo.InvariantCulture), sFloat));
                }
                else
                {
                    allValues.Add(new TestValue("Use KD2 or Cd Value?", "0", sEn));
                    allValues.Add(new TestValue("KD2 / Cd", primaryElement.Cd.ToString(sF, CultureInfo.InvariantCulture), sFloat));
                }
            }
            else
            {
                allValues.Add(new TestValue("Wedge Meter", null, null, true));
                allValues.Add(new TestValue("Use KD2 or Cd Value?", "<null>", sEn));
                allValues.Add(new TestValue("KD2 / Cd", "<null>", sFloat));
            }
        }

        private static void AddGasMixture(List<TestValue> allValues, string sFloat, Fluid f)
        {
            // Only fluid ID 15 takes the composition path. If its CompositionData is null, just
            // the two heading rows are written and no component rows follow.
            if (f.ID == 15) // GAS MIXTURE
            {
                allValues.Add(new TestValue("GAS MIXTURE", null, null, true));
                allValues.Add(new TestValue("Fluid ID, Component ID(enum), Mole % (float)", null, null, true));
                if (f.CompositionData != null)
                {
                    // Exactly ten components are read, so CompositionData.Data must hold at least
                    // ten entries. Each value combines the component id as a decimal with the
                    // content in e18. For example, 4 and 12.5 give "4,1.250000000000000000e+001".
                    for (int i = 0; i < 10; ++i)
                    {
                        allValues.Add(new TestValue(
                            string.Format("Component {0}", i + 1),
                            string.Format(CultureInfo.InvariantCulture,
                                "{0:d},{1:e18}",
                                f.CompositionData.Data[i].Fid,
                                f.CompositionData.Data[i].Content), sFloat
                        ));
                    }
                }
            }
            else
            {
                allValues.Add(new TestValue("GAS MIXTURE", null, null, true));
                allValues.Add(new TestValue("Fluid ID, Component ID(enum), Mole % (float)", null, null, true));
                // The loop counts from 1, so the placeholder labels "Component 1" to "Component
                // 10" match those of the composition branch.
                for (int i = 1; i <= 10; ++i)
                {
                    allValues.Add(new TestValue(
                        string.Format("Component {0}", i),
                        "<null>,<null>", sFloat
                    ));
                }
            }
        }

        private static void AddRedlichKwong(List<TestValue> allValues, string sF, string sFloat, Fluid f)
        {
            // The equation name is compared with ==, which is exact and case-sensitive. Only
            // "RedlichKwong" and "NIST14_Z_Rho" write values; any other name writes placeholders
            // under the Redlich-Kwong heading.
            if (f.Compressibility.EquationName == "RedlichKwong") // Redlich-Kwong
            {
                allValues.Add(new TestValue("Redlich-Kwong", null, null, true));
                // The critical temperature is converted from Fahrenheit to Rankine before it is
                // written, while the critical pressure on the next line is written as stored.
                allValues.Add(new TestValue("Tc - deg R", Units.Convert(Units.DegreesFahrenheit, Units.DegreesRankine,
                    f.SystemCriticalTemperature).ToString(sF, CultureInfo.InvariantCulture), sFloat));
                allValues.Add(new TestValue("Pc - psia", f.SystemCriticalPressure.ToString(sF, CultureInfo.InvariantCulture), sFloat));
            }
            else if (f.Compressibility.EquationName == "NIST14_Z_Rho")
            {
                allValues.Add(new TestValue("NIST14", null, null, true));
                allValues.Add(new TestValue("Tc - deg R", Units.Convert(Units.DegreesFahrenheit, Units.DegreesRankine,
                    f.SystemCriticalTemperature).ToString(sF, CultureInfo.InvariantCulture), sFloat));
                allValues.Add(new TestValue("Pc - psia", f.SystemCriticalPressure.ToString(sF, CultureInfo.InvariantCulture), sFloat));
            }
            else
            {
                allValues.Add(new TestValue("Redlich-Kwong", null, null, true));
                allValues.Add(new TestValue("Tc - deg R", "<null>", sFloat));
                allValues.Add(new TestValue("Pc - psia", "<null>", sFloat));
            }
        }

        private static void AddGasExpansionFactorCoefficients(List<TestValue> allValues, string sF, string sFloat, Fluid f)
        {
            // When Y1 is null, this method adds no rows at all. That makes it the only shown
            // helper whose row count can drop to zero.
            ICalculatedCoeff gasExpansionFactorCoefficients = f.Y1;
            if (gasExpansionFactorCoefficients != null)
            {
                if (gasExpansionFactorCoefficients.Coeff1 != null)
                {
                    // One row is written per coefficient, labelled a0 up to a(n-1). With four
                    // coefficients the labels are a0 to a3.
                    for (int i = 0; i < gasExpansionFactorCoefficients.Coeff1.Length; ++i)
                    {
                        allValues.Add(new TestValue(
                            string.Format("a{0}", i),
                            gasExpansionFactorCoefficients.Coeff1[i].ToString(sF, CultureInfo.InvariantCulture), sFloat
                        ));
                    }
                }
                else
                {
                    // When Coeff1 is missing, four rows hold the literal text "0.0" rather than an
                    // e18-formatted zero.
                    for (int i = 0; i < 4; ++i)
                    {
                        allValues.Add(new TestValue(
                            string.Format("a{0}", i),
                            "0.0", sFloat
                        ));
                    }
                }
            }
        }

        private static void AddDatabaseLiquidExtras(List<TestValue> allValues, string sF, string sFloat, Fluid f)
        {
            ISubproductCoeff dbLiquidCoefficients;
            
              // The coefficients are used only when the phase string is exactly "LIQUID", the
              // fluid ID is not 17 and Rho is set. Every other case leaves them null and takes the
              // placeholder block at the end.
              if (f.Phase == "LIQUID" && f.ID != 17)
              {
                   if(f.Rho != null)
                        {
                            dbLiquidCoefficients = f.Rho;
                        }
                        else
                        {
                            dbLiquidCoefficients = null;
                        }
               } 
              else
               {
                   dbLiquidCoefficients = null;
               }
                    

            if (dbLiquidCoefficients != null)
            {
                allValues.Add(new TestValue("Database Liquid[T] Extras", null, null, true));
                if (dbLiquidCoefficients.X != null && dbLiquidCoefficients.Y != null)
                {
                    // The casts require X and Y to be double arrays. Y is indexed with X's length,
                    // so it must hold at least as many points as X.
                    double[] trTable = (double[])dbLiquidCoefficients.X;
                    double[] rhoTable = (double[])dbLiquidCoefficients.Y;

                    // The point count is formatted with sF like the other float rows. For example,
                    // 46 points is written as "4.600000000000000000e+001".
                    allValues.Add(new TestValue("# Points", trTable.Length.ToString(sF, CultureInfo.InvariantCulture), sFloat)); // # Points
                    allValues.Add(new TestValue("Data Prep Info, Tr, Rho", null, null, true));

                    for (int i = 0; i < trTable.Length; ++i)
                    {
                        allValues.Add(new TestValue(
                            string.Format("Set {0:d}", (i + 1)),
                            string.Format(CultureInfo.InvariantCulture, "{0:e18},{1:e18}", trTable[i], rhoTable[i]),
                            sFloat
                        ));
                    }
                }
                else
                {
                    allValues.Add(new TestValue("# Points", "<null>", sFloat)); // # Points
                    allValues.Add(new TestValue("Data Prep Info, Tr, Rho", null, null, true));

                    // When either table is null, 46 placeholder sets are written.
                    for (int i = 0; i < 46; ++i)
                    {
                        allValues.Add(new TestValue(
                            string.Format("Set {0:d}", (i + 1)),
                            string.Format(CultureInfo.InvariantCulture, "{0},{1}", "<null>", "<null>"),
                            sFloat
                        ));
                    }
                }

                // Kf is written whenever the coefficients exist, whether or not the tables were
                // present.
                allValues.Add(new TestValue("Kf", dbLiquidCoefficients.Kf.ToString(sF, CultureInfo.InvariantCulture), sFloat)); // Kf

                // The Norp rows take their values from Nortt. When Nortt is null, only seven
                // placeholder rows are added, without the Norp heading row.
                if (dbLiquidCoefficients.Nortt != null)
                {
                    double[] norp = (double[])dbLiquidCoefficients.Nortt;

                    allValues.Add(new TestValue("Norp", null, null, true)); // Norp
                    for (int i = 0; i < norp.Length; ++i)
                    {
                        allValues.Add(new TestValue(
                            string.Format(CultureInfo.InvariantCulture, "norp - {0:d}", i),
                            norp[i].ToString(sF, CultureInfo.InvariantCulture), sFloat
                        ));
                    }
                }
                else
                {
                    for (int i = 0; i < 7; ++i)
                    {
                        allValues.Add(new TestValue(
                            string.Format(CultureInfo.InvariantCulture, "norp - {0:d}", i),
                            "<null>", sFloat
                        ));
                    }
                }

                // The Nort rows follow the same pattern: one row per value with a heading, or
                // seven placeholder rows without a heading.
                if (dbLiquidCoefficients.Nort != null)
                {
                    double[] nort = (double[])dbLiquidCoefficients.Nort;

                    allValues.Add(new TestValue("Nort", null, null, true)); // Nort
                    for (int i = 0; i < nort.Length; ++i)
                    {
                        allValues.Add(new TestValue(
                            string.Format(CultureInfo.InvariantCulture, "nort - {0:d}", i),
                            nort[i].ToString(sF, CultureInfo.InvariantCulture), sFloat
                        ));
                    }
                }
                else
                {
                    for (int i = 0; i < 7; ++i)
                    {
                        allValues.Add(new TestValue(
                            string.Format(CultureInfo.InvariantCulture, "nort - {0:d}", i),
                            "<null>", sFloat
                        ));
                    }
                }
            }
            else
            {
                // This placeholder block gives a fixed layout: a heading, "# Points", 46 sets, Kf,
                // and seven rows each for norp and nort, all set to "<null>".
                allValues.Add(new TestValue("Database Liquid[T] Extras", null, null, true));
                allValues.Add(new TestValue("# Points", "<null>", sFloat)); // # Points
                allValues.Add(new TestValue("Data Prep Info, T, Rho", null, null, true));

                for (int i = 0; i < 46; ++i)
                {
                    allValues.Add(new TestValue(
                        string.Format("Set {0:d}", (i + 1)),
                        "<null>,<null>", sFloat
                    ));
                }
                allValues.Add(new TestValue("Kf", "<null>", sFloat)); // Kf
                allValues.Add(new TestValue("Norp", null, null, true)); // Norp
                for (int i = 0; i < 7; ++i)
                {
                    allValues.Add(new TestValue(
                        string.Format("norp - {0:d}", i),
                        "<null>", sFloat
                    ));
                }
                allValues.Add(new TestValue("Nort", null, null, true)); // Nort
                for (int i = 0; i < 7; ++i)
                {
                    allValues.Add(new TestValue(
                        string.Format("nort - {0:d}", i),
                        "<null>", sFloat
                    ));
                }
            }
        }

    }
}
