/*
 * Exercises FortranGeometry: overlap of boxes built from two corner points, point-in-polygon on a
 * ring left open, and the centre of a quadrilateral. P is an alias for T_Point.
 */
using System.Collections.Generic;
using Galretor.Utilities.Geometry;
using Xunit;
using P = Galretor.Utilities.Geometry.FortranGeometry.T_Point;

namespace ValroDor.Tests.Geometry
{
    public class FortranGeometryTests
    {
        [Fact]
        public void CellsPolygonsAndCentres()
        {
            var fg = new FortranGeometry();
            // As 003 IsAreaInsersected joins them: the spill box against the data box.
            Assert.True(fg.CellIntersectCell(fg.TwoPointsToCell(0, 0, 2, 2), fg.TwoPointsToCell(1, 1, 3, 3)));
            // The boxes [0,1]² and [2,3]² share no point, so they do not intersect.
            Assert.False(fg.CellIntersectCell(fg.TwoPointsToCell(0, 0, 1, 1), fg.TwoPointsToCell(2, 2, 3, 3)));

            // An open ring is closed before the test.
            var triangle = new List<P> { new P(0, 0), new P(4, 0), new P(0, 4) };
            Assert.True(fg.PointInsidePolygon(new P(1, 1), triangle));
            // (3,3) lies beyond the hypotenuse x + y = 4, so it is outside the triangle.
            Assert.False(fg.PointInsidePolygon(new P(3, 3), triangle));

            // For the rectangle (0,0), (4,0), (4,2), (0,2), the centre is the mean of its corners,
            // (2,1).
            P c = fg.GetCenterOfPolygon(0, 0, 4, 0, 4, 2, 0, 2);
            Assert.Equal(2, c.X, 9);
            Assert.Equal(1, c.Y, 9);
        }
    }
}
