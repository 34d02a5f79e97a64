/*
 * Valve sizes plus a top triangle; for size 10 the triangle is 11 high and 2.5 wide.
 */
namespace Galretor.Maps.Base.Geometries
{
    public class FCVGeometry:ValveGeometry
    {
        public double TopTriangleWidth { get; set; }
        public double TopTriangleHeigth { get; set; }

        public FCVGeometry(double size)
            : base(size)
        {
            TopTriangleHeigth = size * 1.1;
            TopTriangleWidth = size / 4;
        }
    }
}
