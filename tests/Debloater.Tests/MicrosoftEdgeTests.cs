/*
 * Checks the Edge cleanup steps against an install found through the default value of the
 * MSEDGE.EXE open command, plus the shared Update folder. The first test registers both, builds
 * fixtures and expects the listed files gone and the rest kept. The second test omits the
 * registration and the folder and expects the install files to stay. Sandbox clears the registry
 * and the folders before each test.
 */
using System;
using System.IO;
using Debloater.Installation;
using Microsoft.Win32;
using Xunit;

namespace Debloater.Tests
{
    /// <summary>
    /// Program Files is empty under Mono, so the install folders lie in the working folder.
    /// </summary>
    public class MicrosoftEdgeTests : Sandbox
    {
        /// <summary>
        /// The version folder is part of this path, so it must match the command value "120.0".
        /// </summary>
        private static readonly string Application = Path.Combine(Home, "work", "Microsoft", "Edge", "Application", "120.0");
        private static readonly string EdgeUpdate = Path.Combine(Home, "work", "Microsoft", "EdgeUpdate", "MicrosoftEdgeUpdate.exe");

        [Fact]
        public void ApplyRemovesLocalesInstallerUpdaterCrashReportsGuestCacheAndCache()
        {
            // The empty value name writes the key's default value, and "120.0" names the version
            // folder.
            Registry.SetValue(@"HKEY_CLASSES_ROOT\Applications\MSEDGE.EXE\shell\open\command", "", "120.0");
            // The folder is left empty: the update step needs it to exist, and the second test,
            // which lacks it, keeps MicrosoftEdgeUpdate.exe.
            Directory.CreateDirectory(Path.Combine(Home, "work", "Microsoft", "Edge", "Update"));
            string userData = Special(Environment.SpecialFolder.LocalApplicationData, "Microsoft", "Edge", "User Data");
            // The WER report and the msedge crash dump are in the roaming and local profile
            // folders, not under User Data.
            string[] removed =
            {
                MakeFile(Path.Combine(Application, "Locales", "de.pak")),
                MakeFile(Path.Combine(Application, "Installer", "setup.exe")),
                MakeFile(EdgeUpdate),
                MakeFile(Special(Environment.SpecialFolder.ApplicationData, "Microsoft", "Edge", "WER", "report.wer")),
                MakeFile(Special(Environment.SpecialFolder.LocalApplicationData, "CrashDumps", "msedge.exe.dmp")),
                MakeFile(Path.Combine(userData, "Guest Profile", "Code Cache", "js", "index")),
                MakeFile(Path.Combine(userData, "Default", "Cache", "data_0")),
            };
            // The locale step keeps en-US, and Default's blob_storage is not among the caches that
            // are removed.
            string[] kept =
            {
                MakeFile(Path.Combine(Application, "Locales", "en-US.pak")),
                MakeFile(Path.Combine(userData, "Default", "blob_storage", "a")),
            };

            InstallationClass.MicrosoftEdgeLocalesDelete();
            InstallationClass.MicrosoftEdgeInstallerDelete();
            InstallationClass.MicrosoftEdgeUpdateDelete();
            InstallationClass.MicrosoftEdgeUnnecessaryFilesDelete();
            InstallationClass.MicrosoftEdgeGuestProfileDelete();
            InstallationClass.MicrosoftEdgeCacheDelete();

            AssertRemovedAndKept(removed, kept);
        }

        [Fact]
        public void WithoutTheRegisteredCommandOrSharedUpdateFolderTheInstallIsLeftAlone()
        {
            string[] kept =
            {
                MakeFile(Path.Combine(Application, "Locales", "de.pak")),
                MakeFile(Path.Combine(Application, "Installer", "setup.exe")),
                MakeFile(EdgeUpdate),
            };

            InstallationClass.MicrosoftEdgeLocalesDelete();
            InstallationClass.MicrosoftEdgeInstallerDelete();
            InstallationClass.MicrosoftEdgeUpdateDelete();
            InstallationClass.MicrosoftEdgeCacheDelete();

            Assert.All(kept, path => Assert.True(File.Exists(path), path));
        }
    }
}
