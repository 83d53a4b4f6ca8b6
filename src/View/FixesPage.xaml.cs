/*
 * Checks whether the Telegram link handler registered for the current user points to a folder that
 * does not exist, and if so offers a button to repair it. The check runs from the constructor. The
 * repair lets the user pick Telegram.exe, rewrites the handler command and removes a tdesktop.tg2
 * key if one is present. It then rebuilds the page so the check runs again.
 */
using Debloater.ViewModel;
using Microsoft.Win32;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using Debloater.Installation;
using Debloater.Check;
using System.Resources;

namespace Debloater.View
{
    /// <summary>
    /// Interaction logic for FixesPage.xaml
    /// </summary>
    public partial class FixesPage : UserControl
    {
        public FixesPage()
        {
            InitializeComponent();

            CheckTelegramPath();
        }

        private void CheckTelegramPath()
        {
            // The key is opened read-only here. A missing key also counts as broken and shows the
            // fix button.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Classes\" + @"tdesktop.tg\shell\open\command");

            if (key is not null)
            {
                // The first quoted part of the default value is taken as the executable path; a
                // command without quotes, or no command at all, does not match, and the button
                // stays hidden.
                Match match = Regex.Match(key.GetValue(null)?.ToString() ?? "", @"""(.*?)""");

                // Example: a value of "C:\Apps\Telegram\Telegram.exe" "%1" yields C:\Apps\Telegram
                // as the folder that is tested.
                if (match.Success && !Directory.Exists(System.IO.Path.GetDirectoryName(match.Groups[1].Value))) // If the folder of "Telegram.exe" does not exist
                {
                    TelegramFix.Visibility = Visibility.Visible;
                }
            }
            else
            {
                TelegramFix.Visibility = Visibility.Visible;
            }
        }

        private void TelegramFixButton_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog fileDialog = new();
            // The filter accepts only files named Telegram.exe.
            fileDialog.Filter = "Telegram|Telegram.exe";

            if (fileDialog.ShowDialog() == true)
            {
                string telegramPath = fileDialog.FileName;

                // CreateSubKey opens the key, or creates it along with any missing parents. The
                // default value becomes the quoted exe path followed by a quoted %1 placeholder
                // for the link.
                RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Classes\" + @"tdesktop.tg\shell\open\command");
                key.SetValue(null, "\"" + telegramPath + "\" \"%1\"");
                key.Close();

                // The tree is deleted only when the key can be opened, because DeleteSubKeyTree
                // throws for a missing key.
                if (Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Classes\" + @"tdesktop.tg2", true) is not null)
                    Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Classes\" + @"tdesktop.tg2");

                RefreshFixesPage();
            }
        }

        private void RefreshFixesPage()
        {
            // The new instance runs CheckTelegramPath again from its constructor. Nothing changes
            // on screen if DataContext is not a NavigationVM.
            FixesPage fixes = new();

            NavigationVM viewModel = DataContext as NavigationVM;

            if (viewModel is not null)
                viewModel.CurrentView = fixes;
        }
    }
}
