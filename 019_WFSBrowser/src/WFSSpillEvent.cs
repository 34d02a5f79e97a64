/*
 * Data classes for spill events returned as JSON: SpillEvent summarizes an event and
 * SpillEventPolygon holds one polygon. Setting a DateTime property also fills its companion
 * slash-formatted string, and write-only string setters parse text into typed properties.
 * GeometryString turns a space-separated coordinate list into a WKT polygon while filling
 * CoordinatesX/Y. After those lists are changed, UpdateGeometry must be called to rebuild Geometry
 * from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace WFSBrowser
{
    public class SpillEvent
    {
        private DateTime firstObservationDate;
        private DateTime endObservationDate;
        private string eventID;
        private string eventName;
        private string firstObservationDateString;
        private string endObservationDateString;
        private int numberObservations;
        private string spillType;
        private string spillGeometryType;

        public string EventID
        {
            get { return eventID; }
            set { eventID = value; }
        }
        public string EventName
        {
            get { return eventName; }
            set { eventName = value; }
        }
        public DateTime FirstObservationDate
        {
            get { return firstObservationDate; }
            // In a custom format '/' prints the current culture's date separator, so Replace turns
            // a '-' separator back into '/'. The string only follows this setter; assigning
            // FirstObservationDateString directly can make the two disagree.
            set { firstObservationDate = value; FirstObservationDateString = firstObservationDate.ToString("yyyy/MM/dd HH:mm:ss").Replace('-', '/'); }
        }
        public DateTime EndObservationDate
        {
            get { return endObservationDate; }
            // Same formatting rule as FirstObservationDate: only this setter refreshes
            // EndObservationDateString.
            set { endObservationDate = value; EndObservationDateString = endObservationDate.ToString("yyyy/MM/dd HH:mm:ss").Replace('-', '/'); }
        }
        public string FirstObservationDateString
        {
            get { return firstObservationDateString; }
            set { firstObservationDateString = value; }
        }
        public string EndObservationDateString
        {
            get { return endObservationDateString; }
            set { endObservationDateString = value; }
        }
        public int NumberObservations
        {
            get { return numberObservations; }
            set { numberObservations = value; }
        }
        public string SpillType
        {
            get { return spillType; }
            set { spillType = value; }
        }
        public string SpillGeometryType
        {
            get { return spillGeometryType; }
            set { spillGeometryType = value; }
        }
    }
    public class SpillEventPolygon
    {
        /// <summary>
        /// en-us fixes '.' as the decimal separator for parsing and printing coordinates, whatever
        /// the server culture.
        /// </summary>
        private System.Globalization.CultureInfo USFormat = new System.Globalization.CultureInfo("en-us");
        private DateTime observationTime;
        private string poligonID;
        private string spillName;
        private string modelationDateString;
        private string observationTimeString;
        private double volume;
        private string geometry;
        private List<double> coordinatesX;
        private List<double> coordinatesY;

        public string Name { get; set; }
        public double SpillLength { get; set; }
        public double SpillWidth { get; set; }
        public DateTime ModelationDate { get; set; }
        public string PoligonID
        {
            get { return poligonID; }
            set { poligonID = value; }
        }
        public string SpillName
        {
            get { return spillName; }
            set { spillName = value; }
        }
        public string ModelationDateString
        {
            get { return modelationDateString; }
            set { modelationDateString = value; }
        }
        public string ObserVationDateString
        {
            // The setter goes through ObservationTime, so ObservationTimeSTring is refreshed too;
            // text that TryParse (current culture) rejects leaves the time unchanged.
            get { return ObservationTime.ToString("yyyy-MM-ddTHH:mm:ss"); }
            set { DateTime otmp = new DateTime(); if (DateTime.TryParse(value, out otmp)) ObservationTime = otmp; }
        }
        public DateTime ObservationTime
        {
            get { return observationTime; }
            set { observationTime = value; ObservationTimeSTring = observationTime.ToString("yyyy/MM/dd HH:mm:ss").Replace('-', '/'); }
        }
        public string ObservationTimeSTring
        {
            get { return observationTimeString; }
            set { observationTimeString = value; }
        }
        public double Volume
        {
            get { return volume; }
            set { volume = value; }
        }
        public string VolumeString
        {
            // Only whole numbers parse: "12.5" or "" leave Volume unchanged. With no getter,
            // Json.NET never writes this property out.
            set { int tmp = 0; if (int.TryParse(value, out tmp)) Volume = tmp; }
        }
        public string Geometry
        {
            get { return geometry; }
            set { geometry = value; }
        }
        /// <summary>
        /// This is just for deserializing
        /// </summary>
        public string GeometryString
        {
            set 
            { 
                Geometry = "POLYGON ((";
                    
                var pointlist = (from d in value.Split(' ')
                                select d).ToList();
                // Stepping by two up to Count-1 drops a trailing unpaired value; an empty string
                // yields "POLYGON (())". The same pairs fill CoordinatesX/Y (x = longitude), which
                // GetSpillPolygons converts for EPSG 900913.
                CoordinatesX = new List<double>();
                CoordinatesY = new List<double>();
                for (int i = 0; i < pointlist.Count-1; i+=2)
                {
                    // The text is appended as received, so Geometry keeps the input digits while
                    // the lists hold parsed doubles.
                    Geometry += pointlist[i + 1] + " " + pointlist[i] + ", ";
                    CoordinatesX.Add(Convert.ToDouble(pointlist[i + 1], USFormat));
                    CoordinatesY.Add(Convert.ToDouble(pointlist[i], USFormat));
                }
                // Trimming the space before the comma removes the final ", "; TrimEnd(',') alone
                // would stop at the trailing space.
                Geometry = Geometry.TrimEnd(' ');
                Geometry = Geometry.TrimEnd(',');
                Geometry += "))";
            }
        }

        /// <summary>
        /// Keeps the raw lists out of the JSON, so the polygon reaches the client only as Geometry
        /// text.
        /// </summary>
        [JsonIgnore]
        public List<double> CoordinatesX
        {
            get { return coordinatesX; }
            set { coordinatesX = value; }
        }
        [JsonIgnore]
        public List<double> CoordinatesY
        {
            get { return coordinatesY; }
            set { coordinatesY = value; }
        }
        /// <summary>
        /// Writes X then Y with en-us formatting. Both lists must be non-null and CoordinatesY at
        /// least as long as CoordinatesX, or indexing throws; empty lists give "POLYGON (())".
        /// </summary>
        public void UpdateGeometry()
        {
            Geometry = "POLYGON ((";
            for (int i = 0; i < CoordinatesX.Count; i++)
            {
                Geometry += CoordinatesX[i].ToString(USFormat) + " " + CoordinatesY[i].ToString(USFormat) + ", ";
            }
            Geometry = Geometry.TrimEnd(' ');
            Geometry = Geometry.TrimEnd(',');
            Geometry += "))";
        }
    }
}
