/*
 * Builds a settings page for Google Chrome cleanup and tuning. On load it shows the disk size of
 * several removable Chrome folders, reads each component and setting through CheckClass, and
 * records every checkbox's starting value in the Initial fields. The Checked and Unchecked
 * handlers relabel the matching status text and call UpdateChangesMade, which enables ApplyButton
 * only while some checkbox differs from its recorded value. ApplyButton_Click closes Chrome, runs
 * the InstallationClass action for each box the user changed, and then rebuilds the page through
 * NavigationVM so that the new state is read again.
 */
using Debloater.Check;
using Debloater.Installation;
using Debloater.ViewModel;
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace Debloater.View
{
    public partial class ChromePage : UserControl
    {
        /// <summary>
        /// Baseline values captured at the end of Grid_Loaded. ApplyButton_Click and
        /// UpdateChangesMade compare against them, and the toggle handlers use them to choose
        /// between a pending label and a settled label. Until Grid_Loaded records them, all of them
        /// hold the default false.
        /// </summary>
        private bool InitialChromeLocalesState;
        private bool InitialChromeInstallerState;
        private bool InitialChromeUpdateState;
        private bool InitialChromeGuestState;
        private bool InitialChromeCacheState;
        private bool InitialChromeBackgroundState;
        private bool InitialChromeHardwareAccelerationState;
        private bool InitialChromeParallelDownloadingState;
        private bool InitialChromeGPUrasterizationState;
        /// <summary>
        /// True while at least one checkbox differs from its baseline. Only UpdateChangesMade
        /// writes this field, and it also sets ApplyButton to match.
        /// </summary>
        private bool ChangesMade;

        public ChromePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on each load, including the load of the fresh instance that RefreshChromePage
        /// creates after Apply. Every check result and every size is therefore read from disk or
        /// settings again, and no earlier choices carry over.
        /// </summary>
        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            long SizeSummary = 0;

            // A size of zero leaves that item's size label unchanged and adds nothing to the
            // total. For example, a cache of 1,000 bytes and an empty guest profile give a total
            // of 1,000 bytes, and the guest label stays as it was.
            long SizeCacheTemp = SizeCheck.GoogleChromeCacheSize();
            if (SizeCacheTemp != 0)
            {
                ChromeCacheSize.Text = "(" + SizeCheck.FormatBytes(SizeCacheTemp) + ")";
                SizeSummary += SizeCacheTemp;
            }

            long SizeGuestTemp = SizeCheck.GoogleChromeGuestProfileSize();
            if (SizeGuestTemp != 0)
            {
                ChromeGuestSize.Text = "(" + SizeCheck.FormatBytes(SizeGuestTemp) + ")";
                SizeSummary += SizeGuestTemp;
            }

            long SizeInstallTemp = SizeCheck.GoogleChromeInstallerSize();
            if (SizeInstallTemp != 0)
            {
                ChromeInstallerSize.Text = "(" + SizeCheck.FormatBytes(SizeInstallTemp) + ")";
                SizeSummary += SizeInstallTemp;
            }

            long SizeLocalesTemp = SizeCheck.GoogleChromeLocalesSize();
            if (SizeLocalesTemp != 0)
            {
                ChromeLocalesSize.Text = "(" + SizeCheck.FormatBytes(SizeLocalesTemp) + ")";
                SizeSummary += SizeLocalesTemp;
            }

            long SizeUpdateTemp = SizeCheck.GoogleChromeUpdateSize();
            if (SizeUpdateTemp != 0)
            {
                ChromeUpdateSize.Text = "(" + SizeCheck.FormatBytes(SizeUpdateTemp) + ")";
                SizeSummary += SizeUpdateTemp;
            }

            // The total covers only the five folder sizes. The four toggle settings take up no
            // space and are not counted.
            ChromeSize.Text = SizeCheck.FormatBytes(SizeSummary);

            // A false result means the folder is already gone. In that case the box is shown
            // checked, greyed out and disabled. Because its baseline is then true,
            // ApplyButton_Click never tries to delete it again.
            if (CheckClass.GoogleChromeLocales() == true)
            {
                ChromeLocales_CheckBtn.IsChecked = false;
            }
            else // Если папка не найдена
            {
                // Setting IsChecked to true here raises the Checked handler before the baseline is
                // recorded, and that handler writes its pending label. The label text set a few
                // lines below replaces it, so this order must be kept.
                ChromeLocales_CheckBtn.IsChecked = true;
                ChromeLocales_CheckBtn.IsEnabled = false;
                ChromeLocales_CheckBtn.Opacity = 0.5;
                ChromeLocalesState.Text = "Удалены";
                ChromeLocalesState.Foreground = System.Windows.Media.Brushes.Aqua;
            }

            if (CheckClass.GoogleChromeInstaller() == true)
            {
                ChromeInstaller_CheckBtn.IsChecked = false;
            }
            else // Если папка не найдена
            {
                ChromeInstaller_CheckBtn.IsChecked = true;
                ChromeInstaller_CheckBtn.IsEnabled = false;
                ChromeInstaller_CheckBtn.Opacity = 0.5;
                ChromeInstallerState.Text = "Удалены";
                ChromeInstallerState.Foreground = System.Windows.Media.Brushes.Aqua;
            }

            if (CheckClass.GoogleChromeUpdate() == true)
            {
                ChromeUpdate_CheckBtn.IsChecked = false;
            }
            else // Если папка не найдена
            {
                ChromeUpdate_CheckBtn.IsChecked = true;
                ChromeUpdate_CheckBtn.IsEnabled = false;
                ChromeUpdate_CheckBtn.Opacity = 0.5;
                ChromeUpdateState.Text = "Удалены";
                ChromeUpdateState.Foreground = System.Windows.Media.Brushes.Aqua;
            }

            if (CheckClass.GoogleChromeCache() == true)
            {
                ChromeCache_CheckBtn.IsChecked = false;
            }
            else // Если папка не найдена
            {
                ChromeCache_CheckBtn.IsChecked = true;
                ChromeCache_CheckBtn.IsEnabled = false;
                ChromeCache_CheckBtn.Opacity = 0.5;
                ChromeCacheState.Text = "Очищен";
                ChromeCacheState.Foreground = System.Windows.Media.Brushes.Aqua;
            }

            if (CheckClass.GoogleChromeGuestProfile() == true)
            {
                ChromeGuest_CheckBtn.IsChecked = false;
            }
            else // Если папка не найдена
            {
                ChromeGuest_CheckBtn.IsChecked = true;
                ChromeGuest_CheckBtn.IsEnabled = false;
                ChromeGuest_CheckBtn.Opacity = 0.5;
                ChromeGuestState.Text = "Удалены";
                ChromeGuestState.Foreground = System.Windows.Media.Brushes.Aqua;
            }

            // This box has the opposite sense to the others: checked means background work is off.
            // A true result, meaning background work was found, therefore leaves the box
            // unchecked.
            if (CheckClass.GoogleChromeBackground() == true) // Если найдены
            {
                ChromeBackground_CheckBtn.IsChecked = false;
            }
            else // Если не найдены
            {
                // The Checked handler runs while InitialChromeBackgroundState is still false and
                // writes the pending label. The next line overwrites it with the settled text.
                ChromeBackground_CheckBtn.IsChecked = true;
                ChromeBackgroundState.Text = "Отключена";
                ChromeBackgroundState.Foreground = System.Windows.Media.Brushes.Aqua;
            }

            // Unlike the cleanup boxes, these toggles stay enabled in both states, so the user can
            // switch the setting either way.
            if (CheckClass.GoogleChromeHardwareAcceleration() == true) // Если включена
            {
                // The Checked handler fires first and sees a false baseline, so it writes the
                // pending text. The assignment below corrects it to the settled text.
                ChromeHardwareAcceleration_CheckBtn.IsChecked = true;
                ChromeHardwareAccelerationState.Text = "Включено";
                ChromeHardwareAccelerationState.Foreground = System.Windows.Media.Brushes.Aqua;
            }
            else // Если выключена
            {
                ChromeHardwareAcceleration_CheckBtn.IsChecked = false;
            }

            if (CheckClass.GoogleChromeParallelDownloading() == true) // Если включена
            {
                ChromeParallelDownloading_CheckBtn.IsChecked = true;
                ChromeParallelDownloadingState.Text = "Включена";
                ChromeParallelDownloadingState.Foreground = System.Windows.Media.Brushes.Aqua;
            }
            else // Если выключена
            {
                ChromeParallelDownloading_CheckBtn.IsChecked = false;
            }

            if (CheckClass.GoogleChromeGPUrasterization() == true) // Если включена
            {
                // The Checked handler's pending text is replaced on the next line, just as for the
                // other toggles.
                ChromeGPUrasterization_CheckBtn.IsChecked = true;
                ChromeGPUrasterizationState.Text = "Включена";
            }
            else // Если выключена
            {
                ChromeGPUrasterization_CheckBtn.IsChecked = false;
            }

            // Запоминаем начальное состояние кнопок
            InitialChromeLocalesState = Convert.ToBoolean(ChromeLocales_CheckBtn.IsChecked);
            // Convert.ToBoolean turns a null IsChecked into false. A box with an indeterminate
            // value is therefore recorded as unchecked.
            InitialChromeInstallerState = Convert.ToBoolean(ChromeInstaller_CheckBtn.IsChecked);
            InitialChromeUpdateState = Convert.ToBoolean(ChromeUpdate_CheckBtn.IsChecked);
            InitialChromeGuestState = Convert.ToBoolean(ChromeGuest_CheckBtn.IsChecked);
            InitialChromeCacheState = Convert.ToBoolean(ChromeCache_CheckBtn.IsChecked);
            InitialChromeBackgroundState = Convert.ToBoolean(ChromeBackground_CheckBtn?.IsChecked);
            InitialChromeHardwareAccelerationState = Convert.ToBoolean(ChromeHardwareAcceleration_CheckBtn?.IsChecked);
            InitialChromeParallelDownloadingState = Convert.ToBoolean(ChromeParallelDownloading_CheckBtn?.IsChecked);
            InitialChromeGPUrasterizationState = Convert.ToBoolean(ChromeGPUrasterization_CheckBtn?.IsChecked);

            // The handlers fired during loading called UpdateChangesMade while the baselines were
            // still false, which could have enabled the button. Disabling it here, after the
            // baselines are recorded, starts the page with nothing to apply.
            ApplyButton.IsEnabled = false;
            ApplyButton.Opacity = 0.5;
        }

        /// <summary>
        /// Applies only the differences from the baseline, so an unchanged box triggers no action.
        /// The cleanup items act in one direction only, deleting when a box goes from unchecked to
        /// checked. The four toggles act in both directions.
        /// </summary>
        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            // The Chrome and updater processes are closed before any folder or setting is changed.
            // The half-second sleep on the UI thread gives them time to exit, and the window does
            // not respond during that pause.
            CloseProcess.ChromeUpdateKill();
            CloseProcess.ChromeKill();
            Thread.Sleep(500);

            // Set by any branch that performed an action. If it stays false, the page is not
            // rebuilt and the current labels remain.
            bool Refresh = false; // отмена обновления

            // Удаляем компоненты в зависимости от выбора
            if (ChromeLocales_CheckBtn.IsChecked == true && InitialChromeLocalesState == false)
            {
                // Unchecking a cleanup box again has no matching branch, so nothing is restored
                // once a folder is deleted.
                InstallationClass.GoogleChromeLocalesDelete();
                Refresh = true;
            }
            if (ChromeInstaller_CheckBtn.IsChecked == true && InitialChromeInstallerState == false)
            {
                InstallationClass.GoogleChromeInstallerDelete();
                Refresh = true;
            }
            if (ChromeUpdate_CheckBtn.IsChecked == true && InitialChromeUpdateState == false)
            {
                InstallationClass.GoogleChromeUpdateDelete();
                Refresh = true;
            }
            if (ChromeGuest_CheckBtn.IsChecked == true && InitialChromeGuestState == false)
            {
                InstallationClass.GoogleChromeGuestProfileDelete();
                Refresh = true;
            }
            if (ChromeCache_CheckBtn.IsChecked == true && InitialChromeCacheState == false)
            {
                InstallationClass.GoogleChromeCacheDelete();
                Refresh = true;
            }
            // Because checked means off, going from unchecked to checked calls the Off action, and
            // the branch below handles the reverse.
            if (ChromeBackground_CheckBtn.IsChecked == true && InitialChromeBackgroundState == false) // Если выбрано отключить фоновую работу, и фоновую работу не отключили заранее
            {
                InstallationClass.GoogleChromeBackgroundOff();
                Refresh = true;
            }
            if (ChromeBackground_CheckBtn.IsChecked == false && InitialChromeBackgroundState == true) // Если выбрано включить фоновую работу, и фоновую работу не включили заранее
            {
                InstallationClass.GoogleChromeBackgroundOn();
                Refresh = true;
            }

            // In this toggle and the two below it, checked means on. A change from false to true
            // calls On, and a change from true to false calls Off.
            if (ChromeHardwareAcceleration_CheckBtn.IsChecked == true && InitialChromeHardwareAccelerationState == false) // Если выбрано включить ускорение, и ускорение не включили заранее
            {
                InstallationClass.GoogleChromeHardwareAccelerationOn();
                Refresh = true;
            }
            if (ChromeHardwareAcceleration_CheckBtn.IsChecked == false && InitialChromeHardwareAccelerationState == true) // Если выбрано отключить ускорение, и ускорение не отключили заранее
            {
                InstallationClass.GoogleChromeHardwareAccelerationOff();
                Refresh = true;
            }

            if (ChromeParallelDownloading_CheckBtn.IsChecked == true && InitialChromeParallelDownloadingState == false) // Если выбрано включить параллельную загрузку, и её не включили заранее
            {
                InstallationClass.GoogleChromeParallelDownloadingOn();
                Refresh = true;
            }
            if (ChromeParallelDownloading_CheckBtn.IsChecked == false && InitialChromeParallelDownloadingState == true) // Если выбрано отключить параллельную загрузку, и её не отключили заранее
            {
                InstallationClass.GoogleChromeParallelDownloadingOff();
                Refresh = true;
            }

            if (ChromeGPUrasterization_CheckBtn.IsChecked == true && InitialChromeGPUrasterizationState == false) // Если выбрано включить растеризацию, и её не включили заранее
            {
                InstallationClass.GoogleChromeGPUrasterizationOn();
                Refresh = true;
            }
            if (ChromeGPUrasterization_CheckBtn.IsChecked == false && InitialChromeGPUrasterizationState == true) // Если выбрано отключить растеризацию, и её не отключили заранее
            {
                InstallationClass.GoogleChromeGPUrasterizationOff();
                Refresh = true;
            }

            // Rebuilding the page, rather than updating labels in place, resets the baselines from
            // the real state after the changes.
            if (Refresh) { RefreshChromePage(); }
        }

        /// <summary>
        /// Replaces the current view with a new ChromePage, whose Grid_Loaded then reads everything
        /// again. The new instance is created before the DataContext check but is used only when
        /// that check succeeds.
        /// </summary>
        private void RefreshChromePage()
        {
            ChromePage chromePage = new ChromePage();
            NavigationVM thisNavVM = this.DataContext as NavigationVM;
            // If the DataContext is not a NavigationVM, nothing changes. The page then keeps its
            // old baselines even though actions have already run.
            if (thisNavVM != null)
            {
                thisNavVM.CurrentView = chromePage;
            }
        }

        /// <summary>
        /// The five cleanup handlers below set a fixed label and colour without reading the
        /// baseline, then recompute ChangesMade.
        /// </summary>
        private void ChromeLocales_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            ChromeLocalesState.Text = "Будут удалены";
            ChromeLocalesState.Foreground = System.Windows.Media.Brushes.Aqua;
            UpdateChangesMade();
        }

        private void ChromeInstaller_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            ChromeInstallerState.Text = "Будут удалены";
            ChromeInstallerState.Foreground = System.Windows.Media.Brushes.Aqua;
            UpdateChangesMade();
        }

        private void ChromeUpdate_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            ChromeUpdateState.Text = "Будут удалены";
            ChromeUpdateState.Foreground = System.Windows.Media.Brushes.Aqua;
            UpdateChangesMade();
        }

        private void ChromeGuest_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            ChromeGuestState.Text = "Будут удалены";
            ChromeGuestState.Foreground = System.Windows.Media.Brushes.Aqua;
            UpdateChangesMade();
        }

        private void ChromeCache_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            ChromeCacheState.Text = "Будет очищен";
            ChromeCacheState.Foreground = System.Windows.Media.Brushes.Aqua;
            UpdateChangesMade();
        }

        /// <summary>
        /// Unchecking a cleanup box is possible only while it is enabled, which means the folder
        /// still exists, so the not-deleted label fits.
        /// </summary>
        private void ChromeLocales_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            ChromeLocalesState.Text = "Не удалены";
            ChromeLocalesState.Foreground = System.Windows.Media.Brushes.Crimson;
            UpdateChangesMade();
        }

        private void ChromeInstaller_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            ChromeInstallerState.Text = "Не удалены";
            ChromeInstallerState.Foreground = System.Windows.Media.Brushes.Crimson;
            UpdateChangesMade();
        }

        private void ChromeUpdate_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            ChromeUpdateState.Text = "Не удалены";
            ChromeUpdateState.Foreground = System.Windows.Media.Brushes.Crimson;
            UpdateChangesMade();
        }

        private void ChromeGuest_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            ChromeGuestState.Text = "Не удалены";
            ChromeGuestState.Foreground = System.Windows.Media.Brushes.Crimson;
            UpdateChangesMade();
        }

        private void ChromeCache_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            ChromeCacheState.Text = "Не очищен";
            ChromeCacheState.Foreground = System.Windows.Media.Brushes.Crimson;
            UpdateChangesMade();
        }

        /// <summary>
        /// Because this box is inverted, checking it moves toward disabling background work. The
        /// baseline decides between the pending text and the already-done text.
        /// </summary>
        private void ChromeBackground_CheckBtn_Checked(object sender, RoutedEventArgs e) // Фоновая работа
        {
            // The two ifs test opposite values of the same field, so exactly one of them runs.
            if (InitialChromeBackgroundState == false) // Если фоновая работа была включена и выбрано отключить
            {
                ChromeBackgroundState.Text = "Будет отключена";
                ChromeBackgroundState.Foreground = System.Windows.Media.Brushes.Aqua;
            }
            if (InitialChromeBackgroundState == true) // Если фоновая работа была отключена и выбрано отключить
            {
                ChromeBackgroundState.Text = "Отключена";
                ChromeBackgroundState.Foreground = System.Windows.Media.Brushes.Aqua;
            }
            UpdateChangesMade();
        }

        /// <summary>
        /// Unchecking this box moves toward enabling background work. Whichever branch runs, the
        /// label is coloured Crimson.
        /// </summary>
        private void ChromeBackground_CheckBtn_Unchecked(object sender, RoutedEventArgs e) // Фоновая работа
        {
            if (InitialChromeBackgroundState == true) // Если фоновая работа была отключена и выбрано включить
            {
                ChromeBackgroundState.Text = "Будет включена";
                ChromeBackgroundState.Foreground = System.Windows.Media.Brushes.Crimson;
            }
            if (InitialChromeBackgroundState == false) // Если фоновая работа была включена и выбрано включить
            {
                ChromeBackgroundState.Text = "Включена";
                ChromeBackgroundState.Foreground = System.Windows.Media.Brushes.Crimson;
            }
            UpdateChangesMade();
        }

        /// <summary>
        /// In the three toggles below, checked means enabled. A baseline of true gives the settled
        /// label, and a baseline of false gives the pending label.
        /// </summary>
        private void ChromeHardwareAcceleration_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            if (InitialChromeHardwareAccelerationState == true) // Если ускорение было включено, и выбрано включить
            {
                ChromeHardwareAccelerationState.Text = "Включено";
                ChromeHardwareAccelerationState.Foreground = System.Windows.Media.Brushes.Aqua;
            }
            if (InitialChromeHardwareAccelerationState == false) // Если ускорение было отключено, и выбрано включить
            {
                ChromeHardwareAccelerationState.Text = "Будет включено";
                ChromeHardwareAccelerationState.Foreground = System.Windows.Media.Brushes.Aqua;
            }
            UpdateChangesMade();
        }

        private void ChromeHardwareAcceleration_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            if (InitialChromeHardwareAccelerationState == true) // Если ускорение было включено, и выбрано отключить
            {
                ChromeHardwareAccelerationState.Text = "Будет отключено";
                ChromeHardwareAccelerationState.Foreground = System.Windows.Media.Brushes.Crimson;
            }
            if (InitialChromeHardwareAccelerationState == false) // Если ускорение было отключено, и выбрано отключить
            {
                ChromeHardwareAccelerationState.Text = "Отключено";
                ChromeHardwareAccelerationState.Foreground = System.Windows.Media.Brushes.Crimson;
            }
            UpdateChangesMade();
        }

        private void ChromeParallelDownloading_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            if (InitialChromeParallelDownloadingState == true) // Если параллельная загрузка была включена, и выбрано включить
            {
                ChromeParallelDownloadingState.Text = "Включена";
                ChromeParallelDownloadingState.Foreground = System.Windows.Media.Brushes.Aqua;
            }
            if (InitialChromeParallelDownloadingState == false) // Если параллельная загрузка была отключена, и выбрано включить
            {
                ChromeParallelDownloadingState.Text = "Будет включена";
                ChromeParallelDownloadingState.Foreground = System.Windows.Media.Brushes.Aqua;
            }
            UpdateChangesMade();
        }

        private void ChromeParallelDownloading_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            if (InitialChromeParallelDownloadingState == true) // Если параллельная загрузка была включена, и выбрано отключить
            {
                ChromeParallelDownloadingState.Text = "Будет отключена";
                ChromeParallelDownloadingState.Foreground = System.Windows.Media.Brushes.Crimson;
            }
            if (InitialChromeParallelDownloadingState == false) // Если параллельная загрузка была отключена, и выбрано отключить
            {
                ChromeParallelDownloadingState.Text = "Отключена";
                ChromeParallelDownloadingState.Foreground = System.Windows.Media.Brushes.Crimson;
            }
            UpdateChangesMade();
        }

        /// <summary>
        /// Unlike the other toggles, this handler and its Unchecked counterpart change only the
        /// text and leave the colour as it was.
        /// </summary>
        private void ChromeGPUrasterization_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            if (InitialChromeGPUrasterizationState == true) // Если растеризация была включена, и выбрано включить
            {
                ChromeGPUrasterizationState.Text = "Включена";
            }
            if (InitialChromeGPUrasterizationState == false) // Если растеризация была отключена, и выбрано включить
            {
                ChromeGPUrasterizationState.Text = "Будет включена";
            }
            UpdateChangesMade();
        }

        private void ChromeGPUrasterization_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            if (InitialChromeGPUrasterizationState == true) // Если растеризация была включена, и выбрано отключить
            {
                ChromeGPUrasterizationState.Text = "Будет отключена";
            }
            if (InitialChromeGPUrasterizationState == false) // Если растеризация была отключена, и выбрано отключить
            {
                ChromeGPUrasterizationState.Text = "Отключена";
            }
            UpdateChangesMade();
        }

        /// <summary>
        /// Sets every box to checked, which turns off background work and turns on the other three
        /// settings. Each box that changes raises its Checked handler, and that handler calls
        /// UpdateChangesMade. Disabled boxes for already-removed folders are already checked, so
        /// they raise no event.
        /// </summary>
        private void CheckAll_Click(object sender, RoutedEventArgs e)
        {
            ChromeLocales_CheckBtn.IsChecked = true;
            ChromeInstaller_CheckBtn.IsChecked = true;
            ChromeUpdate_CheckBtn.IsChecked = true;
            ChromeGuest_CheckBtn.IsChecked = true;
            ChromeCache_CheckBtn.IsChecked = true;
            ChromeBackground_CheckBtn.IsChecked = true;
            ChromeHardwareAcceleration_CheckBtn.IsChecked = true;
            ChromeParallelDownloading_CheckBtn.IsChecked = true;
            ChromeGPUrasterization_CheckBtn.IsChecked = true;
        }

        /// <summary>
        /// Called by every Checked and Unchecked handler, so the button's state follows the current
        /// selection after every click. Returning all boxes to their baselines disables the button
        /// again.
        /// </summary>
        private void UpdateChangesMade()
        {
            // Each comparison is between a nullable bool and a bool, so a null IsChecked counts as
            // a change even when the baseline is false. For example, if only ChromeCache_CheckBtn
            // goes from false to true, the result is true.
            ChangesMade =
                ChromeLocales_CheckBtn.IsChecked != InitialChromeLocalesState ||
                ChromeInstaller_CheckBtn.IsChecked != InitialChromeInstallerState ||
                ChromeUpdate_CheckBtn.IsChecked != InitialChromeUpdateState ||
                ChromeGuest_CheckBtn.IsChecked != InitialChromeGuestState ||
                ChromeCache_CheckBtn.IsChecked != InitialChromeCacheState ||
                ChromeBackground_CheckBtn.IsChecked != InitialChromeBackgroundState ||
                ChromeHardwareAcceleration_CheckBtn.IsChecked != InitialChromeHardwareAccelerationState ||
                ChromeParallelDownloading_CheckBtn.IsChecked != InitialChromeParallelDownloadingState ||
                ChromeGPUrasterization_CheckBtn.IsChecked != InitialChromeGPUrasterizationState;

            // An opacity of 0.5 is the same dimmed look used for disabled checkboxes in
            // Grid_Loaded.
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
    }
}
