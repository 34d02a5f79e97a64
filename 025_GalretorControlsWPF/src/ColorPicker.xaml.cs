/*
 * A color-choosing user control that exposes its choice through the SelectedColor dependency
 * property and an event. The constructor fills the palette lists before making itself the
 * DataContext. A double-click on a list box item writes that item into SelectedColor. The
 * property-changed callback then mirrors each new value into a private field, which the setter and
 * the event both read.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace Galretor.Controls.WPF
{
    /// <summary>
    /// Interaction logic for ColorPicker.xaml
    /// </summary>
    public partial class ColorPicker : UserControl
    {

        /// <summary>
        /// Defaults to Transparent; ChangeColor runs on every change, including changes from
        /// bindings or styles that bypass the CLR setter.
        /// </summary>
        public static readonly DependencyProperty SelectedColorProperty =
            DependencyProperty.Register("SelectedColor", typeof(Color), typeof(ColorPicker), new FrameworkPropertyMetadata(Colors.Transparent, ChangeColor));

        private Color selectedColor = Colors.Transparent;

        public List<Color> ThemeColors { get; set; }
        public List<Color> StandardColors { get; set; }
        public List<Color> RecentColors { get; set; }

        public Color SelectedColor
        {
            get
            {
                return (Color)GetValue(SelectedColorProperty);
            }
            set
            {
                // Compares against the cached field, so assigning the current color skips
                // SetValue.
                if (selectedColor != value)
                {
                    SetValue(SelectedColorProperty, value);
                }
            }
        }

        private static void ChangeColor(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            ((ColorPicker)source).selectedColor = (Color)e.NewValue;
        }

        public ColorPicker()
        {
            InitializeComponent();
            // Runs before DataContext is set, because the list properties raise no change
            // notification and bindings would not see lists assigned later.
            buildColorList();
            DataContext = this;
        }

        private void buildColorList()
        {
            // Build the theme colors;
            ThemeColors = new List<Color>();
            Type colorsType = typeof(Colors);
            // One entry per public static property of Colors; each name is turned back into a
            // Color by ColorConverter.
            System.Reflection.PropertyInfo[] colorList = colorsType.GetProperties();
            foreach (System.Reflection.PropertyInfo itemToExtract in colorList)
            {
                ThemeColors.Add((Color)ColorConverter.ConvertFromString(itemToExtract.Name));
            }

            // Build the standard colors;
            StandardColors = new List<Color>()
                {
                    Colors.Black,
                    Colors.Red,
                    Colors.Orange,
                    Colors.Yellow,
                    Colors.LightGreen,
                    Colors.Green,
                    Colors.LightBlue,
                    Colors.Blue,
                    Colors.DarkBlue,
                    Colors.Purple,
                    Colors.White,
                    Colors.Transparent
                };
        }

        public event Action<Color> SelectedColorChanged;

        private void Color_DoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if ((sender as ListBox).SelectedItem != null)
            {
                // Double-clicking the already selected color leaves the field unchanged, yet the
                // event below still fires with that color.
                SelectedColor = (Color)(sender as ListBox).SelectedItem;
                if (SelectedColorChanged != null)
                    SelectedColorChanged(selectedColor);
            }
        }
    }
}
