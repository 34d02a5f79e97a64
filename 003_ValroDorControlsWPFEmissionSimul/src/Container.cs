/*
 * Holds the state behind a WPF emission simulation view. SimulationGroup keeps a spill source
 * layer, an observable list of SimulationContainer entries and the selected entry. Selecting a
 * different entry raises PropertyChanged and then the SimulationSelected event with the new
 * selection. SimulationContainer wraps one LagrangeanSimulation with its result layers and a
 * visibility value for layer selectors, and it notifies only when that visibility changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using Galretor.Maps.Base.Layers;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    public class SimulationGroup : INotifyPropertyChanged
    {
        private SimulationContainer currentSimulation;
        private bool enabled;

        public string GroupID { get; set; }

        public ILayer SpillSource { get; set; }

        public ObservableCollection<SimulationContainer> Simulations { get; set; }

        public SimulationContainer CurrentSimulation
        {
            get { return currentSimulation; }

            set
            {
                // The reference check means assigning the same container again raises neither
                // PropertyChanged nor SimulationSelected; null is an accepted selection and is
                // passed on to handlers.
                if (this.currentSimulation != value)
                {
                    this.currentSimulation = value;
                    this.OnPropertyChanged("CurrentSimulation");

                    // SimulationSelected fires after PropertyChanged, so bound views already see
                    // the new selection when handlers run.
                    if(SimulationSelected != null)
                        SimulationSelected(currentSimulation);
                }
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public event Action<SimulationContainer> SimulationSelected;

        public SimulationGroup()
        {
            this.Simulations = new ObservableCollection<SimulationContainer>();
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the notification is skipped instead of throwing.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    public class SimulationContainer : INotifyPropertyChanged
    {
        private LagrangeanSimulation simulation;
        private Visibility showLayerSelecters;

        public LagrangeanSimulation Simulation
        {
            get { return simulation; }
            set
            {
                if (this.simulation != value)
                {
                    this.simulation = value;
                }
            }
        }

        public List<ILayer> Results { get; set; }

        public Visibility ShowLayerSelecters
        {
            get { return showLayerSelecters; }
            set
            {
                // Only a real change raises PropertyChanged, so repeated assignments of the same
                // visibility cause no view refresh.
                if (showLayerSelecters != value)
                {
                    showLayerSelecters = value;
                    this.OnPropertyChanged("ShowLayerSelecters");
                }
            }
        }

        public SimulationContainer(LagrangeanSimulation newSimulation)
        {
            Results = new List<ILayer>();

            simulation = newSimulation;
            // The field starts as Visibility.Visible, the enum's zero value, so assigning
            // Collapsed counts as a change and runs OnPropertyChanged, though no handler can be
            // attached yet.
            ShowLayerSelecters = Visibility.Collapsed;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
