namespace Velledex.EA.WinUIForms
{
    #region Namespaces

    using System.ComponentModel;
    using System.Windows.Forms;
    using Velledex.EA.Entities;

    #endregion

    /// <summary>
    /// The class of the form of the splash screen.
    /// </summary>
    internal class SplashScreen : Form
    {
        /// <summary>
        /// Single lazily created instance shared by SplashShow and SplashClose.
        /// </summary>
        private static SplashScreen instance;
        private static readonly object syncRoot = new object();
        private static bool closeRequested;

        /// <summary>
        /// Set once the splash is on screen. Mono's GDI+ (libgdiplus with Pango) corrupts memory when two threads
        /// measure text at once, and the form's setup measures text: MainFrame waits for it before building its own.
        /// </summary>
        internal static readonly System.Threading.ManualResetEvent OnScreen = new System.Threading.ManualResetEvent(false);
        #region Fields
        private bool closeFlag = false;
        readonly Timer timer = new Timer();
        private IContainer components = null;
        #endregion
        #region Construction

        /// <summary>
        /// Initializes a new instance of the SplashScreen class.
        /// </summary>
        private SplashScreen()
        {
            this.InitializeComponent();
            this.Shown += (sender, e) => OnScreen.Set();
            // SplashClose only raises a flag; this tick closes the form on the splash thread, so
            // closing can lag by up to one second.
            this.timer.Interval = 1000;
            this.timer.Start();
            this.timer.Tick += (sender, e) =>
            {
                // A close request made before the window exists is held until the form has been
                // created.
                if (this.Created)
                {
                    if (this.closeFlag)
                    {
                        this.Close();
                        this.closeFlag = false;
                    }
                }
            };
        }
        #endregion
        private static SplashScreen Instance
        {
            get
            {
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        instance = new SplashScreen();
                        instance.closeFlag = closeRequested;
                        closeRequested = false;
                    }
                    return instance;
                }
            }
        }
        public static void SplashShow()
        {
            // Runs a message loop for the splash and blocks the calling thread until the splash
            // closes.
            Application.Run(Instance);
        }

        public static void SplashClose()
        {
            lock (syncRoot)
            {
                if (instance == null)
                {
                    closeRequested = true;
                }
                else
                {
                    instance.closeFlag = true;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SplashScreen));
            this.SuspendLayout();
            // 
            // SplashScreen
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(658, 326);
            this.Cursor = Cursors.AppStarting;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.ResumeLayout(false);
        }
    }
}
