using System;
using System.Xml.Serialization;
using GeoAPI.Geometries;

namespace MOHID.Utils
{
	/// <summary>
	/// Summary description for CoordTransform.
	/// </summary>
	public static class CoordTransform {

		/// <summary>
		/// The conversions share these three fields. Every public entry point stores eixo_a and e2
		/// for its own ellipsoid before calling the private helpers, and the helpers read whatever
		/// was stored last. A helper is therefore only correct when it runs right after such an
		/// assignment.
		/// </summary>
		private static double eixo_a;   /*major semi-axis (meters)*/
		private static double e2;       /*square of eccentricity*/
		/// <summary>
		/// arcmer writes this field and trans reads it straight afterwards. Any arcmer call made in
		/// between replaces it.
		/// </summary>
		private static double sigma;    /*meridian distance*/

        /// <summary>
        /// Takes the coordinates from the Military Grid System (Portuguese Mainland) and returns
        /// the Point in the WGS 84 system.
        /// </summary>
        /// <param name="MP">IPoint object with latitude and longitude in the Military Portuguese system.</param>
        /// <returns>IPoint object with latitude and longitude in the WGS 84.</returns>
        public static IPoint MilitaryPortugueseToWGS84(IPoint MP)
        {
            point MPPoint = new point();
            MPPoint.rect.x = MP.X;
            MPPoint.rect.y = MP.Y;

            geograficas Geo = new geograficas();
            Geo = MP_rectToWGS(MPPoint);

            // The input X and Y are military-grid easting and northing in metres. The result has X
            // as longitude and Y as latitude, both in decimal degrees.
            return (IPoint) new  GisSharpBlog.NetTopologySuite.Geometries.Point((double)degtodec(Geo.longitude), (double)degtodec(Geo.latitude));
        }

        /// <summary>
        /// Takes the coordinates from the Military Grid System (Portuguese Mainland) and returns
        /// the Point in the WGS 84 system.
        /// </summary>
        /// <param name="MP">ICoordinate object with latitude and longitude in the Military Portuguese system.</param>
        /// <returns>ICoordinate object with latitude and longitude in the WGS 84.</returns>
        public static ICoordinate MilitaryPortugueseToWGS84(ICoordinate MP)
        {
            IPoint PointToConvert = new GisSharpBlog.NetTopologySuite.Geometries.Point(MP);
            PointToConvert = MilitaryPortugueseToWGS84(PointToConvert);
            return new GisSharpBlog.NetTopologySuite.Geometries.Coordinate(PointToConvert.X, PointToConvert.Y);
        }

        /// <summary>
        /// Takes a coordinate in the WGS84 system and converts it to the Military Grid System (Portuguese Mainland)
        /// </summary>
        /// <param name="WGS84">IPoint in the WGS84 system</param>
        /// <returns>IPoint in the Military Portuguese system.</returns>
        public static IPoint WGS84ToMilitaryPortuguese(IPoint WGS84)
        {
            point WGSPoint = new point();
            // X is read as longitude and Y as latitude, both in decimal degrees.
            WGSPoint.geo.longitude = dectodeg(WGS84.X);
            WGSPoint.geo.latitude = dectodeg(WGS84.Y);

            point MPortuguese = WGSToMPT_rect(WGSPoint);
            return new GisSharpBlog.NetTopologySuite.Geometries.Point(MPortuguese.rect.x, MPortuguese.rect.y);
        }

        /// <summary>
        /// Takes a coordinate in the WGS84 system and converts it to the Military Grid System (Portuguese Mainland)
        /// </summary>
        /// <param name="WGS84">ICoordinate in the WGS84 system</param>
        /// <returns>ICoordinate in the Military Portuguese system.</returns>
        public static ICoordinate WGS84ToMilitaryPortuguese(ICoordinate WGS84)
        {
            IPoint PointToConvert = new GisSharpBlog.NetTopologySuite.Geometries.Point(WGS84);
            PointToConvert = WGS84ToMilitaryPortuguese(PointToConvert);
            return new GisSharpBlog.NetTopologySuite.Geometries.Coordinate(PointToConvert.X, PointToConvert.Y);
        }

        /// <summary>
        /// Verifies the precision in degrees of a set of coordinates for a given distance
        /// </summary>
        /// <param name="DistanceInMeters">Distance that, when used with the correspondent conversion to degrees,
        /// will return the precision of a given latitude</param>
        /// <param name="LatLonReferencePoint">IPoint given in WGS84 coordinates that will be used as reference to
        /// verify the absolute precision in the converted units</param>
        /// <returns>
        /// A given distance in meters converted into degrees (in WGS84 coordinate system)
        /// for a given reference point.</returns>
        public static double MetersToDegrees(double DistanceInMeters, IPoint LatLonReferencePoint)
        {
            IPoint MilitaryPortuguesePoint = WGS84ToMilitaryPortuguese(LatLonReferencePoint);
            // The point is moved DistanceInMeters along grid easting, and the planar distance in
            // degrees between the two WGS84 points is returned. The answer therefore depends on
            // latitude: 1000 m at 39°N gives about 0.0116 degrees.
            MilitaryPortuguesePoint.X = MilitaryPortuguesePoint.X + DistanceInMeters;

            IPoint WGS84Point = MilitaryPortugueseToWGS84(MilitaryPortuguesePoint);
            return WGS84Point.Distance(LatLonReferencePoint);
        }

