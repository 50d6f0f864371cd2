namespace Velledex.EA.Entities
{
    /// <summary>
    /// Navigation states compared with ApplicationState.GetCurrentState(); the values are those of
    /// WinUIForms.EAStateConst.
    /// </summary>
    public static class State
    {
        /// <summary>
        /// Nothing loaded yet (EAStateConst.EAUndefined).
        /// </summary>
        public const int HelloState = 0;

        /// <summary>
        /// A new configuration (EAStateConst.EANew).
        /// </summary>
        public const int HomeState = 1;

        /// <summary>
        /// A configuration being edited, not complete (EAStateConst.EAOfflineInComplete).
        /// </summary>
        public const int NoActuateSelectState = 3;

        /// <summary>
        /// Online, device and configuration in step (EAStateConst.EAOnlineSynchronized).
        /// </summary>
        public const int ClassicUpdateState = 4;

        /// <summary>
        /// Online with a complete flow configuration (EAStateConst.EAOnlineFlowConfigComplete).
        /// </summary>
        public const int SnapOnUpdateOnlineState = 6;

        /// <summary>
        /// Offline with a complete configuration (EAStateConst.EAOfflineComplete).
        /// </summary>
        public const int SnapOnUpdateOfflineState = 2;
    }
}
