/*
 * Runs a wizard that reads a device totalizer value, shows it, resets it to zero and reports the
 * outcome. GetNextPage picks each following tab from the one currently selected: the warning page
 * reads the value, the current-value page performs the reset, and the done and error pages both
 * lead on to the note page. ReadTotalizerValue and SetTotalizerToZero talk to the device while
 * holding the shared communication lock. Each turns a CommunicationException into a false result
 * and error-label text, which sends the wizard to the error page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTab;

using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
  /// <summary>
  /// Summary description for ResetTotalizer
  /// </summary>
  public class ResetTotalizer : WizardBase
  {
    #region Designer Created
    private XtraTabPage xtraTabPageWarn;
    private XtraTabPage xtraTabPageNote;
    private XtraTabPage xtraTabPageComplete;
    private LabelControl labelControl1;
    private LabelControl labelControl2;
    private LabelControl labelControl3;
    private XtraTabPage xtraTabPageCurrentValue;
    private XtraTabPage xtraTabPageDone;
    private XtraTabPage xtraTabPageDeviceError;
    private LabelControl labelControl20;
    private LabelControl labelControl21;
    private LabelControl labelControl4;
    private LabelControl labelControl5;
    private LabelControl labelControl10;
    private LabelControl labelControlCurrentValue;
    private LabelControl labelControl9;
    private LabelControl labelControl8;
    private LabelControl labelDeviceError;
    private LabelControl labelControl7;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #endregion

    public ResetTotalizer()
    {
      InitializeComponent();

      // Hands the complete and note pages to WizardBase lists, so the base class knows which pages
      // end the sequence.
      FinalPages.Add( this.xtraTabPageComplete );
      PenultPages.Add( this.xtraTabPageNote );
    }

    protected override DevExpress.XtraTab.XtraTabPage GetNextPage()
    {
      // A failed read here skips the reset entirely and goes to the error page.
      if ( tabControl.SelectedTabPage == xtraTabPageWarn )
      {
        if ( ReadTotalizerValue() )
        {
          return xtraTabPageCurrentValue;
        }
        else
        {
          return xtraTabPageDeviceError;
        }
      }
      else if ( tabControl.SelectedTabPage == xtraTabPageCurrentValue )
      {
        if ( SetTotalizerToZero() )
        {
          return xtraTabPageDone;
        }
        else
        {
          return xtraTabPageDeviceError;
        }
      }
      else if ( tabControl.SelectedTabPage == xtraTabPageDone )
      {
        // Update the displayed value after reset
        ReadTotalizerValue();
        // The re-read's result is ignored, so a read failure at this point still moves on to the
        // note page.
        return xtraTabPageNote;
      }
      else if ( tabControl.SelectedTabPage == xtraTabPageDeviceError )
      {
        return xtraTabPageNote;
      }

      // The note, complete and any other page fall back to the base navigation.
      return base.GetNextPage();
    }

    private bool ReadTotalizerValue()
    {
      bool retVal = true;

      try
      {
        // Locking the shared object keeps this read from interleaving with other code that
        // communicates with the device.
        lock ( Device3051SMV.Instance.DeviceCommLock )
        {
          String totalizerUnit = DeviceGuiHelpers.Instance.TotalizerUnit;

          // Two decimals, then the unit; for example 12.3456 with unit "gal" shows "12.35 gal".
          labelControlCurrentValue.Text = 
            String.Format( "{0:F2} {1}", 
              Device3051SMV.Instance.TotalizerValue.Value, 
              totalizerUnit);
        }
      }
      catch ( CommunicationException exc )
      {
        retVal = false;

        labelDeviceError.Text = GetErrorString( exc );
      }

      return retVal;
    }

    private bool SetTotalizerToZero()
    {
      bool retVal = true;

      try
      {
        lock ( Device3051SMV.Instance.DeviceCommLock )
        {
          // Clearing first ensures the dialog below shows only errors raised by this reset
          // sequence.
          SystemState.Instance.DeviceSvc.Errors.Clear();

          SystemState.Instance.DeviceSvc.ControlTotalizer( TotalFlowControl.Reset );

          SystemState.Instance.DeviceSvc.ResetConfigurationChangedFlag();

          ErrorDialog.ShowMessages ( this, SystemState.Instance.DeviceSvc.Errors );
        }
      }
      catch ( CommunicationException excep )
      {
        // Only the reset path sets the wizard's Error flag; a failed read leaves it unchanged.
        Error  = true;
        retVal = false;

        labelDeviceError.Text = GetErrorString( excep );
      }

      return retVal;
    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if ( disposing && (components != null ) )
      {
        components.Dispose();
      }

      base.Dispose( disposing );
    }

    #region Designer generated code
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
      this.xtraTabPageCurrentValue = new DevExpress.XtraTab.XtraTabPage();
      this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
      this.labelControlCurrentValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
      this.xtraTabPageDone = new DevExpress.XtraTab.XtraTabPage();
      this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
      this.xtraTabPageDeviceError = new DevExpress.XtraTab.XtraTabPage();
      this.labelDeviceError = new DevExpress.XtraEditors.LabelControl();
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
      this.tabControl.SuspendLayout();
      this.xtraTabPageWarn.SuspendLayout();
      this.xtraTabPageNote.SuspendLayout();
      this.xtraTabPageComplete.SuspendLayout();
      this.xtraTabPageCurrentValue.SuspendLayout();
      this.xtraTabPageDone.SuspendLayout();
      this.xtraTabPageDeviceError.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControl
      // 
      this.tabControl.SelectedTabPage = this.xtraTabPageWarn;
      this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWarn,
            this.xtraTabPageCurrentValue,
            this.xtraTabPageDone,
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
      // xtraTabPageCurrentValue
      // 
      this.xtraTabPageCurrentValue.Controls.Add(this.labelControl10);
      this.xtraTabPageCurrentValue.Controls.Add(this.labelControlCurrentValue);
      this.xtraTabPageCurrentValue.Controls.Add(this.labelControl9);
      this.xtraTabPageCurrentValue.Name = "xtraTabPageCurrentValue";
      this.xtraTabPageCurrentValue.Size = new System.Drawing.Size(446, 250);
      this.xtraTabPageCurrentValue.Text = "xtraTabPageCurrentValue";
      // 
      // labelControl10
      // 
      this.labelControl10.Location = new System.Drawing.Point(12, 31);
      this.labelControl10.Name = "labelControl10";
      this.labelControl10.Size = new System.Drawing.Size(139, 13);
      this.labelControl10.TabIndex = 9;
      this.labelControl10.Text = "This value will be set to zero.";
      // 
      // labelControlCurrentValue
      // 
      this.labelControlCurrentValue.Location = new System.Drawing.Point(140, 12);
      this.labelControlCurrentValue.Name = "labelControlCurrentValue";
      this.labelControlCurrentValue.Size = new System.Drawing.Size(16, 13);
      this.labelControlCurrentValue.TabIndex = 9;
      this.labelControlCurrentValue.Text = "n/a";
      // 
      // labelControl9
      // 
      this.labelControl9.Location = new System.Drawing.Point(12, 12);
      this.labelControl9.Name = "labelControl9";
      this.labelControl9.Size = new System.Drawing.Size(122, 13);
      this.labelControl9.TabIndex = 9;
      this.labelControl9.Text = "Current Totalized value is";
      // 
      // xtraTabPageDone
      // 
      this.xtraTabPageDone.Controls.Add(this.labelControl8);
      this.xtraTabPageDone.Name = "xtraTabPageDone";
      this.xtraTabPageDone.Size = new System.Drawing.Size(446, 250);
      this.xtraTabPageDone.Text = "xtraTabPageDone";
      // 
      // labelControl8
      // 
      this.labelControl8.Location = new System.Drawing.Point(12, 12);
      this.labelControl8.Name = "labelControl8";
      this.labelControl8.Size = new System.Drawing.Size(176, 13);
      this.labelControl8.TabIndex = 8;
      this.labelControl8.Text = "Totalizer value has been set to zero.";
      // 
      // xtraTabPageDeviceError
      // 
      this.xtraTabPageDeviceError.Controls.Add(this.labelDeviceError);
      this.xtraTabPageDeviceError.Controls.Add(this.labelControl7);
      this.xtraTabPageDeviceError.Name = "xtraTabPageDeviceError";
      this.xtraTabPageDeviceError.Size = new System.Drawing.Size(446, 250);
      this.xtraTabPageDeviceError.Text = "xtraTabPageDeviceError";
      // 
      // labelDeviceError
      // 
      this.labelDeviceError.Location = new System.Drawing.Point(12, 36);
      this.labelDeviceError.Name = "labelDeviceError";
      this.labelDeviceError.Size = new System.Drawing.Size(0, 13);
      this.labelDeviceError.TabIndex = 8;
      // 
      // labelControl7
      // 
      this.labelControl7.Location = new System.Drawing.Point(12, 12);
      this.labelControl7.Name = "labelControl7";
      this.labelControl7.Size = new System.Drawing.Size(71, 13);
      this.labelControl7.TabIndex = 7;
      this.labelControl7.Text = "Error Occurred";
      // 
      // labelControl20
      // 
      this.labelControl20.Location = new System.Drawing.Point(12, 36);
      this.labelControl20.Name = "labelControl20";
      this.labelControl20.Size = new System.Drawing.Size(0, 13);
      this.labelControl20.TabIndex = 6;
      // 
      // labelControl21
      // 
      this.labelControl21.Location = new System.Drawing.Point(12, 12);
      this.labelControl21.Name = "labelControl21";
      this.labelControl21.Size = new System.Drawing.Size(71, 13);
      this.labelControl21.TabIndex = 5;
      this.labelControl21.Text = "Error Occurred";
      // 
      // labelControl4
      // 
      this.labelControl4.Location = new System.Drawing.Point(12, 36);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(0, 13);
      this.labelControl4.TabIndex = 6;
      // 
      // labelControl5
      // 
      this.labelControl5.Location = new System.Drawing.Point(12, 12);
      this.labelControl5.Name = "labelControl5";
      this.labelControl5.Size = new System.Drawing.Size(71, 13);
      this.labelControl5.TabIndex = 5;
      this.labelControl5.Text = "Error Occurred";
      // 
      // ResetTotalizer
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(444, 298);
      this.Name = "ResetTotalizer";
      this.Text = "Reset Totalizer";
      ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
      this.tabControl.ResumeLayout(false);
      this.xtraTabPageWarn.ResumeLayout(false);
      this.xtraTabPageWarn.PerformLayout();
      this.xtraTabPageNote.ResumeLayout(false);
      this.xtraTabPageNote.PerformLayout();
      this.xtraTabPageComplete.ResumeLayout(false);
      this.xtraTabPageComplete.PerformLayout();
      this.xtraTabPageCurrentValue.ResumeLayout(false);
      this.xtraTabPageCurrentValue.PerformLayout();
      this.xtraTabPageDone.ResumeLayout(false);
      this.xtraTabPageDone.PerformLayout();
      this.xtraTabPageDeviceError.ResumeLayout(false);
      this.xtraTabPageDeviceError.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
