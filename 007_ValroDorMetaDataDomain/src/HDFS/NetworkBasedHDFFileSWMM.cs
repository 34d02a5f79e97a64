/*
 * HDFFile subtype that carries a NetworkSWMM reference; its constructor only runs the base
 * constructor.
 */
using ValroDor.MetaData.Domain.Networks;
using ValroDor.MetaData.Domain.DrainageNetwork;

namespace ValroDor.MetaData.Domain.HDFS
{
    public class NetworkBasedHDFFileSWMM : HDFFile
    {
        public virtual NetworkSWMM Network { get; set; }
        
        public NetworkBasedHDFFileSWMM()
            : base()
        { }      
    }
}
