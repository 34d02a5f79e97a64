/*
 * Reads and writes spill features on WFS servers by posting hand-written XML requests over HTTP
 * and parsing the GML replies with LINQ to XML. Two base addresses come from appSettings: the
 * layers server answers a WFS 1.0.0 GetCapabilities request, which becomes a list of layer
 * summaries, and the spill server serves one observed polygon type and three modelled types
 * (mod_pt, mod_mpt, mod_pol) under the SPI prefix. The Get...Spill... fetch methods return the raw
 * XML. The event methods group those features by spill name into SpillEvent summaries, and the
 * per-spill methods filter on that name and turn the GML coordinate text into LatLonPoint lists,
 * using the en-us culture field. One method inserts a modelled polygon through a WFS Transaction,
 * and observed polygons can be reprojected to EPSG:900913 on request.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Web;
using CoordTrans;
using System.Xml.Linq;

namespace WFSBrowser
{
    /// <summary>
    /// Holds no state besides the culture field and the two static base addresses, and each network
    /// call opens and closes its own HttpWebRequest, so calls do not depend on one another's order.
    /// </summary>
    public class WFSHandler
    {

        private CultureInfo USFormat = new CultureInfo("en-us");

        /// <summary>
        /// Base addresses of the capabilities server and of the spill data server, from appSettings
        /// "LayersServer" and "SpillServer" (e.g. http://127.0.0.1:8080/geoserver).
        /// </summary>
        public static string LayersServer = ConfigurationManager.AppSettings["LayersServer"];
        /// <summary>
        /// Both addresses are read once, when the type is first used, and never refreshed. A
        /// missing key gives null, which string concatenation treats as empty, so the URL becomes
        /// just "/wfs".
        /// </summary>
        public static string SpillServer = ConfigurationManager.AppSettings["SpillServer"];

        /// <summary>
        /// List all the layer on the server
        /// </summary>
        public IList<LayerDescription> GetDescriptions()
        {
            // Two-step pipeline: fetch the capabilities document over HTTP, then reduce it to one
            // LayerDescription per advertised feature type. Network or XML errors from the first
            // step are not caught here and reach the caller.
            XElement serverDescription = GetServerDescription();
            return CreateLayers(serverDescription);
        }

        /// <summary>
        /// Describe the server capabilities and the data layers available (XML response)
        /// </summary>
        public XElement GetServerDescription()
        {
            // Capabilities come from LayersServer, not SpillServer. The body asks for WFS 1.0.0,
            // and CreateLayers reads the reply under wfs:FeatureTypeList.
            string url = LayersServer + "/wfs";
            string data = "<GetCapabilities service=\"WFS\" version=\"1.0.0\" xmlns=\"http://www.opengis.net/wfs\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.opengis.net/wfs http://schemas.opengis.net/wfs/1.0.0/WFS-basic.xsd\"/>";
            var httpWebRequest = (HttpWebRequest) WebRequest.Create(url);
            httpWebRequest.ContentType = "text/xml";
            httpWebRequest.Method = "POST";
            var encoding = new UTF8Encoding();
            byte[] bytes = encoding.GetBytes(data);
            // ContentLength is the UTF-8 byte count, not the character count, and it must be set
            // before GetRequestStream is called; writing a different number of bytes than declared
            // makes the request fail.
            httpWebRequest.ContentLength = bytes.Length;
            var stream = httpWebRequest.GetRequestStream();
            stream.Write(bytes, 0, bytes.Length);
            stream.Close();

            // GetResponse throws a WebException for non-success HTTP status codes, so a server
            // error comes out as an exception rather than as an XML document here.
            var response = (HttpWebResponse) httpWebRequest.GetResponse();
            var responseStream = response.GetResponseStream();
            Stream outStream = response.GetResponseStream();
            // XElement.Load reads the whole reply before the stream is closed, so the returned
            // tree stays usable after the connection is released.
            XElement Response = XElement.Load(outStream);
            outStream.Close();
            response.Close();

            return Response;
        }

        /// <summary>
        /// Parses an XML structure with the capabilities of the available layers
        /// and, based on that information, creates an object for each layer
        /// containing summarized metadata
        /// </summary>
        public IList<LayerDescription> CreateLayers(XElement capabilities)
        {
            // Element returns null if FeatureTypeList is absent, so such a reply ends in a
            // NullReferenceException rather than an empty list. Title and Abstract use the
            // explicit string cast, which gives null for a missing attribute instead of throwing;
            // ID is always left empty.
            var layerCapaList = capabilities.Element("{http://www.opengis.net/wfs}FeatureTypeList").Elements("{http://www.opengis.net/wfs}FeatureType");
            // Create a list of summary descriptions for each layer
            return layerCapaList.Select(e => new LayerDescription
                                                 {
                                                     ID = "",
                                                     Title = (string)e.Attribute("Title"),
                                                     Abstract = (string)e.Attribute("Abstract")
                                                 }).ToList();
        }

        /// <summary>
        /// Return a list with all the observed spill events
        /// </summary>
        public IList<SpillEvent> GetObservedSpillEvents()
        {
            // Observed events are built from obs_pol only. Every feature must carry a gml:id
            // attribute and nameSpill, obsTime and volume children, because .Value on a missing
            // one throws and nothing here catches it.
            XElement result = GetObservedSpillPoligons();
            var pointsList = result.Element("{http://www.opengis.net/gml}featureMembers").Elements("{http://www.telmetec.org/spi}obs_pol");
            // Create a list of Polygns to group
            IList<SpillEventPolygon> events = pointsList.Select(e => new SpillEventPolygon
            {
                PoligonID = e.Attribute("{http://www.opengis.net/gml}id").Value,
                SpillName = e.Element("{http://www.telmetec.org/spi}nameSpill").Value,
                ObserVationDateString = e.Element("{http://www.telmetec.org/spi}obsTime").Value,
                VolumeString = e.Element("{http://www.telmetec.org/spi}volume").Value
            }).ToList();
            // Group the polygon by spillname
            IEnumerable<SpillEvent> s = events.GroupBy(p => p.SpillName).Select(g => new SpillEvent()
            {
                EventID = g.Key,
                EventName = g.Key,
                NumberObservations = g.Count(),
                FirstObservationDate = g.Select(a => a.ObservationTime).Min(),
                EndObservationDate = g.Select(a => a.ObservationTime).Max(),
                SpillType = "Observed",
                SpillGeometryType = "obs_pol"
            });
            // ToList runs the deferred grouping now, so the caller gets a fixed list rather than a
            // query that would run again on each enumeration.
            return s.ToList();
        }

		/// <summary>
		/// Return a list with all the modelled spill events (points, multipoints and polygons)
		/// </summary>
		public IList<SpillEvent> GetModelledSpillEvents()
		{
            // Collects the three modelled geometry types into one list in a fixed order: the
            // mod_pt events, then mod_mpt, then mod_pol. A spill present in several types appears
            // once per type, told apart by SpillGeometryType.
            List<SpillEvent> events = new List<SpillEvent>();
            
            XElement result = GetModelledSpillPoints();
			// Modelled features are keyed by idSpill, not nameSpill as observed ones are, and each
			// needs obsTime and modTime children; a missing one throws out of this method.
			var pointsList = result.Element("{http://www.opengis.net/gml}featureMembers").Elements("{http://www.telmetec.org/spi}mod_pt");
			// Create a list of Polygns to group
			IList<SpillEventPolygon> modpts = pointsList.Select(e => new SpillEventPolygon
			{
				PoligonID = e.Attribute("{http://www.opengis.net/gml}id").Value,
				SpillName = e.Element("{http://www.telmetec.org/spi}idSpill").Value,
                ObserVationDateString = e.Element("{http://www.telmetec.org/spi}obsTime").Value,
                ModelationDateString = e.Element("{http://www.telmetec.org/spi}modTime").Value
			}).ToList();
			// Group the polygon by spillname
			IEnumerable<SpillEvent> s = modpts.GroupBy(p => p.SpillName).Select(g => new SpillEvent()
			{
				EventID = g.Key,
				EventName = g.Key,
				NumberObservations = g.Count(),
				FirstObservationDate = g.Select(a => a.ObservationTime).Min(),
                EndObservationDateString = g.Select(a => a.ModelationDateString.Replace('T',' ')).Max(),
				SpillType = "Modelled",
                SpillGeometryType = "mod_pt"
			});
            // The point-based events go in first; the next two blocks repeat the same fetch,
            // project and group steps for mod_mpt and then mod_pol.
            events.AddRange(s.ToList());

            XElement resultMpt = GetModelledSpillMultiPoints();
            var multipointsList = resultMpt.Element("{http://www.opengis.net/gml}featureMembers").Elements("{http://www.telmetec.org/spi}mod_mpt");
            // Create a list of Polygns to group
            IList<SpillEventPolygon> modmpts = multipointsList.Select(e => new SpillEventPolygon
            {
                PoligonID = e.Attribute("{http://www.opengis.net/gml}id").Value,
                SpillName = e.Element("{http://www.telmetec.org/spi}idSpill").Value,
                ObserVationDateString = e.Element("{http://www.telmetec.org/spi}obsTime").Value,
                ModelationDateString = e.Element("{http://www.telmetec.org/spi}modTime").Value
            }).ToList();
            // Group the polygon by spillname
            IEnumerable<SpillEvent> smpt = modmpts.GroupBy(p => p.SpillName).Select(g => new SpillEvent()
            {
                EventID = g.Key,
                EventName = g.Key,
                NumberObservations = g.Count(),
                FirstObservationDate = g.Select(a => a.ObservationTime).Min(),
                EndObservationDateString = g.Select(a => a.ModelationDateString.Replace('T', ' ')).Max(),
                SpillType = "Modelled",
                SpillGeometryType = "mod_mpt"
            });
            events.AddRange(smpt.ToList());

            XElement resultPol = GetModelledSpillPolygons();
            var polygonsList = resultPol.Element("{http://www.opengis.net/gml}featureMembers").Elements("{http://www.telmetec.org/spi}mod_pol");
			// Create a list of Polygns to group
			IList<SpillEventPolygon> modpol = polygonsList.Select(e => new SpillEventPolygon
			{
				PoligonID = e.Attribute("{http://www.opengis.net/gml}id").Value,
				SpillName = e.Element("{http://www.telmetec.org/spi}idSpill").Value,
                ObserVationDateString = e.Element("{http://www.telmetec.org/spi}obsTime").Value,
                ModelationDateString = e.Element("{http://www.telmetec.org/spi}modTime").Value
			}).ToList();
			// Group the polygon by spillname
			IEnumerable<SpillEvent> spol = modpol.GroupBy(p => p.SpillName).Select(g => new SpillEvent()
			{
				EventID = g.Key,
				EventName = g.Key,
				NumberObservations = g.Count(),
				FirstObservationDate = g.Select(a => a.ObservationTime).Min(),
                EndObservationDateString = g.Select(a => a.ModelationDateString.Replace('T', ' ')).Max(),
				SpillType = "Modelled",
                SpillGeometryType = "mod_pol"
			});
            events.AddRange(spol.ToList());

            // The result is empty only when all three feature lists are empty; a failed fetch
            // throws instead.
            return events;
		}

        /// <summary>
        /// Return all the observed spill polygons from the server
        /// </summary>
        public XElement GetObservedSpillPoligons()
        {
            // The typeName in the GetFeature body picks the single feature type returned; the
            // callers read its members under gml:featureMembers.
            string url = SpillServer + "/wfs";
            string data = "<wfs:GetFeature service=\"WFS\" version=\"1.1.0\" xmlns:topp=\"http://www.openplans.org/topp\" xmlns:wfs=\"http://www.opengis.net/wfs\" xmlns:ogc=\"http://www.opengis.net/ogc\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.opengis.net/wfs http://schemas.opengis.net/wfs/1.1.0/wfs.xsd\"><wfs:Query typeName=\"SPI:obs_pol\"></wfs:Query></wfs:GetFeature>";
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.ContentType = "text/xml";
            httpWebRequest.Method = "POST";
            var encoding = new UTF8Encoding();
            byte[] bytes = encoding.GetBytes(data);
            httpWebRequest.ContentLength = bytes.Length;
            var stream = httpWebRequest.GetRequestStream();
            stream.Write(bytes, 0, bytes.Length);
            stream.Close();

            var response = (HttpWebResponse)httpWebRequest.GetResponse();
            var responseStream = response.GetResponseStream();
            Stream outStream = response.GetResponseStream();
            XElement Response = XElement.Load(outStream);
            outStream.Close();
            response.Close();
            return Response;
        }

		/// <summary>
        /// Return all the modelled spill points from the server
		/// </summary>
		public XElement GetModelledSpillPoints()
		{
			// Same request as for observed polygons but for SPI:mod_pt. GetModelledSpillEvents and
			// GetModeledPoint each call it, so each of them makes its own HTTP round trip.
			string url = SpillServer + "/wfs";
            string data = "<wfs:GetFeature service=\"WFS\" version=\"1.1.0\" xmlns:topp=\"http://www.openplans.org/topp\" xmlns:wfs=\"http://www.opengis.net/wfs\" xmlns:ogc=\"http://www.opengis.net/ogc\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.opengis.net/wfs http://schemas.opengis.net/wfs/1.1.0/wfs.xsd\"><wfs:Query typeName=\"SPI:mod_pt\"></wfs:Query></wfs:GetFeature>";
			var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
			httpWebRequest.ContentType = "text/xml";
			httpWebRequest.Method = "POST";
			var encoding = new UTF8Encoding();
			byte[] bytes = encoding.GetBytes(data);
			httpWebRequest.ContentLength = bytes.Length;
			var stream = httpWebRequest.GetRequestStream();
			stream.Write(bytes, 0, bytes.Length);
			stream.Close();

			var response = (HttpWebResponse)httpWebRequest.GetResponse();
			var responseStream = response.GetResponseStream();
			Stream outStream = response.GetResponseStream();
			XElement Response = XElement.Load(outStream);
			outStream.Close();
			response.Close();
			return Response;
		}

		/// <summary>
		/// Fetches the SPI:mod_pt counterpart for multipoints, SPI:mod_mpt; used by
		/// GetModelledSpillEvents and GetModeledMultiPoint.
		/// </summary>
		public XElement GetModelledSpillMultiPoints()
		{
			string url = SpillServer + "/wfs";
            string data = "<wfs:GetFeature service=\"WFS\" version=\"1.1.0\" xmlns:topp=\"http://www.openplans.org/topp\" xmlns:wfs=\"http://www.opengis.net/wfs\" xmlns:ogc=\"http://www.opengis.net/ogc\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.opengis.net/wfs http://schemas.opengis.net/wfs/1.1.0/wfs.xsd\"><wfs:Query typeName=\"SPI:mod_mpt\"></wfs:Query></wfs:GetFeature>";
			var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
			httpWebRequest.ContentType = "text/xml";
			httpWebRequest.Method = "POST";
			var encoding = new UTF8Encoding();
			byte[] bytes = encoding.GetBytes(data);
			httpWebRequest.ContentLength = bytes.Length;
			var stream = httpWebRequest.GetRequestStream();
			stream.Write(bytes, 0, bytes.Length);
			stream.Close();

			var response = (HttpWebResponse)httpWebRequest.GetResponse();
			var responseStream = response.GetResponseStream();
			Stream outStream = response.GetResponseStream();
			XElement Response = XElement.Load(outStream);
			outStream.Close();
			response.Close();
			return Response;
		}

		/// <summary>
		/// Fetches SPI:mod_pol, the same type InsertSpillEvent writes to, so inserted polygons
		/// appear in later results from this method.
		/// </summary>
		public XElement GetModelledSpillPolygons()
		{
			string url = SpillServer + "/wfs";
            string data = "<wfs:GetFeature service=\"WFS\" version=\"1.1.0\" xmlns:topp=\"http://www.openplans.org/topp\" xmlns:wfs=\"http://www.opengis.net/wfs\" xmlns:ogc=\"http://www.opengis.net/ogc\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.opengis.net/wfs http://schemas.opengis.net/wfs/1.1.0/wfs.xsd\"><wfs:Query typeName=\"SPI:mod_pol\"></wfs:Query></wfs:GetFeature>";
			var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
			httpWebRequest.ContentType = "text/xml";
			httpWebRequest.Method = "POST";
			var encoding = new UTF8Encoding();
			byte[] bytes = encoding.GetBytes(data);
			httpWebRequest.ContentLength = bytes.Length;
			var stream = httpWebRequest.GetRequestStream();
			stream.Write(bytes, 0, bytes.Length);
			stream.Close();

			var response = (HttpWebResponse)httpWebRequest.GetResponse();
			var responseStream = response.GetResponseStream();
			Stream outStream = response.GetResponseStream();
			XElement Response = XElement.Load(outStream);
			outStream.Close();
			response.Close();
			return Response;
		}

		/// <summary>
		/// Returns the modelled points of one spill: the whole mod_pt set is downloaded, then
		/// filtered by an exact, case-sensitive match of idSpill against eventID.
		/// </summary>
		public IList<ModeledPoint> GetModeledPoint(string eventID)
		{
			IList<ModeledPoint> pol = new List<ModeledPoint>();
			// Every failure inside, network errors and missing elements included, is swallowed and
			// the points gathered so far are returned, so an empty list can mean either no points
			// or a failed request.
			try
			{
				XElement response = GetModelledSpillPoints();
				var pointlist = response.Element("{http://www.opengis.net/gml}featureMembers").Elements("{http://www.telmetec.org/spi}mod_pt");
				// A mod_pt without idSpill throws inside this filter, before any point is added,
				// so the method then returns an empty list.
				List<XElement> temp = pointlist.Where(e => e.Element("{http://www.telmetec.org/spi}idSpill").Value == eventID).ToList();
				foreach (XElement poly in temp)
				{
					string ID = poly.Element("{http://www.telmetec.org/spi}Id").Value;
					string idSpill = poly.Element("{http://www.telmetec.org/spi}idSpill").Value;
					string geom = poly.Element("{http://www.telmetec.org/spi}the_geom").Value;
					ModeledPoint p = new ModeledPoint();
					p.ID = ID;
					p.IdSpill = idSpill;
					if (!string.IsNullOrEmpty(geom))
					{
						// The text of the_geom is the combined text of its GML point and is
						// expected as two space-separated numbers. Anything else, such as three
						// values or a double space (which yields an empty token), gives a length
						// other than 2, and the feature is left out.
						string[] values = geom.Trim().Split(' ');
						if (values.Length == 2)
						{
							try
							{
								// The first token becomes Latitude and the second Longitude.
								// Example: "40.25 -8.5" gives Latitude 40.25 and Longitude -8.5.
								p.ModPoint = new LatLonPoint { Latitude = Convert.ToDouble(values[0], USFormat), Longitude = Convert.ToDouble(values[1], USFormat) };
								pol.Add(p);
							}
							catch
							{
								// If a token is not a number, the feature is still added, but with
								// a freshly constructed LatLonPoint instead of parsed coordinates.
								p.ModPoint = new LatLonPoint();
								pol.Add(p);
							}
						}
					}

				}

			}
			catch
			{
				return pol;
			}
			return pol;
		}

        /// <summary>
        /// Unlike GetModeledPoint, this returns the points of every spill. It builds its own
        /// request with the mod_pt body and reads every child of gml:featureMembers without
        /// filtering on the element name.
        /// </summary>
        public IList<ModeledPoint> GetModPoints()
        {
            IList<ModeledPoint> pol = new List<ModeledPoint>();
            try
            {
                string url = SpillServer + "/wms";
                string data = "<wfs:GetFeature service=\"WFS\" version=\"1.1.0\" xmlns:topp=\"http://www.openplans.org/topp\" xmlns:wfs=\"http://www.opengis.net/wfs\" xmlns:ogc=\"http://www.opengis.net/ogc\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.opengis.net/wfs http://schemas.opengis.net/wfs/1.1.0/wfs.xsd\"><wfs:Query typeName=\"SPI:mod_pt\"></wfs:Query></wfs:GetFeature>";
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.ContentType = "text/xml";
                httpWebRequest.Method = "POST";
                var encoding = new UTF8Encoding();
                byte[] bytes = encoding.GetBytes(data);
                httpWebRequest.ContentLength = bytes.Length;
                var stream = httpWebRequest.GetRequestStream();
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();

                var response = (HttpWebResponse)httpWebRequest.GetResponse();
                var responseStream = response.GetResponseStream();
                Stream outStream = response.GetResponseStream();
                XElement wfsResponse = XElement.Load(outStream);
                outStream.Close();
                response.Close();
                //// This gives an IEnumerable<XElement>
                var results = wfsResponse.Element("{http://www.opengis.net/gml}featureMembers").Elements();

                // Each member needs Id, idSpill and the_geom children; the first member missing
                // one ends the loop through the outer catch, and later members are not read.
                foreach (XElement poly in results)
                {
                    string ID = poly.Element("{http://www.telmetec.org/spi}Id").Value;
                    string idSpill = poly.Element("{http://www.telmetec.org/spi}idSpill").Value;
                    string geom = poly.Element("{http://www.telmetec.org/spi}the_geom").Value;
                    ModeledPoint p = new ModeledPoint();
                    p.ID = ID;
                    p.IdSpill = idSpill;
                    if (!string.IsNullOrEmpty(geom))
                    {
                        string[] values = geom.Trim().Split(' ');
                        if (values.Length == 2)
                        {
                            try
                            {
                                p.ModPoint = new LatLonPoint { Latitude = Convert.ToDouble(values[0], USFormat), Longitude = Convert.ToDouble(values[1], USFormat) };
                                pol.Add(p);
                            }
                            catch
                            {
                                p.ModPoint = new LatLonPoint();
                                pol.Add(p);
                            }
                        }
                    }

                }

            }
            catch
            {
                return pol;
            }
            return pol;
        }

		/// <summary>
		/// Here the fetch and the featureMembers lookup sit outside the try, so network and
		/// structure errors reach the caller. Only errors while reading individual features end in
		/// the partial list being returned.
		/// </summary>
		public IList<ModeledMultiPoint> GetModeledMultiPoint(string eventID)
		{
			IList<ModeledMultiPoint> pol = new List<ModeledMultiPoint>();
			XElement response = GetModelledSpillMultiPoints();
			var pointlist = response.Element("{http://www.opengis.net/gml}featureMembers").Elements("{http://www.telmetec.org/spi}mod_mpt");
			try
			{
                List<XElement> temp = pointlist.Where(e => e.Element("{http://www.telmetec.org/spi}idSpill").Value == eventID).ToList();
				foreach (XElement poly in temp)
				{
					string ID = poly.Element("{http://www.telmetec.org/spi}Id").Value;
					string idSpill = poly.Element("{http://www.telmetec.org/spi}idSpill").Value;
					ModeledMultiPoint p = new ModeledMultiPoint();
					p.ID = ID;
					p.IdSpill = idSpill;
					// the_geom is walked down three levels: its child (the multipoint), that
					// child's children (the point members), and a gml:Point inside each one, whose
					// text holds one coordinate pair.
					var multiPointslist = poly.Element("{http://www.telmetec.org/spi}the_geom").Elements();
					IList<LatLonPoint> points = new List<LatLonPoint>();
					foreach (XElement pt in multiPointslist)
					{
						var pointslist = pt.Elements();
						foreach (XElement p2 in pointslist)
						{
							// A member without gml:Point makes Element return null and .Value
							// throw, which the outer catch turns into an early return. The spills
							// read so far are kept and the current one is dropped.
							string geom2 = p2.Element("{http://www.opengis.net/gml}Point").Value;
							if (!string.IsNullOrEmpty(geom2))
							{
								
								string[] point = geom2.Trim().Split(' ');
								// Pairs that do not split into exactly two tokens, or that fail to
								// parse, are skipped silently, so a spill can end up with fewer
								// points than its geometry holds, or none.
								if (point.Length == 2)
								{
									try
									{
										LatLonPoint pt2 = new LatLonPoint { Latitude = Convert.ToDouble(point[0], USFormat), Longitude = Convert.ToDouble(point[1], USFormat) };
										points.Add(pt2);
									}
									catch
									{

									}

								}
							}
						}
					}
					// A spill is added even when no pair parsed, with an empty point list.
					p.ModMultiPoints = points;
					pol.Add(p);
				}

			}
			catch
			{
				return pol;
			}
			return pol;
		}

        /// <summary>
        /// All-spills version of GetModeledMultiPoint. It builds its own mod_mpt request, takes
        /// every feature member without filtering, and catches every failure, network ones
        /// included, returning whatever was parsed.
        /// </summary>
        public IList<ModeledMultiPoint> GetModMultiPoints()
        {
            IList<ModeledMultiPoint> pol = new List<ModeledMultiPoint>();
            try {
                string url = SpillServer + "/wms";
                string data = "<wfs:GetFeature service=\"WFS\" version=\"1.1.0\" xmlns:topp=\"http://www.openplans.org/topp\" xmlns:wfs=\"http://www.opengis.net/wfs\" xmlns:ogc=\"http://www.opengis.net/ogc\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.opengis.net/wfs http://schemas.opengis.net/wfs/1.1.0/wfs.xsd\"><wfs:Query typeName=\"SPI:mod_mpt\"></wfs:Query></wfs:GetFeature>";
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.ContentType = "text/xml";
                httpWebRequest.Method = "POST";
                var encoding = new UTF8Encoding();
                byte[] bytes = encoding.GetBytes(data);
                httpWebRequest.ContentLength = bytes.Length;
                var stream = httpWebRequest.GetRequestStream();
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();

                var response = (HttpWebResponse)httpWebRequest.GetResponse();
                var responseStream = response.GetResponseStream();
                Stream outStream = response.GetResponseStream();
                XElement wfsResponse = XElement.Load(outStream);
                outStream.Close();
                response.Close();
                //// This gives an IEnumerable<XElement>
                var results = wfsResponse.Element("{http://www.opengis.net/gml}featureMembers").Elements();
                foreach (XElement poly in results)
                {
                    string ID = poly.Element("{http://www.telmetec.org/spi}Id").Value;
                    string idSpill = poly.Element("{http://www.telmetec.org/spi}idSpill").Value;
                    ModeledMultiPoint p = new ModeledMultiPoint();
                    p.ID = ID;
                    p.IdSpill = idSpill;
                    var multiPointslist = poly.Element("{http://www.telmetec.org/spi}the_geom").Elements();
                    IList<LatLonPoint> points = new List<LatLonPoint>();
                    foreach (XElement pt in multiPointslist)
                    {
                        var pointslist = pt.Elements();
                        foreach (XElement p2 in pointslist)
                        {
                            string geom2 = p2.Element("{http://www.opengis.net/gml}Point").Value;
                            if (!string.IsNullOrEmpty(geom2))
                            {

                                string[] point = geom2.Trim().Split(' ');
                                if (point.Length == 2)
                                {
                                    try
                                    {
                                        LatLonPoint pt2 = new LatLonPoint { Latitude = Convert.ToDouble(point[0], USFormat), Longitude = Convert.ToDouble(point[1], USFormat) };
                                        points.Add(pt2);
                                    }
                                    catch
                                    {

                                    }

                                }
                            }
                        }
                    }
                    p.ModMultiPoints = points;
                    pol.Add(p);
                }
            }
            catch
            {
                return pol;
            }
            return pol;
        }

		/// <summary>
		/// Polygons of one spill, filtered on idSpill after all mod_pol features are downloaded.
		/// The request is inside the try as well, so any failure gives back the partial list.
		/// </summary>
		public IList<ModeledPolygon> GetModeledPolygon(string eventID)
		{
			IList<ModeledPolygon> pol = new List<ModeledPolygon>();
			try
			{
				XElement response = GetModelledSpillPolygons();
                var polylist = response.Element("{http://www.opengis.net/gml}featureMembers").Elements("{http://www.telmetec.org/spi}mod_pol");
                List<XElement> temp = polylist.Where(e => e.Element("{http://www.telmetec.org/spi}idSpill").Value == eventID).ToList();
                foreach (XElement poly in temp)
				{
					string ID = poly.Element("{http://www.telmetec.org/spi}Id").Value;
					string idSpill = poly.Element("{http://www.telmetec.org/spi}idSpill").Value;
					ModeledPolygon p = new ModeledPolygon();
					p.ID = ID;
					p.IdSpill = idSpill;
					// Path walked: the_geom, then its child (the multi-surface), that child's
					// children (surface members), then the first child of each member (the
					// polygon), whose exterior LinearRing posList holds the coordinates. Interior
					// rings are never read.
					var polygonslist = poly.Element("{http://www.telmetec.org/spi}the_geom").Elements();
					IList<LatLonPoint> points = new List<LatLonPoint>();
					foreach (XElement pt in polygonslist)
					{
						var pointslist = pt.Elements();
						foreach (XElement p2 in pointslist)
						{
							// points2[0] throws when a surface member has no child, and First
							// throws when exterior or LinearRing is missing; either case ends the
							// whole method through the outer catch.
							var points2 = p2.Elements().ToList();
							string geom2 = points2[0].Elements("{http://www.opengis.net/gml}exterior").First().Elements("{http://www.opengis.net/gml}LinearRing").First().Element("{http://www.opengis.net/gml}posList").Value;
							if (!string.IsNullOrEmpty(geom2))
							{

								string[] point = geom2.Trim().Split(' ');
								// An odd token count means an incomplete pair, so the ring is
								// skipped; the even count also keeps point[++i] inside the array.
								if (point.Length % 2 == 0)
								{
									try
									{
										for (int i = 0; i < point.Length; i++)
										{
											// The ++i inside the initializer takes the second
											// token of the pair, and the loop's i++ moves on to
											// the next pair, so each pass reads two tokens.
											// Example: "40.1 -8.5 40.2 -8.6" gives (40.1, -8.5)
											// then (40.2, -8.6). A bad token stops the rest of
											// that ring, but pairs already added stay.
											LatLonPoint pt2 = new LatLonPoint { Latitude = Convert.ToDouble(point[i], USFormat), Longitude = Convert.ToDouble(point[++i], USFormat) };
											points.Add(pt2);
										}
									}
									catch
									{

									}
								}
							}
						}
					}
					// Vertices from all surface members of the feature are appended to one flat
					// list, so a multi-surface feature comes back as a single point sequence with
					// no ring boundaries.
					p.ModPolygon = points;
					pol.Add(p);
				}

			}
			catch
			{
				return pol;
			}
			return pol;
		}

        /// <summary>
        /// All-spills version of GetModeledPolygon, with its own mod_pol request and no idSpill
        /// filter; the parsing rules and the catch-all failure handling are the same.
        /// </summary>
        public IList<ModeledPolygon> GetModPolygons()
        {
            IList<ModeledPolygon> pol = new List<ModeledPolygon>();
            try
            {
                string url = SpillServer + "/wms";
                string data = "<wfs:GetFeature service=\"WFS\" version=\"1.1.0\" xmlns:topp=\"http://www.openplans.org/topp\" xmlns:wfs=\"http://www.opengis.net/wfs\" xmlns:ogc=\"http://www.opengis.net/ogc\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.opengis.net/wfs http://schemas.opengis.net/wfs/1.1.0/wfs.xsd\"><wfs:Query typeName=\"SPI:mod_pol\"></wfs:Query></wfs:GetFeature>";
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.ContentType = "text/xml";
                httpWebRequest.Method = "POST";
                var encoding = new UTF8Encoding();
                byte[] bytes = encoding.GetBytes(data);
                httpWebRequest.ContentLength = bytes.Length;
                var stream = httpWebRequest.GetRequestStream();
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();

                var response = (HttpWebResponse)httpWebRequest.GetResponse();
                var responseStream = response.GetResponseStream();
                Stream outStream = response.GetResponseStream();
                XElement wfsResponse = XElement.Load(outStream);
                outStream.Close();
                response.Close();
                //// This gives an IEnumerable<XElement>
                var results2 = wfsResponse.Element("{http://www.opengis.net/gml}featureMembers").Elements();

                foreach (XElement poly in results2)
                {
                    string ID = poly.Element("{http://www.telmetec.org/spi}Id").Value;
                    string idSpill = poly.Element("{http://www.telmetec.org/spi}idSpill").Value;
                    ModeledPolygon p = new ModeledPolygon();
                    p.ID = ID;
                    p.IdSpill = idSpill;
                    var polygonslist = poly.Element("{http://www.telmetec.org/spi}the_geom").Elements();
                    IList<LatLonPoint> points = new List<LatLonPoint>();
                    foreach (XElement pt in polygonslist)
                    {
                        var pointslist = pt.Elements();
                        foreach (XElement p2 in pointslist)
                        {
                            var points2 = p2.Elements().ToList();
                            string geom2 = points2[0].Elements("{http://www.opengis.net/gml}exterior").First().Elements("{http://www.opengis.net/gml}LinearRing").First().Element("{http://www.opengis.net/gml}posList").Value;
                            if (!string.IsNullOrEmpty(geom2))
                            {

                                string[] point = geom2.Trim().Split(' ');
                                if (point.Length % 2 == 0)
                                {
                                    try
                                    {
                                        for (int i = 0; i < point.Length; i++)
                                        {
                                            LatLonPoint pt2 = new LatLonPoint { Latitude = Convert.ToDouble(point[i], USFormat), Longitude = Convert.ToDouble(point[++i], USFormat) };
                                            points.Add(pt2);
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                        }
                    }
                    p.ModPolygon = points;
                    pol.Add(p);
                }
            }
            catch
            {
                return pol;
            }
            return pol;
        }

		/// <summary>
		/// Inserts a new modelled spill polygon on the server
		/// </summary>
		/// <param name="spill"></param>
		/// <param name="polygon"></param>
		/// <param name="observer"></param>
		/// <param name="type"></param>
		public void InsertSpillEvent(SpillEvent spill, SpillEventPolygon polygon, string observer, string type)
		{
            // polygon.Geometry is expected as WKT "POLYGON ((x y, x y, ...))"; removing the
            // wrapper and the commas turns it into the space-separated posList form. Example:
            // "POLYGON ((1 2, 3 4, 1 2))" becomes "1 2 3 4 1 2". Other spellings, such as
            // "POLYGON((", keep their prefix in the posList.
            string inicialCoords = polygon.Geometry;
            inicialCoords = inicialCoords.Replace("POLYGON ((", "");
            inicialCoords = inicialCoords.Replace("))", "");
            inicialCoords = inicialCoords.Replace(",", "");
            // Sends a transaction to the SpillServer WFS endpoint that inserts one mod_pol
            // feature; from the SpillEvent argument only EventName is used, as idSpill.
            string url = SpillServer + "/wfs";
            // Each value spliced into the request is passed through SecurityElement.Escape so that
            // &, <, > and quotes in names or dates cannot break the XML. Both obsTime and modTime
            // are filled from ObservationTime (the result's date, the one time the callers set), and
            // Id is always sent as 1.
            string data = "<wfs:Transaction service=\"WFS\" version=\"1.1.0\" xmlns:topp=\"http://www.openplans.org/topp\" xmlns:wfs=\"http://www.opengis.net/wfs\" xmlns:ogc=\"http://www.opengis.net/ogc\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.opengis.net/wfs http://schemas.opengis.net/wfs/1.1.0/wfs.xsd\"><wfs:Insert><feature:mod_pol xmlns:feature=\"http://www.telmetec.org/spi\"><feature:the_geom><gml:MultiSurface xmlns:gml=\"http://www.opengis.net/gml\" srsName=\"EPSG:4326\"><gml:surfaceMember><gml:Polygon><gml:exterior><gml:LinearRing><gml:posList>" + SecurityElement.Escape(inicialCoords) + "</gml:posList></gml:LinearRing></gml:exterior></gml:Polygon></gml:surfaceMember></gml:MultiSurface></feature:the_geom><feature:Id>1</feature:Id><feature:idSpill>" + SecurityElement.Escape(spill.EventName) + "</feature:idSpill><feature:idMancha> </feature:idMancha><feature:idModel> </feature:idModel><feature:obsTime>" + SecurityElement.Escape(polygon.ObserVationDateString) + "</feature:obsTime><feature:modTime>" + SecurityElement.Escape(polygon.ObserVationDateString) + "</feature:modTime><feature:type>" + SecurityElement.Escape(type) + "</feature:type><feature:concentr> </feature:concentr></feature:mod_pol></wfs:Insert></wfs:Transaction>"; 
			var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
			httpWebRequest.ContentType = "text/xml";
			httpWebRequest.Method = "POST";
			var encoding = new UTF8Encoding();
			byte[] bytes = encoding.GetBytes(data);
			httpWebRequest.ContentLength = bytes.Length;
			var stream = httpWebRequest.GetRequestStream();
			stream.Write(bytes, 0, bytes.Length);
			stream.Close();
			
			// The transaction summary is read and printed to the console, not inspected; only an
			// HTTP error status, raised by GetResponse as a WebException, reaches the caller.
			var response = (HttpWebResponse)httpWebRequest.GetResponse();
			var responseStream = response.GetResponseStream();
            StreamReader reader1 = new StreamReader(responseStream);
            string responseFromServer3 = reader1.ReadToEnd();
            Console.WriteLine(responseFromServer3);
            reader1.Close();
            responseStream.Close();
            response.Close();
		}

		/// <summary>
		/// Observed polygons of one spill, matched on nameSpill, with the raw geometry text kept in
		/// GeometryString. When EPSG is "900913", each vertex is converted in place; any other
		/// value leaves the coordinates as they are.
		/// </summary>
		public IList<SpillEventPolygon> GetSpillPolygons(string eventID, string EPSG)
		{
            XElement response = GetObservedSpillPoligons();
            // This gives an IEnumerable<XElement>
            var results = response.Element("{http://www.opengis.net/gml}featureMembers").Elements("{http://www.telmetec.org/spi}obs_pol");
            // Create a list of Polygns to group
            IList<SpillEventPolygon> events = results.Where(e => e.Element("{http://www.telmetec.org/spi}nameSpill").Value == eventID).Select(e => new SpillEventPolygon
            {
                PoligonID = e.Attribute("{http://www.opengis.net/gml}id").Value,
                SpillName = e.Element("{http://www.telmetec.org/spi}nameSpill").Value,
                ObserVationDateString = e.Element("{http://www.telmetec.org/spi}obsTime").Value,
                VolumeString = e.Element("{http://www.telmetec.org/spi}volume").Value,
                GeometryString = e.Element("{http://www.telmetec.org/spi}the_geom").Value
            }).ToList();
            // This is an exact string match, so values such as "EPSG:900913" or "3857" skip the
            // conversion.
            if (EPSG == "900913")
            {
                foreach (var t in events)
                {
                    for(int i =0; i<t.CoordinatesX.Count; i++)
                    {
                        // CoordinatesX and CoordinatesY are read as parallel lists indexed by i;
                        // each pair is converted from spWGSLL to spWebMr, and rect.x and rect.y
                        // overwrite it.
                        var points = coordtrans.Convert(t.CoordinatesX[i], t.CoordinatesY[i], Conversions.spWGSLL, Conversions.spWebMr);
                        t.CoordinatesX[i] = points.rect.x;
                        t.CoordinatesY[i] = points.rect.y;
                    }
                    // Called once per polygon, after all its vertices are converted, so
                    // UpdateGeometry sees only converted coordinates.
                    t.UpdateGeometry();
                }
            }
            return events;
		}

        /// <summary>
        /// Same query and projection as the two-argument overload, without reprojection; a feature
        /// missing nameSpill or another read element throws out to the caller.
        /// </summary>
        public IList<SpillEventPolygon> GetSpillPolygons(string eventID)
        {
            XElement response = GetObservedSpillPoligons();
            // This gives an IEnumerable<XElement>
            var results = response.Element("{http://www.opengis.net/gml}featureMembers").Elements("{http://www.telmetec.org/spi}obs_pol");
            // Create a list of Polygns to group
            IList<SpillEventPolygon> events = results.Where(e => e.Element("{http://www.telmetec.org/spi}nameSpill").Value == eventID).Select(e => new SpillEventPolygon
            {
                PoligonID = e.Attribute("{http://www.opengis.net/gml}id").Value,
                SpillName = e.Element("{http://www.telmetec.org/spi}nameSpill").Value,
                ObserVationDateString = e.Element("{http://www.telmetec.org/spi}obsTime").Value,
                VolumeString = e.Element("{http://www.telmetec.org/spi}volume").Value,
                GeometryString = e.Element("{http://www.telmetec.org/spi}the_geom").Value
            }).ToList();
            return events;
        }
    }
}
