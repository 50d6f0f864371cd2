/*
 * Lays out one group box of three flat buttons, each of which opens a modal wizard for trimming
 * the 4-20 mA output. When a wizard closes, its Error flag decides whether its button is
 * highlighted or unhighlighted. The mark therefore stays on a failed step until that wizard is run
 * again without error. The help button opens the page's help topic through the owner's UIPManager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using Velledex.EA.WinUIForms.DevicePages.Wizards;

namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// Calibration page for the 4-20 mA output: the digital-to-analog trim, the trim against a
    /// scaled reading, and the recall of the factory trim, each one a wizard that talks to the
    /// device. Offline the buttons are disabled with the other controls.
    /// </summary>
    internal class AnalogCalibrationPageCtrl : BasePageCtrl
    {
        #region Fields

        private static readonly Color GroupForeColor = Color.FromArgb(108, 121, 173);
        private static readonly Color LabelForeColor = Color.FromArgb(43, 48, 69);
        private static readonly Color ButtonBackColor = Color.FromArgb(248, 248, 248);

        private System.ComponentModel.IContainer components;
        private GroupBox analogOutputTrimGroup;
        private SimpleButton analogTrimBtn;
        private SimpleButton scaledAnalogTrimBtn;
        private SimpleButton recallFactoryTrimBtn;

        #endregion

        #region Constructor

        public AnalogCalibrationPageCtrl(MainFrame owner)
            : base(owner)
        {
            this.InitializeComponent();
            // Must follow InitializeComponent. The click handlers are attached to the button
            // fields, which are still null before that call, and += on a null field throws a
            // NullReferenceException.
            this.WireButtons();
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.HeaderTextLeft = "Configure / Setup";
            this.HeaderTextRight = "Analog Calibration";
            this.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "AnalogCalibrationPageCtrl";
            this.HeaderIcon = Velledex.EA.WinUIForms.Properties.Resources.lcd48;
            this.helpBtn.Click += OnHelpBtn;

            this.analogOutputTrimGroup = new GroupBox();
            this.analogOutputTrimGroup.ForeColor = GroupForeColor;
            this.analogOutputTrimGroup.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.analogOutputTrimGroup.Text = "Analog Output Trim";
            this.analogOutputTrimGroup.TabStop = false;
            this.analogOutputTrimGroup.Name = "analogOutputTrimGroup";
            this.analogOutputTrimGroup.AccessibleName = "analogOutputTrimGroup";
            this.analogOutputTrimGroup.Location = new Point(10, 40);
            this.analogOutputTrimGroup.Size = new Size(266, 130);
            this.Controls.Add(this.analogOutputTrimGroup);

            this.analogTrimBtn = CreateButton("analogTrimBtn", "Digital to Analog Trim", 30);
            this.scaledAnalogTrimBtn = CreateButton("scaledAnalogTrimBtn", "Scaled Digital to Analog Trim", 60);
            this.recallFactoryTrimBtn = CreateButton("recallFactoryTrimBtn", "Recall Factory Trim", 90);
        }

        /// <summary>
        /// Places the button at a fixed left offset and the given top inside the group box. With
        /// tops 30, 60 and 90 and a height of 25, the buttons leave 5-pixel gaps and the last ends
        /// at 115, within the group's 130-pixel height.
        /// </summary>
        private SimpleButton CreateButton(string name, string text, int top)
        {
            var button = new SimpleButton();
            button.AccessibleName = name;
            button.Name = name;
            button.Appearance.BackColor = ButtonBackColor;
            button.Appearance.ForeColor = LabelForeColor;
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.LookAndFeel.Style = LookAndFeelStyle.Flat;
            button.LookAndFeel.UseDefaultLookAndFeel = false;
            button.Size = new Size(245, 25);
            button.Text = text;
            button.Location = new Point(10, top);
            this.analogOutputTrimGroup.Controls.Add(button);
            return button;
        }

        private void OnHelpBtn(object sender, EventArgs args)
        {
            owner.UIPManager.Help("Analog Calibration");
        }

        #endregion

        #region Buttons

        private void WireButtons()
        {
            // Each click builds a new wizard; unlike the other two, FactoryTrimAo is constructed
            // without the owner.
            this.analogTrimBtn.Click += (sender, e) => this.ShowWizard(new AnalogTrim(owner), this.analogTrimBtn);
            this.scaledAnalogTrimBtn.Click += (sender, e) => this.ShowWizard(new ScaledAnalogTrim(owner), this.scaledAnalogTrimBtn);
            this.recallFactoryTrimBtn.Click += (sender, e) => this.ShowWizard(new FactoryTrimAo(), this.recallFactoryTrimBtn);
        }

        /// <summary>
        /// The using block disposes the wizard once the dialog closes, and also if ShowDialog
        /// throws. Error is read before that disposal, and it highlights or clears the button that
        /// was clicked.
        /// </summary>
        private void ShowWizard(WizardBase wizard, BaseButton errorControl)
        {
            using (wizard)
            {
                wizard.ShowDialog(this);
                if (wizard.Error)
                {
                    ControlHighliter.HighlightButton(errorControl);
                }
                else
                {
                    ControlHighliter.UnHighlightButton(errorControl);
                }
            }
        }

        #endregion
    }
}
