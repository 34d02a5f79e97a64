using System;
using System.IO;

namespace CoordTrans
{
    /// <summary>
    /// Enumeradora que contém as conversões possiveis de fazer
    /// </summary>
    public enum Conversions
    {
      /// <summary>
      /// Opção para converter de militares para melrica e vice versa
      /// </summary>
      MiliTaresPort,
      /// <summary>
      /// Opção para converter de melrica para milita3res e vice versa
      /// </summary>
      Melrrica,
      /// <summary>
      /// Opção para converter de WGS84 (GPS) para portuguesa e vice-versa
      /// </summary>
      WGS84,
      /// <summary>
      /// Opção para converter de WGS84 para projeção esférica de mercator e vice versa
      /// </summary>
      SphericalMercator,
      /// <summary>003: UTM zone 29N metres (WGS84, central meridian 9°W).</summary>
      utm29n,
      /// <summary>008: SWMM/SewerGEMS x/y in metres of ETRS89 / PT-TM06 (EPSG:3763), taken into rect.</summary>
      WGS84_ETRS,
      /// <summary>008: ETRS89 latitude/longitude (equal to WGS84 within a metre) of a PT-TM06 point, into geo.</summary>
      ETRS_TM06_HGT,
      /// <summary>019: longitude/latitude in degrees, read as WGS84.</summary>
      spWGSLL = WGS84,
      /// <summary>019: web Mercator metres (EPSG:900913), the map's SphericalMercator.</summary>
      spWebMr = SphericalMercator,
      /// <summary>003: GPS longitude/latitude in degrees, read as WGS84.</summary>
      wgs84 = WGS84,
      /// <summary>003: decimal longitude/latitude of a spill point, read as WGS84.</summary>
      Latlon_Dec = WGS84,
      /// <summary>003: the map's plane metres that spill points are drawn in, i.e. SphericalMercator.</summary>
      NAD83_W9comp = SphericalMercator,
      /// <summary>003: a clicked map point in the map's metres, i.e. SphericalMercator.</summary>
      LCC = SphericalMercator,
      /// <summary>003: WKT vertex in degrees, read as WGS84 (the caller reads back geo).</summary>
      GeographicDegrees = WGS84,
      /// <summary>003: the map's metres, i.e. SphericalMercator.</summary>
      WGS84Meters = SphericalMercator,
      /// <summary>003: spill point in the map's metres, i.e. SphericalMercator.</summary>
      M = SphericalMercator,
      /// <summary>003: WGS84 degrees for KML.</summary>
      Deg = WGS84,
      /// <summary>003: decimal degrees, parsed into geo as WGS84.</summary>
      dec = WGS84,
      /// <summary>003: the degrees/minutes/seconds of geo, as a WGS84 destination leaves them.</summary>
      gd = WGS84,
      /// <summary>027: geographic degrees, read as WGS84.</summary>
      Geographical = WGS84,
      /// <summary>027: the map's rectangular metres, i.e. SphericalMercator.</summary>
      Rectangular = SphericalMercator,
      /// <summary>004: ETRS89 longitude/latitude in degrees, read as WGS84.</summary>
      ETRS_89_GEODETIC = WGS84,
      /// <summary>004: the map's local grid metres, i.e. SphericalMercator.</summary>
      Local_Rectificado = SphericalMercator
    };

    /// <summary>
    /// Estrutura Graus Minutos Segundos
    /// </summary>
    public struct ggmmss
    {
      /// <summary>
      /// Graus da estrutura GGMMSS
      /// </summary>
      public double graus;
      /// <summary>
      /// Minutos da estrutura GGMMSS
      /// </summary>
      public double minutos;
      /// <summary>
      /// Segundos da estrutura GGMMSS
      /// </summary>
      public double segundos;
    }

    /// <summary>
    /// Estrutura para coordenadas geograficas
    /// </summary>
    public struct geograficas
    {
      /// <summary>
      /// Variável do tipo ggmmss que diz respeito à latitude
      /// </summary>
      public ggmmss latitude;

      /// <summary>
      /// Variável do tipo ggmmss que diz respeito à longitude
      /// </summary>
      public ggmmss longitude;

