namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
    partial class ScaledAnalogTrim
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            this.xtraTabPageSelectRange = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelRange = new DevExpress.XtraEditors.LabelControl();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton0 = new System.Windows.Forms.RadioButton();
            this.xtraTabPageLowValue = new DevExpress.XtraTab.XtraTabPage();
            this.textEditLow = new Velledex.EA.WinUIControls.EATextEdit();
            this.xtraTabPageHighValue = new DevExpress.XtraTab.XtraTabPage();
            this.labelScaleHiValueError = new DevExpress.XtraEditors.LabelControl();
            this.textEditHigh = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageConnectMeter = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageSettingToLow = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageLowMeterValue = new DevExpress.XtraTab.XtraTabPage();
            this.textLowValue = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageLowValueCheck = new DevExpress.XtraTab.XtraTabPage();
            this.labelLoValueError = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonLowCheckNo = new System.Windows.Forms.RadioButton();
            this.radioButtonLowCheckYes = new System.Windows.Forms.RadioButton();
            this.xtraTabPageSettingToHigh = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageHighMeterValue = new DevExpress.XtraTab.XtraTabPage();
            this.textHighValue = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageHighValueCheck = new DevExpress.XtraTab.XtraTabPage();
            this.labelHiValueError = new DevExpress.XtraEditors.LabelControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButtonHighCheckNo = new System.Windows.Forms.RadioButton();
            this.radioButtonHighCheckYes = new System.Windows.Forms.RadioButton();
            this.xtraTabPageSetBack = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.textValue = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            DevExpress.XtraEditors.LabelControl labelSetScaleLo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.xtraTabPageWarn.SuspendLayout();
            this.xtraTabPageNote.SuspendLayout();
            this.xtraTabPageComplete.SuspendLayout();
            this.xtraTabPageDeviceError.SuspendLayout();
            this.xtraTabPageSelectRange.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.xtraTabPageLowValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLow.Properties)).BeginInit();
            this.xtraTabPageHighValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHigh.Properties)).BeginInit();
            this.xtraTabPageConnectMeter.SuspendLayout();
            this.xtraTabPageSettingToLow.SuspendLayout();
            this.xtraTabPageLowMeterValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textLowValue.Properties)).BeginInit();
            this.xtraTabPageLowValueCheck.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.xtraTabPageSettingToHigh.SuspendLayout();
            this.xtraTabPageHighMeterValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textHighValue.Properties)).BeginInit();
            this.xtraTabPageHighValueCheck.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.xtraTabPageSetBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.SelectedTabPage = this.xtraTabPageWarn;
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWarn,
            this.xtraTabPageSelectRange,
            this.xtraTabPageLowValue,
            this.xtraTabPageHighValue,
            this.xtraTabPageConnectMeter,
            this.xtraTabPageSettingToLow,
            this.xtraTabPageLowMeterValue,
            this.xtraTabPageLowValueCheck,
            this.xtraTabPageSettingToHigh,
            this.xtraTabPageHighMeterValue,
            this.xtraTabPageHighValueCheck,
            this.xtraTabPageSetBack,
            this.xtraTabPageDeviceError,
            this.xtraTabPageNote,
            this.xtraTabPageComplete});
            // 
            // labelSetScaleLo
            // 
            labelSetScaleLo.Location = new System.Drawing.Point(12, 12);
            labelSetScaleLo.Name = "labelSetScaleLo";
            labelSetScaleLo.Size = new System.Drawing.Size(128, 13);
            labelSetScaleLo.TabIndex = 22;
            labelSetScaleLo.Text = "Set scale - Lo output value";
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
            // xtraTabPageSelectRange
            // 
            this.xtraTabPageSelectRange.Controls.Add(this.groupBox1);
            this.xtraTabPageSelectRange.Name = "xtraTabPageSelectRange";
            this.xtraTabPageSelectRange.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageSelectRange.Text = "xtraTabPageSelectRange";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelRange);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.radioButton0);
            this.groupBox1.Location = new System.Drawing.Point(12, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 96);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Trim will be scaled for range:";
            // 
            // labelRange
            // 
            this.labelRange.Location = new System.Drawing.Point(12, 17);
            this.labelRange.Name = "labelRange";
            this.labelRange.Size = new System.Drawing.Size(74, 13);
            this.labelRange.TabIndex = 27;
            this.labelRange.Text = "[ 4.00 - 20.00 ]";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(21, 58);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(62, 17);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.Text = "Change";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton0
            // 
            this.radioButton0.AutoSize = true;
            this.radioButton0.Checked = true;
            this.radioButton0.Location = new System.Drawing.Point(21, 36);
            this.radioButton0.Name = "radioButton0";
            this.radioButton0.Size = new System.Drawing.Size(65, 17);
            this.radioButton0.TabIndex = 0;
            this.radioButton0.TabStop = true;
            this.radioButton0.Text = "Proceed";
            this.radioButton0.UseVisualStyleBackColor = true;
            // 
            // xtraTabPageLowValue
            // 
            this.xtraTabPageLowValue.Controls.Add(this.textEditLow);
            this.xtraTabPageLowValue.Controls.Add(labelSetScaleLo);
            this.xtraTabPageLowValue.Name = "xtraTabPageLowValue";
            this.xtraTabPageLowValue.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageLowValue.Text = "xtraTabPageLowValue";
            // 
            // textEditLow
            // 
            this.textEditLow.Location = new System.Drawing.Point(12, 31);
            this.textEditLow.Name = "textEditLow";
            this.textEditLow.Properties.Mask.EditMask = "n";
            this.textEditLow.Size = new System.Drawing.Size(150, 20);
            this.textEditLow.TabIndex = 23;
            this.textEditLow.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // xtraTabPageHighValue
            // 
            this.xtraTabPageHighValue.Controls.Add(this.labelScaleHiValueError);
            this.xtraTabPageHighValue.Controls.Add(this.textEditHigh);
            this.xtraTabPageHighValue.Controls.Add(this.labelControl9);
            this.xtraTabPageHighValue.Name = "xtraTabPageHighValue";
            this.xtraTabPageHighValue.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageHighValue.Text = "xtraTabPageHighValue";
            // 
            // labelScaleHiValueError
            // 
            this.labelScaleHiValueError.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.labelScaleHiValueError.Appearance.Options.UseBackColor = true;
            this.labelScaleHiValueError.Location = new System.Drawing.Point(12, 57);
            this.labelScaleHiValueError.Name = "labelScaleHiValueError";
            this.labelScaleHiValueError.Size = new System.Drawing.Size(411, 13);
            this.labelScaleHiValueError.TabIndex = 29;
            this.labelScaleHiValueError.Text = "Hi output value must not be equal Lo output value. Please correct and press <Next>.";
            this.labelScaleHiValueError.Visible = false;
            // 
            // textEditHigh
            // 
            this.textEditHigh.Location = new System.Drawing.Point(12, 31);
            this.textEditHigh.Name = "textEditHigh";
            this.textEditHigh.Properties.Mask.EditMask = "n";
            this.textEditHigh.Size = new System.Drawing.Size(150, 20);
            this.textEditHigh.TabIndex = 21;
            this.textEditHigh.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(12, 12);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(126, 13);
            this.labelControl9.TabIndex = 20;
            this.labelControl9.Text = "Set scale - Hi output value";
            // 
            // xtraTabPageConnectMeter
            // 
            this.xtraTabPageConnectMeter.Controls.Add(this.labelControl4);
            this.xtraTabPageConnectMeter.Name = "xtraTabPageConnectMeter";
            this.xtraTabPageConnectMeter.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageConnectMeter.Text = "xtraTabPageConnectMeter";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 12);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(121, 13);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "Connect reference meter";
            // 
            // xtraTabPageSettingToLow
            // 
            this.xtraTabPageSettingToLow.Controls.Add(this.labelControl5);
            this.xtraTabPageSettingToLow.Name = "xtraTabPageSettingToLow";
            this.xtraTabPageSettingToLow.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageSettingToLow.Text = "xtraTabPageSettingToLow";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 12);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(202, 13);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "Setting fld dev output to Low scaled value";
            // 
            // xtraTabPageLowMeterValue
            // 
            this.xtraTabPageLowMeterValue.Controls.Add(this.textLowValue);
            this.xtraTabPageLowMeterValue.Controls.Add(this.labelControl11);
            this.xtraTabPageLowMeterValue.Name = "xtraTabPageLowMeterValue";
            this.xtraTabPageLowMeterValue.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageLowMeterValue.Text = "xtraTabPageLowMeterValue";
            // 
            // textLowValue
            // 
            this.textLowValue.Location = new System.Drawing.Point(12, 31);
            this.textLowValue.Name = "textLowValue";
            this.textLowValue.Properties.Mask.EditMask = "n";
            this.textLowValue.Size = new System.Drawing.Size(150, 20);
            this.textLowValue.TabIndex = 25;
            this.textLowValue.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(12, 12);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(86, 13);
            this.labelControl11.TabIndex = 24;
            this.labelControl11.Text = "Enter meter value";
            // 
            // xtraTabPageLowValueCheck
            // 
            this.xtraTabPageLowValueCheck.Controls.Add(this.labelLoValueError);
            this.xtraTabPageLowValueCheck.Controls.Add(this.groupBox2);
            this.xtraTabPageLowValueCheck.Name = "xtraTabPageLowValueCheck";
            this.xtraTabPageLowValueCheck.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageLowValueCheck.Text = "xtraTabPageLowValueCheck";
            // 
            // labelLoValueError
            // 
            this.labelLoValueError.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.labelLoValueError.Appearance.Options.UseBackColor = true;
            this.labelLoValueError.Location = new System.Drawing.Point(12, 98);
            this.labelLoValueError.Name = "labelLoValueError";
            this.labelLoValueError.Size = new System.Drawing.Size(159, 13);
            this.labelLoValueError.TabIndex = 32;
            this.labelLoValueError.Text = "Passed parameter was too large.";
            this.labelLoValueError.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonLowCheckNo);
            this.groupBox2.Controls.Add(this.radioButtonLowCheckYes);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(260, 80);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Low scaled output equals readout device?";
            // 
            // radioButtonLowCheckNo
            // 
            this.radioButtonLowCheckNo.AutoSize = true;
            this.radioButtonLowCheckNo.Location = new System.Drawing.Point(17, 39);
            this.radioButtonLowCheckNo.Name = "radioButtonLowCheckNo";
            this.radioButtonLowCheckNo.Size = new System.Drawing.Size(39, 17);
            this.radioButtonLowCheckNo.TabIndex = 0;
            this.radioButtonLowCheckNo.TabStop = true;
            this.radioButtonLowCheckNo.Text = "No";
            this.radioButtonLowCheckNo.UseVisualStyleBackColor = true;
            // 
            // radioButtonLowCheckYes
            // 
            this.radioButtonLowCheckYes.AutoSize = true;
            this.radioButtonLowCheckYes.Checked = true;
            this.radioButtonLowCheckYes.Location = new System.Drawing.Point(17, 17);
            this.radioButtonLowCheckYes.Name = "radioButtonLowCheckYes";
            this.radioButtonLowCheckYes.Size = new System.Drawing.Size(43, 17);
            this.radioButtonLowCheckYes.TabIndex = 0;
            this.radioButtonLowCheckYes.TabStop = true;
            this.radioButtonLowCheckYes.Text = "Yes";
            this.radioButtonLowCheckYes.UseVisualStyleBackColor = true;
            // 
            // xtraTabPageSettingToHigh
            // 
            this.xtraTabPageSettingToHigh.Controls.Add(this.labelControl6);
            this.xtraTabPageSettingToHigh.Name = "xtraTabPageSettingToHigh";
            this.xtraTabPageSettingToHigh.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageSettingToHigh.Text = "xtraTabPageSettingToHigh";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 12);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(204, 13);
            this.labelControl6.TabIndex = 3;
            this.labelControl6.Text = "Setting fld dev output to High scaled value";
            // 
            // xtraTabPageHighMeterValue
            // 
            this.xtraTabPageHighMeterValue.Controls.Add(this.textHighValue);
            this.xtraTabPageHighMeterValue.Controls.Add(this.labelControl12);
            this.xtraTabPageHighMeterValue.Name = "xtraTabPageHighMeterValue";
            this.xtraTabPageHighMeterValue.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageHighMeterValue.Text = "xtraTabPageHighMeterValue";
            // 
            // textHighValue
            // 
            this.textHighValue.Location = new System.Drawing.Point(12, 31);
            this.textHighValue.Name = "textHighValue";
            this.textHighValue.Properties.Mask.EditMask = "n";
            this.textHighValue.Size = new System.Drawing.Size(150, 20);
            this.textHighValue.TabIndex = 27;
            this.textHighValue.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(12, 12);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(86, 13);
            this.labelControl12.TabIndex = 26;
            this.labelControl12.Text = "Enter meter value";
            // 
            // xtraTabPageHighValueCheck
            // 
            this.xtraTabPageHighValueCheck.Controls.Add(this.labelHiValueError);
            this.xtraTabPageHighValueCheck.Controls.Add(this.groupBox3);
            this.xtraTabPageHighValueCheck.Name = "xtraTabPageHighValueCheck";
            this.xtraTabPageHighValueCheck.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageHighValueCheck.Text = "xtraTabPageHighValueCheck";
            // 
            // labelHiValueError
            // 
            this.labelHiValueError.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.labelHiValueError.Appearance.Options.UseBackColor = true;
            this.labelHiValueError.Location = new System.Drawing.Point(12, 98);
            this.labelHiValueError.Name = "labelHiValueError";
            this.labelHiValueError.Size = new System.Drawing.Size(160, 13);
            this.labelHiValueError.TabIndex = 31;
            this.labelHiValueError.Text = "Passed parameter was soo large.";
            this.labelHiValueError.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButtonHighCheckNo);
            this.groupBox3.Controls.Add(this.radioButtonHighCheckYes);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox3.Size = new System.Drawing.Size(260, 80);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "High scaled output equals readout device?";
            // 
            // radioButtonHighCheckNo
            // 
            this.radioButtonHighCheckNo.AutoSize = true;
            this.radioButtonHighCheckNo.Location = new System.Drawing.Point(17, 42);
            this.radioButtonHighCheckNo.Name = "radioButtonHighCheckNo";
            this.radioButtonHighCheckNo.Size = new System.Drawing.Size(39, 17);
            this.radioButtonHighCheckNo.TabIndex = 0;
            this.radioButtonHighCheckNo.TabStop = true;
            this.radioButtonHighCheckNo.Text = "No";
            this.radioButtonHighCheckNo.UseVisualStyleBackColor = true;
            // 
            // radioButtonHighCheckYes
            // 
            this.radioButtonHighCheckYes.AutoSize = true;
            this.radioButtonHighCheckYes.Checked = true;
            this.radioButtonHighCheckYes.Location = new System.Drawing.Point(17, 20);
            this.radioButtonHighCheckYes.Name = "radioButtonHighCheckYes";
            this.radioButtonHighCheckYes.Size = new System.Drawing.Size(43, 17);
            this.radioButtonHighCheckYes.TabIndex = 0;
            this.radioButtonHighCheckYes.TabStop = true;
            this.radioButtonHighCheckYes.Text = "Yes";
            this.radioButtonHighCheckYes.UseVisualStyleBackColor = true;
            // 
            // xtraTabPageSetBack
            // 
            this.xtraTabPageSetBack.Controls.Add(this.labelControl13);
            this.xtraTabPageSetBack.Name = "xtraTabPageSetBack";
            this.xtraTabPageSetBack.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageSetBack.Text = "xtraTabPageSetBack";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(12, 12);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(168, 13);
            this.labelControl13.TabIndex = 2;
            this.labelControl13.Text = "Returning fld dev to original output";
            // 
            // textValue
            // 
            this.textValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textValue.EditValue = "textctctctctctctc";
            this.textValue.Location = new System.Drawing.Point(90, 90);
            this.textValue.MaximumSize = new System.Drawing.Size(50, 50);
            this.textValue.MinimumSize = new System.Drawing.Size(50, 50);
            this.textValue.Name = "textValue";
            this.textValue.Properties.Appearance.BackColor = System.Drawing.Color.Red;
            this.textValue.Properties.Appearance.Options.UseBackColor = true;
            this.textValue.Properties.AutoHeight = false;
            this.textValue.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.textValue.Size = new System.Drawing.Size(50, 50);
            this.textValue.TabIndex = 19;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(389, 44);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(16, 13);
            this.labelControl7.TabIndex = 18;
            this.labelControl7.Text = "n/a";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(12, 12);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(101, 13);
            this.labelControl8.TabIndex = 17;
            this.labelControl8.Text = "Enter the fixed value";
            // 
            // ScaledAnalogTrim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(444, 298);
            this.Name = "ScaledAnalogTrim";
            this.Text = "Scaled Analog Trim";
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
            this.xtraTabPageSelectRange.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.xtraTabPageLowValue.ResumeLayout(false);
            this.xtraTabPageLowValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLow.Properties)).EndInit();
            this.xtraTabPageHighValue.ResumeLayout(false);
            this.xtraTabPageHighValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHigh.Properties)).EndInit();
            this.xtraTabPageConnectMeter.ResumeLayout(false);
            this.xtraTabPageConnectMeter.PerformLayout();
            this.xtraTabPageSettingToLow.ResumeLayout(false);
            this.xtraTabPageSettingToLow.PerformLayout();
            this.xtraTabPageLowMeterValue.ResumeLayout(false);
            this.xtraTabPageLowMeterValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textLowValue.Properties)).EndInit();
            this.xtraTabPageLowValueCheck.ResumeLayout(false);
            this.xtraTabPageLowValueCheck.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.xtraTabPageSettingToHigh.ResumeLayout(false);
            this.xtraTabPageSettingToHigh.PerformLayout();
            this.xtraTabPageHighMeterValue.ResumeLayout(false);
            this.xtraTabPageHighMeterValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textHighValue.Properties)).EndInit();
            this.xtraTabPageHighValueCheck.ResumeLayout(false);
            this.xtraTabPageHighValueCheck.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.xtraTabPageSetBack.ResumeLayout(false);
            this.xtraTabPageSetBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textValue.Properties)).EndInit();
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
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSelectRange;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageLowValue;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageHighValue;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageConnectMeter;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSettingToLow;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageLowMeterValue;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageLowValueCheck;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSettingToHigh;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageHighMeterValue;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageHighValueCheck;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSetBack;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton0;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private Velledex.EA.WinUIControls.EATextEdit textEditLow;
        private Velledex.EA.WinUIControls.EATextEdit textEditHigh;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private Velledex.EA.WinUIControls.EATextEdit textLowValue;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private Velledex.EA.WinUIControls.EATextEdit textHighValue;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButtonLowCheckNo;
        private System.Windows.Forms.RadioButton radioButtonLowCheckYes;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButtonHighCheckNo;
        private System.Windows.Forms.RadioButton radioButtonHighCheckYes;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelRange;
        private Velledex.EA.WinUIControls.EATextEdit textValue;
        private DevExpress.XtraEditors.LabelControl labelScaleHiValueError;
        private DevExpress.XtraEditors.LabelControl labelLoValueError;
        private DevExpress.XtraEditors.LabelControl labelHiValueError;
    }
}
