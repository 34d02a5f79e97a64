/*
 * A popup panel that sends one time series (station, parameter, source and parameter name) through
 * the event aggregator, either as a new chart or into an existing one, and then closes its popup.
 * SetSelectedStations must run before either button is clicked, because both handlers publish the
 * list it builds. The caller must also set ParentPopUp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using ValroDor.Client.WPF.CommonDialogs;

namespace ValroDor.Controls.WPF.Maps.ChartDialogs
{
    public partial class AddOrCreate : UserControl
    {
        public Popup ParentPopUp { get; set; }
        List<TimeSeriesIDS> ids;

        public AddOrCreate()
        {
            InitializeComponent();
        }

        public void SetSelectedStations(long stationID, long parameterID, long sourceID, string parameterName)
        {
            ids = new List<TimeSeriesIDS> { new TimeSeriesIDS
            {
                MonitoringStationID=stationID,
                ParameterID=parameterID,
                SourceID=sourceID,
                 ParameterName=parameterName
            } };

            // The add-to-existing option is enabled only when the workspace already holds at least
            // one chart ID.
            btnExisting.IsEnabled = WorksapceManager.Current.ChartIDS.Count() > 0;


        }

        private void CreateNew_Click(object sender, RoutedEventArgs e)
        {
            LosseEvents.Current.EventAgregator.GetEvent<AddChartToWorkSpace>().Publish(ids);
            ParentPopUp.IsOpen = false;
        }

        private void AddExisting_Click(object sender, RoutedEventArgs e)
        {
            LosseEvents.Current.EventAgregator.GetEvent<AddTimeSeriesToChart>().Publish(ids);
            ParentPopUp.IsOpen = false;
        }
    }
}
