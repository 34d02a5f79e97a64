/*
 * Holds one node of a drainage network: its position, grid cell, terrain and bottom levels,
 * roughness values and a cross-section that is either trapezoidal (bottom width, top width,
 * height) or generic (a list of station/level points). Each node points back to its network and
 * links several upstream reaches to one downstream reach. A node is built either from an id and a
 * coordinate, or by reading a keyed block through EnterData. WriteNodeToFile writes the same keys
 * back, so a key added to one side must be added to the other. Reading, writing and the derived
 * MinLevel and VerticalArea all switch on the section type, so the type must be set before the
 * geometry is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeoAPI.Geometries;
using MOHID.Utils;
using GisSharpBlog.NetTopologySuite.Geometries;
using GisSharpBlog.NetTopologySuite.IO;

namespace ValroDor.MetaData.Domain.DrainageNetwork
{
    public class NetworkNodeSWMM
    {
        /// <summary>
        /// The integer values of both enums are what the file stores under CROSS_SECTION_TYPE and
        /// CROSS_SECTION_ORIGIN, so reordering or inserting members changes how existing files are
        /// interpreted.
        /// </summary>
        public enum CrossSectionTypes { Undefined = 0, Trapezoidal, TrapezoidalFlood, Generic };
        public enum CrossSectionOrigin { Undefined = 0, UserDefinedNormal, UserDefinedSingularity, Interpolated};

        private IList<NetworkReachSWMM> upStreamReaches = new List<NetworkReachSWMM>();
        private NetworkReachSWMM downStreamReach = null;
        private int id;
        private int gridI;
        private int gridJ;
        private ICoordinate coordinate;
        private double drainedArea;
        private double manning;
        /// <summary>
        /// Starts at 1, and WriteNodeToFile omits SING_COEF while it is 1, so 1 acts as the
        /// coefficient's default.
        /// </summary>
        private double singCoef = 1;
        private NetworkSWMM drainageNetwork;
        private CrossSectionTypes sectionType;
        private CrossSectionOrigin sectionOrigin;
        private double terrainValue;
        /// <summary>
        /// Neither read by the EnterData constructor nor written by WriteNodeToFile, so this value
        /// lives only in memory.
        /// </summary>
        private int nodeType;
        private double bottomLevel;
        private double bottomWidth = 0;
        private double topWidth = 0;
        private double height = 0;
        /// <summary>
        /// An empty string means no associated station name; WriteNodeToFile writes
        /// ASSOCIATEDSTATION_NAME only when this is not empty.
        /// </summary>
        private string associatedCrossSection = "";
        /// <summary>
        /// Points of a generic section, with X as the station and Y as the level, kept in the order
        /// they were read; MinLevel and VerticalArea rely on the first and last entries.
        /// </summary>
        private IList<IPoint> sectionValues = new List<IPoint>();

        public double BottomWidth
        {
            get
            {
                return bottomWidth;
            }
            set
            {
                bottomWidth = value;
            }
        }

        public double TopWidth
        {
            get
            {
                return topWidth;
            }
            set
            {
                topWidth = value;
            }
        }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public int GridI
        {
            get { return gridI; }
            set { gridI = value; }
        }

        public int GridJ
        {
            get { return gridJ; }
            set { gridJ = value; }
        }

        public CrossSectionTypes SectionType
        {
            get { return sectionType; }
            set { sectionType = value; }
        }

        public CrossSectionOrigin SectionOrigin
        {
            get { return sectionOrigin; }
            set { sectionOrigin = value; }
        }

        public ICoordinate Coordinate
        {
            get { return coordinate; }
            set { coordinate = value; }
        }

        public int NodeType
        {
            get { return nodeType; }
            set { nodeType = value; }
        }

        /// <summary>
        /// Builds a new Point from X and Y on every read, so editing the returned geometry does not
        /// change the stored coordinate; it returns null while no coordinate is set.
        /// </summary>
        public IGeometry CoordinateAsGeometry
        {
            get 
            {
                if (coordinate != null)
                    return new Point(coordinate.X, coordinate.Y);
                else
                    return null; 
            }
        }

        public double Manning
        {
            get { return manning; }
            set { manning = value; }
        }

        public double SingCoef
        {
            get { return singCoef; }
            set { singCoef = value; }
        }

        public double DrainedArea
        {
            get { return drainedArea; }
            set { drainedArea = value; }
        }

        public double BottomLevel
        {
            get { return bottomLevel; }
            set { bottomLevel = value; }
        }

        public double Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// Derived rather than stored: a bottom level of 10 and a height of 2 give 12. Height is
        /// only read from file for trapezoidal sections, so for other types this equals the bottom
        /// level unless Height is set by hand.
        /// </summary>
        public double TopLevel
        {
            get { return height+bottomLevel; }
        }

        /// <summary>
        /// The generic case compares only the levels of the first and last points, not every point:
        /// with terrain 100 and end levels 2 and 3 it returns 100 - 2 = 98. It needs at least one
        /// point. TrapezoidalFlood and any integer outside the enum throw NotImplementedException.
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
                    case CrossSectionTypes.TrapezoidalFlood:
                        throw new NotImplementedException();
                    case CrossSectionTypes.Generic:
                        double minZ = Math.Min(sectionValues[0].Y,sectionValues[sectionValues.Count-1].Y);
                        return terrainValue - minZ;                        
                    default:
                        throw new NotImplementedException();
                }                
            }
        }

        
        /// <summary>
        /// For a trapezoid this is the mean of the top and bottom widths times the height, e.g. (4
        /// + 2) / 2 × 1.5 = 4.5. For a generic section it applies the trapezoid rule over the
        /// points: each segment adds dx times the average of (minZ - Y) at its two ends, where minZ
        /// is the smaller of the two end levels. For points (0,0), (1,-2), (2,0), minZ is 0 and
        /// each segment adds 1 × 1, giving 2. One point gives 0, an empty list throws, and every
        /// other type returns 0.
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
                        return ((topWidth + bottomWidth) / 2) * height;
                    case CrossSectionTypes.TrapezoidalFlood:
                        return 0;
                    case CrossSectionTypes.Generic:
                        double minZ = Math.Min(sectionValues[0].Y, sectionValues[sectionValues.Count - 1].Y);

                        double totalArea = 0;
                        for (int i = 1; i < sectionValues.Count; i++)
                        {
                            double dx = sectionValues[i].X - sectionValues[i - 1].X;
                            double meanZ = (minZ - sectionValues[i].Y + minZ - sectionValues[i - 1].Y) / 2;
                            totalArea += dx * meanZ;
                        }
                        return totalArea;
                    default:
                        return 0;
                }              
             
            }

        }

        public NetworkSWMM DrainageNetwork
        {
            get { return drainageNetwork; }
            set { drainageNetwork = value; }
        }

        /// <summary>
        /// A node has many upstream reaches but a single downstream one. The setter replaces the
        /// whole list instead of merging into it.
        /// </summary>
        public IList<NetworkReachSWMM> UpStreamReaches
        {
            get { return upStreamReaches; }
            set { upStreamReaches = value; }
        }

        public NetworkReachSWMM DownStreamReach
        {
            get { return downStreamReach; }
            set { downStreamReach = value; }
        }

        public IList<IPoint> SectionValues
        {
            get { return sectionValues; }
            set { sectionValues = value; }
        }

        /// <summary>
        /// The getter joins the X values with invariant-culture formatting, each followed by a
        /// space. The setter splits on whitespace and overwrites the X of existing points in order.
        /// It never adds or removes points and needs at least as many numbers as there are points;
        /// extra tokens are ignored, so the trailing empty token from the getter's own output does
        /// no harm. Leading whitespace produces an empty first token, which fails to parse.
        /// </summary>
        public string SectionValueX
        {
            get
            {
                string str = "";
                for (int i = 0; i < sectionValues.Count; i++)
                {
                    str = str + sectionValues[i].X.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
                }
                return str;
            }
            set
            {
                string[] subStrings = System.Text.RegularExpressions.Regex.Split(value, @"\s+");
                // A fresh NumberFormatInfo with '.' as the decimal separator makes parsing
                // independent of the current culture.
                System.Globalization.NumberFormatInfo numberFormatInfo = new System.Globalization.NumberFormatInfo();
                numberFormatInfo.NumberDecimalSeparator = ".";
                for (int i = 0; i < sectionValues.Count; i++)
                {
                    sectionValues[i].X = Convert.ToDouble(subStrings[i], numberFormatInfo);
                }
                
            }
        }

        /// <summary>
        /// Follows the same rules as SectionValueX, but reads and writes the Y (level) of each
        /// point.
        /// </summary>
        public string SectionValueY
        {
            get
            {
                string str = "";
                for (int i = 0; i < sectionValues.Count; i++)
                {
                    str = str + sectionValues[i].Y.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
                }
                return str;
            }
            set
            {
                string[] subStrings = System.Text.RegularExpressions.Regex.Split(value, @"\s+");
                System.Globalization.NumberFormatInfo numberFormatInfo = new System.Globalization.NumberFormatInfo();
                numberFormatInfo.NumberDecimalSeparator = ".";
                for (int i = 0; i < sectionValues.Count; i++)
                {
                    sectionValues[i].Y = Convert.ToDouble(subStrings[i], numberFormatInfo);
                }
                
            }
        }

        public int NSectionValues
        {
            get 
            {
                return sectionValues.Count;
            }
        }

        public double TerrainValue
        {
            get
            {
                return terrainValue;                
            }
            set
            {
                terrainValue = value;
            }
        }

        public string AssociatedCrossSectionName
        {
            get 
            {
                return associatedCrossSection;
            }
            set
            {
                associatedCrossSection = value;
            }

        }

        public NetworkNodeSWMM()
        {
        } 

        /// <summary>
        /// Sets only the id, coordinate and network; the section stays Undefined and all levels and
        /// widths stay at their initial values until properties are set.
        /// </summary>
        public NetworkNodeSWMM(NetworkSWMM network, int id, ICoordinate coord)
        {
            this.id = id;
            coordinate = coord;
            drainageNetwork = network;
        }
        /// <summary>
        /// Reads one node block. The cross-section type is read before any geometry because it
        /// decides which extra keys are read afterwards.
        /// </summary>
        public NetworkNodeSWMM(NetworkSWMM DrainageNetwork, EnterData DNet)
        {                       
        
            DNet.GetData("ID", ref id);
			
            IList<double> coordinates = new List<double>();
            DNet.GetData("COORDINATES", ref coordinates);
            // COORDINATES must supply at least two numbers, X then Y; fewer values make the
            // indexing throw.
            coordinate = new Coordinate(coordinates[0], coordinates[1]);

            DNet.GetData("GRID_I", ref gridI);
            DNet.GetData("GRID_J", ref gridJ);
            DNet.GetData("TERRAIN_LEVEL", ref terrainValue);                        

            int type=0;
            DNet.GetData("CROSS_SECTION_TYPE", ref type);
            // The integer is cast without a range check, so an unknown code becomes an enum value
            // that none of the switches here handle by name.
            sectionType = (CrossSectionTypes)type;

            int origin = 0;
            DNet.GetData("CROSS_SECTION_ORIGIN", ref origin);
            sectionOrigin = (CrossSectionOrigin)origin;

            DNet.GetData("DRAINED_AREA", ref drainedArea);
            DNet.GetData("MANNING_CHANNEL", ref manning);
            DNet.GetData("SING_COEF", ref singCoef);
            DNet.GetData("BOTTOM_LEVEL", ref bottomLevel);

            if (sectionType == CrossSectionTypes.Trapezoidal)
            {
                DNet.GetData("BOTTOM_WIDTH", ref bottomWidth);
                DNet.GetData("TOP_WIDTH", ref topWidth);
                DNet.GetData("HEIGHT", ref height);

                // A terrain level of zero is treated as unset and replaced by the section top: a
                // bottom level of 10 and a height of 2 give 12.
                if (terrainValue == 0)
                    terrainValue = bottomLevel + height;
            }
            else if (sectionType == CrossSectionTypes.Generic)
            {
                IList<double> sectionXValues = new List<double>();
                IList<double> sectionYValues = new List<double>();
                string associatedStation = "";
                // The name is taken only when GetData reports that the key was found; otherwise
                // the empty-string default stays.
                if (DNet.GetData("ASSOCIATEDSTATION_NAME", ref associatedStation))
                    associatedCrossSection = associatedStation;


                DNet.GetData("STATION", ref sectionXValues);

                DNet.GetData("LEVEL", ref sectionYValues);
                // Pairs STATION and LEVEL values by index, so LEVEL needs at least as many values
                // as STATION; any extra levels are dropped.
                for (int i = 0; i < sectionXValues.Count; i++)
                {
                    sectionValues.Add(new Point(sectionXValues[i], sectionYValues[i]));
                }

            }             
            
            drainageNetwork = DrainageNetwork;
            
            
        }

        /// <summary>
        /// Writes a &lt;BeginNode&gt;…&lt;EndNode&gt; block using the keys the EnterData
        /// constructor reads, and needs Coordinate to be non-null. MANNING_CHANNEL is skipped when
        /// it is zero and SING_COEF when it is one.
        /// </summary>
        public void WriteNodeToFile(EnterData DNet)
        {
            DNet.WriteLine("<BeginNode>");
            DNet.WriteLine("ID", id);
            IList<double> coord = new List<double>();
            // Invariant culture keeps '.' as the decimal separator whatever the machine's culture
            // is.
            DNet.WriteLine("COORDINATES", coordinate.X.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + coordinate.Y.ToString(System.Globalization.CultureInfo.InvariantCulture));
            DNet.WriteLine("GRID_I", gridI);
            DNet.WriteLine("GRID_J", gridJ);
            DNet.WriteLine("CROSS_SECTION_TYPE", (int)sectionType);
            DNet.WriteLine("CROSS_SECTION_ORIGIN", (int)sectionOrigin);
            DNet.WriteLine("DRAINED_AREA", drainedArea);
            if (manning!=0)
                DNet.WriteLine("MANNING_CHANNEL", manning);
            if (singCoef!=1)
                DNet.WriteLine("SING_COEF", singCoef);
            DNet.WriteLine("TERRAIN_LEVEL", terrainValue);
            DNet.WriteLine("BOTTOM_LEVEL", bottomLevel);
            if (sectionType == CrossSectionTypes.Trapezoidal)
            {
                DNet.WriteLine("BOTTOM_WIDTH", bottomWidth);
                DNet.WriteLine("TOP_WIDTH", topWidth);
                DNet.WriteLine("HEIGHT", height);
            }
            else if (sectionType == CrossSectionTypes.Generic)
            {
                // N_STATIONS records the point count. The STATION and LEVEL strings below are
                // space-separated, with a trailing space.
                DNet.WriteLine("N_STATIONS", sectionValues.Count);
                string stationArray = "", levelArray = "";
                for (int i = 0; i < sectionValues.Count; i++)
                {
                    stationArray = stationArray  + sectionValues[i].X.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
                    levelArray = levelArray + sectionValues[i].Y.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
                }
                if (associatedCrossSection != string.Empty)
                    DNet.WriteLine("ASSOCIATEDSTATION_NAME", associatedCrossSection);
                DNet.WriteLine("STATION", stationArray);
                DNet.WriteLine("LEVEL", levelArray);
            }

            DNet.WriteLine("<EndNode>");
        }

        /// <summary>
        /// TrapezoidalFlood has no case of its own, so it maps to the empty string, as does any
        /// unknown value.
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
        /// Adds one entry per enum member, including TrapezoidalFlood with its empty label.
        /// Enum.GetValues yields each value once, so Add never meets a duplicate key.
        /// </summary>
        public static Dictionary<CrossSectionTypes, string> GetCrossSectionValues()
        {
            Dictionary<CrossSectionTypes, string> values = new Dictionary<CrossSectionTypes, string>();

            foreach (CrossSectionTypes type in Enum.GetValues(typeof(CrossSectionTypes)))
            {
                values.Add(type, GetCrossSectionTypeString(type));
            }

            return values;
        }

        /// <summary>
        /// Every origin member has a label; only an integer outside the enum falls through to the
        /// empty string.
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

        public static Dictionary<CrossSectionOrigin, string> GetCrossSectionOriginValues()
        {
            Dictionary<CrossSectionOrigin, string> values = new Dictionary<CrossSectionOrigin, string>();

            foreach (CrossSectionOrigin origin in Enum.GetValues(typeof(CrossSectionOrigin)))
            {
                values.Add(origin, GetCrossSectionOriginString(origin));
            }

            return values;
        }

    }
}
