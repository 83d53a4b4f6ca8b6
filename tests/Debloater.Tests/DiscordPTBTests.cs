/*
 * Runs the Discord PTB cleanup steps against files created under the special folders. The cache
 * and leftover steps must remove Cache and packages but keep the login leveldb file and
 * Update.exe. On an empty setup, four checks report no work and the archive check reports true.
 */
using System;
using System.IO;
using Debloater.Check;
using Debloater.Installation;
using Xunit;

namespace Debloater.Tests
{
    public class DiscordPTBTests : Sandbox
    {
        [Fact]
        public void ApplyRemovesCacheAndLeftoversButKeepsLoginAndUpdater()
        {
            string roaming = Special(Environment.SpecialFolder.ApplicationData, "discordptb");
            string local = Special(Environment.SpecialFolder.LocalApplicationData, "DiscordPTB");
            // The login data sits under Local Storage in the same Roaming folder as Cache, so the
            // cache step must remove chosen subfolders, not the whole folder.
            string login = MakeFile(Path.Combine(roaming, "Local Storage", "leveldb", "000003.log"));
            MakeFile(Path.Combine(roaming, "Cache", "data_0"));
            string updater = MakeFile(Path.Combine(local, "Update.exe"));
            MakeFile(Path.Combine(local, "packages", "full.nupkg"));

            InstallationClass.DiscordPTBCacheDelete();
            InstallationClass.DiscordPTBUnnecessaryFilesDelete();

            Assert.False(Directory.Exists(Path.Combine(roaming, "Cache")));
            Assert.False(Directory.Exists(Path.Combine(local, "packages")));
            Assert.True(File.Exists(login));
            Assert.True(File.Exists(updater));
        }

        [Fact]
        public void ChecksWithNothingInstalledOfferNothing()
        {
            Assert.False(CheckClass.DiscordPTBCache());
            Assert.False(CheckClass.DiscordPTBLocales());
            Assert.False(CheckClass.DiscordPTBModules());
            Assert.False(CheckClass.DiscordPTBOverlay());
            // Unlike the other four, the archive check returns true when nothing is installed.
            Assert.True(CheckClass.DiscordPTBAppAsar());
        }
    }
}
