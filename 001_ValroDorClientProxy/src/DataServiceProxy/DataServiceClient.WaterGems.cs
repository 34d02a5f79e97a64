namespace ValroDor.Client.Proxy.DataServiceProxy {
    
    
    public partial class DataServiceClient : System.ServiceModel.ClientBase<IDataService>, IDataService {
        /// <summary>
        /// Starts the event-based GetImageById call and returns at once. The id travels boxed in a
        /// one-element array, and the outcome is reported later through the completion callback
        /// together with userState.
        /// </summary>
        public void GetImageByIdAsync(long id, object userState) {
            // Each of these null checks builds its delegate only on the first call on this client
            // instance; later calls reuse the same delegate objects instead of allocating new
            // ones.
            if ((this.onBeginGetImageByIdDelegate == null)) {
                this.onBeginGetImageByIdDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetImageById);
            }
            if ((this.onEndGetImageByIdDelegate == null)) {
                this.onEndGetImageByIdDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetImageById);
            }
            if ((this.onGetImageByIdCompletedDelegate == null)) {
                this.onGetImageByIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetImageByIdCompleted);
            }
            // InvokeAsync calls the begin delegate with this array, calls the end delegate when
            // the channel call finishes, and posts the completed callback with the end delegate's
            // result array, any exception and userState. The begin delegate receives this exact
            // array as inValues, so its layout is the contract between the two.
            base.InvokeAsync(this.onBeginGetImageByIdDelegate, new object[] {
                        id}, this.onEndGetImageByIdDelegate, this.onGetImageByIdCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit IDataService member that sends the whole RemoteFileInfo wrapper over the
        /// channel and returns the UploadFile reply unchanged. The Advanced EditorBrowsable state
        /// hides it from default IntelliSense lists, so callers mostly see the unwrapped overload
        /// below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadFile IDataService.UploadTempFile(RemoteFileInfo request) {
            return base.Channel.UploadTempFile(request);
        }
        
        /// <summary>
        /// Synchronous upload with loose arguments. They are copied into a new RemoteFileInfo and
        /// sent through the explicit member, and the UploadFile reply is split: its fileID leaves
        /// through the out parameter and its Error string is the return value. If the channel
        /// throws, the exception propagates before fileID is assigned.
        /// </summary>
        public string UploadTempFile(System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream, out string fileID) {
            RemoteFileInfo inValue = new RemoteFileInfo();
            inValue.ExpirationDate = ExpirationDate;
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.PreviousFile = PreviousFile;
            // The stream is stored by reference, not copied, and the channel reads from it while
            // sending, so the caller has to keep it open until the call returns.
            inValue.FileByteStream = FileByteStream;
            // The cast to IDataService is needed to reach the explicit member. It shares the name
            // UploadTempFile with this overload but cannot be called through the class type, and
            // calling it directly would bind back to this overload.
            UploadFile retVal = ((IDataService)(this)).UploadTempFile(inValue);
            fileID = retVal.fileID;
            return retVal.Error;
        }
        
        /// <summary>
        /// Explicit Begin half of the wrapped upload. The IAsyncResult it returns must later go to
        /// EndUploadTempFile on the same client to collect the reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IDataService.BeginUploadTempFile(RemoteFileInfo request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadTempFile(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half of the unwrapped upload. It builds the RemoteFileInfo exactly as the
        /// synchronous overload does, so both paths send identical requests for identical
        /// arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUploadTempFile(System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream, System.AsyncCallback callback, object asyncState) {
            RemoteFileInfo inValue = new RemoteFileInfo();
            inValue.ExpirationDate = ExpirationDate;
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.PreviousFile = PreviousFile;
            inValue.FileByteStream = FileByteStream;
            return ((IDataService)(this)).BeginUploadTempFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadFile IDataService.EndUploadTempFile(System.IAsyncResult result) {
            return base.Channel.EndUploadTempFile(result);
        }
        
        /// <summary>
        /// End half of the unwrapped upload. It finishes the channel call and splits the UploadFile
        /// reply the same way as the synchronous overload, with fileID out and Error returned. A
        /// fault in the operation is thrown from this call rather than from Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndUploadTempFile(System.IAsyncResult result, out string fileID) {
            UploadFile retVal = ((IDataService)(this)).EndUploadTempFile(result);
            fileID = retVal.fileID;
            return retVal.Error;
        }
        
        /// <summary>
        /// Begin delegate for the event-based upload. It unpacks the values by the positions
        /// UploadTempFileAsync used: 0 expiration date, 1 file name, 2 length, 3 previous file, 4
        /// stream. The cast at index 2 unboxes, which needs a boxed long exactly; the array is
        /// built from a long parameter, so it matches, but a boxed int would throw
        /// InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginUploadTempFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime ExpirationDate = ((System.DateTime)(inValues[0]));
            string FileName = ((string)(inValues[1]));
            long Length = ((long)(inValues[2]));
            string PreviousFile = ((string)(inValues[3]));
            System.IO.Stream FileByteStream = ((System.IO.Stream)(inValues[4]));
            return this.BeginUploadTempFile(ExpirationDate, FileName, Length, PreviousFile, FileByteStream, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate for the event-based upload. It gets the reply through EndUploadTempFile and
        /// returns {fileID, error}, with the out value first and the return value last. That array
        /// becomes e.Results in OnUploadTempFileCompleted.
        /// </summary>
        private object[] OnEndUploadTempFile(System.IAsyncResult result) {
            // The out variable is preset to default(string), which is null; EndUploadTempFile then
            // overwrites it.
            string fileID = this.GetDefaultValueForInitialization<string>();
            string retVal = this.EndUploadTempFile(result, out fileID);
            return new object[] {
                    fileID,
                    retVal};
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback posted by InvokeAsync, on the synchronization context
        /// captured when the call started. With no subscriber, the results and any error are
        /// dropped silently. Otherwise they are rewrapped in UploadTempFileCompletedEventArgs with
        /// the cancelled flag and user state.
        /// </summary>
        private void OnUploadTempFileCompleted(object state) {
            if ((this.UploadTempFileCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.UploadTempFileCompleted(this, new UploadTempFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null user state, so handlers cannot tell this call apart from other concurrent
        /// uploads by state.
        /// </summary>
        public void UploadTempFileAsync(System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream) {
            this.UploadTempFileAsync(ExpirationDate, FileName, Length, PreviousFile, FileByteStream, null);
        }
        
        /// <summary>
        /// Event-based upload. Unlike the synchronous form it does not block and has no out
        /// parameter; fileID and Error arrive later through UploadTempFileCompleted.
        /// </summary>
        public void UploadTempFileAsync(System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream, object userState) {
            if ((this.onBeginUploadTempFileDelegate == null)) {
                this.onBeginUploadTempFileDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginUploadTempFile);
            }
            if ((this.onEndUploadTempFileDelegate == null)) {
                this.onEndUploadTempFileDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndUploadTempFile);
            }
            if ((this.onUploadTempFileCompletedDelegate == null)) {
                this.onUploadTempFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadTempFileCompleted);
            }
            // The order of this array fixes the indexes read in OnBeginUploadTempFile. Inserting
            // or reordering an element means changing both places together, or the casts there
            // will read the wrong values or throw.
            base.InvokeAsync(this.onBeginUploadTempFileDelegate, new object[] {
                        ExpirationDate,
                        FileName,
                        Length,
                        PreviousFile,
                        FileByteStream}, this.onEndUploadTempFileDelegate, this.onUploadTempFileCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the list of file IDs straight through. This operation has no wrapper types and no
        /// reply value, so there is nothing to split.
        /// </summary>
        public void DeleteTempFile(System.Collections.Generic.List<string> fileIDs) {
            base.Channel.DeleteTempFile(fileIDs);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteTempFile(System.Collections.Generic.List<string> fileIDs, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteTempFile(fileIDs, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteTempFile(System.IAsyncResult result) {
            base.Channel.EndDeleteTempFile(result);
        }
        
        /// <summary>
        /// The list is recovered by reference from slot 0 of the array that DeleteTempFileAsync
        /// built.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteTempFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<string> fileIDs = ((System.Collections.Generic.List<string>)(inValues[0]));
            return this.BeginDeleteTempFile(fileIDs, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation has no outputs. The completed handler below never
        /// reads e.Results, so nothing dereferences the null.
        /// </summary>
        private object[] OnEndDeleteTempFile(System.IAsyncResult result) {
            this.EndDeleteTempFile(result);
            return null;
        }
        
        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs because the operation returns nothing.
        /// Subscribers only receive the error, the cancelled flag and the user state.
        /// </summary>
        private void OnDeleteTempFileCompleted(object state) {
            if ((this.DeleteTempFileCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteTempFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteTempFileAsync(System.Collections.Generic.List<string> fileIDs) {
            this.DeleteTempFileAsync(fileIDs, null);
        }
        
        /// <summary>
        /// Event-based delete. The list is placed by reference in a one-element array, and
        /// completion or failure is reported through DeleteTempFileCompleted.
        /// </summary>
        public void DeleteTempFileAsync(System.Collections.Generic.List<string> fileIDs, object userState) {
            if ((this.onBeginDeleteTempFileDelegate == null)) {
                this.onBeginDeleteTempFileDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginDeleteTempFile);
            }
            if ((this.onEndDeleteTempFileDelegate == null)) {
                this.onEndDeleteTempFileDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndDeleteTempFile);
            }
            if ((this.onDeleteTempFileCompletedDelegate == null)) {
                this.onDeleteTempFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteTempFileCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteTempFileDelegate, new object[] {
                        fileIDs}, this.onEndDeleteTempFileDelegate, this.onDeleteTempFileCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit wrapped form: it sends a RemoteFileInfo carrying the file stream and receives a
        /// ListOfModelStationsByType reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListOfModelStationsByType IDataService.GetWaterCadObjects(RemoteFileInfo request) {
            return base.Channel.GetWaterCadObjects(request);
        }
        
        /// <summary>
        /// Uploads a stream and reads model objects from it in one call. The reply is split into
        /// the Error and UploadedFileMame out parameters, and its Elements list is the return
        /// value. The request is built exactly as in UploadTempFile.
        /// </summary>
        public System.Collections.Generic.List<ModelStationsByType> GetWaterCadObjects(System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream, out string Error, out string UploadedFileMame) {
            RemoteFileInfo inValue = new RemoteFileInfo();
            inValue.ExpirationDate = ExpirationDate;
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.PreviousFile = PreviousFile;
            inValue.FileByteStream = FileByteStream;
            ListOfModelStationsByType retVal = ((IDataService)(this)).GetWaterCadObjects(inValue);
            // Both out values are copied from the reply before the list is returned. If the
            // channel throws, neither is assigned and the exception reaches the caller.
            Error = retVal.Error;
            UploadedFileMame = retVal.UploadedFileMame;
            return retVal.Elements;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IDataService.BeginGetWaterCadObjects(RemoteFileInfo request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWaterCadObjects(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half of the unwrapped model-object read. It builds the same RemoteFileInfo as the
        /// synchronous overload and hands it to the explicit Begin member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWaterCadObjects(System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream, System.AsyncCallback callback, object asyncState) {
            RemoteFileInfo inValue = new RemoteFileInfo();
            inValue.ExpirationDate = ExpirationDate;
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.PreviousFile = PreviousFile;
            inValue.FileByteStream = FileByteStream;
            return ((IDataService)(this)).BeginGetWaterCadObjects(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListOfModelStationsByType IDataService.EndGetWaterCadObjects(System.IAsyncResult result) {
            return base.Channel.EndGetWaterCadObjects(result);
        }
        
        /// <summary>
        /// End half of the model-object read. It splits the ListOfModelStationsByType reply into
        /// two out strings and returns the Elements list, mirroring the synchronous overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ModelStationsByType> EndGetWaterCadObjects(System.IAsyncResult result, out string Error, out string UploadedFileMame) {
            ListOfModelStationsByType retVal = ((IDataService)(this)).EndGetWaterCadObjects(result);
            Error = retVal.Error;
            UploadedFileMame = retVal.UploadedFileMame;
            return retVal.Elements;
        }
        
        /// <summary>
        /// Unpacks by the same five positions as the upload: 0 expiration date, 1 name, 2 length, 3
        /// previous file, 4 stream. These match the array built in GetWaterCadObjectsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetWaterCadObjects(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime ExpirationDate = ((System.DateTime)(inValues[0]));
            string FileName = ((string)(inValues[1]));
            long Length = ((long)(inValues[2]));
            string PreviousFile = ((string)(inValues[3]));
            System.IO.Stream FileByteStream = ((System.IO.Stream)(inValues[4]));
            return this.BeginGetWaterCadObjects(ExpirationDate, FileName, Length, PreviousFile, FileByteStream, callback, asyncState);
        }
        
        /// <summary>
        /// Packs {Error, UploadedFileMame, list}: the two out values in declaration order, then the
        /// returned list last. The completed handler receives this array as e.Results.
        /// </summary>
        private object[] OnEndGetWaterCadObjects(System.IAsyncResult result) {
            string Error = this.GetDefaultValueForInitialization<string>();
            string UploadedFileMame = this.GetDefaultValueForInitialization<string>();
            System.Collections.Generic.List<ModelStationsByType> retVal = this.EndGetWaterCadObjects(result, out Error, out UploadedFileMame);
            return new object[] {
                    Error,
                    UploadedFileMame,
                    retVal};
        }
        
        /// <summary>
        /// Forwards e.Results to GetWaterCadObjectsCompletedEventArgs only when the event has a
        /// subscriber; otherwise the reply and any error are dropped.
        /// </summary>
        private void OnGetWaterCadObjectsCompleted(object state) {
            if ((this.GetWaterCadObjectsCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWaterCadObjectsCompleted(this, new GetWaterCadObjectsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWaterCadObjectsAsync(System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream) {
            this.GetWaterCadObjectsAsync(ExpirationDate, FileName, Length, PreviousFile, FileByteStream, null);
        }
        
        /// <summary>
        /// Event-based model-object read. It lazily creates its three delegates, then queues the
        /// five arguments in the order OnBeginGetWaterCadObjects expects.
        /// </summary>
        public void GetWaterCadObjectsAsync(System.DateTime ExpirationDate, string FileName, long Length, string PreviousFile, System.IO.Stream FileByteStream, object userState) {
            if ((this.onBeginGetWaterCadObjectsDelegate == null)) {
                this.onBeginGetWaterCadObjectsDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetWaterCadObjects);
            }
            if ((this.onEndGetWaterCadObjectsDelegate == null)) {
                this.onEndGetWaterCadObjectsDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetWaterCadObjects);
            }
            if ((this.onGetWaterCadObjectsCompletedDelegate == null)) {
                this.onGetWaterCadObjectsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWaterCadObjectsCompleted);
            }
            base.InvokeAsync(this.onBeginGetWaterCadObjectsDelegate, new object[] {
                        ExpirationDate,
                        FileName,
                        Length,
                        PreviousFile,
                        FileByteStream}, this.onEndGetWaterCadObjectsDelegate, this.onGetWaterCadObjectsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit wrapped form that names an already stored file through an UploadFile request
        /// instead of sending a stream.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListOfModelStationsByType IDataService.GetWaterCadObjectsExistingFile(UploadFile request) {
            return base.Channel.GetWaterCadObjectsExistingFile(request);
        }
        
        /// <summary>
        /// Reads model objects from a file identified by fileID. The request type UploadFile is the
        /// same type UploadTempFile returns, so its fileID fits here. Error is ref because its
        /// incoming value is sent in the request and then replaced by the reply's Error. For
        /// example, a caller passing null gets back whatever Error the service puts in the reply.
        /// </summary>
        public System.Collections.Generic.List<ModelStationsByType> GetWaterCadObjectsExistingFile(ref string Error, string fileID, out string UploadedFileMame) {
            UploadFile inValue = new UploadFile();
            inValue.Error = Error;
            inValue.fileID = fileID;
            ListOfModelStationsByType retVal = ((IDataService)(this)).GetWaterCadObjectsExistingFile(inValue);
            // These assignments happen only after the call returns. If the channel throws, the
            // caller's Error keeps the value it had before the call.
            Error = retVal.Error;
            UploadedFileMame = retVal.UploadedFileMame;
            return retVal.Elements;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IDataService.BeginGetWaterCadObjectsExistingFile(UploadFile request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWaterCadObjectsExistingFile(request, callback, asyncState);
        }
        
        /// <summary>
        /// In the Begin form, Error is passed by value and only goes into the request. The reply's
        /// Error comes back through the out parameter of EndGetWaterCadObjectsExistingFile.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWaterCadObjectsExistingFile(string Error, string fileID, System.AsyncCallback callback, object asyncState) {
            UploadFile inValue = new UploadFile();
            inValue.Error = Error;
            inValue.fileID = fileID;
            return ((IDataService)(this)).BeginGetWaterCadObjectsExistingFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListOfModelStationsByType IDataService.EndGetWaterCadObjectsExistingFile(System.IAsyncResult result) {
            return base.Channel.EndGetWaterCadObjectsExistingFile(result);
        }
        
        /// <summary>
        /// End half of the existing-file read. It splits the reply the same way as the synchronous
        /// overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ModelStationsByType> EndGetWaterCadObjectsExistingFile(System.IAsyncResult result, out string Error, out string UploadedFileMame) {
            ListOfModelStationsByType retVal = ((IDataService)(this)).EndGetWaterCadObjectsExistingFile(result);
            Error = retVal.Error;
            UploadedFileMame = retVal.UploadedFileMame;
            return retVal.Elements;
        }
        
        /// <summary>
        /// Index 0 is Error and index 1 is fileID, matching the two-element array that
        /// GetWaterCadObjectsExistingFileAsync builds.
        /// </summary>
        private System.IAsyncResult OnBeginGetWaterCadObjectsExistingFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Error = ((string)(inValues[0]));
            string fileID = ((string)(inValues[1]));
            return this.BeginGetWaterCadObjectsExistingFile(Error, fileID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns {Error, UploadedFileMame, list}, the same layout as the stream-based
        /// model-object read, so both completed handlers see results in the same order.
        /// </summary>
        private object[] OnEndGetWaterCadObjectsExistingFile(System.IAsyncResult result) {
            string Error = this.GetDefaultValueForInitialization<string>();
            string UploadedFileMame = this.GetDefaultValueForInitialization<string>();
            System.Collections.Generic.List<ModelStationsByType> retVal = this.EndGetWaterCadObjectsExistingFile(result, out Error, out UploadedFileMame);
            return new object[] {
                    Error,
                    UploadedFileMame,
                    retVal};
        }
        
        /// <summary>
        /// Raised on the captured synchronization context. When no handler is attached, the reply
        /// and any error are discarded.
        /// </summary>
        private void OnGetWaterCadObjectsExistingFileCompleted(object state) {
            if ((this.GetWaterCadObjectsExistingFileCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWaterCadObjectsExistingFileCompleted(this, new GetWaterCadObjectsExistingFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWaterCadObjectsExistingFileAsync(string Error, string fileID) {
            this.GetWaterCadObjectsExistingFileAsync(Error, fileID, null);
        }
        
        /// <summary>
        /// Event-based existing-file read. The incoming Error is queued as the first argument and
        /// is sent to the service like in the synchronous form.
        /// </summary>
        public void GetWaterCadObjectsExistingFileAsync(string Error, string fileID, object userState) {
            if ((this.onBeginGetWaterCadObjectsExistingFileDelegate == null)) {
                this.onBeginGetWaterCadObjectsExistingFileDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetWaterCadObjectsExistingFile);
            }
            if ((this.onEndGetWaterCadObjectsExistingFileDelegate == null)) {
                this.onEndGetWaterCadObjectsExistingFileDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetWaterCadObjectsExistingFile);
            }
            if ((this.onGetWaterCadObjectsExistingFileCompletedDelegate == null)) {
                this.onGetWaterCadObjectsExistingFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWaterCadObjectsExistingFileCompleted);
            }
            base.InvokeAsync(this.onBeginGetWaterCadObjectsExistingFileDelegate, new object[] {
                        Error,
                        fileID}, this.onEndGetWaterCadObjectsExistingFileDelegate, this.onGetWaterCadObjectsExistingFileCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit wrapped pattern read. It uses the same request and reply types as
        /// GetWaterCadObjectsExistingFile but calls a different channel operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListOfModelStationsByType IDataService.GetWaterCadPatterns(UploadFile request) {
            return base.Channel.GetWaterCadPatterns(request);
        }
        
        /// <summary>
        /// Reads patterns for a stored file. Error is sent and then replaced from the reply,
        /// UploadedFileMame comes out, and the Elements list is returned, as in the existing-file
        /// object read.
        /// </summary>
        public System.Collections.Generic.List<ModelStationsByType> GetWaterCadPatterns(ref string Error, string fileID, out string UploadedFileMame) {
            UploadFile inValue = new UploadFile();
            inValue.Error = Error;
            inValue.fileID = fileID;
            ListOfModelStationsByType retVal = ((IDataService)(this)).GetWaterCadPatterns(inValue);
            Error = retVal.Error;
            UploadedFileMame = retVal.UploadedFileMame;
            return retVal.Elements;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IDataService.BeginGetWaterCadPatterns(UploadFile request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWaterCadPatterns(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half of the pattern read, with Error by value and only placed into the request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWaterCadPatterns(string Error, string fileID, System.AsyncCallback callback, object asyncState) {
            UploadFile inValue = new UploadFile();
            inValue.Error = Error;
            inValue.fileID = fileID;
            return ((IDataService)(this)).BeginGetWaterCadPatterns(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListOfModelStationsByType IDataService.EndGetWaterCadPatterns(System.IAsyncResult result) {
            return base.Channel.EndGetWaterCadPatterns(result);
        }
        
        /// <summary>
        /// End half of the pattern read. It copies Error and UploadedFileMame from the reply and
        /// returns Elements.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ModelStationsByType> EndGetWaterCadPatterns(System.IAsyncResult result, out string Error, out string UploadedFileMame) {
            ListOfModelStationsByType retVal = ((IDataService)(this)).EndGetWaterCadPatterns(result);
            Error = retVal.Error;
            UploadedFileMame = retVal.UploadedFileMame;
            return retVal.Elements;
        }
        
        /// <summary>
        /// Positions 0 and 1 hold Error and fileID, as packed by GetWaterCadPatternsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetWaterCadPatterns(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Error = ((string)(inValues[0]));
            string fileID = ((string)(inValues[1]));
            return this.BeginGetWaterCadPatterns(Error, fileID, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the two out values and then the list. This is the order the pattern completed
        /// handler receives as e.Results.
        /// </summary>
        private object[] OnEndGetWaterCadPatterns(System.IAsyncResult result) {
            string Error = this.GetDefaultValueForInitialization<string>();
            string UploadedFileMame = this.GetDefaultValueForInitialization<string>();
            System.Collections.Generic.List<ModelStationsByType> retVal = this.EndGetWaterCadPatterns(result, out Error, out UploadedFileMame);
            return new object[] {
                    Error,
                    UploadedFileMame,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetWaterCadPatternsCompleted only if someone subscribed; otherwise the outcome is
        /// dropped.
        /// </summary>
        private void OnGetWaterCadPatternsCompleted(object state) {
            if ((this.GetWaterCadPatternsCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWaterCadPatternsCompleted(this, new GetWaterCadPatternsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWaterCadPatternsAsync(string Error, string fileID) {
            this.GetWaterCadPatternsAsync(Error, fileID, null);
        }
        
        /// <summary>
        /// Event-based pattern read. Like the other fileID-based reads, it caches its delegates and
        /// sends a two-element argument array.
        /// </summary>
        public void GetWaterCadPatternsAsync(string Error, string fileID, object userState) {
            if ((this.onBeginGetWaterCadPatternsDelegate == null)) {
                this.onBeginGetWaterCadPatternsDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetWaterCadPatterns);
            }
            if ((this.onEndGetWaterCadPatternsDelegate == null)) {
                this.onEndGetWaterCadPatternsDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetWaterCadPatterns);
            }
            if ((this.onGetWaterCadPatternsCompletedDelegate == null)) {
                this.onGetWaterCadPatternsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWaterCadPatternsCompleted);
            }
            base.InvokeAsync(this.onBeginGetWaterCadPatternsDelegate, new object[] {
                        Error,
                        fileID}, this.onEndGetWaterCadPatternsDelegate, this.onGetWaterCadPatternsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes no arguments and has no wrapper, so it forwards directly. The returned list uses
        /// the ValroDor.TimeSeries.Domain DataSource type shared with the service.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> GetWaterGemsSources() {
            return base.Channel.GetWaterGemsSources();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWaterGemsSources(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWaterGemsSources(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> EndGetWaterGemsSources(System.IAsyncResult result) {
            return base.Channel.EndGetWaterGemsSources(result);
        }
        
        /// <summary>
        /// inValues is ignored. GetWaterGemsSourcesAsync passes null for it, which works only
        /// because nothing here indexes the array.
        /// </summary>
        private System.IAsyncResult OnBeginGetWaterGemsSources(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetWaterGemsSources(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single returned list in a one-element array;
        /// GetWaterGemsSourcesCompletedEventArgs receives it as e.Results.
        /// </summary>
        private object[] OnEndGetWaterGemsSources(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> retVal = this.EndGetWaterGemsSources(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetWaterGemsSourcesCompleted(object state) {
            if ((this.GetWaterGemsSourcesCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWaterGemsSourcesCompleted(this, new GetWaterGemsSourcesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWaterGemsSourcesAsync() {
            this.GetWaterGemsSourcesAsync(null);
        }
        
        public void GetWaterGemsSourcesAsync(object userState) {
            if ((this.onBeginGetWaterGemsSourcesDelegate == null)) {
                this.onBeginGetWaterGemsSourcesDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetWaterGemsSources);
            }
            if ((this.onEndGetWaterGemsSourcesDelegate == null)) {
                this.onEndGetWaterGemsSourcesDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetWaterGemsSources);
            }
            if ((this.onGetWaterGemsSourcesCompletedDelegate == null)) {
                this.onGetWaterGemsSourcesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWaterGemsSourcesCompleted);
            }
            // null takes the place of the argument array because the operation has no inputs, and
            // OnBeginGetWaterGemsSources never reads it.
            base.InvokeAsync(this.onBeginGetWaterGemsSourcesDelegate, null, this.onEndGetWaterGemsSourcesDelegate, this.onGetWaterGemsSourcesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the byte array for domainID exactly as the channel delivers it; nothing here
        /// checks or interprets its contents.
        /// </summary>
        public byte[] GetWaterGemsStructures(long domainID) {
            return base.Channel.GetWaterGemsStructures(domainID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWaterGemsStructures(long domainID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWaterGemsStructures(domainID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndGetWaterGemsStructures(System.IAsyncResult result) {
            return base.Channel.EndGetWaterGemsStructures(result);
        }
        
        /// <summary>
        /// Unboxes slot 0 as long. That matches the long domainID boxed by
        /// GetWaterGemsStructuresAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetWaterGemsStructures(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long domainID = ((long)(inValues[0]));
            return this.BeginGetWaterGemsStructures(domainID, callback, asyncState);
        }
        
        /// <summary>
        /// A one-element result array holding the returned bytes, which may be null if the service
        /// returns none.
        /// </summary>
        private object[] OnEndGetWaterGemsStructures(System.IAsyncResult result) {
            byte[] retVal = this.EndGetWaterGemsStructures(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Hands e.Results to GetWaterGemsStructuresCompletedEventArgs on the captured context, or
        /// drops it when the event has no subscriber.
        /// </summary>
        private void OnGetWaterGemsStructuresCompleted(object state) {
            if ((this.GetWaterGemsStructuresCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWaterGemsStructuresCompleted(this, new GetWaterGemsStructuresCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWaterGemsStructuresAsync(long domainID) {
            this.GetWaterGemsStructuresAsync(domainID, null);
        }
        
        /// <summary>
        /// Event-based structures read. The domainID is boxed into a one-element array for
        /// OnBeginGetWaterGemsStructures.
        /// </summary>
        public void GetWaterGemsStructuresAsync(long domainID, object userState) {
            if ((this.onBeginGetWaterGemsStructuresDelegate == null)) {
                this.onBeginGetWaterGemsStructuresDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetWaterGemsStructures);
            }
            if ((this.onEndGetWaterGemsStructuresDelegate == null)) {
                this.onEndGetWaterGemsStructuresDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetWaterGemsStructures);
            }
            if ((this.onGetWaterGemsStructuresCompletedDelegate == null)) {
                this.onGetWaterGemsStructuresCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWaterGemsStructuresCompleted);
            }
            base.InvokeAsync(this.onBeginGetWaterGemsStructuresDelegate, new object[] {
                        domainID}, this.onEndGetWaterGemsStructuresDelegate, this.onGetWaterGemsStructuresCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit wrapped schedule read. It takes an UploadFile request like the pattern read,
        /// but its reply type is WaterCadSchedulers.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WaterCadSchedulers IDataService.GetWaterCadSchedules(UploadFile request) {
            return base.Channel.GetWaterCadSchedules(request);
        }
        
        /// <summary>
        /// Follows the ref Error and out UploadedFileMame pattern of the other fileID-based reads.
        /// The incoming Error is sent and then overwritten, but the return value is the reply's
        /// Schedules list rather than an Elements list.
        /// </summary>
        public System.Collections.Generic.List<DarwinSchedulerObj> GetWaterCadSchedules(ref string Error, string fileID, out string UploadedFileMame) {
            UploadFile inValue = new UploadFile();
            inValue.Error = Error;
            inValue.fileID = fileID;
            WaterCadSchedulers retVal = ((IDataService)(this)).GetWaterCadSchedules(inValue);
            Error = retVal.Error;
            UploadedFileMame = retVal.UploadedFileMame;
            return retVal.Schedules;
        }
    }
}
