/*
 * Models one node of a drainage network, with its position, grid cell, terrain and bottom levels,
 * hydraulic coefficients and a cross-section that is trapezoidal or a list of station/level
 * points. A node is built either directly or from a "<BeginNode>" block read through EnterData,
 * and WriteNodeToFile writes the same keys back. MinLevel and VerticalArea switch on SectionType,
 * so they read the trapezoid fields or the section points depending on the type. Static helpers
 * turn both enums into display labels and lookup dictionaries.
 */
using System;
using System.Collections.Generic;
using MOHID.Utils;
using GisSharpBlog.NetTopologySuite.Geometries;
using GeoAPI.Geometries;
using System.Text.RegularExpressions;

namespace ValroDor.MetaData.Domain.DrainageNetwork
{
    public class NetworkNodeSW
    {
        /// <summary>
        /// Width at the channel bottom. It is only read from or written to file for Trapezoidal
        /// sections, and VerticalArea uses it with TopWidth.
        /// </summary>
        public double BottomWidth
        {
            get { return bottomWidth; }
            set { bottomWidth = value; }
        }
        public double TopWidth
        {
            get { return topWidth; }
            set { topWidth = value; }
        }

        /// <summary>
        /// The integer values are stored under CROSS_SECTION_TYPE: Undefined 0, Trapezoidal 1,
        /// TrapezoidalFlood 2, Generic 3.
        /// </summary>
        public enum CrossSectionTypes { Undefined = 0, Trapezoidal, TrapezoidalFlood, Generic };
        /// <summary>
        /// Stored as an integer under CROSS_SECTION_ORIGIN, from Undefined 0 up to Interpolated 3.
        /// </summary>
        public enum CrossSectionOrigin { Undefined = 0, UserDefinedNormal, UserDefinedSingularity, Interpolated };

        private int id;
        private int gridI;
        private int gridJ;
        private ICoordinate coordinate;
        private double drainedArea;
        private double manning;
        private NetworkSW drainageNetwork;
        /// <summary>
        /// Neither reach link is filled in by this class; other code sets them through
        /// UpStreamReaches and DownStreamReach.
        /// </summary>
        IList<NetworkReachSW> upStreamReaches = new List<NetworkReachSW>();
        NetworkReachSW downStreamReach = null;
        CrossSectionTypes sectionType;
        CrossSectionOrigin sectionOrigin;
        double terrainValue;
        /// <summary>
        /// Defaults to 1, and WriteNodeToFile skips SING_COEF when the value is still 1.
        /// </summary>
        double singCoef = 1;
        int nodeType;
        double bottomLevel;
        double bottomWidth;
        double topWidth;
        double height;
        /// <summary>
        /// An empty string means there is no associated station name; WriteNodeToFile checks for
        /// this before writing the key.
        /// </summary>
        string associatedCrossSection = "";
        /// <summary>
        /// Points of a Generic section, where X is the station along the section and Y is the
        /// level.
        /// </summary>
        IList<IPoint> sectionValues = new List<IPoint>();


