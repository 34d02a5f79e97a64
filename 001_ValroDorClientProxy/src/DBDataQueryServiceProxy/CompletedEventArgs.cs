// The completion event arguments of the DBDataQueryServiceProxy client: svcutil generates one per operation that returns
// values; Results holds what OnEnd<Op> returns (the out values in order, the return value last).
namespace ValroDor.Client.Proxy.DBDataQueryServiceProxy {
    
    
    public partial class GetDataInfosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the caller's array itself, not a copy. Each property below reads one fixed slot of
        /// it, so a getter returns the right value only while its index matches the position the
        /// operation's outputs were packed in.
        /// </summary>
        private object[] results;
        
        public GetDataInfosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<DataInfo> Result {
            get {
                // Runs before the array is touched. A failed call throws a
                // TargetInvocationException that wraps Error, and a cancelled one throws an
                // InvalidOperationException; the error is checked first. Error, Cancelled and
                // UserState themselves can be read without throwing, so a handler can test them
                // before asking for Result.
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<DataInfo>)(this.results[0]));
            }
        }
    }
    
    public partial class GetDataStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetDataStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RequestId RequestId {
            get {
                base.RaiseExceptionIfNecessary();
                // Slot 0 is the request id and slot 1 the status, the same
                // RequestId-then-DataStatus order that DataStatusMessage uses for its body.
                return ((RequestId)(this.results[0]));
            }
        }
        
        public DataStatus Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((DataStatus)(this.results[1]));
            }
        }
    }
    
    public partial class GetFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RequestId RequestId {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RequestId)(this.results[0]));
            }
        }
        
        /// <summary>
        /// ResultFiles unboxes an int. A null in slot 1 throws NullReferenceException, and a boxed
        /// value of any other type, even a long that would fit, throws InvalidCastException.
        /// </summary>
        public int ResultFiles {
            get {
                base.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        
        /// <summary>
        /// GetFile fills four slots: RequestId 0, ResultFiles 1, the body stream 2, and
        /// FileMetaData 3 as the return value, mirroring FileMessage's headers and body. Every get
        /// returns the same Stream object, so its read position is shared, and nothing in this
        /// class closes it.
        /// </summary>
        public System.IO.Stream FileByteStream {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.IO.Stream)(this.results[2]));
            }
        }
        
        public FileMetaData Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((FileMetaData)(this.results[3]));
            }
        }
    }
    
    public partial class RequestFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RequestFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RequestId Result {
            get {
                base.RaiseExceptionIfNecessary();
                // RequestFile's only output is the RequestId in slot 0, the same type that
                // GetDataStatus and GetFile also return in their slot 0.
                return ((RequestId)(this.results[0]));
            }
        }
    }
}
