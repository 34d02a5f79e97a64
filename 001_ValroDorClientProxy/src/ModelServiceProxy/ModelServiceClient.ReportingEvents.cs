/*
 * Exposes the IModelService operations to client code in three forms: a blocking call, a Begin/End
 * pair, or an Async method that reports back through a completion event. The public events keep
 * their subscribers in private delegate fields of the partial class. The blocking and Begin/End
 * members pass work straight to the channel that ClientBase provides. The Async path runs through
 * ClientBase.InvokeAsync. An OnBegin adapter unpacks the argument array, and an OnEnd adapter
 * packs the reply into an object array. An OnCompleted handler then wraps those results in typed
 * event args and raises the event.
 */
namespace ValroDor.Client.Proxy.ModelServiceProxy {
    using System;
    
    
    public partial class ModelServiceClient : System.ServiceModel.ClientBase<IModelService>, IModelService {
        
        /// <summary>
        /// Subscribe and unsubscribe only touch the private field, so a handler added twice is
        /// invoked twice. Plain AsyncCompletedEventArgs carries no result, only Error, Cancelled
        /// and UserState.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeletePumpGroupCompleted {
            add { this.deletePumpGroupCompleted += value; }
            remove { this.deletePumpGroupCompleted -= value; }
        }
        
        /// <summary>
        /// Events that use a typed args class carry a result taken from the Results array. The
        /// events below that use plain AsyncCompletedEventArgs report only completion, error or
        /// cancellation.
        /// </summary>
        public event System.EventHandler<SaveOrUpdatePublisherCompletedEventArgs> SaveOrUpdatePublisherCompleted {
            add { this.saveOrUpdatePublisherCompleted += value; }
            remove { this.saveOrUpdatePublisherCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeletePublishersCompleted {
            add { this.deletePublishersCompleted += value; }
            remove { this.deletePublishersCompleted -= value; }
        }
        
        public event System.EventHandler<SendTestEMailCompletedEventArgs> SendTestEMailCompleted {
            add { this.sendTestEMailCompleted += value; }
            remove { this.sendTestEMailCompleted -= value; }
        }
        
        public event System.EventHandler<CreateDistributionCompletedEventArgs> CreateDistributionCompleted {
            add { this.createDistributionCompleted += value; }
            remove { this.createDistributionCompleted -= value; }
        }
        
        public event System.EventHandler<UpdateDistributionCompletedEventArgs> UpdateDistributionCompleted {
            add { this.updateDistributionCompleted += value; }
            remove { this.updateDistributionCompleted -= value; }
        }
        
        public event System.EventHandler<DeleteDistributionCompletedEventArgs> DeleteDistributionCompleted {
            add { this.deleteDistributionCompleted += value; }
            remove { this.deleteDistributionCompleted -= value; }
        }
        
        public event System.EventHandler<SaveReportTemplateCompletedEventArgs> SaveReportTemplateCompleted {
            add { this.saveReportTemplateCompleted += value; }
            remove { this.saveReportTemplateCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleReportTemplatesCompleted {
            add { this.deleReportTemplatesCompleted += value; }
            remove { this.deleReportTemplatesCompleted -= value; }
        }
        
        public event System.EventHandler<SaveReportCompletedEventArgs> SaveReportCompleted {
            add { this.saveReportCompleted += value; }
            remove { this.saveReportCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteReportsCompleted {
            add { this.deleteReportsCompleted += value; }
            remove { this.deleteReportsCompleted -= value; }
        }
        
        public event System.EventHandler<SavePublicationCompletedEventArgs> SavePublicationCompleted {
            add { this.savePublicationCompleted += value; }
            remove { this.savePublicationCompleted -= value; }
        }
        
        public event System.EventHandler<DeletePublicationsCompletedEventArgs> DeletePublicationsCompleted {
            add { this.deletePublicationsCompleted += value; }
            remove { this.deletePublicationsCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CreateParametersCompleted {
            add { this.createParametersCompleted += value; }
            remove { this.createParametersCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteParametersCompleted {
            add { this.deleteParametersCompleted += value; }
            remove { this.deleteParametersCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CreateParameterUnitsCompleted {
            add { this.createParameterUnitsCompleted += value; }
            remove { this.createParameterUnitsCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteParameterUnitsCompleted {
            add { this.deleteParameterUnitsCompleted += value; }
            remove { this.deleteParameterUnitsCompleted -= value; }
        }
        
        public event System.EventHandler<SaveOrUpdateProgramCompletedEventArgs> SaveOrUpdateProgramCompleted {
            add { this.saveOrUpdateProgramCompleted += value; }
            remove { this.saveOrUpdateProgramCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteProgramsCompleted {
            add { this.deleteProgramsCompleted += value; }
            remove { this.deleteProgramsCompleted -= value; }
        }
        
        /// <summary>
        /// Blocks until the service replies and returns its boolean. Communication or service
        /// faults arrive as exceptions rather than as a false result.
        /// </summary>
        public bool CheckIfCyclicSourceIdRunning(long id) {
            return base.Channel.CheckIfCyclicSourceIdRunning(id);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckIfCyclicSourceIdRunning(long id, System.AsyncCallback callback, object asyncState) {
            // Starts the call without blocking. The returned IAsyncResult must be passed once to
            // EndCheckIfCyclicSourceIdRunning to obtain the value.
            return base.Channel.BeginCheckIfCyclicSourceIdRunning(id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCheckIfCyclicSourceIdRunning(System.IAsyncResult result) {
            // Blocks if the call has not finished yet. A fault that occurred during the call is
            // thrown here, not in Begin.
            return base.Channel.EndCheckIfCyclicSourceIdRunning(result);
        }
        
        private System.IAsyncResult OnBeginCheckIfCyclicSourceIdRunning(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The array comes from CheckIfCyclicSourceIdRunningAsync, so index 0 must be the id.
            // The cast throws if that array's layout changes.
            long id = ((long)(inValues[0]));
            return this.BeginCheckIfCyclicSourceIdRunning(id, callback, asyncState);
        }
        
        private object[] OnEndCheckIfCyclicSourceIdRunning(System.IAsyncResult result) {
            // The single bool is wrapped in a one-element array because the completed args read
            // their value from Results. For example, a true reply becomes {true}.
            bool retVal = this.EndCheckIfCyclicSourceIdRunning(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckIfCyclicSourceIdRunningCompleted(object state) {
            // With no subscriber, the outcome is discarded, including any error.
            if ((this.CheckIfCyclicSourceIdRunningCompleted != null)) {
                // ClientBase posts this state through the synchronization context captured when
                // InvokeAsync began, so a call started on a UI thread raises the event on that
                // thread.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CheckIfCyclicSourceIdRunningCompleted(this, new CheckIfCyclicSourceIdRunningCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckIfCyclicSourceIdRunningAsync(long id) {
            // A null userState leaves handlers unable to tell concurrent calls apart by UserState.
            this.CheckIfCyclicSourceIdRunningAsync(id, null);
        }
        
        public void CheckIfCyclicSourceIdRunningAsync(long id, object userState) {
            // Each adapter delegate is created on first use and kept in a field, so later calls
            // reuse it instead of allocating a new one.
            if ((this.onBeginCheckIfCyclicSourceIdRunningDelegate == null)) {
                this.onBeginCheckIfCyclicSourceIdRunningDelegate = new BeginOperationDelegate(this.OnBeginCheckIfCyclicSourceIdRunning);
            }
            if ((this.onEndCheckIfCyclicSourceIdRunningDelegate == null)) {
                this.onEndCheckIfCyclicSourceIdRunningDelegate = new EndOperationDelegate(this.OnEndCheckIfCyclicSourceIdRunning);
            }
            if ((this.onCheckIfCyclicSourceIdRunningCompletedDelegate == null)) {
                this.onCheckIfCyclicSourceIdRunningCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckIfCyclicSourceIdRunningCompleted);
            }
            // InvokeAsync calls the begin delegate with this array and the end delegate when the
            // reply arrives. It then posts the outcome to the completed delegate. An exception
            // from End is placed in Error instead of propagating to the caller.
            base.InvokeAsync(this.onBeginCheckIfCyclicSourceIdRunningDelegate, new object[] {
                        id}, this.onEndCheckIfCyclicSourceIdRunningDelegate, this.onCheckIfCyclicSourceIdRunningCompletedDelegate, userState);
        }
        
        public void EnableDisableDataSource(long sourceID, bool enable) {
            // Blocking call with no return value. It returns once the channel completes the
            // operation, and faults surface as exceptions.
            base.Channel.EnableDisableDataSource(sourceID, enable);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnableDisableDataSource(long sourceID, bool enable, System.AsyncCallback callback, object asyncState) {
            // The caller must later pass the returned IAsyncResult to EndEnableDisableDataSource
            // to finish the call and observe any fault.
            return base.Channel.BeginEnableDisableDataSource(sourceID, enable, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndEnableDisableDataSource(System.IAsyncResult result) {
            base.Channel.EndEnableDisableDataSource(result);
        }
        
        private System.IAsyncResult OnBeginEnableDisableDataSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 must hold sourceID and index 1 must hold enable. This is the order in which
            // any InvokeAsync caller has to pack the arguments.
            long sourceID = ((long)(inValues[0]));
            bool enable = ((bool)(inValues[1]));
            return this.BeginEnableDisableDataSource(sourceID, enable, callback, asyncState);
        }
        
        private object[] OnEndEnableDisableDataSource(System.IAsyncResult result) {
            // Called even though there is no result, because End is where a fault from the call is
            // rethrown.
            this.EndEnableDisableDataSource(result);
            // Null stands in for the results array because the operation returns nothing, so no
            // completion handler should read Results for this call.
            return null;
        }
    }
}
