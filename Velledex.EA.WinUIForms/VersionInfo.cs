/*
 * Holds the four version strings that SystemState reads from the attributes of the flow
 * repository's Version node. Alongside it are the event argument types for the main window, which
 * carry page names for page changes and a control name with an enabled or visible flag.
 */
namespace Velledex.EA.WinUIForms {
    /// <summary>
    /// Class storing version information
    /// </summary>
    internal class VersionInfo
    {   
        /// <summary>
        /// BigString joins the fields in the order GeneralReference, Fluids, PrimaryElements,
        /// REAssembly, for example "a b c d".
        /// </summary>
        public string GeneralReference;
        public string Fluids;
        public string PrimaryElements;
        public string REAssembly;

        /// <summary>
        /// Returns the version information as a space delimited string
        /// </summary>
        public string BigString => string.Format("{0} {1} {2} {3}",  GeneralReference, Fluids, PrimaryElements, REAssembly);
    }

    #region EventArgs classes for MainFrame

    public class PageChangedEventArgs : System.EventArgs
    {
        public string From;
        public string To;
    }

    public class PageChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public string From;
        public string To;
    }

    public class NavEnabledChangedEventArgs: System.EventArgs
    {
        public bool Enable;
        public string NameOfCtrl;
    }

    
    public class NavVisibleChangedEventArgs: System.EventArgs
    {
        public bool Visible;
        public string NameOfCtrl;
    }

    #endregion
}
