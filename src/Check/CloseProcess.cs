using System.Diagnostics;

namespace Debloater.Check
{
    /// <summary>
    /// Ends an app's processes before a page changes its files, so that none of them is held open.
    /// </summary>
    internal static class CloseProcess
    {
        /// <summary>
        /// Closes every process named "Discord", because the client runs several processes under
        /// that name.
        /// </summary>
        public static void DiscordKill()
        {
            var discordProcesses = Process.GetProcessesByName("Discord");

            foreach (var process in discordProcesses)
            {
                try
                {
                    process.Kill();
                    // WaitForExit has no timeout, so this blocks until the process is actually
                    // gone.
                    process.WaitForExit();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Errors from each process are ignored, for example when it has already exited or access
        /// is denied. WaitForExit has no timeout, so this call blocks the UI thread until each
        /// process ends.
        /// </summary>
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

        /// <summary>
        /// Process names are given without the ".exe" extension, as GetProcessesByName requires.
        /// </summary>
        public static void SteamKill()
        {
            // Errors for each process are ignored, for example when it has already exited.
            // WaitForExit has no timeout, so the UI thread stays blocked until the process ends.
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

        /// <summary>
        /// Every process with this name is killed and awaited; a process that has already exited or
        /// cannot be killed throws, and that is ignored so the rest still close.
        /// </summary>
        public static void FireFoxKill()
        {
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
        private static void KillAll(string processName)
        {
            foreach (Process process in Process.GetProcessesByName(processName))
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
    }
}
