namespace ValroDor.Client.Proxy.DataServiceProxy {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="DataServiceProxy.IDataService")]
    public interface IDataService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/DeleteParameterUnits", ReplyAction="http://tempuri.org/IDataService/DeleteParameterUnitsResponse")]
        void DeleteParameterUnits(ValroDor.TimeSeries.Domain.ParameterUnits parameterUnits);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/DeleteParameterUnits", ReplyAction="http://tempuri.org/IDataService/DeleteParameterUnitsResponse")]
        System.IAsyncResult BeginDeleteParameterUnits(ValroDor.TimeSeries.Domain.ParameterUnits parameterUnits, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteParameterUnits(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetParameterUnits", ReplyAction="http://tempuri.org/IDataService/GetParameterUnitsResponse")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> GetParameterUnits();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetParameterUnits", ReplyAction="http://tempuri.org/IDataService/GetParameterUnitsResponse")]
        System.IAsyncResult BeginGetParameterUnits(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> EndGetParameterUnits(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetInspirationFiles", ReplyAction="http://tempuri.org/IDataService/GetInspirationFilesResponse")]
        System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> GetInspirationFiles(ValroDor.MetaData.Domain.Inspire.InspireFile inspireFile);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetInspirationFiles", ReplyAction="http://tempuri.org/IDataService/GetInspirationFilesResponse")]
        System.IAsyncResult BeginGetInspirationFiles(ValroDor.MetaData.Domain.Inspire.InspireFile inspireFile, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> EndGetInspirationFiles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetParameterUnitsById", ReplyAction="http://tempuri.org/IDataService/GetParameterUnitsByIdResponse")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> GetParameterUnitsById(System.Collections.Generic.List<int> Id);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetParameterUnitsById", ReplyAction="http://tempuri.org/IDataService/GetParameterUnitsByIdResponse")]
        System.IAsyncResult BeginGetParameterUnitsById(System.Collections.Generic.List<int> Id, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> EndGetParameterUnitsById(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetInspireFile", ReplyAction="http://tempuri.org/IDataService/GetInspireFileResponse")]
        System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> GetInspireFile(ValroDor.MetaData.Domain.Inspire.InspireFile inspireFile);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetInspireFile", ReplyAction="http://tempuri.org/IDataService/GetInspireFileResponse")]
        System.IAsyncResult BeginGetInspireFile(ValroDor.MetaData.Domain.Inspire.InspireFile inspireFile, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> EndGetInspireFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetDataSourceRenderingImages", ReplyAction="http://tempuri.org/IDataService/GetDataSourceRenderingImagesResponse")]
        System.Collections.Generic.List<ValroDor.Operational.Domain.DataSourceImageRendering> GetDataSourceRenderingImages();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetDataSourceRenderingImages", ReplyAction="http://tempuri.org/IDataService/GetDataSourceRenderingImagesResponse")]
        System.IAsyncResult BeginGetDataSourceRenderingImages(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Operational.Domain.DataSourceImageRendering> EndGetDataSourceRenderingImages(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetShcedules", ReplyAction="http://tempuri.org/IDataService/GetShcedulesResponse")]
        System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.EnergySchedulle> GetShcedules();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetShcedules", ReplyAction="http://tempuri.org/IDataService/GetShcedulesResponse")]
        System.IAsyncResult BeginGetShcedules(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.EnergySchedulle> EndGetShcedules(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetPumps", ReplyAction="http://tempuri.org/IDataService/GetPumpsResponse")]
        System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.PumpOperator> GetPumps();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetPumps", ReplyAction="http://tempuri.org/IDataService/GetPumpsResponse")]
        System.IAsyncResult BeginGetPumps(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.PumpOperator> EndGetPumps(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetPumpGroups", ReplyAction="http://tempuri.org/IDataService/GetPumpGroupsResponse")]
        System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.PumpGroup> GetPumpGroups();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetPumpGroups", ReplyAction="http://tempuri.org/IDataService/GetPumpGroupsResponse")]
        System.IAsyncResult BeginGetPumpGroups(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.PumpGroup> EndGetPumpGroups(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/SaveChartDescription", ReplyAction="http://tempuri.org/IDataService/SaveChartDescriptionResponse")]
        void SaveChartDescription(ValroDor.Security.Domain.ChartDescription desc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/SaveChartDescription", ReplyAction="http://tempuri.org/IDataService/SaveChartDescriptionResponse")]
        System.IAsyncResult BeginSaveChartDescription(ValroDor.Security.Domain.ChartDescription desc, System.AsyncCallback callback, object asyncState);
        
        void EndSaveChartDescription(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/SavePumpChartDescription", ReplyAction="http://tempuri.org/IDataService/SavePumpChartDescriptionResponse")]
        void SavePumpChartDescription(ValroDor.Security.Domain.PumpChartDescription desc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/SavePumpChartDescription", ReplyAction="http://tempuri.org/IDataService/SavePumpChartDescriptionResponse")]
        System.IAsyncResult BeginSavePumpChartDescription(ValroDor.Security.Domain.PumpChartDescription desc, System.AsyncCallback callback, object asyncState);
        
        void EndSavePumpChartDescription(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllChartDescription", ReplyAction="http://tempuri.org/IDataService/GetAllChartDescriptionResponse")]
        System.Collections.Generic.List<ValroDor.Security.Domain.ChartDescription> GetAllChartDescription();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllChartDescription", ReplyAction="http://tempuri.org/IDataService/GetAllChartDescriptionResponse")]
        System.IAsyncResult BeginGetAllChartDescription(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Security.Domain.ChartDescription> EndGetAllChartDescription(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllPumpChartDescription", ReplyAction="http://tempuri.org/IDataService/GetAllPumpChartDescriptionResponse")]
        System.Collections.Generic.List<ValroDor.Security.Domain.PumpChartDescription> GetAllPumpChartDescription();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllPumpChartDescription", ReplyAction="http://tempuri.org/IDataService/GetAllPumpChartDescriptionResponse")]
        System.IAsyncResult BeginGetAllPumpChartDescription(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Security.Domain.PumpChartDescription> EndGetAllPumpChartDescription(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetChartDescriptionByID", ReplyAction="http://tempuri.org/IDataService/GetChartDescriptionByIDResponse")]
        ValroDor.Security.Domain.ChartDescription GetChartDescriptionByID(long id);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetChartDescriptionByID", ReplyAction="http://tempuri.org/IDataService/GetChartDescriptionByIDResponse")]
        System.IAsyncResult BeginGetChartDescriptionByID(long id, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Security.Domain.ChartDescription EndGetChartDescriptionByID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetPumpChartDescriptionByID", ReplyAction="http://tempuri.org/IDataService/GetPumpChartDescriptionByIDResponse")]
        ValroDor.Security.Domain.PumpChartDescription GetPumpChartDescriptionByID(long id);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetPumpChartDescriptionByID", ReplyAction="http://tempuri.org/IDataService/GetPumpChartDescriptionByIDResponse")]
        System.IAsyncResult BeginGetPumpChartDescriptionByID(long id, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Security.Domain.PumpChartDescription EndGetPumpChartDescriptionByID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/SaveMapView", ReplyAction="http://tempuri.org/IDataService/SaveMapViewResponse")]
        ValroDor.Security.Domain.MapView SaveMapView(ValroDor.Security.Domain.MapView view);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/SaveMapView", ReplyAction="http://tempuri.org/IDataService/SaveMapViewResponse")]
        System.IAsyncResult BeginSaveMapView(ValroDor.Security.Domain.MapView view, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Security.Domain.MapView EndSaveMapView(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllMapView", ReplyAction="http://tempuri.org/IDataService/GetAllMapViewResponse")]
        System.Collections.Generic.List<ValroDor.Security.Domain.MapView> GetAllMapView();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllMapView", ReplyAction="http://tempuri.org/IDataService/GetAllMapViewResponse")]
        System.IAsyncResult BeginGetAllMapView(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Security.Domain.MapView> EndGetAllMapView(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetMapViewsByIDNoTumb", ReplyAction="http://tempuri.org/IDataService/GetMapViewsByIDNoTumbResponse")]
        System.Collections.Generic.List<ValroDor.Security.Domain.MapView> GetMapViewsByIDNoTumb(System.Collections.Generic.List<long> viewIDs);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetMapViewsByIDNoTumb", ReplyAction="http://tempuri.org/IDataService/GetMapViewsByIDNoTumbResponse")]
        System.IAsyncResult BeginGetMapViewsByIDNoTumb(System.Collections.Generic.List<long> viewIDs, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Security.Domain.MapView> EndGetMapViewsByIDNoTumb(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetMapViewById", ReplyAction="http://tempuri.org/IDataService/GetMapViewByIdResponse")]
        ValroDor.Security.Domain.MapView GetMapViewById(long id);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetMapViewById", ReplyAction="http://tempuri.org/IDataService/GetMapViewByIdResponse")]
        System.IAsyncResult BeginGetMapViewById(long id, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Security.Domain.MapView EndGetMapViewById(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllUsers", ReplyAction="http://tempuri.org/IDataService/GetAllUsersResponse")]
        System.Collections.Generic.List<ValroDor.Security.Domain.Users> GetAllUsers();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllUsers", ReplyAction="http://tempuri.org/IDataService/GetAllUsersResponse")]
        System.IAsyncResult BeginGetAllUsers(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Security.Domain.Users> EndGetAllUsers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllDistributions", ReplyAction="http://tempuri.org/IDataService/GetAllDistributionsResponse")]
        System.Collections.Generic.List<ValroDor.Security.Domain.Distributions> GetAllDistributions();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllDistributions", ReplyAction="http://tempuri.org/IDataService/GetAllDistributionsResponse")]
        System.IAsyncResult BeginGetAllDistributions(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Security.Domain.Distributions> EndGetAllDistributions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllPublications", ReplyAction="http://tempuri.org/IDataService/GetAllPublicationsResponse")]
        System.Collections.Generic.List<ValroDor.Reporting.Domain.Publication> GetAllPublications();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllPublications", ReplyAction="http://tempuri.org/IDataService/GetAllPublicationsResponse")]
        System.IAsyncResult BeginGetAllPublications(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Reporting.Domain.Publication> EndGetAllPublications(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllExternalPrograms", ReplyAction="http://tempuri.org/IDataService/GetAllExternalProgramsResponse")]
        System.Collections.Generic.List<ValroDor.Operational.Domain.ExternalProgram> GetAllExternalPrograms();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllExternalPrograms", ReplyAction="http://tempuri.org/IDataService/GetAllExternalProgramsResponse")]
        System.IAsyncResult BeginGetAllExternalPrograms(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Operational.Domain.ExternalProgram> EndGetAllExternalPrograms(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetTimeSeriesValues", ReplyAction="http://tempuri.org/IDataService/GetTimeSeriesValuesResponse")]
        TimeSeriesValuesTransferObject GetTimeSeriesValues(long stationID, long parameterID, long domainID, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetTimeSeriesValues", ReplyAction="http://tempuri.org/IDataService/GetTimeSeriesValuesResponse")]
        System.IAsyncResult BeginGetTimeSeriesValues(long stationID, long parameterID, long domainID, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState);
        
        TimeSeriesValuesTransferObject EndGetTimeSeriesValues(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetTimeSeriesValuesIntervalIncluded", ReplyAction="http://tempuri.org/IDataService/GetTimeSeriesValuesIntervalIncludedResponse")]
        TimeSeriesValuesTransferObject GetTimeSeriesValuesIntervalIncluded(long stationID, long parameterID, long domainID, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetTimeSeriesValuesIntervalIncluded", ReplyAction="http://tempuri.org/IDataService/GetTimeSeriesValuesIntervalIncludedResponse")]
        System.IAsyncResult BeginGetTimeSeriesValuesIntervalIncluded(long stationID, long parameterID, long domainID, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState);
        
        TimeSeriesValuesTransferObject EndGetTimeSeriesValuesIntervalIncluded(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetLastTimeSeriesValues", ReplyAction="http://tempuri.org/IDataService/GetLastTimeSeriesValuesResponse")]
        TimeSeriesValuesTransferObject GetLastTimeSeriesValues(long stationID, long parameterID, long domainID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetLastTimeSeriesValues", ReplyAction="http://tempuri.org/IDataService/GetLastTimeSeriesValuesResponse")]
        System.IAsyncResult BeginGetLastTimeSeriesValues(long stationID, long parameterID, long domainID, System.AsyncCallback callback, object asyncState);
        
        TimeSeriesValuesTransferObject EndGetLastTimeSeriesValues(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetPumpTimeSeries", ReplyAction="http://tempuri.org/IDataService/GetPumpTimeSeriesResponse")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> GetPumpTimeSeries(long pumpID, System.Collections.Generic.List<long> sources, System.DateTime start, System.DateTime end);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetPumpTimeSeries", ReplyAction="http://tempuri.org/IDataService/GetPumpTimeSeriesResponse")]
        System.IAsyncResult BeginGetPumpTimeSeries(long pumpID, System.Collections.Generic.List<long> sources, System.DateTime start, System.DateTime end, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> EndGetPumpTimeSeries(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetPumpSchedulles", ReplyAction="http://tempuri.org/IDataService/GetPumpSchedullesResponse")]
        System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.EnergySchedulle> GetPumpSchedulles(long pumpID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetPumpSchedulles", ReplyAction="http://tempuri.org/IDataService/GetPumpSchedullesResponse")]
        System.IAsyncResult BeginGetPumpSchedulles(long pumpID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.EnergySchedulle> EndGetPumpSchedulles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetTimeSeriesWithMonitoringStations", ReplyAction="http://tempuri.org/IDataService/GetTimeSeriesWithMonitoringStationsResponse")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> GetTimeSeriesWithMonitoringStations();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetTimeSeriesWithMonitoringStations", ReplyAction="http://tempuri.org/IDataService/GetTimeSeriesWithMonitoringStationsResponse")]
        System.IAsyncResult BeginGetTimeSeriesWithMonitoringStations(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> EndGetTimeSeriesWithMonitoringStations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetTimeSeriesWithMonitoringStationsByParameter", ReplyAction="http://tempuri.org/IDataService/GetTimeSeriesWithMonitoringStationsByParameterResponse")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> GetTimeSeriesWithMonitoringStationsByParameter(long parameterID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetTimeSeriesWithMonitoringStationsByParameter", ReplyAction="http://tempuri.org/IDataService/GetTimeSeriesWithMonitoringStationsByParameterResponse")]
        System.IAsyncResult BeginGetTimeSeriesWithMonitoringStationsByParameter(long parameterID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> EndGetTimeSeriesWithMonitoringStationsByParameter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetTimeSeriesWithMonitoringStationsByParameterAndDomain", ReplyAction="http://tempuri.org/IDataService/GetTimeSeriesWithMonitoringStationsByParameterAndDomainRes" +
            "ponse")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> GetTimeSeriesWithMonitoringStationsByParameterAndDomain(long parameterID, long domainID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetTimeSeriesWithMonitoringStationsByParameterAndDomain", ReplyAction="http://tempuri.org/IDataService/GetTimeSeriesWithMonitoringStationsByParameterAndDomainRes" +
            "ponse")]
        System.IAsyncResult BeginGetTimeSeriesWithMonitoringStationsByParameterAndDomain(long parameterID, long domainID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> EndGetTimeSeriesWithMonitoringStationsByParameterAndDomain(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetTimeSeriesWithMonitoringStationsByMonitoringStation" +
            "", ReplyAction="http://tempuri.org/IDataService/GetTimeSeriesWithMonitoringStationsByMonitoringStation" +
            "Response")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> GetTimeSeriesWithMonitoringStationsByMonitoringStation(long monitoringStationID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetTimeSeriesWithMonitoringStationsByMonitoringStation" +
            "", ReplyAction="http://tempuri.org/IDataService/GetTimeSeriesWithMonitoringStationsByMonitoringStation" +
            "Response")]
        System.IAsyncResult BeginGetTimeSeriesWithMonitoringStationsByMonitoringStation(long monitoringStationID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.TimeSerie> EndGetTimeSeriesWithMonitoringStationsByMonitoringStation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetParametersByType", ReplyAction="http://tempuri.org/IDataService/GetParametersByTypeResponse")]
        System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.ParameterTypeWithParameterUnits> GetParametersByType(System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.ParameterTypeWithParameterUnits> types);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetParametersByType", ReplyAction="http://tempuri.org/IDataService/GetParametersByTypeResponse")]
        System.IAsyncResult BeginGetParametersByType(System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.ParameterTypeWithParameterUnits> types, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.ParameterTypeWithParameterUnits> EndGetParametersByType(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetTimeSerieWithValues", ReplyAction="http://tempuri.org/IDataService/GetTimeSerieWithValuesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.FTP.FTPSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.OPC.OPCSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.TimeSeries.Domain.CyclicTimeSerie))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.CyclicDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.TimeSeries.Domain.PointerTimeSeries))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.DataSources.Base.Domain.WorkingDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.HTTP.HttpSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Reporting.Domain.Publication))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.Models.ModelSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.Models.Scenario))]
        ValroDor.TimeSeries.Domain.TimeSerie GetTimeSerieWithValues(long dataSourceID, long parameterUnitID, long monitoringStationID, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetTimeSerieWithValues", ReplyAction="http://tempuri.org/IDataService/GetTimeSerieWithValuesResponse")]
        System.IAsyncResult BeginGetTimeSerieWithValues(long dataSourceID, long parameterUnitID, long monitoringStationID, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState);
        
        ValroDor.TimeSeries.Domain.TimeSerie EndGetTimeSerieWithValues(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllParameterUnits", ReplyAction="http://tempuri.org/IDataService/GetAllParameterUnitsResponse")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> GetAllParameterUnits();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllParameterUnits", ReplyAction="http://tempuri.org/IDataService/GetAllParameterUnitsResponse")]
        System.IAsyncResult BeginGetAllParameterUnits(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> EndGetAllParameterUnits(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllParametersWithUnits", ReplyAction="http://tempuri.org/IDataService/GetAllParametersWithUnitsResponse")]
        System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.ParameterTransferObject> GetAllParametersWithUnits();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllParametersWithUnits", ReplyAction="http://tempuri.org/IDataService/GetAllParametersWithUnitsResponse")]
        System.IAsyncResult BeginGetAllParametersWithUnits(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.ParameterTransferObject> EndGetAllParametersWithUnits(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllMonitoringStations", ReplyAction="http://tempuri.org/IDataService/GetAllMonitoringStationsResponse")]
        System.Collections.Generic.List<ValroDor.Topology.Domain.MonitoringStation> GetAllMonitoringStations();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllMonitoringStations", ReplyAction="http://tempuri.org/IDataService/GetAllMonitoringStationsResponse")]
        System.IAsyncResult BeginGetAllMonitoringStations(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Topology.Domain.MonitoringStation> EndGetAllMonitoringStations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllMonitoringLocations", ReplyAction="http://tempuri.org/IDataService/GetAllMonitoringLocationsResponse")]
        System.Collections.Generic.List<ValroDor.Topology.Domain.MonitoringLocation> GetAllMonitoringLocations();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllMonitoringLocations", ReplyAction="http://tempuri.org/IDataService/GetAllMonitoringLocationsResponse")]
        System.IAsyncResult BeginGetAllMonitoringLocations(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Topology.Domain.MonitoringLocation> EndGetAllMonitoringLocations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllDomainNames", ReplyAction="http://tempuri.org/IDataService/GetAllDomainNamesResponse")]
        System.Collections.Generic.List<string> GetAllDomainNames();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllDomainNames", ReplyAction="http://tempuri.org/IDataService/GetAllDomainNamesResponse")]
        System.IAsyncResult BeginGetAllDomainNames(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<string> EndGetAllDomainNames(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllMonitoringLocationNames", ReplyAction="http://tempuri.org/IDataService/GetAllMonitoringLocationNamesResponse")]
        System.Collections.Generic.List<string> GetAllMonitoringLocationNames();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllMonitoringLocationNames", ReplyAction="http://tempuri.org/IDataService/GetAllMonitoringLocationNamesResponse")]
        System.IAsyncResult BeginGetAllMonitoringLocationNames(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<string> EndGetAllMonitoringLocationNames(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllMonitoringStationCodes", ReplyAction="http://tempuri.org/IDataService/GetAllMonitoringStationCodesResponse")]
        System.Collections.Generic.List<string> GetAllMonitoringStationCodes();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllMonitoringStationCodes", ReplyAction="http://tempuri.org/IDataService/GetAllMonitoringStationCodesResponse")]
        System.IAsyncResult BeginGetAllMonitoringStationCodes(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<string> EndGetAllMonitoringStationCodes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetFieldSourcesForProperty", ReplyAction="http://tempuri.org/IDataService/GetFieldSourcesForPropertyResponse")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> GetFieldSourcesForProperty(string valroDorPropertyName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetFieldSourcesForProperty", ReplyAction="http://tempuri.org/IDataService/GetFieldSourcesForPropertyResponse")]
        System.IAsyncResult BeginGetFieldSourcesForProperty(string valroDorPropertyName, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> EndGetFieldSourcesForProperty(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetFieldData", ReplyAction="http://tempuri.org/IDataService/GetFieldDataResponse")]
        byte[] GetFieldData();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetFieldData", ReplyAction="http://tempuri.org/IDataService/GetFieldDataResponse")]
        System.IAsyncResult BeginGetFieldData(System.AsyncCallback callback, object asyncState);
        
        byte[] EndGetFieldData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetGridDataData", ReplyAction="http://tempuri.org/IDataService/GetGridDataDataResponse")]
        ValroDor.Client.Proxy.DataServiceProxy.RemoteGridFileInfo GetGridDataData(ValroDor.Client.Proxy.DataServiceProxy.HDFRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetGridDataData", ReplyAction="http://tempuri.org/IDataService/GetGridDataDataResponse")]
        System.IAsyncResult BeginGetGridDataData(ValroDor.Client.Proxy.DataServiceProxy.HDFRequest request, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Client.Proxy.DataServiceProxy.RemoteGridFileInfo EndGetGridDataData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/DownloadFile", ReplyAction="http://tempuri.org/IDataService/DownloadFileResponse")]
        ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo DownloadFile(ValroDor.Client.Proxy.DataServiceProxy.DownloadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/DownloadFile", ReplyAction="http://tempuri.org/IDataService/DownloadFileResponse")]
        System.IAsyncResult BeginDownloadFile(ValroDor.Client.Proxy.DataServiceProxy.DownloadRequest request, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo EndDownloadFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/UploadFile", ReplyAction="http://tempuri.org/IDataService/UploadFileResponse")]
        ValroDor.Client.Proxy.DataServiceProxy.UploadFileResponse UploadFile(ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/UploadFile", ReplyAction="http://tempuri.org/IDataService/UploadFileResponse")]
        System.IAsyncResult BeginUploadFile(ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo request, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Client.Proxy.DataServiceProxy.UploadFileResponse EndUploadFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/UploadReportTemplateFile", ReplyAction="http://tempuri.org/IDataService/UploadReportTemplateFileResponse")]
        ValroDor.Client.Proxy.DataServiceProxy.UpLoadedFileInfo UploadReportTemplateFile(ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/UploadReportTemplateFile", ReplyAction="http://tempuri.org/IDataService/UploadReportTemplateFileResponse")]
        System.IAsyncResult BeginUploadReportTemplateFile(ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo request, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Client.Proxy.DataServiceProxy.UpLoadedFileInfo EndUploadReportTemplateFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/UploadFileWithDestination", ReplyAction="http://tempuri.org/IDataService/UploadFileWithDestinationResponse")]
        ValroDor.Client.Proxy.DataServiceProxy.UploadFileWithDestinationResponse UploadFileWithDestination(ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo2 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/UploadFileWithDestination", ReplyAction="http://tempuri.org/IDataService/UploadFileWithDestinationResponse")]
        System.IAsyncResult BeginUploadFileWithDestination(ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo2 request, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Client.Proxy.DataServiceProxy.UploadFileWithDestinationResponse EndUploadFileWithDestination(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetPublisherWorkingDirectory", ReplyAction="http://tempuri.org/IDataService/GetPublisherWorkingDirectoryResponse")]
        string GetPublisherWorkingDirectory();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetPublisherWorkingDirectory", ReplyAction="http://tempuri.org/IDataService/GetPublisherWorkingDirectoryResponse")]
        System.IAsyncResult BeginGetPublisherWorkingDirectory(System.AsyncCallback callback, object asyncState);
        
        string EndGetPublisherWorkingDirectory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/DownloadMetafile", ReplyAction="http://tempuri.org/IDataService/DownloadMetafileResponse")]
        ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo2 DownloadMetafile(ValroDor.Client.Proxy.DataServiceProxy.IdEncapsulator request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/DownloadMetafile", ReplyAction="http://tempuri.org/IDataService/DownloadMetafileResponse")]
        System.IAsyncResult BeginDownloadMetafile(ValroDor.Client.Proxy.DataServiceProxy.IdEncapsulator request, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo2 EndDownloadMetafile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetReportCreators", ReplyAction="http://tempuri.org/IDataService/GetReportCreatorsResponse")]
        System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription> GetReportCreators();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetReportCreators", ReplyAction="http://tempuri.org/IDataService/GetReportCreatorsResponse")]
        System.IAsyncResult BeginGetReportCreators(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription> EndGetReportCreators(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetExecutionReportCreators", ReplyAction="http://tempuri.org/IDataService/GetExecutionReportCreatorsResponse")]
        System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription> GetExecutionReportCreators();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetExecutionReportCreators", ReplyAction="http://tempuri.org/IDataService/GetExecutionReportCreatorsResponse")]
        System.IAsyncResult BeginGetExecutionReportCreators(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription> EndGetExecutionReportCreators(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetExportDataReportCreators", ReplyAction="http://tempuri.org/IDataService/GetExportDataReportCreatorsResponse")]
        System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription> GetExportDataReportCreators();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetExportDataReportCreators", ReplyAction="http://tempuri.org/IDataService/GetExportDataReportCreatorsResponse")]
        System.IAsyncResult BeginGetExportDataReportCreators(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportCreatorDescription> EndGetExportDataReportCreators(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/ValidateReportMarkers", ReplyAction="http://tempuri.org/IDataService/ValidateReportMarkersResponse")]
        System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportMarkerID> ValidateReportMarkers(ValroDor.Reporting.Domain.ReportCreatorDescription rcreator, string file, System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportMarkerID> reportMarkers);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/ValidateReportMarkers", ReplyAction="http://tempuri.org/IDataService/ValidateReportMarkersResponse")]
        System.IAsyncResult BeginValidateReportMarkers(ValroDor.Reporting.Domain.ReportCreatorDescription rcreator, string file, System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportMarkerID> reportMarkers, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportMarkerID> EndValidateReportMarkers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllReports", ReplyAction="http://tempuri.org/IDataService/GetAllReportsResponse")]
        System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportBase> GetAllReports();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllReports", ReplyAction="http://tempuri.org/IDataService/GetAllReportsResponse")]
        System.IAsyncResult BeginGetAllReports(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportBase> EndGetAllReports(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllPublishers", ReplyAction="http://tempuri.org/IDataService/GetAllPublishersResponse")]
        System.Collections.Generic.List<ValroDor.Reporting.Publish.Domain.PublishBase> GetAllPublishers();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllPublishers", ReplyAction="http://tempuri.org/IDataService/GetAllPublishersResponse")]
        System.IAsyncResult BeginGetAllPublishers(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Reporting.Publish.Domain.PublishBase> EndGetAllPublishers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetExistingReportTemplates", ReplyAction="http://tempuri.org/IDataService/GetExistingReportTemplatesResponse")]
        System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportTemplateFile> GetExistingReportTemplates();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetExistingReportTemplates", ReplyAction="http://tempuri.org/IDataService/GetExistingReportTemplatesResponse")]
        System.IAsyncResult BeginGetExistingReportTemplates(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Reporting.Domain.ReportTemplateFile> EndGetExistingReportTemplates(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/CreateReport", ReplyAction="http://tempuri.org/IDataService/CreateReportResponse")]
        ValroDor.Client.Proxy.DataServiceProxy.ReportCreationInfo CreateReport(ValroDor.Client.Proxy.DataServiceProxy.ReportData request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/CreateReport", ReplyAction="http://tempuri.org/IDataService/CreateReportResponse")]
        System.IAsyncResult BeginCreateReport(ValroDor.Client.Proxy.DataServiceProxy.ReportData request, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Client.Proxy.DataServiceProxy.ReportCreationInfo EndCreateReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/DownloadExistingReport", ReplyAction="http://tempuri.org/IDataService/DownloadExistingReportResponse")]
        ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo2 DownloadExistingReport(ValroDor.Client.Proxy.DataServiceProxy.ReportData request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/DownloadExistingReport", ReplyAction="http://tempuri.org/IDataService/DownloadExistingReportResponse")]
        System.IAsyncResult BeginDownloadExistingReport(ValroDor.Client.Proxy.DataServiceProxy.ReportData request, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo2 EndDownloadExistingReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/RemoveReportTempDir", ReplyAction="http://tempuri.org/IDataService/RemoveReportTempDirResponse")]
        void RemoveReportTempDir(string dir);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/RemoveReportTempDir", ReplyAction="http://tempuri.org/IDataService/RemoveReportTempDirResponse")]
        System.IAsyncResult BeginRemoveReportTempDir(string dir, System.AsyncCallback callback, object asyncState);
        
        void EndRemoveReportTempDir(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/IsSourceExecuting", ReplyAction="http://tempuri.org/IDataService/IsSourceExecutingResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.OPC.OPCSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.CyclicDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.DataSources.Base.Domain.WorkingDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.HTTP.HttpSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.FTP.FTPSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Reporting.Domain.Publication))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.Models.ModelSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.Models.Scenario))]
        bool IsSourceExecuting(ValroDor.TimeSeries.Domain.DataSource source);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/IsSourceExecuting", ReplyAction="http://tempuri.org/IDataService/IsSourceExecutingResponse")]
        System.IAsyncResult BeginIsSourceExecuting(ValroDor.TimeSeries.Domain.DataSource source, System.AsyncCallback callback, object asyncState);
        
        bool EndIsSourceExecuting(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/IsModelSource", ReplyAction="http://tempuri.org/IDataService/IsModelSourceResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.DataSources.Base.Domain.WorkingDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.CyclicDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.HTTP.HttpSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.FTP.FTPSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Reporting.Domain.Publication))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.OPC.OPCSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.Models.ModelSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.Models.Scenario))]
        bool IsModelSource(ValroDor.TimeSeries.Domain.DataSource source);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/IsModelSource", ReplyAction="http://tempuri.org/IDataService/IsModelSourceResponse")]
        System.IAsyncResult BeginIsModelSource(ValroDor.TimeSeries.Domain.DataSource source, System.AsyncCallback callback, object asyncState);
        
        bool EndIsModelSource(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetSimpleSources", ReplyAction="http://tempuri.org/IDataService/GetSimpleSourcesResponse")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> GetSimpleSources();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetSimpleSources", ReplyAction="http://tempuri.org/IDataService/GetSimpleSourcesResponse")]
        System.IAsyncResult BeginGetSimpleSources(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> EndGetSimpleSources(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetModelSources", ReplyAction="http://tempuri.org/IDataService/GetModelSourcesResponse")]
        System.Collections.Generic.List<ValroDor.Operational.Domain.CyclicDataSource> GetModelSources();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetModelSources", ReplyAction="http://tempuri.org/IDataService/GetModelSourcesResponse")]
        System.IAsyncResult BeginGetModelSources(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Operational.Domain.CyclicDataSource> EndGetModelSources(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetOPCSources", ReplyAction="http://tempuri.org/IDataService/GetOPCSourcesResponse")]
        System.Collections.Generic.List<ValroDor.Operational.Domain.OPC.OPCSource> GetOPCSources();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetOPCSources", ReplyAction="http://tempuri.org/IDataService/GetOPCSourcesResponse")]
        System.IAsyncResult BeginGetOPCSources(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Operational.Domain.OPC.OPCSource> EndGetOPCSources(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetOtherSources", ReplyAction="http://tempuri.org/IDataService/GetOtherSourcesResponse")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> GetOtherSources();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetOtherSources", ReplyAction="http://tempuri.org/IDataService/GetOtherSourcesResponse")]
        System.IAsyncResult BeginGetOtherSources(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> EndGetOtherSources(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetCyclicSourcesWithoutModelSources", ReplyAction="http://tempuri.org/IDataService/GetCyclicSourcesWithoutModelSourcesResponse")]
        System.Collections.Generic.List<ValroDor.Operational.Domain.CyclicDataSource> GetCyclicSourcesWithoutModelSources();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetCyclicSourcesWithoutModelSources", ReplyAction="http://tempuri.org/IDataService/GetCyclicSourcesWithoutModelSourcesResponse")]
        System.IAsyncResult BeginGetCyclicSourcesWithoutModelSources(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Operational.Domain.CyclicDataSource> EndGetCyclicSourcesWithoutModelSources(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetModelsForManageRuns", ReplyAction="http://tempuri.org/IDataService/GetModelsForManageRunsResponse")]
        System.Collections.Generic.List<ValroDor.Operational.Domain.Models.ModelSource> GetModelsForManageRuns();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetModelsForManageRuns", ReplyAction="http://tempuri.org/IDataService/GetModelsForManageRunsResponse")]
        System.IAsyncResult BeginGetModelsForManageRuns(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Operational.Domain.Models.ModelSource> EndGetModelsForManageRuns(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetHTTPsForManageRuns", ReplyAction="http://tempuri.org/IDataService/GetHTTPsForManageRunsResponse")]
        System.Collections.Generic.List<ValroDor.Operational.Domain.HTTP.HttpSource> GetHTTPsForManageRuns();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetHTTPsForManageRuns", ReplyAction="http://tempuri.org/IDataService/GetHTTPsForManageRunsResponse")]
        System.IAsyncResult BeginGetHTTPsForManageRuns(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Operational.Domain.HTTP.HttpSource> EndGetHTTPsForManageRuns(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetFTPsForManageRuns", ReplyAction="http://tempuri.org/IDataService/GetFTPsForManageRunsResponse")]
        System.Collections.Generic.List<ValroDor.Operational.Domain.FTP.FTPSource> GetFTPsForManageRuns();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetFTPsForManageRuns", ReplyAction="http://tempuri.org/IDataService/GetFTPsForManageRunsResponse")]
        System.IAsyncResult BeginGetFTPsForManageRuns(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Operational.Domain.FTP.FTPSource> EndGetFTPsForManageRuns(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetDataSources", ReplyAction="http://tempuri.org/IDataService/GetDataSourcesResponse")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> GetDataSources();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetDataSources", ReplyAction="http://tempuri.org/IDataService/GetDataSourcesResponse")]
        System.IAsyncResult BeginGetDataSources(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> EndGetDataSources(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetWorkingDataSourcesAsDataSources", ReplyAction="http://tempuri.org/IDataService/GetWorkingDataSourcesAsDataSourcesResponse")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> GetWorkingDataSourcesAsDataSources();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetWorkingDataSourcesAsDataSources", ReplyAction="http://tempuri.org/IDataService/GetWorkingDataSourcesAsDataSourcesResponse")]
        System.IAsyncResult BeginGetWorkingDataSourcesAsDataSources(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> EndGetWorkingDataSourcesAsDataSources(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetDataSourceExecutionsWithoutFilesByDataSourcePaging" +
            "", ReplyAction="http://tempuri.org/IDataService/GetDataSourceExecutionsWithoutFilesByDataSourcePaging" +
            "Response")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.FTP.FTPSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.OPC.OPCSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.CyclicDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.DataSources.Base.Domain.WorkingDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.HTTP.HttpSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Reporting.Domain.Publication))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.Models.ModelSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.Models.Scenario))]
        System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.DataSourceExecution> GetDataSourceExecutionsWithoutFilesByDataSourcePaging(out int totalItems, ValroDor.TimeSeries.Domain.DataSource dataSource, int start, int itemCount);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetDataSourceExecutionsWithoutFilesByDataSourcePaging" +
            "", ReplyAction="http://tempuri.org/IDataService/GetDataSourceExecutionsWithoutFilesByDataSourcePaging" +
            "Response")]
        System.IAsyncResult BeginGetDataSourceExecutionsWithoutFilesByDataSourcePaging(ValroDor.TimeSeries.Domain.DataSource dataSource, int start, int itemCount, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.DataSourceExecution> EndGetDataSourceExecutionsWithoutFilesByDataSourcePaging(out int totalItems, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetDataSourcesExecutionsWithoutFilesByIdsPaging", ReplyAction="http://tempuri.org/IDataService/GetDataSourcesExecutionsWithoutFilesByIdsPagingRe" +
            "sponse")]
        System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.SourceExecutionWithFiles> GetDataSourcesExecutionsWithoutFilesByIdsPaging(System.Collections.Generic.List<long> sourceIds, int start, int itemCount, bool onlyFailed, System.DateTime startTime, System.DateTime end);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetDataSourcesExecutionsWithoutFilesByIdsPaging", ReplyAction="http://tempuri.org/IDataService/GetDataSourcesExecutionsWithoutFilesByIdsPagingRe" +
            "sponse")]
        System.IAsyncResult BeginGetDataSourcesExecutionsWithoutFilesByIdsPaging(System.Collections.Generic.List<long> sourceIds, int start, int itemCount, bool onlyFailed, System.DateTime startTime, System.DateTime end, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.SourceExecutionWithFiles> EndGetDataSourcesExecutionsWithoutFilesByIdsPaging(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetTotalNumberOfDataSourceExecutionsByDataSource", ReplyAction="http://tempuri.org/IDataService/GetTotalNumberOfDataSourceExecutionsByDataSourceRes" +
            "ponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.FTP.FTPSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.OPC.OPCSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.CyclicDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.DataSources.Base.Domain.WorkingDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.HTTP.HttpSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Reporting.Domain.Publication))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.Models.ModelSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.Models.Scenario))]
        int GetTotalNumberOfDataSourceExecutionsByDataSource(ValroDor.TimeSeries.Domain.DataSource dataSource);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetTotalNumberOfDataSourceExecutionsByDataSource", ReplyAction="http://tempuri.org/IDataService/GetTotalNumberOfDataSourceExecutionsByDataSourceRes" +
            "ponse")]
        System.IAsyncResult BeginGetTotalNumberOfDataSourceExecutionsByDataSource(ValroDor.TimeSeries.Domain.DataSource dataSource, System.AsyncCallback callback, object asyncState);
        
        int EndGetTotalNumberOfDataSourceExecutionsByDataSource(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetTotalNumberOfDataSourcesExecutionsByIds", ReplyAction="http://tempuri.org/IDataService/GetTotalNumberOfDataSourcesExecutionsByIdsResponse" +
            "")]
        int GetTotalNumberOfDataSourcesExecutionsByIds(System.Collections.Generic.List<long> dataSourcesIDs, bool onlyFailed, System.DateTime startTime, System.DateTime end);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetTotalNumberOfDataSourcesExecutionsByIds", ReplyAction="http://tempuri.org/IDataService/GetTotalNumberOfDataSourcesExecutionsByIdsResponse" +
            "")]
        System.IAsyncResult BeginGetTotalNumberOfDataSourcesExecutionsByIds(System.Collections.Generic.List<long> dataSourcesIDs, bool onlyFailed, System.DateTime startTime, System.DateTime end, System.AsyncCallback callback, object asyncState);
        
        int EndGetTotalNumberOfDataSourcesExecutionsByIds(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetDataSourceExecutionsWithoutFilesByDataSource", ReplyAction="http://tempuri.org/IDataService/GetDataSourceExecutionsWithoutFilesByDataSourceResp" +
            "onse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.Models.ModelSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.FTP.FTPSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.OPC.OPCSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.CyclicDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.DataSources.Base.Domain.WorkingDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.HTTP.HttpSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Reporting.Domain.Publication))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.Models.Scenario))]
        System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.DataSourceExecution> GetDataSourceExecutionsWithoutFilesByDataSource(ValroDor.TimeSeries.Domain.DataSource dataSource);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetDataSourceExecutionsWithoutFilesByDataSource", ReplyAction="http://tempuri.org/IDataService/GetDataSourceExecutionsWithoutFilesByDataSourceResp" +
            "onse")]
        System.IAsyncResult BeginGetDataSourceExecutionsWithoutFilesByDataSource(ValroDor.TimeSeries.Domain.DataSource dataSource, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.DataSources.Base.Domain.DataSourceExecution> EndGetDataSourceExecutionsWithoutFilesByDataSource(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetFilePathsByDataSourceExecution", ReplyAction="http://tempuri.org/IDataService/GetFilePathsByDataSourceExecutionResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.FTP.FTPSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.OPC.OPCSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.CyclicDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.HTTP.HttpSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Reporting.Domain.Publication))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.Models.ModelRun))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.Models.ModelSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ValroDor.Operational.Domain.Models.Scenario))]
        System.Collections.Generic.List<string> GetFilePathsByDataSourceExecution(ValroDor.DataSources.Base.Domain.DataSourceExecution dataSourceExecution);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetFilePathsByDataSourceExecution", ReplyAction="http://tempuri.org/IDataService/GetFilePathsByDataSourceExecutionResponse")]
        System.IAsyncResult BeginGetFilePathsByDataSourceExecution(ValroDor.DataSources.Base.Domain.DataSourceExecution dataSourceExecution, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<string> EndGetFilePathsByDataSourceExecution(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetDataSourcesWithDataImages", ReplyAction="http://tempuri.org/IDataService/GetDataSourcesWithDataImagesResponse")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> GetDataSourcesWithDataImages();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetDataSourcesWithDataImages", ReplyAction="http://tempuri.org/IDataService/GetDataSourcesWithDataImagesResponse")]
        System.IAsyncResult BeginGetDataSourcesWithDataImages(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> EndGetDataSourcesWithDataImages(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetImageGroupsFromSource", ReplyAction="http://tempuri.org/IDataService/GetImageGroupsFromSourceResponse")]
        System.Collections.Generic.List<ValroDor.MetaData.Domain.Images.DataImageGroup> GetImageGroupsFromSource(long sourceID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetImageGroupsFromSource", ReplyAction="http://tempuri.org/IDataService/GetImageGroupsFromSourceResponse")]
        System.IAsyncResult BeginGetImageGroupsFromSource(long sourceID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.MetaData.Domain.Images.DataImageGroup> EndGetImageGroupsFromSource(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetDateImages", ReplyAction="http://tempuri.org/IDataService/GetDateImagesResponse")]
        System.Collections.Generic.List<ValroDor.MetaData.Domain.Images.DateImage> GetDateImages(long groupID, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetDateImages", ReplyAction="http://tempuri.org/IDataService/GetDateImagesResponse")]
        System.IAsyncResult BeginGetDateImages(long groupID, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.MetaData.Domain.Images.DateImage> EndGetDateImages(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetImageById", ReplyAction="http://tempuri.org/IDataService/GetImageByIdResponse")]
        byte[] GetImageById(long id);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetImageById", ReplyAction="http://tempuri.org/IDataService/GetImageByIdResponse")]
        System.IAsyncResult BeginGetImageById(long id, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGetImageById(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/UploadTempFile", ReplyAction="http://tempuri.org/IDataService/UploadTempFileResponse")]
        ValroDor.Client.Proxy.DataServiceProxy.UploadFile UploadTempFile(ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/UploadTempFile", ReplyAction="http://tempuri.org/IDataService/UploadTempFileResponse")]
        System.IAsyncResult BeginUploadTempFile(ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo request, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Client.Proxy.DataServiceProxy.UploadFile EndUploadTempFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/DeleteTempFile", ReplyAction="http://tempuri.org/IDataService/DeleteTempFileResponse")]
        void DeleteTempFile(System.Collections.Generic.List<string> fileIDs);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/DeleteTempFile", ReplyAction="http://tempuri.org/IDataService/DeleteTempFileResponse")]
        System.IAsyncResult BeginDeleteTempFile(System.Collections.Generic.List<string> fileIDs, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteTempFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetWaterCadObjects", ReplyAction="http://tempuri.org/IDataService/GetWaterCadObjectsResponse")]
        ValroDor.Client.Proxy.DataServiceProxy.ListOfModelStationsByType GetWaterCadObjects(ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetWaterCadObjects", ReplyAction="http://tempuri.org/IDataService/GetWaterCadObjectsResponse")]
        System.IAsyncResult BeginGetWaterCadObjects(ValroDor.Client.Proxy.DataServiceProxy.RemoteFileInfo request, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Client.Proxy.DataServiceProxy.ListOfModelStationsByType EndGetWaterCadObjects(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetWaterCadObjectsExistingFile", ReplyAction="http://tempuri.org/IDataService/GetWaterCadObjectsExistingFileResponse")]
        ValroDor.Client.Proxy.DataServiceProxy.ListOfModelStationsByType GetWaterCadObjectsExistingFile(ValroDor.Client.Proxy.DataServiceProxy.UploadFile request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetWaterCadObjectsExistingFile", ReplyAction="http://tempuri.org/IDataService/GetWaterCadObjectsExistingFileResponse")]
        System.IAsyncResult BeginGetWaterCadObjectsExistingFile(ValroDor.Client.Proxy.DataServiceProxy.UploadFile request, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Client.Proxy.DataServiceProxy.ListOfModelStationsByType EndGetWaterCadObjectsExistingFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetWaterCadPatterns", ReplyAction="http://tempuri.org/IDataService/GetWaterCadPatternsResponse")]
        ValroDor.Client.Proxy.DataServiceProxy.ListOfModelStationsByType GetWaterCadPatterns(ValroDor.Client.Proxy.DataServiceProxy.UploadFile request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetWaterCadPatterns", ReplyAction="http://tempuri.org/IDataService/GetWaterCadPatternsResponse")]
        System.IAsyncResult BeginGetWaterCadPatterns(ValroDor.Client.Proxy.DataServiceProxy.UploadFile request, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Client.Proxy.DataServiceProxy.ListOfModelStationsByType EndGetWaterCadPatterns(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetWaterGemsSources", ReplyAction="http://tempuri.org/IDataService/GetWaterGemsSourcesResponse")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> GetWaterGemsSources();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetWaterGemsSources", ReplyAction="http://tempuri.org/IDataService/GetWaterGemsSourcesResponse")]
        System.IAsyncResult BeginGetWaterGemsSources(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.DataSource> EndGetWaterGemsSources(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetWaterGemsStructures", ReplyAction="http://tempuri.org/IDataService/GetWaterGemsStructuresResponse")]
        byte[] GetWaterGemsStructures(long domainID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetWaterGemsStructures", ReplyAction="http://tempuri.org/IDataService/GetWaterGemsStructuresResponse")]
        System.IAsyncResult BeginGetWaterGemsStructures(long domainID, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGetWaterGemsStructures(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetWaterCadSchedules", ReplyAction="http://tempuri.org/IDataService/GetWaterCadSchedulesResponse")]
        ValroDor.Client.Proxy.DataServiceProxy.WaterCadSchedulers GetWaterCadSchedules(ValroDor.Client.Proxy.DataServiceProxy.UploadFile request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetWaterCadSchedules", ReplyAction="http://tempuri.org/IDataService/GetWaterCadSchedulesResponse")]
        System.IAsyncResult BeginGetWaterCadSchedules(ValroDor.Client.Proxy.DataServiceProxy.UploadFile request, System.AsyncCallback callback, object asyncState);
        
        ValroDor.Client.Proxy.DataServiceProxy.WaterCadSchedulers EndGetWaterCadSchedules(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetScenarios", ReplyAction="http://tempuri.org/IDataService/GetScenariosResponse")]
        System.Collections.Generic.List<ValroDor.Operational.Domain.Models.Scenario> GetScenarios();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetScenarios", ReplyAction="http://tempuri.org/IDataService/GetScenariosResponse")]
        System.IAsyncResult BeginGetScenarios(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Operational.Domain.Models.Scenario> EndGetScenarios(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetRisks", ReplyAction="http://tempuri.org/IDataService/GetRisksResponse")]
        System.Collections.Generic.List<ValroDor.RiskManagement.Domain.Risk> GetRisks();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetRisks", ReplyAction="http://tempuri.org/IDataService/GetRisksResponse")]
        System.IAsyncResult BeginGetRisks(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.RiskManagement.Domain.Risk> EndGetRisks(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetRiskById", ReplyAction="http://tempuri.org/IDataService/GetRiskByIdResponse")]
        ValroDor.RiskManagement.Domain.Risk GetRiskById(long id);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetRiskById", ReplyAction="http://tempuri.org/IDataService/GetRiskByIdResponse")]
        System.IAsyncResult BeginGetRiskById(long id, System.AsyncCallback callback, object asyncState);
        
        ValroDor.RiskManagement.Domain.Risk EndGetRiskById(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetRiskTransformations", ReplyAction="http://tempuri.org/IDataService/GetRiskTransformationsResponse")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.AssemblyDescription> GetRiskTransformations();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetRiskTransformations", ReplyAction="http://tempuri.org/IDataService/GetRiskTransformationsResponse")]
        System.IAsyncResult BeginGetRiskTransformations(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.AssemblyDescription> EndGetRiskTransformations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetRiskCombinations", ReplyAction="http://tempuri.org/IDataService/GetRiskCombinationsResponse")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.AssemblyDescription> GetRiskCombinations();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetRiskCombinations", ReplyAction="http://tempuri.org/IDataService/GetRiskCombinationsResponse")]
        System.IAsyncResult BeginGetRiskCombinations(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.AssemblyDescription> EndGetRiskCombinations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetFiles", ReplyAction="http://tempuri.org/IDataService/GetFilesResponse")]
        System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> GetFiles(string min, string max);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetFiles", ReplyAction="http://tempuri.org/IDataService/GetFilesResponse")]
        System.IAsyncResult BeginGetFiles(string min, string max, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> EndGetFiles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllFilesAsTransferObject", ReplyAction="http://tempuri.org/IDataService/GetAllFilesAsTransferObjectResponse")]
        System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.InspireFileTransferObject> GetAllFilesAsTransferObject();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllFilesAsTransferObject", ReplyAction="http://tempuri.org/IDataService/GetAllFilesAsTransferObjectResponse")]
        System.IAsyncResult BeginGetAllFilesAsTransferObject(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.Client.Proxy.DataServiceProxy.InspireFileTransferObject> EndGetAllFilesAsTransferObject(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllFilesAsIList", ReplyAction="http://tempuri.org/IDataService/GetAllFilesAsIListResponse")]
        System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> GetAllFilesAsIList();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllFilesAsIList", ReplyAction="http://tempuri.org/IDataService/GetAllFilesAsIListResponse")]
        System.IAsyncResult BeginGetAllFilesAsIList(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> EndGetAllFilesAsIList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetAllFilesById", ReplyAction="http://tempuri.org/IDataService/GetAllFilesByIdResponse")]
        ValroDor.MetaData.Domain.Inspire.InspireFile GetAllFilesById(long id);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetAllFilesById", ReplyAction="http://tempuri.org/IDataService/GetAllFilesByIdResponse")]
        System.IAsyncResult BeginGetAllFilesById(long id, System.AsyncCallback callback, object asyncState);
        
        ValroDor.MetaData.Domain.Inspire.InspireFile EndGetAllFilesById(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/DeleteFileById", ReplyAction="http://tempuri.org/IDataService/DeleteFileByIdResponse")]
        void DeleteFileById(long id);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/DeleteFileById", ReplyAction="http://tempuri.org/IDataService/DeleteFileByIdResponse")]
        System.IAsyncResult BeginDeleteFileById(long id, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteFileById(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetParametersFromFile", ReplyAction="http://tempuri.org/IDataService/GetParametersFromFileResponse")]
        System.Data.DataTable GetParametersFromFile(long id);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetParametersFromFile", ReplyAction="http://tempuri.org/IDataService/GetParametersFromFileResponse")]
        System.IAsyncResult BeginGetParametersFromFile(long id, System.AsyncCallback callback, object asyncState);
        
        System.Data.DataTable EndGetParametersFromFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/SaveFilesAndParameters", ReplyAction="http://tempuri.org/IDataService/SaveFilesAndParametersResponse")]
        void SaveFilesAndParameters(System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> inspireFile);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/SaveFilesAndParameters", ReplyAction="http://tempuri.org/IDataService/SaveFilesAndParametersResponse")]
        System.IAsyncResult BeginSaveFilesAndParameters(System.Collections.Generic.List<ValroDor.MetaData.Domain.Inspire.InspireFile> inspireFile, System.AsyncCallback callback, object asyncState);
        
        void EndSaveFilesAndParameters(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetParametersUnits", ReplyAction="http://tempuri.org/IDataService/GetParametersUnitsResponse")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> GetParametersUnits();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetParametersUnits", ReplyAction="http://tempuri.org/IDataService/GetParametersUnitsResponse")]
        System.IAsyncResult BeginGetParametersUnits(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> EndGetParametersUnits(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/SaveParameter", ReplyAction="http://tempuri.org/IDataService/SaveParameterResponse")]
        void SaveParameter(System.Collections.Generic.List<ValroDor.TimeSeries.Domain.Parameter> parameter);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/SaveParameter", ReplyAction="http://tempuri.org/IDataService/SaveParameterResponse")]
        System.IAsyncResult BeginSaveParameter(System.Collections.Generic.List<ValroDor.TimeSeries.Domain.Parameter> parameter, System.AsyncCallback callback, object asyncState);
        
        void EndSaveParameter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/UpdateParameter", ReplyAction="http://tempuri.org/IDataService/UpdateParameterResponse")]
        void UpdateParameter(ValroDor.TimeSeries.Domain.Parameter parameter);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/UpdateParameter", ReplyAction="http://tempuri.org/IDataService/UpdateParameterResponse")]
        System.IAsyncResult BeginUpdateParameter(ValroDor.TimeSeries.Domain.Parameter parameter, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateParameter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/DeleteParameter", ReplyAction="http://tempuri.org/IDataService/DeleteParameterResponse")]
        void DeleteParameter(ValroDor.TimeSeries.Domain.Parameter parameter);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/DeleteParameter", ReplyAction="http://tempuri.org/IDataService/DeleteParameterResponse")]
        System.IAsyncResult BeginDeleteParameter(ValroDor.TimeSeries.Domain.Parameter parameter, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteParameter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/GetParameter", ReplyAction="http://tempuri.org/IDataService/GetParameterResponse")]
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.Parameter> GetParameter();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/GetParameter", ReplyAction="http://tempuri.org/IDataService/GetParameterResponse")]
        System.IAsyncResult BeginGetParameter(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ValroDor.TimeSeries.Domain.Parameter> EndGetParameter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataService/SaveParametersUnits", ReplyAction="http://tempuri.org/IDataService/SaveParametersUnitsResponse")]
        void SaveParametersUnits(System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> parameterUnits);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDataService/SaveParametersUnits", ReplyAction="http://tempuri.org/IDataService/SaveParametersUnitsResponse")]
        System.IAsyncResult BeginSaveParametersUnits(System.Collections.Generic.List<ValroDor.TimeSeries.Domain.ParameterUnits> parameterUnits, System.AsyncCallback callback, object asyncState);
        
        void EndSaveParametersUnits(System.IAsyncResult result);
    }
}
