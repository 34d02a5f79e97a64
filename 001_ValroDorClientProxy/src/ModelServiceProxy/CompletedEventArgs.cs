// The completion event arguments of the ModelServiceProxy client: svcutil generates one per operation that returns
// values; Results holds what OnEnd<Op> returns (the out values in order, the return value last).
namespace ValroDor.Client.Proxy.ModelServiceProxy {
    
    
    public partial class CheckIfCyclicSourceIdRunningCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The array passed in by the client's completion handler; only element 0 is ever read. The
        /// reference is stored as given, so every read of Result indexes this same array object.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Exception, cancelled and userState go straight to AsyncCompletedEventArgs. The results
        /// array is not checked here, so a null or empty array is accepted and only matters once
        /// Result is read.
        /// </summary>
        public CheckIfCyclicSourceIdRunningCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                // RaiseExceptionIfNecessary throws a TargetInvocationException wrapping Error when
                // the call failed, or an InvalidOperationException when it was cancelled. Either
                // way the array is never indexed, so a failed call throws from this getter instead
                // of yielding false.
                base.RaiseExceptionIfNecessary();
                // This unboxes element 0, so it must hold a boxed bool. The check above and this
                // unboxing run again on every read of Result, not once.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    public partial class CreateCyclicTimeSeriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// For this operation, element 0 is the string that OnEndCreateCyclicTimeSeries in
        /// ModelServiceClient got from EndCreateCyclicTimeSeries and wrapped into a one-element
        /// array.
        /// </summary>
        private object[] results;
        
        public CreateCyclicTimeSeriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                // This is a reference cast: a null element gives a null Result without error,
                // while an element of any other type throws InvalidCastException.
                return ((string)(this.results[0]));
            }
        }
    }
    
    public partial class CreateDataSourceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Element 0 is the string that OnEndCreateDataSource wraps as the single entry of its
        /// returned array.
        /// </summary>
        private object[] results;
        
        public CreateDataSourceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                // As with the other string results, a null element passes through as a null
                // Result, and an error or cancellation is raised before this cast runs.
                return ((string)(this.results[0]));
            }
        }
    }
    
    public partial class CreateDistributionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the array whose element 0 is read below as a boxed long.
        /// </summary>
        private object[] results;
        
        public CreateDistributionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public long Result {
            get {
                base.RaiseExceptionIfNecessary();
                // Unboxing needs element 0 to be a boxed long exactly. For example, a boxed int
                // with value 5 would throw InvalidCastException here instead of converting to 5L.
                return ((long)(this.results[0]));
            }
        }
    }
    
    public partial class CreateOPCDataSourceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Element 0 is the string that OnEndCreateOPCDataSource returns from
        /// EndCreateOPCDataSource, wrapped in a one-element array.
        /// </summary>
        private object[] results;
        
        public CreateOPCDataSourceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public partial class CreatePointerTimeSeriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same shape as the other string results: element 0 carries the operation's string return
        /// value.
        /// </summary>
        private object[] results;
        
        public CreatePointerTimeSeriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                // The value the service returned is handed back as is; failure or cancellation is
                // raised by the line above instead.
                return ((string)(this.results[0]));
            }
        }
    }
    
    public partial class DeleteDistributionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public DeleteDistributionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                // The bool comes straight from element 0. A false here is a value the service
                // returned, while a failed call throws from the line above instead.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    public partial class DeleteLocationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public DeleteLocationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                // Same rule as the other bool results: reading Result after a faulted call throws
                // rather than reporting false.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    public partial class DeleteMonitoringStationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public DeleteMonitoringStationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                // Unboxes element 0 as bool; the element must be a boxed bool, not null.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    public partial class DeletePublicationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public DeletePublicationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                // The value is read only after RaiseExceptionIfNecessary has let the call through
                // as neither failed nor cancelled.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    public partial class GetDataBaseSignalsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetDataBaseSignalsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Element 0 is filled from OnEndGetDataBaseSignals, which wraps the List<string>
            // returned by EndGetDataBaseSignals.
            this.results = results;
        }
        
        public System.Collections.Generic.List<string> Result {
            get {
                base.RaiseExceptionIfNecessary();
                // The same List instance is returned on every read, so a handler that sorts, adds
                // to or clears it changes what every later reader of Result sees. A null element
                // yields a null list.
                return ((System.Collections.Generic.List<string>)(this.results[0]));
            }
        }
    }
    
    public partial class GetDataBaseTablesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetDataBaseTablesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Element 0 comes from OnEndGetDataBaseTables, wrapping the list returned by
            // EndGetDataBaseTables.
            this.results = results;
        }
        
        public System.Collections.Generic.List<string> Result {
            get {
                base.RaiseExceptionIfNecessary();
                // Returns the stored list itself rather than a copy; edits made through it are
                // shared with every other reader of Result.
                return ((System.Collections.Generic.List<string>)(this.results[0]));
            }
        }
    }
    
    public partial class GetDataTableColumnsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetDataTableColumnsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Element 0 comes from OnEndGetDataTableColumns, which wraps the column list returned
            // by EndGetDataTableColumns.
            this.results = results;
        }
        
        public System.Collections.Generic.List<string> Result {
            get {
                base.RaiseExceptionIfNecessary();
                // A reference cast of element 0; null passes through, and any other type throws
                // InvalidCastException.
                return ((System.Collections.Generic.List<string>)(this.results[0]));
            }
        }
    }
    
    public partial class GetOPCServersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetOPCServersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Holds the array whose single element is the list of strings read below.
            this.results = results;
        }
        
        public System.Collections.Generic.List<string> Result {
            get {
                base.RaiseExceptionIfNecessary();
                // The list is returned as stored, so it is shared among all readers of Result.
                return ((System.Collections.Generic.List<string>)(this.results[0]));
            }
        }
    }
    
    public partial class GetOPCSignalsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetOPCSignalsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Filled by OnGetOPCSignalsCompleted in ModelServiceClient, which passes e.Results
            // through unchanged.
            this.results = results;
        }
        
        public System.Collections.Generic.List<string> Result {
            get {
                base.RaiseExceptionIfNecessary();
                // Shared list instance; the getter neither copies nor checks it beyond the cast.
                return ((System.Collections.Generic.List<string>)(this.results[0]));
            }
        }
    }
    
    public partial class SaveEnergySchedulleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SaveEnergySchedulleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The returned EnergySchedulle object is the one held in element 0, not a copy. A null
        /// element gives a null Result.
        /// </summary>
        public ValroDor.DataSources.Base.Domain.EnergySchedulle Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ValroDor.DataSources.Base.Domain.EnergySchedulle)(this.results[0]));
            }
        }
    }
    
    public partial class SaveMonitoringLocationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SaveMonitoringLocationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returns the stored Dictionary&lt;string, long&gt; itself; changes to it are seen by
        /// every later reader, and a null element yields null.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, long> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.Dictionary<string, long>)(this.results[0]));
            }
        }
    }
    
    public partial class SaveMonitoringStationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SaveMonitoringStationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public long Result {
            get {
                base.RaiseExceptionIfNecessary();
                // Element 0 must be a boxed long for this unboxing to succeed.
                return ((long)(this.results[0]));
            }
        }
    }
    
    public partial class SaveOrUpdateProgramCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SaveOrUpdateProgramCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public long Result {
            get {
                base.RaiseExceptionIfNecessary();
                // Same long unboxing as the other numeric results; a null element would fail here
                // instead of returning 0.
                return ((long)(this.results[0]));
            }
        }
    }
    
    public partial class SaveOrUpdatePublisherCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SaveOrUpdatePublisherCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public SavedPublisher Result {
            get {
                base.RaiseExceptionIfNecessary();
                // Reference cast to SavedPublisher; a null element gives a null Result.
                return ((SavedPublisher)(this.results[0]));
            }
        }
    }
    
    public partial class SavePublicationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SavePublicationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public long Result {
            get {
                base.RaiseExceptionIfNecessary();
                // Unboxes element 0 as long after the error and cancellation check.
                return ((long)(this.results[0]));
            }
        }
    }
    
    public partial class SavePumpGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SavePumpGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ValroDor.DataSources.Base.Domain.PumpGroup Result {
            get {
                base.RaiseExceptionIfNecessary();
                // Returns the PumpGroup held in element 0 as is, after the error and cancellation
                // check.
                return ((ValroDor.DataSources.Base.Domain.PumpGroup)(this.results[0]));
            }
        }
    }
    
    public partial class SavePumpOperatorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SavePumpOperatorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ValroDor.DataSources.Base.Domain.PumpOperator Result {
            get {
                base.RaiseExceptionIfNecessary();
                // Returns the PumpOperator held in element 0; a null element gives a null Result.
                return ((ValroDor.DataSources.Base.Domain.PumpOperator)(this.results[0]));
            }
        }
    }
    
    public partial class SaveReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SaveReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public long Result {
            get {
                base.RaiseExceptionIfNecessary();
                // Element 0 must be a boxed long.
                return ((long)(this.results[0]));
            }
        }
    }
    
    public partial class SaveReportTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SaveReportTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public long Result {
            get {
                base.RaiseExceptionIfNecessary();
                // Element 0 must be a boxed long; a boxed value of another numeric type throws
                // InvalidCastException.
                return ((long)(this.results[0]));
            }
        }
    }
    
    public partial class SaveRiskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SaveRiskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ValroDor.RiskManagement.Domain.Risk Result {
            get {
                base.RaiseExceptionIfNecessary();
                // Returns the Risk object in element 0 unchanged, once the call is known to have
                // neither failed nor been cancelled.
                return ((ValroDor.RiskManagement.Domain.Risk)(this.results[0]));
            }
        }
    }
    
    public partial class SendTestEMailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SendTestEMailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                // The string in element 0 is returned as the service sent it; null passes through.
                return ((string)(this.results[0]));
            }
        }
    }
    
    public partial class UpdateDistributionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public UpdateDistributionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                // Unboxes element 0 as bool; a failed update throws from the line above rather
                // than reporting false.
                return ((bool)(this.results[0]));
            }
        }
    }
}
