/*
 * Checks coordtrans.Convert between named systems in three cases: splitting decimal degrees into
 * degrees, minutes and seconds; projecting geographic WGS84 to UTM metres; and taking TM06 metres
 * back to geographic. Each test reads the geo part or the rect part of the returned point,
 * depending on the target system.
 */
using CoordTrans;
using Xunit;

namespace ValroDor.Tests.CoordTransParts
{
    public class ConversionsTests
    {
        [Fact]
        public void DecimalDegreesBecomeDegreesMinutesSeconds()
        {
            // Arguments are longitude first, then latitude. For the latitude, 38.7525 gives 38
            // degrees, and 0.7525 × 60 = 45.15 minutes gives 45 minutes, then 0.15 × 60 = 9
            // seconds. The negative longitude carries its sign on every part: -9, -30, 0.
            point p = coordtrans.Convert(-9.5, 38.7525, Conversions.dec, Conversions.gd);
            Assert.Equal(new[] { 38.0, 45.0, 9.0 }, new[] { p.geo.latitude.graus, p.geo.latitude.minutos, p.geo.latitude.segundos });
            Assert.Equal(new[] { -9.0, -30.0, 0.0 }, new[] { p.geo.longitude.graus, p.geo.longitude.minutos, p.geo.longitude.segundos });
        }

        [Fact]
        public void Wgs84ToUtm29nGivesTheKnownPoint()
        {
            // Reference: ProjNET 2.0 WGS 84 / UTM zone 29N.
            point p = coordtrans.Convert(-9.14, 38.71, Conversions.wgs84, Conversions.utm29n);
            // The last argument is the number of decimal places compared, so both coordinates must
            // match to within a tenth of a metre.
            Assert.Equal(487827.82, p.rect.x, 1);
            Assert.Equal(4284605.07, p.rect.y, 1);
        }

        [Fact]
        public void PtTm06MetresGiveTheirGeographicPosition()
        {
            // Reference: ProjNET 2.0 EPSG:3763 (ETRS89 / Portugal TM06) to geographic.
            point p = coordtrans.Convert(-87000, -106000, Conversions.WGS84_ETRS, Conversions.ETRS_TM06_HGT);
            // Adding the parts gives the right value for the negative longitude only because each
            // part carries the sign.
            double lat = p.geo.latitude.graus + p.geo.latitude.minutos / 60 + p.geo.latitude.segundos / 3600;
            double lon = p.geo.longitude.graus + p.geo.longitude.minutos / 60 + p.geo.longitude.segundos / 3600;
            Assert.InRange(lat, 38.709188, 38.709192);
            Assert.InRange(lon, -9.133330, -9.133326);
        }
    }
}
