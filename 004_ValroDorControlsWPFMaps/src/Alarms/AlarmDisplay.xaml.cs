/*
 * A map marker control that is its own binding source: it holds a gauge range (MinVal, MaxVal), a
 * current value, a color mapping list and a selection flag, and raises PropertyChanged for the
 * bound values. Selected is turned into SelectedVisibility so the XAML can show or collapse a
 * highlight. After construction, SetInitialValues fills the range and colors. Two click handlers
 * publish ContainedRisk through the event aggregator to request a chart or table view of that
 * risk, and RealX/RealY keep the marker's canvas coordinate.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Events;
using ValroDor.Client.WPF.CommonDialogs;
using ValroDor.RiskManagement.Domain;
using Codeplex.Dashboarding;

using Fluent;

namespace ValroDor.Controls.WPF.Maps.Alarms
{
    /// <summary>
    /// Interaction logic for AlarmDisplay.xaml
    /// </summary>
    public partial class AlarmDisplay : INotifyPropertyChanged, Galretor.Maps.UI.OpenGL.IHaveCanvasCoordinate
    {
        /// <summary>
        /// Backing fields for the notifying properties; each setter raises PropertyChanged only
        /// when the value actually changes.
        /// </summary>
        private int curVal;
        private int minVal;
        private int maxVal;
        private Visibility selectedVisibility;
        private bool selected;

        public long RiskID
        {
            get;
            set;
        }

        public Risk ContainedRisk
        {
            get;
            set;
        }

        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                // Selected itself raises no notification; bindings see the change only through
                // SelectedVisibility, with true mapping to Visible and false to Collapsed.
                selected = value;
                if (selected)
                    SelectedVisibility = Visibility.Visible;
                else
                    SelectedVisibility = Visibility.Collapsed;
            }
        }

        public Visibility SelectedVisibility
        {
            get { return selectedVisibility; }
            set
            {
                if (selectedVisibility != value)
                {
                    selectedVisibility = value;
                    OnPropertyChanged("SelectedVisibility");
                }
            }
        }

        /// <summary>
        /// Plain auto-property with no notification, so bindings are not told when it changes.
        /// </summary>
        public bool Visible
        {
            get;
            set;
        }

        public int CurVal
        {
            get { return curVal; }
            set
            {
                if (curVal != value)
                {
                    curVal = value;
                    OnPropertyChanged("CurVal");
                }
            }
        }

        public int MaxVal
        {
            get { return maxVal; }
            set
            {
                if (maxVal != value)
                {
                    maxVal = value;
                    OnPropertyChanged("MaxVal");
                }
            }
        }

        public int MinVal
        {
            get { return minVal; }
            set
            {
                if (minVal != value)
                {
                    minVal = value;
                    OnPropertyChanged("MinVal");
                }
            }
        }

        public int LayerID
        {
            get;
            set;
        }

        /// <summary>
        /// The setter is private, so the same collection instance is kept and SetInitialValues
        /// refills it in place.
        /// </summary>
        public ColorPointCollection ColorMappings
        {
            get;
            private set;
        }

        public AlarmDisplay()
        {
            this.InitializeComponent();
            // Binding to itself lets the XAML resolve CurVal, MinVal, MaxVal and
            // SelectedVisibility directly.
            this.DataContext = this;
            // selectedVisibility starts at Visibility's default, Visible, so this call switches it
            // to Collapsed and raises a notification; the zero assignments below match the field
            // defaults and raise none.
            Selected = false;
            CurVal = 0;
            MaxVal = 0;
            MinVal = 0;
            ColorMappings = new ColorPointCollection();
        }

        public void SetInitialValues(int min, int max, System.Collections.Generic.IList<ColorPoint> colors)
        {
            MinVal = min;
            MaxVal = max;
            // Clearing first makes repeated calls replace the mappings instead of appending; a
            // null colors list throws in the loop after MinVal and MaxVal are already set.
            ColorMappings.Clear();
            foreach (ColorPoint col in colors)
                ColorMappings.Add(col);
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        private void ShowAlarmChart(object sender, RoutedEventArgs e)
        {
            // Publishes whatever ContainedRisk holds, null included, for subscribers to add a
            // chart to the workspace.
            LosseEvents.Current.EventAgregator.GetEvent<AddAlarmChartToWorkSpace>().Publish(this.ContainedRisk);
        }

        private void ShowAlarmTable(object sender, RoutedEventArgs e)
        {
            LosseEvents.Current.EventAgregator.GetEvent<AddAlarmTableToWorkSpace>().Publish(this.ContainedRisk);
        }

        #region IHaveCanvasCoordinate Members

        public double RealX
        {
            get;
            set;
        }

        public double RealY
        {
            get;
            set;
        }

        #endregion
    }
}
