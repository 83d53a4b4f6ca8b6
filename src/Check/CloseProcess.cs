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
    }
}
