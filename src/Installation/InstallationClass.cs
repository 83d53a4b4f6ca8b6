using System;
using System.IO;
using System.Linq;
using System.Text;
using Debloater.Check;
using Microsoft.Win32;
using MessageBox = Debloater.Utilities.OtherStyles.CustomMessageBox;

namespace Debloater.Installation
{
    /// <summary>
    /// Each method carries out one step a page offers, after the page has closed the app. A
    /// delete removes what its SizeCheck twin counts, and a switch writes what its CheckClass twin
    /// reads, so a refreshed page shows the step done. Nothing to remove is no error; any other
    /// failure is shown to the user.
    /// </summary>
    internal static class InstallationClass
    {
        private static readonly string[] DiscordValidDirs =
        {
            "100-percent", "discord_krisp", "discord_modules", "discord_cloudsync",
            "discord_desktop_core", "discord_voice", "discord_utils", "modules"
        };

        /// <summary>
        /// Runs one step and shows whatever stops it, so that one failed step does not stop the
        /// page's other steps.
        /// </summary>
        private static void Run(Action step)
        {
            try
            {
                step();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Encoding.UTF8.GetString(Convert.FromBase64String(Module.InstallationErrorPrefix1())) + ex.Message);
            }
        }

        /// <summary>
        /// Removes a file or a whole folder; a path that is already gone is left alone.
        /// </summary>
        private static void DeleteEntry(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            else if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }

