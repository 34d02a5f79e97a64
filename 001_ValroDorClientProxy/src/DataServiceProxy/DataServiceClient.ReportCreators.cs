/*
 * Client-side WCF proxy operations for a data service: uploading report template files and files
 * with a destination, reading the publisher working directory, downloading a metafile by id,
 * listing report creators and reports, and validating report markers. Most operations come in
 * three forms, a blocking call through base.Channel, a Begin/End pair on the IAsyncResult pattern,
 * and an event-based XAsync method. The event-based path runs XAsync, then ClientBase.InvokeAsync,
 * OnBeginX, BeginX, then OnEndX and EndX, then OnXCompleted, which raises the event. Arguments
 * travel between these steps as object arrays indexed by position, so each XAsync array and its
 * OnBeginX/OnEndX indexes must stay in the same order. Operations built on the RemoteFileInfo2 or
 * IdEncapsulator types have an explicit IDataService member that talks to the channel, plus a
 * public overload that copies fields to and from plain parameters.
 */
namespace ValroDor.Client.Proxy.DataServiceProxy {
    public partial class DataServiceClient : System.ServiceModel.ClientBase<IDataService>, IDataService {
        /// <summary>
        /// Finishes an upload started with BeginUploadReportTemplateFile and must get that call's
        /// IAsyncResult. The interface End call returns an UpLoadedFileInfo. Its NewFileName goes
        /// out through the parameter and its Error string becomes the return value. The
        /// EditorBrowsable Advanced attribute hides this member from default IntelliSense lists,
        /// which points callers to the event-based form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndUploadReportTemplateFile(System.IAsyncResult result, out string NewFileName) {
            // The cast to IDataService is needed because the interface End method returns
            // UpLoadedFileInfo, while this public overload has a different shape with an out
            // parameter and a string return.
            UpLoadedFileInfo retVal = ((IDataService)(this)).EndUploadReportTemplateFile(result);
            NewFileName = retVal.NewFileName;
            return retVal.Error;
        }
        /// <summary>
        /// Begin adapter that InvokeAsync calls with the array built in
        /// UploadReportTemplateFileAsync. The positions are fixed: expiration date, file name,
        /// length, previous file name, then stream. If the array is built in any other order, the
        /// casts throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginUploadReportTemplateFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime ExpirationDate = ((System.DateTime)(inValues[0]));
            string FileName = ((string)(inValues[1]));
            // Unboxing needs the boxed value to be exactly a long. A boxed int here would throw
            // too, which is why the Async method declares Length as long and boxes it unchanged.
            long Length = ((long)(inValues[2]));
            string PreviousFile = ((string)(inValues[3]));
            System.IO.Stream FileByteStream = ((System.IO.Stream)(inValues[4]));
            return this.BeginUploadReportTemplateFile(ExpirationDate, FileName, Length, PreviousFile, FileByteStream, callback, asyncState);
        }
        /// <summary>
        /// End adapter that InvokeAsync calls when the channel signals completion. It turns the
        /// typed End overload's results into the object array that later arrives as e.Results in
        /// OnUploadReportTemplateFileCompleted.
        /// </summary>
        private object[] OnEndUploadReportTemplateFile(System.IAsyncResult result) {
            // GetDefaultValueForInitialization yields default(T), which is null for string. The
            // out argument on the next line always overwrites it.
            string NewFileName = this.GetDefaultValueForInitialization<string>();
            string retVal = this.EndUploadReportTemplateFile(result, out NewFileName);
            // Order is out value first and return value last: index 0 holds NewFileName and index
            // 1 holds the Error string. Swapping them would change which value sits at each index
            // of e.Results.
            return new object[] {
                    NewFileName,
                    retVal};
        }
        /// <summary>
        /// Completion callback that InvokeAsync posts through the synchronization context captured
        /// when the call started. Handlers therefore run on that context, for example a UI thread,
        /// and not on the channel's thread. If no handler is subscribed, the results are dropped
        /// without notice. Error, Cancelled and UserState are passed on unchanged beside the
        /// results.
        /// </summary>
        private void OnUploadReportTemplateFileCompleted(object state) {
            if ((this.uploadReportTemplateFileCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.uploadReportTemplateFileCompleted(this, new UploadReportTemplateFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Convenience overload that passes a null userState. Every completion it raises carries
        /// null UserState, so handlers cannot use that value to tell overlapping uploads apart.
        /// </summary>
        public void UploadReportTemplateFileAsync(System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream) {
            this.UploadReportTemplateFileAsync(ExpirationDate, FileName, Length, PreviousFile, FileByteStream, null);
        }
        /// <summary>
        /// The three adapter delegates are created on first use and cached in fields of this client
        /// instance. Later calls reuse them, so each operation allocates its delegates once rather
        /// than on every call.
        /// </summary>
        public void UploadReportTemplateFileAsync(System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream, object userState) {
            if ((this.onBeginUploadReportTemplateFileDelegate == null)) {
                this.onBeginUploadReportTemplateFileDelegate = new BeginOperationDelegate(this.OnBeginUploadReportTemplateFile);
            }
            if ((this.onEndUploadReportTemplateFileDelegate == null)) {
                this.onEndUploadReportTemplateFileDelegate = new EndOperationDelegate(this.OnEndUploadReportTemplateFile);
            }
            if ((this.onUploadReportTemplateFileCompletedDelegate == null)) {
                this.onUploadReportTemplateFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadReportTemplateFileCompleted);
            }
            // InvokeAsync invokes the begin delegate with this array, then the end delegate once
            // the channel completes, then posts the completed delegate with the end delegate's
            // results and userState. The stream is only referenced here, not read, so it must stay
            // open until the upload has been sent.
            base.InvokeAsync(this.onBeginUploadReportTemplateFileDelegate, new object[] {
                        ExpirationDate,
                        FileName,
                        Length,
                        PreviousFile,
                        FileByteStream}, this.onEndUploadReportTemplateFileDelegate, this.onUploadReportTemplateFileCompletedDelegate, userState);
        }
        /// <summary>
        /// Explicit interface member that sends the RemoteFileInfo2 request through the channel.
        /// Code reaches it only through an IDataService reference, as the public overloads below do
        /// with a cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadFileWithDestinationResponse IDataService.UploadFileWithDestination(RemoteFileInfo2 request) {
            return base.Channel.UploadFileWithDestination(request);
        }
        /// <summary>
        /// Blocking upload that copies its six arguments into one RemoteFileInfo2 request and waits
        /// until the channel call returns.
        /// </summary>
        public void UploadFileWithDestination(string DestinationPath, System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream) {
            RemoteFileInfo2 inValue = new RemoteFileInfo2();
            inValue.DestinationPath = DestinationPath;
            inValue.ExpirationDate = ExpirationDate;
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.PreviousFile = PreviousFile;
            inValue.FileByteStream = FileByteStream;
            // The cast picks the explicit interface member that takes the request object, not this
            // overload with its flattened parameters.
            UploadFileWithDestinationResponse retVal = ((IDataService)(this)).UploadFileWithDestination(inValue);
        }
        /// <summary>
        /// Starts the upload on the channel without blocking. The returned IAsyncResult must later
        /// be passed to EndUploadFileWithDestination.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IDataService.BeginUploadFileWithDestination(RemoteFileInfo2 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadFileWithDestination(request, callback, asyncState);
        }
        /// <summary>
        /// Builds the same RemoteFileInfo2 request as the blocking overload, then starts the
        /// channel call. This keeps the synchronous and asynchronous paths sending the same field
        /// set.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUploadFileWithDestination(string DestinationPath, System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream, System.AsyncCallback callback, object asyncState) {
            RemoteFileInfo2 inValue = new RemoteFileInfo2();
            inValue.DestinationPath = DestinationPath;
            inValue.ExpirationDate = ExpirationDate;
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.PreviousFile = PreviousFile;
            inValue.FileByteStream = FileByteStream;
            return ((IDataService)(this)).BeginUploadFileWithDestination(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadFileWithDestinationResponse IDataService.EndUploadFileWithDestination(System.IAsyncResult result) {
            return base.Channel.EndUploadFileWithDestination(result);
        }
        /// <summary>
        /// Completes the upload and must get the IAsyncResult from BeginUploadFileWithDestination.
        /// On the IAsyncResult pattern, a failure in the service call is thrown here and not from
        /// Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUploadFileWithDestination(System.IAsyncResult result) {
            UploadFileWithDestinationResponse retVal = ((IDataService)(this)).EndUploadFileWithDestination(result);
        }
        /// <summary>
        /// Positions here are shifted by one compared with the report template upload, because
        /// DestinationPath takes index 0 and FileByteStream moves to index 5.
        /// UploadFileWithDestinationAsync must build its array in exactly this order.
        /// </summary>
        private System.IAsyncResult OnBeginUploadFileWithDestination(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string DestinationPath = ((string)(inValues[0]));
            System.DateTime ExpirationDate = ((System.DateTime)(inValues[1]));
            string FileName = ((string)(inValues[2]));
            long Length = ((long)(inValues[3]));
            string PreviousFile = ((string)(inValues[4]));
            System.IO.Stream FileByteStream = ((System.IO.Stream)(inValues[5]));
            return this.BeginUploadFileWithDestination(DestinationPath, ExpirationDate, FileName, Length, PreviousFile, FileByteStream, callback, asyncState);
        }
        /// <summary>
        /// Still calls End so the operation completes and any error is thrown into InvokeAsync. It
        /// returns null because the operation gives no values back to the completed handler.
        /// </summary>
        private object[] OnEndUploadFileWithDestination(System.IAsyncResult result) {
            this.EndUploadFileWithDestination(result);
            return null;
        }
        /// <summary>
        /// The operation has no results, so the event carries a plain AsyncCompletedEventArgs built
        /// only from Error, Cancelled and UserState.
        /// </summary>
        private void OnUploadFileWithDestinationCompleted(object state) {
            if ((this.uploadFileWithDestinationCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.uploadFileWithDestinationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        public void UploadFileWithDestinationAsync(string DestinationPath, System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream) {
            this.UploadFileWithDestinationAsync(DestinationPath, ExpirationDate, FileName, Length, PreviousFile, FileByteStream, null);
        }
        /// <summary>
        /// Same lazy delegate caching as the other Async methods. The boxed array lists
        /// DestinationPath first to match the indexes read in OnBeginUploadFileWithDestination.
        /// </summary>
        public void UploadFileWithDestinationAsync(string DestinationPath, System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream, object userState) {
            if ((this.onBeginUploadFileWithDestinationDelegate == null)) {
                this.onBeginUploadFileWithDestinationDelegate = new BeginOperationDelegate(this.OnBeginUploadFileWithDestination);
            }
            if ((this.onEndUploadFileWithDestinationDelegate == null)) {
                this.onEndUploadFileWithDestinationDelegate = new EndOperationDelegate(this.OnEndUploadFileWithDestination);
            }
            if ((this.onUploadFileWithDestinationCompletedDelegate == null)) {
                this.onUploadFileWithDestinationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadFileWithDestinationCompleted);
            }
            base.InvokeAsync(this.onBeginUploadFileWithDestinationDelegate, new object[] {
                        DestinationPath,
                        ExpirationDate,
                        FileName,
                        Length,
                        PreviousFile,
                        FileByteStream}, this.onEndUploadFileWithDestinationDelegate, this.onUploadFileWithDestinationCompletedDelegate, userState);
        }
        /// <summary>
        /// Blocking call with no parameters that returns the string the service reports as the
        /// publisher working directory.
        /// </summary>
        public string GetPublisherWorkingDirectory() {
            return base.Channel.GetPublisherWorkingDirectory();
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPublisherWorkingDirectory(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPublisherWorkingDirectory(callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetPublisherWorkingDirectory(System.IAsyncResult result) {
            return base.Channel.EndGetPublisherWorkingDirectory(result);
        }
        /// <summary>
        /// The inValues argument is ignored, because GetPublisherWorkingDirectoryAsync passes null
        /// as the parameter array.
        /// </summary>
        private System.IAsyncResult OnBeginGetPublisherWorkingDirectory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetPublisherWorkingDirectory(callback, asyncState);
        }
        /// <summary>
        /// Wraps the single string in a one-element array, so e.Results[0] holds the directory when
        /// the completed handler runs.
        /// </summary>
        private object[] OnEndGetPublisherWorkingDirectory(System.IAsyncResult result) {
            string retVal = this.EndGetPublisherWorkingDirectory(result);
            return new object[] {
                    retVal};
        }
        private void OnGetPublisherWorkingDirectoryCompleted(object state) {
            if ((this.getPublisherWorkingDirectoryCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.getPublisherWorkingDirectoryCompleted(this, new GetPublisherWorkingDirectoryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void GetPublisherWorkingDirectoryAsync() {
            this.GetPublisherWorkingDirectoryAsync(null);
        }
        public void GetPublisherWorkingDirectoryAsync(object userState) {
            if ((this.onBeginGetPublisherWorkingDirectoryDelegate == null)) {
                this.onBeginGetPublisherWorkingDirectoryDelegate = new BeginOperationDelegate(this.OnBeginGetPublisherWorkingDirectory);
            }
            if ((this.onEndGetPublisherWorkingDirectoryDelegate == null)) {
                this.onEndGetPublisherWorkingDirectoryDelegate = new EndOperationDelegate(this.OnEndGetPublisherWorkingDirectory);
            }
            if ((this.onGetPublisherWorkingDirectoryCompletedDelegate == null)) {
                this.onGetPublisherWorkingDirectoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPublisherWorkingDirectoryCompleted);
            }
            // Null goes in as the parameter array because the operation takes no arguments.
            base.InvokeAsync(this.onBeginGetPublisherWorkingDirectoryDelegate, null, this.onEndGetPublisherWorkingDirectoryDelegate, this.onGetPublisherWorkingDirectoryCompletedDelegate, userState);
        }
        /// <summary>
        /// Explicit member whose response reuses RemoteFileInfo2, the same type the upload sends as
        /// its request. The id travels inside an IdEncapsulator.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoteFileInfo2 IDataService.DownloadMetafile(IdEncapsulator request) {
            return base.Channel.DownloadMetafile(request);
        }
        /// <summary>
        /// Wraps Id in an IdEncapsulator and splits the RemoteFileInfo2 response apart.
        /// DestinationPath becomes the return value and the other five fields go to out parameters.
        /// For example, a response with DestinationPath "reports" and Length 1024 returns "reports"
        /// and sets Length to 1024. Nothing here reads or closes FileByteStream, so that is left to
        /// the caller.
        /// </summary>
        public string DownloadMetafile(long Id, out System.DateTime ExpirationDate, out string FileName, out long Length, out string PreviousFile, out System.IO.Stream FileByteStream) {
            IdEncapsulator inValue = new IdEncapsulator();
            inValue.Id = Id;
            RemoteFileInfo2 retVal = ((IDataService)(this)).DownloadMetafile(inValue);
            ExpirationDate = retVal.ExpirationDate;
            FileName = retVal.FileName;
            Length = retVal.Length;
            PreviousFile = retVal.PreviousFile;
            FileByteStream = retVal.FileByteStream;
            return retVal.DestinationPath;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IDataService.BeginDownloadMetafile(IdEncapsulator request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownloadMetafile(request, callback, asyncState);
        }
        /// <summary>
        /// Wraps Id the same way as the blocking overload before starting the channel call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDownloadMetafile(long Id, System.AsyncCallback callback, object asyncState) {
            IdEncapsulator inValue = new IdEncapsulator();
            inValue.Id = Id;
            return ((IDataService)(this)).BeginDownloadMetafile(inValue, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoteFileInfo2 IDataService.EndDownloadMetafile(System.IAsyncResult result) {
            return base.Channel.EndDownloadMetafile(result);
        }
        /// <summary>
        /// Same field mapping as the blocking DownloadMetafile: DestinationPath is returned and the
        /// other fields are assigned to the out parameters from the completed response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndDownloadMetafile(System.IAsyncResult result, out System.DateTime ExpirationDate, out string FileName, out long Length, out string PreviousFile, out System.IO.Stream FileByteStream) {
            RemoteFileInfo2 retVal = ((IDataService)(this)).EndDownloadMetafile(result);
            ExpirationDate = retVal.ExpirationDate;
            FileName = retVal.FileName;
            Length = retVal.Length;
            PreviousFile = retVal.PreviousFile;
            FileByteStream = retVal.FileByteStream;
            return retVal.DestinationPath;
        }
        /// <summary>
        /// Index 0 must hold a boxed long, the only element DownloadMetafileAsync puts in the
        /// array.
        /// </summary>
        private System.IAsyncResult OnBeginDownloadMetafile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long Id = ((long)(inValues[0]));
            return this.BeginDownloadMetafile(Id, callback, asyncState);
        }
        /// <summary>
        /// Each local starts at its type's default, such as DateTime.MinValue, null or 0, and the
        /// out arguments below overwrite all of them.
        /// </summary>
        private object[] OnEndDownloadMetafile(System.IAsyncResult result) {
            System.DateTime ExpirationDate = this.GetDefaultValueForInitialization<System.DateTime>();
            string FileName = this.GetDefaultValueForInitialization<string>();
            long Length = this.GetDefaultValueForInitialization<long>();
            string PreviousFile = this.GetDefaultValueForInitialization<string>();
            System.IO.Stream FileByteStream = this.GetDefaultValueForInitialization<System.IO.Stream>();
            string retVal = this.EndDownloadMetafile(result, out ExpirationDate, out FileName, out Length, out PreviousFile, out FileByteStream);
            // Order of e.Results for the completed handler: expiration date 0, file name 1, length
            // 2, previous file 3, stream 4, and the destination path last at 5.
            return new object[] {
                    ExpirationDate,
                    FileName,
                    Length,
                    PreviousFile,
                    FileByteStream,
                    retVal};
        }
        private void OnDownloadMetafileCompleted(object state) {
            if ((this.downloadMetafileCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.downloadMetafileCompleted(this, new DownloadMetafileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void DownloadMetafileAsync(long Id) {
            this.DownloadMetafileAsync(Id, null);
        }
        /// <summary>
        /// Same lazy creation of the three cached delegates as the other Async methods, one set per
        /// operation.
        /// </summary>
        public void DownloadMetafileAsync(long Id, object userState) {
            if ((this.onBeginDownloadMetafileDelegate == null)) {
                this.onBeginDownloadMetafileDelegate = new BeginOperationDelegate(this.OnBeginDownloadMetafile);
            }
            if ((this.onEndDownloadMetafileDelegate == null)) {
                this.onEndDownloadMetafileDelegate = new EndOperationDelegate(this.OnEndDownloadMetafile);
            }
            if ((this.onDownloadMetafileCompletedDelegate == null)) {
                this.onDownloadMetafileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDownloadMetafileCompleted);
            }
            // The one-element array carries the id boxed as long, which is what
            // OnBeginDownloadMetafile unboxes.
            base.InvokeAsync(this.onBeginDownloadMetafileDelegate, new object[] {
                        Id}, this.onEndDownloadMetafileDelegate, this.onDownloadMetafileCompletedDelegate, userState);
        }
        /// <summary>
        /// Blocking call that returns the service's list of ReportCreatorDescription objects. The
        /// execution and export-data variants below follow the same shape with their own channel
        /// operations.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription> GetReportCreators() {
            return base.Channel.GetReportCreators();
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReportCreators(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReportCreators(callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription> EndGetReportCreators(System.IAsyncResult result) {
            return base.Channel.EndGetReportCreators(result);
        }
        private System.IAsyncResult OnBeginGetReportCreators(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetReportCreators(callback, asyncState);
        }
        /// <summary>
        /// Wraps the list in a one-element array, so e.Results[0] holds it for the completed
        /// handler.
        /// </summary>
        private object[] OnEndGetReportCreators(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription> retVal = this.EndGetReportCreators(result);
            return new object[] {
                    retVal};
        }
        private void OnGetReportCreatorsCompleted(object state) {
            if ((this.getReportCreatorsCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.getReportCreatorsCompleted(this, new GetReportCreatorsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void GetReportCreatorsAsync() {
            this.GetReportCreatorsAsync(null);
        }
        /// <summary>
        /// Passes null as the parameter array, because OnBeginGetReportCreators ignores inValues.
        /// </summary>
        public void GetReportCreatorsAsync(object userState) {
            if ((this.onBeginGetReportCreatorsDelegate == null)) {
                this.onBeginGetReportCreatorsDelegate = new BeginOperationDelegate(this.OnBeginGetReportCreators);
            }
            if ((this.onEndGetReportCreatorsDelegate == null)) {
                this.onEndGetReportCreatorsDelegate = new EndOperationDelegate(this.OnEndGetReportCreators);
            }
            if ((this.onGetReportCreatorsCompletedDelegate == null)) {
                this.onGetReportCreatorsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReportCreatorsCompleted);
            }
            base.InvokeAsync(this.onBeginGetReportCreatorsDelegate, null, this.onEndGetReportCreatorsDelegate, this.onGetReportCreatorsCompletedDelegate, userState);
        }
        /// <summary>
        /// Same element type as GetReportCreators, but it calls a separate channel operation, so
        /// the two lists come from different service methods.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription> GetExecutionReportCreators() {
            return base.Channel.GetExecutionReportCreators();
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetExecutionReportCreators(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetExecutionReportCreators(callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription> EndGetExecutionReportCreators(System.IAsyncResult result) {
            return base.Channel.EndGetExecutionReportCreators(result);
        }
        private System.IAsyncResult OnBeginGetExecutionReportCreators(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetExecutionReportCreators(callback, asyncState);
        }
        /// <summary>
        /// The list sits at index 0 of the results, as it does for the other list operations.
        /// </summary>
        private object[] OnEndGetExecutionReportCreators(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription> retVal = this.EndGetExecutionReportCreators(result);
            return new object[] {
                    retVal};
        }
        private void OnGetExecutionReportCreatorsCompleted(object state) {
            if ((this.getExecutionReportCreatorsCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.getExecutionReportCreatorsCompleted(this, new GetExecutionReportCreatorsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void GetExecutionReportCreatorsAsync() {
            this.GetExecutionReportCreatorsAsync(null);
        }
        /// <summary>
        /// Lazily caches this operation's own delegates. They are kept apart from the
        /// GetReportCreators delegates, so each operation's completion raises only its own event.
        /// </summary>
        public void GetExecutionReportCreatorsAsync(object userState) {
            if ((this.onBeginGetExecutionReportCreatorsDelegate == null)) {
                this.onBeginGetExecutionReportCreatorsDelegate = new BeginOperationDelegate(this.OnBeginGetExecutionReportCreators);
            }
            if ((this.onEndGetExecutionReportCreatorsDelegate == null)) {
                this.onEndGetExecutionReportCreatorsDelegate = new EndOperationDelegate(this.OnEndGetExecutionReportCreators);
            }
            if ((this.onGetExecutionReportCreatorsCompletedDelegate == null)) {
                this.onGetExecutionReportCreatorsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetExecutionReportCreatorsCompleted);
            }
            base.InvokeAsync(this.onBeginGetExecutionReportCreatorsDelegate, null, this.onEndGetExecutionReportCreatorsDelegate, this.onGetExecutionReportCreatorsCompletedDelegate, userState);
        }
        /// <summary>
        /// Third report-creator query. Its Begin, End and Async members mirror the two above, with
        /// no parameters and one list result.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription> GetExportDataReportCreators() {
            return base.Channel.GetExportDataReportCreators();
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetExportDataReportCreators(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetExportDataReportCreators(callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription> EndGetExportDataReportCreators(System.IAsyncResult result) {
            return base.Channel.EndGetExportDataReportCreators(result);
        }
        private System.IAsyncResult OnBeginGetExportDataReportCreators(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetExportDataReportCreators(callback, asyncState);
        }
        /// <summary>
        /// Same single-slot packing as the other report-creator queries.
        /// </summary>
        private object[] OnEndGetExportDataReportCreators(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription> retVal = this.EndGetExportDataReportCreators(result);
            return new object[] {
                    retVal};
        }
        private void OnGetExportDataReportCreatorsCompleted(object state) {
            if ((this.getExportDataReportCreatorsCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.getExportDataReportCreatorsCompleted(this, new GetExportDataReportCreatorsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void GetExportDataReportCreatorsAsync() {
            this.GetExportDataReportCreatorsAsync(null);
        }
        /// <summary>
        /// No arguments to box, so null is passed as the parameter array, as with the other
        /// parameterless operations.
        /// </summary>
        public void GetExportDataReportCreatorsAsync(object userState) {
            if ((this.onBeginGetExportDataReportCreatorsDelegate == null)) {
                this.onBeginGetExportDataReportCreatorsDelegate = new BeginOperationDelegate(this.OnBeginGetExportDataReportCreators);
            }
            if ((this.onEndGetExportDataReportCreatorsDelegate == null)) {
                this.onEndGetExportDataReportCreatorsDelegate = new EndOperationDelegate(this.OnEndGetExportDataReportCreators);
            }
            if ((this.onGetExportDataReportCreatorsCompletedDelegate == null)) {
                this.onGetExportDataReportCreatorsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetExportDataReportCreatorsCompleted);
            }
            base.InvokeAsync(this.onBeginGetExportDataReportCreatorsDelegate, null, this.onEndGetExportDataReportCreatorsDelegate, this.onGetExportDataReportCreatorsCompletedDelegate, userState);
        }
        /// <summary>
        /// Blocking call that sends a creator description, a file string and a list of
        /// ReportMarkerID. It returns the ReportMarkerID list the service sends back.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportMarkerID> ValidateReportMarkers(ValroDor.Reporting.Domain.ReportCreatorDescription rcreator, string file, System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportMarkerID> reportMarkers) {
            return base.Channel.ValidateReportMarkers(rcreator, file, reportMarkers);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginValidateReportMarkers(ValroDor.Reporting.Domain.ReportCreatorDescription rcreator, string file, System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportMarkerID> reportMarkers, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateReportMarkers(rcreator, file, reportMarkers, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportMarkerID> EndValidateReportMarkers(System.IAsyncResult result) {
            return base.Channel.EndValidateReportMarkers(result);
        }
        /// <summary>
        /// Unpacks creator at 0, file at 1 and marker list at 2. These must match the order
        /// ValidateReportMarkersAsync uses when it builds the array.
        /// </summary>
        private System.IAsyncResult OnBeginValidateReportMarkers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Reporting.Domain.ReportCreatorDescription rcreator = ((ValroDor.Reporting.Domain.ReportCreatorDescription)(inValues[0]));
            string file = ((string)(inValues[1]));
            System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportMarkerID> reportMarkers = ((System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportMarkerID>)(inValues[2]));
            return this.BeginValidateReportMarkers(rcreator, file, reportMarkers, callback, asyncState);
        }
        /// <summary>
        /// The returned marker list is placed at e.Results[0] for ValidateReportMarkersCompleted
        /// handlers.
        /// </summary>
        private object[] OnEndValidateReportMarkers(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportMarkerID> retVal = this.EndValidateReportMarkers(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Raises validateReportMarkersCompleted only when a handler is subscribed, forwarding the
        /// results together with Error, Cancelled and UserState.
        /// </summary>
        private void OnValidateReportMarkersCompleted(object state) {
            if ((this.validateReportMarkersCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.validateReportMarkersCompleted(this, new ValidateReportMarkersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void ValidateReportMarkersAsync(ValroDor.Reporting.Domain.ReportCreatorDescription rcreator, string file, System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportMarkerID> reportMarkers) {
            this.ValidateReportMarkersAsync(rcreator, file, reportMarkers, null);
        }
        public void ValidateReportMarkersAsync(ValroDor.Reporting.Domain.ReportCreatorDescription rcreator, string file, System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportMarkerID> reportMarkers, object userState) {
            if ((this.onBeginValidateReportMarkersDelegate == null)) {
                this.onBeginValidateReportMarkersDelegate = new BeginOperationDelegate(this.OnBeginValidateReportMarkers);
            }
            if ((this.onEndValidateReportMarkersDelegate == null)) {
                this.onEndValidateReportMarkersDelegate = new EndOperationDelegate(this.OnEndValidateReportMarkers);
            }
            if ((this.onValidateReportMarkersCompletedDelegate == null)) {
                this.onValidateReportMarkersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateReportMarkersCompleted);
            }
            // The list is boxed by reference, so changes the caller makes to it before the begin
            // delegate runs can affect what gets sent.
            base.InvokeAsync(this.onBeginValidateReportMarkersDelegate, new object[] {
                        rcreator,
                        file,
                        reportMarkers}, this.onEndValidateReportMarkersDelegate, this.onValidateReportMarkersCompletedDelegate, userState);
        }
        /// <summary>
        /// Blocking call that returns every report as a list of ReportBase.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportBase> GetAllReports() {
            return base.Channel.GetAllReports();
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllReports(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllReports(callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportBase> EndGetAllReports(System.IAsyncResult result) {
            return base.Channel.EndGetAllReports(result);
        }
        /// <summary>
        /// Ignores inValues, as the other operations without parameters do.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllReports(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllReports(callback, asyncState);
        }
        /// <summary>
        /// Packs the report list into a single-slot array read as e.Results[0] in
        /// OnGetAllReportsCompleted.
        /// </summary>
        private object[] OnEndGetAllReports(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportBase> retVal = this.EndGetAllReports(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Raises getAllReportsCompleted with GetAllReportsCompletedEventArgs built from the
        /// results, error, cancellation flag and user state. It does nothing when no handler is
        /// attached.
        /// </summary>
        private void OnGetAllReportsCompleted(object state) {
            if ((this.getAllReportsCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.getAllReportsCompleted(this, new GetAllReportsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Forwards to the overload that takes a userState, passing null, so completions from this
        /// form cannot be told apart by their state.
        /// </summary>
        public void GetAllReportsAsync() {
            this.GetAllReportsAsync(null);
        }
    }
}
