/*
 * Holds a whole drainage network as lists of NetworkNodeSW and NetworkReachSW, and exposes it to
 * GIS code through IGisDataItem. The file constructor reads every node block first, then rewinds
 * and reads every reach block, and Save writes nodes followed by reaches to fileName. The Geometry
 * property builds one two-point line per reach from the node list, and lookup helpers search the
 * nodes or reaches by ID or by distance.
 */
using System.Collections.Generic;
using MOHID.Utils;
using GisSharpBlog.NetTopologySuite.Geometries;
using ValroDor.Topology.Domain;
using GeoAPI.Geometries;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.MetaData.Domain.DrainageNetwork
{
    public class NetworkSW : IGisDataItem
    {
        private string fileName;        
        /// <summary>
        /// Starts as true; nothing in this class sets it.
        /// </summary>
        private bool dataChanged = true;
        /// <summary>
        /// Built the first time Geometry is read and then reused, so later edits to nodes or
        /// reaches do not rebuild it.
        /// </summary>
        private ILineString[] geometry;
        private IList<NetworkNodeSW> nodes = new List<NetworkNodeSW>();
        private IList<NetworkReachSW> reaches = new List<NetworkReachSW>();
        private int maxStrahlerOrder = 0;

        public string FileName { get { return fileName; } set { fileName = value; } }
        public GisDataItemTypes GisDataItemType { get { return GisDataItemTypes.DrainageNetwork; } }

        public IList<NetworkNodeSW> Nodes { get { return nodes; } set { nodes = value; } }
        public IList<NetworkReachSW> Reaches { get { return reaches; } set { reaches = value; } }
        public bool DataChanged { get { return this.dataChanged; } set { this.dataChanged = value; } }

        public ILineString[] Geometry
        {
            get
            {
                if (this.geometry == null)
                {
                    // Finds each endpoint by list position, ID − 1, so this only works when the
                    // node with ID k sits at index k − 1 in Nodes.
                    ILineString[] geom = new LineString[this.reaches.Count];
                    for (int i = 0; i < this.reaches.Count; i++)
                    {
                        ICoordinate[] lineCoords = new Coordinate[2];
                        // Each line runs from the downstream node to the upstream node.
                        lineCoords[0] = new Coordinate(this.nodes[this.reaches[i].DownStreamNodeID - 1].Coordinate.X,
                            this.nodes[this.reaches[i].DownStreamNodeID - 1].Coordinate.Y);
                        lineCoords[1] = new Coordinate(this.nodes[this.reaches[i].UpStreamNodeID - 1].Coordinate.X,
                            this.nodes[this.reaches[i].UpStreamNodeID - 1].Coordinate.Y);
                        geom[i] = new LineString(lineCoords);
                    }
                    this.geometry = geom;
                }
                return this.geometry;
            }            
        }


        public int MaxStrahlerOrder
        {
            get { return maxStrahlerOrder; }
            set { maxStrahlerOrder = value; }
        }

        public NetworkSW() { }

        public NetworkSW(string DrainageNetworkFile)
        {
            this.fileName = DrainageNetworkFile;
            EnterData DNet = new EnterData(DrainageNetworkFile, System.IO.FileAccess.Read);
            // The node pass reads through the buffer, so RewindBuffer is needed before reaches can
            // be found from the start of the file.
            while (DNet.ExtractBlock("<BeginNode>", "<EndNode>"))
                nodes.Add(new NetworkNodeSW(this, DNet));
            DNet.RewindBuffer();
            while (DNet.ExtractBlock("<BeginReach>", "<EndReach>"))
                reaches.Add(new NetworkReachSW(this, DNet));
            
        }

        /// <summary>
        /// Linear search that returns the first node with a matching ID, or null if there is none.
        /// </summary>
        public NetworkNodeSW GetNodeByID(int NodeID)
        {
            foreach (NetworkNodeSW node in nodes)
                if (node.ID == NodeID)
                    return node;
            return null;
        }

        public NetworkReachSW GetReachByID(int ReachID)
        {
            foreach (NetworkReachSW reach in reaches)
                if (reach.ID == ReachID)
                    return reach;
            return null;
        }

        /// <summary>
        /// Overwrites fileName with every node block, then every reach block, and only then calls
        /// DNet.Save.
        /// </summary>
        public void Save()
        {
            EnterData DNet = new EnterData(this.fileName, System.IO.FileAccess.Write);
            foreach (NetworkNodeSW node in this.Nodes)
                node.WriteNodeToFile(DNet);

            foreach (NetworkReachSW reach in this.Reaches)
                reach.WriteReachToFile(DNet);

            DNet.Save();
        }

        /// <summary>
        /// Linear scan that keeps the first node with the smallest distance, so the earlier node
        /// wins a tie. It returns null when there are no nodes, and every node needs a coordinate.
        /// </summary>
        public NetworkNodeSW GetNearestNode(IPoint Point2)
        {
            NetworkNodeSW found = null;
            double minDist = double.MaxValue;
            double thisDist;
            foreach (NetworkNodeSW n in this.nodes)
            {
                thisDist = n.CoordinateAsGeometry.Distance(Point2);
                if (thisDist < minDist)
                {
                    minDist = thisDist;
                    found = n;
                }
            }
            return found;
        }

        /// <summary>
        /// Sets fileName first, so this and later Save calls write to the new path.
        /// </summary>
        public void SaveAs(string fileName)
        {
            this.fileName = fileName;
            this.Save();
        }
    }
}
