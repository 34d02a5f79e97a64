/*
 * Binding converter that turns a ColorBlend into the gradient brush returned by its ToBrush method
 * with argument 0, for showing a blend in a horizontal layout.
 */
using Galretor.Maps.Base.Colors;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Galretor.Maps.UI.OpenGL.Converters
{
    [ValueConversion(typeof(ColorBlend), typeof(LinearGradientBrush))]
    public class ColorBlendToHorizontalBrushConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A bound value of another type makes this cast throw. ConvertBack is not supported,
            // so bindings using this converter must be one-way.
            var blend = (ColorBlend)value;
            return blend.ToBrush(0);

        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }




}
