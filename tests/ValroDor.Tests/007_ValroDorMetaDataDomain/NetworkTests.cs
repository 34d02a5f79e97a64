/*
 * Reads a small network file with four nodes and three reaches, joins it again, and saves it under
 * a decimal-comma culture. It then reads the file back and checks topology, Strahler orders and
 * cross-section geometry. Because the temp file is reloaded and then deleted, every later assert
 * tests what SaveAs wrote rather than the first parse.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using ValroDor.MetaData.Domain.Networks;
using Xunit;

namespace ValroDor.Tests.MetaDataDomain
{
    public class NetworkTests
    {
        [Fact]
        public void ReadsNetworkFile_OrdersReaches_AndSavesItBack()
        {
            // Sources 1 and 2 join at node 3, which drains to node 4.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dnt");
            File.WriteAllLines(file, new[] {
                "<BeginNode>", "ID : 1", "COORDINATES : 0.5 0", "<EndNode>",
                "<BeginNode>", "ID : 2", "COORDINATES : 2 0", "<EndNode>",
                "<BeginNode>", "ID : 3", "COORDINATES : 1 1", "CROSS_SECTION_TYPE : 1", "BOTTOM_LEVEL : 10",
                "BOTTOM_WIDTH : 2", "TOP_WIDTH : 6", "HEIGHT : 1.5", "<EndNode>",
                "<BeginNode>", "ID : 4", "COORDINATES : 1 3", "CROSS_SECTION_TYPE : 3", "TERRAIN_LEVEL : 100",
                "STATION : 0 2 4", "LEVEL : 5 3 5", "<EndNode>",
                "<BeginReach>", "ID : 1", "UPSTREAM_NODE : 1", "DOWNSTREAM_NODE : 3", "<EndReach>",
                "<BeginReach>", "ID : 2", "UPSTREAM_NODE : 2", "DOWNSTREAM_NODE : 3", "<EndReach>",
                "<BeginReach>", "ID : 3", "UPSTREAM_NODE : 3", "DOWNSTREAM_NODE : 4", "<EndReach>" });

            Network network = new Network(file);
            // A second join rebuilds the inflow lists rather than listing each reach again.
            network.ConnectNetwork();
            Assert.Equal(2, network.GetNodeByID(3).UpStreamReaches.Count);
            // Saved under a decimal-comma culture, the file still holds "." numbers.
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("pt-PT");
            // The finally restores the caller's culture even if SaveAs throws, so later code does
            // not run under the decimal-comma culture.
            try { network.SaveAs(file); }
            finally { CultureInfo.CurrentCulture = culture; }
            network = new Network(file);
            File.Delete(file);

            // Reaches 1 and 2 start at source nodes and get order 1. Reach 3 drains two order-1
            // reaches, so its order rises to 2, which is also the network maximum.
            Assert.Equal(new[] { 1, 1, 2 }, network.Reaches.Select(r => r.StrahlerOrder));
            Assert.Equal(2, network.MaxStrahlerOrder);
            // 0.5 comes back unchanged, so the coordinate was written with a point despite the
            // culture.
            Assert.Equal(0.5, network.GetNodeByID(1).Coordinate.X);
            Assert.Equal(2, network.GetNodeByID(3).UpStreamReaches.Count);
            Assert.Equal(3, network.GetNodeByID(3).DownStreamReach.ID);
            // Trapezoid: (6 + 2) / 2 * 1.5; an unset terrain level becomes the section top.
            Assert.Equal(6, network.GetNodeByID(3).VerticalArea);
            // Bottom level 10 plus height 1.5 gives 11.5.
            Assert.Equal(11.5, network.GetNodeByID(3).TerrainValue);
            // Generic section (0,5), (2,3), (4,5): two strips of 2 x 1 below level 5.
            Assert.Equal(4, network.GetNodeByID(4).VerticalArea);
            Assert.Equal(95, network.GetNodeByID(4).MinLevel);
        }
    }
}
