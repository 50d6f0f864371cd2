namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// Application states under the names the functional test page compares with. Each is one of
    /// the numbers ApplicationState keeps (EAStateConst); a test calculation needs the synchronized
    /// online device, MeasureCompleted, as the Test Calc menu item does.
    /// </summary>
    public static class AppStateEnum
    {
        public const int None = EAStateConst.EAUndefined;
        public const int Connect = EAStateConst.EANew;
        public const int GetCalculation = EAStateConst.EAOfflineComplete;
        public const int DatabaseChanged = EAStateConst.EAOfflineInComplete;
        public const int MeasureCompleted = EAStateConst.EAOnlineSynchronized;
        public const int GetOfflineDatabase = EAStateConst.EAOnlineFlowConfigInComplete;
        public const int SetCalculation = EAStateConst.EAOnlineFlowConfigComplete;
        public const int Measure = EAStateConst.EAOnlineUnsentDeviceChanges;
    }
}
