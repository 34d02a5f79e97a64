/*
 * A grid point that also carries a double value and a reference to the GridData it belongs to. The
 * constructor takes its Grid from that GridData and gets K = 0 from the base constructor. Equality
 * compares I, J, K and Value, but ignores the Grid and GridData references.
 */
namespace ValroDor.Topology.Domain
{
    public class GridDataPoint : GridPoint
    {
        #region Fields

        private double Value_var;

        private GridData GridData_var;

        #endregion

        #region Properties

        public double Value { get { return Value_var; } set { Value_var = value; } }
        public GridData GridData { get { return GridData_var; } set { GridData_var = value; } }

        #endregion

        #region Constructors

        public GridDataPoint()
        {
        }

        /// <summary>
        /// gridData.Grid is read in the base call before the body runs, so a null gridData throws a
        /// NullReferenceException there.
        /// </summary>
        public GridDataPoint(GridData gridData, int i, int j, double value)
            : base(gridData.Grid, i, j)
        {
            this.GridData = gridData;
            
            Value = value;
        }

        #endregion

        #region Overrides

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Value is compared with exact ==, so two points at the same cell whose values differ
            // only by rounding are not equal.
            if (obj is GridDataPoint)
                if (((GridDataPoint)obj).I == I && ((GridDataPoint)obj).J == J && ((GridDataPoint)obj).K == K && ((GridDataPoint)obj).Value == Value)
                    return true;

            return false;
        }

        public override string ToString()
        {
            // K is left out, so points that differ only in K print the same, for example "{2/3 -
            // 1.5}".
            return "{" + I.ToString() + "/" + J.ToString() + " - " + Value.ToString() + "}";
        }

        #endregion
    }
}
