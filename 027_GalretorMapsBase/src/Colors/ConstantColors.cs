/*
 * Gives one fixed colour for every position or data value, so a layer can be painted in a single
 * colour through the same IGiveColor calls a graded scale uses; its settings round-trip as a
 * string through the save and load of its Serializable base.
 */
using System;
using System.Linq;
using System.Drawing;
using Galretor.Controls.Utilities;
using System.Drawing.Drawing2D;

namespace Galretor.Maps.Base.Colors
{
    [Serializable]
    public class ConstantColors : Serializable<ConstantColors>, IGiveColor
    {
        public double OffSet { get; set; }
        public Color MainColor { get; set; }
        /// <summary>
        /// Alias of MainColor: setting it replaces the only colour, so values above any maximum
        /// still get the main colour.
        /// </summary>
        public Color AboveMaxColor
        {
            get { return MainColor; }
            set { MainColor = value; }
        }

        public ConstantColors()
        {

        }

        public ConstantColors(Color color)
        {
            MainColor = color;
        }

        public Color GetColor(float pos)
        {
            return MainColor;
        }

        /// <summary>
        /// Returns an array the length of data with every entry MainColor; the values are never
        /// read, so an empty input gives an empty array.
        /// </summary>
        public Color[] GetColors(double[] data)
        {
            Color[] res = new Color[data.Length];

            for (int i = 0; i < res.Count(); i++)
                res[i] = MainColor;

            return res;
        }

        public Color[,] GetColors(double[,] data)
        {
            Color[,] res = new Color[data.GetLength(0), data.GetLength(1)];

            for (int i = 0; i < data.GetLength(0); i++)
                for (int j = 0; j < data.GetLength(1); j++)
                    res[i, j] = MainColor;

            return res;
        }

        public IGiveColor Configure(string configuration)
        {
            return LoadFromString(configuration);
        }

        public string GetConfigurations()
        {
            return SaveToString();
        }
    }
}
