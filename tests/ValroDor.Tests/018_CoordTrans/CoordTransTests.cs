/*
 * Checks coordtrans.Convert for one point between WGS84 degrees, spherical Mercator and two
 * rectangular grids. Convert takes x or longitude first, then y or latitude, then the source and
 * target systems. It returns a result whose rect part holds grid coordinates and whose geo part
 * holds degrees. Results are checked against fixed values and by converting back.
 */
using CoordTrans;
using Xunit;

namespace ValroDor.Tests.CoordTransTests
{
    public class CoordTransTests
    {
        [Fact]
        public void Wgs84AndSphericalMercatorRoundTrip()
        {
            var sm = coordtrans.Convert(-9.14, 38.71, Conversions.WGS84, Conversions.SphericalMercator).rect;
            Assert.InRange(sm.x, -1017470.0, -1017450.0);
            Assert.InRange(sm.y, 4680200.0, 4680230.0);
            // Converting back must give the degrees to six decimals.
            var geo = coordtrans.Convert(sm.x, sm.y, Conversions.SphericalMercator, Conversions.WGS84).geo;
            Assert.Equal(-9.14, geo.LongitudeDouble, 6);
            Assert.Equal(38.71, geo.LatitudeDouble, 6);
        }

        [Fact]
        public void Wgs84ToMilitaryGridAndBackAgree()
        {
            var grid = coordtrans.Convert(-9.14, 38.71, Conversions.WGS84, Conversions.MiliTaresPort).rect;
            // Precision 0 rounds both sides to whole units before comparing.
            Assert.Equal(112418.3, grid.x, 0);
            Assert.Equal(194096.7, grid.y, 0);

            var military = coordtrans.Convert(grid.x, grid.y, Conversions.MiliTaresPort, Conversions.WGS84).geo;
            // The round trip to degrees must land within 1e-5 either side.
            Assert.InRange(military.LongitudeDouble, -9.14 - 1e-5, -9.14 + 1e-5);
            Assert.InRange(military.LatitudeDouble, 38.71 - 1e-5, 38.71 + 1e-5);

            // Melrrica grid values are the military ones less (200000, 300000).
            var melrrica = coordtrans.Convert(grid.x - 200000, grid.y - 300000, Conversions.Melrrica, Conversions.WGS84).geo;
            Assert.Equal(military.LongitudeDouble, melrrica.LongitudeDouble, 9);
            Assert.Equal(military.LatitudeDouble, melrrica.LatitudeDouble, 9);
        }

        [Fact]
        public void RectangularOriginsAndTheMetricGridConvertTheGivenPoint()
        {
            var grid = coordtrans.Convert(-9.14, 38.71, Conversions.WGS84, Conversions.MiliTaresPort).rect;
            var sm = coordtrans.Convert(-9.14, 38.71, Conversions.WGS84, Conversions.SphericalMercator).rect;
            // Another point first, so nothing of it may be read back.
            coordtrans.Convert(-8.0, 41.0, Conversions.WGS84, Conversions.WGS84);

            // Mercator straight to the military grid must land within 0.01 of the grid values got
            // from degrees.
            var fromMercator = coordtrans.Convert(sm.x, sm.y, Conversions.SphericalMercator, Conversions.MiliTaresPort).rect;
            Assert.InRange(fromMercator.x, grid.x - 0.01, grid.x + 0.01);
            Assert.InRange(fromMercator.y, grid.y - 0.01, grid.y + 0.01);
            coordtrans.Convert(-8.0, 41.0, Conversions.WGS84, Conversions.WGS84);
            // From the grid straight back to Mercator must land within 1 unit.
            var fromMilitary = coordtrans.Convert(grid.x, grid.y, Conversions.MiliTaresPort, Conversions.SphericalMercator).rect;
            Assert.InRange(fromMilitary.x, sm.x - 1, sm.x + 1);
            Assert.InRange(fromMilitary.y, sm.y - 1, sm.y + 1);
            var metric = coordtrans.Convert(-9.14, 38.71, Conversions.WGS84, Conversions.Melrrica).rect;
            // Going from degrees straight to Melrrica gives the military grid values less the same
            // offsets, to three decimals.
            Assert.Equal(grid.x - 200000, metric.x, 3);
            Assert.Equal(grid.y - 300000, metric.y, 3);
        }
    }
}
