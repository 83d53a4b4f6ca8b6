/*
 * Carries out the clean-up and toggle steps of the pages: each public method hands a lambda to
 * Run, which catches any exception and shows it in a message box, so no exception reaches the
 * caller. Locations come from special folders, from registry values read by small helpers such as
 * GetSteamFolder, GetFirefoxFolder, EdgeVersion and YandexValue, or from CheckClass's app folders.
 * A missing location becomes null; the steps guard Path.Combine against it and let
 * Directory.Exists end the step quietly. Removal goes through shared helpers that keep named files
 * or folders, while switches write or delete registry values or rewrite a state file through
 * SetStatePattern. Calls share no state but the read-only DiscordValidDirs list.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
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
        /// <summary>
        /// The names DeleteDiscordModules keeps. They are matched as substrings of each entry's
        /// full path, so a versioned entry such as discord_voice-1 is kept through the
        /// discord_voice name.
        /// </summary>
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
            // Everything the step does runs inside this one try, so an exception also skips the
            // step's later work: in a step that removes several paths, the ones after the failing
            // path stay.
            try
            {
                step();
            }
            catch (Exception ex)
            {
                // The prefix comes from Module as Base64 and is decoded as UTF-8 text; the
                // exception's own message is appended directly after it.
                MessageBox.Show(Encoding.UTF8.GetString(Convert.FromBase64String(Module.InstallationErrorPrefix1())) + ex.Message);
            }
        }

        /// <summary>
        /// Removes a file or a whole folder; a path that is already gone is left alone.
        /// </summary>
        private static void DeleteEntry(string path)
        {
            // The file test comes first; Directory.Exists is false for a file and File.Exists is
            // false for a folder, so at most one branch applies and a path that is neither falls
            // through.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            else if (Directory.Exists(path))
            {
                // The recursive flag is needed for a folder that still has content; without it
                // Directory.Delete throws on anything not empty.
                Directory.Delete(path, true);
            }
        }

        public static void AutoUpdateOn()
        {
            // CreateSubKey opens the key if it exists and creates it otherwise, so this also works
            // on a fresh profile; SetValue then writes or overwrites the string value.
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
                // The key is opened writable because DeleteValue on a read-only key throws;
                // OpenSubKey returns null when the key is missing.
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
                    // An existing value of that name is overwritten, so switching on twice still
                    // leaves one value.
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
                    // Passing false makes DeleteValue return quietly when the value is absent
                    // instead of throwing.
                    regKey?.DeleteValue(Encoding.UTF8.GetString(Convert.FromBase64String("VVJMIFByb3RvY29s")), false);
                }
            });
        }

        public static void DiscordCacheDelete()
        {
            // The roaming folder named discord; every subfolder goes except Local Storage.
            Run(() => DeleteFoldersButLocalStorage(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "discord")));
        }

        public static void DiscordLocalesDelete()
        {
            // The app folder is asked for on every call, so the step uses whatever folder
            // CheckClass reports at that moment.
            Run(() => DeleteDiscordLocales(CheckClass.GetDiscordAppFolder()));
        }

        public static void DiscordUnnecessaryFilesDelete()
        {
            // The local install folder, separate from the roaming one the cache step clears; only
            // its updater survives.
            Run(() => DeleteAllButUpdater(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Discord"));
        }

        public static void DiscordModulesDelete()
        {
            // Each client has its own core folder name, so the PTB variant passes ptb_desktop_core
            // instead.
            Run(() => DeleteDiscordModules(CheckClass.GetDiscordAppFolder(), "discord_desktop_core"));
        }

        public static void DiscordOverlayDelete()
        {
            Run(() => DeleteDiscordOverlay(CheckClass.GetDiscordAppFolder()));
        }

        public static void DiscordAppAsarInstall()
        {
            // The Desktop folder is copied only when both folders that InstallDiscordAppAsar tests
            // exist.
            Run(() => InstallDiscordAppAsar(CheckClass.GetDiscordAppFolder()));
        }

        public static void DiscordPTBCacheDelete()
        {
            // The discordptb roaming folder goes through the same rule as the discord one.
            Run(() => DeleteFoldersButLocalStorage(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "discordptb")));
        }

        public static void DiscordPTBLocalesDelete()
        {
            Run(() => DeleteDiscordLocales(CheckClass.GetDiscordPTBAppFolder()));
        }

        public static void DiscordPTBUnnecessaryFilesDelete()
        {
            // The DiscordPTB local folder, handled the same way as the Discord one.
            Run(() => DeleteAllButUpdater(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\DiscordPTB"));
        }

        public static void DiscordPTBModulesDelete()
        {
            Run(() => DeleteDiscordModules(CheckClass.GetDiscordPTBAppFolder(), "ptb_desktop_core"));
        }

        public static void DiscordPTBOverlayDelete()
        {
            Run(() => DeleteDiscordOverlay(CheckClass.GetDiscordPTBAppFolder()));
        }

        public static void DiscordPTBAppAsarInstall()
        {
            Run(() => InstallDiscordAppAsar(CheckClass.GetDiscordPTBAppFolder()));
        }

        /// <summary>
        /// Every subfolder of the app's roaming folder but Local Storage, which holds the login.
        /// Files in the root stay, as SizeCheck does not count them.
        /// </summary>
        private static void DeleteFoldersButLocalStorage(string appDirPath)
        {
            if (Directory.Exists(appDirPath))
            {
                // The kept path is built the same way GetDirectories builds its results, so the
                // two compare as plain strings; the comparison is exact, case included.
                string localStoragePath = Path.Combine(appDirPath, "Local Storage");
                foreach (string folder in Directory.GetDirectories(appDirPath))
                {
                    if (folder != localStoragePath)
                    {
                        // Each other folder goes whole; the loop stops at the first folder that
                        // cannot be removed, and Run reports it.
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
            // Path.Combine throws on null, so the null check comes first; Directory.Exists(null)
            // is false, which ends the method when there is no app folder.
            string appDirPath = appFolder == null ? null : Path.Combine(appFolder, "locales");
            if (Directory.Exists(appDirPath))
            {
                foreach (string file in Directory.GetFiles(appDirPath))
                {
                    // The whole path is tested, ignoring case: ...\locales\en-US.pak and
                    // ...\locales\ru.pak stay, ...\locales\de.pak goes.
                    if (!file.EndsWith("en-US.pak", StringComparison.OrdinalIgnoreCase) && !file.EndsWith("ru.pak", StringComparison.OrdinalIgnoreCase))
                    {
                        File.Delete(file);
                    }
                }
                // Subfolders are not checked against the kept names at all; every one is removed
                // with its content.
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
                    // Ordinal, case-sensitive test on the full path: ...\Update.exe stays, while
                    // every other loose file goes.
                    if (!file.EndsWith("Update.exe"))
                    {
                        File.Delete(file);
                    }
                }
                // All subfolders go whole, whatever their names, so only the kept loose files
                // remain in the root.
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
                // GetFileSystemEntries returns files and folders alike, and DeleteEntry removes
                // whichever each entry is.
                foreach (string moduleItem in Directory.GetFileSystemEntries(appDirPath))
                {
                    // A kept name appearing anywhere in the full path, not only in the entry's own
                    // name, saves the entry.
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
                    // The folder test leaves a file with an overlay name in place; only matching
                    // folders are removed.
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
            // The target folder lies inside the app folder; a null app folder gives a null path,
            // which fails the Directory.Exists test below.
            string appPath = appFolder == null ? null : Path.Combine(appFolder, Encoding.UTF8.GetString(Convert.FromBase64String("cmVzb3VyY2Vz")));
            // The replacement must sit on the Desktop as a folder, since it is tested with
            // Directory.Exists and copied with CopyDirectory.
            string appTemp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Encoding.UTF8.GetString(Convert.FromBase64String("YXBwLmFzYXI=")));
            if (Directory.Exists(appPath) && Directory.Exists(appTemp))
            {
                string theFile = Path.Combine(appPath, Encoding.UTF8.GetString(Convert.FromBase64String("YXBwLmFzYXI=")));
                // The backup name is the archive path with a suffix from Module appended.
                string backup = theFile + Encoding.UTF8.GetString(Convert.FromBase64String(Module.BackupExtension1()));
                // The first backup is the app's own archive; a later install keeps it.
                if (File.Exists(theFile) && !File.Exists(backup))
                {
                    // Moving rather than copying leaves nothing at the archive path, so on the
                    // first install DeleteEntry below finds nothing.
                    File.Move(theFile, backup);
                }
                // On later installs the archive path holds an earlier copied folder; it must go
                // first because CopyDirectory copies without overwrite and would throw on files
                // already there.
                DeleteEntry(theFile);
                // The archive path becomes a folder holding a copy of the Desktop folder's
                // content.
                CopyDirectory(appTemp, theFile);
            }
        }

        /// <summary>
        /// Everything in the player's Data folder but MercuryStorage and, inside the other
        /// Storage folders, PRESET_STORAGE. A Storage folder without PRESET_STORAGE stays whole.
        /// </summary>
        public static void SpotifyCacheDelete()
        {
            Run(() =>
            {
                // Only this Data folder is touched; when it is missing, the step returns without
                // doing anything.
                string userProfileDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Spotify\Data");
                if (!Directory.Exists(userProfileDir))
                {
                    return;
                }
                // Loose files directly in Data go, whatever their names.
                foreach (string file in Directory.GetFiles(userProfileDir))
                {
                    File.Delete(file);
                }
                foreach (string path in Directory.GetDirectories(userProfileDir))
                {
                    // MercuryStorage must be tested before the Storage rule, because its name also
                    // ends with Storage and would otherwise be trimmed.
                    if (path.EndsWith("MercuryStorage"))
                    {
                        continue;
                    }
                    // A folder whose path does not end in Storage goes whole; the test is ordinal,
                    // so the ending must match case exactly.
                    if (!path.EndsWith("Storage"))
                    {
                        Directory.Delete(path, true);
                    }
                    else if (Directory.Exists(Path.Combine(path, "PRESET_STORAGE")))
                    {
                        // Only direct entries are judged: everything at the top of the Storage
                        // folder but PRESET_STORAGE goes, files included.
                        foreach (string item in Directory.GetFileSystemEntries(path))
                        {
                            if (Path.GetFileName(item) != "PRESET_STORAGE")
                            {
                                DeleteEntry(item);
                            }
                        }
                    }
                }
            });
        }

        public static void SpotifyLocalesDelete()
        {
            Run(() =>
            {
                string localesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Spotify", "locales");
                // Names are compared whole and ignoring case, so EN-US.PAK stays while en-GB.pak
                // goes; folders are judged the same way.
                string[] filesToKeep = { "en-US.pak", "ru.pak" };
                if (Directory.Exists(localesPath))
                {
                    foreach (string itemPath in Directory.GetFileSystemEntries(localesPath))
                    {
                        if (!filesToKeep.Contains(Path.GetFileName(itemPath), StringComparer.OrdinalIgnoreCase))
                        {
                            DeleteEntry(itemPath);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// The install folder from the command registered for the steam: protocol, or null when
        /// no command is registered.
        /// </summary>
        private static string GetSteamFolder()
        {
            // A missing key yields null, and key?. then makes the command null too, which ends in
            // a null folder.
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey("steam\\Shell\\Open\\Command"))
            {
                string command = key?.GetValue(null)?.ToString();
                // Example: the command "C:\Games\Steam\steam.exe" -- "%1" matches with group 1
                // C:\Games\Steam\steam.exe, since the lazy capture stops before the optional
                // closing quote; GetDirectoryName then gives C:\Games\Steam. A command without the
                // -- "%1" tail does not match and gives null.
                Match match = command == null ? Match.Empty : Regex.Match(command, @"""?(.+?)""? -- ""%1""");
                return match.Success ? Path.GetDirectoryName(match.Groups[1].Value) : null;
            }
        }

        /// <summary>
        /// The web, log, dump and depot caches, and the qt_ipc files under userdata but the ones
        /// SizeCheck leaves out.
        /// </summary>
        public static void SteamCacheDelete()
        {
            Run(() =>
            {
                // Every Steam path of this step is skipped when no install is registered,
                // including the first, which does not lie under the install folder.
                string parentDir = GetSteamFolder();
                if (parentDir == null)
                {
                    return;
                }
                // The web cache in the local profile, then the web, log and dump folders beside
                // the install.
                DeleteEntry(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Steam\htmlcache"));
                DeleteEntry(Path.Combine(parentDir, "htmlcache"));
                DeleteEntry(Path.Combine(parentDir, "logs"));
                DeleteEntry(Path.Combine(parentDir, "dumps"));
                // The nested Combine gives steamapps\shadercache\misc\depotcache under the install
                // folder.
                DeleteEntry(Path.Combine(parentDir, Path.Combine("steamapps", "shadercache", "misc", "depotcache")));
                string userdataDir = Path.Combine(parentDir, "userdata");
                if (Directory.Exists(userdataDir))
                {
                    // The search walks every folder below userdata and returns each file whose
                    // name starts with qt_ipc.
                    foreach (FileInfo file in new DirectoryInfo(userdataDir).GetFiles("qt_ipc*", SearchOption.AllDirectories))
                    {
                        // The numeric name is compared with the file name alone, while the two
                        // qt_ipc fragments are looked for in the full path, each preceded by a 0
                        // and a backslash.
                        if (file.Name != "32534176" && !file.FullName.Contains("0\\qt_ipc_rtmp") && !file.FullName.Contains("0\\qt_ipc_did_downloaded"))
                        {
                            file.Delete();
                        }
                    }
                }
            });
        }

        public static void SteamControllerConfigsDelete()
        {
            Run(() =>
            {
                string parentDir = GetSteamFolder();
                if (parentDir != null)
                {
                    // The relative part begins with a Steam folder of its own, so the path removed
                    // is <install>\Steam\controller_base\configs.
                    DeleteEntry(Path.Combine(parentDir, @"Steam\controller_base\configs"));
                }
            });
        }

        public static void SteamInstallationPackagesDelete()
        {
            Run(() =>
            {
                string parentDir = GetSteamFolder();
                if (parentDir != null)
                {
                    // Only this one path is removed; DeleteEntry handles it being a file or a
                    // folder.
                    DeleteEntry(Path.Combine(parentDir, @"steamapps\shadercache\depotcache\qt_ipc"));
                }
            });
        }

        /// <summary>
        /// The folder of the registered install, found as SizeCheck finds it: the registry value
        /// cut five characters past its last dot. Null when no install is registered.
        /// </summary>
        private static string GetFirefoxFolder()
        {
            // With a null default, Registry.GetValue returns null whether the key or the value is
            // missing, and the cast passes null through.
            string firefoxInstallDir = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Mozilla\Mozilla Firefox", null, null);
            int lastIndex = string.IsNullOrEmpty(firefoxInstallDir) ? -1 : firefoxInstallDir.LastIndexOf('.');
            // A value without a dot yields null, so the steps that need the folder skip their
            // work.
            return lastIndex == -1 ? null : Path.GetDirectoryName(firefoxInstallDir.Substring(0, lastIndex + 5));
        }

        /// <summary>
        /// The local profile caches and the crash reports wholesale, then every folder of the
        /// shared profiles but cache2, minidumps and thumbnails.
        /// </summary>
        public static void FirefoxCacheDelete()
        {
            Run(() =>
            {
                // The local Profiles folder is removed whole, profiles and all; the crash-report
                // folders that follow are removed whole too.
                DeleteEntry(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Mozilla\Firefox\Profiles"));
                DeleteEntry(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Microsoft\Windows\WER"));
                DeleteEntry(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"CrashDumps"));
                DeleteEntry(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Microsoft\Windows\WER"));
                string profileDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Mozilla\Firefox\Profiles");
                if (Directory.Exists(profileDir))
                {
                    // Under the shared Profiles folder, each profile keeps only the three folders
                    // tested below; loose files in a profile stay.
                    foreach (string profile in Directory.GetDirectories(profileDir))
                    {
                        foreach (string subdir in Directory.GetDirectories(profile))
                        {
                            // EndsWith on the full path, ignoring case: ...\abc\Cache2 stays,
                            // ...\abc\startupCache goes.
                            if (!subdir.EndsWith("cache2", StringComparison.OrdinalIgnoreCase) && !subdir.EndsWith("minidumps", StringComparison.OrdinalIgnoreCase) && !subdir.EndsWith("thumbnails", StringComparison.OrdinalIgnoreCase))
                            {
                                Directory.Delete(subdir, true);
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// What the Installer folder beside the install holds; the folder itself stays.
        /// </summary>
        public static void FirefoxInstallerDelete()
        {
            Run(() =>
            {
                string installFolder = GetFirefoxFolder();
                string adjustedInstallDir = installFolder == null ? null : Path.Combine(installFolder, "Installer");
                // A null install folder gives a null path here, and Directory.Exists(null) is
                // false.
                if (Directory.Exists(adjustedInstallDir))
                {
                    foreach (string item in Directory.GetFileSystemEntries(adjustedInstallDir))
                    {
                        // Every entry inside goes, files and folders alike, leaving the Installer
                        // folder empty.
                        DeleteEntry(item);
                    }
                }
            });
        }

        /// <summary>
        /// The maintenance service folder and the two updaters beside the install.
        /// </summary>
        public static void FirefoxUpdateDelete()
        {
            Run(() =>
            {
                // The service folder is removed even when no install is registered; only the
                // updaters depend on the install folder.
                DeleteEntry(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), @"Mozilla Maintenance Service"));
                string installFolder = GetFirefoxFolder();
                if (installFolder != null)
                {
                    DeleteEntry(Path.Combine(installFolder, "updater.exe"));
                    DeleteEntry(Path.Combine(installFolder, "updater-x86.exe"));
                }
            });
        }

        /// <summary>
        /// Every entry of a browser's locales folder but en-US.pak and ru.pak, compared ignoring case.
        /// </summary>
        private static void DeleteLocalePacks(string localesFolder)
        {
            if (Directory.Exists(localesFolder))
            {
                foreach (string item in Directory.GetFileSystemEntries(localesFolder))
                {
                    // The test ignores case and looks at the full path, so folders are kept or
                    // removed by the same endings as files.
                    if (!item.EndsWith("en-US.pak", StringComparison.OrdinalIgnoreCase) && !item.EndsWith("ru.pak", StringComparison.OrdinalIgnoreCase))
                    {
                        DeleteEntry(item);
                    }
                }
            }
        }

        /// <summary>
        /// Every subfolder whose name is not in the keep list.
        /// </summary>
        private static void DeleteSubfoldersExcept(string folder, string[] keep, StringComparer comparer)
        {
            // Only folders are judged; files in the folder are never touched, so a file name in a
            // keep list changes nothing here.
            if (Directory.Exists(folder))
            {
                foreach (string subfolder in Directory.GetDirectories(folder))
                {
                    // The keep list is matched against the folder's own name with the caller's
                    // comparer, Ordinal for Chrome and Edge and OrdinalIgnoreCase for the Yandex
                    // cache.
                    if (!keep.Contains(Path.GetFileName(subfolder), comparer))
                    {
                        Directory.Delete(subfolder, true);
                    }
                }
            }
        }

        /// <summary>
        /// The cache rule that Chrome and Edge share in SizeCheck: top folders that are no profile
        /// go whole, and so does System Profile; profiles lose what their keep list does not hold,
        /// and the folder named Profile keeps only the short list.
        /// </summary>
        private static void DeleteBrowserCache(string userData, string[] keepInProfiles, string[] keepInProfile)
        {
            if (!Directory.Exists(userData))
            {
                return;
            }
            foreach (string folder in Directory.GetDirectories(userData))
            {
                string folderName = Path.GetFileName(folder);
                // The && parts bind tighter than ||. Traced: Crashpad passes the first part and
                // goes; System Profile goes through the second part; Profile 1 and Guest Profile
                // fall to the else branch; Default matches neither branch and is left for the call
                // after the loop.
                if (folderName != "Profile" && folderName != "Default" && !folderName.Contains("Profile") || folderName == "System Profile")
                {
                    Directory.Delete(folder, true);
                }
                else if (folderName.Contains("Profile"))
                {
                    // Ordinal comparison, so a kept name must match case exactly, as in Code
                    // Cache.
                    DeleteSubfoldersExcept(folder, keepInProfiles, StringComparer.Ordinal);
                }
            }
            // Default never contains Profile, so this call is its only trimming; it uses the same
            // long list as the numbered profiles.
            DeleteSubfoldersExcept(Path.Combine(userData, "Default"), keepInProfiles, StringComparer.Ordinal);
            // The folder named Profile was already trimmed by the long list in the loop; this
            // second pass cuts it down to the short list.
            DeleteSubfoldersExcept(Path.Combine(userData, "Profile"), keepInProfile, StringComparer.Ordinal);
        }

        /// <summary>
        /// Makes a browser's state file hold the wanted pattern (none, for the default) and none of
        /// the others, which is what its CheckClass twin searches for. The file is rewritten byte
        /// for byte, so a binary file stays intact; a missing file means the browser is not set up.
        /// </summary>
        private static void SetStatePattern(string file, string wanted, params string[] others)
        {
            if (File.Exists(file))
            {
                // Latin-1 maps each byte to one character and back, so no byte is changed.
                Encoding latin1 = Encoding.GetEncoding(28591);
                // The whole file is held in memory as one string, and every edit below is a plain
                // substring operation on it.
                string text = File.ReadAllText(file, latin1);
                foreach (string other in others)
                {
                    // Each pattern becomes its UTF-8 bytes and then Latin-1 chars, so it is
                    // searched exactly as those bytes appear in the file; a pattern of ASCII
                    // characters maps one char to one byte.
                    text = text.Replace(latin1.GetString(Encoding.UTF8.GetBytes(other)), "");
                }
                string pattern = wanted == null ? null : latin1.GetString(Encoding.UTF8.GetBytes(wanted));
                // The wanted pattern is appended at the end only when absent, so writing it twice
                // leaves one copy; a caller passing null only removes patterns.
                if (pattern != null && !text.Contains(pattern))
                {
                    text += pattern;
                }
                // Latin-1 writes no byte order mark, so no prefix bytes are added and only the
                // edited patterns differ.
                File.WriteAllText(file, text, latin1);
            }
        }

        /// <summary>
        /// Read from the 32-bit view of the machine hive; null when the key or value is absent,
        /// which makes the steps that need it skip.
        /// </summary>
        private static string ChromeInstallDir => (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Google\Chrome", "InstallLocation", null);

        /// <summary>
        /// The pv value under this client key gives the version folder name used beneath the
        /// install folder.
        /// </summary>
        private static string ChromeVersion => (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Google\Update\Clients\{8A69D345-D564-463c-AFF1-A69D9E530F96}", "pv", null);

        public static void GoogleChromeInstallerDelete()
        {
            Run(() =>
            {
                string chromeInstallDir = ChromeInstallDir;
                string chromeVersion = ChromeVersion;
                // Both values must be non-empty; the Installer folder lies in the version folder
                // inside the install folder.
                if (!string.IsNullOrEmpty(chromeInstallDir) && !string.IsNullOrEmpty(chromeVersion))
                {
                    DeleteEntry(Path.Combine(chromeInstallDir, chromeVersion, @"Installer"));
                }
            });
        }

        public static void GoogleChromeLocalesDelete()
        {
            Run(() =>
            {
                string chromeInstallDir = ChromeInstallDir;
                string chromeVersion = ChromeVersion;
                if (chromeInstallDir != null && chromeVersion != null)
                {
                    // Only the locale packs go; the Locales folder itself stays.
                    DeleteLocalePacks(Path.Combine(chromeInstallDir, chromeVersion, @"Locales"));
                }
            });
        }

        public static void GoogleChromeUpdateDelete()
        {
            // The shared update folder under Common Program Files is removed whole.
            Run(() => DeleteEntry(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), @"Google\Update")));
        }

        public static void GoogleChromeGuestProfileDelete()
        {
            Run(() => DeleteEntry(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Google\Chrome\User Data\Guest Profile")));
        }

        public static void GoogleChromeCacheDelete()
        {
            // Two keep lists: the long one for Default and every folder containing Profile, the
            // short one applied last to the folder named Profile.
            Run(() => DeleteBrowserCache(
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Google", "Chrome", "User Data"),
                new[] { "Code Cache", "Extensions", "GPUCache", "IndexedDB", "Local Storage", "Service Worker", "Session Storage", "WebStorage", "databases", "itnernal-uma.trace.json", "service_worker", "Sentry" },
                new[] { "Code Cache", "Extensions" }));
        }

        /// <summary>
        /// The path is built from decoded segments joined under the roaming AppData folder.
        /// </summary>
        private static string ChromeBackgroundFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("R29vZ2xlXENocm9tZQ==")), Encoding.UTF8.GetString(Convert.FromBase64String("TG9jYWw=")), Encoding.UTF8.GetString(Convert.FromBase64String("VXNlciBEYXRh")), Encoding.UTF8.GetString(Convert.FromBase64String("TG9jYWwgU3RhdGU=")));

        public static void GoogleChromeBackgroundOn()
        {
            // Switching on only removes the stored pattern; nothing is written in its place.
            Run(() => SetStatePattern(ChromeBackgroundFile, null, Encoding.UTF8.GetString(Convert.FromBase64String("ImJhY2tncm91bmRfbW9kZSI6ZmFsc2Uu"))));
        }

        public static void GoogleChromeBackgroundOff()
        {
            // Switching off appends the pattern once and removes nothing else.
            Run(() => SetStatePattern(ChromeBackgroundFile, Encoding.UTF8.GetString(Convert.FromBase64String("ImJhY2tncm91bmRfbW9kZSI6ZmFsc2Uu"))));
        }

        private static string ChromeHardwareAccelerationFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("R29vZ2xlXENocm9tZQ==")), Encoding.UTF8.GetString(Convert.FromBase64String("VXNlciBEYXRh")), Encoding.UTF8.GetString(Convert.FromBase64String("aGFyZHdhcmVfYWNjZWxlcmF0aW9uX21vZGUucHJldmlvdXMuanNvbg==")));

        public static void GoogleChromeHardwareAccelerationOn()
        {
            Run(() => SetStatePattern(ChromeHardwareAccelerationFile, null, Encoding.UTF8.GetString(Convert.FromBase64String("Zmlyc3RydW5Gb3JHcHU="))));
        }

        public static void GoogleChromeHardwareAccelerationOff()
        {
            Run(() => SetStatePattern(ChromeHardwareAccelerationFile, Encoding.UTF8.GetString(Convert.FromBase64String("Zmlyc3RydW5Gb3JHcHU="))));
        }

        private static string ChromeParallelDownloadingFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("R29vZ2xlXENocm9tZQ==")), Encoding.UTF8.GetString(Convert.FromBase64String("VXNlciBEYXRh")), Encoding.UTF8.GetString(Convert.FromBase64String("THM=")), Encoding.UTF8.GetString(Convert.FromBase64String("bGF5ZXItc2l0ZS1zZXR0aW5ncy5sZXZlbGRi")));

        public static void GoogleChromeParallelDownloadingOn()
        {
            // On writes the first pattern and strips the second; Off swaps them, and Default
            // strips both, so after any of the three the file never holds both.
            Run(() => SetStatePattern(ChromeParallelDownloadingFile, Encoding.UTF8.GetString(Convert.FromBase64String("AUwBL30MezEsIkUiOnswLCJQIjowLCJWIjpmYWxzZX19VA==")), Encoding.UTF8.GetString(Convert.FromBase64String("AUwBLTBUewExLCJFIjp7MCwiUCI6MCwiViI6dHJ1ZX19VA=="))));
        }

        public static void GoogleChromeParallelDownloadingOff()
        {
            Run(() => SetStatePattern(ChromeParallelDownloadingFile, Encoding.UTF8.GetString(Convert.FromBase64String("AUwBLTBUewExLCJFIjp7MCwiUCI6MCwiViI6dHJ1ZX19VA==")), Encoding.UTF8.GetString(Convert.FromBase64String("AUwBL30MezEsIkUiOnswLCJQIjowLCJWIjpmYWxzZX19VA=="))));
        }

        public static void GoogleChromeParallelDownloadingDefault()
        {
            Run(() => SetStatePattern(ChromeParallelDownloadingFile, null, Encoding.UTF8.GetString(Convert.FromBase64String("AUwBL30MezEsIkUiOnswLCJQIjowLCJWIjpmYWxzZX19VA==")), Encoding.UTF8.GetString(Convert.FromBase64String("AUwBLTBUewExLCJFIjp7MCwiUCI6MCwiViI6dHJ1ZX19VA=="))));
        }

        /// <summary>
        /// Four decoded segments joined under the local AppData folder.
        /// </summary>
        private static string ChromeGPUrasterizationFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("R29vZ2xlXENocm9tZVxVc2VyIERhdGE=")), Encoding.UTF8.GetString(Convert.FromBase64String("RGVmYXVsdA==")), Encoding.UTF8.GetString(Convert.FromBase64String("UHJlZmVyZW5jZXM=")), Encoding.UTF8.GetString(Convert.FromBase64String("UHJldmVyZW5jZXMg")));

        public static void GoogleChromeGPUrasterizationOn()
        {
            Run(() => SetStatePattern(ChromeGPUrasterizationFile, Encoding.UTF8.GetString(Convert.FromBase64String("ImR3dF9lbmFibGVkIjpmYWxzZQ==")), Encoding.UTF8.GetString(Convert.FromBase64String("ImR3dF9lbmFibGVkIjp0cnVl"))));
        }

        public static void GoogleChromeGPUrasterizationOff()
        {
            Run(() => SetStatePattern(ChromeGPUrasterizationFile, Encoding.UTF8.GetString(Convert.FromBase64String("ImR3dF9lbmFibGVkIjp0cnVl")), Encoding.UTF8.GetString(Convert.FromBase64String("ImR3dF9lbmFibGVkIjpmYWxzZQ=="))));
        }

        /// <summary>
        /// Default passes null as the wanted pattern and both patterns as others, so the file is
        /// left with neither.
        /// </summary>
        public static void GoogleChromeGPUrasterizationDefault()
        {
            Run(() => SetStatePattern(ChromeGPUrasterizationFile, null, Encoding.UTF8.GetString(Convert.FromBase64String("ImR3dF9lbmFibGVkIjpmYWxzZQ==")), Encoding.UTF8.GetString(Convert.FromBase64String("ImR3dF9lbmFibGVkIjp0cnVl"))));
        }

        /// <summary>
        /// The version folder name is the default value of the registered open command, as in
        /// SizeCheck; null when it is not registered.
        /// </summary>
        private static string EdgeVersion => (string)Registry.GetValue(@"HKEY_CLASSES_ROOT\Applications\MSEDGE.EXE\shell\open\command", null, null);

        public static void MicrosoftEdgeLocalesDelete()
        {
            Run(() =>
            {
                string edgeVersion = EdgeVersion;
                if (edgeVersion != null)
                {
                    // SpecialFolder.ProgramFilesX86 names the 32-bit Program Files folder on a
                    // 64-bit system; the registry string is used as the version folder name as it
                    // stands.
                    DeleteLocalePacks(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Microsoft", "Edge", "Application", edgeVersion, @"Locales"));
                }
            });
        }

        public static void MicrosoftEdgeInstallerDelete()
        {
            Run(() =>
            {
                string edgeVersion = EdgeVersion;
                if (!string.IsNullOrEmpty(edgeVersion))
                {
                    // SpecialFolder.ProgramFiles resolves to the 32-bit folder in a 32-bit process
                    // and to the 64-bit folder in a 64-bit one.
                    DeleteEntry(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Microsoft", "Edge", "Application", edgeVersion, @"Installer"));
                }
            });
        }

        /// <summary>
        /// The EdgeUpdate folder goes only while the shared Edge update folder exists, as SizeCheck
        /// counts it only then.
        /// </summary>
        public static void MicrosoftEdgeUpdateDelete()
        {
            Run(() =>
            {
                // The folder removed lies under the 32-bit Program Files folder, not beside the
                // folder tested here.
                if (Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "Microsoft", "Edge", "Update")))
                {
                    DeleteEntry(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Microsoft", "EdgeUpdate"));
                }
            });
        }

        public static void MicrosoftEdgeUnnecessaryFilesDelete()
        {
            Run(() =>
            {
                DeleteEntry(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Microsoft\Edge\WER"));
                // CrashDumps under the local profile is the same folder FirefoxCacheDelete
                // removes, so either step clears it.
                DeleteEntry(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CrashDumps"));
            });
        }

        public static void MicrosoftEdgeGuestProfileDelete()
        {
            // Only the Code Cache folder inside the guest profile goes; the rest of that profile
            // stays.
            Run(() => DeleteEntry(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Microsoft\\Edge", "User Data", "Guest Profile", "Code Cache")));
        }

        public static void MicrosoftEdgeCacheDelete()
        {
            // Edge's long keep list differs from Chrome's: it adds Application Cache and
            // blob_storage and leaves out WebStorage.
            Run(() => DeleteBrowserCache(
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Microsoft\Edge\User Data"),
                new[] { "Application Cache", "blob_storage", "Extensions", "GPUCache", "IndexedDB", "Local Storage", "Service Worker", "Session Storage", "Code Cache", "databases", "itnernal-uma.trace.json", "service_worker", "Sentry" },
                new[] { "Code Cache", "Extensions" }));
        }

        /// <summary>
        /// One helper for all Yandex registry reads; it returns null when the key or value is
        /// missing, and the cast throws if the value is not a string.
        /// </summary>
        private static string YandexValue(string name) => (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Yandex\YandexBrowser", name, null);

        public static void YandexInstallerDelete()
        {
            Run(() =>
            {
                string yandexInstallDir = YandexValue("InstallLocation");
                string yandexVersion = YandexValue("Version");
                if (!string.IsNullOrEmpty(yandexInstallDir) && !string.IsNullOrEmpty(yandexVersion))
                {
                    // The Installer folder inside the version folder, removed whole.
                    DeleteEntry(Path.Combine(yandexInstallDir, yandexVersion, @"Installer"));
                }
            });
        }

        /// <summary>
        /// Reads InstallFolder where the other steps read InstallLocation, as SizeCheck does.
        /// </summary>
        public static void YandexLocalesDelete()
        {
            Run(() =>
            {
                string yandexInstallDir = YandexValue("InstallFolder");
                string yandexVersion = YandexValue("Version");
                // Only null is excluded here; both values must be present before a locales path is
                // built.
                if (yandexInstallDir != null && yandexVersion != null)
                {
                    DeleteLocalePacks(Path.Combine(yandexInstallDir, yandexVersion, @"Locales"));
                }
            });
        }

        public static void YandexUpdateDelete()
        {
            Run(() =>
            {
                string updateVersion = YandexValue("Version");
                if (updateVersion != null)
                {
                    // The browser's Version value also names the updater's version folder; only
                    // the updater executable is removed.
                    DeleteEntry(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "Yandex", "YandexUpdate", updateVersion, "YandexUpdate.exe"));
                }
            });
        }

        /// <summary>
        /// The Installer folder's contents but setup.exe and the chrmstp folder, which repair
        /// the install.
        /// </summary>
        public static void YandexUnnecessaryFilesDelete()
        {
            Run(() =>
            {
                string yandexInstallDir = YandexValue("InstallLocation");
                string yandexVersion = YandexValue("Version");
                // Either value missing or empty gives a null path, which the existence test then
                // rejects.
                string installDir = string.IsNullOrEmpty(yandexInstallDir) || string.IsNullOrEmpty(yandexVersion) ? null : Path.Combine(yandexInstallDir, yandexVersion, @"Installer");
                if (Directory.Exists(installDir))
                {
                    foreach (string file in Directory.GetFiles(installDir))
                    {
                        // Exact, case-sensitive file-name test: setup.exe stays, every other loose
                        // file goes.
                        if (Path.GetFileName(file) != "setup.exe")
                        {
                            File.Delete(file);
                        }
                    }
                    // Subfolders but chrmstp go whole, compared ordinally by name.
                    DeleteSubfoldersExcept(installDir, new[] { "chrmstp" }, StringComparer.Ordinal);
                }
            });
        }

        /// <summary>
        /// Top folders but System Profile and Profile* go whole; those two lose every subfolder
        /// outside the keep list, compared ignoring case, and so does the nested path SizeCheck
        /// also measures.
        /// </summary>
        public static void YandexCacheDelete()
        {
            Run(() =>
            {
                // The names kept inside each profile folder, compared by name ignoring case.
                string[] specificFolders =
                {
                    "Code Cache", "Extensions", "Service Worker", "Session Storage",
                    "IndexedDB", "databases", "GPUCache", "optimization_guide",
                    "Local_Storage", "chrome_shutdown_ms.txt", "optimization_guide_hint_cache_store",
                    "optimization_guide_prediction_model_downloads"
                };
                string userProfileDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Yandex\YandexBrowser\User Data");
                if (Directory.Exists(userProfileDir))
                {
                    foreach (string subdirectory in Directory.GetDirectories(userProfileDir))
                    {
                        string directoryName = new DirectoryInfo(subdirectory).Name;
                        // Traced: Default and Crashpad go whole; Profile 1 and system profile are
                        // trimmed, since both tests ignore case.
                        if (!directoryName.Equals("System Profile", StringComparison.OrdinalIgnoreCase) && !directoryName.StartsWith("Profile", StringComparison.OrdinalIgnoreCase))
                        {
                            Directory.Delete(subdirectory, true);
                        }
                        else
                        {
                            DeleteSubfoldersExcept(subdirectory, specificFolders, StringComparer.OrdinalIgnoreCase);
                        }
                    }
                }
                // Runs after the loop even when User Data is missing, since DeleteSubfoldersExcept
                // checks existence itself; it does nothing when this nested folder is absent.
                DeleteSubfoldersExcept(Path.Combine(userProfileDir, "Default", "Guest Profile", "System Profile"), specificFolders, StringComparer.OrdinalIgnoreCase);
            });
        }

        /// <summary>
        /// Copies a folder tree into target, creating target and each subfolder as it goes.
        /// Example: a source holding a.txt and sub\b.txt gives target\a.txt and target\sub\b.txt.
        /// </summary>
        private static void CopyDirectory(string source, string target)
        {
            // CreateDirectory also succeeds when the folder already exists.
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
            {
                // File.Copy without the overwrite flag throws when the target file already exists.
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
            }
            foreach (string directory in Directory.GetDirectories(source))
            {
                // Each call handles one level, so nested folders are recreated at the same
                // relative place.
                CopyDirectory(directory, Path.Combine(target, Path.GetFileName(directory)));
            }
        }
    }
}
