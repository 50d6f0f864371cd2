/*
 * Lays out a group box with the temperature edit, its unit label and a unit combo, then binds them
 * to the device's fixed temperature value and unit code. Each binding updates its property on
 * every change (OnPropertyChanged), and each property's highlight color drives the BackColor of
 * its control. The edit runs the page's FloatValidating and EditTextChanged handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;

namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// Setup page for the fixed process temperature that a transmitter without a process
    /// temperature sensor uses in its flow calculation. Value and unit are device properties: each
    /// write sends the whole fixed temperature record.
    /// </summary>
    internal class FixedTemperaturePageCtrl : BasePageCtrl
    {
        #region Fields

        private static readonly Color GroupForeColor = Color.FromArgb(108, 121, 173);
        private static readonly Color LabelForeColor = Color.FromArgb(43, 48, 69);

        private System.ComponentModel.IContainer components;
        private GroupBox fixedTemperatureGroup;
        private LabelControl fixedTemperatureLabel;
        private EATextEdit fixedTemperatureEdit;
        private LabelControl fixedTemperatureULabel;
        private LabelControl unitLabel;
        private BackComboBox unitCombo;

        #endregion

        #region Constructor

        public FixedTemperaturePageCtrl(MainFrame owner)
            : base(owner)
        {
            // Bindings refer to the edit and the combo, so the controls are created first.
            this.InitializeComponent();
            this.InitializeBinding();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Controls initialization

        /// <summary>
        /// The edit displays with F2 but edits with G8. For example, 21.456789 shows as 21.46, and
        /// on entering the field it opens as 21.456789, so editing starts from the stored digits
        /// rather than the rounded text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.HeaderTextLeft = "Configure / Setup";
            this.HeaderTextRight = "Fixed Temperature";
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FixedTemperaturePageCtrl";
            this.HeaderIcon = Velledex.EA.WinUIForms.Properties.Resources.lcd48;
            this.helpBtn.Click += OnHelpBtn;

            this.fixedTemperatureGroup = new GroupBox();
            this.fixedTemperatureGroup.ForeColor = GroupForeColor;
            this.fixedTemperatureGroup.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.fixedTemperatureGroup.Text = "Fixed Process Temperature";
            this.fixedTemperatureGroup.TabStop = false;
            this.fixedTemperatureGroup.Name = "fixedTemperatureGroup";
            this.fixedTemperatureGroup.AccessibleName = "fixedTemperatureGroup";
            this.fixedTemperatureGroup.Location = new Point(10, 40);
            this.fixedTemperatureGroup.Size = new Size(276, 100);
            this.Controls.Add(this.fixedTemperatureGroup);

            this.fixedTemperatureLabel = CreateLabel("fixedTemperatureLabel", "Fixed Temperature", 10, 30, 100);
            this.fixedTemperatureULabel = CreateLabel("fixedTemperatureULabel", "UOM", 225, 30, 42);
            this.unitLabel = CreateLabel("unitLabel", "Unit", 10, 60, 100);

            this.fixedTemperatureEdit = new EATextEdit();
            this.fixedTemperatureEdit.AccessibleName = "fixedTemperatureEdit";
            this.fixedTemperatureEdit.Name = "fixedTemperatureEdit";
            this.fixedTemperatureEdit.Size = new Size(95, 20);
            this.fixedTemperatureEdit.Location = new Point(120, 30);
            this.fixedTemperatureEdit.EnterMoveNextControl = true;
            this.fixedTemperatureEdit.Properties.NullText = "";
            this.fixedTemperatureEdit.ToolTipController = toolTipController;
            this.fixedTemperatureEdit.ToolTip = "tt";
            this.fixedTemperatureEdit.Properties.DisplayFormat.FormatString = "F2";
            this.fixedTemperatureEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.fixedTemperatureEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.fixedTemperatureEdit.Properties.EditFormat.FormatString = "G8";
            this.fixedTemperatureEdit.Validating += FloatValidating;
            this.fixedTemperatureEdit.TextChanged += EditTextChanged;
            this.fixedTemperatureGroup.Controls.Add(this.fixedTemperatureEdit);

            this.unitCombo = new BackComboBox();
            this.unitCombo.AccessibleName = "unitCombo";
            this.unitCombo.Name = "unitCombo";
            this.unitCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.unitCombo.Size = new Size(95, 20);
            this.unitCombo.Location = new Point(120, 60);
            this.unitCombo.Font = new Font("Tahoma", 8.25f);
            this.fixedTemperatureGroup.Controls.Add(this.unitCombo);
        }

        /// <summary>
        /// With AutoSizeMode Vertical the given width stays and only the height grows to fit the
        /// text. The UOM label at left 225 with width 42 ends at 267, inside the group's 276
        /// pixels.
        /// </summary>
        private LabelControl CreateLabel(string name, string text, int left, int top, int width)
        {
            var label = new LabelControl();
            label.AccessibleName = name;
            label.Name = name;
            label.AutoSizeMode = LabelAutoSizeMode.Vertical;
            label.Size = new Size(width, 20);
            label.Text = text;
            label.ForeColor = LabelForeColor;
            label.Location = new Point(left, top);
            this.fixedTemperatureGroup.Controls.Add(label);
            return label;
        }

        private void OnHelpBtn(object sender, EventArgs args)
        {
            owner.UIPManager.Help("Fixed Temperature");
        }

        /// <summary>
        /// Value and unit follow their device properties both ways and join the list that Apply
        /// writes and Cancel reverts; the unit label shows the unit the value is in.
        /// </summary>
        private void InitializeBinding()
        {
            this.fixedTemperatureULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdFixedTempUnit);
            // Because the update mode is OnPropertyChanged, the property changes as EditValue
            // changes, not only when the edit is validated.
            this.fixedTemperatureEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.FixedTempValue, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.fixedTemperatureEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.FixedTempValue, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.FixedTempValue);

            // The list items are pairs: First is the text shown, and Second is the unit code that
            // SelectedValue is matched against and written back.
            this.unitCombo.DataSource = DeviceGuiHelpers.Instance.FixedTempUnits;
            this.unitCombo.DisplayMember = "First";
            this.unitCombo.ValueMember = "Second";
            // A rebuilt unit list loses the selection, so the bound values are read again.
            DeviceGuiHelpers.Instance.FixedTempUnits.ListChanged += (object a, ListChangedEventArgs e) =>
                {
                    // The index 0 binding is BackColor and index 1 is SelectedValue, in the order
                    // they are added below. Reordering those Add calls changes which binding each
                    // index re-reads.
                    this.unitCombo.DataBindings[0].ReadValue();
                    this.unitCombo.DataBindings[1].ReadValue();
                };
            this.unitCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.FixedTempUnitCode, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.unitCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.FixedTempUnitCode, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.FixedTempUnitCode);
        }

        #endregion
    }
}