        public int ID { get { return id; } set { id = value; } }
        public int GridI { get { return gridI; } set { gridI = value; } }
        public int GridJ { get { return gridJ; } set { gridJ = value; } }
        public CrossSectionTypes SectionType { get { return sectionType; } set { sectionType = value; } }
        public CrossSectionOrigin SectionOrigin { get { return sectionOrigin; } set { sectionOrigin = value; } }
        public ICoordinate Coordinate { get { return coordinate; } set { coordinate = value; } }
        public int NodeType { get { return nodeType; } set { nodeType = value; } }
        /// <summary>
        /// Builds a new Point on each call from X and Y only, and returns null when no coordinate
        /// is set.
        /// </summary>
        public IGeometry CoordinateAsGeometry { get { if(coordinate!=null) return new GisSharpBlog.NetTopologySuite.Geometries.Point(coordinate.X,coordinate.Y); else return null; } }
        public double Manning { get { return manning; } set { manning = value; } }
        public double SingCoef { get { return singCoef; } set { singCoef = value; } }
        public double DrainedArea { get { return drainedArea; } set { drainedArea = value; } }
        public double BottomLevel { get { return bottomLevel; } set { bottomLevel = value; } }
        public double Height { get { return height; } set { height = value; } }
        /// <summary>
        /// For example, a bottom level of 5 and a height of 2 give a top level of 7.
        /// </summary>
        public double TopLevel { get { return height + bottomLevel; } }
        /// <summary>
        /// The lowest level depends on the section type: the terrain value when Undefined, the
        /// bottom level for Trapezoidal, and terrain minus the lower of the two end levels for
        /// Generic. TrapezoidalFlood throws.
        /// </summary>
        public double MinLevel
        {
            get
            {
                switch (SectionType)
                {
                    case CrossSectionTypes.Undefined:
                        return terrainValue;
                    case CrossSectionTypes.Trapezoidal:
                        return bottomLevel;
                    case NetworkNodeSW.CrossSectionTypes.TrapezoidalFlood:
                        throw new NotImplementedException();
                    case CrossSectionTypes.Generic:
                        // A Generic section needs at least one point. With terrain 10 and end
                        // levels 2 and 3, Math.Min picks 2 and the result is 8.
                        double maxY = Math.Min(sectionValues[0].Y, sectionValues[sectionValues.Count - 1].Y);
                        return terrainValue - maxY;
                    default:
                        throw new NotImplementedException();
                }
            }
        }
        /// <summary>
        /// Cross-section area in the vertical plane. Undefined, TrapezoidalFlood and unknown types
        /// all give 0.
        /// </summary>
        public double VerticalArea
        {
            get
            {
                switch (sectionType)
                {
                    case CrossSectionTypes.Undefined:
                        return 0;
                    case CrossSectionTypes.Trapezoidal:
                        // Mean width times height; for example, top 4, bottom 2 and height 1.5
                        // give 3 × 1.5 = 4.5.
                        return ((topWidth + bottomWidth) / 2) * height;
                    case NetworkNodeSW.CrossSectionTypes.TrapezoidalFlood:
                        return 0;
                    case CrossSectionTypes.Generic:
                        // The lower of the two end levels acts as the fill line, and each pair of
                        // neighbouring points adds a trapezoid strip whose depth is measured below
                        // it.
                        double maxY = Math.Min(sectionValues[0].Y, sectionValues[sectionValues.Count - 1].Y);
                        double area = 0;
                        for (int i = 1; i < sectionValues.Count; i++)
                        {
                            double b = sectionValues[i].X - sectionValues[i - 1].X;
                            // For points (0,2), (1,0), (2,2) the fill line is 2. The first strip
                            // has b=1 and h=(2+0)/2=1, the second b=1 and h=1, so the area is 2.
                            double h = (maxY - sectionValues[i].Y + maxY - sectionValues[i - 1].Y) / 2;
                            area += b * h;
                        }
                        return area;
                    default:
                        return 0;
                }
            }
        }

        public NetworkSW DrainageNetwork { get { return drainageNetwork; } set { drainageNetwork = value; } }
        public IList<NetworkReachSW> UpStreamReaches { get { return upStreamReaches; } set { upStreamReaches = value; } }
        public NetworkReachSW DownStreamReach { get { return downStreamReach; } set { downStreamReach = value; } }
        public IList<IPoint> SectionValues { get { return sectionValues; } set { sectionValues = value; } }
        /// <summary>
        /// Exposes the section stations as one space-separated string.
        /// </summary>
        public string SectionValueX
        {
            get
            {
                string ret = "";
                for (int i = 0; i < sectionValues.Count; i++)
                {
                    // Uses the invariant number format and leaves a trailing space.
                    ret += sectionValues[i].X.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
                }
                return ret;
            }
            set
            {
                // The setter splits the string on whitespace and only overwrites points that
                // already exist; it never adds or removes points. A string taken from the getter
                // ends in a space, so the split gives one extra empty field, which the loop never
                // reaches.
                string[] fields = Regex.Split(value, @"\s+");
                System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
                provider.NumberDecimalSeparator = ".";
                for (int i = 0; i < sectionValues.Count; i++)
                {
                    // Matches fields to points by position, so the string needs at least as many
                    // numbers as there are points.
                    sectionValues[i].X = Convert.ToDouble(fields[i], provider);
                }
            }
        }
        /// <summary>
        /// Works the same way as SectionValueX, but for the levels (Y) of the section points.
        /// </summary>
        public string SectionValueY
        {
            get
            {
                string ret = "";
                for (int i = 0; i < sectionValues.Count; i++)
                {
                    ret += sectionValues[i].Y.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
                }
                return ret;
            }
            set
            {
                string[] fields = Regex.Split(value, @"\s+");
                System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
                provider.NumberDecimalSeparator = ".";
                for (int i = 0; i < sectionValues.Count; i++)
                {
                    sectionValues[i].Y = Convert.ToDouble(fields[i], provider);
                }
            }
        }
        public int NSectionValues { get { return sectionValues.Count; } }
        public double TerrainValue { get { return terrainValue; } set { terrainValue = value; } }
        public string AssociatedCrossSectionName { get { return associatedCrossSection; } set { associatedCrossSection = value; } }

