namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
   partial class ConfigureFlowCalc
   {

      private System.ComponentModel.IContainer components = null;
      private DevExpress.XtraTab.XtraTabPage xtraTabPageWarn;
      private DevExpress.XtraTab.XtraTabPage xtraTabPageNote;
      private DevExpress.XtraTab.XtraTabPage xtraTabPageComplete;
      private DevExpress.XtraEditors.LabelControl labelControl1;
      private DevExpress.XtraEditors.LabelControl labelControl2;
      private DevExpress.XtraEditors.LabelControl labelControl3;
      private DevExpress.XtraTab.XtraTabPage xtraTabPageSelectFlow;
      private DevExpress.XtraTab.XtraTabPage xtraTabPageWarnChanging;
      private DevExpress.XtraTab.XtraTabPage xtraTabPageNoChanges;
      private DevExpress.XtraTab.XtraTabPage xtraTabPageTurnTotalizerOn;
      private DevExpress.XtraTab.XtraTabPage xtraTabPageDeviceError;
      private DevExpress.XtraEditors.LabelControl labelDeviceError;
      private DevExpress.XtraEditors.LabelControl labelControl21;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.RadioButton radioButtonVolFlow;
      private System.Windows.Forms.RadioButton radioButtonMassFlow;
      private DevExpress.XtraEditors.LabelControl labelControl7;
      private DevExpress.XtraEditors.LabelControl labelControl6;
      private System.Windows.Forms.GroupBox groupBox2;
      private System.Windows.Forms.RadioButton radioButtonNo;
      private System.Windows.Forms.RadioButton radioButtonYes;
      private DevExpress.XtraEditors.LabelControl labelControl4;
      private DevExpress.XtraEditors.LabelControl labelValue;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))


         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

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
            this.xtraTabPageSelectFlow = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonVolFlow = new System.Windows.Forms.RadioButton();
            this.radioButtonMassFlow = new System.Windows.Forms.RadioButton();
            this.xtraTabPageWarnChanging = new DevExpress.XtraTab.XtraTabPage();
            this.labelValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageNoChanges = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageDeviceError = new DevExpress.XtraTab.XtraTabPage();
            this.labelDeviceError = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageTurnTotalizerOn = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonNo = new System.Windows.Forms.RadioButton();
            this.radioButtonYes = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.xtraTabPageWarn.SuspendLayout();
            this.xtraTabPageNote.SuspendLayout();
            this.xtraTabPageComplete.SuspendLayout();
            this.xtraTabPageSelectFlow.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.xtraTabPageWarnChanging.SuspendLayout();
            this.xtraTabPageNoChanges.SuspendLayout();
            this.xtraTabPageDeviceError.SuspendLayout();
            this.xtraTabPageTurnTotalizerOn.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.SelectedTabPage = this.xtraTabPageWarn;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWarn,
            this.xtraTabPageSelectFlow,
            this.xtraTabPageWarnChanging,
            this.xtraTabPageTurnTotalizerOn,
            this.xtraTabPageNoChanges,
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
            // xtraTabPageSelectFlow
            // 
            this.xtraTabPageSelectFlow.Controls.Add(this.groupBox1);
            this.xtraTabPageSelectFlow.Name = "xtraTabPageSelectFlow";
            this.xtraTabPageSelectFlow.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageSelectFlow.Text = "Select a varariable to totalize";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonVolFlow);
            this.groupBox1.Controls.Add(this.radioButtonMassFlow);
            this.groupBox1.Location = new System.Drawing.Point(12, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 71);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select Flow Rate: ";
            // 
            // radioButtonVolFlow
            // 
            this.radioButtonVolFlow.AutoSize = true;
            this.radioButtonVolFlow.Location = new System.Drawing.Point(25, 42);
            this.radioButtonVolFlow.Name = "radioButtonVolFlow";
            this.radioButtonVolFlow.Size = new System.Drawing.Size(99, 17);
            this.radioButtonVolFlow.TabIndex = 1;
            this.radioButtonVolFlow.TabStop = true;
            this.radioButtonVolFlow.Text = "Volumetric Flow";
            this.radioButtonVolFlow.UseVisualStyleBackColor = true;
            // 
            // radioButtonMassFlow
            // 
            this.radioButtonMassFlow.AutoSize = true;
            this.radioButtonMassFlow.Location = new System.Drawing.Point(25, 19);
            this.radioButtonMassFlow.Name = "radioButtonMassFlow";
            this.radioButtonMassFlow.Size = new System.Drawing.Size(75, 17);
            this.radioButtonMassFlow.TabIndex = 0;
            this.radioButtonMassFlow.TabStop = true;
            this.radioButtonMassFlow.Text = "Mass Flow";
            this.radioButtonMassFlow.UseVisualStyleBackColor = true;
            // 
            // xtraTabPageWarnChanging
            // 
            this.xtraTabPageWarnChanging.Controls.Add(this.labelValue);
            this.xtraTabPageWarnChanging.Controls.Add(this.labelControl4);
            this.xtraTabPageWarnChanging.Controls.Add(this.labelControl6);
            this.xtraTabPageWarnChanging.Name = "xtraTabPageWarnChanging";
            this.xtraTabPageWarnChanging.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageWarnChanging.Text = "xtraTabPage1";
            // 
            // labelValue
            // 
            this.labelValue.Location = new System.Drawing.Point(138, 29);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(6, 13);
            this.labelValue.TabIndex = 8;
            this.labelValue.Text = "0";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 29);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(120, 13);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Current Totalizer value is";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 10);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(346, 13);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "Warning: Changing the Flow Rate selection will clear the Totalizer value.";
            // 
            // xtraTabPageNoChanges
            // 
            this.xtraTabPageNoChanges.Controls.Add(this.labelControl7);
            this.xtraTabPageNoChanges.Name = "xtraTabPageNoChanges";
            this.xtraTabPageNoChanges.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageNoChanges.Text = "xtraTabPage1";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(12, 10);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(305, 13);
            this.labelControl7.TabIndex = 1;
            this.labelControl7.Text = "The new Flow Rate selection is the same as the current setting.";
            // 
            // xtraTabPageDeviceError
            // 
            this.xtraTabPageDeviceError.Controls.Add(this.labelDeviceError);
            this.xtraTabPageDeviceError.Controls.Add(this.labelControl21);
            this.xtraTabPageDeviceError.Name = "xtraTabPageDeviceError";
            this.xtraTabPageDeviceError.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageDeviceError.Text = "xtraTabPage1";
            // 
            // labelDeviceError
            // 
            this.labelDeviceError.Location = new System.Drawing.Point(12, 34);
            this.labelDeviceError.Name = "labelDeviceError";
            this.labelDeviceError.Size = new System.Drawing.Size(0, 13);
            this.labelDeviceError.TabIndex = 10;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(12, 10);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(71, 13);
            this.labelControl21.TabIndex = 9;
            this.labelControl21.Text = "Error Occurred";
            // 
            // xtraTabPageTurnTotalizerOn
            // 
            this.xtraTabPageTurnTotalizerOn.Controls.Add(this.groupBox2);
            this.xtraTabPageTurnTotalizerOn.Name = "xtraTabPageTurnTotalizerOn";
            this.xtraTabPageTurnTotalizerOn.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageTurnTotalizerOn.Text = "xtraTabPage1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonNo);
            this.groupBox2.Controls.Add(this.radioButtonYes);
            this.groupBox2.Location = new System.Drawing.Point(12, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(420, 71);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Turn On Totalizer?";
            // 
            // radioButtonNo
            // 
            this.radioButtonNo.AutoSize = true;
            this.radioButtonNo.Location = new System.Drawing.Point(25, 42);
            this.radioButtonNo.Name = "radioButtonNo";
            this.radioButtonNo.Size = new System.Drawing.Size(39, 17);
            this.radioButtonNo.TabIndex = 1;
            this.radioButtonNo.Text = "No";
            this.radioButtonNo.UseVisualStyleBackColor = true;
            // 
            // radioButtonYes
            // 
            this.radioButtonYes.AutoSize = true;
            this.radioButtonYes.Checked = true;
            this.radioButtonYes.Location = new System.Drawing.Point(25, 19);
            this.radioButtonYes.Name = "radioButtonYes";
            this.radioButtonYes.Size = new System.Drawing.Size(43, 17);
            this.radioButtonYes.TabIndex = 0;
            this.radioButtonYes.TabStop = true;
            this.radioButtonYes.Text = "Yes";
            this.radioButtonYes.UseVisualStyleBackColor = true;
            // 
            // ConfigureFlowCalc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(444, 298);
            this.Name = "ConfigureFlowCalc";
            this.Text = "Configure Flow Calculation Type";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.xtraTabPageWarn.ResumeLayout(false);
            this.xtraTabPageWarn.PerformLayout();
            this.xtraTabPageNote.ResumeLayout(false);
            this.xtraTabPageNote.PerformLayout();
            this.xtraTabPageComplete.ResumeLayout(false);
            this.xtraTabPageComplete.PerformLayout();
            this.xtraTabPageSelectFlow.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.xtraTabPageWarnChanging.ResumeLayout(false);
            this.xtraTabPageWarnChanging.PerformLayout();
            this.xtraTabPageNoChanges.ResumeLayout(false);
            this.xtraTabPageNoChanges.PerformLayout();
            this.xtraTabPageDeviceError.ResumeLayout(false);
            this.xtraTabPageDeviceError.PerformLayout();
            this.xtraTabPageTurnTotalizerOn.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

      }

      #endregion

   }
}
