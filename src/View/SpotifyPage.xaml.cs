/*
 * Shows the Spotify cache and locale folders with their sizes, lets the user tick which to remove,
 * and deletes the ticked ones. On load, Grid_Loaded fills in sizes, locks checkboxes for items
 * that CheckClass reports as absent, and records each box's starting state. The Checked and
 * Unchecked handlers update the status text and call UpdateChangesMade, which enables Apply only
 * when a box differs from its starting state. Apply closes Spotify, deletes only the newly ticked
 * items, and then swaps in a fresh page so the load checks run again.
 */
using Debloater.Check;
using Debloater.Installation;
using Debloater.ViewModel;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Debloater.View
{
    /// <summary>
    /// Логика взаимодействия для SpotifyPage.xaml
    /// </summary>
    public partial class SpotifyPage : UserControl
    {
        /// <summary>
        /// Whether the locales box was checked at load. True means the folder was already absent
        /// and the box was locked, so Apply skips it.
        /// </summary>
        private bool InitialSpotifyLocalesState;
        private bool InitialSpotifyCacheState;
        /// <summary>
        /// Holds the result of the last UpdateChangesMade comparison. It is read only inside that
        /// method, to toggle the Apply button.
        /// </summary>
        private bool ChangesMade;

        public SpotifyPage()
        {
            InitializeComponent();
        }

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            // Проверка наличия и отображение размера файлов
            long size = 0;
            {
                // Each size is queried again for the label and for the sum. A zero size leaves
                // that label as set in XAML and adds nothing: with a 300-byte cache and empty
                // locales, the total shows the formatted 300.
                if (SizeCheck.SpotifyCacheSize() != 0)
                {
                    SpotifyCacheSize.Text = "(" + SizeCheck.FormatBytes(SizeCheck.SpotifyCacheSize()) + ")";
                    size += SizeCheck.SpotifyCacheSize();
                }
                if (SizeCheck.SpotifyLocalesSize() != 0)
                {
                    SpotifyLocalesSize.Text = "(" + SizeCheck.FormatBytes(SizeCheck.SpotifyLocalesSize()) + ")";
                    size += SizeCheck.SpotifyLocalesSize();
                }

                SpotifySize.Text = SizeCheck.FormatBytes(size);
            }

            // Проверка - были ли папки уже удалены и блокировка чекбокса при соответствующих условиях
            {
                if (CheckClass.SpotifyCache())
                {
                    SpotifyCache_CheckBtn.IsChecked = false;
                }
                else
                {
                    // Setting IsChecked to true raises the Checked handler, which writes the
                    // pending text and may enable Apply. The next lines overwrite that text, and
                    // the end of this method disables Apply again.
                    SpotifyCache_CheckBtn.IsChecked = true;
                    SpotifyCache_CheckBtn.IsEnabled = false;
                    SpotifyCache_CheckBtn.Opacity = .5;

                    SpotifyCacheState.Text = "Удалены";
                    SpotifyCacheState.Foreground = Brushes.Aqua;
                }


                if (CheckClass.SpotifyLocales())
                {
                    SpotifyLocales_CheckBtn.IsChecked = false;
                }
                else
                {
                    SpotifyLocales_CheckBtn.IsChecked = true;
                    SpotifyLocales_CheckBtn.IsEnabled = false;
                    SpotifyLocales_CheckBtn.Opacity = .5;

                    SpotifyLocalesState.Text = "Удалены";
                    SpotifyLocalesState.Foreground = Brushes.Aqua;
                }
            }

            // ApplyButton
            InitialSpotifyLocalesState = SpotifyLocales_CheckBtn.IsChecked ?? false;
            InitialSpotifyCacheState = SpotifyCache_CheckBtn.IsChecked ?? false;
            // Starting states are taken only after the checks above, so locked boxes count as
            // unchanged. Apply is reset because the Checked events above may have enabled it.
            ApplyButton.IsEnabled = false;
            ApplyButton.Opacity = .5;
        }

        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            // Spotify is closed and the UI thread pauses half a second before any deletion; the
            // window is unresponsive during the pause.
            CloseProcess.SpotifyKill();
            Thread.Sleep(500);
            bool flag = false;

            // A folder is deleted only if it is checked now and was unchecked at load, so locked,
            // already-removed items are not deleted again.
            if (SpotifyLocales_CheckBtn.IsChecked == true && InitialSpotifyLocalesState == false)
            {
                InstallationClass.SpotifyLocalesDelete();
                flag = true;
            }
            if (SpotifyCache_CheckBtn.IsChecked == true && InitialSpotifyCacheState == false)
            {
                InstallationClass.SpotifyCacheDelete();
                flag = true;
            }

            if (flag)
            {
                RefreshSpotifyPage();
            }
        }

        private void RefreshSpotifyPage()
        {
            // A new page is built so that its Grid_Loaded re-reads sizes and states. If
            // DataContext is not a NavigationVM, the swap is skipped and this page stays.
            SpotifyPage spotifyPage = new SpotifyPage();

            if (this.DataContext is NavigationVM navigationVM)
            {
                navigationVM.CurrentView = spotifyPage;
            }
        }


        private void SpotifyLocales_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            SpotifyLocalesState.Text = "Будут удалены";
            SpotifyLocalesState.Foreground = Brushes.Aqua;
            UpdateChangesMade();
        }

        private void SpotifyCache_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            SpotifyCacheState.Text = "Будет очищен";
            SpotifyCacheState.Foreground = Brushes.Aqua;
            UpdateChangesMade();
        }

        private void SpotifyLocales_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            SpotifyLocalesState.Text = "Не удалены";
            SpotifyLocalesState.Foreground = Brushes.Crimson;
            UpdateChangesMade();
        }

        private void SpotifyCache_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            SpotifyCacheState.Text = "Не очищен";
            SpotifyCacheState.Foreground = Brushes.Crimson;
            UpdateChangesMade();
        }

        private void CheckAll_Click(object sender, RoutedEventArgs e)
        {
            // Checked fires only for boxes that were unchecked; locked boxes are already true and
            // raise nothing.
            SpotifyLocales_CheckBtn.IsChecked = true;
            SpotifyCache_CheckBtn.IsChecked = true;
        }

        private void UpdateChangesMade()
        {
            // Example: locales unchecked at load and now checked gives true != false, so Apply is
            // enabled; unchecking it again makes both equal and disables Apply.
            ChangesMade = SpotifyLocales_CheckBtn.IsChecked != InitialSpotifyLocalesState
                            || SpotifyCache_CheckBtn.IsChecked != InitialSpotifyCacheState;

            if (ChangesMade)
            {
                ApplyButton.IsEnabled = true;
                ApplyButton.Opacity = 1;
            }
            else
            {
                ApplyButton.IsEnabled = false;
                ApplyButton.Opacity = .5;
            }
        }
    }
}
