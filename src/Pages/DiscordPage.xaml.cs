/*
 * Drives a WPF page that offers six optional cleanups of a Discord installation, each with a
 * checkbox, a size label and a state label. On load, LoadMainContentAsync measures sizes through
 * SizeCheck on background tasks, asks CheckClass which cleanups are already in effect, locks those
 * checkboxes checked, and records every box's starting value in the Initial fields. Toggling a box
 * recolors its state label and calls UpdateChangesMade, which enables Apply only while some box
 * differs from its recorded value. ApplyButton_Click runs InstallationClass actions for boxes that
 * went from unchecked to checked, then replaces the page with a fresh instance so the state is
 * read again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using Debloater.Check;
using Debloater.Installation;
using Debloater.ViewModel;

namespace Debloater.Pages
{
    public partial class DiscordPage : UserControl
    {
        /// <summary>
        /// Checkbox values captured at the end of LoadMainContentAsync; UpdateChangesMade and
        /// ApplyButton_Click compare current values against these to find what the user changed.
        /// </summary>
        private bool InitialDiscordModulesState;
        private bool InitialDiscordOverlayState;
        private bool InitialDiscordLocalesState;
        private bool InitialDiscordAppAsarState;
        private bool InitialDiscordUnnecessaryFilesState;
        private bool InitialDiscordCacheState;
        /// <summary>
        /// Set by UpdateChangesMade to whether any checkbox differs from its captured starting
        /// value, and read only there.
        /// </summary>
        private bool ChangesMade;

        public DiscordPage()
        {
            InitializeComponent();
            // Loading waits for Loaded so the named controls exist; every new instance, including
            // one built by RefreshDiscordPage, measures and checks again.
            Loaded += MainContent_Loaded;
        }

        /// <summary>
        /// Makes the explanation container visible first, then fades its content from 0 to 1
        /// opacity over 0.2 seconds; a collapsed container would hide the animation.
        /// </summary>
        private void DiscordModules_ExplanationCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            DiscordModules_Explanation.Visibility = Visibility.Visible;
            DoubleAnimation fadeIn = new DoubleAnimation
            {
                From = 0,
                To = 1,
                Duration = TimeSpan.FromSeconds(0.2)
            };
            DiscordModules_ContentExplanation.BeginAnimation(OpacityProperty, fadeIn);
        }

        private void DiscordModules_ExplanationCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            DoubleAnimation fadeOut = new DoubleAnimation
            {
                From = 1,
                To = 0,
                Duration = TimeSpan.FromSeconds(0.2)
            };
            // Collapsing waits for the fade-out to finish, so the animation is not cut off.
            fadeOut.Completed += (s, args) =>
            {
                DiscordModules_Explanation.Visibility = Visibility.Collapsed;
            };
            DiscordModules_ContentExplanation.BeginAnimation(OpacityProperty, fadeOut);
        }

        /// <summary>
        /// Same show-then-fade pattern as the modules explanation, for the overlay section.
        /// </summary>
        private void DiscordOverlay_ExplanationCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            DiscordOverlay_Explanation.Visibility = Visibility.Visible;
            DoubleAnimation fadeIn = new DoubleAnimation
            {
                From = 0,
                To = 1,
                Duration = TimeSpan.FromSeconds(0.2)
            };
            DiscordOverlay_ContentExplanation.BeginAnimation(OpacityProperty, fadeIn);
        }

        private void DiscordOverlay_ExplanationCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            DoubleAnimation fadeOut = new DoubleAnimation
            {
                From = 1,
                To = 0,
                Duration = TimeSpan.FromSeconds(0.2)
            };
            fadeOut.Completed += (s, args) =>
            {
                DiscordOverlay_Explanation.Visibility = Visibility.Collapsed;
            };
            DiscordOverlay_ContentExplanation.BeginAnimation(OpacityProperty, fadeOut);
        }

        /// <summary>
        /// Same show-then-fade pattern, for the app.asar section.
        /// </summary>
        private void DiscordAppAsar_ExplanationCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            DiscordAppAsar_Explanation.Visibility = Visibility.Visible;
            DoubleAnimation fadeIn = new DoubleAnimation
            {
                From = 0,
                To = 1,
                Duration = TimeSpan.FromSeconds(0.2)
            };
            DiscordAppAsar_ContentExplanation.BeginAnimation(OpacityProperty, fadeIn);
        }

        private void DiscordAppAsar_ExplanationCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            DoubleAnimation fadeOut = new DoubleAnimation
            {
                From = 1,
                To = 0,
                Duration = TimeSpan.FromSeconds(0.2)
            };
            fadeOut.Completed += (s, args) =>
            {
                DiscordAppAsar_Explanation.Visibility = Visibility.Collapsed;
            };
            DiscordAppAsar_ContentExplanation.BeginAnimation(OpacityProperty, fadeOut);
        }

        /// <summary>
        /// Opens the clicked link's absolute URI in a newly started process and marks the event
        /// handled so the hosting control does not navigate to it itself.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        /// <summary>
        /// Runs on a thread-pool thread (see MainContent_Loaded), so every control access goes
        /// through Dispatcher.Invoke. It works in two phases: first the size tasks, then, once all
        /// of them finish, the checkbox setup.
        /// </summary>
        private async Task LoadMainContentAsync()
        {
            // Changed only inside Dispatcher.Invoke callbacks, so the additions from the parallel
            // tasks are serialized on the UI thread.
            long totalSize = 0;
            List<Task> tasks = new List<Task>();

            // A category gets a task only when SizeCheck reports a nonzero size; for zero, the
            // size label is not set here. The size is measured again inside the task before being
            // formatted.
            if (SizeCheck.DiscordModulesSize() != 0)
            {
                // Each measurement runs on its own pool thread so categories are measured
                // concurrently; only the label update is marshalled back.
                tasks.Add(Task.Run(() =>
                {
                    long modulesSize = SizeCheck.DiscordModulesSize();
                    Dispatcher.Invoke(() =>
                    {
                        DiscordModules_Size.Text = SizeCheck.FormatBytes(modulesSize);
                        totalSize += modulesSize;
                    });
                }));
            }

            if (SizeCheck.DiscordOverlaySize() != 0)
            {
                tasks.Add(Task.Run(() =>
                {
                    long overlaySize = SizeCheck.DiscordOverlaySize();
                    Dispatcher.Invoke(() =>
                    {
                        DiscordOverlay_Size.Text = SizeCheck.FormatBytes(overlaySize);
                        totalSize += overlaySize;
                    });
                }));
            }

            if (SizeCheck.DiscordLocalesSize() != 0)
            {
                tasks.Add(Task.Run(() =>
                {
                    long localesSize = SizeCheck.DiscordLocalesSize();
                    Dispatcher.Invoke(() =>
                    {
                        DiscordLocales_Size.Text = SizeCheck.FormatBytes(localesSize);
                        totalSize += localesSize;
                    });
                }));
            }

            if (SizeCheck.DiscordUnnecessaryFilesSize() != 0)
            {
                tasks.Add(Task.Run(() =>
                {
                    long unnecessaryfilesSize = SizeCheck.DiscordUnnecessaryFilesSize();
                    Dispatcher.Invoke(() =>
                    {
                        DiscordUnnecessaryFiles_Size.Text = SizeCheck.FormatBytes(unnecessaryfilesSize);
                        totalSize += unnecessaryfilesSize;
                    });
                }));
            }

            if (SizeCheck.DiscordCacheSize() != 0)
            {
                tasks.Add(Task.Run(() =>
                {
                    long cacheSize = SizeCheck.DiscordCacheSize();
                    Dispatcher.Invoke(() =>
                    {
                        DiscordCache_Size.Text = SizeCheck.FormatBytes(cacheSize);
                        totalSize += cacheSize;
                    });
                }));
            }

            // With no nonzero categories the list is empty and WhenAll completes at once.
            await Task.WhenAll(tasks);

            // CheckClass returning true leaves the box unchecked and enabled; false forces it
            // checked, disabled and dimmed to 0.5 opacity with a gray label. Setting IsChecked to
            // true fires the Checked handler synchronously, which paints the label green, so the
            // gray assignment must come after it.
            Dispatcher.Invoke(() =>
            {
                if (CheckClass.DiscordModules())
                {
                    DiscordModules_CheckBtn.IsChecked = false;
                }
                else
                {
                    DiscordModules_CheckBtn.IsChecked = true;
                    DiscordModules_CheckBtn.IsEnabled = false;
                    DiscordModules_CheckBtn.Opacity = 0.5;
                    DiscordModules_State.Text = "";
                    DiscordModules_State.Foreground = new SolidColorBrush(Color.FromRgb(128, 128, 128));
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
                    DiscordOverlay_State.Text = "";
                    DiscordOverlay_State.Foreground = new SolidColorBrush(Color.FromRgb(128, 128, 128));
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
                    DiscordLocales_State.Text = "";
                    DiscordLocales_State.Foreground = new SolidColorBrush(Color.FromRgb(128, 128, 128));
                }

                // The app.asar result is read the other way round from the other checks: false
                // leaves the box unchecked and enabled, true locks it checked.
                if (!CheckClass.DiscordAppAsar())
                {
                    DiscordAppAsar_CheckBtn.IsChecked = false;
                }
                else
                {
                    DiscordAppAsar_CheckBtn.IsChecked = true;
                    DiscordAppAsar_CheckBtn.IsEnabled = false;
                    DiscordAppAsar_CheckBtn.Opacity = 0.5;
                    DiscordAppAsar_State.Text = "";
                    DiscordAppAsar_State.Foreground = new SolidColorBrush(Color.FromRgb(128, 128, 128));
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
                    DiscordUnnecessaryFiles_State.Text = "";
                    DiscordUnnecessaryFiles_State.Foreground = new SolidColorBrush(Color.FromRgb(128, 128, 128));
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
                    DiscordCache_State.Text = "";
                    DiscordCache_State.Foreground = new SolidColorBrush(Color.FromRgb(128, 128, 128));
                }

                // Captured only after all the IsChecked assignments above, so the starting state
                // includes the locked boxes; recording earlier would count them as user changes.
                InitialDiscordModulesState = DiscordModules_CheckBtn.IsChecked.GetValueOrDefault();
                InitialDiscordOverlayState = DiscordOverlay_CheckBtn.IsChecked.GetValueOrDefault();
                InitialDiscordLocalesState = DiscordLocales_CheckBtn.IsChecked.GetValueOrDefault();
                InitialDiscordAppAsarState = DiscordAppAsar_CheckBtn.IsChecked.GetValueOrDefault();
                InitialDiscordUnnecessaryFilesState = DiscordUnnecessaryFiles_CheckBtn.IsChecked.GetValueOrDefault();
                InitialDiscordCacheState = DiscordCache_CheckBtn.IsChecked.GetValueOrDefault();

                // Checked handlers fired while locking boxes ran UpdateChangesMade against the
                // not-yet-captured values (all false) and may have enabled Apply; this resets it
                // to disabled and dimmed.
                ApplyButton.IsEnabled = false;
                ApplyButton.Opacity = 0.5;
            });
        }

        /// <summary>
        /// An event handler must be async void here; continuations after each await resume on the
        /// UI thread, so the visibility changes can touch controls directly.
        /// </summary>
        private async void MainContent_Loaded(object sender, RoutedEventArgs e)
        {
            LoadingText.Visibility = Visibility.Visible;
            // Hidden rather than Collapsed keeps the content's layout space while the loading text
            // shows.
            MainContent.Visibility = Visibility.Hidden;

            // Pauses 500 ms before measuring begins, keeping the loading text on screen at least
            // that long.
            await Task.Delay(500);

            // Moves the load, including the guard SizeCheck calls, off the UI thread so the page
            // stays responsive; LoadMainContentAsync marshals its own UI work.
            await Task.Run(async () => await LoadMainContentAsync());

            LoadingText.Visibility = Visibility.Collapsed;
            MainContent.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Runs on the UI thread, so the page does not respond while CloseProcess.DiscordKill, the
        /// StaticData.KillWait sleep and each InstallationClass call run.
        /// </summary>
        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            CloseProcess.DiscordKill();
            Thread.Sleep(StaticData.KillWait);

            bool changesApplied = false;

            // An action runs only for a box that is checked now and was unchecked at load; locked
            // boxes were recorded as checked and are skipped, and unchecking triggers nothing.
            // Example: cache unchecked at load, user checks it, so DiscordCacheDelete runs and
            // changesApplied becomes true.
            if (DiscordCache_CheckBtn.IsChecked == true && !InitialDiscordCacheState)
            {
                InstallationClass.DiscordCacheDelete();
                changesApplied = true;
            }

            if (DiscordLocales_CheckBtn.IsChecked == true && !InitialDiscordLocalesState)
            {
                InstallationClass.DiscordLocalesDelete();
                changesApplied = true;
            }

            // For app.asar a checked box calls DiscordAppAsarInstall rather than a delete.
            if (DiscordAppAsar_CheckBtn.IsChecked == true && !InitialDiscordAppAsarState)
            {
                InstallationClass.DiscordAppAsarInstall();
                changesApplied = true;
            }

            if (DiscordUnnecessaryFiles_CheckBtn.IsChecked == true && !InitialDiscordUnnecessaryFilesState)
            {
                InstallationClass.DiscordUnnecessaryFilesDelete();
                changesApplied = true;
            }

            if (DiscordModules_CheckBtn.IsChecked == true && !InitialDiscordModulesState)
            {
                InstallationClass.DiscordModulesDelete();
                changesApplied = true;
            }

            if (DiscordOverlay_CheckBtn.IsChecked == true && !InitialDiscordOverlayState)
            {
                InstallationClass.DiscordOverlayDelete();
                changesApplied = true;
            }

            // The page is rebuilt only when some action ran.
            if (changesApplied)
            {
                RefreshDiscordPage();
            }
        }

        /// <summary>
        /// Builds a new DiscordPage, whose Loaded handler measures sizes and reads each cleanup's
        /// state again, and shows it by setting CurrentView. If DataContext is not a NavigationVM
        /// the cast yields null and nothing is replaced.
        /// </summary>
        private void RefreshDiscordPage()
        {
            DiscordPage newPage = new DiscordPage();
            NavigationVM navigationVM = DataContext as NavigationVM;
            if (navigationVM != null)
            {
                navigationVM.CurrentView = newPage;
            }
        }

        /// <summary>
        /// Checked handlers share one pattern: set the state label, paint it green (57, 185, 144)
        /// and recompute whether Apply should be enabled.
        /// </summary>
        private void DiscordLocales_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            DiscordLocales_State.Text = "";
            DiscordLocales_State.Foreground = new SolidColorBrush(Color.FromRgb(57, 185, 144));
            UpdateChangesMade();
        }

        private void DiscordUnnecessaryFiles_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            DiscordUnnecessaryFiles_State.Text = "";
            DiscordUnnecessaryFiles_State.Foreground = new SolidColorBrush(Color.FromRgb(57, 185, 144));
            UpdateChangesMade();
        }

        private void DiscordAppAsar_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            DiscordAppAsar_State.Text = "";
            DiscordAppAsar_State.Foreground = new SolidColorBrush(Color.FromRgb(57, 185, 144));
            UpdateChangesMade();
        }

        private void DiscordModules_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            DiscordModules_State.Text = "";
            DiscordModules_State.Foreground = new SolidColorBrush(Color.FromRgb(57, 185, 144));
            UpdateChangesMade();
        }

        private void DiscordOverlay_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            DiscordOverlay_State.Text = "";
            DiscordOverlay_State.Foreground = new SolidColorBrush(Color.FromRgb(57, 185, 144));
            UpdateChangesMade();
        }

        private void DiscordCache_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            DiscordCache_State.Text = "";
            DiscordCache_State.Foreground = new SolidColorBrush(Color.FromRgb(57, 185, 144));
            UpdateChangesMade();
        }

        /// <summary>
        /// Unchecked handlers mirror the Checked ones but paint the label amber (242, 183, 5).
        /// </summary>
        private void DiscordLocales_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            DiscordLocales_State.Text = "";
            DiscordLocales_State.Foreground = new SolidColorBrush(Color.FromRgb(242, 183, 5));
            UpdateChangesMade();
        }

        private void DiscordUnnecessaryFiles_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            DiscordUnnecessaryFiles_State.Text = "";
            DiscordUnnecessaryFiles_State.Foreground = new SolidColorBrush(Color.FromRgb(242, 183, 5));
            UpdateChangesMade();
        }

        private void DiscordAppAsar_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            DiscordAppAsar_State.Text = "";
            DiscordAppAsar_State.Foreground = new SolidColorBrush(Color.FromRgb(242, 183, 5));
            UpdateChangesMade();
        }

        private void DiscordModules_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            DiscordModules_State.Text = "";
            DiscordModules_State.Foreground = new SolidColorBrush(Color.FromRgb(242, 183, 5));
            UpdateChangesMade();
        }

        private void DiscordOverlay_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            DiscordOverlay_State.Text = "";
            DiscordOverlay_State.Foreground = new SolidColorBrush(Color.FromRgb(242, 183, 5));
            UpdateChangesMade();
        }

        private void DiscordCache_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            DiscordCache_State.Text = "";
            DiscordCache_State.Foreground = new SolidColorBrush(Color.FromRgb(242, 183, 5));
            UpdateChangesMade();
        }

        /// <summary>
        /// IsChecked is a nullable bool, so a null box counts as changed against either starting
        /// value. Example: cache started false and is now checked, so cacheChanged is true and
        /// Apply is enabled at full opacity; unchecking it again makes every comparison equal and
        /// Apply returns to disabled at 0.5.
        /// </summary>
        private void UpdateChangesMade()
        {
            bool modulesChanged = DiscordModules_CheckBtn.IsChecked != InitialDiscordModulesState;
            bool overlayChanged = DiscordOverlay_CheckBtn.IsChecked != InitialDiscordOverlayState;
            bool localesChanged = DiscordLocales_CheckBtn.IsChecked != InitialDiscordLocalesState;
            bool appAsarChanged = DiscordAppAsar_CheckBtn.IsChecked != InitialDiscordAppAsarState;
            bool unnecessaryFilesChanged = DiscordUnnecessaryFiles_CheckBtn.IsChecked != InitialDiscordUnnecessaryFilesState;
            bool cacheChanged = DiscordCache_CheckBtn.IsChecked != InitialDiscordCacheState;

            ChangesMade = modulesChanged | overlayChanged | localesChanged | appAsarChanged | unnecessaryFilesChanged | cacheChanged;

            if (ChangesMade)
            {
                ApplyButton.IsEnabled = true;
                ApplyButton.Opacity = 1;
                return;
            }

            ApplyButton.IsEnabled = false;
            ApplyButton.Opacity = 0.5;
        }

        /// <summary>
        /// Locked boxes are already checked, so setting them again changes nothing; each box that
        /// does change fires its Checked handler and so UpdateChangesMade.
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
        /// Disabled boxes are skipped so cleanups already in effect stay checked and are not
        /// reported as pending changes.
        /// </summary>
        private void UncheckAll_Click(object sender, RoutedEventArgs e)
        {
            if (DiscordModules_CheckBtn.IsEnabled)
            {
                DiscordModules_CheckBtn.IsChecked = false;
            }
            if (DiscordOverlay_CheckBtn.IsEnabled)
            {
                DiscordOverlay_CheckBtn.IsChecked = false;
            }
            if (DiscordLocales_CheckBtn.IsEnabled)
            {
                DiscordLocales_CheckBtn.IsChecked = false;
            }
            if (DiscordAppAsar_CheckBtn.IsEnabled)
            {
                DiscordAppAsar_CheckBtn.IsChecked = false;
            }
            if (DiscordUnnecessaryFiles_CheckBtn.IsEnabled)
            {
                DiscordUnnecessaryFiles_CheckBtn.IsChecked = false;
            }
            if (DiscordCache_CheckBtn.IsEnabled)
            {
                DiscordCache_CheckBtn.IsChecked = false;
            }
        }
    }
}
