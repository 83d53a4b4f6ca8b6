/*
 * Checks the Yandex Browser cleanup steps against registry values under Key, which give the
 * install folder and version. The first test runs every step and expects the versioned locales,
 * the installer, the updater and the profile caches to be removed, while ru.pak, extensions and
 * System Profile survive. The second test narrows in on the unnecessary-files step, which keeps
 * setup.exe and chrmstp in the installer folder. The third shows that without Version, the
 * version-dependent steps leave the install alone.
 */
using System;
using System.IO;
using Debloater.Installation;
using Microsoft.Win32;
using Xunit;

namespace Debloater.Tests
{
    public class YandexTests : Sandbox
    {
        /// <summary>
        /// Written with Registry.SetValue, so the path starts with the hive name.
        /// </summary>
        private const string Key = @"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Yandex\YandexBrowser";
        private static readonly string Application = Path.Combine(Home, "work", "YandexBrowser", "Application");
        /// <summary>
        /// The installer lives under the version folder, so it is found only when Version is
        /// "24.1".
        /// </summary>
        private static readonly string Installer = Path.Combine(Application, "24.1", "Installer");
        private static readonly string UserData = Special(Environment.SpecialFolder.LocalApplicationData, "Yandex", "YandexBrowser", "User Data");

        private static void RegisterYandex()
        {
            // InstallLocation and InstallFolder get the same folder, so whichever value a step
            // reads, it reaches the same fixtures.
            Registry.SetValue(Key, "InstallLocation", Application);
            Registry.SetValue(Key, "InstallFolder", Application);
            Registry.SetValue(Key, "Version", "24.1");
        }

        [Fact]
        public void ApplyRemovesLocalesInstallerUpdaterAndCache()
        {
            RegisterYandex();
            // The updater lies in a Yandex folder beside YandexBrowser, under its own version
            // folder. The Default profile's History file is also among the removed files.
            string[] removed =
            {
                MakeFile(Path.Combine(Application, "24.1", "Locales", "de.pak")),
                MakeFile(Path.Combine(Installer, "setup.exe")),
                MakeFile(Path.Combine(Home, "work", "Yandex", "YandexUpdate", "24.1", "YandexUpdate.exe")),
                MakeFile(Path.Combine(UserData, "Default", "History")),
                MakeFile(Path.Combine(UserData, "Profile 1", "Cache", "data_0")),
            };
            // ru.pak is a kept locale, extensions in lower case is kept, and System Profile's
            // GPUCache stays.
            string[] kept =
            {
                MakeFile(Path.Combine(Application, "24.1", "Locales", "ru.pak")),
                MakeFile(Path.Combine(UserData, "Profile 1", "extensions", "a")),
                MakeFile(Path.Combine(UserData, "System Profile", "GPUCache", "a")),
            };

            InstallationClass.YandexLocalesDelete();
            InstallationClass.YandexInstallerDelete();
            InstallationClass.YandexUpdateDelete();
            InstallationClass.YandexUnnecessaryFilesDelete();
            InstallationClass.YandexCacheDelete();

            AssertRemovedAndKept(removed, kept);
        }

        [Fact]
        public void UnnecessaryFilesDeleteKeepsSetupAndChrmstp()
        {
            RegisterYandex();
            // setup.exe and the chrmstp folder must survive, while any other file or folder in
            // Installer is removed.
            string setup = MakeFile(Path.Combine(Installer, "setup.exe"));
            string chrmstp = MakeFile(Path.Combine(Installer, "chrmstp", "a"));
            MakeFile(Path.Combine(Installer, "browser.7z"));
            MakeFile(Path.Combine(Installer, "temp", "a"));

            InstallationClass.YandexUnnecessaryFilesDelete();

            Assert.True(File.Exists(setup));
            Assert.True(File.Exists(chrmstp));
            Assert.False(File.Exists(Path.Combine(Installer, "browser.7z")));
            Assert.False(Directory.Exists(Path.Combine(Installer, "temp")));
        }

        [Fact]
        public void WithoutTheRegisteredVersionTheInstallIsLeftAlone()
        {
            // Both folder values are set but Version is not, so the "24.1" folder cannot be found.
            Registry.SetValue(Key, "InstallLocation", Application);
            Registry.SetValue(Key, "InstallFolder", Application);
            string[] kept =
            {
                MakeFile(Path.Combine(Application, "24.1", "Locales", "de.pak")),
                MakeFile(Path.Combine(Installer, "browser.7z")),
            };

            InstallationClass.YandexLocalesDelete();
            InstallationClass.YandexInstallerDelete();
            InstallationClass.YandexUpdateDelete();
            // The unnecessary-files step also needs the version, so browser.7z remains.
            InstallationClass.YandexUnnecessaryFilesDelete();

            Assert.All(kept, path => Assert.True(File.Exists(path), path));
        }
    }
}
