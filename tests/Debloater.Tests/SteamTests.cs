/*
 * Checks the Steam cache, controller config and package cleanup. The install folder is found from
 * the steam URL handler's open command in ClassesRoot. RegisterSteam writes that command in quoted
 * form, so the folder must be taken from the quoted executable path. Without a command value,
 * every step must leave everything alone, including the local htmlcache, which does not depend on
 * the install folder.
 */
using System;
using System.IO;
using Debloater.Installation;
using Microsoft.Win32;
using Xunit;

namespace Debloater.Tests
{
    public class SteamTests : Sandbox
    {
        /// <summary>
        /// The folder named by the registered command, inside the per-test working folder.
        /// </summary>
        private static readonly string SteamDir = Path.Combine(Home, "work", "Steam");

        private static void RegisterSteam()
        {
            // The backslash path to the steam URL handler's command key creates the nested subkeys
            // in ClassesRoot.
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey("steam\\Shell\\Open\\Command"))
            {
                // The quoted form that Steam writes.
                key.SetValue("", "\"" + Path.Combine(SteamDir, "steam.exe") + "\" -- \"%1\"");
            }
        }

        [Fact]
        public void ApplyRemovesCachesConfigsAndPackages()
        {
            RegisterSteam();
            // The fixtures include nested folders, such as a depotcache under shadercache\misc,
            // userdata's qt_ipc_cache and a controller config under a nested Steam folder.
            string[] removed =
            {
                MakeFile(Path.Combine(SteamDir, "htmlcache", "Cache", "data_0")),
                MakeFile(Path.Combine(SteamDir, "logs", "bootstrap_log.txt")),
                MakeFile(Path.Combine(SteamDir, "dumps", "crash.dmp")),
                MakeFile(Path.Combine(SteamDir, "steamapps", "shadercache", "misc", "depotcache", "1.manifest")),
                MakeFile(Path.Combine(SteamDir, "userdata", "123", "qt_ipc_cache")),
                MakeFile(Path.Combine(SteamDir, "Steam", "controller_base", "configs", "pad.vdf")),
                MakeFile(Path.Combine(SteamDir, "steamapps", "shadercache", "depotcache", "qt_ipc", "pkg")),
                MakeFile(Special(Environment.SpecialFolder.LocalApplicationData, "Steam", "htmlcache", "index")),
            };
            // User configs and installed game files must survive all three steps.
            string[] kept =
            {
                MakeFile(Path.Combine(SteamDir, "userdata", "123", "config", "localconfig.vdf")),
                MakeFile(Path.Combine(SteamDir, "steamapps", "common", "Game", "game.exe")),
            };

            InstallationClass.SteamCacheDelete();
            InstallationClass.SteamControllerConfigsDelete();
            InstallationClass.SteamInstallationPackagesDelete();

            AssertRemovedAndKept(removed, kept);
        }

        [Fact]
        public void WithoutTheRegisteredCommandNothingIsRemoved()
        {
            string localCache = MakeFile(Special(Environment.SpecialFolder.LocalApplicationData, "Steam", "htmlcache", "index"));
            // The key exists but has no default value, which must count as "not installed".
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey("steam\\Shell\\Open\\Command"))
            {
            }

            InstallationClass.SteamCacheDelete();
            InstallationClass.SteamControllerConfigsDelete();
            InstallationClass.SteamInstallationPackagesDelete();

            // The local cache lies outside the install folder, yet it must still stay when the
            // command is missing.
            Assert.True(File.Exists(localCache));
        }
    }
}
