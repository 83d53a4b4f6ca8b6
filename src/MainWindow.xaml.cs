/*
 * Hosts the program's window and its single NavigationVM, which the navigation handler casts
 * DataContext back to, so DataContext must stay a NavigationVM. WPF raises the handlers in a fixed
 * order. Initialized restarts the program elevated when it is not running as administrator. Loaded
 * starts the Discord client. ContentRendered sends the first presence. Closing disposes the
 * client. The rest is window chrome, since the window drags from any point and has its own
 * minimize and close buttons.
 */
using System.ComponentModel;
using System.Security.Principal;
using System.Windows;
using System.Windows.Input;
using Debloater.ViewModel;
using ModernWpf.Controls;

namespace Debloater
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // Set before any selection can arrive, because NavigationView_SelectionChanged casts
            // this value to NavigationVM and any other type would throw InvalidCastException
            // there.
            DataContext = new NavigationVM();
        }

        private void Main_Window_Initialized(object sender, System.EventArgs e)
        {
            // The cleanups edit Program Files and HKLM, so the program restarts elevated.
            if (!new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator))
            {
                RunAsAdmin.RestartAsAdmin();
            }
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Without an application ID there is no client to connect.
            DiscordClass.DiscordRpcClient?.Initialize();
        }

        private void MainWindow_ContentRendered(object sender, System.EventArgs e)
        {
            // ContentRendered comes after Loaded, so Initialize has already run on the client
            // before this first presence is sent. "Home" matches the greeting that a null
            // CurrentView shows.
            Startup.Startup.UpdateDiscord("Home");
        }

        private void MainWindow_Closing(object sender, CancelEventArgs e)
        {
            // The null-conditional call covers the case where no application ID gave no client, as
            // it does in Loaded.
            DiscordClass.DiscordRpcClient?.Dispose();
        }

        private void MainWindow_MouseMove(object sender, MouseEventArgs e)
        {
            // WPF's DragMove throws InvalidOperationException unless the left button is down, so
            // the check is what keeps other buttons from failing here.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void MinimizeBtn_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void MainCloseBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void NavigationView_SelectionChanged(object sender, NavigationViewSelectionChangedEventArgs args)
        {
            // Items without a page anywhere in this code leave the view as it is.
            NavigationVM navigationVM = (NavigationVM)DataContext;
            // A selected item that is not a NavigationViewItem, or whose Tag is not a string,
            // gives null and matches no case. Sub-item tags "3,1" and "3,2" open the same page as
            // "3". Each command builds a new page, so choosing a page again resets it.
            switch ((args.SelectedItem as NavigationViewItem)?.Tag as string)
            {
                case "1":
                    navigationVM.HomePageCommand.Execute(null);
                    break;
                case "3":
                case "3,1":
                case "3,2":
                    navigationVM.DiscordPageCommand.Execute(null);
                    break;
                case "5":
                    navigationVM.SettingsPageCommand.Execute(null);
                    break;
            }
        }
    }
}
