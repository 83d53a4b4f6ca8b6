/*
 * Presents two settings toggles, auto update and Discord rich presence, and applies only the ones
 * the user changed. On load the page shows a loading text, reads each current state through
 * Check.CheckClass, ticks the matching checkbox and stores that as the baseline. Every checkbox
 * change updates the state label and compares both boxes to the baseline to enable or disable
 * Apply. Apply calls the matching InstallationClass on or off method for each changed toggle, then
 * swaps in a new Settings page through the navigation view model so the baseline is read again
 * from the applied state.
 */
using DiscordRPC;
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Debloater.Pages
{
    /// <summary>
    /// Interaction logic for Settings.xaml
    /// </summary>
    public partial class Settings : UserControl
    {
        /// <summary>
        /// Baseline read at load; the checkbox handlers and Apply compare against it, so it must be
        /// set before the user interacts.
        /// </summary>
        private bool InitialAutoUpdateState;
        private bool InitialDiscordRPCState;
        /// <summary>
        /// Written only by UpdateChangesMade; true when either checkbox differs from its baseline.
        /// </summary>
        private bool ChangesMade;

        private void AutoUpdate_ExplanationCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The panel is made visible first so the fade from 0 to 1 opacity can be seen; the
            // animation runs on the inner content element, not the panel.
            AutoUpdate_Explanation.Visibility = Visibility.Visible;
            var fadeInAnimation = new DoubleAnimation()
            {
                From = 0,
                To = 1,
                Duration = TimeSpan.FromSeconds(0.2)
            };
            AutoUpdate_ContentExplanation.BeginAnimation(OpacityProperty, fadeInAnimation);
        }

        private void AutoUpdate_ExplanationCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            var fadeOutAnimation = new DoubleAnimation()
            {
                From = 1,
                To = 0,
                Duration = TimeSpan.FromSeconds(0.2)
            };
            // The panel collapses only after the 0.2 second fade ends, so it stays in layout while
            // fading.
            fadeOutAnimation.Completed += (s, args) =>
            {
                AutoUpdate_Explanation.Visibility = Visibility.Collapsed;
            };
            AutoUpdate_ContentExplanation.BeginAnimation(OpacityProperty, fadeOutAnimation);
        }

        private void DiscordRPC_ExplanationCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            DiscordRPC_Explanation.Visibility = Visibility.Visible;
            var fadeInAnimation = new DoubleAnimation()
            {
                From = 0,
                To = 1,
                Duration = TimeSpan.FromSeconds(0.2)
            };
            DiscordRPC_ContentExplanation.BeginAnimation(OpacityProperty, fadeInAnimation);
        }

        private void DiscordRPC_ExplanationCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            var fadeOutAnimation = new DoubleAnimation()
            {
                From = 1,
                To = 0,
                Duration = TimeSpan.FromSeconds(0.2)
            };
            fadeOutAnimation.Completed += (s, args) =>
            {
                // When the fade-out ends this also clears any Discord presence; the
                // null-conditional call skips it if no client exists.
                DiscordClass.DiscordRpcClient?.ClearPresence();
                DiscordRPC_Explanation.Visibility = Visibility.Collapsed;
            };
            DiscordRPC_ContentExplanation.BeginAnimation(OpacityProperty, fadeOutAnimation);
        }

        public Settings()
        {
            Startup.Startup.UpdateDiscord("Settings");
            InitializeComponent();
            // Loading waits for Loaded so state is read once the controls are in the visual tree;
            // Loaded can fire again if the page is re-added, repeating the load.
            Loaded += MainContent_Loaded;
        }


        private async Task LoadMainContentAsync()
        {
            // Setting IsChecked raises the Checked handler while the baseline fields still hold
            // their default false, so that handler sets a label and runs UpdateChangesMade against
            // a stale baseline; the label set here and the Apply reset below override both.
            if (Check.CheckClass.AutoUpdate())
            {
                AutoUpdate_CheckBtn.IsChecked = true;
                AutoUpdate_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("RW5hYmxlZA=="));
            }
            else
            {
                AutoUpdate_CheckBtn.IsChecked = false;
            }

            if (Check.CheckClass.DiscordRPC())
            {
                DiscordRPC_CheckBtn.IsChecked = true;
                DiscordRPC_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("RW5hYmxlZA=="));
            }
            else
            {
                DiscordRPC_CheckBtn.IsChecked = false;
            }

            // IsChecked is a nullable bool; an indeterminate box counts as off for the baseline.
            InitialAutoUpdateState = AutoUpdate_CheckBtn.IsChecked ?? false;
            InitialDiscordRPCState = DiscordRPC_CheckBtn.IsChecked ?? false;

            // Apply starts disabled and dimmed because the events raised above may have enabled it
            // while the baseline was still false.
            ApplyButton.IsEnabled = false;
            ApplyButton.Opacity = 0.5;

            await Task.Delay(300);
        }

        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            bool refreshNeeded = false;

            // A toggle is acted on only when its box differs from the baseline; comparing with ==
            // true or == false means an indeterminate box triggers neither call. Example: baseline
            // false and box now checked, so AutoUpdateOn runs and a refresh follows.
            if (AutoUpdate_CheckBtn.IsChecked == true && InitialAutoUpdateState == false)
            {
                Installation.InstallationClass.AutoUpdateOn();
                refreshNeeded = true;
            }
            if (AutoUpdate_CheckBtn.IsChecked == false && InitialAutoUpdateState == true)
            {
                Installation.InstallationClass.AutoUpdateOff();
                refreshNeeded = true;
            }
            if (DiscordRPC_CheckBtn.IsChecked == true && InitialDiscordRPCState == false)
            {
                Installation.InstallationClass.DiscordRPCOn();
                refreshNeeded = true;
            }
            if (DiscordRPC_CheckBtn.IsChecked == false && InitialDiscordRPCState == true)
            {
                Installation.InstallationClass.DiscordRPCOff();
                refreshNeeded = true;
            }

            if (refreshNeeded)
            {
                RefreshSettingsPage();
            }
        }

        private void RefreshSettingsPage()
        {
            // The new page re-runs the whole load and re-reads both states, so its baseline
            // matches what was just applied; it is shown only when the DataContext is a
            // NavigationVM.
            Settings newPage = new Settings();
            if (DataContext is ViewModel.NavigationVM navigationVM)
            {
                navigationVM.CurrentView = newPage;
            }
        }

        private void AutoUpdate_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            // The label depends on the baseline as well as the new check state: with a baseline of
            // on, checking sets the other label; with a baseline of off, checking sets the label
            // used at load for an enabled setting.
            if (InitialAutoUpdateState == true)
            {
                AutoUpdate_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("RGlzYWJsZWQ="));
            }
            if (InitialAutoUpdateState == false)
            {
                AutoUpdate_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("RW5hYmxlZA=="));
            }

            UpdateChangesMade();
        }

        private void AutoUpdate_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            if (InitialAutoUpdateState == true)
            {
                AutoUpdate_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("RW5hYmxlZA=="));
            }
            if (InitialAutoUpdateState == false)
            {
                AutoUpdate_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("RGlzYWJsZWQ="));
            }

            UpdateChangesMade();
        }

        private void DiscordRPC_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Same baseline-dependent labelling as the auto update handlers, applied to the
            // Discord state text.
            if(InitialDiscordRPCState == true)
            {
                DiscordRPC_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("RGlzYWJsZWQ="));
            }
            if (InitialDiscordRPCState == false)
            {
                DiscordRPC_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("RW5hYmxlZA=="));
            }

            UpdateChangesMade();
        }

        private void DiscordRPC_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            if (InitialDiscordRPCState == true)
            {
                DiscordRPC_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("RW5hYmxlZA=="));
            }
            if (InitialDiscordRPCState == false)
            {
                DiscordRPC_State.Text = Encoding.UTF8.GetString(Convert.FromBase64String("RGlzYWJsZWQ="));
            }

            UpdateChangesMade();
        }

        /// <summary>
        /// Declared async void because it is an event handler, so there is no caller to await it.
        /// </summary>
        private async void MainContent_Loaded(object sender, RoutedEventArgs e)
        {
            Startup.Startup.UpdateDiscord("Settings");

            LoadingText.Visibility = Visibility.Visible;
            MainContent.Visibility = Visibility.Collapsed;

            // The loading text stays for at least this 250 ms plus the 300 ms delay at the end of
            // LoadMainContentAsync before the content appears.
            await Task.Delay(250);

            await LoadMainContentAsync();

            LoadingText.Visibility = Visibility.Collapsed;
            MainContent.Visibility = Visibility.Visible;
        }

        private void UpdateChangesMade()
        {
            // Comparing a nullable bool with a bool: a null, indeterminate, box is unequal to
            // either baseline and counts as a change.
            var isAutoUpdateChanged = AutoUpdate_CheckBtn.IsChecked != InitialAutoUpdateState;
            var isDiscordRPCChanged = DiscordRPC_CheckBtn.IsChecked != InitialDiscordRPCState;

            ChangesMade = isAutoUpdateChanged || isDiscordRPCChanged;

            // Enabled state and opacity are set together so the dimmed look always matches whether
            // Apply can be clicked.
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
    }
}
