using System.Windows;

namespace Garsaza.Client.WPF.Aplication
{
    /// <summary>
    /// The program's start: App.xaml opens MainWindow.
    /// </summary>
    public partial class App : Application
    {
    }
}
