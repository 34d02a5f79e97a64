/*
 * Gives client code access to the data service's operations for parameter units, Inspire files,
 * data source rendering images, schedules, pumps, pump groups and chart descriptions, in three
 * calling styles that all end at the service channel. The synchronous methods call base.Channel
 * and block until the reply arrives. The Begin/End pairs pass straight through to the channel's
 * asynchronous contract. The ...Async methods go through ClientBase.InvokeAsync, which calls an
 * OnBegin adapter with the arguments packed into an object array, then the matching OnEnd adapter
 * to turn the reply into an object array, and finally posts an On...Completed method that raises
 * the public Completed event. Each operation keeps its three delegates in fields of the class; the
 * first Async call creates them and later calls reuse them.
 */
namespace ValroDor.Client.Proxy.DataServiceProxy {
    using System;
    using System.Collections.Generic;
    
    
    public partial class DataServiceClient : System.ServiceModel.ClientBase<IDataService>, IDataService {
        
        public event System.EventHandler<GetParameterCompletedEventArgs> GetParameterCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveParametersUnitsCompleted;
        
        /// <summary>
        /// Blocks the calling thread until the service answers the delete. Nothing here catches
        /// exceptions, so any exception the channel throws, including a service fault, reaches the
        /// caller unchanged.
        /// </summary>
        public void DeleteParameterUnits(ValroDor.TimeSeries.Domain.ParameterUnits parameterUnits) {
            base.Channel.DeleteParameterUnits(parameterUnits);
        }
        
        /// <summary>
        /// The Advanced attribute keeps this pair out of ordinary IntelliSense listings. The
        /// IAsyncResult returned here must later be handed to EndDeleteParameterUnits to complete
        /// the call and to observe any error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteParameterUnits(ValroDor.TimeSeries.Domain.ParameterUnits parameterUnits, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteParameterUnits(parameterUnits, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteParameterUnits(System.IAsyncResult result) {
            base.Channel.EndDeleteParameterUnits(result);
        }
        
