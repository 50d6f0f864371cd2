/*
 * Creates an "Engineering Assistant" desktop shortcut after an install, using values read from the
 * registry. It runs only when the consolidate flag is empty and the EA_PATH value is set. If the
 * all-users Start Menu already holds the shortcut, the new shortcut goes on the shared desktop;
 * otherwise the current user's Start Menu is checked and the shortcut goes on that user's desktop.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using IWshRuntimeLibrary;

namespace createicons
{
    class Program
    {
        static void Main(string[] args)
        {
            ShortcutCreator obj =new ShortcutCreator();
              obj.createicon();
           
        }
    }
        class ShortcutCreator
        {
            string strSearchKey = "EA.exe";
            string strEA611regPath1 = @"HKEY_LOCAL_MACHINE\SOFTWARE\Pelvato\";
            string strEALPConsolidateKey = "Consolidate_Icon_Installed";
            /// <summary>
            /// The leading backslash lets this name be appended straight to a folder path.
            /// </summary>
            string strEA611IconName = "\\Engineering Assistant.lnk";
            string strShorcutDiscription = "Engineering Assistant";
            string strEAPathKey = "EA_PATH";
            string strPathofIcon611 = "\\Setup\\smv.ico";
            string strAlluser = "ALLUSERSPROFILE";
            string strStartMenu = "Start Menu\\Programs\\Pelvato\\Engineering Assistant for 3051SMV";
            string strStartMenuDir1 = "\\Programs\\Pelvato\\Engineering Assistant for 3051SMV";
            string strDesktopdir = "Desktop";

            public void createicon()
            {
                try
                {
                    // GetValue gives null when the key is absent and the "" default when the value
                    // is absent, and Convert.ToString makes both empty, so a missing flag counts
                    // as not set.
                    string strcheck = Convert.ToString(Microsoft.Win32.Registry.GetValue(strEA611regPath1, strEALPConsolidateKey, ""));
                    string strEA611RegPathValue = Convert.ToString(Microsoft.Win32.Registry.GetValue(strEA611regPath1, strEAPathKey, ""));
                    if ((string.IsNullOrEmpty(strcheck)) && (!string.IsNullOrEmpty(strEA611RegPathValue)))
                    {
                        // No separator is inserted, so EA_PATH must end in a backslash: "C:\EA\"
                        // gives "C:\EA\EA.exe".
                        string fullPath = strEA611RegPathValue + strSearchKey;
                        string strIconpath = "";
                        string strIconpath1 = "";

                        //Check the location to create shortcut 

                        strIconpath = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetEnvironmentVariable(strAlluser), strStartMenu), strIconpath1);
                        // strIconpath1 is still empty when strIconpath is built, and combining
                        // with an empty string leaves the path as it is; the variable is then
                        // reused for the all-users desktop folder.
                        strIconpath1 = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetEnvironmentVariable(strAlluser), strDesktopdir), strIconpath1);
                      
                        // create shortcut for all user

                        bool IconFile = System.IO.File.Exists(strIconpath + strEA611IconName);
                        // An existing all-users Start Menu shortcut marks an install for all
                        // users, so the shared desktop is the target.
                        if (IconFile)
                        {
                            WshShellClass shell = new WshShellClass();
                            // CreateShortcut only builds the link in memory; nothing is written to
                            // disk until Save.
                            IWshRuntimeLibrary.IWshShortcut link = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(strIconpath1 + strEA611IconName);

                            link.TargetPath = fullPath;
                            link.Description = strShorcutDiscription;
                            link.IconLocation = strEA611RegPathValue + strPathofIcon611;
                            link.Save();
                        }

                        // create shortcut for current user

                        else
                        {

                            // This branch uses the current user's folders in place of the shared
                            // ones.
                            string desktop = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                            string startMenu = System.Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);

                              bool strEAStrtMenu = System.IO.File.Exists(startMenu + strStartMenuDir1 + strEA611IconName);
                        
                              // If neither Start Menu shortcut exists, no shortcut is created.
                              if (strEAStrtMenu)
                              {
                                WshShellClass shell = new WshShellClass();
                                IWshRuntimeLibrary.WshShortcut deskTopLink = (IWshRuntimeLibrary.WshShortcut)shell.CreateShortcut(desktop + strEA611IconName);
                                deskTopLink.TargetPath = fullPath;
                                deskTopLink.Description = strShorcutDiscription;
                                // Unlike the all-users link, this one also sets the working
                                // directory to the install folder.
                                deskTopLink.WorkingDirectory = strEA611RegPathValue;
                                deskTopLink.IconLocation = strEA611RegPathValue + strPathofIcon611;
                                deskTopLink.Save();
                              }
                        }
                    }
                }
                catch { }
            }
     }
}