        /// <summary>
        /// Returns a metric distance (in meters) between two points that are given in WGS84 coordinates (e.g. normally defined in degrees).
        /// </summary>
        /// <param name="LatLon1">IPoint given in WGS84 coordinates.</param>
        /// <param name="LatLon2">IPoint given in WGS84 coordinates.</param>
        /// <returns>
        /// Metric distance (in meters) between LatLon1 and LatLon2
        /// </returns>
        public static double MetricDistanceBetweenPoints(IPoint LatLon1, IPoint LatLon2)
        {
            IPoint Position1 = WGS84ToMilitaryPortuguese(LatLon1);
            IPoint Position2 = WGS84ToMilitaryPortuguese(LatLon2);

            // This is the straight-line distance in the military grid plane. Grid scale is 1 only
            // on the central meridian and grows away from it, to about 1.0005 at 200 km off.
            return Position1.Distance(Position2);
        }

		//---------------------------------------------------------------------------
		// Converts ellipsoidal co-ordinates to UTM co-ordinates.
		// The iteration formulae defining latitude and longitude are not explicitly
		// defined functions of N (easting), E (northing), but are implicit within the 
		// calculations.It is therefore necessary, for Eastings and Northings computed
		// from a known Latitude and Longitude, to calculate by iteration Latitude and
		// Longitude values for the Eastings and Northings.This is an iterative procedure 
		// which must continue until the latitude (phi) converges to within one millimetre.

		//Reference - guidance notes - A guide to coordinate systems in Great Britain August 2004
		//http://www.ordnancesurvey.co.uk/oswebsite/gps/docs/A_Guide_to_Coordinate_Systems_in_Great_Britain.pdf
		
        /// <summary>
        /// Converts Ellipsoidal coordinates to UTM coordinates
        /// </summary>
        /// <param name="geograficas1">WGS 84 coordinates</param>
        /// <returns>UTM coordinates (in meters)</returns>
		public static rectangulares WGSToUTM(geograficas geograficas1)
		{
			rectangulares rect = new rectangulares();
			ggmmss central_meridian = new ggmmss();

			// A -9 degree meridian with scale 0.9996 and false easting 500000 is the UTM zone 29
			// projection. Points outside that zone are still projected about this meridian.
			central_meridian.graus = -9.0;  //Valid for Portugal Mainland
			central_meridian.minutos = 0.0;
			central_meridian.segundos =0.0;
			eixo_a = 6378137.000;  		//major semi-axis (meters), WGS84 Reference Ellipsoid
			e2 = 0.00669437999014;  		//square of eccentricity, WGS84 Reference Ellipsoid
			double phi = degtor(geograficas1.latitude);   //Latitude in radians
			double lambda = degtor(geograficas1.longitude);  //Longitude in radians
			double E0 = 500000;  		  //False easting (meters)
			double N0 = 0.0;			  //False northing (meters)
			double lambda0 = degtor(central_meridian);  //Longitude of true origin (radians)
			double k0 = 0.9996;           //Scale factor

			return (rect = trans(phi,lambda,E0,N0,lambda0,k0));
		}

        /// <summary>
        /// Converts UTM coordinates to Ellipsoidal (WGS 84)
        /// </summary>
        /// <param name="rect">Easthing, Northing coordinates</param>
        /// <returns>Ellipsoidal coordenates (WGS84)</returns>
		public static geograficas UTMToWGS(rectangulares rect)
		{
			geograficas geo;
			ggmmss central_meridian = new ggmmss();

			central_meridian.graus = -9.0; 
			central_meridian.minutos = 0.0;
			central_meridian.segundos = 0.0;
			eixo_a = 6378137.000;  					//major semi-axis(meters)
			e2 = 0.00669437999014;  					//square of eccentricity
			
			double E0 = 500000;						//False easting (meters)
			double N0 = 0;							//False northing (meters)
			double lambda0 = degtor(central_meridian);  //Longitude of true origin (radians)
			double k0 = 0.9996;							//Scale factor
			
			// invtr takes the grid origin, central meridian and scale first, and the easting and
			// northing last.
			geo = invtr(E0,N0,lambda0,k0,rect.x,rect.y);

			return geo;
		}

