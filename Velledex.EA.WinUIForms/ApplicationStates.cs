namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Application states under the names the pages and blocks compare with. Each is one of the
    /// numbers ApplicationState keeps (EAStateConst): Offline and Complete are an offline complete
    /// configuration, OfflinePending and Incomplete an offline incomplete one, Online the
    /// synchronized device, Monitoring and Calibrating the online flow configuration complete and
    /// the unsent device changes.
    /// The three exception states are no state of ApplicationState: SetState keeps the current state
    /// for them, so the current state never equals one of them.
    /// </summary>
    public static class ApplicationStates
    {
        public const int Offline = EAStateConst.EAOfflineComplete;
        public const int OfflinePending = EAStateConst.EAOfflineInComplete;
        public const int Online = EAStateConst.EAOnlineSynchronized;
        public const int Monitoring = EAStateConst.EAOnlineFlowConfigComplete;
        public const int Calibrating = EAStateConst.EAOnlineUnsentDeviceChanges;
        public const int Complete = EAStateConst.EAOfflineComplete;
        public const int Incomplete = EAStateConst.EAOfflineInComplete;

        public const int AppState_LINE_SIZE_EXCEPTION = -1;
        public const int AppState_ANNUBAR_TYPE_EXCEPTION = -2;
        public const int AppState_PRIMARY_ELEMENT_WORKING_EXCEPTION = -3;
    }
}
