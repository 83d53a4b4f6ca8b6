/*
 * Checks that the auto-update and Discord presence switches written by InstallationClass are read
 * back by CheckClass. Turning them on and then off must flip both checks, and turning off settings
 * that were never on must leave them off without throwing.
 */
using Debloater.Check;
using Debloater.Installation;
using Xunit;

namespace Debloater.Tests
{
    public class SettingsTests : Sandbox
    {
        [Fact]
        public void ApplyTurnsAutoUpdateAndDiscordRpcOnThenOff()
        {
            InstallationClass.AutoUpdateOn();
            InstallationClass.DiscordRPCOn();
            Assert.True(CheckClass.AutoUpdate());
            Assert.True(CheckClass.DiscordRPC());
            // Without an application ID, as shipped, showing the page in the presence does nothing.
            Startup.Startup.UpdateDiscord("Settings");

            InstallationClass.AutoUpdateOff();
            InstallationClass.DiscordRPCOff();
            Assert.False(CheckClass.AutoUpdate());
            Assert.False(CheckClass.DiscordRPC());
        }

        [Fact]
        public void TurningOffWhatWasNeverOnLeavesItOffQuietly()
        {
            // In a fresh sandbox nothing has been written yet, so Off must not throw.
            InstallationClass.AutoUpdateOff();
            InstallationClass.DiscordRPCOff();
            Assert.False(CheckClass.AutoUpdate());
            Assert.False(CheckClass.DiscordRPC());
        }
    }
}
