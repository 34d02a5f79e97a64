/*
 * Loads a drainage network of nodes and reaches from a text file read through EnterData, links
 * them, assigns Strahler orders and writes the network back. The file constructor reads every node
 * block, rewinds the buffer, reads every reach block, then calls ConnectNetwork, which needs both
 * lists filled. ConnectNetwork fills each node's upstream reach list and downstream reach, then
 * assigns reach orders in repeated passes starting from the source reaches. Geometry builds one
 * two-point line per reach on first access and caches it, while ID lookups and the nearest-node
 * search scan the lists linearly.
 */
using System;
using System.Collections.Generic;
using System.IO;

using GeoAPI.Geometries;
using GisSharpBlog.NetTopologySuite.Geometries;

using MOHID.Utils;

namespace ValroDor.MetaData.Domain.Networks
{
    public class Network
    {
        /// <summary>
        /// Network file name
        /// </summary>
        private string                                      fileName;
        
        /// <summary>
        /// All the nodes in the drainage network
        /// </summary>
        private IList<NetworkNode>      nodes = new List<NetworkNode>();

        /// <summary>
        /// All the reachs in the drainage network, each reach connects two nodes
        /// </summary>
        private IList<NetworkReach>     reaches = new List<NetworkReach>();

        /// <summary>
        /// All the geometries in the drainage network
        /// </summary>
        private ILineString[] geometry;

        private bool dataChanged = true;
        public string FileName { get { return fileName; } set { fileName = value; } }

        /// <summary>
        /// A list with nodes
        /// </summary>
        public IList<NetworkNode> Nodes { get { return nodes; } set { nodes = value; } }

        /// <summary>
        /// Reaches
        /// </summary>
        public IList<NetworkReach> Reaches { get { return reaches; } set { reaches = value; } }

        public bool DataChanged { get { return dataChanged; } set { this.dataChanged = value; } }

        /// <summary>
        /// Geometry
        /// </summary>
        public ILineString[] Geometry
        {
            get
            {
                // Built once, on first read: reach i becomes a line from its downstream node to
                // its upstream node. Nodes are found by list position ID - 1, so this relies on
                // the node with ID k sitting at index k - 1; e.g. DownStreamNodeID 3 reads
                // nodes[2]. After that the cached array is returned as is, so later edits to Nodes
                // or Reaches do not show up here.
                if (geometry == null)
                {
                    ILineString[] g = new LineString[reaches.Count];
                     for(int iReachID = 0; iReachID < reaches.Count; iReachID++)
                    {                        
                        ICoordinate[]   coordinates = new Coordinate[2];
                        coordinates[0] = new Coordinate(nodes[reaches[iReachID].DownStreamNodeID - 1].Coordinate.X, 
                                                        nodes[reaches[iReachID].DownStreamNodeID - 1].Coordinate.Y);
                        coordinates[1] = new Coordinate(nodes[reaches[iReachID].UpStreamNodeID - 1].Coordinate.X,
                                                        nodes[reaches[iReachID].UpStreamNodeID - 1].Coordinate.Y);
                        
                        // The LineString is implemented by the library GisSharpBlog.NetTopologySuite
                        g[iReachID] = new LineString(coordinates);
                    }
                     geometry = g;
                }
                return geometry;
            }
        }

        /// <summary>
        /// Starts at 0 and is raised only where a reach's order increments at a junction, so a
        /// network whose reaches are all order 1 leaves it at 0; ConnectNetwork never lowers it.
        /// </summary>
        private int maxStrahlerOrder = 0;
        public int MaxStrahlerOrder { get { return maxStrahlerOrder; } set { maxStrahlerOrder = value; } }

        /// <summary>
        /// Constructor
        /// </summary>
        public Network()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="DrainageNetworkFile">Path to the network file</param>
        public Network(String DrainageNetworkFile)
        {
            fileName = DrainageNetworkFile;
            EnterData  DNet = new EnterData(DrainageNetworkFile, FileAccess.Read);

            // Nodes
            while (DNet.ExtractBlock("<BeginNode>",  "<EndNode>"))
                nodes.Add(new NetworkNode(this, DNet));

            // Reset before the reach pass so ExtractBlock searches the data again from the start
            // rather than after the last node block.
            DNet.RewindBuffer();

            // Reachs
            while (DNet.ExtractBlock("<BeginReach>", "<EndReach>"))
                reaches.Add(new NetworkReach(this, DNet));

            // Connect
            ConnectNetwork();
        }

