/*
 * Holds a hydrant symbol's circle radius and the integer half-width of its centre square, both as
 * given.
 */
namespace Galretor.Maps.Base.Geometries
{
    public class HydrantGeometry
    {
        public double Radious { get; set; }
        public int CornerWidth { get; set; }

        public HydrantGeometry(double radious, int corners)
        {
            Radious = radious;
            CornerWidth = corners;
        }
    }
}
