/*
 * Relaunches the running executable through the shell with the runas verb so Windows starts it
 * elevated, then shuts down the current application whether or not the launch succeeded.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows;

namespace Debloater
{
    public static class RunAsAdmin
    {
        public static void RestartAsAdmin()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                UseShellExecute = true,
                WorkingDirectory = Environment.CurrentDirectory,
                FileName = Assembly.GetEntryAssembly().Location,
                Verb = "runas"
            };

            // Declining the elevation prompt makes Process.Start throw, which lands in the catch.
            try
            {
                Process.Start(startInfo);
                System.Windows.Application.Current.Shutdown();
            }
            catch
            {
                MessageBox.Show("The application cannot run as administrator.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                System.Windows.Application.Current.Shutdown();
            }
        }
    }
}
