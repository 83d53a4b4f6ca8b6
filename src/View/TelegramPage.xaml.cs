/*
 * Finds a Telegram Desktop install through the per-user URL handler keys, preferring tdesktop.tg2
 * over tdesktop.tg, and lists each user_data* folder under its tdata directory with its size so
 * chosen folders can be emptied. LoadTelegramData fills TelegramAccounts once, from the
 * constructor. The checkbox handlers update each row's state text, and UpdateApplyButton enables
 * Apply only when some row differs from its state at load. Applying ends Telegram processes,
 * empties the checked folders and reloads the page through the main window's navigation command.
 * Changing or removing the tdesktop.tg2 key reloads the page the same way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Debloater.Check;
using Debloater.ViewModel;
using Microsoft.Win32;

namespace Debloater.View
{
    public partial class TelegramPage : UserControl
    {
        /// <summary>
        /// Rebuilt from scratch by each load; a List raises no collection-change notifications, so
        /// rows appear in the UI only from the list present when the page is shown.
        /// </summary>
        public List<TelegramAccountModel> TelegramAccounts { get; set; }
        /// <summary>
        /// Formatted sum of all user_data* folder sizes; stays null when no install with a tdata
        /// folder is found.
        /// </summary>
        public string TotalSize { get; private set; }

        public TelegramPage()
        {
            InitializeComponent();
            // Bindings in the XAML resolve against the page itself; the load must come after
            // InitializeComponent because it writes to named elements such as TelegramVersion,
            // RemoveTelegramExe and ApplyButton.
            DataContext = this;
            LoadTelegramData();
        }

        /// <summary>
        /// Accepts a Telegram.exe only if its folder has tdata. If it matches the tdesktop.tg
        /// command, the tdesktop.tg2 override is dropped; if it already matches tdesktop.tg2,
        /// nothing changes; otherwise the path is stored under tdesktop.tg2 and the page reloads.
        /// </summary>
        private void SelectTelegramExe_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog OFD = new OpenFileDialog();
            OFD.Filter = "Telegram|Telegram.exe";
            OFD.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            if (OFD.ShowDialog() == true)
            {
                string selectedFile = OFD.FileName;
                if (!string.IsNullOrWhiteSpace(selectedFile) && File.Exists(selectedFile))
                {
                    string selectedDirectory = Path.GetDirectoryName(selectedFile);
                    // Same tdata test that LoadTelegramData applies, so a stored path would
                    // otherwise load an empty page.
                    if (Directory.Exists(Path.Combine(selectedDirectory, "tdata")))
                    {
                        try
                        {
                            RegistryKey tgKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Classes\tdesktop.tg\shell\open\command");

                            if (tgKey != null)
                            {
                                // Captures the first quoted string in the handler's default value,
                                // e.g. "C:\TG\Telegram.exe" -- "%1" gives C:\TG\Telegram.exe; the
                                // comparison ignores case.
                                Match tgMatch = Regex.Match(tgKey.GetValue(null)?.ToString() ?? "", "\"(.*?)\"");
                                if (tgMatch.Success && tgMatch.Groups[1].Value.Equals(selectedFile, StringComparison.OrdinalIgnoreCase))
                                {
                                    // The chosen exe is already the registered handler, so no
                                    // override is needed; removal also reloads the page.
                                    RemoveTelegramExeFile();
                                    return;
                                }
                            }

                            RegistryKey tg2Key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Classes\tdesktop.tg2\shell\open\command");

                            if (tg2Key != null)
                            {
                                Match tg2Match = Regex.Match(tg2Key.GetValue(null)?.ToString() ?? "", "\"(.*?)\"");
                                if (tg2Match.Success)
                                {
                                    if (tg2Match.Groups[1].Value.Equals(selectedFile, StringComparison.OrdinalIgnoreCase))
                                    {
                                        // Path already stored under tdesktop.tg2: return without
                                        // writing or reloading.
                                        return;
                                    }
                                }
                            }

                            // CreateSubKey opens the key if it exists, so this overwrites any
                            // earlier override; the path is stored quoted so the same regex in
                            // LoadTelegramData reads it back.
                            RegistryKey newKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Classes\tdesktop.tg2\shell\open\command");
                            newKey.SetValue(null, $"\"{selectedFile}\"");

                            RefreshTelegramPage();
                        }
                        catch
                        {
                            // Covers registry access failures; a handler key with no default value
                            // matches nothing above.
                            MessageBox.Show("Не удалось установить новый путь.");
                        }
                    }
                    else
                    {
                        MessageBox.Show("В выбранной директории не обнаружено нужных файлов.");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Выбранный файл не существует.");
                }
            }
        }

        private void RemoveTelegramExe_Click(object sender, RoutedEventArgs e)
        {
            RemoveTelegramExeFile();
        }

        /// <summary>
        /// Deletes the whole tdesktop.tg2 tree so the next load falls back to tdesktop.tg; the page
        /// reloads only when the key existed, and any registry error is shown as a message.
        /// </summary>
        private void RemoveTelegramExeFile()
        {
            try
            {
                RegistryKey tg2Key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Classes\tdesktop.tg2");
                if (tg2Key != null)
                {
                    Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Classes\tdesktop.tg2");
                    RefreshTelegramPage();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// tdesktop.tg2 takes precedence over tdesktop.tg; the remove button is made visible only
        /// when tdesktop.tg2 exists, and otherwise keeps whatever visibility the XAML gives it.
        /// </summary>
        private void LoadTelegramData()
        {
            TelegramAccounts = new List<TelegramAccountModel>();

            RegistryKey tg2Subkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Classes\tdesktop.tg2\shell\open\command");

            if (tg2Subkey != null)
            {
                RemoveTelegramExe.Visibility = Visibility.Visible;
            }
            else
            {
                tg2Subkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Classes\tdesktop.tg\shell\open\command");
            }

            if (tg2Subkey != null)
            {
                // A default value without quotes, or none, fails the match and leaves the list
                // empty and TotalSize null.
                Match match = Regex.Match(tg2Subkey.GetValue(null)?.ToString() ?? "", "\"(.*?)\"");
                if (match.Success)
                {
                    string exePath = Path.GetDirectoryName(match.Groups[1].Value);
                    // GetDirectoryName yields null or empty for a root path, which skips loading.
                    if (!string.IsNullOrWhiteSpace(exePath))
                    {
                        string tdataPath = Path.Combine(exePath, "tdata");
                        if (Directory.Exists(tdataPath))
                        {
                            // An uninstaller file beside the exe marks an installer-based copy
                            // ("Stable"); without one the copy is shown as "Portable".
                            if (File.Exists(Path.Combine(exePath, "unins000.exe")) || File.Exists(Path.Combine(exePath, "unins000.dat")))
                            {
                                TelegramVersion.Text = "Stable";
                                TelegramVersion.Foreground = Brushes.Crimson;
                            }
                            else
                            {
                                TelegramVersion.Text = "Portable";
                                TelegramVersion.Foreground = Brushes.Aqua;
                            }

                            DirectoryInfo directoryInfo = new DirectoryInfo(tdataPath);
                            // Only direct children of tdata matching user_data* become rows,
                            // numbered from 1 in the order they are returned.
                            DirectoryInfo[] directories = directoryInfo.GetDirectories("user_data*");
                            long totalSize = 0;
                            for (int i = 0; i < directories.Length; i++)
                            {
                                // Size is the recursive byte total of files only; an access error
                                // while enumerating propagates out of the load and therefore out
                                // of the constructor.
                                long directorySize = GetDirectorySize(new DirectoryInfo(directories[i].FullName).FullName);
                                // A size of zero counts as already cleared: the row starts
                                // checked, disabled and dimmed with no size text, while a
                                // non-empty row starts unchecked and enabled. For folders of 0
                                // bytes and 5 MB, row 1 shows "Очищен" and row 2 shows "Не
                                // очищен".
                                bool isEnabled = directorySize == 0;
                                totalSize += directorySize;

                                TelegramAccounts.Add(new TelegramAccountModel
                                {
                                    AccountFolderPath = $"Кэш Аккаунта {i + 1} | ({directories[i]})",
                                    AccountState = isEnabled ? "Очищен" : "Не очищен",
                                    AccountStateBrush = isEnabled ? Brushes.Aqua : Brushes.Crimson,
                                    Opacity = isEnabled ? 0.5 : 1.0,
                                    IsChecked = isEnabled,
                                    InitialIsChecked = isEnabled,
                                    IsEnabled = !isEnabled,
                                    DirectoryPath = directories[i].FullName,
                                    DirectorySize = directorySize != 0 ? $"({SizeCheck.FormatBytes(directorySize)})" : ""
                                });
                            }
                            // With no user_data* folders the loop adds nothing and the total is
                            // the formatted value of 0 bytes.
                            TotalSize = SizeCheck.FormatBytes(totalSize);
                            // Every row still equals its initial state here, so Apply starts
                            // disabled.
                            UpdateApplyButton();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sums Length over every file in all subfolders; empty folders add 0, so a tree of empty
        /// directories reports 0 and counts as cleared.
        /// </summary>
        public static long GetDirectorySize(string folderPath)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(folderPath);
            return directoryInfo.EnumerateFiles("*", SearchOption.AllDirectories).Sum(fi => fi.Length);
        }

        /// <summary>
        /// Per-row binding model; each notifying setter raises PropertyChanged even when the value
        /// does not change, while DirectoryPath is set once at creation and raises nothing.
        /// </summary>
        public class TelegramAccountModel : INotifyPropertyChanged
        {
            /// <summary>
            /// Checked state at load, which UpdateApplyButton compares against the current
            /// IsChecked.
            /// </summary>
            private bool initialIsChecked;
            private double opacity;
            private string directorySize;
            private string totalSize;
            private string accountFolderPath;
            private Brush accountStateBrush;
            private bool ischecked;
            private bool isEnabled;
            private string accountState;
            private bool isCheckAll;

            public bool InitialIsChecked
            {
                get { return initialIsChecked; }
                set
                {
                    initialIsChecked = value;
                    OnPropertyChanged(nameof(InitialIsChecked));
                }
            }

            public double Opacity
            {
                get { return opacity; }
                set
                {
                    opacity = value;
                    OnPropertyChanged(nameof(Opacity));
                }
            }

            public string DirectorySize
            {
                get { return directorySize; }
                set
                {
                    directorySize = value;
                    OnPropertyChanged(nameof(DirectorySize));
                }
            }

            public string TotalSize
            {
                get { return totalSize; }
                set
                {
                    totalSize = value;
                    OnPropertyChanged(nameof(TotalSize));
                }
            }

            public string AccountFolderPath
            {
                get { return accountFolderPath; }
                set
                {
                    accountFolderPath = value;
                    OnPropertyChanged(nameof(AccountFolderPath));
                }
            }

            public Brush AccountStateBrush
            {
                get { return accountStateBrush; }
                set
                {
                    accountStateBrush = value;
                    OnPropertyChanged(nameof(AccountStateBrush));
                }
            }

            public bool IsChecked
            {
                get { return ischecked; }
                set
                {
                    ischecked = value;
                    OnPropertyChanged(nameof(IsChecked));
                }
            }

            public bool IsEnabled
            {
                get { return isEnabled; }
                set
                {
                    isEnabled = value;
                    OnPropertyChanged(nameof(IsEnabled));
                }
            }

            public string AccountState
            {
                get { return accountState; }
                set
                {
                    accountState = value;
                    OnPropertyChanged(nameof(AccountState));
                }
            }

            public string DirectoryPath { get; set; }

            public bool IsCheckAll
            {
                get { return isCheckAll; }
                set
                {
                    isCheckAll = value;
                    OnPropertyChanged(nameof(IsCheckAll));
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public class ConfigModel
        {
            public string TelegramExePath { get; set; }
        }

        /// <summary>
        /// Kills every process named Telegram and waits for each to exit so its files can be
        /// deleted; a failure on one process (for example, one that has already exited) is ignored
        /// and the loop moves on to the next.
        /// </summary>
        public static void TelegramKill()
        {
            Process[] telegramProcesses = Process.GetProcessesByName("Telegram");

            foreach (var process in telegramProcesses)
            {
                try
                {
                    process.Kill();
                    process.WaitForExit();
                }
                catch { }
            }
        }

        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            TelegramKill();
            // Blocks the UI thread for half a second between the kills and the deletions.
            System.Threading.Thread.Sleep(500);
            foreach (var account in TelegramAccounts)
            {
                // Rows that were empty at load are checked but disabled, so only rows the user
                // marked are emptied.
                if (account.IsChecked && account.IsEnabled)
                {
                    try
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(account.DirectoryPath);
                        // Empties the folder but keeps the folder itself: files first, then each
                        // subfolder recursively. An exception stops work on this account only,
                        // shows a message, and the loop continues with the next account.
                        foreach (FileInfo file in directoryInfo.GetFiles())
                        {
                            file.Delete();
                        }
                        foreach (DirectoryInfo subDirectory in directoryInfo.GetDirectories())
                        {
                            subDirectory.Delete(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }

            // Reloading recomputes sizes, so a fully emptied folder then shows as "Очищен" and
            // disabled.
            RefreshTelegramPage();
        }

        /// <summary>
        /// Row checkbox handler: the row model is taken from the sender's DataContext and marked as
        /// pending ("Будет очищен"). UpdateApplyButton reads IsChecked from the models, so it sees
        /// this click only if the checkbox binding has already written the value back.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox checkBox)
            {
                var account = checkBox.DataContext as TelegramAccountModel;
                if (account != null)
                {
                    account.AccountState = "Будет очищен";
                    account.AccountStateBrush = Brushes.Aqua;
                }
            }
            UpdateApplyButton();
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox checkBox)
            {
                var account = checkBox.DataContext as TelegramAccountModel;
                if (account != null)
                {
                    // Returns the row to the uncleared text and colour it had at load.
                    account.AccountState = "Не очищен";
                    account.AccountStateBrush = Brushes.Crimson;
                }
            }
            UpdateApplyButton();
        }

        private void UpdateApplyButton()
        {
            // For rows loaded as (true, false), checking the second row makes it differ and
            // enables Apply; unchecking it again disables Apply.
            bool isAnyChanged = TelegramAccounts.Any(account => account.IsChecked != account.InitialIsChecked);
            ApplyButton.IsEnabled = isAnyChanged;
            ApplyButton.Opacity = isAnyChanged ? 1.0 : 0.5;
        }

        private void RefreshTelegramPage()
        {
            // Assumes the main window's DataContext is a NavigationVM. The page has no in-place
            // reload and relies on this command to show the Telegram page again.
            var mainViewModel = (NavigationVM)Application.Current.MainWindow.DataContext;
            if (mainViewModel.TelegramPageCommand.CanExecute(null))
            {
                mainViewModel.TelegramPageCommand.Execute(null);
            }
        }

        private void RefreshTelegramPageBtn_Click(object sender, RoutedEventArgs e)
        {
            RefreshTelegramPage();
        }

        private void CheckAll_Click(object sender, RoutedEventArgs e)
        {
            // Disabled rows are skipped because they were empty at load and already start checked.
            foreach (var account in TelegramAccounts)
            {
                if (account.IsEnabled)
                {
                    account.IsChecked = true;
                    account.AccountState = "Будет очищен";
                    account.AccountStateBrush = Brushes.Aqua;
                }
            }
            UpdateApplyButton();
        }
    }
}
