/*
 * A WPF legend control that shows a map color scale either as a list of colored steps with value
 * labels or as one continuous gradient with min and max labels. Callers set Scale, usually through
 * UpdateScale. Its dependency property callback calls DisplayScale, which picks the stepped or
 * gradient view by the scale's runtime type and hides the other. DisplayBorder and FontSize follow
 * the same pattern: each callback raises PropertyChanged and then updates the named markup
 * elements.
 */
using Galretor.Maps.Base.Colors;
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
namespace Galretor.Maps.UI.OpenGL
{
	/// <summary>
	/// Interaction logic for ColorScale.xaml
	/// </summary>
    public partial class ColorScaleDsiplay : UserControl, System.ComponentModel.INotifyPropertyChanged, IHaveCanvasPosition, IDisposable
	{
        #region properties
        /// <summary>
        /// Shows or hides the frame, the drag element and the title together, and defaults to true.
        /// WPF runs the callback only when the value actually changes, so the initial visible state
        /// comes from the markup.
        /// </summary>
        public bool DisplayBorder
        {
            get { return (bool)GetValue(DisplayBorderProperty); }
            set { SetValue(DisplayBorderProperty, value); }
        }
        public static readonly DependencyProperty DisplayBorderProperty =
            DependencyProperty.Register("DisplayBorder", typeof(bool),
            typeof(ColorScaleDsiplay),
            new UIPropertyMetadata(true, OnDisplayBorderChanged));
        private static void OnDisplayBorderChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var colorscale = dependencyObject as ColorScaleDsiplay;
            colorscale.OnPropertyChanged("DisplayBorder");
            colorscale.hideSHowBorders(e);
        }
        #region scale
        /// <summary>
        /// Accepts any IGiveColor, but only ColorScales and ColorBlend are drawn. Any other value,
        /// including null, leaves the previous display in place.
        /// </summary>
        public IGiveColor Scale
        {
            get { return (IGiveColor)GetValue(ScaleProperty); }
            set { SetValue(ScaleProperty, value); }
        }
        public static readonly DependencyProperty ScaleProperty =
            DependencyProperty.Register("Scale", typeof(IGiveColor),
            typeof(ColorScaleDsiplay),
            new UIPropertyMetadata(null, ScaleChange));
        private static void ScaleChange(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var colorscale = dependencyObject as ColorScaleDsiplay;
            colorscale.OnPropertyChanged("Scale");
            colorscale.DisplayScale();
        }
        #endregion
        #region font property
        /// <summary>
        /// Applied only to the MinValue and MaxValue labels of the gradient view, and defaults to
        /// 11.
        /// </summary>
        public int FontSize
        {
            get { return (int)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }
        public static readonly DependencyProperty FontSizeProperty =
            DependencyProperty.Register("FontSize", typeof(int),
            typeof(ColorScaleDsiplay),
            new UIPropertyMetadata(11, FontSizeChanged));
        private static void FontSizeChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var colorscale = dependencyObject as ColorScaleDsiplay;
            colorscale.OnPropertyChanged("FontSize");
            colorscale.changeFontSize();
        }
        #endregion
        /// <summary>
        /// Holds the steps of the stepped view and is rebuilt from scratch each time a ColorScales
        /// is displayed.
        /// </summary>
        public ObservableCollection<ColorContainer> Colors { get; set; }
        #region give canvas position implementation
        public double CanvasWidth { get; set; }
        public double CanvasHeight { get; set; }
        public double InitialcanvasPositionX { get; set; }
        public double InitialcanvasPositionY { get; set; }
        #endregion
        #endregion
        /// <summary>
        /// Starts at canvas position (1,1). Setting DataContext to this lets the markup bind to the
        /// control's own properties, such as Colors.
        /// </summary>
        public ColorScaleDsiplay()
        {
            this.InitializeComponent();
            Colors = new ObservableCollection<ColorContainer>();
            InitialcanvasPositionX = 1;
            InitialcanvasPositionY = 1;
            this.DataContext = this;
        }

