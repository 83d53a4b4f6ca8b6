/*
 * Drives a WPF page of six option rows (Modules, Overlay, Locales, AppAsar, UnnecessaryFiles,
 * Cache), each with a checkbox, a state label and, except AppAsar, a size label. On load it
 * measures sizes off the UI thread, asks CheckClass whether each row can act, locks the rows that
 * cannot and snapshots every box's checked state. Each toggle rewrites that row's state label and
 * compares all boxes against the snapshot to enable or disable Apply. Apply ends the process,
 * waits, runs the InstallationClass action for each box checked at load and still checked, then
 * swaps in a fresh page through NavigationVM so the page loads again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Text;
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
    public partial class DiscordPTBPage : UserControl
    {
        /// <summary>
        /// Snapshot of each box's IsChecked taken at the end of LoadMainContentAsync. Until then
        /// they hold false, and UpdateChangesMade and ApplyButton_Click compare against them.
        /// </summary>
        private bool InitialDiscordPTBModulesState;
        private bool InitialDiscordPTBOverlayState;
        private bool InitialDiscordPTBLocalesState;
        private bool InitialDiscordPTBAppAsarState;
        private bool InitialDiscordPTBUnnecessaryFilesState;
        private bool InitialDiscordPTBCacheState;
        /// <summary>
        /// Only written and read inside UpdateChangesMade; true when any box differs from its
        /// snapshot.
        /// </summary>
        private bool ChangesMade;

        public DiscordPTBPage()
        {
            InitializeComponent();
            // All loading work waits for Loaded, so the named controls from InitializeComponent
            // exist before LoadMainContentAsync touches them.
            this.Loaded += MainContent_Loaded;
        }

        /// <summary>
        /// The panel is made Visible before the fade starts, so the opacity change from 0 to 1 can
        /// be seen. Visibility is set on the *_Explanation element, while the opacity runs on
        /// *_ContentExplanation.
        /// </summary>
        private void DiscordPTBModules_ExplanationCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            DiscordPTBModules_Explanation.Visibility = Visibility.Visible;
            var animation = new DoubleAnimation
            {
                From = 0,
                To = 1,
                Duration = TimeSpan.FromSeconds(0.2)
            };
            DiscordPTBModules_ContentExplanation.BeginAnimation(UIElement.OpacityProperty, animation);
        }

        private void DiscordPTBModules_ExplanationCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            var animation = new DoubleAnimation
            {
                From = 1,
                To = 0,
                Duration = TimeSpan.FromSeconds(0.2)
            };

            // Collapsing waits for Completed so the fade to 0 plays out first; collapsing straight
            // away would hide the panel with no fade.
            animation.Completed += (s, args) =>
            {
                DiscordPTBModules_Explanation.Visibility = Visibility.Collapsed;
            };

            DiscordPTBModules_ContentExplanation.BeginAnimation(UIElement.OpacityProperty, animation);
        }

        /// <summary>
        /// Same fade-in pattern as the Modules explanation, for the Overlay panel.
        /// </summary>
        private void DiscordPTBOverlay_ExplanationCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            DiscordPTBOverlay_Explanation.Visibility = Visibility.Visible;
            var animation = new DoubleAnimation
            {
                From = 0,
                To = 1,
                Duration = TimeSpan.FromSeconds(0.2)
            };
            DiscordPTBOverlay_ContentExplanation.BeginAnimation(UIElement.OpacityProperty, animation);
        }

        /// <summary>
        /// Same deferred-collapse fade-out as the Modules explanation, for the Overlay panel.
        /// </summary>
        private void DiscordPTBOverlay_ExplanationCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            var animation = new DoubleAnimation
            {
                From = 1,
                To = 0,
                Duration = TimeSpan.FromSeconds(0.2)
            };

            animation.Completed += (s, args) =>
            {
                DiscordPTBOverlay_Explanation.Visibility = Visibility.Collapsed;
            };

            DiscordPTBOverlay_ContentExplanation.BeginAnimation(UIElement.OpacityProperty, animation);
        }

        /// <summary>
        /// Same fade-in pattern, for the AppAsar panel.
        /// </summary>
        private void DiscordPTBAppAsar_ExplanationCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            DiscordPTBAppAsar_Explanation.Visibility = Visibility.Visible;
            var animation = new DoubleAnimation
            {
                From = 0,
                To = 1,
                Duration = TimeSpan.FromSeconds(0.2)
            };
            DiscordPTBAppAsar_ContentExplanation.BeginAnimation(UIElement.OpacityProperty, animation);
        }

        /// <summary>
        /// Same deferred-collapse fade-out, for the AppAsar panel.
        /// </summary>
        private void DiscordPTBAppAsar_ExplanationCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            var animation = new DoubleAnimation
            {
                From = 1,
                To = 0,
                Duration = TimeSpan.FromSeconds(0.2)
            };

            animation.Completed += (s, args) =>
            {
                DiscordPTBAppAsar_Explanation.Visibility = Visibility.Collapsed;
            };

            DiscordPTBAppAsar_ContentExplanation.BeginAnimation(UIElement.OpacityProperty, animation);
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Passes the link's absolute URI to Process.Start; setting Handled stops the Hyperlink
            // from also navigating on its own.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        /// <summary>
        /// Runs on a thread-pool thread, because MainContent_Loaded wraps it in Task.Run. Every
        /// control access therefore goes through Dispatcher.Invoke, while the size checks run on
        /// background threads.
        /// </summary>
        private async Task LoadMainContentAsync()
        {
            // Captured by all five size lambdas; it is only changed inside Dispatcher.Invoke, so
            // the additions run one after another on the UI thread.
            long totalSize = 0;
            var getTasks = new List<Task>();

            // A row whose first measurement is 0 gets no task, so its size label keeps whatever
            // text it already had. A nonzero row is measured a second time inside the task, and
            // that second value is the one shown.
            if (SizeCheck.DiscordPTBModulesSize() != 0)
            {
                getTasks.Add(Task.Run(() =>
                {
                    long modulesSize = SizeCheck.DiscordPTBModulesSize();

                    // Invoke blocks this worker until the UI thread has set the label, so the task
                    // is not complete before its label is written.
                    this.Dispatcher.Invoke(() =>
                    {
                        DiscordPTBModules_Size.Text = "Size " + SizeCheck.FormatBytes(modulesSize) + " used";
                        totalSize += modulesSize;
                    });
                }));
            }

            // Same measure-then-marshal pattern for Overlay.
            if (SizeCheck.DiscordPTBOverlaySize() != 0)
            {
                getTasks.Add(Task.Run(() =>
                {
                    long overlaySize = SizeCheck.DiscordPTBOverlaySize();

                    this.Dispatcher.Invoke(() =>
                    {
                        DiscordPTBOverlay_Size.Text = "Size " + SizeCheck.FormatBytes(overlaySize) + " used";
                        totalSize += overlaySize;
                    });
                }));
            }

            // Same pattern for Locales.
            if (SizeCheck.DiscordPTBLocalesSize() != 0)
            {
                getTasks.Add(Task.Run(() =>
                {
                    long localesSize = SizeCheck.DiscordPTBLocalesSize();

                    this.Dispatcher.Invoke(() =>
                    {
                        DiscordPTBLocales_Size.Text = "Size " + SizeCheck.FormatBytes(localesSize) + " used";
                        totalSize += localesSize;
                    });
                }));
            }

            // Same pattern for UnnecessaryFiles.
            if (SizeCheck.DiscordPTBUnnecessaryFilesSize() != 0)
            {
                getTasks.Add(Task.Run(() =>
                {
                    long unnecessaryfilesSize = SizeCheck.DiscordPTBUnnecessaryFilesSize();

                    this.Dispatcher.Invoke(() =>
                    {
                        DiscordPTBUnnecessaryFiles_Size.Text = "Size " + SizeCheck.FormatBytes(unnecessaryfilesSize) + " used";
                        totalSize += unnecessaryfilesSize;
                    });
                }));
            }

            // Same pattern for Cache.
            if (SizeCheck.DiscordPTBCacheSize() != 0)
            {
                getTasks.Add(Task.Run(() =>
                {
                    long cacheSize = SizeCheck.DiscordPTBCacheSize();

                    this.Dispatcher.Invoke(() =>
                    {
                        DiscordPTBCache_Size.Text = "Size " + SizeCheck.FormatBytes(cacheSize) + " used";
                        totalSize += cacheSize;
                    });
                }));
            }

            // All label updates have run once this completes, because each task finishes its
            // blocking Invoke first. With no nonzero rows the list is empty and WhenAll completes
            // at once.
            await Task.WhenAll(getTasks);

            // Runs the whole availability pass as one UI-thread block, so the snapshot below
            // reflects the final IsChecked values set in it.
            this.Dispatcher.Invoke(() =>
            {
                if (CheckClass.DiscordPTBModules())
                {
                    DiscordPTBModules_CheckBtn.IsChecked = true;
                }
                else
                {
                    DiscordPTBModules_CheckBtn.IsChecked = false;
                    DiscordPTBModules_CheckBtn.IsEnabled = false;
                    DiscordPTBModules_CheckBtn.Opacity = 0.5;
                    // The state text is written after IsChecked, so it replaces any text an
                    // Unchecked handler may have written. A locked row is unchecked, disabled,
                    // dimmed to half opacity and shows GetState.StateMessage in grey.
                    DiscordPTBModules_State.Text = GetState.StateMessage;
                    DiscordPTBModules_State.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#808080");
                }

                if (CheckClass.DiscordPTBOverlay())
                {
                    DiscordPTBOverlay_CheckBtn.IsChecked = true;
                }
                else
                {
                    DiscordPTBOverlay_CheckBtn.IsChecked = false;
                    DiscordPTBOverlay_CheckBtn.IsEnabled = false;
                    DiscordPTBOverlay_CheckBtn.Opacity = 0.5;
                    DiscordPTBOverlay_State.Text = GetState.StateMessage;
                    DiscordPTBOverlay_State.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#808080");
                }

                if (CheckClass.DiscordPTBLocales())
                {
                    DiscordPTBLocales_CheckBtn.IsChecked = true;
                }
                else
                {
                    DiscordPTBLocales_CheckBtn.IsChecked = false;
                    DiscordPTBLocales_CheckBtn.IsEnabled = false;
                    DiscordPTBLocales_CheckBtn.Opacity = 0.5;
                    DiscordPTBLocales_State.Text = GetState.StateMessage;
                    DiscordPTBLocales_State.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#808080");
                }

                // This row's test is inverted: a true result from CheckClass.DiscordPTBAppAsar
                // locks the row, and a false result pre-checks it.
                if (CheckClass.DiscordPTBAppAsar())
                {
                    DiscordPTBAppAsar_CheckBtn.IsChecked = false;
                    DiscordPTBAppAsar_CheckBtn.IsEnabled = false;
                    DiscordPTBAppAsar_CheckBtn.Opacity = 0.5;
                    DiscordPTBAppAsar_State.Text = GetState.StateMessage;
                    DiscordPTBAppAsar_State.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#808080");
                }
                else
                {
                    DiscordPTBAppAsar_CheckBtn.IsChecked = true;
                }

                if (CheckClass.DiscordPTBUnnecessaryFiles())
                {
                    DiscordPTBUnnecessaryFiles_CheckBtn.IsChecked = true;
                }
                else
                {
                    DiscordPTBUnnecessaryFiles_CheckBtn.IsChecked = false;
                    DiscordPTBUnnecessaryFiles_CheckBtn.IsEnabled = false;
                    DiscordPTBUnnecessaryFiles_CheckBtn.Opacity = 0.5;
                    DiscordPTBUnnecessaryFiles_State.Text = GetState.StateMessage;
                    DiscordPTBUnnecessaryFiles_State.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#808080");
                }

                if (CheckClass.DiscordPTBCache())
                {
                    DiscordPTBCache_CheckBtn.IsChecked = true;
                }
                else
                {
                    DiscordPTBCache_CheckBtn.IsChecked = false;
                    DiscordPTBCache_CheckBtn.IsEnabled = false;
                    DiscordPTBCache_CheckBtn.Opacity = 0.5;
                    DiscordPTBCache_State.Text = GetState.StateMessage;
                    DiscordPTBCache_State.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#808080");
                }

                // Setting the Initial Checked State
                InitialDiscordPTBModulesState = DiscordPTBModules_CheckBtn.IsChecked == true;
                InitialDiscordPTBOverlayState = DiscordPTBOverlay_CheckBtn.IsChecked == true;
                InitialDiscordPTBLocalesState = DiscordPTBLocales_CheckBtn.IsChecked == true;
                // A locked row is snapshotted as false, so ApplyButton_Click can never act on it,
                // even if it were checked later.
                InitialDiscordPTBAppAsarState = DiscordPTBAppAsar_CheckBtn.IsChecked == true;
                InitialDiscordPTBUnnecessaryFilesState = DiscordPTBUnnecessaryFiles_CheckBtn.IsChecked == true;
                InitialDiscordPTBCacheState = DiscordPTBCache_CheckBtn.IsChecked == true;

                // Apply Changes Button State
                ApplyButton.IsEnabled = false;
                // Setting IsChecked above can fire the Checked handlers, whose UpdateChangesMade
                // calls compare against the Initial fields while those still hold false, and so
                // can enable Apply. Disabling Apply here, after the snapshot, starts the page with
                // nothing pending.
                ApplyButton.Opacity = 0.5;
            });
        }

        /// <summary>
        /// async void because it is an event handler. Exceptions from the load are not returned to
        /// any caller.
        /// </summary>
        private async void MainContent_Loaded(object sender, RoutedEventArgs e)
        {
            // Swaps the content out for the loading text until the load finishes.
            LoadingText.Visibility = Visibility.Visible;
            MainContent.Visibility = Visibility.Collapsed;

            // Gives the dispatcher a moment to render the loading text before the work begins.
            await Task.Delay(100);

            // Loading Main Content
            await Task.Run(async () =>
            {
                // The outer Task.Run moves the synchronous size checks at the start of
                // LoadMainContentAsync off the UI thread, so they do not freeze it.
                await LoadMainContentAsync();
            });

            // After the await this handler resumes on the UI thread's context, so these visibility
            // changes touch the controls directly.
            LoadingText.Visibility = Visibility.Collapsed;
            MainContent.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Blocks the UI thread for the kill wait and every InstallationClass call. Example: with
        /// Cache and Locales checked at load, unchecking Locales enables Apply; clicking it then
        /// runs only the Cache deletion, because Locales is no longer checked.
        /// </summary>
        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            // Close Processes
            CloseProcess.DiscordPTBKill();
            // Ends the process first and waits StaticData.KillWait milliseconds so the files it
            // holds are released before they are deleted or replaced.
            Thread.Sleep(StaticData.KillWait);

            // Only a box that was checked at load and is still checked triggers an action. A row
            // locked at load starts unchecked, and unchecking a box performs nothing here.
            bool modify = false;

            // Apply Changes based on CheckBox states
            if (DiscordPTBCache_CheckBtn.IsChecked == true && InitialDiscordPTBCacheState)
            {
                InstallationClass.DiscordPTBCacheDelete();
                modify = true;
            }
            if (DiscordPTBLocales_CheckBtn.IsChecked == true && InitialDiscordPTBLocalesState)
            {
                InstallationClass.DiscordPTBLocalesDelete();
                modify = true;
            }
            // AppAsar is the one row that installs rather than deletes. The actions run in this
            // fixed order, which differs from the order of the rows on the page.
            if (DiscordPTBAppAsar_CheckBtn.IsChecked == true && InitialDiscordPTBAppAsarState)
            {
                InstallationClass.DiscordPTBAppAsarInstall();
                modify = true;
            }
            if (DiscordPTBUnnecessaryFiles_CheckBtn.IsChecked == true && InitialDiscordPTBUnnecessaryFilesState)
            {
                InstallationClass.DiscordPTBUnnecessaryFilesDelete();
                modify = true;
            }
            if (DiscordPTBModules_CheckBtn.IsChecked == true && InitialDiscordPTBModulesState)
            {
                InstallationClass.DiscordPTBModulesDelete();
                modify = true;
            }
            if (DiscordPTBOverlay_CheckBtn.IsChecked == true && InitialDiscordPTBOverlayState)
            {
                InstallationClass.DiscordPTBOverlayDelete();
                modify = true;
            }

            // Refresh DiscordPTBPage
            if (modify)
            {
                // When every change was an uncheck, no action ran, modify stays false and the
                // current page stays as it is.
                RefreshDiscordPTBPage();
            }
        }

        /// <summary>
        /// A new instance re-runs its own Loaded handler, so sizes, locks and the Initial snapshot
        /// are all rebuilt from the updated files.
        /// </summary>
        private void RefreshDiscordPTBPage()
        {
            // Create a new instance of DiscordPTBPage
            DiscordPTBPage page = new DiscordPTBPage();

            // Get a reference to the DataContext of the window, which should be an instance of NavigationVM
            var navigationVM = this.DataContext as NavigationVM;

            // Replace the CurrentView entry in the Windows Resources with a new instance of DiscordPTBPage
            if (navigationVM != null)
            {
                // The change reaches the screen only through NavigationVM.CurrentView. If
                // DataContext is not a NavigationVM, nothing is replaced and the old page stays on
                // screen.
                navigationVM.CurrentView = page;
            }
        }

        private void DiscordPTBLocales_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            // The state text is Base64-decoded at run time and shared with the other reduce-type
            // rows. A checked box gets one fixed colour and an unchecked box another, which shows
            // the pending action before Apply.
            DiscordPTBLocales_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("4oaRIFdpbGwgYmUgUmVkdWNlZA=="));
            DiscordPTBLocales_State.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF009A3B");

            UpdateChangesMade();
        }

        private void DiscordPTBUnnecessaryFiles_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Same checked text and colour as the Locales row.
            DiscordPTBUnnecessaryFiles_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("4oaRIFdpbGwgYmUgUmVkdWNlZA=="));
            DiscordPTBUnnecessaryFiles_State.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF009A3B");

            UpdateChangesMade();
        }

        private void DiscordPTBAppAsar_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            // AppAsar uses its own Base64 text for the checked state, separate from the
            // reduce-type rows.
            DiscordPTBAppAsar_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("4oaRIFdpbGwgYmUgQXBwbGllZA=="));
            DiscordPTBAppAsar_State.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF009A3B");

            UpdateChangesMade();
        }

        private void DiscordPTBModules_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Same checked text and colour as the Locales row.
            DiscordPTBModules_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("4oaRIFdpbGwgYmUgUmVkdWNlZA=="));
            DiscordPTBModules_State.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF009A3B");

            UpdateChangesMade();
        }

        private void DiscordPTBOverlay_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Same checked text and colour as the Locales row.
            DiscordPTBOverlay_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("4oaRIFdpbGwgYmUgUmVkdWNlZA=="));
            DiscordPTBOverlay_State.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF009A3B");

            UpdateChangesMade();
        }

        private void DiscordPTBCache_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Same checked text and colour as the Locales row.
            DiscordPTBCache_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("4oaRIFdpbGwgYmUgUmVkdWNlZA=="));
            DiscordPTBCache_State.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF009A3B");

            UpdateChangesMade();
        }

        private void DiscordPTBLocales_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecked counterpart: one shared Base64 text and colour for every reduce-type row.
            DiscordPTBLocales_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("4oaSIFdpbGwgTm90IEJlIFJlZHVjZWQ="));
            DiscordPTBLocales_State.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFA40E0E");

            UpdateChangesMade();
        }

        private void DiscordPTBUnnecessaryFiles_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            DiscordPTBUnnecessaryFiles_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("4oaSIFdpbGwgTm90IEJlIFJlZHVjZWQ="));
            DiscordPTBUnnecessaryFiles_State.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFA40E0E");

            UpdateChangesMade();
        }

        private void DiscordPTBAppAsar_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            // AppAsar again uses its own Base64 text for the unchecked state.
            DiscordPTBAppAsar_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("4oaSIE5vdCBBcHBsaWVk"));
            DiscordPTBAppAsar_State.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFA40E0E");

            UpdateChangesMade();
        }

        private void DiscordPTBModules_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            // Same unchecked text and colour as the Locales row.
            DiscordPTBModules_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("4oaSIFdpbGwgTm90IEJlIFJlZHVjZWQ="));
            DiscordPTBModules_State.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFA40E0E");

            UpdateChangesMade();
        }

        private void DiscordPTBOverlay_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            // Same unchecked text and colour as the Locales row.
            DiscordPTBOverlay_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("4oaSIFdpbGwgTm90IEJlIFJlZHVjZWQ="));
            DiscordPTBOverlay_State.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFA40E0E");

            UpdateChangesMade();
        }

        private void DiscordPTBCache_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            // Same unchecked text and colour as the Locales row.
            DiscordPTBCache_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("4oaSIFdpbGwgTm90IEJlIFJlZHVjZWQ="));
            DiscordPTBCache_State.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFA40E0E");

            UpdateChangesMade();
        }

        /// <summary>
        /// Rebuilds the Apply state from all six boxes on each toggle rather than tracking a count,
        /// so a toggle followed by the reverse toggle returns Apply to disabled. Example: Modules
        /// was checked at load; unchecking it gives false != true, so Apply is enabled; checking it
        /// again makes every comparison equal, so Apply is disabled.
        /// </summary>
        private void UpdateChangesMade()
        {
            // IsChecked is a bool?, so an indeterminate (null) box counts as a change against
            // either snapshot value.
            bool changesModules = DiscordPTBModules_CheckBtn.IsChecked != InitialDiscordPTBModulesState;
            bool changesOverlay = DiscordPTBOverlay_CheckBtn.IsChecked != InitialDiscordPTBOverlayState;
            bool changesLocales = DiscordPTBLocales_CheckBtn.IsChecked != InitialDiscordPTBLocalesState;
            bool changesAppAsar = DiscordPTBAppAsar_CheckBtn.IsChecked != InitialDiscordPTBAppAsarState;
            bool changesUnnecessaryFiles = DiscordPTBUnnecessaryFiles_CheckBtn.IsChecked != InitialDiscordPTBUnnecessaryFilesState;
            bool changesCache = DiscordPTBCache_CheckBtn.IsChecked != InitialDiscordPTBCacheState;

            // Any single differing row is enough to enable Apply.
            ChangesMade = changesModules || changesOverlay || changesLocales || changesAppAsar || changesUnnecessaryFiles || changesCache;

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

        /// <summary>
        /// Only enabled boxes are set, as in UncheckAll, so rows locked at load keep their state.
        /// </summary>
        private void CheckAll_Click(object sender, RoutedEventArgs e)
        {
            // Each assignment can fire the row's Checked handler, which updates the label and
            // Apply. A box that is already checked raises no event.
            if (DiscordPTBModules_CheckBtn.IsEnabled)
            {
                DiscordPTBModules_CheckBtn.IsChecked = true;
            }

            if (DiscordPTBOverlay_CheckBtn.IsEnabled)
            {
                DiscordPTBOverlay_CheckBtn.IsChecked = true;
            }

            if (DiscordPTBLocales_CheckBtn.IsEnabled)
            {
                DiscordPTBLocales_CheckBtn.IsChecked = true;
            }

            if (DiscordPTBAppAsar_CheckBtn.IsEnabled)
            {
                DiscordPTBAppAsar_CheckBtn.IsChecked = true;
            }

            if (DiscordPTBUnnecessaryFiles_CheckBtn.IsEnabled)
            {
                DiscordPTBUnnecessaryFiles_CheckBtn.IsChecked = true;
            }

            if (DiscordPTBCache_CheckBtn.IsEnabled)
            {
                DiscordPTBCache_CheckBtn.IsChecked = true;
            }
        }

        /// <summary>
        /// Mirrors CheckAll_Click, but unchecks the boxes. Unchecking only ever stops an action in
        /// ApplyButton_Click and never starts one.
        /// </summary>
        private void UncheckAll_Click(object sender, RoutedEventArgs e)
        {
            if (DiscordPTBModules_CheckBtn.IsEnabled)
            {
                DiscordPTBModules_CheckBtn.IsChecked = false;
            }

            if (DiscordPTBOverlay_CheckBtn.IsEnabled)
            {
                DiscordPTBOverlay_CheckBtn.IsChecked = false;
            }

            if (DiscordPTBLocales_CheckBtn.IsEnabled)
            {
                DiscordPTBLocales_CheckBtn.IsChecked = false;
            }

            if (DiscordPTBAppAsar_CheckBtn.IsEnabled)
            {
                DiscordPTBAppAsar_CheckBtn.IsChecked = false;
            }

            if (DiscordPTBUnnecessaryFiles_CheckBtn.IsEnabled)
            {
                DiscordPTBUnnecessaryFiles_CheckBtn.IsChecked = false;
            }

            if (DiscordPTBCache_CheckBtn.IsEnabled)
            {
                DiscordPTBCache_CheckBtn.IsChecked = false;
            }
        }
    }
}
