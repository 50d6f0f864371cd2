/*
 * Runs createicons.ShortcutCreator.createicon by reflection inside a temp folder and checks the
 * desktop shortcuts it writes. The constructor points ALLUSERSPROFILE at a temp All Users folder
 * that has a Desktop, and sets EA_PATH in the registry to the temp folder. Dispose removes both
 * registry values, the variable and the folder. Each test first places an empty Start-menu
 * shortcut, then calls createicon, then reads the resulting desktop shortcut as text. Tests in the
 * same xUnit collection do not run in parallel, which keeps them from sharing the registry key at
 * once.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace EA.Tests.createicons
{
    /// <summary>
    /// ShortcutCreator.createicon with EA_PATH set in Mono's registry and the Start-menu shortcuts made under a
    /// temp folder. The shortcut paths are joined with backslashes, so this needs MONO_IOMAP=all (build.sh sets it).
    /// </summary>
    [Collection("Pelvato registry")]
    public class CreateIconsTests : IDisposable
    {
        private const string Pelvato = @"HKEY_LOCAL_MACHINE\SOFTWARE\Pelvato";
        private const string StartMenuDir = "Programs/Pelvato/Engineering Assistant for 3051SMV";
        private const string Link = "Engineering Assistant.lnk";
        /// <summary>
        /// A new GUID-named folder for each test instance keeps the tests' shortcuts apart; "N"
        /// gives 32 hex digits with no hyphens.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "icons-" + Guid.NewGuid().ToString("N"));
        private readonly string allUsers;

        public CreateIconsTests()
        {
            allUsers = Path.Combine(dir, "All Users");
            Directory.CreateDirectory(Path.Combine(allUsers, "Desktop"));
            Environment.SetEnvironmentVariable("ALLUSERSPROFILE", allUsers);
            // The trailing slash is kept so the expected values below read dir + "/EA.exe" and dir
            // + "/".
            Registry.SetValue(Pelvato, "EA_PATH", dir + "/");
        }

        public void Dispose()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Pelvato", true))
            {
                // Passing false means an absent value throws nothing, since only one test sets
                // Consolidate_Icon_Installed; ?. covers a missing key.
                key?.DeleteValue("EA_PATH", false);
                key?.DeleteValue("Consolidate_Icon_Installed", false);
            }
            Environment.SetEnvironmentVariable("ALLUSERSPROFILE", null);
            // The delete is recursive, so it also removes every shortcut made inside the folder.
            Directory.Delete(dir, true);
        }

        private static void CreateIcon()
        {
            // The type is found by name in the createicons assembly, and a new instance is made
            // with its parameterless constructor on each call.
            Type creator = System.Reflection.Assembly.Load("createicons").GetType("createicons.ShortcutCreator");
            creator.GetMethod("createicon").Invoke(Activator.CreateInstance(creator), null);
        }

        private static void Touch(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The file is left empty; only its existence is set up.
            File.WriteAllText(path, "");
        }

        [Fact]
        public void AllUsersStartMenuShortcutGivesAllUsersDesktopShortcut()
        {
            Touch(Path.Combine(allUsers, "Start Menu", StartMenuDir, Link));

            CreateIcon();

            // Reads the shortcut as key=value text lines.
            string[] lines = File.ReadAllLines(Path.Combine(allUsers, "Desktop", Link));
            Assert.Contains("TargetPath=" + dir + "/EA.exe", lines);
            Assert.Contains("Description=Engineering Assistant", lines);
        }

        [Fact]
        public void UserStartMenuShortcutGivesUserDesktopShortcut()
        {
            // Mono has no per-user Start menu folder (GetFolderPath gives ""), so the code looks in /Programs/...
            string root = "/" + StartMenuDir.Split('/')[0];
            // Records whether the test creates the root folder. Only then does finally delete the
            // whole folder; otherwise it removes just the link.
            bool made = !Directory.Exists(root);
            string desktop = Path.Combine(dir, "Desktop");
            Directory.CreateDirectory(desktop);
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            try
            {
                Touch(Path.Combine("/", StartMenuDir, Link));

                CreateIcon();

                string[] lines = File.ReadAllLines(Path.Combine(desktop, Link));
                Assert.Contains("WorkingDirectory=" + dir + "/", lines);
                // A user shortcut must not also produce one on the All Users desktop.
                Assert.False(File.Exists(Path.Combine(allUsers, "Desktop", Link)));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
                if (made)
                    Directory.Delete(root, true);
                else
                    File.Delete(Path.Combine("/", StartMenuDir, Link));
            }
        }

        [Fact]
        public void ConsolidateIconInstalledWritesNothing()
        {
            Touch(Path.Combine(allUsers, "Start Menu", StartMenuDir, Link));
            // With this value set, no desktop shortcut is expected, even though the Start-menu
            // shortcut exists.
            Registry.SetValue(Pelvato, "Consolidate_Icon_Installed", "1");

            CreateIcon();

            Assert.False(File.Exists(Path.Combine(allUsers, "Desktop", Link)));
        }
    }
}