        /// <summary>
        /// Title is set before Scale because assigning Scale triggers the redraw. Passing the same
        /// scale instance again does not redraw, since the dependency property callback runs only
        /// when the value changes.
        /// </summary>
        public void UpdateScale(IGiveColor scale, string title)
        {
            Title.Text = title;
            Scale = scale;
        }
        public void DisplayScale()
        {
            if (Scale is Galretor.Maps.Base.Colors.ColorScales)
                DisplaySCale(Scale as Galretor.Maps.Base.Colors.ColorScales);
            else if (Scale is ColorBlend)
                DisplaySCale(Scale as ColorBlend);
        }
        #region display scale parts
        public void DisplaySCale(Galretor.Maps.Base.Colors.ColorScales scale)
        {
            CScale.Visibility = Visibility.Visible;
            CBlend.Visibility = Visibility.Collapsed;
            Colors.Clear();
            // Walks the colors from last to first, so the highest index ends up first in the list.
            // Values is read with the same index, so it needs at least as many entries as Colors.
            // Each label is Values[i] times OffSet, formatted in the current culture; for example,
            // 0.25 with OffSet 100 gives "25".
            for (int i = scale.Colors.Count() - 1; i >= 0; i--)
            {
                var mscolor = System.Windows.Media.Color.FromRgb(scale.Colors[i].R, scale.Colors[i].G, scale.Colors[i].B);
                Colors.Add(new ColorContainer(mscolor,
                    (scale.Values[i] * scale.OffSet).ToString() ));
            }
            OnPropertyChanged("Colors");
        }
        public void DisplaySCale(ColorBlend blend)
        {
            CScale.Visibility = Visibility.Collapsed;
            CBlend.Visibility = Visibility.Visible;
            // Passes 90 here, while ColorBlendToHorizontalBrushConverter passes 0 to the same
            // brush method.
            LinearGradientBrush lb = blend.ToBrush(90);
            ColorRectangle.Fill = lb;
            // The bounds are scaled by OffSet like the step labels; for example, MinValue 0.1 with
            // OffSet 10 shows "1".
            MinValue.Text = (blend.MinValue * blend.OffSet).ToString();
            MaxValue.Text = (blend.MaxValue * blend.OffSet).ToString();
        }
        #endregion
        #region proeprty changed implementation
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called by every dependency property callback in this class with that property's name.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion
        private void hideSHowBorders(DependencyPropertyChangedEventArgs e)
        {
            if (DisplayBorder)
            {
                mainBorder.Visibility = Visibility.Visible;
                drag.Visibility = Visibility.Visible;
                Title.Visibility = Visibility.Visible;
            }
            else
            {
                mainBorder.Visibility = Visibility.Collapsed;
                drag.Visibility = Visibility.Collapsed;
                Title.Visibility = Visibility.Collapsed;
            }
        }
        private void changeFontSize()
        {
            MinValue.FontSize = FontSize;
            MaxValue.FontSize = FontSize;

        }
        /// <summary>
        /// Only drops the reference to the step collection; nothing in this class recreates it.
        /// </summary>
        public void Dispose()
        {
            Colors = null;
        }
	}
    #region converteres
    /// <summary>
    /// Pairs a swatch brush built from the given color with the label text shown for that step.
    /// </summary>
    public class ColorContainer
    {
        public ColorContainer(System.Windows.Media.Color color, string colorID)
        {
            Level = colorID;
            ColorBrush = new System.Windows.Media.SolidColorBrush(color);
        }
        public SolidColorBrush ColorBrush { get; set; }
        public string Level { get; set; }
    }
    /// <summary>
    /// Halves the bound number, so 40 becomes 20, and ConvertBack doubles it again. A null value
    /// converts to 0.
    /// </summary>
    public class RotatorCenterConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double mvalue = System.Convert.ToDouble(value);
            double center = mvalue / 2;
            return center;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double mvalue = System.Convert.ToDouble(value);
            double center = mvalue *2;
            return center;
        }
    }
    #endregion
}
