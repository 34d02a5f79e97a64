/*
 * Converts one WGS84 point to the MilitaryPortuguese grid and to UTM, and checks the projected
 * values to within 0.1. It then converts each result back and expects the starting point to within
 * 1e-6 degrees.
 */
using GeoAPI.Geometries;
using GisSharpBlog.NetTopologySuite.Geometries;
using MOHID.Utils;
using Xunit;

namespace ValroDor.Tests.MOHIDUtils
{
    public class CoordTransformTests
    {
        [Fact]
        public void MilitaryAndUtmRoundTrips()
        {
            IPoint military = CoordTransform.WGS84ToMilitaryPortuguese(new Point(-9.14, 38.71));
            Assert.Equal(112418.3, military.X, 0.1);
            Assert.Equal(194096.7, military.Y, 0.1);
            IPoint back = CoordTransform.MilitaryPortugueseToWGS84(military);
            Assert.Equal(-9.14, back.X, 1e-6);
            Assert.Equal(38.71, back.Y, 1e-6);

            // dectodeg turns decimal degrees into the geograficas form that WGSToUTM takes, and
            // degtodec turns the reverse result back so it can be compared with the decimal input.
            geograficas wgs = new geograficas { longitude = CoordTransform.dectodeg(-9.14), latitude = CoordTransform.dectodeg(38.71) };
            rectangulares utm = CoordTransform.WGSToUTM(wgs);
            Assert.Equal(487827.8, utm.x, 0.1);
            Assert.Equal(4284605.1, utm.y, 0.1);
            geograficas utmBack = CoordTransform.UTMToWGS(utm);
            Assert.Equal(-9.14, CoordTransform.degtodec(utmBack.longitude), 1e-6);
            Assert.Equal(38.71, CoordTransform.degtodec(utmBack.latitude), 1e-6);
        }
    }
}
