/*
 * Shows how much disk space each removable part of the Discord install takes and whether it is
 * already handled, then applies only the items the user newly ticks. Grid_Loaded reads sizes from
 * SizeCheck and states from CheckClass, locks the checkboxes of items already done, and records a
 * snapshot of every checkbox. The Checked and Unchecked handlers update each status label and
 * compare the live checkboxes with that snapshot to enable or disable ApplyButton.
 * ApplyButton_Click closes Discord, runs an InstallationClass action for each item checked now but
 * not in the snapshot, and then swaps in a fresh page so the loading logic runs again on the new
 * disk state.
 */
using Debloater.Check;
using Debloater.Installation;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Debloater.ViewModel;

namespace Debloater.View
{
    /// <summary>
    /// Логика взаимодействия для DiscordPage.xaml
    /// </summary>
    public partial class DiscordPage : UserControl
    {
        /// <summary>
        /// Snapshot of each checkbox taken at the end of Grid_Loaded; true means the item was
        /// already done and its checkbox is locked.
        /// </summary>
        private bool InitialDiscordModulesState;
        private bool InitialDiscordOverlayState;
        private bool InitialDiscordLocalesState;
        private bool InitialDiscordAppAsarState;
        private bool InitialDiscordUnnecessaryFilesState;
        private bool InitialDiscordCacheState;
        /// <summary>
        /// True when at least one checkbox differs from its snapshot; recomputed by
        /// UpdateChangesMade.
        /// </summary>
        private bool ChangesMade;

        public DiscordPage()
        {
            InitializeComponent();
        }

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            // Running sum of the sizes found; it is shown even when it stays 0, while the per-item
            // labels are left untouched for zero sizes.
            long TotalSize = 0;

            // Each SizeCheck size method is called up to three times per item (test, label, sum),
            // so every call measures the files again.
            if (SizeCheck.DiscordModulesSize() != 0)
            {
                DiscordModulesSize.Text = "(" + SizeCheck.FormatBytes(SizeCheck.DiscordModulesSize()) + ")";
                TotalSize += SizeCheck.DiscordModulesSize();
            }

            if (SizeCheck.DiscordOverlaySize() != 0)
            {
                DiscordOverlaySize.Text = "(" + SizeCheck.FormatBytes(SizeCheck.DiscordOverlaySize()) + ")";
                TotalSize += SizeCheck.DiscordOverlaySize();
            }

            if (SizeCheck.DiscordLocalesSize() != 0)
            {
                DiscordLocalesSize.Text = "(" + SizeCheck.FormatBytes(SizeCheck.DiscordLocalesSize()) + ")";
                TotalSize += SizeCheck.DiscordLocalesSize();
            }

            if (SizeCheck.DiscordUnnecessaryFilesSize() != 0)
            {
                DiscordUnnecessaryFilesSize.Text = "(" + SizeCheck.FormatBytes(SizeCheck.DiscordUnnecessaryFilesSize()) + ")";
                TotalSize += SizeCheck.DiscordUnnecessaryFilesSize();
            }

            if (SizeCheck.DiscordCacheSize() != 0)
            {
                DiscordCacheSize.Text = "(" + SizeCheck.FormatBytes(SizeCheck.DiscordCacheSize()) + ")";
                TotalSize += SizeCheck.DiscordCacheSize();
            }

            DiscordSize.Text = SizeCheck.FormatBytes(TotalSize);

            // A true result means the modules are still present, so the box stays unticked and
            // selectable; false means they are gone, so the box is ticked, disabled and dimmed to
            // 0.5.
            if (CheckClass.DiscordModules())
            {
                DiscordModules_CheckBtn.IsChecked = false;
            }
            else
            {
                DiscordModules_CheckBtn.IsChecked = true;
                DiscordModules_CheckBtn.IsEnabled = false;
                DiscordModules_CheckBtn.Opacity = 0.5;
                // The status text is assigned after IsChecked, so it replaces any text a Checked
                // handler may have written and shows the final state.
                DiscordModulesState.Text = "Удалены";
                DiscordModulesState.Foreground = Brushes.Aqua;
            }

            if (CheckClass.DiscordOverlay())
            {
                DiscordOverlay_CheckBtn.IsChecked = false;
            }
            else
            {
                DiscordOverlay_CheckBtn.IsChecked = true;
                DiscordOverlay_CheckBtn.IsEnabled = false;
                DiscordOverlay_CheckBtn.Opacity = 0.5;
                DiscordOverlayState.Text = "Удалён";
                DiscordOverlayState.Foreground = Brushes.Aqua;
            }

