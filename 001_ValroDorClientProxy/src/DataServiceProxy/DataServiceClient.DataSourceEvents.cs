namespace ValroDor.Client.Proxy.DataServiceProxy {
    public partial class DataServiceClient : System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>, ValroDor.Client.Proxy.DataServiceProxy.IDataService {
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetOPCSourcesCompletedEventArgs> GetOPCSourcesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetOtherSourcesCompletedEventArgs> GetOtherSourcesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetCyclicSourcesWithoutModelSourcesCompletedEventArgs> GetCyclicSourcesWithoutModelSourcesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetModelsForManageRunsCompletedEventArgs> GetModelsForManageRunsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetHTTPsForManageRunsCompletedEventArgs> GetHTTPsForManageRunsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetFTPsForManageRunsCompletedEventArgs> GetFTPsForManageRunsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetDataSourcesCompletedEventArgs> GetDataSourcesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetWorkingDataSourcesAsDataSourcesCompletedEventArgs> GetWorkingDataSourcesAsDataSourcesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetDataSourceExecutionsWithoutFilesByDataSourcePagingCompletedEventArgs> GetDataSourceExecutionsWithoutFilesByDataSourcePagingCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetDataSourcesExecutionsWithoutFilesByIdsPagingCompletedEventArgs> GetDataSourcesExecutionsWithoutFilesByIdsPagingCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetTotalNumberOfDataSourceExecutionsByDataSourceCompletedEventArgs> GetTotalNumberOfDataSourceExecutionsByDataSourceCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetTotalNumberOfDataSourcesExecutionsByIdsCompletedEventArgs> GetTotalNumberOfDataSourcesExecutionsByIdsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetDataSourceExecutionsWithoutFilesByDataSourceCompletedEventArgs> GetDataSourceExecutionsWithoutFilesByDataSourceCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetFilePathsByDataSourceExecutionCompletedEventArgs> GetFilePathsByDataSourceExecutionCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetDataSourcesWithDataImagesCompletedEventArgs> GetDataSourcesWithDataImagesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetImageGroupsFromSourceCompletedEventArgs> GetImageGroupsFromSourceCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetDateImagesCompletedEventArgs> GetDateImagesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetImageByIdCompletedEventArgs> GetImageByIdCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.UploadTempFileCompletedEventArgs> UploadTempFileCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteTempFileCompleted;
    }
}
