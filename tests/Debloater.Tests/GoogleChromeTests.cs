/*
 * Checks that the Chrome cleanup steps delete the installer, unwanted locales, the guest profile
 * and caches while other files survive. Each test builds fixture files under the sandbox HOME,
 * writes the registry values that point at the install, runs steps from InstallationClass and
 * asserts which files still exist. RegisterChrome must run before any step that works inside the
 * versioned install folder. The last tests show that without the version value nothing in that
 * folder is touched, and that the update check reports nothing when no updater or policy is set.
 */
using System;
using System.IO;
using Debloater.Check;
using Debloater.Installation;
using Microsoft.Win32;
using Xunit;

namespace Debloater.Tests
{
    /// <summary>
    /// The updater step names its folder below an empty Common Files under Mono with a backslash,
    /// which Mono does not map in a relative path, so no fixture is built for it.
    /// </summary>
    public class GoogleChromeTests : Sandbox
    {
        /// <summary>
        /// InstallLocation points here; the version folder "120.0" is created under it, inside the
        /// working folder that Sandbox recreates for each test.
        /// </summary>
        private static readonly string Application = Path.Combine(Home, "work", "Chrome", "Application");
        /// <summary>
        /// Resolved through the special folder, so the path follows the sandbox HOME rather than a
        /// real profile.
        /// </summary>
        private static readonly string UserData = Special(Environment.SpecialFolder.LocalApplicationData, "Google", "Chrome", "User Data");

        private static void RegisterChrome()
        {
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Google\Chrome", "InstallLocation", Application);
            // "pv" must equal the name of the version folder under Application, because the
            // installer and locale fixtures live inside "120.0".
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Google\Update\Clients\{8A69D345-D564-463c-AFF1-A69D9E530F96}", "pv", "120.0");
        }

        [Fact]
        public void ApplyRemovesInstallerLocalesGuestProfileAndCache()
        {
            RegisterChrome();
            // One fixture for each kind of data a step must remove: the versioned installer, a
            // foreign locale, the guest profile, a shared cache and a per-profile cache.
            string[] removed =
            {
                MakeFile(Path.Combine(Application, "120.0", "Installer", "setup.exe")),
                MakeFile(Path.Combine(Application, "120.0", "Locales", "de.pak")),
                MakeFile(Path.Combine(UserData, "Guest Profile", "Preferences")),
                MakeFile(Path.Combine(UserData, "ShaderCache", "data_0")),
                MakeFile(Path.Combine(UserData, "Default", "Cache", "data_0")),
            };
            // The locale step must spare en-US and ru. The top-level executable and Default's
            // Local Storage lie outside every removed folder.
            string[] kept =
            {
                MakeFile(Path.Combine(Application, "120.0", "Locales", "en-US.pak")),
                MakeFile(Path.Combine(Application, "120.0", "Locales", "ru.pak")),
                MakeFile(Path.Combine(Application, "chrome.exe")),
                MakeFile(Path.Combine(UserData, "Default", "Local Storage", "leveldb")),
            };

            InstallationClass.GoogleChromeLocalesDelete();
            InstallationClass.GoogleChromeInstallerDelete();
            // No updater fixture is built (see the class summary), so here the step only has to
            // run without throwing or touching the listed files.
            InstallationClass.GoogleChromeUpdateDelete();
            InstallationClass.GoogleChromeGuestProfileDelete();
            InstallationClass.GoogleChromeCacheDelete();

            AssertRemovedAndKept(removed, kept);
        }

        [Fact]
        public void CacheDeleteKeepsEachProfileKindsOwnList()
        {
            // Each profile kind keeps its own folders: Default keeps IndexedDB, "Profile 1" keeps
            // Extensions and "Profile" keeps Code Cache, and Local State at the User Data root
            // survives.
            string[] kept =
            {
                MakeFile(Path.Combine(UserData, "Default", "IndexedDB", "a")),
                MakeFile(Path.Combine(UserData, "Profile 1", "Extensions", "a")),
                MakeFile(Path.Combine(UserData, "Profile", "Code Cache", "a")),
                MakeFile(Path.Combine(UserData, "Local State")),
            };
            // The lower-case "indexeddb" is removed next to the kept "IndexedDB", so the keep
            // lists are expected to match case-sensitively. System Profile keeps no Extensions.
            string[] removed =
            {
                MakeFile(Path.Combine(UserData, "Default", "indexeddb", "a")),
                MakeFile(Path.Combine(UserData, "Profile 1", "Cache", "a")),
                MakeFile(Path.Combine(UserData, "Profile", "IndexedDB", "a")),
                MakeFile(Path.Combine(UserData, "System Profile", "Extensions", "a")),
            };

            // The cache step runs without RegisterChrome because it works under User Data, not the
            // install folder.
            InstallationClass.GoogleChromeCacheDelete();

            AssertRemovedAndKept(removed, kept);
        }

        [Fact]
        public void WithoutTheRegisteredVersionTheInstallIsLeftAlone()
        {
            // InstallLocation is set but "pv" is not, so the version folder cannot be found.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Google\Chrome", "InstallLocation", Application);
            string installer = MakeFile(Path.Combine(Application, "120.0", "Installer", "setup.exe"));
            string locale = MakeFile(Path.Combine(Application, "120.0", "Locales", "de.pak"));

            InstallationClass.GoogleChromeInstallerDelete();
            InstallationClass.GoogleChromeLocalesDelete();
            // The cache step is included to show that it also leaves the install folder alone.
            InstallationClass.GoogleChromeCacheDelete();

            Assert.True(File.Exists(installer));
            Assert.True(File.Exists(locale));
        }

        [Fact]
        public void UpdateCheckWithNoUpdaterAndNoPolicySetOffersNothing()
        {
            // A policy key without its value, or a policy path with no hive name, is not a policy.
            Assert.False(CheckClass.GoogleChromeUpdate());
        }
    }
}
