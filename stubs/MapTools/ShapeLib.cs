// Small working replacement of the MapTools ShapeLib wrapper (shapefiles .shp/.shx/.dbf): only the calls the code makes,
// each handing on to shapelib through P/Invoke: shapelib.dll on Windows; under Mono the dllmap in MapTools.dll.config
// maps "shapelib" to Debian's libshp2 (libshp.so.2).
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace MapTools
{
    public class ShapeLib
    {
        private const string Lib = "shapelib";

        /// <summary>The shape types of a shapefile (the ESRI codes).</summary>
        public enum ShapeType
        {
            NullShape = 0,
            Point = 1,
            PolyLine = 3,
            Polygon = 5,
            MultiPoint = 8,
            PointZ = 11,
            PolyLineZ = 13,
            PolygonZ = 15,
            MultiPointZ = 18,
            PointM = 21,
            PolyLineM = 23,
            PolygonM = 25,
            MultiPointM = 28,
            MultiPatch = 31
        }

        public enum DBFFieldType
        {
            FTString,
            FTInteger,
            FTDouble,
            FTLogical,
            FTDate,
            FTInvalid
        }

        /// <summary>The head of shapelib's SHPObject, as SHPReadObject returns it.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public class SHPObject
        {
            public ShapeType nSHPType;
            public int nShapeId;
            public int nParts;
            public IntPtr paPartStart;
            public IntPtr paPartType;
            public int nVertices;
            public IntPtr padfX;
            public IntPtr padfY;
            public IntPtr padfZ;
            /// <summary>
            /// shapelib's SHPObject goes on after padfM with the bounds dfXMin through dfMMax and
            /// further fields, none of them declared here, so Marshal.PtrToStructure on an
            /// SHPReadObject pointer fills only the fields down to padfM.
            /// </summary>
            public IntPtr padfM;
        }

        [DllImport(Lib)] public static extern IntPtr SHPOpen(string szShapeFile, string szAccess);
        [DllImport(Lib)] public static extern IntPtr SHPCreate(string szShapeFile, ShapeType shpType);
        [DllImport(Lib)] public static extern void SHPGetInfo(IntPtr hSHP, ref int pnEntities, ref ShapeType pshpType, double[] adfMinBound, double[] adfMaxBound);
        [DllImport(Lib)] public static extern IntPtr SHPReadObject(IntPtr hSHP, int iShape);
        [DllImport(Lib)] public static extern int SHPWriteObject(IntPtr hSHP, int iShape, IntPtr psObject);
        [DllImport(Lib)] public static extern void SHPDestroyObject(IntPtr psObject);
        [DllImport(Lib)] public static extern void SHPClose(IntPtr hSHP);
        [DllImport(Lib)] public static extern IntPtr SHPCreateSimpleObject(ShapeType shpType, int nVertices, double[] adfX, double[] adfY, double[] adfZ);
        [DllImport(Lib)] public static extern IntPtr SHPCreateObject(ShapeType shpType, int nShapeId, int nParts, int[] panPartStart, int[] paPartType, int nVertices, double[] adfX, double[] adfY, double[] adfZ, double[] adfM);

        [DllImport(Lib)] public static extern IntPtr DBFOpen(string szDBFFile, string szAccess);
        [DllImport(Lib)] public static extern IntPtr DBFCreate(string szDBFFile);
        [DllImport(Lib)] public static extern int DBFGetFieldCount(IntPtr hDBF);
        [DllImport(Lib)] public static extern int DBFGetRecordCount(IntPtr hDBF);
        [DllImport(Lib)] public static extern int DBFAddField(IntPtr hDBF, string szFieldName, DBFFieldType eType, int nWidth, int nDecimals);
        [DllImport(Lib)] public static extern DBFFieldType DBFGetFieldInfo(IntPtr hDBF, int iField, StringBuilder szFieldName, ref int pnWidth, ref int pnDecimals);
        [DllImport(Lib)] public static extern double DBFReadDoubleAttribute(IntPtr hDBF, int iShape, int iField);
        [DllImport(Lib, EntryPoint = "DBFReadStringAttribute")] private static extern IntPtr dbfReadStringAttribute(IntPtr hDBF, int iShape, int iField);
        [DllImport(Lib)] public static extern int DBFWriteIntegerAttribute(IntPtr hDBF, int iShape, int iField, int nFieldValue);
        [DllImport(Lib)] public static extern int DBFWriteDoubleAttribute(IntPtr hDBF, int iShape, int iField, double dFieldValue);
        [DllImport(Lib)] public static extern int DBFWriteStringAttribute(IntPtr hDBF, int iShape, int iField, string szFieldValue);
        [DllImport(Lib)] public static extern void DBFClose(IntPtr hDBF);

        public static string DBFReadStringAttribute(IntPtr hDBF, int iShape, int iField)
        {
            return Marshal.PtrToStringAnsi(dbfReadStringAttribute(hDBF, iShape, iField));
        }

        /// <summary>A date field (stored as yyyyMMdd) of a record.</summary>
        public static DateTime DBFReadDateAttribute(IntPtr hDBF, int iShape, int iField)
        {
            string text = Marshal.PtrToStringAnsi(dbfReadStringAttribute(hDBF, iShape, iField));
            return DateTime.ParseExact(text.Trim(), "yyyyMMdd", CultureInfo.InvariantCulture);
        }
    }
}
