/*
 * Two ApplicationState subclasses set the main window's toolbar and save/send page controls for
 * Snap-On mode: one for online work and one for offline work. Each SetTo override writes a fixed
 * set of Enabled, Visibility and Text values on owner.barManager items and owner.saveSendPageCtrl
 * controls. States that don't belong to a mode have empty overrides, so calling them leaves every
 * control as it was. The online class also overrides ResetFlowConfiguration, which reads the base
 * currentState and calls SetState to step back from a completed flow configuration. Bar items are
 * looked up by string key, so these keys must match the item names registered in barManager.Items.
 */
using Velledex.EA.WinUIForms;

namespace Velledex.EA.WinUIForms
{
	/// <summary>
	/// SNAP-ON ONLINE STATES
	/// </summary>
	public class AppStateSnapOnOnline : ApplicationState
	{
		public AppStateSnapOnOnline(MainFrame owner) : base(owner)
		{ }

		/// <summary>
		/// Offline states are empty here, so the online object changes no controls when asked for
		/// them.
		/// </summary>
		public override void SetToNew()
		{
		}

		public override void SetToOfflineComplete()
		{
		}

		public override void SetToOfflineInComplete()
		{
		}

		/// <summary>
		/// Synchronized is the most permissive online state and the only one that enables TestCalc;
		/// SendTo stays hidden and Send is shown in its place.
		/// </summary>
		public override void SetToOnlineSynchronized()
		{
			owner.barManager.Items["Save"].Enabled = true;
			owner.barManager.Items["SaveAs"].Enabled = true;
			owner.barManager.Items["SendTo"].Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			
			owner.barManager.Items["Send"].Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			owner.barManager.Items["Send"].Enabled = true;
			owner.barManager.Items["Report"].Enabled = true;
			owner.barManager.Items["TestCalc"].Enabled = true;
			
			owner.saveSendPageCtrl.flowSendBtn.Enabled = true;
			owner.saveSendPageCtrl.flowSendBtn.Text = "Send";
			
			owner.saveSendPageCtrl.flowSaveBtn.Enabled = true;
			owner.saveSendPageCtrl.checkBoxSendFlow.Visible = false;
		}

		/// <summary>
		/// Same settings as synchronized, except TestCalc is disabled while device changes are
		/// unsent.
		/// </summary>
		public override void SetToOnlineUnsentDeviceChanges()
		{
			owner.barManager.Items["Save"].Enabled = true;
			owner.barManager.Items["SaveAs"].Enabled = true;
			owner.barManager.Items["SendTo"].Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			
			owner.barManager.Items["Send"].Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			owner.barManager.Items["Send"].Enabled = true;
			owner.barManager.Items["Report"].Enabled = true;
			owner.barManager.Items["TestCalc"].Enabled = false;
			
			owner.saveSendPageCtrl.flowSendBtn.Enabled = true;
			owner.saveSendPageCtrl.flowSendBtn.Text = "Send";
			
			owner.saveSendPageCtrl.flowSaveBtn.Enabled = true;
			owner.saveSendPageCtrl.checkBoxSendFlow.Visible = false;
		}

		/// <summary>
		/// Same settings as unsent device changes, except Report is disabled as well.
		/// </summary>
		public override void SetToOnlineFlowConfigComplete()
		{
			owner.barManager.Items["Save"].Enabled = true;
			owner.barManager.Items["SaveAs"].Enabled = true;
			owner.barManager.Items["SendTo"].Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			
			owner.barManager.Items["Send"].Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			owner.barManager.Items["Send"].Enabled = true;
			owner.barManager.Items["Report"].Enabled = false;
			owner.barManager.Items["TestCalc"].Enabled = false;
			
			owner.saveSendPageCtrl.flowSendBtn.Enabled = true;
			owner.saveSendPageCtrl.flowSendBtn.Text = "Send";
			
			owner.saveSendPageCtrl.flowSaveBtn.Enabled = true;
			owner.saveSendPageCtrl.checkBoxSendFlow.Visible = false;
		}

		/// <summary>
		/// Save, SaveAs, Send, Report, TestCalc and both page buttons are disabled, but Send stays
		/// visible, so it appears greyed out rather than hidden.
		/// </summary>
		public override void SetToOnlineFlowConfigInComplete()
		{
			owner.barManager.Items["Save"].Enabled = false;
			owner.barManager.Items["SaveAs"].Enabled = false;
			owner.barManager.Items["SendTo"].Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

			owner.barManager.Items["Send"].Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			owner.barManager.Items["Send"].Enabled = false;
			owner.barManager.Items["Report"].Enabled = false;
			owner.barManager.Items["TestCalc"].Enabled = false;

			owner.saveSendPageCtrl.flowSendBtn.Enabled = false;
			owner.saveSendPageCtrl.flowSendBtn.Text = "Send";

			owner.saveSendPageCtrl.flowSaveBtn.Enabled = false;
			owner.saveSendPageCtrl.checkBoxSendFlow.Visible = false;
		}

