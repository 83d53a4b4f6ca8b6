/*
 * Shows a page listing five removable Yandex items, each with a size label, a checkbox and a state
 * glyph. When the page loads, it shows a loading text and reads each item's size on worker
 * threads. Then, on the UI thread, it ticks the box of each item the check reports present and
 * locks the box of each item it reports missing. The box states right after loading become a
 * baseline, and every checkbox event compares the boxes against it to enable or disable Apply.
 * Apply stops the Yandex processes and deletes each item whose box went from ticked to unticked.
 * If any item was deleted, it swaps in a fresh page, so the scan runs again.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Debloater.Check;
using Debloater.Installation;
using Debloater.ViewModel;

namespace Debloater.Pages
{
    public partial class Yandex : UserControl
    {
        /// <summary>
        /// These are the box states captured right after loading. They stay fixed until the page is
        /// rebuilt and are the baseline both for enabling Apply and for deciding what Apply
        /// deletes.
        /// </summary>
        private bool InitialYandexLocalesState;
        private bool InitialYandexInstallerState;
        private bool InitialYandexUpdateState;
        private bool InitialYandexUnnecessaryFilesState;
        private bool InitialYandexCacheState;
        /// <summary>
        /// Set by UpdateChangesMade; it is true when at least one box differs from its baseline.
        /// </summary>
        private bool ChangesMade;

        /// <summary>
        /// The scan hangs off Loaded rather than running here, so every new instance, including one
        /// made by RefreshYandexPage, scans once it is shown.
        /// </summary>
        public Yandex()
        {
            InitializeComponent();
            Loaded += MainContent_Loaded;
        }

        /// <summary>
        /// This runs off the UI thread, since MainContent_Loaded starts it through Task.Run, so
        /// every control access goes through Dispatcher.Invoke.
        /// </summary>
        private async Task LoadMainContentAsync()
        {
            long totalSize = 0;

            var tasks = new List<Task>();

            // Each size is read once here as a guard and again inside the task. An item that
            // reports 0 gets no task, so its label keeps whatever text the XAML gave it.
            if (SizeCheck.YandexCacheSize() != 0)
            {
                tasks.Add(Task.Run(() =>
                {
                    long cacheSize = SizeCheck.YandexCacheSize();
                    // The label write and the running total both go through the dispatcher, so the
                    // additions run one at a time on the UI thread instead of racing across worker
                    // threads.
                    Dispatcher.Invoke(() =>
                    {
                        YandexCache_Size.Text = "[ " + SizeCheck.FormatBytes(cacheSize) + " ]";
                        totalSize += cacheSize;
                    });
                }));
            }

            if (SizeCheck.YandexInstallerSize() != 0)
            {
                tasks.Add(Task.Run(() =>
                {
                    long installerSize = SizeCheck.YandexInstallerSize();
                    Dispatcher.Invoke(() =>
                    {
                        YandexInstaller_Size.Text = "[ " + SizeCheck.FormatBytes(installerSize) + " ]";
                        totalSize += installerSize;
                    });
                }));
            }

            if (SizeCheck.YandexLocalesSize() != 0)
            {
                tasks.Add(Task.Run(() =>
                {
                    long localesSize = SizeCheck.YandexLocalesSize();
                    Dispatcher.Invoke(() =>
                    {
                        YandexLocales_Size.Text = "[ " + SizeCheck.FormatBytes(localesSize) + " ]";
                        totalSize += localesSize;
                    });
                }));
            }

            if (SizeCheck.YandexUnnecessaryFilesSize() != 0)
            {
                tasks.Add(Task.Run(() =>
                {
                    long unnecessaryfilesSize = SizeCheck.YandexUnnecessaryFilesSize();
                    Dispatcher.Invoke(() =>
                    {
                        YandexUnnecessaryFiles_Size.Text = "[ " + SizeCheck.FormatBytes(unnecessaryfilesSize) + " ]";
                        totalSize += unnecessaryfilesSize;
                    });
                }));
            }

            if (SizeCheck.YandexUpdateSize() != 0)
            {
                tasks.Add(Task.Run(() =>
                {
                    long updateSize = SizeCheck.YandexUpdateSize();
                    Dispatcher.Invoke(() =>
                    {
                        YandexUpdate_Size.Text = "[ " + SizeCheck.FormatBytes(updateSize) + " ]";
                        totalSize += updateSize;
                    });
                }));
            }

            // Waits for every label update. When all sizes are 0 the list is empty and WhenAll
            // completes at once.
            await Task.WhenAll(tasks);

            // Setting IsChecked to true fires the Checked handler, which calls UpdateChangesMade
            // while the Initial fields still hold their old values (false on a fresh page), so
            // Apply can be switched on here. That is why the baseline is captured and Apply
            // switched off only after all five boxes are set.
            Dispatcher.Invoke(() =>
            {
                if (CheckClass.YandexLocales())
                {
                    YandexLocales_CheckBtn.IsChecked = true;
                }
                else
                {
                    // An item the check reports missing is locked: unticked, disabled, dimmed and
                    // marked with a red cross. The glyph is written after IsChecked, so it
                    // replaces anything an Unchecked handler may have written.
                    YandexLocales_CheckBtn.IsChecked = false;
                    YandexLocales_CheckBtn.IsEnabled = false;
                    YandexLocales_CheckBtn.Opacity = 0.5;
                    YandexLocales_State.Text = "ⅹ";
                    YandexLocales_State.Foreground = new SolidColorBrush(Color.FromRgb(255, 80, 80));
                }

                if (CheckClass.YandexInstaller())
                {
                    YandexInstaller_CheckBtn.IsChecked = true;
                }
                else
                {
                    YandexInstaller_CheckBtn.IsChecked = false;
                    YandexInstaller_CheckBtn.IsEnabled = false;
                    YandexInstaller_CheckBtn.Opacity = 0.5;
                    YandexInstaller_State.Text = "ⅹ";
                    YandexInstaller_State.Foreground = new SolidColorBrush(Color.FromRgb(255, 80, 80));
                }

                if (CheckClass.YandexUpdate())
                {
                    YandexUpdate_CheckBtn.IsChecked = true;
                }
                else
                {
                    YandexUpdate_CheckBtn.IsChecked = false;
                    YandexUpdate_CheckBtn.IsEnabled = false;
                    YandexUpdate_CheckBtn.Opacity = 0.5;
                    YandexUpdate_State.Text = "ⅹ";
                    YandexUpdate_State.Foreground = new SolidColorBrush(Color.FromRgb(255, 80, 80));
                }

                if (CheckClass.YandexUnnecessaryFiles())
                {
                    YandexUnnecessaryFiles_CheckBtn.IsChecked = true;
                }
                else
                {
                    YandexUnnecessaryFiles_CheckBtn.IsChecked = false;
                    YandexUnnecessaryFiles_CheckBtn.IsEnabled = false;
                    YandexUnnecessaryFiles_CheckBtn.Opacity = 0.5;
                    YandexUnnecessaryFiles_State.Text = "ⅹ";
                    YandexUnnecessaryFiles_State.Foreground = new SolidColorBrush(Color.FromRgb(255, 80, 80));
                }

                if (CheckClass.YandexCache())
                {
                    YandexCache_CheckBtn.IsChecked = true;
                }
                else
                {
                    YandexCache_CheckBtn.IsChecked = false;
                    YandexCache_CheckBtn.IsEnabled = false;
                    YandexCache_CheckBtn.Opacity = 0.5;
                    YandexCache_State.Text = "ⅹ";
                    YandexCache_State.Foreground = new SolidColorBrush(Color.FromRgb(255, 80, 80));
                }

                // A locked box records false here. Since it is disabled and skipped by CheckAll
                // and UncheckAll, it can never count as a change or a deletion.
                InitialYandexLocalesState = YandexLocales_CheckBtn.IsChecked.GetValueOrDefault();
                InitialYandexInstallerState = YandexInstaller_CheckBtn.IsChecked.GetValueOrDefault();
                InitialYandexUpdateState = YandexUpdate_CheckBtn.IsChecked.GetValueOrDefault();
                InitialYandexUnnecessaryFilesState = YandexUnnecessaryFiles_CheckBtn.IsChecked.GetValueOrDefault();
                InitialYandexCacheState = YandexCache_CheckBtn.IsChecked.GetValueOrDefault();

                ApplyButton.IsEnabled = false;
                ApplyButton.Opacity = 0.5;
            });
        }

        /// <summary>
        /// This async void handler shows the loading text, waits 300 ms, then runs the scan on the
        /// thread pool. The await resumes on the UI thread, so the visibility swap afterwards can
        /// touch the controls directly.
        /// </summary>
        private async void MainContent_Loaded(object sender, RoutedEventArgs e)
        {
            LoadingText.Visibility = Visibility.Visible;
            MainContent.Visibility = Visibility.Collapsed;

            await Task.Delay(300);

            await Task.Run(async () =>
            {
                await LoadMainContentAsync();
            });

            LoadingText.Visibility = Visibility.Collapsed;
            MainContent.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Rebuilds the page by creating a new instance, whose Loaded handler rescans sizes and
        /// states. The swap happens only when DataContext is a NavigationVM; otherwise the new
        /// instance is dropped and the current page stays as it is.
        /// </summary>
        private void RefreshYandexPage()
        {
            Yandex newPage = new Yandex();
            if (DataContext is NavigationVM navigationVM)
            {
                navigationVM.CurrentView = newPage;
            }
        }

        /// <summary>
        /// IsChecked is a nullable bool, so a null state compares unequal to the baseline and
        /// counts as a change. For example, Locales had baseline true and the user unticks it:
        /// false == true gives false, the negation makes ChangesMade true, and Apply is enabled.
        /// Ticking it again brings every comparison back to true and disables Apply.
        /// </summary>
        private void UpdateChangesMade()
        {
            bool yandexLocales = YandexLocales_CheckBtn.IsChecked == InitialYandexLocalesState;
            bool yandexInstaller = YandexInstaller_CheckBtn.IsChecked == InitialYandexInstallerState;
            bool yandexUpdate = YandexUpdate_CheckBtn.IsChecked == InitialYandexUpdateState;
            bool yandexUnnecessaryFiles = YandexUnnecessaryFiles_CheckBtn.IsChecked == InitialYandexUnnecessaryFilesState;
            bool yandexCache = YandexCache_CheckBtn.IsChecked == InitialYandexCacheState;

            ChangesMade = !yandexLocales || !yandexInstaller || !yandexUpdate || !yandexUnnecessaryFiles || !yandexCache;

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
        /// Kills the Yandex processes and update service first, then sleeps 500 ms on the UI
        /// thread, so the page does not respond for that time. This runs whether or not anything is
        /// deleted afterwards.
        /// </summary>
        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            CloseProcess.YandexKill();
            CloseProcess.YandexKillUpdateService();
            System.Threading.Thread.Sleep(500);

            // Only a deletion sets this. A box that went from unticked to ticked enables Apply but
            // matches no branch below, so no refresh follows.
            bool done = false;

            // Only items that were checked on load and are unchecked now get deleted. A locked box
            // started unchecked, so its item, which is not there, is never deleted here.
            if (YandexLocales_CheckBtn.IsChecked == false && InitialYandexLocalesState)
            {
                InstallationClass.YandexLocalesDelete();
                done = true;
            }

            if (YandexInstaller_CheckBtn.IsChecked == false && InitialYandexInstallerState)
            {
                InstallationClass.YandexInstallerDelete();
                done = true;
            }

            if (YandexUpdate_CheckBtn.IsChecked == false && InitialYandexUpdateState)
            {
                InstallationClass.YandexUpdateDelete();
                done = true;
            }

            if (YandexUnnecessaryFiles_CheckBtn.IsChecked == false && InitialYandexUnnecessaryFilesState)
            {
                InstallationClass.YandexUnnecessaryFilesDelete();
                done = true;
            }

            if (YandexCache_CheckBtn.IsChecked == false && InitialYandexCacheState)
            {
                InstallationClass.YandexCacheDelete();
                done = true;
            }

            // The rebuilt page takes fresh sizes and a fresh baseline. Without a deletion, the
            // current page, with Apply still enabled, stays.
            if (done)
            {
                RefreshYandexPage();
            }
        }

        /// <summary>
        /// Each Checked handler marks its item with a tick in that item's own colour and
        /// re-evaluates Apply. These handlers also fire during loading, when the scan ticks a box.
        /// </summary>
        private void YandexLocales_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            YandexLocales_State.Text = "✓";
            YandexLocales_State.Foreground = new SolidColorBrush(Color.FromRgb(0, 193, 107));
            UpdateChangesMade();
        }

        private void YandexInstaller_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            YandexInstaller_State.Text = "✓";
            YandexInstaller_State.Foreground = new SolidColorBrush(Color.FromRgb(0, 119, 255));
            UpdateChangesMade();
        }

        private void YandexUpdate_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            YandexUpdate_State.Text = "✓";
            YandexUpdate_State.Foreground = new SolidColorBrush(Color.FromRgb(181, 40, 210));
            UpdateChangesMade();
        }

        private void YandexUnnecessaryFiles_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            YandexUnnecessaryFiles_State.Text = "✓";
            YandexUnnecessaryFiles_State.Foreground = new SolidColorBrush(Color.FromRgb(233, 182, 11));
            UpdateChangesMade();
        }

        private void YandexCache_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            YandexCache_State.Text = "✓";
            YandexCache_State.Foreground = new SolidColorBrush(Color.FromRgb(0, 193, 107));
            UpdateChangesMade();
        }

        /// <summary>
        /// Each Unchecked handler marks its item with a dash in that item's own colour and
        /// re-evaluates Apply. Nothing is removed until ApplyButton_Click compares the box with its
        /// baseline.
        /// </summary>
        private void YandexLocales_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            YandexLocales_State.Text = "–";
            YandexLocales_State.Foreground = new SolidColorBrush(Color.FromRgb(254, 174, 39));
            UpdateChangesMade();
        }

        private void YandexInstaller_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            YandexInstaller_State.Text = "–";
            YandexInstaller_State.Foreground = new SolidColorBrush(Color.FromRgb(254, 174, 39));
            UpdateChangesMade();
        }

        private void YandexUpdate_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            YandexUpdate_State.Text = "–";
            YandexUpdate_State.Foreground = new SolidColorBrush(Color.FromRgb(253, 133, 27));
            UpdateChangesMade();
        }

        private void YandexUnnecessaryFiles_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            YandexUnnecessaryFiles_State.Text = "–";
            YandexUnnecessaryFiles_State.Foreground = new SolidColorBrush(Color.FromRgb(233, 72, 1));
            UpdateChangesMade();
        }

        private void YandexCache_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            YandexCache_State.Text = "–";
            YandexCache_State.Foreground = new SolidColorBrush(Color.FromRgb(236, 0, 140));
            UpdateChangesMade();
        }

        /// <summary>
        /// Locked boxes are left as they are here too, as in UncheckAll.
        /// </summary>
        private void CheckAll_Click(object sender, RoutedEventArgs e)
        {
            // Each assignment that actually changes a box fires its Checked handler, so Apply is
            // re-evaluated once for every box that changed.
            if (YandexLocales_CheckBtn.IsEnabled)
            {
                YandexLocales_CheckBtn.IsChecked = true;
            }
            if (YandexInstaller_CheckBtn.IsEnabled)
            {
                YandexInstaller_CheckBtn.IsChecked = true;
            }
            if (YandexUpdate_CheckBtn.IsEnabled)
            {
                YandexUpdate_CheckBtn.IsChecked = true;
            }
            if (YandexUnnecessaryFiles_CheckBtn.IsEnabled)
            {
                YandexUnnecessaryFiles_CheckBtn.IsChecked = true;
            }
            if (YandexCache_CheckBtn.IsEnabled)
            {
                YandexCache_CheckBtn.IsChecked = true;
            }
        }

        /// <summary>
        /// Only enabled boxes are unticked, so locked items keep their red cross. Each box that
        /// changes fires its Unchecked handler and re-evaluates Apply.
        /// </summary>
        private void UncheckAll_Click(object sender, RoutedEventArgs e)
        {
            if (YandexLocales_CheckBtn.IsEnabled)
            {
                YandexLocales_CheckBtn.IsChecked = false;
            }
            if (YandexInstaller_CheckBtn.IsEnabled)
            {
                YandexInstaller_CheckBtn.IsChecked = false;
            }
            if (YandexUpdate_CheckBtn.IsEnabled)
            {
                YandexUpdate_CheckBtn.IsChecked = false;
            }
            if (YandexUnnecessaryFiles_CheckBtn.IsEnabled)
            {
                YandexUnnecessaryFiles_CheckBtn.IsChecked = false;
            }
            if (YandexCache_CheckBtn.IsEnabled)
            {
                YandexCache_CheckBtn.IsChecked = false;
            }
        }

        /// <summary>
        /// Pairs a delegate returning a size with the TextBlock meant to show it.
        /// </summary>
        public class SizeCheckItem
        {
            public Func<long> SizeCheckMethod { get; set; }
            public TextBlock TextBlock { get; set; }
        }
    }
}
