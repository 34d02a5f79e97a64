/*
 * A WPF control that builds a linear color scale from a start color, an end color and a step
 * count, all bound through the control itself as DataContext. Changing any of the three inputs
 * raises its notification and then rebuilds the scale through ColorScaleGenerator, replacing
 * Colors with a fresh collection so bindings see the new list. The start and end colors are chosen
 * through one shared popup, and two flags set by the click handlers track which swatch it serves.
 */
using System.ComponentModel;
using Galretor.Maps.Base.Colors;
using Galretor.Controls.Utilities;
using System.Collections.ObjectModel;
using System.Windows;

using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ColorPicker = Galretor.Controls.WPF.ColorPicker;
namespace Galretor.Maps.UI.OpenGL.ColorScales
{
    /// <summary>
    /// Interaction logic for ColorScaleCreator.xaml
    /// </summary>
    public partial class ColorScaleCreator : UserControl,INotifyPropertyChanged
    {
        /// <summary>
        /// Replaced whole on each rebuild rather than edited in place; it is null until the first
        /// rebuild.
        /// </summary>
        ObservableCollection<System.Drawing.Color> colors;
        public ObservableCollection<System.Drawing.Color> Colors
        {
            get { return colors; }
            set
            {
                if (colors != value)
                {
                    colors = value;                    
                    OnPropertyChanged("Colors");
                }
            }
        }
        System.Windows.Media.Color startColor;
        public System.Windows.Media.Color StartColor
        {
            get { return startColor; }
            set
            {
                if (startColor != value)
                {
                    startColor = value;
                    OnPropertyChanged("StartColor");
                    calculateScale();
                }
            }
        }
        System.Windows.Media.Color endColor;
        public System.Windows.Media.Color EndColor
        {
            get { return endColor; }
            set
            {
                if (endColor != value)
                {
                    endColor = value;
                    OnPropertyChanged("EndColor");
                    calculateScale();
                }
            }
        }
        int steps;
        public int Steps
        {
            get { return steps; }
            set {
                if (steps != value)
                {
                    steps = value;
                    OnPropertyChanged("Steps");
                    calculateScale();
                }
            }
        }
        ColorScaleGenerator generator;
        bool editingStart;
        bool editingEnd;
        public ColorScaleCreator()
        {
            InitializeComponent();
            this.DataContext = this;
            generator = new ColorScaleGenerator();
        }
        private void calculateScale()
        {
            // Only counts above 2 rebuild, so with Steps at 2 or less the previous Colors list
            // stays. Because steps starts at 0, nothing is built until Steps exceeds 2, and colors
            // picked before then are used at that point.
            if (steps > 2)
            {
                generator.BuildLinearScale(steps, startColor, endColor);
                // The generator's colors are copied into a new ObservableCollection, so assigning
                // Colors raises a change even though the same generator object is reused.
                Colors = new ObservableCollection<System.Drawing.Color>(generator.Colors);
                
            }
        }
        #region INotifyPropertyChanged members
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// The StartColor and EndColor setters rebuild the scale themselves, and with neither flag
        /// set the pick is ignored. The flags reset after the popup closes.
        /// </summary>
        private void ColorPicker_SelectedColorChanged(System.Windows.Media.Color obj)
        {
            if (editingStart)
                StartColor = obj;           
            else if (editingEnd)
                EndColor = obj;

            ColorPopup.IsOpen = false;
            editingEnd = false;
            editingStart = false;
        }

        /// <summary>
        /// Toggles the popup under the start swatch; a second click closes it and leaves
        /// editingStart false.
        /// </summary>
        private void startColor_Click(object sender, MouseButtonEventArgs e)
        {
            ColorPopup.PlacementTarget = startColorBorder;
            ColorPopup.StaysOpen = false;
            ColorPopup.IsOpen = !ColorPopup.IsOpen;
            
            editingStart = ColorPopup.IsOpen;
            editingEnd = false;
        }
        private void endColor_Click(object sender, MouseButtonEventArgs e)
        {
            ColorPopup.PlacementTarget = endColorBorder;
            ColorPopup.StaysOpen = false;
            ColorPopup.IsOpen = !ColorPopup.IsOpen;
            
            editingEnd = ColorPopup.IsOpen;
            editingStart = false;
        }
    }
}
