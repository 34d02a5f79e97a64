/*
 * Fills a property picker when the window loads and, on each pick, builds an OxyPlot line chart of
 * the matching time series from the view model and assigns it to the view model's PlotterModel.
 * The model field is set only in the Loaded handler, so the selection handler depends on Loaded
 * having run first.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ValroDor.TimeSeries.Domain;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace ValroDor.Controls.WPF.EmissionSimulation.Charts
{
    /// <summary>
    /// Interaction logic for ChartWindowControl.xaml
    /// </summary>
    public partial class ChartWindowControl : Window
    {
        IViewModel model;
        public ChartWindowControl()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(ChartWindowControl_Loaded);
        }

        void ChartWindowControl_Loaded(object sender, RoutedEventArgs e)
        {
            // DataContext must already hold an IViewModel at load time; otherwise model stays null
            // and the selection handler has no series to read from.
            model = this.DataContext as IViewModel;

            cbChartProperties.Items.Add("Density");
            cbChartProperties.Items.Add("Viscosity");
            cbChartProperties.Items.Add("FMEvaporated");
            cbChartProperties.Items.Add("FMDispersed");
            cbChartProperties.Items.Add("VWaterContent");
        }

        private void cbChartProperties_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string s = cbChartProperties.SelectedItem as string;

            // Matching is exact and case-sensitive, so the five picker strings added on load must
            // equal the Name of a series in ChartTimeSeries.
            TimeSerie oil = model.ChartTimeSeries.Where(t => t.Name.Equals(s)).FirstOrDefault();

            PlotModel pm = new PlotModel();

            DateTimeAxis xaxis = new DateTimeAxis { Position = AxisPosition.Bottom };
            xaxis.MajorGridlineStyle = LineStyle.Solid;
            xaxis.MinorGridlineStyle = LineStyle.Dot;
            xaxis.TickStyle = TickStyle.Crossing;
            // The \n splits each tick label into a date line and an indented time line beneath it.
            xaxis.StringFormat = "dd-MM-yyyy \n    HH:mm";
            
            pm.Axes.Add(xaxis);

            // NaN for both bounds lets the value axis scale itself to the plotted data.
            pm.Axes.Add(new LinearAxis { Position = AxisPosition.Left, Minimum = double.NaN, Maximum = double.NaN });

            // DataFieldX and DataFieldY name the properties read from each item of oil.Values, so
            // those items must expose DateTime and Value.
            LineSeries ls = new LineSeries()
            {
                Title = oil.Name + " [" + oil.Parameter.Unit + "]",
                StrokeThickness = 2,
                MarkerSize = 2,
                ItemsSource = oil.Values,
                DataFieldX = "DateTime",
                DataFieldY = "Value",
                MarkerStroke = OxyColors.ForestGreen,
                MarkerType = MarkerType.Plus
            };
            
            pm.Series.Add(ls);
            
            // A fresh PlotModel is built for every selection and replaces the previous one
            // wholesale.
            model.PlotterModel = pm;
        }
    }
}
