/*
 * Ends running processes of fixed names, one method per app or helper process, for the page code
 * to call before it touches that app's files. Each method looks its processes up by name, kills
 * each one, and blocks until it has exited, so the caller goes on only once those processes are
 * gone. An exception from a single process is swallowed and the loop moves to the next one. The
 * later methods share KillAll, which takes several names at once; the methods hold no state and
 * may be called in any order.
 */
using System.Diagnostics;
using System.Linq;

namespace Debloater.Check
{
    /// <summary>
    /// Ends an app's processes before a page changes its files, so that none of them is held open.
    /// </summary>
    internal static class CloseProcess
    {
        /// <summary>
        /// Process names are matched without the .exe extension; when nothing of that name runs,
        /// the array is empty and the method returns at once.
        /// </summary>
        public static void DiscordKill()
        {
            var discordProcesses = Process.GetProcessesByName("Discord");

            foreach (var process in discordProcesses)
            {
                // Kill throws when the process exited between lookup and kill, or when access is
                // denied; the empty catch lets the loop go on with the remaining processes.
                try
                {
                    process.Kill();
                    // Kill only requests termination; waiting here keeps the method from returning
                    // while the process may still hold its files open.
                    process.WaitForExit();
                }
                catch
                {
                }
            }
        }

        public static void SpotifyKill()
        {
            foreach (var p in Process.GetProcessesByName("Spotify"))
            {
                try
                {
                    p.Kill();
                    p.WaitForExit();
                }
                catch { }
            }
        }

        public static void SteamKill()
        {
            foreach (var p in Process.GetProcessesByName("Steam"))
            {
                try
                {
                    p.Kill();
                    p.WaitForExit();
                }
                catch { }
            }
        }

        public static void SteamWebHelperKill()
        {
            foreach (var p in Process.GetProcessesByName("steamwebhelper"))
            {
                try 
                {
                    p.Kill(); 
                    p.WaitForExit(); 
                } 
                catch { }
            }
        }

        public static void FireFoxKill()
        {
            // The lookup ignores case, so the capitalised name still finds the running processes.
            foreach (Process deleteProcess in Process.GetProcessesByName("Firefox"))
            {
                try
                {
                    deleteProcess.Kill();
                    deleteProcess.WaitForExit();
                }
                catch { }
            }
        }

        /// <summary>
        /// Ends every process of that name and waits for each; one that has already exited or
        /// cannot be ended is passed over, as in the methods above.
        /// </summary>
        private static void KillAll(params string[] processNames)
        {
            // SelectMany flattens the lookups in the order the names are given: two names with one
            // and two running processes give three kills, the first name's process first.
            foreach (Process process in processNames.SelectMany(Process.GetProcessesByName))
            {
                try
                {
                    process.Kill();
                    process.WaitForExit();
                }
                catch
                {
                }
            }
        }

        public static void DiscordPTBKill() => KillAll("DiscordPTB");

        /// <summary>
        /// The crash handlers that Google's updater starts beside the browser.
        /// </summary>
        public static void ChromeCrashHandlerKill() => KillAll("GoogleCrashHandler", "GoogleCrashHandler64");

        public static void MicrosoftEdgeKill() => KillAll("msedge");

        public static void MicrosoftEdgeWebViewHostKill() => KillAll("WebViewHost");

        public static void MicrosoftEdgeWebViewKill() => KillAll("msedgewebview2");

        public static void ChromeKill()
        {
            Process[] procChrome = Process.GetProcessesByName("Chrome");
            foreach (Process proc in procChrome)
            {
                try
                {
                    proc.Kill();
                    proc.WaitForExit();
                }
                catch { }
            }
        }

        public static void ChromeUpdateKill()
        {
            Process[] procUpdate = Process.GetProcessesByName("GoogleUpdate");
            foreach (Process proc in procUpdate)
            {
                try
                {
                    proc.Kill();
                    proc.WaitForExit();
                }
                catch { }
            }
        }

        public static void YandexKill()
        {
            Process[] processes = Process.GetProcessesByName("browser");
            foreach (var process in processes)
            {
                try
                {
                    process.Kill();
                    process.WaitForExit();
                }
                catch
                {

                }
            }
        }

        public static void YandexKillUpdateService()
        {
            Process[] processes = Process.GetProcessesByName("service_update");
            foreach (var process in processes)
            {
                try
                {
                    process.Kill();
                    process.WaitForExit();
                }
                catch
                {

                }
            }
        }
    }
}
