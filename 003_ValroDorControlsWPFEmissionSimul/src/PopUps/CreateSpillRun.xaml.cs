using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Galretor.Controls.Utilities;
using ValroDor.Oil.Domain;
using ValroDor.Controls.WPF.EmissionSimulation.DataDownloads;

namespace ValroDor.Controls.WPF.EmissionSimulation.PopUps
{
    /// <summary>
    /// The run dialog of a spill polygon (CreateRun is the point one): the dialog edits the OilSimulationArea
    /// directly; Start copies the chosen forcing files and the grid (from the resolution, as CreateRun computes
    /// it) into the run, and Publish hands the polygon on to be sent to the WFS server.
    /// </summary>
    public partial class CreateSpillRun : UserControl, IDialog, INotifyPropertyChanged
    {
        public OilSimulationArea Simulation { get; private set; }
        public List<OilDescription> Oils { get; private set; }
        public ObservableCollection<DownloadFile> BathymetryRunFiles { get; set; }
        public ObservableCollection<DownloadFile> CurrentsRunFiles { get; set; }
        public ObservableCollection<DownloadFile> SalinTempRunFiles { get; set; }
        public ObservableCollection<DownloadFile> WindRunFiles { get; set; }
        public ObservableCollection<DownloadFile> WavesRunFiles { get; set; }
        public List<DownloadFile> Layers { get; set; }
        public Visibility SpSpillNameVis { get { return spSpillName.Visibility; } set { spSpillName.Visibility = value; } }
        public double Radius { get; set; }
        public int SpatialResolution { get; set; }
        public int GridX { get; private set; }
        public int GridY { get; private set; }
        public int DeltaT { get; private set; }

        public event Action<OilSimulationArea> PublishPolygonWFS;
        public event Action<bool> DialogResult;
        public event PropertyChangedEventHandler PropertyChanged;

        public CreateSpillRun()
        {
            InitializeComponent();
            DataContext = this;
            Radius = 0.5;
            SpatialResolution = 2000;
            // The caller hands the run files on after StartBindings, so the lists are read again when shown.
            Loaded += (s, e) => { if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(null)); };
        }

        public void Return(bool result)
        {
        }

        /// <summary>Shows the run with CreateRun's defaults, its start no earlier than minDate and the first oil chosen.</summary>
        public void StartBindings(List<OilDescription> newOils, OilSimulationArea sim, DateTime minDate)
        {
            if (newOils.Count > 0)
                sim.SelectedOIl = newOils.First();
            if (minDate > sim.ModelStartTime)
                sim.ModelStartTime = minDate;
            sim.UniformDepth = 10.0;
            sim.UniformSalinity = 36.0;
            sim.UniformTemperature = 16.0;
            sim.UniformWavesPeriod = 10;
            sim.WindCoef = 3;
            Oils = newOils;
            Simulation = sim;
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(null));
        }

        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            // At the assumed 1 m/s a run of N seconds spreads N metres: the grid side is N / resolution cells, at
            // most 1000, and the time step in seconds equals the resolution.
            int seconds = (int)Math.Abs((Simulation.ModelEndTime - Simulation.ModelStartTime).TotalSeconds);
            if (seconds / SpatialResolution > 1000)
                SpatialResolution = seconds / 1000;
            GridX = GridY = seconds / SpatialResolution;
            DeltaT = SpatialResolution;

            Simulation.Wind = true;
            Simulation.DeltaX = Simulation.DeltaY = SpatialResolution;
            Simulation.GridX = GridX;
            Simulation.GridY = GridY;
            Simulation.DeltaT = DeltaT;
            Simulation.Bathymetry = lvBathymetry.SelectedItems.Cast<DownloadFile>().Select(f => f.PathToFile).ToList();
            Simulation.Currents = lvCurrents.SelectedItems.Cast<DownloadFile>().Select(f => f.PathToFile).ToList();
            Simulation.SalinityTemperatue = lvSalTemp.SelectedItems.Cast<DownloadFile>().Select(f => f.PathToFile).ToList();
            Simulation.Winds = lvWind.SelectedItems.Cast<DownloadFile>().Select(f => f.PathToFile).ToList();
            Simulation.Waves = lvWaves.SelectedItems.Cast<DownloadFile>().Select(f => f.PathToFile).ToList();
            if (DialogResult != null)
                DialogResult(true);
        }

        private void btnPublish_Click(object sender, RoutedEventArgs e)
        {
            if (PublishPolygonWFS != null)
                PublishPolygonWFS(Simulation);
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            if (DialogResult != null)
                DialogResult(false);
        }
    }
}
