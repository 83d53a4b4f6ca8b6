using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Debloater.Tests
{
    /// <summary>
    /// Gives each test an empty profile, registry and working folder under the throwaway HOME that
    /// test.runsettings sets, and builds fixtures there.
    /// </summary>
    public abstract class Sandbox
    {
        protected static readonly string Home = Environment.GetEnvironmentVariable("HOME");

        protected Sandbox()
        {
            if (Home == null || !Home.StartsWith("/tmp/debloater-tests")) throw new InvalidOperationException("Run the tests with test.runsettings.");
            string work = Path.Combine(Home, "work");
            foreach (string dir in new[] { Path.Combine(Home, ".config"), Path.Combine(Home, ".local"), Path.Combine(Home, "Desktop"), work })
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
            Directory.CreateDirectory(work);
            Directory.SetCurrentDirectory(work);
            foreach (RegistryKey root in new[] { Registry.CurrentUser, Registry.LocalMachine, Registry.ClassesRoot })
            {
                foreach (string name in root.GetSubKeyNames()) root.DeleteSubKeyTree(name, false);
            }
        }

        protected static string Special(Environment.SpecialFolder folder, params string[] parts)
        {
            string[] all = new string[parts.Length + 1];
            all[0] = Environment.GetFolderPath(folder);
            parts.CopyTo(all, 1);
            return Path.Combine(all);
        }

        /// <summary>The step removed every file of the first list and none of the second.</summary>
        protected static void AssertRemovedAndKept(string[] removed, string[] kept)
        {
            Assert.All(removed, path => Assert.False(File.Exists(path), path));
            Assert.All(kept, path => Assert.True(File.Exists(path), path));
        }

        /// <summary>Creates the file (and its folders) with the given number of bytes.</summary>
        protected static string MakeFile(string path, int size = 10)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, new byte[size]);
            return path;
        }
    }
}