      public double LatitudeDouble
      {
        // The parts are summed, so a negative angle needs the signs laid out as this setter or
        // radtod writes them.
        get { return this.latitude.graus + this.latitude.minutos / 60.0 + this.latitude.segundos / 3600.0; ; }
        set
        {
          // Floor makes the degrees carry the sign and the minutes and seconds stay positive: −8.5
          // becomes −9°, 30', 0". The getter sums the parts back to −8.5.
          this.latitude.graus = Math.Floor(value);
          this.latitude.minutos = Math.Floor((value - this.latitude.graus) * 60);
          this.latitude.segundos = (value - this.latitude.graus - this.latitude.minutos / 60.0) * 3600.0;
        }
      }

      public double LongitudeDouble
      {
        get { return this.longitude.graus + this.longitude.minutos / 60.0 + this.longitude.segundos / 3600.0; }
        set
        {
          this.longitude.graus = Math.Floor(value);
          this.longitude.minutos = Math.Floor((value - this.longitude.graus) * 60);
          this.longitude.segundos = (value - this.longitude.graus - this.longitude.minutos / 60.0) * 3600.0;
        }
      }
    }

    /// <summary>
    /// Estrutura para coordenadas rectangulares
    /// </summary>
    public struct rectangulares
    {
      /// <summary>
      /// Variável do tipo double que diz respeito aos metros Este
      /// </summary>
      public double x;

      /// <summary>
      /// Variável do tipo double que diz respeito aos metros Norte
      /// </summary>
      public double y;
    }

    /// <summary>
    /// Estrutura para os raios de curvatura
    /// </summary>
    public struct raios_de_curvatura
    {
      /// <summary>
      /// Variável tipo double para a primeira vertical
      /// </summary>
      public double gn;

      /// <summary>
      /// Variável tipo double para a segunda vertical
      /// </summary>
      public double ro;
    }

    /// <summary>
    /// Estrutura para coordenadas IGeodesicas (em relação ao ponto da COTA )
    /// </summary>
    public struct point
    {
      /// <summary>
      /// Variável do tipo Geograficas que diz respeito a geograficasGeodesicas
      /// </summary>
      public geograficas geo;

      /// <summary>
      /// Variável do tipo Rectangulares que diz respeitoa  coordenadas Geodesicas Retangulares
      /// </summary>
      public rectangulares rect;

      /// <summary>
      /// Variável do tipo double que diz respeito á altitude geodesica
      /// </summary>
      public double ght;
    }

    /// <summary>
    /// Classe para conter e definir os métodos necessários para fazer as transformações de coordenadas
    /// </summary>
    public class coordtrans
    {
      /// <summary>
      /// This is the sphere radius of spherical Mercator, which equals the WGS84 semi-major axis.
      /// </summary>
      private const double R = 6378137.0;

      /// <summary>
      /// These fields are shared by every call, so eixo_a and e2 must be set to the wanted
      /// ellipsoid before arcmer, rcurv, trans, invtr or molondensky read them.
      /// </summary>
      private static double eixo_a;
      private static double e2;
      private static double sigma;
      /// <summary>
      /// Convert writes into this shared point, so any field the origin branch does not set keeps
      /// what the previous call left.
      /// </summary>
      private static point dot;
      /// <summary>
      /// Método que converte coordenadas de um sistema para outro conforme os enums passados como argumento
      /// </summary>
      /// <param name="x">coordenada X</param>
      /// <param name="y">coordenada Y</param>
      /// <param name="origin">Fonte das Coordenadas</param>
      /// <param name="destination">Destino das coordenadas</param>
      /// <returns>Um novo Ponto com valores convertidos</returns>
      public static point Convert(double x, double y, Conversions origin, Conversions destination)
      {
        //set values on point
        switch (origin)
        {
          case Conversions.SphericalMercator:
            dot.rect.x = x;
            dot.rect.y = y;
            break;
          case Conversions.MiliTaresPort:
          case Conversions.WGS84_ETRS:
            dot.rect.x = x;
            dot.rect.y = y;
            break;
          case Conversions.Melrrica:
            // Same offset as HGMToMP: an input of (0, 0) becomes (200000, 300000) on the military
            // grid.
            dot.rect.x = x + 200000.000;
            dot.rect.y = y + 300000.000;
            break;
          case Conversions.WGS84:
            dot.geo.longitude = coordtrans.dectodeg(x);
            dot.geo.latitude = coordtrans.dectodeg(y);
            break;
        }

        // A rectangular origin gives its WGS84 latitude/longitude first, so every destination
        // that reads dot.geo reads this point.
        if (origin == Conversions.MiliTaresPort || origin == Conversions.Melrrica)
        {
          dot.geo = coordtrans.MP_rectToWGS(dot);
        }
        else if (origin == Conversions.SphericalMercator)
        {
          dot.geo = coordtrans.convertSMtoWGS(dot.rect);
        }

        //convert values into wuanted ones
        switch (destination)
        {
          case Conversions.MiliTaresPort:
            dot = coordtrans.WGSToMPT_rect(dot);
            break;
          case Conversions.Melrrica:
            // The metric grid is the military grid less the offset the Melrrica origin adds;
            // dot.geo keeps WGS84 latitude/longitude.
            dot.rect = coordtrans.WGSToMPT_rect(dot).rect;
            dot.rect.x -= 200000.000;
            dot.rect.y -= 300000.000;
            break;
          case Conversions.SphericalMercator:
            dot.rect = coordtrans.convertWGSToSM(dot.geo);
            break;
          case Conversions.utm29n:
            dot.rect = coordtrans.WGSToUTM(dot.geo);
            break;
          case Conversions.ETRS_TM06_HGT:
            dot.geo = coordtrans.TM06_RectToETRS(dot.rect);
            break;
          case Conversions.WGS84:
            // dot.geo already holds WGS84: as parsed, or from the rectangular origin above.
            break;
        }

        return dot;
      }

