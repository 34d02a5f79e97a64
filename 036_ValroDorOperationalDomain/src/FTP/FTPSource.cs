// A type of the operational domain that the first commit names but does not hold: the data and model service
// contracts carry it by name (001); no code reads its members, so it has none yet.
using System.Runtime.Serialization;

namespace ValroDor.Operational.Domain.FTP
{
    [DataContract]
    public class FTPSource
    {
    }
}
