/*
 * Lists five cleanup items (locales, installer, update, unnecessary files, cache) with their sizes
 * and lets the user mark them for removal. On load it reads sizes from SizeCheck and presence from
 * CheckClass, locks and labels the items already gone, and records each checkbox's starting value.
 * The Checked and Unchecked handlers update each label and call UpdateChangesMade, which enables
 * Apply only while some box differs from its recorded value. Apply stops the related processes,
 * deletes only newly checked items through InstallationClass, and then swaps in a fresh page.
 */
using Debloater.Check;
using Debloater.Installation;
using Debloater.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Diagnostics;
using System.Threading;
using MessageBox= Debloater.Utilities.OtherStyles.CustomMessageBox;

namespace Debloater.View
{
    /// <summary>
    /// Логика взаимодействия для YandexPage.xaml
    /// </summary>
    public partial class YandexPage : UserControl
    {
        /// <summary>
        /// Checkbox values captured at the end of Grid_Loaded; true means the item was already
        /// checked, and so treated as removed, when the page loaded. UpdateChangesMade and
        /// ApplyButton_Click compare against them.
        /// </summary>
        private bool InitialYandexLocalesState;
        private bool InitialYandexInstallerState;
        private bool InitialYandexUpdateState;
        private bool InitialYandexUnnecessaryFilesState;
        private bool InitialYandexCacheState;
        /// <summary>
        /// Only written and read inside UpdateChangesMade.
        /// </summary>
        private bool ChangesMade;
        public YandexPage()
        {
            InitializeComponent();
        }
        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            // Each size getter is called again for the label and for the sum; a zero result leaves
            // that label untouched and adds nothing. For example, a cache of 2048 bytes and an
            // installer of 0 give a total of 2048, with only the cache label filled.
            long YandexSizeNumber=0;
            if (SizeCheck.YandexCacheSize() != 0) { YandexCacheSize.Text = "(" + SizeCheck.FormatBytes(SizeCheck.YandexCacheSize()) + ")"; YandexSizeNumber += SizeCheck.YandexCacheSize(); }
            if (SizeCheck.YandexInstallerSize() != 0) { YandexInstallerSize.Text = "(" + SizeCheck.FormatBytes(SizeCheck.YandexInstallerSize()) + ")"; YandexSizeNumber += SizeCheck.YandexInstallerSize(); }
            if (SizeCheck.YandexLocalesSize() != 0) { YandexLocalesSize.Text = "(" + SizeCheck.FormatBytes(SizeCheck.YandexLocalesSize()) + ")"; YandexSizeNumber += SizeCheck.YandexLocalesSize(); }
            if (SizeCheck.YandexUnnecessaryFilesSize() != 0) { YandexUnnecessaryFilesSize.Text = "(" + SizeCheck.FormatBytes( SizeCheck.YandexUnnecessaryFilesSize()) + ")"; YandexSizeNumber += SizeCheck.YandexUnnecessaryFilesSize(); }
            if (SizeCheck.YandexUpdateSize() != 0) { YandexUpdateSize.Text = "(" + SizeCheck.FormatBytes(SizeCheck.YandexUpdateSize()) + ")"; YandexSizeNumber += SizeCheck.YandexUpdateSize(); }
            YandexSize.Text = SizeCheck.FormatBytes(YandexSizeNumber);
            // A false result from CheckClass marks the item as already removed: the box is shown
            // checked but disabled and dimmed, so it cannot be unchecked or deleted again.
            if (CheckClass.YandexLocales())
            {
                YandexLocales_CheckBtn.IsChecked = false;
            }
            else
            {
                YandexLocales_CheckBtn.IsChecked = true;
                YandexLocales_CheckBtn.IsEnabled = false;
                YandexLocales_CheckBtn.Opacity = 0.5;
                // The label is written after IsChecked, so it replaces the "Будут удалены" text
                // that the Checked handler writes if the change raises it.
                YandexLocalesState.Text = "Удалены";
                YandexLocalesState.Foreground = Brushes.Aqua;
            }
            if (CheckClass.YandexInstaller())
            {
                YandexInstaller_CheckBtn.IsChecked = false;
            }
            else
            {
                YandexInstaller_CheckBtn.IsChecked = true;
                YandexInstaller_CheckBtn.IsEnabled = false;
                YandexInstaller_CheckBtn.Opacity = 0.5;
                YandexInstallerState.Text = "Удалены";
                YandexInstallerState.Foreground = Brushes.Aqua;
            }
            if (CheckClass.YandexUpdate())
            {
                YandexUpdate_CheckBtn.IsChecked = false;
            }
            else
            {
                YandexUpdate_CheckBtn.IsChecked = true;
                YandexUpdate_CheckBtn.IsEnabled = false;
                YandexUpdate_CheckBtn.Opacity = 0.5;
                YandexUpdateState.Text = "Удалены";
                YandexUpdateState.Foreground = Brushes.Aqua;
            }
            if (CheckClass.YandexUnnecessaryFiles())
            {
                YandexUnnecessaryFiles_CheckBtn.IsChecked = false;
            }
            else
            {
                YandexUnnecessaryFiles_CheckBtn.IsChecked = true;
                YandexUnnecessaryFiles_CheckBtn.IsEnabled = false;
                YandexUnnecessaryFiles_CheckBtn.Opacity = 0.5;
                YandexUnnecessaryFilesState.Text = "Удалены";
                YandexUnnecessaryFilesState.Foreground = Brushes.Aqua;
            }
            if (CheckClass.YandexCache())
            {
                YandexCache_CheckBtn.IsChecked = false;
            }
            else
            {
                YandexCache_CheckBtn.IsChecked = true;
                YandexCache_CheckBtn.IsEnabled = false;
                YandexCache_CheckBtn.Opacity = 0.5;
                YandexCacheState.Text = "Удалены";
                YandexCacheState.Foreground = Brushes.Aqua;
            }
            // Сохранение исходного состояния
            InitialYandexLocalesState = YandexLocales_CheckBtn.IsChecked ?? false;
            // A null IsChecked is stored as false; these values are taken after all five boxes are
            // set, so removed items start as true.
            InitialYandexInstallerState = YandexInstaller_CheckBtn.IsChecked ?? false;
            InitialYandexUpdateState = YandexUpdate_CheckBtn.IsChecked ?? false;
            InitialYandexUnnecessaryFilesState = YandexUnnecessaryFiles_CheckBtn.IsChecked ?? false;
            InitialYandexCacheState = YandexCache_CheckBtn.IsChecked ?? false;

