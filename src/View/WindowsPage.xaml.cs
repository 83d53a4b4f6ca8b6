/*
 * Loads the Windows page's XAML-defined content; the constructor does nothing beyond
 * InitializeComponent.
 */
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using Debloater.Check;
using Microsoft.Win32;

namespace Debloater.View
{
    public partial class WindowsPage : UserControl
    {
        public WindowsPage()
        {
            InitializeComponent();
        }
    }
}
