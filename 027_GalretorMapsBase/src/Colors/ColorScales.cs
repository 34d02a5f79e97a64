/*
 * Maps numeric values to colors by threshold. A scale holds parallel Values and Colors arrays, and
 * GetColor returns the color of the first value that the input does not exceed, falling back to
 * AboveMaxColor when it exceeds them all. The array overloads of GetColors call GetColor once per
 * element. A scale saves itself to a string and loads from one through its serializable base, and
 * SmoothColors builds a random scale pulled toward one color. ColorScalesDispenser is a shared
 * instance, created on first use, that holds three predefined scales which callers look up by
 * name.
 */
namespace Galretor.Maps.Base.Colors
{
    using Controls.Utilities;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media.Media3D;
    /// <summary>
    /// Color scale used to convert values to colors
    /// </summary>
    [Serializable]
    public class ColorScales : Serializable<ColorScales>, IGiveColor
    {
        private string _name;
        private string _description;
        /// <summary>
        /// Parallel to _values: Colors[i] is returned for inputs up to Values[i], so this array
        /// needs at least as many entries as _values, and _values should be ascending for the bands
        /// to follow one another.
        /// </summary>
        private System.Drawing.Color[] _colors;
        /// <summary>
        /// Value to color definition
        /// </summary>
        private double[] _values;
        private bool _useLogScale;
        /// <summary>
        /// Starts at 1 in both constructors.
        /// </summary>
        private double _offset;
        private System.Drawing.Color _aboveMaxColor;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Colors for each interval
        /// </summary>
        public Color[] Colors
        {
            get { return _colors; }
            set { _colors = value; }
        }
        /// <summary>
        /// Values for each color
        /// </summary>
        public double[] Values
        {
            get { return _values; }
            set { _values = value; }
        }       
        /// <summary>
        /// Color of values above the last value provided
        /// </summary>
        public System.Drawing.Color AboveMaxColor
        {
            get { return _aboveMaxColor; }
            set { _aboveMaxColor = value; }
        }

        public bool UseLogScale
        {
            get { return _useLogScale; }
            set { _useLogScale = value; }
        }

        public double OffSet
        {
            get { return _offset; }
            set { _offset = value; }
        }

        public ColorScales()
        {
            OffSet = 1;
        }

        public ColorScales(Color[] colors, double[] values)
        {

            Colors = colors;
            Values = values;
            OffSet = 1;
        }

        /// <summary>
        /// Returns a new scale parsed from the string by the inherited LoadFromString, so the
        /// instance this is called on keeps its own colors and values.
        /// </summary>
        public IGiveColor Configure(string configuration)
        {
            return ColorScales.LoadFromString(configuration);
        }

        public string GetConfigurations()
        {
            return SaveToString();
        }

        public void SetConfiguration(string config)
        {

        }

        /// <summary>
        /// Each double is narrowed to float before the lookup, and the result holds one color per
        /// input in the same order.
        /// </summary>
        public Color[] GetColors(double[] pos)
        {
            Color[] colors = new Color[pos.Length];
            for (int i = 0; i < pos.Length; i++)
            {
                colors[i] = GetColor((float)pos[i]);
            }
            return colors;
        }

        /// <summary>
        /// Same lookup for a grid, so the result has the same two dimensions as the input.
        /// </summary>
        public Color[,] GetColors(double[,] pos)
        {
            Color[,] colors = new Color[pos.GetLength(0), pos.GetLength(1)];
            for (int i = 0; i < pos.GetLength(0); i++)
            {
                for (int j = 0; j < pos.GetLength(1); j++)
                {
                    colors[i, j] = GetColor((float)pos[i, j]);
                }


            }
            return colors;
        }

        /// <summary>
        /// Scans Values from the start and stops at the first index whose value is at least pos.
        /// With the rainfall scale, 0.3 passes 0.05 and 0.1 and stops at 0.5 (index 2), giving
        /// (10,207,215); 0.03 stops at index 0 and gets the transparent color; 350 is above 300 and
        /// gets AboveMaxColor. If Values is empty, every input gets AboveMaxColor.
        /// </summary>
        public Color GetColor(float pos)
        {
            for (int i = 0; i < Values.Length; i++)
            {
                if (pos <= Values[i])
                    return Colors[i];
            }
            return AboveMaxColor;
        }

        /// <summary>
        /// Smooth Colors
        /// </summary>
        /// <param name="values"></param>
        /// <param name="mix"></param>
        /// <remarks>Used to generate colors that are similiar each other and still random</remarks>
        public static ColorScales SmoothColors(double[] values,System.Drawing.Color mix)
        {
            ColorScales colors = new ColorScales();
            // The thresholds are taken as given, and one color is made for each of them.
            colors.Values = values;
            colors.Colors = new System.Drawing.Color[values.Length];
            System.Random rdn = new Random();
            int j = 0;
            for ( j = 0; j < values.Length; j++)
            {
                int R, G, B;
                // Each channel is a random value from 0 to 255 averaged with the mix channel using
                // integer division. For example, a random R of 101 and mix.R of 200 give 150, so
                // each channel always lies between half the mix channel and the midpoint of that
                // channel and 255. The three-argument FromArgb gives full opacity.
                R = rdn.Next(256);
                G = rdn.Next(256);
                B = rdn.Next(256);
                R = (R + mix.R) /2;
                G = (G + mix.G) / 2;
                B = (B + mix.B) /2;
                colors.Colors[j] = System.Drawing.Color.FromArgb(R, G, B);
            }

            return colors;
        }
    }
    public class ColorScalesDispenser
    {
        /// <summary>
        /// Created on the first read of Current and reused after that.
        /// </summary>
        private static ColorScalesDispenser current;
        private System.Collections.ObjectModel.ObservableCollection<ColorScales> _scales;
        public System.Collections.ObjectModel.ObservableCollection<ColorScales> Scales
        {
            get { return _scales; }
            set { _scales = value; }
        }

