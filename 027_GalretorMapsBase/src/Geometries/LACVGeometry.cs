/*
 * Valve sizes with triangles at size / 1.2 plus a rectangle: size 12 gives triangles 10, rectangle
 * 12 high and 2 wide, bottom height about 1.85.
 */
namespace Galretor.Maps.Base.Geometries
{
    public class LACVGeometry : ValveGeometry
    {
        public double RectangleWidth { get; set; }
        public double RectangleHeigth { get; set; }
        public double RectangleBottomHeigth { get; set; }
        public LACVGeometry(double size)
            : base(size/1.2)
        {
            RectangleHeigth = size;
            RectangleBottomHeigth = size / 6.5;
            RectangleWidth = size / 6;
        }
    }
}
