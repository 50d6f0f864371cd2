#region Using Directives

using DevExpress.XtraEditors;

#endregion

namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
  public partial class LoopTest
  {
    #region Private (Data members)

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private DevExpress.XtraTab.XtraTabPage xtraTabPageWarn;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageNote;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageComplete;
    private LabelControl labelControl1;
    private LabelControl labelControl2;
    private LabelControl labelControl3;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageDeviceError;
    private LabelControl labelDeviceError;
    private LabelControl labelControl21;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageSelect;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.RadioButton radioButtonExit;
    private System.Windows.Forms.RadioButton radioButtonOther;
    private System.Windows.Forms.RadioButton radioButtonAlarm;
    private System.Windows.Forms.RadioButton radioButton20mA;
    private System.Windows.Forms.RadioButton radioButton4mA;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageSetBack;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageValueFixed;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageEnterValue;
    private LabelControl labelControl4;
    private LabelControl labelFixedValueExtended;
    private WinUIControls.EATextEdit textValue;
    private LabelControl labelControl5;
    private LabelControl labelControl7;

    #endregion
  

    #region Protected methods

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #endregion

    #region Private methods 

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.xtraTabPageWarn = new DevExpress.XtraTab.XtraTabPage();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.xtraTabPageNote = new DevExpress.XtraTab.XtraTabPage();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.xtraTabPageComplete = new DevExpress.XtraTab.XtraTabPage();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.xtraTabPageDeviceError = new DevExpress.XtraTab.XtraTabPage();
      this.labelDeviceError = new DevExpress.XtraEditors.LabelControl();
      this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
      this.xtraTabPageSelect = new DevExpress.XtraTab.XtraTabPage();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.radioButtonExit = new System.Windows.Forms.RadioButton();
      this.radioButtonOther = new System.Windows.Forms.RadioButton();
      this.radioButtonAlarm = new System.Windows.Forms.RadioButton();
      this.radioButton20mA = new System.Windows.Forms.RadioButton();
      this.radioButton4mA = new System.Windows.Forms.RadioButton();
      this.xtraTabPageSetBack = new DevExpress.XtraTab.XtraTabPage();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.xtraTabPageValueFixed = new DevExpress.XtraTab.XtraTabPage();
      this.labelFixedValueExtended = new DevExpress.XtraEditors.LabelControl();
      this.xtraTabPageEnterValue = new DevExpress.XtraTab.XtraTabPage();
      this.textValue = new Velledex.EA.WinUIControls.EATextEdit();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
      this.tabControl.SuspendLayout();
      this.xtraTabPageWarn.SuspendLayout();
      this.xtraTabPageNote.SuspendLayout();
      this.xtraTabPageComplete.SuspendLayout();
      this.xtraTabPageDeviceError.SuspendLayout();
      this.xtraTabPageSelect.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.xtraTabPageSetBack.SuspendLayout();
      this.xtraTabPageValueFixed.SuspendLayout();
      this.xtraTabPageEnterValue.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textValue.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // tabControl
      // 
      this.tabControl.SelectedTabPage = this.xtraTabPageWarn;
      this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWarn,
            this.xtraTabPageSelect,
            this.xtraTabPageEnterValue,
            this.xtraTabPageSetBack,
            this.xtraTabPageValueFixed,
            this.xtraTabPageDeviceError,
            this.xtraTabPageNote,
            this.xtraTabPageComplete});
    
      // 
      // xtraTabPageWarn
      // 
      this.xtraTabPageWarn.Controls.Add(this.labelControl1);
    
      this.xtraTabPageWarn.Name = "xtraTabPageWarn";
      this.xtraTabPageWarn.Size = new System.Drawing.Size(446, 250);
      this.xtraTabPageWarn.Text = "xtraTabPageWarn";
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(12, 12);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(263, 13);
      this.labelControl1.TabIndex = 1;
      this.labelControl1.Text = "WARN-Loop should be removed from automatic control";
   
      // 
      // xtraTabPageNote
      // 
      this.xtraTabPageNote.Controls.Add(this.labelControl2);
    
      this.xtraTabPageNote.Name = "xtraTabPageNote";
      this.xtraTabPageNote.Size = new System.Drawing.Size(446, 250);
      this.xtraTabPageNote.Text = "xtraTabPageNote";
      // 
      // labelControl2
      // 
      this.labelControl2.Location = new System.Drawing.Point(12, 12);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(236, 13);
      this.labelControl2.TabIndex = 2;
      this.labelControl2.Text = "NOTE-Loop may be returned to automatic control";
 

      // 
      // xtraTabPageComplete
      // 
      this.xtraTabPageComplete.Controls.Add(this.labelControl3);
      this.xtraTabPageComplete.Name = "xtraTabPageComplete";
      this.xtraTabPageComplete.Size = new System.Drawing.Size(446, 250);
      this.xtraTabPageComplete.Text = "xtraTabPageComplete";
      // 
      // labelControl3
      // 
      this.labelControl3.Location = new System.Drawing.Point(12, 12);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(88, 13);
      this.labelControl3.TabIndex = 3;
      this.labelControl3.Text = "Method Complete.";
    
      // 
      // xtraTabPageDeviceError
      // 
      this.xtraTabPageDeviceError.Controls.Add(this.labelDeviceError);
      this.xtraTabPageDeviceError.Controls.Add(this.labelControl21);
    
      this.xtraTabPageDeviceError.Name = "xtraTabPageDeviceError";
      this.xtraTabPageDeviceError.Size = new System.Drawing.Size(446, 250);
      this.xtraTabPageDeviceError.Text = "xtraTabPageDeviceError";
      // 
      // labelDeviceError
      // 
      this.labelDeviceError.Location = new System.Drawing.Point(12, 36);
      this.labelDeviceError.Name = "labelDeviceError";
      this.labelDeviceError.Size = new System.Drawing.Size(0, 13);
      this.labelDeviceError.TabIndex = 12;
      // 
      // labelControl21
      // 
      this.labelControl21.Location = new System.Drawing.Point(12, 12);
      this.labelControl21.Name = "labelControl21";
      this.labelControl21.Size = new System.Drawing.Size(71, 13);
      this.labelControl21.TabIndex = 11;
      this.labelControl21.Text = "Error Occurred";
   
      // 
      // xtraTabPageSelect
      // 
      this.xtraTabPageSelect.Controls.Add(this.groupBox1);
      this.xtraTabPageSelect.Name = "xtraTabPageSelect";
      this.xtraTabPageSelect.Size = new System.Drawing.Size(446, 250);
      this.xtraTabPageSelect.Text = "xtraTabPageSelect";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.radioButtonExit);
      this.groupBox1.Controls.Add(this.radioButtonOther);
      this.groupBox1.Controls.Add(this.radioButtonAlarm);
      this.groupBox1.Controls.Add(this.radioButton20mA);
      this.groupBox1.Controls.Add(this.radioButton4mA);
      this.groupBox1.Location = new System.Drawing.Point(12, 12);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(360, 151);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Choose analog output level";
      // 
      // radioButtonExit
      // 
      this.radioButtonExit.AutoSize = true;
      this.radioButtonExit.Location = new System.Drawing.Point(26, 113);
      this.radioButtonExit.Name = "radioButtonExit";
      this.radioButtonExit.Size = new System.Drawing.Size(44, 17);
      this.radioButtonExit.TabIndex = 4;
      this.radioButtonExit.Text = "End";
      this.radioButtonExit.UseVisualStyleBackColor = true;
      // 
      // radioButtonOther
      // 
      this.radioButtonOther.AutoSize = true;
      this.radioButtonOther.Location = new System.Drawing.Point(26, 90);
      this.radioButtonOther.Name = "radioButtonOther";
      this.radioButtonOther.Size = new System.Drawing.Size(51, 17);
      this.radioButtonOther.TabIndex = 3;
      this.radioButtonOther.Text = "Other";
      this.radioButtonOther.UseVisualStyleBackColor = true;
      // 
      // radioButtonAlarm
      // 
      this.radioButtonAlarm.AutoSize = true;
      this.radioButtonAlarm.Location = new System.Drawing.Point(26, 67);
      this.radioButtonAlarm.Name = "radioButtonAlarm";
      this.radioButtonAlarm.Size = new System.Drawing.Size(94, 17);
      this.radioButtonAlarm.TabIndex = 2;
      this.radioButtonAlarm.Text = "Simulate Alarm";
      this.radioButtonAlarm.UseVisualStyleBackColor = true;
      // 
      // radioButton20mA
      // 
      this.radioButton20mA.AutoSize = true;
      this.radioButton20mA.Location = new System.Drawing.Point(26, 44);
      this.radioButton20mA.Name = "radioButton20mA";
      this.radioButton20mA.Size = new System.Drawing.Size(52, 17);
      this.radioButton20mA.TabIndex = 1;
      this.radioButton20mA.Text = "20mA";
      this.radioButton20mA.UseVisualStyleBackColor = true;
      // 
      // radioButton4mA
      // 
      this.radioButton4mA.AutoSize = true;
      this.radioButton4mA.Checked = true;
      this.radioButton4mA.Location = new System.Drawing.Point(26, 21);
      this.radioButton4mA.Name = "radioButton4mA";
      this.radioButton4mA.Size = new System.Drawing.Size(46, 17);
      this.radioButton4mA.TabIndex = 0;
      this.radioButton4mA.TabStop = true;
      this.radioButton4mA.Text = "4mA";
      this.radioButton4mA.UseVisualStyleBackColor = true;

      // 
      // xtraTabPageSetBack
      // 
      this.xtraTabPageSetBack.Controls.Add(this.labelControl4);
      this.xtraTabPageSetBack.Name = "xtraTabPageSetBack";
      this.xtraTabPageSetBack.Size = new System.Drawing.Size(446, 250);
      this.xtraTabPageSetBack.Text = "xtraTabPageValueSet";
      // 
      // labelControl4
      // 
      this.labelControl4.Location = new System.Drawing.Point(12, 12);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(267, 13);
      this.labelControl4.TabIndex = 2;
      this.labelControl4.Text = "Pushing NEXT will return the device to its original output";
   
      // 
      // xtraTabPageValueFixed
      // 
      this.xtraTabPageValueFixed.Controls.Add(this.labelFixedValueExtended);
      this.xtraTabPageValueFixed.Name = "xtraTabPageValueFixed";
      this.xtraTabPageValueFixed.Size = new System.Drawing.Size(446, 250);
      this.xtraTabPageValueFixed.Text = "xtraTabPageValueFixed";
      // 
      // labelFixedValueExtended
      // 
      this.labelFixedValueExtended.Location = new System.Drawing.Point(12, 12);
      this.labelFixedValueExtended.Name = "labelFixedValueExtended";
      this.labelFixedValueExtended.Size = new System.Drawing.Size(230, 13);
      this.labelFixedValueExtended.TabIndex = 3;
      this.labelFixedValueExtended.Text = "<WizardVariableLoopTestFixedValueLabelText>";
   
      // 
      // xtraTabPageEnterValue
      // 
      this.xtraTabPageEnterValue.Controls.Add(this.textValue);
      this.xtraTabPageEnterValue.Controls.Add(this.labelControl5);
      this.xtraTabPageEnterValue.Controls.Add(this.labelControl7);
      this.xtraTabPageEnterValue.Name = "xtraTabPageEnterValue";
      this.xtraTabPageEnterValue.Size = new System.Drawing.Size(446, 250);
      this.xtraTabPageEnterValue.Text = "xtraTabPageEnterValue";
      // 
      // textValue
      // 
      this.textValue.Location = new System.Drawing.Point(12, 31);
      this.textValue.Name = "textValue";
      this.textValue.Size = new System.Drawing.Size(150, 20);
      this.textValue.TabIndex = 19;
      // 
      // labelControl5
      // 
      this.labelControl5.Location = new System.Drawing.Point(168, 34);
      this.labelControl5.Name = "labelControl5";
      this.labelControl5.Size = new System.Drawing.Size(15, 13);
      this.labelControl5.TabIndex = 18;
      this.labelControl5.Text = "mA";
      // 
      // labelControl7
      // 
      this.labelControl7.Location = new System.Drawing.Point(12, 12);
      this.labelControl7.Name = "labelControl7";
      this.labelControl7.Size = new System.Drawing.Size(101, 13);
      this.labelControl7.TabIndex = 17;
      this.labelControl7.Text = "Enter the fixed value";
   
      // 
      // LoopTest
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(444, 298);
      this.Name = "LoopTest";
      this.Text = "Loop Test";
      ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
      this.tabControl.ResumeLayout(false);
      this.xtraTabPageWarn.ResumeLayout(false);
      this.xtraTabPageWarn.PerformLayout();
      this.xtraTabPageNote.ResumeLayout(false);
      this.xtraTabPageNote.PerformLayout();
      this.xtraTabPageComplete.ResumeLayout(false);
      this.xtraTabPageComplete.PerformLayout();
      this.xtraTabPageDeviceError.ResumeLayout(false);
      this.xtraTabPageDeviceError.PerformLayout();
      this.xtraTabPageSelect.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.xtraTabPageSetBack.ResumeLayout(false);
      this.xtraTabPageSetBack.PerformLayout();
      this.xtraTabPageValueFixed.ResumeLayout(false);
      this.xtraTabPageValueFixed.PerformLayout();
      this.xtraTabPageEnterValue.ResumeLayout(false);
      this.xtraTabPageEnterValue.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textValue.Properties)).EndInit();
      this.ResumeLayout(false);
      
      }

    #endregion
  
  }
}
