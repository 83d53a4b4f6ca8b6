using System.Configuration;
using DiscordRPC;

namespace Debloater
{
    /// <summary>
    /// Holds the program's one Discord Rich Presence client. It is created with the class, so it
    /// is never null; the window connects it only when App.config holds an application ID.
    /// </summary>
    internal static class DiscordClass
    {
        public static readonly DiscordRpcClient DiscordRpcClient = new DiscordRpcClient(ApplicationId);

        public static string ApplicationId => ConfigurationManager.AppSettings["DiscordApplicationId"] ?? "";
    }
}
