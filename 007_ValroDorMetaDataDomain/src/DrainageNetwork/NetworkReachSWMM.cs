/*
 * Represents a reach between two nodes of a NetworkSWMM, identified by the IDs of its upstream and
 * downstream nodes. The node objects are looked up by ID in the owning network the first time they
 * are needed and then kept. Length and BottomSlope are worked out from the two nodes, and the
 * reach reads and writes a "<BeginReach>" block with ID and the two node IDs.
 */
using MOHID.Utils;

namespace ValroDor.MetaData.Domain.DrainageNetwork
{
    public class NetworkReachSWMM
    {
        private int id;
        private int upStreamNodeID;
        private int downStreamNodeID;
        private NetworkSWMM drainageNetwork;
        private int strahlerOrder = 0;
        private NetworkNodeSWMM upstreamNode = null;
        private NetworkNodeSWMM downstreamNode = null;
        /// <summary>
        /// Not read or written by the file constructor or by WriteReachToFile.
        /// </summary>
        private int numOfPumps;
        
        public int NumOfPumps { get { return numOfPumps; } set { numOfPumps = value; } }
        public int ID { get { return id; } set { id = value; } }
        public int UpStreamNodeID { get { return upStreamNodeID; } set { upStreamNodeID = value; } }
        public int DownStreamNodeID { get { return downStreamNodeID; } set { downStreamNodeID = value; } }
        /// <summary>
        /// Looks up the node on first access and keeps it, so a later change to UpStreamNodeID does
        /// not change the node returned. A null result is not kept, so the lookup runs again on the
        /// next access.
        /// </summary>
        public NetworkNodeSWMM UpStreamNode
        {
            get
            {
                if (upstreamNode == null)
                    upstreamNode = this.drainageNetwork.GetNodeByID(this.upStreamNodeID);
                return upstreamNode;
            }
        }
        public NetworkNodeSWMM DownStreamNode
        {
            get
            {
                if (downstreamNode == null)
                    downstreamNode = this.drainageNetwork.GetNodeByID(this.downStreamNodeID);
                return downstreamNode;
            }
        }
        public int StrahlerOrder { get { return strahlerOrder; } set { this.strahlerOrder = value; } }

        /// <summary>
        /// Level drop per unit of length, for example (10 − 8) / 100 = 0.02. A positive value means
        /// the bed falls toward the downstream node.
        /// </summary>
        public double BottomSlope
        {
            get
            {
                double upLevel = UpStreamNode.MinLevel;
                double downLevel = DownStreamNode.MinLevel;
                return (upLevel - downLevel) / this.Length;
            }
        }

        /// <summary>
        /// Planar distance between the two node points, so both nodes must be found and have
        /// coordinates.
        /// </summary>
        public double Length
        {
            get
            {
                return this.UpStreamNode.CoordinateAsGeometry.Distance(this.DownStreamNode.CoordinateAsGeometry);
            }
        }

        /// <summary>
        /// Reads ID, UPSTREAM_NODE and DOWNSTREAM_NODE from the current reach block. Only the IDs
        /// are stored; the nodes are looked up later.
        /// </summary>
        public NetworkReachSWMM(NetworkSWMM DrainageNetwork, EnterData DNet)
        {
            DNet.GetData("ID", ref this.id);
            DNet.GetData("UPSTREAM_NODE", ref this.upStreamNodeID);
            DNet.GetData("DOWNSTREAM_NODE", ref this.downStreamNodeID);
            this.drainageNetwork = DrainageNetwork;
        }

        public NetworkReachSWMM(NetworkSWMM network, int id, int upNode, int downNode)
        {
            this.ID = id;
            upStreamNodeID = upNode;
            downStreamNodeID = downNode;
            this.drainageNetwork = network;
        }
        
        /// <summary>
        /// Writes the same three keys that the reading constructor takes.
        /// </summary>
        public void WriteReachToFile(EnterData NewFile)
        {
            NewFile.WriteLine("<BeginReach>");
            NewFile.WriteLine("ID", this.id);
            NewFile.WriteLine("UPSTREAM_NODE", this.upStreamNodeID);
            NewFile.WriteLine("DOWNSTREAM_NODE", this.downStreamNodeID);
            NewFile.WriteLine("<EndReach>");
        }

    }
}
