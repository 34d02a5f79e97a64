namespace ValroDor.Client.Proxy.LuceneDataServiceProxy {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class I4DDataServiceClient : System.ServiceModel.ClientBase<I4DDataService>, I4DDataService {
        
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
        
        public event System.EventHandler<RequestFileCompletedEventArgs> RequestFileCompleted;
        
        public event System.EventHandler<GetDataStatusCompletedEventArgs> GetDataStatusCompleted;
        
        public event System.EventHandler<GetFileCompletedEventArgs> GetFileCompleted;
        
        public event System.EventHandler<GetDataInfosCompletedEventArgs> GetDataInfosCompleted;
        
        public I4DDataServiceClient() {
        }
        
        public I4DDataServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public I4DDataServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public I4DDataServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public I4DDataServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestMessage I4DDataService.RequestFile(ValroDor.Client.Proxy.LuceneDataServiceProxy.FileRequestMessage request) {
            return base.Channel.RequestFile(request);
        }
        
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId RequestFile(ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequest DataRequest, ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeResult ResultType) {
            ValroDor.Client.Proxy.LuceneDataServiceProxy.FileRequestMessage inValue = new ValroDor.Client.Proxy.LuceneDataServiceProxy.FileRequestMessage();
            inValue.DataRequest = DataRequest;
            inValue.ResultType = ResultType;
            ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestMessage retVal = ((ValroDor.Client.Proxy.LuceneDataServiceProxy.I4DDataService)(this)).RequestFile(inValue);
            return retVal.RequestId;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult I4DDataService.BeginRequestFile(ValroDor.Client.Proxy.LuceneDataServiceProxy.FileRequestMessage request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestFile(ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequest DataRequest, ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeResult ResultType, System.AsyncCallback callback, object asyncState) {
            ValroDor.Client.Proxy.LuceneDataServiceProxy.FileRequestMessage inValue = new ValroDor.Client.Proxy.LuceneDataServiceProxy.FileRequestMessage();
            inValue.DataRequest = DataRequest;
            inValue.ResultType = ResultType;
            return ((ValroDor.Client.Proxy.LuceneDataServiceProxy.I4DDataService)(this)).BeginRequestFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestMessage I4DDataService.EndRequestFile(System.IAsyncResult result) {
            return base.Channel.EndRequestFile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId EndRequestFile(System.IAsyncResult result) {
            ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestMessage retVal = ((ValroDor.Client.Proxy.LuceneDataServiceProxy.I4DDataService)(this)).EndRequestFile(result);
            return retVal.RequestId;
        }
        
        private System.IAsyncResult OnBeginRequestFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequest DataRequest = ((ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequest)(inValues[0]));
            ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeResult ResultType = ((ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeResult)(inValues[1]));
            return this.BeginRequestFile(DataRequest, ResultType, callback, asyncState);
        }
        
        private object[] OnEndRequestFile(System.IAsyncResult result) {
            ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId retVal = this.EndRequestFile(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestFileCompleted(object state) {
            if ((this.RequestFileCompleted != null)) {
                System.ServiceModel.ClientBase<I4DDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<I4DDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestFileCompleted(this, new RequestFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestFileAsync(ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequest DataRequest, ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeResult ResultType) {
            this.RequestFileAsync(DataRequest, ResultType, null);
        }
        
        public void RequestFileAsync(ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequest DataRequest, ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeResult ResultType, object userState) {
            if ((this.onBeginRequestFileDelegate == null)) {
                this.onBeginRequestFileDelegate = new System.ServiceModel.ClientBase<I4DDataService>.BeginOperationDelegate(this.OnBeginRequestFile);
            }
            if ((this.onEndRequestFileDelegate == null)) {
                this.onEndRequestFileDelegate = new System.ServiceModel.ClientBase<I4DDataService>.EndOperationDelegate(this.OnEndRequestFile);
            }
            if ((this.onRequestFileCompletedDelegate == null)) {
                this.onRequestFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestFileCompleted);
            }
            base.InvokeAsync(this.onBeginRequestFileDelegate, new object[] {
                        DataRequest,
                        ResultType}, this.onEndRequestFileDelegate, this.onRequestFileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.LuceneDataServiceProxy.DataStatusMessage I4DDataService.GetDataStatus(ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestMessage request) {
            return base.Channel.GetDataStatus(request);
        }
        
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.DataStatus GetDataStatus(ref ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId RequestId) {
            ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestMessage inValue = new ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestMessage();
            inValue.RequestId = RequestId;
            ValroDor.Client.Proxy.LuceneDataServiceProxy.DataStatusMessage retVal = ((ValroDor.Client.Proxy.LuceneDataServiceProxy.I4DDataService)(this)).GetDataStatus(inValue);
            RequestId = retVal.RequestId;
            return retVal.DataStatus;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult I4DDataService.BeginGetDataStatus(ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestMessage request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDataStatus(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataStatus(ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId RequestId, System.AsyncCallback callback, object asyncState) {
            ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestMessage inValue = new ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestMessage();
            inValue.RequestId = RequestId;
            return ((ValroDor.Client.Proxy.LuceneDataServiceProxy.I4DDataService)(this)).BeginGetDataStatus(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.LuceneDataServiceProxy.DataStatusMessage I4DDataService.EndGetDataStatus(System.IAsyncResult result) {
            return base.Channel.EndGetDataStatus(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.DataStatus EndGetDataStatus(System.IAsyncResult result, out ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId RequestId) {
            ValroDor.Client.Proxy.LuceneDataServiceProxy.DataStatusMessage retVal = ((ValroDor.Client.Proxy.LuceneDataServiceProxy.I4DDataService)(this)).EndGetDataStatus(result);
            RequestId = retVal.RequestId;
            return retVal.DataStatus;
        }
        
        private System.IAsyncResult OnBeginGetDataStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId RequestId = ((ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId)(inValues[0]));
            return this.BeginGetDataStatus(RequestId, callback, asyncState);
        }
        
        private object[] OnEndGetDataStatus(System.IAsyncResult result) {
            ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId RequestId;
            ValroDor.Client.Proxy.LuceneDataServiceProxy.DataStatus retVal = this.EndGetDataStatus(result, out RequestId);
            return new object[] {
                    RequestId,
                    retVal};
        }
        
        private void OnGetDataStatusCompleted(object state) {
            if ((this.GetDataStatusCompleted != null)) {
                System.ServiceModel.ClientBase<I4DDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<I4DDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDataStatusCompleted(this, new GetDataStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDataStatusAsync(ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId RequestId) {
            this.GetDataStatusAsync(RequestId, null);
        }
        
        public void GetDataStatusAsync(ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId RequestId, object userState) {
            if ((this.onBeginGetDataStatusDelegate == null)) {
                this.onBeginGetDataStatusDelegate = new System.ServiceModel.ClientBase<I4DDataService>.BeginOperationDelegate(this.OnBeginGetDataStatus);
            }
            if ((this.onEndGetDataStatusDelegate == null)) {
                this.onEndGetDataStatusDelegate = new System.ServiceModel.ClientBase<I4DDataService>.EndOperationDelegate(this.OnEndGetDataStatus);
            }
            if ((this.onGetDataStatusCompletedDelegate == null)) {
                this.onGetDataStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataStatusCompleted);
            }
            base.InvokeAsync(this.onBeginGetDataStatusDelegate, new object[] {
                        RequestId}, this.onEndGetDataStatusDelegate, this.onGetDataStatusCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.LuceneDataServiceProxy.FileMessage I4DDataService.GetFile(ValroDor.Client.Proxy.LuceneDataServiceProxy.FileResultMessage request) {
            return base.Channel.GetFile(request);
        }
        
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.FileMetaData GetFile(System.Nullable<int> FileNumber, ref ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId RequestId, ref int ResultFiles, ref System.IO.Stream FileByteStream) {
            ValroDor.Client.Proxy.LuceneDataServiceProxy.FileResultMessage inValue = new ValroDor.Client.Proxy.LuceneDataServiceProxy.FileResultMessage();
            inValue.FileNumber = FileNumber;
            inValue.RequestId = RequestId;
            ValroDor.Client.Proxy.LuceneDataServiceProxy.FileMessage retVal = ((ValroDor.Client.Proxy.LuceneDataServiceProxy.I4DDataService)(this)).GetFile(inValue);
            RequestId = retVal.RequestId;
            ResultFiles = retVal.ResultFiles;
            FileByteStream = retVal.FileByteStream;
            return retVal.FileMetaData;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult I4DDataService.BeginGetFile(ValroDor.Client.Proxy.LuceneDataServiceProxy.FileResultMessage request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFile(System.Nullable<int> FileNumber, ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId RequestId, System.AsyncCallback callback, object asyncState) {
            ValroDor.Client.Proxy.LuceneDataServiceProxy.FileResultMessage inValue = new ValroDor.Client.Proxy.LuceneDataServiceProxy.FileResultMessage();
            inValue.FileNumber = FileNumber;
            inValue.RequestId = RequestId;
            return ((ValroDor.Client.Proxy.LuceneDataServiceProxy.I4DDataService)(this)).BeginGetFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.LuceneDataServiceProxy.FileMessage I4DDataService.EndGetFile(System.IAsyncResult result) {
            return base.Channel.EndGetFile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.FileMetaData EndGetFile(System.IAsyncResult result, out ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId RequestId, out int ResultFiles, out System.IO.Stream FileByteStream) {
            ValroDor.Client.Proxy.LuceneDataServiceProxy.FileMessage retVal = ((ValroDor.Client.Proxy.LuceneDataServiceProxy.I4DDataService)(this)).EndGetFile(result);
            RequestId = retVal.RequestId;
            ResultFiles = retVal.ResultFiles;
            FileByteStream = retVal.FileByteStream;
            return retVal.FileMetaData;
        }
        
        private System.IAsyncResult OnBeginGetFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Nullable<int> FileNumber = ((System.Nullable<int>)(inValues[0]));
            ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId RequestId = ((ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId)(inValues[1]));
            return this.BeginGetFile(FileNumber, RequestId, callback, asyncState);
        }
        
        private object[] OnEndGetFile(System.IAsyncResult result) {
            ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId RequestId;
            int ResultFiles;
            System.IO.Stream FileByteStream;
            ValroDor.Client.Proxy.LuceneDataServiceProxy.FileMetaData retVal = this.EndGetFile(result, out RequestId, out ResultFiles, out FileByteStream);
            return new object[] {
                    RequestId,
                    ResultFiles,
                    FileByteStream,
                    retVal};
        }
        
        private void OnGetFileCompleted(object state) {
            if ((this.GetFileCompleted != null)) {
                System.ServiceModel.ClientBase<I4DDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<I4DDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFileCompleted(this, new GetFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFileAsync(System.Nullable<int> FileNumber, ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId RequestId) {
            this.GetFileAsync(FileNumber, RequestId, null);
        }
        
        public void GetFileAsync(System.Nullable<int> FileNumber, ValroDor.Client.Proxy.LuceneDataServiceProxy.RequestId RequestId, object userState) {
            if ((this.onBeginGetFileDelegate == null)) {
                this.onBeginGetFileDelegate = new System.ServiceModel.ClientBase<I4DDataService>.BeginOperationDelegate(this.OnBeginGetFile);
            }
            if ((this.onEndGetFileDelegate == null)) {
                this.onEndGetFileDelegate = new System.ServiceModel.ClientBase<I4DDataService>.EndOperationDelegate(this.OnEndGetFile);
            }
            if ((this.onGetFileCompletedDelegate == null)) {
                this.onGetFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFileCompleted);
            }
            base.InvokeAsync(this.onBeginGetFileDelegate, new object[] {
                        FileNumber,
                        RequestId}, this.onEndGetFileDelegate, this.onGetFileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.LuceneDataServiceProxy.DataInfosMessage I4DDataService.GetDataInfos(ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequestMessage request) {
            return base.Channel.GetDataInfos(request);
        }
        
        public System.Collections.Generic.List<ValroDor.Client.Proxy.LuceneDataServiceProxy.DataInfo> GetDataInfos(ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequest DataRequest) {
            ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequestMessage inValue = new ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequestMessage();
            inValue.DataRequest = DataRequest;
            ValroDor.Client.Proxy.LuceneDataServiceProxy.DataInfosMessage retVal = ((ValroDor.Client.Proxy.LuceneDataServiceProxy.I4DDataService)(this)).GetDataInfos(inValue);
            return retVal.DataInfos;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult I4DDataService.BeginGetDataInfos(ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequestMessage request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDataInfos(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataInfos(ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequest DataRequest, System.AsyncCallback callback, object asyncState) {
            ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequestMessage inValue = new ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequestMessage();
            inValue.DataRequest = DataRequest;
            return ((ValroDor.Client.Proxy.LuceneDataServiceProxy.I4DDataService)(this)).BeginGetDataInfos(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.LuceneDataServiceProxy.DataInfosMessage I4DDataService.EndGetDataInfos(System.IAsyncResult result) {
            return base.Channel.EndGetDataInfos(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Client.Proxy.LuceneDataServiceProxy.DataInfo> EndGetDataInfos(System.IAsyncResult result) {
            ValroDor.Client.Proxy.LuceneDataServiceProxy.DataInfosMessage retVal = ((ValroDor.Client.Proxy.LuceneDataServiceProxy.I4DDataService)(this)).EndGetDataInfos(result);
            return retVal.DataInfos;
        }
        
        private System.IAsyncResult OnBeginGetDataInfos(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequest DataRequest = ((ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequest)(inValues[0]));
            return this.BeginGetDataInfos(DataRequest, callback, asyncState);
        }
        
        private object[] OnEndGetDataInfos(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Client.Proxy.LuceneDataServiceProxy.DataInfo> retVal = this.EndGetDataInfos(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDataInfosCompleted(object state) {
            if ((this.GetDataInfosCompleted != null)) {
                System.ServiceModel.ClientBase<I4DDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<I4DDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDataInfosCompleted(this, new GetDataInfosCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDataInfosAsync(ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequest DataRequest) {
            this.GetDataInfosAsync(DataRequest, null);
        }
        
        public void GetDataInfosAsync(ValroDor.Client.Proxy.LuceneDataServiceProxy.DataRequest DataRequest, object userState) {
            if ((this.onBeginGetDataInfosDelegate == null)) {
                this.onBeginGetDataInfosDelegate = new System.ServiceModel.ClientBase<I4DDataService>.BeginOperationDelegate(this.OnBeginGetDataInfos);
            }
            if ((this.onEndGetDataInfosDelegate == null)) {
                this.onEndGetDataInfosDelegate = new System.ServiceModel.ClientBase<I4DDataService>.EndOperationDelegate(this.OnEndGetDataInfos);
            }
            if ((this.onGetDataInfosCompletedDelegate == null)) {
                this.onGetDataInfosCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataInfosCompleted);
            }
            base.InvokeAsync(this.onBeginGetDataInfosDelegate, new object[] {
                        DataRequest}, this.onEndGetDataInfosDelegate, this.onGetDataInfosCompletedDelegate, userState);
        }
    }
}
