namespace ValroDor.Client.Proxy.LuceneDataServiceProxy {
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ComparisonType", Namespace="http://schemas.datacontract.org/2004/07/Galretor.Utilities.DataStructures")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ComparisonType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Equal = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Less = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LessOrEqual = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Greater = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GreaterOrEqual = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unequal = 5,
        
        EQ = Equal,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CoordinateSystem", Namespace="http://schemas.datacontract.org/2004/07/Galretor.Utilities.DataStructures")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum CoordinateSystem : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WGS84 = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GoogleSphericalMercator = 1,
        
        LatLon = WGS84,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LuceneDataServiceProxy.I4DDataService")]
    public interface I4DDataService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/I4DDataService/RequestFile", ReplyAction="http://tempuri.org/I4DDataService/RequestFileResponse")]
        ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestMessage RequestFile(ValroDor.Client.Proxy.LuceneDataServiceProxy.FileRequestMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/I4DDataService/RequestFile", ReplyAction="http://tempuri.org/I4DDataService/RequestFileResponse")]
        System.IAsyncResult BeginRequestFile(ValroDor.Client.Proxy.LuceneDataServiceProxy.FileRequestMessage request, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestMessage EndRequestFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/I4DDataService/GetDataStatus", ReplyAction="http://tempuri.org/I4DDataService/GetDataStatusResponse")]
        ValroDor.Client.Proxy.LuceneDataServiceProxy.DataStatusMessage GetDataStatus(ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/I4DDataService/GetDataStatus", ReplyAction="http://tempuri.org/I4DDataService/GetDataStatusResponse")]
        System.IAsyncResult BeginGetDataStatus(ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestMessage request, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Client.Proxy.LuceneDataServiceProxy.DataStatusMessage EndGetDataStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/I4DDataService/GetFile", ReplyAction="http://tempuri.org/I4DDataService/GetFileResponse")]
        ValroDor.Client.Proxy.LuceneDataServiceProxy.FileMessage GetFile(ValroDor.Client.Proxy.LuceneDataServiceProxy.FileResultMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/I4DDataService/GetFile", ReplyAction="http://tempuri.org/I4DDataService/GetFileResponse")]
        System.IAsyncResult BeginGetFile(ValroDor.Client.Proxy.LuceneDataServiceProxy.FileResultMessage request, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Client.Proxy.LuceneDataServiceProxy.FileMessage EndGetFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/I4DDataService/GetDataInfos", ReplyAction="http://tempuri.org/I4DDataService/GetDataInfosResponse")]
        ValroDor.Client.Proxy.LuceneDataServiceProxy.DataInfosMessage GetDataInfos(ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequestMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/I4DDataService/GetDataInfos", ReplyAction="http://tempuri.org/I4DDataService/GetDataInfosResponse")]
        System.IAsyncResult BeginGetDataInfos(ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequestMessage request, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Client.Proxy.LuceneDataServiceProxy.DataInfosMessage EndGetDataInfos(System.IAsyncResult result);
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ListAggregationType", Namespace="http://schemas.datacontract.org/2004/07/Galretor.Utilities.DataStructures")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ListAggregationType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        And = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Or = 1,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="VerticalSystem", Namespace="http://schemas.datacontract.org/2004/07/Galretor.Utilities.DataStructures")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum VerticalSystem : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Down = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DownHydrographicZero = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DownCartesianZero = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Up = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpHydrographicZero = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpCartesianZero = 5,
    }
}
