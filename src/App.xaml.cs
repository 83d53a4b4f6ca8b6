using System.Windows;

namespace Debloater
{
    public partial class App : Application
    {
    }
}
