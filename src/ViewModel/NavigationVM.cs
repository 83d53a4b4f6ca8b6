/*
 * Each command assigns CurrentView, and its setter raises PropertyChanged so anything bound to
 * CurrentView shows the new page.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace Debloater.ViewModel
{
    /// <summary>
    /// The window's DataContext: CurrentView is the page the window shows (null shows the greeting),
    /// and each command opens one page.
    /// </summary>
    public class NavigationVM : INotifyPropertyChanged
    {
        private object currentView;

        public NavigationVM()
        {
            // Home builds no page. It clears the view back to null.
            HomePageCommand = new RelayCommand(() => CurrentView = null);
            // A new page object on every execution, so the previous page and its state are
            // dropped.
            SettingsPageCommand = new RelayCommand(() => CurrentView = new Pages.Settings());
            DiscordPageCommand = new RelayCommand(() => CurrentView = new Pages.DiscordPage());
            // Only the Telegram page's own refresh runs it.
            TelegramPageCommand = new RelayCommand(() => CurrentView = new View.TelegramPage());
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public object CurrentView
        {
            get => currentView;
            set
            {
                currentView = value;
                // Raised even when the value is unchanged, such as Home chosen twice while already
                // null.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentView)));
            }
        }

        public ICommand HomePageCommand { get; }
        public ICommand SettingsPageCommand { get; }
        public ICommand DiscordPageCommand { get; }
        public ICommand TelegramPageCommand { get; }

        private class RelayCommand : ICommand
        {
            private readonly Action execute;

            public RelayCommand(Action execute) => this.execute = execute;

            /// <summary>
            /// CanExecute is always true, so there is never a change to report, and the empty
            /// accessors simply drop subscribers.
            /// </summary>
            public event EventHandler CanExecuteChanged { add { } remove { } }

            public bool CanExecute(object parameter) => true;

            /// <summary>
            /// The parameter is ignored, and every caller shown passes null.
            /// </summary>
            public void Execute(object parameter) => execute();
        }
    }
}