        /// <summary>
        /// Acts only when currentState is OnlineFlowConfigComplete; in any other state the call
        /// changes nothing.
        /// </summary>
        public override void ResetFlowConfiguration()
        {
            switch (currentState)
            {
                case (int)States.OnlineFlowConfigComplete:
                    // For example, in OnlineFlowConfigComplete with FileOpenedForSnapOn true, the
                    // state moves to OnlineUnsentDeviceChanges; with it false, it moves to
                    // OnlineSynchronized.
                    if (SystemState.FileOpenedForSnapOn)
                    {
                        SetState((int)States.OnlineUnsentDeviceChanges);
                    }
                    else
                    {
                        SetState((int)States.OnlineSynchronized);
                    }
                    break;
            }
        }

	}



	/// <summary>
	/// SNAP-ON OFFLINE STATES
	/// </summary>
	public class AppStateSnapOnOffline : ApplicationState
	{
		public AppStateSnapOnOffline(MainFrame owner) : base(owner)
		{ }

		/// <summary>
		/// A new offline document hides Send, SendTo and the flow send button instead of disabling
		/// them, and disables saving, reporting and CSV generation.
		/// </summary>
		public override void SetToNew()
		{
			owner.barManager.Items["Save"].Enabled = false;
			owner.barManager.Items["SaveAs"].Enabled = false;
			owner.barManager.Items["SendTo"].Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			owner.barManager.Items["Send"].Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			owner.barManager.Items["Report"].Enabled = false;
			owner.barManager.Items["TestCalc"].Enabled = false;
			
			owner.saveSendPageCtrl.flowSendBtn.Visible = false;
			owner.saveSendPageCtrl.flowSendBtn.Text = "Send";
			owner.saveSendPageCtrl.flowSaveBtn.Enabled = false;
			owner.saveSendPageCtrl.checkBoxSendFlow.Visible = false;
			// Only the offline class sets csvGenBtn; the online overrides never touch it, so it
			// keeps the last value set here.
			owner.saveSendPageCtrl.csvGenBtn.Enabled = false;
		}

		/// <summary>
		/// Complete offline data enables Save, SaveAs, Report, flow save and CSV generation;
		/// TestCalc stays disabled in every offline state shown.
		/// </summary>
		public override void SetToOfflineComplete()
		{
			owner.barManager.Items["Save"].Enabled = true;
			owner.barManager.Items["SaveAs"].Enabled = true;
			owner.barManager.Items["SendTo"].Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			owner.barManager.Items["Send"].Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			owner.barManager.Items["Report"].Enabled = true;
			owner.barManager.Items["TestCalc"].Enabled = false;
 
			owner.saveSendPageCtrl.flowSendBtn.Visible = false;
			owner.saveSendPageCtrl.flowSendBtn.Text = "Send";
			
			owner.saveSendPageCtrl.flowSaveBtn.Enabled = true;
			owner.saveSendPageCtrl.checkBoxSendFlow.Visible = false;
			owner.saveSendPageCtrl.csvGenBtn.Enabled = true;
		}

		/// <summary>
		/// Sets the same values as SetToNew, so saving, reporting and CSV generation are
		/// unavailable until the data is complete.
		/// </summary>
		public override void SetToOfflineInComplete()
		{
			owner.barManager.Items["Save"].Enabled = false;
			owner.barManager.Items["SaveAs"].Enabled = false;
			owner.barManager.Items["SendTo"].Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			owner.barManager.Items["Send"].Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			owner.barManager.Items["Report"].Enabled = false;
			owner.barManager.Items["TestCalc"].Enabled = false;
			
			owner.saveSendPageCtrl.flowSaveBtn.Enabled = false;
			owner.saveSendPageCtrl.flowSendBtn.Visible = false;
			owner.saveSendPageCtrl.flowSendBtn.Text = "Send";
			owner.saveSendPageCtrl.checkBoxSendFlow.Visible = false;
			owner.saveSendPageCtrl.csvGenBtn.Enabled = false;
		}

		/// <summary>
		/// Online states are empty here, so the offline object changes no controls when asked for
		/// them.
		/// </summary>
		public override void SetToOnlineSynchronized()
		{ }

		public override void SetToOnlineUnsentDeviceChanges()
		{ }

		public override void SetToOnlineFlowConfigComplete()
		{ }

		public override void SetToOnlineFlowConfigInComplete()
		{ }

	}
}
