/*
 * Shows the Steam cache, controller configuration and installation package folders with their
 * sizes, and deletes the ones the user ticks. On load, Grid_Loaded sums and displays sizes, locks
 * each checkbox whose item CheckClass reports as already gone, and stores every box's starting
 * state. Each Checked or Unchecked handler rewrites that item's status text and calls
 * UpdateChangesMade, which compares all three boxes with their starting states to enable or
 * disable Apply. Apply closes the Steam processes, deletes only items ticked since load, and, if
 * anything was deleted, replaces itself with a fresh page so the checks repeat.
 */
using Debloater.Check;
using Debloater.Installation;
using Debloater.ViewModel;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Debloater.View
{
    /// <summary>
    /// Логика взаимодействия для SteamPage.xaml
    /// </summary>
    public partial class SteamPage : UserControl
    {
        /// <summary>
        /// Checked state of the cache box at load. True means the cache was found already cleared
        /// and the box was locked.
        /// </summary>
        private bool InitialSteamCacheState;
        private bool InitialSteamControllerConfigsState;
        private bool InitialSteamInstallationPackagesState;
        /// <summary>
        /// Result of the last comparison in UpdateChangesMade; it is used only there to set the
        /// Apply button.
        /// </summary>
        private bool ChangesMade;

        public SteamPage()
        {
            InitializeComponent();
        }

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            // Проверка наличия и отображение размера файлов
            long size = 0;
            {
                // Every size method is called once for the test and again for the label and the
                // sum. Zero-sized items keep their XAML label and add nothing, so sizes of 200, 0
                // and 50 give a total formatted from 250.
                if (SizeCheck.SteamCacheSize() != 0)
                {
                    SteamCacheSize.Text = "(" + SizeCheck.FormatBytes(SizeCheck.SteamCacheSize()) + ")";
                    size += SizeCheck.SteamCacheSize();
                }

                if (SizeCheck.SteamControllerConfigsSize() != 0)
                {
                    SteamControllerConfigsSize.Text = "(" + SizeCheck.FormatBytes(SizeCheck.SteamControllerConfigsSize()) + ")";
                    size += SizeCheck.SteamControllerConfigsSize();
                }

                if (SizeCheck.SteamInstallationPackagesSize() != 0)
                {
                    SteamInstallationPackagesSize.Text = "(" + SizeCheck.FormatBytes(SizeCheck.SteamInstallationPackagesSize()) + ")";
                    size += SizeCheck.SteamInstallationPackagesSize();
                }

                SteamSize.Text = SizeCheck.FormatBytes(size);
            }

            // Проверка - были ли папки уже удалены и блокировка чекбокса при соответствующих условиях
            {
                // A false result is treated as the item being already gone: the box is forced
                // checked, disabled and dimmed so it cannot be ticked off.
                if (CheckClass.SteamCache())
                {
                    SteamCache_CheckBtn.IsChecked = false;
                }
                else
                {
                    // Checking the box raises the Checked handler, which sets the pending text and
                    // may enable Apply. The status text set after it wins, and the end of
                    // Grid_Loaded disables Apply again.
                    SteamCache_CheckBtn.IsChecked = true;
                    SteamCache_CheckBtn.IsEnabled = false;
                    SteamCache_CheckBtn.Opacity = .5;

                    // The cache uses the cleared wording, while both folders below use the deleted
                    // wording.
                    SteamCacheState.Text = "Очищен";
                    SteamCacheState.Foreground = Brushes.Aqua;
                }


                if (CheckClass.SteamControllerConfigs())
                {
                    SteamControllerConfigs_CheckBtn.IsChecked = false;
                }
                else
                {
                    SteamControllerConfigs_CheckBtn.IsChecked = true;
                    SteamControllerConfigs_CheckBtn.IsEnabled = false;
                    SteamControllerConfigs_CheckBtn.Opacity = .5;

                    SteamControllerConfigsState.Text = "Удалены";
                    SteamControllerConfigsState.Foreground = Brushes.Aqua;
                }


                if (CheckClass.SteamInstallationPackages())
                {
                    SteamInstallationPackages_CheckBtn.IsChecked = false;
                }
                else
                {
                    SteamInstallationPackages_CheckBtn.IsChecked = true;
                    SteamInstallationPackages_CheckBtn.IsEnabled = false;
                    SteamInstallationPackages_CheckBtn.Opacity = .5;

                    SteamInstallationPackagesState.Text = "Удалены";
                    SteamInstallationPackagesState.Foreground = Brushes.Aqua;
                }
            }

            // ApplyButton
            InitialSteamCacheState = SteamCache_CheckBtn.IsChecked ?? false;
            InitialSteamControllerConfigsState = SteamControllerConfigs_CheckBtn.IsChecked ?? false;
            InitialSteamInstallationPackagesState = SteamInstallationPackages_CheckBtn.IsChecked ?? false;
            // Starting states are recorded only after locking, so locked boxes never count as
            // changes. Apply is reset because the Checked events raised above may have enabled it.
            ApplyButton.IsEnabled = false;
            ApplyButton.Opacity = .5;
        }

        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            // Both Steam processes are ended, then the UI thread sleeps half a second before
            // deletion begins, freezing the window for that time.
            CloseProcess.SteamKill();
            CloseProcess.SteamWebHelperKill();
            Thread.Sleep(500);
            bool flag = false;

            // Deletion needs the box to be checked now and unchecked at load. A box locked at load
            // started true, so its folder is never deleted again here.
            if (SteamCache_CheckBtn.IsChecked == true && InitialSteamCacheState == false)
            {
                InstallationClass.SteamCacheDelete();
                flag = true;
            }
            if (SteamControllerConfigs_CheckBtn.IsChecked == true && InitialSteamControllerConfigsState == false)
            {
                InstallationClass.SteamControllerConfigsDelete();
                flag = true;
            }
            if (SteamInstallationPackages_CheckBtn.IsChecked == true && InitialSteamInstallationPackagesState == false)
            {
                InstallationClass.SteamInstallationPackagesDelete();
                flag = true;
            }

            // The page is rebuilt only when at least one deletion ran; otherwise the current view
            // stays as it is.
            if (flag)
            {
                RefreshSteamPage();
            }
        }

        private void RefreshSteamPage()
        {
            // A new SteamPage runs its own Grid_Loaded with fresh sizes and states. The swap
            // happens only when DataContext is a NavigationVM; otherwise nothing changes.
            SteamPage steamPage = new SteamPage();

            if (this.DataContext is NavigationVM navigationVM)
            {
                navigationVM.CurrentView = steamPage;
            }
        }

        private void UpdateChangesMade()
        {
            // IsChecked is a nullable bool compared with the stored bool. For example, the cache
            // box starting false and now checked gives true, so Apply turns on, and restoring
            // every box to its start turns it off.
            ChangesMade = SteamCache_CheckBtn.IsChecked != InitialSteamCacheState
                            || SteamControllerConfigs_CheckBtn.IsChecked != InitialSteamControllerConfigsState
                            || SteamInstallationPackages_CheckBtn.IsChecked != InitialSteamInstallationPackagesState;

            if (ChangesMade)
            {
                ApplyButton.IsEnabled = true;
                ApplyButton.Opacity = 1;
            }
            else
            {
                ApplyButton.IsEnabled = false;
                ApplyButton.Opacity = .5;
            }
        }

        private void CheckAll_Click(object sender, RoutedEventArgs e)
        {
            // Only boxes that were unchecked raise Checked. Locked boxes are already true and fire
            // nothing, so their status text stays.
            SteamCache_CheckBtn.IsChecked = true;
            SteamControllerConfigs_CheckBtn.IsChecked = true;
            SteamInstallationPackages_CheckBtn.IsChecked = true;
        }

        private void SteamControllerConfigs_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Each handler rewrites its item's status line and then re-evaluates Apply, so ticking
            // and unticking a box returns the button to disabled.
            SteamControllerConfigsState.Text = "Будут удалены";
            SteamControllerConfigsState.Foreground = Brushes.Aqua;
            UpdateChangesMade();
        }

        private void SteamInstallationPackages_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            SteamInstallationPackagesState.Text = "Будут удалены";
            SteamInstallationPackagesState.Foreground = Brushes.Aqua;
            UpdateChangesMade();
        }

        private void SteamCache_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            // The cache handlers use the cleared wording, matching the text set when the cache is
            // found already cleared.
            SteamCacheState.Text = "Будет очищен";
            SteamCacheState.Foreground = Brushes.Aqua;
            UpdateChangesMade();
        }

        private void SteamControllerConfigs_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            SteamControllerConfigsState.Text = "Не удалены";
            SteamControllerConfigsState.Foreground = Brushes.Crimson;
            UpdateChangesMade();
        }

        private void SteamInstallationPackages_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            SteamInstallationPackagesState.Text = "Не удалены";
            SteamInstallationPackagesState.Foreground = Brushes.Crimson;
            UpdateChangesMade();
        }

        private void SteamCache_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking shows the not-cleared text in crimson. Locked boxes cannot reach this,
            // because they are disabled and CheckAll only checks boxes.
            SteamCacheState.Text = "Не очищен";
            SteamCacheState.Foreground = Brushes.Crimson;
            UpdateChangesMade();
        }
    }
}
