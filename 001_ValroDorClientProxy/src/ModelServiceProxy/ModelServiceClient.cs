namespace ValroDor.Client.Proxy.ModelServiceProxy
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ModelServiceClient : System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>, ValroDor.Client.Proxy.ModelServiceProxy.IModelService
    {
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginCheckIfCyclicSourceIdRunningDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndCheckIfCyclicSourceIdRunningDelegate;
        
        private System.Threading.SendOrPostCallback onCheckIfCyclicSourceIdRunningCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginEnableDisableDataSourceDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndEnableDisableDataSourceDelegate;
        
        private System.Threading.SendOrPostCallback onEnableDisableDataSourceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginStartCyclicDataSourceDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndStartCyclicDataSourceDelegate;
        
        private System.Threading.SendOrPostCallback onStartCyclicDataSourceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginStopCyclicDataSourceDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndStopCyclicDataSourceDelegate;
        
        private System.Threading.SendOrPostCallback onStopCyclicDataSourceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginStartCustomCyclicDataSourceRunDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndStartCustomCyclicDataSourceRunDelegate;
        
        private System.Threading.SendOrPostCallback onStartCustomCyclicDataSourceRunCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginStartModelsDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndStartModelsDelegate;
        
        private System.Threading.SendOrPostCallback onStartModelsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginStopModelsDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndStopModelsDelegate;
        
        private System.Threading.SendOrPostCallback onStopModelsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginStartFTPDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndStartFTPDelegate;
        
        private System.Threading.SendOrPostCallback onStartFTPCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginStopFTPDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndStopFTPDelegate;
        
        private System.Threading.SendOrPostCallback onStopFTPCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginStartHttpDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndStartHttpDelegate;
        
        private System.Threading.SendOrPostCallback onStartHttpCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginStopHttpDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndStopHttpDelegate;
        
        private System.Threading.SendOrPostCallback onStopHttpCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginStartOPCDataTransferDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndStartOPCDataTransferDelegate;
        
        private System.Threading.SendOrPostCallback onStartOPCDataTransferCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginStopOPCDataTransferDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndStopOPCDataTransferDelegate;
        
        private System.Threading.SendOrPostCallback onStopOPCDataTransferCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginStartSingleOPCDataTransferDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndStartSingleOPCDataTransferDelegate;
        
        private System.Threading.SendOrPostCallback onStartSingleOPCDataTransferCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginStopSingleOPCDataTransferDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndStopSingleOPCDataTransferDelegate;
        
        private System.Threading.SendOrPostCallback onStopSingleOPCDataTransferCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginStartCustomModelRunDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndStartCustomModelRunDelegate;
        
        private System.Threading.SendOrPostCallback onStartCustomModelRunCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginDownloadCustomRunDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndDownloadCustomRunDelegate;
        
        private System.Threading.SendOrPostCallback onDownloadCustomRunCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginCreateWgemsScenarioDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndCreateWgemsScenarioDelegate;
        
        private System.Threading.SendOrPostCallback onCreateWgemsScenarioCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginDeleteScenarioDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndDeleteScenarioDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteScenarioCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginStartScenarioDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndStartScenarioDelegate;
        
        private System.Threading.SendOrPostCallback onStartScenarioCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginStopScenarioDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndStopScenarioDelegate;
        
        private System.Threading.SendOrPostCallback onStopScenarioCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginExecuteScenarioDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndExecuteScenarioDelegate;
        
        private System.Threading.SendOrPostCallback onExecuteScenarioCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginGetOPCServersDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndGetOPCServersDelegate;
        
        private System.Threading.SendOrPostCallback onGetOPCServersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginGetOPCSignalsDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndGetOPCSignalsDelegate;
        
        private System.Threading.SendOrPostCallback onGetOPCSignalsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginBatchImportOPCDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndBatchImportOPCDelegate;
        
        private System.Threading.SendOrPostCallback onBatchImportOPCCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginCreateModelSourceDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndCreateModelSourceDelegate;
        
        private System.Threading.SendOrPostCallback onCreateModelSourceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginDeleteDataSourceDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndDeleteDataSourceDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteDataSourceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginCreateCyclicTimeSeriesDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndCreateCyclicTimeSeriesDelegate;
        
        private System.Threading.SendOrPostCallback onCreateCyclicTimeSeriesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginGetDataBaseTablesDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndGetDataBaseTablesDelegate;
        
        private System.Threading.SendOrPostCallback onGetDataBaseTablesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginGetDataTableColumnsDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndGetDataTableColumnsDelegate;
        
        private System.Threading.SendOrPostCallback onGetDataTableColumnsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginGetDataBaseSignalsDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndGetDataBaseSignalsDelegate;
        
        private System.Threading.SendOrPostCallback onGetDataBaseSignalsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginCreateOPCDataSourceDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndCreateOPCDataSourceDelegate;
        
        private System.Threading.SendOrPostCallback onCreateOPCDataSourceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginCreateDataSourceDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndCreateDataSourceDelegate;
        
        private System.Threading.SendOrPostCallback onCreateDataSourceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginCreatePointerTimeSeriesDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndCreatePointerTimeSeriesDelegate;
        
        private System.Threading.SendOrPostCallback onCreatePointerTimeSeriesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginSaveEnergySchedulleDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndSaveEnergySchedulleDelegate;
        
        private System.Threading.SendOrPostCallback onSaveEnergySchedulleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginDeleteEnergySchedulleDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndDeleteEnergySchedulleDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteEnergySchedulleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginSaveRiskDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndSaveRiskDelegate;
        
        private System.Threading.SendOrPostCallback onSaveRiskCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginDeleteRiskDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndDeleteRiskDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteRiskCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginSaveMonitoringLocationDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndSaveMonitoringLocationDelegate;
        
        private System.Threading.SendOrPostCallback onSaveMonitoringLocationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginDeleteLocationsDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndDeleteLocationsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteLocationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginSaveMonitoringStationDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndSaveMonitoringStationDelegate;
        
        private System.Threading.SendOrPostCallback onSaveMonitoringStationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginDeleteMonitoringStationsDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndDeleteMonitoringStationsDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteMonitoringStationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginSavePumpOperatorDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndSavePumpOperatorDelegate;
        
        private System.Threading.SendOrPostCallback onSavePumpOperatorCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginDeletePumpOperatorsDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndDeletePumpOperatorsDelegate;
        
        private System.Threading.SendOrPostCallback onDeletePumpOperatorsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginSavePumpGroupDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndSavePumpGroupDelegate;
        
        private System.Threading.SendOrPostCallback onSavePumpGroupCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginDeletePumpGroupDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndDeletePumpGroupDelegate;
        
        private System.Threading.SendOrPostCallback onDeletePumpGroupCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginSaveOrUpdatePublisherDelegate;
        
        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndSaveOrUpdatePublisherDelegate;
        
        private System.Threading.SendOrPostCallback onSaveOrUpdatePublisherCompletedDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginDeletePublishersDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndDeletePublishersDelegate;

        private System.Threading.SendOrPostCallback onDeletePublishersCompletedDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginSendTestEMailDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndSendTestEMailDelegate;

        private System.Threading.SendOrPostCallback onSendTestEMailCompletedDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginCreateDistributionDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndCreateDistributionDelegate;

        private System.Threading.SendOrPostCallback onCreateDistributionCompletedDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginUpdateDistributionDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndUpdateDistributionDelegate;

        private System.Threading.SendOrPostCallback onUpdateDistributionCompletedDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginDeleteDistributionDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndDeleteDistributionDelegate;

        private System.Threading.SendOrPostCallback onDeleteDistributionCompletedDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginSaveReportTemplateDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndSaveReportTemplateDelegate;

        private System.Threading.SendOrPostCallback onSaveReportTemplateCompletedDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginDeleReportTemplatesDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndDeleReportTemplatesDelegate;

        private System.Threading.SendOrPostCallback onDeleReportTemplatesCompletedDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginSaveReportDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndSaveReportDelegate;

        private System.Threading.SendOrPostCallback onSaveReportCompletedDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginDeleteReportsDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndDeleteReportsDelegate;

        private System.Threading.SendOrPostCallback onDeleteReportsCompletedDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginSavePublicationDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndSavePublicationDelegate;

        private System.Threading.SendOrPostCallback onSavePublicationCompletedDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginDeletePublicationsDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndDeletePublicationsDelegate;

        private System.Threading.SendOrPostCallback onDeletePublicationsCompletedDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginCreateParametersDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndCreateParametersDelegate;

        private System.Threading.SendOrPostCallback onCreateParametersCompletedDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginDeleteParametersDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndDeleteParametersDelegate;

        private System.Threading.SendOrPostCallback onDeleteParametersCompletedDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginCreateParameterUnitsDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndCreateParameterUnitsDelegate;

        private System.Threading.SendOrPostCallback onCreateParameterUnitsCompletedDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginDeleteParameterUnitsDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndDeleteParameterUnitsDelegate;

        private System.Threading.SendOrPostCallback onDeleteParameterUnitsCompletedDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginSaveOrUpdateProgramDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndSaveOrUpdateProgramDelegate;

        private System.Threading.SendOrPostCallback onSaveOrUpdateProgramCompletedDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.BeginOperationDelegate onBeginDeleteProgramsDelegate;

        private System.ServiceModel.ClientBase<ValroDor.Client.Proxy.ModelServiceProxy.IModelService>.EndOperationDelegate onEndDeleteProgramsDelegate;

        private System.Threading.SendOrPostCallback onDeleteProgramsCompletedDelegate;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> startCyclicDataSourceCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> stopCyclicDataSourceCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> startCustomCyclicDataSourceRunCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> startModelsCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> stopModelsCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> startFTPCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> stopFTPCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> startHttpCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> stopHttpCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> startOPCDataTransferCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> stopOPCDataTransferCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> startSingleOPCDataTransferCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> stopSingleOPCDataTransferCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> startCustomModelRunCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> downloadCustomRunCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> createWgemsScenarioCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteScenarioCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> startScenarioCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> stopScenarioCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> executeScenarioCompleted;
        
        private System.EventHandler<GetOPCServersCompletedEventArgs> getOPCServersCompleted;
        
        private System.EventHandler<GetOPCSignalsCompletedEventArgs> getOPCSignalsCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> batchImportOPCCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> createModelSourceCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteDataSourceCompleted;
        
        private System.EventHandler<CreateCyclicTimeSeriesCompletedEventArgs> createCyclicTimeSeriesCompleted;
        
        private System.EventHandler<GetDataBaseTablesCompletedEventArgs> getDataBaseTablesCompleted;
        
        private System.EventHandler<GetDataTableColumnsCompletedEventArgs> getDataTableColumnsCompleted;
        
        private System.EventHandler<GetDataBaseSignalsCompletedEventArgs> getDataBaseSignalsCompleted;
        
        private System.EventHandler<CreateOPCDataSourceCompletedEventArgs> createOPCDataSourceCompleted;
        
        private System.EventHandler<CreateDataSourceCompletedEventArgs> createDataSourceCompleted;
        
        private System.EventHandler<CreatePointerTimeSeriesCompletedEventArgs> createPointerTimeSeriesCompleted;
        
        private System.EventHandler<SaveEnergySchedulleCompletedEventArgs> saveEnergySchedulleCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteEnergySchedulleCompleted;
        
        private System.EventHandler<SaveRiskCompletedEventArgs> saveRiskCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteRiskCompleted;
        
        private System.EventHandler<SaveMonitoringLocationCompletedEventArgs> saveMonitoringLocationCompleted;
        
        private System.EventHandler<DeleteLocationsCompletedEventArgs> deleteLocationsCompleted;
        
        private System.EventHandler<SaveMonitoringStationCompletedEventArgs> saveMonitoringStationCompleted;
        
        private System.EventHandler<DeleteMonitoringStationsCompletedEventArgs> deleteMonitoringStationsCompleted;
        
        private System.EventHandler<SavePumpOperatorCompletedEventArgs> savePumpOperatorCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deletePumpOperatorsCompleted;
        
        private System.EventHandler<SavePumpGroupCompletedEventArgs> savePumpGroupCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deletePumpGroupCompleted;
        
        private System.EventHandler<SaveOrUpdatePublisherCompletedEventArgs> saveOrUpdatePublisherCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deletePublishersCompleted;
        
        private System.EventHandler<SendTestEMailCompletedEventArgs> sendTestEMailCompleted;
        
        private System.EventHandler<CreateDistributionCompletedEventArgs> createDistributionCompleted;
        
        private System.EventHandler<UpdateDistributionCompletedEventArgs> updateDistributionCompleted;
        
        private System.EventHandler<DeleteDistributionCompletedEventArgs> deleteDistributionCompleted;
        
        private System.EventHandler<SaveReportTemplateCompletedEventArgs> saveReportTemplateCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleReportTemplatesCompleted;
        
        private System.EventHandler<SaveReportCompletedEventArgs> saveReportCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteReportsCompleted;
        
        private System.EventHandler<SavePublicationCompletedEventArgs> savePublicationCompleted;
        
        private System.EventHandler<DeletePublicationsCompletedEventArgs> deletePublicationsCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> createParametersCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteParametersCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> createParameterUnitsCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteParameterUnitsCompleted;
        
        private System.EventHandler<SaveOrUpdateProgramCompletedEventArgs> saveOrUpdateProgramCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteProgramsCompleted;
        
        public ModelServiceClient()
        {
        }

        public ModelServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        public ModelServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public ModelServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public ModelServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        public event System.EventHandler<CheckIfCyclicSourceIdRunningCompletedEventArgs> CheckIfCyclicSourceIdRunningCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EnableDisableDataSourceCompleted;
	}
}
