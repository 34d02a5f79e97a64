/*
 * Valve triangles at size / 1.2 plus a square of side size; size 12 gives triangles 10 and square
 * 12.
 */
namespace Galretor.Maps.Base.Geometries
{
    public class PRValveGeometry:ValveGeometry
    {
        public double SquareWidth { get; set; }
        public double SquareHeigth { get; set; }
        public PRValveGeometry(double size)
            : base(size/1.2)
        {
            SquareHeigth = size;
            SquareWidth = size;
        }
    }
}
