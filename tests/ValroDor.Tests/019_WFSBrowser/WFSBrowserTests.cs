/*
 * Runs the WFSBrowser handlers end to end against a stub WFS server on loopback. WfsStore writes a
 * store of three obs_pol features, two in spill E1 and one in E2, and starts the server. It then
 * points WFSHandler's static server URLs at it, and through IClassFixture all tests in the class
 * share that one instance. Call imitates the ASP.NET host by setting HttpContext.Current only for
 * the length of ProcessRequest. The HttpContext collection runs these tests one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Web;
using WFSBrowser;
using Xunit;

namespace ValroDor.Tests.WFSBrowserParts
{
    /// <summary>stubs/WfsServer on a free 127.0.0.1 port, over a store holding three observed polygons.</summary>
    public class WfsStore : IDisposable
    {
        /// <summary>
        /// Started in the constructor and stopped in Dispose; it lives as long as the class
        /// fixture.
        /// </summary>
        readonly WfsServer.Server server;

        public WfsStore()
        {
            // A fresh GUID-named directory per fixture keeps runs from sharing a store.
            string store = Path.Combine(Path.GetTempPath(), "wfs" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(store);
            // The posList pairs are "lat lon". E1 gets two observations (ids 1 and 2) and E2 gets
            // one, which the count, observation and "3 features" assertions depend on.
            File.WriteAllText(Path.Combine(store, "obs_pol.xml"), "<features>" + Observed(1, "E1", "38.71 -9.14 38.8 -9.2 38.71 -9.14")
                + Observed(2, "E1", "38.7 -9.1 38.6 -9.0 38.7 -9.1") + Observed(3, "E2", "40 -8 41 -8 40 -8") + "</features>");
            // Binding port 0 makes the system choose a free port; the listener is stopped at once
            // so the server can bind that same port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server = new WfsServer.Server(store, port);
            server.Start();
            // Both URLs are static fields, so they stay set for every WFSHandler in the process,
            // including those the tests create later.
            WFSHandler.LayersServer = WFSHandler.SpillServer = "http://127.0.0.1:" + port + "/geoserver";
            // Mono reads the network settings on the first request, through web.config while HttpContext.Current is
            // set, which fails outside a hosted application: make that first request here.
            new WFSHandler().GetServerDescription();
        }

        /// <summary>
        /// The id becomes gml:id "obs_pol.&lt;id&gt;" and also the last digit of the day in
        /// obsTime, so ids must stay single digits for the time to be valid.
        /// </summary>
        static string Observed(int id, string name, string posList)
        {
            return "<spi:obs_pol xmlns:spi='http://www.telmetec.org/spi' xmlns:gml='http://www.opengis.net/gml' gml:id='obs_pol." + id
                + "'><spi:nameSpill>" + name + "</spi:nameSpill><spi:obsTime>2010-05-0" + id + "T10:00:00</spi:obsTime><spi:volume>12</spi:volume>"
                + "<spi:the_geom><gml:MultiSurface><gml:surfaceMember><gml:Polygon><gml:exterior><gml:LinearRing><gml:posList>" + posList
                + "</gml:posList></gml:LinearRing></gml:exterior></gml:Polygon></gml:surfaceMember></gml:MultiSurface></spi:the_geom></spi:obs_pol>";
        }

        public void Dispose()
        {
            server.Stop();
        }
    }

    /// <summary>Mono keeps HttpContext.Current where other threads' configuration reads see it: run these alone.</summary>
    [CollectionDefinition("HttpContext", DisableParallelization = true)]
    public class HttpContextCollection
    {
    }

    /// <summary>
    /// With IClassFixture, one WfsStore is built before the first test of the class and disposed
    /// after the last.
    /// </summary>
    [Collection("HttpContext")]
    public class WFSBrowserTests : IClassFixture<WfsStore>
    {
        /// <summary>Runs a handler as the ASP.NET host does, over a GET request with this query.</summary>
        static string Call(IHttpHandler handler, string query)
        {
            // The response writes into this StringWriter, so the body the handler produced can be
            // returned as a string.
            var body = new StringWriter();
            var context = new HttpContext(new HttpRequest("h.ashx", "http://127.0.0.1/h.ashx", query), new HttpResponse(body));
            // Handlers read the request through HttpContext.Current. The finally block clears it
            // even when ProcessRequest throws, so configuration reads outside the call never see a
            // stale context.
            HttpContext.Current = context;
            context.ApplicationInstance = new HttpApplication();
            try { handler.ProcessRequest(context); }
            finally { HttpContext.Current = null; }
            return body.ToString();
        }

        [Fact]
        public void BrowseWfsGivesTheObservedEventsAsJsonp()
        {
            string answer = Call(new BrowseWFS(), "callback=cb");
            Assert.StartsWith("/**/cb({\r\ncount:2,", answer);
            Assert.Contains("\"EndObservationDate\": \"2010-05-02T10:00:00\"", answer);
            Assert.Contains("\"NumberObservations\": 2,", answer);
        }

        [Fact]
        public void GetSpillFeaturesGivesTheEventPolygonsInWebMercator()
        {
            // REQUEST names the event and EPSG=900913 asks for Web Mercator. E2's first vertex has
            // longitude -8, and -8 × π/180 × 6378137 ≈ -890555.926 metres.
            string answer = Call(new GetSpillFeatures(), "callback=cb&REQUEST=E2&EPSG=900913");
            Assert.StartsWith("/**/cb([", answer);
            Assert.Contains("\"Geometry\": \"POLYGON ((-890555.926", answer);
            // Splitting on "PoligonID" and skipping the first piece leaves one piece per
            // occurrence; exactly one means E2 has one polygon.
            Assert.Single(answer.Split(new[] { "PoligonID" }, StringSplitOptions.None).Skip(1));
        }

        [Fact]
        public void GetSpillFeaturesWithoutRequestGivesNoPolygons()
        {
            // Without REQUEST no event is chosen, and the answer is an empty JSONP array.
            Assert.Equal("/**/cb([]);", Call(new GetSpillFeatures(), "callback=cb"));
        }

        /// <summary>A result envelope ("lon lat" WKT, as LagSpillConverter.GetPolygon gives it) published as 003's publishWFS does.</summary>
        [Fact]
        public void InsertedSpillPolygonComesBackAsModelled()
        {
            // The WKT lists "lon lat". GetModeledPolygon hands back points whose Latitude and
            // Longitude are taken from the right halves of each pair.
            var wfs = new WFSHandler();
            wfs.InsertSpillEvent(new SpillEvent { EventName = "E3" },
                new SpillEventPolygon { Geometry = "POLYGON ((-9.14 38.71, -9.2 38.8, -9.14 38.71))", ObservationTime = new DateTime(2010, 5, 1, 13, 0, 0), Volume = 5 }, "Observer", "oil");

            ModeledPolygon polygon = Assert.Single(wfs.GetModeledPolygon("E3"));
            Assert.Equal(new[] { 38.71, 38.8, 38.71 }, polygon.ModPolygon.Select(p => p.Latitude));
            Assert.Equal(new[] { -9.14, -9.2, -9.14 }, polygon.ModPolygon.Select(p => p.Longitude));
            // The polygon's ObservationTime becomes the event's first observation date.
            // EndObservationDateString uses the "yyyy-MM-dd HH:mm:ss" form, and EventID repeats
            // EventName.
            SpillEvent modelled = Assert.Single(wfs.GetModelledSpillEvents(), e => e.EventName == "E3");
            Assert.Equal(new DateTime(2010, 5, 1, 13, 0, 0), modelled.FirstObservationDate);
            Assert.Equal("2010-05-01 13:00:00", modelled.EndObservationDateString);
            Assert.Equal("E3", modelled.EventID);
        }

        [Fact]
        public void ObservedEventsCarryTheirSpillAsEventId()
        {
            // Observed events come back once per spill name, in the order E1, E2, however many
            // observations each one has.
            Assert.Equal(new[] { "E1", "E2" }, new WFSHandler().GetObservedSpillEvents().Select(e => e.EventID));
        }

        [Fact]
        public void DescriptionsListTheServerFeatureTypes()
        {
            // The layer's Abstract reports the number of features in the store's obs_pol file,
            // which is the three written by WfsStore.
            LayerDescription layer = Assert.Single(new WFSHandler().GetDescriptions(), l => l.Title == "obs_pol");
            Assert.Equal("3 features", layer.Abstract);
        }
    }
}
