/*
 * Tests each portal button on a real Form1 by writing the registry values the portal reads to find
 * installed programs, clicking the button on an STA thread and then checking the result. The
 * programs it may start are shell scripts that touch a marker file, so a launch shows as that file
 * appearing. Click reports two things: the text of any message box, which a WinForms timer reads
 * and closes, and whether the form began closing. Dispose removes the values, keys and folder a
 * test wrote, so the next test in the collection starts without them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Launch_Portal;
using Microsoft.Win32;
using Xunit;

namespace EA.Tests.LaunchPortal
{
    /// <summary>
    /// The portal's buttons, clicked on a shown Form1, with the install keys set in Mono's registry.
    /// </summary>
    [Collection("Pelvato registry")]
    public class LaunchPortalTests : IDisposable
    {
        /// <summary>
        /// The path is the form Registry.SetValue takes, with the hive in it; Dispose opens the
        /// same key through Registry.LocalMachine with the relative path.
        /// </summary>
        private const string Pelvato = @"HKEY_LOCAL_MACHINE\SOFTWARE\Pelvato";
        // Environment.Is64BitOperatingSystem is true here, so the portal reads the 32-bit view of the 5.5 and AMS keys.
        private const string Ea551 = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Pelvato\EA\5.5";
        private const string Ams = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Velledex Process Management\AMS Device Manager";
        /// <summary>
        /// xUnit creates a new instance per test, so each test gets its own folder, deleted with
        /// its scripts in Dispose.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "portal-" + Guid.NewGuid().ToString("N"));

        public LaunchPortalTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // Only the two values are removed, not the key; the null check covers a key that was
            // never created, and false keeps a missing value from throwing.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Pelvato", true))
            {
                key?.DeleteValue("EA_Version", false);
                key?.DeleteValue("EA_PATH", false);
            }
            // false keeps a missing tree from throwing, as in tests that never write the AMS key.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Wow6432Node\Pelvato\EA\5.5", false);
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Wow6432Node\Velledex Process Management\AMS Device Manager", false);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Writes an executable script that leaves a marker file when it runs; returns the marker's path.
        /// </summary>
        private string WriteProgram(string name)
        {
            string path = Path.Combine(dir, name);
            // The marker is the script path plus ".started", e.g. EA.exe gives EA.exe.started; the
            // single quotes keep spaces in the temp path intact.
            File.WriteAllText(path, "#!/bin/sh\ntouch '" + path + ".started'\n");
            // Waiting for chmod makes sure the executable bit is set before the portal tries to
            // start the script.
            Process.Start("chmod", "+x '" + path + "'").WaitForExit();
            return path + ".started";
        }

        private static bool Appears(string path)
        {
            // The started process runs apart from the click, so the marker is polled up to 50
            // times at 100 ms, about 5 s, before giving up.
            for (int i = 0; i < 50 && !File.Exists(path); i++)
                Thread.Sleep(100);
            return File.Exists(path);
        }

        /// <summary>
        /// Shows Form1 on an STA thread and clicks the named button. A message box that opens is read and closed.
        /// </summary>
        /// <returns>The message box's text (null if none was shown) and whether the portal closed.</returns>
        private static Tuple<string, bool> Click(string button)
        {
            // These locals are written on the UI thread and read only after Join has returned.
            string shown = null;
            bool closed = false;
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (Form1 form = new Form1())
                    using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                    {
                        // The portal closing itself, for example after a launch, is seen through
                        // FormClosing.
                        form.FormClosing += (s, e) => closed = true;
                        // A modal message box blocks PerformClick but runs its own message loop,
                        // so this tick still fires; closing the box lets the click return, and
                        // only the first box found is read.
                        timer.Tick += (s, e) =>
                        {
                            foreach (Form box in Application.OpenForms)
                            {
                                if (box.GetType().Name == "MessageBoxForm")
                                {
                                    shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                                    box.Close();
                                    break;
                                }
                            }
                        };
                        timer.Start();
                        form.Show();
                        ((Button)form.Controls[button]).PerformClick();
                    }
                }
                catch (Exception ex)
                {
                    // An exception on this thread would otherwise be lost; Assert.Null rethrows it
                    // on the test thread.
                    error = ex;
                }
            });
            // WinForms forms and message boxes need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A box that the timer cannot close fails the test after 30 s instead of hanging it.
            Assert.True(thread.Join(30000), "the portal did not return");
            Assert.Null(error);
            return Tuple.Create(shown, closed);
        }

        [Fact]
        public void SmvButtonStartsEa65AndClosesThePortal()
        {
            string started = WriteProgram("EA.exe");
            Registry.SetValue(Pelvato, "EA_Version", "6.5.0");
            // The trailing slash means EA.exe appended to EA_PATH names the script written above.
            Registry.SetValue(Pelvato, "EA_PATH", dir + "/");

            Tuple<string, bool> result = Click("OnBnClicked3051SMVTransmitter");

            Assert.True(Appears(started));
            Assert.Null(result.Item1);
            Assert.True(result.Item2);
        }

        [Fact]
        public void SmvButtonWithoutEaExeShowsNotInstalled()
        {
            // No EA.exe is written into the folder, so the portal reports the program as missing
            // and stays open.
            Registry.SetValue(Pelvato, "EA_Version", "6.5");
            Registry.SetValue(Pelvato, "EA_PATH", dir + "/");

            Tuple<string, bool> result = Click("OnBnClicked3051SMVTransmitter");

            Assert.Contains("not installed", result.Item1);
            Assert.False(result.Item2);
        }

        [Theory]
        [InlineData("OnBnClicked3095MATransmitter")]
        [InlineData("OnBnClicked333TriLoop")]
        [InlineData("R3051SMVFieldbus")]
        public void AmsButtonsStartAmsWhenEa551AndAmsAreFound(string button)
        {
            // EngineeringAssistant.exe has to exist for 5.5.1 to count as installed; only the
            // ams.exe marker is checked.
            WriteProgram("EngineeringAssistant.exe");
            string started = WriteProgram("ams.exe");
            Registry.SetValue(Ea551, "EA Version", "5.5.1");
            Registry.SetValue(Ea551, "EAWin32 Path", dir);
            Registry.SetValue(Ams, "App Path", dir);
            Registry.SetValue(Ams, "Application Name", "ams.exe");

            Tuple<string, bool> result = Click(button);

            Assert.True(Appears(started));
            Assert.True(result.Item2);
        }

        [Fact]
        public void AmsButtonWithoutAmsShowsAmsNotFound()
        {
            // No AMS key is written, so the engineering program is found and AMS is not.
            WriteProgram("EngineeringAssistant.exe");
            Registry.SetValue(Ea551, "EA Version", "5.5.1");
            Registry.SetValue(Ea551, "EAWin32 Path", dir);

            Assert.Equal("AMS Device Manager can not be found on the system", Click("OnBnClicked333TriLoop").Item1);
        }

        [Fact]
        public void AmsButtonWithoutEa551ShowsEaNotInstalled()
        {
            // With neither key present, the first check, for 5.5.1, already fails.
            Assert.StartsWith("Engineering Assistant is not installed", Click("OnBnClicked3095MATransmitter").Item1);
        }

        [Fact]
        public void ExitClosesThePortal()
        {
            // Exit needs no registry value.
            Assert.True(Click("Exit").Item2);
        }
    }
}
