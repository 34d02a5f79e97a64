/*
 * Sets up the application's main window. After the XAML loads, it sets the title, gives the main
 * user control a new MainViewModel as data context, maximizes the window once it has loaded, and
 * disposes that control when the window closes.
 */
using System;
using System.Windows;
using ValroDor.Controls.WPF.EmissionSimulation;
using System.Windows.Controls;

namespace Garsaza.Client.WPF.Aplication
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Initializes a new instance of the MainWindow class.
        /// </summary>
        public MainWindow()
        {
            this.InitializeComponent();

            Title = "MOHID Desktop Spill Simulator";

            this.Loaded += new RoutedEventHandler(MainWindow_Loaded);
            this.Closed += new EventHandler(MainWindow_Closed);

            this.mainUC.DataContext = new MainViewModel();
        }

        void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // This runs on Loaded rather than in the constructor, so the window is already shown
            // when it maximizes.
            this.WindowState = System.Windows.WindowState.Maximized;
        }

        void MainWindow_Closed(object sender, EventArgs e)
        {
            // Closed fires once per window, so the control is disposed a single time.
            this.mainUC.Dispose();
        }
    }

}
