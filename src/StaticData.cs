namespace Debloater
{
    /// <summary>
    /// The state text of a row whose check finds nothing left to do.
    /// </summary>
    internal static class GetState
    {
        public static string StateMessage => "Everything is optimized";
    }

    internal static class StaticData
    {
        /// <summary>
        /// Milliseconds a page waits after closing an app, so that the system releases its files.
        /// </summary>
        public const int KillWait = 1000;
    }

    /// <summary>
    /// What the Steam page is doing now and what its toggles will do on Apply.
    /// </summary>
    internal static class SharedData
    {
        public static string SharedTask { get; set; } = string.Empty;
        public static string FutureSharedTask { get; set; } = string.Empty;
    }
}