        /// <summary>
        /// Serves as InvokeAsync's begin delegate. inValues is the one-element array built in
        /// DeleteParameterUnitsAsync, so index 0 holds the ParameterUnits argument, and the packing
        /// order there must match the reading order here.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteParameterUnits(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.TimeSeries.Domain.ParameterUnits parameterUnits = ((ValroDor.TimeSeries.Domain.ParameterUnits)(inValues[0]));
            return this.BeginDeleteParameterUnits(parameterUnits, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null instead of an array because the delete has no return value.
        /// OnDeleteParameterUnitsCompleted therefore builds a plain AsyncCompletedEventArgs and
        /// never reads Results.
        /// </summary>
        private object[] OnEndDeleteParameterUnits(System.IAsyncResult result) {
            this.EndDeleteParameterUnits(result);
            return null;
        }
        
        /// <summary>
        /// InvokeAsync posts this as its SendOrPostCallback through the synchronization context
        /// captured when the Async method was called, which on a UI thread means handlers run on
        /// that thread. If no handler is attached, the outcome is dropped, including any error.
        /// </summary>
        private void OnDeleteParameterUnitsCompleted(object state) {
            if ((this.DeleteParameterUnitsCompleted != null)) {
                // ClientBase passes its InvokeAsyncCompletedEventArgs as the state object, and the
                // unchecked cast relies on that.
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState are forwarded, because a delete produces no
                // result for a handler to read.
                this.DeleteParameterUnitsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers see null in UserState and cannot use it to tell
        /// apart several deletes that are in flight at once.
        /// </summary>
        public void DeleteParameterUnitsAsync(ValroDor.TimeSeries.Domain.ParameterUnits parameterUnits) {
            this.DeleteParameterUnitsAsync(parameterUnits, null);
        }
        
        /// <summary>
        /// The three null checks build each delegate once per client instance. For example, the
        /// first call finds all three fields null and fills them, and a second call skips every
        /// check and reuses the same delegates.
        /// </summary>
        public void DeleteParameterUnitsAsync(ValroDor.TimeSeries.Domain.ParameterUnits parameterUnits, object userState) {
            if ((this.onBeginDeleteParameterUnitsDelegate == null)) {
                this.onBeginDeleteParameterUnitsDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginDeleteParameterUnits);
            }
            if ((this.onEndDeleteParameterUnitsDelegate == null)) {
                this.onEndDeleteParameterUnitsDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndDeleteParameterUnits);
            }
            if ((this.onDeleteParameterUnitsCompletedDelegate == null)) {
                this.onDeleteParameterUnitsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteParameterUnitsCompleted);
            }
            // Packs the argument as the only array element so that OnBeginDeleteParameterUnits can
            // read it back at index 0. The method returns at once, and the outcome arrives only
            // through DeleteParameterUnitsCompleted.
            base.InvokeAsync(this.onBeginDeleteParameterUnitsDelegate, new object[] {
                        parameterUnits}, this.onEndDeleteParameterUnitsDelegate, this.onDeleteParameterUnitsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking counterpart of GetParameterUnitsAsync. The list comes straight from the
        /// channel, and this method neither filters nor copies it.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> GetParameterUnits() {
            return base.Channel.GetParameterUnits();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetParameterUnits(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetParameterUnits(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> EndGetParameterUnits(System.IAsyncResult result) {
            return base.Channel.EndGetParameterUnits(result);
        }
        
        /// <summary>
        /// Ignores inValues, because the operation takes no arguments and GetParameterUnitsAsync
        /// passes null for the argument array.
        /// </summary>
        private System.IAsyncResult OnBeginGetParameterUnits(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetParameterUnits(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list as the single element of the results array. The completed event args
        /// receive that array as e.Results, so element 0 is where the list travels.
        /// </summary>
        private object[] OnEndGetParameterUnits(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> retVal = this.EndGetParameterUnits(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// If ending the call threw, ClientBase supplies the exception in Error and leaves Results
        /// null. Handlers should therefore check Error before they use the list.
        /// </summary>
        private void OnGetParameterUnitsCompleted(object state) {
            if ((this.GetParameterUnitsCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetParameterUnitsCompleted(this, new GetParameterUnitsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetParameterUnitsAsync() {
            this.GetParameterUnitsAsync(null);
        }
        
        /// <summary>
        /// Sends null as the argument array, which matches OnBeginGetParameterUnits never reading
        /// inValues. Passing the same userState to several calls makes their completions
        /// indistinguishable in the handler.
        /// </summary>
        public void GetParameterUnitsAsync(object userState) {
            if ((this.onBeginGetParameterUnitsDelegate == null)) {
                this.onBeginGetParameterUnitsDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetParameterUnits);
            }
            if ((this.onEndGetParameterUnitsDelegate == null)) {
                this.onEndGetParameterUnitsDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetParameterUnits);
            }
            if ((this.onGetParameterUnitsCompletedDelegate == null)) {
                this.onGetParameterUnitsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetParameterUnitsCompleted);
            }
            base.InvokeAsync(this.onBeginGetParameterUnitsDelegate, null, this.onEndGetParameterUnitsDelegate, this.onGetParameterUnitsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the given InspireFile as the single request argument and returns the list the
        /// service sends back, without changing either.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> GetInspirationFiles(ValroDor.MetaData.Domain.Inspire.InspireFile inspireFile) {
            return base.Channel.GetInspirationFiles(inspireFile);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetInspirationFiles(ValroDor.MetaData.Domain.Inspire.InspireFile inspireFile, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInspirationFiles(inspireFile, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> EndGetInspirationFiles(System.IAsyncResult result) {
            return base.Channel.EndGetInspirationFiles(result);
        }
        
        /// <summary>
        /// A null inspireFile given to GetInspirationFilesAsync travels through the array as null
        /// and survives this cast, because casting null to a reference type succeeds. Null
        /// therefore reaches the channel unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginGetInspirationFiles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.MetaData.Domain.Inspire.InspireFile inspireFile = ((ValroDor.MetaData.Domain.Inspire.InspireFile)(inValues[0]));
            return this.BeginGetInspirationFiles(inspireFile, callback, asyncState);
        }
        
        /// <summary>
        /// The list goes into position 0 of the results array. If EndGetInspirationFiles throws,
        /// this array is never built and the exception reaches the handler through Error instead.
        /// </summary>
        private object[] OnEndGetInspirationFiles(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> retVal = this.EndGetInspirationFiles(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Reads the event field, then raises it with the results array, the error, the cancel flag
        /// and the caller's userState. Nothing is raised when there are no subscribers.
        /// </summary>
        private void OnGetInspirationFilesCompleted(object state) {
            if ((this.GetInspirationFilesCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetInspirationFilesCompleted(this, new GetInspirationFilesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetInspirationFilesAsync(ValroDor.MetaData.Domain.Inspire.InspireFile inspireFile) {
            this.GetInspirationFilesAsync(inspireFile, null);
        }
        
        /// <summary>
        /// The userState given here comes back untouched as e.UserState in
        /// GetInspirationFilesCompleted. That lets a handler match a result to the request that
        /// asked for it.
        /// </summary>
        public void GetInspirationFilesAsync(ValroDor.MetaData.Domain.Inspire.InspireFile inspireFile, object userState) {
            if ((this.onBeginGetInspirationFilesDelegate == null)) {
                this.onBeginGetInspirationFilesDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetInspirationFiles);
            }
            if ((this.onEndGetInspirationFilesDelegate == null)) {
                this.onEndGetInspirationFilesDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetInspirationFiles);
            }
            if ((this.onGetInspirationFilesCompletedDelegate == null)) {
                this.onGetInspirationFilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInspirationFilesCompleted);
            }
            base.InvokeAsync(this.onBeginGetInspirationFilesDelegate, new object[] {
                        inspireFile}, this.onEndGetInspirationFilesDelegate, this.onGetInspirationFilesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the whole id list as one argument in a single request. Nothing here removes
        /// duplicates or checks whether the list is empty or null.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> GetParameterUnitsById(System.Collections.Generic.List<int> Id) {
            return base.Channel.GetParameterUnitsById(Id);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetParameterUnitsById(System.Collections.Generic.List<int> Id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetParameterUnitsById(Id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> EndGetParameterUnitsById(System.IAsyncResult result) {
            return base.Channel.EndGetParameterUnitsById(result);
        }
        
        /// <summary>
        /// Reads back the same List&lt;int&gt; object the caller passed to
        /// GetParameterUnitsByIdAsync; this adapter does not copy it.
        /// </summary>
        private System.IAsyncResult OnBeginGetParameterUnitsById(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<int> Id = ((System.Collections.Generic.List<int>)(inValues[0]));
            return this.BeginGetParameterUnitsById(Id, callback, asyncState);
        }
        
        private object[] OnEndGetParameterUnitsById(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> retVal = this.EndGetParameterUnitsById(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetParameterUnitsByIdCompleted(object state) {
            if ((this.GetParameterUnitsByIdCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetParameterUnitsByIdCompleted(this, new GetParameterUnitsByIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetParameterUnitsByIdAsync(System.Collections.Generic.List<int> Id) {
            this.GetParameterUnitsByIdAsync(Id, null);
        }
        
        /// <summary>
        /// Example trace: a call with new List&lt;int&gt;{3, 7} and the state "first" produces
        /// inValues { [3, 7] }. OnBeginGetParameterUnitsById takes index 0,
        /// OnEndGetParameterUnitsById returns { resultList }, and the handler receives that array
        /// with UserState "first".
        /// </summary>
        public void GetParameterUnitsByIdAsync(System.Collections.Generic.List<int> Id, object userState) {
            if ((this.onBeginGetParameterUnitsByIdDelegate == null)) {
                this.onBeginGetParameterUnitsByIdDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetParameterUnitsById);
            }
            if ((this.onEndGetParameterUnitsByIdDelegate == null)) {
                this.onEndGetParameterUnitsByIdDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetParameterUnitsById);
            }
            if ((this.onGetParameterUnitsByIdCompletedDelegate == null)) {
                this.onGetParameterUnitsByIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetParameterUnitsByIdCompleted);
            }
            base.InvokeAsync(this.onBeginGetParameterUnitsByIdDelegate, new object[] {
                        Id}, this.onEndGetParameterUnitsByIdDelegate, this.onGetParameterUnitsByIdCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Has the same signature as GetInspirationFiles but calls its own operation on the
        /// channel, so the two are not interchangeable on the client side.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> GetInspireFile(ValroDor.MetaData.Domain.Inspire.InspireFile inspireFile) {
            return base.Channel.GetInspireFile(inspireFile);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetInspireFile(ValroDor.MetaData.Domain.Inspire.InspireFile inspireFile, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInspireFile(inspireFile, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> EndGetInspireFile(System.IAsyncResult result) {
            return base.Channel.EndGetInspireFile(result);
        }
        
        /// <summary>
        /// Unpacks index 0 exactly as OnBeginGetInspirationFiles does. Each operation needs its own
        /// adapter because each one calls a different Begin method.
        /// </summary>
        private System.IAsyncResult OnBeginGetInspireFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.MetaData.Domain.Inspire.InspireFile inspireFile = ((ValroDor.MetaData.Domain.Inspire.InspireFile)(inValues[0]));
            return this.BeginGetInspireFile(inspireFile, callback, asyncState);
        }
        
        private object[] OnEndGetInspireFile(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> retVal = this.EndGetInspireFile(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completions for this operation are raised only on GetInspireFileCompleted. A handler
        /// attached to GetInspirationFilesCompleted does not see them.
        /// </summary>
        private void OnGetInspireFileCompleted(object state) {
            if ((this.GetInspireFileCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetInspireFileCompleted(this, new GetInspireFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetInspireFileAsync(ValroDor.MetaData.Domain.Inspire.InspireFile inspireFile) {
            this.GetInspireFileAsync(inspireFile, null);
        }
        
        /// <summary>
        /// Each Async method checks and fills only its own three fields, so starting this operation
        /// has no effect on the delegates of any other operation.
        /// </summary>
        public void GetInspireFileAsync(ValroDor.MetaData.Domain.Inspire.InspireFile inspireFile, object userState) {
            if ((this.onBeginGetInspireFileDelegate == null)) {
                this.onBeginGetInspireFileDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetInspireFile);
            }
            if ((this.onEndGetInspireFileDelegate == null)) {
                this.onEndGetInspireFileDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetInspireFile);
            }
            if ((this.onGetInspireFileCompletedDelegate == null)) {
                this.onGetInspireFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInspireFileCompleted);
            }
            base.InvokeAsync(this.onBeginGetInspireFileDelegate, new object[] {
                        inspireFile}, this.onEndGetInspireFileDelegate, this.onGetInspireFileCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes no arguments and returns the list of DataSourceImageRendering objects straight
        /// from the channel, blocking until the reply arrives.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Operational.Domain.DataSourceImageRendering> GetDataSourceRenderingImages() {
            return base.Channel.GetDataSourceRenderingImages();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataSourceRenderingImages(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDataSourceRenderingImages(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.Operational.Domain.DataSourceImageRendering> EndGetDataSourceRenderingImages(System.IAsyncResult result) {
            return base.Channel.EndGetDataSourceRenderingImages(result);
        }
        
        /// <summary>
        /// Ignores inValues because GetDataSourceRenderingImagesAsync passes null for the argument
        /// array.
        /// </summary>
        private System.IAsyncResult OnBeginGetDataSourceRenderingImages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetDataSourceRenderingImages(callback, asyncState);
        }
        
        private object[] OnEndGetDataSourceRenderingImages(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.Operational.Domain.DataSourceImageRendering> retVal = this.EndGetDataSourceRenderingImages(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds GetDataSourceRenderingImagesCompletedEventArgs from the results array that
        /// OnEndGetDataSourceRenderingImages produced, whose element 0 is the list.
        /// </summary>
        private void OnGetDataSourceRenderingImagesCompleted(object state) {
            if ((this.GetDataSourceRenderingImagesCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDataSourceRenderingImagesCompleted(this, new GetDataSourceRenderingImagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDataSourceRenderingImagesAsync() {
            this.GetDataSourceRenderingImagesAsync(null);
        }
        
        /// <summary>
        /// Starts the call and returns at once. A client that needs the images must subscribe to
        /// GetDataSourceRenderingImagesCompleted before calling, or the result is discarded.
        /// </summary>
        public void GetDataSourceRenderingImagesAsync(object userState) {
            if ((this.onBeginGetDataSourceRenderingImagesDelegate == null)) {
                this.onBeginGetDataSourceRenderingImagesDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetDataSourceRenderingImages);
            }
            if ((this.onEndGetDataSourceRenderingImagesDelegate == null)) {
                this.onEndGetDataSourceRenderingImagesDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetDataSourceRenderingImages);
            }
            if ((this.onGetDataSourceRenderingImagesCompletedDelegate == null)) {
                this.onGetDataSourceRenderingImagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataSourceRenderingImagesCompleted);
            }
            base.InvokeAsync(this.onBeginGetDataSourceRenderingImagesDelegate, null, this.onEndGetDataSourceRenderingImagesDelegate, this.onGetDataSourceRenderingImagesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the list of EnergySchedulle objects that the service's GetShcedules operation
        /// sends. The method and type names are used exactly as the service contract spells them.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.EnergySchedulle> GetShcedules() {
            return base.Channel.GetShcedules();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetShcedules(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetShcedules(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.EnergySchedulle> EndGetShcedules(System.IAsyncResult result) {
            return base.Channel.EndGetShcedules(result);
        }
        
        private System.IAsyncResult OnBeginGetShcedules(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetShcedules(callback, asyncState);
        }
        
        /// <summary>
        /// A failure inside EndGetShcedules stops this adapter before the array is built.
        /// ClientBase then raises the completion with the exception in Error and no results.
        /// </summary>
        private object[] OnEndGetShcedules(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.EnergySchedulle> retVal = this.EndGetShcedules(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetShcedulesCompleted(object state) {
            if ((this.GetShcedulesCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetShcedulesCompleted(this, new GetShcedulesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetShcedulesAsync() {
            this.GetShcedulesAsync(null);
        }
        
        /// <summary>
        /// Follows the same lazy-delegate pattern as the other operations. The three GetShcedules
        /// fields stay set for the life of the client and are reused by every later call.
        /// </summary>
        public void GetShcedulesAsync(object userState) {
            if ((this.onBeginGetShcedulesDelegate == null)) {
                this.onBeginGetShcedulesDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetShcedules);
            }
            if ((this.onEndGetShcedulesDelegate == null)) {
                this.onEndGetShcedulesDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetShcedules);
            }
            if ((this.onGetShcedulesCompletedDelegate == null)) {
                this.onGetShcedulesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetShcedulesCompleted);
            }
            base.InvokeAsync(this.onBeginGetShcedulesDelegate, null, this.onEndGetShcedulesDelegate, this.onGetShcedulesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the service returns the PumpOperator list. A second call makes a new
        /// request; nothing here caches an earlier reply.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.PumpOperator> GetPumps() {
            return base.Channel.GetPumps();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPumps(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPumps(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.PumpOperator> EndGetPumps(System.IAsyncResult result) {
            return base.Channel.EndGetPumps(result);
        }
        
        /// <summary>
        /// Adapter with no arguments to unpack; callback and asyncState come from InvokeAsync and
        /// are passed on unchanged to BeginGetPumps.
        /// </summary>
        private System.IAsyncResult OnBeginGetPumps(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetPumps(callback, asyncState);
        }
        
        private object[] OnEndGetPumps(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.PumpOperator> retVal = this.EndGetPumps(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The sender given to handlers is this client, so a handler shared between several clients
        /// can tell them apart by sender.
        /// </summary>
        private void OnGetPumpsCompleted(object state) {
            if ((this.GetPumpsCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPumpsCompleted(this, new GetPumpsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPumpsAsync() {
            this.GetPumpsAsync(null);
        }
        
        /// <summary>
        /// Sends null as the argument array because GetPumps takes no arguments. userState is the
        /// only value the caller can use to mark a call.
        /// </summary>
        public void GetPumpsAsync(object userState) {
            if ((this.onBeginGetPumpsDelegate == null)) {
                this.onBeginGetPumpsDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetPumps);
            }
            if ((this.onEndGetPumpsDelegate == null)) {
                this.onEndGetPumpsDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetPumps);
            }
            if ((this.onGetPumpsCompletedDelegate == null)) {
                this.onGetPumpsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPumpsCompleted);
            }
            base.InvokeAsync(this.onBeginGetPumpsDelegate, null, this.onEndGetPumpsDelegate, this.onGetPumpsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the PumpGroup list from the channel as it arrives, blocking the caller until
        /// then.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.PumpGroup> GetPumpGroups() {
            return base.Channel.GetPumpGroups();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPumpGroups(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPumpGroups(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.PumpGroup> EndGetPumpGroups(System.IAsyncResult result) {
            return base.Channel.EndGetPumpGroups(result);
        }
        
        private System.IAsyncResult OnBeginGetPumpGroups(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetPumpGroups(callback, asyncState);
        }
        
        /// <summary>
        /// Places the PumpGroup list at index 0. GetPumpGroupsCompletedEventArgs receives the whole
        /// array, so the position must stay consistent with how those args are read.
        /// </summary>
        private object[] OnEndGetPumpGroups(System.IAsyncResult result) {
            System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.PumpGroup> retVal = this.EndGetPumpGroups(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPumpGroupsCompleted(object state) {
            if ((this.GetPumpGroupsCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPumpGroupsCompleted(this, new GetPumpGroupsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPumpGroupsAsync() {
            this.GetPumpGroupsAsync(null);
        }
        
        /// <summary>
        /// Like the other no-argument operations, this passes null in place of an argument array,
        /// and OnBeginGetPumpGroups ignores that parameter.
        /// </summary>
        public void GetPumpGroupsAsync(object userState) {
            if ((this.onBeginGetPumpGroupsDelegate == null)) {
                this.onBeginGetPumpGroupsDelegate = new System.ServiceModel.ClientBase<IDataService>.BeginOperationDelegate(this.OnBeginGetPumpGroups);
            }
            if ((this.onEndGetPumpGroupsDelegate == null)) {
                this.onEndGetPumpGroupsDelegate = new System.ServiceModel.ClientBase<IDataService>.EndOperationDelegate(this.OnEndGetPumpGroups);
            }
            if ((this.onGetPumpGroupsCompletedDelegate == null)) {
                this.onGetPumpGroupsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPumpGroupsCompleted);
            }
            base.InvokeAsync(this.onBeginGetPumpGroupsDelegate, null, this.onEndGetPumpGroupsDelegate, this.onGetPumpGroupsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the ChartDescription to the service and returns nothing. The caller learns of
        /// success only because no exception is thrown.
        /// </summary>
        public void SaveChartDescription(ValroDor.Security.Domain.ChartDescription desc) {
            base.Channel.SaveChartDescription(desc);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveChartDescription(ValroDor.Security.Domain.ChartDescription desc, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveChartDescription(desc, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSaveChartDescription(System.IAsyncResult result) {
            base.Channel.EndSaveChartDescription(result);
        }
        
        /// <summary>
        /// Unpacks the ChartDescription from index 0 of the array that the SaveChartDescription
        /// async path packs, which must list the single argument in the same position.
        /// </summary>
        private System.IAsyncResult OnBeginSaveChartDescription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValroDor.Security.Domain.ChartDescription desc = ((ValroDor.Security.Domain.ChartDescription)(inValues[0]));
            return this.BeginSaveChartDescription(desc, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the save has no result. A failure thrown by EndSaveChartDescription
        /// reaches handlers through Error, not through this return value.
        /// </summary>
        private object[] OnEndSaveChartDescription(System.IAsyncResult result) {
            this.EndSaveChartDescription(result);
            return null;
        }
        
        /// <summary>
        /// Raises SaveChartDescriptionCompleted with a plain AsyncCompletedEventArgs, as the delete
        /// does, since no result exists to pass on. Handlers should check Error to find out whether
        /// the save succeeded.
        /// </summary>
        private void OnSaveChartDescriptionCompleted(object state) {
            if ((this.SaveChartDescriptionCompleted != null)) {
                System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDataService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveChartDescriptionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
    }
}