            // Инициализация состояния кнопки Apply
            ApplyButton.IsEnabled = false;
            // Apply is disabled here, after the initial values are stored, because
            // UpdateChangesMade calls made while the boxes were being set compared against the
            // default false values and could have enabled it.
            ApplyButton.Opacity = 0.5;
        }
        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            // The processes are stopped first, and the 500 ms pause on the UI thread leaves time
            // before their files are deleted; the page does not respond during the pause.
            CloseProcess.YandexKill();
            CloseProcess.YandexKillUpdateService();
            Thread.Sleep(500);
            bool RefreshNeeded = false;
            // Only boxes that are checked now and were not checked at load trigger a deletion, so
            // items already removed (initially checked and disabled) are skipped. Deletions run in
            // the order shown, one call per item.
            if (YandexLocales_CheckBtn.IsChecked == true && !InitialYandexLocalesState)
            {
                InstallationClass.YandexLocalesDelete();
                RefreshNeeded = true;
            }
            if (YandexInstaller_CheckBtn.IsChecked == true && !InitialYandexInstallerState)
            {
                InstallationClass.YandexInstallerDelete();
                RefreshNeeded = true;
            }
            if (YandexUpdate_CheckBtn.IsChecked == true && !InitialYandexUpdateState)
            {
                InstallationClass.YandexUpdateDelete();
                RefreshNeeded = true;
            }
            if (YandexUnnecessaryFiles_CheckBtn.IsChecked == true && !InitialYandexUnnecessaryFilesState)
            {
                InstallationClass.YandexUnnecessaryFilesDelete();
                RefreshNeeded = true;
            }
            if (YandexCache_CheckBtn.IsChecked == true && !InitialYandexCacheState)
            {
                InstallationClass.YandexCacheDelete();
                RefreshNeeded = true;
            }
            // If nothing was deleted, the page is left as it is.
            if (RefreshNeeded)
            {
                RefreshYandexPage();
            }
        }
        private void RefreshYandexPage()
        {
            // A new instance replaces this one, so the new page starts from its own load-time
            // sizes and states; nothing happens unless the DataContext is a NavigationVM.
            YandexPage yandexInstalledPage = new YandexPage();
            if (this.DataContext is NavigationVM vm)
            {
                vm.CurrentView = yandexInstalledPage;
            }
        }
        /// <summary>
        /// The Checked handlers mark the item as pending removal in aqua, and the Unchecked
        /// handlers below restore the crimson "not removed" text. Each then recomputes whether
        /// Apply should be enabled.
        /// </summary>
        private void YandexLocales_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            YandexLocalesState.Text = "Будут удалены";
            YandexLocalesState.Foreground = Brushes.Aqua;
            UpdateChangesMade();
        }

        private void YandexInstaller_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            YandexInstallerState.Text = "Будут удалены";
            YandexInstallerState.Foreground = Brushes.Aqua;
            UpdateChangesMade();
        }

        private void YandexUpdate_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            YandexUpdateState.Text = "Будут удалены";
            YandexUpdateState.Foreground = Brushes.Aqua;
            UpdateChangesMade();
        }

        private void YandexUnnecessaryFiles_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            YandexUnnecessaryFilesState.Text = "Будут удалены";
            YandexUnnecessaryFilesState.Foreground = Brushes.Aqua;
            UpdateChangesMade();
        }

        private void YandexCache_CheckBtn_Checked(object sender, RoutedEventArgs e)
        {
            // The cache item uses the wording "will be cleared" instead of "will be removed".
            YandexCacheState.Text = "Будет очищен";
            YandexCacheState.Foreground = Brushes.Aqua;
            UpdateChangesMade();
        }

        private void YandexLocales_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            YandexLocalesState.Text = "Не удалены";
            YandexLocalesState.Foreground = Brushes.Crimson;
            UpdateChangesMade();
        }

        private void YandexInstaller_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            YandexInstallerState.Text = "Не удалены";
            YandexInstallerState.Foreground = Brushes.Crimson;
            UpdateChangesMade();
        }

        private void YandexUpdate_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            YandexUpdateState.Text = "Не удалены";
            YandexUpdateState.Foreground = Brushes.Crimson;
            UpdateChangesMade();
        }

        private void YandexUnnecessaryFiles_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            YandexUnnecessaryFilesState.Text = "Не удалены";
            YandexUnnecessaryFilesState.Foreground = Brushes.Crimson;
            UpdateChangesMade();
        }

        private void YandexCache_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            YandexCacheState.Text = "Не очищен";
            YandexCacheState.Foreground = Brushes.Crimson;
            UpdateChangesMade();
        }

        private void CheckAll_Click(object sender, RoutedEventArgs e)
        {
            // Only boxes whose value actually changes raise Checked; disabled boxes are already
            // checked and stay as they are.
            YandexLocales_CheckBtn.IsChecked = true;
            YandexInstaller_CheckBtn.IsChecked = true;
            YandexUpdate_CheckBtn.IsChecked = true;
            YandexUnnecessaryFiles_CheckBtn.IsChecked = true;
            YandexCache_CheckBtn.IsChecked = true;
        }
        private void UpdateChangesMade()
        {
            // IsChecked is a nullable bool, so an indeterminate (null) box counts as differing
            // from either starting value. For example, checking a cache box that started false
            // enables Apply, and unchecking it again makes all five match and disables Apply.
            bool changed = YandexLocales_CheckBtn.IsChecked != InitialYandexLocalesState ||
                           YandexInstaller_CheckBtn.IsChecked != InitialYandexInstallerState ||
                           YandexUpdate_CheckBtn.IsChecked != InitialYandexUpdateState ||
                           YandexUnnecessaryFiles_CheckBtn.IsChecked != InitialYandexUnnecessaryFilesState ||
                           YandexCache_CheckBtn.IsChecked != InitialYandexCacheState;

            ChangesMade = changed;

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
