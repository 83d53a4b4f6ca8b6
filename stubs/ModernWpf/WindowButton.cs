// Stands in for WindowButton and WindowCloseButton of the ModernWpfUI package (not served by the
// NuGet registry here): plain buttons that the window styles and handles itself.
using System.Windows.Controls;

namespace ModernWpf.Controls
{
    public class WindowButton : Button
    {
    }

    public class WindowCloseButton : WindowButton
    {
    }
}
