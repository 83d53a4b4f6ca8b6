/*
 * Creates files under the Roaming "discord" and Local "Discord" folders, runs the cache and
 * leftover steps, and asserts which paths are gone and which remain. The cache step must clear
 * cache folders such as Cache, GPUCache and Code Cache while keeping Local Storage and
 * settings.json. The leftover step must remove packages, the setup log and versioned app folders
 * but keep Update.exe. With nothing installed, every step must run without throwing or creating
 * folders, and only the archive check reports true.
 */
using System;
using System.IO;
using Debloater.Check;
using Debloater.Installation;
using Xunit;

namespace Debloater.Tests
{
    /// <summary>
    /// The Discord page's Apply steps whose folders SizeCheck names in plain text. The steps under
    /// the app folder come from a hidden registry name and are not built here.
    /// </summary>
    public class DiscordTests : Sandbox
    {
        /// <summary>
        /// Static and readonly, so the paths are computed once and shared by every test in the
        /// class. Each test creates only the files it needs.
        /// </summary>
        private static readonly string Roaming = Special(Environment.SpecialFolder.ApplicationData, "discord");
        private static readonly string Local = Special(Environment.SpecialFolder.LocalApplicationData, "Discord");

        [Fact]
        public void ApplyRemovesCacheFoldersAndInstallLeftovers()
        {
            MakeFile(Path.Combine(Roaming, "Cache", "data_0"));
            MakeFile(Path.Combine(Roaming, "GPUCache", "index"));
            MakeFile(Path.Combine(Local, "packages", "full.nupkg"));
            // A loose file beside the packages folder, so the leftover step is shown to delete
            // files as well as folders.
            MakeFile(Path.Combine(Local, "SquirrelSetup.log"));

            InstallationClass.DiscordCacheDelete();
            InstallationClass.DiscordUnnecessaryFilesDelete();

            Assert.False(Directory.Exists(Path.Combine(Roaming, "Cache")));
            Assert.False(Directory.Exists(Path.Combine(Roaming, "GPUCache")));
            Assert.False(Directory.Exists(Path.Combine(Local, "packages")));
            Assert.False(File.Exists(Path.Combine(Local, "SquirrelSetup.log")));
        }

        [Fact]
        public void CacheDeleteKeepsLocalStorageAndRootFiles()
        {
            string login = MakeFile(Path.Combine(Roaming, "Local Storage", "leveldb", "000003.log"));
            string settings = MakeFile(Path.Combine(Roaming, "settings.json"));
            // A cache folder whose name has a space and which holds a nested folder. It must be
            // gone while Local Storage and settings.json stay.
            MakeFile(Path.Combine(Roaming, "Code Cache", "js", "index"));

            InstallationClass.DiscordCacheDelete();

            Assert.True(File.Exists(login));
            Assert.True(File.Exists(settings));
            Assert.False(Directory.Exists(Path.Combine(Roaming, "Code Cache")));
        }

        [Fact]
        public void UnnecessaryFilesDeleteKeepsTheUpdater()
        {
            string updater = MakeFile(Path.Combine(Local, "Update.exe"));
            // A versioned app folder counts as a leftover even though it holds Discord.exe, while
            // Update.exe in the same folder survives.
            MakeFile(Path.Combine(Local, "app-1.0.9", "Discord.exe"));

            InstallationClass.DiscordUnnecessaryFilesDelete();

            Assert.True(File.Exists(updater));
            Assert.False(Directory.Exists(Path.Combine(Local, "app-1.0.9")));
        }

        [Fact]
        public void StepsWithNothingInstalledDoNothingAndRaiseNothing()
        {
            // None of the Discord folders exist here, so any step that throws on a missing path
            // fails the test.
            InstallationClass.DiscordCacheDelete();
            InstallationClass.DiscordUnnecessaryFilesDelete();
            InstallationClass.DiscordLocalesDelete();
            InstallationClass.DiscordModulesDelete();
            InstallationClass.DiscordOverlayDelete();
            InstallationClass.DiscordAppAsarInstall();

            // Also shows that no step creates the folders it was meant to clean.
            Assert.False(Directory.Exists(Roaming));
            Assert.False(Directory.Exists(Local));
        }

        [Fact]
        public void ChecksWithNothingInstalledOfferNothing()
        {
            Assert.False(CheckClass.DiscordCache());
            Assert.False(CheckClass.DiscordLocales());
            Assert.False(CheckClass.DiscordModules());
            Assert.False(CheckClass.DiscordOverlay());
            // The page locks the archive row on true, as it does when the resources folder is gone.
            Assert.True(CheckClass.DiscordAppAsar());
        }
    }
}
