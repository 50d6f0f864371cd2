namespace Velledex.EA.WinUIForms
{
    public static class Pages
    {
        /// <summary>
        /// These are public static fields, not const or readonly, so any code can reassign them at
        /// run time.
        /// </summary>
        public static string FluidSelection = "fluidSelectionPageCtrl";
        public static string FluidComposition = "fluidCompositionPageCtrl";
        public static string AgaGcm1PageCtrl = "agaGcm1PageCtrl";
        public static string AgaGcm2PageCtrl = "agaGcm2PageCtrl";
        public static string IsoPhysPropPageCtrl = "isoPhysPropPageCtrl";
        public static string CustomGasPageCtrl = "customGasPageCtrl";
        public static string CustomLiquidTPageCtrl = "customLiquidTPageCtrl";
        public static string FluidProperties = "fluidPropsPageCtrl";
        
        public static string PrimaryElementSelection = "primaryElementPageCtrl";
        public static string PrimaryElementCalibration = "calibrationPageCtrl" ;
        
        public static string SaveSend = "saveSendPageCtrl";

        public static string UnitsPageCtrl = "unitsPageCtrl";
        /// <summary>
        /// CalibrationPageCtrl holds the same string as PrimaryElementCalibration, so both names
        /// reach the same page and a lookup by value cannot tell them apart.
        /// </summary>
        public static string CalibrationPageCtrl = "calibrationPageCtrl";
        public static string SaturatedSteamProperties = "satSteamTrackPageCtrl";

        /// <summary>
        /// The states the start sets after reading a device: its configuration differs from the
        /// application's or has bad parameters (compare), or it is in use as read.
        /// </summary>
        public static int CompareScreen = ApplicationState.AppStateNewOnline2;
        public static int ConfInProgress = ApplicationState.AppStateDeviceOnlineAfterSend;




    }
}
