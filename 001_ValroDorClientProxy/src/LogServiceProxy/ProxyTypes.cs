// Data types of the LogServiceProxy client: the data contracts and message contracts its
// signatures name, with the members the client reads or sets (members of types nobody reads are not known).
// Message contracts stay wrapped; a Stream goes as the one body member, the other members as headers.
namespace ValroDor.Client.Proxy.LogServiceProxy {
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="LoggingEventContainer", Namespace="http://schemas.datacontract.org/2004/07/ValroDor.Domain")]
    public partial class LoggingEventContainer {
    }
}