        /// <summary>
        /// Gets the Point in the WGS84 system and returns the Point in the Military Grid system for Portugal
        /// </summary>
        /// <param name="dot">Pooint in WGS 84</param>
        /// <returns>Point in the Portuguese Military Grid System.</returns>
		public static point WGSToMPT_rect(point dot)
		{
			point tg = new point();
			// ght is copied through unchanged, and no step reads it.
			tg.ght = dot.ght;
			// The datum shift must run first, because it works on WGS84 latitude and longitude
			// with the WGS84 ellipsoid. The projection then switches to the 6378388 ellipsoid.
			tg.geo = WGSToMP_Geo(dot.geo);
			tg.rect = MP_GeoToMP_Rect(tg.geo);
			return tg;
		}

        /// <summary>
        /// Converts a Point given in WGS84 coordinates to the Portuguese Military Grid System.
        /// </summary>
        /// <param name="geograficas1">WGS84 coordinates</param>
        /// <returns>Ellipsoidal coordinates in the Portuguese Military Grid System</returns>
		public static geograficas WGSToMP_Geo(geograficas geograficas1)
		{
			eixo_a = 6378137.000;  //semi-eixo maior
			e2 = 0.00669437999014;  //square of eccentricity
			double x_t = 304.046;  //translation x
			double y_t = 60.576;   //translation y
			double z_t = -103.640; //translation z
			double M_t = 251;      //translation m
			double e_t = 1.419270e-5;  // export factor
			double phi1 = degtor(geograficas1.latitude);
			double lambda1 = degtor(geograficas1.longitude);

			return (molondensky(phi1,lambda1,x_t,y_t,z_t,e_t,M_t));
		}

        /// <summary>
        /// Converts Point in Geographic Ellipsoidal (Military portuguese system) to the
        /// Portuguese Military Grid System.
        /// </summary>
        /// <param name="geograficas1">Coorrdinates in the Portuguese Military Grid System.</param>
        /// <returns>Coorrdinates in the Portuguese Military Grid System.</returns>
		public static rectangulares MP_GeoToMP_Rect(geograficas geograficas1)
		{
			rectangulares dot=new rectangulares();
			ggmmss phi1_0=new ggmmss();

			double phi1 = degtor(geograficas1.latitude);
			double lambda1 = degtor(geograficas1.longitude);

			eixo_a = 6378388.000;  //semi-eixo maior
			// A semi-axis of 6378388 with e2 of 0.00672267 matches a flattening of 1/297: 2/297 -
			// 1/297² = 0.0067227.
			e2 = 0.00672267;  //square of eccentricity -> antigo 0.00672267002233
			double E0 = 200000.000;  //Easting
			// With N0 at this value, grid northing is zero about 4092.6 km of meridian arc north
			// of the equator.
			double N0 = -4092593.43315526;  //Northing
			double k0 = 1.00000000000;  //factor de escala no meridiano central
			// Although named phi1_0, this value is passed as the central meridian longitude. All
			// three parts are negative, giving -8.1319061 degrees.
			phi1_0.graus = -8;  //longitude da origem na projeccao Transverse Mercator
			phi1_0.minutos = -7;
			phi1_0.segundos = -54.862;
			double lambda1_0 = degtor(phi1_0);

			return (dot = trans(phi1,lambda1,E0,N0,lambda1_0,k0));
		}


        /// <summary>
        /// Converts a Military Portuguese System coordinate to WGS84
        /// </summary>
        /// <param name="dot">Point in the Military grid portuguese system</param>
        /// <returns>Ellipsoidal coordinates in WGS84.</returns>
		public static geograficas MP_rectToWGS(point dot)
		{
			point tg = new point();
			tg.ght = dot.ght;
			// The steps run in the reverse order of WGSToMPT_rect: unproject on the 6378388
			// ellipsoid first, then shift the datum.
			tg.geo = MP_RectToMp_Geo(dot.rect);
			tg.geo = Mp_GeoToWGS84(tg.geo);
			return tg.geo;
		}

        /// <summary>
        /// Converts Point in the Portuguese Military Grid System to the Geographic Ellipsoidal (Military portuguese system)
        /// </summary>
        /// <param name="rect">Coorrdinates in the Portuguese Military Grid System.</param>
        /// <returns>Coorrdinates in the Portuguese Military Grid System.</returns>
        public static geograficas MP_RectToMp_Geo(rectangulares rect)
        {
            geograficas geo = new geograficas();
            ggmmss phi1_0 = new ggmmss();

            phi1_0.graus = -8;  //longitude da origem na projeccao Transverse Mercator
            phi1_0.minutos = -7;
            phi1_0.segundos = -54.862;

            eixo_a = 6378388.000;  //semi-eixo maior
            e2 = 0.00672267;  //square of eccentricity -> antigo 0.00672267002233

            double E0 = 200000.000;  //Easting
            double N0 = -4092593.43315526;  //Northing
            double k0 = 1.00000000000;  //factor de escala no meridiano central
            double lambda1_0 = degtor(phi1_0);

            geo = invtr(E0, N0, lambda1_0, k0, rect.x, rect.y);

            return geo;
        }

