namespace Velledex.EA.WinUIForms
{
	partial class CompleteBlock
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.referenceGroupCtrl = new System.Windows.Forms.GroupBox();
			this.tempUnitLbl = new DevExpress.XtraEditors.LabelControl();
			this.pressUnitLbl = new DevExpress.XtraEditors.LabelControl();
			this.refTempLbl = new DevExpress.XtraEditors.LabelControl();
			this.refPressLbl = new DevExpress.XtraEditors.LabelControl();
			this.refTempEdit = new Velledex.EA.WinUIControls.EATextEdit();
			this.refPressureEdit = new Velledex.EA.WinUIControls.EATextEdit();
			this.referenceGroupCtrl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.refTempEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.refPressureEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// referenceGroupCtrl
			// 
			this.referenceGroupCtrl.AccessibleName = "rc_rcmp";
			this.referenceGroupCtrl.Controls.Add(this.tempUnitLbl);
			this.referenceGroupCtrl.Controls.Add(this.pressUnitLbl);
			this.referenceGroupCtrl.Controls.Add(this.refTempLbl);
			this.referenceGroupCtrl.Controls.Add(this.refPressLbl);
			this.referenceGroupCtrl.Controls.Add(this.refTempEdit);
			this.referenceGroupCtrl.Controls.Add(this.refPressureEdit);
			this.referenceGroupCtrl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.referenceGroupCtrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
			this.referenceGroupCtrl.Location = new System.Drawing.Point(0, 0);
			this.referenceGroupCtrl.Name = "referenceGroupCtrl";
			this.referenceGroupCtrl.Size = new System.Drawing.Size(333, 106);
			this.referenceGroupCtrl.TabIndex = 3;
			this.referenceGroupCtrl.TabStop = false;
			this.referenceGroupCtrl.Text = "Reference Conditions";
			// 
			// tempUnitLbl
			// 
			this.tempUnitLbl.AccessibleName = "rcRefTempUnit_cmp";
			this.tempUnitLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
			this.tempUnitLbl.Location = new System.Drawing.Point(241, 52);
			this.tempUnitLbl.Name = "tempUnitLbl";
			this.tempUnitLbl.Size = new System.Drawing.Size(11, 13);
			this.tempUnitLbl.TabIndex = 9;
			this.tempUnitLbl.Text = "°F";
			// 
			// pressUnitLbl
			// 
			this.pressUnitLbl.AccessibleName = "rcRefPressUnit_cmp";
			this.pressUnitLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
			this.pressUnitLbl.Location = new System.Drawing.Point(241, 24);
			this.pressUnitLbl.Name = "pressUnitLbl";
			this.pressUnitLbl.Size = new System.Drawing.Size(19, 13);
			this.pressUnitLbl.TabIndex = 1;
			this.pressUnitLbl.Text = "psia";
			// 
			// refTempLbl
			// 
			this.refTempLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
			this.refTempLbl.Location = new System.Drawing.Point(19, 52);
			this.refTempLbl.Name = "refTempLbl";
			this.refTempLbl.Size = new System.Drawing.Size(117, 13);
			this.refTempLbl.TabIndex = 5;
			this.refTempLbl.Text = "Reference temperature:";
			// 
			// refPressLbl
			// 
			this.refPressLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
			this.refPressLbl.Location = new System.Drawing.Point(19, 24);
			this.refPressLbl.Name = "refPressLbl";
			this.refPressLbl.Size = new System.Drawing.Size(99, 13);
			this.refPressLbl.TabIndex = 4;
			this.refPressLbl.Text = "Reference pressure:";
			// 
			// refTempEdit
			// 
			this.refTempEdit.EditValue = "";
			this.refTempEdit.EnterMoveNextControl = true;
			this.refTempEdit.Location = new System.Drawing.Point(154, 48);
			this.refTempEdit.Name = "refTempEdit";
			this.refTempEdit.Properties.AccessibleName = "rcRefTempValue_cmp";
			this.refTempEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
			this.refTempEdit.Properties.Appearance.Options.UseForeColor = true;
			this.refTempEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.refTempEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.refTempEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
			this.refTempEdit.Properties.DisplayFormat.FormatString = "F2";
			this.refTempEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.refTempEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.refTempEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.refTempEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.refTempEdit.Size = new System.Drawing.Size(81, 22);
			this.refTempEdit.TabIndex = 2;
			this.refTempEdit.EditValueChanged += new System.EventHandler(this.refTempEdit_EditValueChanged);
			this.refTempEdit.Validating += new System.ComponentModel.CancelEventHandler(this.refTempEdit_Validating);
			this.refTempEdit.Validated += new System.EventHandler(this.textEditValidated);
			// 
			// refPressureEdit
			// 
			this.refPressureEdit.EditValue = "";
			this.refPressureEdit.EnterMoveNextControl = true;
			this.refPressureEdit.Location = new System.Drawing.Point(154, 20);
			this.refPressureEdit.Name = "refPressureEdit";
			this.refPressureEdit.Properties.AccessibleName = "rcRefPressValue_cmp";
			this.refPressureEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
			this.refPressureEdit.Properties.Appearance.Options.UseForeColor = true;
			this.refPressureEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.refPressureEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.refPressureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
			this.refPressureEdit.Properties.DisplayFormat.FormatString = "F3";
			this.refPressureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.refPressureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.refPressureEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.refPressureEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.refPressureEdit.Properties.MaxLength = 32;
			this.refPressureEdit.Size = new System.Drawing.Size(81, 22);
			this.refPressureEdit.TabIndex = 1;
			this.refPressureEdit.EditValueChanged += new System.EventHandler(this.refPressureEdit_EditValueChanged);
			this.refPressureEdit.Leave += new System.EventHandler(this.refPressureEdit_Leave);
			this.refPressureEdit.Validating += new System.ComponentModel.CancelEventHandler(this.refPressureEdit_Validating);
			this.refPressureEdit.Validated += new System.EventHandler(this.textEditValidated);
			// 
			// CompleteBlock
			// 
			this.AccessibleDescription = "Reference / Atmospheric Conditions Complete Block";
			this.AccessibleName = "rc";
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.Controls.Add(this.referenceGroupCtrl);
			this.DoubleBuffered = true;
			this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "CompleteBlock";
			this.Size = new System.Drawing.Size(333, 106);
			this.referenceGroupCtrl.ResumeLayout(false);
			this.referenceGroupCtrl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.refTempEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.refPressureEdit.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
		public System.Windows.Forms.GroupBox referenceGroupCtrl;
		public DevExpress.XtraEditors.LabelControl tempUnitLbl;
		public DevExpress.XtraEditors.LabelControl pressUnitLbl;
		private DevExpress.XtraEditors.LabelControl refTempLbl;
		private DevExpress.XtraEditors.LabelControl refPressLbl;
		public Velledex.EA.WinUIControls.EATextEdit refTempEdit;
		public Velledex.EA.WinUIControls.EATextEdit refPressureEdit;

	}
}