        /// <summary>
        /// Builds a node in memory. Every field not passed in keeps its default, including
        /// sectionType Undefined and singCoef 1.
        /// </summary>
        public NetworkNodeSW(NetworkSW network, int id, ICoordinate coord)
        {
            this.id = id;
            this.coordinate = coord;
            this.drainageNetwork = network;
        }

        /// <summary>
        /// Reads one node block from DNet, so the caller must already have extracted a
        /// "&lt;BeginNode&gt;" block. The width and height keys are only read for Trapezoidal, and
        /// the station and level lists only for Generic.
        /// </summary>
        public NetworkNodeSW(NetworkSW DrainageNetwork, EnterData DNet)
        {
            DNet.GetData("ID", ref this.id);
            IList<double> coords = new List<double>();
            DNet.GetData("COORDINATES", ref coords);
            // COORDINATES must give at least two numbers, X and Y.
            this.coordinate = new Coordinate(coords[0], coords[1]);
            DNet.GetData("GRID_I", ref this.gridI);
            DNet.GetData("GRID_J", ref this.gridJ);
            DNet.GetData("TERRAIN_LEVEL", ref terrainValue);

            int ctype = 0;
            DNet.GetData("CROSS_SECTION_TYPE", ref ctype);
            // Integers are cast straight to the enums, so a value outside the defined range
            // becomes an enum value that no case handles.
            this.sectionType = (CrossSectionTypes)ctype;

            int intValue = 0;
            DNet.GetData("CROSS_SECTION_ORIGIN", ref intValue);
            this.sectionOrigin = (CrossSectionOrigin)intValue;

            DNet.GetData("DRAINED_AREA", ref this.drainedArea);
            DNet.GetData("MANNING_CHANNEL", ref this.manning);
            DNet.GetData("SING_COEF", ref this.singCoef);

            DNet.GetData("BOTTOM_LEVEL", ref this.bottomLevel);

            if (this.sectionType == CrossSectionTypes.Trapezoidal)
            {
                DNet.GetData("BOTTOM_WIDTH", ref this.bottomWidth);
                DNet.GetData("TOP_WIDTH", ref this.topWidth);
                DNet.GetData("HEIGHT", ref this.height);

                // A terrain level of 0 is treated as not given. For example, bottom 5 and height 2
                // give a terrain level of 7.
                if (this.terrainValue == 0)
                    this.terrainValue = bottomLevel + height;

            }
            else if (this.sectionType == CrossSectionTypes.Generic)
            {
                IList<double> xValues = new List<double>();
                IList<double> yValues = new List<double>();

                string strCross = "";
                // Keeps the empty default name when GetData returns false.
                if (DNet.GetData("ASSOCIATEDSTATION_NAME", ref strCross))
                    this.associatedCrossSection = strCross;

                DNet.GetData("STATION", ref xValues);
                DNet.GetData("LEVEL", ref yValues);

                // Pairs STATION and LEVEL values by index, so LEVEL must have at least as many
                // values as STATION; the point count comes from the STATION list.
                for (int i = 0; i < xValues.Count; i++)
                {
                    sectionValues.Add(new Point(xValues[i],yValues[i]));
                }
            }
            

            this.drainageNetwork = DrainageNetwork;
        }

