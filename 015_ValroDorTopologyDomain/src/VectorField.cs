/*
 * Holds a 2-D vector field on a Grid, with X and Y components per cell and a Mapping mask for the
 * cells that hold data. CalculateModulusFromXY fills Modulus. CalculateRotation reads X, Y and
 * Modulus, so it only gives sound angles after the modulus pass. Mininum and Maximum scan the
 * mapped Modulus values once and keep the result, so later changes to Modulus are not reflected.
 * The Grid constructor sizes every array IUB by JUB, while the default constructor leaves them all
 * null.
 */
using System;
using GeoAPI.Geometries;

namespace ValroDor.Topology.Domain
{
    /// <summary>
    /// Class to be used in vector fields. Like flow, wind...
    /// </summary>
    public class VectorField
    {
        #region Fields

        private Grid grid_var;

        private double[,] x_var;

        private double[,] y_var;

        private double[,] modulus_var;

        private double[,] rotation_var;

        /// <summary>
        /// A true cell is included in the min/max scan and in both calculations, while a false cell
        /// gets modulus 0 and is skipped otherwise.
        /// </summary>
        private bool[,] mapping_var;

        private DateTime? instant;

        private int SRID_var;

        #endregion

        #region Properties

        public Grid Grid
        {
            get { return grid_var; }
            set { grid_var = value; }
        }

        public double[,] X
        {
            get { return x_var; }
            set { x_var = value; }
        }

        public double[,] Y
        {
            get { return y_var; }
            set { y_var = value; }
        }

        public double[,] Modulus
        {
            get { return modulus_var; }
            set { modulus_var = value; }
        }

        public double[,] Rotation
        {
            get { return rotation_var; }
            set { rotation_var = value; }
        }

        public bool[,] Mapping
        {
            get { return mapping_var; }
            set { mapping_var = value; }
        }

        public DateTime? Instant { get { return instant; } set { instant = value; } }

        public int SRID
        {
            get
            {
                return SRID_var;
            }
            set
            {
                SRID_var = value;
            }
        }

        /// <summary>
        /// NaN means the range has not been computed yet. Whichever getter runs first fills both
        /// fields in a single scan, so the other getter then reuses them.
        /// </summary>
        private double minValue = double.NaN;
        private double maxValue = double.NaN;

        public double Mininum
        {
            get
            {
                // If no cell is mapped, the scan finds nothing, so Mininum returns double.MaxValue
                // and Maximum returns double.MinValue.
                if (double.IsNaN(minValue))
                {
                    this.minValue = double.MaxValue;
                    this.maxValue = double.MinValue;
                    // The loops stop before IUB and JUB, which matches the array sizes set in the
                    // Grid constructor.
                    for (int i = 0; i < this.Grid.IUB; i++)
                    {
                        for (int j = 0; j < this.Grid.JUB; j++)
                        {
                            if (this.Mapping[i, j])
                            {
                                this.minValue = Math.Min(this.minValue, this.Modulus[i, j]);
                                this.maxValue = Math.Max(this.maxValue, this.Modulus[i, j]);
                            }
                        }
                    }
                }
                return this.minValue;
            }
        }

        public double Maximum
        {
            get
            {
                if (double.IsNaN(maxValue))
                {
                    this.minValue = double.MaxValue;
                    this.maxValue = double.MinValue;
                    for (int i = 0; i < this.Grid.IUB; i++)
                    {
                        for (int j = 0; j < this.Grid.JUB; j++)
                        {
                            if (this.Mapping[i, j])
                            {
                                this.minValue = Math.Min(this.minValue, this.Modulus[i, j]);
                                this.maxValue = Math.Max(this.maxValue, this.Modulus[i, j]);
                            }
                        }
                    }
                }
                return this.maxValue;
            }
        }

        /// <summary>
        /// The value is fixed, whatever the field contains.
        /// </summary>
        public GisDataItemTypes GisDataItemType { get { return GisDataItemTypes.GridData; } }

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public VectorField()
            : base()
        { }

        /// <summary>
        /// grid must not be null. The new arrays are zero-filled and Mapping starts all false, so
        /// no cell counts until it is mapped.
        /// </summary>
        public VectorField(Grid grid)
            : this()
        {
            this.Grid = grid;

            X = new double[Grid.IUB, Grid.JUB];
            Y = new double[Grid.IUB, Grid.JUB];
            Modulus = new double[Grid.IUB, Grid.JUB];
            Mapping = new bool[Grid.IUB, Grid.JUB];
            Rotation = new double[Grid.IUB, Grid.JUB];
        }

        #endregion

        #region Methods

        /// <summary>
        /// For example, X = 3 and Y = 4 give a modulus of 5. Unmapped cells are set to 0 so that
        /// stale values do not remain.
        /// </summary>
        public void CalculateModulusFromXY()
        {
            for (int i = 0; i < Grid.IUB; i++)
            {
                for (int j = 0; j < Grid.JUB; j++)
                {
                    if (Mapping[i, j])
                    {
                        Modulus[i, j] = Math.Sqrt(X[i, j] * X[i, j] + Y[i, j] * Y[i, j]);
                    }
                    else
                    {
                        Modulus[i, j] = 0.0;
                    }
                }
            }
        }

        /// <summary>
        /// Unmapped cells keep whatever Rotation already held. Worked examples: X = 0, Y = 1 gives
        /// asin(1) = 90°, stored as -90. X = -1, Y = 0 gives 0°, reflected to 180, stored as -180.
        /// X = 1, Y = -1 gives -45°, wrapped to 315, stored as -315.
        /// </summary>
        public void CalculateRotation()
        {
            double vectorY;
            double auxilioY;

            for (int i = 0; i < Grid.IUB; i++)
            {
                for (int j = 0; j < Grid.JUB; j++)
                {
                    if (Mapping[i, j])
                    {
                        // This guards against dividing by a zero or tiny modulus. Such cells get a
                        // rotation of 0.
                        if (Modulus[i, j] > 0.000001)
                        {
                            // Asin alone only gives angles from -90° to 90°. The sign test on X
                            // below extends the result to the left half-plane.
                            vectorY = Math.Asin(Y[i, j] / Modulus[i, j]);

                            auxilioY = vectorY * 180.0 / Math.PI;
                            if (X[i, j] < 0.0)
                                auxilioY = 180.0 - auxilioY;
                            // This wrap brings the angle into the range 0 to under 360 before
                            // negation.
                            if (auxilioY < 0.0)
                                auxilioY += 360.0;

                            // After the sign flip, stored angles lie between 0 and just above
                            // -360.
                            auxilioY *= -1.0;

                            Rotation[i, j] = auxilioY;
                        }
                        else
                        {
                            Rotation[i, j] = 0.0;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
