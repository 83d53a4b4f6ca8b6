/*
 * Code-behind for a control that lists two Spotify items, cache and locales, each with a size
 * label and a checkbox, and deletes the ones the user unchecks. The constructor fills the size
 * labels at once. The presence check waits for the Loaded event, which records each checkbox's
 * starting value in two fields. Each Checked or Unchecked handler updates that item's state label
 * and compares the boxes with those starting values to enable or dim the apply button. Applying
 * ends the Spotify process, deletes each changed item, and swaps in a fresh instance through the
 * navigation view model so sizes and states are read again.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Threading;
using Debloater.ViewModel;

namespace Debloater.Pages
{
    public partial class Spotify : UserControl
    {
        /// <summary>
        /// These hold the checkbox values captured after the presence check. A box counts as
        /// changed only while it differs from its stored value.
        /// </summary>
        private bool InitialSpotifyLocalesState;
        private bool InitialSpotifyCacheState;
        /// <summary>
        /// Recomputed by UpdateChangesMade and read only there.
        /// </summary>
        private bool ChangesMade;

        public Spotify()
        {
            InitializeComponent();
            Loaded += MainContent_Loaded;
            // Called without await. Its body has no pending await, so the size labels are set
            // before the constructor returns.
            LoadSecondaryContentAsync();
        }

        private async Task LoadSecondaryContentAsync()
        {
            // A zero size leaves the label with its XAML text. Otherwise the formatted size is
            // placed between two fixed decoded strings.
            if (Check.SizeCheck.SpotifyCacheSize() != 0)
            {
                SpotifyCache_Size.Text = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String("KA==")) + Check.SizeCheck.FormatBytes(Check.SizeCheck.SpotifyCacheSize()) + System.Text.Encoding.UTF8.GetString(Convert.FromBase64String("KQ=="));
            }

            if (Check.SizeCheck.SpotifyLocalesSize() != 0)
            {
                SpotifyLocales_Size.Text = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String("KA==")) + Check.SizeCheck.FormatBytes(Check.SizeCheck.SpotifyLocalesSize()) + System.Text.Encoding.UTF8.GetString(Convert.FromBase64String("KQ=="));
            }

            await Task.CompletedTask;
        }

        private async Task LoadMainContentAsync()
        {
            // An absent item gets an unchecked, disabled, half-opaque box and a fixed state text.
            // Because the box is disabled, the user cannot select it and CheckAll and UncheckAll
            // skip it.
            if (Check.CheckClass.SpotifyCache())
            {
                SpotifyCache_CheckBtn.IsChecked = true;
            }
            else
            {
                SpotifyCache_CheckBtn.IsChecked = false;
                SpotifyCache_CheckBtn.IsEnabled = false;
                SpotifyCache_CheckBtn.Opacity = 0.5;
                SpotifyCache_State.Text = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String("VW5pbnN0YWxsZWQ="));
                SpotifyCache_State.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(212, 91, 91));
            }

            if (Check.CheckClass.SpotifyLocales())
            {
                SpotifyLocales_CheckBtn.IsChecked = true;
            }
            else
            {
                SpotifyLocales_CheckBtn.IsChecked = false;
                SpotifyLocales_CheckBtn.IsEnabled = false;
                SpotifyLocales_CheckBtn.Opacity = 0.5;
                SpotifyLocales_State.Text = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String("VW5pbnN0YWxsZWQ="));
                SpotifyLocales_State.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(212, 91, 91));
            }

            // Captured after both boxes are set, so the stored values match what the user first
            // sees. The apply button starts disabled because nothing differs yet.
            InitialSpotifyLocalesState = SpotifyLocales_CheckBtn.IsChecked == true;
            InitialSpotifyCacheState = SpotifyCache_CheckBtn.IsChecked == true;

            ApplyButton.IsEnabled = false;
            ApplyButton.Opacity = 0.5;

            await Task.CompletedTask;
        }

        private async void MainContent_Loaded(object sender, RoutedEventArgs e)
        {
            LoadingText.Visibility = Visibility.Visible;
            MainContent.Visibility = Visibility.Collapsed;

            // The short delay yields to the dispatcher, giving the loading text a chance to render
            // before the checks run on the UI thread.
            await Task.Delay(35);

            await LoadMainContentAsync();

            LoadingText.Visibility = Visibility.Collapsed;
            MainContent.Visibility = Visibility.Visible;
        }

        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            // Spotify is ended first, and the thread then blocks for 1500 ms before any deletion.
            Check.CloseProcess.SpotifyKill();

            Thread.Sleep(1500);

            bool changesApplied = false;

            // An enabled box can only start checked, so a difference here means it is now
            // unchecked and the item is deleted. A box unchecked and then rechecked matches again
            // and is left alone.
            if (SpotifyLocales_CheckBtn.IsChecked != InitialSpotifyLocalesState)
            {
                Installation.InstallationClass.SpotifyLocalesDelete();
                changesApplied = true;
            }

            if (SpotifyCache_CheckBtn.IsChecked != InitialSpotifyCacheState)
            {
                Installation.InstallationClass.SpotifyCacheDelete();
                changesApplied = true;
            }

            // When nothing differed, no refresh happens. The button is normally disabled in that
            // case anyway.
            if (changesApplied)
            {
                RefreshSpotifyPage();
            }
        }

        private void RefreshSpotifyPage()
        {
            // A new instance reruns the constructor and the Loaded handling, giving new sizes and
            // starting values. If DataContext is not a NavigationVM, the new page is discarded and
            // this one stays.
            var newSpotifyPage = new Spotify();

            if (this.DataContext is NavigationVM vm)
            {
                vm.CurrentView = newSpotifyPage;
            }
        }

        /// <summary>
        /// Shows the decoded present-state text in a fixed colour. The matching Unchecked handlers
        /// show a different decoded text in another colour.
        /// </summary>
        private void SpotifyLocales_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            SpotifyLocales_State.Text = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String("SW5zdGFsbGVk"));
            SpotifyLocales_State.Foreground = new SolidColorBrush(Color.FromRgb(120, 212, 107));
            UpdateChangesMade();
        }

        private void SpotifyCache_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            SpotifyCache_State.Text = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String("SW5zdGFsbGVk"));
            SpotifyCache_State.Foreground = new SolidColorBrush(Color.FromRgb(120, 212, 107));
            UpdateChangesMade();
        }

        private void SpotifyLocales_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            SpotifyLocales_State.Text = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String("UmVtb3Zl"));
            SpotifyLocales_State.Foreground = new SolidColorBrush(Color.FromRgb(201, 81, 169));
            UpdateChangesMade();
        }

        private void SpotifyCache_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            SpotifyCache_State.Text = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String("UmVtb3Zl"));
            SpotifyCache_State.Foreground = new SolidColorBrush(Color.FromRgb(201, 81, 169));
            UpdateChangesMade();
        }

        /// <summary>
        /// Example: locales started checked and is now unchecked while cache is unchanged, so
        /// localesChanged is true and the button becomes enabled at full opacity. Rechecking
        /// locales makes both flags false and dims the button to 0.5.
        /// </summary>
        private void UpdateChangesMade()
        {
            bool localesChanged = SpotifyLocales_CheckBtn.IsChecked != InitialSpotifyLocalesState;
            bool cacheChanged = SpotifyCache_CheckBtn.IsChecked != InitialSpotifyCacheState;

            ChangesMade = localesChanged || cacheChanged;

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

        private void CheckAll_Click(object sender, RoutedEventArgs e)
        {
            // Disabled boxes belong to absent items and are skipped, as in UncheckAll.
            if (SpotifyLocales_CheckBtn.IsEnabled)
            {
                SpotifyLocales_CheckBtn.IsChecked = true;
            }
            if (SpotifyCache_CheckBtn.IsEnabled)
            {
                SpotifyCache_CheckBtn.IsChecked = true;
            }
        }

        /// <summary>
        /// Mirrors CheckAll, so absent items keep their disabled, unchecked state.
        /// </summary>
        private void UncheckAll_Click(object sender, RoutedEventArgs e)
        {
            if (SpotifyLocales_CheckBtn.IsEnabled)
            {
                SpotifyLocales_CheckBtn.IsChecked = false;
            }
            if (SpotifyCache_CheckBtn.IsEnabled)
            {
                SpotifyCache_CheckBtn.IsChecked = false;
            }
        }
    }
}
