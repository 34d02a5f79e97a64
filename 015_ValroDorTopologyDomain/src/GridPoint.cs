/*
 * Integer grid coordinates I, J and K, tied to a Grid. The parameterless constructor sets all
 * three coordinates to int.MinValue, and IsEmpty looks for exactly that marker. The (grid, i, j)
 * constructor runs the parameterless one first and then overwrites the coordinates, with K fixed
 * at 0.
 */
namespace ValroDor.Topology.Domain
{
    public class GridPoint
    {
        #region Fields

        private int I_var;
        private int J_var;
        private int K_var;

        private Grid grid_var;

        #endregion

        #region Properties

        public int I { get { return I_var; } set { I_var = value; } }
        public int J { get { return J_var; } set { J_var = value; } }
        public int K { get { return K_var; } set { K_var = value; } }

        public Grid Grid { get { return grid_var; } set { grid_var = value; } }

        #endregion

        #region Constructors

        /// <summary>
        /// int.MinValue in all three coordinates is the "empty" marker that IsEmpty checks for.
        /// </summary>
        public GridPoint()
        {
            I = int.MinValue;
            J = int.MinValue;
            K = int.MinValue;
        }

        /// <summary>
        /// Because K becomes 0 here, a point built this way never counts as empty, even if i and j
        /// are int.MinValue.
        /// </summary>
        public GridPoint(Grid grid, int i, int j)
            :this()
        {
            this.Grid = grid;

            I = i;
            J = j;
            K = 0;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// All three coordinates must hold the marker, and a null argument throws rather than
        /// returning true.
        /// </summary>
        public static bool IsEmpty(GridPoint gridPoint)
        {
            if(gridPoint.I == int.MinValue && gridPoint.J == int.MinValue && gridPoint.K == int.MinValue)
                return true;

            return false;
        }

        #endregion

        #region Overrides

        public override bool Equals(object obj)
        {
            if(obj == null)
                return false;

            // The Grid is not compared, so points with the same coordinates on different grids
            // count as equal. A GridDataPoint passes this check on coordinates alone.
            if(obj is GridPoint)
                if(((GridPoint) obj).I == I && ((GridPoint) obj).J == J && ((GridPoint) obj).K == K)
                    return true;

            return false;
        }

        #endregion
    }
}
