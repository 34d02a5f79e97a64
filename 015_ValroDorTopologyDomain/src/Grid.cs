using GeoAPI.Geometries;

namespace ValroDor.Topology.Domain
{
    /// <summary>
    /// A structured grid given by the coordinates of its cell corners, as MOHID HDF files store them
    /// (Grid/ConnectionX|Y, or Grid/Longitude|Latitude with SRID 4326). Corner [i, j] is the lower
    /// left corner of cell [i, j], so a grid of IUB by JUB cells has IUB+1 by JUB+1 corners.
    /// </summary>
    public class Grid
    {
        public double[,] ConnectionX { get; set; }

        public double[,] ConnectionY { get; set; }

        public int SRID { get; set; }

        /// <summary>Number of cells along the first index.</summary>
        public int IUB { get { return ConnectionX == null ? 0 : ConnectionX.GetLength(0) - 1; } }

        /// <summary>Number of cells along the second index.</summary>
        public int JUB { get { return ConnectionX == null ? 0 : ConnectionX.GetLength(1) - 1; } }

        /// <summary>
        /// The cell that holds the point, or null when the point lies outside the grid. The point
        /// must be in the grid's coordinates.
        /// </summary>
        public GridPoint GetGridPoint(IPoint point)
        {
            for (int i = 0; i < IUB; i++)
                for (int j = 0; j < JUB; j++)
                    if (CellHolds(i, j, point.X, point.Y))
                        return new GridPoint(this, i, j);
            return null;
        }

        /// <summary>Even-odd ray test on the cell's four corners, taken in turn around it.</summary>
        private bool CellHolds(int i, int j, double x, double y)
        {
            int[] ci = { i, i + 1, i + 1, i };
            int[] cj = { j, j, j + 1, j + 1 };
            bool inside = false;
            for (int a = 0, b = 3; a < 4; b = a++)
            {
                double xa = ConnectionX[ci[a], cj[a]], ya = ConnectionY[ci[a], cj[a]];
                double xb = ConnectionX[ci[b], cj[b]], yb = ConnectionY[ci[b], cj[b]];
                if ((ya > y) != (yb > y) && x < (xb - xa) * (y - ya) / (yb - ya) + xa)
                    inside = !inside;
            }
            return inside;
        }
    }
}
