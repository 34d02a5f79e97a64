// Small working replacement of the Codeplex.Dashboarding colour mapping of a gauge: the colour
// pair that applies from Value up.
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace Codeplex.Dashboarding
{
    public class ColorPoint
    {
        public Color HiColor { get; set; }
        public Color LowColor { get; set; }
        public double Value { get; set; }
    }

    public class ColorPointCollection : ObservableCollection<ColorPoint>
    {
    }
}
