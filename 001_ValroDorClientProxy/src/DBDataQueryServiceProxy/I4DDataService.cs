namespace ValroDor.Client.Proxy.DBDataQueryServiceProxy
{
    using System.Runtime.Serialization;
    using System.ServiceModel;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IntersectType", Namespace="http://schemas.datacontract.org/2004/07/Galretor.Utilities.DataStructures")]
    public enum IntersectType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Intersect = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Inside = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Outside = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VerticalSystem", Namespace="http://schemas.datacontract.org/2004/07/Galretor.Utilities.DataStructures")]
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

    [ServiceContractAttribute(ConfigurationName="DBDataQueryServiceProxy.I4DDataService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface I4DDataService
    {
        
        [OperationContractAttribute(Action="http://tempuri.org/I4DDataService/RequestFile", ReplyAction="http://tempuri.org/I4DDataService/RequestFileResponse")]
        RequestMessage RequestFile(FileRequestMessage request);

        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/I4DDataService/RequestFile", ReplyAction="http://tempuri.org/I4DDataService/RequestFileResponse")]
        System.IAsyncResult BeginRequestFile(FileRequestMessage request, System.AsyncCallback callback, object asyncState);

        RequestMessage EndRequestFile(System.IAsyncResult result);

        [OperationContractAttribute(Action="http://tempuri.org/I4DDataService/GetDataStatus", ReplyAction="http://tempuri.org/I4DDataService/GetDataStatusResponse")]
        DataStatusMessage GetDataStatus(RequestMessage request);

        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/I4DDataService/GetDataStatus", ReplyAction="http://tempuri.org/I4DDataService/GetDataStatusResponse")]
        System.IAsyncResult BeginGetDataStatus(RequestMessage request, System.AsyncCallback callback, object asyncState);

        DataStatusMessage EndGetDataStatus(System.IAsyncResult result);

        [OperationContractAttribute(Action="http://tempuri.org/I4DDataService/GetFile", ReplyAction="http://tempuri.org/I4DDataService/GetFileResponse")]
        FileMessage GetFile(FileResultMessage request);

        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/I4DDataService/GetFile", ReplyAction="http://tempuri.org/I4DDataService/GetFileResponse")]
        System.IAsyncResult BeginGetFile(FileResultMessage request, System.AsyncCallback callback, object asyncState);

        FileMessage EndGetFile(System.IAsyncResult result);

        [OperationContractAttribute(Action="http://tempuri.org/I4DDataService/GetDataInfos", ReplyAction="http://tempuri.org/I4DDataService/GetDataInfosResponse")]
        DataInfosMessage GetDataInfos(DataRequestMessage request);

        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/I4DDataService/GetDataInfos", ReplyAction="http://tempuri.org/I4DDataService/GetDataInfosResponse")]
        System.IAsyncResult BeginGetDataInfos(DataRequestMessage request, System.AsyncCallback callback, object asyncState);

        DataInfosMessage EndGetDataInfos(System.IAsyncResult result);
    }
}