        /// <summary>
        /// Converts Geographic Ellipsoidal (Military portuguese system) to Ellipsoidal coordinates (WGS84)
        /// </summary>
        /// <param name="geo">Coorrdinates in Geographic Ellipsoidal (Military portuguese system).</param>
        /// <returns>Ellipsoidal coordinates (WGS84).</returns>
        public static geograficas Mp_GeoToWGS84(geograficas geo)
        {
            geograficas ret_geo = new geograficas();

            double phi1 = degtor(geo.latitude);
            double lambda1 = degtor(geo.longitude);
            eixo_a = 6378388.000;  //semi-eixo maior
            e2 = 0.00672267;  //square of eccentricity -> antigo 0.00672267002233
            // These are the negated WGSToMP_Geo parameters, applied on the 6378388 ellipsoid that
            // is the source in this direction. A round trip lands close to the start, not exactly
            // on it.
            double x_t = -304.046;  //translation x
            double y_t = -60.576;   //translation y
            double z_t = 103.640; //translation z
            double M_t = -251;      //translation m
            double e_t = -1.419270e-5;  // export factor

            ret_geo = molondensky(phi1, lambda1, x_t, y_t, z_t, e_t, M_t);

            return ret_geo;
        }

        /// <summary>
        /// Converts a Point given in WGS84 coordinates to the ED 50 UTM Projection.
        /// </summary>
        /// <param name="dot">Point in the WGS84 system.</param>
        /// <returns>Coorrdinates in the ED 50 UTM Projection.</returns>
        public static rectangulares WGSToED50_UTM(point dot)
        {
            point tg = new point();
            tg.ght = dot.ght;
            tg.geo = WGSToED50_Geo(dot.geo);
            tg.rect = ED50_GeoToED50_UTM(tg.geo);
            // Only the grid coordinates are returned, and the ED50 latitude and longitude in
            // tg.geo are dropped.
            return tg.rect;
        }

        /// <summary>
        /// Converts a Point given in WGS84 coordinates to the ED 50 Ellipsoidal Projection.
        /// </summary>
        /// <param name="geograficas1">WGS84 coordinates</param>
        /// <returns>Ellipsoidal coordinates in the ED 50 (european) system.</returns>
        public static geograficas WGSToED50_Geo(geograficas geograficas1)
        {
            eixo_a = 6378137.000;  //semi-eixo maior
            e2 = 0.00669437999014;  //square of eccentricity
            double x_t = 87.987;  //translation x
            double y_t = 108.639;   //translation y
            double z_t = 121.593; //translation z
            // The semi-axis difference is the same as for the military datum because both use the
            // 6378388 ellipsoid. Only the translations differ.
            double M_t = 251;      //translation m
            double e_t = 1.419270200000001e-5;  // export factor
            double phi1 = degtor(geograficas1.latitude);
            double lambda1 = degtor(geograficas1.longitude);

            return molondensky(phi1, lambda1, x_t, y_t, z_t, e_t, M_t);
        }

        /// <summary>
        /// Converts a Point ED 50 Ellipsoidal Projection to the ED 50 UTM Projection.
        /// </summary>
        /// <param name="geograficas1">ED 50 Ellipsoidal coorrdinates</param>
        /// <returns>Coorrdinates in the ED 50 UTM Projection.</returns>
        public static rectangulares ED50_GeoToED50_UTM(geograficas geograficas1)
        {
            rectangulares dot = new rectangulares();
            ggmmss central_meridian = new ggmmss();

            central_meridian.graus = -9.0;  //Valid for Portugal Mainland
            central_meridian.minutos = 0.0;
            central_meridian.segundos = 0.0;
            eixo_a = 6378388.000;  		//major semi-axis (meters), ED 50 Reference Ellipsoid
            e2 = 0.00672267;  		//square of eccentricity, ED 50 Reference Ellipsoid -> antigo 0.00672267002233
            double phi = degtor(geograficas1.latitude);   //Latitude in radians
            double lambda = degtor(geograficas1.longitude);  //Longitude in radians
            double E0 = 500000.000;  		  //False easting (meters)
            double N0 = 0.000;			  //False northing (meters)
            double lambda0 = degtor(central_meridian);  //Longitude of true origin (radians)
            double k0 = 0.9996;           //Scale factor

            return (dot = trans(phi, lambda, E0, N0, lambda0, k0));
        }


