/*
 * Shows how much disk space the Firefox cache, installer and update files take, and lets the user
 * choose which of the three to remove. On load, the sizes are summed and each check box is set
 * from CheckClass; a box that starts checked is locked, and its item counts as already done. The
 * starting states are kept in the Initial fields, and every check change is compared against them
 * to enable or disable Apply. Apply closes Firefox and deletes only the items whose boxes were
 * turned on since load. It then swaps in a fresh page instance, so the load logic runs again.
 */
using Debloater.Check;
using Debloater.Installation;
using Debloater.ViewModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Resources;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Debloater.View
{
    /// <summary>
    /// Interaction logic for FireFoxPage.xaml
    /// </summary>
    public partial class FireFoxPage : UserControl
    {
        /// <summary>
        /// These are the check box states captured at the end of Grid_Loaded. UpdateChangesMade and
        /// ApplyButton_Click both compare against them, so they are the baseline that a change is
        /// measured from.
        /// </summary>
        private bool InitialFireFoxCacheState;
        private bool InitialFireFoxInstallerState;

        private bool InitialFireFoxUpdateState;

        private bool ChangesMade;

        public FireFoxPage()
        {
            InitializeComponent();
        }

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            // Only non-zero sizes are added here and shown in their own labels. An item of size 0
            // keeps its size text as it is, and with all three at 0 the total shown is
            // FormatBytes(0).
            long allSizes = 0;

            if (SizeCheck.FirefoxCacheSize() is not 0)
            {
                FireFoxCacheSize.Text = "(" + SizeCheck.FormatBytes(SizeCheck.FirefoxCacheSize()) + ")";
                allSizes += SizeCheck.FirefoxCacheSize();
            }

            if (SizeCheck.FirefoxInstallerSize() is not 0)
            {
                FireFoxInstallerSize.Text = "(" + SizeCheck.FormatBytes(SizeCheck.FirefoxInstallerSize()) + ")";
                allSizes += SizeCheck.FirefoxInstallerSize();
            }

            if (SizeCheck.FirefoxUpdateSize() is not 0)
            {
                FireFoxUpdateSize.Text = "(" + SizeCheck.FormatBytes(SizeCheck.FirefoxUpdateSize()) + ")";
                allSizes += SizeCheck.FirefoxUpdateSize();
            }

            FirefoxSize.Text = SizeCheck.FormatBytes(allSizes);

            // A true result means the item still needs work, so its box starts unchecked. A false
            // result means it is already done, so the box is checked, greyed and disabled, and the
            // user can neither undo it nor select it again.
            if (CheckClass.FirefoxCache())
            {
                FireFoxCache_CheckBtn.IsChecked = false;
            }
            else
            {
                FireFoxCache_CheckBtn.IsChecked = true;
                FireFoxCache_CheckBtn.IsEnabled = false;
                FireFoxCache_CheckBtn.Opacity = 0.5;

                // This is set after IsChecked, so it replaces the pending status text that the
                // Checked handler has just written.
                FireFoxCacheState.Text = "Очищен";
                FireFoxCacheState.Foreground = Brushes.Aqua;
            }

            if (CheckClass.FirefoxInstaller())
            {
                FireFoxInstaller_CheckBtn.IsChecked = false;
            }
            else
            {
                FireFoxInstaller_CheckBtn.IsChecked = true;
                FireFoxInstaller_CheckBtn.IsEnabled = false;
                FireFoxInstaller_CheckBtn.Opacity = 0.5;

                FireFoxInstallerState.Text = "Удалены";
                FireFoxInstallerState.Foreground = Brushes.Aqua;
            }

            if (CheckClass.FirefoxUpdate())
            {
                FireFoxUpdate_CheckBtn.IsChecked = false;
            }
            else
            {
                FireFoxUpdate_CheckBtn.IsChecked = true;
                FireFoxUpdate_CheckBtn.IsEnabled = false;
                FireFoxUpdate_CheckBtn.Opacity = 0.5;

                FireFoxUpdateState.Text = "Удалены";
                FireFoxUpdateState.Foreground = Brushes.Aqua;
            }

            // The baseline is read only after all three boxes are set, so it matches what the user
            // sees. GetValueOrDefault turns a null state into false.
            InitialFireFoxCacheState = FireFoxCache_CheckBtn.IsChecked.GetValueOrDefault();
            InitialFireFoxInstallerState = FireFoxInstaller_CheckBtn.IsChecked.GetValueOrDefault();

            InitialFireFoxUpdateState = FireFoxUpdate_CheckBtn.IsChecked.GetValueOrDefault();

            // Setting IsChecked above fires the Checked handlers. They call UpdateChangesMade
            // while the Initial fields still hold false, which can enable Apply. This line resets
            // it, so a freshly loaded page starts with nothing to apply.
            ApplyButton.IsEnabled = false;
            ApplyButton.Opacity = 0.5;
        }

        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            // Firefox is stopped before any deletion, and the half-second pause gives it time to
            // let go of its files.
            CloseProcess.FireFoxKill();

            Thread.Sleep(500);

            bool somethingDone = false;

            // A deletion runs only for a box that is checked now but was unchecked at load. Boxes
            // locked as already done start checked, so they are always skipped. Example: if the
            // cache started unchecked and is now checked, FirefoxCacheDelete runs; if the
            // installer started checked, it is skipped whatever its state.
            if (FireFoxCache_CheckBtn.IsChecked == true && !InitialFireFoxCacheState)
            {
                InstallationClass.FirefoxCacheDelete();

                somethingDone = true;
            }

            if (FireFoxInstaller_CheckBtn.IsChecked == true && !InitialFireFoxInstallerState)
            {
                InstallationClass.FirefoxInstallerDelete();

                somethingDone = true;
            }

            if (FireFoxUpdate_CheckBtn.IsChecked == true && !InitialFireFoxUpdateState)
            {
                InstallationClass.FirefoxUpdateDelete();

                somethingDone = true;
            }

            // The page is rebuilt only when at least one deletion ran, and the new instance reads
            // sizes and states again in its own Grid_Loaded.
            if (somethingDone)
                RefreshFireFoxPage();
        }

        private void RefreshFireFoxPage()
        {
            // A new instance replaces this one instead of resetting the controls in place, so
            // every field and check box starts from scratch.
            FireFoxPage fireFoxPage = new();

            NavigationVM viewModel = DataContext as NavigationVM;

            // If DataContext is not a NavigationVM, the new page is dropped and the current view
            // stays as it is.
            if (viewModel is not null)
                viewModel.CurrentView = fireFoxPage;
        }

        #region State Events
        private void FireFoxUpdate_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            FireFoxUpdateState.Text = "Будут удалены";
            FireFoxUpdateState.Foreground = Brushes.Aqua;

            UpdateChangesMade();
        }

        private void FireFoxInstaller_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            FireFoxInstallerState.Text = "Будут удалены";
            FireFoxInstallerState.Foreground = Brushes.Aqua;

            UpdateChangesMade();
        }

        private void FireFoxCache_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            FireFoxCacheState.Text = "Будет очищен";
            FireFoxCacheState.Foreground = Brushes.Aqua;

            UpdateChangesMade();
        }

        private void FireFoxUpdate_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            FireFoxUpdateState.Text = "Не удалены";
            FireFoxUpdateState.Foreground = Brushes.Crimson;

            UpdateChangesMade();
        }

        private void FireFoxInstaller_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            FireFoxInstallerState.Text = "Не удалены";
            FireFoxInstallerState.Foreground = Brushes.Crimson;

            UpdateChangesMade();
        }

        private void FireFoxCache_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            FireFoxCacheState.Text = "Не очищен";
            FireFoxCacheState.Foreground = Brushes.Crimson;

            UpdateChangesMade();
        }

        /// <summary>
        /// This is called by each of the six check handlers. Apply is enabled as soon as any box
        /// differs from its load-time state, so checking a box and then unchecking it disables
        /// Apply again.
        /// </summary>
        private void UpdateChangesMade()
        {
            bool cacheChanged = FireFoxCache_CheckBtn.IsChecked != InitialFireFoxCacheState;

            bool installerChanged = FireFoxInstaller_CheckBtn.IsChecked != InitialFireFoxInstallerState;

            bool updateChanged = FireFoxUpdate_CheckBtn.IsChecked != InitialFireFoxUpdateState;

            ChangesMade = (updateChanged || cacheChanged || installerChanged);

            if (ChangesMade)
            {
                ApplyButton.IsEnabled = true;
                ApplyButton.Opacity = 1;
            }
            else
            {
                ApplyButton.IsEnabled = false;
                ApplyButton.Opacity = 0.5;
            }
        }
        #endregion

        /// <summary>
        /// Each box fires its Checked handler only if it was not already checked. The status texts
        /// and the Apply button therefore update through the same path as a manual click.
        /// </summary>
        private void CheckAll_Click(object sender, RoutedEventArgs e)
        {
            FireFoxCache_CheckBtn.IsChecked = true;
            FireFoxInstaller_CheckBtn.IsChecked = true;
            FireFoxUpdate_CheckBtn.IsChecked = true;
        }
    }
}
