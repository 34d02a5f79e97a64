namespace Galretor.Utilities.DataStructures
{
    /// <summary>
    /// A planar point (longitude X, latitude Y); either coordinate may stay unset.
    /// </summary>
    public class Point
    {
        public double? X { get; set; }
        public double? Y { get; set; }

        public Point()
        {
        }

        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
