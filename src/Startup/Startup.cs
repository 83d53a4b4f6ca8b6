using Debloater.Check;
using DiscordRPC;

namespace Debloater.Startup
{
    internal static class Startup
    {
        /// <summary>
        /// Shows the open page in the Discord presence while the Settings toggle is on. Without an
        /// application ID there is no client, so nothing is sent.
        /// </summary>
        public static void UpdateDiscord(string page)
        {
            if (CheckClass.DiscordRPC())
            {
                DiscordClass.DiscordRpcClient?.SetPresence(new RichPresence { Details = page });
            }
        }
    }
}
