using Galretor.Maps.Base.Providers;
using System;
using System.Drawing;
using System.Linq;

namespace Galretor.Maps.Base.Colors
{
    /// <summary>
    /// Color scale generator
    /// </summary>
    /// <remarks>
    /// Color scale used to generate color scales
    /// </remarks>
    /// <example>
    /// 
    /// ColorScaleGenerator generator = new ColorScaleGenerator();
    /// IComparer <IItem> comparer = new DataProviders.Comparers.ValueComparer<IItem>();
    /// IEnumerable<IItem> items = provider.Items;//Load the items
    /// double minValue = items.Min(comparer).Value;
    /// double maxValue = items.Max(comparer).Value;
    /// generator.Config(minValue, maxValue);
    /// SetDisplayDate(current, false);
    /// 
    /// </example>
    [Serializable]
    public class ColorScaleGenerator : ColorScales
    {
        /// <summary>
        /// HSV triplets hold hue in degrees [0, 360) and saturation and value in [0, 1].
        /// </summary>
        private Double[] start_triplet;
        private Double[] end_triplet;        
        public int Intervals { get; set; }
     
        public bool Configured { get; set; }

        public ColorScaleGenerator()
        {
            // The default ramp runs from green (hue 120) down to red (hue 0), passing through
            // yellow and orange.
            start_triplet = rgb_to_hsv(0, 255, 0);
            end_triplet = rgb_to_hsv(255, 0, 0);
            AboveMaxColor = System.Drawing.Color.Red;
        }
        /// <summary>
        /// Generate a new scale using colors
        /// </summary>
        /// <param name="startColor">(first element Red, second element Green and last element Blue)</param>
        /// <param name="endColor">(first element Red, second element Green and last element Blue)</param>
        public ColorScaleGenerator(int[] startColor, int[] endColor)
        {
            // Each array needs at least three entries, each in 0..255, or FromArgb throws. Unlike
            // the parameterless constructor, this one leaves AboveMaxColor at its default.
            start_triplet = rgb_to_hsv(startColor[0], startColor[1], startColor[2]);
            end_triplet = rgb_to_hsv(endColor[0], endColor[1], endColor[2]);
        }

        public ColorScales CreateColorScale(System.Drawing.Color starColor, System.Drawing.Color endColor,int intervals,double startValue, double step)
        {
            //Lets create the colors

            this.BuildLinearScale( intervals,starColor, endColor);
            // intervals must be at least 1, or values[0] throws. Each value is rounded to two
            // decimals, and the next step is added to the rounded value: start 0, step 0.333 and 4
            // intervals give 0, 0.33, 0.66, 0.99. Formatting and parsing both use the current
            // culture, so the round trip matches.
            double[] values = new double[intervals];
            values[0] = startValue;
            for (int i = 1; i < intervals; i++)
            {
                var value = values[i-1] + step;
                values[i] = double.Parse(value.ToString("#0.00"));
            }
            // The returned scale shares this generator's Colors array and keeps a default
            // AboveMaxColor.
            return new ColorScales(Colors, values);
        }
      

        /// <summary>
        /// Create a new color scale using the input data and a color range
        /// </summary>
        /// <param name="minValue">Minimum value of the color scale</param>
        /// <param name="maxValue">Maximum value for the color scale</param>
        public void Config(double minValue,double maxValue,int intervals)
        {
            // Intervals must be set before configIntervals, which reads it. Configured marks an
            // interval count chosen by the caller; the two-argument overload uses 5 and clears the
            // flag.
            Configured = true;
            Intervals = intervals;
            configIntervals(minValue, maxValue);
        }        

        public void Config(double minValue, double maxValue)
        {
            Configured = false;
            Intervals = 5;
            configIntervals(minValue, maxValue);
        }

        private void configIntervals(double minValue, double maxValue)
        {
            
            // Thresholds are built as lower bounds min + i*delta, but GetColor treats them as
            // upper bounds, so max itself is never a threshold. For min 0, max 10 and 5 intervals
            // the thresholds are 0, 2, 4, 6, 8, and a value of 9 takes AboveMaxColor. Equal min
            // and max make every threshold equal min.
            double deltaInterval = (maxValue - minValue) / Intervals;
            System.Collections.Generic.List<double> values= new System.Collections.Generic.List<double>();
            for (int i = 0; i < Intervals; i++)
                values.Add(minValue+i*deltaInterval);
            
            Values = values.ToArray();
            BuildLinearScale(Values);
        }

        

        /// <summary>
        /// Configure the color scale using a linear relation to the current values 
        /// </summary>
        /// <param name="steps">Number of intervals</param>
        /// <param name="startColor">Color of start value</param>
        /// <param name="endColor">Color of end value</param>
        public void BuildLinearScale(int steps, System.Windows.Media.Color startColor, System.Windows.Media.Color endColor)
        {
            start_triplet = rgb_to_hsv(startColor.R, startColor.G, startColor.B);
            end_triplet = rgb_to_hsv(endColor.R, endColor.G, endColor.B);
            buildLinearScale(steps);
        }


        public void BuildLinearScale(int steps, System.Drawing.Color startColor, System.Drawing.Color endColor)
        {
            start_triplet = rgb_to_hsv(startColor.R, startColor.G, startColor.B);
            end_triplet = rgb_to_hsv(endColor.R, endColor.G, endColor.B);
            buildLinearScale(steps);
        }

