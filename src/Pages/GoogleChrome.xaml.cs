/*
 * Builds the Chrome cleanup page: on load it measures five Chrome items off the UI thread, reads
 * each item's current state through CheckClass, sets nine check boxes and their status labels to
 * match, and records that starting state in the Initial* fields. The toggle handlers rewrite the
 * status labels and call UpdateChangesMade, which enables the Apply button only while at least one
 * box differs from that recorded baseline. ApplyButton_Click closes Chrome processes, calls an
 * InstallationClass method for each box that moved away from its baseline, and then swaps in a
 * fresh page through NavigationVM so every check runs again. The baseline must be captured before
 * the handlers and Apply compare against it.
 */
using Debloater.Check;
using Debloater.Installation;
using Debloater.ViewModel;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Debloater.Pages
{
    public partial class GoogleChrome : UserControl
    {
        /// <summary>
        /// Baseline values of the two-state boxes, captured once at the end of
        /// LoadMainContentAsync. Apply acts only on boxes whose current value differs from these,
        /// so an item already shown as removed (baseline true) is never deleted a second time.
        /// </summary>
        private bool InitialGoogleChromeLocalesState;
        private bool InitialGoogleChromeInstallerState;
        private bool InitialGoogleChromeUpdateState;
        private bool InitialGoogleChromeGuestProfileState;
        private bool InitialGoogleChromeCacheState;
        private bool InitialGoogleChromeBackgroundState;
        private bool InitialGoogleChromeHardwareAccelerationState;
        /// <summary>
        /// Tri-state baselines: true, false or null, where null matches the "(Default)" display.
        /// Keeping the null here lets Apply tell a move to null apart from a move to false.
        /// </summary>
        private bool? InitialGoogleChromeParallelDownloadingState;
        private bool? InitialGoogleChromeGPUrasterizationState;

        /// <summary>
        /// Result of the last UpdateChangesMade comparison; it only drives the Apply button's
        /// enabled state and opacity.
        /// </summary>
        private bool ChangesMade;

        /// <summary>
        /// Content is filled in from the Loaded event rather than here, so the slow size and state
        /// checks run after the control is in the visual tree and behind the loading text.
        /// </summary>
        public GoogleChrome()
        {
            InitializeComponent();
            this.Loaded += MainContent_Loaded;
        }

        /// <summary>
        /// Runs on a thread-pool thread (see MainContent_Loaded), so every control access goes
        /// through Dispatcher.Invoke. It first starts one task per non-empty size, waits for all of
        /// them, and then sets every box, label and baseline in a single UI-thread block.
        /// </summary>
        private async Task LoadMainContentAsync()
        {
            // Accumulated only inside Dispatcher.Invoke callbacks, so the additions from the
            // parallel tasks run one at a time on the UI thread instead of racing.
            long totalSize = 0;
            List<Task> tasks = new List<Task>();

            // An item whose size is 0 gets no task, and its size label keeps its XAML text. For
            // example, a cache size of 0 leaves GoogleChromeCache_Size untouched while the other
            // four labels still update.
            if (SizeCheck.GoogleChromeCacheSize() != 0)
            {
                tasks.Add(Task.Run(() =>
                {
                    long cacheSize = SizeCheck.GoogleChromeCacheSize();
                    // The size is measured on the worker thread and only the label write and the
                    // running total are marshalled to the UI thread, so the UI thread is blocked
                    // only briefly.
                    Dispatcher.Invoke(() =>
                    {
                        GoogleChromeCache_Size.Text = "(" + SizeCheck.FormatBytes(cacheSize) + ")";
                        totalSize += cacheSize;
                    });
                }));
            }

            if (SizeCheck.GoogleChromeGuestProfileSize() != 0)
            {
                tasks.Add(Task.Run(() =>
                {
                    long guestProfileSize = SizeCheck.GoogleChromeGuestProfileSize();
                    Dispatcher.Invoke(() =>
                    {
                        GoogleChromeGuestProfile_Size.Text = "(" + SizeCheck.FormatBytes(guestProfileSize) + ")";
                        totalSize += guestProfileSize;
                    });
                }));
            }

            if (SizeCheck.GoogleChromeInstallerSize() != 0)
            {
                tasks.Add(Task.Run(() =>
                {
                    long installerSize = SizeCheck.GoogleChromeInstallerSize();
                    Dispatcher.Invoke(() =>
                    {
                        GoogleChromeInstaller_Size.Text = "(" + SizeCheck.FormatBytes(installerSize) + ")";
                        totalSize += installerSize;
                    });
                }));
            }

            if (SizeCheck.GoogleChromeLocalesSize() != 0)
            {
                tasks.Add(Task.Run(() =>
                {
                    long localesSize = SizeCheck.GoogleChromeLocalesSize();
                    Dispatcher.Invoke(() =>
                    {
                        GoogleChromeLocales_Size.Text = "(" + SizeCheck.FormatBytes(localesSize) + ")";
                        totalSize += localesSize;
                    });
                }));
            }

            if (SizeCheck.GoogleChromeUpdateSize() != 0)
            {
                tasks.Add(Task.Run(() =>
                {
                    long updateSize = SizeCheck.GoogleChromeUpdateSize();
                    Dispatcher.Invoke(() =>
                    {
                        GoogleChromeUpdate_Size.Text = "(" + SizeCheck.FormatBytes(updateSize) + ")";
                        totalSize += updateSize;
                    });
                }));
            }

            // All size labels are written before the states below are read. If no item had a size,
            // the list is empty and this completes at once.
            await Task.WhenAll(tasks);

            // One synchronous block sets every control and then snapshots the baselines. It has to
            // come after the size tasks so that the baselines and the Apply button reflect the
            // final control state.
            Dispatcher.Invoke(() =>
            {
                // Google Chrome Settings.
                if (CheckClass.GoogleChromeLocales())
                {
                    // For the five removable items, a true result leaves the box unchecked and
                    // usable. A false result shows the item as already gone: checked, disabled,
                    // half opacity and a red "(Removed)" label.
                    GoogleChromeLocales_CheckBtn.IsChecked = false;
                }
                else
                {
                    // Disabling the box here is what makes UncheckAll_Click skip it, so an already
                    // removed item cannot be unticked.
                    GoogleChromeLocales_CheckBtn.IsChecked = true;
                    GoogleChromeLocales_CheckBtn.IsEnabled = false;
                    GoogleChromeLocales_CheckBtn.Opacity = 0.5;
                    GoogleChromeLocales_State.Text = "(Removed)";
                    GoogleChromeLocales_State.Foreground = new SolidColorBrush(Color.FromRgb(215, 0, 0));
                }

                if (CheckClass.GoogleChromeInstaller())
                {
                    GoogleChromeInstaller_CheckBtn.IsChecked = false;
                }
                else
                {
                    GoogleChromeInstaller_CheckBtn.IsChecked = true;
                    GoogleChromeInstaller_CheckBtn.IsEnabled = false;
                    GoogleChromeInstaller_CheckBtn.Opacity = 0.5;
                    GoogleChromeInstaller_State.Text = "(Removed)";
                    GoogleChromeInstaller_State.Foreground = new SolidColorBrush(Color.FromRgb(215, 0, 0));
                }

                if (CheckClass.GoogleChromeUpdate())
                {
                    GoogleChromeUpdate_CheckBtn.IsChecked = false;
                }
                else
                {
                    GoogleChromeUpdate_CheckBtn.IsChecked = true;
                    GoogleChromeUpdate_CheckBtn.IsEnabled = false;
                    GoogleChromeUpdate_CheckBtn.Opacity = 0.5;
                    GoogleChromeUpdate_State.Text = "(Removed)";
                    GoogleChromeUpdate_State.Foreground = new SolidColorBrush(Color.FromRgb(215, 0, 0));
                }

                if (CheckClass.GoogleChromeCache())
                {
                    GoogleChromeCache_CheckBtn.IsChecked = false;
                }
                else
                {
                    GoogleChromeCache_CheckBtn.IsChecked = true;
                    GoogleChromeCache_CheckBtn.IsEnabled = false;
                    GoogleChromeCache_CheckBtn.Opacity = 0.5;
                    GoogleChromeCache_State.Text = "(Removed)";
                    GoogleChromeCache_State.Foreground = new SolidColorBrush(Color.FromRgb(215, 0, 0));
                }

                if (CheckClass.GoogleChromeGuestProfile())
                {
                    GoogleChromeGuestProfile_CheckBtn.IsChecked = false;
                }
                else
                {
                    GoogleChromeGuestProfile_CheckBtn.IsChecked = true;
                    GoogleChromeGuestProfile_CheckBtn.IsEnabled = false;
                    GoogleChromeGuestProfile_CheckBtn.Opacity = 0.5;
                    GoogleChromeGuestProfile_State.Text = "(Removed)";
                    GoogleChromeGuestProfile_State.Foreground = new SolidColorBrush(Color.FromRgb(215, 0, 0));
                }

                // Background and hardware acceleration are plain on/off settings. The box mirrors
                // the CheckClass result directly, and neither box is disabled in either case.
                if (CheckClass.GoogleChromeBackground())
                {
                    GoogleChromeBackground_CheckBtn.IsChecked = true;
                }
                else
                {
                    GoogleChromeBackground_CheckBtn.IsChecked = false;
                    GoogleChromeBackground_State.Text = "(Disabled)";
                    GoogleChromeBackground_State.Foreground = new SolidColorBrush(Color.FromRgb(215, 0, 0));
                }

                // When the result is true, the label is set here to plain "(Enabled)" in orange.
                // The Checked handler also picks "(Enabled)" when the baseline is true, but the
                // baseline is not set yet at this point.
                if (CheckClass.GoogleChromeHardwareAcceleration())
                {
                    GoogleChromeHardwareAcceleration_CheckBtn.IsChecked = true;
                    GoogleChromeHardwareAcceleration_State.Text = "(Enabled)";
                    GoogleChromeHardwareAcceleration_State.Foreground = new SolidColorBrush(Color.FromRgb(255, 127, 0));
                }
                else
                {
                    GoogleChromeHardwareAcceleration_CheckBtn.IsChecked = false;
                }

                // Three-way result: false means disabled, true means enabled and null means
                // default. The Backup control is visible for true and null and collapsed for
                // false, and the box's IsChecked takes the same three values.
                bool? parallelDownloading = CheckClass.GoogleChromeParallelDownloading();
                if (parallelDownloading == false)
                {
                    GoogleChromeParallelDownloading_Backup.Visibility = Visibility.Collapsed;
                    GoogleChromeParallelDownloading_CheckBtn.IsChecked = false;
                    GoogleChromeParallelDownloading_State.Text = "(Disabled)";
                    GoogleChromeParallelDownloading_State.Foreground = new SolidColorBrush(Color.FromRgb(215, 0, 0));
                }
                else if (parallelDownloading == true)
                {
                    GoogleChromeParallelDownloading_Backup.Visibility = Visibility.Visible;
                    GoogleChromeParallelDownloading_CheckBtn.IsChecked = true;
                    GoogleChromeParallelDownloading_State.Text = "(Enabled)";
                    GoogleChromeParallelDownloading_State.Foreground = new SolidColorBrush(Color.FromRgb(255, 127, 0));
                }
                else if (parallelDownloading == null)
                {
                    GoogleChromeParallelDownloading_Backup.Visibility = Visibility.Visible;
                    GoogleChromeParallelDownloading_CheckBtn.IsChecked = null;
                    GoogleChromeParallelDownloading_State.Text = "(Default)";
                    GoogleChromeParallelDownloading_State.Foreground = new SolidColorBrush(Color.FromRgb(80, 80, 80));
                }

                // Same three-way mapping as parallel downloading, except that only the label text
                // changes here; the label's colour is left as set elsewhere.
                bool? gpuRasterization = CheckClass.GoogleChromeGPUrasterization();
                if (gpuRasterization == false)
                {
                    GoogleChromeGPUrasterization_Backup.Visibility = Visibility.Collapsed;
                    GoogleChromeGPUrasterization_CheckBtn.IsChecked = false;
                    GoogleChromeGPUrasterization_State.Text = "(Disabled)";
                }
                else if (gpuRasterization == true)
                {
                    GoogleChromeGPUrasterization_Backup.Visibility = Visibility.Visible;
                    GoogleChromeGPUrasterization_CheckBtn.IsChecked = true;
                    GoogleChromeGPUrasterization_State.Text = "(Enabled)";
                }
                else if (gpuRasterization == null)
                {
                    GoogleChromeGPUrasterization_Backup.Visibility = Visibility.Visible;
                    GoogleChromeGPUrasterization_CheckBtn.IsChecked = null;
                    GoogleChromeGPUrasterization_State.Text = "(Default)";
                }

                // Keep track of the initial toggle states.
                InitialGoogleChromeLocalesState = GoogleChromeLocales_CheckBtn.IsChecked == true;
                // IsChecked == true turns the nullable value into a plain bool, so a null box
                // would count as false. The two tri-state boxes below keep the raw nullable value
                // instead.
                InitialGoogleChromeInstallerState = GoogleChromeInstaller_CheckBtn.IsChecked == true;
                InitialGoogleChromeUpdateState = GoogleChromeUpdate_CheckBtn.IsChecked == true;
                InitialGoogleChromeGuestProfileState = GoogleChromeGuestProfile_CheckBtn.IsChecked == true;
                InitialGoogleChromeCacheState = GoogleChromeCache_CheckBtn.IsChecked == true;
                // The null-conditional reads give false, or null for the tri-state fields, if the
                // control reference were null, rather than throwing.
                InitialGoogleChromeBackgroundState = GoogleChromeBackground_CheckBtn?.IsChecked == true;
                InitialGoogleChromeHardwareAccelerationState = GoogleChromeHardwareAcceleration_CheckBtn?.IsChecked == true;
                InitialGoogleChromeParallelDownloadingState = GoogleChromeParallelDownloading_CheckBtn?.IsChecked;
                InitialGoogleChromeGPUrasterizationState = GoogleChromeGPUrasterization_CheckBtn?.IsChecked;

                // Runs after the boxes were set above. If any toggle handler ran change tracking
                // while the boxes were being assigned, the Apply button still starts disabled once
                // the baseline equals the current state.
                ApplyButton.IsEnabled = false;
                ApplyButton.Opacity = 0.5;
            });
        }

        /// <summary>
        /// async void because it is an event handler. After each await it resumes on the UI thread,
        /// so the two visibility swaps around the load need no Dispatcher call.
        /// </summary>
        private async void MainContent_Loaded(object sender, RoutedEventArgs e)
        {
            LoadingText.Visibility = Visibility.Visible;
            MainContent.Visibility = Visibility.Collapsed;
            // Short pause with the loading text shown before the checks start.
            await Task.Delay(250);
            // Moves the whole load off the UI thread. This is why LoadMainContentAsync wraps its
            // control access in Dispatcher.Invoke.
            await Task.Run(async () => await LoadMainContentAsync());
            // Reached only after the load, including its final Dispatcher block, has finished, so
            // the content becomes visible already populated.
            LoadingText.Visibility = Visibility.Collapsed;
            MainContent.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// For the five removable items, checking marks the item red "(Removed)" and unchecking, in
        /// the handlers below, returns it to grey "(Default)". Both then recompute whether Apply
        /// should be enabled.
        /// </summary>
        private void GoogleChromeLocales_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            GoogleChromeLocales_State.Text = "(Removed)";
            GoogleChromeLocales_State.Foreground = new SolidColorBrush(Color.FromRgb(215, 0, 0));
            UpdateChangesMade();
        }
        private void GoogleChromeInstaller_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            GoogleChromeInstaller_State.Text = "(Removed)";
            GoogleChromeInstaller_State.Foreground = new SolidColorBrush(Color.FromRgb(215, 0, 0));
            UpdateChangesMade();
        }
        private void GoogleChromeUpdate_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            GoogleChromeUpdate_State.Text = "(Removed)";
            GoogleChromeUpdate_State.Foreground = new SolidColorBrush(Color.FromRgb(215, 0, 0));
            UpdateChangesMade();
        }
        private void GoogleChromeGuestProfile_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            GoogleChromeGuestProfile_State.Text = "(Removed)";
            GoogleChromeGuestProfile_State.Foreground = new SolidColorBrush(Color.FromRgb(215, 0, 0));
            UpdateChangesMade();
        }
        private void GoogleChromeCache_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            GoogleChromeCache_State.Text = "(Removed)";
            GoogleChromeCache_State.Foreground = new SolidColorBrush(Color.FromRgb(215, 0, 0));
            UpdateChangesMade();
        }
        /// <summary>
        /// Unchecking can only happen on an enabled box, which is an item that was present at load,
        /// so "(Default)" here means the item is kept.
        /// </summary>
        private void GoogleChromeLocales_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            GoogleChromeLocales_State.Text = "(Default)";
            GoogleChromeLocales_State.Foreground = new SolidColorBrush(Color.FromRgb(80, 80, 80));
            UpdateChangesMade();
        }
        private void GoogleChromeInstaller_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            GoogleChromeInstaller_State.Text = "(Default)";
            GoogleChromeInstaller_State.Foreground = new SolidColorBrush(Color.FromRgb(80, 80, 80));
            UpdateChangesMade();
        }
        private void GoogleChromeUpdate_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            GoogleChromeUpdate_State.Text = "(Default)";
            GoogleChromeUpdate_State.Foreground = new SolidColorBrush(Color.FromRgb(80, 80, 80));
            UpdateChangesMade();
        }
        private void GoogleChromeGuestProfile_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            GoogleChromeGuestProfile_State.Text = "(Default)";
            GoogleChromeGuestProfile_State.Foreground = new SolidColorBrush(Color.FromRgb(80, 80, 80));
            UpdateChangesMade();
        }
        private void GoogleChromeCache_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            GoogleChromeCache_State.Text = "(Default)";
            GoogleChromeCache_State.Foreground = new SolidColorBrush(Color.FromRgb(80, 80, 80));
            UpdateChangesMade();
        }

        /// <summary>
        /// Sets all nine boxes to true. Already disabled, removed items are already true, so
        /// assigning them changes nothing. The tri-state boxes become true rather than null.
        /// </summary>
        private void CheckAll_Click(object sender, RoutedEventArgs e)
        {
            // Google Chrome Settings.
            GoogleChromeLocales_CheckBtn.IsChecked = true;
            GoogleChromeInstaller_CheckBtn.IsChecked = true;
            GoogleChromeUpdate_CheckBtn.IsChecked = true;
            GoogleChromeGuestProfile_CheckBtn.IsChecked = true;
            GoogleChromeCache_CheckBtn.IsChecked = true;
            GoogleChromeBackground_CheckBtn.IsChecked = true;
            GoogleChromeHardwareAcceleration_CheckBtn.IsChecked = true;
            GoogleChromeParallelDownloading_CheckBtn.IsChecked = true;
            GoogleChromeGPUrasterization_CheckBtn.IsChecked = true;
        }

        /// <summary>
        /// Only enabled boxes are cleared. Disabled boxes are items already removed, and their
        /// checked state must stay equal to their true baseline so Apply does not treat them as
        /// changed. The tri-state boxes are set to false, which Apply turns into an Off call, not a
        /// Default call.
        /// </summary>
        private void UncheckAll_Click(object sender, RoutedEventArgs e)
        {
            // Google Chrome Settings, if enabled.
            if (GoogleChromeLocales_CheckBtn.IsEnabled)
            {
                GoogleChromeLocales_CheckBtn.IsChecked = false;
            }
            if (GoogleChromeInstaller_CheckBtn.IsEnabled)
            {
                GoogleChromeInstaller_CheckBtn.IsChecked = false;
            }
            if (GoogleChromeUpdate_CheckBtn.IsEnabled)
            {
                GoogleChromeUpdate_CheckBtn.IsChecked = false;
            }
            if (GoogleChromeGuestProfile_CheckBtn.IsEnabled)
            {
                GoogleChromeGuestProfile_CheckBtn.IsChecked = false;
            }
            if (GoogleChromeCache_CheckBtn.IsEnabled)
            {
                GoogleChromeCache_CheckBtn.IsChecked = false;
            }
            if (GoogleChromeBackground_CheckBtn.IsEnabled)
            {
                GoogleChromeBackground_CheckBtn.IsChecked = false;
            }
            if (GoogleChromeHardwareAcceleration_CheckBtn.IsEnabled)
            {
                GoogleChromeHardwareAcceleration_CheckBtn.IsChecked = false;
            }
            if (GoogleChromeParallelDownloading_CheckBtn.IsEnabled)
            {
                GoogleChromeParallelDownloading_CheckBtn.IsChecked = false;
            }
            if (GoogleChromeGPUrasterization_CheckBtn.IsEnabled)
            {
                GoogleChromeGPUrasterization_CheckBtn.IsChecked = false;
            }
        }

        /// <summary>
        /// Compares each box with its baseline and makes one InstallationClass call per changed
        /// item. Two-state settings have an On branch and an Off branch; tri-state settings have
        /// three branches, and at most one can match the box's current value. Unchanged boxes
        /// trigger nothing.
        /// </summary>
        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            // Chrome and its helper processes are closed before any files are deleted or settings
            // are changed below.
            CloseProcess.ChromeKill();
            CloseProcess.ChromeCrashHandlerKill();
            CloseProcess.ChromeUpdateKill();
            // Blocks the UI thread for 150 ms between closing the processes and the first change.
            Thread.Sleep(150);

            // Set by every branch that makes a change. The page is rebuilt only when at least one
            // call was made.
            bool RefreshChromePageTrue = false;

            // Google Chrome Settings.
            if (GoogleChromeLocales_CheckBtn.IsChecked == true && !InitialGoogleChromeLocalesState)
            {
                InstallationClass.GoogleChromeLocalesDelete();
                RefreshChromePageTrue = true;
            }
            // Removals only run from false to true. A removed item's baseline is already true, so
            // it never reaches this call again.
            if (GoogleChromeInstaller_CheckBtn.IsChecked == true && !InitialGoogleChromeInstallerState)
            {
                InstallationClass.GoogleChromeInstallerDelete();
                RefreshChromePageTrue = true;
            }
            if (GoogleChromeUpdate_CheckBtn.IsChecked == true && !InitialGoogleChromeUpdateState)
            {
                InstallationClass.GoogleChromeUpdateDelete();
                RefreshChromePageTrue = true;
            }
            if (GoogleChromeGuestProfile_CheckBtn.IsChecked == true && !InitialGoogleChromeGuestProfileState)
            {
                InstallationClass.GoogleChromeGuestProfileDelete();
                RefreshChromePageTrue = true;
            }
            if (GoogleChromeCache_CheckBtn.IsChecked == true && !InitialGoogleChromeCacheState)
            {
                InstallationClass.GoogleChromeCacheDelete();
                RefreshChromePageTrue = true;
            }
            // Background and hardware acceleration run in both directions. For example, a baseline
            // of true with the box now false takes only the Off branch.
            if (GoogleChromeBackground_CheckBtn.IsChecked == true && !InitialGoogleChromeBackgroundState)
            {
                InstallationClass.GoogleChromeBackgroundOn();
                RefreshChromePageTrue = true;
            }
            if (GoogleChromeBackground_CheckBtn.IsChecked == false && InitialGoogleChromeBackgroundState)
            {
                InstallationClass.GoogleChromeBackgroundOff();
                RefreshChromePageTrue = true;
            }
            if (GoogleChromeHardwareAcceleration_CheckBtn.IsChecked == true && !InitialGoogleChromeHardwareAccelerationState)
            {
                InstallationClass.GoogleChromeHardwareAccelerationOn();
                RefreshChromePageTrue = true;
            }
            if (GoogleChromeHardwareAcceleration_CheckBtn.IsChecked == false && InitialGoogleChromeHardwareAccelerationState)
            {
                InstallationClass.GoogleChromeHardwareAccelerationOff();
                RefreshChromePageTrue = true;
            }
            // The != comparisons treat null as a distinct value. For example, a baseline of null
            // with the box now false skips the On and Default branches and calls Off, and a
            // baseline of true with the box now null calls Default.
            if (GoogleChromeParallelDownloading_CheckBtn.IsChecked == true && InitialGoogleChromeParallelDownloadingState != true)
            {
                InstallationClass.GoogleChromeParallelDownloadingOn();
                RefreshChromePageTrue = true;
            }
            if (GoogleChromeParallelDownloading_CheckBtn.IsChecked == false && InitialGoogleChromeParallelDownloadingState != false)
            {
                InstallationClass.GoogleChromeParallelDownloadingOff();
                RefreshChromePageTrue = true;
            }
            // Reached when the box was returned to default, either by cycling the box or through
            // the Backup button that calls the Indeterminate handler.
            if (GoogleChromeParallelDownloading_CheckBtn.IsChecked == null && InitialGoogleChromeParallelDownloadingState != null)
            {
                InstallationClass.GoogleChromeParallelDownloadingDefault();
                RefreshChromePageTrue = true;
            }
            if (GoogleChromeGPUrasterization_CheckBtn.IsChecked == true && InitialGoogleChromeGPUrasterizationState != true)
            {
                InstallationClass.GoogleChromeGPUrasterizationOn();
                RefreshChromePageTrue = true;
            }
            if (GoogleChromeGPUrasterization_CheckBtn.IsChecked == false && InitialGoogleChromeGPUrasterizationState != false)
            {
                InstallationClass.GoogleChromeGPUrasterizationOff();
                RefreshChromePageTrue = true;
            }
            if (GoogleChromeGPUrasterization_CheckBtn.IsChecked == null && InitialGoogleChromeGPUrasterizationState != null)
            {
                InstallationClass.GoogleChromeGPUrasterizationDefault();
                RefreshChromePageTrue = true;
            }

            // Rebuilding the page re-runs the size and state checks, so the labels, disabled boxes
            // and baselines reflect what the calls above actually did.
            if (RefreshChromePageTrue)
            {
                RefreshChromePage();
            }
        }
        /// <summary>
        /// Creates a new instance rather than reloading this one. Its Loaded handler runs the full
        /// load again, which resets every baseline.
        /// </summary>
        private void RefreshChromePage()
        {
            // Reload the current page.
            var newGoogleChrome = new Pages.GoogleChrome();
            // If the DataContext is not a NavigationVM, nothing is replaced and this page stays on
            // screen with its old baselines.
            if (this.DataContext is NavigationVM navigationVM)
            {
                navigationVM.CurrentView = newGoogleChrome;
            }
        }

        /// <summary>
        /// Called by every toggle handler. It enables Apply exactly when at least one box's
        /// IsChecked differs from its baseline.
        /// </summary>
        private void UpdateChangesMade()
        {
            // The comparisons are lifted nullable comparisons: a null box compared with a bool
            // baseline counts as different, and null compared with a null tri-state baseline
            // counts as equal.
            ChangesMade =
                GoogleChromeLocales_CheckBtn.IsChecked != InitialGoogleChromeLocalesState ||
                GoogleChromeInstaller_CheckBtn.IsChecked != InitialGoogleChromeInstallerState ||
                GoogleChromeUpdate_CheckBtn.IsChecked != InitialGoogleChromeUpdateState ||
                GoogleChromeGuestProfile_CheckBtn.IsChecked != InitialGoogleChromeGuestProfileState ||
                GoogleChromeCache_CheckBtn.IsChecked != InitialGoogleChromeCacheState ||
                GoogleChromeBackground_CheckBtn.IsChecked != InitialGoogleChromeBackgroundState ||
                GoogleChromeHardwareAcceleration_CheckBtn.IsChecked != InitialGoogleChromeHardwareAccelerationState ||
                GoogleChromeParallelDownloading_CheckBtn.IsChecked != InitialGoogleChromeParallelDownloadingState ||
                GoogleChromeGPUrasterization_CheckBtn.IsChecked != InitialGoogleChromeGPUrasterizationState;

            // Besides enabling, the opacity switches between 1.0 and 0.5 to show whether Apply can
            // be used.
            if (ChangesMade)
            {
                ApplyButton.IsEnabled = true;
                ApplyButton.Opacity = 1.0;
            }
            else
            {
                ApplyButton.IsEnabled = false;
                ApplyButton.Opacity = 0.5;
            }
        }

        /// <summary>
        /// The label depends on the baseline. Turning on a setting that was off at load shows a
        /// blue pending-restart text, while re-checking a setting that was already on shows plain
        /// "(Enabled)".
        /// </summary>
        private void GoogleChromeBackground_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            if (!InitialGoogleChromeBackgroundState)
            {
                GoogleChromeBackground_State.Text = "(Enabled – Changes Pending Restart)";
                GoogleChromeBackground_State.Foreground = new SolidColorBrush(Color.FromRgb(90, 126, 255));
            }

            if (InitialGoogleChromeBackgroundState)
            {
                GoogleChromeBackground_State.Text = "(Enabled)";
                GoogleChromeBackground_State.Foreground = new SolidColorBrush(Color.FromRgb(90, 0, 255));
            }

            UpdateChangesMade();
        }
        /// <summary>
        /// Mirror of the background handler: plain orange "(Enabled)" when the baseline is already
        /// on, and a lighter orange pending-restart text when this check changes it.
        /// </summary>
        private void GoogleChromeHardwareAcceleration_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            if (InitialGoogleChromeHardwareAccelerationState)
            {
                GoogleChromeHardwareAcceleration_State.Text = "(Enabled)";
                GoogleChromeHardwareAcceleration_State.Foreground = new SolidColorBrush(Color.FromRgb(255, 127, 0));
            }

            if (!InitialGoogleChromeHardwareAccelerationState)
            {
                GoogleChromeHardwareAcceleration_State.Text = "(Enabled – Changes Pending Restart)";
                GoogleChromeHardwareAcceleration_State.Foreground = new SolidColorBrush(Color.FromRgb(255, 165, 0));
            }

            UpdateChangesMade();
        }
        /// <summary>
        /// Turning off a setting that was on at load shows the pending-restart text in bright red.
        /// Unchecking one that was already off shows the same red "(Disabled)" that the load step
        /// uses.
        /// </summary>
        private void GoogleChromeBackground_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            if (InitialGoogleChromeBackgroundState)
            {
                GoogleChromeBackground_State.Text = "(Disabled – Changes Pending Restart)";
                GoogleChromeBackground_State.Foreground = new SolidColorBrush(Color.FromRgb(255, 0, 0));
            }

            if (!InitialGoogleChromeBackgroundState)
            {
                GoogleChromeBackground_State.Text = "(Disabled)";
                GoogleChromeBackground_State.Foreground = new SolidColorBrush(Color.FromRgb(215, 0, 0));
            }

            UpdateChangesMade();
        }
        private void GoogleChromeHardwareAcceleration_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            if (InitialGoogleChromeHardwareAccelerationState)
            {
                GoogleChromeHardwareAcceleration_State.Text = "(Disabled – Changes Pending Restart)";
                GoogleChromeHardwareAcceleration_State.Foreground = new SolidColorBrush(Color.FromRgb(255, 0, 0));
            }

            if (!InitialGoogleChromeHardwareAccelerationState)
            {
                GoogleChromeHardwareAcceleration_State.Text = "(Disabled)";
                GoogleChromeHardwareAcceleration_State.Foreground = new SolidColorBrush(Color.FromRgb(215, 0, 0));
            }

            UpdateChangesMade();
        }
        /// <summary>
        /// Backup click resets the box to its default state by reusing the Indeterminate handler
        /// with this button's sender and event args.
        /// </summary>
        private void GoogleChromeGPUrasterization_Backup_Click(object sender, RoutedEventArgs e)
        {
            GoogleChromeGPUrasterization_CheckBtn_Indeterminate(sender, e);
        }
        /// <summary>
        /// Only the text depends on the baseline. Any baseline other than true, meaning false or
        /// null, counts as a pending change.
        /// </summary>
        private void GoogleChromeGPUrasterization_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            GoogleChromeGPUrasterization_Backup.Visibility = Visibility.Visible;
            if (InitialGoogleChromeGPUrasterizationState != true)
            {
                GoogleChromeGPUrasterization_State.Text = "(Enabled – Changes Pending Restart)";
            }
            else
            {
                GoogleChromeGPUrasterization_State.Text = "(Enabled)";
            }

            UpdateChangesMade();
        }
        private void GoogleChromeGPUrasterization_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            GoogleChromeGPUrasterization_Backup.Visibility = Visibility.Collapsed;
            if (InitialGoogleChromeGPUrasterizationState != false)
            {
                GoogleChromeGPUrasterization_State.Text = "(Disabled – Changes Pending Restart)";
            }
            else
            {
                GoogleChromeGPUrasterization_State.Text = "(Disabled)";
            }

            UpdateChangesMade();
        }
        /// <summary>
        /// Called both by the box and by the Backup button. Assigning null is what actually moves
        /// the box to default when this runs from the Backup click; when the box is already null
        /// the assignment leaves it unchanged.
        /// </summary>
        private void GoogleChromeGPUrasterization_CheckBtn_Indeterminate(object sender, RoutedEventArgs e)
        {
            GoogleChromeGPUrasterization_Backup.Visibility = Visibility.Collapsed;
            // When this runs from the Backup click, the box changes here to null from true or
            // false.
            GoogleChromeGPUrasterization_CheckBtn.IsChecked = null;
            if (InitialGoogleChromeGPUrasterizationState != null)
            {
                GoogleChromeGPUrasterization_State.Text = "(Default – Changes Pending Restart)";
            }
            else
            {
                GoogleChromeGPUrasterization_State.Text = "(Default)";
            }

            UpdateChangesMade();
        }

        /// <summary>
        /// Same reset route as the GPU rasterization Backup button, for the parallel downloading
        /// box.
        /// </summary>
        private void GoogleChromeParallelDownloading_Backup_Click(object sender, RoutedEventArgs e)
        {
            GoogleChromeParallelDownloading_CheckBtn_Indeterminate(sender, e);
        }
        /// <summary>
        /// Unlike the GPU handlers, the parallel downloading handlers also set the label colour on
        /// every transition, so the colour always follows the current value.
        /// </summary>
        private void GoogleChromeParallelDownloading_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            GoogleChromeParallelDownloading_State.Foreground = new SolidColorBrush(Color.FromRgb(255, 142, 0));
            GoogleChromeParallelDownloading_Backup.Visibility = Visibility.Visible;
            if (InitialGoogleChromeParallelDownloadingState != true)
            {
                GoogleChromeParallelDownloading_State.Text = "(Enabled – Changes Pending Restart)";
            }
            else
            {
                GoogleChromeParallelDownloading_State.Text = "(Enabled)";
            }

            UpdateChangesMade();
        }
        private void GoogleChromeParallelDownloading_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            GoogleChromeParallelDownloading_Backup.Visibility = Visibility.Collapsed;
            GoogleChromeParallelDownloading_State.Foreground = new SolidColorBrush(Color.FromRgb(255, 0, 0));
            if (InitialGoogleChromeParallelDownloadingState != false)
            {
                GoogleChromeParallelDownloading_State.Text = "(Disabled – Changes Pending Restart)";
            }
            else
            {
                GoogleChromeParallelDownloading_State.Text = "(Disabled)";
            }

            UpdateChangesMade();
        }
        /// <summary>
        /// Collapses Backup, forces the box to null and shows grey "(Default)". The pending-restart
        /// wording appears only when the load-time value was true or false.
        /// </summary>
        private void GoogleChromeParallelDownloading_CheckBtn_Indeterminate(object sender, RoutedEventArgs e)
        {
            GoogleChromeParallelDownloading_Backup.Visibility = Visibility.Collapsed;
            GoogleChromeParallelDownloading_CheckBtn.IsChecked = null;
            GoogleChromeParallelDownloading_State.Foreground = new SolidColorBrush(Color.FromRgb(135, 135, 125));
            if (InitialGoogleChromeParallelDownloadingState != null)
            {
                GoogleChromeParallelDownloading_State.Text = "(Default – Changes Pending Restart)";
            }
            else
            {
                GoogleChromeParallelDownloading_State.Text = "(Default)";
            }

            UpdateChangesMade();
        }

        /// <summary>
        /// Makes the explanation panel visible before fading its content from 0 to 1 over 0.2 s; a
        /// collapsed panel would hide the fade.
        /// </summary>
        private void GoogleChromeParallelDownloading_Checked(object sender, RoutedEventArgs e)
        {
            GoogleChromeParallelDownloading_Explanation.Visibility = Visibility.Visible;
            DoubleAnimation animation = new DoubleAnimation
            {
                From = 0,
                To = 1,
                Duration = TimeSpan.FromSeconds(0.2)
            };

            GoogleChromeParallelDownloading_ContentExplanation.BeginAnimation(OpacityProperty, animation);
        }

        /// <summary>
        /// Fades the content out over 0.2 s. The panel stays visible during the fade and is
        /// collapsed only when the animation finishes.
        /// </summary>
        private void GoogleChromeParallelDownloading_Unchecked(object sender, RoutedEventArgs e)
        {
            DoubleAnimation animation = new DoubleAnimation
            {
                From = 1,
                To = 0,
                Duration = TimeSpan.FromSeconds(0.2)
            };
            // A new handler is attached to each new animation. Collapsing here, not before
            // BeginAnimation, keeps the fade-out visible.
            animation.Completed += (s, args) =>
            {
                GoogleChromeParallelDownloading_Explanation.Visibility = Visibility.Collapsed;
            };

            GoogleChromeParallelDownloading_ContentExplanation.BeginAnimation(OpacityProperty, animation);
        }

        /// <summary>
        /// Same fade-in as the parallel downloading explanation, for the GPU rasterization panel.
        /// </summary>
        private void GoogleChromeGPUrasterization_Checked(object sender, RoutedEventArgs e)
        {
            GoogleChromeGPUrasterization_Explanation.Visibility = Visibility.Visible;
            DoubleAnimation animation = new DoubleAnimation
            {
                From = 0,
                To = 1,
                Duration = TimeSpan.FromSeconds(0.2)
            };

            GoogleChromeGPUrasterization_ContentExplanation.BeginAnimation(OpacityProperty, animation);
        }

        /// <summary>
        /// Same fade-out-then-collapse order as the parallel downloading explanation, so the panel
        /// disappears only after its content reaches opacity 0.
        /// </summary>
        private void GoogleChromeGPUrasterization_Unchecked(object sender, RoutedEventArgs e)
        {
            DoubleAnimation animation = new DoubleAnimation
            {
                From = 1,
                To = 0,
                Duration = TimeSpan.FromSeconds(0.2)
            };
            animation.Completed += (s, args) =>
            {
                GoogleChromeGPUrasterization_Explanation.Visibility = Visibility.Collapsed;
            };

            GoogleChromeGPUrasterization_ContentExplanation.BeginAnimation(OpacityProperty, animation);
        }
    }
}
