using System.Windows.Forms;
using DevExpress.XtraEditors;
using Velledex.EA.WinUIControls;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Helper class to hold Nominal Pipe Size view controls
    /// </summary>
    public class GroupType1
    {
        /// <summary>
        /// Nominal Pipe Size label
        /// </summary>
        public Label lblNPS;

        /// <summary>
        /// Nominal Pipe Size combobox
        /// </summary>
        public ComboBox cbNPS;

        /// <summary>
        /// Pipe Schedule label
        /// </summary>
        public Label lblPS;

        /// <summary>
        /// Pipe Schedule combobox
        /// </summary>
        public ComboBox cbPS;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lblNPS"></param>
        /// <param name="cbNPS"></param>
        /// <param name="lblPS"></param>
        /// <param name="cbPS"></param>
        public GroupType1(Label lblNPS, ComboBox cbNPS, Label lblPS, ComboBox cbPS)
        {
            // Every holder stores the references it is given and makes no copy, so a change
            // through a field, such as visibility, text or items, reaches the same control the
            // form shows. No argument is checked, so a null passed in is stored as is and only
            // throws later, when a field is used.
            this.lblNPS = lblNPS;
            this.cbNPS = cbNPS;
            this.lblPS = lblPS;
            // The fields are public and writable. Assigning a new control to a field repoints only
            // this holder and leaves the form and its layout untouched.
            this.cbPS = cbPS;
        }
    }

    /// <summary>
    /// Helper class to hold Line Size view controls
    /// </summary>
    public class GroupType2
    {
        /// <summary>
        /// Line Size label
        /// </summary>
        public Label lblLineSize;

        /// <summary>
        /// Line Size combobox
        /// </summary>
        public ComboBox cbLineSize;

        /// <summary>
        /// Line Size Unit label
        /// </summary>
        public Label lblLineSizeUnit;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lblLineSize"></param>
        /// <param name="cbLineSize"></param>
        /// <param name="lblLineSizeUnit"></param>
        public GroupType2(Label lblLineSize, ComboBox cbLineSize, Label lblLineSizeUnit)
        {
            // The unit label is held here with the size combobox, so showing or hiding the group
            // can move the unit text with the value it describes.
            this.lblLineSize = lblLineSize;
            this.cbLineSize = cbLineSize;
            this.lblLineSizeUnit = lblLineSizeUnit;
        }
    }

    /// <summary>
    /// Helper class to hold Measured Tube II view controls
    /// </summary>
    public class GroupType3
    {
        /// <summary>
        /// Measured Tube Diameter label
        /// </summary>
        public Label lblMTDiameter;

        /// <summary>
        /// Measured Tube Diameter textbox
        /// </summary>
        public TextEdit tbMTDiameter;

        /// <summary>
        /// Measured Tube Diameter Unit label
        /// </summary>
        public Label lblMTDiameterUnit;

        /// <summary>
        /// Measured Tube At label
        /// </summary>
        public Label lblMTAt;

        /// <summary>
        ///  Measured Tube Temperature textbox
        /// </summary>
        public TextEdit tbMTTemp;

        /// <summary>
        /// Measured Tube Temperature Unit label
        /// </summary>
        public Label lblMTTemp;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lblMTDiameter"></param>
        /// <param name="tbMTDiameter"></param>
        /// <param name="lblMTDiameterUnit"></param>
        /// <param name="lblMTAt"></param>
        /// <param name="tbMTTemp"></param>
        /// <param name="lblMTTemp"></param>
        public GroupType3(Label lblMTDiameter, TextEdit tbMTDiameter, Label lblMTDiameterUnit, Label lblMTAt, TextEdit tbMTTemp, Label lblMTTemp)
        {
            // The diameter and temperature controls come as one group of six, so the "diameter at
            // temperature" line is shown, hidden or filled as a single unit. Leaving any argument
            // null leaves that field null.
            this.lblMTDiameter = lblMTDiameter;
            this.tbMTDiameter = tbMTDiameter;
            this.lblMTDiameterUnit = lblMTDiameterUnit;
            this.lblMTAt = lblMTAt;
            this.tbMTTemp = tbMTTemp;
            this.lblMTTemp = lblMTTemp;
        }
    }

    /// <summary>
    /// Helper class to hold Sensor Size view controls
    /// </summary>
    public class GroupType4
    {
        /// <summary>
        /// Sensor Size lable
        /// </summary>
        public Label lblSensorSize;

        /// <summary>
        /// Sensor Size combobox
        /// </summary>
        public ComboBox cbSensorSize;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lblSensorSize"></param>
        /// <param name="cbSensorSize"></param>
        public GroupType4(Label lblSensorSize, ComboBox cbSensorSize)
        {
            this.lblSensorSize = lblSensorSize;
            this.cbSensorSize = cbSensorSize;
        }
    }

    /// <summary>
    /// Helper class to hold Measured Tube material view controls
    /// </summary>
    public class GroupType5
    {
        /// <summary>
        /// Measured Tube material label
        /// </summary>
        public Label lblMTMatl;

        /// <summary>
        /// Measured Tube material combobox
        /// </summary>
        public ComboBox cbMTMatl;

        /// <summary>
        /// best optimized footnote
        /// </summary>
        public Label lblBest;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lblMTMatl"></param>
        /// <param name="cbMTMatl"></param>
        /// <param name="lblBest"></param>
        public GroupType5(Label lblMTMatl, ComboBox cbMTMatl, Label lblBest)
        {
            // The footnote label goes in with the material combobox, so code that hides the
            // material choice through this holder can hide the footnote with it.
            this.lblMTMatl = lblMTMatl;
            this.cbMTMatl = cbMTMatl;
            this.lblBest = lblBest;
        }
    }

    /// <summary>
    /// Helper class to hold Element size view controls
    /// </summary>
    public class GroupType6
    {
        /// <summary>
        /// Element size label
        /// </summary>
        public Label lblElemSize;

        /// <summary>
        /// Element size combobox
        /// </summary>
        public ComboBox cbElemSize;

        /// <summary>
        /// Element size unit label
        /// </summary>
        public Label lblElemSizeUnit;

        /// <summary>
        /// Beta label
        /// </summary>
        public Label lblBeta;

        /// <summary>
        /// Beta combobox
        /// </summary>
        public ComboBox cbBeta;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lblElemSize"></param>
        /// <param name="cbElemSize"></param>
        /// <param name="lblElemSizeUnit"></param>
        /// <param name="lblBeta"></param>
        /// <param name="cbBeta"></param>
        public GroupType6(Label lblElemSize, ComboBox cbElemSize, Label lblElemSizeUnit, Label lblBeta, ComboBox cbBeta)
        {
            // Element size and beta share one holder. Code that shows or hides this group acts on
            // both pairs together, so splitting them means changing every place that uses the
            // group.
            this.lblElemSize = lblElemSize;
            this.cbElemSize = cbElemSize;
            this.lblElemSizeUnit = lblElemSizeUnit;
            this.lblBeta = lblBeta;
            this.cbBeta = cbBeta;
        }
    }

    /// <summary>
    /// Helper class to hold Orifice Material type controls
    /// </summary>
    public class GroupType7
    {
        /// <summary>
        /// Orifice material label
        /// </summary>
        public Label lblOrificeMatl;

        /// <summary>
        /// Orifice material combobox
        /// </summary>
        public ComboBox cbOrificeMatl;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lblOrificeMatl"></param>
        /// <param name="cbOrificeMatl"></param>
        public GroupType7(Label lblOrificeMatl, ComboBox cbOrificeMatl)
        {
            this.lblOrificeMatl = lblOrificeMatl;
            this.cbOrificeMatl = cbOrificeMatl;
        }
    }

    /// <summary>
    /// Helper class to hold Orifice Diameter type controls
    /// </summary>
    public class GroupType8
    {
        /// <summary>
        /// Orifice Diameter label
        /// </summary>
        public Label lblOrificeDiameter;

        /// <summary>
        /// Orifice diameter panel
        /// </summary>
        public Panel pnOrificeDiameter;

        /// <summary>
        /// Orifice diameter combobox
        /// </summary>
        public ComboBox cbOrificeDiameter;

        /// <summary>
        /// Orifice diameter textbox
        /// </summary>
        public TextEdit tbOrificeDiameter;

        /// <summary>
        /// Orifice diameter unit label
        /// </summary>
        public Label lblOrificeDiameterUnit;

        /// <summary>
        /// Orifice diameter info label
        /// </summary>
        public Label lblOrificeDiameterInfo;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lblOrificeDiameter"></param>
        /// <param name="pnOrificeDiameter"></param>
        /// <param name="cbOrificeDiameter"></param>
        /// <param name="tbOrificeDiameter"></param>
        /// <param name="lblOrificeDiameterUnit"></param>
        /// <param name="lblOrificeDiameterInfo"></param>
        public GroupType8(Label lblOrificeDiameter, Panel pnOrificeDiameter, ComboBox cbOrificeDiameter, TextEdit tbOrificeDiameter, Label lblOrificeDiameterUnit, Label lblOrificeDiameterInfo)
        {
            // The panel, the combobox and the textbox are all stored. Which of the two entry
            // controls the user sees is decided outside this class, and this holder keeps no rule
            // that only one is shown.
            this.lblOrificeDiameter = lblOrificeDiameter;
            this.pnOrificeDiameter = pnOrificeDiameter;
            this.cbOrificeDiameter = cbOrificeDiameter;
            this.tbOrificeDiameter = tbOrificeDiameter;
            this.lblOrificeDiameterUnit = lblOrificeDiameterUnit;
            // The info label is held apart from the unit label, so each can be shown or changed on
            // its own.
            this.lblOrificeDiameterInfo = lblOrificeDiameterInfo;
        }
    }

    /// <summary>
    /// Helper class to hold Calibration Factor view controls
    /// </summary>
    public class GroupType9
    {
        /// <summary>
        /// Calibration Factor label
        /// </summary>
        public Label lblCalibrationFactor;

        /// <summary>
        /// Calibration Factor textbox
        /// </summary>
        public TextEdit tbCalibrationFactor;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lblCalibrationFactor"></param>
        /// <param name="tbCalibrationFactor"></param>
        public GroupType9(Label lblCalibrationFactor, TextEdit tbCalibrationFactor)
        {
            // The factor is held in a TextEdit, so any parsing or range check of the entered value
            // happens outside this holder.
            this.lblCalibrationFactor = lblCalibrationFactor;
            this.tbCalibrationFactor = tbCalibrationFactor;
        }
    }

    /// <summary>
    /// Helper class to hold Orifice Plate - "Diameter @ temperature" view controls
    /// </summary>
    public class GroupType10
    {
        /// <summary>
        /// Orifice Diameter at label
        /// </summary>
        public Label lblOrificeDiameter;

        /// <summary>
        /// Orifice Diameter textbox
        /// </summary>
        public TextEdit tbOrificeDiameter;

        /// <summary>
        /// Orifice Diameter text unit label
        /// </summary>
        public Label lblOrificeDiameterUnit;

        /// <summary>
        /// Orifice at Temperature label
        /// </summary>
        public Label lblOrificeAt;

        /// <summary>
        /// Orifice Temperature textbox
        /// </summary>
        public TextEdit tbOrificeTemp;

        /// <summary>
        /// Orifice Temperature text unit label
        /// </summary>
        public Label lblOrificeTemp;

        /// <summary>
        /// Initializes a new instance of the GroupType10 class with the temperature controls only.
        /// </summary>
        /// <param name="lblOrificeAt"></param>
        /// <param name="tbOrificeTemp"></param>
        public GroupType10(Label lblOrificeAt, Velledex.EA.WinUIControls.EATextEdit tbOrificeTemp)
        {
            // This overload sets only the "at temperature" label and the temperature box. The
            // diameter textbox, its label and its unit label stay null, as does the temperature
            // unit label, so code given a holder built this way must not touch those four fields.
            this.lblOrificeAt = lblOrificeAt;
            // The argument is typed as EATextEdit but stored in a TextEdit field, which compiles
            // only because EATextEdit derives from TextEdit. Callers reading the field get the
            // base type and must cast to reach anything EATextEdit adds.
            this.tbOrificeTemp = tbOrificeTemp;
        }

        /// <summary>
        /// Initializes members
        /// </summary>
        /// <param name="lblOrificeDiameter"></param>
        /// <param name="tbOrificeDiameter"></param>
        /// <param name="lblOrificeDiameterUnit"></param>
        /// <param name="lblOrificeAt"></param>
        /// <param name="tbOrificeTemp"></param>
        /// <param name="lblOrificeTemp"></param>
        public GroupType10(Label lblOrificeDiameter, TextEdit tbOrificeDiameter, Label lblOrificeDiameterUnit, Label lblOrificeAt, TextEdit tbOrificeTemp, Label lblOrificeTemp)
        {
            // This overload fills all six fields. It differs from the shorter one only in which
            // fields end up non-null, so callers choose an overload by which of the diameter and
            // unit controls their screen actually has.
            this.lblOrificeDiameter = lblOrificeDiameter;
            this.tbOrificeDiameter = tbOrificeDiameter;
            this.lblOrificeDiameterUnit = lblOrificeDiameterUnit;
            this.lblOrificeAt = lblOrificeAt;
            this.tbOrificeTemp = tbOrificeTemp;
            // Unlike the shorter overload, this one takes the temperature box as a plain TextEdit,
            // so any TextEdit fits here.
            this.lblOrificeTemp = lblOrificeTemp;
        }
    }

    /// <summary>
    /// Helper class to hold JT Coefficient view controls
    /// </summary>
    public class GroupType11
    {
        /// <summary>
        /// JT Coefficient label
        /// </summary>
        public Label lblJTUnit;

        /// <summary>
        /// JT Coefficient textbox
        /// </summary>
        public TextEdit tbJTCoeff;

        /// <summary>
        /// Use Built-in JT checkbox
        /// </summary>
        public CheckBox chbUseJT;

        /// <summary>
        /// Use Built-in JT message label
        /// </summary>
        public Label lblUseJT;

        /// <summary>
        /// JT Nominal label
        /// </summary>
        public Label lblJtNominal;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lblJTUnit"></param>
        /// <param name="tbJTCoeff"></param>
        /// <param name="chbUseJT"></param>
        /// <param name="lblUseJT"></param>
        /// <param name="lblJtNominal"></param>
        public GroupType11(Label lblJTUnit, TextEdit tbJTCoeff, CheckBox chbUseJT, Label lblUseJT, Label lblJtNominal)
        {
            // The checkbox, its message label and the nominal label are stored together with the
            // coefficient box. Any link between the checkbox state and whether the box can be
            // edited is handled outside this holder.
            this.lblJTUnit = lblJTUnit;
            this.tbJTCoeff = tbJTCoeff;
            this.chbUseJT = chbUseJT;
            this.lblUseJT = lblUseJT;
            this.lblJtNominal = lblJtNominal;
        }
    }

    /// <summary>
    /// Helper class to hold calibration grid view controls
    /// </summary>
    public class GroupType13
    {
        /// <summary>
        /// Calibration Data grid
        /// </summary>
        public DevExpress.XtraGrid.GridControl gridCalibrationData;

        /// <summary>
        /// Calibration Data view
        /// </summary>
        public EAGridView calibView;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="calibView"></param>
        /// <param name="gridCalibrationData"></param>
        public GroupType13(EAGridView calibView, DevExpress.XtraGrid.GridControl gridCalibrationData)
        {
            // The view and the grid are taken in the reverse of field order. Callers must pass the
            // view first, then the grid.
            this.calibView = calibView;
            this.gridCalibrationData = gridCalibrationData;
        }
    }

    /// <summary>
    /// Helper class to hold Pipe Roughness view controls
    /// </summary>
    public class GroupType14
    {
        /// <summary>
        /// Pipe Roughness label
        /// </summary>
        public Label lblPipeRoughness;

        /// <summary>
        /// Pipe Roughness(k) textbox
        /// </summary>
        public TextEdit tbPipeRoughness;

        /// <summary>
        /// Pipe Roughness text unit label
        /// </summary>
        public Label lblPipeRoughnessUnit;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lblPipeRoughness"></param>
        /// <param name="tbPipeRoughness"></param>
        /// <param name="lblPipeRoughnessUnit"></param>
        public GroupType14(Label lblPipeRoughness, TextEdit tbPipeRoughness, Label lblPipeRoughnessUnit)
        {
            // Roughness, radius, interval, drain hole and bore groups each pair a textbox with its
            // name and unit labels in the same order: name label, textbox, unit label.
            this.lblPipeRoughness = lblPipeRoughness;
            this.tbPipeRoughness = tbPipeRoughness;
            this.lblPipeRoughnessUnit = lblPipeRoughnessUnit;
        }
    }

    /// <summary>
    /// Helper class to hold Initial Radius view controls
    /// </summary>
    public class GroupType15
    {
        /// <summary>
        /// Initial Radius label
        /// </summary>
        public Label lblInitialRadius;

        /// <summary>
        /// Initial Radius textbox
        /// </summary>
        public TextEdit tbInitialRadius;

        /// <summary>
        /// Initial Radius text unit label
        /// </summary>
        public Label lblInitialRadiusUnit;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lblInitialRadius"></param>
        /// <param name="tbInitialRadius"></param>
        /// <param name="lblInitialRadiusUnit"></param>
        public GroupType15(Label lblInitialRadius, TextEdit tbInitialRadius, Label lblInitialRadiusUnit)
        {
            this.lblInitialRadius = lblInitialRadius;
            this.tbInitialRadius = tbInitialRadius;
            this.lblInitialRadiusUnit = lblInitialRadiusUnit;
        }
    }

    /// <summary>
    /// Helper class to hold Intercontrol Interval view controls
    /// </summary>
    public class GroupType16
    {
        /// <summary>
        /// Iner-control interval (sec) label
        /// </summary>
        public Label lblIntercontrolInterval;

        /// <summary>
        /// Iner-control interval (sec) textbox
        /// </summary>
        public TextEdit tbIntercontrolInterval;

        /// <summary>
        /// Iner-control interval (sec) text unit label
        /// </summary>
        public Label lblIntercontrolIntervalUnit;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lblIntercontrolInterval"></param>
        /// <param name="tbIntercontrolInterval"></param>
        /// <param name="lblIntercontrolIntervalUnit"></param>
        public GroupType16(Label lblIntercontrolInterval, TextEdit tbIntercontrolInterval, Label lblIntercontrolIntervalUnit)
        {
            // The value is held as text in a TextEdit, so any unit conversion or numeric check is
            // done by the calling screen.
            this.lblIntercontrolInterval = lblIntercontrolInterval;
            this.tbIntercontrolInterval = tbIntercontrolInterval;
            this.lblIntercontrolIntervalUnit = lblIntercontrolIntervalUnit;
        }
    }

    /// <summary>
    /// Helper class to hold Drain Hole view controls
    /// </summary>
    public class GroupType17
    {
        /// <summary>
        /// Orifice - Drain Hole label
        /// </summary>
        public Label lblOrificeDrainHole;

        /// <summary>
        /// Orifice - Drain Hole textbox
        /// </summary>
        public TextEdit tbOrificeDrainHole;

        /// <summary>
        /// Orifice - Drain Hole text unit label
        /// </summary>
        public Label lblOrificeDrainHoleUnit;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lblOrificeDrainHole"></param>
        /// <param name="tbOrificeDrainHole"></param>
        /// <param name="lblOrificeDrainHoleUnit"></param>
        public GroupType17(Label lblOrificeDrainHole, TextEdit tbOrificeDrainHole, Label lblOrificeDrainHoleUnit)
        {
            this.lblOrificeDrainHole = lblOrificeDrainHole;
            this.tbOrificeDrainHole = tbOrificeDrainHole;
            this.lblOrificeDrainHoleUnit = lblOrificeDrainHoleUnit;
        }
    }

    /// <summary>
    /// Helper class to hold Equivalent Orifice Bore view controls
    /// </summary>
    public class GroupType18
    {
        /// <summary>
        /// Equivalent Orifice Bore label
        /// </summary>
        public Label lblEquivalentOrificeBore;

        /// <summary>
        /// Equivalent Orifice Bore textbox
        /// </summary>
        public TextEdit tbEquivalentOrificeBore;

        /// <summary>
        /// Equivalent Orifice Bore text unit label
        /// </summary>
        public Label lblEquivalentOrificeBoreUnit;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lblEquivalentOrificeBore"></param>
        /// <param name="tbEquivalentOrificeBore"></param>
        /// <param name="lblEquivalentOrificeBoreUnit"></param>
        public GroupType18(Label lblEquivalentOrificeBore, TextEdit tbEquivalentOrificeBore, Label lblEquivalentOrificeBoreUnit)
        {
            // The same three bore controls can also be held by the combined beta and bore group.
            // When both holders point to one set of controls, a change made through either one
            // shows in the other.
            this.lblEquivalentOrificeBore = lblEquivalentOrificeBore;
            this.tbEquivalentOrificeBore = tbEquivalentOrificeBore;
            this.lblEquivalentOrificeBoreUnit = lblEquivalentOrificeBoreUnit;
        }
    }

    /// <summary>
    /// Helper class to hold Standard Beta and Equivalent Orifice Bore view controls
    /// </summary>
    public class GroupType19
    {
        /// <summary>
        /// Standard Beta label
        /// </summary>
        public Label lblStandardBeta;

        /// <summary>
        /// Standard Beta combobox
        /// </summary>
        public ComboBox cbStandardBeta;

        /// <summary>
        /// Equivalent Orifice Bore label
        /// </summary>
        public Label lblEquivalentOrificeBore;

        /// <summary>
        /// Equivalent Orifice Bore textbox
        /// </summary>
        public TextEdit tbEquivalentOrificeBore;

        /// <summary>
        /// Equivalent Orifice Bore text unit label
        /// </summary>
        public Label lblEquivalentOrificeBoreUnit;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lblStandardBeta"></param>
        /// <param name="cbStandardBeta"></param>
        /// <param name="lblEquivalentOrificeBore"></param>
        /// <param name="tbEquivalentOrificeBore"></param>
        /// <param name="lblEquivalentOrificeBoreUnit"></param>
        public GroupType19(Label lblStandardBeta, ComboBox cbStandardBeta, Label lblEquivalentOrificeBore, TextEdit tbEquivalentOrificeBore, Label lblEquivalentOrificeBoreUnit)
        {
            // The standard beta combobox is grouped with the bore controls, so a screen using this
            // holder shows or hides both together.
            this.lblStandardBeta = lblStandardBeta;
            this.cbStandardBeta = cbStandardBeta;
            this.lblEquivalentOrificeBore = lblEquivalentOrificeBore;
            this.tbEquivalentOrificeBore = tbEquivalentOrificeBore;
            this.lblEquivalentOrificeBoreUnit = lblEquivalentOrificeBoreUnit;
        }
    }

    /// <summary>
    /// Helper class to hold Nominal Pipe Size view controls
    /// </summary>
    public class GroupType20
    {
        /// <summary>
        /// Nominal Pipe Size label
        /// </summary>
        public Label lblNPS;

        /// <summary>
        /// Nominal Pipe Size combobox
        /// </summary>
        public ComboBox cbNPS;

        /// <summary>
        /// Nominal Pipe Size Unit label
        /// </summary>
        public Label lblNPSUnit;

        /// <summary>
        /// Pipe Schedule label
        /// </summary>
        public Label lblPS;

        /// <summary>
        /// Pipe Schedule combobox
        /// </summary>
        public ComboBox cbPS;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lblNPS"></param>
        /// <param name="cbNPS"></param>
        /// <param name="lblNPSUnit"></param>
        /// <param name="lblPS"></param>
        /// <param name="cbPS"></param>
        public GroupType20(Label lblNPS, ComboBox cbNPS, Label lblNPSUnit, Label lblPS, ComboBox cbPS)
        {
            // This group adds a unit label next to the pipe size combobox. Otherwise its fields
            // match the first pipe size group, but the two types are unrelated, so neither can be
            // passed where the other is expected.
            this.lblNPS = lblNPS;
            this.cbNPS = cbNPS;
            this.lblNPSUnit = lblNPSUnit;
            this.lblPS = lblPS;
            this.cbPS = cbPS;
        }
    }

    /// <summary>
    /// Helper class to hold Discharge Coefficient (C) controls
    /// </summary>
    public class GroupType21
    {
        /// <summary>
        /// Discharge Coefficient (C) label
        /// </summary>
        public Label lblDischargeCoefficient;

        /// <summary>
        /// Discharge Coefficient (C) textbox
        /// </summary>
        public TextEdit tbDischargeCoeff;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lblDischargeCoefficient"></param>
        /// <param name="tbDischargeCoeff"></param>
        public GroupType21(Label lblDischargeCoefficient, TextEdit tbDischargeCoeff)
        {
            // The coefficient is entered as text. Any check of its value happens outside this
            // holder.
            this.lblDischargeCoefficient = lblDischargeCoefficient;
            this.tbDischargeCoeff = tbDischargeCoeff;
        }
    }
}
