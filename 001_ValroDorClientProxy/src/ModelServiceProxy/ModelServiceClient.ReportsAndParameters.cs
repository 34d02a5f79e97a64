/*
 * Exposes a remote service's report, report-template, publication, parameter, parameter-unit and
 * external-program operations in three calling styles per operation. The first is a blocking
 * method that forwards to the channel. The second is a Begin/End pair that forwards the channel's
 * asynchronous pattern. The third is an event-based XxxAsync method: it caches three delegates and
 * hands them to ClientBase.InvokeAsync, which calls OnBeginXxx with an object array, then OnEndXxx
 * to pack the result, and finally posts OnXxxCompleted to raise the matching completed event. Each
 * operation has its own cached delegate fields and event field, so the channel is the only state
 * these operations touch in common.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Threading;
using ValroDor.Client.Proxy.ModelServiceProxy;
using ValroDor.Operational.Domain;
using ValroDor.Reporting.Domain;

namespace ValroDor.Client.Proxy.ModelServiceProxy
{
	public partial class ModelServiceClient : ClientBase<IModelService>, IModelService
	{

		#region DeleReportTemplatesAsync
		/// <summary>
		/// Uses the same lazy setup as the other XxxAsync methods. The ids list travels as the
		/// single element of the input array, and userState comes back unchanged in the completion
		/// event arguments.
		/// </summary>
		public void DeleReportTemplatesAsync(List<long> ids, object userState)
		{
			// Each null check builds a delegate only once per client instance. Later calls reuse
			// the cached delegate instead of allocating a new one.
			if ((onBeginDeleReportTemplatesDelegate == null))
			{
				onBeginDeleReportTemplatesDelegate = new BeginOperationDelegate(OnBeginDeleReportTemplates);
			}
			if ((onEndDeleReportTemplatesDelegate == null))
			{
				onEndDeleReportTemplatesDelegate = new EndOperationDelegate(OnEndDeleReportTemplates);
			}
			if ((onDeleReportTemplatesCompletedDelegate == null))
			{
				onDeleReportTemplatesCompletedDelegate = new System.Threading.SendOrPostCallback(OnDeleReportTemplatesCompleted);
			}
			// InvokeAsync returns at once. The begin delegate starts the call and the end delegate
			// collects its outcome. The SendOrPostCallback is then posted through the
			// synchronization context captured when InvokeAsync was called, so the completion
			// handler normally runs on the caller's context, such as a UI thread.
			InvokeAsync(onBeginDeleReportTemplatesDelegate, new object[] {
            ids}, onEndDeleReportTemplatesDelegate, onDeleReportTemplatesCompletedDelegate, userState);
		}
		#endregion

		#region Report

		/// <summary>
		/// Blocks until the service answers and returns the long it sends back. Faults and
		/// communication exceptions reach the caller directly from the channel.
		/// </summary>
		public long SaveReport(ReportBase report)
		{
			return Channel.SaveReport(report);
		}

		/// <summary>
		/// The Advanced marking hides this Begin/End pair from default completion lists in editors
		/// that honour EditorBrowsable, which steers callers toward the blocking or event-based
		/// forms. EndSaveReport must receive the IAsyncResult returned here.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginSaveReport(ReportBase report, System.AsyncCallback callback, object asyncState)
		{
			return Channel.BeginSaveReport(report, callback, asyncState);
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public long EndSaveReport(System.IAsyncResult result)
		{
			return Channel.EndSaveReport(result);
		}

		/// <summary>
		/// This adapter is called only by InvokeAsync with the array built in SaveReportAsync, so
		/// index 0 always holds the report and the cast matches. A null report passes the cast
		/// unchanged and goes to the channel as is.
		/// </summary>
		private System.IAsyncResult OnBeginSaveReport(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			global::ValroDor.Reporting.Domain.ReportBase report = ((global::ValroDor.Reporting.Domain.ReportBase)(inValues[0]));
			return this.BeginSaveReport(report, callback, asyncState);
		}
		/// <summary>
		/// Packs the returned long into a one-element array, which InvokeAsync stores as Results.
		/// If EndSaveReport throws, no array is built and InvokeAsync reports the exception as
		/// Error instead.
		/// </summary>
		private object[] OnEndSaveReport(System.IAsyncResult result)
		{
			long retVal = this.EndSaveReport(result);
			return new object[] {
              retVal};
		}
		/// <summary>
		/// Receives the InvokeAsyncCompletedEventArgs that InvokeAsync created, on the posted
		/// context. If no handler is subscribed, the outcome is dropped without notice, including
		/// any error.
		/// </summary>
		private void OnSaveReportCompleted(object state)
		{
			if ((this.saveReportCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				// Error, Cancelled and UserState are copied unchanged. e.Results is the array from
				// OnEndSaveReport when the call succeeded, so the typed arguments receive the
				// saved report's long at index 0.
				this.saveReportCompleted(this, new SaveReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		/// <summary>
		/// Passes a null userState. Callers that start several saves at once and need to tell their
		/// completions apart should use the two-argument overload.
		/// </summary>
		public void SaveReportAsync(ReportBase report)
		{
			this.SaveReportAsync(report, null);
		}

        public void SaveReportAsync(ReportBase report, object userState)
		{
			// On first use, the three delegates are created and cached in fields. For example,
			// SaveReportAsync(a, 1) followed by SaveReportAsync(b, 2) reuses the same delegates,
			// and each completion carries back its own userState, 1 or 2.
			if ((this.onBeginSaveReportDelegate == null))
			{
				this.onBeginSaveReportDelegate = new BeginOperationDelegate(this.OnBeginSaveReport);
			}
			if ((this.onEndSaveReportDelegate == null))
			{
				this.onEndSaveReportDelegate = new EndOperationDelegate(this.OnEndSaveReport);
			}
			if ((this.onSaveReportCompletedDelegate == null))
			{
				this.onSaveReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveReportCompleted);
			}
			// The report is wrapped as element 0 of the input array, the layout OnBeginSaveReport
			// expects.
			base.InvokeAsync(this.onBeginSaveReportDelegate, new object[] {
                        report}, this.onEndSaveReportDelegate, this.onSaveReportCompletedDelegate, userState);
		}
		#endregion

		#region DeleteReports
		/// <summary>
		/// Returns nothing, so the only sign of success is that the channel call does not throw.
		/// </summary>
		public void DeleteReports(System.Collections.Generic.List<long> ids)
		{
			base.Channel.DeleteReports(ids);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginDeleteReports(System.Collections.Generic.List<long> ids, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginDeleteReports(ids, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public void EndDeleteReports(System.IAsyncResult result)
		{
			base.Channel.EndDeleteReports(result);
		}

		/// <summary>
		/// Takes the ids list from index 0 and passes the same list object on to
		/// BeginDeleteReports.
		/// </summary>
		private System.IAsyncResult OnBeginDeleteReports(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			System.Collections.Generic.List<long> ids = ((System.Collections.Generic.List<long>)(inValues[0]));
			return this.BeginDeleteReports(ids, callback, asyncState);
		}

		/// <summary>
		/// Returns null because the operation has no result. That is why the completion handler
		/// builds a plain AsyncCompletedEventArgs and never reads Results.
		/// </summary>
		private object[] OnEndDeleteReports(System.IAsyncResult result)
		{
			this.EndDeleteReports(result);
			return null;
		}

		private void OnDeleteReportsCompleted(object state)
		{
			if ((this.deleteReportsCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				// Only Error, Cancelled and UserState reach subscribers, so a subscriber detects a
				// failed delete by checking whether Error is non-null.
				this.deleteReportsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}

		/// <summary>
		/// Forwards with a null userState to the two-argument overload, which does the work.
		/// </summary>
		public void DeleteReportsAsync(System.Collections.Generic.List<long> ids)
		{
			this.DeleteReportsAsync(ids, null);
		}

		public void DeleteReportsAsync(System.Collections.Generic.List<long> ids, object userState)
		{
			// Uses the same lazy delegate caching as SaveReportAsync, with fields reserved for
			// this operation.
			if ((this.onBeginDeleteReportsDelegate == null))
			{
				this.onBeginDeleteReportsDelegate = new BeginOperationDelegate(this.OnBeginDeleteReports);
			}
			if ((this.onEndDeleteReportsDelegate == null))
			{
				this.onEndDeleteReportsDelegate = new EndOperationDelegate(this.OnEndDeleteReports);
			}
			if ((this.onDeleteReportsCompletedDelegate == null))
			{
				this.onDeleteReportsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteReportsCompleted);
			}
			// The ids list becomes element 0 of the input array, matching the cast in
			// OnBeginDeleteReports.
			base.InvokeAsync(this.onBeginDeleteReportsDelegate, new object[] {
                        ids}, this.onEndDeleteReportsDelegate, this.onDeleteReportsCompletedDelegate, userState);
		}
#endregion

		#region Publication

		/// <summary>
		/// Blocks until the service has stored the publication and returns the long it replies
		/// with.
		/// </summary>
		public long SavePublication(Publication publication)
		{
			return Channel.SavePublication(publication);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginSavePublication(Publication publication, System.AsyncCallback callback, object asyncState)
		{
			return Channel.BeginSavePublication(publication, callback, asyncState);
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public long EndSavePublication(System.IAsyncResult result)
		{
			return Channel.EndSavePublication(result);
		}

		/// <summary>
		/// Index 0 holds the publication because SavePublicationAsync builds a one-element array.
		/// The fully qualified cast names the same Publication type that the public methods use.
		/// </summary>
		private System.IAsyncResult OnBeginSavePublication(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			global::ValroDor.Reporting.Domain.Publication publication = ((global::ValroDor.Reporting.Domain.Publication)(inValues[0]));
			return this.BeginSavePublication(publication, callback, asyncState);
		}
		/// <summary>
		/// Boxes the long into a one-element array, so SavePublicationCompletedEventArgs finds it
		/// at index 0 of Results.
		/// </summary>
		private object[] OnEndSavePublication(System.IAsyncResult result)
		{
			long retVal = this.EndSavePublication(result);
			return new object[] {
              retVal};
		}
		/// <summary>
		/// If no handler is subscribed, the completed save raises nothing and any error it carried
		/// is lost.
		/// </summary>
		private void OnSavePublicationCompleted(object state)
		{
			if ((this.savePublicationCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				// When the call failed, e.Results is null and e.Error holds the exception that
				// EndSavePublication threw.
				this.savePublicationCompleted(this, new SavePublicationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void SavePublicationAsync(Publication publication)
		{
			this.SavePublicationAsync(publication, null);
		}

        /// <summary>
        /// Caches its three delegates on first use, then starts the call through InvokeAsync with
        /// userState carried through unchanged.
        /// </summary>
        public void SavePublicationAsync(Publication publication, object userState)
		{
			if ((this.onBeginSavePublicationDelegate == null))
			{
				this.onBeginSavePublicationDelegate = new BeginOperationDelegate(this.OnBeginSavePublication);
			}
			if ((this.onEndSavePublicationDelegate == null))
			{
				this.onEndSavePublicationDelegate = new EndOperationDelegate(this.OnEndSavePublication);
			}
			if ((this.onSavePublicationCompletedDelegate == null))
			{
				this.onSavePublicationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSavePublicationCompleted);
			}
			base.InvokeAsync(this.onBeginSavePublicationDelegate, new object[] {
                        publication}, this.onEndSavePublicationDelegate, this.onSavePublicationCompletedDelegate, userState);
		}
		#endregion

		#region DeletePublications
		/// <summary>
		/// Unlike the other delete calls here, this one returns a bool from the service and passes
		/// it straight through. What the flag means is decided by the service.
		/// </summary>
		public bool DeletePublications(System.Collections.Generic.List<long> ids)
		{
			return base.Channel.DeletePublications(ids);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginDeletePublications(System.Collections.Generic.List<long> ids, System.AsyncCallback callback, object asyncState)
		{
			return base.Channel.BeginDeletePublications(ids, callback, asyncState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool EndDeletePublications(System.IAsyncResult result)
		{
			return base.Channel.EndDeletePublications(result);
		}

		private System.IAsyncResult OnBeginDeletePublications(object[] inValues, System.AsyncCallback callback, object asyncState)
		{
			System.Collections.Generic.List<long> ids = ((System.Collections.Generic.List<long>)(inValues[0]));
			return this.BeginDeletePublications(ids, callback, asyncState);
		}

		/// <summary>
		/// Boxes the bool into a one-element array, so the flag sits at index 0 of Results. The
		/// other delete operations here return null and rely on plain AsyncCompletedEventArgs.
		/// </summary>
		private object[] OnEndDeletePublications(System.IAsyncResult result)
		{
			bool retVal = this.EndDeletePublications(result);
			return new object[] {
              retVal};
		}

		/// <summary>
		/// Unlike the void operations, this handler builds typed arguments, because the operation
		/// carries a result.
		/// </summary>
		private void OnDeletePublicationsCompleted(object state)
		{
			if ((this.deletePublicationsCompleted != null))
			{
				InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
				// Results holds the boxed bool when the call succeeded. It is null when
				// EndDeletePublications threw, and Error then holds the exception.
				this.deletePublicationsCompleted(this, new DeletePublicationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void DeletePublicationsAsync(System.Collections.Generic.List<long> ids)
		{
			this.DeletePublicationsAsync(ids, null);
		}

		/// <summary>
		/// Uses the same lazy caching as the other async starters, with its own three delegate
		/// fields.
		/// </summary>
		public void DeletePublicationsAsync(System.Collections.Generic.List<long> ids, object userState)
		{
			if ((this.onBeginDeletePublicationsDelegate == null))
			{
				this.onBeginDeletePublicationsDelegate = new BeginOperationDelegate(this.OnBeginDeletePublications);
			}
			if ((this.onEndDeletePublicationsDelegate == null))
			{
				this.onEndDeletePublicationsDelegate = new EndOperationDelegate(this.OnEndDeletePublications);
			}
			if ((this.onDeletePublicationsCompletedDelegate == null))
			{
				this.onDeletePublicationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeletePublicationsCompleted);
			}
			base.InvokeAsync(this.onBeginDeletePublicationsDelegate, new object[] {
                        ids}, this.onEndDeletePublicationsDelegate, this.onDeletePublicationsCompletedDelegate, userState);
		}
		#endregion
        #region Parameters

        /// <summary>
        /// Sends the whole list in a single service call. Nothing is returned, so this method gives
        /// the client no identifiers or per-item status.
        /// </summary>
        public void CreateParameters(System.Collections.Generic.List<ParameterTransferObject> parameters)
        {
            base.Channel.CreateParameters(parameters);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateParameters(System.Collections.Generic.List<ParameterTransferObject> parameters, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateParameters(parameters, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCreateParameters(System.IAsyncResult result)
        {
            base.Channel.EndCreateParameters(result);
        }

        /// <summary>
        /// Casts element 0 back to the list type that CreateParametersAsync placed there. A null
        /// list passes the cast and goes to the channel unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginCreateParameters(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            System.Collections.Generic.List<ParameterTransferObject> parameters = ((System.Collections.Generic.List<ParameterTransferObject>)(inValues[0]));
            return this.BeginCreateParameters(parameters, callback, asyncState);
        }

        /// <summary>
        /// Returns null because CreateParameters has no result. Any exception from
        /// EndCreateParameters becomes the Error of the completion arguments.
        /// </summary>
        private object[] OnEndCreateParameters(System.IAsyncResult result)
        {
            this.EndCreateParameters(result);
            return null;
        }

        /// <summary>
        /// Raises createParametersCompleted only when a handler is subscribed. The event carries
        /// Error, Cancelled and UserState, and nothing else.
        /// </summary>
        private void OnCreateParametersCompleted(object state)
        {
            if ((this.createParametersCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.createParametersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CreateParametersAsync(System.Collections.Generic.List<ParameterTransferObject> parameters)
        {
            this.CreateParametersAsync(parameters, null);
        }

        /// <summary>
        /// On first use, caches delegates bound to OnBeginCreateParameters, OnEndCreateParameters
        /// and OnCreateParametersCompleted, then starts the call through InvokeAsync.
        /// </summary>
        public void CreateParametersAsync(System.Collections.Generic.List<ParameterTransferObject> parameters, object userState)
        {
            if ((this.onBeginCreateParametersDelegate == null))
            {
                this.onBeginCreateParametersDelegate = new BeginOperationDelegate(this.OnBeginCreateParameters);
            }
            if ((this.onEndCreateParametersDelegate == null))
            {
                this.onEndCreateParametersDelegate = new EndOperationDelegate(this.OnEndCreateParameters);
            }
            if ((this.onCreateParametersCompletedDelegate == null))
            {
                this.onCreateParametersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateParametersCompleted);
            }
            base.InvokeAsync(this.onBeginCreateParametersDelegate, new object[] {
                        parameters}, this.onEndCreateParametersDelegate, this.onCreateParametersCompletedDelegate, userState);
        }
        /// <summary>
        /// Takes a list of long ids and returns nothing. Success is known only because no exception
        /// was thrown.
        /// </summary>
        public void DeleteParameters(System.Collections.Generic.List<long> parameterIds)
        {
            base.Channel.DeleteParameters(parameterIds);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteParameters(System.Collections.Generic.List<long> parameterIds, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDeleteParameters(parameterIds, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteParameters(System.IAsyncResult result)
        {
            base.Channel.EndDeleteParameters(result);
        }

        /// <summary>
        /// Index 0 holds the parameterIds list built by DeleteParametersAsync, and that list object
        /// is passed on to the Begin call.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteParameters(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            System.Collections.Generic.List<long> parameterIds = ((System.Collections.Generic.List<long>)(inValues[0]));
            return this.BeginDeleteParameters(parameterIds, callback, asyncState);
        }

        /// <summary>
        /// Has no result to pack, so it returns null after EndDeleteParameters completes or throws.
        /// </summary>
        private object[] OnEndDeleteParameters(System.IAsyncResult result)
        {
            this.EndDeleteParameters(result);
            return null;
        }

        /// <summary>
        /// Passes on the error, cancellation flag and user state from InvokeAsync without change.
        /// </summary>
        private void OnDeleteParametersCompleted(object state)
        {
            if ((this.deleteParametersCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.deleteParametersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void DeleteParametersAsync(System.Collections.Generic.List<long> parameterIds)
        {
            this.DeleteParametersAsync(parameterIds, null);
        }

        /// <summary>
        /// Uses the same three-delegate caching, with fields that belong to DeleteParameters alone.
        /// </summary>
        public void DeleteParametersAsync(System.Collections.Generic.List<long> parameterIds, object userState)
        {
            if ((this.onBeginDeleteParametersDelegate == null))
            {
                this.onBeginDeleteParametersDelegate = new BeginOperationDelegate(this.OnBeginDeleteParameters);
            }
            if ((this.onEndDeleteParametersDelegate == null))
            {
                this.onEndDeleteParametersDelegate = new EndOperationDelegate(this.OnEndDeleteParameters);
            }
            if ((this.onDeleteParametersCompletedDelegate == null))
            {
                this.onDeleteParametersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteParametersCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteParametersDelegate, new object[] {
                        parameterIds}, this.onEndDeleteParametersDelegate, this.onDeleteParametersCompletedDelegate, userState);
        }

        /// <summary>
        /// Takes the same ParameterTransferObject list type as CreateParameters but calls a
        /// separate service operation, so the compiler cannot catch a list sent to the wrong
        /// method.
        /// </summary>
        public void CreateParameterUnits(System.Collections.Generic.List<ParameterTransferObject> parameters)
        {
            base.Channel.CreateParameterUnits(parameters);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateParameterUnits(System.Collections.Generic.List<ParameterTransferObject> parameters, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateParameterUnits(parameters, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCreateParameterUnits(System.IAsyncResult result)
        {
            base.Channel.EndCreateParameterUnits(result);
        }

        /// <summary>
        /// Unpacks the parameters list from element 0, matching the array that
        /// CreateParameterUnitsAsync builds.
        /// </summary>
        private System.IAsyncResult OnBeginCreateParameterUnits(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            System.Collections.Generic.List<ParameterTransferObject> parameters = ((System.Collections.Generic.List<ParameterTransferObject>)(inValues[0]));
            return this.BeginCreateParameterUnits(parameters, callback, asyncState);
        }

        /// <summary>
        /// Returns null because the operation has no result. The completed event therefore uses
        /// AsyncCompletedEventArgs.
        /// </summary>
        private object[] OnEndCreateParameterUnits(System.IAsyncResult result)
        {
            this.EndCreateParameterUnits(result);
            return null;
        }

        /// <summary>
        /// With no subscriber, the completion is ignored, including any error it carries.
        /// </summary>
        private void OnCreateParameterUnitsCompleted(object state)
        {
            if ((this.createParameterUnitsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.createParameterUnitsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CreateParameterUnitsAsync(System.Collections.Generic.List<ParameterTransferObject> parameters)
        {
            this.CreateParameterUnitsAsync(parameters, null);
        }

        /// <summary>
        /// Caches its delegates on first use and reuses them on every later call made through this
        /// client instance.
        /// </summary>
        public void CreateParameterUnitsAsync(System.Collections.Generic.List<ParameterTransferObject> parameters, object userState)
        {
            if ((this.onBeginCreateParameterUnitsDelegate == null))
            {
                this.onBeginCreateParameterUnitsDelegate = new BeginOperationDelegate(this.OnBeginCreateParameterUnits);
            }
            if ((this.onEndCreateParameterUnitsDelegate == null))
            {
                this.onEndCreateParameterUnitsDelegate = new EndOperationDelegate(this.OnEndCreateParameterUnits);
            }
            if ((this.onCreateParameterUnitsCompletedDelegate == null))
            {
                this.onCreateParameterUnitsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateParameterUnitsCompleted);
            }
            base.InvokeAsync(this.onBeginCreateParameterUnitsDelegate, new object[] {
                        parameters}, this.onEndCreateParameterUnitsDelegate, this.onCreateParameterUnitsCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the list of parameter unit ids in one call and returns nothing.
        /// </summary>
        public void DeleteParameterUnits(System.Collections.Generic.List<long> parameterUnitIds)
        {
            base.Channel.DeleteParameterUnits(parameterUnitIds);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteParameterUnits(System.Collections.Generic.List<long> parameterUnitIds, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDeleteParameterUnits(parameterUnitIds, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteParameterUnits(System.IAsyncResult result)
        {
            base.Channel.EndDeleteParameterUnits(result);
        }

        /// <summary>
        /// Element 0 of the input array holds the parameterUnitIds list placed there by
        /// DeleteParameterUnitsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteParameterUnits(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            System.Collections.Generic.List<long> parameterUnitIds = ((System.Collections.Generic.List<long>)(inValues[0]));
            return this.BeginDeleteParameterUnits(parameterUnitIds, callback, asyncState);
        }

        /// <summary>
        /// Returns null because nothing is produced. Failures surface through Error in the
        /// completion arguments.
        /// </summary>
        private object[] OnEndDeleteParameterUnits(System.IAsyncResult result)
        {
            this.EndDeleteParameterUnits(result);
            return null;
        }

        /// <summary>
        /// Raises deleteParameterUnitsCompleted with the error, cancellation flag and user state,
        /// provided a handler is subscribed.
        /// </summary>
        private void OnDeleteParameterUnitsCompleted(object state)
        {
            if ((this.deleteParameterUnitsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.deleteParameterUnitsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void DeleteParameterUnitsAsync(System.Collections.Generic.List<long> parameterUnitIds)
        {
            this.DeleteParameterUnitsAsync(parameterUnitIds, null);
        }

        /// <summary>
        /// Uses the same caching pattern as the other async starters, with this operation's own
        /// delegate fields.
        /// </summary>
        public void DeleteParameterUnitsAsync(System.Collections.Generic.List<long> parameterUnitIds, object userState)
        {
            if ((this.onBeginDeleteParameterUnitsDelegate == null))
            {
                this.onBeginDeleteParameterUnitsDelegate = new BeginOperationDelegate(this.OnBeginDeleteParameterUnits);
            }
            if ((this.onEndDeleteParameterUnitsDelegate == null))
            {
                this.onEndDeleteParameterUnitsDelegate = new EndOperationDelegate(this.OnEndDeleteParameterUnits);
            }
            if ((this.onDeleteParameterUnitsCompletedDelegate == null))
            {
                this.onDeleteParameterUnitsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteParameterUnitsCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteParameterUnitsDelegate, new object[] {
                        parameterUnitIds}, this.onEndDeleteParameterUnitsDelegate, this.onDeleteParameterUnitsCompletedDelegate, userState);
        }
        #endregion
        #region ExternalPrograms

        /// <summary>
        /// One call both saves new programs and updates existing ones on the service. The long it
        /// returns is passed straight back to the caller.
        /// </summary>
        public long SaveOrUpdateProgram(ExternalProgram program)
        {
            return base.Channel.SaveOrUpdateProgram(program);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveOrUpdateProgram(ExternalProgram program, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSaveOrUpdateProgram(program, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long EndSaveOrUpdateProgram(System.IAsyncResult result)
        {
            return base.Channel.EndSaveOrUpdateProgram(result);
        }

        /// <summary>
        /// The cast names ExternalProgram by its full namespace, which is the same type the public
        /// methods take.
        /// </summary>
        private System.IAsyncResult OnBeginSaveOrUpdateProgram(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            ValroDor.Operational.Domain.ExternalProgram program = ((ValroDor.Operational.Domain.ExternalProgram)(inValues[0]));
            return this.BeginSaveOrUpdateProgram(program, callback, asyncState);
        }

        /// <summary>
        /// Boxes the returned long into a one-element array, so
        /// SaveOrUpdateProgramCompletedEventArgs reads it from index 0 of Results.
        /// </summary>
        private object[] OnEndSaveOrUpdateProgram(System.IAsyncResult result)
        {
            long retVal = this.EndSaveOrUpdateProgram(result);
            return new object[] {
                retVal};
        }

        /// <summary>
        /// If no handler is subscribed, the outcome and any error are discarded.
        /// </summary>
        private void OnSaveOrUpdateProgramCompleted(object state)
        {
            if ((this.saveOrUpdateProgramCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // The typed arguments receive e.Results unchanged. That is null when
                // EndSaveOrUpdateProgram threw, and the exception is then in e.Error.
                this.saveOrUpdateProgramCompleted(this, new SaveOrUpdateProgramCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SaveOrUpdateProgramAsync(ExternalProgram program)
        {
            this.SaveOrUpdateProgramAsync(program, null);
        }

        /// <summary>
        /// Caches three delegates on first use, then starts the call through InvokeAsync with the
        /// program as element 0 of the input array.
        /// </summary>
        public void SaveOrUpdateProgramAsync(ExternalProgram program, object userState)
        {
            if ((this.onBeginSaveOrUpdateProgramDelegate == null))
            {
                this.onBeginSaveOrUpdateProgramDelegate = new BeginOperationDelegate(this.OnBeginSaveOrUpdateProgram);
            }
            if ((this.onEndSaveOrUpdateProgramDelegate == null))
            {
                this.onEndSaveOrUpdateProgramDelegate = new EndOperationDelegate(this.OnEndSaveOrUpdateProgram);
            }
            if ((this.onSaveOrUpdateProgramCompletedDelegate == null))
            {
                this.onSaveOrUpdateProgramCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveOrUpdateProgramCompleted);
            }
            base.InvokeAsync(this.onBeginSaveOrUpdateProgramDelegate, new object[] {
                        program}, this.onEndSaveOrUpdateProgramDelegate, this.onSaveOrUpdateProgramCompletedDelegate, userState);
        }
        /// <summary>
        /// Sends a list of program ids for deletion and returns nothing. An exception from the
        /// channel is the only failure signal.
        /// </summary>
        public void DeletePrograms(System.Collections.Generic.List<long> ids)
        {
            base.Channel.DeletePrograms(ids);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeletePrograms(System.Collections.Generic.List<long> ids, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDeletePrograms(ids, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeletePrograms(System.IAsyncResult result)
        {
            base.Channel.EndDeletePrograms(result);
        }

        /// <summary>
        /// Takes the ids list from index 0, the layout that DeleteProgramsAsync builds.
        /// </summary>
        private System.IAsyncResult OnBeginDeletePrograms(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            System.Collections.Generic.List<long> ids = ((System.Collections.Generic.List<long>)(inValues[0]));
            return this.BeginDeletePrograms(ids, callback, asyncState);
        }

        /// <summary>
        /// Returns null because there is no result. The completed event therefore uses plain
        /// AsyncCompletedEventArgs.
        /// </summary>
        private object[] OnEndDeletePrograms(System.IAsyncResult result)
        {
            this.EndDeletePrograms(result);
            return null;
        }

        /// <summary>
        /// Raises deleteProgramsCompleted only when a handler is subscribed, forwarding Error,
        /// Cancelled and UserState.
        /// </summary>
        private void OnDeleteProgramsCompleted(object state)
        {
            if ((this.deleteProgramsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.deleteProgramsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void DeleteProgramsAsync(System.Collections.Generic.List<long> ids)
        {
            this.DeleteProgramsAsync(ids, null);
        }

        /// <summary>
        /// Uses the same lazy delegate caching as every other async starter here. Each call still
        /// sends its own ids and userState.
        /// </summary>
        public void DeleteProgramsAsync(System.Collections.Generic.List<long> ids, object userState)
        {
            if ((this.onBeginDeleteProgramsDelegate == null))
            {
                this.onBeginDeleteProgramsDelegate = new BeginOperationDelegate(this.OnBeginDeletePrograms);
            }
            if ((this.onEndDeleteProgramsDelegate == null))
            {
                this.onEndDeleteProgramsDelegate = new EndOperationDelegate(this.OnEndDeletePrograms);
            }
            if ((this.onDeleteProgramsCompletedDelegate == null))
            {
                this.onDeleteProgramsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteProgramsCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteProgramsDelegate, new object[] {
                        ids}, this.onEndDeleteProgramsDelegate, this.onDeleteProgramsCompletedDelegate, userState);
        }
        #endregion
    }
}
