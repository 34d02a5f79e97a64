/*
 * Writes the spill data of a SpillEventBinder to shapefiles through ShapeLib. Polygon spills come
 * from the WKT-style text in Spills, and point spills come from space-separated "x,y" pairs in
 * SpillsPoints along with comma-separated thickness values. Each public method calls a .shp writer
 * and then a .dbf writer. The two writers rebuild the same base name on their own from the static
 * Filename plus a suffix, and the Multi variants add an observation-time stamp to it. A table row
 * is tied to a shape record only by its position, so each pair of writers must skip and count
 * entries in step. The constructor has to run first, because every writer reads the static fields
 * it sets.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using MapTools;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using WFSBrowser;
using CoordTrans;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    /// <summary>
    /// Every member but the constructor is static or works on static state, so all instances share
    /// one output path and one spill event.
    /// </summary>
    public class ShapeFileCreator
    {
        /// <summary>
        /// Shared by all instances: constructing a second ShapeFileCreator replaces the spill event
        /// that earlier instances will export.
        /// </summary>
        private static SpillEventBinder CurrentSpillEvent;

        /// <summary>
        /// Only its directory and its name without extension are used, so any extension passed in
        /// is dropped from every output name.
        /// </summary>
        private static string Filename { get; set; }
        /// <summary>
        /// Scratch count that each writer loop overwrites with the number of entries it is about to
        /// walk.
        /// </summary>
        private static int NVertices { get; set; }
        private static int NShapes { get; set; }

        public ShapeFileCreator(string filename, SpillEventBinder currentSpill)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

            // For example, "C:\out\spill.shp" yields the directory "C:\out" and the base "spill",
            // so the single polygon export becomes "C:\out\spillPolygon.shp".
            Filename = filename;
            CurrentSpillEvent = currentSpill;
        }

        #region Oil Spill
        /// <summary>
        /// Create Oil Spill shapefile with a single polygon including all contamination.
        /// </summary>
        public void CreatePolygonShapefileSingle()
        {
            // The two calls are independent, and the shapes are written before the table rows that
            // describe them.
            CreatePolygonSHP_Single();
            CreatePolygonDBF_Single();
        }

        /// <summary>
        /// Create Oil Spill shapefile with a multiple polygons, one for each observation time.
        /// </summary>
        public void CreatePolygonShapefileMulti()
        {
            CreatePolygonSHP_Multi();
            CreatePolygonDBF_Multi();
        }

        /// <summary>
        /// Create Oil Spill shapefile with a single point cloude including all contamination.
        /// </summary>
        public void CreatePointShapefileSingle()
        {
            CreatePointSHP_Single();
            CreatePointDBF_Single();
        }

        /// <summary>
        /// Create Oil Spill shapefile with multiple point cloude, one for each observation time.
        /// </summary>
        public void CreatePointShapefileMulti()
        {
            CreatePointSHP_Multi();
            CreatePointDBF_Multi();
        }
        #endregion

        #region Polygon Spill creator
        /// <summary>
        /// Writes one Polygon shapefile holding one record per spill whose Geometry contains
        /// "POLYGON", in the order of Spills.
        /// </summary>
        private static void CreatePolygonSHP_Single()
        {
            //Do: nome do ficheiro + "Polygon"
            string filename = Path.GetFileNameWithoutExtension(ShapeFileCreator.Filename) + "Polygon";

            //Do: pasta  + "Poligon" + .shp
            string shp_filename = Path.Combine(Path.GetDirectoryName(ShapeFileCreator.Filename), filename + ".shp");

            ShapeLib.ShapeType shapeType = ShapeLib.ShapeType.Polygon;

            // A zero handle means the file could not be created. The method then returns without
            // writing anything, but the DBF writer is still called afterwards.
            IntPtr hSHP = ShapeLib.SHPCreate(shp_filename, shapeType);
            if (hSHP.Equals(IntPtr.Zero))
                return;

            foreach (SpillEventPolygon currentSpill in CurrentSpillEvent.Spills)
            {
                string geometry = currentSpill.Geometry;

                if (!String.IsNullOrEmpty(geometry))
                {
                    // The check is case-sensitive, and a spill that fails it gets no record here
                    // and no row in CreatePolygonDBF_Single.
                    if (geometry.Contains("POLYGON"))
                    {

                        geometry = geometry.Replace("POLYGON ((", "");
                        geometry = geometry.Replace("))", "");
                        geometry = geometry.Trim();

                        // Each comma-separated item is one vertex, written as two numbers
                        // separated by a space.
                        string[] coords = geometry.Split(',');


                        ShapeFileCreator.NVertices = coords.Count();
                        double[] vertsX = new double[ShapeFileCreator.NVertices];
                        double[] vertsY = new double[ShapeFileCreator.NVertices];

                        for (int i = 0; i < ShapeFileCreator.NVertices; i++)
                        {
                            string[] lats = coords[i].Trim().Split(' ');

                            point p = new point();
                            // The second number of the pair is passed first. coordtrans.Convert
                            // maps the pair from GeographicDegrees to WGS84Meters, and the
                            // result's LatitudeDouble goes to X and its LongitudeDouble goes to Y.
                            p = coordtrans.Convert(System.Convert.ToDouble(lats[1]), System.Convert.ToDouble(lats[0]), Conversions.GeographicDegrees, Conversions.WGS84Meters);

                            vertsX[i] = p.geo.LatitudeDouble;
                            vertsY[i] = p.geo.LongitudeDouble;
                        }

                        // The Z array is all zeros, and the vertex count equals the number of
                        // comma-separated items.
                        IntPtr psShape = ShapeLib.SHPCreateSimpleObject(shapeType, ShapeFileCreator.NVertices, vertsX, vertsY, new double[ShapeFileCreator.NVertices]);
                        // An entity number of -1 appends a new record, so records follow the order
                        // of the loop.
                        int idx = ShapeLib.SHPWriteObject(hSHP, -1, psShape);
                        // The native object is freed right after it is written, once per polygon.
                        ShapeLib.SHPDestroyObject(psShape);
                    }
                }
            }

            // Closing writes the header and the .shx index, which the .shp file needs in order to
            // be read back.
            ShapeLib.SHPClose(hSHP);
        }

        /// <summary>
        /// Builds the attribute table for CreatePolygonSHP_Single: one row per written polygon,
        /// with an integer spillID of width 4 and a 20-character Date.
        /// </summary>
        private static void CreatePolygonDBF_Single()
        {
            //Do: nome do ficheiro + "Polygon"
            string filename = Path.GetFileNameWithoutExtension(ShapeFileCreator.Filename) + "Polygon";

            //Do: pasta  + "Poligon" + .shp
            string shp_filename = Path.Combine(Path.GetDirectoryName(ShapeFileCreator.Filename), filename + ".shp");

            // The path passed in ends in ".shp", and shapelib replaces the extension, so the table
            // lands beside the shapes under the same base name.
            IntPtr hDBF = ShapeLib.DBFCreate(shp_filename);
            if (hDBF.Equals(IntPtr.Zero))
            {
                return;
            }
            // The fields get the indices 0 and 1 in the order they are added, and the inc counter
            // used below depends on that order.
            int error = ShapeLib.DBFAddField(hDBF, "spillID", ShapeLib.DBFFieldType.FTInteger, 4, 0);
            error = ShapeLib.DBFAddField(hDBF, "Date", ShapeLib.DBFFieldType.FTString, 20, 0);

            // n is both the row index and the spillID written into that row, and it advances only
            // for written rows, so row k always holds id k.
            int n = 0;

            foreach (SpillEventPolygon currentSpill in CurrentSpillEvent.Spills)
            {
                // Only polygons get a shape in CreatePolygonSHP_Single, so only they get a row.
                if(!String.IsNullOrEmpty(currentSpill.Geometry) && currentSpill.Geometry.Contains("POLYGON"))
                {
                    var inc = 0;
                    // Writing to row n when n equals the current record count makes shapelib
                    // append a new record.
                    error=ShapeLib.DBFWriteIntegerAttribute(hDBF, n, inc++, n);
                    // The formatted time is 19 characters long, which fits the field width of 20.
                    error=ShapeLib.DBFWriteStringAttribute(hDBF, n, inc++, currentSpill.ObservationTime.ToString("yyyy-MM-dd HH:mm:ss"));

                    n++;
                }
            }

            ShapeLib.DBFClose(hDBF);
        }

        /// <summary>
        /// Writes one Polygon shapefile per spill, named
        /// "&lt;base&gt;Polygon_&lt;yyyyMMdd_HHmm&gt;". Two spills in the same minute get the same
        /// name, so the later one overwrites the earlier. A file is created even for a spill
        /// without polygon geometry, and that file then holds no record.
        /// </summary>
        private static void CreatePolygonSHP_Multi()
        {
            foreach (SpillEventPolygon currentSpill in CurrentSpillEvent.Spills)
            {
                //Do: nome do ficheiro + "Polygon"
                string filename = Path.GetFileNameWithoutExtension(ShapeFileCreator.Filename) + "Polygon_" + currentSpill.ObservationTime.ToString("yyyyMMdd_HHmm");

                //Do: pasta  + "Poligon" + .shp
                string shp_filename = Path.Combine(Path.GetDirectoryName(ShapeFileCreator.Filename), filename + ".shp");

                ShapeLib.ShapeType shapeType = ShapeLib.ShapeType.Polygon;
                IntPtr hSHP = ShapeLib.SHPCreate(shp_filename, shapeType);
                // Returning here ends the whole method, so no spill after the failing one gets a
                // file.
                if (hSHP.Equals(IntPtr.Zero))
                    return;

                string geometry = currentSpill.Geometry;

                    if (!String.IsNullOrEmpty(geometry))
                    {
                        if (geometry.Contains("POLYGON"))
                        {

                            // The parsing, coordinate conversion and write below are the same as
                            // in CreatePolygonSHP_Single, but they end up in this spill's own
                            // file.
                            geometry = geometry.Replace("POLYGON ((", "");
                            geometry = geometry.Replace("))", "");
                            geometry = geometry.Trim();

                            string[] coords = geometry.Split(',');


                            ShapeFileCreator.NVertices = coords.Count();
                            double[] vertsX = new double[ShapeFileCreator.NVertices];
                            double[] vertsY = new double[ShapeFileCreator.NVertices];

                            for (int i = 0; i < ShapeFileCreator.NVertices; i++)
                            {
                                string[] lats = coords[i].Trim().Split(' ');

                                point p = new point();
                                p = coordtrans.Convert(System.Convert.ToDouble(lats[1]), System.Convert.ToDouble(lats[0]), Conversions.GeographicDegrees, Conversions.WGS84Meters);

                                vertsX[i] = p.geo.LatitudeDouble;
                                vertsY[i] = p.geo.LongitudeDouble;
                            }

                            IntPtr psShape = ShapeLib.SHPCreateSimpleObject(shapeType, ShapeFileCreator.NVertices, vertsX, vertsY, new double[ShapeFileCreator.NVertices]);
                            int idx = ShapeLib.SHPWriteObject(hSHP, -1, psShape);
                            ShapeLib.SHPDestroyObject(psShape);
                        }
                    }

                // Each spill's file is closed before the next one is created.
                ShapeLib.SHPClose(hSHP);
            }
        }

        /// <summary>
        /// Writes one table per spill with a non-empty Geometry, named like the matching
        /// CreatePolygonSHP_Multi file. Unlike the shape writer, this method does not check for
        /// "POLYGON".
        /// </summary>
        private static void CreatePolygonDBF_Multi()
        {
            foreach (SpillEventPolygon currentSpill in CurrentSpillEvent.Spills)
            {
                if (!String.IsNullOrEmpty(currentSpill.Geometry))
                {
                    //Do: nome do ficheiro + "Polygon"
                    string filename = Path.GetFileNameWithoutExtension(ShapeFileCreator.Filename) + "Polygon_" + currentSpill.ObservationTime.ToString("yyyyMMdd_HHmm");

                    //Do: pasta  + "Poligon" + .shp
                    string shp_filename = Path.Combine(Path.GetDirectoryName(ShapeFileCreator.Filename), filename + ".shp");

                    IntPtr hDBF = ShapeLib.DBFCreate(shp_filename);
                    if (hDBF.Equals(IntPtr.Zero))
                    {
                        // A failed create stops the loop for all the remaining spills as well.
                        return;
                    }
                    int error = ShapeLib.DBFAddField(hDBF, "spillID", ShapeLib.DBFFieldType.FTInteger, 4, 0);
                    error = ShapeLib.DBFAddField(hDBF, "Date", ShapeLib.DBFFieldType.FTString, 20, 0);

                    var nAttribute = 0;
                    var inc = 0;
                    // Each per-spill table holds a single row, whose index and spillID are both 0.
                    error = ShapeLib.DBFWriteIntegerAttribute(hDBF, nAttribute, inc++, nAttribute);
                    error = ShapeLib.DBFWriteStringAttribute(hDBF, nAttribute, inc++, currentSpill.ObservationTime.ToString("yyyy-MM-dd HH:mm:ss"));

                    ShapeLib.DBFClose(hDBF);
                }
            }
        }

        #endregion

        #region Point Spill creator
        /// <summary>
        /// Writes every point of every spill into one MultiPoint shapefile, with each point as its
        /// own one-vertex record. Points holds space-separated "x,y" pairs, so "1.5,2.5 3.0,4.0"
        /// gives two records. Unlike the polygons, these values are written as parsed, with no
        /// coordinate conversion.
        /// </summary>
        private static void CreatePointSHP_Single()
        {
            //Do: nome do ficheiro + "Point"
            string filename = Path.GetFileNameWithoutExtension(ShapeFileCreator.Filename) + "Point";

            //Do: pasta  + "Point" + .shp
            string shp_filename = Path.Combine(Path.GetDirectoryName(ShapeFileCreator.Filename), filename + ".shp");

            ShapeLib.ShapeType shapeType = ShapeLib.ShapeType.MultiPoint;

            IntPtr hSHP = ShapeLib.SHPCreate(shp_filename, shapeType);
            if (hSHP.Equals(IntPtr.Zero))
                return;

            foreach (SpillEventPoint currentSpill in CurrentSpillEvent.SpillsPoints)
            {
                string geometry = currentSpill.Points;
                if (!String.IsNullOrEmpty(geometry))
                {
                    string[] coords = geometry.Trim().Split(' ');
                    ShapeFileCreator.NVertices = coords.Count();

                    for (int i = 0; i < ShapeFileCreator.NVertices; i++)
                    {
                        // Fresh one-element arrays are made for each point, because every record
                        // carries exactly one vertex.
                        double[] vertsX = new double[1];
                        double[] vertsY = new double[1];

                        string[] lats = coords[i].Trim().Split(',');
                        vertsX[0] = Convert.ToDouble(lats[0]);
                        vertsY[0] = Convert.ToDouble(lats[1]);

                        // The arguments are: shape id -1 for a new shape, no parts, one vertex,
                        // and no Z or M arrays.
                        IntPtr psShape = ShapeLib.SHPCreateObject(shapeType, -1, 0, null, null, 1, vertsX, vertsY, null, null);
                        int idx = ShapeLib.SHPWriteObject(hSHP, -1, psShape);
                        ShapeLib.SHPDestroyObject(psShape);

                    }
                }
            }

            ShapeLib.SHPClose(hSHP);
        }

        /// <summary>
        /// Builds the table for CreatePointSHP_Single with one row per comma-separated Thickness
        /// value, and n runs on across all spills. The rows line up with the point records only
        /// when each spill has exactly one thickness value per point.
        /// </summary>
        private static void CreatePointDBF_Single()
        {
            //Do: nome do ficheiro + "Point"
            string filename = Path.GetFileNameWithoutExtension(ShapeFileCreator.Filename) + "Point";

            //Do: pasta  + "Point" + .shp
            string shp_filename = Path.Combine(Path.GetDirectoryName(ShapeFileCreator.Filename), filename + ".shp");

            IntPtr hDBF = ShapeLib.DBFCreate(shp_filename);
            if (hDBF.Equals(IntPtr.Zero))
            {
                return;
            }
            int error = ShapeLib.DBFAddField(hDBF, "spillID", ShapeLib.DBFFieldType.FTInteger, 4, 0);
            error = ShapeLib.DBFAddField(hDBF, "Date", ShapeLib.DBFFieldType.FTString, 20, 0);
            // The Thickness field is declared with width 19 and 15 decimals: shapelib cuts a value to the
            // width, and 19 holds any thickness under 1000 m to 15 decimals.
            error = ShapeLib.DBFAddField(hDBF, "Thickness", ShapeLib.DBFFieldType.FTDouble, 19, 15);

            int n = 0;
            foreach (SpillEventPoint currentSpill in CurrentSpillEvent.SpillsPoints)
            {
                if (!String.IsNullOrEmpty(currentSpill.Thickness))
                {
                    // For example, "0.1,0.25" gives two rows that share the spill's Date.
                    var thicknesses = currentSpill.Thickness.Trim().Split(',');

                    ShapeFileCreator.NVertices = thicknesses.Count();

                    for (int i = 0; i < ShapeFileCreator.NVertices; i++)
                    {
                        try
                        {
                            var inc = 0;
                            
                            error = ShapeLib.DBFWriteIntegerAttribute(hDBF, n, inc++, n);
                            error = ShapeLib.DBFWriteStringAttribute(hDBF, n, inc++, currentSpill.ObservationTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            error = ShapeLib.DBFWriteDoubleAttribute(hDBF, n, inc++, Convert.ToDouble(thicknesses.ElementAt<string>(i)));
                            n++;
                        }

                        catch(Exception e)
                        {
                            // Debug.Write only produces output in builds that define DEBUG.
                            // Otherwise the bad value is dropped without any trace.
                            Debug.Write("Erro: " + e.Message);
                        }
                    }

                }
            }

            ShapeLib.DBFClose(hDBF);
        }

         /// <summary>
         /// Works like CreatePointSHP_Single, but writes one MultiPoint file per spill, named
         /// "&lt;base&gt;Point_&lt;yyyyMMdd_HHmm&gt;". The file is created even when Points is
         /// empty.
         /// </summary>
         private static void CreatePointSHP_Multi()
        {
            foreach (SpillEventPoint currentSpill in CurrentSpillEvent.SpillsPoints)
            {
                //Do: nome do ficheiro + "Point"
                string filename = Path.GetFileNameWithoutExtension(ShapeFileCreator.Filename) + "Point_" + currentSpill.ObservationTime.ToString("yyyyMMdd_HHmm");

                //Do: pasta  + "Point" + .shp
                string shp_filename = Path.Combine(Path.GetDirectoryName(ShapeFileCreator.Filename), filename + ".shp");

                ShapeLib.ShapeType shapeType = ShapeLib.ShapeType.MultiPoint;
                IntPtr hSHP = ShapeLib.SHPCreate(shp_filename, shapeType);
                // Returning here ends the whole method, so the remaining spills get no files.
                if (hSHP.Equals(IntPtr.Zero))
                    return;

                string geometry = currentSpill.Points;
                if (!String.IsNullOrEmpty(geometry))
                {
                    string[] coords = geometry.Trim().Split(' ');
                    ShapeFileCreator.NVertices = coords.Count();

                    for (int i = 0; i < ShapeFileCreator.NVertices; i++)
                    {
                        // A malformed pair is logged and skipped while the other points are still
                        // written, so the file can hold fewer records than there are pairs.
                        try
                        {
                            double[] vertsX = new double[1];
                            double[] vertsY = new double[1];

                            string[] lats = coords[i].Trim().Split(',');
                            vertsX[0] = Convert.ToDouble(lats[0]);
                            vertsY[0] = Convert.ToDouble(lats[1]);

                            IntPtr psShape = ShapeLib.SHPCreateObject(shapeType, -1, 0, null, null, 1, vertsX, vertsY, null, null);
                            int idx = ShapeLib.SHPWriteObject(hSHP, -1, psShape);
                            ShapeLib.SHPDestroyObject(psShape);
                        }
                        catch(Exception e)
                        {
                            Debug.Write("Erro: " + e.Message);
                        }
                    }
                }

                ShapeLib.SHPClose(hSHP);
            }
        }

        /// <summary>
        /// Writes one table per spill with a non-empty Thickness, named like the matching
        /// CreatePointSHP_Multi file. Row numbering restarts at 0 in each file.
        /// </summary>
        private static void CreatePointDBF_Multi()
        {
            foreach (SpillEventPoint currentSpill in CurrentSpillEvent.SpillsPoints)
            {
                if (!String.IsNullOrEmpty(currentSpill.Thickness))
                {
                    //Do: nome do ficheiro + "Point"
                    string filename = Path.GetFileNameWithoutExtension(ShapeFileCreator.Filename) + "Point_" + currentSpill.ObservationTime.ToString("yyyyMMdd_HHmm");

                    //Do: pasta  + "Point" + .shp
                    string shp_filename = Path.Combine(Path.GetDirectoryName(ShapeFileCreator.Filename), filename + ".shp");

                    IntPtr hDBF = ShapeLib.DBFCreate(shp_filename);
                    if (hDBF.Equals(IntPtr.Zero))
                    {
                        return;
                    }
                    // The columns are the same as in CreatePointDBF_Single, including the
                    // Thickness field of width 19 with 15 decimals.
                    int error = ShapeLib.DBFAddField(hDBF, "spillID", ShapeLib.DBFFieldType.FTInteger, 4, 0);
                    error = ShapeLib.DBFAddField(hDBF, "Date", ShapeLib.DBFFieldType.FTString, 20, 0);
                    error = ShapeLib.DBFAddField(hDBF, "Thickness", ShapeLib.DBFFieldType.FTDouble, 19, 15);

                    int n = 0;
                    var thicknesses = currentSpill.Thickness.Trim().Split(',');

                    ShapeFileCreator.NVertices = thicknesses.Count();
                    for (int i = 0; i < ShapeFileCreator.NVertices; i++)
                    {
                        try
                        {
                            
                            var inc = 0;

                            error = ShapeLib.DBFWriteIntegerAttribute(hDBF, n, inc++, n);
                            error = ShapeLib.DBFWriteStringAttribute(hDBF, n, inc++, currentSpill.ObservationTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            error = ShapeLib.DBFWriteDoubleAttribute(hDBF, n, inc++, Convert.ToDouble(thicknesses.ElementAt<string>(i)));
                            n++;
                        }

                        catch (Exception e)
                        {
                            Debug.Write("Erro: " + e.Message);
                        }
                    }

                    // The table is closed for each spill, so every file is complete before the
                    // next one is created.
                    ShapeLib.DBFClose(hDBF);
                }
            }
        }
        #endregion
    }
}
