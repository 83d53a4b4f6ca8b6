/*
 * Shows a Steam cleanup page with three checkbox-controlled categories: cache, controller configs
 * and installation packages. When the control loads, it works on a background thread to measure
 * each category's size and ask CheckClass whether the category still needs work, sending every
 * control update back through the dispatcher. It then records each box's checked state as a
 * baseline. Checkbox handlers update the status text and enable the apply button only while some
 * box differs from that baseline. Applying stops Steam processes and deletes each category newly
 * checked since load; if anything was deleted, the page replaces itself with a fresh instance so
 * the whole load runs again.
 */
using Debloater.Check;
using Debloater.Installation;
using Debloater.ViewModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System;
using System.Threading;

namespace Debloater.Pages
{
    public partial class Steam : UserControl
    {
        /// <summary>
        /// Checked state of each box, captured at the end of loading. True means the category was
        /// reported as already done and its box was locked, so apply skips it, and
        /// UpdateChangesMade compares against these values.
        /// </summary>
        private bool InitialSteamCacheState;
        private bool InitialSteamControllerConfigsState;
        private bool InitialSteamInstallationPackagesState;
        /// <summary>
        /// Recomputed by UpdateChangesMade on every checkbox toggle, and it only drives the apply
        /// button.
        /// </summary>
        private bool ChangesMade = false;

        public Steam()
        {
            InitializeComponent();
            // Loading waits for the Loaded event, so the sizing and checks run when the control
            // enters the visual tree, including for the fresh instance created by
            // RefreshSteamPage.
            Loaded += MainContent_Loaded;
        }

        private void SteamInstallationPackages_ExplanationCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The panel is made visible before fading so the 0.2 second opacity animation from 0
            // to 1 can be seen.
            SteamInstallationPackages_Explanation.Visibility = Visibility.Visible;
            DoubleAnimation animation = new DoubleAnimation
            {
                From = 0,
                To = 1,
                Duration = TimeSpan.FromSeconds(0.2)
            };
            SteamInstallationPackages_ContentExplanation.BeginAnimation(OpacityProperty, animation);
        }