        public static ColorScalesDispenser Current
        {
            get {
                if (current == null)
                    current = new ColorScalesDispenser();
                return current; }
        }

        /// <summary>
        /// The constructor is private, so only Current creates the dispenser. It seeds Scales with
        /// three scales in this order; because GetScaleByName returns the first match, this order
        /// decides which scale wins when two share a name.
        /// </summary>
        private ColorScalesDispenser()
        {
            Scales = new System.Collections.ObjectModel.ObservableCollection<ColorScales>();           
            Scales.Add(IMRainfallScale());
            Scales.Add(Coliforms());
            Scales.Add(IHWaveHigth());
           
            
        }
        /// <summary>
        /// Use to query the color scale
        /// </summary>
        /// <param name="scaleName"></param>
        /// <returns></returns>
        public ColorScales GetScaleByName(string scaleName)
        {
            // Names are compared ignoring case under the invariant culture. The first match is
            // returned, or null when no scale matches.
            var scales = Scales.Where(p => p.Name.Equals(scaleName, StringComparison.InvariantCultureIgnoreCase));
            if (scales.Count() > 0)
                return scales.First();
            else
                return null;
        }
        /// <summary>
        /// Default color scale for rainfall
        /// </summary>
        /// <returns></returns>
        private ColorScales IMRainfallScale()
        {
            // Sixteen colors are paired with sixteen ascending thresholds. Rain up to 0.05 is
            // drawn transparent, and each later color covers values up to its threshold.
            ColorScales standard = new ColorScales(
                new System.Drawing.Color[]{               
               System.Drawing.Color.Transparent,
               System.Drawing.Color.FromArgb(0,255,246),
               System.Drawing.Color.FromArgb(10,207,215),
               System.Drawing.Color.FromArgb(0,151,151),
               System.Drawing.Color.FromArgb(3,128,62),
               System.Drawing.Color.FromArgb(0,173,42),
               System.Drawing.Color.FromArgb(0,215,16),
               System.Drawing.Color.FromArgb(16,240,4),
               System.Drawing.Color.FromArgb(247,255,65),
               System.Drawing.Color.FromArgb(251,243,0),
               System.Drawing.Color.FromArgb(255,212,0),
               System.Drawing.Color.FromArgb(253,166,0),
               System.Drawing.Color.FromArgb(254,115,0),
               System.Drawing.Color.FromArgb(255,50,4),
               System.Drawing.Color.FromArgb(209,0,0),
               System.Drawing.Color.FromArgb(207,10,159)},
                new double[]{
                    0.05, 
                    0.1,
                    0.5,
                    1, 
                    2,
                    4,
                    6,
                    8,
                    10,
                    20,
                    30,
                    40,
                    50,
                    70,
                    100,
                    300
                });
            // Used for every value above the last threshold of 300.
            standard.AboveMaxColor =System.Drawing.Color.FromArgb(255,44,255);
            standard.Name = "IM Rainfall";
            standard.Description = "Color scale used for radar rainfall";
            return standard;
        }
        private ColorScales Coliforms()
        {
            // Values up to 100 are blue, up to 2000 are green and up to 10000 are yellow.
            ColorScales colors = new ColorScales(new System.Drawing.Color[] {
                System.Drawing.Color.Blue,
System.Drawing.Color.Green,
System.Drawing.Color.Yellow}, new double[] {
100,
2000,
10000});
            // Anything above 10000 is red.
            colors.AboveMaxColor = System.Drawing.Color.Red;
            colors.Name = "Coliform 3 color scale";
            colors.Description = "Blue Green yellow color scale for coliform dispersion";
            return colors;
        }
        /// <summary>
        /// Basic wave height color scale
        /// </summary>
        private ColorScales IHWaveHigth()
        {
           // http://www.colorcombos.com/88-cold-gothic.html
            ColorScales standard = new ColorScales(new System.Drawing.Color[]{
                System.Drawing.Color.FromArgb(0,0,51),
                System.Drawing.Color.FromArgb(0,41,217),
                System.Drawing.Color.FromArgb(0,110,217),
                System.Drawing.Color.FromArgb(0,177,217),
                System.Drawing.Color.FromArgb(0,217,0),
                System.Drawing.Color.FromArgb(148,217,0),
                System.Drawing.Color.FromArgb(217,217,0),
                System.Drawing.Color.FromArgb(217,174,0),
                System.Drawing.Color.FromArgb(217,130,0),
                System.Drawing.Color.FromArgb(217,87,0),
                System.Drawing.Color.FromArgb(217,0,0),
                System.Drawing.Color.FromArgb(139,0,0),
                System.Drawing.Color.FromArgb(84,0,0)},
                new double[]{
                    0.5,
                    1.0,
                    1.5,
                    2.0,
                    2.5,
                    3.0,
                    4.0,
                    5.0,
                    6.0,
                    7.0,
                    8.0,
                    10.0,
                    12.0});
            // Thirteen colors are paired with thirteen thresholds from 0.5 to 12, and this color
            // covers every height above 12.
            standard.AboveMaxColor = System.Drawing.Color.FromArgb(73,0,76);
            standard.Name = "IH wave heigth";
            standard.Description = "Color scale used in IH for wave heights";
            return standard;
        }
    }
}
