namespace ValroDor.Client.Proxy.LogServiceProxy {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LogServiceProxy.ILogService")]
    public interface ILogService {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ILogService/AppendLoggingEvents")]
        void AppendLoggingEvents(System.Collections.Generic.List<ValroDor.Client.Proxy.LogServiceProxy.LoggingEventContainer> loggingEvents);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/ILogService/AppendLoggingEvents")]
        System.IAsyncResult BeginAppendLoggingEvents(System.Collections.Generic.List<ValroDor.Client.Proxy.LogServiceProxy.LoggingEventContainer> loggingEvents, System.AsyncCallback callback, object asyncState);
        
        void EndAppendLoggingEvents(System.IAsyncResult result);
    }
}
