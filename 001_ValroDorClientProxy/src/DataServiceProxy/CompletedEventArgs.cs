// The completion event arguments of the DataServiceProxy client: svcutil generates one per operation that returns
// values; Results holds what OnEnd<Op> returns (the out values in order, the return value last).
namespace ValroDor.Client.Proxy.DataServiceProxy {
    
    
    public partial class CreateReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Stored without copying. Every property below indexes into this array, so it has to stay
        /// as the proxy passed it until the handler is done reading.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// exception, cancelled and userState go straight to AsyncCompletedEventArgs, which exposes
        /// them as Error, Cancelled and UserState; only results is kept in this class.
        /// </summary>
        public CreateReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<string> Result {
            get {
                // Throws TargetInvocationException wrapping Error when the call failed, or
                // InvalidOperationException when it was cancelled, with the error checked first.
                // The slot is therefore read only for a call that completed.
                base.RaiseExceptionIfNecessary();
                // A reference cast lets a null slot through as null, so an empty report list and a
                // null one are told apart only by a null check.
                return ((System.Collections.Generic.List<string>)(this.results[0]));
            }
        }
    }
    
    public partial class DownloadExistingReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Six slots: ExpirationDate 0, FileName 1, Length 2, PreviousFile 3, FileByteStream 4, and
        /// the string return value 5.
        /// </summary>
        private object[] results;
        
        public DownloadExistingReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// ExpirationDate unboxes a DateTime, so on a completed call a null in slot 0 throws
        /// NullReferenceException instead of yielding a default date.
        /// </summary>
        public System.DateTime ExpirationDate {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.DateTime)(this.results[0]));
            }
        }
        
        /// <summary>
        /// FileName is slot 1, just after ExpirationDate; a null there is passed on as null.
        /// </summary>
        public string FileName {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <summary>
        /// Length unboxes a long, and unboxing needs the exact type. A boxed int 1024 in slot 2
        /// throws InvalidCastException, while a boxed 1024L reads back as 1024.
        /// </summary>
        public long Length {
            get {
                base.RaiseExceptionIfNecessary();
                return ((long)(this.results[2]));
            }
        }
        
        public string PreviousFile {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        /// <summary>
        /// Every get returns the same Stream object, so separate reads share one position. Nothing
        /// in this class closes it; that is left to the code reading it.
        /// </summary>
        public System.IO.Stream FileByteStream {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.IO.Stream)(this.results[4]));
            }
        }
        
        /// <summary>
        /// Result is slot 5, the last. If the operation's outputs moved and these indices did not,
        /// the getters would read the wrong slots and the value-type ones would throw
        /// InvalidCastException.
        /// </summary>
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
    }
    
    public partial class DownloadFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Five slots: FileName 0, Length 1, PreviousFile 2, FileByteStream 3, Result 4. These are
        /// DownloadExistingReport's outputs without ExpirationDate, so every index is one lower.
        /// </summary>
        private object[] results;
        
        public DownloadFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// FileName is slot 0 here but slot 1 in DownloadExistingReport, because no ExpirationDate
        /// comes ahead of it.
        /// </summary>
        public string FileName {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public long Length {
            get {
                base.RaiseExceptionIfNecessary();
                return ((long)(this.results[1]));
            }
        }
        
        /// <summary>
        /// PreviousFile is a reference cast from slot 2, so null comes back as null.
        /// </summary>
        public string PreviousFile {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        public System.IO.Stream FileByteStream {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.IO.Stream)(this.results[3]));
            }
        }
        
        /// <summary>
        /// The return value here is a DateTime in slot 4, not a string. Unboxing a null slot throws
        /// NullReferenceException.
        /// </summary>
        public System.DateTime Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.DateTime)(this.results[4]));
            }
        }
    }
    
    public partial class DownloadMetafileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same six-slot layout as DownloadExistingReport, ExpirationDate 0 through the string
        /// Result 5. The two classes keep separate copies of the indices, so a change to one layout
        /// is not picked up by the other.
        /// </summary>
        private object[] results;
        
        public DownloadMetafileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// DateTime is a value type, so this getter can't return null: it returns a date or throws.
        /// </summary>
        public System.DateTime ExpirationDate {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.DateTime)(this.results[0]));
            }
        }
        
        public string FileName {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public long Length {
            get {
                base.RaiseExceptionIfNecessary();
                return ((long)(this.results[2]));
            }
        }
        
        public string PreviousFile {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        /// <summary>
        /// Slot 4 carries the body stream. Because the failure check runs first, a failed download
        /// throws here instead of handing out a stream.
        /// </summary>
        public System.IO.Stream FileByteStream {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.IO.Stream)(this.results[4]));
            }
        }
        
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
    }
    
    public partial class GetAllChartDescriptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// One slot. A slot holding some other list type throws InvalidCastException when Result is
        /// first read, not when the args are built.
        /// </summary>
        private object[] results;
        
        public GetAllChartDescriptionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Security.Domain.ChartDescription> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Security.Domain.ChartDescription>)(this.results[0]));
            }
        }
    }
    
    public partial class GetAllDistributionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The constructor never looks inside results, so a bad array surfaces only when Result is
        /// read. After a completed call, a null array throws NullReferenceException and an empty
        /// one IndexOutOfRangeException.
        /// </summary>
        private object[] results;
        
        public GetAllDistributionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Security.Domain.Distributions> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Security.Domain.Distributions>)(this.results[0]));
            }
        }
    }
    
    public partial class GetAllDomainNamesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Result returns the list itself, not a copy, so edits made by one event handler are
        /// visible to any later handler or reader of the same args.
        /// </summary>
        private object[] results;
        
        public GetAllDomainNamesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<string> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<string>)(this.results[0]));
            }
        }
    }
    
    public partial class GetAllExternalProgramsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// A handler can check Error and Cancelled first and skip Result entirely; reading Result
        /// on a failed call raises the wrapped failure.
        /// </summary>
        private object[] results;
        
        public GetAllExternalProgramsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Operational.Domain.ExternalProgram> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Operational.Domain.ExternalProgram>)(this.results[0]));
            }
        }
    }
    
    public partial class GetAllFilesAsIListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Slot 0 is cast to a concrete List of InspireFile, whatever interface the operation's
        /// name mentions.
        /// </summary>
        private object[] results;
        
        public GetAllFilesAsIListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile>)(this.results[0]));
            }
        }
    }
    
    public partial class GetAllFilesAsTransferObjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The elements are this namespace's InspireFileTransferObject, while GetAllFilesAsIList
        /// and GetFiles return the domain InspireFile. The two list types are not interchangeable
        /// without a conversion.
        /// </summary>
        private object[] results;
        
        public GetAllFilesAsTransferObjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.InspireFileTransferObject> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.InspireFileTransferObject>)(this.results[0]));
            }
        }
    }
    
    public partial class GetAllFilesByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Result is a single InspireFile, not a list, despite "AllFiles" in the operation name; a
        /// null slot reads as null.
        /// </summary>
        private object[] results;
        
        public GetAllFilesByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ValroDor.MetaData.Domain.Inspire.InspireFile Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ValroDor.MetaData.Domain.Inspire.InspireFile)(this.results[0]));
            }
        }
    }
    
    public partial class GetAllMapViewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Like every reference-typed Result here, a null slot 0 passes the cast, so the MapView
        /// list can be null and needs a check before it is iterated.
        /// </summary>
        private object[] results;
        
        public GetAllMapViewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Security.Domain.MapView> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Security.Domain.MapView>)(this.results[0]));
            }
        }
    }
    
    public partial class GetAllMonitoringLocationNamesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Whether nothing found arrives as an empty List&lt;string&gt; or as null, this getter
        /// passes it on as it came.
        /// </summary>
        private object[] results;
        
        public GetAllMonitoringLocationNamesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<string> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<string>)(this.results[0]));
            }
        }
    }
    
    public partial class GetAllMonitoringLocationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Single-slot layout; the MonitoringLocation list is the only output.
        /// </summary>
        private object[] results;
        
        public GetAllMonitoringLocationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Topology.Domain.MonitoringLocation> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Topology.Domain.MonitoringLocation>)(this.results[0]));
            }
        }
    }
    
    public partial class GetAllMonitoringStationCodesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same List&lt;string&gt; shape as GetAllMonitoringLocationNames and GetAllDomainNames;
        /// the classes differ only in which operation filled them.
        /// </summary>
        private object[] results;
        
        public GetAllMonitoringStationCodesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<string> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<string>)(this.results[0]));
            }
        }
    }
    
    public partial class GetAllMonitoringStationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Each read of Result repeats the failure check, so a failed call throws again on every
        /// access, not just the first.
        /// </summary>
        private object[] results;
        
        public GetAllMonitoringStationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Topology.Domain.MonitoringStation> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Topology.Domain.MonitoringStation>)(this.results[0]));
            }
        }
    }
    
    public partial class GetAllParameterUnitsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// ParameterUnits list from slot 0; GetParameterUnits, GetParameterUnitsById and
        /// GetParametersUnits cast to the same list type.
        /// </summary>
        private object[] results;
        
        public GetAllParameterUnitsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits>)(this.results[0]));
            }
        }
    }
    
    public partial class GetAllParametersWithUnitsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The elements are ParameterTransferObject, a proxy-namespace type, unlike the
        /// ParameterUnits lists returned by the neighbouring operations.
        /// </summary>
        private object[] results;
        
        public GetAllParametersWithUnitsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ParameterTransferObject> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ParameterTransferObject>)(this.results[0]));
            }
        }
    }
    
    public partial class GetAllPublicationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The userState given to the call comes back as UserState, which lets one handler tell
        /// apart several GetAllPublications calls in flight.
        /// </summary>
        private object[] results;
        
        public GetAllPublicationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.Publication> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Reporting.Domain.Publication>)(this.results[0]));
            }
        }
    }
    
    public partial class GetAllPublishersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The list is typed by PublishBase. Elements keep their runtime type, so telling kinds
        /// apart takes an is or as test on each item.
        /// </summary>
        private object[] results;
        
        public GetAllPublishersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Reporting.Publish.Domain.PublishBase> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Reporting.Publish.Domain.PublishBase>)(this.results[0]));
            }
        }
    }
    
    public partial class GetAllPumpChartDescriptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// PumpChartDescription list from slot 0; GetPumpChartDescriptionByID returns the single
        /// form.
        /// </summary>
        private object[] results;
        
        public GetAllPumpChartDescriptionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Security.Domain.PumpChartDescription> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Security.Domain.PumpChartDescription>)(this.results[0]));
            }
        }
    }
    
    public partial class GetAllReportsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// ReportBase elements may be subclass instances, so downcasting them needs an is or as
        /// check.
        /// </summary>
        private object[] results;
        
        public GetAllReportsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportBase> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportBase>)(this.results[0]));
            }
        }
    }
    
    public partial class GetAllUsersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Users list in slot 0, read after the same error-and-cancel check as the others.
        /// </summary>
        private object[] results;
        
        public GetAllUsersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Security.Domain.Users> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Security.Domain.Users>)(this.results[0]));
            }
        }
    }
    
    public partial class GetChartDescriptionByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// A single ChartDescription, or null when slot 0 is null; GetAllChartDescription returns
        /// the list form.
        /// </summary>
        private object[] results;
        
        public GetChartDescriptionByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ValroDor.Security.Domain.ChartDescription Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ValroDor.Security.Domain.ChartDescription)(this.results[0]));
            }
        }
    }
    
    public partial class GetCyclicSourcesWithoutModelSourcesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// CyclicDataSource list. GetModelSources casts its slot to the same list type, so the two
        /// results share an element type.
        /// </summary>
        private object[] results;
        
        public GetCyclicSourcesWithoutModelSourcesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Operational.Domain.CyclicDataSource> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Operational.Domain.CyclicDataSource>)(this.results[0]));
            }
        }
    }
    
    public partial class GetDataSourceExecutionsWithoutFilesByDataSourceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The unpaged form: one slot holding the DataSourceExecution list, with no count beside
        /// it.
        /// </summary>
        private object[] results;
        
        public GetDataSourceExecutionsWithoutFilesByDataSourceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.DataSourceExecution> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.DataSourceExecution>)(this.results[0]));
            }
        }
    }
    
    public partial class GetDataSourceExecutionsWithoutFilesByDataSourcePagingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Two slots: totalItems 0 and the page of executions 1. For a page of 20 out of 135
        /// executions, totalItems reads 135 and Result.Count 20; the number of pages comes from
        /// totalItems, ceil(135 / 20) = 7.
        /// </summary>
        private object[] results;
        
        public GetDataSourceExecutionsWithoutFilesByDataSourcePagingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// totalItems unboxes an int. A null slot 0 throws NullReferenceException, and a boxed long
        /// throws InvalidCastException even when the number would fit.
        /// </summary>
        public int totalItems {
            get {
                base.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// Result is slot 1 because the out count comes first; reading slot 0 here would fail the
        /// cast to the list type.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.DataSourceExecution> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.DataSourceExecution>)(this.results[1]));
            }
        }
    }
    
    public partial class GetDataSourceRenderingImagesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// DataSourceImageRendering list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetDataSourceRenderingImagesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Operational.Domain.DataSourceImageRendering> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Operational.Domain.DataSourceImageRendering>)(this.results[0]));
            }
        }
    }
    
    public partial class GetDataSourcesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The same DataSource list type comes back from GetDataSourcesWithDataImages,
        /// GetFieldSourcesForProperty, GetOtherSources, GetSimpleSources, GetWaterGemsSources and
        /// GetWorkingDataSourcesAsDataSources.
        /// </summary>
        private object[] results;
        
        public GetDataSourcesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource>)(this.results[0]));
            }
        }
    }
    
    public partial class GetDataSourcesExecutionsWithoutFilesByIdsPagingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// One slot of SourceExecutionWithFiles items, with no total count, unlike the totalItems
        /// slot of GetDataSourceExecutionsWithoutFilesByDataSourcePaging.
        /// </summary>
        private object[] results;
        
        public GetDataSourcesExecutionsWithoutFilesByIdsPagingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<SourceExecutionWithFiles> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<SourceExecutionWithFiles>)(this.results[0]));
            }
        }
    }
    
    public partial class GetDataSourcesWithDataImagesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// DataSource list in slot 0, the same cast as GetDataSources.
        /// </summary>
        private object[] results;
        
        public GetDataSourcesWithDataImagesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource>)(this.results[0]));
            }
        }
    }
    
    public partial class GetDateImagesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// DateImage list; GetImageGroupsFromSource returns DataImageGroup from the same Images
        /// namespace.
        /// </summary>
        private object[] results;
        
        public GetDateImagesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.MetaData.Domain.Images.DateImage> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.MetaData.Domain.Images.DateImage>)(this.results[0]));
            }
        }
    }
    
    public partial class GetExecutionReportCreatorsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// ReportCreatorDescription list; GetExportDataReportCreators and GetReportCreators read
        /// the same element type from slot 0.
        /// </summary>
        private object[] results;
        
        public GetExecutionReportCreatorsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription>)(this.results[0]));
            }
        }
    }
    
    public partial class GetExistingReportTemplatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// ReportTemplateFile list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetExistingReportTemplatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportTemplateFile> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportTemplateFile>)(this.results[0]));
            }
        }
    }
    
    public partial class GetExportDataReportCreatorsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same layout as GetExecutionReportCreators: one slot holding a ReportCreatorDescription
        /// list.
        /// </summary>
        private object[] results;
        
        public GetExportDataReportCreatorsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription>)(this.results[0]));
            }
        }
    }
    
    public partial class GetFTPsForManageRunsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// FTPSource list. GetHTTPsForManageRuns and GetModelsForManageRuns return HttpSource and
        /// ModelSource lists in the same single-slot form.
        /// </summary>
        private object[] results;
        
        public GetFTPsForManageRunsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Operational.Domain.FTP.FTPSource> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Operational.Domain.FTP.FTPSource>)(this.results[0]));
            }
        }
    }
    
    public partial class GetFieldDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// A byte array that can be null or zero-length. Result.Length is 0 in the second case and
        /// throws NullReferenceException in the first.
        /// </summary>
        private object[] results;
        
        public GetFieldDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    public partial class GetFieldSourcesForPropertyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// DataSource list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetFieldSourcesForPropertyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource>)(this.results[0]));
            }
        }
    }
    
    public partial class GetFilePathsByDataSourceExecutionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// File paths come as plain strings in a List&lt;string&gt;; nothing here checks their
        /// form.
        /// </summary>
        private object[] results;
        
        public GetFilePathsByDataSourceExecutionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<string> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<string>)(this.results[0]));
            }
        }
    }
    
    public partial class GetFilesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// InspireFile list, the same cast as GetAllFilesAsIList, GetInspirationFiles and
        /// GetInspireFile.
        /// </summary>
        private object[] results;
        
        public GetFilesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile>)(this.results[0]));
            }
        }
    }
    
    public partial class GetGridDataDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Six slots: FileName 0, Length 1, ParametersInFile 2, PreviousFile 3, FileByteStream 4,
        /// and a DateTime Result 5. Compared with DownloadFile, ParametersInFile is inserted at 2,
        /// so PreviousFile, the stream and the result each move up one slot.
        /// </summary>
        private object[] results;
        
        public GetGridDataDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// FileName is slot 0, as in DownloadFile.
        /// </summary>
        public string FileName {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <summary>
        /// Length unboxes a long from slot 1; together with the DateTime Result it is one of only
        /// two value-type outputs here.
        /// </summary>
        public long Length {
            get {
                base.RaiseExceptionIfNecessary();
                return ((long)(this.results[1]));
            }
        }
        
        /// <summary>
        /// ParametersInFile casts slot 2 to a ParameterUnits list; null is passed on as null.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> ParametersInFile {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits>)(this.results[2]));
            }
        }
        
        /// <summary>
        /// PreviousFile is slot 3 here, one later than in DownloadFile, because ParametersInFile
        /// takes slot 2.
        /// </summary>
        public string PreviousFile {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        /// <summary>
        /// The same Stream instance comes back from every read, so it should be read once and
        /// closed by the handler.
        /// </summary>
        public System.IO.Stream FileByteStream {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.IO.Stream)(this.results[4]));
            }
        }
        
        /// <summary>
        /// Slot 5 is unboxed to DateTime, so a null return value throws NullReferenceException
        /// here, unlike the string and list slots.
        /// </summary>
        public System.DateTime Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.DateTime)(this.results[5]));
            }
        }
    }
    
    public partial class GetHTTPsForManageRunsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// HttpSource list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetHTTPsForManageRunsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Operational.Domain.HTTP.HttpSource> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Operational.Domain.HTTP.HttpSource>)(this.results[0]));
            }
        }
    }
    
    public partial class GetImageByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Image bytes arrive as one in-memory array. Result returns that array itself, so writing
        /// into it changes what other readers of these args see.
        /// </summary>
        private object[] results;
        
        public GetImageByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    public partial class GetImageGroupsFromSourceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// DataImageGroup list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetImageGroupsFromSourceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.MetaData.Domain.Images.DataImageGroup> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.MetaData.Domain.Images.DataImageGroup>)(this.results[0]));
            }
        }
    }
    
    public partial class GetInspirationFilesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// InspireFile list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetInspirationFilesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile>)(this.results[0]));
            }
        }
    }
    
    public partial class GetInspireFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Singular name, but Result is a List of InspireFile cast from slot 0.
        /// </summary>
        private object[] results;
        
        public GetInspireFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile>)(this.results[0]));
            }
        }
    }
    
    public partial class GetLastTimeSeriesValuesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// One TimeSeriesValuesTransferObject, not a list; GetTimeSeriesValues and
        /// GetTimeSeriesValuesIntervalIncluded return the same type.
        /// </summary>
        private object[] results;
        
        public GetLastTimeSeriesValuesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public TimeSeriesValuesTransferObject Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((TimeSeriesValuesTransferObject)(this.results[0]));
            }
        }
    }
    
    public partial class GetMapViewByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// A single MapView; a null slot 0 comes back as null rather than throwing.
        /// </summary>
        private object[] results;
        
        public GetMapViewByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ValroDor.Security.Domain.MapView Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ValroDor.Security.Domain.MapView)(this.results[0]));
            }
        }
    }
    
    public partial class GetMapViewsByIDNoTumbCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// MapView list, the same element type as GetAllMapView and GetMapViewById.
        /// </summary>
        private object[] results;
        
        public GetMapViewsByIDNoTumbCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Security.Domain.MapView> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Security.Domain.MapView>)(this.results[0]));
            }
        }
    }
    
    public partial class GetModelSourcesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// CyclicDataSource list, the same type as GetCyclicSourcesWithoutModelSources.
        /// </summary>
        private object[] results;
        
        public GetModelSourcesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Operational.Domain.CyclicDataSource> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Operational.Domain.CyclicDataSource>)(this.results[0]));
            }
        }
    }
    
    public partial class GetModelsForManageRunsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// ModelSource list from slot 0.
        /// </summary>
        private object[] results;
        
        public GetModelsForManageRunsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Operational.Domain.Models.ModelSource> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Operational.Domain.Models.ModelSource>)(this.results[0]));
            }
        }
    }
    
    public partial class GetOPCSourcesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// OPCSource list from slot 0.
        /// </summary>
        private object[] results;
        
        public GetOPCSourcesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Operational.Domain.OPC.OPCSource> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Operational.Domain.OPC.OPCSource>)(this.results[0]));
            }
        }
    }
    
    public partial class GetOtherSourcesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// DataSource list from slot 0.
        /// </summary>
        private object[] results;
        
        public GetOtherSourcesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource>)(this.results[0]));
            }
        }
    }
    
    public partial class GetParameterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Result is a List of Parameter even though the name is singular.
        /// </summary>
        private object[] results;
        
        public GetParameterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.Parameter> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.Parameter>)(this.results[0]));
            }
        }
    }
    
    public partial class GetParameterUnitsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// ParameterUnits list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetParameterUnitsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits>)(this.results[0]));
            }
        }
    }
    
    public partial class GetParameterUnitsByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Although the name says ById, Result is a list, so even a single match arrives as a
        /// one-item list.
        /// </summary>
        private object[] results;
        
        public GetParameterUnitsByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits>)(this.results[0]));
            }
        }
    }
    
    public partial class GetParametersByTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// ParameterTypeWithParameterUnits list, a proxy-namespace type.
        /// </summary>
        private object[] results;
        
        public GetParametersByTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ParameterTypeWithParameterUnits> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ParameterTypeWithParameterUnits>)(this.results[0]));
            }
        }
    }
    
    public partial class GetParametersFromFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Result is a System.Data.DataTable. Its columns and rows are whatever the service put in
        /// it; nothing here checks them.
        /// </summary>
        private object[] results;
        
        public GetParametersFromFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataTable Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    public partial class GetParametersUnitsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// ParameterUnits list; the getter is identical to those of GetParameterUnits and
        /// GetAllParameterUnits.
        /// </summary>
        private object[] results;
        
        public GetParametersUnitsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits>)(this.results[0]));
            }
        }
    }
    
    public partial class GetPublisherWorkingDirectoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// A single string in slot 0, returned as is, null included.
        /// </summary>
        private object[] results;
        
        public GetPublisherWorkingDirectoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    
    public partial class GetPumpChartDescriptionByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// One PumpChartDescription from slot 0.
        /// </summary>
        private object[] results;
        
        public GetPumpChartDescriptionByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ValroDor.Security.Domain.PumpChartDescription Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ValroDor.Security.Domain.PumpChartDescription)(this.results[0]));
            }
        }
    }
    
    public partial class GetPumpGroupsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// PumpGroup list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetPumpGroupsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.PumpGroup> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.PumpGroup>)(this.results[0]));
            }
        }
    }
    
    public partial class GetPumpSchedullesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// EnergySchedulle list; GetShcedules casts its slot 0 to the same list type.
        /// </summary>
        private object[] results;
        
        public GetPumpSchedullesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.EnergySchedulle> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.EnergySchedulle>)(this.results[0]));
            }
        }
    }
    
    public partial class GetPumpTimeSeriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// TimeSerie list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetPumpTimeSeriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie>)(this.results[0]));
            }
        }
    }
    
    public partial class GetPumpsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// PumpOperator list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetPumpsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.PumpOperator> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.PumpOperator>)(this.results[0]));
            }
        }
    }
    
    public partial class GetReportCreatorsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// ReportCreatorDescription list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetReportCreatorsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription>)(this.results[0]));
            }
        }
    }
    
    public partial class GetRiskByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// A single Risk, or null.
        /// </summary>
        private object[] results;
        
        public GetRiskByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ValroDor.RiskManagement.Domain.Risk Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ValroDor.RiskManagement.Domain.Risk)(this.results[0]));
            }
        }
    }
    
    public partial class GetRiskCombinationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// AssemblyDescription list; GetRiskTransformations reads the same type.
        /// </summary>
        private object[] results;
        
        public GetRiskCombinationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.AssemblyDescription> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.AssemblyDescription>)(this.results[0]));
            }
        }
    }
    
    public partial class GetRiskTransformationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// AssemblyDescription list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetRiskTransformationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.AssemblyDescription> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.AssemblyDescription>)(this.results[0]));
            }
        }
    }
    
    public partial class GetRisksCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Risk list; GetRiskById gives the single form.
        /// </summary>
        private object[] results;
        
        public GetRisksCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.RiskManagement.Domain.Risk> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.RiskManagement.Domain.Risk>)(this.results[0]));
            }
        }
    }
    
    public partial class GetScenariosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Scenario list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetScenariosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Operational.Domain.Models.Scenario> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Operational.Domain.Models.Scenario>)(this.results[0]));
            }
        }
    }
    
    public partial class GetShcedulesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// EnergySchedulle list, as in GetPumpSchedulles.
        /// </summary>
        private object[] results;
        
        public GetShcedulesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.EnergySchedulle> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.EnergySchedulle>)(this.results[0]));
            }
        }
    }
    
    public partial class GetSimpleSourcesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// DataSource list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetSimpleSourcesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource>)(this.results[0]));
            }
        }
    }
    
    public partial class GetTimeSerieWithValuesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// A single TimeSerie, unlike the TimeSerie lists of GetPumpTimeSeries and the
        /// GetTimeSeriesWithMonitoringStations family.
        /// </summary>
        private object[] results;
        
        public GetTimeSerieWithValuesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ValroDor.TimeSeries.Domain.TimeSerie Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ValroDor.TimeSeries.Domain.TimeSerie)(this.results[0]));
            }
        }
    }
    
    public partial class GetTimeSeriesValuesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// TimeSeriesValuesTransferObject from slot 0.
        /// </summary>
        private object[] results;
        
        public GetTimeSeriesValuesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public TimeSeriesValuesTransferObject Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((TimeSeriesValuesTransferObject)(this.results[0]));
            }
        }
    }
    
    public partial class GetTimeSeriesValuesIntervalIncludedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same result type and slot as GetTimeSeriesValues.
        /// </summary>
        private object[] results;
        
        public GetTimeSeriesValuesIntervalIncludedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public TimeSeriesValuesTransferObject Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((TimeSeriesValuesTransferObject)(this.results[0]));
            }
        }
    }
    
    public partial class GetTimeSeriesWithMonitoringStationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// TimeSerie list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetTimeSeriesWithMonitoringStationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie>)(this.results[0]));
            }
        }
    }
    
    public partial class GetTimeSeriesWithMonitoringStationsByMonitoringStationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// TimeSerie list in slot 0, the same cast as GetTimeSeriesWithMonitoringStations.
        /// </summary>
        private object[] results;
        
        public GetTimeSeriesWithMonitoringStationsByMonitoringStationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie>)(this.results[0]));
            }
        }
    }
    
    public partial class GetTimeSeriesWithMonitoringStationsByParameterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// TimeSerie list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetTimeSeriesWithMonitoringStationsByParameterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie>)(this.results[0]));
            }
        }
    }
    
    public partial class GetTimeSeriesWithMonitoringStationsByParameterAndDomainCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// TimeSerie list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetTimeSeriesWithMonitoringStationsByParameterAndDomainCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie>)(this.results[0]));
            }
        }
    }
    
    public partial class GetTotalNumberOfDataSourceExecutionsByDataSourceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Result unboxes an int. A count of 0 and a failed call never look alike, because a failed
        /// call throws from the check instead of returning 0.
        /// </summary>
        private object[] results;
        
        public GetTotalNumberOfDataSourceExecutionsByDataSourceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    public partial class GetTotalNumberOfDataSourcesExecutionsByIdsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same int-count layout; unboxing a boxed long here throws InvalidCastException.
        /// </summary>
        private object[] results;
        
        public GetTotalNumberOfDataSourcesExecutionsByIdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    public partial class GetWaterCadObjectsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Three slots: Error1 0, UploadedFileMame 1, and the ModelStationsByType list 2 as the
        /// return value. Error1 is an ordinary output string, separate from the base Error
        /// property, so a call can complete with Error null while Error1 holds text.
        /// </summary>
        private object[] results;
        
        public GetWaterCadObjectsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Error1 still passes through RaiseExceptionIfNecessary, so it can be read only when the
        /// call itself did not fail or get cancelled.
        /// </summary>
        public string Error1 {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public string UploadedFileMame {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <summary>
        /// Result is slot 2, after the two strings.
        /// </summary>
        public System.Collections.Generic.List<ModelStationsByType> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ModelStationsByType>)(this.results[2]));
            }
        }
    }
    
    public partial class GetWaterCadObjectsExistingFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same three-slot layout as GetWaterCadObjects: Error1, UploadedFileMame, then the
        /// ModelStationsByType list.
        /// </summary>
        private object[] results;
        
        public GetWaterCadObjectsExistingFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Error1 is slot 0 and is checked separately from the base Error.
        /// </summary>
        public string Error1 {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public string UploadedFileMame {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public System.Collections.Generic.List<ModelStationsByType> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ModelStationsByType>)(this.results[2]));
            }
        }
    }
    
    public partial class GetWaterCadPatternsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Again Error1, UploadedFileMame and a ModelStationsByType list in slots 0 to 2.
        /// </summary>
        private object[] results;
        
        public GetWaterCadPatternsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Error1 {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public string UploadedFileMame {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public System.Collections.Generic.List<ModelStationsByType> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ModelStationsByType>)(this.results[2]));
            }
        }
    }
    
    public partial class GetWaterCadSchedulesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Outputs here are schedules in slot 0 as a DarwinSchedulerObj list, uploadedFileMame in
        /// 1, and a string return value in 2. Unlike the other WaterCad args, the list comes first
        /// rather than last.
        /// </summary>
        private object[] results;
        
        public GetWaterCadSchedulesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// schedules casts slot 0 to a list of DarwinSchedulerObj, a proxy-namespace type.
        /// </summary>
        public System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.DarwinSchedulerObj> schedules {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.DarwinSchedulerObj>)(this.results[0]));
            }
        }
        
        /// <summary>
        /// uploadedFileMame is slot 1, the same position UploadedFileMame holds in the other
        /// WaterCad args.
        /// </summary>
        public string uploadedFileMame {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <summary>
        /// Result is a string in slot 2, not a list.
        /// </summary>
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
    
    public partial class GetWaterGemsSourcesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// DataSource list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetWaterGemsSourcesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource>)(this.results[0]));
            }
        }
    }
    
    public partial class GetWaterGemsStructuresCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// A byte array in slot 0, returned without copying.
        /// </summary>
        private object[] results;
        
        public GetWaterGemsStructuresCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    public partial class GetWorkingDataSourcesAsDataSourcesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// DataSource list in slot 0.
        /// </summary>
        private object[] results;
        
        public GetWorkingDataSourcesAsDataSourcesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource>)(this.results[0]));
            }
        }
    }
    
    public partial class IsModelSourceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Result unboxes a bool. A null slot 0 throws NullReferenceException rather than reading
        /// as false, and a failed call throws from the check before that.
        /// </summary>
        private object[] results;
        
        public IsModelSourceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    public partial class IsSourceExecutingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// A bool from slot 0. False here is an answer from the service, since a failed or
        /// cancelled call makes the getter throw instead.
        /// </summary>
        private object[] results;
        
        public IsSourceExecutingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    public partial class SaveMapViewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// A single MapView from slot 0; null is passed on as null.
        /// </summary>
        private object[] results;
        
        public SaveMapViewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ValroDor.Security.Domain.MapView Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ValroDor.Security.Domain.MapView)(this.results[0]));
            }
        }
    }
    
    public partial class UploadReportTemplateFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Two slots: NewFileName 0 and the string Result 1. Both are strings, so swapped indices
        /// would still compile and run, returning each value under the other's name.
        /// </summary>
        private object[] results;
        
        public UploadReportTemplateFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// NewFileName is an out string placed before the return value.
        /// </summary>
        public string NewFileName {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    public partial class UploadTempFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// fileID is in slot 0 and the string return value in slot 1, the out value first as in
        /// UploadReportTemplateFile.
        /// </summary>
        private object[] results;
        
        public UploadTempFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// fileID is a reference cast, so null is returned as null.
        /// </summary>
        public string fileID {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    public partial class ValidateReportMarkersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// ReportMarkerID list in slot 0; an empty list and null are both possible and are passed
        /// on unchanged.
        /// </summary>
        private object[] results;
        
        public ValidateReportMarkersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportMarkerID> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportMarkerID>)(this.results[0]));
            }
        }
    }
}
