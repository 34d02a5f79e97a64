/*
 * Reads back columns from a .dbf table in the layout ShapeFileCreator writes. Each load method
 * opens the file, finds its column by scanning the field names, appends one value per record to
 * its public list, and closes the file. A file without that column leaves the list unchanged.
 * Calling a method twice appends the values a second time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MapTools;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    public class ShapeFileReader
    {
        /// <summary>
        /// Path of the table this instance reads.
        /// </summary>
        private string Filename { get; set; }
        public List<string> ObservationTimes { get; set; }
        public List<double> Thicknesses { get; set; }

        public ShapeFileReader(string filename)
        {
            Filename = filename;
            ObservationTimes = new List<string>();
            Thicknesses = new List<double>();
        }

        public void LoadObservationTimes()
        {
            IntPtr hDBF = ShapeLib.DBFOpen(Filename, "r");

            int iRecord = ShapeLib.DBFGetRecordCount(hDBF);

            int iNField = ShapeLib.DBFGetFieldCount(hDBF);

            var fieldTypes = new ShapeLib.DBFFieldType[iNField];
            var fieldnames = new string[iNField];

            int nWidth = 0;
            int nDecimals = 0;

            // The field names are collected by field number, so a name's index in fieldnames is
            // the column number passed to the read calls.
            for (int i = 0; i < iNField; i++)
            {
                StringBuilder pszFieldName = new StringBuilder();
                fieldTypes[i] = ShapeLib.DBFGetFieldInfo(hDBF, i, pszFieldName, ref nWidth, ref nDecimals);
                fieldnames[i] = pszFieldName.ToString();
            }


            if (fieldnames.Contains<string>("Date"))
            {
                var index = fieldnames.ToList().IndexOf("Date");

                for (int i = 0; i < iRecord; i++)
                {
                    // ShapeFileCreator writes "Date" as a string field, "yyyy-MM-dd HH:mm:ss".
                    DateTime obj = DateTime.ParseExact(ShapeLib.DBFReadStringAttribute(hDBF, i, index), "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    // The reformat drops the seconds: "yyyy-MM-dd HH:mm:ss" text comes out as
                    // "dd-MM-yyyy HH:mm". A row that does not match the exact format throws in
                    // ParseExact above.
                    ObservationTimes.Add(obj.ToString("dd-MM-yyyy HH:mm"));
                }
            }

            ShapeLib.DBFClose(hDBF);
        }

        public void LoadThicknesses()
        {
            IntPtr hDBF = ShapeLib.DBFOpen(Filename, "r");

            int iRecord = ShapeLib.DBFGetRecordCount(hDBF);

            int iNField = ShapeLib.DBFGetFieldCount(hDBF);

            var fieldTypes = new ShapeLib.DBFFieldType[iNField];
            var fieldnames = new string[iNField];

            int nWidth = 0;
            int nDecimals = 0;

            for (int i = 0; i < iNField; i++)
            {
                StringBuilder pszFieldName = new StringBuilder();
                fieldTypes[i] = ShapeLib.DBFGetFieldInfo(hDBF, i, pszFieldName, ref nWidth, ref nDecimals);
                fieldnames[i] = pszFieldName.ToString();
            }


            // If the table has no Thickness field, for example a polygon table, nothing is added
            // to Thicknesses.
            if (fieldnames.Contains<string>("Thickness"))
            {
                var index = fieldnames.ToList().IndexOf("Thickness");

                for (int i = 0; i < iRecord; i++)
                {
                    // Values are read as doubles in record order, so index k lines up with record
                    // k of the matching shapefile.
                    double obj = ShapeLib.DBFReadDoubleAttribute(hDBF, i, index);
                    Thicknesses.Add(obj);
                }
            }

            ShapeLib.DBFClose(hDBF);
        }
    }
}
