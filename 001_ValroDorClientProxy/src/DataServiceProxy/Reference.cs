namespace ValroDor.Client.Proxy.DataServiceProxy {
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HDFRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    [System.SerializableAttribute()]
    public partial class HDFRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long DomainIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<long> PropertiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartDateField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/")]
        public long DomainID {
            get {
                return this.DomainIDField;
            }
            set {
                this.DomainIDField = value;
            }
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/")]
        public System.DateTime EndDate {
            get {
                return this.EndDateField;
            }
            set {
                this.EndDateField = value;
            }
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/")]
        public System.Collections.Generic.List<long> Properties {
            get {
                return this.PropertiesField;
            }
            set {
                this.PropertiesField = value;
            }
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/")]
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoteGridFileInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    [System.SerializableAttribute()]
    public partial class RemoteGridFileInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExpirationDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.IO.Stream FileByteStreamField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long LengthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> ParametersInFileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreviousFileField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public System.DateTime ExpirationDate {
            get {
                return this.ExpirationDateField;
            }
            set {
                this.ExpirationDateField = value;
            }
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/")]
        public System.IO.Stream FileByteStream {
            get {
                return this.FileByteStreamField;
            }
            set {
                this.FileByteStreamField = value;
            }
        }
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                this.FileNameField = value;
            }
        }
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public long Length {
            get {
                return this.LengthField;
            }
            set {
                this.LengthField = value;
            }
        }
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> ParametersInFile {
            get {
                return this.ParametersInFileField;
            }
            set {
                this.ParametersInFileField = value;
            }
        }
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public string PreviousFile {
            get {
                return this.PreviousFileField;
            }
            set {
                this.PreviousFileField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DownloadRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    [System.SerializableAttribute()]
    public partial class DownloadRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/")]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                this.FileNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoteFileInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    [System.SerializableAttribute()]
    public partial class RemoteFileInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExpirationDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.IO.Stream FileByteStreamField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long LengthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreviousFileField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public System.DateTime ExpirationDate {
            get {
                return this.ExpirationDateField;
            }
            set {
                this.ExpirationDateField = value;
            }
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/")]
        public System.IO.Stream FileByteStream {
            get {
                return this.FileByteStreamField;
            }
            set {
                this.FileByteStreamField = value;
            }
        }
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                this.FileNameField = value;
            }
        }
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public long Length {
            get {
                return this.LengthField;
            }
            set {
                this.LengthField = value;
            }
        }
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public string PreviousFile {
            get {
                return this.PreviousFileField;
            }
            set {
                this.PreviousFileField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadFileResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    [System.SerializableAttribute()]
    public partial class UploadFileResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.NonSerializedAttribute()]
        private bool successField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/")]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpLoadedFileInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    [System.SerializableAttribute()]
    public partial class UpLoadedFileInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NewFileNameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/")]
        public string Error {
            get {
                return this.ErrorField;
            }
            set {
                this.ErrorField = value;
            }
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/")]
        public string NewFileName {
            get {
                return this.NewFileNameField;
            }
            set {
                this.NewFileNameField = value;
            }
        }
    }
}


namespace ValroDor.Client.Proxy.DataServiceProxy {
    
    
    public partial class DataServiceClient : System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>, ValroDor.Client.Proxy.DataServiceProxy.IDataService {
        
        private System.IAsyncResult OnBeginGetAllDomainNames(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllDomainNames(callback, asyncState);
        }
        
        private object[] OnEndGetAllDomainNames(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndGetAllDomainNames(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllDomainNamesCompleted(object state) {
            if ((this.GetAllDomainNamesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAllDomainNamesCompleted(this, new GetAllDomainNamesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllDomainNamesAsync() {
            this.GetAllDomainNamesAsync(null);
        }
        
        public void GetAllDomainNamesAsync(object userState) {
            if ((this.onBeginGetAllDomainNamesDelegate == null)) {
                this.onBeginGetAllDomainNamesDelegate = new BeginOperationDelegate(this.OnBeginGetAllDomainNames);
            }
            if ((this.onEndGetAllDomainNamesDelegate == null)) {
                this.onEndGetAllDomainNamesDelegate = new EndOperationDelegate(this.OnEndGetAllDomainNames);
            }
            if ((this.onGetAllDomainNamesCompletedDelegate == null)) {
                this.onGetAllDomainNamesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllDomainNamesCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllDomainNamesDelegate, null, this.onEndGetAllDomainNamesDelegate, this.onGetAllDomainNamesCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<string> GetAllMonitoringLocationNames() {
            return base.Channel.GetAllMonitoringLocationNames();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllMonitoringLocationNames(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllMonitoringLocationNames(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndGetAllMonitoringLocationNames(System.IAsyncResult result) {
            return base.Channel.EndGetAllMonitoringLocationNames(result);
        }
        
        private System.IAsyncResult OnBeginGetAllMonitoringLocationNames(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllMonitoringLocationNames(callback, asyncState);
        }
        
        private object[] OnEndGetAllMonitoringLocationNames(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndGetAllMonitoringLocationNames(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllMonitoringLocationNamesCompleted(object state) {
            if ((this.GetAllMonitoringLocationNamesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAllMonitoringLocationNamesCompleted(this, new GetAllMonitoringLocationNamesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllMonitoringLocationNamesAsync() {
            this.GetAllMonitoringLocationNamesAsync(null);
        }
        
        public void GetAllMonitoringLocationNamesAsync(object userState) {
            if ((this.onBeginGetAllMonitoringLocationNamesDelegate == null)) {
                this.onBeginGetAllMonitoringLocationNamesDelegate = new BeginOperationDelegate(this.OnBeginGetAllMonitoringLocationNames);
            }
            if ((this.onEndGetAllMonitoringLocationNamesDelegate == null)) {
                this.onEndGetAllMonitoringLocationNamesDelegate = new EndOperationDelegate(this.OnEndGetAllMonitoringLocationNames);
            }
            if ((this.onGetAllMonitoringLocationNamesCompletedDelegate == null)) {
                this.onGetAllMonitoringLocationNamesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllMonitoringLocationNamesCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllMonitoringLocationNamesDelegate, null, this.onEndGetAllMonitoringLocationNamesDelegate, this.onGetAllMonitoringLocationNamesCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<string> GetAllMonitoringStationCodes() {
            return base.Channel.GetAllMonitoringStationCodes();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllMonitoringStationCodes(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllMonitoringStationCodes(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndGetAllMonitoringStationCodes(System.IAsyncResult result) {
            return base.Channel.EndGetAllMonitoringStationCodes(result);
        }
        
        private System.IAsyncResult OnBeginGetAllMonitoringStationCodes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllMonitoringStationCodes(callback, asyncState);
        }
        
        private object[] OnEndGetAllMonitoringStationCodes(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndGetAllMonitoringStationCodes(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllMonitoringStationCodesCompleted(object state) {
            if ((this.GetAllMonitoringStationCodesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAllMonitoringStationCodesCompleted(this, new GetAllMonitoringStationCodesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllMonitoringStationCodesAsync() {
            this.GetAllMonitoringStationCodesAsync(null);
        }
        
        public void GetAllMonitoringStationCodesAsync(object userState) {
            if ((this.onBeginGetAllMonitoringStationCodesDelegate == null)) {
                this.onBeginGetAllMonitoringStationCodesDelegate = new BeginOperationDelegate(this.OnBeginGetAllMonitoringStationCodes);
            }
            if ((this.onEndGetAllMonitoringStationCodesDelegate == null)) {
                this.onEndGetAllMonitoringStationCodesDelegate = new EndOperationDelegate(this.OnEndGetAllMonitoringStationCodes);
            }
            if ((this.onGetAllMonitoringStationCodesCompletedDelegate == null)) {
                this.onGetAllMonitoringStationCodesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllMonitoringStationCodesCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllMonitoringStationCodesDelegate, null, this.onEndGetAllMonitoringStationCodesDelegate, this.onGetAllMonitoringStationCodesCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> GetFieldSourcesForProperty(string valroDorPropertyName) {
            return base.Channel.GetFieldSourcesForProperty(valroDorPropertyName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFieldSourcesForProperty(string valroDorPropertyName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFieldSourcesForProperty(valroDorPropertyName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> EndGetFieldSourcesForProperty(System.IAsyncResult result) {
            return base.Channel.EndGetFieldSourcesForProperty(result);
        }
        
        private System.IAsyncResult OnBeginGetFieldSourcesForProperty(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string valroDorPropertyName = ((string)(inValues[0]));
            return this.BeginGetFieldSourcesForProperty(valroDorPropertyName, callback, asyncState);
        }
        
        private object[] OnEndGetFieldSourcesForProperty(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> retVal = this.EndGetFieldSourcesForProperty(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFieldSourcesForPropertyCompleted(object state) {
            if ((this.GetFieldSourcesForPropertyCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFieldSourcesForPropertyCompleted(this, new GetFieldSourcesForPropertyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFieldSourcesForPropertyAsync(string valroDorPropertyName) {
            this.GetFieldSourcesForPropertyAsync(valroDorPropertyName, null);
        }
        
        public void GetFieldSourcesForPropertyAsync(string valroDorPropertyName, object userState) {
            if ((this.onBeginGetFieldSourcesForPropertyDelegate == null)) {
                this.onBeginGetFieldSourcesForPropertyDelegate = new BeginOperationDelegate(this.OnBeginGetFieldSourcesForProperty);
            }
            if ((this.onEndGetFieldSourcesForPropertyDelegate == null)) {
                this.onEndGetFieldSourcesForPropertyDelegate = new EndOperationDelegate(this.OnEndGetFieldSourcesForProperty);
            }
            if ((this.onGetFieldSourcesForPropertyCompletedDelegate == null)) {
                this.onGetFieldSourcesForPropertyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFieldSourcesForPropertyCompleted);
            }
            base.InvokeAsync(this.onBeginGetFieldSourcesForPropertyDelegate, new object[] {
                        valroDorPropertyName}, this.onEndGetFieldSourcesForPropertyDelegate, this.onGetFieldSourcesForPropertyCompletedDelegate, userState);
        }
        
        public byte[] GetFieldData() {
            return base.Channel.GetFieldData();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFieldData(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFieldData(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndGetFieldData(System.IAsyncResult result) {
            return base.Channel.EndGetFieldData(result);
        }
        
        private System.IAsyncResult OnBeginGetFieldData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetFieldData(callback, asyncState);
        }
        
        private object[] OnEndGetFieldData(System.IAsyncResult result) {
            byte[] retVal = this.EndGetFieldData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFieldDataCompleted(object state) {
            if ((this.getFieldDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getFieldDataCompleted(this, new GetFieldDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFieldDataAsync() {
            this.GetFieldDataAsync(null);
        }
        
        public void GetFieldDataAsync(object userState) {
            if ((this.onBeginGetFieldDataDelegate == null)) {
                this.onBeginGetFieldDataDelegate = new BeginOperationDelegate(this.OnBeginGetFieldData);
            }
            if ((this.onEndGetFieldDataDelegate == null)) {
                this.onEndGetFieldDataDelegate = new EndOperationDelegate(this.OnEndGetFieldData);
            }
            if ((this.onGetFieldDataCompletedDelegate == null)) {
                this.onGetFieldDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFieldDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetFieldDataDelegate, null, this.onEndGetFieldDataDelegate, this.onGetFieldDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.DataServiceProxy.RemoteGridFileInfo ValroDor.Client.Proxy.DataServiceProxy.IDataService.GetGridDataData(ValroDor.Client.Proxy.DataServiceProxy.HDFRequest request) {
            return base.Channel.GetGridDataData(request);
        }
        
        public System.DateTime GetGridDataData(long DomainID, System.DateTime EndDate, System.Collections.Generic.List<long> Properties, System.DateTime StartDate, ref string FileName, ref long Length, ref System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> ParametersInFile, ref string PreviousFile, ref System.IO.Stream FileByteStream) {
            ValroDor.Client.Proxy.DataServiceProxy.HDFRequest inValue = new ValroDor.Client.Proxy.DataServiceProxy.HDFRequest();
            inValue.DomainID = DomainID;
            inValue.EndDate = EndDate;
            inValue.Properties = Properties;
            inValue.StartDate = StartDate;
            ValroDor.Client.Proxy.DataServiceProxy.RemoteGridFileInfo retVal = ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).GetGridDataData(inValue);
            FileName = retVal.FileName;
            Length = retVal.Length;
            ParametersInFile = retVal.ParametersInFile;
            PreviousFile = retVal.PreviousFile;
            FileByteStream = retVal.FileByteStream;
            return retVal.ExpirationDate;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ValroDor.Client.Proxy.DataServiceProxy.IDataService.BeginGetGridDataData(ValroDor.Client.Proxy.DataServiceProxy.HDFRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGridDataData(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGridDataData(long DomainID, System.DateTime EndDate, System.Collections.Generic.List<long> Properties, System.DateTime StartDate, System.AsyncCallback callback, object asyncState) {
            ValroDor.Client.Proxy.DataServiceProxy.HDFRequest inValue = new ValroDor.Client.Proxy.DataServiceProxy.HDFRequest();
            inValue.DomainID = DomainID;
            inValue.EndDate = EndDate;
            inValue.Properties = Properties;
            inValue.StartDate = StartDate;
            return ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).BeginGetGridDataData(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.DataServiceProxy.RemoteGridFileInfo ValroDor.Client.Proxy.DataServiceProxy.IDataService.EndGetGridDataData(System.IAsyncResult result) {
            return base.Channel.EndGetGridDataData(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime EndGetGridDataData(System.IAsyncResult result, out string FileName, out long Length, out System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> ParametersInFile, out string PreviousFile, out System.IO.Stream FileByteStream) {
            ValroDor.Client.Proxy.DataServiceProxy.RemoteGridFileInfo retVal = ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).EndGetGridDataData(result);
            FileName = retVal.FileName;
            Length = retVal.Length;
            ParametersInFile = retVal.ParametersInFile;
            PreviousFile = retVal.PreviousFile;
            FileByteStream = retVal.FileByteStream;
            return retVal.ExpirationDate;
        }
        
        private System.IAsyncResult OnBeginGetGridDataData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long DomainID = ((long)(inValues[0]));
            System.DateTime EndDate = ((System.DateTime)(inValues[1]));
            System.Collections.Generic.List<long> Properties = ((System.Collections.Generic.List<long>)(inValues[2]));
            System.DateTime StartDate = ((System.DateTime)(inValues[3]));
            return this.BeginGetGridDataData(DomainID, EndDate, Properties, StartDate, callback, asyncState);
        }
        
        private object[] OnEndGetGridDataData(System.IAsyncResult result) {
            string FileName = this.GetDefaultValueForInitialization<string>();
            long Length = this.GetDefaultValueForInitialization<long>();
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> ParametersInFile = this.GetDefaultValueForInitialization<System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits>>();
            string PreviousFile = this.GetDefaultValueForInitialization<string>();
            System.IO.Stream FileByteStream = this.GetDefaultValueForInitialization<System.IO.Stream>();
            System.DateTime retVal = this.EndGetGridDataData(result, out FileName, out Length, out ParametersInFile, out PreviousFile, out FileByteStream);
            return new object[] {
                    FileName,
                    Length,
                    ParametersInFile,
                    PreviousFile,
                    FileByteStream,
                    retVal};
        }
        
        private void OnGetGridDataDataCompleted(object state) {
            if ((this.getGridDataDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getGridDataDataCompleted(this, new GetGridDataDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetGridDataDataAsync(long DomainID, System.DateTime EndDate, System.Collections.Generic.List<long> Properties, System.DateTime StartDate) {
            this.GetGridDataDataAsync(DomainID, EndDate, Properties, StartDate, null);
        }
        
        public void GetGridDataDataAsync(long DomainID, System.DateTime EndDate, System.Collections.Generic.List<long> Properties, System.DateTime StartDate, object userState) {
            if ((this.onBeginGetGridDataDataDelegate == null)) {
                this.onBeginGetGridDataDataDelegate = new BeginOperationDelegate(this.OnBeginGetGridDataData);
            }
            if ((this.onEndGetGridDataDataDelegate == null)) {
                this.onEndGetGridDataDataDelegate = new EndOperationDelegate(this.OnEndGetGridDataData);
            }
            if ((this.onGetGridDataDataCompletedDelegate == null)) {
                this.onGetGridDataDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGridDataDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetGridDataDataDelegate, new object[] {
                        DomainID,
                        EndDate,
                        Properties,
                        StartDate}, this.onEndGetGridDataDataDelegate, this.onGetGridDataDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo ValroDor.Client.Proxy.DataServiceProxy.IDataService.DownloadFile(ValroDor.Client.Proxy.DataServiceProxy.DownloadRequest request) {
            return base.Channel.DownloadFile(request);
        }
        
        public System.DateTime DownloadFile(ref string FileName, out long Length, out string PreviousFile, out System.IO.Stream FileByteStream) {
            ValroDor.Client.Proxy.DataServiceProxy.DownloadRequest inValue = new ValroDor.Client.Proxy.DataServiceProxy.DownloadRequest();
            inValue.FileName = FileName;
            ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo retVal = ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).DownloadFile(inValue);
            FileName = retVal.FileName;
            Length = retVal.Length;
            PreviousFile = retVal.PreviousFile;
            FileByteStream = retVal.FileByteStream;
            return retVal.ExpirationDate;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ValroDor.Client.Proxy.DataServiceProxy.IDataService.BeginDownloadFile(ValroDor.Client.Proxy.DataServiceProxy.DownloadRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownloadFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDownloadFile(string FileName, System.AsyncCallback callback, object asyncState) {
            ValroDor.Client.Proxy.DataServiceProxy.DownloadRequest inValue = new ValroDor.Client.Proxy.DataServiceProxy.DownloadRequest();
            inValue.FileName = FileName;
            return ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).BeginDownloadFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo ValroDor.Client.Proxy.DataServiceProxy.IDataService.EndDownloadFile(System.IAsyncResult result) {
            return base.Channel.EndDownloadFile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime EndDownloadFile(System.IAsyncResult result, out string FileName, out long Length, out string PreviousFile, out System.IO.Stream FileByteStream) {
            ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo retVal = ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).EndDownloadFile(result);
            FileName = retVal.FileName;
            Length = retVal.Length;
            PreviousFile = retVal.PreviousFile;
            FileByteStream = retVal.FileByteStream;
            return retVal.ExpirationDate;
        }
        
        private System.IAsyncResult OnBeginDownloadFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string FileName = ((string)(inValues[0]));
            return this.BeginDownloadFile(FileName, callback, asyncState);
        }
        
        private object[] OnEndDownloadFile(System.IAsyncResult result) {
            string FileName = this.GetDefaultValueForInitialization<string>();
            long Length = this.GetDefaultValueForInitialization<long>();
            string PreviousFile = this.GetDefaultValueForInitialization<string>();
            System.IO.Stream FileByteStream = this.GetDefaultValueForInitialization<System.IO.Stream>();
            System.DateTime retVal = this.EndDownloadFile(result, out FileName, out Length, out PreviousFile, out FileByteStream);
            return new object[] {
                    FileName,
                    Length,
                    PreviousFile,
                    FileByteStream,
                    retVal};
        }
        
        private void OnDownloadFileCompleted(object state) {
            if ((this.downloadFileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.downloadFileCompleted(this, new DownloadFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DownloadFileAsync(string FileName) {
            this.DownloadFileAsync(FileName, null);
        }
        
        public void DownloadFileAsync(string FileName, object userState) {
            if ((this.onBeginDownloadFileDelegate == null)) {
                this.onBeginDownloadFileDelegate = new BeginOperationDelegate(this.OnBeginDownloadFile);
            }
            if ((this.onEndDownloadFileDelegate == null)) {
                this.onEndDownloadFileDelegate = new EndOperationDelegate(this.OnEndDownloadFile);
            }
            if ((this.onDownloadFileCompletedDelegate == null)) {
                this.onDownloadFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDownloadFileCompleted);
            }
            base.InvokeAsync(this.onBeginDownloadFileDelegate, new object[] {
                        FileName}, this.onEndDownloadFileDelegate, this.onDownloadFileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.DataServiceProxy.UploadFileResponse ValroDor.Client.Proxy.DataServiceProxy.IDataService.UploadFile(ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo request) {
            return base.Channel.UploadFile(request);
        }
        
        public void UploadFile(System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream) {
            ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo inValue = new ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo();
            inValue.ExpirationDate = ExpirationDate;
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.PreviousFile = PreviousFile;
            inValue.FileByteStream = FileByteStream;
            ValroDor.Client.Proxy.DataServiceProxy.UploadFileResponse retVal = ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).UploadFile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ValroDor.Client.Proxy.DataServiceProxy.IDataService.BeginUploadFile(ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUploadFile(System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream, System.AsyncCallback callback, object asyncState) {
            ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo inValue = new ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo();
            inValue.ExpirationDate = ExpirationDate;
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.PreviousFile = PreviousFile;
            inValue.FileByteStream = FileByteStream;
            return ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).BeginUploadFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.DataServiceProxy.UploadFileResponse ValroDor.Client.Proxy.DataServiceProxy.IDataService.EndUploadFile(System.IAsyncResult result) {
            return base.Channel.EndUploadFile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUploadFile(System.IAsyncResult result) {
            ValroDor.Client.Proxy.DataServiceProxy.UploadFileResponse retVal = ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).EndUploadFile(result);
        }
        
        private System.IAsyncResult OnBeginUploadFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime ExpirationDate = ((System.DateTime)(inValues[0]));
            string FileName = ((string)(inValues[1]));
            long Length = ((long)(inValues[2]));
            string PreviousFile = ((string)(inValues[3]));
            System.IO.Stream FileByteStream = ((System.IO.Stream)(inValues[4]));
            return this.BeginUploadFile(ExpirationDate, FileName, Length, PreviousFile, FileByteStream, callback, asyncState);
        }
        
        private object[] OnEndUploadFile(System.IAsyncResult result) {
            this.EndUploadFile(result);
            return null;
        }
        
        private void OnUploadFileCompleted(object state) {
            if ((this.uploadFileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.uploadFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UploadFileAsync(System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream) {
            this.UploadFileAsync(ExpirationDate, FileName, Length, PreviousFile, FileByteStream, null);
        }
        
        public void UploadFileAsync(System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream, object userState) {
            if ((this.onBeginUploadFileDelegate == null)) {
                this.onBeginUploadFileDelegate = new BeginOperationDelegate(this.OnBeginUploadFile);
            }
            if ((this.onEndUploadFileDelegate == null)) {
                this.onEndUploadFileDelegate = new EndOperationDelegate(this.OnEndUploadFile);
            }
            if ((this.onUploadFileCompletedDelegate == null)) {
                this.onUploadFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadFileCompleted);
            }
            base.InvokeAsync(this.onBeginUploadFileDelegate, new object[] {
                        ExpirationDate,
                        FileName,
                        Length,
                        PreviousFile,
                        FileByteStream}, this.onEndUploadFileDelegate, this.onUploadFileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.DataServiceProxy.UpLoadedFileInfo ValroDor.Client.Proxy.DataServiceProxy.IDataService.UploadReportTemplateFile(ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo request) {
            return base.Channel.UploadReportTemplateFile(request);
        }
        
        public string UploadReportTemplateFile(System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream, out string NewFileName) {
            ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo inValue = new ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo();
            inValue.ExpirationDate = ExpirationDate;
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.PreviousFile = PreviousFile;
            inValue.FileByteStream = FileByteStream;
            ValroDor.Client.Proxy.DataServiceProxy.UpLoadedFileInfo retVal = ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).UploadReportTemplateFile(inValue);
            NewFileName = retVal.NewFileName;
            return retVal.Error;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ValroDor.Client.Proxy.DataServiceProxy.IDataService.BeginUploadReportTemplateFile(ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadReportTemplateFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUploadReportTemplateFile(System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream, System.AsyncCallback callback, object asyncState) {
            ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo inValue = new ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo();
            inValue.ExpirationDate = ExpirationDate;
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.PreviousFile = PreviousFile;
            inValue.FileByteStream = FileByteStream;
            return ((ValroDor.Client.Proxy.DataServiceProxy.IDataService)(this)).BeginUploadReportTemplateFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValroDor.Client.Proxy.DataServiceProxy.UpLoadedFileInfo ValroDor.Client.Proxy.DataServiceProxy.IDataService.EndUploadReportTemplateFile(System.IAsyncResult result) {
            return base.Channel.EndUploadReportTemplateFile(result);
        }
    }
}
