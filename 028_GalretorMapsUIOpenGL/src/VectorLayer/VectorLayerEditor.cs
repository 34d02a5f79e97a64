/*
 * Builds a vertical panel of labelled inputs in the constructor; each public property reads or
 * writes one input directly, so input is checked only when a property is read.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using Galretor.Controls.Utilities;
using Galretor.Maps.Base.Layers.FieldLayers;

namespace Galretor.Maps.UI.OpenGL.VectorLayer
{
    /// <summary>
    /// Edits how a vector layer is drawn: its colour (as #RRGGBB), arrow type and arrow scales. It is shown in a
    /// dialog with OK/Cancel buttons, which call Return.
    /// </summary>
    public class VectorLayerEditor : UserControl, IDialog
    {
        private readonly TextBox color = new TextBox();
        /// <summary>
        /// Lists every ArrowType value and starts on the first.
        /// </summary>
        private readonly ComboBox arrow = new ComboBox { ItemsSource = Enum.GetValues(typeof(ArrowType)), SelectedIndex = 0 };
        private readonly TextBox scaleX = new TextBox();
        private readonly TextBox scaleY = new TextBox();

        public event Action<bool> DialogResult;

        public VectorLayerEditor()
        {
            StackPanel panel = new StackPanel { Margin = new System.Windows.Thickness(8) };
            panel.Children.Add(new TextBlock { Text = "Colour" });
            panel.Children.Add(color);
            panel.Children.Add(new TextBlock { Text = "Arrow" });
            panel.Children.Add(arrow);
            panel.Children.Add(new TextBlock { Text = "Scale X / Y" });
            panel.Children.Add(scaleX);
            panel.Children.Add(scaleY);
            Content = panel;
        }

        public Color SelectedColor
        {
            // Text that the converter does not accept as a colour makes this getter fail instead
            // of returning a default.
            get { return (Color)ColorConverter.ConvertFromString(color.Text); }
            // Alpha is dropped: a half-transparent colour comes back opaque.
            set { color.Text = "#" + value.R.ToString("X2") + value.G.ToString("X2") + value.B.ToString("X2"); }
        }

        public ArrowType ArrowType
        {
            get { return (ArrowType)arrow.SelectedItem; }
            set { arrow.SelectedItem = value; }
        }

        public double? Scale_X { get { return scale(scaleX); } }

        public double? Scale_Y { get { return scale(scaleY); } }

        private static double? scale(TextBox box)
        {
            double value;
            // Invariant culture, no thousands separators: "1.5" gives 1.5, while "1,5" or an empty
            // box gives null.
            return double.TryParse(box.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : (double?)null;
        }

        public void Return(bool result)
        {
            // Nothing happens when no dialog has subscribed.
            if (DialogResult != null)
                DialogResult(result);
        }
    }
}
