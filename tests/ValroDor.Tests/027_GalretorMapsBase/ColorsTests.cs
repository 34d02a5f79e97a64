/*
 * Checks the colour classes of Galretor.Maps.Base.Colors. ColorScaleGenerator produces thresholds
 * and an HSV ramp. ColorScales steps values into colours and rebuilds itself from its
 * configuration string. ColorBlend interpolates linearly or on a log scale, with colours for
 * values below and above its range. ColorBlendDispenser returns a fresh copy of a named blend on
 * each call. Colours are compared through ToArgb where an interpolated colour meets a named one.
 */
using System.Drawing;
using System.Linq;
using Galretor.Maps.Base.Colors;
using Xunit;

namespace ValroDor.Tests.GalretorMapsBase
{
    public class ColorsTests
    {
        [Fact]
        public void ColorScaleGenerator_ConfigThresholdsHsvRampAndRounding()
        {
            var generator = new ColorScaleGenerator();
            // Config(0, 10) gives five thresholds, starting at the minimum and stepping by 2, with
            // 10 itself left out.
            generator.Config(0, 10);
            Assert.Equal(new double[] { 0, 2, 4, 6, 8 }, generator.Values);
            // The hues fall from 120 by 24 at each threshold.
            Assert.Equal(new float[] { 120, 96, 72, 48, 24 }, generator.Colors.Select(c => (float)System.Math.Round(c.GetHue())).ToArray());

            ColorScales scale = generator.CreateColorScale(Color.Lime, Color.Red, 4, 0, 0.333);
            // The values 0.66 and 0.99 are multiples of 0.33. Rounding 0.666 and 0.999 to the
            // nearest hundredth would give 0.67 and 1.
            Assert.Equal(new[] { 0, 0.33, 0.66, 0.99 }, scale.Values);
        }

        [Fact]
        public void ColorScales_StepsAboveMaxDispenserAndConfiguration()
        {
            ColorScales coliform = ColorScalesDispenser.Current.GetScaleByName("COLIFORM 3 color scale");
            // 100 and 150 land in the first two steps, blue and green. 20000 lies above the last
            // threshold and takes AboveMaxColor.
            Assert.Equal(new[] { Color.Blue, Color.Green, coliform.AboveMaxColor }, coliform.GetColors(new double[] { 100, 150, 20000 }));

            // LayerData rebuilds the colour provider from its stored configuration string.
            var copy = (ColorScales)coliform.Configure(coliform.GetConfigurations());
            Assert.Equal(coliform.Values, copy.Values);
            // The comparison goes through ToArgb because Color equality also compares names, and a
            // named colour never equals an unnamed one with the same ARGB.
            Assert.Equal(coliform.Colors.Select(c => c.ToArgb()), copy.Colors.Select(c => c.ToArgb()));
        }

        [Fact]
        public void ColorBlend_InterpolatesLinearAndLogWithBelowAndAbove()
        {
            var blend = new ColorBlend("test", new[] { Color.Blue, Color.Red }, new[] { 0f, 1f })
            { MinValue = 0, MaxValue = 10, BelowMinColor = Color.White, AboveMaxColor = Color.Black };
            Color mid = blend.GetColor(5);
            // 5 is halfway from 0 to 10, and halfway from blue (0, 0, 255) to red (255, 0, 0) is
            // 127.5 for R and B, which becomes 128.
            Assert.Equal(new[] { 128, 0, 128 }, new int[] { mid.R, mid.G, mid.B });
            Assert.Equal(Color.Blue.ToArgb(), blend.GetColor(0).ToArgb());
            Assert.Equal(Color.White, blend.GetColor(-1));
            Assert.Equal(Color.Black, blend.GetColor(11));
            // NaN falls on the above-maximum side and gets AboveMaxColor.
            Assert.Equal(Color.Black, blend.GetColor(float.NaN));

            blend.UseLogScale = true;
            blend.MinValue = 1;
            blend.MaxValue = 100;
            // On the log scale, log10 10 = 1 is halfway from log10 1 = 0 to log10 100 = 2, so 10
            // gets the same colour as 5 did on the linear scale.
            Assert.Equal(mid, blend.GetColor(10));
            // 0 lies below the minimum of 1 and takes BelowMinColor.
            Assert.Equal(Color.White, blend.GetColor(0));
        }

        [Fact]
        public void ColorBlendDispenser_HandsOutCopiesOfMohidRainbow()
        {
            // The name is matched regardless of case, and each call returns a new copy.
            ColorBlend first = ColorBlendDispenser.Current.GetScaleByName("mohid rainbow");
            first.MinValue = 5;
            first.MaxValue = 50;
            ColorBlend second = ColorBlendDispenser.Current.GetScaleByName("MOHID Rainbow");
            Assert.NotSame(first, second);
            // second is untouched by the changes to first: it keeps the range 0 to 1, blue at 0
            // and red at 1.
            Assert.Equal(0, second.MinValue);
            Assert.Equal(Color.Blue.ToArgb(), second.GetColor(0).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), second.GetColor(1).ToArgb());
        }
    }
}
