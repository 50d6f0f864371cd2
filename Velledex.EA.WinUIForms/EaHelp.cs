using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Thin wrapper over the HTML Help control in hhctrl.ocx. The instance path tracks its own
    /// window in helpHandle. The static path keeps only the latest window in fileHandle, and
    /// CloseHelp routes that handle through an instance.
    /// </summary>
    class EaHelp
    {
        public struct Rect
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        };

        public struct Point
        {
            public int x;
            public int y;
        };

        /// <summary>
        /// tabOrder is marshalled as HH_MAX_TABS + 1 bytes, so this value fixes the native size of
        /// HH_WINTYPE.
        /// </summary>
        private const int HH_MAX_TABS = 19;     // maximum number of Tabs

        // HtmlHelp constants
        protected const int HH_DISPLAY_TOPIC = 0x0000;
        protected const int HH_SET_WIN_TYPE = 0x0004;
        protected const int HH_GET_WIN_TYPE = 0x0005;
        protected const int HH_CLOSE_ALL = 0x0012;

        // Defined values for HH_WINTYPE.fsValidMembers
        public const int HHWIN_PARAM_PROPERTIES     = 0x00000002;
        public const int HHWIN_PARAM_STYLES         = 0x00000004;
        public const int HHWIN_PARAM_EXSTYLES       = 0x00000008;
        public const int HHWIN_PARAM_RECT           = 0x00000010;
        public const int HHWIN_PARAM_NAV_WIDTH      = 0x00000020;
        public const int HHWIN_PARAM_SHOWSTATE      = 0x00000040;
        public const int HHWIN_PARAM_INFOTYPES      = 0x00000080;
        public const int HHWIN_PARAM_TB_FLAGS       = 0x00000100;
        public const int HHWIN_PARAM_EXPANSION      = 0x00000200;
        public const int HHWIN_PARAM_TABPOS         = 0x00000400;
        public const int HHWIN_PARAM_TABORDER       = 0x00000800;
        public const int HHWIN_PARAM_HISTORY_COUNT  = 0x00001000;
        public const int HHWIN_PARAM_CUR_TAB        = 0x00002000;

        // Defined bits for HH_WINTYPE.fsWinProperties
        public const int HHWIN_PROP_TAB_AUTOHIDESHOW  = 0x00000001;     // Automatically hide/show tri-pane window
        public const int HHWIN_PROP_ONTOP             = 0x00000002;     // Top-most window
        public const int HHWIN_PROP_NOTITLEBAR        = 0x00000004;     // no title bar
        public const int HHWIN_PROP_NODEF_STYLES      = 0x00000008;     // no default window styles (only HH_WINTYPE.dwStyles)
        public const int HHWIN_PROP_NODEF_EXSTYLES    = 0x00000010;     // no default extended window styles (only HH_WINTYPE.dwExStyles)
        public const int HHWIN_PROP_TRI_PANE          = 0x00000020;     // use a tri-pane window
        public const int HHWIN_PROP_NOTB_TEXT         = 0x00000040;     // no text on toolbar buttons
        public const int HHWIN_PROP_POST_QUIT         = 0x00000080;     // post WM_QUIT message when window closes
        public const int HHWIN_PROP_AUTO_SYNC         = 0x00000100;     // automatically ync Contents and Index
        public const int HHWIN_PROP_TRACKING          = 0x00000200;     // send tracking notification for topic changes
        public const int HHWIN_PROP_TAB_SEARCH        = 0x00000400;     // include search tab in navigation pane
        public const int HHWIN_PROP_TAB_HISTORY       = 0x00000800;     // include history tab in navigation pane
        public const int HHWIN_PROP_TAB_FAVORITES     = 0x00001000;     // include favorites tab in navigation pane
        public const int HHWIN_PROP_CHANGE_TITLE      = 0x00002000;     // Put current HTML title in title bar
        public const int HHWIN_PROP_NAV_ONLY_WIN      = 0x00004000;     // Only display the navigation window
        public const int HHWIN_PROP_NO_TOOLBAR        = 0x00008000;     // Don't display a toolbar
        public const int HHWIN_PROP_MENU              = 0x00010000;     // Menu
        public const int HHWIN_PROP_TAB_ADVSEARCH     = 0x00020000;     // Advanced FTS UI.
        public const int HHWIN_PROP_USER_POS          = 0x00040000;     // After initial creation, user controls window size/position
        public const int HHWIN_PROP_TAB_CUSTOM1       = 0x00080000;     // Use custom tab #1.  The name will be taken from the HHWIN_NAVTAB_TOP
        public const int HHWIN_PROP_TAB_CUSTOM2       = 0x00100000;     // Use custom tab #2
        public const int HHWIN_PROP_TAB_CUSTOM3       = 0x00200000;     // Use custom tab #3
        public const int HHWIN_PROP_TAB_CUSTOM4       = 0x00400000;     // Use custom tab #4
        public const int HHWIN_PROP_TAB_CUSTOM5       = 0x00800000;     // Use custom tab #5
        public const int HHWIN_PROP_TAB_CUSTOM6       = 0x01000000;     // Use custom tab #6
        public const int HHWIN_PROP_TAB_CUSTOM7       = 0x02000000;     // Use custom tab #7
        public const int HHWIN_PROP_TAB_CUSTOM8       = 0x04000000;     // Use custom tab #8
        public const int HHWIN_PROP_TAB_CUSTOM9       = 0x08000000;     // Use custom tab #9

        // Notifications
        public const int HHWIN_TB_MARGIN = 0x10000000;

        // Defines for the toolbar buttons visible within the help viewer window.  HH_WINTYPE.fsToolBarFlags
        public const int HHWIN_BUTTON_EXPAND     = 0x00000002;     // Expand/contract button
        public const int HHWIN_BUTTON_BACK       = 0x00000004;     // Back button
        public const int HHWIN_BUTTON_FORWARD    = 0x00000008;     // Forward button
        public const int HHWIN_BUTTON_STOP       = 0x00000010;     // Stop button
        public const int HHWIN_BUTTON_REFRESH    = 0x00000020;     // Refresh button
        public const int HHWIN_BUTTON_HOME       = 0x00000040;     // Home button
        public const int HHWIN_BUTTON_SYNC       = 0x00000800;     // Sync button
        public const int HHWIN_BUTTON_OPTIONS    = 0x00001000;     // Options button
        public const int HHWIN_BUTTON_PRINT      = 0x00002000;     // Print button
        public const int HHWIN_BUTTON_JUMP1      = 0x00040000;     // Jump 1
        public const int HHWIN_BUTTON_JUMP2      = 0x00080000;     // Jump 2
        public const int HHWIN_BUTTON_ZOOM       = 0x00100000;     // Zoom/Text size
        public const int HHWIN_BUTTON_TOC_NEXT   = 0x00200000;     // Next in TOC
        public const int HHWIN_BUTTON_TOC_PREV   = 0x00400000;     // Previous in TOC

        /// <summary>
        /// Expand, back, options and print combine to 0x2 | 0x4 | 0x1000 | 0x2000 = 0x3006.
        /// </summary>
        public const int HHWIN_DEF_BUTTONS = HHWIN_BUTTON_EXPAND | HHWIN_BUTTON_BACK | HHWIN_BUTTON_OPTIONS | HHWIN_BUTTON_PRINT;


        // "HH_WINTYPE" structure describes the type of help window. this structure is used with the HH_GET_WIN_TYPE and 
        // HH_SET_WIN_TYPE commands, as well as in the HH_WININFO structure //
        public struct HH_WINTYPE
        {
            /// <summary>
            /// Field order and types must match the native HH_WINTYPE layout exactly. Reordering,
            /// adding or retyping a field shifts every later member the help control reads.
            /// </summary>
            public int       cbStruct;          // IN: size of this structure, including all Nav Pane element IDs
            [MarshalAs(UnmanagedType.Bool)]
            public bool      fUniCodeStrings;   // IN: TRUE if all strings are unicode.
            /// <summary>
            /// The string fields are marshalled as ANSI pointers, while fUniCodeStrings states to
            /// the help control which encoding to expect. The two must agree.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string    pszType;           // IN: Name of a defined window type.
            public uint      fsValidMembers;    // IN: Bit flag of members that are valid;
            // use HHWIN_PARAM_PROPERTIES in Combination with
            // Win property values you are NOT setting to cause
            // them to revert to default values.
            public uint      fsWinProperties;   // IN/OUT: Properties/attributes of the window. (e.g.  Has toolbar, Nav pane
            [MarshalAs(UnmanagedType.LPStr)]
            public string    pszCaption;        // IN/OUT: Window title.
            public uint      dwStyles;          // IN/OUT: Window styles.
            public uint      dwExStyles;        // IN/OUT: Extended Window styles.
            public EaHelp.Rect      rcWindowPos;        // IN: Starting position and size of window. (device coordinates)
            public int       nShowState;        // IN: Show state (e.g. SW_SHOW).
            // Win32 window handles
            public int       hwndHelp;          // OUT: window handle of Help
            public int       hwndCaller;        // OUT: window handle of window which displayed Help
            // These members contain information returned by the help window
            // Handles of Help Child windows
            public int       paInfoTypes;       // IN/OUT: Pointer to the information types.
            public int       hwndToolBar;       // OUT: Handle of toolbar if displayed.
            public int       hwndNavigation;    // OUT: Handle of Navigation window if displayed.
            public int       hwndHTML;          // OUT: Handle of window displaying HTML.
            public int       iNavWidth;         // OUT: Width of Navigation window (pixels).
            public EaHelp.Rect      rcHTML;            // OUT: HTML window coordinates.
            // Toolbar flags and notifications
            [MarshalAs(UnmanagedType.LPStr)]
            public string    pszToc;            // IN:  Table of Contents: containing book title
            [MarshalAs(UnmanagedType.LPStr)]
            public string    pszIndex;          // IN:  Index file
            [MarshalAs(UnmanagedType.LPStr)]
            public string    pszFile;           // IN/OUT:  File to display
            [MarshalAs(UnmanagedType.LPStr)]
            public string    pszHome;           // IN/OUT:  Home button file
            public uint      fsToolBarFlags;    // IN:  Flags controlling display of debugging/advanced features
            [MarshalAs(UnmanagedType.Bool)]
            public bool      fNotExpanded;      // IN: TRUE/FALSE to contract or expand, 
            // OUT: Current state
            public int       curNavType;        // IN/OUT:  UI to display in the navigational area
            public int       tabpos;            // IN/OUT:  HHWIN_NAVTAB_TOP, HHWIN_NAVTAB_LEFT, or HHWIN_NAVTAB_BOTTOM
            public int       idNotify;          // IN:  Notify the app if WM_NOTIFY id == idNotify
            /// <summary>
            /// ByValArray inlines 20 bytes into the structure. The managed array must hold exactly
            /// that many elements when the structure is marshalled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=HH_MAX_TABS+1,ArraySubType=UnmanagedType.U1)]
            public byte[]    tabOrder;          // IN/OUT:  Tab order: Contents, Index, Search,
            // History, Favorites, Reserved 1-5, Custom tabs
            public int       cHistory;          // IN/OUT:  max number of history items.
            [MarshalAs(UnmanagedType.LPStr)]
            public string    pszJump1;          // Text for HHWIN_BUTTON_JUMP1
            [MarshalAs(UnmanagedType.LPStr)]
            public string    pszJump2;          // Text for HHWIN_BUTTON_JUMP2
            [MarshalAs(UnmanagedType.LPStr)]
            public string    pszUrlJump1;       // URL for HHWIN_BUTTON_JUMP1
            [MarshalAs(UnmanagedType.LPStr)]
            public string    pszUrlJump2;       // URL for HHWIN_BUTTON_JUMP2
            public EaHelp.Rect      rcMinSize;         // Minimum size for window (w,h)
            public int       cbInfoTypes;       // size of paInfoTypes;
            public int       pszCustomTabs;     // string containing custom tab names
        };

        #region DLL Functions
        /// <summary>
        /// All overloads bind to the Unicode entry point HtmlHelpW, so the file and string
        /// arguments are passed as UTF-16.
        /// </summary>
        [DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpW", CharSet=CharSet.Unicode)]
        protected static extern int HtmlHelp_IntPtr_Helper(int caller, string file, uint command, ref IntPtr ps);
        [DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpW", CharSet = CharSet.Unicode)]
        protected static extern int HtmlHelp_SetWinType_Helper(int caller, String file, uint command, ref EaHelp.HH_WINTYPE wintype);
        [DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpW", CharSet = CharSet.Unicode)]
        protected static extern int HtmlHelp(int caller, String file, uint command, uint data);
        [DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpW", CharSet=CharSet.Unicode)]
        protected static extern int HtmlHelp(int caller, String file, uint command, String str);
        #endregion

        [DllImport("user32.dll")]
        protected static extern bool SetWindowPos(int hWnd,             // Window Handle
                                                  int hWndInsertAfter,  // SWP_
                                                  int X,                // Left
                                                  int Y,                // Top
                                                  int cx,               // Width
                                                  int cy,               // Height
                                                  uint uFlags);          // Window Position

        [DllImport("user32.dll")]
        protected static extern int SetWindowLong(int hWnd,
            int nIndex,
            int dwNewLong);
        /// <summary>
        /// Zero means this instance has no help window open. HideHelp checks it before closing
        /// anything.
        /// </summary>
        private int helpHandle = 0;      
       
        private const int WS_OVERLAPPED = 0x00000000;
        private const int WS_VISIBLE = 0x10000000;
        private const int WS_THICKFRAME = 0x00040000;
        private const int WS_CAPTION = 0x00C00000;
        private const int WS_SYSMENU = 0x00080000;
        private const int WS_DLGFRAME = 0x00400000;
        private const int WS_MAXIMIZEBOX = 0x00010000;
       
        private const int SWP_NOSIZE = 1;
        private const int SWP_NOMOVE = 2;
        private const int SWP_NOZORDER = 0x4;
        private const int SWP_NOREDRAW = 0x0008;
        private const int SWP_NOACTIVATE = 0x0010;
        private const int SWP_FRAMECHANGED = 0x0020;
        private const int SWP_SHOWWINDOW = 0x0040;
        private const int SWP_HIDEWINDOW = 0x0080;
        private const int SWP_NOCOPYBITS = 0x0100;
        private const int SWP_NOOWNERZORDER = 0x0200;
        private const int SWP_NOSENDCHANGING = 0x0400;
       
        private const int GWL_STYLE = -16;


        #region Public Methods

        //
        // METHOD:          ShowHelp
        // DESCRIPTION:     Displays the HTML Help file.
        // PARAMETERS:      parent - the calling control
        //                  url - the path to the help file
        //                  keyword - the section that triggered this call
        // RETURNS:         VOID
        //
        public void ShowHelp(Control parent, string url, string keyword)
        {
            //Create the file link
            string file = url + "::/" + keyword + ">EAHelpWindow";


            // Set up the title bar. 
            helpHandle = HtmlHelp(parent.Handle.ToInt32(), file, 0x0000, 0);
            // This is a simple way to cleanup the titlebar
            SetWindowLong(helpHandle, GWL_STYLE, WS_CAPTION | WS_SYSMENU | WS_THICKFRAME | WS_MAXIMIZEBOX);

            // SWP_NOMOVE and SWP_NOSIZE make the 300 x 300 arguments ignored. The call only
            // applies the style set just before it (SWP_FRAMECHANGED makes the frame redraw with
            // the new styles) and shows the window.
            SetWindowPos(helpHandle, 0, 0, 0, 300, 300, SWP_FRAMECHANGED | SWP_NOMOVE | SWP_NOSIZE | SWP_SHOWWINDOW);
        }

        //
        // METHOD:              HideHelp
        // DESCRIPTION:         Hides the help window.
        // PARAMETERS:          VOID
        // RETURNS:             VOID
        //
        public void HideHelp()
        { 
            // Skips the close when nothing was opened from here. HH_CLOSE_ALL would otherwise
            // close every help window in the process.
            if (helpHandle != 0)
            {
                // HH_CLOSE_ALL uses neither caller nor file and closes all HTML Help windows of
                // this process, not only the one in helpHandle.
                HtmlHelp(0,null, HH_CLOSE_ALL, 0);
                // Cleared so a repeated HideHelp does nothing until ShowHelp opens a window again.
                helpHandle = 0;
            }
        }

		//
		// METHOD:			ShowPopup
		// DESCRIPTION:		Displays the .NET framework pop-ups
		// PARAMETERS:		parent - the calling control
		//					caption - the help to show
		//					location - where to pop the window
		// RETURNS:			VOID
		//
		public static void ShowPopup(Control parent, string caption, System.Drawing.Point location)
		{
			//Call the .NET framework
			Help.ShowPopup(parent, caption, location);
		}

        #endregion
        /// <summary>
        /// Shared by every static ShowHelp call. Each call overwrites it, so only the most recent
        /// window handle is kept.
        /// </summary>
        private static int fileHandle;
        /// <summary>
        /// Joined with "::/" and the keyword to form a topic path inside the compiled help file.
        /// The "&gt;EAHelpWindow" suffix then names the window type to display it in.
        /// </summary>
        private const String EAHelp = "EAHelp.chm";

        #region Public Methods

        //
        // METHOD:          ShowHelp
        // DESCRIPTION:     Displays the HTML Help file.
        // PARAMETERS:      parent - the calling control
        //                  keyword - the section that triggered this call
        // RETURNS:         VOID
        //
        public static void ShowHelp(Control parent, string keyword)
        {
            //Create the file link
            string file = EAHelp + "::/" + keyword + ">EAHelpWindow";
         

            // Set up the title bar.
            fileHandle = HtmlHelp(parent.Handle.ToInt32(), file, 0x0000, 0);
                // This is a simple way to cleanup the titlebar
            SetWindowLong(fileHandle, GWL_STYLE, WS_CAPTION | WS_SYSMENU | WS_THICKFRAME | WS_MAXIMIZEBOX);

            // As in the instance version, the size and position arguments are ignored because of
            // SWP_NOMOVE and SWP_NOSIZE. Only the new frame style is applied and the window is
            // shown.
            SetWindowPos(fileHandle, 0, 0, 0, 300, 300, SWP_FRAMECHANGED | SWP_NOMOVE | SWP_NOSIZE | SWP_SHOWWINDOW);
        }

        //
        // METHOD:              CloseHelp
        // DESCRIPTION:         Closes the help window.
        // PARAMETERS:          VOID
        // RETURNS:             VOID
        //
        public static void CloseHelp()
        {
            // Because .Net1.1 does not handle the help handle after the ShowHelp was called from 
            // within a function, call a static funcion to close all the help windows.
            
            EaHelp eaHelpObj =  new EaHelp();
            // Hands the static handle to an instance so that HideHelp's non-zero check applies.
            // With fileHandle at 0, nothing is closed.
            eaHelpObj.helpHandle = fileHandle;
            eaHelpObj.HideHelp();
            // Reset so a second CloseHelp without a new ShowHelp does nothing.
            fileHandle = 0;
        }
        #endregion
    };

}
