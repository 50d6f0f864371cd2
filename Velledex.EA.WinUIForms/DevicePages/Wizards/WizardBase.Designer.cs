using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
  partial class WizardBase
  {
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.SimpleButton buttonFinish;
    private DevExpress.XtraEditors.SimpleButton buttonCancel;
    protected XtraTabControl tabControl;
    internal DevExpress.XtraEditors.SimpleButton buttonNext;


    private void InitializeComponent()
    {
      this.buttonFinish = new DevExpress.XtraEditors.SimpleButton();
      this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
      this.buttonNext = new DevExpress.XtraEditors.SimpleButton();
      this.tabControl = new DevExpress.XtraTab.XtraTabControl();
      ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
      this.SuspendLayout();
      // 
      // buttonFinish
      // 
      this.buttonFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonFinish.Location = new System.Drawing.Point(276, 263);
      this.buttonFinish.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.buttonFinish.LookAndFeel.UseDefaultLookAndFeel = false;
      this.buttonFinish.Name = "buttonFinish";
      this.buttonFinish.Size = new System.Drawing.Size(75, 23);
      this.buttonFinish.TabIndex = 8;
      this.buttonFinish.Text = "Finish";
      this.buttonFinish.Visible = false;
      this.buttonFinish.Click += new System.EventHandler(this.buttonFinish_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(357, 263);
      this.buttonCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.buttonCancel.LookAndFeel.UseDefaultLookAndFeel = false;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 6;
      this.buttonCancel.Text = "Cancel";
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // buttonNext
      // 
      this.buttonNext.Location = new System.Drawing.Point(276, 263);
      this.buttonNext.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.buttonNext.LookAndFeel.UseDefaultLookAndFeel = false;
      this.buttonNext.Name = "buttonNext";
      this.buttonNext.Size = new System.Drawing.Size(75, 23);
      this.buttonNext.TabIndex = 5;
      this.buttonNext.Text = "Next >";
      this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
      // 
      // tabControl
      // 
      this.tabControl.Location = new System.Drawing.Point(-2, 0);
      this.tabControl.Name = "tabControl";
      this.tabControl.PaintStyleName = "Standard";
      this.tabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
      this.tabControl.Size = new System.Drawing.Size(450, 254);
      this.tabControl.TabIndex = 9;
      this.tabControl.Text = "tabControl";
      this.tabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControl_SelectedPageChanging);
      this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
      // 
      // WizardBase
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(444, 298);
      this.Controls.Add(this.tabControl);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonNext);
      this.Controls.Add(this.buttonFinish);    
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "WizardBase";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Unknown Wizard";
      this.Load += new System.EventHandler(this.WizardBase_Load);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WizardBase_FormClosed);
      ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
