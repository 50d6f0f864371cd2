/*
 * Tracks where the flow configuration stands as one integer state code and keeps the main frame's
 * toolbar and save/send page in step with it. EAStateConst holds the codes; the other classes and
 * the constants on ApplicationState are alternate names for the same values. ApplicationState
 * listens to the shared fluid, primary-element and device singletons. Relevant edits clear a
 * Complete flag and move to an incomplete state, and device edits move the online states to unsent
 * changes and back. Every real change goes through SetState, which records the previous code,
 * refreshes the UI through the virtual SetTo methods, then raises AppStateChanged.
 */
using DevExpress.XtraBars;
using Velledex.EA.Entities;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Codes 1 to 3 are the offline states and 4 to 7 the online ones; 0 means no state has been
    /// set yet.
    /// </summary>
    public class EAStateConst
    {
        public const int EAUndefined = 0;
        public const int EANew = 1;
        public const int EAOfflineComplete = 2;
        public const int EAOfflineInComplete = 3;
        public const int EAOnlineSynchronized = 4;
        public const int EAOnlineFlowConfigInComplete = 5;
        public const int EAOnlineFlowConfigComplete = 6;
        public const int EAOnlineUnsentDeviceChanges = 7;
    }

    /// <summary>
    /// The state CheckForPermission is asked about: a new configuration, an opened or imported
    /// file, a connected device.
    /// </summary>
    public static class AppPermission
    {
        /// <summary>
        /// These three values are exactly the newState codes for which CheckForPermission may
        /// prompt; any other code returns OK without a prompt.
        /// </summary>
        public const int ConPerm1 = EAStateConst.EANew;
        public const int ConPerm2 = EAStateConst.EAOfflineComplete;
        public const int ConPerm4 = EAStateConst.EAOnlineSynchronized;
    }

    /// <summary>
    /// The states a failed send leaves: the device went offline, the flow part or the device part
    /// did not reach the device.
    /// </summary>
    public static class AppStateType
    {
        public const int Offline = EAStateConst.EAOfflineComplete;
        public const int SendFlowError = EAStateConst.EAOnlineFlowConfigComplete;
        public const int SendDeviceError = EAStateConst.EAOnlineUnsentDeviceChanges;
    }

    /// <summary>
    /// The states the snap-on load form writes: a configuration read from the device, or a blank
    /// one after an error.
    /// </summary>
    public static class AppStateWrittenTo
    {
        public const int New = EAStateConst.EANew;
        public const int OfflineWithContents = EAStateConst.EAOfflineComplete;
    }

    /// <summary>
    /// The online states as the snap-on state machine names them.
    /// </summary>
    public enum States
    {
        OnlineSynchronized = EAStateConst.EAOnlineSynchronized,
        OnlineFlowConfigComplete = EAStateConst.EAOnlineFlowConfigComplete,
        OnlineUnsentDeviceChanges = EAStateConst.EAOnlineUnsentDeviceChanges
    }

    /// <summary>
    /// Carries currentState as it stands when the event is raised, that is, after the change.
    /// </summary>
    public class AppStateChangedEventArgs : EventArgs
    {
        private readonly int _state;

        public AppStateChangedEventArgs(int state)
        {
            this._state = state;
        }

        public int State
        {
            get { return _state; }
        }
    }

    /// <summary>
    /// Holds the current and previous state codes for its main frame. The UI methods and
    /// ResetFlowConfiguration are virtual, so a derived state class can change how a state is shown
    /// or reset.
    /// </summary>
    public class ApplicationState
    {
        /// <summary>
        /// The names the main frame and the pages use for the EAStateConst states. The incomplete
        /// states (New, offline and online incomplete) are the ones whose loss AppStateWarning2
        /// warns of; the complete ones get AppStateWarning1.
        /// </summary>
        public const int AppStateNewState = EAStateConst.EANew;
        /// <summary>
        /// The aliases overlap by value: AppStateNewState and HasFluidParams are both 1, so a
        /// comparison against either matches the same state.
        /// </summary>
        public const int AppStateCurrentFile = EAStateConst.EAOfflineComplete;
        public const int AppStateCurrentFileSnapOnOffline = EAStateConst.EAOfflineInComplete;
        public const int AppStateCurrentFileSnapOnOnline = EAStateConst.EAOnlineFlowConfigComplete;
        public const int AppStateDeviceOnlineAfterSend = EAStateConst.EAOnlineSynchronized;
        public const int AppStateNewOnline2 = EAStateConst.EAOnlineFlowConfigInComplete;
        public const int AppStateModified = EAStateConst.EAOnlineUnsentDeviceChanges;
        public const int HasFluidParams = EAStateConst.EANew;

        /// <summary>
        /// The device pages' names: only unsent device changes enable their Apply button.
        /// </summary>
        public const int RESET = EAStateConst.EANew;
        /// <summary>
        /// The same codes again under other names; e.g. 4 is SAVE_CANCEL, Online and
        /// AppStateDeviceOnlineAfterSend at once.
        /// </summary>
        public const int RESET_CLEAN = EAStateConst.EAOfflineComplete;
        public const int CALIBRATION = EAStateConst.EAOfflineInComplete;
        public const int SAVE_CANCEL = EAStateConst.EAOnlineSynchronized;
        public const int CALIBRATION_CLEAN = EAStateConst.EAOnlineFlowConfigInComplete;
        public const int SAVE_CANCEL_CLEAN = EAStateConst.EAOnlineFlowConfigComplete;
        public const int SAVE_CANCEL_MODIFIED = EAStateConst.EAOnlineUnsentDeviceChanges;
        public const int BeingLoaded = EAStateConst.EANew;
        public const int Loaded = EAStateConst.EAOfflineComplete;
        public const int BeingOffline = EAStateConst.EAOfflineInComplete;
        public const int Online = EAStateConst.EAOnlineSynchronized;
        public const int Monitoring = EAStateConst.EAOnlineUnsentDeviceChanges;

        /// <summary>
        /// Raised from SetState only when the code actually changes, after the main frame has been
        /// refreshed.
        /// </summary>
        public event EventHandler<AppStateChangedEventArgs> AppStateChanged;

        private void OnAppStateChanged()
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a null invocation.
            EventHandler<AppStateChangedEventArgs> handler = AppStateChanged;

            if (handler != null)
            {
                handler(this, new AppStateChangedEventArgs(currentState));
            }
        }

        /// <summary>
        /// Main frame whose bar items, nav bar and save/send page the SetTo methods change; the
        /// edit handlers also read the fluid and primary element through owner.State.
        /// </summary>
        protected readonly MainFrame owner;

        /// <summary>
        /// Starts as Undefined (0), for which UpdateMainframeToState applies only its common
        /// settings until a caller uses SetState.
        /// </summary>
        protected int currentState = (int)EAStateConst.EAUndefined;
        /// <summary>
        /// Stays -1 until the first actual change; no EAStateConst code is negative.
        /// </summary>
        protected int previousState = -1;

        /// <summary>
        /// Hooks the shared singletons so that edits made anywhere, not only through this class,
        /// drive the state.
        /// </summary>
        public ApplicationState(MainFrame owner)
        {
            this.owner = owner;

            currentState = (int)EAStateConst.EAUndefined;

            SystemState.Instance.Fluid.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnFluidChanged);
            SystemState.Instance.PrimaryElement.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPeChanged);

            SystemState.Instance.Fluid.TemperatureRange.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnOperatingRangeChanged);
            SystemState.Instance.Fluid.PressureRange.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnOperatingRangeChanged);

            SystemState.Instance.Fluid.AgaGcmData.PropertyChanged += OnAgaGcmDataChanged;
            SystemState.Instance.Fluid.IsentropicExponent.PropertyChanged += OnCustomGasChanged;

            Device3051SMV.Instance.DevicePropertyChanged += OnDevicePropertyChanged;
        }
        /// <summary>
        /// Marks the fluid incomplete when a property listed below is edited. If the state is
        /// already incomplete it returns at once and leaves the Complete flag as it is.
        /// </summary>
        private void OnFluidChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if ((currentState == (int)EAStateConst.EAOfflineInComplete) ||
                (currentState == (int)EAStateConst.EAOnlineFlowConfigInComplete))
                return;
            // Range values arrive under nested names such as "PressureRange.NullableUserMinimum".
            // Molecular-weight edits count only for fluid ID 16, the ID OnCustomGasChanged also
            // checks. For fluid ID 145, molecular weight, viscosity, compressibility and ideal-gas
            // density edits count too.
            if ((e.PropertyName == "ID") ||
                (e.PropertyName == "Category") ||
                (e.PropertyName == "Phase") ||
                (e.PropertyName == "PressureRange.NullableUserNominal") ||
                (e.PropertyName == "PressureRange.NullableUserMinimum") ||
                (e.PropertyName == "PressureRange.NullableUserMaximum") ||
                (e.PropertyName == "TemperatureRange.NullableUserNominal") ||
                (e.PropertyName == "TemperatureRange.NullableUserMinimum") ||
                (e.PropertyName == "TemperatureRange.NullableUserMaximum") ||
                (e.PropertyName == "UserReferencePressure") ||
                (e.PropertyName == "UserReferenceTemperature") ||
                (e.PropertyName == "UserAtmosphericPressure") ||
                (e.PropertyName == "CustomGasData") ||
                (e.PropertyName == "CompositionData") ||
                (e.PropertyName == "AgaGcmData") ||
                (e.PropertyName == "CustomLiquidTData") ||
                ((e.PropertyName == "NullableMolecularWeight") && (SystemState.Instance.Fluid.ID == 16)) ||
                ((SystemState.Instance.Fluid.ID == 145) && ((e.PropertyName == "NullableMolecularWeight") || ((e.PropertyName == "MolecularWeight") ||
                  (e.PropertyName == "NullableViscosity") || (e.PropertyName == "NullableCompressibility") || (e.PropertyName == "IdealGasDensity")))))
            {
                // TryToSetComplete needs both the fluid and the primary-element Complete flags
                // before it leaves an incomplete state, so the flag is cleared along with the
                // state move.
                owner.State.Fluid.Complete = false;
                SetToIncomplete();
            }
        }

        /// <summary>
        /// Reacts to composition edits only while the fluid ID is an AGA/GCM one and
        /// AvoidPropertyChanged is false. Unlike OnFluidChanged it has no early return for
        /// incomplete states; in those states SetToIncomplete leaves the state unchanged anyway.
        /// </summary>
        private void OnAgaGcmDataChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (FluidIDConst.IsAgaGcm(SystemState.Instance.Fluid.ID) && SystemState.Instance.Fluid.AvoidPropertyChanged == false)
            {
                if (e.PropertyName.Equals("NullableUserHeatingValue") || e.PropertyName.Equals("NullableMolePercentCo2") || e.PropertyName.Equals("MolePercentCo") || e.PropertyName.Equals("MolePercentH2") ||
                    e.PropertyName.Equals("NullableMolePercentN2") || e.PropertyName.Equals("NullableRelativeDensity"))
                {
                    SystemState.Instance.Fluid.Complete = false;
                    SetToIncomplete();
                }
            }
        }

        /// <summary>
        /// Treats any change of the isentropic exponent's Value as an edit, but only for fluid ID
        /// 16 and while AvoidPropertyChanged is false.
        /// </summary>
        private void OnCustomGasChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (SystemState.Instance.Fluid.ID == 16 && SystemState.Instance.Fluid.AvoidPropertyChanged == false)
            {
                if (e.PropertyName.Equals("Value"))
                {
                    SystemState.Instance.Fluid.Complete = false;
                    SetToIncomplete();
                }
            }
        }

        /// <summary>
        /// Same pattern as OnFluidChanged, for the primary element: it does nothing while already
        /// incomplete; otherwise the listed geometry, material, temperature and coefficient
        /// properties clear the element's Complete flag and move the state.
        /// </summary>
        private void OnPeChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if ((currentState == (int)EAStateConst.EAOfflineInComplete) || (currentState == (int)EAStateConst.EAOnlineFlowConfigInComplete))
                return;
            if ((e.PropertyName == "ID") ||
                (e.PropertyName == "Name") ||
                (e.PropertyName == "OrificeMaterialName") ||
                (e.PropertyName == "TubeMaterialName") ||
                (e.PropertyName == "UserOrificeTemperature") ||
                (e.PropertyName == "UserTubeTemperature") ||
                (e.PropertyName == "SystemOrificeDiameter") ||
                (e.PropertyName == "NullableConstantK") ||
                (e.PropertyName == "NullableUserTubeDiameter") ||
         (e.PropertyName == "ConstantK") ||
                (e.PropertyName == "NullableFlowCoefficient") ||
                (e.PropertyName == "NullableConstantK") ||
                (e.PropertyName == "UserOrificeDiameter") ||
                (e.PropertyName == "SystemTubeDiameter") ||
                (e.PropertyName == "NullableCalibrationFactor") ||
                (e.PropertyName == "JouleThomsonSpecified") ||
                (e.PropertyName == "OrificeLineSize") ||
                (e.PropertyName == "NullableDrainHoleDiameter"))
            {
                owner.State.PrimaryElement.Complete = false;
                SetToIncomplete();
            }
        }

        /// <summary>
        /// Keeps the online states in step with device edits. A changed property moves only
        /// Synchronized or FlowConfigComplete to UnsentDeviceChanges. A property reported unchanged
        /// can only move UnsentDeviceChanges back. The offline, undefined and incomplete states are
        /// not changed here.
        /// </summary>
        private void OnDevicePropertyChanged(object sender, DeviceChangedEventArgs e)
        {
            if (e.IDeviceProperty.Changed)
            {
                if (currentState == (int)EAStateConst.EAOnlineSynchronized || currentState == (int)EAStateConst.EAOnlineFlowConfigComplete)
                {
                    // don't set to unsent change if changed device properties are not manually settable by the user including not settable via PD tunning procedures
                    // and also lcd status changes.
                    if (e.IDeviceProperty.Dynamic == false && ((e.IDeviceProperty.GetType() != typeof(DeviceProperty<bool>)) ||
                        (e.IDeviceProperty.Name.Contains("Lcd") && e.IDeviceProperty != Device3051SMV.Instance.StatusLcdUpdateError)))
                    {
                        // Counts only non-dynamic properties that either are not exactly
                        // DeviceProperty<bool>, or are such bools whose name contains "Lcd" and
                        // that are not StatusLcdUpdateError. The type test is exact, so derived
                        // types count. E.g. a changed non-dynamic bool without "Lcd" in its name
                        // leaves the state as it is.
                        SetState((int)EAStateConst.EAOnlineUnsentDeviceChanges);
                    }
                }
            }
            else
            {
                // The state returns to a clean one only when no device change remains. Pending
                // fluid or primary-element changes then select FlowConfigComplete over
                // Synchronized.
                if (currentState == (int)EAStateConst.EAOnlineUnsentDeviceChanges)
                {
                    if (Device3051SMV.Instance.Changed) // not all the device changes are send to the device, do not set it to the synchronized state
                        return;

                    if (SystemState.Instance.Fluid.Changed || SystemState.Instance.PrimaryElement.Changed) // some settable properties where changed, keep FlowConfiguration complete
                        SetState((int)EAStateConst.EAOnlineFlowConfigComplete);
                    else
                        SetState((int)EAStateConst.EAOnlineSynchronized);
                }
            }
        }

        /// <summary>
        /// Both operating ranges share this handler. A change of the System minimum, nominal or
        /// maximum on either range marks the fluid incomplete, unless the state is already
        /// incomplete.
        /// </summary>
        private void OnOperatingRangeChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if ((currentState == (int)EAStateConst.EAOfflineInComplete) || (currentState == (int)EAStateConst.EAOnlineFlowConfigInComplete))
                return;
            if (e.PropertyName == "SystemMaximum" || e.PropertyName == "SystemMinimum" || e.PropertyName == "SystemNominal")
            {
                owner.State.Fluid.Complete = false;
                SetToIncomplete();
            }
        }

        /// <summary>
        /// Maps each clean state to its incomplete counterpart. New and OfflineComplete go to
        /// OfflineInComplete, and the three clean online states go to OnlineFlowConfigInComplete.
        /// Undefined and the incomplete states are left alone, so repeated calls change nothing.
        /// The window title is refreshed only when the state moves.
        /// </summary>
        public void SetToIncomplete()
        {
            if (currentState == (int)EAStateConst.EANew || currentState == (int)EAStateConst.EAOfflineComplete)
            {
                SetState((int)EAStateConst.EAOfflineInComplete);
                owner.UpdateWindowTitleWithChange();
            }
            // Tested after the offline branch, which can only leave OfflineInComplete behind, so
            // at most one branch acts per call.
            if (currentState == (int)EAStateConst.EAOnlineSynchronized || currentState == (int)EAStateConst.EAOnlineFlowConfigComplete || currentState == (int)EAStateConst.EAOnlineUnsentDeviceChanges)
            {
                SetState((int)EAStateConst.EAOnlineFlowConfigInComplete);
                owner.UpdateWindowTitleWithChange();
            }
        }

        /// <summary>
        /// Promotes an incomplete state once both the fluid and the primary element are Complete.
        /// OfflineInComplete becomes OfflineComplete, and OnlineFlowConfigInComplete becomes
        /// OnlineFlowConfigComplete, not Synchronized. Every other state is left as it is.
        /// </summary>
        public void TryToSetComplete()
        {
            bool isFlowConfigComplete = SystemState.Instance.Fluid.Complete && SystemState.Instance.PrimaryElement.Complete;
            if (isFlowConfigComplete && currentState != (int)EAStateConst.EAOfflineComplete && currentState != (int)EAStateConst.EAOnlineFlowConfigComplete)
            {
                switch (currentState)
                {
                    case (int)EAStateConst.EAOfflineInComplete:
                        SetState((int)EAStateConst.EAOfflineComplete);
                        break;
                    case (int)EAStateConst.EAOnlineFlowConfigInComplete:
                        SetState((int)EAStateConst.EAOnlineFlowConfigComplete);
                        break;
                }
            }
        }

        /// <summary>
        /// The only place currentState changes. Passing the current code does nothing: no refresh
        /// and no event. A code outside 1 to 7 matches no case, so previousState is overwritten
        /// while currentState stays the same, and the refresh and event still run.
        /// </summary>
        public void SetState(int state)
        {
            if (GetCurrentState() != state)
            {
                previousState = GetCurrentState();

                switch (state)
                {
                    case (int)EAStateConst.EANew:
                        currentState = (int)EAStateConst.EANew;
                        break;
                    case (int)EAStateConst.EAOfflineComplete:
                        currentState = (int)EAStateConst.EAOfflineComplete;
                        break;
                    case (int)EAStateConst.EAOfflineInComplete:
                        currentState = (int)EAStateConst.EAOfflineInComplete;
                        break;
                    case (int)EAStateConst.EAOnlineSynchronized:
                        currentState = (int)EAStateConst.EAOnlineSynchronized;
                        break;
                    case (int)EAStateConst.EAOnlineFlowConfigInComplete:
                        currentState = (int)EAStateConst.EAOnlineFlowConfigInComplete;
                        break;
                    case (int)EAStateConst.EAOnlineFlowConfigComplete:
                        currentState = (int)EAStateConst.EAOnlineFlowConfigComplete;
                        break;
                    case (int)EAStateConst.EAOnlineUnsentDeviceChanges:
                        currentState = (int)EAStateConst.EAOnlineUnsentDeviceChanges;
                        break;
                }

                // The UI is updated before the event is raised, so handlers see the new state's
                // buttons and check boxes already set.
                UpdateMainframeToState();
                OnAppStateChanged();
            }
        }

        public int GetCurrentState()
        {
            return currentState;
        }

        /// <summary>
        /// Returns OK without asking unless newState is New, OfflineComplete or OnlineSynchronized
        /// and the current state is not New. From OfflineInComplete it shows AppStateWarning2; from
        /// any other state, including Undefined and the online ones, it shows AppStateWarning1. The
        /// dialog's result is returned for the caller to act on. E.g. current 5 with newState 1
        /// gives the AppStateWarning1 prompt.
        /// </summary>
        public DialogResult CheckForPermission(int newState)
        {
            DialogResult result = DialogResult.OK;

            if ((newState == (int)EAStateConst.EANew) || (newState == (int)EAStateConst.EAOfflineComplete) || (newState == (int)EAStateConst.EAOnlineSynchronized))
            {
                if (currentState != (int)EAStateConst.EANew)
                {
                    if (currentState == (int)EAStateConst.EAOfflineInComplete)
                    {
                        result = CustomMessageBox.MessageBox(null, Properties.Resources.AppStateWarning2);
                    }
                    else
                    {
                        result = CustomMessageBox.MessageBox(null, Properties.Resources.AppStateWarning1);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Backs out of an incomplete state without touching the Complete flags. Offline, fluid ID
        /// 0 returns to New and any other ID to OfflineComplete. Online, the state becomes
        /// UnsentDeviceChanges if the device still holds changes, otherwise Synchronized. Other
        /// states are unchanged.
        /// </summary>
        public virtual void ResetFlowConfiguration()
        {
            switch (currentState)
            {
                case (int)EAStateConst.EAOfflineInComplete:
                    if (owner.State.Fluid.ID == 0)
                    {
                        SetState((int)EAStateConst.EANew);
                    }
                    else
                        SetState((int)EAStateConst.EAOfflineComplete);
                    break;
                case (int)EAStateConst.EAOnlineFlowConfigInComplete:
                    if (Device3051SMV.Instance.Changed) // swithc to unsent changes if changed properties are send to the device
                        SetState((int)EAStateConst.EAOnlineUnsentDeviceChanges);
                    else
                        SetState((int)EAStateConst.EAOnlineSynchronized);
                    break;
            }
        }

        /// <summary>
        /// Stays -1 until the first real change.
        /// </summary>
        public int PreviousState { get { return previousState; } }

        /// <summary>
        /// Applies the settings common to every state, then calls the current state's SetTo method;
        /// Undefined gets only the common part. In the snap-on modes it then hides the file and
        /// connection entries.
        /// </summary>
        public virtual void UpdateMainframeToState()
        {
            owner.barManager.Items["New"].Enabled = true;
            owner.barManager.Items["Open"].Enabled = true;
            owner.barManager.Items["Connect"].Enabled = true;

            owner.saveSendPageCtrl.checkBoxSendFlow.Visible = (Device3051SMV.Instance.IsOnline == false); // options only offline

            switch (currentState)
            {
                case (int)EAStateConst.EANew:
                    SetToNew();
                    break;
                case (int)EAStateConst.EAOfflineComplete:
                    SetToOfflineComplete();
                    break;
                case (int)EAStateConst.EAOfflineInComplete:
                    SetToOfflineInComplete();
                    break;
                case (int)EAStateConst.EAOnlineFlowConfigComplete:
                    SetToOnlineFlowConfigComplete();
                    break;
                case (int)EAStateConst.EAOnlineFlowConfigInComplete:
                    SetToOnlineFlowConfigInComplete();
                    break;
                case (int)EAStateConst.EAOnlineSynchronized:
                    SetToOnlineSynchronized();
                    break;
                case (int)EAStateConst.EAOnlineUnsentDeviceChanges:
                    SetToOnlineUnsentDeviceChanges();
                    break;
                case (int)EAStateConst.EAUndefined:
                    break;
            }

            if (SystemState.AppMode == ApplicationMode.SnapOnOnline || SystemState.AppMode == ApplicationMode.SnapOnOffline)
            {
                // These entries are addressed by position, so reordering the nav bar or the bar
                // manager items would hide or rename different entries.
                this.owner.navBar.Items[1].Visible = false; //new
                this.owner.navBar.Items[2].Visible = false; //open
                this.owner.navBar.Items[3].Visible = false; //save
                this.owner.navBar.Items[4].Visible = false; //save as
                this.owner.navBar.Groups[1].Visible = false; //connect
                this.owner.navBar.Groups[2].Visible = false; //disconnect
                //remove new open save tool buttons
                owner.mainMenuBar.Manager.Items[0].Manager.Items[8].Visibility = BarItemVisibility.Never;
                owner.mainMenuBar.Manager.Items[0].Manager.Items[9].Visibility = BarItemVisibility.Never;
                owner.mainMenuBar.Manager.Items[0].Manager.Items[10].Caption = "Send";
            }
        }

        /// <summary>
        /// Nothing can be saved, sent, reported or generated yet. This is the only SetTo method
        /// that unchecks checkBoxSendDev.
        /// </summary>
        public virtual void SetToNew()
        {
            owner.barManager.Items["Save"].Enabled = false;
            owner.barManager.Items["SaveAs"].Enabled = false;
            owner.barManager.Items["SendTo"].Enabled = false;
            owner.barManager.Items["SendTo"].Visibility = BarItemVisibility.Always;
            owner.barManager.Items["Send"].Visibility = BarItemVisibility.Never;
            owner.barManager.Items["Report"].Enabled = false;
            owner.barManager.Items["TestCalc"].Enabled = false;

            owner.saveSendPageCtrl.flowSendBtn.Enabled = false;
            owner.saveSendPageCtrl.flowSendBtn.Text = "Send To";
            owner.saveSendPageCtrl.flowSaveBtn.Enabled = false;
            owner.saveSendPageCtrl.checkBoxSendFlow.Checked = false;

            owner.saveSendPageCtrl.csvGenBtn.Enabled = false;
            owner.saveSendPageCtrl.checkBoxSendDev.Checked = false;
        }

        /// <summary>
        /// The offline states show SendTo and hide Send. Here everything is enabled except
        /// TestCalc, which only OnlineSynchronized enables.
        /// </summary>
        public virtual void SetToOfflineComplete()
        {
            owner.barManager.Items["Save"].Enabled = true;
            owner.barManager.Items["SaveAs"].Enabled = true;
            owner.barManager.Items["SendTo"].Enabled = true;
            owner.barManager.Items["SendTo"].Visibility = BarItemVisibility.Always;
            owner.barManager.Items["Send"].Visibility = BarItemVisibility.Never;
            owner.barManager.Items["Report"].Enabled = true;
            owner.barManager.Items["TestCalc"].Enabled = false;

            owner.saveSendPageCtrl.flowSendBtn.Enabled = true;
            owner.saveSendPageCtrl.flowSendBtn.Text = "Send To";
            owner.saveSendPageCtrl.flowSaveBtn.Enabled = true;
            owner.saveSendPageCtrl.checkBoxSendFlow.Checked = true;

            owner.saveSendPageCtrl.csvGenBtn.Enabled = true;
        }

        /// <summary>
        /// Same settings as SetToNew, except that checkBoxSendDev keeps its value.
        /// </summary>
        public virtual void SetToOfflineInComplete()
        {
            owner.barManager.Items["Save"].Enabled = false;
            owner.barManager.Items["SaveAs"].Enabled = false;
            owner.barManager.Items["SendTo"].Enabled = false;
            owner.barManager.Items["SendTo"].Visibility = BarItemVisibility.Always;
            owner.barManager.Items["Send"].Visibility = BarItemVisibility.Never;
            owner.barManager.Items["Report"].Enabled = false;
            owner.barManager.Items["TestCalc"].Enabled = false;

            owner.saveSendPageCtrl.flowSendBtn.Enabled = false;
            owner.saveSendPageCtrl.flowSendBtn.Text = "Send To";
            owner.saveSendPageCtrl.flowSaveBtn.Enabled = false;
            owner.saveSendPageCtrl.checkBoxSendFlow.Checked = false;

            owner.saveSendPageCtrl.csvGenBtn.Enabled = false;
        }

        /// <summary>
        /// The only state that enables TestCalc; Report is enabled only here and in
        /// OfflineComplete. checkBoxSendDev is checked unless manufacturing mode is on, in which
        /// case it keeps its value.
        /// </summary>
        public virtual void SetToOnlineSynchronized()
        {
            owner.barManager.Items["Save"].Enabled = true;
            owner.barManager.Items["SaveAs"].Enabled = true;
            owner.barManager.Items["SendTo"].Visibility = BarItemVisibility.Never;
            owner.barManager.Items["Send"].Visibility = BarItemVisibility.Always;
            owner.barManager.Items["Send"].Enabled = true;
            owner.barManager.Items["Report"].Enabled = true;
            owner.barManager.Items["TestCalc"].Enabled = true;

            owner.saveSendPageCtrl.flowSendBtn.Enabled = true;
            owner.saveSendPageCtrl.flowSendBtn.Text = "Send";
            owner.saveSendPageCtrl.flowSaveBtn.Enabled = true;
            owner.saveSendPageCtrl.checkBoxSendFlow.Checked = true;
            if (!SystemState.ManufacturingMode)
                owner.saveSendPageCtrl.checkBoxSendDev.Checked = true;

            owner.saveSendPageCtrl.csvGenBtn.Enabled = true;
        }

        /// <summary>
        /// Like SetToOnlineSynchronized, but with Report and TestCalc disabled.
        /// </summary>
        public virtual void SetToOnlineUnsentDeviceChanges()
        {
            owner.barManager.Items["Save"].Enabled = true;
            owner.barManager.Items["SaveAs"].Enabled = true;
            owner.barManager.Items["SendTo"].Visibility = BarItemVisibility.Never;
            owner.barManager.Items["Send"].Visibility = BarItemVisibility.Always;
            owner.barManager.Items["Send"].Enabled = true;
            owner.barManager.Items["Report"].Enabled = false;
            owner.barManager.Items["TestCalc"].Enabled = false;

            owner.saveSendPageCtrl.flowSendBtn.Enabled = true;
            owner.saveSendPageCtrl.flowSendBtn.Text = "Send";
            owner.saveSendPageCtrl.flowSaveBtn.Enabled = true;
            owner.saveSendPageCtrl.checkBoxSendFlow.Checked = true;
            if (!SystemState.ManufacturingMode)
                owner.saveSendPageCtrl.checkBoxSendDev.Checked = true;

            owner.saveSendPageCtrl.csvGenBtn.Enabled = true;
        }

        /// <summary>
        /// Applies the same settings as SetToOnlineUnsentDeviceChanges.
        /// </summary>
        public virtual void SetToOnlineFlowConfigComplete()
        {
            owner.barManager.Items["Save"].Enabled = true;
            owner.barManager.Items["SaveAs"].Enabled = true;
            owner.barManager.Items["SendTo"].Visibility = BarItemVisibility.Never;
            owner.barManager.Items["Send"].Visibility = BarItemVisibility.Always;
            owner.barManager.Items["Send"].Enabled = true;
            owner.barManager.Items["Report"].Enabled = false;
            owner.barManager.Items["TestCalc"].Enabled = false;

            owner.saveSendPageCtrl.flowSendBtn.Enabled = true;
            owner.saveSendPageCtrl.flowSendBtn.Text = "Send";
            owner.saveSendPageCtrl.flowSaveBtn.Enabled = true;
            owner.saveSendPageCtrl.checkBoxSendFlow.Checked = true;
            if (!SystemState.ManufacturingMode)
                owner.saveSendPageCtrl.checkBoxSendDev.Checked = true;

            owner.saveSendPageCtrl.csvGenBtn.Enabled = true;
        }

        /// <summary>
        /// Disables saving, sending, reports, test calculation and CSV generation. Unlike the other
        /// SetTo methods it leaves both send check boxes as they are.
        /// </summary>
        public virtual void SetToOnlineFlowConfigInComplete()
        {
            owner.barManager.Items["Save"].Enabled = false;
            owner.barManager.Items["SaveAs"].Enabled = false;
            owner.barManager.Items["SendTo"].Visibility = BarItemVisibility.Never;
            owner.barManager.Items["Send"].Visibility = BarItemVisibility.Always;
            owner.barManager.Items["Send"].Enabled = false;

            owner.barManager.Items["Report"].Enabled = false;
            owner.barManager.Items["TestCalc"].Enabled = false;

            owner.saveSendPageCtrl.flowSendBtn.Enabled = false;
            owner.saveSendPageCtrl.flowSendBtn.Text = "Send";
            owner.saveSendPageCtrl.flowSaveBtn.Enabled = false;

            owner.saveSendPageCtrl.csvGenBtn.Enabled = false;
        }
    }
}
