/*
 * Checks Spotify's cache and locale cleanup in the local application data folder. The tests build
 * Data and locales fixtures and run both steps. They expect hashed cache folders and loose files
 * to be deleted, while English and Russian locales and the named storage folders stay. The steps
 * must not throw, or create folders, when Spotify is absent.
 */
using System;
using System.IO;
using Debloater.Installation;
using Xunit;

namespace Debloater.Tests
{
    public class SpotifyTests : Sandbox
    {
        private static readonly string Data = Special(Environment.SpecialFolder.LocalApplicationData, "Spotify", "Data");
        private static readonly string Locales = Special(Environment.SpecialFolder.LocalApplicationData, "Spotify", "locales");

        [Fact]
        public void ApplyRemovesCacheAndForeignLocales()
        {
            MakeFile(Path.Combine(Data, "a1", "b2c3.file"));
            MakeFile(Path.Combine(Data, "index.dat"));
            MakeFile(Path.Combine(Locales, "de.pak"));
            // A locale stored as a subfolder must be removed whole, not just the .pak files.
            MakeFile(Path.Combine(Locales, "fr", "x.pak"));
            string english = MakeFile(Path.Combine(Locales, "en-US.pak"));
            // The upper-case "RU" is still kept, so the locale keep list is expected to match
            // regardless of case.
            string russian = MakeFile(Path.Combine(Locales, "RU.pak"));

            InstallationClass.SpotifyCacheDelete();
            InstallationClass.SpotifyLocalesDelete();

            // The whole hashed subfolder must go, not only its file.
            Assert.False(Directory.Exists(Path.Combine(Data, "a1")));
            Assert.False(File.Exists(Path.Combine(Data, "index.dat")));
            Assert.False(File.Exists(Path.Combine(Locales, "de.pak")));
            Assert.False(Directory.Exists(Path.Combine(Locales, "fr")));
            Assert.True(File.Exists(english));
            Assert.True(File.Exists(russian));
        }

        [Fact]
        public void CacheDeleteKeepsMercuryStorageAndPresets()
        {
            string mercury = MakeFile(Path.Combine(Data, "MercuryStorage", "m.db"));
            string preset = MakeFile(Path.Combine(Data, "PersistentStorage", "PRESET_STORAGE", "p.db"));
            // A storage folder with no PRESET_STORAGE inside is still kept.
            string noPresetStorage = MakeFile(Path.Combine(Data, "OtherStorage", "o.db"));
            // A loose file beside PRESET_STORAGE is removed, while the preset folder itself stays.
            MakeFile(Path.Combine(Data, "PersistentStorage", "cache.db"));

            InstallationClass.SpotifyCacheDelete();

            Assert.True(File.Exists(mercury));
            Assert.True(File.Exists(preset));
            Assert.True(File.Exists(noPresetStorage));
            Assert.False(File.Exists(Path.Combine(Data, "PersistentStorage", "cache.db")));
        }

        [Fact]
        public void StepsWithNothingInstalledRaiseNothing()
        {
            InstallationClass.SpotifyCacheDelete();
            InstallationClass.SpotifyLocalesDelete();

            // With nothing installed, neither step may create the Spotify folder.
            Assert.False(Directory.Exists(Special(Environment.SpecialFolder.LocalApplicationData, "Spotify")));
        }
    }
}
