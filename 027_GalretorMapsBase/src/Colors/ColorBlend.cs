using System;
using System.Drawing;
using System.Linq;
using Galretor.Controls.Utilities;

namespace Galretor.Maps.Base.Colors
{
    /// <summary>
    /// A continuous colour scale: Colors stand at Positions (0..1, ascending) of [MinValue, MaxValue] and a value gets the
    /// colour interpolated between its two neighbours; with UseLogScale the position is taken on log10 of the values.
    /// Values below MinValue get BelowMinColor, above MaxValue (and NaN) AboveMaxColor.
    /// </summary>
    [Serializable]
    public class ColorBlend : Serializable<ColorBlend>, IGiveColor
    {
        public string Name { get; set; }
        public Color[] Colors { get; set; }
        /// <summary>The place of each colour in the range, from 0 to 1; null spreads the colours evenly.</summary>
        public float[] Positions { get; set; }
        public Color BelowMinColor { get; set; }
        public Color AboveMaxColor { get; set; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public double OffSet { get; set; }
        public bool UseLogScale { get; set; }

        public ColorBlend()
        {
            OffSet = 1;
            MaxValue = 1;
            BelowMinColor = Color.Transparent;
            AboveMaxColor = Color.Transparent;
        }

        public ColorBlend(string name, Color[] colors, float[] positions) : this()
        {
            Name = name;
            Colors = colors;
            Positions = positions;
        }

        public Color GetColor(float value)
        {
            if (value < MinValue || (UseLogScale && value <= 0))
                return BelowMinColor;
            if (!(value <= MaxValue))
                return AboveMaxColor;
            double position = UseLogScale
                ? (Math.Log10(value) - Math.Log10(MinValue)) / (Math.Log10(MaxValue) - Math.Log10(MinValue))
                : (value - MinValue) / (MaxValue - MinValue);
            if (double.IsNaN(position))
                position = 0;
            float[] positions = Positions ?? Enumerable.Range(0, Colors.Length).Select(i => Colors.Length == 1 ? 0f : (float)i / (Colors.Length - 1)).ToArray();
            int next = 0;
            while (next < positions.Length - 1 && positions[next] < position)
                next++;
            if (next == 0 || positions[next] <= position)
                return Colors[next];
            double t = (position - positions[next - 1]) / (positions[next] - positions[next - 1]);
            Color a = Colors[next - 1], b = Colors[next];
            return Color.FromArgb(mix(a.A, b.A, t), mix(a.R, b.R, t), mix(a.G, b.G, t), mix(a.B, b.B, t));
        }

        private static int mix(byte a, byte b, double t)
        {
            return (int)Math.Round(a + (b - a) * t);
        }

        public Color[] GetColors(double[] data)
        {
            return data.Select(v => GetColor((float)v)).ToArray();
        }

        public Color[,] GetColors(double[,] data)
        {
            var colors = new Color[data.GetLength(0), data.GetLength(1)];
            for (int i = 0; i < data.GetLength(0); i++)
                for (int j = 0; j < data.GetLength(1); j++)
                    colors[i, j] = GetColor((float)data[i, j]);
            return colors;
        }

        /// <summary>Returns a separate blend read from the configuration string; this instance is left unchanged.</summary>
        public IGiveColor Configure(string configuration)
        {
            return LoadFromString(configuration);
        }

        public string GetConfigurations()
        {
            return SaveToString();
        }

        /// <summary>A WPF gradient of the colours at their positions; angle 0 runs left to right, 90 bottom (MinValue) to top.</summary>
        public System.Windows.Media.LinearGradientBrush ToBrush(double angle)
        {
            var stops = new System.Windows.Media.GradientStopCollection();
            for (int i = 0; i < Colors.Length; i++)
            {
                Color c = Colors[i];
                double offset = Positions != null ? Positions[i] : (Colors.Length == 1 ? 0 : (double)i / (Colors.Length - 1));
                stops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B), angle == 90 ? 1 - offset : offset));
            }
            return new System.Windows.Media.LinearGradientBrush(stops, angle);
        }
    }
}
