using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// The small window a page shows while it applies its changes: one step for each property
    /// written and one for each read back. It is shown without blocking, so the page moves it on
    /// with Increment and closes it with Dispose.
    /// </summary>
    public class ProgressForm : Form
    {
        #region Fields

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;

        #endregion

        #region Constructors

        /// <summary>
        /// The bar runs from 0 to steps; fewer than one step is taken as one.
        /// </summary>
        public ProgressForm(int steps)
        {
            this.InitializeComponent();
            this.progressBar.Properties.Maximum = Math.Max(1, steps);
        }

        #endregion

        #region Methods

        /// <summary>
        /// One step on, never past the end. The bar is repainted at once because the page keeps
        /// the UI thread busy while it talks to the device.
        /// </summary>
        public void Increment()
        {
            this.progressBar.Position = Math.Min(this.progressBar.Properties.Maximum, this.progressBar.Position + 1);
            this.progressBar.Update();
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(125, 13);
            this.labelControl1.Text = "Sending data to device ...";
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(12, 31);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(258, 18);
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(282, 62);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Apply";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
