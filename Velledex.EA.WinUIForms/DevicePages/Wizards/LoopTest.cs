/*
 * Runs a wizard that forces the device's analog output to a fixed current and later releases it.
 * GetNextPage routes each Next press from the current page: the Select page's radio buttons choose
 * 4 mA, 20 mA, the device's alarm level or a typed value. Every level is applied through
 * FixDeviceOutput, and a CommunicationException sends the wizard to the DeviceError page.
 * alarmValue carries the last requested level between pages, and exit2 marks that the set-back
 * step has been tried. Closing before the end is redirected so the output can be released first.
 */
using System;
using Velledex.EA.Entities;
using System.ComponentModel;

namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
  public partial class LoopTest : WizardBase
  {
    private readonly MainFrame ownerMainFrame;
    private float? alarmValue;
    /// <summary>
    /// Set once the SetBack page is passed, so the DeviceError page then leads to Note instead of
    /// back to SetBack, which would loop.
    /// </summary>
    private bool exit2;

    public LoopTest()
    {
      this.InitializeComponent();
      this.FinalPages.Add(this.xtraTabPageComplete);
      this.PenultPages.Add(this.xtraTabPageNote);
      this.PenultPages.Add(this.xtraTabPageSetBack);
    }

    public LoopTest(MainFrame mainFrame)
    : this()
    {
      this.ownerMainFrame = mainFrame;
    }

    protected override DevExpress.XtraTab.XtraTabPage GetNextPage()
    {
      if (this.tabControl.SelectedTabPage == this.xtraTabPageSelect)
      {

        if (this.radioButton4mA.Checked)
        {
          this.alarmValue = 4.0f;
          return this.FixDeviceOutput(this.alarmValue) ? xtraTabPageValueFixed : xtraTabPageDeviceError;
        }
        else if (this.radioButton20mA.Checked)
        {
          this.alarmValue = 20.0f;
          return this.FixDeviceOutput(this.alarmValue) ? xtraTabPageValueFixed : xtraTabPageDeviceError;
        }
        else if (this.radioButtonAlarm.Checked)
        {
          if (this.GetAlarmValueFromDevice(ref this.alarmValue))
          {
            return this.FixDeviceOutput(this.alarmValue) ? xtraTabPageValueFixed : xtraTabPageDeviceError;
          }
          else
          {
            return xtraTabPageDeviceError;
          }
        }
        else if (this.radioButtonOther.Checked)
        {
          // Prefills the box with the last requested level; before any level is set the nullable's
          // ToString gives an empty string.
          this.textValue.Text = this.alarmValue.ToString();

          return this.xtraTabPageEnterValue;
        }
        else if (this.radioButtonExit.Checked)
        {
          return this.xtraTabPageSetBack;
        }
      }
      else if (this.tabControl.SelectedTabPage == this.xtraTabPageEnterValue)
      {
        if (this.GetUserValue(ref this.alarmValue))
        {
          // The SetBack page sends 0.0f to return the device to its original output, so a typed 0
          // is sent as -1 instead.
          if (this.alarmValue == 0.0f)
          {
            this.alarmValue = -1.0f;
          }

          return this.FixDeviceOutput(this.alarmValue) ? xtraTabPageValueFixed : xtraTabPageDeviceError;
        }
        else
        {
          return xtraTabPageDeviceError;
        }
      }
      else if (this.tabControl.SelectedTabPage == this.xtraTabPageValueFixed)
      {
        // After a fixed level is shown, Next goes back to Select so another level can be chosen.
        return this.xtraTabPageSelect;
      }
      else if (this.tabControl.SelectedTabPage == this.xtraTabPageSetBack)
      {
        this.exit2 = true;
        return this.FixDeviceOutput(0.0f) ? xtraTabPageNote : xtraTabPageDeviceError;
      }
      else if (this.tabControl.SelectedTabPage == this.xtraTabPageDeviceError)
      {
        if (this.exit2)
        {
          return this.xtraTabPageNote;
        }
        else
        {
          return this.xtraTabPageSetBack;
        }
      }

      return base.GetNextPage();
    }

    protected override void OnClosing(CancelEventArgs e)
    {
      // SetBack and Note close normally. On Warn nothing has been fixed yet, so the wizard jumps
      // to the closing Note. On Complete neither branch runs and the close proceeds. Any other
      // page cancels the close and shows SetBack.
      if ((this.tabControl.SelectedTabPage == this.xtraTabPageSetBack) ||
      (this.tabControl.SelectedTabPage == this.xtraTabPageNote))
      {
        base.OnClosing(e);
      }
      else if (this.tabControl.SelectedTabPage == this.xtraTabPageWarn)
      {
        e.Cancel = true;
        this.tabControl.SelectedTabPage = this.xtraTabPageNote;
      }
      else if (this.tabControl.SelectedTabPage != this.xtraTabPageComplete)
      {
        e.Cancel = true;
        this.tabControl.SelectedTabPage = this.xtraTabPageSetBack;
      }
    }

    private bool FixDeviceOutput(float? value)
    {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      bool retVal = false;

      try
      {
        // Clearing Errors, setting the level and refreshing the main frame happen under
        // DeviceCommLock so other traffic holding that lock cannot interleave.
        lock (Device3051SMV.Instance.DeviceCommLock)
        {
          SystemState.Instance.DeviceSvc.Errors.Clear();

          // The cast needs a value; each caller sets alarmValue before reaching here.
          SystemState.Instance.DeviceSvc.SetFixedCurrentLevel((float)value);

          if (this.ownerMainFrame != null)
          {
            this.ownerMainFrame.OnDevStatusChanged(SystemState.Instance.DeviceSvc.DeviceStatus, null);
          }

          ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
        }

        // Formats with three decimals, e.g. 4 becomes "4.000" in the resource text.
        this.labelFixedValueExtended.Text = string.Format(Properties.Resources.WizardVariableLoopTestFixedValueLabelText, string.Format("{0:F3}", value));
        retVal = true;
      }
      catch (CommunicationException exception)
      {
        this.Error = true;
        this.labelDeviceError.Text = GetErrorString(exception);
      }

      this.Cursor = System.Windows.Forms.Cursors.Default;
      return retVal;
    }

    private bool GetAlarmValueFromDevice(ref float? alarmLevel)
    {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

      bool retVal = false;

      try
      {
        lock (Device3051SMV.Instance.DeviceCommLock)
        {
          SystemState.Instance.DeviceSvc.Errors.Clear();

          SystemState.Instance.DeviceSvc.ResetDeviceInformation();

          // Only High or Low directions yield a level; any other direction returns false,
          // restoring the cursor, and GetNextPage then shows DeviceError.
          switch (SystemState.Instance.DeviceSvc.AnalogAlarmDirection)
          {
            default:
              this.Cursor = System.Windows.Forms.Cursors.Default;
              return false;

            case AlarmDirectionCode.High:
              alarmLevel = SystemState.Instance.DeviceSvc.AlarmSaturationLevels.HighAlarm;
              break;

            case AlarmDirectionCode.Low:
              alarmLevel = SystemState.Instance.DeviceSvc.AlarmSaturationLevels.LowAlarm;
              break;
          }

          ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);

          retVal = true;
        }
      }
      catch (CommunicationException exception)
      {
        this.Error = true;
        this.labelDeviceError.Text = GetErrorString(exception);
      }

      this.Cursor = System.Windows.Forms.Cursors.Default;
      return retVal;
    }

    private bool GetUserValue(ref float? value)
    {
      bool retVal = false;

      try
      {
        // On a FormatException the message goes to the DeviceError label and value keeps its
        // previous level.
        value = float.Parse(this.textValue.Text);
        retVal = true;
      }
      catch (FormatException exception)
      {
        this.labelDeviceError.Text = exception.Message;
      }

      return retVal;
    }
  }
}
