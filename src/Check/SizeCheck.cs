/*
 * Estimates how many bytes a cleanup would free for several installed applications, and only
 * reads, never deletes. Each method finds folders from known user folders, registry values, the
 * steam protocol command or an ini setting, then sums file lengths while skipping the names it
 * keeps. GetDirectorySize sums a whole tree and lets exceptions escape. Every other method except
 * FormatBytes catches any exception, shows its message in a message box and returns the sum so
 * far; YandexUpdateSize returns a constant instead. Totals live in locals, and parallel loops add
 * to them with Interlocked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Windows;

namespace Debloater.Check
{
    /// <summary>
    /// Holds only static methods and no fields, so no call depends on an earlier one and the
    /// methods can be called in any order.
    /// </summary>
    internal class SizeCheck
    {
        /// <summary>
        /// Sums the length of every file under dirPath at any depth; folders add nothing of their
        /// own. Nearly every size method below calls it for whole folders, so its failure rules
        /// become theirs.
        /// </summary>
        public static long GetDirectorySize(string dirPath)
        {
            // GetFiles with AllDirectories builds the full recursive list before any length is
            // read. A missing folder, or any subfolder that cannot be listed, throws here for the
            // whole call, and nothing in this method catches it, so the caller's catch handles it.
            string[] files = Directory.GetFiles(dirPath, "*", SearchOption.AllDirectories);
            long size = 0;
            // The body runs on several threads at once, so the captured long is updated with
            // Interlocked.Add; a plain += could lose additions. An exception in any iteration
            // leaves Parallel.ForEach wrapped in an AggregateException.
            Parallel.ForEach(files, fileName =>
            {
                System.Threading.Interlocked.Add(ref size, new FileInfo(fileName).Length);
            });
            // Parallel.ForEach returns only after every iteration has finished, so this read sees
            // all additions. An empty tree gives 0.
            return size;
        }
        /// <summary>
        /// Turns a byte count into a short text with one unit from B to TB, each unit 1024 times
        /// the one before.
        /// </summary>
        public static string FormatBytes(long bytes)
        {
            // TB is the last unit, so larger values stay in TB: 2^50 bytes prints as "1024 TB".
            string[] Suffix = { "B", "KB", "MB", "GB", "TB" };
            int i = 0;
            // Working in double keeps the fraction that integer division by 1024 would drop.
            double dblSByte = bytes;
            // Stops when the value falls below 1024 or the unit reaches TB. A negative input never
            // enters the loop and prints in bytes, so -2048 gives "-2048 B".
            while (dblSByte >= 1024 && i < Suffix.Length - 1)
            {
                dblSByte /= 1024.0;
                i++;
            }

            // The 0.## pattern prints at most two decimals and drops trailing zeros: 1536 gives
            // "1.5 KB", 1048576 gives "1 MB" and 1000 gives "1000 B". No format provider is
            // passed, so the decimal separator follows the current culture.
            return String.Format("{0:0.##} {1}", dblSByte, Suffix[i]);
        }
        /// <summary>
        /// Measures the top-level files and folders of the discord_desktop_core folder under
        /// whatever CheckClass.GetDiscordAppFolder returns, leaving out entries that match
        /// validDirs. Folders count as whole trees through GetDirectorySize, and files count by
        /// their own length.
        /// </summary>
        public static long DiscordModulesSize()
        {
            // validDirs holds substrings, not names: an entry is left out when its full path, as
            // GetFileSystemEntries returns it, contains any of these strings anywhere.
            List<string> validDirs = new List<string>()
            {
                "100-percent", "discord_krisp", "discord_modules", "discord_cloudsync",
                "discord_desktop_core", "discord_voice", "discord_utils", "modules"
            };

            long totalSize = 0;

            try
            {
                // If the folder lookup returns null, Path.Combine throws ArgumentNullException.
                // The catch reports it and the method returns 0.
                string appDirPath = Path.Combine(CheckClass.GetDiscordAppFolder(), "discord_desktop_core");

                // A missing folder is not an error: the method returns 0 and shows no message.
                if (Directory.Exists(appDirPath))
                {
                    // GetFileSystemEntries lists files and folders of this one level, each
                    // returned as a path that begins with appDirPath.
                    string[] items = Directory.GetFileSystemEntries(appDirPath);

                    Parallel.ForEach(items, moduleItem =>
                    {
                        // Any tries every validDirs string against the entry's path, and one hit
                        // is enough to exclude it. The list is only read inside the parallel body,
                        // never changed.
                        if (!validDirs.Any(dir => moduleItem.Contains(dir)))
                        {
                            // An entry removed between listing and this test is neither a file nor
                            // a folder and adds nothing.
                            if (File.Exists(moduleItem))
                            {
                                // The iterations run concurrently, so the shared total is updated
                                // through Interlocked.Add, as in GetDirectorySize.
                                System.Threading.Interlocked.Add(ref totalSize, new FileInfo(moduleItem).Length);
                            }
                            else if (Directory.Exists(moduleItem))
                            {
                                // If GetDirectorySize throws inside the parallel loop, the
                                // AggregateException reaches the catch below.
                                System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(moduleItem));
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // totalSize then holds whatever was added before the throw, so the returned value
                // can be a partial sum rather than 0.
                MessageBox.Show("Ошибка... " + ex.Message);
            }
            return totalSize;
        }
        /// <summary>
        /// Sums the folders directly under modules whose full path contains discord-overlay or
        /// discord_overlay. A file with such a name is skipped because only Directory.Exists admits
        /// an entry. The loop is sequential, measuring one entry at a time.
        /// </summary>
        public static long DiscordOverlaySize()
        {
            long totalSize = 0;

            try
            {
                string appDirPath = Path.Combine(CheckClass.GetDiscordAppFolder(), "modules");

                if (Directory.Exists(appDirPath))
                {
                    string[] items = Directory.GetFileSystemEntries(appDirPath);

                    for (int i = 0; i < items.Length; i++)
                    {
                        string moduleItem = items[i];

                        // Either spelling is enough. String.Contains(string) is ordinal, so the
                        // match is case-sensitive: DISCORD_OVERLAY would not match.
                        if (moduleItem.Contains("discord-overlay") || moduleItem.Contains("discord_overlay"))
                        {
                            if (Directory.Exists(moduleItem))
                            {
                                System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(moduleItem));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Counts what the locales folder would free if only en-US.pak and ru.pak were kept: every
        /// other top-level file plus every subfolder in full.
        /// </summary>
        public static long DiscordLocalesSize()
        {
            long totalSize = 0;

            try
            {
                string appDirPath = Path.Combine(CheckClass.GetDiscordAppFolder(), "locales");

                if (Directory.Exists(appDirPath))
                {
                    string[] files = Directory.GetFiles(appDirPath);

                    Parallel.ForEach(files, fileToDelete =>
                    {
                        // EndsWith runs on the full path with OrdinalIgnoreCase, so EN-US.PAK is
                        // kept as well, and so is any file whose name ends in the letters ru.pak;
                        // de.pak, for example, is counted.
                        if (!fileToDelete.EndsWith("en-US.pak", StringComparison.OrdinalIgnoreCase) && !fileToDelete.EndsWith("ru.pak", StringComparison.OrdinalIgnoreCase))
                        {
                            System.Threading.Interlocked.Add(ref totalSize, new FileInfo(fileToDelete).Length);
                        }
                    });

                    // Subfolders have no keep list, so each one is counted whole. This loop starts
                    // only after the file loop has finished, and both add to the same total.
                    Parallel.ForEach(Directory.GetDirectories(appDirPath), subDirectory =>
                    {
                        System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(subDirectory));
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Sums every subfolder of the discord folder under roaming ApplicationData except Local
        /// Storage. Files lying directly in that folder are not counted, because only
        /// GetDirectories is used.
        /// </summary>
        public static long DiscordCacheSize()
        {
            long totalSize = 0;

            try
            {
                string appDirPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "discord");

                if (Directory.Exists(appDirPath))
                {
                    // This path is built the same way GetDirectories builds each child, appDirPath
                    // plus separator plus name, so the full paths can be compared directly.
                    string localStoragePath = Path.Combine(appDirPath, "Local Storage");

                    Parallel.ForEach(Directory.GetDirectories(appDirPath), folder =>
                    {
                        // != is ordinal and case-sensitive, so Local Storage is spared only when
                        // its casing is exactly as written. The Exists test drops a folder removed
                        // after listing.
                        if (folder != localStoragePath && Directory.Exists(folder))
                        {
                            System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(folder));
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Sums everything in Discord under LocalApplicationData except top-level files ending in
        /// Update.exe: all other top-level files and every subfolder in full.
        /// </summary>
        public static long DiscordUnnecessaryFilesSize()
        {
            long totalSize = 0;

            try
            {
                string appDirPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Discord";

                if (Directory.Exists(appDirPath))
                {
                    Parallel.ForEach(Directory.GetFiles(appDirPath), file =>
                    {
                        // EndsWith(string) without a comparison argument is culture-sensitive and
                        // case-sensitive, so a lower-case update.exe would be counted.
                        if (!file.EndsWith("Update.exe"))
                        {
                            System.Threading.Interlocked.Add(ref totalSize, new FileInfo(file).Length);
                        }
                    });

                    Parallel.ForEach(Directory.GetDirectories(appDirPath), directory =>
                    {
                        System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(directory));
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Same steps as DiscordModulesSize, rooted at ptb_desktop_core under whatever
        /// CheckClass.GetDiscordPTBAppFolder returns. validDirs is the same list, and
        /// ptb_desktop_core is not one of its substrings.
        /// </summary>
        public static long DiscordPTBModulesSize()
        {
            List<string> validDirs = new List<string>()
            {
                "100-percent", "discord_krisp", "discord_modules", "discord_cloudsync",
                "discord_desktop_core", "discord_voice", "discord_utils", "modules"
            };

            long totalSize = 0;

            try
            {
                string appDirPath = Path.Combine(CheckClass.GetDiscordPTBAppFolder(), "ptb_desktop_core");

                if (Directory.Exists(appDirPath))
                {
                    string[] items = Directory.GetFileSystemEntries(appDirPath);

                    Parallel.ForEach(items, moduleItem =>
                    {
                        // The same substring test on full paths decides which entries are left
                        // out.
                        if (!validDirs.Any(dir => moduleItem.Contains(dir)))
                        {
                            if (File.Exists(moduleItem))
                            {
                                System.Threading.Interlocked.Add(ref totalSize, new FileInfo(moduleItem).Length);
                            }
                            else if (Directory.Exists(moduleItem))
                            {
                                System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(moduleItem));
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }
            return totalSize;
        }
        /// <summary>
        /// Mirrors DiscordOverlaySize on the modules folder of the PTB app folder, testing the same
        /// two overlay names.
        /// </summary>
        public static long DiscordPTBOverlaySize()
        {
            long totalSize = 0;

            try
            {
                string appDirPath = Path.Combine(CheckClass.GetDiscordPTBAppFolder(), "modules");

                if (Directory.Exists(appDirPath))
                {
                    string[] items = Directory.GetFileSystemEntries(appDirPath);

                    for (int i = 0; i < items.Length; i++)
                    {
                        string moduleItem = items[i];

                        if (moduleItem.Contains("discord-overlay") || moduleItem.Contains("discord_overlay"))
                        {
                            if (Directory.Exists(moduleItem))
                            {
                                System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(moduleItem));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Mirrors DiscordLocalesSize for the PTB app folder's locales, with the same two kept
        /// files and all subfolders counted whole.
        /// </summary>
        public static long DiscordPTBLocalesSize()
        {
            long totalSize = 0;

            try
            {
                string appDirPath = Path.Combine(CheckClass.GetDiscordPTBAppFolder(), "locales");

                if (Directory.Exists(appDirPath))
                {
                    string[] files = Directory.GetFiles(appDirPath);

                    Parallel.ForEach(files, fileToDelete =>
                    {
                        if (!fileToDelete.EndsWith("en-US.pak", StringComparison.OrdinalIgnoreCase) && !fileToDelete.EndsWith("ru.pak", StringComparison.OrdinalIgnoreCase))
                        {
                            System.Threading.Interlocked.Add(ref totalSize, new FileInfo(fileToDelete).Length);
                        }
                    });

                    Parallel.ForEach(Directory.GetDirectories(appDirPath), subDirectory =>
                    {
                        System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(subDirectory));
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Mirrors DiscordCacheSize for discordptb under roaming ApplicationData, again sparing
        /// only Local Storage and ignoring top-level files.
        /// </summary>
        public static long DiscordPTBCacheSize()
        {
            long totalSize = 0;

            try
            {
                string appDirPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "discordptb");

                if (Directory.Exists(appDirPath))
                {
                    string localStoragePath = Path.Combine(appDirPath, "Local Storage");

                    Parallel.ForEach(Directory.GetDirectories(appDirPath), folder =>
                    {
                        if (folder != localStoragePath && Directory.Exists(folder))
                        {
                            System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(folder));
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Mirrors DiscordUnnecessaryFilesSize for DiscordPTB under LocalApplicationData, sparing
        /// top-level files ending in Update.exe.
        /// </summary>
        public static long DiscordPTBUnnecessaryFilesSize()
        {
            long totalSize = 0;

            try
            {
                string appDirPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\DiscordPTB";

                if (Directory.Exists(appDirPath))
                {
                    Parallel.ForEach(Directory.GetFiles(appDirPath), file =>
                    {
                        if (!file.EndsWith("Update.exe"))
                        {
                            System.Threading.Interlocked.Add(ref totalSize, new FileInfo(file).Length);
                        }
                    });

                    Parallel.ForEach(Directory.GetDirectories(appDirPath), directory =>
                    {
                        System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(directory));
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Sums the contents of Spotify\Data under LocalApplicationData with three folder rules.
        /// Any folder ending in MercuryStorage is left out. A folder ending in Storage counts only
        /// the part outside its PRESET_STORAGE child. Every other folder, and every top-level file,
        /// counts in full.
        /// </summary>
        public static long SpotifyCacheSize()
        {
            long totalSize = 0;

            try
            {
                string userProfileDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Spotify\Data");

                if (Directory.Exists(userProfileDir))
                {
                    // Top-level files and folders are joined into one sequence, and each item is
                    // told apart again by its attributes.
                    Parallel.ForEach(Directory.GetFiles(userProfileDir).Concat(Directory.GetDirectories(userProfileDir)), path =>
                    {
                        // File.GetAttributes throws if the entry vanished after listing, and that
                        // ends the whole method through the catch.
                        if ((File.GetAttributes(path) & FileAttributes.Directory) == FileAttributes.Directory)
                        {
                            // This test must come before the Storage test, because MercuryStorage
                            // also ends with Storage and would otherwise be handled as a plain
                            // Storage folder.
                            if (!path.EndsWith("MercuryStorage"))
                            {
                                if (path.EndsWith("Storage"))
                                {
                                    string presetStoragePath = Path.Combine(path, "PRESET_STORAGE");
                                    // A Storage folder without a PRESET_STORAGE child adds nothing
                                    // at all, not its full size.
                                    if (Directory.Exists(presetStoragePath))
                                    {
                                        long storageSize = GetDirectorySize(path);
                                        long presetStorageSize = GetDirectorySize(presetStoragePath);
                                        // The difference counts everything in Storage except the
                                        // PRESET_STORAGE tree: Storage at 500 MB holding
                                        // PRESET_STORAGE at 120 MB adds 380 MB.
                                        System.Threading.Interlocked.Add(ref totalSize, storageSize - presetStorageSize);
                                    }
                                }
                                else
                                {
                                    System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(path));
                                }
                            }
                        }
                        else
                        {
                            // Top-level files are always counted; there is no keep list for them.
                            System.Threading.Interlocked.Add(ref totalSize, new FileInfo(path).Length);
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Counts every file and folder directly in Spotify\locales under LocalApplicationData,
        /// except entries named en-US.pak or ru.pak.
        /// </summary>
        public static long SpotifyLocalesSize()
        {
            long totalSize = 0;

            try
            {
                string localesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Spotify", "locales");
                // Unlike the EndsWith tests in the other locale methods, this list is matched
                // against whole file names, ignoring case. RU.PAK is kept, but a name that only
                // ends in ru.pak is counted.
                string[] filesToKeep = { "en-US.pak", "ru.pak" };

                if (Directory.Exists(localesPath))
                {
                    string[] itemsInLocales = Directory.GetFileSystemEntries(localesPath);

                    Parallel.ForEach(itemsInLocales, itemPath =>
                    {
                        // Path.GetFileName takes the last path segment, so folders are matched by
                        // their own name too.
                        string itemName = Path.GetFileName(itemPath);

                        if (!filesToKeep.Contains(itemName, StringComparer.OrdinalIgnoreCase))
                        {
                            if (File.Exists(itemPath))
                            {
                                System.Threading.Interlocked.Add(ref totalSize, new FileInfo(itemPath).Length);
                            }
                            else if (Directory.Exists(itemPath))
                            {
                                System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(itemPath));
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Sizes the Installer folder of the installed version. The install location and the
        /// version both come from HKEY_LOCAL_MACHINE under WOW6432Node, and the folder is
        /// InstallLocation\version\Installer.
        /// </summary>
        public static long GoogleChromeInstallerSize()
        {
            long totalSize = 0;

            try
            {
                // Registry.GetValue returns null when the key is absent and the given default
                // (null) when the value is absent; either case returns 0 with no message. A value
                // that is not a string makes the cast throw, and the catch reports it.
                string chromeInstallDir = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Google\Chrome", "InstallLocation", null);

                if (!string.IsNullOrEmpty(chromeInstallDir))
                {
                    // pv becomes a folder name: an install location C:\X with pv 1.2 leads to
                    // C:\X\1.2\Installer.
                    string chromeVersion = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Google\Update\Clients\{8A69D345-D564-463c-AFF1-A69D9E530F96}", "pv", null);

                    if (!string.IsNullOrEmpty(chromeVersion))
                    {
                        string installerFolder = Path.Combine(chromeInstallDir, chromeVersion, @"Installer");

                        if (Directory.Exists(installerFolder))
                        {
                            // The whole Installer tree is counted, files at every depth.
                            totalSize += GetDirectorySize(installerFolder);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Counts the Locales folder of the installed version, keeping en-US.pak and ru.pak by the
        /// same full-path EndsWith test as the Discord locale methods.
        /// </summary>
        public static long GoogleChromeLocalesSize()
        {
            long totalSize = 0;

            try
            {
                string chromeInstallDir = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Google\Chrome", "InstallLocation", null);
                string chromeVersion = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Google\Update\Clients\{8A69D345-D564-463c-AFF1-A69D9E530F96}", "pv", null);
                // Neither registry value is checked here: if either is null, Path.Combine throws
                // ArgumentNullException, the catch shows it, and 0 is returned.
                string localesFolder = Path.Combine(chromeInstallDir, chromeVersion, @"Locales");

                if (Directory.Exists(localesFolder))
                {
                    // Entries may be files or folders; folders that pass the test count as whole
                    // trees.
                    Parallel.ForEach(Directory.GetFileSystemEntries(localesFolder), item =>
                    {
                        if (!item.EndsWith("en-US.pak", StringComparison.OrdinalIgnoreCase) && !item.EndsWith("ru.pak", StringComparison.OrdinalIgnoreCase))
                        {
                            if (File.Exists(item))
                            {
                                System.Threading.Interlocked.Add(ref totalSize, new FileInfo(item).Length);
                            }
                            else if (Directory.Exists(item))
                            {
                                System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(item));
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Counts the whole Google\Update folder under CommonProgramFiles. For a 32-bit process on
        /// 64-bit Windows, that special folder resolves to the x86 Common Files tree.
        /// </summary>
        public static long GoogleChromeUpdateSize()
        {
            long totalSize = 0;

            try
            {
                string updateFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), @"Google\Update");

                if (Directory.Exists(updateFolder))
                {
                    totalSize += GetDirectorySize(updateFolder);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Returns the size of the whole Guest Profile folder under the Chrome User Data folder, or
        /// 0 when it is absent.
        /// </summary>
        public static long GoogleChromeGuestProfileSize()
        {
            long totalSize = 0;

            try
            {
                string folder = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    @"Google\Chrome\User Data\Guest Profile"
                );

                if (Directory.Exists(folder))
                {
                    totalSize = GetDirectorySize(folder);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Works through User Data in three passes. Top-level folders that are not profiles count
        /// whole. Folders with Profile in the name count only subfolders not on
        /// allowedFoldersInDefaultAndProfiles. Default, and then the folder named exactly Profile,
        /// are scanned with their own lists. Inside a profile only subfolders are measured; loose
        /// files there add nothing.
        /// </summary>
        public static long GoogleChromeCacheSize()
        {
            long totalSize = 0;

            try
            {
                // Names on this list are kept. Comparisons use ==, so a match must be exact and
                // case-sensitive.
                string[] allowedFoldersInDefaultAndProfiles = { "Code Cache", "Extensions", "GPUCache", "IndexedDB", "Local Storage", "Service Worker", "Session Storage", "WebStorage", "databases", "itnernal-uma.trace.json", "service_worker", "Sentry" };
                // This shorter list applies only to the folder named exactly Profile, in the third
                // pass.
                string[] allowedFoldersInGuest = { "Code Cache", "Extensions" };

                string userDefaultPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Google", "Chrome", "User Data");
                string userDefaultProfilePath = Path.Combine(userDefaultPath, "Default");
                string userProfilePath = Path.Combine(userDefaultPath, "Profile");

                // User Data is listed without an existence check. If it is absent,
                // DirectoryNotFoundException goes to the catch and 0 is returned.
                Parallel.ForEach(Directory.GetDirectories(userDefaultPath), folder =>
                {
                    string folderName = Path.GetFileName(folder);
                    // && binds tighter than ||, so this reads: (not Profile, not Default, no
                    // Profile in the name) or exactly System Profile. Crashpad and System Profile
                    // count whole. Profile 1 and Guest Profile take the else branch. Default also
                    // takes it, but fails the inner Profile test and is left for the second pass.
                    if (folderName != "Profile" && folderName != "Default" && !folderName.Contains("Profile") || folderName == "System Profile")
                    {
                        System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(folder));
                    }
                    else
                    {
                        if (folderName.Contains("Profile"))
                        {
                            // This loop is sequential within one parallel iteration, but other
                            // iterations add to totalSize at the same time, so Interlocked is
                            // still needed.
                            string[] subdirectories = Directory.GetDirectories(folder);

                            for (int i = 0; i < subdirectories.Length; i++)
                            {
                                string subfolder = subdirectories[i];

                                {
                                    string subfolderName = Path.GetFileName(subfolder);
                                    // A subfolder is counted only when no list entry equals its
                                    // name exactly.
                                    if (!Array.Exists(allowedFoldersInDefaultAndProfiles, element => element == subfolderName))
                                    {
                                        System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(subfolder));
                                    }
                                }
                            }
                        }

                    }
                }); ;

                // Default is measured here against the same keep list used for the numbered
                // profiles.
                if (Directory.Exists(userDefaultProfilePath))
                {
                    Parallel.ForEach(Directory.GetDirectories(userDefaultProfilePath), folder =>
                    {
                        string folderName = Path.GetFileName(folder);
                        if (!Array.Exists(allowedFoldersInDefaultAndProfiles, element => element == folderName))
                        {
                            System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(folder));
                        }
                    });
                }

                // The folder named exactly Profile is measured here against allowedFoldersInGuest.
                if (Directory.Exists(userProfilePath))
                {
                    Parallel.ForEach(Directory.GetDirectories(userProfilePath), folder =>
                    {
                        string folderName = Path.GetFileName(folder);
                        if (!Array.Exists(allowedFoldersInGuest, element => element == folderName))
                        {
                            System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(folder));
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Same steps as GoogleChromeInstallerSize, with InstallLocation and Version both read from
        /// the Yandex\YandexBrowser key under WOW6432Node; a missing value returns 0 without a
        /// message.
        /// </summary>
        public static long YandexInstallerSize()
        {
            long totalSize = 0;

            try
            {
                string yandexInstallDir = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Yandex\YandexBrowser", "InstallLocation", null);

                if (!string.IsNullOrEmpty(yandexInstallDir))
                {
                    string yandexVersion = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Yandex\YandexBrowser", "Version", null);

                    if (!string.IsNullOrEmpty(yandexVersion))
                    {
                        string installerFolder = Path.Combine(yandexInstallDir, yandexVersion, @"Installer");

                        if (Directory.Exists(installerFolder))
                        {
                            totalSize += GetDirectorySize(installerFolder);
                        }
                    }
                }
            }   
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Counts the Locales folder of the installed version, sparing en-US.pak and ru.pak. The
        /// base folder comes from the InstallFolder value, not from InstallLocation as in the other
        /// Yandex methods.
        /// </summary>
        public static long YandexLocalesSize()
        {
            long totalSize = 0;

            try
            {
                string yandexInstallDir = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Yandex\YandexBrowser", "InstallFolder", null);
                string yandexVersion = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Yandex\YandexBrowser", "Version", null);
                // No null checks: a missing value makes Path.Combine throw ArgumentNullException,
                // which the catch reports, and 0 is returned.
                string localesFolder = Path.Combine(yandexInstallDir, yandexVersion, @"Locales");

                if (Directory.Exists(localesFolder))
                {
                    Parallel.ForEach(Directory.GetFileSystemEntries(localesFolder), item =>
                    {
                        if (!item.EndsWith("en-US.pak", StringComparison.OrdinalIgnoreCase) && !item.EndsWith("ru.pak", StringComparison.OrdinalIgnoreCase))
                        {
                            // The outer test admits an entry only if it still exists as a file or
                            // a folder; the inner branches then choose how to measure it.
                            if (File.Exists(item) || Directory.Exists(item))
                            {
                                if (File.Exists(item))
                                {
                                    System.Threading.Interlocked.Add(ref totalSize, new FileInfo(item).Length);
                                }
                                else if (Directory.Exists(item))
                                {
                                    System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(item));
                                }
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Returns the length of YandexUpdate.exe, found in a folder named after the browser's
        /// Version value under CommonProgramFiles\Yandex\YandexUpdate.
        /// </summary>
        public static long YandexUpdateSize()
        {
            try
            {
                string yandexUpdateDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "Yandex", "YandexUpdate");
                string updateVersion = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Yandex\YandexBrowser", "Version", null);
                // The variable holds a file path: with a Version of 1.2 it ends in
                // YandexUpdate\1.2\YandexUpdate.exe.
                string updateFolder = Path.Combine(yandexUpdateDir, updateVersion, "YandexUpdate.exe");

                if (File.Exists(updateFolder))
                {
                    FileInfo fi = new FileInfo(updateFolder);
                    // Only this path returns a measured size.
                    return fi.Length;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            // When the file is missing, a registry value is null, or any step throws, the method
            // returns the constant 196608 instead of 0; FormatBytes shows it as 192 KB.
            return 196608;
        }
        /// <summary>
        /// Counts the Installer folder of the installed version except for two items: the top-level
        /// file setup.exe and the top-level folder chrmstp. YandexInstallerSize reads the same
        /// folder and counts all of it, so the two totals overlap.
        /// </summary>
        public static long YandexUnnecessaryFilesSize()
        {
            long totalSize = 0;

            try
            {
                string yandexInstallDir = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Yandex\YandexBrowser", "InstallLocation", null);

                if (!string.IsNullOrEmpty(yandexInstallDir))
                {
                    string yandexVersion = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Yandex\YandexBrowser", "Version", null);

                    if (!string.IsNullOrEmpty(yandexVersion))
                    {
                        string installDir = Path.Combine(yandexInstallDir, yandexVersion, @"Installer");

                        if (Directory.Exists(installDir))
                        {
                            // These loops are sequential, so a plain += adds to the total here.
                            string[] files = Directory.GetFiles(installDir);
                            for (int i = 0; i < files.Length; i++)
                            {
                                string file = files[i];

                                // Name tests are exact and case-sensitive, so Setup.exe would be
                                // counted.
                                if (Path.GetFileName(file) != "setup.exe")
                                {
                                    totalSize += new FileInfo(file).Length;
                                }
                            }

                            string[] directories = Directory.GetDirectories(installDir);
                            for (int i = 0; i < directories.Length; i++)
                            {
                                string directory = directories[i];

                                // Only the chrmstp folder at this level is spared; a chrmstp
                                // folder deeper inside another subfolder is counted along with its
                                // parent.
                                if (Path.GetFileName(directory) != "chrmstp")
                                {
                                    totalSize += GetDirectorySize(directory);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Sums User Data in two passes. In the first, folders other than System Profile and names
        /// starting with Profile count in full, while those profile folders count only subfolders
        /// not on specificFolders. The second pass measures one nested folder the same way.
        /// </summary>
        public static long YandexCacheSize()
        {
            long totalSize = 0;

            try
            {
                // Names on this list are kept, and matches ignore case. Only folder names are
                // compared, because only subdirectories are listed.
                string[] specificFolders =
                {
                    "Code Cache", "Extensions", "Service Worker", "Session Storage",
                    "IndexedDB", "databases", "GPUCache", "optimization_guide",
                    "Local_Storage", "chrome_shutdown_ms.txt", "optimization_guide_hint_cache_store",
                    "optimization_guide_prediction_model_downloads"
                };

                string userProfileDir = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    @"Yandex\YandexBrowser\User Data"
                    );

                if (Directory.Exists(userProfileDir))
                {
                    Parallel.ForEach(Directory.GetDirectories(userProfileDir), subdirectory =>
                    {
                        string directoryName = new DirectoryInfo(subdirectory).Name;

                        // Default and Guest Profile do not start with Profile, so this pass counts
                        // them in full. System Profile, Profile 1 and any name starting with
                        // profile, in any case, get the per-subfolder rule instead.
                        if (!directoryName.Equals("System Profile", StringComparison.OrdinalIgnoreCase) && !directoryName.StartsWith("Profile", StringComparison.OrdinalIgnoreCase))
                        {
                            System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(subdirectory));
                        }
                        else
                        {
                            // A sequential loop inside a parallel iteration; Interlocked still
                            // guards the shared total against the other iterations.
                            string[] subdirectories = Directory.GetDirectories(subdirectory);
                            for (int i = 0; i < subdirectories.Length; i++)
                            {
                                string subdir = subdirectories[i];

                                {
                                    string directoryInSubdirectory = new DirectoryInfo(subdir).Name;

                                    if (!Array.Exists(specificFolders, folder => folder.Equals(directoryInSubdirectory, StringComparison.OrdinalIgnoreCase)))
                                    {
                                        System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(subdir));
                                    }
                                }
                            }
                        }
                    });
                }

                string[] userPaths =
                {
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                        @"Yandex\YandexBrowser\User Data",
                        "Default",
                        "Guest Profile",
                        "System Profile"
                };


                // Path.Combine joins all five segments into one path ending in User
                // Data\Default\Guest Profile\System Profile, so the next block looks at that
                // single folder's subfolders.
                string combinedUserPath = Path.Combine(userPaths);

                if (Directory.Exists(combinedUserPath))
                {
                    Parallel.ForEach(Directory.GetDirectories(combinedUserPath), subdirectory =>
                    {
                        string directoryName = new DirectoryInfo(subdirectory).Name;

                        if (!Array.Exists(specificFolders, folder => folder.Equals(directoryName, StringComparison.OrdinalIgnoreCase)))
                        {
                            System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(subdirectory));
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Sizes the Installer folder beside the path found in the default value of
        /// HKLM\SOFTWARE\Mozilla\Mozilla Firefox, summing its top-level files and then its
        /// subfolder trees.
        /// </summary>
        public static long FirefoxInstallerSize()
        {
            long totalSize = 0;

            try
            {
                // A null value name reads the key's default value.
                string firefoxInstallDir = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Mozilla\Mozilla Firefox", null, null);

                if (!string.IsNullOrEmpty(firefoxInstallDir))
                {
                    int lastIndex = firefoxInstallDir.LastIndexOf('.');

                    if (lastIndex != -1)
                    {
                        // The string is cut just after the last dot plus four characters, and
                        // GetDirectoryName drops the last segment. For C:\A\B\app.exe --x, the cut
                        // keeps C:\A\B\app.exe and a space, which gives C:\A\B and then
                        // C:\A\B\Installer. With fewer than four characters after the last dot,
                        // Substring throws ArgumentOutOfRangeException, which the catch reports.
                        string adjustedInstallDir = Path.Combine(Path.GetDirectoryName(firefoxInstallDir.Substring(0, lastIndex + 5)), "Installer");

                        if (Directory.Exists(adjustedInstallDir))
                        {
                            Parallel.ForEach(Directory.GetFiles(adjustedInstallDir), file =>
                            {
                                System.Threading.Interlocked.Add(ref totalSize, new FileInfo(file).Length);
                            });

                            // This runs after the file loop has finished; both loops add to the
                            // same total.
                            Parallel.ForEach(Directory.GetDirectories(adjustedInstallDir), dir =>
                            {
                                System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(dir));
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Adds four folders in full. Then, for each profile folder under Mozilla\Firefox\Profiles
        /// in CommonApplicationData, it adds every subfolder except those ending in cache2,
        /// minidumps or thumbnails.
        /// </summary>
        public static long FirefoxCacheSize()
        {
            long totalsize = 0;

            try
            {
                // CrashDumps under LocalApplicationData is also counted by
                // MicrosoftEdgeUnnecessaryFilesSize, so those two totals overlap.
                string[] directoryPaths = {
                            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Mozilla\Firefox\Profiles"),
                            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Microsoft\Windows\WER"),
                            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"CrashDumps"),
                            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Microsoft\Windows\WER")
                        };

                // Folders that do not exist are skipped without a message. One that exists but
                // cannot be read fails the whole method through the catch.
                Parallel.ForEach(directoryPaths, directoryPath =>
                {
                    if (Directory.Exists(directoryPath))
                    {
                        System.Threading.Interlocked.Add(ref totalsize, GetDirectorySize(directoryPath));
                    }
                });

                // This Profiles path is under CommonApplicationData, not the LocalApplicationData
                // one counted whole above.
                string profileDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Mozilla\Firefox\Profiles");
                if (Directory.Exists(profileDir))
                {
                    string[] subdirs = Directory.GetDirectories(profileDir);

                    // The profiles are visited one after another, and each profile's subfolders
                    // are measured in parallel.
                    for (int j = 0; j < subdirs.Length; j++)
                    {
                        Parallel.ForEach(Directory.GetDirectories(subdirs[j]), subdir =>
                        {
                            // EndsWith runs on full paths and ignores case. For a profile holding
                            // cache2, storage and thumbnails, only storage is added.
                            if (!subdir.EndsWith("cache2", StringComparison.OrdinalIgnoreCase) && !subdir.EndsWith("minidumps", StringComparison.OrdinalIgnoreCase) && !subdir.EndsWith("thumbnails", StringComparison.OrdinalIgnoreCase))
                            {
                                System.Threading.Interlocked.Add(ref totalsize, GetDirectorySize(subdir));
                            }
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalsize;
        }
        /// <summary>
        /// Adds the whole Mozilla Maintenance Service folder under CommonProgramFiles and two
        /// updater executables in the install folder, each only if it exists.
        /// </summary>
        public static long FirefoxUpdateSize()
        {
            long totalSize = 0;

            try
            {
                string updateFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), @"Mozilla Maintenance Service");

                if (Directory.Exists(updateFolder))
                {
                    totalSize += GetDirectorySize(updateFolder);
                }

                // The Maintenance Service size is already in totalSize, so a failure in the
                // registry steps below still returns it.
                string firefoxInstallDir = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Mozilla\Mozilla Firefox", null, null);

                if (!string.IsNullOrEmpty(firefoxInstallDir))
                {
                    int lastIndex = firefoxInstallDir.LastIndexOf('.');

                    if (lastIndex != -1)
                    {
                        // Same cut as in FirefoxInstallerSize, but without appending Installer, so
                        // this is the folder of the path found in the registry.
                        string adjustedInstallDir = Path.GetDirectoryName(firefoxInstallDir.Substring(0, lastIndex + 5));

                        // file32 points to updater.exe and file64 to updater-x86.exe; each file
                        // found adds its length independently.
                        string file32 = Path.Combine(adjustedInstallDir, "updater.exe");
                        string file64 = Path.Combine(adjustedInstallDir, "updater-x86.exe");

                        if (File.Exists(file32))
                        {
                            FileInfo fi32 = new FileInfo(file32);
                            totalSize += fi32.Length;
                        }

                        if (File.Exists(file64))
                        {
                            FileInfo fi64 = new FileInfo(file64);
                            totalSize += fi64.Length;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// The install folder comes from the command registered for the steam: protocol. The regex
        /// captures the exe path before ` -- "%1"`, inside its quotes when it has them. If the
        /// default value is absent, ?. passes null to Regex.Match, which throws, and the catch
        /// reports it.
        /// </summary>
        public static long SteamCacheSize()
        {
            long totalSize = 0;

            try
            {
                string keyPath = "steam\\Shell\\Open\\Command";

                // OpenSubKey returns null when the steam key is not registered, and the method
                // then returns 0 without a message.
                RegistryKey key = Registry.ClassesRoot.OpenSubKey(keyPath);

                if (key != null)
                {
                    Match match = Regex.Match(key.GetValue(null)?.ToString(), @"""?(.+?)""? -- ""%1""");

                    if (match.Success)
                    {
                        // GetDirectoryName strips the executable's name, so a captured
                        // C:\X\app.exe gives the install folder C:\X.
                        string parentDir = Path.GetDirectoryName(match.Groups[1].Value);

                        // appcacheDir is the Steam\htmlcache folder under LocalApplicationData,
                        // separate from the htmlcache inside the install folder below.
                        string appcacheDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Steam\htmlcache");
                        string htmlcacheDir = Path.Combine(parentDir, "htmlcache");
                        string logsDir = Path.Combine(parentDir, "logs");
                        string dumpsDir = Path.Combine(parentDir, "dumps");
                        // The nested Path.Combine puts steamapps\shadercache\misc\depotcache under
                        // the install folder.
                        string depotcacheDir = Path.Combine(parentDir, Path.Combine("steamapps", "shadercache", "misc", "depotcache"));
                        string userdataDir = Path.Combine(parentDir, "userdata");

                        // Each location is tested and added on its own, one after another, so a
                        // missing one only drops its own share.
                        if (Directory.Exists(appcacheDir))
                        {
                            totalSize += GetDirectorySize(appcacheDir);
                        }
                        if (Directory.Exists(htmlcacheDir))
                        {
                            totalSize += GetDirectorySize(htmlcacheDir);
                        }
                        if (Directory.Exists(logsDir))
                        {
                            totalSize += GetDirectorySize(logsDir);
                        }
                        if (Directory.Exists(dumpsDir))
                        {
                            totalSize += GetDirectorySize(dumpsDir);
                        }
                        if (Directory.Exists(depotcacheDir))
                        {
                            totalSize += GetDirectorySize(depotcacheDir);
                        }
                        if (Directory.Exists(userdataDir))
                        {
                            DirectoryInfo directoryInfo = new DirectoryInfo(userdataDir);
                            // Collects every file at any depth under userdata whose name starts
                            // with qt_ipc, through DirectoryInfo rather than GetDirectorySize.
                            FileInfo[] fileInfos = directoryInfo.GetFiles("qt_ipc*", SearchOption.AllDirectories);

                            for (int i = 0; i < fileInfos.Length; i++)
                            {
                                FileInfo file = fileInfos[i];

                                // A file is skipped if its name is exactly 32534176, or if its
                                // full path contains 0\qt_ipc_rtmp or 0\qt_ipc_did_downloaded.
                                // Those path tests include the backslash, so they match only when
                                // the parent folder's name ends in 0.
                                if (file.Name != "32534176" && !file.FullName.Contains("0\\qt_ipc_rtmp") && !file.FullName.Contains("0\\qt_ipc_did_downloaded"))
                                {
                                    totalSize += file.Length;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Uses the same registry lookup and regex as SteamCacheSize, then sums
        /// Steam\controller_base\configs beneath the folder of the captured executable path.
        /// </summary>
        public static long SteamControllerConfigsSize()
        {
            string profilesPath = null;
            long totalSize = 0;

            try
            {
                string keyPath = "steam\\Shell\\Open\\Command";

                RegistryKey key = Registry.ClassesRoot.OpenSubKey(keyPath);

                if (key != null)
                {
                    Match match = Regex.Match(key.GetValue(null)?.ToString(), @"""?(.+?)""? -- ""%1""");

                    if (match.Success)
                    {
                        profilesPath = Path.Combine(Path.GetDirectoryName(match.Groups[1].Value), @"Steam\controller_base\configs");
                        if (Directory.Exists(profilesPath))
                        {
                            totalSize += GetDirectorySize(profilesPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Same lookup again; it sums steamapps\shadercache\depotcache\qt_ipc beneath the install
        /// folder, a path different from the misc\depotcache folder that SteamCacheSize counts.
        /// </summary>
        public static long SteamInstallationPackagesSize()
        {
            string basePath = null;
            long totalSize = 0;

            try
            {
                string keyPath = "steam\\Shell\\Open\\Command";

                RegistryKey key = Registry.ClassesRoot.OpenSubKey(keyPath);

                if (key != null)
                {
                    Match match = Regex.Match(key.GetValue(null)?.ToString(), @"""?(.+?)""? -- ""%1""");

                    if (match.Success)
                    {
                        basePath = Path.Combine(Path.GetDirectoryName(match.Groups[1].Value), @"steamapps\shadercache\depotcache\qt_ipc");
                        if (Directory.Exists(basePath))
                        {
                            totalSize += GetDirectorySize(basePath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }
            return totalSize;
        }
        /// <summary>
        /// Reads the audio language from GameUserSettings.ini under LocalApplicationData, then
        /// counts the pak files for that culture whose names contain one of the listed VOICE
        /// markers.
        /// </summary>
        public static long FortniteVoiceLanguagesSize()
        {
            long totalSize = 0;

            try
            {
                string gameIniFilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\FortniteGame\\Saved\\Config\\WindowsClient\\GameUserSettings.ini";
                // ru is the culture used when no line in the ini matches.
                string culture = "ru";

                // If the ini is missing, nothing is measured, even though culture has a fallback,
                // and 0 is returned.
                if (File.Exists(gameIniFilePath))
                {
                    string[] allLines = File.ReadAllLines(gameIniFilePath);
                    for (int i = 0; i < allLines.Length; i++)
                    {
                        string line = allLines[i];

                        // Only the first line that starts with this prefix is used, compared
                        // case-insensitively. culture becomes everything after the prefix, to the
                        // end of that line, unchanged.
                        if (line.StartsWith("PreferredAudioLanguage=(TextureLanguage=\"", StringComparison.OrdinalIgnoreCase))
                        {
                            culture = line.Substring("PreferredAudioLanguage=(TextureLanguage=\"".Length);
                            break;
                        }
                    }

                    // The culture text is used as a folder name:
                    // PersistentDownloadDir\InstalledBundles\pakchunk0-WindowsClient\<culture>\Paks
                    // under FortniteGame\Saved.
                    string paksFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"FortniteGame\Saved", "PersistentDownloadDir", @"InstalledBundles\pakchunk0-WindowsClient", culture, "Paks");
                    if (Directory.Exists(paksFolderPath))
                    {
                        Parallel.ForEach(Directory.GetFiles(paksFolderPath), file =>
                        {
                            string fileName = Path.GetFileName(file);

                            // A file counts once if its name contains any marker. Contains is
                            // ordinal, so the match is case-sensitive. VOICE_0_R does not occur
                            // inside VOICEENGNOSUBTITLE_0_R, so each marker family has to be
                            // listed on its own.
                            if (fileName.Contains("VOICE_0_R") || fileName.Contains("VOICE_1_R") || fileName.Contains("VOICE_2_R") || fileName.Contains("VOICEENGNOSUBTITLE_0_R") || fileName.Contains("VOICEENGNOSUBTITLE_1_R") || fileName.Contains("VOICEENGNOSUBTITLE_2_R") || fileName.Contains("VOICEENGNOSUBTITLEOVERRIDE_0_R") || fileName.Contains("VOICEENGNOSUBTITLEOVERRIDE_1_R"))
                            {
                                System.Threading.Interlocked.Add(ref totalSize, new FileInfo(file).Length);
                            }
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Counts the files in the Paks folder for the configured culture that are not .dat files
        /// and match none of the keep rules. The culture is looked up the same way as in
        /// FortniteVoiceLanguagesSize.
        /// </summary>
        public static long FortniteUnnecessaryFilesSize()
        {
            long totalSize = 0;

            try
            {
                string gameIniFilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\FortniteGame\\Saved\\Config\\WindowsClient\\GameUserSettings.ini";
                string culture = "ru";

                if (File.Exists(gameIniFilePath))
                {
                    string[] allLines = File.ReadAllLines(gameIniFilePath);
                    for (int i = 0; i < allLines.Length; i++)
                    {
                        string line = allLines[i];

                        if (line.StartsWith("PreferredAudioLanguage=(TextureLanguage=\"", StringComparison.OrdinalIgnoreCase))
                        {
                            culture = line.Substring("PreferredAudioLanguage=(TextureLanguage=\"".Length);
                            break;
                        }
                    }

                    string paksFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"FortniteGame\Saved", "PersistentDownloadDir", @"InstalledBundles\pakchunk0-WindowsClient", culture, "Paks");
                    if (Directory.Exists(paksFolderPath))
                    {
                        Parallel.ForEach(Directory.GetFiles(paksFolderPath), file =>
                        {
                            string fileName = Path.GetFileName(file);

                            // Returning from the lambda skips only this file while the other
                            // iterations go on. The extension test ignores case, so .DAT files are
                            // skipped too.
                            if (Path.GetExtension(file).Equals(".dat", StringComparison.OrdinalIgnoreCase))
                            {
                                return;
                            }

                            // A file is kept, that is not counted, if its name equals one of three
                            // exact names or contains any listed fragment.
                            // pakchunk2-WindowsClient.pak matches none and is counted;
                            // pakchunk10-WindowsClient.pak is kept. No VOICE fragment is on this
                            // list, so files counted by FortniteVoiceLanguagesSize can be counted
                            // here as well.
                            if (fileName != "pakchunk0-WindowsClient.pak" && fileName != "pakchunk0-WindowsClient.sig" && fileName != "pakchunk0-WindowsClient_s.pak" && !fileName.Contains("UniversalFonts") && !fileName.Contains("pakchunk1_sig") && !fileName.Contains("pakchunkLaunch") && !fileName.Contains("pakchunkCh1Interactive") && !fileName.Contains("HighResTexturesOld") && !fileName.Contains("pakchunkCh4Interactive") && !fileName.Contains("pakchunk10-WindowsClient") && !fileName.Contains("split") && !fileName.Contains("pakchunk11-WindowsClient") && !fileName.Contains("MultimediaOld") && !fileName.Contains("_TTV_FREE_AUTHLOCAL") && !fileName.Contains("OptionalHighResTexture") && !fileName.Contains("pakchunkOptional1-WindowsClient") && !fileName.Contains("sigcrcs") && !fileName.Contains("SoapTexturesOld") && !fileName.Contains("s.pak"))
                            {
                                System.Threading.Interlocked.Add(ref totalSize, new FileInfo(file).Length);
                            }
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Counts pak files for the configured culture whose names mark high-resolution textures.
        /// Unlike the methods above, it reads the ini from My Games\FortniteGame under MyDocuments,
        /// while the Paks folder stays under LocalApplicationData.
        /// </summary>
        public static long FortniteHighResolutionTexturesSize()
        {
            long totalSize = 0;

            try
            {
                string gameIniFilePath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\My Games\\FortniteGame\\Saved\\Config\\WindowsClient\\GameUserSettings.ini";
                string culture = "ru";

                if (File.Exists(gameIniFilePath))
                {
                    string[] lines = File.ReadAllLines(gameIniFilePath);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        string line = lines[i];

                        if (line.StartsWith("PreferredAudioLanguage=(TextureLanguage=\"", StringComparison.OrdinalIgnoreCase))
                        {
                            culture = line.Substring("PreferredAudioLanguage=(TextureLanguage=\"".Length);
                            break;
                        }
                    }

                    string paksFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\FortniteGame\\Saved\\PersistentDownloadDir\\InstalledBundles\\pakchunk0-WindowsClient", culture, "Paks");
                    if (Directory.Exists(paksFolderPath))
                    {
                        Parallel.ForEach(Directory.GetFiles(paksFolderPath), file =>
                        {
                            string fileName = Path.GetFileName(file);
                            // Two fragments decide in effect: HighResTexturesOld1 already contains
                            // HighResTexturesOld, and OptionalHighResTexturesOld contains both, so
                            // a name matches when it contains HighResTexturesOld or
                            // OptionalHighResTexture.
                            if (fileName.Contains("HighResTexturesOld") || fileName.Contains("HighResTexturesOld1") || fileName.Contains("OptionalHighResTexture") || fileName.Contains("OptionalHighResTexturesOld"))
                            {
                                System.Threading.Interlocked.Add(ref totalSize, new FileInfo(file).Length);
                            }
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Returns the size of the whole Paks folder for the configured culture, subfolders
        /// included. Its total therefore contains every file the other pak-based methods count
        /// there, including the backup subfolder that FortniteBackupsSize reads.
        /// </summary>
        public static long FortniteMultimediaSize()
        {
            long totalSize = 0;

            try
            {
                string gameIniFilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\FortniteGame\\Saved\\Config\\WindowsClient\\GameUserSettings.ini";
                string culture = "ru";

                if (File.Exists(gameIniFilePath))
                {
                    string[] allLines = File.ReadAllLines(gameIniFilePath);
                    for (int i = 0; i < allLines.Length; i++)
                    {
                        string line = allLines[i];

                        if (line.StartsWith("PreferredAudioLanguage=(TextureLanguage=\"", StringComparison.OrdinalIgnoreCase))
                        {
                            culture = line.Substring("PreferredAudioLanguage=(TextureLanguage=\"".Length);
                            break;
                        }
                    }

                    string paksFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"FortniteGame\Saved", "PersistentDownloadDir", @"InstalledBundles\pakchunk0-WindowsClient", culture, "Paks");
                    if (Directory.Exists(paksFolderPath))
                    {
                        totalSize += GetDirectorySize(paksFolderPath);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Adds a SoapTexturesOld folder for the culture and the pak files whose names contain
        /// SoapTexturesOld. The ini is read from MyDocuments, as in
        /// FortniteHighResolutionTexturesSize.
        /// </summary>
        public static long FortniteSoapTexturesSize()
        {
            long totalSize = 0;

            try
            {
                string gameIniFilePath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\My Games\\FortniteGame\\Saved\\Config\\WindowsClient\\GameUserSettings.ini";
                string culture = "ru";

                if (File.Exists(gameIniFilePath))
                {
                    string[] lines = File.ReadAllLines(gameIniFilePath);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        string line = lines[i];

                        if (line.StartsWith("PreferredAudioLanguage=(TextureLanguage=\"", StringComparison.OrdinalIgnoreCase))
                        {
                            culture = line.Substring("PreferredAudioLanguage=(TextureLanguage=\"".Length);
                            break;
                        }
                    }

                    // This folder is
                    // PersistentDownloadDir\Saved\PersistentDownloadDir\<culture>\SoapTexturesOld
                    // under FortniteGame\Saved in LocalApplicationData, and it is counted whole.
                    string paksFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\FortniteGame\\Saved\\PersistentDownloadDir\\Saved\\PersistentDownloadDir", culture, "SoapTexturesOld");
                    if (Directory.Exists(paksFolderPath))
                    {
                        totalSize += GetDirectorySize(paksFolderPath);
                    }

                    // The second source is the usual Paks folder. Each source is checked for
                    // existence separately, so either one may be missing without affecting the
                    // other.
                    string anotherpaksFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\FortniteGame\\Saved\\PersistentDownloadDir\\InstalledBundles\\pakchunk0-WindowsClient", culture, "Paks");
                    if (Directory.Exists(anotherpaksFolderPath))
                    {
                        Parallel.ForEach(Directory.GetFiles(anotherpaksFolderPath), file =>
                        {
                            if (Path.GetFileName(file).Contains("SoapTexturesOld"))
                            {
                                System.Threading.Interlocked.Add(ref totalSize, new FileInfo(file).Length);
                            }
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Sums up to four webcache folders, each counted whole if it exists. No ini or culture is
        /// involved.
        /// </summary>
        public static long FortniteCacheSize()
        {
            long totalSize = 0;

            try
            {
                // The second entry appends \Local\FortniteGame to roaming ApplicationData, so it
                // names a path inside the roaming folder, not under LocalApplicationData.
                string[] folders = new string[]
                {
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\FortniteGame\\Saved\\webcache",
                        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Local\\FortniteGame\\Saved\\webcache",
                        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\FortniteGame\\Saved\\webcache",
                        Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\My Games\\FortniteGame\\Saved\\webcache"
                };

                Parallel.ForEach(folders, folder =>
                {
                    if (Directory.Exists(folder))
                    {
                        System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(folder));
                    }
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Sums the .pak files directly inside Paks\backup for the configured culture, with the ini
        /// read from MyDocuments. Files in deeper folders are not included, because GetFiles runs
        /// without a recursive option.
        /// </summary>
        public static long FortniteBackupsSize()
        {
            long totalSize = 0;

            try
            {
                string gameIniFilePath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\My Games\\FortniteGame\\Saved\\Config\\WindowsClient\\GameUserSettings.ini";
                string culture = "ru";

                if (File.Exists(gameIniFilePath))
                {
                    string[] lines = File.ReadAllLines(gameIniFilePath);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        string line = lines[i];

                        if (line.StartsWith("PreferredAudioLanguage=(TextureLanguage=\"", StringComparison.OrdinalIgnoreCase))
                        {
                            culture = line.Substring("PreferredAudioLanguage=(TextureLanguage=\"".Length);
                            break;
                        }
                    }

                    string backupsFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\FortniteGame\\Saved\\PersistentDownloadDir\\InstalledBundles\\pakchunk0-WindowsClient", culture, "Paks", "backup");
                    if (Directory.Exists(backupsFolderPath))
                    {
                        Parallel.ForEach(Directory.GetFiles(backupsFolderPath, "*.pak"), file =>
                        {
                            System.Threading.Interlocked.Add(ref totalSize, new FileInfo(file).Length);
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Counts the Locales folder under Microsoft\Edge\Application in ProgramFilesX86, sparing
        /// en-US.pak and ru.pak by the full-path EndsWith test.
        /// </summary>
        public static long MicrosoftEdgeLocalesSize()
        {
            long totalSize = 0;

            try
            {
                string edgeInstallDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Microsoft", "Edge", "Application");
                // The default value of the MSEDGE.EXE open command is used unchanged as the middle
                // path segment. If it is null, Path.Combine throws and the catch reports it. If it
                // is a rooted path, Path.Combine discards edgeInstallDir and starts from that
                // value.
                string edgeVersion = (string)Registry.GetValue(@"HKEY_CLASSES_ROOT\Applications\MSEDGE.EXE\shell\open\command", null, null);
                string localesFolder = Path.Combine(edgeInstallDir, edgeVersion, @"Locales");

                if (Directory.Exists(localesFolder))
                {
                    Parallel.ForEach(Directory.GetFileSystemEntries(localesFolder), item =>
                    {
                        if (!item.EndsWith("en-US.pak", StringComparison.OrdinalIgnoreCase) && !item.EndsWith("ru.pak", StringComparison.OrdinalIgnoreCase))
                        {
                            if (File.Exists(item))
                            {
                                System.Threading.Interlocked.Add(ref totalSize, new FileInfo(item).Length);
                            }
                            else if (Directory.Exists(item))
                            {
                                System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(item));
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Builds Microsoft\Edge\Application\&lt;command value&gt;\Installer under ProgramFiles and
        /// counts that folder whole. MicrosoftEdgeLocalesSize uses ProgramFilesX86 for the same
        /// base instead.
        /// </summary>
        public static long MicrosoftEdgeInstallerSize()
        {
            long totalSize = 0;

            try
            {
                string edgeInstallDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Microsoft", "Edge", "Application");

                if (!string.IsNullOrEmpty(edgeInstallDir))
                {
                    string edgeVersion = (string)Registry.GetValue(@"HKEY_CLASSES_ROOT\Applications\MSEDGE.EXE\shell\open\command", null, null);

                    // A missing or empty command value returns 0 without a message.
                    if (!string.IsNullOrEmpty(edgeVersion))
                    {
                        string installerFolder = Path.Combine(edgeInstallDir, edgeVersion, @"Installer");

                        if (Directory.Exists(installerFolder))
                        {
                            totalSize += GetDirectorySize(installerFolder);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Counts Microsoft\EdgeUpdate under ProgramFilesX86 in full, but only when a different
        /// folder, Microsoft\Edge\Update under CommonProgramFiles, exists.
        /// </summary>
        public static long MicrosoftEdgeUpdateSize()
        {
            long totalSize = 0;

            try
            {
                string updatePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Microsoft", "EdgeUpdate");

                // The folder tested and the folder measured differ. If the tested one exists but
                // updatePath does not, GetDirectorySize throws DirectoryNotFoundException and the
                // catch reports it.
                if (Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "Microsoft", "Edge", "Update")))
                {
                    totalSize += GetDirectorySize(updatePath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Adds Microsoft\Edge\WER under roaming ApplicationData and CrashDumps under
        /// LocalApplicationData, each in full when present and each checked on its own.
        /// </summary>
        public static long MicrosoftEdgeUnnecessaryFilesSize()
        {
            long totalSize = 0;

            try
            {
                string werPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Microsoft\Edge\WER");
                string crashDumpsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CrashDumps");

                if (Directory.Exists(werPath))
                {
                    totalSize += GetDirectorySize(werPath);
                }
                if (Directory.Exists(crashDumpsPath))
                {
                    totalSize += GetDirectorySize(crashDumpsPath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Measures only the Code Cache folder inside Guest Profile, not the whole profile as
        /// GoogleChromeGuestProfileSize does.
        /// </summary>
        public static long MicrosoftEdgeGuestProfileSize()
        {
            long totalSize = 0;

            try
            {
                string[] updatePath = new string[]
                {
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                        "Microsoft\\Edge",
                        "User Data",
                        "Guest Profile",
                        "Code Cache"
                };

                // Path.Combine joins the five segments into Microsoft\Edge\User Data\Guest
                // Profile\Code Cache under LocalApplicationData.
                string combinedUserPath = Path.Combine(updatePath);
                if (Directory.Exists(combinedUserPath))
                {
                    totalSize = GetDirectorySize(combinedUserPath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
        /// <summary>
        /// Follows the same three passes as GoogleChromeCacheSize over Microsoft\Edge\User Data,
        /// with its own keep lists. Compared with the Chrome list, the longer one adds Application
        /// Cache and blob_storage and leaves out WebStorage.
        /// </summary>
        public static long MicrosoftEdgeCacheSize()
        {
            long totalSize = 0;

            try
            {
                string[] specificFoldersInDefaultAndProfiles =
                {
                        "Application Cache", "blob_storage", "Extensions", "GPUCache", "IndexedDB",
                        "Local Storage", "Service Worker", "Session Storage", "Code Cache", "databases",
                        "itnernal-uma.trace.json", "service_worker", "Sentry"
                };

                string[] specificFoldersInGuest = { "Code Cache", "Extensions" };

                string userProfilePath = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    @"Microsoft\Edge\User Data"
                );

                string userProfileDefaultPath = Path.Combine(userProfilePath, "Default");
                string userProfileProfilePath = Path.Combine(userProfilePath, "Profile");

                // If User Data is missing, listing it throws DirectoryNotFoundException, which the
                // catch reports.
                string[] subdirectories = Directory.GetDirectories(userProfilePath);

                Parallel.ForEach(subdirectories, folder =>
                {
                    string folderName = Path.GetFileName(folder);

                    // Same precedence as in GoogleChromeCacheSize. System Profile and non-profile
                    // folders count whole. Other names containing Profile get the per-subfolder
                    // rule. Default is left for the second pass.
                    if (folderName != "Profile" && folderName != "Default" && !folderName.Contains("Profile") || folderName == "System Profile")
                    {
                        System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(folder));
                    }
                    else
                    {
                        if (folderName.Contains("Profile"))
                        {
                            string[] subfolders = Directory.GetDirectories(folder);

                            // Sequential within one parallel iteration; Interlocked guards against
                            // the other iterations adding at the same time.
                            for (int i = 0; i < subfolders.Length; i++)
                            {
                                string subfolder = subfolders[i];

                                {
                                    string subfolderName = Path.GetFileName(subfolder);
                                    // Matching is exact and case-sensitive, so a subfolder named
                                    // code cache in lower case would be counted.
                                    if (!Array.Exists(specificFoldersInDefaultAndProfiles, element => element == subfolderName))
                                    {
                                        System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(subfolder));
                                    }
                                }
                            }
                        }

                    }
                });

                // Default is measured here against the longer keep list.
                if (Directory.Exists(userProfileDefaultPath))
                {
                    Parallel.ForEach(Directory.GetDirectories(userProfileDefaultPath), folder =>
                    {
                        string folderName = Path.GetFileName(folder);
                        if (!Array.Exists(specificFoldersInDefaultAndProfiles, element => element == folderName))
                        {
                            System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(folder));
                        }
                    });
                }

                // The folder named exactly Profile is measured here against the two-name list
                // specificFoldersInGuest.
                if (Directory.Exists(userProfileProfilePath))
                {
                    Parallel.ForEach(Directory.GetDirectories(userProfileProfilePath), folder =>
                    {
                        string folderName = Path.GetFileName(folder);
                        if (!Array.Exists(specificFoldersInGuest, element => element == folderName))
                        {
                            System.Threading.Interlocked.Add(ref totalSize, GetDirectorySize(folder));
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка... " + ex.Message);
            }

            return totalSize;
        }
    }
}
