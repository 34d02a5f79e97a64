// Part of the DataServices stand-in: the server side of the data-service operations that other parts call
// (002 and 004), with the client proxy's SOAP names, computed from the catalogue and the files it names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Xml.Linq;
using ValroDor.Client.Proxy.DataServiceProxy;
using ValroDor.Operational.Domain;
using ValroDor.RiskManagement.Domain;
using ValroDor.Security.Domain;
using ValroDor.TimeSeries.Domain;
using ValroDor.Topology.Domain;

namespace ValroDor.DataServices
{
    [ServiceContract(Name = "IDataService", Namespace = "http://tempuri.org/")]
    public interface IDataService
    {
        [OperationContract(Action = "http://tempuri.org/IDataService/GetRisks", ReplyAction = "http://tempuri.org/IDataService/GetRisksResponse")]
        List<Risk> GetRisks();

        [OperationContract(Action = "http://tempuri.org/IDataService/GetWorkingDataSourcesAsDataSources", ReplyAction = "http://tempuri.org/IDataService/GetWorkingDataSourcesAsDataSourcesResponse")]
        List<DataSource> GetWorkingDataSourcesAsDataSources();

        [OperationContract(Action = "http://tempuri.org/IDataService/GetDataSources", ReplyAction = "http://tempuri.org/IDataService/GetDataSourcesResponse")]
        List<DataSource> GetDataSources();

        [OperationContract(Action = "http://tempuri.org/IDataService/GetAllMonitoringLocations", ReplyAction = "http://tempuri.org/IDataService/GetAllMonitoringLocationsResponse")]
        List<MonitoringLocation> GetAllMonitoringLocations();

        [OperationContract(Action = "http://tempuri.org/IDataService/GetAllMonitoringStations", ReplyAction = "http://tempuri.org/IDataService/GetAllMonitoringStationsResponse")]
        List<MonitoringStation> GetAllMonitoringStations();

        [OperationContract(Action = "http://tempuri.org/IDataService/GetTimeSeriesWithMonitoringStations", ReplyAction = "http://tempuri.org/IDataService/GetTimeSeriesWithMonitoringStationsResponse")]
        List<TimeSerie> GetTimeSeriesWithMonitoringStations();

        [OperationContract(Action = "http://tempuri.org/IDataService/GetTimeSeriesValues", ReplyAction = "http://tempuri.org/IDataService/GetTimeSeriesValuesResponse")]
        TimeSeriesValuesTransferObject GetTimeSeriesValues(long stationID, long parameterID, long domainID, DateTime startDate, DateTime endDate);

        [OperationContract(Action = "http://tempuri.org/IDataService/GetTimeSeriesValuesIntervalIncluded", ReplyAction = "http://tempuri.org/IDataService/GetTimeSeriesValuesIntervalIncludedResponse")]
        TimeSeriesValuesTransferObject GetTimeSeriesValuesIntervalIncluded(long stationID, long parameterID, long domainID, DateTime startDate, DateTime endDate);

        [OperationContract(Action = "http://tempuri.org/IDataService/GetAllMapView", ReplyAction = "http://tempuri.org/IDataService/GetAllMapViewResponse")]
        List<MapView> GetAllMapView();

        [OperationContract(Action = "http://tempuri.org/IDataService/SaveMapView", ReplyAction = "http://tempuri.org/IDataService/SaveMapViewResponse")]
        MapView SaveMapView(MapView view);

        [OperationContract(Action = "http://tempuri.org/IDataService/GetMapViewsByIDNoTumb", ReplyAction = "http://tempuri.org/IDataService/GetMapViewsByIDNoTumbResponse")]
        List<MapView> GetMapViewsByIDNoTumb(List<long> viewIDs);

        [OperationContract(Action = "http://tempuri.org/IDataService/GetDataSourceRenderingImages", ReplyAction = "http://tempuri.org/IDataService/GetDataSourceRenderingImagesResponse")]
        List<DataSourceImageRendering> GetDataSourceRenderingImages();