            if (CheckClass.DiscordLocales())
            {
                DiscordLocales_CheckBtn.IsChecked = false;
            }
            else
            {
                DiscordLocales_CheckBtn.IsChecked = true;
                DiscordLocales_CheckBtn.IsEnabled = false;
                DiscordLocales_CheckBtn.Opacity = 0.5;
                DiscordLocalesState.Text = "Удалены";
                DiscordLocalesState.Foreground = Brushes.Aqua;
            }

            // Unlike the other items, the test is negated: a true result means app.asar is already
            // installed, so that is the case that locks the box.
            if (!CheckClass.DiscordAppAsar())
            {
                DiscordAppAsar_CheckBtn.IsChecked = false;
            }
            else
            {
                DiscordAppAsar_CheckBtn.IsChecked = true;
                DiscordAppAsar_CheckBtn.IsEnabled = false;
                DiscordAppAsar_CheckBtn.Opacity = 0.5;
                DiscordAppAsarState.Text = "Установлен";
                DiscordAppAsarState.Foreground = Brushes.Aqua;
            }

            if (CheckClass.DiscordUnnecessaryFiles())
            {
                DiscordUnnecessaryFiles_CheckBtn.IsChecked = false;
            }
            else
            {
                DiscordUnnecessaryFiles_CheckBtn.IsChecked = true;
                DiscordUnnecessaryFiles_CheckBtn.IsEnabled = false;
                DiscordUnnecessaryFiles_CheckBtn.Opacity = 0.5;
                DiscordUnnecessaryFilesState.Text = "Удалены";
                DiscordUnnecessaryFilesState.Foreground = Brushes.Aqua;
            }

            if (CheckClass.DiscordCache())
            {
                DiscordCache_CheckBtn.IsChecked = false;
            }
            else
            {
                DiscordCache_CheckBtn.IsChecked = true;
                DiscordCache_CheckBtn.IsEnabled = false;
                DiscordCache_CheckBtn.Opacity = 0.5;
                DiscordCacheState.Text = "Очищен";
                DiscordCacheState.Foreground = Brushes.Aqua;
            }

            // Taken only after every box has its final value; a null IsChecked counts as false.
            InitialDiscordModulesState = DiscordModules_CheckBtn.IsChecked ?? false;
            InitialDiscordOverlayState = DiscordOverlay_CheckBtn.IsChecked ?? false;
            InitialDiscordLocalesState = DiscordLocales_CheckBtn.IsChecked ?? false;
            InitialDiscordAppAsarState = DiscordAppAsar_CheckBtn.IsChecked ?? false;
            InitialDiscordUnnecessaryFilesState = DiscordUnnecessaryFiles_CheckBtn.IsChecked ?? false;
            InitialDiscordCacheState = DiscordCache_CheckBtn.IsChecked ?? false;
            // Apply starts disabled, whatever earlier checkbox changes during loading may have
            // set, because nothing differs from the snapshot yet.
            ApplyButton.IsEnabled = false;
            ApplyButton.Opacity = 0.5;
        }

        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            // Discord is closed first and the UI thread then blocks for 500 ms, giving the process
            // time to release its files before they are deleted or replaced.
            CloseProcess.DiscordKill();
            Thread.Sleep(500);

            // Set when at least one action runs; if none runs, the page is not rebuilt.
            bool isChanged = false;

            // Only transitions from unticked to ticked trigger work; a box that was ticked at load
            // is disabled, so clearing boxes never undoes anything. The actions run in a fixed
            // order: cache, locales, app.asar, unnecessary files, modules, overlay.
            if (DiscordCache_CheckBtn.IsChecked == true && !InitialDiscordCacheState)
            {
                InstallationClass.DiscordCacheDelete();
                isChanged = true;
            }

            if (DiscordLocales_CheckBtn.IsChecked == true && !InitialDiscordLocalesState)
            {
                InstallationClass.DiscordLocalesDelete();
                isChanged = true;
            }

            if (DiscordAppAsar_CheckBtn.IsChecked == true && !InitialDiscordAppAsarState)
            {
                InstallationClass.DiscordAppAsarInstall();
                isChanged = true;
            }

            if (DiscordUnnecessaryFiles_CheckBtn.IsChecked == true && !InitialDiscordUnnecessaryFilesState)
            {
                InstallationClass.DiscordUnnecessaryFilesDelete();
                isChanged = true;
            }

            if (DiscordModules_CheckBtn.IsChecked == true && !InitialDiscordModulesState)
            {
                InstallationClass.DiscordModulesDelete();
                isChanged = true;
            }

            if (DiscordOverlay_CheckBtn.IsChecked == true && !InitialDiscordOverlayState)
            {
                InstallationClass.DiscordOverlayDelete();
                isChanged = true;
            }