      private static point WGSToMPT_rect(point dot)
      {
        point p;
        p.ght = dot.ght;
        p.geo = WGSToMP_Geo(dot.geo);
        p.rect = MP_GeoToMP_Rect(p.geo);
        return p;
      }

      private static rectangulares HGMToMP(rectangulares rectangulares1)
      {
        rectangulares1.x = rectangulares1.x + 200000;
        rectangulares1.y = rectangulares1.y + 300000;
        return rectangulares1;
      }

      /// <summary>
      /// Metodo para converter coordenadas geograficas WGS84 em coordenadas UTM
      /// </summary>
      /// <param name="geograficas1">Coordenadas geograficas em graus, minutos e segundos</param>
      /// <returns>Retorna as Coordedas Retangulares em Metros</returns>
      private static rectangulares WGSToUTM(geograficas geograficas1)
      {
        rectangulares rect;
        rect = new rectangulares();
        ggmmss IpMeridianoCentral;
        IpMeridianoCentral = new ggmmss();
        IpMeridianoCentral.graus = -9;
        IpMeridianoCentral.minutos = 0;
        IpMeridianoCentral.segundos = 0;
        eixo_a = 6378137;
        e2 = 0.00669437999014;

        //Converter de cordenadas geograficas em Graus, Minutos e Segundos (GPS) para Radianos
        double xlat = coordtrans.degtor(geograficas1.latitude);
        double xlon = coordtrans.degtor(geograficas1.longitude);

        // These are the usual UTM values: 500 km false easting, no false northing on the northern
        // hemisphere, and scale 0.9996.
        double falsEast = 500000;
        double falsNorth = 0.0;
        double xmso = coordtrans.degtor(IpMeridianoCentral);
        double k0 = 0.9996;
        // This already includes cos(lat), so Math.Pow(ep2, 2) is e'²·cos²(lat), the term the
        // series below expects.
        double ep2 = Math.Sqrt(e2 / (1 - e2)) * Math.Cos(xlat);

        raios_de_curvatura rcur;
        rcur = new raios_de_curvatura();
        // arcmer returns nothing and writes the static sigma, so it must run after eixo_a/e2 are
        // set and before a2 reads sigma.
        coordtrans.arcmer(xlat);
        rcur = rcurv(xlat);
        double a1 = xlon - xmso;
        double a2 = coordtrans.sigma;
        double a3 = rcur.gn * Math.Pow(Math.Cos(xlat), 2) * Math.Tan(xlat) / 2;
        double a4 = rcur.gn * Math.Pow(Math.Cos(xlat), 4) * Math.Tan(xlat) / 24;
        a4 = a4 * (5 - Math.Pow(Math.Tan(xlat), 2) + 9 * Math.Pow(ep2, 2) + 4 * Math.Pow(ep2, 4));
        double a5 = rcur.gn * Math.Cos(xlat);
        double a6 = rcur.gn * Math.Pow(Math.Cos(xlat), 3);
        a6 = a6 * (1 - Math.Pow(Math.Tan(xlat), 2) + Math.Pow(ep2, 2)) / 6;
        double a7 = 61 - 58 * (Math.Pow(Math.Tan(xlat), 2) + Math.Pow(Math.Tan(xlat), 4));
        a7 = a7 + 270 * Math.Pow(ep2, 2) - 330 * Math.Pow(Math.Tan(xlat), 2) * Math.Pow(ep2, 2);
        a7 = a7 * Math.Pow(a1, 6) * rcur.gn * Math.Pow(Math.Cos(xlat), 6) * Math.Tan(xlat) / 720;
        double a8 = 5 - 18 * (Math.Pow(Math.Tan(xlat), 2) + Math.Pow(Math.Tan(xlat), 4));
        a8 = a8 + 14 * Math.Pow(ep2, 2) - 58 * Math.Pow(Math.Tan(xlat), 2) * Math.Pow(ep2, 2);
        a8 = a8 * Math.Pow(a1, 5) * rcur.gn * Math.Pow(Math.Cos(xlat), 5) / 120;
        // Easting uses the odd powers of the longitude difference and northing uses the even ones;
        // a7 and a8 already include their powers of a1.
        rect.x = falsEast + (a5 * a1 + a6 * Math.Pow(a1, 3) + a8) * k0;
        rect.y = falsNorth + (a2 + a3 * Math.Pow(a1, 2) + a4 * Math.Pow(a1, 4) + a7) * k0;
        return rect;
      }