        [OperationContract(Action = "http://tempuri.org/IDataService/GetGridDataData", ReplyAction = "http://tempuri.org/IDataService/GetGridDataDataResponse")]
        RemoteGridFileInfo GetGridDataData(HDFRequest request);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DataService : IDataService
    {
        private readonly Catalogue catalogue;

        public DataService(Catalogue catalogue)
        {
            this.catalogue = catalogue;
        }

        public List<Risk> GetRisks()
        {
            var root = catalogue.Load();
            return root.Elements("risk").Select(e => catalogue.ToRisk(root, e)).ToList();
        }

        /// <summary>The data sources marked working="true".</summary>
        public List<DataSource> GetWorkingDataSourcesAsDataSources()
        {
            return catalogue.Load().Elements("dataSource").Where(e => (bool?)e.Attribute("working") ?? false).Select(Catalogue.ToDataSource).ToList();
        }

        public List<DataSource> GetDataSources()
        {
            return catalogue.Load().Elements("dataSource").Select(Catalogue.ToDataSource).ToList();
        }

        /// <summary>Each location with its stations; a station here leaves its Location unset (no cycle on the wire).</summary>
        public List<MonitoringLocation> GetAllMonitoringLocations()
        {
            var root = catalogue.Load();
            return root.Elements("location").Select(l =>
            {
                var location = Catalogue.ToLocation(l);
                foreach (var s in root.Elements("station").Where(s => Catalogue.Id(s, "location") == location.Id))
                    location.Stations.Add(new MonitoringStation { Id = Catalogue.Id(s), StationCode = Catalogue.Text(s, "code"), Description = Catalogue.Text(s, "description") });
                return location;
            }).ToList();
        }

        public List<MonitoringStation> GetAllMonitoringStations()
        {
            var root = catalogue.Load();
            return root.Elements("station").Select(e => catalogue.ToStation(root, e)).ToList();
        }

        public List<TimeSerie> GetTimeSeriesWithMonitoringStations()
        {
            var root = catalogue.Load();
            return root.Elements("series").Select(e => catalogue.ToSeries(root, e)).ToList();
        }

        /// <summary>The values of the series of that station, parameter and source with start &lt;= instant &lt;= end.</summary>
        public TimeSeriesValuesTransferObject GetTimeSeriesValues(long stationID, long parameterID, long domainID, DateTime startDate, DateTime endDate)
        {
            var values = SeriesValues(stationID, parameterID, domainID);
            return new TimeSeriesValuesTransferObject { TimeSeriesValues = values.Where(v => v.DateTime >= startDate && v.DateTime <= endDate).ToList() };
        }

        /// <summary>As GetTimeSeriesValues, plus the last value before start and the first after end, so the
        /// values cover the whole interval.</summary>
        public TimeSeriesValuesTransferObject GetTimeSeriesValuesIntervalIncluded(long stationID, long parameterID, long domainID, DateTime startDate, DateTime endDate)
        {
            var values = SeriesValues(stationID, parameterID, domainID);
            int start = values.FindIndex(v => v.DateTime >= startDate);
            int first = Math.Max(0, (start < 0 ? values.Count : start) - 1);
            int after = values.FindIndex(v => v.DateTime > endDate);
            int last = after < 0 ? values.Count - 1 : after;
            return new TimeSeriesValuesTransferObject { TimeSeriesValues = values.Skip(first).Take(last - first + 1).ToList() };
        }

        private List<TimeSerieValue> SeriesValues(long stationID, long parameterID, long domainID)
        {
            var series = catalogue.Load().Elements("series").FirstOrDefault(e =>
                Catalogue.Id(e, "station") == stationID && Catalogue.Id(e, "parameter") == parameterID && Catalogue.Id(e, "source") == domainID);
            return series == null ? new List<TimeSerieValue>() : catalogue.Values(series);
        }

        public List<MapView> GetAllMapView()
        {
            return catalogue.Load().Elements("mapView").Select(Catalogue.ToMapView).ToList();
        }

        /// <summary>Stores the view in the catalogue: a view with Id 0 gets the next free id, another replaces the
        /// view with its id. Returns the view as stored.</summary>
        public MapView SaveMapView(MapView view)
        {
            lock (catalogue)
            {
                var root = catalogue.Load();
                var views = root.Elements("mapView").ToList();
                if (view.Id == 0)
                    view.Id = views.Select(v => Catalogue.Id(v)).DefaultIfEmpty(0).Max() + 1;
                views.Where(v => Catalogue.Id(v) == view.Id).Remove();
                root.Add(Catalogue.FromMapView(view));
                catalogue.Save(root);
                return view;
            }
        }

        /// <summary>The views with those ids, without their screenshots.</summary>
        public List<MapView> GetMapViewsByIDNoTumb(List<long> viewIDs)
        {
            return GetAllMapView().Where(v => viewIDs.Contains(v.Id)).Select(v => { v.ScreenShot = null; return v; }).ToList();
        }

        /// <summary>One rendering per &lt;rendering source="id"/&gt; element, for that data source, with its
        /// &lt;parameterRendering&gt; children and its &lt;structure id&gt; children's.</summary>
        public List<DataSourceImageRendering> GetDataSourceRenderingImages()
        {
            var root = catalogue.Load();
            return root.Elements("rendering").Select(e => new DataSourceImageRendering
            {
                Source = Catalogue.ToDataSource(Catalogue.ById(root, "dataSource", Catalogue.Id(e, "source"))),
                Parameters = e.Elements("parameterRendering").Select(p => Catalogue.ToRendering(root, p)).ToList(),
                Structures = e.Elements("structure").Select(s => new StructureParameterRenderingMaping
                {
                    StructureID = Catalogue.Text(s, "id"),
                    Parameters = s.Elements("parameterRendering").Select(p => Catalogue.ToRendering(root, p)).ToList(),
                }).ToList(),
            }).ToList();
        }

        /// <summary>Streams the grid file of the domain (&lt;grid domain="id" file="..." parameters="ids"/&gt;). The
        /// units returned are the requested parameters the file holds; PreviousFile carries the file's MD5 hash.</summary>
        public RemoteGridFileInfo GetGridDataData(HDFRequest request)
        {
            var root = catalogue.Load();
            var grid = root.Elements("grid").FirstOrDefault(e => Catalogue.Id(e, "domain") == request.DomainID);
            if (grid == null)
                throw new FaultException("no grid for domain " + request.DomainID);
            string path = catalogue.PathOf(Catalogue.Text(grid, "file"));
            string hash;
            using (var md5 = MD5.Create())
            using (var file = File.OpenRead(path))
                hash = BitConverter.ToString(md5.ComputeHash(file)).Replace("-", "").ToLowerInvariant();
            var held = Catalogue.Ids(Catalogue.Text(grid, "parameters"));
            var wanted = request.Properties ?? held;
            return new RemoteGridFileInfo
            {
                FileName = Path.GetFileName(path),
                Length = new FileInfo(path).Length,
                ExpirationDate = request.EndDate,
                PreviousFile = hash,
                ParametersInFile = held.Where(wanted.Contains).Select(id => Catalogue.ToParameter(Catalogue.ById(root, "parameter", id))).ToList(),
                FileByteStream = File.OpenRead(path),
            };
        }
    }
}
