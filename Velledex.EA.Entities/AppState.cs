namespace Velledex.EA.Entities
{
    /// <summary>
    /// Application states compared with ApplicationState.GetCurrentState(); the values are those of
    /// WinUIForms.EAStateConst.
    /// </summary>
    public static class AppState
    {
        /// <summary>
        /// A new, empty configuration (EAStateConst.EANew): the selection pages start over.
        /// </summary>
        public const int Offline = 1;

        /// <summary>
        /// The configuration is complete (EAStateConst.EAOfflineComplete).
        /// </summary>
        public const int AppCompleted = 2;

        /// <summary>
        /// Fluid and primary element chosen, configuration incomplete (EAStateConst.EAOfflineInComplete).
        /// </summary>
        public const int ApplicationSelected = 3;

        /// <summary>
        /// States of the configuration as a whole.
        /// </summary>
        public static class AppMode
        {
            /// <summary>
            /// The configuration is complete (EAStateConst.EAOfflineComplete).
            /// </summary>
            public const int Complete = AppCompleted;
        }
    }
}
