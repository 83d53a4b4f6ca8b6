using System.Configuration;
using DiscordRPC;

namespace Debloater
{
    /// <summary>
    /// Holds the program's one Discord Rich Presence client. It is null when App.config holds no
    /// application ID, so nothing is created, connected or sent; the window connects it otherwise.
    /// </summary>
    internal static class DiscordClass
    {
        public static readonly DiscordRpcClient DiscordRpcClient =
            string.IsNullOrWhiteSpace(ApplicationId) ? null : new DiscordRpcClient(ApplicationId);

        private static string ApplicationId => ConfigurationManager.AppSettings["DiscordApplicationId"] ?? "";
    }
}
