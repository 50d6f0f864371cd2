using System.Linq;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms;
using Xunit;

namespace EA.Tests.WinUIForms
{
    /// <summary>
    /// The start behind the signature check (work offline) and Exit: what Program.Initialize and Main
    /// do after CheckDigitalSignature, with the program's own MainFrame and SelectDevice (MainWindowFixture).
    /// </summary>
    [Collection("Main window")]
    public class MainFrameTests
    {
        private const System.Reflection.BindingFlags Internal = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;

        private readonly MainWindowFixture w;

        public MainFrameTests(MainWindowFixture w)
        {
            this.w = w;
            w.Reset();
        }

        /// <summary>
        /// The start's first step: the files of an unsigned install (this build, named in EA_PATH) fail the signature
        /// check, which says so and stops the start.
        /// </summary>
        [Fact]
        public void UnsignedInstallFailsTheSignatureCheck()
        {
            const string pelvato = @"HKEY_LOCAL_MACHINE\SOFTWARE\Pelvato";
            Microsoft.Win32.Registry.SetValue(pelvato, "EA_PATH", System.IO.Path.GetDirectoryName(typeof(MainFrame).Assembly.Location));
            try
            {
                bool valid = true;
                string said = null;
                w.Run(() => said = Dialogs.Answer("OK", () => valid = Program.CheckDigitalSignature()));
                Assert.False(valid);
                Assert.Equal("The Signature is invalid", said);
            }
            finally
            {
                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Pelvato", true))
                {
                    key?.DeleteValue("EA_PATH", false);
                }
            }
        }

        /// <summary>
        /// Clicks the navigation bar's button with the caption, as a user does, and lets the bar lay its buttons out.
        /// </summary>
        private void Navigate(string caption)
        {
            DevExpress.XtraNavBar.NavBarControl bar = w.MainFrame.navBar;
            var button = bar.Controls.Cast<System.Windows.Forms.Control>().First(c => c.Text == caption);
            typeof(System.Windows.Forms.Control).GetMethod("InvokeOnClick", Internal).Invoke(bar, new object[] { button, System.EventArgs.Empty });
            System.Windows.Forms.Application.DoEvents();
        }

        [Fact]
        public void AGroupOfTheNavigationBarOpensItsPageEachTimeItIsClicked()
        {
            w.Run(() =>
            {
                const string primaryVariable = "Process Variables - Process Variables - Primary Variable";
                var tabs = (DevExpress.XtraTab.XtraTabControl)typeof(MainFrame).GetField("deviceConfigTabs", Internal).GetValue(w.MainFrame);
                Navigate("Process Variables");
                Assert.Equal(primaryVariable, tabs.SelectedTabPage.Tag);
                Navigate("Configure / Setup");
                Assert.StartsWith("Configure / Setup", (string)tabs.SelectedTabPage.Tag);

                // Back to the group: its link was selected before another group's, and opens its page again.
                Navigate("Process Variables");
                Assert.Equal(primaryVariable, tabs.SelectedTabPage.Tag);
            });
        }

        [Fact]
        public void ADevicePagesApplyButtonLiesInsideItsTabPage()
        {
            w.Run(() =>
            {
                // Basic Setup as its menu item shows it, on the window at the size it opens with.
                MainFrame mainFrame = w.MainFrame;
                typeof(MainFrame).GetMethod("ActivateScreen", Internal).Invoke(mainFrame, new object[] { "Configure / Setup - Basic Setup - Basic Setup" });
                System.Windows.Forms.Application.DoEvents();
                var tabs = (DevExpress.XtraTab.XtraTabControl)typeof(MainFrame).GetField("deviceConfigTabs", Internal).GetValue(mainFrame);
                var apply = (System.Windows.Forms.Control)Ui.Field(Ui.Field(mainFrame, "basicSetupPageCtrl"), "applyButton");
                Assert.Equal(new System.Drawing.Size(1024, 738), mainFrame.Size);
                Assert.True(tabs.SelectedTabPage.RectangleToScreen(tabs.SelectedTabPage.ClientRectangle).Contains(apply.RectangleToScreen(apply.ClientRectangle)));
            });
        }

        [Fact]
        public void OfflineStartShowsTheMainWindowAndExitAsksBeforeClosing()
        {
            // The window after Initialize's and Main's steps, stand-alone (the mode Main sets without /d), left offline.
            w.Run(() =>
            {
                MainFrame mainFrame = w.MainFrame;
                Assert.False(Device3051SMV.Instance.IsOnline);
                Assert.True(mainFrame.Visible);
                Assert.Equal(EAStateConst.EANew, mainFrame.State.AppState.GetCurrentState());
                Assert.True(mainFrame.navBar.Groups.Count > 0);
                var tabs = (DevExpress.XtraTab.XtraTabControl)typeof(MainFrame).GetField("deviceConfigTabs", Internal).GetValue(mainFrame);
                Assert.Contains(tabs.SelectedTabPage.Tag, new[] { "Configure / Setup - Configure Flow - Preferences", "Configure / Setup - Configure Flow - Fluid Selection" });
                // A new offline configuration can be neither saved nor sent yet.
                Assert.False(mainFrame.barManager.Items["Save"].Enabled);
                Assert.False(mainFrame.barManager.Items["SendTo"].Enabled);

                // Exit asks first: Cancel keeps the window, OK closes it.
                string said = Dialogs.Answer("Cancel", mainFrame.Exit);
                Assert.Equal(typeof(MainFrame).Assembly.GetType("Velledex.EA.WinUIForms.Properties.Resources").GetProperty("AppStateWarning2", Internal | System.Reflection.BindingFlags.Static).GetValue(null), said);
                Assert.False(mainFrame.IsDisposed);
                Assert.True(mainFrame.Visible);

                bool closed = false;
                mainFrame.FormClosed += (s, e) => closed = true;
                Dialogs.Answer("OK", mainFrame.Exit);
                Assert.True(closed);
            });
        }
    }
}
