// Stands in for NavigationViewItem of the ModernWpfUI package (not served by the NuGet registry
// here): an icon and a content in a clickable row, with its nested items below it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ModernWpf.Controls
{
    public class NavigationViewItem : ContentControl
    {
        public ImageSource Icon { get; set; }
        public IList MenuItems { get; } = new List<object>();

        internal event EventHandler Invoked;

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            object content = Content;
            Content = null;
            var row = new StackPanel { Orientation = Orientation.Horizontal, Background = Brushes.Transparent, Margin = new Thickness(8, 6, 8, 6) };
            if (Icon != null) row.Children.Add(new Image { Source = Icon, Width = 20, Height = 20 });
            row.Children.Add(new ContentPresenter { Content = content });
            row.MouseLeftButtonUp += (s, args) => Invoked?.Invoke(this, EventArgs.Empty);
            var panel = new StackPanel();
            panel.Children.Add(row);
            foreach (object child in MenuItems)
            {
                if (child is FrameworkElement element)
                {
                    element.Margin = new Thickness(24, 0, 0, 0);
                    panel.Children.Add(element);
                }
            }
            Content = panel;
        }
    }
}
