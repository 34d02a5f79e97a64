// A type of the operational domain: the data and model service
// contracts carry it by name (001); no code reads its members, so it has none yet.
using System.Runtime.Serialization;

namespace ValroDor.Operational.Domain.OPC
{
    [DataContract]
    public class OPCSensorMapping
    {
    }
}
