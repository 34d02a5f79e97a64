/*
 * Plain data holders for modeled spill output: one dated point, a multipoint and a polygon, each
 * tied to a spill by IdSpill and built from LatLonPoint values. The two list-holding classes start
 * with an empty list, so callers can add points without a null check, while ModPoint starts null.
 */
using System.Collections.Generic;

namespace WFSBrowser
{
    public class ModeledPoint
    {
        private string id;
        private string idSpill;
        private LatLonPoint _Point;

        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        public string IdSpill
        {
            get { return idSpill; }
            set { idSpill = value; }
        }
        /// <summary>
        /// Defaults to DateTime.MinValue when never set.
        /// </summary>
        public System.DateTime ModDate { get; set; }
        public LatLonPoint ModPoint
        {
            get { return _Point; }
            set { _Point = value; }
        }
    }
    public class ModeledMultiPoint
    {
        private string id;
        private string idSpill;
        private IList<LatLonPoint> _Points;

        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        public string IdSpill
        {
            get { return idSpill; }
            set { idSpill = value; }
        }
        /// <summary>
        /// Holds points in insertion order with no check on their count.
        /// </summary>
        public IList<LatLonPoint> ModMultiPoints
        {
            get { return _Points; }
            set { _Points = value; }
        }

        public ModeledMultiPoint()
        {
            ModMultiPoints = new List<LatLonPoint>();
        }
    }
    public class ModeledPolygon
    {
        private string id;
        private string idSpill;
        private IList<LatLonPoint> _Points;

        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        public string IdSpill
        {
            get { return idSpill; }
            set { idSpill = value; }
        }
        /// <summary>
        /// Vertices stay in the order added; the list is not checked for count or closure.
        /// </summary>
        public IList<LatLonPoint> ModPolygon
        {
            get { return _Points; }
            set { _Points = value; }
        }

        public ModeledPolygon()
        {
            ModPolygon = new List<LatLonPoint>();
        }
    }
}