      private static rectangulares MP_GeoToMP_Rect(geograficas geograficas1)
      {
        ggmmss pmc;
        pmc = new ggmmss();

        double xlat = coordtrans.degtor(geograficas1.latitude);
        double xlon = coordtrans.degtor(geograficas1.longitude);

        eixo_a = 6378388.000;
        e2 = 0.006722670000000;

        double dfe = 200000;
        // trans adds this to the meridian arc, so on the central meridian y is zero where sigma
        // equals 4 092 593.433 m.
        double dfn = -4092593.433155262;
        double pk = 1;


        // All three parts are negative because degtor sums them; this gives −8.131906°. Mixing
        // signs would give a different meridian.
        pmc.graus = -8;
        pmc.minutos = -7;
        pmc.segundos = -54.862;

        double xlamn = coordtrans.degtor(pmc);

        return coordtrans.trans(xlat, xlon, dfe, dfn, xlamn, pk);
      }

      private static geograficas WGSToMP_Geo(geograficas geograficas1)
      {
        eixo_a = 6378137.000;
        e2 = 0.006694379990140;
        double dx = 304.046;
        double dy = 60.576;
        double dz = -103.640;
        double dr = 251;
        double ds = 1.41927e-05; /*Mistura Ds e a**/
        double xlat = coordtrans.degtor(geograficas1.latitude);
        double xlong = coordtrans.degtor(geograficas1.longitude);
        return coordtrans.molondensky(xlat, xlong, dx, dy, dz, ds, dr);
      }

      private static geograficas MP_rectToWGS(point dot)
      {
        point p = new point();
        p.ght = dot.ght;
        p.geo = MP_RectToMp_Geo(dot.rect);
        p.geo = Mp_GeoToWGS84(p.geo);
        return p.geo;
      }

      private static geograficas Mp_GeoToWGS84(geograficas geo)
      {
        geograficas g;
        g = new geograficas();
        double xlat = coordtrans.degtor(geo.latitude);
        double xlong = coordtrans.degtor(geo.longitude);
        eixo_a = 6378388.000;
        e2 = 0.006722670000000;
        double dx = -304.046;
        double dy = -60.576;
        double dz = 103.640;
        // Every parameter is the negation of the one in WGSToMP_Geo, and eixo_a/e2 are set to the
        // source ellipsoid, so the shift runs the other way. A round trip is close but not exact,
        // because each direction evaluates the shift at its own input point.
        double dr = -251;
        double ds = -1.41927e-05; /*Mistura Ds e a**/

        g = coordtrans.molondensky(xlat, xlong, dx, dy, dz, ds, dr);
        return g;
      }

      private static geograficas MP_RectToMp_Geo(rectangulares rect)
      {
        geograficas g;
        ggmmss pmc;

        pmc = new ggmmss();
        pmc.graus = -8;
        pmc.minutos = -7;
        pmc.segundos = -54.862;

        eixo_a = 6378388.000;
        e2 = 0.006722670000000;

        double dfe = 200000;
        double dfn = -4092593.433155262;
        double pk = 1;
        double xlamn = coordtrans.degtor(pmc);
        g = coordtrans.invtr(dfe, dfn, xlamn, pk, rect.x, rect.y);
        return g;
      }