        /// <summary>
        /// Writes a "&lt;BeginNode&gt;"…"&lt;EndNode&gt;" block with the keys the reading
        /// constructor expects, and uses the same type check to choose between trapezoid fields and
        /// station/level lists.
        /// </summary>
        public void WriteNodeToFile(EnterData DNet)
        {
            DNet.WriteLine("<BeginNode>");
            DNet.WriteLine("ID", this.id);

            // X and Y are written with the invariant culture, so the decimal point stays "." in
            // any locale.
            DNet.WriteLine("COORDINATES", coordinate.X.ToString(System.Globalization.CultureInfo.InvariantCulture)+" "+coordinate.Y.ToString(System.Globalization.CultureInfo.InvariantCulture));
            DNet.WriteLine("GRID_I", this.gridI);
            DNet.WriteLine("GRID_J", this.gridJ);
            DNet.WriteLine("CROSS_SECTION_TYPE", (int) this.sectionType);
            DNet.WriteLine("CROSS_SECTION_ORIGIN", (int)this.sectionOrigin);
            DNet.WriteLine("DRAINED_AREA", this.drainedArea);
            // Manning is left out when it is 0 and SING_COEF when it is 1, which are the defaults
            // of both fields.
            if (this.manning != 0)
                DNet.WriteLine("MANNING_CHANNEL", this.manning);
            if (this.singCoef != 1)
                DNet.WriteLine("SING_COEF", this.singCoef);

            DNet.WriteLine("TERRAIN_LEVEL", this.terrainValue);
            DNet.WriteLine("BOTTOM_LEVEL", this.bottomLevel);

            if (this.sectionType == CrossSectionTypes.Trapezoidal)
            {
                DNet.WriteLine("BOTTOM_WIDTH", this.bottomWidth);
                DNet.WriteLine("TOP_WIDTH", this.topWidth);
                DNet.WriteLine("HEIGHT", this.height);
            }
            else if (this.sectionType == CrossSectionTypes.Generic)
            {

                // N_STATIONS is written for the file, but the reading constructor takes the point
                // count from the length of the STATION list.
                DNet.WriteLine("N_STATIONS", sectionValues.Count);

                string strXValues = "";
                string strYValues = "";
                for (int i = 0; i < sectionValues.Count; i++)
                {
                    strXValues += sectionValues[i].X.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
                    strYValues += sectionValues[i].Y.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
                }
                if (this.associatedCrossSection != string.Empty)
                    DNet.WriteLine("ASSOCIATEDSTATION_NAME", this.associatedCrossSection);
                DNet.WriteLine("STATION", strXValues);
                DNet.WriteLine("LEVEL", strYValues);
            }
            DNet.WriteLine("<EndNode>");
        }

        /// <summary>
        /// Display label for a section type. TrapezoidalFlood has no case of its own, so it falls
        /// to the default and gets "".
        /// </summary>
        public static string GetCrossSectionTypeString(CrossSectionTypes type)
        {
            switch (type)
            {
                case CrossSectionTypes.Undefined:
                    return "Undefined";
                case CrossSectionTypes.Trapezoidal:
                    return "Trapezoidal";
                case CrossSectionTypes.Generic:
                    return "Generic";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps every defined CrossSectionTypes value to its label, giving four entries with
        /// TrapezoidalFlood mapped to "". Enum values are distinct, so Add never sees a duplicate
        /// key.
        /// </summary>
        public static Dictionary<CrossSectionTypes, String> GetCrossSectionValues()
        {
            Dictionary<CrossSectionTypes, String> dictLocations = new Dictionary<CrossSectionTypes, String>();

            foreach (CrossSectionTypes cst in Enum.GetValues(typeof(CrossSectionTypes)))
            {
                dictLocations.Add(cst, GetCrossSectionTypeString(cst));
            }
            return dictLocations;
        }

        /// <summary>
        /// Display label for each origin; any undefined integer value gives "".
        /// </summary>
        public static string GetCrossSectionOriginString(CrossSectionOrigin origin)
        {
            switch (origin)
            {
                case CrossSectionOrigin.Undefined:
                    return "Undefined";
                case CrossSectionOrigin.Interpolated:
                    return "Interpolated";
                case CrossSectionOrigin.UserDefinedNormal:
                    return "User defined (Normal)";
                case CrossSectionOrigin.UserDefinedSingularity:
                    return "User defined (Singularity)";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps all four CrossSectionOrigin values to their labels, for example UserDefinedNormal
        /// to "User defined (Normal)".
        /// </summary>
        public static Dictionary<CrossSectionOrigin, String> GetCrossSectionOriginValues()
        {
            Dictionary<CrossSectionOrigin, String> dictLocations = new Dictionary<CrossSectionOrigin, String>();

            foreach (CrossSectionOrigin cst in Enum.GetValues(typeof(CrossSectionOrigin)))
            {
                dictLocations.Add(cst, GetCrossSectionOriginString(cst));
            }
            return dictLocations;
        }


    }
}