        public void ConnectNetwork()
        {
            #region Fill the Reach list for each node
            // A reach flows into its downstream node, so it is added to that node's
            // UpStreamReaches. These lists are cleared first, so each further call rebuilds them.
            foreach (NetworkNode node in nodes)
            {
                node.UpStreamReaches.Clear();
                foreach (NetworkReach reach in reaches)
                {
                    if (node.ID == reach.DownStreamNodeID)
                        node.UpStreamReaches.Add(reach);
                }
            }

            // A node's DownStreamReach is the reach leaving it. If several reaches share one
            // upstream node, the last in Reaches wins. This value is not cleared first, so a node
            // with no leaving reach keeps whatever it held before.
            foreach (NetworkNode node in nodes)
            {
                foreach (NetworkReach reach in reaches)
                {
                    if (node.ID == reach.UpStreamNodeID)
                        node.DownStreamReach = reach;
                }
            }
            #endregion

            #region Determine the strahler order
            // Cleared so a repeated call recomputes every order instead of keeping earlier ones.
            foreach (NetworkReach reach in reaches)
            {
                reach.StrahlerOrder = 0;
            }

            // External reaches are order 1
            foreach (NetworkReach reach in reaches)
            {                
                // Source reaches: a reach whose upstream node receives no reach gets order 1. If
                // no node has the reach's UpStreamNodeID, upNode stays null and the next line
                // throws NullReferenceException.
                NetworkNode upNode = null;
                foreach (NetworkNode node in nodes)
                {
                    if (node.ID == reach.UpStreamNodeID)
                    {
                        upNode = node;
                        break;
                    }
                }
                
                NetworkNode downstreamN = upNode;
                if (downstreamN.UpStreamReaches.Count == 0)
                    reach.StrahlerOrder = 1;
            }


            // done is set whenever a pass assigns an order; passes repeat until one assigns
            // nothing. Reaches whose inflows never all get an order, as in a cycle, stay at 0.
            bool done = true;
            while (done)
            {
                done = false;
                foreach (NetworkReach reach in reaches)
                {
                    NetworkNode upNode = null;
                    foreach (NetworkNode node in nodes)
                    {
                        if (node.ID == reach.UpStreamNodeID)
                        {
                            upNode = node;
                            break;
                        }
                    }

                    NetworkNode downstreamN = upNode;

                    // For a node with no inflows, min stays int.MaxValue, but such reaches already
                    // hold order 1 and fail the check below.
                    int minStrahlerOrder = int.MaxValue;
                    int maxStrahlerOrder = int.MinValue;
                    foreach (NetworkReach r in downstreamN.UpStreamReaches)
                    {
                        minStrahlerOrder = Math.Min(r.StrahlerOrder, minStrahlerOrder);
                        maxStrahlerOrder = Math.Max(r.StrahlerOrder, maxStrahlerOrder);
                    }

                    // Only unordered reaches whose every inflow already has an order are set, so
                    // orders spread downstream junction by junction.
                    if (reach.StrahlerOrder == 0 && minStrahlerOrder > 0)
                    {
                        done = true;
                        // One inflow: the order passes through unchanged.
                        if (downstreamN.UpStreamReaches.Count == 1)
                        {
                            reach.StrahlerOrder = maxStrahlerOrder;
                        }
                        else if (downstreamN.UpStreamReaches.Count == 2)
                        {
                            // Two inflows: equal orders raise it by one (2 and 2 give 3), unequal
                            // ones keep the larger (2 and 1 give 2).
                            if (minStrahlerOrder == maxStrahlerOrder)
                            {
                                reach.StrahlerOrder = maxStrahlerOrder + 1;
                                this.maxStrahlerOrder = Math.Max(this.maxStrahlerOrder, reach.StrahlerOrder);
                            }
                            else
                                reach.StrahlerOrder = maxStrahlerOrder;
                        }
                        else
                        {
                            // Three or more inflows: the order rises only if at least two inflows
                            // share the top order; e.g. 1, 2, 2 gives 3 but 1, 1, 2 gives 2. count
                            // cannot be 0 here because maxStrahlerOrder came from this same list.
                            int count = 0;
                            foreach (NetworkReach r in downstreamN.UpStreamReaches)
                            {
                                if (r.StrahlerOrder == maxStrahlerOrder)
                                    count++;
                            }

                            if (count == 0)
                                throw new InvalidOperationException("Internal error - ConnectNetwork");
                            else if (count == 1)
                                reach.StrahlerOrder = maxStrahlerOrder;
                            else
                            {
                                reach.StrahlerOrder = maxStrahlerOrder + 1;
                                this.maxStrahlerOrder = Math.Max(this.maxStrahlerOrder, reach.StrahlerOrder);
                            }
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Get a drainage network node by it's ID
        /// </summary>
        /// <param name="NodeID">Node ID</param>
        /// <returns>A node or null if the node isn't found</returns>
        public NetworkNode GetNodeByID(int NodeID)
        {
            // Linear scan; with duplicate IDs the first node in list order is returned.
            foreach (NetworkNode node in nodes)
            {
                if (node.ID == NodeID)
                    return node;
            }
            return null;
        }

        /// <summary>
        /// Get the reach of the Drainage Network given it's ID
        /// </summary>
        /// <param name="ReachID">Reach ID</param>
        /// <returns>The reach or null if it isn't found</returns>
        public NetworkReach GetReachByID(int ReachID)
        {
            // Linear scan; with duplicate IDs the first reach in list order is returned.
            foreach (NetworkReach r in reaches)
            {
                if (r.ID == ReachID)
                    return r;
            }
            return null;
        }

        /// <summary>
        /// Saves the Drainage network to the disk, using the current file name
        /// </summary>
        public void Save()
        {
            // Writes all node blocks before all reach blocks, each in list order, in the block
            // format the file constructor reads.
            EnterData SWData = new EnterData(fileName, FileAccess.Write);
            foreach (NetworkNode node in Nodes)
            {
                node.WriteNodeToFile(SWData);
            }
            foreach (NetworkReach r in Reaches)
            {
                r.WriteReachToFile(SWData);
            }
            SWData.Save();
        }

        /// <summary>
        /// Returns the closest node in the drainage network given a point's coordinates
        /// </summary>
        public NetworkNode GetNearestNode(IPoint Point2)
        {
            NetworkNode nearestNode = null;
            double minDist = double.MaxValue;

            // The strict comparison keeps the first of equally near nodes; an empty node list
            // returns null.
            foreach (NetworkNode node in nodes)
            {
                double d = node.CoordinateAsGeometry.Distance(Point2);
                if (d < minDist)
                {
                    minDist = d;
                    nearestNode = node;
                }
            }

            return nearestNode;
        }

        /// <summary>
        /// Saves the file in the diferent name
        /// </summary>
        /// <param name="fileName">The name of the new file</param>
        public void SaveAs(string fileName)
        {                        
            // Set before Save so both this write and any later Save go to the new path.
            this.fileName = fileName;
            Save();
        }
    }
}
