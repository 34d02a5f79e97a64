using GeoAPI.Geometries;
using GisSharpBlog.NetTopologySuite.Geometries;

using MOHID.Utils;

namespace ValroDor.MetaData.Domain.Networks 
{
    /// <summary>
    ///   Description for NetworkReach.
    /// </summary>
    public class NetworkReach
    {
        private int                 id;
        private int                 upStreamNodeID;
        private int                 downStreamNodeID;
        private Network             drainageNetwork;
        /// <summary>
        /// 0 means not yet computed. Network.ConnectNetwork resets every reach to 0 and then fills
        /// the order in.
        /// </summary>
        private int                 strahlerOrder = 0;

        /// <summary>
        /// Nodes are looked up through the network on first access and cached. A null result is not
        /// cached, so a missing node is looked up again on each access.
        /// </summary>
        private NetworkNode          upstreamNode = null;
        private NetworkNode          downstreamNode = null;

        /// <summary>
        /// The ID of the reach
        /// </summary>
        public int ID 
        { 
            get { return id; } 
            set { this.id = value; } 
        }

        /// <summary>
        /// Changing an ID after the matching node was cached does not refresh that node.
        /// </summary>
        public int UpStreamNodeID 
        { 
            get { return upStreamNodeID; }  
            set { this.upStreamNodeID = value; } 
        }
        public int DownStreamNodeID 
        { 
            get { return downStreamNodeID; } 
            set { this.downStreamNodeID = value; } 
        }

        public NetworkNode UpStreamNode 
        {
            get 
            {
                if (upstreamNode == null)
                    upstreamNode = drainageNetwork.GetNodeByID(upStreamNodeID);
                return upstreamNode;
            }
        }
        
        public NetworkNode DownStreamNode
        {
            get
            {
                if (downstreamNode == null)
                    downstreamNode = drainageNetwork.GetNodeByID(downStreamNodeID);
                return downstreamNode;
            }
        }

        /// <summary>
        /// Strahler order of this reach
        /// </summary>
        public int StrahlerOrder
        {
            get { return this.strahlerOrder; }
            set { strahlerOrder = value; }
        }

        /// <summary>
        /// Slope of the reachs' bottom. This could be negative if the reach runs uphill.
        /// </summary>
        public double BottomSlope
        {
            get
            {
                // Example: MinLevel 8.5 upstream and 8.0 downstream over a Length of 250 gives
                // 0.002. A zero Length, when both nodes have the same coordinate, gives infinity
                // or NaN.
                double upNodeMinLevel = UpStreamNode.MinLevel;
                double downNodeMinLevel = DownStreamNode.MinLevel;
                return (upNodeMinLevel - downNodeMinLevel) / this.Length;
            }
        }

        /// <summary>
        /// Returns the length of the reach.
        /// </summary>
        public double Length
        {            
            get
            {
                // This is the straight-line distance between the node coordinates, recomputed on
                // every call.
                return this.UpStreamNode.CoordinateAsGeometry.Distance(DownStreamNode.CoordinateAsGeometry);
            }
        }

        /// <summary>
        /// Constructor, using galretor's EnterData
        /// </summary>
        /// <param name="DrainageNetwork">Node's parent reference</param>
        /// <param name="DNet">galretor's EnterData</param>
        public NetworkReach(Network DrainageNetwork, EnterData DNet)
        {
            // These keys must match those written by WriteReachToFile so that a saved network
            // reloads with the same links.
            DNet.GetData("ID", ref id);
            DNet.GetData("UPSTREAM_NODE", ref upStreamNodeID);
            DNet.GetData("DOWNSTREAM_NODE", ref downStreamNodeID);
            drainageNetwork = DrainageNetwork;
        }
        
        /// <summary>
        /// Constructor "allias"
        /// </summary>
        /// <param name="network">The drainage network</param>
        public NetworkReach(Network network, int id, int upNode, int downNode)
        {
            // ID goes through its property and the rest set fields directly. The setters are
            // plain, so the effect is the same.
            ID = id;
            upStreamNodeID = upNode;
            downStreamNodeID = downNode;            
            drainageNetwork = network;
        }

        /// <summary>
        /// Writes the reach to text-file using Galretor's EnterData
        /// </summary>
        /// <param name="NewFile">Target text file</param>
        public void WriteReachToFile(EnterData NewFile)
        {
            // StrahlerOrder is not written. Loading through the Network file constructor
            // recomputes it in ConnectNetwork.
            NewFile.WriteLine("<BeginReach>");
            NewFile.WriteLine("ID", id);
            NewFile.WriteLine("UPSTREAM_NODE", upStreamNodeID);
            NewFile.WriteLine("DOWNSTREAM_NODE", downStreamNodeID);
            NewFile.WriteLine("<EndReach>");
        }
    }
}
