/*
 * Shows six Edge-related items (locales, installer, update, unnecessary files, guest profile,
 * cache), each with a measured size and a checkbox, and deletes the ticked ones on Apply. On load,
 * sizes are measured on worker threads and appended to the size labels. Each box is then ticked if
 * CheckClass reports its item, or disabled and greyed if not, and the resulting ticks are stored
 * as the initial states. Every Checked/Unchecked handler relabels its item and calls
 * UpdateChangesMade, which enables Apply only while some box differs from its initial state. Apply
 * closes Edge processes, deletes the items that are ticked now and were ticked at load, then swaps
 * in a fresh page through the navigation view model so everything is measured again.
 */
using Debloater.Check;
using Debloater.ViewModel;
using Debloater.Installation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Debloater.Pages
{
    public partial class MicrosoftEdge : System.Windows.Controls.UserControl
    {
        // Store initial state of checkboxes
        private bool InitialMicrosoftEdgeLocalesState;
        private bool InitialMicrosoftEdgeInstallerState;
        private bool InitialMicrosoftEdgeUpdateState;
        private bool InitialMicrosoftEdgeUnnecessaryFilesState;
        private bool InitialMicrosoftEdgeGuestProfileState;
        private bool InitialMicrosoftEdgeCacheState;

        /// <summary>
        /// Recomputed by UpdateChangesMade on every tick change; true while at least one box
        /// differs from its recorded initial state.
        /// </summary>
        private bool ChangesMade;
        /// <summary>
        /// Loading waits for the Loaded event, so the named controls from InitializeComponent exist
        /// and the page is displayed before measuring starts.
        /// </summary>
        public MicrosoftEdge()
        {
            this.InitializeComponent();
            this.Loaded += MainContent_Loaded;
        }
        /// <summary>
        /// Runs on a thread-pool thread (started from MainContent_Loaded), so every control access
        /// is wrapped in Dispatcher.Invoke. It fills the size labels in parallel first; only after
        /// all of them finish does it set the checkboxes and capture the initial states.
        /// </summary>
        private async Task LoadMainContentAsync()
        {
            // Shared by the six lambdas; every add runs inside Dispatcher.Invoke, so the adds are
            // serialised on the UI thread instead of racing across the worker threads.
            long totalSize = 0;

            var tasks = new List<Task>();

            // Each lambda measures one item on its worker thread, then switches to the UI thread
            // to append the formatted size and a trailing space. Because it appends with +=,
            // whatever text the label already holds stays in front of the size.
            Action cacheTask = () =>
            {
                long cacheSize = SizeCheck.MicrosoftEdgeCacheSize();
                Dispatcher.Invoke(() =>
                {
                    this.MicrosoftEdgeCache_Size.Text += SizeCheck.FormatBytes(cacheSize) + " ";
                    totalSize += cacheSize;
                });
            };

            Action guestProfileTask = () =>
            {
                long guestProfileSize = SizeCheck.MicrosoftEdgeGuestProfileSize();
                Dispatcher.Invoke(() =>
                {
                    this.MicrosoftEdgeGuestProfile_Size.Text += SizeCheck.FormatBytes(guestProfileSize) + " ";
                    totalSize += guestProfileSize;
                });
            };

            Action installerTask = () =>
            {
                long installerSize = SizeCheck.MicrosoftEdgeInstallerSize();
                Dispatcher.Invoke(() =>
                {
                    this.MicrosoftEdgeInstaller_Size.Text += SizeCheck.FormatBytes(installerSize) + " ";
                    totalSize += installerSize;
                });
            };

            Action localesTask = () =>
            {
                long localesSize = SizeCheck.MicrosoftEdgeLocalesSize();
                Dispatcher.Invoke(() =>
                {
                    this.MicrosoftEdgeLocales_Size.Text += SizeCheck.FormatBytes(localesSize) + " ";
                    totalSize += localesSize;
                });
            };

            Action updateTask = () =>
            {
                long updateSize = SizeCheck.MicrosoftEdgeUpdateSize();
                Dispatcher.Invoke(() =>
                {
                    this.MicrosoftEdgeUpdate_Size.Text += SizeCheck.FormatBytes(updateSize) + " ";
                    totalSize += updateSize;
                });
            };

            Action unnecessaryfilesTask = () =>
            {
                long unnecessaryfilesSize = SizeCheck.MicrosoftEdgeUnnecessaryFilesSize();
                Dispatcher.Invoke(() =>
                {
                    this.MicrosoftEdgeUnnecessaryFiles_Size.Text += SizeCheck.FormatBytes(unnecessaryfilesSize) + " ";
                    totalSize += unnecessaryfilesSize;
                });
            };

            // Add tasks for each size check only if the size is not zero
            if (SizeCheck.MicrosoftEdgeCacheSize() != 0)
            {
                // An item that measures zero gets no task, so its size label keeps its existing
                // text. Each non-zero item is measured twice: once for this test and once inside
                // its task.
                tasks.Add(Task.Run(cacheTask));
            }
            if (SizeCheck.MicrosoftEdgeGuestProfileSize() != 0)
            {
                tasks.Add(Task.Run(guestProfileTask));
            }
            if (SizeCheck.MicrosoftEdgeInstallerSize() != 0)
            {
                tasks.Add(Task.Run(installerTask));
            }
            if (SizeCheck.MicrosoftEdgeLocalesSize() != 0)
            {
                tasks.Add(Task.Run(localesTask));
            }
            if (SizeCheck.MicrosoftEdgeUpdateSize() != 0)
            {
                tasks.Add(Task.Run(updateTask));
            }
            if (SizeCheck.MicrosoftEdgeUnnecessaryFilesSize() != 0)
            {
                tasks.Add(Task.Run(unnecessaryfilesTask));
            }

            // Waits for every scheduled size task. If all six sizes are zero the list is empty and
            // WhenAll completes at once.
            await Task.WhenAll(tasks);

            // The whole checkbox setup runs as one UI-thread block, so the initial states captured
            // at its end are read only after all six boxes have been set.
            Dispatcher.Invoke(() =>
            {
                // A found item starts ticked. A missing one is unticked, disabled,
                // half-transparent and given a grey "Not Found" label, so Uncheck All skips it and
                // Apply never deletes it.
                if (CheckClass.MicrosoftEdgeLocales())
                {
                    this.MicrosoftEdgeLocales_CheckBtn.IsChecked = true;
                }
                else
                {
                    this.MicrosoftEdgeLocales_CheckBtn.IsChecked = false; 
                    this.MicrosoftEdgeLocales_CheckBtn.IsEnabled = false;
                    this.MicrosoftEdgeLocales_CheckBtn.Opacity = 0.5;
                    this.MicrosoftEdgeLocales_State.Text = "Not Found";
                    this.MicrosoftEdgeLocales_State.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(105, 105, 105));
                }

                if (CheckClass.MicrosoftEdgeInstaller())
                {
                    this.MicrosoftEdgeInstaller_CheckBtn.IsChecked = true;
                }
                else
                {
                    this.MicrosoftEdgeInstaller_CheckBtn.IsChecked = false; 
                    this.MicrosoftEdgeInstaller_CheckBtn.IsEnabled = false;
                    this.MicrosoftEdgeInstaller_CheckBtn.Opacity = 0.5;
                    this.MicrosoftEdgeInstaller_State.Text = "Not Found";
                    this.MicrosoftEdgeInstaller_State.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(105, 105, 105));
                }

                if (CheckClass.MicrosoftEdgeUpdate())
                {
                    this.MicrosoftEdgeUpdate_CheckBtn.IsChecked = true;
                }
                else
                {
                    this.MicrosoftEdgeUpdate_CheckBtn.IsChecked = false; 
                    this.MicrosoftEdgeUpdate_CheckBtn.IsEnabled = false;
                    this.MicrosoftEdgeUpdate_CheckBtn.Opacity = 0.5;
                    this.MicrosoftEdgeUpdate_State.Text = "Not Found";
                    this.MicrosoftEdgeUpdate_State.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(105, 105, 105));
                }

                if (CheckClass.MicrosoftEdgeUnnecessaryFiles())
                {
                    this.MicrosoftEdgeUnnecessaryFiles_CheckBtn.IsChecked = true;
                }
                else
                {
                    this.MicrosoftEdgeUnnecessaryFiles_CheckBtn.IsChecked = false; 
                    this.MicrosoftEdgeUnnecessaryFiles_CheckBtn.IsEnabled = false;
                    this.MicrosoftEdgeUnnecessaryFiles_CheckBtn.Opacity = 0.5;
                    this.MicrosoftEdgeUnnecessaryFiles_State.Text = "Not Found";
                    this.MicrosoftEdgeUnnecessaryFiles_State.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(105, 105, 105));
                }

                if (CheckClass.MicrosoftEdgeCache())
                {
                    this.MicrosoftEdgeCache_CheckBtn.IsChecked = true;
                }
                else
                {
                    this.MicrosoftEdgeCache_CheckBtn.IsChecked = false; 
                    this.MicrosoftEdgeCache_CheckBtn.IsEnabled = false;
                    this.MicrosoftEdgeCache_CheckBtn.Opacity = 0.5;
                    this.MicrosoftEdgeCache_State.Text = "Not Found";
                    this.MicrosoftEdgeCache_State.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(105, 105, 105));
                }

                if (CheckClass.MicrosoftEdgeGuestProfile())
                {
                    this.MicrosoftEdgeGuestProfile_CheckBtn.IsChecked = true;
                }
                else
                {
                    this.MicrosoftEdgeGuestProfile_CheckBtn.IsChecked = false; 
                    this.MicrosoftEdgeGuestProfile_CheckBtn.IsEnabled = false;
                    this.MicrosoftEdgeGuestProfile_CheckBtn.Opacity = 0.5;
                    this.MicrosoftEdgeGuestProfile_State.Text = "Not Found";
                    this.MicrosoftEdgeGuestProfile_State.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(105, 105, 105));
                }

                // Captured after the boxes are set, so each initial state mirrors the load result:
                // true for a found item, false for a missing one. The ?? false turns a null tick
                // into false.
                InitialMicrosoftEdgeLocalesState = MicrosoftEdgeLocales_CheckBtn.IsChecked ?? false;
                InitialMicrosoftEdgeInstallerState = MicrosoftEdgeInstaller_CheckBtn.IsChecked ?? false;
                InitialMicrosoftEdgeUpdateState = MicrosoftEdgeUpdate_CheckBtn.IsChecked ?? false;
                InitialMicrosoftEdgeUnnecessaryFilesState = MicrosoftEdgeUnnecessaryFiles_CheckBtn.IsChecked ?? false;
                InitialMicrosoftEdgeGuestProfileState = MicrosoftEdgeGuestProfile_CheckBtn.IsChecked ?? false;
                InitialMicrosoftEdgeCacheState = MicrosoftEdgeCache_CheckBtn.IsChecked ?? false;

                // Apply starts disabled because every box now equals its initial state. The
                // Checked handlers may have enabled it during the assignments above, while the
                // initial fields still held their default false.
                this.ApplyButton.IsEnabled = false;
                this.ApplyButton.Opacity = 0.5;
            });
        }

        /// <summary>
        /// Shows the loading text and hides the content while measuring runs, then swaps them back
        /// once LoadMainContentAsync has completed.
        /// </summary>
        private async void MainContent_Loaded(object sender, RoutedEventArgs e)
        {
            this.LoadingText.Visibility = Visibility.Visible;
            this.MainContent.Visibility = Visibility.Collapsed;

            // Awaiting 200 ms hands control back to the dispatcher, which can render the loading
            // text before measuring starts.
            await Task.Delay(200);

            // Task.Run moves the start of LoadMainContentAsync off the UI thread, including the
            // synchronous size checks that decide which tasks to schedule. The await resumes on
            // the UI thread, so the visibility swap below touches the controls from that thread.
            await Task.Run(() => LoadMainContentAsync());

            this.LoadingText.Visibility = Visibility.Collapsed;
            this.MainContent.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Ticks each item whose size measures non-zero and unticks the rest. All six are measured
        /// again instead of reusing the load result, so a box disabled at load is ticked here if
        /// its size is now non-zero.
        /// </summary>
        private void CheckAll_Click(object sender, RoutedEventArgs e) 
        {
            this.MicrosoftEdgeLocales_CheckBtn.IsChecked = SizeCheck.MicrosoftEdgeLocalesSize() != 0;
            this.MicrosoftEdgeInstaller_CheckBtn.IsChecked = SizeCheck.MicrosoftEdgeInstallerSize() != 0;
            this.MicrosoftEdgeUpdate_CheckBtn.IsChecked = SizeCheck.MicrosoftEdgeUpdateSize() != 0;
            this.MicrosoftEdgeUnnecessaryFiles_CheckBtn.IsChecked = SizeCheck.MicrosoftEdgeUnnecessaryFilesSize() != 0;
            this.MicrosoftEdgeGuestProfile_CheckBtn.IsChecked = SizeCheck.MicrosoftEdgeGuestProfileSize() != 0;
            this.MicrosoftEdgeCache_CheckBtn.IsChecked = SizeCheck.MicrosoftEdgeCacheSize() != 0;
        }

        /// <summary>
        /// Unticks only enabled boxes. Disabled boxes were already unticked at load, so skipping
        /// them leaves their state and labels untouched.
        /// </summary>
        private void UncheckAll_Click(object sender, RoutedEventArgs e)
        {
            if (MicrosoftEdgeLocales_CheckBtn.IsEnabled)
            {
                this.MicrosoftEdgeLocales_CheckBtn.IsChecked = false;
            }
            if (MicrosoftEdgeInstaller_CheckBtn.IsEnabled)
            {
                this.MicrosoftEdgeInstaller_CheckBtn.IsChecked = false;
            }
            if (MicrosoftEdgeUpdate_CheckBtn.IsEnabled)
            {
                this.MicrosoftEdgeUpdate_CheckBtn.IsChecked = false;
            }
            if (MicrosoftEdgeUnnecessaryFiles_CheckBtn.IsEnabled)
            {
                this.MicrosoftEdgeUnnecessaryFiles_CheckBtn.IsChecked = false;
            }
            if (MicrosoftEdgeGuestProfile_CheckBtn.IsEnabled)
            {
                this.MicrosoftEdgeGuestProfile_CheckBtn.IsChecked = false;
            }
            if (MicrosoftEdgeCache_CheckBtn.IsEnabled)
            {
                this.MicrosoftEdgeCache_CheckBtn.IsChecked = false;
            }
        }
        
        /// <summary>
        /// Runs entirely on the UI thread: it closes Edge and its WebView processes, blocks for
        /// 2000 ms, then runs the deletes. The page stays unresponsive for the whole sequence.
        /// </summary>
        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            // The processes are closed before any delete, so the deletes do not run against files
            // those processes still hold.
            CloseProcess.MicrosoftEdgeKill();
            CloseProcess.MicrosoftEdgeWebViewKill();
            CloseProcess.MicrosoftEdgeWebViewHostKill();

            System.Threading.Thread.Sleep(2000);

            // Set by any delete that runs. An Apply whose only changes are unticks deletes
            // nothing. Example: unticking the found Cache item enables Apply, but no condition
            // below matches, so this stays false and the page is not rebuilt.
            bool NeedRestartPage = false;

            // A delete runs when the box is ticked now and its item was found at load. A box that
            // was unticked at load belongs to an item that is not there.
            if (MicrosoftEdgeLocales_CheckBtn.IsChecked == true && InitialMicrosoftEdgeLocalesState)
            {
                InstallationClass.MicrosoftEdgeLocalesDelete();
                NeedRestartPage = true;
            }

            if (MicrosoftEdgeInstaller_CheckBtn.IsChecked == true && InitialMicrosoftEdgeInstallerState)
            {
                InstallationClass.MicrosoftEdgeInstallerDelete();
                NeedRestartPage = true;
            }

            if (MicrosoftEdgeUpdate_CheckBtn.IsChecked == true && InitialMicrosoftEdgeUpdateState)
            {
                InstallationClass.MicrosoftEdgeUpdateDelete();
                NeedRestartPage = true;
            }

            if (MicrosoftEdgeUnnecessaryFiles_CheckBtn.IsChecked == true && InitialMicrosoftEdgeUnnecessaryFilesState)
            {
                InstallationClass.MicrosoftEdgeUnnecessaryFilesDelete();
                NeedRestartPage = true;
            }

            if (MicrosoftEdgeGuestProfile_CheckBtn.IsChecked == true && InitialMicrosoftEdgeGuestProfileState)
            {
                InstallationClass.MicrosoftEdgeGuestProfileDelete();
                NeedRestartPage = true;
            }

            if (MicrosoftEdgeCache_CheckBtn.IsChecked == true && InitialMicrosoftEdgeCacheState)
            {
                InstallationClass.MicrosoftEdgeCacheDelete();
                NeedRestartPage = true;
            }

            // Rebuilding the page is the only way the size labels, found states and initial states
            // get refreshed after a delete.
            if (NeedRestartPage)
            {
                RefreshMicrosoftEdge();
            }
        }

        /// <summary>
        /// Creates a fresh MicrosoftEdge page, which runs its own Loaded sequence and measures
        /// everything again, and makes it NavigationVM.CurrentView. If DataContext is not a
        /// NavigationVM, the new page is created but never shown.
        /// </summary>
        private void RefreshMicrosoftEdge()
        {
            var newPage = new MicrosoftEdge();

            if (this.DataContext is NavigationVM navigationViewModel)
            {
                navigationViewModel.CurrentView = newPage;
            }
        }

        /// <summary>
        /// Compares each bool? tick with its bool initial state; a null tick differs from both true
        /// and false, so it counts as a change. Example: Locales found (initial true) and then
        /// unticked gives localesChanged true, which enables Apply. Ticking it again makes every
        /// comparison false and disables Apply.
        /// </summary>
        private void UpdateChangesMade()
        {
            bool localesChanged = MicrosoftEdgeLocales_CheckBtn.IsChecked != InitialMicrosoftEdgeLocalesState;
            bool installerChanged = MicrosoftEdgeInstaller_CheckBtn.IsChecked != InitialMicrosoftEdgeInstallerState;
            bool updateChanged = MicrosoftEdgeUpdate_CheckBtn.IsChecked != InitialMicrosoftEdgeUpdateState;
            bool unnecessaryFilesChanged = MicrosoftEdgeUnnecessaryFiles_CheckBtn.IsChecked != InitialMicrosoftEdgeUnnecessaryFilesState;
            bool guestProfileChanged = MicrosoftEdgeGuestProfile_CheckBtn.IsChecked != InitialMicrosoftEdgeGuestProfileState;
            bool cacheChanged = MicrosoftEdgeCache_CheckBtn.IsChecked != InitialMicrosoftEdgeCacheState;

            ChangesMade = localesChanged || installerChanged || updateChanged || unnecessaryFilesChanged || guestProfileChanged || cacheChanged;

            if (ChangesMade == true)
            {
                this.ApplyButton.IsEnabled = true;
                this.ApplyButton.Opacity = 1;
            }
            else
            {
                this.ApplyButton.IsEnabled = false;
                this.ApplyButton.Opacity = 0.5;
            }
        }

        /// <summary>
        /// Each Checked handler sets its item's state label to one Base64-decoded text in one
        /// colour, then recomputes ChangesMade. The result of the SizeCheck call is not used, so no
        /// label changes because of it.
        /// </summary>
        private void MicrosoftEdgeLocales_CheckBtn_Checked(object sender, RoutedEventArgs e) 
        {
            SizeCheck.MicrosoftEdgeLocalesSize();
            this.MicrosoftEdgeLocales_State.Text = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String("RGVsZXRl"));
            this.MicrosoftEdgeLocales_State.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(239, 68, 68));

            UpdateChangesMade();
        }
        /// <summary>
        /// Same pattern as the Locales handler, without the size call.
        /// </summary>
        private void MicrosoftEdgeInstaller_CheckBtn_Checked(object sender, RoutedEventArgs e) 
        {
            this.MicrosoftEdgeInstaller_State.Text = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String("RGVsZXRl"));
            this.MicrosoftEdgeInstaller_State.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(239, 68, 68));

            UpdateChangesMade();
        }
        /// <summary>
        /// Same pattern for the update item; the label text and colour match the other Checked
        /// handlers.
        /// </summary>
        private void MicrosoftEdgeUpdate_CheckBtn_Checked(object sender, RoutedEventArgs e) 
        {
            this.MicrosoftEdgeUpdate_State.Text = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String("RGVsZXRl"));
            this.MicrosoftEdgeUpdate_State.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(239, 68, 68));

            UpdateChangesMade();
        }
        /// <summary>
        /// Guest-profile Checked handler; its SizeCheck result is not used, so only the label and
        /// colour change.
        /// </summary>
        private void MicrosoftEdgeGuestProfile_CheckBtn_Checked(object sender, RoutedEventArgs e) 
        {

            SizeCheck.MicrosoftEdgeGuestProfileSize();
            this.MicrosoftEdgeGuestProfile_State.Text = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String("RGVsZXRl"));
            this.MicrosoftEdgeGuestProfile_State.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(239, 68, 68));

            UpdateChangesMade();
        }

        /// <summary>
        /// Cache Checked handler, same label, colour and UpdateChangesMade call as the others.
        /// </summary>
        private void MicrosoftEdgeCache_CheckBtn_Checked(object sender, RoutedEventArgs e) 
        {
            this.MicrosoftEdgeCache_State.Text = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String("RGVsZXRl"));
            this.MicrosoftEdgeCache_State.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(239, 68, 68));

            UpdateChangesMade();
        }
        /// <summary>
        /// Each Unchecked handler sets the state label to a second Base64-decoded text and a second
        /// colour, then recomputes ChangesMade. Neither handler restores the grey "Not Found" label
        /// used for missing items.
        /// </summary>
        private void MicrosoftEdgeLocales_CheckBtn_Unchecked(object sender, RoutedEventArgs e) 
        {
            this.MicrosoftEdgeLocales_State.Text = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String("S2VlcCBGaWxl"));
            this.MicrosoftEdgeLocales_State.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(75, 181, 67));
            
            UpdateChangesMade();
        }
        /// <summary>
        /// Same Unchecked pattern for the installer item.
        /// </summary>
        private void MicrosoftEdgeInstaller_CheckBtn_Unchecked(object sender, RoutedEventArgs e) 
        {
            this.MicrosoftEdgeInstaller_State.Text = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String("S2VlcCBGaWxl"));
            this.MicrosoftEdgeInstaller_State.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(75, 181, 67));
            
            UpdateChangesMade();
        }
        /// <summary>
        /// Same Unchecked pattern for the update item.
        /// </summary>
        private void MicrosoftEdgeUpdate_CheckBtn_Unchecked(object sender, RoutedEventArgs e) 
        {
            this.MicrosoftEdgeUpdate_State.Text = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String("S2VlcCBGaWxl"));
            this.MicrosoftEdgeUpdate_State.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(75, 181, 67));
            
            UpdateChangesMade();
        }
        /// <summary>
        /// The guest-profile size result is not used here either; only the label, colour and
        /// ChangesMade are updated.
        /// </summary>
        private void MicrosoftEdgeGuestProfile_CheckBtn_Unchecked(object sender, RoutedEventArgs e) 
        {
            SizeCheck.MicrosoftEdgeGuestProfileSize();
            this.MicrosoftEdgeGuestProfile_State.Text = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String("S2VlcCBGaWxl"));
            this.MicrosoftEdgeGuestProfile_State.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(75, 181, 67));
            
            UpdateChangesMade();
        }

        /// <summary>
        /// Same Unchecked pattern for the cache item.
        /// </summary>
        private void MicrosoftEdgeCache_CheckBtn_Unchecked(object sender, RoutedEventArgs e) 
        {
            this.MicrosoftEdgeCache_State.Text = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String("S2VlcCBGaWxl"));
            this.MicrosoftEdgeCache_State.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(75, 181, 67));
            
            UpdateChangesMade();
        }

        /// <summary>
        /// Checked handler for the unnecessary-files item, matching the label and colour of the
        /// other Checked handlers.
        /// </summary>
        private void MicrosoftEdgeUnnecessaryFiles_CheckBtn_Checked(object sender, RoutedEventArgs e) 
        {
            this.MicrosoftEdgeUnnecessaryFiles_State.Text = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String("RGVsZXRl"));
            this.MicrosoftEdgeUnnecessaryFiles_State.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(239, 68, 68));
            UpdateChangesMade();
        }

        /// <summary>
        /// Unchecked handler for the unnecessary-files item; its SizeCheck result is not used, so
        /// only the label and ChangesMade change.
        /// </summary>
        private void MicrosoftEdgeUnnecessaryFiles_CheckBtn_Unchecked(object sender, RoutedEventArgs e) 
        {

            SizeCheck.MicrosoftEdgeUnnecessaryFilesSize();
            this.MicrosoftEdgeUnnecessaryFiles_State.Text = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String("S2VlcCBGaWxl"));
            this.MicrosoftEdgeUnnecessaryFiles_State.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(75, 181, 67));
            UpdateChangesMade();
        }
    }
}
