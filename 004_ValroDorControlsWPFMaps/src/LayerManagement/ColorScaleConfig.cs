using System;
using System.Runtime.Serialization.Formatters.Binary;
using Galretor.Maps.Base.Layers.FieldLayers;
using Galretor.Maps.Base.Colors;
using ValroDor.TimeSeries.Domain;
using Galretor.Maps.Base.Layers;
using Galretor.TimeManager;


namespace ValroDor.Controls.WPF.Maps.LayerManagement
{
    /// <summary>
    /// Holds a color scale as an array of double values and an array of System.Drawing colors,
    /// marked Serializable so it can be persisted with .NET serialization. Nothing here checks that
    /// the arrays are non-null or of equal length.
    /// </summary>
    [Serializable]
    public class ColorScaleConfig
    {
        /// <summary>
        /// The values
        /// </summary>
        private double[] values;
        /// <summary>
        /// The values
        /// </summary>
        public double[] Values
        {
            get { return values; }
            set { values = value; }
        }
        /// <summary>
        /// The colors
        /// </summary>
        private System.Drawing.Color[] colors;
        /// <summary>
        /// The colors
        /// </summary>                                   
        public System.Drawing.Color[] Colors
        {
            get { return colors; }
            set { colors = value; }
        } 

        /// <summary>
        /// Leaves both arrays null until they are assigned.
        /// </summary>
        public ColorScaleConfig()
        {
        }
    }
}
