/*
 * Runs a tab-based wizard dialog whose tab headers are hidden, so pages change only through Next,
 * the closing logic or derived classes. Derived wizards register pages in FinalPages and
 * PenultPages, and may override GetNextPage and the page hooks. Each page change resets the
 * Finish, Next and Cancel buttons by which list holds the page. The device communication lock is
 * taken on Load and released on FormClosed, so it is held for as long as the wizard is open.
 */
using System;
using System.Windows.Forms;
using Velledex.Common.ConfigLogic;
using Velledex.EA.Entities;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System.Collections.Generic;
using System.ComponentModel;

namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
  public partial class WizardBase : Form
  {
    #region constructor

    public WizardBase()
    {
      InitializeComponent();
    }

    #endregion

    #region properties

    /// <summary>
    /// Only this class and derived classes can set it; nothing here reads it.
    /// </summary>
    public bool Error { get; protected set; }

    #endregion

    #region imperentation collectons
    /// <summary>
    /// Pages that end the wizard: selecting one shows Finish in place of Next, which sits at the
    /// same location, and disables Cancel.
    /// </summary>
    private readonly List<XtraTabPage> finalPages = new List<XtraTabPage>();
    /// <summary>
    /// Pages just before the end: Cancel is disabled there, and closing the form moves forward
    /// instead of closing.
    /// </summary>
    private readonly List<XtraTabPage> penultPages = new List<XtraTabPage>();
    #endregion

    #region event handlers

    private void WizardBase_Load(object sender, EventArgs e)
    {
      // Enter and Exit both run on the UI thread, which Monitor requires because only the owning
      // thread may release the lock.
      System.Threading.Monitor.Enter(Device3051SMV.Instance.DeviceCommLock);
    }

    private void WizardBase_FormClosed(object sender, FormClosedEventArgs e)
    {
      System.Threading.Monitor.Exit(Device3051SMV.Instance.DeviceCommLock);
    }

    private void buttonNext_Click(object sender, EventArgs e)
    {
      // Next is hidden on final pages, but this return also guards against a click arriving there
      // anyway.
      if (this.finalPages.Contains(this.tabControl.SelectedTabPage))
      {
        return;
      }
      this.buttonNext.Enabled = false;
      
      XtraTabPage nextPage = this.GetNextPage();
      
      // Pending input is processed while Next is still disabled, so clicks queued during
      // GetNextPage land on a disabled button and are dropped.
      Application.DoEvents() ;
      this.buttonNext.Enabled = true ;
      
      // A null page keeps the wizard on the current page.
      if (nextPage != null)
      {
        this.tabControl.SelectedTabPage = nextPage;
      }
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void buttonFinish_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
      this.OnHelp();
    }

    private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
    {
      this.OnPageChanged(e);

      // Final pages are checked before penultimate ones, so a page in both lists acts as final.
      if (this.finalPages.Contains(e.Page))
      {
        this.buttonFinish.Visible = this.buttonFinish.Enabled = true;
        this.buttonNext.Visible = this.buttonNext.Enabled = false;
        this.buttonCancel.Enabled = false;
      }
      else if (this.penultPages.Contains(e.Page))
      {
        this.buttonFinish.Visible = this.buttonFinish.Enabled = false;
        this.buttonNext.Visible = this.buttonNext.Enabled = true; 
        this.buttonCancel.Enabled = false;
      }
      else
      {
        this.buttonFinish.Visible = this.buttonFinish.Enabled = false;
        this.buttonNext.Visible = this.buttonNext.Enabled = true;
        this.buttonCancel.Enabled = true;
      }
    }

    private void tabControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
    {
      this.OnPageChanging(e);
    }

    #endregion

    #region properties

    protected List<XtraTabPage> FinalPages
    {
      get { return this.finalPages; }
    }

    protected List<XtraTabPage> PenultPages
    {
      get { return this.penultPages; }
    }

    protected bool IsFinalPage
    {
      get { return this.finalPages.Contains(this.tabControl.SelectedTabPage); }
    }

    protected bool IsPenultPage
    {
      get { return this.penultPages.Contains(this.tabControl.SelectedTabPage); }
    }

    #endregion

    #region protected/virtual methods

    protected virtual void OnPageChanged(DevExpress.XtraTab.TabPageChangedEventArgs e)
    {
    }

    protected virtual void OnPageChanging(DevExpress.XtraTab.TabPageChangingEventArgs e)
    {
    }

    protected virtual XtraTabPage GetNextPage()
    {
      // With 3 pages and index 2, 2 + 1 >= 3 gives null; index 0 gives page 1.
      if (this.tabControl.SelectedTabPageIndex + 1 >= this.tabControl.TabPages.Count)
      {
        return null;
      }
      return this.tabControl.TabPages[this.tabControl.SelectedTabPageIndex + 1];
    }

    /// <summary>
    /// Closing is allowed on a final page or on the first page. On a penultimate page, the form
    /// moves to GetNextPage(). On any other page, it goes to PenultPages[0], or otherwise to
    /// FinalPages[0]. Where the form moves, the close is cancelled.
    /// </summary>
    protected override void OnClosing(CancelEventArgs e)
    {
      // Do nothing if this is the end of wizard!

      if (!this.IsFinalPage)
      {
        XtraTabPage nextPage = null;

        if (this.tabControl.SelectedTabPage != this.tabControl.TabPages[0])
        {
          if (this.IsPenultPage)
          {
            // If this returns null, the check below jumps to the first final page.
            nextPage = this.GetNextPage();

            if (nextPage != null)
            {
              this.tabControl.SelectedTabPage = nextPage;
              e.Cancel = true;
            }
          }
          else
          {
            if (this.penultPages.Count > 0)
            {
              this.tabControl.SelectedTabPage = this.penultPages[0];
              e.Cancel = true;
              return;
            }
          }
        } // if
        else
        {
          return;
        }

        if (nextPage == null)
        {
          if (this.FinalPages.Count > 0)
          {
            this.tabControl.SelectedTabPage = this.finalPages[0];
            e.Cancel = true;
          }
          else
          {
            // With no final page, the close goes ahead after the message.
            MessageBox.Show("The final page is not defined. Wizard will be closed.");
          }
        }
      } // if
    }

    protected virtual void OnHelp()
    {
    }

    protected virtual string GetErrorString(CommunicationException ex)
    {
      string reason;

      // For communication errors only the busy code gets its own text; every other code reports no
      // response.
      if (ex.IsCommunicationError)
      {
        if (ex.ErrorCode == CommunicationError.RespCodeBusy)
        {
          reason = "Error reading Device Status: Field device is busy.";
        }
        else
        {
          reason = "Error reading Device Status: Field device did not respond.";
        }
      }
      else
      {
        reason = ErrorDialog.GetDescriptionString(ex);
      }
      return reason;
    }

    protected void RefreshTotalizerUsl()
    {
      // The totalizer limit is read first, so the copy below uses the fresh value.
      Device3051SMV.Instance.TotalizerUSL.Read();

      // if primary variable is mapped to the totalizer,
      // update mapped primary variable upper sensor limit

      if (Device3051SMV.Instance.VarMapPrimary.Value
          == DeviceVariableCode.PVT)
      {

        Device3051SMV.Instance.VarMapPrimaryUSL.Set(Device3051SMV.Instance.TotalizerUSL.Value);

      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion
  }
}