        /// <summary>
        /// Converts a Point ED 50 UTM Projection to WGS84.
        /// </summary>
        /// <param name="dot">ED 50 UTM Projection point</param>
        /// <returns>Ellipsoidal coordinates in WGS84</returns>
        public static geograficas ED50_UTMToWGS(point dot)
        {
            point tg = new point();
            tg.ght = dot.ght;
            tg.geo = ED50_UTMToED50_Geo(dot.rect);
            tg.geo = ED50_GeoToWGS84(tg.geo);
            return tg.geo;
        }

        /// <summary>
        /// Converts UTM coordinates to Ellipsoidal (ED 50)
        /// </summary>
        /// <param name="rect">ED 50 UTM Projection Easthing, Northing coordinates</param>
        /// <returns>Ellipsoidal coorrdinates (ED50)</returns>
        public static geograficas ED50_UTMToED50_Geo(rectangulares rect)
        {
            geograficas geo = new geograficas();
            ggmmss central_meridian = new ggmmss();

            central_meridian.graus = -9.0; //Valid for Portugal Mainland
            central_meridian.minutos = 0.0;
            central_meridian.segundos = 0.0;
            eixo_a = 6378388.000;  		//major semi-axis(meters)
            e2 = 0.00672267;  					//square of eccentricity
            double E0 = 500000.000;						//False easting (meters)
            double N0 = 0.000;							//False northing (meters)
            double lambda0 = degtor(central_meridian);  //Longitude of true origin (radians)
            double k0 = 0.9996;							//Scale factor

            return geo = invtr(E0, N0, lambda0, k0, rect.x, rect.y);
        }

        /// <summary>
        /// Converts a Point given in ED50 coordinates to the WGS84 Projection.
        /// </summary>
        /// <param name="geo">Coorrdinates int ED50 (european) System.</param>
        /// <returns>Ellipsoidal coordinates in the WGS84.</returns>
        public static geograficas ED50_GeoToWGS84(geograficas geo)
        {
            geograficas ret_geo = new geograficas();

            double phi1 = degtor(geo.latitude);
            double lambda1 = degtor(geo.longitude);
            eixo_a = 6378388.000;  //semi-eixo maior
            e2 = 0.00672267;  //square of eccentricity -> antigo 0.00672267002233
            double x_t = -87.987;  //translation x
            double y_t = -108.639;   //translation y
            double z_t = -121.593; //translation z
            double M_t = -251;      //translation m
            double e_t = -1.41927e-005;  // export factor

            ret_geo = molondensky(phi1, lambda1, x_t, y_t, z_t, e_t, M_t);

            return ret_geo;
        }


		//Implements Molondenky formulae
		//phi1 - latitude; lambda1 - longitude; eixo_a - semi eixo maior;
		//e2 - square of eccentricity of the source ellipsoid;
		//dx;dy;dz;dm; e_t - export factor    	

        /// <summary>
        /// Impelements Molondensky formulae
        /// </summary>
        /// <param name="d">Latitude</param>
        /// <param name="d1">Longitude</param>
        /// <param name="d2">X translation</param>
        /// <param name="d3">Y translation</param>
        /// <param name="d4">Z translation</param>
        /// <param name="d5">export factor</param>
        /// <param name="d6">M translation</param>
        /// <returns>Ellipsoidal position.</returns>
		private static geograficas molondensky(double d, double d1, double d2, double d3, double d4, double d5, double d6)
		{
			// This equals 1 - sqrt(1 - e2), the flattening, written in a form that avoids
			// subtracting two nearly equal numbers. For the WGS84 e2 of 0.00669438 it gives about
			// 0.0033528.
			double SampleRe1 = e2 / (1 + System.Math.Sqrt(1 - e2));
            double SampleSn1 = System.Math.Sin(d);
            double SampleCsn1 = System.Math.Cos(d);
            double SampleSe1 = System.Math.Sin(d1);
            double SampleCse1 = System.Math.Cos(d1);

            double SampleW11 = System.Math.Sqrt(1 - e2 * SampleSn1 * SampleSn1);
            // This is the abridged Molodensky shift. d6 is paired with the flattening, so it acts
            // as the semi-axis difference: 251 = 6378388 - 6378137. eixo_a and e2 must describe
            // the source ellipsoid, which is why each reverse conversion switches ellipsoid and
            // negates every parameter.
            double D_latitude = (-SampleSn1 * SampleCse1 * d2 - SampleSn1 * SampleSe1 * d3 + SampleCsn1 * d4 + (eixo_a * d5 + SampleRe1 * d6) * System.Math.Sin(2 * d)) / eixo_a;
            // Dividing by eixo_a and then multiplying by W cubed over (1 - e2) amounts to dividing
            // by the meridian radius of curvature. The result is the latitude shift in radians.
            D_latitude = D_latitude * SampleW11 * SampleW11 * SampleW11 / (1 - e2);
            // The divisor a cos(phi) / W is N cos(phi), so the shift comes out in radians. At a
            // pole cos(phi) is zero.
            double D_longitude = (-SampleSe1 * d2 + SampleCse1 * d3) * SampleW11 / (eixo_a * SampleCsn1);
            d += D_latitude;
            d1 += D_longitude;

			geograficas geo;
			geo.latitude = radtod(d); 
			geo.longitude = radtod(d1);

			return geo;
		}


