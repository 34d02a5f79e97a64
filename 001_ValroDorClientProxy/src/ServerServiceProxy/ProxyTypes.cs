// Data types of the ServerServiceProxy client: the data contracts and message contracts its
// signatures name, with the members the client reads or sets (members of types nobody reads are not known).
// Message contracts stay wrapped; a Stream goes as the one body member, the other members as headers.
namespace ValroDor.Client.Proxy.ServerServiceProxy {
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveItemResult", Namespace="http://schemas.datacontract.org/2004/07/ValroDor.Domain")]
    public partial class SaveItemResult {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SavedWorkSpace", Namespace="http://schemas.datacontract.org/2004/07/ValroDor.Domain")]
    public partial class SavedWorkSpace {
    }
}
