// Data and message types of the DataServiceProxy client: the data contracts and message contracts its
// signatures name, with the members the client reads or sets (members of types nobody reads are not known).
// Message contracts stay wrapped; a Stream goes as the one body member, the other members as headers.
namespace ValroDor.Client.Proxy.DataServiceProxy {
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TimeSeriesValuesTransferObject", Namespace="http://schemas.datacontract.org/2004/07/ValroDor.Domain")]
    public partial class TimeSeriesValuesTransferObject {
        
        /// <summary>
        /// The member has no Name or IsRequired, so it travels under the property name and may be
        /// absent; the serializer runs no constructor, so an absent list leaves the property null
        /// and readers should check before iterating.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerieValue> TimeSeriesValues { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ParameterTransferObject", Namespace="http://schemas.datacontract.org/2004/07/ValroDor.Domain")]
    public partial class ParameterTransferObject {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ParameterTypeWithParameterUnits", Namespace="http://schemas.datacontract.org/2004/07/ValroDor.Domain")]
    public partial class ParameterTypeWithParameterUnits {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="InspireFileTransferObject", Namespace="http://schemas.datacontract.org/2004/07/ValroDor.Domain")]
    public partial class InspireFileTransferObject {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SourceExecutionWithFiles", Namespace="http://schemas.datacontract.org/2004/07/ValroDor.Domain")]
    public partial class SourceExecutionWithFiles {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ModelStationsByType", Namespace="http://schemas.datacontract.org/2004/07/ValroDor.Domain")]
    public partial class ModelStationsByType {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DarwinSchedulerObj", Namespace="http://schemas.datacontract.org/2004/07/ValroDor.Domain")]
    public partial class DarwinSchedulerObj {
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoteFileInfo2", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RemoteFileInfo2 {
        
        /// <summary>
        /// Headers are read before the body, so the receiver can see the destination path, file
        /// name and length before it starts consuming FileByteStream.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public string DestinationPath;
        
        /// <summary>
        /// DateTime is a value type, so this header is always sent; if it is never set it carries
        /// default(DateTime).
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public System.DateTime ExpirationDate;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public string FileName;
        
        /// <summary>
        /// The stream body has no length of its own, so this header is the only place the receiver
        /// learns the expected size; nothing in this type checks it against the bytes actually
        /// streamed.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public long Length;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public string PreviousFile;
        
        /// <summary>
        /// As the single body member the stream becomes the whole message body; it can be read only
        /// once, so it must be positioned at its start before sending.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.IO.Stream FileByteStream;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="IdEncapsulator", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class IdEncapsulator {
        
        /// <summary>
        /// The long travels inside the IdEncapsulator wrapper element, not as a bare value, and is
        /// sent as 0 when never set.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public long Id;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReportData", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ReportData {
        
        /// <summary>
        /// The Order values fix the element sequence inside the wrapper: DestinationPath, EndDate,
        /// ReportID, StartDate, so EndDate precedes StartDate on the wire; renumbering or renaming
        /// these fields changes the message the service expects.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string DestinationPath;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime EndDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public long ReportID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public System.DateTime StartDate;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReportCreationInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ReportCreationInfo {
        
        /// <summary>
        /// A missing ReportFiles element leaves this field null rather than an empty list.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Collections.Generic.List<string> ReportFiles;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadFile", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UploadFile {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string Error;
        
        /// <summary>
        /// No Name is given, so the field name is the element name on the wire; renaming fileID or
        /// Error changes the message format.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string fileID;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadFileWithDestinationResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UploadFileWithDestinationResponse {
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListOfModelStationsByType", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ListOfModelStationsByType {
        
        /// <summary>
        /// Elements, Error and UploadedFileMame go out in Order 0, 1, 2; the field names are used
        /// as element names, so they must stay as they are to match the service.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Collections.Generic.List<ModelStationsByType> Elements;
        
        /// <summary>
        /// Error sits beside Elements in the same body, so a reply can carry both a list and an
        /// error string; callers should read both.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Error;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string UploadedFileMame;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="WaterCadSchedulers", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class WaterCadSchedulers {
        
        /// <summary>
        /// Same layout as ListOfModelStationsByType: the list at Order 0, then Error, then
        /// UploadedFileMame; a missing list element leaves Schedules null.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Collections.Generic.List<DarwinSchedulerObj> Schedules;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Error;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string UploadedFileMame;
    }
}
