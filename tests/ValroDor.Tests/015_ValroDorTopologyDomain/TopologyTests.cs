using GisSharpBlog.NetTopologySuite.Geometries;
using ValroDor.Topology.Domain;
using Xunit;

namespace ValroDor.Tests.Topology
{
    public class TopologyTests
    {
        // 2 by 2 cells: x grows with j, y with i.
        private static Grid UnitGrid()
        {
            var x = new double[3, 3];
            var y = new double[3, 3];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++) { x[i, j] = j; y[i, j] = i; }
            return new Grid { ConnectionX = x, ConnectionY = y };
        }

        [Fact]
        public void GetGridPoint_FindsTheCellHoldingThePoint_NullOutside()
        {
            Grid grid = UnitGrid();
            // x 0.5 lies between columns 0 and 1, giving J 0; y 1.25 lies between rows 1 and 2,
            // giving I 1.
            GridPoint cell = grid.GetGridPoint(new Point(0.5, 1.25));
            Assert.Equal(1, cell.I);
            Assert.Equal(0, cell.J);
            // x 2.5 is past the last corner at 2.
            Assert.Null(grid.GetGridPoint(new Point(2.5, 0.5)));
        }

        [Fact]
        public void VectorField_ModulusAndRotation_OnMappedCellsOnly()
        {
            var field = new VectorField(UnitGrid());
            field.X[0, 0] = 3; field.Y[0, 0] = 4; field.Mapping[0, 0] = true;
            field.X[0, 1] = 0; field.Y[0, 1] = 1; field.Mapping[0, 1] = true;
            field.X[1, 0] = 1; field.Y[1, 0] = -1; field.Mapping[1, 0] = true;
            // Not mapped, so the modulus stays 0 and the preset rotation 7 is kept.
            field.X[1, 1] = 3; field.Y[1, 1] = 4; field.Rotation[1, 1] = 7;

            field.CalculateModulusFromXY();
            field.CalculateRotation();

            Assert.Equal(5, field.Modulus[0, 0], 9);
            Assert.Equal(0, field.Modulus[1, 1]);
            // The expected angles match the vector angle negated and brought into the range −360
            // to 0: (0, 1) at 90° gives −90, and (1, −1) at −45° gives 45, shifted to −315.
            Assert.Equal(-90, field.Rotation[0, 1], 9);
            Assert.Equal(-315, field.Rotation[1, 0], 9);
            Assert.Equal(7, field.Rotation[1, 1]);
        }
    }
}
