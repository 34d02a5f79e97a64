/*
 * Holds a valve's triangle width and height, both equal to the given size; subclasses add their
 * own shapes.
 */
namespace Galretor.Maps.Base.Geometries
{
    public class ValveGeometry
    {
        public double TriangleWidth { get; set; }
        public double TriangleHeigth { get; set; }

        public ValveGeometry(double size)
        {
            TriangleWidth = size;
            TriangleHeigth = size;
        }
    }
}