      /// <summary>
      /// PT-TM06 (EPSG:3763) metres to ETRS89 latitude/longitude: GRS80, origin 39°40'05.73"N
      /// 8°07'59.19"W, scale 1, no false easting or northing.
      /// </summary>
      private static geograficas TM06_RectToETRS(rectangulares rect)
      {
        ggmmss lat0 = new ggmmss { graus = 39, minutos = 40, segundos = 5.73 };
        ggmmss pmc = new ggmmss { graus = -8, minutos = -7, segundos = -59.19 };

        eixo_a = 6378137.000;
        e2 = 0.006694380022900;

        // trans adds dfn to the meridian arc, so the origin's arc is taken off to put y = 0 there.
        coordtrans.arcmer(coordtrans.degtor(lat0));
        return coordtrans.invtr(0, -sigma, coordtrans.degtor(pmc), 1, rect.x, rect.y);
      }

      private static rectangulares convertWGSToSM(geograficas geo)
      {
        // The constant is π/180.
        double dlon = geo.LongitudeDouble * 0.017453292519943295; /*(Math.PI / 180); */
        double dlat = geo.LatitudeDouble * 0.017453292519943295; /*Math.PI / 180*/
        return coordtrans.forwardPoint(dlon, dlat); ;
      }

      private static geograficas convertSMtoWGS(rectangulares rec)
      {
        double dx = rec.x;
        double dy = rec.y;


        // This is the inverse of forwardPoint's y formula; y = 0 gives lat = 0.
        double lat = (Math.PI / 2) - 2 * Math.Atan(Math.Exp(-dy / R));
        double lon;

        // The longitude is wrapped into −π..π before being converted to degrees.
        lon = coordtrans.adjust_long(dx / R);
        lon *= 180.0 / Math.PI;
        lat *= 180.0 / Math.PI;

        return new geograficas { LongitudeDouble = lon, LatitudeDouble = lat };
      }

      private static rectangulares forwardPoint(double lon, double lat)
      {
        // Within 1e-10 rad of a pole, tan(π/4 + lat/2) has no finite logarithm, so the method
        // throws.
        if (Math.Abs(Math.Abs(lat) - (Math.PI / 2)) <= 1e-10)
        {

          throw new System.NotImplementedException("merc:forward: ll2mAtPoles");
        }
        double dx = R * adjust_long(lon);
        // At lat = 0 this is log(tan(π/4)) = 0, so the equator is y = 0.
        double dy = R * Math.Log(Math.Tan((Math.PI / 4) + (0.5 * lat)));

        return new rectangulares { x = dx, y = dy };
      }

      private static double adjust_long(double value)
      {
        /*Adjust longitude to -180-180*/
        if (Math.Abs(value) >= Math.PI)
        {
          // Only one full turn is removed, and exactly ±π maps to ∓π. For example, 200° becomes
          // −160°.
          value -= (double)sign(value) * 2 * Math.PI;
        }
        return value;
      }

      private static int sign(double value)
      {
        // Zero counts as positive.
        if (value < 0.0)
        {
          return -1;
        }
        else
        {
          return 1;
        }
      }

