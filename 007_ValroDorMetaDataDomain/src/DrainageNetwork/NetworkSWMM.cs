/*
 * Holds a drainage network as separate lists of nodes, reaches, pumps, orifices, weirs and
 * outlets, and can load it from or write it back to a block-structured text file through
 * EnterData. Loading reads every node block first, then rewinds and reads every reach block, with
 * each node and reach built with a reference back to this network. The Geometry property turns
 * reaches into two-point polylines by indexing the node list with node IDs, so it depends on node
 * IDs matching list positions. The lookup methods and the nearest-node search are linear scans
 * over the lists.
 */
using System.Collections.Generic;
using MOHID.Utils;
using System.IO;
using GeoAPI.Geometries;
using GisSharpBlog.NetTopologySuite.Geometries;
using ValroDor.TimeSeries.Domain;
using ValroDor.Topology.Domain;

namespace ValroDor.MetaData.Domain.DrainageNetwork
{
    public class NetworkSWMM : IGisDataItem
    {
        string fileName;
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        #region IGisDataItem Members

        public GisDataItemTypes GisDataItemType
        {
            get { return GisDataItemTypes.Polyline; }
        }

        #endregion

        /// <summary>
        /// List of Network Nodes
        /// </summary>
        IList<NetworkNodeSWMM> nodes = new List<NetworkNodeSWMM>();
        public IList<NetworkNodeSWMM> Nodes
        {
            get { return nodes; }
            set { nodes = value; }
        }

        /// <summary>
        /// List of Network Reachs
        /// </summary>
        IList<NetworkReachSWMM> reaches = new List<NetworkReachSWMM>();
        public IList<NetworkReachSWMM> Reaches
        {
            get { return reaches; }
            set { reaches = value; }
        }

        IList<NetworkReachSWMM> pumps = new List<NetworkReachSWMM>();
        public IList<NetworkReachSWMM> Pumps
        {
            get { return pumps; }
            set { pumps = value; }
        }

        IList<NetworkReachSWMM> orifices = new List<NetworkReachSWMM>();
        public IList<NetworkReachSWMM> Orifices
        {
            get { return orifices; }
            set { orifices = value; }
        }

        IList<NetworkReachSWMM> weirs = new List<NetworkReachSWMM>();
        public IList<NetworkReachSWMM> Weirs
        {
            get { return weirs; }
            set { weirs = value; }
        }

        IList<NetworkReachSWMM> outlets = new List<NetworkReachSWMM>();
        public IList<NetworkReachSWMM> Outlets
        {
            get { return outlets; }
            set { outlets = value; }
        }

        /// <summary>
        /// Starts as true, so a newly built or loaded network counts as changed until a caller
        /// clears it.
        /// </summary>
        bool dataChanged = true;
        public bool DataChanged
        {
            get { return dataChanged; }
            set { dataChanged = value; }
        }

        /// <summary>
        /// Filled on first read of Geometry and then reused while non-null; edits to nodes or
        /// reaches made afterwards do not rebuild it.
        /// </summary>
        ILineString[] geometry;
        public ILineString[] Geometry
        {
            get
            {
                // Each reach becomes one segment from its downstream node to its upstream node;
                // for example DownStreamNodeID 3 and UpStreamNodeID 1 give a line from nodes[2] to
                // nodes[0]. IDs are treated as 1-based list positions, so an ID of 0 or beyond the
                // node count throws. Pumps, orifices, weirs and outlets get no geometry.
                if (this.geometry == null)
                {
                    ILineString[] geometry = new ILineString[reaches.Count];
                    for (int i = 0; i < reaches.Count; i++)
                    {
                        Coordinate[] coord = new Coordinate[2];
                        coord[0] = new Coordinate(nodes[reaches[i].DownStreamNodeID - 1].Coordinate.X, nodes[reaches[i].DownStreamNodeID - 1].Coordinate.Y);
                        coord[1] = new Coordinate(nodes[reaches[i].UpStreamNodeID - 1].Coordinate.X, nodes[reaches[i].UpStreamNodeID - 1].Coordinate.Y);
                        geometry[i] = new LineString(coord);
                    }
                    this.geometry = geometry;
                }
                return this.geometry;
            }
        }

        int maxStrahlerOrder = 0;
        public int MaxStrahlerOrder
        {
            get { return maxStrahlerOrder; }
            set { maxStrahlerOrder = value; }
        }

        public NetworkSWMM()
        {

        }

        /// <summary>
        /// Nodes are read before reaches so that reach construction, which receives this network,
        /// finds the node list already filled.
        /// </summary>
        public NetworkSWMM(string DrainageNetworkFile)
        {
            fileName = DrainageNetworkFile;
            EnterData enterData = new EnterData(DrainageNetworkFile, FileAccess.Read);

            while (enterData.ExtractBlock("<BeginNode>", "<EndNode>"))
            {
                NetworkNodeSWMM node = new NetworkNodeSWMM(this, enterData);
                nodes.Add(node);
            }

            // ExtractBlock moves forward through the buffer, so without this rewind the reach
            // search would start after the last node block and could miss reaches placed earlier
            // in the file.
            enterData.RewindBuffer();

            while (enterData.ExtractBlock("<BeginReach>", "<EndReach>"))
            {
                NetworkReachSWMM reach = new NetworkReachSWMM(this, enterData);
                reaches.Add(reach);
            }
        }

        /// <summary>
        /// Returns the Node with ID NodeID
        /// </summary>
        public NetworkNodeSWMM GetNodeByID(int NodeID)
        {
            // Returns the first node with a matching ID, or null if none matches.
            foreach (NetworkNodeSWMM node in nodes)
                if (node.ID == NodeID) return node;

            return null;
        }

        /// <summary>
        /// Returns the Reach with ID ReachID
        /// </summary>
        public NetworkReachSWMM GetReachByID(int ReachID)
        {
            foreach (NetworkReachSWMM reach in reaches)
                if (reach.ID == ReachID) return reach;

            return null;
        }

        public NetworkReachSWMM GetPumpByID(int PumpID)
        {
            foreach (NetworkReachSWMM reach in pumps)
                if (reach.ID == PumpID) return reach;

            return null;
        }

        public void Save()
        {
            // Opens the current fileName for writing and writes all nodes, then all reaches. Only
            // these two lists are written, and the file is saved only after both loops finish.
            EnterData enterData = new EnterData(fileName, FileAccess.Write);
            foreach (NetworkNodeSWMM node in this.Nodes)
                node.WriteNodeToFile(enterData);

            foreach (NetworkReachSWMM reach in this.Reaches)
                reach.WriteReachToFile(enterData);

            enterData.Save();
        }

        public NetworkNodeSWMM GetNearestNode(IPoint Point2)
        {
            NetworkNodeSWMM n = null;

            double d = double.MaxValue;

            double d2;

            // A node replaces the current best only when strictly closer, so on equal distances
            // the earlier node in the list wins. With no nodes the result is null.
            foreach (NetworkNodeSWMM node in this.nodes)
            {
                d2 = node.CoordinateAsGeometry.Distance(Point2);

                if (d2 < d)
                {
                    d = d2;
                    n = node;
                }
            }

            return n;
        }


        /// <summary>
        /// Points the network at the new path before saving, so later calls to Save also write to
        /// that path.
        /// </summary>
        public void SaveAs(string fileName)
        {
            this.fileName = fileName;
            Save();
        }

    }

}
