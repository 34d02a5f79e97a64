using GeoAPI.Geometries;
using GisSharpBlog.NetTopologySuite.Geometries;

using MOHID.Utils;

namespace ValroDor.MetaData.Domain.DrainageNetwork 
{
    public class NetworkReachSW
    {
        private int                 id;
        private int                 upStreamNodeID;
        private int                 downStreamNodeID;
        private NetworkSW            drainageNetwork;
        private int                 strahlerOrder = 0;

        /// <summary>
        /// Both node references are resolved on first access and then cached. A null lookup result
        /// is not cached, so the lookup repeats on every access until a node is found.
        /// </summary>
        private NetworkNodeSW          upstreamNode = null;
        private NetworkNodeSW          downstreamNode = null;

        /// <summary>
        /// The ID of the reach
        /// </summary>
        public int ID { get { return id; } set { this.id = value; } }

        /// <summary>
        /// Changing either node ID after the matching node has been read leaves the old cached node
        /// in place.
        /// </summary>
        public int UpStreamNodeID { get { return upStreamNodeID; }  set { this.upStreamNodeID = value; } }
        public int DownStreamNodeID { get { return downStreamNodeID; } set { this.downStreamNodeID = value; } }

        public NetworkNodeSW UpStreamNode 
        {
            get 
            {
                if (upstreamNode == null)
                    upstreamNode = drainageNetwork.GetNodeByID(upStreamNodeID);
                return upstreamNode;
            }
        }

        public NetworkNodeSW DownStreamNode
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
                // Example: MinLevel 12.0 upstream and 10.0 downstream over a Length of 400 gives
                // 0.005. When both nodes share a coordinate, Length is 0 and the double division
                // gives infinity or NaN.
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
                // Length is the straight-line distance between the two node coordinates and is
                // recomputed on every call.
                return this.UpStreamNode.CoordinateAsGeometry.Distance(DownStreamNode.CoordinateAsGeometry);
            }
        }

        /// <summary>
        /// Constructor, using galretor's EnterData
        /// </summary>
        /// <param name="DrainageNetwork">Node's parent reference</param>
        /// <param name="DNet">galretor's EnterData</param>
        public NetworkReachSW(NetworkSW DrainageNetwork, EnterData DNet)
        {
            // These keys must match the ones WriteReachToFile writes, or a saved reach will not
            // read back the same.
            DNet.GetData("ID", ref id);
            DNet.GetData("UPSTREAM_NODE", ref upStreamNodeID);
            DNet.GetData("DOWNSTREAM_NODE", ref downStreamNodeID);
            drainageNetwork = DrainageNetwork;
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="network">The drainage network</param>
        public NetworkReachSW(NetworkSW network, int id, int upNode, int downNode)
        {
            this.ID = id;
            this.upStreamNodeID = upNode;
            this.downStreamNodeID = downNode;            
            this.drainageNetwork = network;
        }

        /// <summary>
        /// Writes the reach to text-file using Galretor's EnterData
        /// </summary>
        /// <param name="NewFile">Target text file</param>
        public void WriteReachToFile(EnterData NewFile)
        {
            // StrahlerOrder is not written, so it does not survive a save and reload.
            NewFile.WriteLine("<BeginReach>");
            NewFile.WriteLine("ID", id);
            NewFile.WriteLine("UPSTREAM_NODE", upStreamNodeID);
            NewFile.WriteLine("DOWNSTREAM_NODE", downStreamNodeID);
            NewFile.WriteLine("<EndReach>");
        }
    }
}