      /// <summary>
      /// Método para transformar coordenadas geográficas entre datums pelo método de Molodensky
      /// </summary>
      /// <param name="d">Latitude em Radianos</param>
      /// <param name="d1">Longitude em Radianos</param>
      /// <param name="d2">Desvio na direção de x</param>
      /// <param name="d3">Desvio na direção de y</param>
      /// <param name="d4">Desvio na direção de z</param>
      /// <param name="d5">Diferença de achatamento</param>
      /// <param name="d6">Diferença do eixo a</param>
      /// <returns>Um ponto de cordenadas geograficas com as coordenadas trsnformadas</returns>
      private static geograficas molondensky(double d, double d1, double d2, double d3, double d4, double d5,
        double d6)
      {
        // This equals the flattening, since e2/(1+√(1−e2)) = 1−√(1−e2); for e2 = 0.00669438 it
        // gives about 0.0033528.
        double a = e2 / (1.0 + Math.Sqrt(1.0 - e2));
        double d7 = Math.Sin(d);
        double d8 = Math.Cos(d);
        double d9 = Math.Sin(d1);
        double d10 = Math.Cos(d1);
        double d11 = Math.Sqrt(1.0 - e2 * d7 * d7);
        // d5 is multiplied by eixo_a and d6 by the flattening, so d5 acts as the flattening
        // difference and d6 as the semi-axis difference in metres, matching the ds and dr the
        // callers pass.
        double d12 = (-d7 * d10 * d2 - d7 * d9 * d3 + d8 * d4 + (eixo_a * d5 + a * d6) * Math.Sin(2.0 * d)) / eixo_a;
        // Dividing by eixo_a and then multiplying by W³/(1−e2) is the same as dividing by the
        // meridian radius a(1−e2)/W³, which turns metres into radians of latitude.
        d12 = d12 * d11 * d11 * d11 / (1.0 - e2);
        // Dividing by the prime vertical radius times cos(lat) gives radians of longitude;
        // cos(lat) is zero at the poles.
        double d13 = (-d9 * d2 + d10 * d3) * d11 / (eixo_a * d8);
        d += d12;
        d1 += d13;
        geograficas geograficas1;
        geograficas1.latitude = coordtrans.radtod(d);
        geograficas1.longitude = coordtrans.radtod(d1);
        return geograficas1;
      }

      /// <summary>
      /// Método para converter de Coordenadas geograficas para rectangulares
      /// </summary>
      /// <param name="d">Latitude em Radianos</param>
      /// <param name="d1">Longitude em Radianos</param>
      /// <param name="d2">Desvio que vamos fazer somar a x</param>
      /// <param name="d3">Desvio que vamos fazer somar a y</param>
      /// <param name="d4">Meridiando Central</param>
      /// <param name="d5">Factor</param>
      /// <returns>Retorna um ponto rectangular</returns>
      private static rectangulares trans(double d, double d1, double d2, double d3, double d4, double d5)
      {
        rectangulares re;
        re = new rectangulares();
        raios_de_curvatura rcur;
        rcur = new raios_de_curvatura();
        double ep2 = Math.Sqrt(e2 / (1 - e2)) * Math.Cos(d);
        coordtrans.arcmer(d);
        rcur = rcurv(d);
        double a1 = d1 - d4;
        double a2 = coordtrans.sigma;
        double a3 = rcur.gn * Math.Pow(Math.Cos(d), 2) * Math.Tan(d) / 2;
        double a4 = rcur.gn * Math.Pow(Math.Cos(d), 4) * Math.Tan(d) / 24;
        a4 = a4 * (5 - Math.Pow(Math.Tan(d), 2) + 9 * Math.Pow(ep2, 2) + 4 * Math.Pow(ep2, 4));
        double a5 = rcur.gn * Math.Cos(d);
        double a6 = rcur.gn * Math.Pow(Math.Cos(d), 3);
        a6 = a6 * (1 - Math.Pow(Math.Tan(d), 2) + Math.Pow(ep2, 2)) / 6;
        double a7 = 61 - 58 * (Math.Pow(Math.Tan(d), 2) + Math.Pow(Math.Tan(d), 4));
        a7 = a7 + 270 * Math.Pow(ep2, 2) - 330 * Math.Pow(Math.Tan(d), 2) * Math.Pow(ep2, 2);
        a7 = a7 * Math.Pow(a1, 6) * rcur.gn * Math.Pow(Math.Cos(d), 6) * Math.Tan(d) / 720;
        double a8 = 5 - 18 * (Math.Pow(Math.Tan(d), 2) + Math.Pow(Math.Tan(d), 4));
        a8 = a8 + 14 * Math.Pow(ep2, 2) - 58 * Math.Pow(Math.Tan(d), 2) * Math.Pow(ep2, 2);
        a8 = a8 * Math.Pow(a1, 5) * rcur.gn * Math.Pow(Math.Cos(d), 5) / 120;
        re.x = d2 + (a5 * a1 + a6 * Math.Pow(a1, 3) + a8) * d5;
        re.y = d3 + (a2 + a3 * Math.Pow(a1, 2) + a4 * Math.Pow(a1, 4) + a7) * d5;
        return re;
      }