            // The refresh rebuilds the page so Grid_Loaded reads sizes and states again; actions
            // that ran are then shown as locked.
            if (isChanged)
            {
                RefreshDiscordPage();
            }
        }

        /// <summary>
        /// Creates a new DiscordPage and makes it the current view of the NavigationVM in
        /// DataContext. If DataContext is not a NavigationVM, nothing changes and the old page
        /// keeps its stale labels.
        /// </summary>
        private void RefreshDiscordPage()
        {
            DiscordPage WorkPage = new DiscordPage();
            NavigationVM navVM = DataContext as NavigationVM;
            if (navVM != null)
            {
                navVM.CurrentView = WorkPage;
            }
        }

        #region States General
        /// <summary>
        /// Each Checked handler shows the pending action in aqua, and each Unchecked handler shows
        /// the not-done state in crimson. Both then call UpdateChangesMade so the Apply button
        /// follows the change.
        /// </summary>
        private void DiscordModules_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            DiscordModulesState.Text = "Будут удалены";
            DiscordModulesState.Foreground = Brushes.Aqua;
            UpdateChangesMade();
        }

        private void DiscordOverlay_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            DiscordOverlayState.Text = "Будет удалён";
            DiscordOverlayState.Foreground = Brushes.Aqua;
            UpdateChangesMade();
        }

        private void DiscordLocales_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            DiscordLocalesState.Text = "Будут удалены";
            DiscordLocalesState.Foreground = Brushes.Aqua;
            UpdateChangesMade();
        }

        private void DiscordUnnecessaryFiles_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            DiscordUnnecessaryFilesState.Text = "Будут удалены";
            DiscordUnnecessaryFilesState.Foreground = Brushes.Aqua;
            UpdateChangesMade();
        }

        private void DiscordCache_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            DiscordCacheState.Text = "Будет очищен";
            DiscordCacheState.Foreground = Brushes.Aqua;
            UpdateChangesMade();
        }

        private void DiscordAppAsar_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            DiscordAppAsarState.Text = "Будет установлен";
            DiscordAppAsarState.Foreground = Brushes.Aqua;
            UpdateChangesMade();
        }

        private void DiscordModules_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            DiscordModulesState.Text = "Не удалены";
            DiscordModulesState.Foreground = Brushes.Crimson;
            UpdateChangesMade();
        }

        private void DiscordOverlay_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            DiscordOverlayState.Text = "Не удалён";
            DiscordOverlayState.Foreground = Brushes.Crimson;
            UpdateChangesMade();
        }

        private void DiscordLocales_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            DiscordLocalesState.Text = "Не удалены";
            DiscordLocalesState.Foreground = Brushes.Crimson;
            UpdateChangesMade();
        }

        private void DiscordUnnecessaryFiles_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            DiscordUnnecessaryFilesState.Text = "Не удалены";
            DiscordUnnecessaryFilesState.Foreground = Brushes.Crimson;
            UpdateChangesMade();
        }

        private void DiscordCache_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            DiscordCacheState.Text = "Не очищен";
            DiscordCacheState.Foreground = Brushes.Crimson;
            UpdateChangesMade();
        }

        private void DiscordAppAsar_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            DiscordAppAsarState.Text = "Не установлен";
            DiscordAppAsarState.Foreground = Brushes.Crimson;
            UpdateChangesMade();
        }

        /// <summary>
        /// Ticks every box; WPF raises Checked only when a value really changes, so locked boxes
        /// that are already ticked fire nothing, and each newly ticked box updates its label and
        /// the Apply button.
        /// </summary>
        private void CheckAll_Click(object sender, RoutedEventArgs e)
        {
            DiscordModules_CheckBtn.IsChecked = true;
            DiscordOverlay_CheckBtn.IsChecked = true;
            DiscordLocales_CheckBtn.IsChecked = true;
            DiscordAppAsar_CheckBtn.IsChecked = true;
            DiscordUnnecessaryFiles_CheckBtn.IsChecked = true;
            DiscordCache_CheckBtn.IsChecked = true;
        }

        /// <summary>
        /// Compares each nullable IsChecked with its bool snapshot; null differs from both true and
        /// false. Example: all snapshots false, user ticks Modules: true != false makes ChangesMade
        /// true and enables Apply; unticking it again makes every pair equal, so Apply is disabled
        /// and dimmed to 0.5.
        /// </summary>
        private void UpdateChangesMade()
        {
            ChangesMade =
                   DiscordModules_CheckBtn.IsChecked != InitialDiscordModulesState ||
                   DiscordOverlay_CheckBtn.IsChecked != InitialDiscordOverlayState ||
                   DiscordLocales_CheckBtn.IsChecked != InitialDiscordLocalesState ||
                   DiscordAppAsar_CheckBtn.IsChecked != InitialDiscordAppAsarState ||
                   DiscordUnnecessaryFiles_CheckBtn.IsChecked != InitialDiscordUnnecessaryFilesState ||
                   DiscordCache_CheckBtn.IsChecked != InitialDiscordCacheState;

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
    }
}
