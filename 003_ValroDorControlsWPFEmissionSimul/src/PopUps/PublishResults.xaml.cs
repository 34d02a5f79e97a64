/*
 * Dialog content for choosing which observations of a spill event to publish to WFS or to export
 * as a Shape or KML file. Assigning CurrentSpillEvent wraps each spill polygon in a Spill holding
 * a selection flag, and the list and check-all box edit those flags. Closing or publishing gathers
 * the observation times of the selected entries into SelectedDates and then raises DialogResult
 * with false or true. For Shape and KML, Publish stays disabled until a save path is picked, while
 * WFS hides the file and export panels; MultipleFiles follows the export checkbox.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using System.Data;
using Galretor.Utilities.NetCDFHelper;


using ValroDor.Client.WPF.CommonDialogs;
using Galretor.Controls.Utilities;
using Galretor.Maps.Base.Layers;
using ValroDor.Oil.Domain;
using Galretor.Maps.Base;
using Galretor.Maps.UI.OpenGL;
using Galretor.Controls.WPF;
using Galretor.Utilities;
using ValroDor.Controls.WPF.Maps;
using System.Windows.Media.Media3D;
using MOHID.Utils;
using Galretor.MohidHandler.MohidRequestBuilders;
using Galretor.Utilities.DataStructures;
using GMap.NET;
using System.Windows.Shell;
using WFSBrowser;
using OxyPlot;


namespace ValroDor.Controls.WPF.EmissionSimulation.PopUps
{
    /// <summary>
    /// Interaction logic for PublishResults.xaml
    /// </summary>
    public partial class PublishResults : UserControl,IDialog, INotifyPropertyChanged
    {
        SpillEventBinder currentSpillEvent;
        public string Type { get; set; }
        public string FileToSave { get; set; }
        public List<DateTime> SelectedDates { get; set; }
        public bool MultipleFiles { get; set; }
        /// <summary>
        /// The setter appends to CurrentSpills without clearing it, so assigning a second event
        /// adds its spills to those already listed.
        /// </summary>
        public SpillEventBinder CurrentSpillEvent 
        {
            get { return currentSpillEvent; }
            set {
                currentSpillEvent = value;
                foreach (SpillEventPolygon polygon in value.Spills)
                {
                    this.CurrentSpills.Add(new Spill() { SpillEvent = polygon, IsSelected = false });
                }
            }
        }
        public ObservableCollection<Spill> CurrentSpills { get; set; }
        
        /// <summary>
        /// The type is compared case-sensitively; a value other than "WFS", "Shape" or "KML" leaves
        /// the panels and Publish button as the XAML defines them.
        /// </summary>
        public PublishResults(string type)
        {
            InitializeComponent();
            this.DataContext = this;
            this.CurrentSpills = new ObservableCollection<Spill>();
            this.SelectedDates = new List<DateTime>();
            this.Type = type;
            this.FileToSave = string.Empty; this.MultipleFiles = false;


            if (type.Equals("WFS"))
            {
                spFile.Visibility = System.Windows.Visibility.Collapsed;
                spExport.Visibility = System.Windows.Visibility.Collapsed;
            }
            else if (type.Equals("Shape") || type.Equals("KML"))
            {
                btnPublish.IsEnabled = false;
                spFile.Visibility = System.Windows.Visibility.Visible;
                spExport.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            dialogResults(false);
        }

        private void btnPublish_Click(object sender, RoutedEventArgs e)
        {
            dialogResults(true);
        }

        public event Action<bool> DialogResult = delegate { };
        private void dialogResults(bool value)
        {
            // Recomputed on both Close and Publish, in list order; e.g. with three spills where
            // the first and third are checked, SelectedDates holds those two observation times.
            this.SelectedDates = this.CurrentSpills.Where(s => s.IsSelected == true).Select(s => s.SpillEvent.ObservationTime).ToList<DateTime>();
            this.DialogResult(value);
        }

        /// <summary>
        /// Required by IDialog; the result is reported through the DialogResult event instead.
        /// </summary>
        public void Return(bool result)
        {
            //Not used
        }

        private void btnFolder_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // For any other type, the save dialog opens with no default file name or filter.
            if (this.Type.Equals("Shape"))
            {
                dlg.FileName = "Result.shp";
                dlg.Filter = "Shapefiles (.shp)|*.shp";

            }
            else if (this.Type.Equals("KML"))
            {
                dlg.FileName = "Result.kml";
                dlg.Filter = "KML files (.kml)|*.kml";
            }
           

            bool? result = dlg.ShowDialog();

            // ShowDialog returns a nullable bool; on cancel Publish keeps its state and FileToSave
            // is left unchanged.
            if (result == true)
            {
                tbFolder.Text = dlg.FileName;
                this.FileToSave = dlg.FileName;
                btnPublish.IsEnabled = true;
            }

        }

        /// <summary>
        /// Read by the caller after the dialog closes to decide between one output file and
        /// several.
        /// </summary>
        private void cbHowExport_Checked(object sender, RoutedEventArgs e)
        {
            this.MultipleFiles = true;
        }

        private void cbHowExport_Unchecked(object sender, RoutedEventArgs e)
        {
            this.MultipleFiles = false;
        }

        private void cbCheckAll_Checked(object sender, RoutedEventArgs e)
        {
            foreach (Spill spill in this.CurrentSpills)
            {
                spill.IsSelected = true;
            }
            // Spill raises no change notification, so the ItemsSource is detached and reattached
            // to make the list re-read every IsSelected value.
            this.lbSpills.ItemsSource = null;
            this.lbSpills.ItemsSource = this.CurrentSpills;
            this.OnPropertyChanged("CurrentSpills");
        }

        private void cbCheckAll_Unchecked(object sender, RoutedEventArgs e)
        {
            foreach (Spill spill in this.CurrentSpills)
            {
                spill.IsSelected = false;
            }
            this.lbSpills.ItemsSource = null;
            this.lbSpills.ItemsSource = this.CurrentSpills;
            this.OnPropertyChanged("CurrentSpills");
        }


        /// <summary>
        /// Initialized with an empty delegate so OnPropertyChanged can invoke it without a null
        /// check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

    }

    /// <summary>
    /// Necessary to select the spill event
    /// </summary>
    public class Spill
    {
        /// <summary>
        /// Pairs one spill polygon with the checkbox state that decides whether its ObservationTime
        /// ends up in SelectedDates.
        /// </summary>
        public SpillEventPolygon SpillEvent { get; set; }
        public bool IsSelected { get; set; }
    }
}
