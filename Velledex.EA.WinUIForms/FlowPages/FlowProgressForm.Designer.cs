namespace Velledex.EA.WinUIForms.FlowPages
{
    partial class FlowProgressForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.timer1 = new System.Windows.Forms.Timer( this.components );
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            ( (System.ComponentModel.ISupportInitialize) ( this.progressBar.Properties ) ).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point( 12, 12 );
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size( 125, 13 );
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Sending data to device ...";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler( this.TimerTick );
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point( 12, 31 );
            this.progressBar.Name = "progressBar";
            this.progressBar.Properties.LookAndFeel.SkinName = "Caramel";
            this.progressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.progressBar.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.progressBar.Properties.Maximum = 200;
            this.progressBar.Size = new System.Drawing.Size( 258, 18 );
            this.progressBar.TabIndex = 1;
            // 
            // FlowProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 282, 62 );
            this.ControlBox = false;
            this.Controls.Add( this.progressBar );
            this.Controls.Add( this.labelControl1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FlowProgressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Send";
            this.Load += new System.EventHandler( this.FlowProgressForm_Load );
            ( (System.ComponentModel.ISupportInitialize) ( this.progressBar.Properties ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
    }
}
