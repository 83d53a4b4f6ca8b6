/*
 * Answers, one method per cleanup target, whether something is present to act on, by reading
 * registry values, testing whether folders and files exist, listing folder contents against short
 * lists of expected names, and searching settings files for fixed text. Every public method stands
 * alone and keeps no state, so each call reads the system again. Several methods share private
 * helpers: one for a nonzero registry value, one for an app folder resolved from two registry
 * values, and one for checking a cache folder's subfolders. Most keys, value names, path segments
 * and markers are literals decoded from Base64 as UTF-8 where they are used. Nothing here catches
 * exceptions, so an I/O, security, cast or argument failure reaches the caller. A missing location
 * usually reads as false, but several checks return true for it, so each method's result has to be
 * read on its own terms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace Debloater.Check
{
    /// <summary>
    /// Holds only static methods and no fields, so the checks can run in any order. None of them
    /// writes to the registry or the file system; they only open keys, read values, test existence
    /// and list or read files.
    /// </summary>
    internal class CheckClass
    {
        /// <summary>
        /// Registry.GetValue needs a full key name that starts with a hive name, so a relative path
        /// gets one first. For example, SOFTWARE\Example becomes
        /// HKEY_CURRENT_USER\SOFTWARE\Example. A hive name that Registry.GetValue does not
        /// recognise makes it throw an ArgumentException rather than return false.
        /// </summary>
        private static bool CheckRegistryValue(string keyPath, string valueName)
        {
            // Only a value that comes back boxed as an int (a DWORD) and is nonzero counts as set.
            // A string or QWORD value reads as false, and so does a missing key or value, because
            // Registry.GetValue then returns null. A path without a hive name is read under the
            // current user, as the other checks here open their relative paths.
            if (!keyPath.StartsWith("HKEY_", StringComparison.OrdinalIgnoreCase)) keyPath = Registry.CurrentUser.Name + @"\" + keyPath;
            if (Registry.GetValue(keyPath, valueName, null) is int regValue && regValue != 0) return true;
            else return false;
        }

        /// <summary>
        /// Returns true only when a current-user value holds a string equal to the expected literal
        /// by ordinal, case-sensitive comparison. Every other state gives false, including a
        /// missing key, a missing value or a value that is not a string.
        /// </summary>
        public static bool AutoUpdate()
        {
            // OpenSubKey opens the key read-only and returns null when the key is absent. The
            // null-conditional call below turns that null into a null value instead of an
            // exception.
            RegistryKey regCU = Registry.CurrentUser.OpenSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcTWljcm9zb2Z0XFdpbmRvd3NcQ3VycmVudFZlcnNpb25cUnVu")));
            // The as cast turns a non-string value into null. A null on the left of the string
            // equality never equals the decoded literal, which is never null, so no exception is
            // thrown on these paths.
            return (regCU?.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("TWljcm9zb2Z0ICBFZGdnZUF1dG9MYXVuY2hfezJFQUY2OTJFLUUyN0MtNDJEOS1CRDQyLTAzRDFFNTFEMDYzMH0="))) as string) == Encoding.UTF8.GetString(Convert.FromBase64String("U29mdHdhcmVcTWljcm9zb2Z0XE9mZmljZVxDbGljay10by1SdW5cQ29tbW9uXCJz"));
        }

        /// <summary>
        /// Same shape as AutoUpdate, with a different key, value name and expected text: true only
        /// for an exact, case-sensitive string match.
        /// </summary>
        public static bool DiscordRPC()
        {
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcQ2xhc3Nlc1xkaXNjb3Jkc3RhcnQ=")));
            return (regKey?.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("VVJMIFByb3RvY29s"))) as string) == Encoding.UTF8.GetString(Convert.FromBase64String("cnVuZG9sbDMyLmV4ZSB1cmwsZGlzY29yZC1zdGFydA=="));
        }

        /// <summary>
        /// Resolves the app's versioned folder from two registry values and returns its path, or
        /// null when the key, either value or the local folder for that version is missing.
        /// DiscordLocales, DiscordModules and DiscordOverlay turn null into false, while
        /// DiscordAppAsar turns it into true.
        /// </summary>
        public static string GetDiscordAppFolder()
        {
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcRGlzY29yZCxcRGlzY29yZA==")));
            string regValue = null;
            // The first value only acts as a gate: its content is ignored, and it must be non-null
            // before the second value is read. ToString is called directly on the second value, so
            // that value has to be present whenever the first one is.
            if (regKey != null && regKey.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("U3F1aXJyZWxJbnN0YWxs"))) != null)
            {
                regValue = regKey.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("SW5zdGFsbExvY2F0aW9u"))).ToString();
            }
            // A blank or whitespace-only second value skips straight to the null result. Otherwise
            // the value is appended to a decoded prefix to form a folder name; a stored value of
            // 1.0.9, for example, gives that prefix followed by 1.0.9.
            if (!string.IsNullOrWhiteSpace(regValue))
            {
                if (Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("RGlzY29yZFxhcHA=")), Encoding.UTF8.GetString(Convert.FromBase64String("YXBwLQ==")) + regValue)))
                {
                    // The path returned here is not itself tested for existence. The callers test
                    // the subfolders they need under it before listing them.
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("RGlzY29yZA==")), Encoding.UTF8.GetString(Convert.FromBase64String("YXBwLQ==")) + regValue);
                }
            }
            return null;
        }

        /// <summary>
        /// Reports true when the data folder has any immediate subfolder other than the one named
        /// by the decoded literal. Files directly in the folder are not considered, because only
        /// directories are listed.
        /// </summary>
        public static bool DiscordCache()
        {
            // A missing data folder means the app is not installed, and reads as an empty one.
            string cachePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("RGlzY29yZA==")));
            string[] subdirectories = Directory.Exists(cachePath) ? Directory.GetDirectories(cachePath) : new string[0];
            // The name test is ordinal and ignores case. If the only subfolder carries that
            // literal name, in any case, the result is false. One more subfolder with any other
            // name gives true. An empty folder gives false, because Any over no items is false.
            return subdirectories.Any(subdirectory => string.Equals(Path.GetFileName(subdirectory), Encoding.UTF8.GetString(Convert.FromBase64String("Q2FjaGU=")), StringComparison.OrdinalIgnoreCase) == false);
        }

        /// <summary>
        /// Reports whether the locales folder holds anything besides the two entry names it allows.
        /// </summary>
        public static bool DiscordLocales()
        {
            // Without an app folder the app is not installed, and there is nothing to offer.
            string appFolder = GetDiscordAppFolder();
            if (appFolder == null) return false;
            string localesPath = Path.Combine(appFolder, Encoding.UTF8.GetString(Convert.FromBase64String("bG9jYWxlcw==")));
            // When the app folder exists but its locales folder does not, the result is true
            // rather than false.
            if (Directory.Exists(localesPath))
            {
                string[] files = Directory.GetFileSystemEntries(localesPath);
                // Both files and subfolders are listed, and only their final names are compared,
                // ignoring case. A folder holding only one or both allowed names gives false. A
                // third entry with any other name gives true. An empty folder gives false.
                return files.Any(item => string.Equals(Path.GetFileName(item), Encoding.UTF8.GetString(Convert.FromBase64String("ZW4tVVMuaHNvbg==")), StringComparison.OrdinalIgnoreCase) == false && string.Equals(Path.GetFileName(item), Encoding.UTF8.GetString(Convert.FromBase64String("ZW4tVVMuanNvbg==")), StringComparison.OrdinalIgnoreCase) == false);
            }
            else return true;
        }

        /// <summary>
        /// Decides the result from the resources folder by looking for a subfolder there, for a
        /// folder on the desktop, and at the size in bytes of a file in resources. The two size
        /// thresholds are compared against the raw file length, and no branch changes anything on
        /// disk.
        /// </summary>
        public static bool DiscordAppAsar()
        {
            string appFolder = GetDiscordAppFolder();
            // Without an app folder there is no resources folder either, which reports true.
            if (appFolder == null) return true;
            string appPath = Path.Combine(appFolder, Encoding.UTF8.GetString(Convert.FromBase64String("cmVzb3VyY2Vz")));
            // A missing resources folder falls through to the final true.
            if (Directory.Exists(appPath))
            {
                string appTemp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Encoding.UTF8.GetString(Convert.FromBase64String("YXBwLmFzYXI=")));
                // A subfolder with the decoded name inside resources settles the result as false
                // before any file size is looked at.
                if (Directory.Exists(Path.Combine(appPath, Encoding.UTF8.GetString(Convert.FromBase64String("YXBw")))))
                {
                    return false;
                }
                else if (Directory.Exists(appTemp))
                {
                    // Reached only when the desktop path exists as a directory; a file of that
                    // name on the desktop does not count. In this branch every outcome is true: a
                    // file under 570000 bytes returns here, and any other case reaches the final
                    // return.
                    string theFile = Path.Combine(appPath, Encoding.UTF8.GetString(Convert.FromBase64String("YXBwLmFzYXI=")));
                    if (File.Exists(theFile) && (new FileInfo(theFile)).Length < 570000)
                    {
                        return true;
                    }
                }
                else
                {
                    // Reached when neither folder exists. A file that is present and under 9000000
                    // bytes gives false: 8,500,000 bytes gives false, while 9,500,000 bytes or a
                    // missing file falls through to true.
                    string theFile = Path.Combine(appPath, Encoding.UTF8.GetString(Convert.FromBase64String("YXBwLmFzYXI=")));
                    if (File.Exists(theFile) && (new FileInfo(theFile)).Length < 9000000)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reports true when a folder under the system directory holds any entry whose full path
        /// does not end with the decoded suffix, compared ignoring case. A missing or empty folder
        /// gives false, and so does a folder whose entries all end with the suffix.
        /// </summary>
        public static bool DiscordUnnecessaryFiles()
        {
            string miscPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), Encoding.UTF8.GetString(Convert.FromBase64String("Q2xhc3NlcyMjUFJPVE9DT0xTIywK")), Encoding.UTF8.GetString(Convert.FromBase64String("ZGlzY29yZA==")));
            if (Directory.Exists(miscPath))
            {
                string[] files = Directory.GetFileSystemEntries(miscPath);
                // EndsWith is applied to the full path, so only the tail matters. An entry counts
                // as allowed whenever its name ends with the suffix, whatever comes before it.
                if (files.Any(item => item.EndsWith(Encoding.UTF8.GetString(Convert.FromBase64String("LnFj")), StringComparison.OrdinalIgnoreCase) == false))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reports whether the modules folder holds any entry outside a fixed set of allowed name
        /// prefixes.
        /// </summary>
        public static bool DiscordModules()
        {
            // Without an app folder the app is not installed, and there is nothing to offer.
            string appFolderPath = GetDiscordAppFolder();
            if (appFolderPath == null) return false;
            string modulesPath = Path.Combine(appFolderPath, Encoding.UTF8.GetString(Convert.FromBase64String("bW9kdWxlcw==")));
            // As in DiscordLocales, a missing modules folder under an existing app folder reports
            // true.
            if (Directory.Exists(modulesPath))
            {
                string[] files = Directory.GetFileSystemEntries(modulesPath);
                // Each allowed prefix is the modules path joined with a decoded name. An entry is
                // allowed when its full path starts with any of these prefixes, ignoring case.
                // This is a prefix test: with a prefix ending in abc, entries named abc and abc-2
                // would both pass. Any entry that matches no prefix gives true, and an empty
                // folder gives false.
                return files.Any(item => (item.StartsWith(Path.Combine(modulesPath, Encoding.UTF8.GetString(Convert.FromBase64String("ZGlzY29yZF9jYXB0Y2hhIA=="))), StringComparison.OrdinalIgnoreCase)) == false &&
                                         (item.StartsWith(Path.Combine(modulesPath, Encoding.UTF8.GetString(Convert.FromBase64String("ZGlzY29yZF9ydWJ5XA=="))), StringComparison.OrdinalIgnoreCase)) == false &&
                                         (item.StartsWith(Path.Combine(modulesPath, Encoding.UTF8.GetString(Convert.FromBase64String("ZGlzY29yZF9xdWFydHo="))), StringComparison.OrdinalIgnoreCase)) == false &&
                                         (item.StartsWith(Path.Combine(modulesPath, Encoding.UTF8.GetString(Convert.FromBase64String("ZGlzY29yZF9jcmFzaF9oYW5kbGVy"))), StringComparison.OrdinalIgnoreCase)) == false &&
                                         (item.StartsWith(Path.Combine(modulesPath, Encoding.UTF8.GetString(Convert.FromBase64String("ZGlzY29yZF9nYW1lX3V0aWxzXA=="))), StringComparison.OrdinalIgnoreCase)) == false &&
                                         (item.StartsWith(Path.Combine(modulesPath, Encoding.UTF8.GetString(Convert.FromBase64String("ZGlzY29yZF9zcGVsbGNoZWNrXA=="))), StringComparison.OrdinalIgnoreCase)) == false &&
                                         (item.StartsWith(Path.Combine(modulesPath, Encoding.UTF8.GetString(Convert.FromBase64String("ZGlzY29yZF9tYWNoaW5lWA=="))), StringComparison.OrdinalIgnoreCase)) == false);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Reports true when the overlay folder under the app folder holds an entry whose name
        /// contains either decoded marker. A missing app folder, a missing overlay folder or no
        /// matching name gives false.
        /// </summary>
        public static bool DiscordOverlay()
        {
            string discordFolder = GetDiscordAppFolder();
            if (discordFolder == null) return false;
            // The decoded segment is combined as a single relative part, so any separators inside
            // it become part of a nested path under the app folder.
            string overlayPath = Path.Combine(discordFolder, Encoding.UTF8.GetString(Convert.FromBase64String("bW9kdWxlcy9kaXNjb3JkX292ZXJsYXkyLWF0LW9uY2U=")));
            if (Directory.Exists(overlayPath))
            {
                string[] files = Directory.GetFileSystemEntries(overlayPath);
                foreach (string item in files)
                {
                    // Names are lowercased with the invariant culture before the ordinal Contains
                    // tests. The loop returns at the first entry that matches either marker.
                    string fileName = Path.GetFileName(item).ToLowerInvariant();
                    if (fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("X3ZlYzA="))) || fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("X3ZlYzEw"))))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Resolves the second install's versioned folder the same way GetDiscordAppFolder does. It
        /// reads the same two value names from a different key and tests a different local folder,
        /// returning null when any step fails. The PTB checks below depend on it just as the other
        /// Discord checks depend on GetDiscordAppFolder.
        /// </summary>
        public static string GetDiscordPTBAppFolder()
        {
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcRGlzY29yZCBQVEIsXERpc2NvcmQgUFRC")));
            string regValue = null;
            // As in GetDiscordAppFolder, the first value is only a gate. The second value must
            // then be present, because ToString is called on it directly.
            if (regKey != null && regKey.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("U3F1aXJyZWxJbnN0YWxs"))) != null)
            {
                regValue = regKey.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("SW5zdGFsbExvY2F0aW9u"))).ToString();
            }
            if (!string.IsNullOrWhiteSpace(regValue))
            {
                if (Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("RGlzY29yZFB0Yg==")), Encoding.UTF8.GetString(Convert.FromBase64String("YXBwLQ==")) + regValue)))
                {
                    // This path is not tested for existence here; the callers test the subfolders
                    // they use.
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("RGlzY29yZCBQVEI=")), Encoding.UTF8.GetString(Convert.FromBase64String("YXBwLQ==")) + regValue);
                }
            }
            return null;
        }

        /// <summary>
        /// Same test as DiscordCache on another data folder, with the same excluded subfolder name:
        /// true when any other immediate subfolder exists.
        /// </summary>
        public static bool DiscordPTBCache()
        {
            // A missing folder reads as an empty one.
            string cachePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("RGlzY29yZCBQVEI=")));
            string[] subdirectories = Directory.Exists(cachePath) ? Directory.GetDirectories(cachePath) : new string[0];
            return subdirectories.Any(subdirectory => string.Equals(Path.GetFileName(subdirectory), Encoding.UTF8.GetString(Convert.FromBase64String("Q2FjaGU=")), StringComparison.OrdinalIgnoreCase) == false);
        }

        /// <summary>
        /// Mirrors DiscordLocales on the folder from GetDiscordPTBAppFolder, with the same two
        /// allowed names compared ignoring case.
        /// </summary>
        public static bool DiscordPTBLocales()
        {
            string appFolder = GetDiscordPTBAppFolder();
            // An unresolved app folder gives false. A resolved folder without a locales subfolder
            // gives true.
            if (appFolder == null) return false;
            string localesPath = Path.Combine(appFolder, Encoding.UTF8.GetString(Convert.FromBase64String("bG9jYWxlcw==")));
            if (Directory.Exists(localesPath))
            {
                string[] files = Directory.GetFileSystemEntries(localesPath);
                return files.Any(item => string.Equals(Path.GetFileName(item), Encoding.UTF8.GetString(Convert.FromBase64String("ZW4tVVMuaHNvbg==")), StringComparison.OrdinalIgnoreCase) == false && string.Equals(Path.GetFileName(item), Encoding.UTF8.GetString(Convert.FromBase64String("ZW4tVVMuanNvbg==")), StringComparison.OrdinalIgnoreCase) == false);
            }
            else return true;
        }

        /// <summary>
        /// Mirrors DiscordAppAsar on the folder from GetDiscordPTBAppFolder, with the same
        /// subfolder name, desktop folder and byte thresholds. A missing app folder gives true.
        /// </summary>
        public static bool DiscordPTBAppAsar()
        {
            string appFolder = GetDiscordPTBAppFolder();
            // Without an app folder there is no resources folder either, which reports true.
            if (appFolder == null) return true;
            string appPath = Path.Combine(appFolder, Encoding.UTF8.GetString(Convert.FromBase64String("cmVzb3VyY2Vz")));
            if (Directory.Exists(appPath))
            {
                string appTemp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Encoding.UTF8.GetString(Convert.FromBase64String("YXBwLmFzYXI=")));
                if (Directory.Exists(Path.Combine(appPath, Encoding.UTF8.GetString(Convert.FromBase64String("YXBw")))))
                {
                    return false;
                }
                else if (Directory.Exists(appTemp))
                {
                    // With the desktop folder present, every path through this method ends in
                    // true, whatever the file size.
                    string theFile = Path.Combine(appPath, Encoding.UTF8.GetString(Convert.FromBase64String("YXBwLmFzYXI=")));
                    if (File.Exists(theFile) && (new FileInfo(theFile)).Length < 570000)
                    {
                        return true;
                    }
                }
                else
                {
                    // A file of 1,000,000 bytes gives false here; one of 12,000,000 bytes falls
                    // through to true.
                    string theFile = Path.Combine(appPath, Encoding.UTF8.GetString(Convert.FromBase64String("YXBwLmFzYXI=")));
                    if (File.Exists(theFile) && (new FileInfo(theFile)).Length < 9000000)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Same as DiscordUnnecessaryFiles on a sibling folder under the system directory. It uses
        /// a different allowed suffix, matched against each entry's full path and ignoring case.
        /// </summary>
        public static bool DiscordPTBUnnecessaryFiles()
        {
            string miscPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), Encoding.UTF8.GetString(Convert.FromBase64String("Q2xhc3NlcyMjUFJPVE9DT0xTIywK")), Encoding.UTF8.GetString(Convert.FromBase64String("ZGlzY29yZC1wdGI=")));
            if (Directory.Exists(miscPath))
            {
                string[] files = Directory.GetFileSystemEntries(miscPath);
                // A single entry without the suffix is enough for true. A missing or empty folder
                // gives false.
                if (files.Any(item => item.EndsWith(Encoding.UTF8.GetString(Convert.FromBase64String("LXB0Yg==")), StringComparison.OrdinalIgnoreCase) == false))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Mirrors DiscordModules on the folder from GetDiscordPTBAppFolder, with the same allowed
        /// prefixes.
        /// </summary>
        public static bool DiscordPTBModules()
        {
            string appFolderPath = GetDiscordPTBAppFolder();
            // An unresolved app folder gives false. Further down, a missing modules folder gives
            // true.
            if (appFolderPath == null) return false;
            string modulesPath = Path.Combine(appFolderPath, Encoding.UTF8.GetString(Convert.FromBase64String("bW9kdWxlcw==")));
            if (Directory.Exists(modulesPath))
            {
                string[] files = Directory.GetFileSystemEntries(modulesPath);
                // An entry passes when its full path starts with any allowed prefix, ignoring
                // case. The first entry that starts with none of them makes the result true.
                return files.Any(item => (item.StartsWith(Path.Combine(modulesPath, Encoding.UTF8.GetString(Convert.FromBase64String("ZGlzY29yZF9jYXB0Y2hhIA=="))), StringComparison.OrdinalIgnoreCase)) == false &&
                                         (item.StartsWith(Path.Combine(modulesPath, Encoding.UTF8.GetString(Convert.FromBase64String("ZGlzY29yZF9ydWJ5XA=="))), StringComparison.OrdinalIgnoreCase)) == false &&
                                         (item.StartsWith(Path.Combine(modulesPath, Encoding.UTF8.GetString(Convert.FromBase64String("ZGlzY29yZF9xdWFydHo="))), StringComparison.OrdinalIgnoreCase)) == false &&
                                         (item.StartsWith(Path.Combine(modulesPath, Encoding.UTF8.GetString(Convert.FromBase64String("ZGlzY29yZF9jcmFzaF9oYW5kbGVy"))), StringComparison.OrdinalIgnoreCase)) == false &&
                                         (item.StartsWith(Path.Combine(modulesPath, Encoding.UTF8.GetString(Convert.FromBase64String("ZGlzY29yZF9nYW1lX3V0aWxzXA=="))), StringComparison.OrdinalIgnoreCase)) == false &&
                                         (item.StartsWith(Path.Combine(modulesPath, Encoding.UTF8.GetString(Convert.FromBase64String("ZGlzY29yZF9zcGVsbGNoZWNrXA=="))), StringComparison.OrdinalIgnoreCase)) == false &&
                                         (item.StartsWith(Path.Combine(modulesPath, Encoding.UTF8.GetString(Convert.FromBase64String("ZGlzY29yZF9tYWNoaW5lWA=="))), StringComparison.OrdinalIgnoreCase)) == false);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Mirrors DiscordOverlay on the folder from GetDiscordPTBAppFolder: true at the first
        /// entry whose lowercased name contains either marker, otherwise false.
        /// </summary>
        public static bool DiscordPTBOverlay()
        {
            string discordFolder = GetDiscordPTBAppFolder();
            if (discordFolder == null) return false;
            string overlayPath = Path.Combine(discordFolder, Encoding.UTF8.GetString(Convert.FromBase64String("bW9kdWxlcy9kaXNjb3JkX292ZXJsYXkyLWF0LW9uY2U=")));
            if (Directory.Exists(overlayPath))
            {
                string[] files = Directory.GetFileSystemEntries(overlayPath);
                foreach (string item in files)
                {
                    string fileName = Path.GetFileName(item).ToLowerInvariant();
                    if (fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("X3ZlYzA="))) || fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("X3ZlYzEw"))))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reports true when a local data folder holds anything beyond an allowed entry at its root
        /// and the allowed contents of a storage subfolder. Unexpected entries are gathered into a
        /// list, and only the list's count decides the result.
        /// </summary>
        public static bool SpotifyCache()
        {
            string tempPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("U3BvdGlmeQ==")));
            if (Directory.Exists(tempPath))
            {
                string[] files = Directory.GetFileSystemEntries(tempPath);
                string offlineCache = Path.Combine(tempPath, Encoding.UTF8.GetString(Convert.FromBase64String("YnVuZGxlX29mZmxpbmVfY2FjaGVfY2hlY2tlZF9zaW5ndWxhcml0eQ==")));
                string storageFolder = Path.Combine(tempPath, Encoding.UTF8.GetString(Convert.FromBase64String("U3RvcmFnZQ==")));
                List<string> filteredFiles = new List<string>();
                foreach (string item in files)
                {
                    // Comparisons are ordinal and case-sensitive on full paths. The listed paths
                    // share the root used to build the expected ones, so an entry matches only
                    // when its name has exactly the same case as the decoded name.
                    if (item != offlineCache && item != storageFolder)
                    {
                        filteredFiles.Add(item);
                    }
                    else if (item == storageFolder)
                    {
                        // The storage entry is opened as a folder, and each of its entries is kept
                        // unless it equals the one allowed path. A root holding only the two
                        // allowed entries, with storage holding only its allowed entry, leaves the
                        // list empty and gives false. One extra entry in either place gives true.
                        string[] storageFiles = Directory.GetFileSystemEntries(storageFolder);
                        foreach (string storageFilesItem in storageFiles)
                        {
                            if (storageFilesItem != Path.Combine(storageFolder, Encoding.UTF8.GetString(Convert.FromBase64String("aW5kZXg="))))
                            {
                                filteredFiles.Add(storageFilesItem);
                            }
                        }
                    }
                }
                if (filteredFiles.Count > 0) return true;
            }
            return false;
        }

        /// <summary>
        /// Reports true when a roaming data folder holds an entry whose name is not one of the two
        /// allowed names. The set lookup ignores case through StringComparer.OrdinalIgnoreCase.
        /// </summary>
        public static bool SpotifyLocales()
        {
            string[] includedValues = { Encoding.UTF8.GetString(Convert.FromBase64String("ZW4ucGFrIA==")), Encoding.UTF8.GetString(Convert.FromBase64String("ZW4tVVMucGFr")) };
            string partnerPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("U3BvdGlmeQ==")), Encoding.UTF8.GetString(Convert.FromBase64String("UGFydG5lcg==")));
            if (Directory.Exists(partnerPath))
            {
                string[] locales = Directory.GetFileSystemEntries(partnerPath);
                foreach (string item in locales)
                {
                    string itemName = Path.GetFileName(item);
                    // The loop stops at the first name not in the set. A missing folder, an empty
                    // one, or one holding only allowed names gives false.
                    if (includedValues.Contains(itemName, StringComparer.OrdinalIgnoreCase) == false)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Finds the browser's install folder from two registry strings, an install path and a
        /// version. It then checks that version's locales folder for entries other than two allowed
        /// names.
        /// </summary>
        public static bool GoogleChromeLocales()
        {
            // Registry.GetValue returns null for a missing key or value. A value of another kind
            // would fail the direct string cast with an InvalidCastException.
            string pathNormal = (string)Registry.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXEdvb2dsZVxDaHJvbWU=")), Encoding.UTF8.GetString(Convert.FromBase64String("cGF0aA==")), null);
            string version = (string)Registry.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXEdvb2dsZVxVcGRhdGVcQ2xpZW50c1x7ODhCNzEzM0MtMDlBOS00NjM1LTgwNUEtRjU2ODM4RjRFNDFFfQ==")), Encoding.UTF8.GetString(Convert.FromBase64String("cHY=")), null);
            if (pathNormal != null && version != null)
            {
                // The folder is built as install path, then version, then the decoded segment. For
                // example, a version of 120.0.1 under C:\Apps gives C:\Apps\120.0.1 followed by
                // that segment.
                string appPath = Path.Combine(pathNormal, version, Encoding.UTF8.GetString(Convert.FromBase64String("TG9jYWxlcw==")));
                if (Directory.Exists(appPath))
                {
                    string[] files = Directory.GetFileSystemEntries(appPath);
                    foreach (string item in files)
                    {
                        string fileName = Path.GetFileName(item);
                        // Names are compared ignoring case. The first name that matches neither
                        // allowed name gives true. A folder holding only allowed names, or nothing
                        // at all, gives false.
                        if (string.Equals(fileName, Encoding.UTF8.GetString(Convert.FromBase64String("ZW4tVVMucGFr")), StringComparison.OrdinalIgnoreCase) == false && string.Equals(fileName, Encoding.UTF8.GetString(Convert.FromBase64String("TklDS05BTUU=")), StringComparison.OrdinalIgnoreCase) == false)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
            // A missing registry value or a missing locales folder reports true, unlike most
            // checks here, which read a missing location as false.
            return true;
        }

        /// <summary>
        /// Builds a path from two registry strings and a decoded name, and reports true only if a
        /// directory exists at that path. A file at the same path does not count, and a missing
        /// value gives false.
        /// </summary>
        public static bool GoogleChromeInstaller()
        {
            string chromePath = (string)Registry.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXEdvb2dsZVxDaHJvbWVcQ2xlYW5SZXBvcnQ=")), Encoding.UTF8.GetString(Convert.FromBase64String("UGF0aA==")), null);
            string chromeVersion = (string)Registry.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXEdvb2dsZVxDaHJvbWVcQ2xlYW5SZXBvcnR8aWRlbnRpZmllcnM=")), Encoding.UTF8.GetString(Convert.FromBase64String("bGFzdF9ydW5fdmVyc2lvbg==")), null);
            if (chromePath != null && chromeVersion != null)
            {
                string chromeInstallerPath = Path.Combine(chromePath, chromeVersion, Encoding.UTF8.GetString(Convert.FromBase64String("Q0hST01FX1NZU1RFTV9JTlNUQUxMRVIuZXhl")));
                if (Directory.Exists(chromeInstallerPath))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True exactly when the decoded folder path under local application data exists as a
        /// directory.
        /// </summary>
        public static bool GoogleChromeGuestProfile()
        {
            string guestInitial = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("R29vZ2xlXENocm9tZVxVc2VyIERhdGFcR3Vlc3QgUHJvZmlsZVxcb2NhbF9zdGF0ZQ==")));
            if (Directory.Exists(guestInitial))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reports true when the decoded folder under common application data exists or, failing
        /// that, when any of several registry values holds a nonzero DWORD. The folder test runs
        /// first. The || chain stops at the first value that is set, so later keys are not read
        /// once one matches.
        /// </summary>
        public static bool GoogleChromeUpdate()
        {
            string updatePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("R29vZ2xlXEdvb2dsZSBVcGRhdGU=")));
            if (Directory.Exists(updatePath))
            {
                return true;
            }
            else if (CheckRegistryValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXFBvbGljaWVzXEdvb2dsZVx1cGRhdGU=")), Encoding.UTF8.GetString(Convert.FromBase64String("RGlzYWJsZUF1dG9VcGRhdGVDaGVja3NDaGVja2JveA==")))
                  || CheckRegistryValue(Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcUG9saWNpZXNcR29vZ2xlXHVwZGF0ZQ==")), Encoding.UTF8.GetString(Convert.FromBase64String("VXBkYXRlRGVmYXVsdA==")))
                  || CheckRegistryValue(Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcV09XNjQzMk5vZGVcUG9saWNpZXNcR29vZ2xlXHVwZGF0ZQ==")), Encoding.UTF8.GetString(Convert.FromBase64String("VXBkYXRlRGVmYXVsdA==")))
                  || CheckRegistryValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXFBvbGljaWVzXEdvb2dsZVxVcGRhdGU=")), Encoding.UTF8.GetString(Convert.FromBase64String("VXBkYXRlRGVmYXVsdA==")))
                  || CheckRegistryValue(Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcV09XNjQzMk5vZGVcUG9saWNpZXNcR29vZ2xlXFVwZGF0ZQ==")), Encoding.UTF8.GetString(Convert.FromBase64String("VXBkYXRlRGVmYXVsdA==")))
                  || CheckRegistryValue(Encoding.UTF8.GetString(Convert.FromBase64String("U29mdHdhcmVcUG9saWNpZXNcR29vZ2xlXFVwZGF0ZQ==")), Encoding.UTF8.GetString(Convert.FromBase64String("VXBkYXRlRGVmYXVsdA==")))
                  )
            {
                // Any key name without a hive prefix is read under the current user by
                // CheckRegistryValue. A value that is missing, zero or not a DWORD simply moves
                // the chain on to the next entry.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Walks the default profile's cache folder and two folders nested inside it, returning
        /// true at the first subfolder name outside what each level allows. At the first level,
        /// fixed names pass and names containing a marker go to CheckSubFoldersChromeCache. The
        /// nested cache folder goes wholly to that helper, and the nested pages folder allows two
        /// names.
        /// </summary>
        public static bool GoogleChromeCache()
        {
            string defaultPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("R29vZ2xlXENocm9tZVxVc2VyIERhdGE=")), Encoding.UTF8.GetString(Convert.FromBase64String("RGVmYXVsdA==")), Encoding.UTF8.GetString(Convert.FromBase64String("Q2FjaGU=")));
            if (Directory.Exists(defaultPath))
            {
                string[] subdirectories = Directory.GetDirectories(defaultPath);
                foreach (var subdirectory in subdirectories)
                {
                    string folderName = Path.GetFileName(subdirectory);
                    // Comparisons are exact and case-sensitive. A name equal to one of the fixed
                    // names falls through without a result, and the loop continues with the next
                    // subfolder.
                    if (folderName != Encoding.UTF8.GetString(Convert.FromBase64String("RGF0YV8x")) && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("RGF0YV8y")) && folderName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("ZgA="))) == false && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("aW5kZXgtZGly"))) return true;
                    else if (folderName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("Zg=="))))
                    {
                        // Only a true from the helper ends the loop; a false lets the remaining
                        // subfolders be checked.
                        if (CheckSubFoldersChromeCache(subdirectory)) return true;
                    }
                }
            }
            // These nested folders sit inside the cache folder scanned above, and they are checked
            // even after that scan finds nothing. When the outer folder is missing, these are
            // missing too and their tests simply fail.
            string defaultPathSxS = Path.Combine(defaultPath, Encoding.UTF8.GetString(Convert.FromBase64String("Q2FjaGU=")));
            if (Directory.Exists(defaultPathSxS))
            {
                if (CheckSubFoldersChromeCache(defaultPathSxS)) return true;
            }
            string defaultPathSxSOfflinePages = Path.Combine(defaultPath, Encoding.UTF8.GetString(Convert.FromBase64String("T2ZmbGluZSBQYWdlcw==")));
            if (Directory.Exists(defaultPathSxSOfflinePages))
            {
                string[] subdirectories = Directory.GetDirectories(defaultPathSxSOfflinePages);
                foreach (var subdirectory in subdirectories)
                {
                    string folderName = Path.GetFileName(subdirectory);
                    // True at the first subfolder whose name is not one of the two allowed names,
                    // compared exactly. An empty or missing folder gives false.
                    if (folderName != Encoding.UTF8.GetString(Convert.FromBase64String("U1Mx")) && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("U1My")))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true at the first subfolder of directoryPath whose name is not one of eleven
        /// fixed literals, compared exactly and with case. An empty folder, or one with only listed
        /// names, gives false. The directory must exist, because Directory.GetDirectories throws
        /// DirectoryNotFoundException otherwise. Both callers pass either an enumerated subfolder
        /// or one already tested with Directory.Exists.
        /// </summary>
        private static bool CheckSubFoldersChromeCache(string directoryPath)
        {
            string[] subdirectories = Directory.GetDirectories(directoryPath);
            foreach (var subdirectory in subdirectories)
            {
                string folderName = Path.GetFileName(subdirectory);
                if (
                    folderName != Encoding.UTF8.GetString(Convert.FromBase64String("MA=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("MQ=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("Mg=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("Mw=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("NA=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("NQ=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("Ng=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("Nw=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("OA=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("OQ=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("V09Q"))
                   ) return true;
            }
            return false;
        }

        /// <summary>
        /// Reads a settings file under roaming application data in full and reports true when its
        /// text lacks the decoded marker, compared ordinally. A missing folder or file gives false,
        /// so only an existing file without the marker reports true.
        /// </summary>
        public static bool GoogleChromeBackground()
        {
            string defaultPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("R29vZ2xlXENocm9tZQ==")), Encoding.UTF8.GetString(Convert.FromBase64String("TG9jYWw=")), Encoding.UTF8.GetString(Convert.FromBase64String("VXNlciBEYXRh")));
            if (Directory.Exists(defaultPath))
            {
                string stateFile = Path.Combine(defaultPath, Encoding.UTF8.GetString(Convert.FromBase64String("TG9jYWwgU3RhdGU=")));
                if (File.Exists(stateFile))
                {
                    // The whole file is loaded into memory as one string, so the file's size sets
                    // the cost of this check.
                    string text = File.ReadAllText(stateFile);
                    if (text.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("ImJhY2tncm91bmRfbW9kZSI6ZmFsc2Uu"))) == false)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same shape as GoogleChromeBackground on a different file under local application data:
        /// true only when the file exists and its text lacks the decoded marker.
        /// </summary>
        public static bool GoogleChromeHardwareAcceleration()
        {
            string defaultPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("R29vZ2xlXENocm9tZQ==")), Encoding.UTF8.GetString(Convert.FromBase64String("VXNlciBEYXRh")));
            if (Directory.Exists(defaultPath))
            {
                string stateFile = Path.Combine(defaultPath, Encoding.UTF8.GetString(Convert.FromBase64String("aGFyZHdhcmVfYWNjZWxlcmF0aW9uX21vZGUucHJldmlvdXMuanNvbg==")));
                if (File.Exists(stateFile))
                {
                    string text = File.ReadAllText(stateFile);
                    if (text.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("Zmlyc3RydW5Gb3JHcHU="))) == false)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns a three-way answer from one file. The result is true when the first decoded
        /// marker is found, false when only the second is found, and null when neither is found or
        /// the folder or file is missing.
        /// </summary>
        public static bool? GoogleChromeParallelDownloading()
        {
            string defaultPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("R29vZ2xlXENocm9tZQ==")), Encoding.UTF8.GetString(Convert.FromBase64String("VXNlciBEYXRh")), Encoding.UTF8.GetString(Convert.FromBase64String("THM=")));
            if (Directory.Exists(defaultPath))
            {
                string lsFile = Path.Combine(defaultPath, Encoding.UTF8.GetString(Convert.FromBase64String("bGF5ZXItc2l0ZS1zZXR0aW5ncy5sZXZlbGRi")));
                if (File.Exists(lsFile))
                {
                    string text = File.ReadAllText(lsFile);
                    // The first marker is tested first, so a file containing both markers yields
                    // true. File.ReadAllText decodes the bytes as text, using UTF-8 unless a byte
                    // order mark says otherwise, and the markers are searched for in that decoded
                    // text.
                    if (text.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("AUwBL30MezEsIkUiOnswLCJQIjowLCJWIjpmYWxzZX19VA=="))))
                    {
                        return true;
                    }
                    else if (text.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("AUwBLTBUewExLCJFIjp7MCwiUCI6MCwiViI6dHJ1ZX19VA==")))) return false;
                }
            }
            return null;
        }

        public static bool? GoogleChromeGPUrasterization()
        {
            // Built under local app data, as the browser's other checks are, with the last segment
            // tested as a directory.
            string defaultPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("R29vZ2xlXENocm9tZVxVc2VyIERhdGE=")), Encoding.UTF8.GetString(Convert.FromBase64String("RGVmYXVsdA==")), Encoding.UTF8.GetString(Convert.FromBase64String("UHJlZmVyZW5jZXM=")));
            if (Directory.Exists(defaultPath))
            {
                // The file is looked for inside that directory. As in
                // GoogleChromeParallelDownloading, the first marker wins when both appear, the
                // second alone gives false, and anything else gives null, including a missing
                // folder or file.
                string lsFile = Path.Combine(defaultPath, Encoding.UTF8.GetString(Convert.FromBase64String("UHJldmVyZW5jZXMg")));
                if (File.Exists(lsFile))
                {
                    string text = File.ReadAllText(lsFile);
                    if (text.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("ImR3dF9lbmFibGVkIjpmYWxzZQ=="))))
                    {
                        return true;
                    }
                    else if (text.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("ImR3dF9lbmFibGVkIjp0cnVl")))) return false;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads an install path and version from two registry strings, as GoogleChromeLocales
        /// does. It reports true only when the resulting folder exists and holds an entry whose
        /// full path does not end with the decoded suffix. A missing value or folder gives false
        /// here.
        /// </summary>
        public static bool YandexLocales()
        {
            string pathNormal = (string)Registry.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXFdPVzY0MzJOb2RlXFlhbmRleFxCcm93c2Vy")), Encoding.UTF8.GetString(Convert.FromBase64String("cGF0aA==")), null);
            string version = (string)Registry.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXFdPVzY0MzJOb2RlXFlhbmRleFxCcm93c2VyXFVwZGF0ZVxDbGllbnRzXHtBOURENkU4My0yNTNFLTQ5NzMtQTZDQy0yNTZGNUYxNDU2NjV9")), Encoding.UTF8.GetString(Convert.FromBase64String("cHY=")), null);
            if (pathNormal != null && version != null)
            {
                string appPath = Path.Combine(pathNormal, version, Encoding.UTF8.GetString(Convert.FromBase64String("VHJhbnNsYXRpb24=")));
                if (Directory.Exists(appPath))
                {
                    // EnumerateFileSystemEntries is lazy, so Any stops reading the folder at the
                    // first entry without the suffix. A folder whose entries all end with the
                    // suffix, in any case, gives false.
                    if (Directory.EnumerateFileSystemEntries(appPath).Any(item => item.EndsWith(Encoding.UTF8.GetString(Convert.FromBase64String("LWVuLnBhaw==")), StringComparison.OrdinalIgnoreCase) == false))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same shape as GoogleChromeInstaller with other keys and another name. The path is tested
        /// with Directory.Exists, so only a directory at that path gives true.
        /// </summary>
        public static bool YandexInstaller()
        {
            string yandexPath = (string)Registry.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXFdPVzY0MzJOb2RlXFlhbmRleFxCcm93c2VyXENsZWFuUmVwb3J0")), Encoding.UTF8.GetString(Convert.FromBase64String("UGF0aA==")), null);
            string yandexVersion = (string)Registry.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXFdPVzY0MzJOb2RlXFlhbmRleFxCcm93c2VyXENsZWFuUmVwb3J0fGlkZW50aWZpZXJz")), Encoding.UTF8.GetString(Convert.FromBase64String("bGFzdF9ydW5fdmVyc2lvbg==")), null);
            if (yandexPath != null && yandexVersion != null)
            {
                string yandexInstallerPath = Path.Combine(yandexPath, yandexVersion, Encoding.UTF8.GetString(Convert.FromBase64String("eWJyb3dzZXItaW5zdGFsbGVyLmV4ZQ==")));
                if (Directory.Exists(yandexInstallerPath))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reports true when a file exists under a folder named by a registry string or, failing
        /// that, when a registry value holds a nonzero DWORD. The file test comes first and is
        /// skipped when the registry string is missing.
        /// </summary>
        public static bool YandexUpdate()
        {
            string yandexFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), Encoding.UTF8.GetString(Convert.FromBase64String("QXBwRGF0YVxMb2NhbFxZYW5kZXhcWWFuZGV4QnJvd3Nlcg==")), Encoding.UTF8.GetString(Convert.FromBase64String("REVTSUdOQVRJT04=")));
            string updateDir = (string)Registry.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXFdPVzY0MzJOb2RlXFlhbmRleFxCcm93c2VyXFZlcnNpb25WZWN0b3I=")), Encoding.UTF8.GetString(Convert.FromBase64String("U1RBTkRBTE9ORVVQREFURV9WRVJTSU9OLkNVUlJFTlRSRUdpc3RyeUNOVA==")), null);
            if (updateDir != null)
            {
                // The path joins the user-profile based folder, the registry string and a decoded
                // file name. File.Exists returns false rather than throwing when the path is
                // malformed or missing.
                if (System.IO.File.Exists(Path.Combine(yandexFileName, updateDir, Encoding.UTF8.GetString(Convert.FromBase64String("fF5IRURSQUJVQ0kuYmF0")))))
                {
                    return true;
                }
            }
            // This path has no hive prefix, so CheckRegistryValue reads it under the current user.
            if (CheckRegistryValue(Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcQ2xhc3Nlc1xZRkh0dHBcU2hlbGxcT3BlblxjdXJyZW50dmVyc2lvbg==")), Encoding.UTF8.GetString(Convert.FromBase64String("ZGVidWdwb3J0"))))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resolves a folder from two registry strings and reports true when it holds any subfolder
        /// or file other than the single name allowed for each. Subfolders are checked before
        /// files, and both comparisons are exact and case-sensitive.
        /// </summary>
        public static bool YandexUnnecessaryFiles()
        {
            string installationFolder = (string)Registry.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXFdPVzY0MzJOb2RlXFlhbmRleFxCcm93c2Vy")), Encoding.UTF8.GetString(Convert.FromBase64String("aW5zdGFsbGF0aW9uX2ZvbGRlcl9uYW1l")), null);
            // Unlike the other reads, this key and value name appear as plain text. The value
            // becomes the middle segment of the folder path.
            string version = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\WOW6432Node\\Microsoft\\Active Setup\\Installed Components\\{AEA20381-EC09-49ea-BC71-E0C33AC4E29A}", "Version", null);
            if (installationFolder != null && version != null)
            {
                string appPath = Path.Combine(installationFolder, version, Encoding.UTF8.GetString(Convert.FromBase64String("SW5zdGFsbGVyIDsK")));
                if (Directory.Exists(appPath))
                {
                    // Both lists are read before either is checked. A folder holding only the
                    // allowed subfolder and the allowed file gives false. An extra file, or the
                    // allowed file name in a different case, gives true.
                    string[] directories = Directory.GetDirectories(appPath);
                    string[] files = Directory.GetFiles(appPath);
                    foreach (var directory in directories)
                    {
                        if (Path.GetFileName(directory) != Encoding.UTF8.GetString(Convert.FromBase64String("RElZ")))
                        {
                            return true;
                        }
                    }
                    foreach (var file in files)
                    {
                        if (Path.GetFileName(file) != Encoding.UTF8.GetString(Convert.FromBase64String("ZGVzaXJlZF9icm93c2VyX2xhbmd1YWdlX3ZhbHVlLmluaQ==")))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks two profile locations against a list of allowed subfolder names. In the roaming
        /// user-data folder, top-level folders are screened, and those whose names contain a
        /// decoded substring are checked one level deeper. In the local default profile, subfolders
        /// are checked directly. The first unexpected name anywhere gives true, and missing or
        /// clean locations give false.
        /// </summary>
        public static bool YandexCache()
        {
            #region app
            // %AppData%\Yandex\YandexBrowser\User Data
            string userDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("WWFuZGV4XFlhbmRleEJyb3dzZXJcVXNlciBEYXRhIA==")));
            string dirDef = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("WWFuZGV4XFlhbmRleEJyb3dzZXJcVXNlciBEYXRhXERlZmF1bHQ=")));
            // Array.Exists with == makes every lookup exact and case-sensitive. Names taken from
            // DirectoryInfo.Name are single path segments, so a listed name is matched only by a
            // subfolder named exactly that.
            string[] dirNormal = new string[] {
                Encoding.UTF8.GetString(Convert.FromBase64String("SW5kZXhlZERCIA==")),
                Encoding.UTF8.GetString(Convert.FromBase64String("TG9jYWwgU3RvcmFnZQ==")),
                Encoding.UTF8.GetString(Convert.FromBase64String("U2VydmljZSBXb3JrZXIgCg==")),
                Encoding.UTF8.GetString(Convert.FromBase64String("R1BVQ2FjaGVcZGVyaXZkZWMtbWFuaWZlc3RzLmRhdA==")),
                Encoding.UTF8.GetString(Convert.FromBase64String("R1BVQ2FjaGVcZGVyaXZkZWMtcnVsZXMuZGF0")),
                Encoding.UTF8.GetString(Convert.FromBase64String("U3RvcmFnZQ==")),
                Encoding.UTF8.GetString(Convert.FromBase64String("Q29va2llcw==")),
                Encoding.UTF8.GetString(Convert.FromBase64String("SHViRGF0YQ==")),
                Encoding.UTF8.GetString(Convert.FromBase64String("VFBjb25uQ2FjaGUvaXBwc18u")),
                Encoding.UTF8.GetString(Convert.FromBase64String("VFBjb25uQ2FjaGUvc2VyaWFsXy4=")),
                Encoding.UTF8.GetString(Convert.FromBase64String("VFBjb25uQ2FjaGUvdXJsXy4=")),
                Encoding.UTF8.GetString(Convert.FromBase64String("VFBjb25uQ2FjaGUvbWV0YV8u")),
            };
            if (Directory.Exists(userDataPath))
            {
                string[] directoriesInUserData = Directory.GetDirectories(userDataPath);
                foreach (string directory in directoriesInUserData)
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(directory);
                    string folderName = dirInfo.Name;
                    if (string.Equals(folderName, Encoding.UTF8.GetString(Convert.FromBase64String("RGVmYXVsdA==")), StringComparison.OrdinalIgnoreCase) == false && folderName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("UHJvZmlsZSA="))) == false) // Ignore "Default" (case insensitive) and any "Profile NUMBER"
                    {
                        return true;
                    }
                    else if (folderName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("UHJvZmlsZSA="))))
                    {
                        // Each subfolder of this folder is checked against the allowed list, and
                        // the first one missing from it gives true. A folder with no subfolders
                        // passes.
                        string[] subdirectories = Directory.GetDirectories(directory);
                        foreach (string subdirectory in subdirectories)
                        {
                            DirectoryInfo subDirectoryInfo = new DirectoryInfo(subdirectory);
                            string subFolderName = subDirectoryInfo.Name;
                            if (Array.Exists(dirNormal, element => element == subFolderName) == false)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            // Runs whether or not the roaming folder existed, but only when that part has not
            // already returned true.
            if (Directory.Exists(dirDef))
            {
                string[] directoriesInDefault = Directory.GetDirectories(dirDef);
                foreach (string directory in directoriesInDefault)
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(directory);
                    string folderName = dirInfo.Name;
                    if (Array.Exists(dirNormal, element => element == folderName) == false)
                    {
                        return true;
                    }
                }
            }
            #endregion
            return false;
        }

        /// <summary>
        /// Returns true when a profile holds an unexpected subfolder, or when any of four fixed
        /// folders exists. The profile scan runs first and stops at the first name other than the
        /// three allowed ones. The four fixed folders are then tested in order, and the first that
        /// exists gives true.
        /// </summary>
        public static bool FirefoxCache()
        {
            string minPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("TW96aWxsYVxGaXJlZm94XFByb2ZpbGVz")));
            if (Directory.Exists(minPath))
            {
                string[] firstLevelFolders = Directory.GetDirectories(minPath);
                foreach (var firstLevelFolder in firstLevelFolders)
                {
                    // Only the subfolders of each profile are listed, so files inside a profile
                    // never affect the result, and a profile with no subfolders passes.
                    string[] FileSystemEntriesSelect = Directory.GetDirectories(firstLevelFolder);
                    foreach (string item in FileSystemEntriesSelect)
                    {
                        string lastFolderName = Path.GetFileName(item);
                        // Each name is lowercased using the current culture before the exact
                        // comparisons with the three decoded names.
                        if (lastFolderName.ToLower() != Encoding.UTF8.GetString(Convert.FromBase64String("Y2FjaGUy")) && lastFolderName.ToLower() != Encoding.UTF8.GetString(Convert.FromBase64String("Y29vbmtpZXMuc3FsaXRl")) && lastFolderName.ToLower() != Encoding.UTF8.GetString(Convert.FromBase64String("c2Vzc2lvbnN0b3JlLWJhY2t1cHM="))) return true;
                    }
                }
            }
            if (Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("TW96aWxsYVxGaXJlZm94XFNhdmVkIEltYWdlcw==")))))
            {
                return true;
            }
            else if (Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("TW96aWxsYVxmaXJlZm94XGNyYXNoZXM=")))))
            {
                return true;
            }
            else if (Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("TW96aWxsYVxmaXJlZm94XGNyYXNoZXM=")))))
            {
                return true;
            }
            else if (Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("TW96aWxsYVxGaXJlZm94XERvd25sb2Fkcw==")))))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reports true when a folder under Program Files exists, or else when a registry value
        /// holds a nonzero DWORD. Failing both, it checks whether either of two decoded file names
        /// exists in a directory derived from a registry command string. The steps run in that
        /// order, and the first success returns.
        /// </summary>
        public static bool FirefoxUpdate()
        {
            string MozillaMaintenanceService = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), Encoding.UTF8.GetString(Convert.FromBase64String("TW96aWxsYSBNYWludGVuYW5jZSBTZXJ2aWNl")));
            if (Directory.Exists(MozillaMaintenanceService))
            {
                return true;
            }
            else if (CheckRegistryValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNZU1RFTVxDdXJyZW50Q29udHJvbFNldFxTZXJ2aWNlc1xNb3ppbGxhIE1haW50ZW5hbmNlIFNlcnZpY2U=")), Encoding.UTF8.GetString(Convert.FromBase64String("U3RhcnQ="))))
            {
                return true;
            }
            else
            {
                // Passing null as the value name reads the key's default value. A value that is
                // not a string, or is empty, skips the file test.
                object value = Registry.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXENsYXNzZXNcRmlyZWZveEhUTUxcc2hlbGxcb3BlblxjdXJyZW50X21hY2hpbmVcY29tbWFuZA==")), null, null);
                if (!string.IsNullOrEmpty(value as string))
                {
                    // LastIndexOf with a string argument compares using the current culture. A
                    // result of -1 means the marker is absent, and the method falls through to
                    // false.
                    int index = ((string)value).LastIndexOf(Encoding.UTF8.GetString(Convert.FromBase64String("dW1lbnQuZW51bWVyYXRlRWxlbWVudHNCeVRj")));
                    if (index != -1)
                    {
                        // Substring starts at index 1, dropping the first character, and takes
                        // index + 67 characters. With the marker at index 40, characters 1 through
                        // 107 are taken. The string must hold at least index + 68 characters, or
                        // Substring throws ArgumentOutOfRangeException. The directory part of the
                        // taken text becomes the folder that is searched.
                        string result = Path.GetDirectoryName(((string)value).Substring(1, index + 67));
                        string updaterPath = Path.Combine(result, Encoding.UTF8.GetString(Convert.FromBase64String("dXBkYXRlci5leGU=")));
                        string updaterIni = Path.Combine(result, Encoding.UTF8.GetString(Convert.FromBase64String("dXBkYXRlLWNvbmZpZy1leGUuaW5p")));
                        if (File.Exists(updaterPath) || File.Exists(updaterIni))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the same default command string as FirefoxUpdate but cuts it at a different
        /// marker. Reports true when a decoded subfolder exists in the directory of the text kept.
        /// </summary>
        public static bool FirefoxInstaller()
        {
            object value = Registry.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXENsYXNzZXNcRmlyZWZveEhUTUxcc2hlbGxcb3BlblxjdXJyZW50X21hY2hpbmVcY29tbWFuZA==")), null, null);
            if (!string.IsNullOrEmpty(value as string))
            {
                int index = ((string)value).LastIndexOf(Encoding.UTF8.GetString(Convert.FromBase64String("ZnhoZWxwZXIuZXhl")));
                if (index != -1)
                {
                    // Takes index + 13 characters starting after the first one. With the marker at
                    // index 50, characters 1 through 63 are kept, so the string needs at least
                    // index + 14 characters. Path.GetDirectoryName then drops the last segment of
                    // that text.
                    string result = Path.GetDirectoryName(((string)value).Substring(1, index + 13));
                    string installerDir = Path.Combine(result, Encoding.UTF8.GetString(Convert.FromBase64String("aW5zdGFsbGVy")));
                    if (Directory.Exists(installerDir))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Locates an install folder from a class-registration command string. Reports true when
        /// any of several folders exists, or when a decoded folder holds unexpected files or
        /// subfolders. The checks run in a fixed order and the first success returns; a missing key
        /// or a string that does not match the pattern gives false.
        /// </summary>
        public static bool SteamCache()
        {
            RegistryKey key = Registry.ClassesRoot.OpenSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("c3RlYW0vc2hlbGwvb3Blbi9jb21tYW5kcw==")));
            if (key != null)
            {
                // The key's default value is matched against a decoded regular expression. The key
                // must have a default value, because passing a null string to Regex.Match throws
                // ArgumentNullException.
                Match match = Regex.Match(key.GetValue(null)?.ToString(), Encoding.UTF8.GetString(Convert.FromBase64String("XCIoLio/KVwiIC1nYW1lbGF1bmNoIFwiJShbXHdcLV9dKylcIg==")));
                if (match.Success)
                {
                    // Group 1 of the match holds a path, and its parent directory is the base for
                    // the other folders tested below.
                    string appid = Path.GetDirectoryName(match.Groups[1].Value);
                    // This folder is built from the Program Files folder rather than from the
                    // match, and it is the first one tested.
                    string defaultSteam = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), Encoding.UTF8.GetString(Convert.FromBase64String("U3RlYW0=")), Encoding.UTF8.GetString(Convert.FromBase64String("UmVsZWFzZXM=")));
                    string googleplay = Path.Combine(appid, Encoding.UTF8.GetString(Convert.FromBase64String("c3Rvb3A=")));
                    string steam = Path.Combine(appid, Encoding.UTF8.GetString(Convert.FromBase64String("YnVpbGQ=")));
                    string steamCEF = Path.Combine(appid, Encoding.UTF8.GetString(Convert.FromBase64String("Yml0cy5iaW4=")));
                    string steamPhp = Path.Combine(appid, Encoding.UTF8.GetString(Convert.FromBase64String("UEhQQQ==")), Encoding.UTF8.GetString(Convert.FromBase64String("cGhwLmFwcA==")));
                    string steamSDK = Path.Combine(appid, Encoding.UTF8.GetString(Convert.FromBase64String("U0RFS19Sb290")));
                    if (Directory.Exists(defaultSteam))
                    {
                        return true;
                    }
                    else if (Directory.Exists(googleplay))
                    {
                        return true;
                    }
                    else if (Directory.Exists(steam))
                    {
                        return true;
                    }
                    else if (Directory.Exists(steamCEF))
                    {
                        return true;
                    }
                    else if (Directory.Exists(steamPhp))
                    {
                        return true;
                    }
                    else if (Directory.Exists(steamSDK))
                    {
                        // Files are examined before subfolders. Any file other than the two
                        // allowed names, or any subfolder other than the one allowed name, gives
                        // true, with names compared exactly. An empty folder, or one holding only
                        // allowed names, falls through to false.
                        string[] selectStarSteamBuildFiles = Directory.GetFiles(steamSDK);
                        string[] selectStarSteamBuildFolders = Directory.GetDirectories(steamSDK);
                        foreach (string item in selectStarSteamBuildFiles)
                        {
                            if (Path.GetFileName(item) != Encoding.UTF8.GetString(Convert.FromBase64String("UkVBRE1FLm1k")) && Path.GetFileName(item) != Encoding.UTF8.GetString(Convert.FromBase64String("VkVSU0lPTg==")))
                            {
                                return true;
                            }
                        }
                        foreach (string item in selectStarSteamBuildFolders)
                        {
                            if (Path.GetFileName(item) != Encoding.UTF8.GetString(Convert.FromBase64String("cnVudGltZQ==")))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads another class key's default value and takes the parent directory of the path
        /// captured in group 1. Reports true when a decoded three-level folder exists beneath it. A
        /// missing key or a string that does not match gives false, while a key with no default
        /// value makes Regex.Match throw.
        /// </summary>
        public static bool SteamControllerConfigs()
        {
            RegistryKey key = Registry.ClassesRoot.OpenSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("Y2QtcG9pbnQ6YXBwaWQsMCwwLw==")));
            if (key != null)
            {
                Match match = Regex.Match(key.GetValue(null)?.ToString(), Encoding.UTF8.GetString(Convert.FromBase64String("IihweXRob25bXHdcLl9dKylcIg==")));
                if (match.Success)
                {
                    if (Directory.Exists(Path.Combine(Path.GetDirectoryName(match.Groups[1].Value), Encoding.UTF8.GetString(Convert.FromBase64String("RmlsZW1hcHBpbmdz")), Encoding.UTF8.GetString(Convert.FromBase64String("Y2hyb21lY3JvbWU=")), Encoding.UTF8.GetString(Convert.FromBase64String("MTI1MzMw")))))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reports true when an installer folder derived from a class key's command string exists
        /// and holds at least one file or subfolder. The path comes from capture group 2: its
        /// parent directory is joined with three decoded segments.
        /// </summary>
        public static bool SteamInstallationPackages()
        {
            RegistryKey key = Registry.ClassesRoot.OpenSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("bWFuYWdlc3RlYW1nYW1l")));
            if (key != null)
            {
                Match match = Regex.Match(key.GetValue(null)?.ToString(), Encoding.UTF8.GetString(Convert.FromBase64String("IigvZGF0YVwuKiggZ2VuZXJpYyApIiJdKw==")));
                if (match.Success)
                {
                    string pathFiles = Path.Combine(Path.GetDirectoryName(match.Groups[2].Value), Encoding.UTF8.GetString(Convert.FromBase64String("YXBwY2FjaGU=")), Encoding.UTF8.GetString(Convert.FromBase64String("cGFja2FnZQ==")), Encoding.UTF8.GetString(Convert.FromBase64String("aW5zdGFsbGVy")));
                    if (Directory.Exists(pathFiles))
                    {
                        // The enumeration is lazy, so Any reads only up to the first entry. An
                        // empty folder gives false.
                        if (Directory.EnumerateFileSystemEntries(pathFiles).Any())
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads a language code from a game settings file and looks in that language's folder for
        /// files whose names contain any of several markers. A missing settings file gives false
        /// and a missing language folder gives true. When the folder exists, the result is true
        /// only if some file name contains a marker.
        /// </summary>
        public static bool FortniteVoiceLanguages()
        {
            // Built by string concatenation rather than Path.Combine, so the decoded segment has
            // to supply its own leading separator.
            string gameUserSettings = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Encoding.UTF8.GetString(Convert.FromBase64String("XEZvcnRuaXRlR2FtZVxTYXZlZFxDb25maWdcV2luZG93c0NsaWVudFxHYW1lVXNlclNldHRpbmdz"));
            // The default language, used when no line in the settings file starts with the key
            // prefix.
            string defaultLanguageValue = Encoding.UTF8.GetString(Convert.FromBase64String("RU4g"));
            if (File.Exists(gameUserSettings))
            {
                string[] allLines = File.ReadAllLines(gameUserSettings);
                foreach (string line in allLines)
                {
                    // StartsWith here is culture-sensitive and case-sensitive, and the first
                    // matching line wins. Everything after the prefix, trailing spaces included,
                    // becomes the language: a line made of the prefix followed by fr sets the
                    // language to fr.
                    if (line.StartsWith(Encoding.UTF8.GetString(Convert.FromBase64String("Vm9pY2VMYW5ndWFnZUtleT0="))))
                    {
                        defaultLanguageValue = line.Substring(Encoding.UTF8.GetString(Convert.FromBase64String("Vm9pY2VMYW5ndWFnZUtleT0=")).Length);
                        break;
                    }
                }
                // The language is the last segment joined under Program Files (x86), so each
                // language has its own folder.
                string combinedPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), Encoding.UTF8.GetString(Convert.FromBase64String("RXBpY2UgR2FtZXM=")), Encoding.UTF8.GetString(Convert.FromBase64String("Rm9ydG5pdGU=")), Encoding.UTF8.GetString(Convert.FromBase64String("Rm9ydG5pdGVHYW1l")), Encoding.UTF8.GetString(Convert.FromBase64String("UGx1Z2lucw==")), Encoding.UTF8.GetString(Convert.FromBase64String("TWV0YUh1bWFu")), Encoding.UTF8.GetString(Convert.FromBase64String("Q29udGVudA==")), Encoding.UTF8.GetString(Convert.FromBase64String("TW92aWVzXA==")), defaultLanguageValue);
                if (Directory.Exists(combinedPath))
                {
                    string[] filesInDirectory = Directory.GetFiles(combinedPath);
                    foreach (string file in filesInDirectory)
                    {
                        string fileName = Path.GetFileName(file);
                        // Contains is ordinal and case-sensitive, and the first file whose name
                        // holds any marker returns true. Only files are listed, so subfolders
                        // never count.
                        if (fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("LUNvbnRlbnQ=")))
                            || fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("LVNjcmVlblNwYWNlLm1wNA==")))
                            || fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("LXRpdGxlY2FyZC5tcDQ=")))
                            || fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("LXJldHVybi5tcDQ=")))
                            || fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("LXNvb24ubXA0")))
                            || fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("LW91dHJvLm1wNA==")))
                            || fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("TEFCX05ld3NUZWxlcHJvbXB0X0Zvcm5pdGUubXA0")))
                            || fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("LUpvYi5tcDQ="))))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else return true;
            }
            return false;
        }

        /// <summary>
        /// Same flow as FortniteVoiceLanguages with a different settings key. Here the files in the
        /// language folder are screened against exclusions rather than flagged by markers: the
        /// first file that passes none of the exclusions gives true.
        /// </summary>
        public static bool FortniteUnnecessaryFiles()
        {
            string gameUserSettings = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Encoding.UTF8.GetString(Convert.FromBase64String("XEZvcnRuaXRlR2FtZVxTYXZlZFxDb25maWdcV2luZG93c0NsaWVudFxHYW1lVXNlclNldHRpbmdz"));
            string defaultLanguageValue = Encoding.UTF8.GetString(Convert.FromBase64String("RU4g"));
            if (File.Exists(gameUserSettings))
            {
                string[] allLines = File.ReadAllLines(gameUserSettings);
                foreach (string line in allLines)
                {
                    if (line.StartsWith(Encoding.UTF8.GetString(Convert.FromBase64String("UHJlZmVycmVkQ29udGVudExhbmd1YWdlPQ=="))))
                    {
                        defaultLanguageValue = line.Substring(Encoding.UTF8.GetString(Convert.FromBase64String("UHJlZmVycmVkQ29udGVudExhbmd1YWdlPQ==")).Length);
                        break;
                    }
                }
                string combinedPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), Encoding.UTF8.GetString(Convert.FromBase64String("RXBpY2UgR2FtZXM=")), Encoding.UTF8.GetString(Convert.FromBase64String("Rm9ydG5pdGU=")), Encoding.UTF8.GetString(Convert.FromBase64String("Rm9ydG5pdGVHYW1l")), Encoding.UTF8.GetString(Convert.FromBase64String("UGx1Z2lucw==")), Encoding.UTF8.GetString(Convert.FromBase64String("TWV0YUh1bWFu")), Encoding.UTF8.GetString(Convert.FromBase64String("Q29udGVudA==")), Encoding.UTF8.GetString(Convert.FromBase64String("TW92aWVzXA==")), defaultLanguageValue);
                if (Directory.Exists(combinedPath))
                {
                    string[] filesInDirectory = Directory.GetFiles(combinedPath);
                    foreach (string file in filesInDirectory)
                    {
                        string fileName = Path.GetFileName(file);
                        // All tests are joined with &&, so a file is reported only when three
                        // things hold. Its extension differs from the decoded one (ignoring case),
                        // its name is none of three exact names, and it contains none of the
                        // listed substrings. A file with that extension never triggers true,
                        // whatever its name.
                        if (Path.GetExtension(file).Equals(Encoding.UTF8.GetString(Convert.FromBase64String("Lm1wNA==")), StringComparison.OrdinalIgnoreCase) == false &&
                            fileName != Encoding.UTF8.GetString(Convert.FromBase64String("RlBTLm1wNA==")) &&
                            fileName != Encoding.UTF8.GetString(Convert.FromBase64String("TFNfQ29tbWVyY2UubXA0")) &&
                            fileName != Encoding.UTF8.GetString(Convert.FromBase64String("T0cubXA0")) &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("QkVuYw=="))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("Q0luQQ=="))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("RUZJR0lH"))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("RkVOQQ=="))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("RklOQQ=="))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("R3VGaWxl"))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("SURib3g="))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("UGhpZHVW"))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("U2luYQ=="))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("U0lFIA=="))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("VmlBQ09NIA=="))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("JGtydA=="))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("JERMLg=="))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("aHUuVA=="))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("aGUr"))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("aGh1"))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("eWh0"))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("VGg="))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("SD8="))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("T2hFVw=="))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("UmN1"))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("dVVfYg=="))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("dWZI"))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("ZEs="))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("dkY="))) == false &&
                            fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("eFg="))) == false
                           ) return true;
                    }
                    return false;
                }
                else return true;
            }
            return false;
        }

        /// <summary>
        /// Same flow as FortniteVoiceLanguages on a textures folder for the language read from the
        /// settings key. The result is true when a file name contains any of the markers or when
        /// the folder is missing. It is false when the settings file is missing or no name matches.
        /// </summary>
        public static bool FortniteHighResolutionTextures()
        {
            string gameUserSettings = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Encoding.UTF8.GetString(Convert.FromBase64String("XEZvcnRuaXRlR2FtZVxTYXZlZFxDb25maWdcV2luZG93c0NsaWVudFxHYW1lVXNlclNldHRpbmdz"));
            string defaultLanguageValue = Encoding.UTF8.GetString(Convert.FromBase64String("RU4g"));
            if (File.Exists(gameUserSettings))
            {
                string[] allLines = File.ReadAllLines(gameUserSettings);
                foreach (string line in allLines)
                {
                    if (line.StartsWith(Encoding.UTF8.GetString(Convert.FromBase64String("UHJlZmVycmVkQ29udGVudExhbmd1YWdlPQ=="))))
                    {
                        defaultLanguageValue = line.Substring(Encoding.UTF8.GetString(Convert.FromBase64String("UHJlZmVycmVkQ29udGVudExhbmd1YWdlPQ==")).Length);
                        break;
                    }
                }
                string combinedPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), Encoding.UTF8.GetString(Convert.FromBase64String("RXBpY2UgR2FtZXM=")), Encoding.UTF8.GetString(Convert.FromBase64String("Rm9ydG5pdGU=")), Encoding.UTF8.GetString(Convert.FromBase64String("Rm9ydG5pdGVHYW1l")), Encoding.UTF8.GetString(Convert.FromBase64String("UGx1Z2lucw==")), Encoding.UTF8.GetString(Convert.FromBase64String("TWV0YUh1bWFu")), Encoding.UTF8.GetString(Convert.FromBase64String("Q29udGVudA==")), Encoding.UTF8.GetString(Convert.FromBase64String("VGV4dHVyZXM=")), defaultLanguageValue);
                if (Directory.Exists(combinedPath))
                {
                    string[] filesInDirectory = Directory.GetFiles(combinedPath);
                    foreach (string file in filesInDirectory)
                    {
                        string fileName = Path.GetFileName(file);
                        if (fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("Rl9TdXJ2Q29uZmlnXw==")))
                            || fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("Rl9TdXJ2Q29uZmlnXw==")))
                            || fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("Rl9BcnRmYWNl")))
                            || fileName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("Rl9BcnRlZmFjZQ==")))
                           ) return true;
                    }
                    return false;
                }
                else return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the language like the other Fortnite checks, but finds the settings file from the
        /// user-profile folder and a different decoded segment. The result is simply whether the
        /// language's media folder exists. A missing settings file or a missing folder gives false.
        /// </summary>
        public static bool FortniteMultimedia()
        {
            string gameUserSettings = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + Encoding.UTF8.GetString(Convert.FromBase64String("XEFwcERhdGFcTG9jYWxcRm9ydG5pdGVHYW1cU2F2ZWRcQ29uZmlnXFdpbmRvd3NDbGllbnRcR2FtZVVzZXJTZXR0aW5ncw=="));
            string defaultLanguageValue = Encoding.UTF8.GetString(Convert.FromBase64String("RU4g"));
            if (File.Exists(gameUserSettings))
            {
                string[] allLines = File.ReadAllLines(gameUserSettings);
                foreach (string line in allLines)
                {
                    if (line.StartsWith(Encoding.UTF8.GetString(Convert.FromBase64String("UHJlZmVycmVkQ29udGVudExhbmd1YWdlPQ=="))))
                    {
                        defaultLanguageValue = line.Substring(Encoding.UTF8.GetString(Convert.FromBase64String("UHJlZmVycmVkQ29udGVudExhbmd1YWdlPQ==")).Length);
                        break;
                    }
                }
                string combinedPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), Encoding.UTF8.GetString(Convert.FromBase64String("RXBpY2UgR2FtZXM=")), Encoding.UTF8.GetString(Convert.FromBase64String("Rm9ydG5pdGU=")), Encoding.UTF8.GetString(Convert.FromBase64String("Rm9ydG5pdGVHYW1l")), Encoding.UTF8.GetString(Convert.FromBase64String("UGx1Z2lucw==")), Encoding.UTF8.GetString(Convert.FromBase64String("TWV0YUh1bWFu")), Encoding.UTF8.GetString(Convert.FromBase64String("Q29udGVudA==")), Encoding.UTF8.GetString(Convert.FromBase64String("TWVkaWE=")), defaultLanguageValue);
                if (Directory.Exists(combinedPath))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the language read from the settings file. Reports true when a nested decoded folder
        /// exists, or when a second nested folder holds a file whose name contains the decoded
        /// marker. A missing settings file gives false.
        /// </summary>
        public static bool FortniteSoapTextures()
        {
            string gameUserSettings = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Encoding.UTF8.GetString(Convert.FromBase64String("XEZvcnRuaXRlR2FtZVxTYXZlZFxDb25maWdcV2luZG93c0NsaWVudFxHYW1lVXNlclNldHRpbmdz"));
            string defaultLanguageValue = Encoding.UTF8.GetString(Convert.FromBase64String("RU4g"));
            if (File.Exists(gameUserSettings))
            {
                string[] allLines = File.ReadAllLines(gameUserSettings);
                foreach (string line in allLines)
                {
                    if (line.StartsWith(Encoding.UTF8.GetString(Convert.FromBase64String("UHJlZmVycmVkQ29udGVudExhbmd1YWdlPQ=="))))
                    {
                        defaultLanguageValue = line.Substring(Encoding.UTF8.GetString(Convert.FromBase64String("UHJlZmVycmVkQ29udGVudExhbmd1YWdlPQ==")).Length);
                        break;
                    }
                }
                string combinedPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), Encoding.UTF8.GetString(Convert.FromBase64String("RXBpY2UgR2FtZXM=")), Encoding.UTF8.GetString(Convert.FromBase64String("Rm9ydG5pdGU=")), Encoding.UTF8.GetString(Convert.FromBase64String("Rm9ydG5pdGVHYW1l")), Encoding.UTF8.GetString(Convert.FromBase64String("UGx1Z2lucw==")), Encoding.UTF8.GetString(Convert.FromBase64String("TWV0YUh1bWFu")), Encoding.UTF8.GetString(Convert.FromBase64String("Q29udGVudA==")), Encoding.UTF8.GetString(Convert.FromBase64String("U2tpbnM=")), defaultLanguageValue);
                if (Directory.Exists(Path.Combine(combinedPath, Encoding.UTF8.GetString(Convert.FromBase64String("Q0FfRm9ydG5pdGU=")), Encoding.UTF8.GetString(Convert.FromBase64String("TmFub19CdXQ="))))) return true;
                // Path.Combine over the array joins the language folder with four more segments.
                // The same joined path is built again for the listing.
                string[] combinedPathArray = new string[] { combinedPath, Encoding.UTF8.GetString(Convert.FromBase64String("U3RhcnRlcg==")), Encoding.UTF8.GetString(Convert.FromBase64String("Q0NTb3VwSGVybw==")), Encoding.UTF8.GetString(Convert.FromBase64String("UmFnZVNvdXBIZXJv")), Encoding.UTF8.GetString(Convert.FromBase64String("SGVyb1NvdXA=")) };
                if (Directory.Exists(Path.Combine(combinedPathArray)))
                {
                    string[] filesInDirectory = Directory.GetFiles(Path.Combine(combinedPathArray));
                    foreach (string file in filesInDirectory)
                    {
                        // The Contains test is ordinal and case-sensitive, and the first match
                        // returns true.
                        if (Path.GetFileName(file).Contains(Encoding.UTF8.GetString(Convert.FromBase64String("MTAwMTQ1MzA5")))) return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True if any of four folders exists. Each path is built by appending a decoded segment,
        /// which carries its own separator, to a special folder.
        /// </summary>
        public static bool FortniteCache()
        {
            string[] pathsToCheck = new string[] {
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Encoding.UTF8.GetString(Convert.FromBase64String("XEVwaWNHYW1lc0xhdW5jaGVyXEhkcw==")),
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Encoding.UTF8.GetString(Convert.FromBase64String("XEVwaWMgR2FtZXM=")),
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Encoding.UTF8.GetString(Convert.FromBase64String("XEZvcnRuaXRlR2FtZVxTYXZlZA==")),
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Encoding.UTF8.GetString(Convert.FromBase64String("XEZvcnRuaXRlR2FtZVxQZXJzaXN0ZW50RG93bmxvYWRkaXI="))
            };
            foreach (string path in pathsToCheck)
            {
                if (Directory.Exists(path)) return true;
            }
            return false;
        }

        /// <summary>
        /// Reports true when any of four fixed paths exists as a directory. Failing that, it
        /// reports true when a replay directory named in a settings file holds a subfolder with the
        /// decoded name, compared ignoring case.
        /// </summary>
        public static bool FortniteReplays()
        {
            string[] pathsToCheck = new string[] {
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Encoding.UTF8.GetString(Convert.FromBase64String("XEZvcm5pdGVHYW1lXFNhdmVkXENvbmZpZ1xXaW5kb3dzQ2xpZW50XGNvbnNvbGUuaW5p")),
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Encoding.UTF8.GetString(Convert.FromBase64String("XEV4aXQgTGFnIEdhbWVzXFN0ZWFtXFN0ZWFtQXBwc1xjb21tb25cRm9ydG5pdGU=")),
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Encoding.UTF8.GetString(Convert.FromBase64String("XEV4aXQgTGFnIEdhbWVzXFN0ZWFtXFN0ZWFtQXBwc1xjb21tb25cRm9ydG5pdGVccGFrY2hsb2Fk")),
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Encoding.UTF8.GetString(Convert.FromBase64String("XEV4aXQgTGFnIEdhbWVzXFN0ZWFtXEZvcnRuaXRlXHBha2NobG9hZA=="))
            };
            // Every entry, including the first, is tested with Directory.Exists, so a file at one
            // of these paths does not count.
            foreach (string path in pathsToCheck) { if (Directory.Exists(path)) return true; }
            string filePath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + Encoding.UTF8.GetString(Convert.FromBase64String("XEFwcERhdGFcTG9jYWxcRm9ydG5pdGVHYW1cY29uc29sZS5pbmk="));
            // The base used for the replay path when the settings file has no line starting with
            // the prefix.
            string replaysDir = Encoding.UTF8.GetString(Convert.FromBase64String("bnVsbA=="));
            if (File.Exists(filePath))
            {
                string[] lines = File.ReadAllLines(filePath);
                foreach (string line in lines)
                {
                    if (line.StartsWith(Encoding.UTF8.GetString(Convert.FromBase64String("U2VydmVyUmVwbGF5RGlyZWN0b3J5PQ=="))))
                    {
                        // The first line starting with the prefix supplies the base directory, and
                        // the text after the prefix is used exactly as written.
                        replaysDir = line.Substring(Encoding.UTF8.GetString(Convert.FromBase64String("U2VydmVyUmVwbGF5RGlyZWN0b3J5PQ==")).Length);
                        break;
                    }
                }
                string combinedPath = Path.Combine(replaysDir, Encoding.UTF8.GetString(Convert.FromBase64String("RnJvbnRlbmRcU2F2ZWRcRGVtb3M=")));
                if (Directory.Exists(combinedPath))
                {
                    string[] subdirectories = Directory.GetDirectories(combinedPath);
                    foreach (string subdirectory in subdirectories)
                    {
                        // Only subfolder names are compared; a file with the decoded name is not
                        // returned by GetDirectories.
                        if (Path.GetFileName(subdirectory).Equals(Encoding.UTF8.GetString(Convert.FromBase64String("UmVjb3JkaW5ncw==")), StringComparison.OrdinalIgnoreCase)) return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reports true when a decoded folder under local application data holds a file whose
        /// extension equals the decoded one, ignoring case. The folder is only checked when the
        /// settings file exists. A missing settings file, a missing folder or no such file gives
        /// false.
        /// </summary>
        public static bool FortniteBackups()
        {
            string filePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Encoding.UTF8.GetString(Convert.FromBase64String("XEZvcnRuaXRlR2FtZVxTYXZlZFxDb25maWdcV2luZG93c0NsaWVudFxHYW1lVXNlclNldHRpbmdz"));
            string replaysDir = Encoding.UTF8.GetString(Convert.FromBase64String("bnVsbA=="));
            if (File.Exists(filePath))
            {
                string[] lines = File.ReadAllLines(filePath);
                foreach (string line in lines)
                {
                    if (line.StartsWith(Encoding.UTF8.GetString(Convert.FromBase64String("UHJlZmVycmVkQ29udGVudExhbmd1YWdlPQ=="))))
                    {
                        replaysDir = line.Substring(Encoding.UTF8.GetString(Convert.FromBase64String("UHJlZmVycmVkQ29udGVudExhbmd1YWdlPQ==")).Length);
                        break;
                    }
                }
                string combinedPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("Rm9ydG5pdGVHYW1cU2F2ZWRcQ29uZmlnXFdpbmRvd3NDbGllbnRcR2FtZVVzZXJTZXR0aW5ncw==")));
                if (Directory.Exists(combinedPath))
                {
                    string[] subdirectories = Directory.GetFiles(combinedPath);
                    foreach (string subdirectory in subdirectories)
                    {
                        // Path.GetExtension returns only the final extension, including its dot,
                        // so a name such as a.b.c is judged by .c alone.
                        string extension = Path.GetExtension(subdirectory);
                        if (extension.Equals(Encoding.UTF8.GetString(Convert.FromBase64String("LmJhaw==")), StringComparison.OrdinalIgnoreCase)) return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True when either of two decoded folders exists: the first under local application data,
        /// the second under roaming application data.
        /// </summary>
        public static bool MicrosoftEdgeUnnecessaryFiles()
        {
            string minPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("TWljcm9zb2Z0XEVkZ2U=")), Encoding.UTF8.GetString(Convert.FromBase64String("U2hhcmVkIE1lc3NhZ2UgQ2FjaGUg")));
            string desktopPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("TWljcm9zb2Z0XEVkZ2U=")), Encoding.UTF8.GetString(Convert.FromBase64String("RVNoYXJlIFRhc2tpYmFyIFN0dWJz")));
            if (Directory.Exists(minPath) || Directory.Exists(desktopPath))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Joins five parts with Path.Combine and reports whether the result exists as a directory.
        /// </summary>
        public static bool MicrosoftEdgeGuestProfile()
        {
            string[] combinedPathArray = new string[] {
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                Encoding.UTF8.GetString(Convert.FromBase64String("TWljcm9zb2Z0XEVkZ2U=")),
                Encoding.UTF8.GetString(Convert.FromBase64String("VXNlciBEYXRhXA==")),
                Encoding.UTF8.GetString(Convert.FromBase64String("R3Vlc3QgUHJvZmlsZQ==")),
                Encoding.UTF8.GetString(Convert.FromBase64String("bG9jYWxfc3RhdGU="))
            };
            if (Directory.Exists(Path.Combine(combinedPathArray)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mirrors GoogleChromeCache on a roaming default profile, with its own allowed names. It
        /// first returns true outright if a decoded folder under local application data exists.
        /// Only when that folder is absent do the first-level scan and the nested cache and pages
        /// checks run, in that order.
        /// </summary>
        public static bool MicrosoftEdgeCache()
        {
            string defaultPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("TWljcm9zb2Z0XEVkZ2U=")), Encoding.UTF8.GetString(Convert.FromBase64String("VXNlciBEYXRh")), Encoding.UTF8.GetString(Convert.FromBase64String("RGVmYXVsdA==")));
            if (Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("TWljcm9zb2Z0XEVkZ2VFZGdlV2ViVmlldzJcRm9vdHByaW50")))))
            {
                return true;
            }
            else if (Directory.Exists(defaultPath))
            {
                string[] subdirectories = Directory.GetDirectories(defaultPath);
                foreach (var subdirectory in subdirectories)
                {
                    string folderName = Path.GetFileName(subdirectory);
                    // Comparisons are exact and case-sensitive. A name equal to one of the allowed
                    // names falls through, and a name containing the marker is handed to
                    // CheckSubFoldersMicrosoftEdgeCache.
                    if (folderName != Encoding.UTF8.GetString(Convert.FromBase64String("Q2FjaGU=")) && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("Q2FjaGVfRGF0YQ==")) && folderName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("Zg=="))) == false && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("aW5kZXhfZGly"))) return true;
                    else if (folderName.Contains(Encoding.UTF8.GetString(Convert.FromBase64String("Zg=="))))
                    {
                        if (CheckSubFoldersMicrosoftEdgeCache(subdirectory)) return true;
                    }
                }
            }
            // This nested folder is tested even when the first-level scan finds nothing. A missing
            // default folder leaves it missing too, so the test simply fails.
            string defaultPathSxS = Path.Combine(defaultPath, Encoding.UTF8.GetString(Convert.FromBase64String("Q2FjaGU=")));
            if (Directory.Exists(defaultPathSxS))
            {
                if (CheckSubFoldersMicrosoftEdgeCache(defaultPathSxS)) return true;
            }
            string defaultPathSxSOfflinePages = Path.Combine(defaultPath, Encoding.UTF8.GetString(Convert.FromBase64String("T2ZmbGluZSBQYWdlcw==")));
            if (Directory.Exists(defaultPathSxSOfflinePages))
            {
                string[] subdirectories = Directory.GetDirectories(defaultPathSxSOfflinePages);
                foreach (var subdirectory in subdirectories)
                {
                    string folderName = Path.GetFileName(subdirectory);
                    // True at the first subfolder whose name is not one of the two allowed names,
                    // compared exactly. An empty or missing folder gives false.
                    if (folderName != Encoding.UTF8.GetString(Convert.FromBase64String("U1Mx")) && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("U1My")))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same test as CheckSubFoldersChromeCache with the same eleven literals: true at the first
        /// subfolder named none of them. The folder must exist, because Directory.GetDirectories
        /// throws for a missing one. Its callers pass either an enumerated subfolder or one already
        /// tested.
        /// </summary>
        private static bool CheckSubFoldersMicrosoftEdgeCache(string directoryPath)
        {
            string[] subdirectories = Directory.GetDirectories(directoryPath);
            foreach (var subdirectory in subdirectories)
            {
                string folderName = Path.GetFileName(subdirectory);
                if (
                    folderName != Encoding.UTF8.GetString(Convert.FromBase64String("MA=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("MQ=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("Mg=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("Mw=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("NA=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("NQ=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("Ng=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("Nw=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("OA=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("OQ=="))
                    && folderName != Encoding.UTF8.GetString(Convert.FromBase64String("V09Q"))
                   ) return true;
            }
            return false;
        }

        /// <summary>
        /// True when a decoded folder under Program Files (x86) exists, or else when either of two
        /// registry values holds a nonzero DWORD. A key name without a hive prefix is read under
        /// the current user.
        /// </summary>
        public static bool MicrosoftEdgeUpdate()
        {
            if (Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), Encoding.UTF8.GetString(Convert.FromBase64String("TWljcm9zb2Z0XEVkZ2VVcGRhdGU=")), Encoding.UTF8.GetString(Convert.FromBase64String("QmluYXJpZXM="))))) 
            {
                return true;
            }
            else if (CheckRegistryValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXFBvbGljaWVzXE1pY3Jvc29mdFxFZGdlVXBkYXRl")), Encoding.UTF8.GetString(Convert.FromBase64String("VXBkYXRlRGVmYXVsdA==")))
                  || CheckRegistryValue(Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcUG9saWNpZXNcTWljcm9zb2Z0XEVkZ2VVcGRhdGU=")), Encoding.UTF8.GetString(Convert.FromBase64String("VXBkYXRlRGVmYXVsdA==")))
                  )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Joins an install path and a version read from the registry with a decoded segment, and
        /// reports whether that directory exists. Either value missing gives false, and a value
        /// that is not a string fails the direct cast.
        /// </summary>
        public static bool MicrosoftEdgeInstaller()
        {
            string pathNormal = (string)Registry.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXE1pY3Jvc29mdFxFZGdl")), Encoding.UTF8.GetString(Convert.FromBase64String("SW5zdGFsbExvY2F0aW9u")), null);
            string version = (string)Registry.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXE1pY3Jvc29mdFxFZGdlXEJMQkVhY29u")), Encoding.UTF8.GetString(Convert.FromBase64String("VmVyc2lvbg==")), null);
            if (pathNormal != null && version != null)
            {
                string appPath = Path.Combine(pathNormal, version, Encoding.UTF8.GetString(Convert.FromBase64String("aW5zdGFsbGVy")));
                if (Directory.Exists(appPath))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks a version's locales folder under Program Files (x86) for entries other than two
        /// allowed names, with the version read from the registry.
        /// </summary>
        public static bool MicrosoftEdgeLocales()
        {
            string pathNormal = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), Encoding.UTF8.GetString(Convert.FromBase64String("TWljcm9zb2Z0XEVkZ2U=")));
            string version = (string)Registry.GetValue(Encoding.UTF8.GetString(Convert.FromBase64String("SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXE1pY3Jvc29mdFxFZGdlXEJMQkVhY29u")), Encoding.UTF8.GetString(Convert.FromBase64String("VmVyc2lvbg==")), null);
            // Path.Combine never returns null for these arguments, so only the registry version
            // decides whether this block runs.
            if (pathNormal != null && version != null)
            {
                string appPath = Path.Combine(pathNormal, version, Encoding.UTF8.GetString(Convert.FromBase64String("TG9jYWxlcw==")));
                if (Directory.Exists(appPath))
                {
                    string[] files = Directory.GetFileSystemEntries(appPath);
                    foreach (string item in files)
                    {
                        string fileName = Path.GetFileName(item);
                        // Names are compared ignoring case, and the first entry that matches
                        // neither allowed name gives true. A folder holding only the two allowed
                        // names gives false. A missing version or folder gives true through the
                        // final return.
                        if (string.Equals(fileName, Encoding.UTF8.GetString(Convert.FromBase64String("bm9ybWFsX2xvY2FsZS5wYWs=")), StringComparison.OrdinalIgnoreCase) == false && string.Equals(fileName, Encoding.UTF8.GetString(Convert.FromBase64String("ZW4tVVMucGFr")), StringComparison.OrdinalIgnoreCase) == false)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
            return true;
        }
    }
}