        /// <summary>
        /// Implements Transverse Mercator Traslations
        /// </summary>
        /// <param name="d">Latitude</param>
        /// <param name="d1">Longitude</param>
        /// <param name="d2">Easthing origin</param>
        /// <param name="d3">Northing origin</param>
        /// <param name="d4">Longitude of true origin of the grid</param>
        /// <param name="d5">Scale factor of the central meridian</param>
        /// <returns>Rectangular (Easthing, Northing) coordinates.</returns>
		private static rectangulares trans(double d, double d1, double d2, double d3, double d4, double d5)
		{
			rectangulares rect = new rectangulares();
			raios_de_curvatura raio = new raios_de_curvatura();

			// Despite its name, this holds eta = e' cos(phi) and not its square. The series below
			// use its second and fourth powers.
			double eps2 = System.Math.Sqrt(e2 / (1-e2)) * System.Math.Cos(d);
			// arcmer returns nothing and leaves the meridian arc in sigma, so it must run before
			// sigma is copied two lines down.
			arcmer(d);
			raio = rcurv(d);

			// This is the longitude difference from the central meridian in radians. One degree is
			// about 0.01745.
			double d3_0 = d1 - d4;
			double sigma0 = sigma;

			double N_3 = raio.gn * System.Math.Pow(System.Math.Cos(d),2) * System.Math.Tan(d) / 2;
			double N_1 = raio.gn * System.Math.Pow(System.Math.Cos(d),4) * System.Math.Tan(d) / 24;
			N_1 = N_1 * (5 - System.Math.Pow(System.Math.Tan(d),2) + 9 * System.Math.Pow(eps2,2) + 4 * System.Math.Pow(eps2,4));
			double N_0 = raio.gn * System.Math.Cos(d);

			double E_0 = raio.gn * System.Math.Pow(System.Math.Cos(d),3);
			E_0 = E_0 * (1 - System.Math.Pow(System.Math.Tan(d),2) + System.Math.Pow(eps2,2)) / 6;
			double E_2 = (61 - 58 * (System.Math.Pow(System.Math.Tan(d),2) + System.Math.Pow(System.Math.Tan(d),4))); 
			E_2 = E_2 + (270 * System.Math.Pow(eps2,2));
			E_2 = E_2 -  330 * System.Math.Pow(System.Math.Tan(d),2) * System.Math.Pow(eps2,2);
			// This is the sixth-order northing term. It already carries the sixth power of the
			// longitude difference, so it is added to y as it stands.
			E_2 = E_2 * System.Math.Pow(d3_0,6) * raio.gn * System.Math.Pow(System.Math.Cos(d),6) * System.Math.Tan(d) / 720;
			double E_1 = (5 - 18*(System.Math.Pow(System.Math.Tan(d),2) + System.Math.Pow(System.Math.Tan(d),4))) + (14 * System.Math.Pow(eps2,2)) - (58 * System.Math.Pow(System.Math.Tan(d),2) * System.Math.Pow(eps2,2));
			// This is the fifth-order easting term, already scaled by the fifth power of the
			// longitude difference.
			E_1 = E_1 * System.Math.Pow(d3_0,5) * raio.gn * System.Math.Pow(System.Math.Cos(d),5) / 120;

			//Ellipsoidal to UTM
			rect.x = d2 + ((N_0 * d3_0 + E_0 * System.Math.Pow(d3_0,3) + E_1) * d5);
			// Northing is the meridian arc from the equator plus the series terms, scaled by k0
			// and offset by the false northing. UTM passes 0 here. The military grid passes
			// -4092593.43, so its northing is zero where the arc reaches about 4092.6 km along the
			// central meridian.
			rect.y = d3 + ((sigma0 + N_3 * System.Math.Pow(d3_0,2) + N_1 * System.Math.Pow(d3_0,4) + E_2) * d5);

			return rect;
		}

