/*
 * Holds the radius of a node symbol, stored as given.
 */
namespace Galretor.Maps.Base.Geometries
{
    public class NodeGeometry
    {
        public double Radious { get; set; }

        public NodeGeometry(double radious)
        {
            Radious = radious;
        }
    }
}
