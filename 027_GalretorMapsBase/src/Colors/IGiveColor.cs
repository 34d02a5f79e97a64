using System.Drawing;

namespace Galretor.Maps.Base.Colors
{
    /// <summary>
    /// Gives the colour of a value; implemented by ColorScales (stepped), ColorBlend (continuous) and ConstantColors.
    /// </summary>
    public interface IGiveColor
    {
        double OffSet { get; set; }
        Color AboveMaxColor { get; set; }
        Color GetColor(float pos);
        Color[] GetColors(double[] data);
        Color[,] GetColors(double[,] data);
        /// <summary>A new provider read from a configuration string (GetConfigurations of the same type).</summary>
        IGiveColor Configure(string configuration);
        string GetConfigurations();
    }
}
