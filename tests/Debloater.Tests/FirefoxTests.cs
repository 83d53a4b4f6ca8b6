/*
 * Registers a Firefox install in HKLM, runs the cache, installer and update steps, and passes the
 * created paths to AssertRemovedAndKept. The second test writes no registry value and expects the
 * installer and updater inside the install folder to survive. So these two steps reach the install
 * folder only through that value.
 */
using System;
using System.IO;
using Debloater.Installation;
using Microsoft.Win32;
using Xunit;

namespace Debloater.Tests
{
    public class FirefoxTests : Sandbox
    {
        private static readonly string InstallDir = Path.Combine(Home, "work", "Mozilla Firefox");

        [Fact]
        public void ApplyRemovesCacheInstallerAndUpdaters()
        {
            // The default value holds the executable path followed by " -osint", and the steps
            // must get InstallDir back from that string for the install-folder deletions to
            // happen.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Mozilla\Mozilla Firefox", "", Path.Combine(InstallDir, "firefox.exe") + " -osint");
            string[] removed =
            {
                MakeFile(Special(Environment.SpecialFolder.LocalApplicationData, "Mozilla", "Firefox", "Profiles", "x.default", "cache2", "entries", "A1")),
                MakeFile(Special(Environment.SpecialFolder.LocalApplicationData, "CrashDumps", "firefox.exe.dmp")),
                MakeFile(Path.Combine(InstallDir, "Installer", "setup.exe")),
                MakeFile(Path.Combine(InstallDir, "Installer", "uninstall", "helper.exe")),
                MakeFile(Path.Combine(InstallDir, "updater.exe")),
                MakeFile(Path.Combine(Home, "work", "Mozilla Maintenance Service", "maintenanceservice.exe")),
            };
            // firefox.exe and the Roaming profile database must stay. The cache step clears the
            // Local profile's cache2, not profile data, and the other steps leave the browser
            // itself.
            string[] kept =
            {
                MakeFile(Path.Combine(InstallDir, "firefox.exe")),
                MakeFile(Special(Environment.SpecialFolder.ApplicationData, "Mozilla", "Firefox", "Profiles", "x.default", "places.sqlite")),
            };

            InstallationClass.FirefoxCacheDelete();
            InstallationClass.FirefoxInstallerDelete();
            InstallationClass.FirefoxUpdateDelete();

            AssertRemovedAndKept(removed, kept);
        }

        [Fact]
        public void WithoutARegisteredInstallTheInstallFolderIsLeftAlone()
        {
            // These are the same files the first test expects gone, so only the missing registry
            // value keeps them here.
            string installer = MakeFile(Path.Combine(InstallDir, "Installer", "setup.exe"));
            string updater = MakeFile(Path.Combine(InstallDir, "updater.exe"));

            InstallationClass.FirefoxInstallerDelete();
            InstallationClass.FirefoxUpdateDelete();

            Assert.True(File.Exists(installer));
            Assert.True(File.Exists(updater));
        }
    }
}
