namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
    partial class CallendarVanDusenSetup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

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
            this.radioButtonLatinNames = new System.Windows.Forms.RadioButton();
            this.radioButtonGreekNames = new System.Windows.Forms.RadioButton();
            this.xtraTabPageEnterR0 = new DevExpress.XtraTab.XtraTabPage();
            this.textR0Value = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageEnterAorAlpha = new DevExpress.XtraTab.XtraTabPage();
            this.textAorAlphaValue = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelEnterAorAlpha = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageEnterBorBeta = new DevExpress.XtraTab.XtraTabPage();
            this.textBorBetaValue = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelEnterBorBeta = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageEnterCorDelta = new DevExpress.XtraTab.XtraTabPage();
            this.textCorDeltaValue = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelEnterCorDelta = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageShowValues = new DevExpress.XtraTab.XtraTabPage();
            this.labelCValue = new DevExpress.XtraEditors.LabelControl();
            this.labelSentCorDelta = new DevExpress.XtraEditors.LabelControl();
            this.labelBValue = new DevExpress.XtraEditors.LabelControl();
            this.labelSentBorBeta = new DevExpress.XtraEditors.LabelControl();
            this.labelAValue = new DevExpress.XtraEditors.LabelControl();
            this.labelSentAorAlpha = new DevExpress.XtraEditors.LabelControl();
            this.labelR0Value = new DevExpress.XtraEditors.LabelControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelSentR0 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.xtraTabPageWarn.SuspendLayout();
            this.xtraTabPageNote.SuspendLayout();
            this.xtraTabPageComplete.SuspendLayout();
            this.xtraTabPageDeviceError.SuspendLayout();
            this.xtraTabPageSelect.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.xtraTabPageEnterR0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textR0Value.Properties)).BeginInit();
            this.xtraTabPageEnterAorAlpha.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textAorAlphaValue.Properties)).BeginInit();
            this.xtraTabPageEnterBorBeta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBorBetaValue.Properties)).BeginInit();
            this.xtraTabPageEnterCorDelta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textCorDeltaValue.Properties)).BeginInit();
            this.xtraTabPageShowValues.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.SelectedTabPage = this.xtraTabPageWarn;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWarn,
            this.xtraTabPageSelect,
            this.xtraTabPageEnterR0,
            this.xtraTabPageEnterAorAlpha,
            this.xtraTabPageEnterBorBeta,
            this.xtraTabPageEnterCorDelta,
            this.xtraTabPageShowValues,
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
            this.labelControl1.Location = new System.Drawing.Point(12, 10);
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
            this.labelDeviceError.TabIndex = 14;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(12, 12);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(71, 13);
            this.labelControl21.TabIndex = 13;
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
            this.groupBox1.Controls.Add(this.radioButtonLatinNames);
            this.groupBox1.Controls.Add(this.radioButtonGreekNames);
            this.groupBox1.Location = new System.Drawing.Point(16, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 80);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Enter Coefficients: ";
            // 
            // radioButtonLatinNames
            // 
            this.radioButtonLatinNames.AutoSize = true;
            this.radioButtonLatinNames.Location = new System.Drawing.Point(16, 42);
            this.radioButtonLatinNames.Name = "radioButtonLatinNames";
            this.radioButtonLatinNames.Size = new System.Drawing.Size(110, 17);
            this.radioButtonLatinNames.TabIndex = 1;
            this.radioButtonLatinNames.Text = "A, B and C values";
            this.radioButtonLatinNames.UseVisualStyleBackColor = true;
            // 
            // radioButtonGreekNames
            // 
            this.radioButtonGreekNames.AutoSize = true;
            this.radioButtonGreekNames.Checked = true;
            this.radioButtonGreekNames.Location = new System.Drawing.Point(16, 19);
            this.radioButtonGreekNames.Name = "radioButtonGreekNames";
            this.radioButtonGreekNames.Size = new System.Drawing.Size(74, 17);
            this.radioButtonGreekNames.TabIndex = 0;
            this.radioButtonGreekNames.TabStop = true;
            this.radioButtonGreekNames.Text = "α, β and δ";
            this.radioButtonGreekNames.UseVisualStyleBackColor = true;
            // 
            // xtraTabPageEnterR0
            // 
            this.xtraTabPageEnterR0.Controls.Add(this.textR0Value);
            this.xtraTabPageEnterR0.Controls.Add(this.labelControl5);
            this.xtraTabPageEnterR0.Name = "xtraTabPageEnterR0";
            this.xtraTabPageEnterR0.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageEnterR0.Text = "xtraTabPageEnterR0";
            // 
            // textR0Value
            // 
            this.textR0Value.Location = new System.Drawing.Point(12, 29);
            this.textR0Value.Name = "textR0Value";
            this.textR0Value.Size = new System.Drawing.Size(150, 20);
            this.textR0Value.TabIndex = 18;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 10);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(71, 13);
            this.labelControl5.TabIndex = 17;
            this.labelControl5.Text = "Enter R0 value";
            // 
            // xtraTabPageEnterAorAlpha
            // 
            this.xtraTabPageEnterAorAlpha.Controls.Add(this.textAorAlphaValue);
            this.xtraTabPageEnterAorAlpha.Controls.Add(this.labelEnterAorAlpha);
            this.xtraTabPageEnterAorAlpha.Name = "xtraTabPageEnterAorAlpha";
            this.xtraTabPageEnterAorAlpha.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageEnterAorAlpha.Text = "xtraTabPageEnterAorAlpha";
            // 
            // textAorAlphaValue
            // 
            this.textAorAlphaValue.Location = new System.Drawing.Point(12, 29);
            this.textAorAlphaValue.Name = "textAorAlphaValue";
            this.textAorAlphaValue.Size = new System.Drawing.Size(150, 20);
            this.textAorAlphaValue.TabIndex = 20;
            // 
            // labelEnterAorAlpha
            // 
            this.labelEnterAorAlpha.Location = new System.Drawing.Point(12, 10);
            this.labelEnterAorAlpha.Name = "labelEnterAorAlpha";
            this.labelEnterAorAlpha.Size = new System.Drawing.Size(91, 13);
            this.labelEnterAorAlpha.TabIndex = 19;
            this.labelEnterAorAlpha.Text = "Enter <A/α> value";
            // 
            // xtraTabPageEnterBorBeta
            // 
            this.xtraTabPageEnterBorBeta.Controls.Add(this.textBorBetaValue);
            this.xtraTabPageEnterBorBeta.Controls.Add(this.labelEnterBorBeta);
            this.xtraTabPageEnterBorBeta.Name = "xtraTabPageEnterBorBeta";
            this.xtraTabPageEnterBorBeta.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageEnterBorBeta.Text = "xtraTabPageEnterBorBeta";
            // 
            // textBorBetaValue
            // 
            this.textBorBetaValue.Location = new System.Drawing.Point(12, 29);
            this.textBorBetaValue.Name = "textBorBetaValue";
            this.textBorBetaValue.Size = new System.Drawing.Size(150, 20);
            this.textBorBetaValue.TabIndex = 22;
            // 
            // labelEnterBorBeta
            // 
            this.labelEnterBorBeta.Location = new System.Drawing.Point(12, 10);
            this.labelEnterBorBeta.Name = "labelEnterBorBeta";
            this.labelEnterBorBeta.Size = new System.Drawing.Size(90, 13);
            this.labelEnterBorBeta.TabIndex = 21;
            this.labelEnterBorBeta.Text = "Enter <B/β> value";
            // 
            // xtraTabPageEnterCorDelta
            // 
            this.xtraTabPageEnterCorDelta.Controls.Add(this.textCorDeltaValue);
            this.xtraTabPageEnterCorDelta.Controls.Add(this.labelEnterCorDelta);
            this.xtraTabPageEnterCorDelta.Name = "xtraTabPageEnterCorDelta";
            this.xtraTabPageEnterCorDelta.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageEnterCorDelta.Text = "xtraTabPageEnterCorDelta";
            // 
            // textCorDeltaValue
            // 
            this.textCorDeltaValue.Location = new System.Drawing.Point(12, 29);
            this.textCorDeltaValue.Name = "textCorDeltaValue";
            this.textCorDeltaValue.Size = new System.Drawing.Size(150, 20);
            this.textCorDeltaValue.TabIndex = 22;
            // 
            // labelEnterCorDelta
            // 
            this.labelEnterCorDelta.Location = new System.Drawing.Point(12, 10);
            this.labelEnterCorDelta.Name = "labelEnterCorDelta";
            this.labelEnterCorDelta.Size = new System.Drawing.Size(91, 13);
            this.labelEnterCorDelta.TabIndex = 21;
            this.labelEnterCorDelta.Text = "Enter <C/δ> value";
            // 
            // xtraTabPageShowValues
            // 
            this.xtraTabPageShowValues.Controls.Add(this.labelCValue);
            this.xtraTabPageShowValues.Controls.Add(this.labelSentCorDelta);
            this.xtraTabPageShowValues.Controls.Add(this.labelBValue);
            this.xtraTabPageShowValues.Controls.Add(this.labelSentBorBeta);
            this.xtraTabPageShowValues.Controls.Add(this.labelAValue);
            this.xtraTabPageShowValues.Controls.Add(this.labelSentAorAlpha);
            this.xtraTabPageShowValues.Controls.Add(this.labelR0Value);
            this.xtraTabPageShowValues.Controls.Add(this.labelControl25);
            this.xtraTabPageShowValues.Controls.Add(this.labelSentR0);
            this.xtraTabPageShowValues.Name = "xtraTabPageShowValues";
            this.xtraTabPageShowValues.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageShowValues.Text = "xtraTabPageShowValues";
            // 
            // labelCValue
            // 
            this.labelCValue.Location = new System.Drawing.Point(72, 86);
            this.labelCValue.Name = "labelCValue";
            this.labelCValue.Size = new System.Drawing.Size(16, 13);
            this.labelCValue.TabIndex = 15;
            this.labelCValue.Text = "n/a";
            // 
            // labelSentCorDelta
            // 
            this.labelSentCorDelta.Location = new System.Drawing.Point(34, 86);
            this.labelSentCorDelta.Name = "labelSentCorDelta";
            this.labelSentCorDelta.Size = new System.Drawing.Size(11, 13);
            this.labelSentCorDelta.TabIndex = 14;
            this.labelSentCorDelta.Text = "C:";
            // 
            // labelBValue
            // 
            this.labelBValue.Location = new System.Drawing.Point(72, 67);
            this.labelBValue.Name = "labelBValue";
            this.labelBValue.Size = new System.Drawing.Size(16, 13);
            this.labelBValue.TabIndex = 17;
            this.labelBValue.Text = "n/a";
            // 
            // labelSentBorBeta
            // 
            this.labelSentBorBeta.Location = new System.Drawing.Point(34, 67);
            this.labelSentBorBeta.Name = "labelSentBorBeta";
            this.labelSentBorBeta.Size = new System.Drawing.Size(10, 13);
            this.labelSentBorBeta.TabIndex = 11;
            this.labelSentBorBeta.Text = "B:";
            // 
            // labelAValue
            // 
            this.labelAValue.Location = new System.Drawing.Point(72, 48);
            this.labelAValue.Name = "labelAValue";
            this.labelAValue.Size = new System.Drawing.Size(16, 13);
            this.labelAValue.TabIndex = 18;
            this.labelAValue.Text = "n/a";
            // 
            // labelSentAorAlpha
            // 
            this.labelSentAorAlpha.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelSentAorAlpha.Location = new System.Drawing.Point(34, 48);
            this.labelSentAorAlpha.Name = "labelSentAorAlpha";
            this.labelSentAorAlpha.Size = new System.Drawing.Size(11, 13);
            this.labelSentAorAlpha.TabIndex = 12;
            this.labelSentAorAlpha.Text = "A:";
            // 
            // labelR0Value
            // 
            this.labelR0Value.Location = new System.Drawing.Point(72, 29);
            this.labelR0Value.Name = "labelR0Value";
            this.labelR0Value.Size = new System.Drawing.Size(16, 13);
            this.labelR0Value.TabIndex = 16;
            this.labelR0Value.Text = "n/a";
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(12, 10);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(125, 13);
            this.labelControl25.TabIndex = 13;
            this.labelControl25.Text = "Values sent to the device:";
            // 
            // labelSentR0
            // 
            this.labelSentR0.Location = new System.Drawing.Point(34, 29);
            this.labelSentR0.Name = "labelSentR0";
            this.labelSentR0.Size = new System.Drawing.Size(17, 13);
            this.labelSentR0.TabIndex = 13;
            this.labelSentR0.Text = "R0:";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(48, 69);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(16, 13);
            this.labelControl9.TabIndex = 10;
            this.labelControl9.Text = "n/a";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(12, 69);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(29, 13);
            this.labelControl8.TabIndex = 9;
            this.labelControl8.Text = "Delta:";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(48, 50);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(16, 13);
            this.labelControl10.TabIndex = 10;
            this.labelControl10.Text = "n/a";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(12, 50);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(26, 13);
            this.labelControl11.TabIndex = 9;
            this.labelControl11.Text = "beta:";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(48, 31);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(16, 13);
            this.labelControl12.TabIndex = 10;
            this.labelControl12.Text = "n/a";
            // 
            // labelControl13
            // 
            this.labelControl13.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelControl13.Location = new System.Drawing.Point(12, 31);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(31, 13);
            this.labelControl13.TabIndex = 9;
            this.labelControl13.Text = "Alpha:";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(48, 12);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(16, 13);
            this.labelControl14.TabIndex = 10;
            this.labelControl14.Text = "n/a";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(12, 12);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(17, 13);
            this.labelControl15.TabIndex = 9;
            this.labelControl15.Text = "R0:";
            // 
            // CallendarVanDusenSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(444, 298);
            this.Name = "CallendarVanDusenSetup";
            this.Text = "Callendar-Van Dusen Setup";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CallendarVanDusenSetup_FormClosed);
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
            this.xtraTabPageEnterR0.ResumeLayout(false);
            this.xtraTabPageEnterR0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textR0Value.Properties)).EndInit();
            this.xtraTabPageEnterAorAlpha.ResumeLayout(false);
            this.xtraTabPageEnterAorAlpha.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textAorAlphaValue.Properties)).EndInit();
            this.xtraTabPageEnterBorBeta.ResumeLayout(false);
            this.xtraTabPageEnterBorBeta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBorBetaValue.Properties)).EndInit();
            this.xtraTabPageEnterCorDelta.ResumeLayout(false);
            this.xtraTabPageEnterCorDelta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textCorDeltaValue.Properties)).EndInit();
            this.xtraTabPageShowValues.ResumeLayout(false);
            this.xtraTabPageShowValues.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTab.XtraTabPage xtraTabPageWarn;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNote;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageComplete;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDeviceError;
        private DevExpress.XtraEditors.LabelControl labelDeviceError;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSelect;
        private System.Windows.Forms.RadioButton radioButtonLatinNames;
        private System.Windows.Forms.RadioButton radioButtonGreekNames;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageEnterR0;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageEnterAorAlpha;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageEnterBorBeta;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageEnterCorDelta;
        private Velledex.EA.WinUIControls.EATextEdit textR0Value;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private Velledex.EA.WinUIControls.EATextEdit textAorAlphaValue;
        private DevExpress.XtraEditors.LabelControl labelEnterAorAlpha;
        private Velledex.EA.WinUIControls.EATextEdit textBorBetaValue;
        private DevExpress.XtraEditors.LabelControl labelEnterBorBeta;
        private Velledex.EA.WinUIControls.EATextEdit textCorDeltaValue;
        private DevExpress.XtraEditors.LabelControl labelEnterCorDelta;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageShowValues;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelCValue;
        private DevExpress.XtraEditors.LabelControl labelSentCorDelta;
        private DevExpress.XtraEditors.LabelControl labelBValue;
        private DevExpress.XtraEditors.LabelControl labelSentBorBeta;
        private DevExpress.XtraEditors.LabelControl labelAValue;
        private DevExpress.XtraEditors.LabelControl labelSentAorAlpha;
        private DevExpress.XtraEditors.LabelControl labelR0Value;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelSentR0;
    }
}