      private static geograficas invtr(double d, double d1, double d2, double d3, double d4, double d5)
      {
        geograficas g;
        g = new geograficas();
        double c1 = 1;
        double c2 = 1;
        // This works out to a·(1−e2)^¼, about 6 367 640 m for the Hayford values, and is used only
        // for the starting guess.
        double r = (1.0 - e2) * Math.Pow(eixo_a, 2);
        r = Math.Sqrt(r);
        r = Math.Sqrt(eixo_a * r);

        // This is a rough first guess; the loop refines it.
        double latg = d5 / r;
        double longit = d4 / (r * Math.Cos(latg));

        // The loop stops only when the latitude step is under 1e-12 rad (about 6e-6 m on the
        // ground) and the longitude step is under 1e-11 rad; it has no count limit.
        while ((Math.Abs(c1) >= 0.000000000001) || (Math.Abs(c2) >= 0.00000000001))
        {
          rectangulares re = coordtrans.trans(latg, longit, d, d1, d2, d3);
          // deltay holds the easting error and deltax the northing error, so c1 corrects latitude
          // from northing and c2 corrects longitude from easting.
          double deltay = d4 - re.x;
          double deltax = d5 - re.y;
          raios_de_curvatura ra = rcurv(latg);
          // sqrt(gn·ro) is the mean radius at this latitude; dividing metres by it gives radians.
          c1 = deltax / Math.Sqrt(ra.gn * ra.ro);
          c2 = deltay / (ra.gn * Math.Cos(latg));
          latg = latg + c1;
          longit = longit + c2;
        }
        g.longitude = coordtrans.radtod(longit);
        g.latitude = coordtrans.radtod(latg);
        return g;
      }

      /// <summary>
      /// Método para determinar o comprimento do arco de meridiano
      /// </summary>
      /// <param name="d">Latitude em Radianos</param>
      private static void arcmer(double d)
      {
        double c1 = 1 + 3 * e2 / 4 + 45 * e2 * (e2 / 64) + 175 * e2 * e2 * (e2 / 256);
        double c2 = 3 * e2 / 4 + 15 * e2 * (e2 / 16) + 525 * e2 * e2 * (e2 / 512);
        double c3 = 15 * e2 * (e2 / 64) + 105 * e2 * e2 * (e2 / 256);
        double c4 = 35 * e2 * e2 * (e2 / 512);
        // This evaluates the meridian arc series in powers of e2 up to e2³; sigma is left in the
        // static field for the caller.
        sigma = (c4 * Math.Sin(6 * d)) / 6;
        sigma = ((c3 * Math.Sin(4 * d)) / 4) - sigma;
        sigma = sigma - ((c2 * Math.Sin(2 * d)) / 2);
        sigma = c1 * d + sigma;
        sigma = eixo_a * (1 - e2) * sigma;
      }

      /// <summary>
      /// Método para determinar os raios de curvatura
      /// </summary>
      /// <param name="d">Latitude em Radianos</param>
      /// <returns>Retorna os valores em raios de curvatura</returns>
      private static raios_de_curvatura rcurv(double d)
      {
        raios_de_curvatura rac;
        rac = new raios_de_curvatura();
        double dm = Math.Sqrt(1 - e2 * ((Math.Sin(d) * Math.Sin(d))));
        // ro is the meridian radius a(1−e2)/W³ and gn is the prime vertical radius a/W, where W is
        // dm.
        rac.ro = eixo_a * (1 - e2) / (dm * dm * dm);
        rac.gn = eixo_a / dm;
        return rac;
      }

      /// <summary>
      /// Método que converte de graus, minutos e segundos para radianos
      /// </summary>
      /// <param name="ggmmss1">estrutura de ggmmss para converter</param>
      /// <returns>Valor em radianos em double</returns>
      private static double degtor(ggmmss ggmmss1)
      {
        double dummy = (double)ggmmss1.graus + (double)ggmmss1.minutos / 60
          + (double)ggmmss1.segundos / 3600;
        // Atan(1)/45 is π/180.
        dummy = dummy * Math.Atan(1) / 45;
        return dummy;
      }