        /// <summary>
        /// Converts Rectangular(Easthing/Northing) coordinates to Ellipsoidal(Latitude/Longitude)
        /// </summary>
        /// <param name="d">Easthing origin.</param>
        /// <param name="d1">Northing origin.</param>
        /// <param name="d2">Longitude of true origin of the grid.</param>
        /// <param name="d3">Scale factor of the central meridian.</param>
        /// <param name="d4">Easthing.</param>
        /// <param name="d5">Northing.</param>
        /// <returns>Ellipsoidal coordinates.</returns>
        private static geograficas invtr(double d, double d1, double d2, double d3, double d4, double d5)
        {
            geograficas geo = new geograficas();
            rectangulares SampleTrans = new rectangulares();
			double SampleEr = 1.0;
			double SampleE1 = 1.0;
			// sqrt(a * a * sqrt(1 - e2)) is the geometric mean of the two semi-axes, used as a
			// single radius for the starting guess.
			double sampleH1 = (1 - e2) * System.Math.Pow(eixo_a,2);
			sampleH1 = System.Math.Sqrt(sampleH1);
			sampleH1 = System.Math.Sqrt(eixo_a * sampleH1);

			// The first guess takes northing over that radius for latitude and easting over the
			// parallel radius for longitude. The loop then corrects both values.
			double phi = d5 / sampleH1;
			double lambda = d4 / (sampleH1 * System.Math.Cos(phi));

			// The loop exits only when both corrections fall below their thresholds, and there is
			// no iteration limit. The longitude threshold 10e-12 equals 1e-11 rad. On a radius of
			// about 6.4e6 m, 1e-12 rad is about 6 micrometres.
			while((System.Math.Abs(SampleEr) >= 1e-12) || (System.Math.Abs(SampleE1) >= 10e-12))
			{
				// The current guess is forward-projected with the target grid's origin, offsets
				// and scale, so the residuals below are in metres.
				SampleTrans = trans(phi, lambda ,d, d1, d2, d3);
				double SampleTrans_pe = d4-SampleTrans.x;
				double SampleTrans_pn = d5-SampleTrans.y;

				raios_de_curvatura raio = rcurv(phi);
				// Dividing the northing residual by sqrt(N * rho) and the easting residual by N
				// cos(phi) turns metres into radian corrections.
				SampleEr = SampleTrans_pn/System.Math.Sqrt(raio.gn * raio.ro);
				SampleE1 = SampleTrans_pe/(raio.gn * System.Math.Cos(phi));

				phi += SampleEr;
				lambda += SampleE1;
			}

			geo.longitude = radtod(lambda);
			geo.latitude = radtod(phi);

			return geo;
		}

        /// <summary>
        /// Calculates meridian arch as a function of latitude
        /// </summary>
        /// <param name="d">Latitude in radians</param>
		private static void arcmer(double d)
		{
			// The series coefficients are expanded in e2 only up to e2 cubed.
			double arcmer_At = 1 + 3 * e2 / 4 + 45 * e2 * e2 / 64 + 175 * e2 * e2 * e2 / 256;
			double arcmer_Bt = 3 * e2 / 4 + 15 * e2 * e2 / 16 + 525 * e2 * e2 * e2 / 512;
			double arcmer_Bt_ = 15 * e2 * e2 / 64 + 105 * e2 * e2 * e2 / 256;
			double arcmer_Ct = 35 * e2 * e2 * e2 / 512;

			//Meridian arch
			sigma = arcmer_Ct * System.Math.Sin(6*d) / 6;
			sigma = arcmer_Bt_ * System.Math.Sin(4*d) / 4 - sigma;
			sigma -= arcmer_Bt * System.Math.Sin(2*d) / 2;
			// sigma = a(1-e2)(A phi - B sin2phi/2 + B' sin4phi/4 - C sin6phi/6). At phi = 0 every
			// term vanishes, so the arc is measured from the equator.
			sigma = arcmer_At * d + sigma;
			sigma = eixo_a * (1-e2) * sigma;
		}

        /// <summary>
        /// Computes the principle radii of curvature of the ellipsoid 
        /// </summary>
        /// <param name="d">Latitude in radians</param>
        /// <returns>Principle radii of curvature of the ellipsoid.</returns>
		private static raios_de_curvatura rcurv(double d)
		{
			raios_de_curvatura raio;
			double rcurv_V = System.Math.Sqrt(1-(e2 * (System.Math.Sin(d) * System.Math.Sin(d))));
			// ro is the meridian radius and gn the prime-vertical radius. At the equator on WGS84,
			// gn is 6378137 m and ro is about 6335439 m.
			raio.ro=eixo_a * (1-e2)/(rcurv_V*rcurv_V*rcurv_V);
			raio.gn=eixo_a/rcurv_V;

			return raio;
		}

        /// <summary>
        /// Converts from degree to radians
        /// </summary>
        /// <param name="ggmmss1">Angle in Degree</param>
        /// <returns>Angle in radians</returns>
		private static double degtor(ggmmss ggmmss1)
		{
			double deg;
			// All three parts must carry the same sign, as radtod and dectodeg produce them. For
			// example, -8, -7, -54.862 gives -8.1319061 degrees.
			deg = (double) ggmmss1.graus + (double) (ggmmss1.minutos) / 60.0 + (ggmmss1.segundos) / 3600.0;

			// Atan(1) is pi/4, so this multiplies by pi/180.
			deg = deg*System.Math.Atan(1)/45.0;
			return deg;
		}

