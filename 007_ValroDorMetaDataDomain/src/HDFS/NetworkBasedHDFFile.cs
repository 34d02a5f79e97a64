/*
 * Extends HDFFile with a reference to the Network its data belongs to; the constructor sets
 * nothing, so Network stays null until it is assigned.
 */
using ValroDor.MetaData.Domain.Networks;

namespace ValroDor.MetaData.Domain.HDFS
{
    public class NetworkBasedHDFFile:HDFFile
    {
        private Network network;
 
        public virtual Network Network
        {
        	get { return network; }
        	set { network = value; }
        }

        public NetworkBasedHDFFile()
        {
        }
    }
}
