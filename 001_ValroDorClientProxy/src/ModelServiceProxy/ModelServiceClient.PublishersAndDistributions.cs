/*
 * Client-side proxy members that forward pump-operator, pump-group, publisher, test e-mail,
 * distribution and report-template operations to the IModelService channel held by the WCF
 * ClientBase. Most operations appear in three forms: a synchronous method that calls the channel
 * directly, a Begin/End pair that passes the asynchronous pattern straight through, and an
 * event-based ...Async method. The ...Async form gives ClientBase.InvokeAsync three delegates that
 * are created once and then reused. An OnBegin adapter unpacks the object[] of arguments and calls
 * Begin, an OnEnd adapter calls End and packs any return value into an object[], and an
 * On...Completed callback raises the matching event.
 */
namespace ValroDor.Client.Proxy.ModelServiceProxy {
    using System;

    public partial class ModelServiceClient : System.ServiceModel.ClientBase<IModelService>, IModelService {
        
        /// <summary>
        /// Completes a delete started by BeginDeletePumpOperators; the IAsyncResult must be the one
        /// that Begin returned, and a fault from the service is thrown here rather than at Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeletePumpOperators(System.IAsyncResult result) {
            base.Channel.EndDeletePumpOperators(result);
        }
        
        /// <summary>
        /// Adapter for ClientBase.InvokeAsync: inValues is the array built in
        /// DeletePumpOperatorsAsync, so slot 0 holds the operator ID boxed as a long. Unboxing
        /// needs exactly a boxed long; a boxed int in that slot would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginDeletePumpOperators(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long operatorID = ((long)(inValues[0]));
            return this.BeginDeletePumpOperators(operatorID, callback, asyncState);
        }
        
        /// <summary>
        /// The delete has no return value, so null stands in for the result array. End must still
        /// run so that a service fault is raised; InvokeAsync catches it and hands it to the
        /// completed callback as the error.
        /// </summary>
        private object[] OnEndDeletePumpOperators(System.IAsyncResult result) {
            this.EndDeletePumpOperators(result);
            return null;
        }
        
        /// <summary>
        /// InvokeAsync posts this through the AsyncOperation it created for the call, so it runs in
        /// the synchronization context that was current when the call started. That is the UI
        /// thread in a UI application. Only Error, Cancelled and UserState are copied because there
        /// is no result. With no subscriber the outcome, including any error, is dropped without
        /// notice.
        /// </summary>
        private void OnDeletePumpOperatorsCompleted(object state) {
            if ((this.deletePumpOperatorsCompleted != null)) {
                System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.deletePumpOperatorsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState; handlers then cannot tell overlapping calls apart by
        /// UserState.
        /// </summary>
        public void DeletePumpOperatorsAsync(long operatorID) {
            this.DeletePumpOperatorsAsync(operatorID, null);
        }
        
        /// <summary>
        /// The three delegates are built on first use and kept in fields that every later call of
        /// this operation reuses. The operator ID is boxed into slot 0 of the argument array, which
        /// OnBeginDeletePumpOperators reads back. The method returns at once, and the outcome
        /// arrives only through the completed event.
        /// </summary>
        public void DeletePumpOperatorsAsync(long operatorID, object userState) {
            if ((this.onBeginDeletePumpOperatorsDelegate == null)) {
                this.onBeginDeletePumpOperatorsDelegate = new System.ServiceModel.ClientBase<IModelService>.BeginOperationDelegate(this.OnBeginDeletePumpOperators);
            }
            if ((this.onEndDeletePumpOperatorsDelegate == null)) {
                this.onEndDeletePumpOperatorsDelegate = new System.ServiceModel.ClientBase<IModelService>.EndOperationDelegate(this.OnEndDeletePumpOperators);
            }
            if ((this.onDeletePumpOperatorsCompletedDelegate == null)) {
                this.onDeletePumpOperatorsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeletePumpOperatorsCompleted);
            }
            base.InvokeAsync(this.onBeginDeletePumpOperatorsDelegate, new object[] {
                        operatorID}, this.onEndDeletePumpOperatorsDelegate, this.onDeletePumpOperatorsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call that returns the PumpGroup deserialized from the reply, a separate
        /// instance from pump, so changes made by the service show up only on the returned object.
        /// Faults and communication errors are thrown to the caller here.
        /// </summary>
        public ValroDor.DataSources.Base.Domain.PumpGroup SavePumpGroup(ValroDor.DataSources.Base.Domain.PumpGroup pump) {
            return base.Channel.SavePumpGroup(pump);
        }
        
        /// <summary>
        /// Starts the save without waiting. callback fires when the reply arrives, and
        /// EndSavePumpGroup must then be called with the returned IAsyncResult to get the group or
        /// the fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSavePumpGroup(ValroDor.DataSources.Base.Domain.PumpGroup pump, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSavePumpGroup(pump, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks if the save is still running, then returns the group from the reply or throws the
        /// service fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ValroDor.DataSources.Base.Domain.PumpGroup EndSavePumpGroup(System.IAsyncResult result) {
            return base.Channel.EndSavePumpGroup(result);
        }
        
        /// <summary>
        /// Slot 0 of inValues is the pump object passed to SavePumpGroupAsync; the cast reads back
        /// the same reference, so packing and unpacking must keep the same slot.
        /// </summary>
        private System.IAsyncResult OnBeginSavePumpGroup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.DataSources.Base.Domain.PumpGroup pump = ((ValroDor.DataSources.Base.Domain.PumpGroup)(inValues[0]));
            return this.BeginSavePumpGroup(pump, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned group as the only element of the result array.
        /// OnSavePumpGroupCompleted later hands this array on as e.Results to
        /// SavePumpGroupCompletedEventArgs.
        /// </summary>
        private object[] OnEndSavePumpGroup(System.IAsyncResult result) {
            ValroDor.DataSources.Base.Domain.PumpGroup retVal = this.EndSavePumpGroup(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// state is the InvokeAsyncCompletedEventArgs that ClientBase built from
        /// OnEndSavePumpGroup's array or from a caught exception. Results, Error, Cancelled and
        /// UserState are passed on unchanged to the typed event arguments; nothing is raised when
        /// no handler is attached.
        /// </summary>
        private void OnSavePumpGroupCompleted(object state) {
            if ((this.savePumpGroupCompleted != null)) {
                System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.savePumpGroupCompleted(this, new SavePumpGroupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void SavePumpGroupAsync(ValroDor.DataSources.Base.Domain.PumpGroup pump) {
            this.SavePumpGroupAsync(pump, null);
        }
        
        /// <summary>
        /// Uses the same first-use delegate caching as the other ...Async methods; the group object
        /// goes into slot 0, where OnBeginSavePumpGroup expects it.
        /// </summary>
        public void SavePumpGroupAsync(ValroDor.DataSources.Base.Domain.PumpGroup pump, object userState) {
            if ((this.onBeginSavePumpGroupDelegate == null)) {
                this.onBeginSavePumpGroupDelegate = new System.ServiceModel.ClientBase<IModelService>.BeginOperationDelegate(this.OnBeginSavePumpGroup);
            }
            if ((this.onEndSavePumpGroupDelegate == null)) {
                this.onEndSavePumpGroupDelegate = new System.ServiceModel.ClientBase<IModelService>.EndOperationDelegate(this.OnEndSavePumpGroup);
            }
            if ((this.onSavePumpGroupCompletedDelegate == null)) {
                this.onSavePumpGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSavePumpGroupCompleted);
            }
            base.InvokeAsync(this.onBeginSavePumpGroupDelegate, new object[] {
                        pump}, this.onEndSavePumpGroupDelegate, this.onSavePumpGroupCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes the group ID straight to the channel with no check on its value; any fault or
        /// communication error is thrown to the caller.
        /// </summary>
        public void DeletePumpGroup(long groupID) {
            base.Channel.DeletePumpGroup(groupID);
        }
        
        /// <summary>
        /// Starts the delete without waiting; EndDeletePumpGroup must be called with the returned
        /// IAsyncResult to finish it and surface any fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeletePumpGroup(long groupID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeletePumpGroup(groupID, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the delete started by BeginDeletePumpGroup and throws any fault the service
        /// returned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeletePumpGroup(System.IAsyncResult result) {
            base.Channel.EndDeletePumpGroup(result);
        }
        
        /// <summary>
        /// Reads the group ID from slot 0 as a boxed long, matching the array built in
        /// DeletePumpGroupAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeletePumpGroup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long groupID = ((long)(inValues[0]));
            return this.BeginDeletePumpGroup(groupID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because there is no result value, so OnDeletePumpGroupCompleted uses plain
        /// AsyncCompletedEventArgs without results.
        /// </summary>
        private object[] OnEndDeletePumpGroup(System.IAsyncResult result) {
            this.EndDeletePumpGroup(result);
            return null;
        }
        
        /// <summary>
        /// Raised in the caller's synchronization context; only error, cancellation and user state
        /// are reported, and the event is skipped when nobody subscribed.
        /// </summary>
        private void OnDeletePumpGroupCompleted(object state) {
            if ((this.deletePumpGroupCompleted != null)) {
                System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.deletePumpGroupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void DeletePumpGroupAsync(long groupID) {
            this.DeletePumpGroupAsync(groupID, null);
        }
        
        /// <summary>
        /// The delegates are cached on first use, and the ID is boxed into slot 0 for
        /// OnBeginDeletePumpGroup to unbox.
        /// </summary>
        public void DeletePumpGroupAsync(long groupID, object userState) {
            if ((this.onBeginDeletePumpGroupDelegate == null)) {
                this.onBeginDeletePumpGroupDelegate = new System.ServiceModel.ClientBase<IModelService>.BeginOperationDelegate(this.OnBeginDeletePumpGroup);
            }
            if ((this.onEndDeletePumpGroupDelegate == null)) {
                this.onEndDeletePumpGroupDelegate = new System.ServiceModel.ClientBase<IModelService>.EndOperationDelegate(this.OnEndDeletePumpGroup);
            }
            if ((this.onDeletePumpGroupCompletedDelegate == null)) {
                this.onDeletePumpGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeletePumpGroupCompleted);
            }
            base.InvokeAsync(this.onBeginDeletePumpGroupDelegate, new object[] {
                        groupID}, this.onEndDeletePumpGroupDelegate, this.onDeletePumpGroupCompletedDelegate, userState);
        }
        
        /// <summary>
        /// risk is typed as PublishBase, so a derived publisher object can be passed, provided the
        /// channel's serializer can handle that type. encriptPassword is forwarded unchanged, and
        /// the proxy does nothing with it. The SavedPublisher returned is whatever the service
        /// sends back.
        /// </summary>
        public SavedPublisher SaveOrUpdatePublisher(ValroDor.Reporting.Publish.Domain.PublishBase risk, bool encriptPassword) {
            return base.Channel.SaveOrUpdatePublisher(risk, encriptPassword);
        }
        
        /// <summary>
        /// Starts the save or update without waiting; both arguments travel with the request, and
        /// EndSaveOrUpdatePublisher returns the SavedPublisher.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveOrUpdatePublisher(ValroDor.Reporting.Publish.Domain.PublishBase risk, bool encriptPassword, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveOrUpdatePublisher(risk, encriptPassword, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the reply is in, then returns the SavedPublisher or throws the fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SavedPublisher EndSaveOrUpdatePublisher(System.IAsyncResult result) {
            return base.Channel.EndSaveOrUpdatePublisher(result);
        }
        
        /// <summary>
        /// Reads two slots in order. For SaveOrUpdatePublisherAsync(p, true) the array is {p,
        /// true}, so inValues[0] is cast to PublishBase and inValues[1] is unboxed to bool.
        /// Swapping the packing order would throw InvalidCastException here.
        /// </summary>
        private System.IAsyncResult OnBeginSaveOrUpdatePublisher(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Reporting.Publish.Domain.PublishBase risk = ((ValroDor.Reporting.Publish.Domain.PublishBase)(inValues[0]));
            bool encriptPassword = ((bool)(inValues[1]));
            return this.BeginSaveOrUpdatePublisher(risk, encriptPassword, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the SavedPublisher as the single element of the result array that reaches the
        /// completed event as e.Results.
        /// </summary>
        private object[] OnEndSaveOrUpdatePublisher(System.IAsyncResult result) {
            SavedPublisher retVal = this.EndSaveOrUpdatePublisher(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the result array, error, cancellation flag and user state to
        /// SaveOrUpdatePublisherCompletedEventArgs; nothing happens when no handler is attached.
        /// </summary>
        private void OnSaveOrUpdatePublisherCompleted(object state) {
            if ((this.saveOrUpdatePublisherCompleted != null)) {
                System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.saveOrUpdatePublisherCompleted(this, new SaveOrUpdatePublisherCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState; the flag is still passed on as given.
        /// </summary>
        public void SaveOrUpdatePublisherAsync(ValroDor.Reporting.Publish.Domain.PublishBase risk, bool encriptPassword) {
            this.SaveOrUpdatePublisherAsync(risk, encriptPassword, null);
        }
        
        /// <summary>
        /// Packs risk into slot 0 and encriptPassword into slot 1, the order
        /// OnBeginSaveOrUpdatePublisher depends on; the delegates are created once and reused.
        /// </summary>
        public void SaveOrUpdatePublisherAsync(ValroDor.Reporting.Publish.Domain.PublishBase risk, bool encriptPassword, object userState) {
            if ((this.onBeginSaveOrUpdatePublisherDelegate == null)) {
                this.onBeginSaveOrUpdatePublisherDelegate = new System.ServiceModel.ClientBase<IModelService>.BeginOperationDelegate(this.OnBeginSaveOrUpdatePublisher);
            }
            if ((this.onEndSaveOrUpdatePublisherDelegate == null)) {
                this.onEndSaveOrUpdatePublisherDelegate = new System.ServiceModel.ClientBase<IModelService>.EndOperationDelegate(this.OnEndSaveOrUpdatePublisher);
            }
            if ((this.onSaveOrUpdatePublisherCompletedDelegate == null)) {
                this.onSaveOrUpdatePublisherCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveOrUpdatePublisherCompleted);
            }
            base.InvokeAsync(this.onBeginSaveOrUpdatePublisherDelegate, new object[] {
                        risk,
                        encriptPassword}, this.onEndSaveOrUpdatePublisherDelegate, this.onSaveOrUpdatePublisherCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The proxy does no check on ids: a null or empty list goes to the channel as it is, and
        /// the whole list is serialized in one request.
        /// </summary>
        public void DeletePublishers(System.Collections.Generic.List<long> ids) {
            base.Channel.DeletePublishers(ids);
        }
        
        /// <summary>
        /// Starts the bulk delete without waiting; EndDeletePublishers finishes it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeletePublishers(System.Collections.Generic.List<long> ids, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeletePublishers(ids, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the bulk delete and throws any fault from the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeletePublishers(System.IAsyncResult result) {
            base.Channel.EndDeletePublishers(result);
        }
        
        /// <summary>
        /// Slot 0 holds the list reference given to DeletePublishersAsync; the cast returns that
        /// same list, so the caller's list should not change before the request is sent.
        /// </summary>
        private System.IAsyncResult OnBeginDeletePublishers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<long> ids = ((System.Collections.Generic.List<long>)(inValues[0]));
            return this.BeginDeletePublishers(ids, callback, asyncState);
        }
        
        /// <summary>
        /// No result value, so null is returned; End still runs so that a fault reaches the
        /// completed event as its error.
        /// </summary>
        private object[] OnEndDeletePublishers(System.IAsyncResult result) {
            this.EndDeletePublishers(result);
            return null;
        }
        
        /// <summary>
        /// Reports only error, cancellation and user state through plain AsyncCompletedEventArgs,
        /// in the synchronization context captured at the start of the call.
        /// </summary>
        private void OnDeletePublishersCompleted(object state) {
            if ((this.deletePublishersCompleted != null)) {
                System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.deletePublishersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void DeletePublishersAsync(System.Collections.Generic.List<long> ids) {
            this.DeletePublishersAsync(ids, null);
        }
        
        /// <summary>
        /// Caches the three delegates on first use and boxes nothing, since the list is already a
        /// reference placed in slot 0.
        /// </summary>
        public void DeletePublishersAsync(System.Collections.Generic.List<long> ids, object userState) {
            if ((this.onBeginDeletePublishersDelegate == null)) {
                this.onBeginDeletePublishersDelegate = new System.ServiceModel.ClientBase<IModelService>.BeginOperationDelegate(this.OnBeginDeletePublishers);
            }
            if ((this.onEndDeletePublishersDelegate == null)) {
                this.onEndDeletePublishersDelegate = new System.ServiceModel.ClientBase<IModelService>.EndOperationDelegate(this.OnEndDeletePublishers);
            }
            if ((this.onDeletePublishersCompletedDelegate == null)) {
                this.onDeletePublishersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeletePublishersCompleted);
            }
            base.InvokeAsync(this.onBeginDeletePublishersDelegate, new object[] {
                        ids}, this.onEndDeletePublishersDelegate, this.onDeletePublishersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the string the service produces for the test send without interpreting it; the
        /// EMailPublisher settings and the target address are sent as given.
        /// </summary>
        public string SendTestEMail(ValroDor.Reporting.Publish.Domain.EMailPublisher pub, string targetMail) {
            return base.Channel.SendTestEMail(pub, targetMail);
        }
        
        /// <summary>
        /// Starts the test send without waiting; EndSendTestEMail yields the service's string.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendTestEMail(ValroDor.Reporting.Publish.Domain.EMailPublisher pub, string targetMail, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendTestEMail(pub, targetMail, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the reply is in, then returns the string or throws the fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSendTestEMail(System.IAsyncResult result) {
            return base.Channel.EndSendTestEMail(result);
        }
        
        /// <summary>
        /// Two slots: inValues[0] is cast to EMailPublisher and inValues[1] to string. A null
        /// targetMail passes the string cast unchanged, so the proxy sends it as null.
        /// </summary>
        private System.IAsyncResult OnBeginSendTestEMail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Reporting.Publish.Domain.EMailPublisher pub = ((ValroDor.Reporting.Publish.Domain.EMailPublisher)(inValues[0]));
            string targetMail = ((string)(inValues[1]));
            return this.BeginSendTestEMail(pub, targetMail, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned string as the single element of the result array.
        /// </summary>
        private object[] OnEndSendTestEMail(System.IAsyncResult result) {
            string retVal = this.EndSendTestEMail(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Passes the result array, error, cancellation flag and user state to
        /// SendTestEMailCompletedEventArgs when a handler is attached.
        /// </summary>
        private void OnSendTestEMailCompleted(object state) {
            if ((this.sendTestEMailCompleted != null)) {
                System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.sendTestEMailCompleted(this, new SendTestEMailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void SendTestEMailAsync(ValroDor.Reporting.Publish.Domain.EMailPublisher pub, string targetMail) {
            this.SendTestEMailAsync(pub, targetMail, null);
        }
        
        /// <summary>
        /// Packs pub into slot 0 and targetMail into slot 1, matching OnBeginSendTestEMail; the
        /// delegates are built once and reused.
        /// </summary>
        public void SendTestEMailAsync(ValroDor.Reporting.Publish.Domain.EMailPublisher pub, string targetMail, object userState) {
            if ((this.onBeginSendTestEMailDelegate == null)) {
                this.onBeginSendTestEMailDelegate = new System.ServiceModel.ClientBase<IModelService>.BeginOperationDelegate(this.OnBeginSendTestEMail);
            }
            if ((this.onEndSendTestEMailDelegate == null)) {
                this.onEndSendTestEMailDelegate = new System.ServiceModel.ClientBase<IModelService>.EndOperationDelegate(this.OnEndSendTestEMail);
            }
            if ((this.onSendTestEMailCompletedDelegate == null)) {
                this.onSendTestEMailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendTestEMailCompleted);
            }
            base.InvokeAsync(this.onBeginSendTestEMailDelegate, new object[] {
                        pub,
                        targetMail}, this.onEndSendTestEMailDelegate, this.onSendTestEMailCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the long the service sends back for the new distribution; the proxy does not
        /// check its value.
        /// </summary>
        public long CreateDistribution(ValroDor.Security.Domain.Distributions distribution) {
            return base.Channel.CreateDistribution(distribution);
        }
        
        /// <summary>
        /// Starts the create without waiting; EndCreateDistribution returns the long.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateDistribution(ValroDor.Security.Domain.Distributions distribution, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateDistribution(distribution, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the reply is in, then returns the long or throws the fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long EndCreateDistribution(System.IAsyncResult result) {
            return base.Channel.EndCreateDistribution(result);
        }
        
        /// <summary>
        /// Slot 0 is the Distributions object passed to CreateDistributionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginCreateDistribution(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Security.Domain.Distributions distribution = ((ValroDor.Security.Domain.Distributions)(inValues[0]));
            return this.BeginCreateDistribution(distribution, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the long into a one-element array. A returned 42, for example, becomes {42L}, and
        /// that array reaches CreateDistributionCompletedEventArgs as e.Results.
        /// </summary>
        private object[] OnEndCreateDistribution(System.IAsyncResult result) {
            long retVal = this.EndCreateDistribution(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards results, error, cancellation and user state to
        /// CreateDistributionCompletedEventArgs; the event is skipped when nobody subscribed.
        /// </summary>
        private void OnCreateDistributionCompleted(object state) {
            if ((this.createDistributionCompleted != null)) {
                System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.createDistributionCompleted(this, new CreateDistributionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void CreateDistributionAsync(ValroDor.Security.Domain.Distributions distribution) {
            this.CreateDistributionAsync(distribution, null);
        }
        
        /// <summary>
        /// Caches the delegates on first use and places the distribution in slot 0 for
        /// OnBeginCreateDistribution.
        /// </summary>
        public void CreateDistributionAsync(ValroDor.Security.Domain.Distributions distribution, object userState) {
            if ((this.onBeginCreateDistributionDelegate == null)) {
                this.onBeginCreateDistributionDelegate = new System.ServiceModel.ClientBase<IModelService>.BeginOperationDelegate(this.OnBeginCreateDistribution);
            }
            if ((this.onEndCreateDistributionDelegate == null)) {
                this.onEndCreateDistributionDelegate = new System.ServiceModel.ClientBase<IModelService>.EndOperationDelegate(this.OnEndCreateDistribution);
            }
            if ((this.onCreateDistributionCompletedDelegate == null)) {
                this.onCreateDistributionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateDistributionCompleted);
            }
            base.InvokeAsync(this.onBeginCreateDistributionDelegate, new object[] {
                        distribution}, this.onEndCreateDistributionDelegate, this.onCreateDistributionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the bool the service reports for the update; the proxy passes it through without
        /// interpreting it.
        /// </summary>
        public bool UpdateDistribution(ValroDor.Security.Domain.Distributions distribution) {
            return base.Channel.UpdateDistribution(distribution);
        }
        
        /// <summary>
        /// Starts the update without waiting; EndUpdateDistribution returns the bool.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateDistribution(ValroDor.Security.Domain.Distributions distribution, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateDistribution(distribution, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the reply is in, then returns the bool or throws the fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUpdateDistribution(System.IAsyncResult result) {
            return base.Channel.EndUpdateDistribution(result);
        }
        
        /// <summary>
        /// Slot 0 is the Distributions object packed by UpdateDistributionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateDistribution(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Security.Domain.Distributions distribution = ((ValroDor.Security.Domain.Distributions)(inValues[0]));
            return this.BeginUpdateDistribution(distribution, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the bool into a one-element result array; for a true reply the array is {true}.
        /// </summary>
        private object[] OnEndUpdateDistribution(System.IAsyncResult result) {
            bool retVal = this.EndUpdateDistribution(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Passes results, error, cancellation and user state to
        /// UpdateDistributionCompletedEventArgs when a handler is attached.
        /// </summary>
        private void OnUpdateDistributionCompleted(object state) {
            if ((this.updateDistributionCompleted != null)) {
                System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.updateDistributionCompleted(this, new UpdateDistributionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void UpdateDistributionAsync(ValroDor.Security.Domain.Distributions distribution) {
            this.UpdateDistributionAsync(distribution, null);
        }
        
        /// <summary>
        /// Same first-use delegate caching as the other ...Async methods; the distribution goes
        /// into slot 0.
        /// </summary>
        public void UpdateDistributionAsync(ValroDor.Security.Domain.Distributions distribution, object userState) {
            if ((this.onBeginUpdateDistributionDelegate == null)) {
                this.onBeginUpdateDistributionDelegate = new System.ServiceModel.ClientBase<IModelService>.BeginOperationDelegate(this.OnBeginUpdateDistribution);
            }
            if ((this.onEndUpdateDistributionDelegate == null)) {
                this.onEndUpdateDistributionDelegate = new System.ServiceModel.ClientBase<IModelService>.EndOperationDelegate(this.OnEndUpdateDistribution);
            }
            if ((this.onUpdateDistributionCompletedDelegate == null)) {
                this.onUpdateDistributionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateDistributionCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateDistributionDelegate, new object[] {
                        distribution}, this.onEndUpdateDistributionDelegate, this.onUpdateDistributionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The delete takes the whole Distributions object rather than an ID, so the full object is
        /// serialized for the call; the bool reply is returned as the service sends it.
        /// </summary>
        public bool DeleteDistribution(ValroDor.Security.Domain.Distributions distribution) {
            return base.Channel.DeleteDistribution(distribution);
        }
        
        /// <summary>
        /// Starts the delete without waiting; EndDeleteDistribution returns the bool.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteDistribution(ValroDor.Security.Domain.Distributions distribution, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteDistribution(distribution, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the reply is in, then returns the bool or throws the fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDeleteDistribution(System.IAsyncResult result) {
            return base.Channel.EndDeleteDistribution(result);
        }
        
        /// <summary>
        /// Slot 0 is the Distributions object packed by DeleteDistributionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteDistribution(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Security.Domain.Distributions distribution = ((ValroDor.Security.Domain.Distributions)(inValues[0]));
            return this.BeginDeleteDistribution(distribution, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the bool into the one-element result array handed to the completed event.
        /// </summary>
        private object[] OnEndDeleteDistribution(System.IAsyncResult result) {
            bool retVal = this.EndDeleteDistribution(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Unlike the other deletes here, this one has a result, so typed
        /// DeleteDistributionCompletedEventArgs carry e.Results along with error, cancellation and
        /// user state.
        /// </summary>
        private void OnDeleteDistributionCompleted(object state) {
            if ((this.deleteDistributionCompleted != null)) {
                System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteDistributionCompleted(this, new DeleteDistributionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void DeleteDistributionAsync(ValroDor.Security.Domain.Distributions distribution) {
            this.DeleteDistributionAsync(distribution, null);
        }
        
        /// <summary>
        /// Builds the delegates once, then places the distribution in slot 0 for
        /// OnBeginDeleteDistribution.
        /// </summary>
        public void DeleteDistributionAsync(ValroDor.Security.Domain.Distributions distribution, object userState) {
            if ((this.onBeginDeleteDistributionDelegate == null)) {
                this.onBeginDeleteDistributionDelegate = new System.ServiceModel.ClientBase<IModelService>.BeginOperationDelegate(this.OnBeginDeleteDistribution);
            }
            if ((this.onEndDeleteDistributionDelegate == null)) {
                this.onEndDeleteDistributionDelegate = new System.ServiceModel.ClientBase<IModelService>.EndOperationDelegate(this.OnEndDeleteDistribution);
            }
            if ((this.onDeleteDistributionCompletedDelegate == null)) {
                this.onDeleteDistributionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteDistributionCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteDistributionDelegate, new object[] {
                        distribution}, this.onEndDeleteDistributionDelegate, this.onDeleteDistributionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the template file object and returns the long the service sends back.
        /// </summary>
        public long SaveReportTemplate(ValroDor.Reporting.Domain.ReportTemplateFile template) {
            return base.Channel.SaveReportTemplate(template);
        }
        
        /// <summary>
        /// Starts the save without waiting; EndSaveReportTemplate returns the long.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveReportTemplate(ValroDor.Reporting.Domain.ReportTemplateFile template, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveReportTemplate(template, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the reply is in, then returns the long or throws the fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long EndSaveReportTemplate(System.IAsyncResult result) {
            return base.Channel.EndSaveReportTemplate(result);
        }
        
        /// <summary>
        /// Slot 0 is the ReportTemplateFile packed by SaveReportTemplateAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSaveReportTemplate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Reporting.Domain.ReportTemplateFile template = ((ValroDor.Reporting.Domain.ReportTemplateFile)(inValues[0]));
            return this.BeginSaveReportTemplate(template, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the long into the single-element result array read later by
        /// SaveReportTemplateCompletedEventArgs.
        /// </summary>
        private object[] OnEndSaveReportTemplate(System.IAsyncResult result) {
            long retVal = this.EndSaveReportTemplate(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards results, error, cancellation and user state when a handler is attached;
        /// otherwise the outcome is dropped.
        /// </summary>
        private void OnSaveReportTemplateCompleted(object state) {
            if ((this.saveReportTemplateCompleted != null)) {
                System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.saveReportTemplateCompleted(this, new SaveReportTemplateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void SaveReportTemplateAsync(ValroDor.Reporting.Domain.ReportTemplateFile template) {
            this.SaveReportTemplateAsync(template, null);
        }
        
        /// <summary>
        /// Caches the delegates on first use and places the template in slot 0.
        /// </summary>
        public void SaveReportTemplateAsync(ValroDor.Reporting.Domain.ReportTemplateFile template, object userState) {
            if ((this.onBeginSaveReportTemplateDelegate == null)) {
                this.onBeginSaveReportTemplateDelegate = new System.ServiceModel.ClientBase<IModelService>.BeginOperationDelegate(this.OnBeginSaveReportTemplate);
            }
            if ((this.onEndSaveReportTemplateDelegate == null)) {
                this.onEndSaveReportTemplateDelegate = new System.ServiceModel.ClientBase<IModelService>.EndOperationDelegate(this.OnEndSaveReportTemplate);
            }
            if ((this.onSaveReportTemplateCompletedDelegate == null)) {
                this.onSaveReportTemplateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveReportTemplateCompleted);
            }
            base.InvokeAsync(this.onBeginSaveReportTemplateDelegate, new object[] {
                        template}, this.onEndSaveReportTemplateDelegate, this.onSaveReportTemplateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the list of IDs as given, with no null or empty check, and returns once the
        /// channel call finishes or throws.
        /// </summary>
        public void DeleReportTemplates(System.Collections.Generic.List<long> ids) {
            base.Channel.DeleReportTemplates(ids);
        }
        
        /// <summary>
        /// Starts the bulk template delete without waiting; EndDeleReportTemplates finishes it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleReportTemplates(System.Collections.Generic.List<long> ids, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleReportTemplates(ids, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the bulk delete and throws any fault from the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleReportTemplates(System.IAsyncResult result) {
            base.Channel.EndDeleReportTemplates(result);
        }
        
        /// <summary>
        /// Slot 0 holds the same list reference that was packed for the call.
        /// </summary>
        private System.IAsyncResult OnBeginDeleReportTemplates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<long> ids = ((System.Collections.Generic.List<long>)(inValues[0]));
            return this.BeginDeleReportTemplates(ids, callback, asyncState);
        }
        
        /// <summary>
        /// No result value, so null is returned; End still runs so that a fault is captured for the
        /// completed event.
        /// </summary>
        private object[] OnEndDeleReportTemplates(System.IAsyncResult result) {
            this.EndDeleReportTemplates(result);
            return null;
        }
        
        /// <summary>
        /// Reports only error, cancellation and user state through plain AsyncCompletedEventArgs,
        /// and only when a handler is attached.
        /// </summary>
        private void OnDeleReportTemplatesCompleted(object state) {
            if ((this.deleReportTemplatesCompleted != null)) {
                System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IModelService>.InvokeAsyncCompletedEventArgs)(state));
                this.deleReportTemplatesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that forwards a null userState to the two-argument DeleReportTemplatesAsync.
        /// </summary>
        public void DeleReportTemplatesAsync(System.Collections.Generic.List<long> ids) {
            this.DeleReportTemplatesAsync(ids, null);
        }
    }
}
