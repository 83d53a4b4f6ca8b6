// Stands in for NavigationView of the ModernWpfUI package (not served by the NuGet registry here):
// only the members MainWindow.xaml uses. It shows its header, its items and its footer one above
// the other and raises SelectionChanged when an item is clicked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.modernwpf.com/2019", "ModernWpf.Controls")]

namespace ModernWpf.Controls
{
    public enum NavigationViewPaneDisplayMode { Auto, Left, Top, LeftCompact, LeftMinimal }

    public class NavigationViewSelectionChangedEventArgs : EventArgs
    {
        public NavigationViewSelectionChangedEventArgs(object selectedItem) => SelectedItem = selectedItem;

        public object SelectedItem { get; }
    }

    [ContentProperty(nameof(MenuItems))]
    public class NavigationView : ContentControl
    {
        public object Header { get; set; }
        public IList MenuItems { get; } = new List<object>();
        public object PaneFooter { get; set; }
        public string PaneTitle { get; set; }
        public bool AlwaysShowHeader { get; set; }
        /// <summary>
        /// Stored but ignored in this stub, whereas ModernWpf adds a Settings item to the pane when
        /// this is true.
        /// </summary>
        public bool IsSettingsVisible { get; set; }
        public NavigationViewPaneDisplayMode PaneDisplayMode { get; set; }

        public event EventHandler<NavigationViewSelectionChangedEventArgs> SelectionChanged;

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            var panel = new StackPanel();
            if (AlwaysShowHeader && Header is UIElement header) panel.Children.Add(header);
            foreach (object item in MenuItems) Add(panel, item);
            Add(panel, PaneFooter);
            Content = panel;
        }

        private void Add(StackPanel panel, object item)
        {
            if (item is NavigationViewItem navigationItem) Wire(navigationItem);
            if (item is UIElement element) panel.Children.Add(element);
        }

        private void Wire(NavigationViewItem item)
        {
            // Fires on every click, even of the already selected item, while ModernWpf raises
            // SelectionChanged only when the selection actually changes.
            item.Invoked += (s, e) => SelectionChanged?.Invoke(this, new NavigationViewSelectionChangedEventArgs(s));
            foreach (object child in item.MenuItems)
            {
                if (child is NavigationViewItem childItem) Wire(childItem);
            }
        }
    }
}
