using System.Windows.Data;
using Microsoft.Practices.Composite.Wpf.Commands;
using ValroDor.Controls.WPF.EmissionSimulation;

namespace Garsaza.Client.WPF.Aplication
{
    /// <summary>
    /// The view model of the desktop program: the emission-simulation view model with this product's name,
    /// messages and initial map extent (longitude/latitude, the Portuguese coast).
    /// </summary>
    public class MainViewModel : IViewModel
    {
        public MainViewModel()
        {
            Product = "Garsaza";
            VersionMsg = "MOHID Desktop Spill Simulator";
            WelcomeMsg = "Welcome to the MOHID Desktop Spill Simulator";
            HelpMsg = "Download forcing data, import or draw a spill, then run and publish its simulation.";
            InitialMinX = -10.5;
            InitialMinY = 36.5;
            InitialMaxX = -6.0;
            InitialMaxY = 42.5;
            ProjectInformationLabel = "Garsaza";

            // "Get Layers" first lists the 4D data service's data sets (once) for the wizard's page of layers.
            DelegateCommand<object> wizard = WizardCommand;
            WizardCommand = new DelegateCommand<object>(o =>
            {
                if (LayersViewSource == null)
                    LayersViewSource = new CollectionViewSource { Source = FilesToDownload.List() };
                wizard.Execute(o);
            });
        }
    }
}