      /// <summary>
      /// Método que converte de valor decimal em radiano para graus, segundos e minutos
      /// </summary>
      /// <param name="d">Valor decimal de radiano</param>
      /// <returns>Valor em graus, minutos e segundos num estrutura</returns>
      private static ggmmss radtod(double d)
      {
        int i = 1;
        ggmmss ggmmss1;

        ggmmss1 = new ggmmss();
        // Every part takes the same sign, so degtor's plain sum gives back the value. For example,
        // −8.5 becomes −8°, −30', 0".
        if (d <= 0) { i = -1; }
        d = Math.Abs(d);
        double dummy = d * 45f / Math.Atan(1);
        // Round(x−0.5) acts as a floor except at odd whole values, where it rounds to even: 9.0
        // gives 8 with 60 minutes, which the carry below turns back into 9°0'.
        ggmmss1.graus = Math.Round((double)(dummy - 0.5), 0);
        dummy = (dummy - ggmmss1.graus) * 60f;
        ggmmss1.minutos = Math.Round(dummy - 0.5, 0);
        dummy = (dummy - ggmmss1.minutos) * 60.0;
        // This rounds the seconds to the nearest thousandth. It can yield 60.000, which the
        // carries fold into minutes and then degrees.
        ggmmss1.segundos = Math.Round(dummy * 1000.00 + 0.5) / 1000;
        if (ggmmss1.segundos >= 60)
        {
          ggmmss1.minutos = ggmmss1.minutos + 1;
          ggmmss1.segundos = ggmmss1.segundos - 60;
        }
        if (ggmmss1.minutos >= 60)
        {
          ggmmss1.graus = ggmmss1.graus + 1;
          ggmmss1.minutos = ggmmss1.minutos - 60;
        }
        ggmmss1.graus = ggmmss1.graus * i;
        ggmmss1.minutos = ggmmss1.minutos * i;
        ggmmss1.segundos = ggmmss1.segundos * i;
        return ggmmss1;
      }

      /// <summary>
      /// Método que converte de decimal para Graus Lat Lon
      /// </summary>
      /// <param name="d1">Decimal em Double</param>
      /// <returns>Converte Decimal em Double para Graus Lat Lon</returns>
      private static ggmmss dectodeg(double d1)
      {
        int i = 1;
        ggmmss ggmmss1;

        ggmmss1 = new ggmmss();
        if (d1 <= 0) { i = -1; }
        d1 = Math.Abs(d1);
        ggmmss1.graus = Math.Round((double)d1 - 0.5, 0);
        double dummy = (d1 - ggmmss1.graus) * 60f;
        ggmmss1.minutos = Math.Round(dummy - 0.5, 0);
        dummy = (dummy - ggmmss1.minutos) * 60.0;
        ggmmss1.segundos = Math.Round(dummy * 1000.00 + 0.5) / 1000;
        if (ggmmss1.segundos >= 60)
        {
          ggmmss1.minutos = ggmmss1.minutos + 1;
          ggmmss1.segundos = ggmmss1.segundos - 60;
        }
        if (ggmmss1.minutos >= 60)
        {
          ggmmss1.graus = ggmmss1.graus + 1;
          ggmmss1.minutos = ggmmss1.minutos - 60;
        }
        ggmmss1.graus = ggmmss1.graus * i;
        ggmmss1.minutos = ggmmss1.minutos * i;
        ggmmss1.segundos = ggmmss1.segundos * i;
        return ggmmss1;
      }

      /// <summary>
      /// Método que converte de graus minutos e segundos para decimal
      /// </summary>
      /// <param name="degres">Estrutura de Graus, minutos e segundos</param>
      /// <returns>Retorna um valor em decimal</returns>
      private static double degtodec(ggmmss degres)
      {
        double dummy = 0.0;
        dummy = (degres.graus) + (degres.minutos) / 60 + (degres.segundos) / 60 / 60;
        return dummy;
      }

      /// <summary>
      /// Conta as linhas não vazias de um ficheiro que não são marcas de início ou de fim de bloco
      /// </summary>
      /// <param name="file">Caminho do ficheiro</param>
      /// <param name="BlockBegin">Marca de início de bloco</param>
      /// <param name="BlockEnd">Marca de fim de bloco</param>
      /// <returns>Número de linhas contadas</returns>
      private static int getFulllength(string file, string BlockBegin, string BlockEnd)
      {
        int length = 0;
        StreamReader inStream = new StreamReader(file);

        string linein;
        while ((linein = inStream.ReadLine()) != null)
        {
          // Lines are trimmed first, so indented markers and lines holding only spaces are not
          // counted.
          linein = linein.Trim();
          if (linein != BlockBegin && linein != "" && linein != BlockEnd)
          {
            length = length + 1;
          }
        }
        inStream.Close();
        return length;
      }
    }
}