        /// <summary>
        /// Converts from radians to ggmmss
        /// </summary>
        /// <param name="d">Angle in radians.</param>
        /// <returns>Angle in ggmmss (degree).</returns>
		private static ggmmss radtod(double d)
		{
			int t = 1;
			ggmmss ggmmss1;

			// The sign is split off and the parts are built from the absolute value, then every
			// part gets the sign back. Zero takes the negative branch but still comes out as zero.
			if (d <= 0.0) t = -1;
			d = System.Math.Abs(d);

			double d_deg = d * 45.0 / System.Math.Atan(1);
			// Round(x - 0.5) with ToEven acts as a floor, except at exact odd integers. For
			// example, 3.0 becomes 2.5, which rounds to 2 and leaves 60 minutes; the carry blocks
			// below restore 3°0'0".
			ggmmss1.graus = System.Math.Round(d_deg-0.5, 0, MidpointRounding.ToEven);

			double d_min = (d_deg - (double) ggmmss1.graus) * 60.0;
			ggmmss1.minutos = System.Math.Round(d_min-0.5, 0, MidpointRounding.ToEven);

			double d_seg = (d_min - (double) ggmmss1.minutos) * 60.0;
			// Seconds are kept to a thousandth, and adding 0.5 before rounding pushes the value up
			// to the next thousandth: 12.3451 becomes 12.346. A thousandth of a second of latitude
			// is about 3 cm.
			ggmmss1.segundos = (System.Math.Round(d_seg * 1000 + 0.5, MidpointRounding.ToEven)) / 1000.0;

			//ajust if needed
			if (ggmmss1.segundos >= 60.0)
			{
				// Rounding can produce 60.000 seconds or 60 minutes. These carries bring each part
				// back below 60 before the sign is applied.
				ggmmss1.minutos = ggmmss1.minutos + 1.0;
				ggmmss1.segundos = ggmmss1.segundos - 60.0;
			}
			if (ggmmss1.minutos >= 60.0)
			{
				ggmmss1.graus = ggmmss1.graus + 1.0;
				ggmmss1.minutos = ggmmss1.minutos - 60.0;
			}
			//ajust sign
			ggmmss1.graus = ggmmss1.graus * (long) t;
			ggmmss1.minutos = ggmmss1.minutos * (long) t;
			ggmmss1.segundos = ggmmss1.segundos * (double) t;

			return ggmmss1;
		}

        /// <summary>
        /// Converts from decimal to ggmmss
        /// </summary>
        /// <param name="d1">Decimal angle.</param>
        /// <returns>Angle in ggmmss.</returns>
		public static ggmmss dectodeg(double d1)
		{
			int t = 1;
			ggmmss ggmmss1;

			if (d1 <= 0.0) t = -1;
			d1 = System.Math.Abs(d1);

			// This uses the same floor-by-rounding and carry rules as radtod, but the input is
			// already in decimal degrees.
			ggmmss1.graus =System.Math.Round(d1-0.5, 0, MidpointRounding.ToEven);

			double d_min = (d1 - (double) (ggmmss1.graus)) *60.0;
			ggmmss1.minutos = System.Math.Round(d_min-0.5, 0, MidpointRounding.ToEven);

			double d_seg = (d_min - (double) (ggmmss1.minutos)) * 60.0;
			ggmmss1.segundos = (System.Math.Round(d_seg * 1000 + 0.5, MidpointRounding.ToEven)) / 1000.0;
			//ajust if needed
			if (ggmmss1.segundos >= 60.0)
			{
				ggmmss1.minutos = ggmmss1.minutos + 1.0;
				ggmmss1.segundos = ggmmss1.segundos - 60.0;
			}
			if (ggmmss1.minutos >= 60.0)
			{
				ggmmss1.graus = ggmmss1.graus + 1.0;
				ggmmss1.minutos = ggmmss1.minutos - 60.0;
			}
			//ajust sign
			ggmmss1.graus = ggmmss1.graus * (long) t;
			ggmmss1.minutos = ggmmss1.minutos * (long) t;
			ggmmss1.segundos = ggmmss1.segundos * (double) t;

			return ggmmss1;
		}

        /// <summary>
        /// Converts from dd°mm'ss.sss''to decimal (graus)
        /// </summary>
        /// <param name="degres">Degree angle(dd°mm'ss.sss'').</param>
        /// <returns>Decimal angle.</returns>
        public static double degtodec(ggmmss degres)
        {
            double dec = 0.0;
            // minutos and segundos are floating-point, so /60 is not integer division. The parts
            // must share one sign for the sum to be right.
            dec = degres.graus + degres.minutos / 60 + degres.segundos / 60 / 60; 

            return dec;
        }
	}
}
