namespace ValroDor.Client.Proxy.DBDataQueryServiceProxy
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class I4DDataServiceClient : System.ServiceModel.ClientBase<I4DDataService>, I4DDataService
    {
        private System.ServiceModel.ClientBase<I4DDataService>.BeginOperationDelegate onBeginRequestFileDelegate;

        private System.ServiceModel.ClientBase<I4DDataService>.EndOperationDelegate onEndRequestFileDelegate;

        private System.Threading.SendOrPostCallback onRequestFileCompletedDelegate;

        private System.ServiceModel.ClientBase<I4DDataService>.BeginOperationDelegate onBeginGetDataStatusDelegate;

        private System.ServiceModel.ClientBase<I4DDataService>.EndOperationDelegate onEndGetDataStatusDelegate;

        private System.Threading.SendOrPostCallback onGetDataStatusCompletedDelegate;

        private System.ServiceModel.ClientBase<I4DDataService>.BeginOperationDelegate onBeginGetFileDelegate;

        private System.ServiceModel.ClientBase<I4DDataService>.EndOperationDelegate onEndGetFileDelegate;

        private System.Threading.SendOrPostCallback onGetFileCompletedDelegate;

        private System.ServiceModel.ClientBase<I4DDataService>.BeginOperationDelegate onBeginGetDataInfosDelegate;

        private System.ServiceModel.ClientBase<I4DDataService>.EndOperationDelegate onEndGetDataInfosDelegate;

        private System.Threading.SendOrPostCallback onGetDataInfosCompletedDelegate;

        public I4DDataServiceClient()
        {
        }

        public I4DDataServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public I4DDataServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public I4DDataServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public I4DDataServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public event System.EventHandler<RequestFileCompletedEventArgs> RequestFileCompleted;

        public event System.EventHandler<GetDataStatusCompletedEventArgs> GetDataStatusCompleted;

        public event System.EventHandler<GetFileCompletedEventArgs> GetFileCompleted;

        public event System.EventHandler<GetDataInfosCompletedEventArgs> GetDataInfosCompleted;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RequestMessage I4DDataService.RequestFile(FileRequestMessage request)
        {
            return base.Channel.RequestFile(request);
        }

        public RequestId RequestFile(DataRequest DataRequest, TypeResult ResultType)
        {
            FileRequestMessage inValue = new FileRequestMessage();
            inValue.DataRequest = DataRequest;
            inValue.ResultType = ResultType;
            RequestMessage retVal = ((I4DDataService)(this)).RequestFile(inValue);
            return retVal.RequestId;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult I4DDataService.BeginRequestFile(FileRequestMessage request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRequestFile(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestFile(DataRequest DataRequest, TypeResult ResultType, System.AsyncCallback callback, object asyncState)
        {
            FileRequestMessage inValue = new FileRequestMessage();
            inValue.DataRequest = DataRequest;
            inValue.ResultType = ResultType;
            return ((I4DDataService)(this)).BeginRequestFile(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RequestMessage I4DDataService.EndRequestFile(System.IAsyncResult result)
        {
            return base.Channel.EndRequestFile(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RequestId EndRequestFile(System.IAsyncResult result)
        {
            RequestMessage retVal = ((I4DDataService)(this)).EndRequestFile(result);
            return retVal.RequestId;
        }

        private System.IAsyncResult OnBeginRequestFile(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            DataRequest DataRequest = ((DataRequest)(inValues[0]));
            TypeResult ResultType = ((TypeResult)(inValues[1]));
            return this.BeginRequestFile(DataRequest, ResultType, callback, asyncState);
        }

        private object[] OnEndRequestFile(System.IAsyncResult result)
        {
            RequestId retVal = this.EndRequestFile(result);
            return new object[] {
                    retVal};
        }

        private void OnRequestFileCompleted(object state)
        {
            if ((this.RequestFileCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestFileCompleted(this, new RequestFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void RequestFileAsync(DataRequest DataRequest, TypeResult ResultType)
        {
            this.RequestFileAsync(DataRequest, ResultType, null);
        }

        public void RequestFileAsync(DataRequest DataRequest, TypeResult ResultType, object userState)
        {
            if ((this.onBeginRequestFileDelegate == null))
            {
                this.onBeginRequestFileDelegate = new BeginOperationDelegate(this.OnBeginRequestFile);
            }
            if ((this.onEndRequestFileDelegate == null))
            {
                this.onEndRequestFileDelegate = new EndOperationDelegate(this.OnEndRequestFile);
            }
            if ((this.onRequestFileCompletedDelegate == null))
            {
                this.onRequestFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestFileCompleted);
            }
            base.InvokeAsync(this.onBeginRequestFileDelegate, new object[] {
                        DataRequest,
                        ResultType}, this.onEndRequestFileDelegate, this.onRequestFileCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DataStatusMessage I4DDataService.GetDataStatus(RequestMessage request)
        {
            return base.Channel.GetDataStatus(request);
        }

        public DataStatus GetDataStatus(ref RequestId RequestId)
        {
            RequestMessage inValue = new RequestMessage();
            inValue.RequestId = RequestId;
            DataStatusMessage retVal = ((I4DDataService)(this)).GetDataStatus(inValue);
            RequestId = retVal.RequestId;
            return retVal.DataStatus;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult I4DDataService.BeginGetDataStatus(RequestMessage request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDataStatus(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataStatus(RequestId RequestId, System.AsyncCallback callback, object asyncState)
        {
            RequestMessage inValue = new RequestMessage();
            inValue.RequestId = RequestId;
            return ((I4DDataService)(this)).BeginGetDataStatus(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DataStatusMessage I4DDataService.EndGetDataStatus(System.IAsyncResult result)
        {
            return base.Channel.EndGetDataStatus(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DataStatus EndGetDataStatus(System.IAsyncResult result, out RequestId RequestId)
        {
            DataStatusMessage retVal = ((I4DDataService)(this)).EndGetDataStatus(result);
            RequestId = retVal.RequestId;
            return retVal.DataStatus;
        }

        private System.IAsyncResult OnBeginGetDataStatus(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            RequestId RequestId = ((RequestId)(inValues[0]));
            return this.BeginGetDataStatus(RequestId, callback, asyncState);
        }

        private object[] OnEndGetDataStatus(System.IAsyncResult result)
        {
            RequestId RequestId = this.GetDefaultValueForInitialization<RequestId>();
            DataStatus retVal = this.EndGetDataStatus(result, out RequestId);
            return new object[] {
                    RequestId,
                    retVal};
        }

        private void OnGetDataStatusCompleted(object state)
        {
            if ((this.GetDataStatusCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDataStatusCompleted(this, new GetDataStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetDataStatusAsync(RequestId RequestId)
        {
            this.GetDataStatusAsync(RequestId, null);
        }

        public void GetDataStatusAsync(RequestId RequestId, object userState)
        {
            if ((this.onBeginGetDataStatusDelegate == null))
            {
                this.onBeginGetDataStatusDelegate = new BeginOperationDelegate(this.OnBeginGetDataStatus);
            }
            if ((this.onEndGetDataStatusDelegate == null))
            {
                this.onEndGetDataStatusDelegate = new EndOperationDelegate(this.OnEndGetDataStatus);
            }
            if ((this.onGetDataStatusCompletedDelegate == null))
            {
                this.onGetDataStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataStatusCompleted);
            }
            base.InvokeAsync(this.onBeginGetDataStatusDelegate, new object[] {
                        RequestId}, this.onEndGetDataStatusDelegate, this.onGetDataStatusCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileMessage I4DDataService.GetFile(FileResultMessage request)
        {
            return base.Channel.GetFile(request);
        }

        public FileMetaData GetFile(System.Nullable<int> FileNumber, ref RequestId RequestId, out int ResultFiles, out System.IO.Stream FileByteStream)
        {
            FileResultMessage inValue = new FileResultMessage();
            inValue.FileNumber = FileNumber;
            inValue.RequestId = RequestId;
            FileMessage retVal = ((I4DDataService)(this)).GetFile(inValue);
            RequestId = retVal.RequestId;
            ResultFiles = retVal.ResultFiles;
            FileByteStream = retVal.FileByteStream;
            return retVal.FileMetaData;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult I4DDataService.BeginGetFile(FileResultMessage request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetFile(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFile(System.Nullable<int> FileNumber, RequestId RequestId, System.AsyncCallback callback, object asyncState)
        {
            FileResultMessage inValue = new FileResultMessage();
            inValue.FileNumber = FileNumber;
            inValue.RequestId = RequestId;
            return ((I4DDataService)(this)).BeginGetFile(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileMessage I4DDataService.EndGetFile(System.IAsyncResult result)
        {
            return base.Channel.EndGetFile(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public FileMetaData EndGetFile(System.IAsyncResult result, out RequestId RequestId, out int ResultFiles, out System.IO.Stream FileByteStream)
        {
            FileMessage retVal = ((I4DDataService)(this)).EndGetFile(result);
            RequestId = retVal.RequestId;
            ResultFiles = retVal.ResultFiles;
            FileByteStream = retVal.FileByteStream;
            return retVal.FileMetaData;
        }

        private System.IAsyncResult OnBeginGetFile(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            System.Nullable<int> FileNumber = ((System.Nullable<int>)(inValues[0]));
            RequestId RequestId = ((RequestId)(inValues[1]));
            return this.BeginGetFile(FileNumber, RequestId, callback, asyncState);
        }

        private object[] OnEndGetFile(System.IAsyncResult result)
        {
            RequestId RequestId = this.GetDefaultValueForInitialization<RequestId>();
            int ResultFiles = this.GetDefaultValueForInitialization<int>();
            System.IO.Stream FileByteStream = this.GetDefaultValueForInitialization<System.IO.Stream>();
            FileMetaData retVal = this.EndGetFile(result, out RequestId, out ResultFiles, out FileByteStream);
            return new object[] {
                    RequestId,
                    ResultFiles,
                    FileByteStream,
                    retVal};
        }

        private void OnGetFileCompleted(object state)
        {
            if ((this.GetFileCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFileCompleted(this, new GetFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetFileAsync(System.Nullable<int> FileNumber, RequestId RequestId)
        {
            this.GetFileAsync(FileNumber, RequestId, null);
        }

        public void GetFileAsync(System.Nullable<int> FileNumber, RequestId RequestId, object userState)
        {
            if ((this.onBeginGetFileDelegate == null))
            {
                this.onBeginGetFileDelegate = new BeginOperationDelegate(this.OnBeginGetFile);
            }
            if ((this.onEndGetFileDelegate == null))
            {
                this.onEndGetFileDelegate = new EndOperationDelegate(this.OnEndGetFile);
            }
            if ((this.onGetFileCompletedDelegate == null))
            {
                this.onGetFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFileCompleted);
            }
            base.InvokeAsync(this.onBeginGetFileDelegate, new object[] {
                        FileNumber,
                        RequestId}, this.onEndGetFileDelegate, this.onGetFileCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DataInfosMessage I4DDataService.GetDataInfos(DataRequestMessage request)
        {
            return base.Channel.GetDataInfos(request);
        }

        public System.Collections.Generic.List<DataInfo> GetDataInfos(DataRequest DataRequest)
        {
            DataRequestMessage inValue = new DataRequestMessage();
            inValue.DataRequest = DataRequest;
            DataInfosMessage retVal = ((I4DDataService)(this)).GetDataInfos(inValue);
            return retVal.DataInfos;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult I4DDataService.BeginGetDataInfos(DataRequestMessage request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDataInfos(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataInfos(DataRequest DataRequest, System.AsyncCallback callback, object asyncState)
        {
            DataRequestMessage inValue = new DataRequestMessage();
            inValue.DataRequest = DataRequest;
            return ((I4DDataService)(this)).BeginGetDataInfos(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DataInfosMessage I4DDataService.EndGetDataInfos(System.IAsyncResult result)
        {
            return base.Channel.EndGetDataInfos(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<DataInfo> EndGetDataInfos(System.IAsyncResult result)
        {
            DataInfosMessage retVal = ((I4DDataService)(this)).EndGetDataInfos(result);
            return retVal.DataInfos;
        }

        private System.IAsyncResult OnBeginGetDataInfos(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            DataRequest DataRequest = ((DataRequest)(inValues[0]));
            return this.BeginGetDataInfos(DataRequest, callback, asyncState);
        }

        private object[] OnEndGetDataInfos(System.IAsyncResult result)
        {
            System.Collections.Generic.List<DataInfo> retVal = this.EndGetDataInfos(result);
            return new object[] {
                    retVal};
        }

        private void OnGetDataInfosCompleted(object state)
        {
            if ((this.GetDataInfosCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDataInfosCompleted(this, new GetDataInfosCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetDataInfosAsync(DataRequest DataRequest)
        {
            this.GetDataInfosAsync(DataRequest, null);
        }

        public void GetDataInfosAsync(DataRequest DataRequest, object userState)
        {
            if ((this.onBeginGetDataInfosDelegate == null))
            {
                this.onBeginGetDataInfosDelegate = new BeginOperationDelegate(this.OnBeginGetDataInfos);
            }
            if ((this.onEndGetDataInfosDelegate == null))
            {
                this.onEndGetDataInfosDelegate = new EndOperationDelegate(this.OnEndGetDataInfos);
            }
            if ((this.onGetDataInfosCompletedDelegate == null))
            {
                this.onGetDataInfosCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataInfosCompleted);
            }
            base.InvokeAsync(this.onBeginGetDataInfosDelegate, new object[] {
                        DataRequest}, this.onEndGetDataInfosDelegate, this.onGetDataInfosCompletedDelegate, userState);
        }
    }
}

namespace ValroDor.Client.Proxy.LuceneDataServiceProxy
{
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataRequest", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class DataRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<TypeMatch> TypeMatchsField;

        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<TypeMatch> TypeMatchs
        {
            get
            {
                return this.TypeMatchsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TypeMatchsField, value) != true))
                {
                    this.TypeMatchsField = value;
                    this.RaisePropertyChanged("TypeMatchs");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace ValroDor.Client.Proxy.LuceneDataServiceProxy
{
    [System.Serializable()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchProvider))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchStorage))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeMatch", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchTime))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchTime))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchTimes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchSolution))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchSolution))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchSolutions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchModels))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchCoordinatePoints))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchVariables))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchProviders))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchStorage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchCoordinatePoint))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchProvider))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchStorages))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchVariable))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchVariable))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchCoordinatePoint))]
    public class TypeMatch : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
