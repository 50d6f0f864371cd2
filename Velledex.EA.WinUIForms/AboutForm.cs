/*
 * Shows the About dialog, a layout of logos and labels built in InitializeComponent whose version
 * labels are filled in when the form loads. The Load handler appends the flow repository version
 * taken from the owning main frame. Only while the device is online does it also append the
 * device's EA and flow repository versions. OnLoad then appends the running assembly's version to
 * the name label. Escape closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

namespace Velledex.EA.WinUIForms
{
    public class AboutForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelName;
        /// <summary>
        /// Main frame that opened the dialog; read only in AboutForm_Load, for its flow repository
        /// version.
        /// </summary>
        private readonly MainFrame parent;
        private PictureBox pictureBox1;
        private System.ComponentModel.IContainer components;
        private Label labelFlow;
        private PictureBox pictureBox5;
        private PictureBox pictureBox2;
        private Label labelDevice;
        private Label labelDeviceFlow;
        private PictureBox pictureBox6;
        private PictureBox pictureBox7;

        public AboutForm(MainFrame parent)
        {
            InitializeComponent();
            this.parent = parent;
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises Load, so AboutForm_Load fills its labels before the assembly
            // version is appended below.
            base.OnLoad(e);
            string appVer = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.labelName.Text += " " + appVer;
        }

        private void AboutForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The Escape key's character code equals the value of Keys.Escape (27), so this
            // integer comparison matches that key.
            if ((int)e.KeyChar == (int)Keys.Escape)
                this.Close();
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            var sb = new System.Text.StringBuilder(parent.State.FlowRepVersion.BigString);
            sb.Replace(' ', '.');
            sb.Length = 11;
            labelFlow.Text += sb.ToString();

            // The device labels stay visible only while online, and labelDevice only when the
            // device reports a non-empty EA version.
            if (Velledex.EA.Entities.Device3051SMV.Instance.IsOnline)
            {
                labelDevice.Text += SystemState.Instance.DeviceSvc.DeviceEaVersion;
                labelDevice.Visible = !string.IsNullOrEmpty(SystemState.Instance.DeviceSvc.DeviceEaVersion);

                if (string.IsNullOrEmpty(SystemState.Instance.DeviceSvc.FlowRepositoryVersion))
                {
                    labelDeviceFlow.Visible = false;
                }
                else
                {
                    // The same builder is cleared and reused; the device's version gets the dot
                    // substitution but no length cut.
                    sb.Length = 0;
                    sb.Append(SystemState.Instance.DeviceSvc.FlowRepositoryVersion);
                    sb.Replace(' ', '.');
                    labelDeviceFlow.Text += sb.ToString();
                }
            }
            else
            {
                labelDevice.Visible = false;
                labelDeviceFlow.Visible = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Designer layout; it also wires the Load and KeyPress handlers, without which
        /// AboutForm_Load and the Escape handling would never run.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.label2 = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelFlow = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.labelDevice = new System.Windows.Forms.Label();
            this.labelDeviceFlow = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AccessibleName = "label2";
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.label2.Location = new System.Drawing.Point(183, 226);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(320, 79);
            this.label2.TabIndex = 13;
            this.label2.Text = "© Velledex 2006-2025. All rights reserved. The Velledex mark and logo are " +
    "trademarks of Velledex Electric Co. Pelvato is a trademark of one of the Emerso" +
    "n Automation Solutions companies.";
            // 
            // labelName
            // 
            this.labelName.AccessibleName = "labelVersion";
            this.labelName.BackColor = System.Drawing.Color.Transparent;
            this.labelName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.labelName.Location = new System.Drawing.Point(203, 110);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(270, 16);
            this.labelName.TabIndex = 16;
            this.labelName.Text = "Engineering Assistant Version:";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleName = "pictureBox1";
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(545, 87);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // labelFlow
            // 
            this.labelFlow.AccessibleName = "labelFlow";
            this.labelFlow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFlow.Location = new System.Drawing.Point(203, 141);
            this.labelFlow.Name = "labelFlow";
            this.labelFlow.Size = new System.Drawing.Size(273, 23);
            this.labelFlow.TabIndex = 24;
            this.labelFlow.Text = "EA Flow Repository Version: ";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::Velledex.EA.WinUIForms.Properties.Resources.eaAbout;
            this.pictureBox5.Location = new System.Drawing.Point(0, 86);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(121, 286);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 27;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Velledex.EA.WinUIForms.Properties.Resources.smvTr;
            this.pictureBox2.Location = new System.Drawing.Point(153, 110);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(44, 45);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 28;
            this.pictureBox2.TabStop = false;
            // 
            // labelDevice
            // 
            this.labelDevice.AccessibleName = "labelDevice";
            this.labelDevice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelDevice.Location = new System.Drawing.Point(203, 172);
            this.labelDevice.Name = "labelDevice";
            this.labelDevice.Size = new System.Drawing.Size(273, 23);
            this.labelDevice.TabIndex = 29;
            this.labelDevice.Text = "Device EA Version: ";
            // 
            // labelDeviceFlow
            // 
            this.labelDeviceFlow.AccessibleName = "labelDeviceFlow";
            this.labelDeviceFlow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelDeviceFlow.Location = new System.Drawing.Point(203, 203);
            this.labelDeviceFlow.Name = "labelDeviceFlow";
            this.labelDeviceFlow.Size = new System.Drawing.Size(273, 23);
            this.labelDeviceFlow.TabIndex = 30;
            this.labelDeviceFlow.Text = "Device Flow Repository Version: ";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox6.Image = global::Velledex.EA.WinUIForms.Properties.Resources.Velledex_logo;
            this.pictureBox6.Location = new System.Drawing.Point(402, 341);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(130, 71);
            this.pictureBox6.TabIndex = 31;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox7.Image = global::Velledex.EA.WinUIForms.Properties.Resources.Pelvato_logo;
            this.pictureBox7.Location = new System.Drawing.Point(8, 385);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(105, 27);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox7.TabIndex = 32;
            this.pictureBox7.TabStop = false;
            // 
            // AboutForm
            // 
            this.ClientSize = new System.Drawing.Size(544, 427);
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.labelDeviceFlow);
            this.Controls.Add(this.labelDevice);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.labelFlow);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new System.EventHandler(this.AboutForm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AboutForm_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
