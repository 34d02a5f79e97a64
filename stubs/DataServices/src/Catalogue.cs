// Part of the DataServices stand-in: reads the data folder's catalogue.xml (described in the README) into the
// domain objects the data service hands out, and writes saved map views back to it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ValroDor.Operational.Domain;
using ValroDor.RiskManagement.Domain;
using ValroDor.Security.Domain;
using ValroDor.TimeSeries.Domain;
using ValroDor.Topology.Domain;

namespace ValroDor.DataServices
{
    public class Catalogue
    {
        public readonly string Folder;
        private readonly object sync = new object();

        public Catalogue(string folder)
        {
            Folder = folder;
        }

        public string PathOf(string file)
        {
            return Path.Combine(Folder, file);
        }

        public XElement Load()
        {
            lock (sync)
                return XElement.Load(PathOf("catalogue.xml"));
        }

        public void Save(XElement root)
        {
            lock (sync)
                root.Save(PathOf("catalogue.xml"));
        }

        public static string Text(XElement e, string name)
        {
            return (string)e.Attribute(name);
        }

        public static long Id(XElement e, string name = "id")
        {
            return long.Parse(Text(e, name), CultureInfo.InvariantCulture);
        }

        public static List<long> Ids(string list)
        {
            return (list ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => long.Parse(s.Trim(), CultureInfo.InvariantCulture)).ToList();
        }

        public static DataSource ToDataSource(XElement e)
        {
            return new DataSource { Id = Id(e), Name = Text(e, "name"), SourceDescription = Text(e, "description"), Enabled = (bool?)e.Attribute("enabled") ?? true };
        }

        public static ParameterUnits ToParameter(XElement e)
        {
            return new ParameterUnits
            {
                Id = Id(e),
                Unit = Text(e, "unit"),
                Convertion = 1,
                Parameter = new Parameter { Id = Id(e), Name = Text(e, "name"), DisplayName = Text(e, "name"), Description = Text(e, "description") },
            };
        }

        public static MonitoringLocation ToLocation(XElement e)
        {
            return new MonitoringLocation(Text(e, "name"), (double)e.Attribute("latitude"), (double)e.Attribute("longitude"))
            {
                Id = Id(e),
                Description = Text(e, "description"),
            };
        }

        /// <summary>A station with its location; the location's own station list stays empty (no cycle on the wire).</summary>
        public MonitoringStation ToStation(XElement root, XElement e)
        {
            var location = root.Elements("location").FirstOrDefault(l => Id(l) == Id(e, "location"));
            return new MonitoringStation
            {
                Id = Id(e),
                StationCode = Text(e, "code"),
                Description = Text(e, "description"),
                Location = location == null ? null : ToLocation(location),
            };
        }

        public TimeSerie ToSeries(XElement root, XElement e)
        {
            return new TimeSerie
            {
                Id = Id(e),
                Station = ToStation(root, ById(root, "station", Id(e, "station"))),
                Parameter = ToParameter(ById(root, "parameter", Id(e, "parameter"))),
                Source = ToDataSource(ById(root, "dataSource", Id(e, "source"))),
            };
        }

        public Risk ToRisk(XElement root, XElement e)
        {
            return new Risk
            {
                Id = Id(e),
                Name = Text(e, "name"),
                Description = Text(e, "description"),
                Persistence = TimeSpan.Parse(Text(e, "persistence") ?? "0", CultureInfo.InvariantCulture),
                TimeSeries = Ids(Text(e, "series")).Select(id => new TimeSeriesContainer { Id = id, TimeSerie = ToSeries(root, ById(root, "series", id)) }).ToList(),
                Intervals = e.Elements("interval").Select(i => new RiskLevelInterval
                {
                    Id = Id(i),
                    Name = Text(i, "name"),
                    Level = (int)i.Attribute("level"),
                    ColorCode = Text(i, "color"),
                    Start = new List<RiskBoundaryConditionProvider> { new RiskConstantValueProvider { Value = (double?)i.Attribute("start") } },
                    End = new List<RiskBoundaryConditionProvider> { new RiskConstantValueProvider { Value = (double?)i.Attribute("end") } },
                }).ToList(),
                CombinationAssembly = ToAssembly(e, "combination"),
            };
        }

        /// <summary>One way to draw a parameter: &lt;parameterRendering parameter="id" .../&gt;.</summary>
        public static ParameterRenderingMaping ToRendering(XElement root, XElement e)
        {
            var parameter = ById(root, "parameter", Id(e, "parameter"));
            return new ParameterRenderingMaping
            {
                RenderingName = Text(e, "name"),
                Description = Text(e, "description"),
                Parameter = ToParameter(parameter),
                ConcatenatedParameterNames = Text(e, "names") ?? Text(parameter, "name"),
                StatisticOperator = (RenderingStatisticOperator)Enum.Parse(typeof(RenderingStatisticOperator), Text(e, "statistic") ?? "None"),
                LayerProviderAssembly = ToAssembly(e, "layer"),
                DataProviderAssembly = ToAssembly(e, "data"),
                ColorProvider = ToAssembly(e, "color"),
                ColorProviderConfig = Text(e, "colorConfig"),
                LayerConfiguration = Text(e, "layerConfig"),
            };
        }

        /// <summary>An assembly-qualified type name ("Type, Assembly") as an AssemblyDescription; null when absent.</summary>
        public static AssemblyDescription ToAssembly(XElement e, string name)
        {
            string[] parts = (Text(e, name) ?? "").Split(new[] { ',' }, 2);
            return parts.Length < 2 ? null : new AssemblyDescription(parts[0].Trim(), parts[1].Trim(), parts[0].Trim());
        }

        public static MapView ToMapView(XElement e)
        {
            return new MapView
            {
                Id = Id(e),
                Name = Text(e, "name"),
                Description = Text(e, "description"),
                Shared = (bool?)e.Attribute("shared") ?? false,
                Configuration = Bytes(Text(e, "configuration")),
                ScreenShot = Bytes(Text(e, "screenShot")),
            };
        }

        public static XElement FromMapView(MapView view)
        {
            return new XElement("mapView",
                new XAttribute("id", view.Id),
                new XAttribute("name", view.Name ?? ""),
                new XAttribute("description", view.Description ?? ""),
                new XAttribute("shared", view.Shared),
                new XAttribute("configuration", Convert.ToBase64String(view.Configuration ?? new byte[0])),
                new XAttribute("screenShot", Convert.ToBase64String(view.ScreenShot ?? new byte[0])));
        }

        private static byte[] Bytes(string base64)
        {
            return string.IsNullOrEmpty(base64) ? null : Convert.FromBase64String(base64);
        }

        public static XElement ById(XElement root, string element, long id)
        {
            var found = root.Elements(element).FirstOrDefault(x => Id(x) == id);
            if (found == null)
                throw new InvalidDataException("catalogue.xml has no <" + element + " id=\"" + id + "\">");
            return found;
        }

        /// <summary>The values file of a series: one "instant,value" line each, instants in ISO 8601.</summary>
        public List<TimeSerieValue> Values(XElement series)
        {
            return File.ReadAllLines(PathOf(Text(series, "values")))
                .Where(l => l.Trim().Length > 0)
                .Select(l => l.Split(','))
                .Select(p => new TimeSerieValue
                {
                    DateTime = DateTime.Parse(p[0].Trim(), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal),
                    Value = double.Parse(p[1].Trim(), CultureInfo.InvariantCulture),
                })
                .OrderBy(v => v.DateTime)
                .ToList();
        }
    }
}