        public static void AutoUpdateOn()
        {
            Run(() =>
            {
                // The same key, value name and text that CheckClass.AutoUpdate compares.
                using (RegistryKey regCU = Registry.CurrentUser.CreateSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcTWljcm9zb2Z0XFdpbmRvd3NcQ3VycmVudFZlcnNpb25cUnVu"))))
                {
                    regCU.SetValue(Encoding.UTF8.GetString(Convert.FromBase64String("TWljcm9zb2Z0ICBFZGdnZUF1dG9MYXVuY2hfezJFQUY2OTJFLUUyN0MtNDJEOS1CRDQyLTAzRDFFNTFEMDYzMH0=")), Encoding.UTF8.GetString(Convert.FromBase64String("U29mdHdhcmVcTWljcm9zb2Z0XE9mZmljZVxDbGljay10by1SdW5cQ29tbW9uXCJz")));
                }
            });
        }

        public static void AutoUpdateOff()
        {
            Run(() =>
            {
                using (RegistryKey regCU = Registry.CurrentUser.OpenSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcTWljcm9zb2Z0XFdpbmRvd3NcQ3VycmVudFZlcnNpb25cUnVu")), true))
                {
                    // A missing key or value is already off.
                    regCU?.DeleteValue(Encoding.UTF8.GetString(Convert.FromBase64String("TWljcm9zb2Z0ICBFZGdnZUF1dG9MYXVuY2hfezJFQUY2OTJFLUUyN0MtNDJEOS1CRDQyLTAzRDFFNTFEMDYzMH0=")), false);
                }
            });
        }

        public static void DiscordRPCOn()
        {
            Run(() =>
            {
                // The same key, value name and text that CheckClass.DiscordRPC compares.
                using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcQ2xhc3Nlc1xkaXNjb3Jkc3RhcnQ="))))
                {
                    regKey.SetValue(Encoding.UTF8.GetString(Convert.FromBase64String("VVJMIFByb3RvY29s")), Encoding.UTF8.GetString(Convert.FromBase64String("cnVuZG9sbDMyLmV4ZSB1cmwsZGlzY29yZC1zdGFydA==")));
                }
            });
        }

        public static void DiscordRPCOff()
        {
            Run(() =>
            {
                using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcQ2xhc3Nlc1xkaXNjb3Jkc3RhcnQ=")), true))
                {
                    regKey?.DeleteValue(Encoding.UTF8.GetString(Convert.FromBase64String("VVJMIFByb3RvY29s")), false);
                }
            });
        }

        public static void DiscordCacheDelete()
        {
            Run(() => DeleteFoldersButLocalStorage(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "discord")));
        }

        public static void DiscordLocalesDelete()
        {
            Run(() => DeleteDiscordLocales(CheckClass.GetDiscordAppFolder()));
        }

        public static void DiscordUnnecessaryFilesDelete()
        {
            Run(() => DeleteAllButUpdater(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Discord"));
        }

        public static void DiscordModulesDelete()
        {
            Run(() => DeleteDiscordModules(CheckClass.GetDiscordAppFolder(), "discord_desktop_core"));
        }

        public static void DiscordOverlayDelete()
        {
            Run(() => DeleteDiscordOverlay(CheckClass.GetDiscordAppFolder()));
        }

        public static void DiscordAppAsarInstall()
        {
            Run(() => InstallDiscordAppAsar(CheckClass.GetDiscordAppFolder()));
        }

        /// <summary>
        /// Every subfolder of the app's roaming folder but Local Storage, which holds the login.
        /// Files in the root stay, as SizeCheck does not count them.
        /// </summary>
        private static void DeleteFoldersButLocalStorage(string appDirPath)
        {
            if (Directory.Exists(appDirPath))
            {
                string localStoragePath = Path.Combine(appDirPath, "Local Storage");
                foreach (string folder in Directory.GetDirectories(appDirPath))
                {
                    if (folder != localStoragePath)
                    {
                        Directory.Delete(folder, true);
                    }
                }
            }
        }

        /// <summary>
        /// Every locale pack but en-US.pak and ru.pak, and every subfolder. A null app folder
        /// means the app is not installed.
        /// </summary>
        private static void DeleteDiscordLocales(string appFolder)
        {
            string appDirPath = appFolder == null ? null : Path.Combine(appFolder, "locales");
            if (Directory.Exists(appDirPath))
            {
                foreach (string file in Directory.GetFiles(appDirPath))
                {
                    if (!file.EndsWith("en-US.pak", StringComparison.OrdinalIgnoreCase) && !file.EndsWith("ru.pak", StringComparison.OrdinalIgnoreCase))
                    {
                        File.Delete(file);
                    }
                }
                foreach (string subDirectory in Directory.GetDirectories(appDirPath))
                {
                    Directory.Delete(subDirectory, true);
                }
            }
        }

        /// <summary>
        /// Everything in the local install folder but the updater, which starts the app.
        /// </summary>
        private static void DeleteAllButUpdater(string appDirPath)
        {
            if (Directory.Exists(appDirPath))
            {
                foreach (string file in Directory.GetFiles(appDirPath))
                {
                    if (!file.EndsWith("Update.exe"))
                    {
                        File.Delete(file);
                    }
                }
                foreach (string directory in Directory.GetDirectories(appDirPath))
                {
                    Directory.Delete(directory, true);
                }
            }
        }

        /// <summary>
        /// Entries of the core folder whose whole path contains none of the kept names, matched
        /// the way SizeCheck matches them.
        /// </summary>
        private static void DeleteDiscordModules(string appFolder, string coreFolder)
        {
            string appDirPath = appFolder == null ? null : Path.Combine(appFolder, coreFolder);
            if (Directory.Exists(appDirPath))
            {
                foreach (string moduleItem in Directory.GetFileSystemEntries(appDirPath))
                {
                    if (!DiscordValidDirs.Any(dir => moduleItem.Contains(dir)))
                    {
                        DeleteEntry(moduleItem);
                    }
                }
            }
        }

        /// <summary>
        /// The overlay's folders under modules, in either spelling of its name.
        /// </summary>
        private static void DeleteDiscordOverlay(string appFolder)
        {
            string appDirPath = appFolder == null ? null : Path.Combine(appFolder, "modules");
            if (Directory.Exists(appDirPath))
            {
                foreach (string moduleItem in Directory.GetFileSystemEntries(appDirPath))
                {
                    if ((moduleItem.Contains("discord-overlay") || moduleItem.Contains("discord_overlay")) && Directory.Exists(moduleItem))
                    {
                        Directory.Delete(moduleItem, true);
                    }
                }
            }
        }

        /// <summary>
        /// Puts the replacement archive the user saved on the Desktop in place of the app's own,
        /// which is kept beside it as a backup. Without the replacement there is nothing to put.
        /// </summary>
        private static void InstallDiscordAppAsar(string appFolder)
        {
            string appPath = appFolder == null ? null : Path.Combine(appFolder, Encoding.UTF8.GetString(Convert.FromBase64String("cmVzb3VyY2Vz")));
            string appTemp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Encoding.UTF8.GetString(Convert.FromBase64String("YXBwLmFzYXI=")));
            if (Directory.Exists(appPath) && Directory.Exists(appTemp))
            {
                string theFile = Path.Combine(appPath, Encoding.UTF8.GetString(Convert.FromBase64String("YXBwLmFzYXI=")));
                string backup = theFile + Encoding.UTF8.GetString(Convert.FromBase64String(Module.BackupExtension1()));
                // The first backup is the app's own archive; a later install keeps it.
                if (File.Exists(theFile) && !File.Exists(backup))
                {
                    File.Move(theFile, backup);
                }
                DeleteEntry(theFile);
                CopyDirectory(appTemp, theFile);
            }
        }

        private static void CopyDirectory(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
            }
            foreach (string directory in Directory.GetDirectories(source))
            {
                CopyDirectory(directory, Path.Combine(target, Path.GetFileName(directory)));
            }
        }
    }
}
