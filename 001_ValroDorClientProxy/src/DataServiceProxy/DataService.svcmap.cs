/*
 * A client-side WCF proxy for the IDataService contract: DataServiceClient inherits channel
 * creation, opening and closing from ClientBase, and its constructors differ only in where the
 * endpoint comes from. That source is either the application's configuration file, a named
 * configuration entry with an optional address override, or a binding and address built in code.
 * It also declares completion events in the event-based asynchronous style: operations that return
 * nothing report through the plain AsyncCompletedEventArgs, while the rest use their own
 * event-argument types that carry the result. The class is partial so members can be added in
 * another file, and warning 1591 about undocumented public members is switched off here and
 * restored after the namespace.
 */
#pragma warning disable 1591

namespace ValroDor.Client.Proxy.DataServiceProxy {
    
    /// <summary>
    /// This class was generated automatically by the tool.
    /// Editing is supported through partial classes.
    /// </summary>
    public partial class DataServiceClient : System.ServiceModel.ClientBase<ValroDor.Client.Proxy.DataServiceProxy.IDataService>, ValroDor.Client.Proxy.DataServiceProxy.IDataService {
        
        /// <summary>
        /// Passes no arguments, so ClientBase looks up the client endpoint for the IDataService
        /// contract in the application's configuration file; with no matching entry the client
        /// cannot be built, so a configuration section must exist before this constructor is used.
        /// </summary>
        public DataServiceClient() {
        }
        
        /// <summary>
        /// Selects the configuration entry whose name matches endpointConfigurationName, which
        /// matters when the configuration file lists more than one endpoint for the same contract;
        /// binding and address both come from that entry.
        /// </summary>
        public DataServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Takes binding and behaviours from the named configuration entry but replaces its address
        /// with remoteAddress, given as a URI string, so one entry can serve several servers that
        /// differ only in host or path.
        /// </summary>
        public DataServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Same as the string overload, but the address arrives as an EndpointAddress, which can
        /// carry an identity and headers in addition to the URI.
        /// </summary>
        public DataServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Builds the client entirely from code, with no configuration file lookup; the caller owns
        /// the choice of binding, so timeouts, message size limits and security settings come only
        /// from the Binding object passed here.
        /// </summary>
        public DataServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// æ<placeholder>è¦<placeholder>ç¨<placeholder>æ<placeholder>°å<placeholder>®è<placeholder>®ï¼?
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteParameterUnitsCompleted;
        
        /// <summary>
        /// æ<placeholder>£æµ<placeholder>®å<placeholder><placeholder>ç§?
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetParameterUnitsCompletedEventArgs> GetParameterUnitsCompleted;
        
        /// <summary>
        /// è<placeholder>·å<placeholder><placeholder>æ<placeholder>°æ<placeholder>®æ<placeholder><placeholder>ææ<placeholder>¯æ<placeholder><placeholder>æ<placeholder>®è<placeholder>·å<placeholder>ç
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetInspirationFilesCompletedEventArgs> GetInspirationFilesCompleted;
        
        /// <summary>
        /// èIDè·å<placeholder>ç®¡æ<placeholder>
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetParameterUnitsByIdCompletedEventArgs> GetParameterUnitsByIdCompleted;
        
        /// <summary>
        /// è<placeholder>·å<placeholder><placeholder>æ<placeholder>°æ<placeholder>®æ<placeholder><placeholder>ææ<placeholder>¯æ<placeholder><placeholder>æ<placeholder>®è<placeholder>·å<placeholder>ç
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetInspireFileCompletedEventArgs> GetInspireFileCompleted;
        
        /// <summary>
        /// è<placeholder>·å<placeholder>æ<placeholder>°æ<placeholder>®æ<placeholder>¥æ<placeholder><placeholder>ç»å<placeholder>¾
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetDataSourceRenderingImagesCompletedEventArgs> GetDataSourceRenderingImagesCompleted;
        
        /// <summary>
        /// è<placeholder>·å<placeholder>æ<placeholder>°æ<placeholder>®è<placeholder>°å<placeholder>
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetShcedulesCompletedEventArgs> GetShcedulesCompleted;
        
        /// <summary>
        /// è<placeholder>·å<placeholder>æ<placeholder>°æ<placeholder>®æ<placeholder>æ³µè¡¨æ ¼
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetPumpsCompletedEventArgs> GetPumpsCompleted;
        
        /// <summary>
        /// è<placeholder>·å<placeholder>æ³µè¡¨ç»è
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetPumpGroupsCompletedEventArgs> GetPumpGroupsCompleted;
        
        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs, so handlers receive only Error, Cancelled and
        /// UserState and no result value; a handler should check Error first, because a failed call
        /// is reported through this same event rather than thrown to the caller.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveChartDescriptionCompleted;
        
        /// <summary>
        /// ä¿å<placeholder>æ³µå<placeholder>°å<placeholder>°å±
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SavePumpChartDescriptionCompleted;
        
        /// <summary>
        /// è<placeholder>·å<placeholder>ææ<placeholder>ç<placeholder>®sensor graphå®ä¹
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetAllChartDescriptionCompletedEventArgs> GetAllChartDescriptionCompleted;
        
        /// <summary>
        /// è<placeholder>·å<placeholder>ææ<placeholder>ç<placeholder>®pumpå®ä¹
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetAllPumpChartDescriptionCompletedEventArgs> GetAllPumpChartDescriptionCompleted;
        
        /// <summary>
        /// é通è¿ID æ¥è¯¢ æ°æ®
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetChartDescriptionByIDCompletedEventArgs> GetChartDescriptionByIDCompleted;
        
        /// <summary>
        /// åè½<placeholder>ä¸?
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetPumpChartDescriptionByIDCompletedEventArgs> GetPumpChartDescriptionByIDCompleted;
        
        /// <summary>
        /// ä¿å<placeholder>å½<placeholder>å<placeholder>å<placeholder>°å±?
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.SaveMapViewCompletedEventArgs> SaveMapViewCompleted;
        
        /// <summary>
        /// è<placeholder>·å<placeholder>ææ<placeholder>å<placeholder>å<placeholder>å½<placeholder>
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetAllMapViewCompletedEventArgs> GetAllMapViewCompleted;
        
        /// <summary>
        /// æ<placeholder>¹æ®IDå<placeholder>¼åºå<placeholder>£åº>æéå<placeholder>ªè¿åå<placeholder>ç¼©å<placeholder>¾
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetMapViewsByIDNoTumbCompletedEventArgs> GetMapViewsByIDNoTumbCompleted;
        
        /// <summary>
        /// æ<placeholder>¹æ®IDå<placeholder>¼åºå<placeholder>£åº>æéè¿åå<placeholder>ç¼©å<placeholder>¾
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetMapViewByIdCompletedEventArgs> GetMapViewByIdCompleted;
        
        /// <summary>
        /// æ<placeholder>¥è¯¢ææ<placeholder>ç¨æ·?
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetAllUsersCompletedEventArgs> GetAllUsersCompleted;
        
        /// <summary>
        /// è<placeholder>·å<placeholder>ææ<placeholder>å<placeholder>å<placeholder>å<placeholder>ç
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetAllDistributionsCompletedEventArgs> GetAllDistributionsCompleted;
        
        /// <summary>
        /// è<placeholder>·å<placeholder>ææ<placeholder>å<placeholder>å<placeholder>å<placeholder>¸
        /// </summary>
        public event System.EventHandler<ValroDor.Client.Proxy.DataServiceProxy.GetAllPublicationsCompletedEventArgs> GetAllPublicationsCompleted;
    }
}
#pragma warning restore 1591