        private void SteamInstallationPackages_ExplanationCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            DoubleAnimation animation = new DoubleAnimation
            {
                From = 1,
                To = 0,
                Duration = TimeSpan.FromSeconds(0.2)
            };
            // The panel is hidden only once the fade-out completes; hiding it at once would cut
            // the animation off.
            animation.Completed += (s, args) => SteamInstallationPackages_Explanation.Visibility = Visibility.Hidden;
            SteamInstallationPackages_ContentExplanation.BeginAnimation(OpacityProperty, animation);
        }

        private async void MainContent_Loaded(object sender, RoutedEventArgs e)
        {
            LoadingText.Visibility = Visibility.Visible;
            MainContent.Visibility = Visibility.Hidden;
            // Short pause with the loading text shown and the main content hidden before any work
            // starts.
            await Task.Delay(200);
            // The work runs on a pool thread, so LoadMainContentAsync may touch controls only
            // through the dispatcher. This await resumes on the UI thread, where the visibility
            // swap is allowed.
            await Task.Run(async () =>
            {
                await LoadMainContentAsync();
            });
            LoadingText.Visibility = Visibility.Hidden;
            MainContent.Visibility = Visibility.Visible;
        }

        private async Task LoadMainContentAsync()
        {
            long totalSize = 0;
            var sizeTasks = new System.Collections.Generic.List<Task>();

            // A category whose size is zero gets no task, so its size label keeps whatever text
            // the markup gave it.
            if (SizeCheck.SteamCacheSize() != 0)
            {
                sizeTasks.Add(Task.Run(() =>
                {
                    long cacheSize = SizeCheck.SteamCacheSize();
                    // The size is read on the pool thread, but the label can only be set on the UI
                    // thread, hence Invoke.
                    Dispatcher.Invoke(() =>
                    {
                        SteamCache_Size.Text = $"({SizeCheck.FormatBytes(cacheSize)})";
                        totalSize += cacheSize;
                    });
                }));
            }
            if (SizeCheck.SteamControllerConfigsSize() != 0)
            {
                sizeTasks.Add(Task.Run(() =>
                {
                    long controllerconfigsSize = SizeCheck.SteamControllerConfigsSize();
                    Dispatcher.Invoke(() =>
                    {
                        SteamControllerConfigs_Size.Text = $"({SizeCheck.FormatBytes(controllerconfigsSize)})";
                        totalSize += controllerconfigsSize;
                    });
                }));
            }
            if (SizeCheck.SteamInstallationPackagesSize() != 0)
            {
                sizeTasks.Add(Task.Run(() =>
                {
                    long installationpackagesSize = SizeCheck.SteamInstallationPackagesSize();
                    Dispatcher.Invoke(() =>
                    {
                        SteamInstallationPackages_Size.Text = $"({SizeCheck.FormatBytes(installationpackagesSize)})";
                        totalSize += installationpackagesSize;
                    });
                }));
            }

            // All size labels are set before the check results below are applied. An empty task
            // list completes at once.
            await Task.WhenAll(sizeTasks);

            Dispatcher.Invoke(() =>
            {
                SharedData.SharedTask = "Remove unnecessary Steam services";

                // A true result leaves the box unchecked for the user to choose. A false result
                // checks, locks and dims the box. Setting IsChecked to true fires the Checked
                // handler, which writes "Changes will be made", so the optimized message must be
                // assigned afterwards.
                if (CheckClass.SteamCache())
                {
                    SteamCache_CheckBtn.IsChecked = false;
                }
                else
                {
                    SteamCache_CheckBtn.IsChecked = true;
                    SteamCache_CheckBtn.IsEnabled = false;
                    SteamCache_CheckBtn.Opacity = 0.5;
                    SteamCache_State.Text = "Everything is optimized";
                    SteamCache_State.Foreground = new SolidColorBrush(Color.FromRgb(200, 200, 200));
                }

                if (CheckClass.SteamControllerConfigs())
                {
                    SteamControllerConfigs_CheckBtn.IsChecked = false;
                }
                else
                {
                    SteamControllerConfigs_CheckBtn.IsChecked = true;
                    SteamControllerConfigs_CheckBtn.IsEnabled = false;
                    SteamControllerConfigs_CheckBtn.Opacity = 0.5;
                    SteamControllerConfigs_State.Text = "Everything is optimized";
                    SteamControllerConfigs_State.Foreground = new SolidColorBrush(Color.FromRgb(200, 200, 200));
                }

                if (CheckClass.SteamInstallationPackages())
                {
                    SteamInstallationPackages_CheckBtn.IsChecked = false;
                }
                else
                {
                    SteamInstallationPackages_CheckBtn.IsChecked = true;
                    SteamInstallationPackages_CheckBtn.IsEnabled = false;
                    SteamInstallationPackages_CheckBtn.Opacity = 0.5;
                    SteamInstallationPackages_State.Text = "Everything is optimized";
                    SteamInstallationPackages_State.Foreground = new SolidColorBrush(Color.FromRgb(200, 200, 200));
                }

                // The baseline is read after all boxes are set, so locked categories start as
                // true. For example, a locked cache gives InitialSteamCacheState = true, and apply
                // never deletes it.
                InitialSteamCacheState = SteamCache_CheckBtn.IsChecked.GetValueOrDefault();
                InitialSteamControllerConfigsState = SteamControllerConfigs_CheckBtn.IsChecked.GetValueOrDefault();
                InitialSteamInstallationPackagesState = SteamInstallationPackages_CheckBtn.IsChecked.GetValueOrDefault();

                // The Checked handlers fired above ran UpdateChangesMade before this baseline was
                // assigned, which may have enabled the button, so it is reset to disabled here.
                ApplyButton.IsEnabled = false;
                ApplyButton.Opacity = 0.5;
            });
        }

        private void CheckAll_Click(object sender, RoutedEventArgs e)
        {
            // Checking a locked box changes nothing, since it is already true.
            SteamCache_CheckBtn.IsChecked = true;
            SteamControllerConfigs_CheckBtn.IsChecked = true;
            SteamInstallationPackages_CheckBtn.IsChecked = true;
        }

        private void UncheckAll_Click(object sender, RoutedEventArgs e)
        {
            // Locked boxes are skipped so they stay checked and keep matching their true baseline.
            if (SteamCache_CheckBtn.IsEnabled)
            {
                SteamCache_CheckBtn.IsChecked = false;
            }
            if (SteamControllerConfigs_CheckBtn.IsEnabled)
            {
                SteamControllerConfigs_CheckBtn.IsChecked = false;
            }
            if (SteamInstallationPackages_CheckBtn.IsEnabled)
            {
                SteamInstallationPackages_CheckBtn.IsChecked = false;
            }
        }

        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            // Steam is stopped before any deletion, and the UI thread is then blocked for 100 ms.
            // This happens even when no category ends up being deleted.
            CloseProcess.SteamKill();
            CloseProcess.SteamWebHelperKill();
            Thread.Sleep(100);

            bool reload = false;
            // Only a box that was unchecked at load and is checked now triggers a delete. For
            // example, baseline false with IsChecked true deletes the cache, while a locked box
            // with baseline true never does.
            if (SteamCache_CheckBtn.IsChecked == true && !InitialSteamCacheState)
            {
                InstallationClass.SteamCacheDelete();
                reload = true;
            }
            if (SteamControllerConfigs_CheckBtn.IsChecked == true && !InitialSteamControllerConfigsState)
            {
                InstallationClass.SteamControllerConfigsDelete();
                reload = true;
            }
            if (SteamInstallationPackages_CheckBtn.IsChecked == true && !InitialSteamInstallationPackagesState)
            {
                InstallationClass.SteamInstallationPackagesDelete();
                reload = true;
            }

            // Without a deletion, the page is left as it is.
            if (reload)
            {
                RefreshSteamPage();
            }
        }

        private void RefreshSteamPage()
        {
            // Clears the task text set during loading; the new instance sets it again when it
            // loads.
            SharedData.SharedTask = string.Empty;

            Steam newPage = new Steam();
            // The view is swapped only when DataContext is a NavigationVM; otherwise the old page
            // stays shown.
            NavigationVM viewModel = DataContext as NavigationVM;
            if (viewModel != null)
                viewModel.CurrentView = newPage;
        }

        private void UpdateChangesMade()
        {
            // IsChecked is a nullable bool, so a null state also counts as a change. For example,
            // if the cache baseline is false and the user checks it, true != false enables the
            // button. Unchecking it again disables the button if the other two boxes also match.
            ChangesMade = SteamCache_CheckBtn.IsChecked != InitialSteamCacheState||
                          SteamControllerConfigs_CheckBtn.IsChecked != InitialSteamControllerConfigsState ||
                          SteamInstallationPackages_CheckBtn.IsChecked != InitialSteamInstallationPackagesState;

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

        private void SteamControllerConfigs_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Some handlers also set SharedData.FutureSharedTask. The cache handlers and the
            // installation packages Unchecked handler leave it untouched.
            SharedData.FutureSharedTask = "Enable Steam Controller Configs";
            SteamControllerConfigs_State.Text = "Changes will be made";
            SteamControllerConfigs_State.Foreground = new SolidColorBrush(Color.FromRgb(84, 119, 16));
            UpdateChangesMade();
        }

        private void SteamInstallationPackages_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            SharedData.FutureSharedTask = "Enable Steam Installation Packages";
            SteamInstallationPackages_State.Text = "Changes will be made";
            SteamInstallationPackages_State.Foreground = new SolidColorBrush(Color.FromRgb(119, 77, 77));
            UpdateChangesMade();
        }

        private void SteamCache_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            SteamCache_State.Text = "Changes will be made";
            SteamCache_State.Foreground = new SolidColorBrush(Color.FromRgb(119, 35, 68));
            UpdateChangesMade();
        }

        private void SteamControllerConfigs_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            SharedData.FutureSharedTask = "Disable Steam Controller Configs";
            SteamControllerConfigs_State.Text = "In Use";
            SteamControllerConfigs_State.Foreground = new SolidColorBrush(Color.FromRgb(163, 0, 130));
            UpdateChangesMade();
        }

        private void SteamInstallationPackages_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            // Only the status text and colour change here, so FutureSharedTask keeps whatever
            // value the last handler set.
            SteamInstallationPackages_State.Text = "In Use";
            SteamInstallationPackages_State.Foreground = new SolidColorBrush(Color.FromRgb(3, 135, 196));
            UpdateChangesMade();
        }

        private void SteamCache_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            SteamCache_State.Text = "In Use";
            SteamCache_State.Foreground = new SolidColorBrush(Color.FromRgb(3, 135, 196));
            UpdateChangesMade();
        }
    }
}
