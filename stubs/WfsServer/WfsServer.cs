// A small working replacement of the GeoServer WFS that 019 WFSBrowser posts to. It listens on 127.0.0.1 and answers
// WFS GetCapabilities, GetFeature and Transaction Insert from a feature store folder: one TYPE.xml per feature type,
// its root holding the features as they appear in a GetFeature answer. Inserted features are stored there, in the
// latitude/longitude order the answers use.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;

namespace WfsServer
{
    public class Server
    {
        static readonly XNamespace Wfs = "http://www.opengis.net/wfs";
        static readonly XNamespace Gml = "http://www.opengis.net/gml";
        readonly string store;
        readonly HttpListener listener = new HttpListener();

        public Server(string store, int port)
        {
            this.store = Path.GetFullPath(store);
            Directory.CreateDirectory(this.store);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        /// <summary>WfsServer.exe STORE_FOLDER PORT</summary>
        public static void Main(string[] args)
        {
            new Server(args[0], int.Parse(args[1])).Start();
            Console.WriteLine("WFS on http://127.0.0.1:" + args[1] + "/geoserver/wfs, store " + Path.GetFullPath(args[0]));
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                XElement answer;
                try
                {
                    // Only an XML request body is read: a key-value GET request, which GeoServer
                    // also answers, fails to parse here and gets a 400 ServiceExceptionReport.
                    XElement request = XElement.Load(context.Request.InputStream);
                    lock (listener) answer = Answer(request);
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 400;
                    answer = new XElement("ServiceExceptionReport", new XElement("ServiceException", e.Message));
                }
                context.Response.ContentType = "text/xml";
                using (var writer = new StreamWriter(context.Response.OutputStream))
                    writer.Write(answer.ToString(SaveOptions.DisableFormatting));
            }
        }

        XElement Answer(XElement request)
        {
            switch (request.Name.LocalName)
            {
                case "GetCapabilities":
                    // These capabilities hold only a FeatureTypeList whose Title is the file name
                    // and whose Abstract counts its features, while GeoServer's also names each
                    // type, its SRS, its bounds and its operations.
                    return new XElement(Wfs + "WFS_Capabilities", new XElement(Wfs + "FeatureTypeList",
                        Directory.GetFiles(store, "*.xml").OrderBy(f => f).Select(f => new XElement(Wfs + "FeatureType",
                            new XAttribute("Title", Path.GetFileNameWithoutExtension(f)),
                            new XAttribute("Abstract", Load(Path.GetFileNameWithoutExtension(f)).Elements().Count() + " features")))));
                case "GetFeature":
                    // Every stored feature of the type is returned, because filters, maxFeatures
                    // and property names, which GeoServer applies, are not read.
                    string type = (string)request.Element(Wfs + "Query").Attribute("typeName");
                    return new XElement(Wfs + "FeatureCollection",
                        new XElement(Gml + "featureMembers", Load(type.Substring(type.IndexOf(':') + 1)).Elements()));
                case "Transaction":
                    int inserted = 0;
                    foreach (XElement feature in request.Elements(Wfs + "Insert").Elements())
                    {
                        string name = feature.Name.LocalName;
                        // "EPSG:4326" names longitude/latitude order, as GeoServer reads it; answers give
                        // latitude/longitude (WFS 1.1.0), so such coordinates are stored swapped.
                        foreach (XElement geometry in feature.Descendants().Where(e => (string)e.Attribute("srsName") == "EPSG:4326").ToList())
                        {
                            foreach (XElement pos in geometry.Descendants().Where(e => e.Name == Gml + "posList" || e.Name == Gml + "pos"))
                            {
                                string[] v = pos.Value.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                                pos.Value = string.Join(" ", v.Select((c, i) => v[i % 2 == 0 ? Math.Min(i + 1, v.Length - 1) : i - 1]));
                            }
                            geometry.SetAttributeValue("srsName", "urn:x-ogc:def:crs:EPSG:4326");
                        }
                        XElement features = Load(name);
                        feature.SetAttributeValue(Gml + "id", name + "." + (features.Elements().Count() + 1));
                        features.Add(feature);
                        features.Save(Path.Combine(store, name + ".xml"));
                        inserted++;
                    }
                    return new XElement(Wfs + "TransactionResponse", new XElement(Wfs + "TransactionSummary",
                        new XElement(Wfs + "totalInserted", inserted)));
                default:
                    throw new NotSupportedException("Unsupported request " + request.Name.LocalName);
            }
        }

        /// <summary>The stored features of one type; a type nothing was stored for has none.</summary>
        XElement Load(string type)
        {
            string path = Path.Combine(store, type + ".xml");
            return File.Exists(path) ? XElement.Load(path) : new XElement("features");
        }
    }
}