        public void BuildLinearScale(double[] values)
        {
            buildLinearScale(values.Count());
        }

        private void buildLinearScale(int steps)
        {
            int steps_available = steps;
            Colors = new Color[steps_available];
            for (int i = 0; i < steps; i++)
            {
                // The fraction is i/steps, so the last colour stops one step short of the end
                // colour: green to red in 5 steps gives hues 120, 96, 72, 48, 24. Hue is
                // interpolated directly without wrapping, so going from 350 to 10 sweeps through
                // 180 instead of crossing 0.
                double[] transition_hsv = transition3(i, steps_available, start_triplet, end_triplet);
                Colors[i] = ColorFromHSV(transition_hsv[0], transition_hsv[1], transition_hsv[2]);
            }
        }

        /// <summary>
        /// Build using a random scale 
        /// </summary>
        /// <param name="values"></param>
        public void BuildRandomScale(double[] values)
        {
            Random rdn = new Random();
            int steps_available = values.Count();
            Colors = new Color[steps_available];
            //completaly random
            double golden_ratio_conjugate = 0.618033988749895;
            for (int i = 0; i < values.Length; i++)
            {
                double hue = rdn.NextDouble();
                hue += golden_ratio_conjugate;
                hue %= 1f;
                hue *= 360;
                // Fixed saturation 0.5 and value 0.95 keep all random colours at similar
                // brightness. Values is left untouched, and only Colors is resized to match it.
                Colors[i] = ColorFromHSV(hue, 0.5, 0.95);
            }

        }

       

        #region Non Public Methods
        /// <summary>
        /// Tranisiton between two values
        /// </summary>
        /// <param name="value"></param>
        /// <param name="maximum"></param>
        /// <param name="start_point"></param>
        /// <param name="end_point"></param>
        /// <returns></returns>
        private double transition(double value, double maximum, double start_point, double end_point)
        {
            // maximum must be non-zero. In buildLinearScale it equals steps, which is at least 1
            // whenever the loop runs.
            return start_point + (end_point - start_point) * value / maximum;
        }
        /// <summary>
        /// Tranisiton between groups of values
        /// </summary>
        /// <param name="value"></param>
        /// <param name="maximum"></param>
        /// <param name="s"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private double[] transition3(double value, double maximum, double[] s, double[] e)
        {
            return new double[] { transition(value, maximum, s[0], e[0]),
				transition(value, maximum, s[1], e[1]),
                transition(value, maximum, s[2], e[2])};
        }

        /* Converts an RGB color value to HSV. Conversion formula
	 * adapted from http://en.wikipedia.org/wiki/HSV_color_space.
	 * Assumes r, g, and b are contained in the set [0, 255] and
	 * returns h in degrees [0, 360), s and v in the set [0, 1].
	 *
	 * @Param   Number  r       The red color value
	 * @Param   Number  g       The green color value
	 * @Param   Number  b       The blue color value
	 * @Return  Array           The HSV representation
	 */
        double[] rgb_to_hsv(int r, int g, int b)
        {
            System.Drawing.Color color = System.Drawing.Color.FromArgb(r, g, b);
            int max = Math.Max(color.R, Math.Max(color.G, color.B));
            int min = Math.Min(color.R, Math.Min(color.G, color.B));
            double h = color.GetHue();
            // Saturation is 1 - min/max and is defined as 0 for black. Hue comes from
            // Color.GetHue, which gives 0 for greys. For example, (255,128,0) gives about 30.1, 1,
            // 1.
            double s = (max == 0 ? 0 : 1d - (1d * min / max));
            double v = max / 255d;
            return new double[] { h, s, v };
        }


        /// <summary>
        /// Converts HSV values back to an RGB color
        /// </summary>
        /// <param name="hue"></param>
        /// <param name="saturation"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static System.Drawing.Color ColorFromHSV(double hue, double saturation, double value)
        {
            // hi is the 60-degree sector, and a hue of 360 wraps to sector 0. Saturation and value
            // must be in [0, 1]; otherwise a channel leaves 0..255 and FromArgb throws.
            // Convert.ToInt32 rounds halves to even, so hue 30, s 1, v 1 gives t = 127.5 -> 128
            // and the colour (255,128,0). Alpha is always 255.
            int hi = Convert.ToInt32(Math.Floor(hue / 60)) % 6;
            double f = hue / 60.0 - Math.Floor(hue / 60.0);
            value = value * 255;
            int v = Convert.ToInt32(value);
            int p = Convert.ToInt32(value * (1 - saturation));
            int q = Convert.ToInt32(value * (1 - f * saturation));
            int t = Convert.ToInt32(value * (1 - (1 - f) * saturation));
            if (hi == 0)
                return System.Drawing.Color.FromArgb(255, v, t, p);
            else if (hi == 1)
                return System.Drawing.Color.FromArgb(255, q, v, p);
            else if (hi == 2)
                return System.Drawing.Color.FromArgb(255, p, v, t);
            else if (hi == 3)
                return System.Drawing.Color.FromArgb(255, p, q, v);
            else if (hi == 4)
                return System.Drawing.Color.FromArgb(255, t, p, v);
            else
                return System.Drawing.Color.FromArgb(255, v, p, q);
        }
        #endregion
    }
}
