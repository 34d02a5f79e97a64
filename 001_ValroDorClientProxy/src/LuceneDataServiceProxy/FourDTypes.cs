// Data contracts, enums and message contracts of the 4D data service that the LuceneDataServiceProxy client uses.
// Members are those the client and its callers read or set; the stream-carrying
// FileMessage is a message contract (headers and one Stream body member), so it can go over the wire.
namespace ValroDor.Client.Proxy.LuceneDataServiceProxy {
    
    
    /// <summary>
    /// EnumMember without a Value sends the member name as text, so the wire carries "And" or "Or",
    /// not 0 or 1; renaming a member changes the value the service receives.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="AggregationType", Namespace="http://schemas.datacontract.org/2004/07/Galretor.Utilities.DataStructures")]
    public enum AggregationType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        And = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Or = 1,
    }
    
    /// <summary>
    /// Like AggregationType, the names Equal and NotEqual, not the numbers, are what is serialized.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EqualityType", Namespace="http://schemas.datacontract.org/2004/07/Galretor.Utilities.DataStructures")]
    public enum EqualityType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Equal = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotEqual = 1,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Variable", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public partial class Variable {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Provider", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public partial class Provider {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Solution", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public partial class Solution {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Model", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public partial class Model {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Time", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public partial class Time : TypeTime {
        
        /// <summary>
        /// Value is a non-nullable DateTime, so a missing element reads as default(DateTime)
        /// instead of null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Value { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CoordinatePoint", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public partial class CoordinatePoint : TypeCoordinatePoint {
        
        /// <summary>
        /// CoordinateSystem and VerticalSystem come from TypeCoordinatePoint, which lists
        /// CoordinatePoint as a known type, so a CoordinatePoint can be sent where a
        /// TypeCoordinatePoint is declared.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Point Point { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeStorage", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StorageFile))]
    public partial class TypeStorage {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="StorageFile", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public partial class StorageFile : TypeStorage {
        
        /// <summary>
        /// Created is nullable, so an absent or nil element stays null rather than becoming
        /// default(DateTime).
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Created { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeResult", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ResultFile))]
    public partial class TypeResult {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ResultFile", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public partial class ResultFile : TypeResult {
        
        /// <summary>
        /// TypeResult names ResultFile as a known type, so a ResultFile placed in a TypeResult
        /// member, such as FileRequestMessage.ResultType, is written with its derived type and
        /// keeps this FileType.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FileType FileType { get; set; }
    }
    
    /// <summary>
    /// The member names HDF5 and NETCDF, not the numbers, are what goes over the wire.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="FileType", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public enum FileType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HDF5 = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NETCDF = 1,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="RequestId", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public partial class RequestId {
        
        /// <summary>
        /// This string is what links the messages of one request: RequestId appears in
        /// RequestMessage, DataStatusMessage, FileResultMessage and FileMessage, and the completion
        /// results of RequestFile, GetDataStatus and GetFile each carry one.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DataStatus", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public partial class DataStatus {
        
        /// <summary>
        /// Status is a value-type enum, so if its element is missing it keeps 0, which is Pending.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StatusType Status { get; set; }
    }
    
    /// <summary>
    /// Pending is 0, so a DataStatus that was never filled in reads as Pending, not Completed or
    /// Failed.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusType", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public enum StatusType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pending = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Completed = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="FileMetaData", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public partial class FileMetaData {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName { get; set; }
        
        /// <summary>
        /// Length is a long and stays 0 when absent; nothing here ties it to the size of the stream
        /// that comes with it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Length { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Variables", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public partial class Variables {
        
        /// <summary>
        /// A missing Values element leaves the list null rather than empty.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Variable> Values { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DataInfo", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public partial class DataInfo {
        
        /// <summary>
        /// All five members are reference types that stay null when the service leaves them out, so
        /// callers reading DataInfo must check each one.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TimeInterval TimeInterval { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Provider Provider { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Solution Solution { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Model Model { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Variables Variables { get; set; }
    }
    
    /// <summary>
    /// The names Intersect, Inside and Outside are serialized as text; the numbers only order them
    /// in code.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="IntersectType", Namespace="http://schemas.datacontract.org/2004/07/Galretor.Utilities.DataStructures")]
    public enum IntersectType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Intersect = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Inside = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Outside = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeCoordinatePoint", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CoordinatePoint))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CoordinatePointArea))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CoordinatePointPolygon))]
    public partial class TypeCoordinatePoint {
        
        /// <summary>
        /// These two members sit on the base type, so CoordinatePoint, CoordinatePointArea and
        /// CoordinatePointPolygon all carry them, and the three known types let any of the shapes
        /// travel where the base is declared.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CoordinateSystem CoordinateSystem { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VerticalSystem VerticalSystem { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CoordinatePointArea", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public partial class CoordinatePointArea : TypeCoordinatePoint {
        
        /// <summary>
        /// The area is given by two corner points; nothing here checks that LowerLeft is actually
        /// below and left of UpperRight.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Point LowerLeft { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Point UpperRight { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CoordinatePointPolygon", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public partial class CoordinatePointPolygon : TypeCoordinatePoint {
        
        /// <summary>
        /// The list is serialized in its own order, so the polygon vertices reach the service in
        /// the sequence they were added.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Point> Values { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Point", Namespace="http://schemas.datacontract.org/2004/07/Galretor.Utilities.DataStructures")]
    public partial class Point {
        
        /// <summary>
        /// The coordinates are nullable, so one left unset, for example Z on a two-dimensional
        /// point, stays null rather than becoming 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> X { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> Y { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> Z { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TimeInterval", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public partial class TimeInterval : TypeTime {
        
        /// <summary>
        /// Start and End are non-nullable and default to default(DateTime) when absent; nothing
        /// here checks that Start comes before End.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Start { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime End { get; set; }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="DataRequestMessage", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DataRequestMessage {
        
        /// <summary>
        /// The DataRequest is written inside the DataRequestMessage wrapper element rather than as
        /// a bare body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DataRequest DataRequest;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="DataInfosMessage", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DataInfosMessage {
        
        /// <summary>
        /// This list is what GetDataInfosCompletedEventArgs.Result returns at index 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Collections.Generic.List<DataInfo> DataInfos;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="FileRequestMessage", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class FileRequestMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DataRequest DataRequest;
        
        /// <summary>
        /// The declared type is TypeResult, so the ResultFile known type is what lets a derived
        /// result, with its FileType, be sent here; DataRequest goes first at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public TypeResult ResultType;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="RequestMessage", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RequestMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public RequestId RequestId;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="DataStatusMessage", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DataStatusMessage {
        
        /// <summary>
        /// RequestId precedes DataStatus, matching GetDataStatusCompletedEventArgs, where RequestId
        /// is at index 0 and the status at index 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public RequestId RequestId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public DataStatus DataStatus;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="FileResultMessage", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class FileResultMessage {
        
        /// <summary>
        /// FileNumber is nullable, so it can be left unset; it is written before RequestId in body
        /// Order.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Nullable<int> FileNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public RequestId RequestId;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="FileMessage", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class FileMessage {
        
        /// <summary>
        /// RequestId, ResultFiles and FileMetaData travel as headers so they can be read before the
        /// stream; on the client side they come back as RequestId at index 0, ResultFiles at 1, the
        /// stream at 2 and FileMetaData as the return value at 3.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public RequestId RequestId;
        
        /// <summary>
        /// ResultFiles is a non-nullable int header, sent as 0 when never set.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public int ResultFiles;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public FileMetaData FileMetaData;
        
        /// <summary>
        /// The stream is the only body member, as a streamed message contract requires, and it can
        /// be read only once by whoever receives the message.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.IO.Stream FileByteStream;
    }
}
