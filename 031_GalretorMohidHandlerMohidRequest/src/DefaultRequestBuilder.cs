/*
 * Prepares a particle-tracking run by rewriting text configuration files in a working area from
 * the spill settings given to the constructor. ValidateAndCreate first calls Validate, and only
 * when that returns an empty string does it edit anything. It then sizes the bathymetry grid
 * around the release points, builds a new Lagrangian file from a 2D oil template or a 3D cloud
 * template chosen by product type, and rewrites each listed domain's model, hydrodynamic,
 * water-property, atmosphere and waves files in place. Every file is handled the same way: all
 * lines are read, matched by keyword on the lowercased text after leading whitespace, then copied,
 * replaced with a "key: value" line, or left out, and the result is written back. The cell size
 * found in the bathymetry step also sets the particle time step, so that step has to come first.
 */
using Galretor.MohidHandler.MohidObjects;
using Galretor.Utilities.DataStructures;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Galretor.MohidHandler.MohidRequestBuilders
{
    /// <summary>
    /// Holds every setting for one run in private fields that are set once by the constructor; no
    /// member changes them afterwards. The builder writes files only through ValidateAndCreate, and
    /// only after its own Validate has found nothing to report.
    /// </summary>
    public class DefaultRequestBuilder : IRequestBuilder
    {
        /// <summary>
        /// One point means a single release position. More than one means the grid is centred on
        /// the points' bounding box and the points are written as a polygon to Box.dat.
        /// </summary>
        private List<Point> _points;
        /// <summary>
        /// Half the side of the square model domain, in the same units as the point coordinates.
        /// The grid origin is the centre minus this value, and dx spreads twice this value across
        /// the larger grid dimension.
        /// </summary>
        private double _radius;
        /// <summary>
        /// Written into each domain's Model_1.dat as six integers: year, month, day, hour, minute
        /// and second.
        /// </summary>
        private DateTime _start;
        private DateTime _end;
        /// <summary>
        /// Written to the BACKTRACKING key as 1 or 0.
        /// </summary>
        private bool _backtracking;
        /// <summary>
        /// spillType 1 keeps FLOW and uses particNumberContinuous. spillType 2 keeps POINT_VOLUME.
        /// Every value other than 1 takes particNumberInstantaneous, and a value that is neither 1
        /// nor 2 keeps neither FLOW nor POINT_VOLUME.
        /// </summary>
        private int _spillType;
        private double _flow;
        private int _particNumberContinuous;
        private double _volume;
        private int _particNumberInstantaneous;
        /// <summary>
        /// A value of 1 selects the oil path over Lagrangian_2D.dat. Any other value selects the
        /// cloud path over Lagrangian_3D.dat.
        /// </summary>
        private int _productType;
        /// <summary>
        /// Selects one of five fixed blocks of oil property lines in the oil path. Validate accepts
        /// only 0 to 4.
        /// </summary>
        private int _pollutantType;
        /// <summary>
        /// Given in hours and written in seconds in the cloud path: 2 becomes 7200.
        /// </summary>
        private double _t90;
        /// <summary>
        /// Concentration, depth and sinking velocity are written only in the cloud path, each
        /// formatted through FortranMethods.getFortranDouble.
        /// </summary>
        private double _concentration;
        private double _depth;
        private double _sinkingVelocity;
        /// <summary>
        /// Lines copied verbatim after &lt;&lt;&lt;BeginMeteoOceanFiles&gt;&gt;&gt; inside a
        /// meteo-ocean property whose NAME ends in bathymetry. The other *Data lists work the same
        /// way for their own properties.
        /// </summary>
        private List<String> _bathymetryData;
        /// <summary>
        /// Written to the DEFAULT_VALUE key of the bathymetry grid file.
        /// </summary>
        private double _bathymetryUniformDepth;
        private List<String> _currentsData;
        /// <summary>
        /// The uniform U and V currents replace DefaultValue inside the velocity U and V blocks of
        /// hydrodynamic_1.dat.
        /// </summary>
        private double _currentsUniformCurrentsVelocityU;
        private double _currentsUniformCurrentsVelocityV;
        private List<String> _salinityTemperatureData;
        /// <summary>
        /// The uniform salinity and temperature replace DefaultValue in the matching property
        /// blocks of waterproperties_1.dat.
        /// </summary>
        private double _salinityTemperatureUniformSalinity;
        private double _salinityTemperatureUniformTemperature;
        private List<String> _windData;
        /// <summary>
        /// The uniform wind components replace DefaultValue in the wind velocity x and y properties
        /// of atmosphere_1.dat.
        /// </summary>
        private double _windUniformWindVelocityX;
        private double _windUniformWindVelocityY;
        /// <summary>
        /// Divided by 100 before it is written to WINDCOEF, so 3 is written as 0.03. It is used
        /// only in the cloud path.
        /// </summary>
        private double _windWindDragCoeficient;
        private List<String> _wavesData;
        /// <summary>
        /// The uniform wave height, period and direction replace DefaultValue in the matching
        /// tagged blocks of waves_1.dat.
        /// </summary>
        private double _wavesUniformWavesHeight;
        private double _wavesUniformWavesPeriod;
        private double _wavesUniformWavesDirection;
        /// <summary>
        /// Written to STOKES_DRIFT as 1 or 0, only in the cloud path.
        /// </summary>
        private bool _wavesStokesDrift;

        /// <summary>
        /// Private properties that read and write the fields above with no extra logic. The
        /// constructor and ValidateAndCreate both go through them.
        /// </summary>
        private List<Point> points { get => _points; set => _points = value; }
        private double radius { get => _radius; set => _radius = value; }
        private DateTime start { get => _start; set => _start = value; }
        private DateTime end { get => _end; set => _end = value; }
        private bool backtracking { get => _backtracking; set => _backtracking = value; }
        private int spillType { get => _spillType; set => _spillType = value; }
        private double flow { get => _flow; set => _flow = value; }
        private int particNumberContinuous { get => _particNumberContinuous; set => _particNumberContinuous = value; }
        private double volume { get => _volume; set => _volume = value; }
        private int particNumberInstantaneous { get => _particNumberInstantaneous; set => _particNumberInstantaneous = value; }
        private int productType { get => _productType; set => _productType = value; }
        private int pollutantType { get => _pollutantType; set => _pollutantType = value; }
        private double t90 { get => _t90; set => _t90 = value; }
        private double concentration { get => _concentration; set => _concentration = value; }
        private double depth { get => _depth; set => _depth = value; }
        private double sinkingVelocity { get => _sinkingVelocity; set => _sinkingVelocity = value; }
        private List<String> bathymetryData { get => _bathymetryData; set => _bathymetryData = value; }
        private double bathymetryUniformDepth { get => _bathymetryUniformDepth; set => _bathymetryUniformDepth = value; }
        private List<String> currentsData { get => _currentsData; set => _currentsData = value; }
        private double currentsUniformCurrentsVelocityU { get => _currentsUniformCurrentsVelocityU; set => _currentsUniformCurrentsVelocityU = value; }
        private double currentsUniformCurrentsVelocityV { get => _currentsUniformCurrentsVelocityV; set => _currentsUniformCurrentsVelocityV = value; }
        private List<String> salinityTemperatureData { get => _salinityTemperatureData; set => _salinityTemperatureData = value; }
        private double salinityTemperatureUniformSalinity { get => _salinityTemperatureUniformSalinity; set => _salinityTemperatureUniformSalinity = value; }
        private double salinityTemperatureUniformTemperature { get => _salinityTemperatureUniformTemperature; set => _salinityTemperatureUniformTemperature = value; }
        private List<String> windData { get => _windData; set => _windData = value; }
        private double windUniformWindVelocityX { get => _windUniformWindVelocityX; set => _windUniformWindVelocityX = value; }
        private double windUniformWindVelocityY { get => _windUniformWindVelocityY; set => _windUniformWindVelocityY = value; }
        private double windWindDragCoeficient { get => _windWindDragCoeficient; set => _windWindDragCoeficient = value; }
        private List<String> wavesData { get => _wavesData; set => _wavesData = value; }
        private double wavesUniformWavesHeight { get => _wavesUniformWavesHeight; set => _wavesUniformWavesHeight = value; }
        private double wavesUniformWavesPeriod { get => _wavesUniformWavesPeriod; set => _wavesUniformWavesPeriod = value; }
        private double wavesUniformWavesDirection { get => _wavesUniformWavesDirection; set => _wavesUniformWavesDirection = value; }
        private bool wavesStokesDrift { get => _wavesStokesDrift; set => _wavesStokesDrift = value; }

        /// <summary>
        /// Stores each argument as given, with no checks; checks happen later in Validate. The
        /// lists are kept by reference, so a caller that changes a list before ValidateAndCreate
        /// runs changes the lines that get written.
        /// </summary>
        public DefaultRequestBuilder(List<Point> points, double radius, DateTime start, DateTime end, bool backtracking, int spillType, double flow, int particNumberContinuous, double volume, int particNumberInstantaneous, int productType, int pollutantType, double t90, double concentration, double depth, double sinkingVelocity, List<string> bathymetryData, double bathymetryUniformDepth, List<string> currentsData, double currentsUniformCurrentsVelocityU, double currentsUniformCurrentsVelocityV, List<string> salinityTemperatureData, double salinityTemperatureUniformSalinity, double salinityTemperatureUniformTemperature, List<string> windData, double windUniformWindVelocityX, double windUniformWindVelocityY, double windWindDragCoeficient, List<string> wavesData, double wavesUniformWavesHeight, double wavesUniformWavesPeriod, double wavesUniformWavesDirection, bool wavesStokesDrift)
        {
            this.points = points;
            this.radius = radius;
            this.start = start;
            this.end = end;
            this.backtracking = backtracking;
            this.spillType = spillType;
            this.flow = flow;
            this.particNumberContinuous = particNumberContinuous;
            this.volume = volume;
            this.particNumberInstantaneous = particNumberInstantaneous;
            this.productType = productType;
            this.pollutantType = pollutantType;
            this.t90 = t90;
            this.concentration = concentration;
            this.depth = depth;
            this.sinkingVelocity = sinkingVelocity;
            this.bathymetryData = bathymetryData;
            this.bathymetryUniformDepth = bathymetryUniformDepth;
            this.currentsData = currentsData;
            this.currentsUniformCurrentsVelocityU = currentsUniformCurrentsVelocityU;
            this.currentsUniformCurrentsVelocityV = currentsUniformCurrentsVelocityV;
            this.salinityTemperatureData = salinityTemperatureData;
            this.salinityTemperatureUniformSalinity = salinityTemperatureUniformSalinity;
            this.salinityTemperatureUniformTemperature = salinityTemperatureUniformTemperature;
            this.windData = windData;
            this.windUniformWindVelocityX = windUniformWindVelocityX;
            this.windUniformWindVelocityY = windUniformWindVelocityY;
            this.windWindDragCoeficient = windWindDragCoeficient;
            this.wavesData = wavesData;
            this.wavesUniformWavesHeight = wavesUniformWavesHeight;
            this.wavesUniformWavesPeriod = wavesUniformWavesPeriod;
            this.wavesUniformWavesDirection = wavesUniformWavesDirection;
            this.wavesStokesDrift = wavesStokesDrift;
        }

        /// <summary>
        /// Returns the validation messages unchanged. When they are empty it rewrites the files, in
        /// order: the bathymetry grid, then Lagrangian_1.dat, then the five files of each domain.
        /// There is no rollback, so an exception partway through leaves the files already written
        /// in their changed state.
        /// </summary>
        public string ValidateAndCreate(WorkingArea workingArea, ServiceIndex serviceIndex, ServiceMapping serviceMapping)
        {
            // An empty result means valid. Any message skips the whole rewrite, and the same
            // string is returned at the end.
            string validationResult = Validate(serviceMapping);
            if (string.IsNullOrEmpty(validationResult))
            {           
                //edit bathymetry file
                string bathimDataPath = Path.Combine(workingArea.Directory, @"GeneralData\Batim\MultiSolution.dat");
                // The whole file is read into memory, so it can be overwritten by path further
                // down without an open handle.
                var bathimData = File.ReadAllLines(bathimDataPath);
                // The file must contain a line starting with ILB_IUB (any case); otherwise First
                // throws and nothing has been written yet.
                var line1 = bathimData.Where(l => l.ToLowerInvariant().StartsWith("ilb_iub")).First();
                // For a line "ILB_IUB : 1 100", the text after the first colon is trimmed and
                // split on spaces, with empty pieces removed, giving "1" and "100".
                var values = line1.Split(':')[1].Trim().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                var line2 = bathimData.Where(l => l.ToLowerInvariant().StartsWith("jlb_jub")).First();
                var values2 = line2.Split(':')[1].Trim().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                // Both bounds count, so an index range of 1 to 100 gives 100 cells. The same rule
                // gives y from the JLB_JUB range.
                var x = int.Parse(values[1]) - int.Parse(values[0]) + 1;
                var y = int.Parse(values2[1]) - int.Parse(values2[0]) + 1;
                // Spreads the full width of 2 × radius over the larger cell count. With x = 100, y
                // = 80 and radius 0.5: dx = 0.5 / (100 / 2) = 0.01. The list holds doubles, so the
                // division is not integer division.
                var dx = radius / (new List<double>() { x, y }.Max() / 2d);
                // Cells are square. The smaller dimension therefore covers less than 2 × radius:
                // in the example, 80 × 0.01 = 0.8.
                var dy = dx;
                var long0 = 0d;
                var lat0 = 0d;
                // Finds the grid centre. The code reads points.First() when there is one point, so
                // it relies on Validate having required at least one point.
                if (points.Count > 1)
                {
                    // This is the centre of the bounding box, not the mean of the points. X values
                    // 10, 11 and 14 give (14 + 10) / 2 = 12.
                    long0 = (points.Select(p => p.X.Value).Max() + points.Select(p => p.X.Value).Min()) / 2d;
                    lat0 = (points.Select(p => p.Y.Value).Max() + points.Select(p => p.Y.Value).Min()) / 2d;
                }
                else
                {
                    long0 = points.First().X.Value;
                    lat0 = points.First().Y.Value;
                }
                // The lower-left corner lies one radius left of and below the centre. A centre of
                // 12 with radius 0.5 gives 11.5.
                var originX = long0 - radius;
                var originY = lat0 - radius;
                StringBuilder bathimNewData = new StringBuilder();

                // Rebuilds the bathymetry file line by line. Lines that match none of the keys
                // below are copied unchanged.
                foreach (var l in bathimData)
                {
                    var line3 = l;
                    var stripedLine = line3.TrimStart();
                    // Keys match by prefix on the lowercased, left-trimmed line, and the first
                    // test that matches wins. Any key that merely starts with one of these words
                    // is therefore rewritten too.
                    if (stripedLine.ToLowerInvariant().StartsWith("default_value"))
                    {
                        // Keeps the text before the first colon, including its original indent and
                        // padding, and replaces everything after that colon with the new value.
                        bathimNewData.AppendLine(line3.Split(':')[0] + ": " + FortranMethods.getFortranDouble(bathymetryUniformDepth));
                    }
                    else if (stripedLine.ToLowerInvariant().StartsWith("origin"))
                    {
                        // ORIGIN takes two values, x then y, separated by one space.
                        bathimNewData.AppendLine(line3.Split(':')[0] + ": " + FortranMethods.getFortranDouble(originX) + " " + FortranMethods.getFortranDouble(originY));
                    }
                    else if (stripedLine.ToLowerInvariant().StartsWith("latitude"))
                    {
                        bathimNewData.AppendLine(line3.Split(':')[0] + ": " + FortranMethods.getFortranDouble(lat0));
                    }
                    else if (stripedLine.ToLowerInvariant().StartsWith("longitude"))
                    {
                        bathimNewData.AppendLine(line3.Split(':')[0] + ": " + FortranMethods.getFortranDouble(long0));
                    }
                    else if (stripedLine.ToLowerInvariant().StartsWith("dx"))
                    {
                        bathimNewData.AppendLine(line3.Split(':')[0] + ": " + FortranMethods.getFortranDouble(dx));
                    }
                    else if (stripedLine.ToLowerInvariant().StartsWith("dy"))
                    {
                        bathimNewData.AppendLine(line3.Split(':')[0] + ": " + FortranMethods.getFortranDouble(dy));
                    }
                    else
                    {
                        // The grid dimensions, the ILB_IUB and JLB_JUB lines, and all other
                        // content pass through unchanged.
                        bathimNewData.AppendLine(line3);
                    }
                }

                // Overwrites the bathymetry file in place with the edited lines.
                File.WriteAllText(bathimDataPath, bathimNewData.ToString());
                //write files
                var projectDirectory = Path.Combine(Path.Combine(Path.Combine(serviceIndex.ReferenceWorkingDir, serviceMapping.ProjectName), serviceMapping.BaseDomain), "data");
                StringBuilder lagrangianNewData = new StringBuilder();
                // Only productType 1 takes this oil branch. Every other value, including 0 and
                // negatives, takes the cloud branch below.
                if (productType == 1) //oil
                {
                    // Flags for a line-by-line state machine. originClone and meteoOcean mark the
                    // two outer blocks, writeFiles marks a property inside meteo-ocean, and the
                    // *Found flags record which property it names. beginOilFilesFound is reused
                    // both for the oil sub-block and for the files list, and marks template lines
                    // that are being skipped.
                    var originClone = false;
                    var meteoOcean = false;
                    var bathimFound = false;
                    var velocityFound = false;
                    var saltTempFound = false;
                    var windFound = false;
                    var wavesFound = false;
                    var writeFiles = false;
                    var beginOilFilesFound = false;
                    // Each template line is copied, replaced, or left out. New lines are inserted
                    // only after <<BeginOil>> and <<<BeginMeteoOceanFiles>>>.
                    foreach (var l in File.ReadAllLines(Path.Combine(projectDirectory, "Lagrangian_2D.dat")))
                    {
                        var line = l;
                        var stripedLine = line.TrimStart();
                        // The opening tag is matched case-insensitively after leading whitespace
                        // is trimmed, and the tag line itself is copied.
                        if (!originClone && stripedLine.ToLowerInvariant().StartsWith(@"<beginorigin_clone>"))
                        {
                            originClone = true;
                            lagrangianNewData.AppendLine(line);
                        }
                        else if (originClone)
                        {
                            if (stripedLine.ToLowerInvariant().StartsWith(@"<endorigin_clone>"))
                            {
                                originClone = false;
                                lagrangianNewData.AppendLine(line);
                            }
                            else if (!beginOilFilesFound)
                            {
                                if (stripedLine.ToLowerInvariant().StartsWith(@"<<beginoil>>"))
                                {
                                    lagrangianNewData.AppendLine(line);
                                    // The template's oil properties are replaced by a fixed set
                                    // chosen by pollutantType. A value outside 0 to 4 would add no
                                    // lines, but Validate rejects such values before this point.
                                    switch (pollutantType)
                                    {
                                        // Type 0 writes 0 for each of the six oil process flags
                                        // listed, matching the inert type named in Validate's
                                        // message.
                                        case 0:
                                            lagrangianNewData.AppendLine(@"OIL_BEACHING            : 0");
                                            lagrangianNewData.AppendLine(@"OIL_SPREADING           : 0");
                                            lagrangianNewData.AppendLine(@"OIL_EVAPORATION         : 0");
                                            lagrangianNewData.AppendLine(@"OIL_DISPERSION          : 0");
                                            lagrangianNewData.AppendLine(@"OIL_EMULSIFICATION      : 0");
                                            lagrangianNewData.AppendLine(@"OIL_DISSOLUTION         : 0");
                                            break;
                                        // Types 1 to 4 each write an API value and viscosity
                                        // reference values. Types 3 and 4 add POURPOINT and use
                                        // VISCCINREF in place of VISCREF. Only type 4 turns
                                        // emulsification on, with CEMULS and MAXVWATERCONTENT.
                                        // Tabs in the key text are written exactly as they appear.
                                        case 1:
                                            lagrangianNewData.AppendLine(@"API                     : 50.9");
                                            lagrangianNewData.AppendLine(@"OIL_EMULSIFICATION      : 0");
                                            lagrangianNewData.AppendLine(@"OIL_DISPERSION          : 1");
                                            lagrangianNewData.AppendLine("OWINTERFACIALTENSION\t   : 45");
                                            lagrangianNewData.AppendLine(@"TEMPVISCREF             : 15");
                                            lagrangianNewData.AppendLine("VISCREF \t\t\t       : 1");
                                            break;
                                        case 2:
                                            lagrangianNewData.AppendLine(@"API                     : 39.4");
                                            lagrangianNewData.AppendLine(@"OIL_EMULSIFICATION      : 0");
                                            lagrangianNewData.AppendLine(@"OIL_DISPERSION          : 1");
                                            lagrangianNewData.AppendLine("OWINTERFACIALTENSION\t   : 28");
                                            lagrangianNewData.AppendLine(@"TEMPVISCREF             : 15");
                                            lagrangianNewData.AppendLine("VISCREF \t\t\t       : 2");
                                            break;
                                        case 3:
                                            lagrangianNewData.AppendLine(@"API                     : 27.4");
                                            lagrangianNewData.AppendLine(@"POURPOINT               : 28");
                                            lagrangianNewData.AppendLine(@"OIL_EMULSIFICATION      : 0");
                                            lagrangianNewData.AppendLine(@"OIL_DISPERSION          : 1");
                                            lagrangianNewData.AppendLine("OWINTERFACIALTENSION\t   : 20");
                                            lagrangianNewData.AppendLine(@"TEMPVISCREF             : 16");
                                            lagrangianNewData.AppendLine("VISCCINREF\t\t       : 46");
                                            break;
                                        case 4:
                                            lagrangianNewData.AppendLine(@"API                     : 12.3");
                                            lagrangianNewData.AppendLine(@"POURPOINT               : 15");
                                            lagrangianNewData.AppendLine(@"OIL_EMULSIFICATION      : 1");
                                            lagrangianNewData.AppendLine(@"CEMULS                  : 0");
                                            lagrangianNewData.AppendLine(@"MAXVWATERCONTENT        : 26");
                                            lagrangianNewData.AppendLine(@"OIL_DISPERSION          : 0");
                                            lagrangianNewData.AppendLine(@"TEMPVISCREF             : 50");
                                            lagrangianNewData.AppendLine("VISCCINREF\t\t       : 211");
                                            break;
                                    }
                                    // From here until <<EndOil>>, every template line is dropped,
                                    // so none of the template's own oil values reach the output.
                                    beginOilFilesFound = true;
                                }
                                else if (stripedLine.ToLowerInvariant().StartsWith(@"emission_spatial"))
                                {
                                    if (points.Count > 1)
                                    {
                                        lagrangianNewData.AppendLine(line.Split(':')[0] + ": Box");
                                    }
                                    else
                                    {
                                        lagrangianNewData.AppendLine(line.Split(':')[0] + ": Accident");
                                    }
                                }
                                else if (stripedLine.ToLowerInvariant().StartsWith(@"position_coordinates"))
                                {
                                    // For a polygon, the points go to Box.dat in the working area
                                    // and the POSITION_COORDINATES line itself is left out. For a
                                    // single point, the line is rewritten with that point's x and
                                    // y.
                                    if (points.Count > 1)
                                    {
                                        // FileMode.Create replaces any Box.dat already at that
                                        // path.
                                        var stream = new FileStream(Path.Combine(workingArea.Directory, @"GeneralData\polygons\Discharge\Box.dat"), FileMode.Create, FileAccess.Write);
                                        var writer = new StreamWriter(stream);
                                        writer.Write(FortranMethods.getFortranPolygon(points));
                                        // Flush moves the writer's buffered text into the stream
                                        // before the stream is closed. Closing only the stream
                                        // without flushing would lose that text.
                                        writer.Flush();
                                        stream.Close();
                                    }
                                    else
                                    {
                                        lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(points.First().X.Value) + " " + FortranMethods.getFortranDouble(points.First().Y.Value));
                                    }
                                }
                                else if (stripedLine.ToLowerInvariant().StartsWith(@"point_volume"))
                                {
                                    // POINT_VOLUME is kept only for spillType 2. For any other
                                    // type the line is dropped from the output.
                                    if (spillType == 2)
                                    {
                                        lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(volume));
                                    }
                                }
                                else if (stripedLine.ToLowerInvariant().StartsWith(@"flow"))
                                {
                                    // FLOW is likewise kept only for spillType 1 and dropped
                                    // otherwise.
                                    if (spillType == 1)
                                    {
                                        lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(flow));
                                    }
                                }
                                else if (stripedLine.ToLowerInvariant().StartsWith(@"nbr_partic"))
                                {
                                    // The particle count is the continuous one for spillType 1 and
                                    // the instantaneous one for every other value, including 2.
                                    lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + (spillType == 1 ? particNumberContinuous : particNumberInstantaneous));
                                }
                                else
                                {
                                    lagrangianNewData.AppendLine(line);
                                }
                            }
                            else
                            {
                                // Inside the oil sub-block, only the closing tag is copied. It
                                // clears the flag so that later origin lines are rewritten again.
                                if (stripedLine.ToLowerInvariant().StartsWith(@"<<endoil>>"))
                                {
                                    beginOilFilesFound = false;
                                    lagrangianNewData.AppendLine(line);
                                }
                            }
                        }
                        else if (!meteoOcean && stripedLine.ToLowerInvariant().StartsWith(@"<beginmeteoocean>"))
                        {
                            meteoOcean = true;
                            lagrangianNewData.AppendLine(line);
                        }
                        else if (meteoOcean)
                        {
                            if (stripedLine.ToLowerInvariant().StartsWith(@"<endmeteoocean>"))
                            {
                                meteoOcean = false;
                                lagrangianNewData.AppendLine(line);
                            }
                            else if (!writeFiles && stripedLine.ToLowerInvariant().StartsWith(@"<<beginproperty>>"))
                            {
                                // The property stays open until its <<EndProperty>>, and every
                                // line until then is handled by the branch below.
                                writeFiles = true;
                                lagrangianNewData.AppendLine(line);
                            }
                            else if (writeFiles)
                            {
                                if (stripedLine.ToLowerInvariant().StartsWith(@"<<endproperty>>"))
                                {
                                    // Closing a property clears every *Found flag, so the next
                                    // property's NAME decides again from a clean state.
                                    writeFiles = false;
                                    lagrangianNewData.AppendLine(line);

                                    bathimFound = false;
                                    velocityFound = false;
                                    saltTempFound = false;
                                    windFound = false;
                                    wavesFound = false;
                                }
                                else if (stripedLine.ToLowerInvariant().StartsWith("name"))
                                {
                                    // Matches the end of the NAME line after trailing spaces are
                                    // trimmed. For example, "NAME : velocity U" sets
                                    // velocityFound. The NAME line is copied whatever it matches.
                                    if (stripedLine.ToLowerInvariant().TrimEnd().EndsWith("bathymetry"))
                                        bathimFound = true;
                                    else if (stripedLine.ToLowerInvariant().TrimEnd().EndsWith("velocity u") || stripedLine.ToLowerInvariant().TrimEnd().EndsWith("velocity v"))
                                        velocityFound = true;
                                    else if (stripedLine.ToLowerInvariant().TrimEnd().EndsWith("salinity") || stripedLine.ToLowerInvariant().TrimEnd().EndsWith("temperature"))
                                        saltTempFound = true;
                                    else if (stripedLine.ToLowerInvariant().TrimEnd().EndsWith("wind velocity x") || stripedLine.ToLowerInvariant().TrimEnd().EndsWith("wind velocity y"))
                                        windFound = true;
                                    else if (stripedLine.ToLowerInvariant().TrimEnd().EndsWith("wave amplitude") || stripedLine.ToLowerInvariant().TrimEnd().EndsWith("wave period") || stripedLine.ToLowerInvariant().TrimEnd().EndsWith("wave direction"))
                                        wavesFound = true;
                                    lagrangianNewData.AppendLine(line);
                                }
                                else if (beginOilFilesFound && stripedLine.ToLowerInvariant().StartsWith(@"<<<endmeteooceanfiles>>>"))
                                {
                                    // Here the flag means that supplied lines were inserted.
                                    // Template lines are skipped until this closing marker, which
                                    // is copied. NAME and <<EndProperty>> lines are tested earlier
                                    // and are still copied.
                                    beginOilFilesFound = false;
                                    lagrangianNewData.AppendLine(line);
                                }
                                else if (!beginOilFilesFound)
                                {
                                    // After the opening marker, the list for the flagged property
                                    // is inserted. Flags are checked in this order: bathymetry,
                                    // currents, salinity-temperature, wind, waves.
                                    if (stripedLine.ToLowerInvariant().StartsWith(@"<<<beginmeteooceanfiles>>>"))
                                    {
                                        lagrangianNewData.AppendLine(line);
                                        List<String> filesInfo = null;
                                        if (bathimFound)
                                            filesInfo = bathymetryData;
                                        else if (velocityFound)
                                            filesInfo = currentsData;
                                        else if (saltTempFound)
                                            filesInfo = salinityTemperatureData;
                                        else if (windFound)
                                            filesInfo = windData;
                                        else if (wavesFound)
                                            filesInfo = wavesData;
                                        // Each supplied string becomes one output line, unchanged.
                                        // An empty list leaves the section between the markers
                                        // empty.
                                        foreach (var lines in filesInfo)
                                        {
                                            var currentLine = lines;
                                            lagrangianNewData.AppendLine(currentLine);
                                        }
                                        beginOilFilesFound = true;
                                    }
                                    else
                                    {
                                        // Lines in the property before the files marker are copied
                                        // unchanged.
                                        lagrangianNewData.AppendLine(line);
                                    }
                                }
                            }
                            else
                            {
                                // Lines inside the meteo-ocean block but outside any property pass
                                // through.
                                lagrangianNewData.AppendLine(line);
                            }
                        }
                        else if (stripedLine.ToLowerInvariant().StartsWith("dt_partic"))
                        {
                            // The particle time step is dx × 100000 seconds, rounded down to whole
                            // minutes but at least 60 s, then lowered by 60 s until it divides an hour exactly. For
                            // example, dx = 0.01 gives 1000 → 960; 3600/960 is not whole, so dt
                            // drops to 900, which divides 3600 four times.
                            var dt = Math.Max(60, (int)(dx * 100000 / 60) * 60);
                            var x1 = 3600d;
                            var time = x1 / dt;
                            // The loop always stops by 60 at the latest, since 3600 / 60 = 60 is
                            // whole. Each step lowers dt by 60, so it stays a multiple of 60.
                            while (time != (int)time)
                            {
                                dt -= 60;
                                time = x1 / dt;
                            }
                            // dt is an int, so it is written as a plain whole number, such as
                            // "DT_PARTIC : 900".
                            lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + dt);
                        }
                        else
                        {
                            // Lines outside both blocks, other than DT_PARTIC, are copied
                            // unchanged.
                            lagrangianNewData.AppendLine(line);
                        }
                    }
                }
                else //cloud
                {
                    // The cloud path runs the same state machine over Lagrangian_3D.dat. Its
                    // origin block has no oil sub-block; it rewrites substance, depth and drift
                    // keys instead.
                    var originClone = false;
                    var meteoOcean = false;
                    var bathimFound = false;
                    var velocityFound = false;
                    var saltTempFound = false;
                    var windFound = false;
                    var wavesFound = false;
                    var writeFiles = false;
                    var beginOilFilesFound = false;
                    foreach (var l in File.ReadAllLines(Path.Combine(projectDirectory, "Lagrangian_3D.dat")))
                    {
                        var line = l;
                        var stripedLine = line.TrimStart();
                        if (stripedLine.ToLowerInvariant().StartsWith(@"<beginorigin_clone>"))
                        {
                            originClone = true;
                            lagrangianNewData.AppendLine(line);
                        }
                        else if (originClone)
                        {
                            if (stripedLine.ToLowerInvariant().StartsWith(@"<endorigin_clone>"))
                            {
                                originClone = false;
                                lagrangianNewData.AppendLine(line);
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith(@"emission_spatial"))
                            {
                                if (points.Count > 1)
                                {
                                    lagrangianNewData.AppendLine(line.Split(':')[0] + ": Box");
                                }
                                else
                                {
                                    lagrangianNewData.AppendLine(line.Split(':')[0] + ": Point");
                                }
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith(@"position_coordinates"))
                            {
                                // Same polygon rule as the oil path: the points go to box.dat
                                // under generaldata\polygons\discharge and the coordinates line is
                                // left out. A single point rewrites the line.
                                if (points.Count > 1)
                                {
                                    var stream = new FileStream(Path.Combine(workingArea.Directory, @"generaldata\polygons\discharge\box.dat"), FileMode.Create, FileAccess.Write);
                                    var writer = new StreamWriter(stream);
                                    writer.Write(FortranMethods.getFortranPolygon(points));
                                    writer.Flush();
                                    stream.Close();
                                }
                                else
                                {
                                    lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(points.First().X.Value) + " " + FortranMethods.getFortranDouble(points.First().Y.Value));
                                }
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith(@"point_volume"))
                            {
                                // As in the oil path, POINT_VOLUME survives only for spillType 2
                                // and FLOW only for spillType 1.
                                if (spillType == 2)
                                {
                                    lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(volume));
                                }
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith(@"flow"))
                            {
                                if (spillType == 1)
                                {
                                    lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(flow));
                                }
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith(@"nbr_partic"))
                            {
                                lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + (spillType == 1 ? particNumberContinuous : particNumberInstantaneous));
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith(@"concentration"))
                            {
                                // The concentration is written unscaled.
                                lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(concentration));
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith(@"t90"))
                            {
                                // Converts hours to seconds: a t90 of 1.5 is written as 5400.
                                lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(t90 * 3600));
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith(@"sed_velocity"))
                            {
                                // SED_VELOCITY and DEPTH_METERS take sinkingVelocity and depth
                                // unchanged.
                                lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(sinkingVelocity));
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith(@"depth_meters"))
                            {
                                lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(depth));
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith(@"stokes_drift"))
                            {
                                // The Stokes drift flag is written as 1 or 0 whatever the template
                                // held.
                                lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + (wavesStokesDrift ? "1" : "0"));
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith(@"windcoef"))
                            {
                                // Converts the drag coefficient from a percentage-style value to a
                                // fraction: 2.5 becomes 0.025.
                                lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble((windWindDragCoeficient / 100d)));
                            }
                            else
                            {
                                lagrangianNewData.AppendLine(line);
                            }
                        }
                        else if (!meteoOcean && stripedLine.ToLowerInvariant().StartsWith(@"<beginmeteoocean>"))
                        {
                            // The meteo-ocean handling from here on repeats the oil path,
                            // inserting the same supplied file lists after
                            // <<<BeginMeteoOceanFiles>>>.
                            meteoOcean = true;
                            lagrangianNewData.AppendLine(line);
                        }
                        else if (meteoOcean)
                        {
                            if (stripedLine.ToLowerInvariant().StartsWith(@"<endmeteoocean>"))
                            {
                                meteoOcean = false;
                                lagrangianNewData.AppendLine(line);
                            }
                            else if (!writeFiles && stripedLine.ToLowerInvariant().StartsWith(@"<<beginproperty>>"))
                            {
                                writeFiles = true;
                                lagrangianNewData.AppendLine(line);
                            }
                            else if (writeFiles)
                            {
                                if (stripedLine.ToLowerInvariant().StartsWith(@"<<endproperty>>"))
                                {
                                    writeFiles = false;
                                    lagrangianNewData.AppendLine(line);

                                    bathimFound = false;
                                    velocityFound = false;
                                    saltTempFound = false;
                                    windFound = false;
                                    wavesFound = false;
                                }
                                else if (stripedLine.ToLowerInvariant().StartsWith("name"))
                                {
                                    if (stripedLine.ToLowerInvariant().TrimEnd().EndsWith("bathymetry"))
                                        bathimFound = true;
                                    else if (stripedLine.ToLowerInvariant().TrimEnd().EndsWith("velocity u") || stripedLine.ToLowerInvariant().TrimEnd().EndsWith("velocity v"))
                                        velocityFound = true;
                                    else if (stripedLine.ToLowerInvariant().TrimEnd().EndsWith("salinity") || stripedLine.ToLowerInvariant().TrimEnd().EndsWith("temperature"))
                                        saltTempFound = true;
                                    else if (stripedLine.ToLowerInvariant().TrimEnd().EndsWith("wind velocity x") || stripedLine.ToLowerInvariant().TrimEnd().EndsWith("wind velocity y"))
                                        windFound = true;
                                    else if (stripedLine.ToLowerInvariant().TrimEnd().EndsWith("wave amplitude") || stripedLine.ToLowerInvariant().TrimEnd().EndsWith("wave period") || stripedLine.ToLowerInvariant().TrimEnd().EndsWith("wave direction"))
                                        wavesFound = true;
                                    lagrangianNewData.AppendLine(line);
                                }
                                else if (beginOilFilesFound && stripedLine.ToLowerInvariant().StartsWith(@"<<<endmeteooceanfiles>>>"))
                                {
                                    beginOilFilesFound = false;
                                    lagrangianNewData.AppendLine(line);
                                }
                                else if (!beginOilFilesFound)
                                {
                                    if (stripedLine.ToLowerInvariant().StartsWith(@"<<<beginmeteooceanfiles>>>"))
                                    {
                                        lagrangianNewData.AppendLine(line);
                                        List<String> filesInfo = null;
                                        if (bathimFound)
                                            filesInfo = bathymetryData;
                                        else if (velocityFound)
                                            filesInfo = currentsData;
                                        else if (saltTempFound)
                                            filesInfo = salinityTemperatureData;
                                        else if (windFound)
                                            filesInfo = windData;
                                        else if (wavesFound)
                                            filesInfo = wavesData;
                                        foreach (var lines in filesInfo)
                                        {
                                            var currentLine = lines;
                                            lagrangianNewData.AppendLine(currentLine);
                                        }
                                        beginOilFilesFound = true;
                                    }
                                    else
                                    {
                                        lagrangianNewData.AppendLine(line);
                                    }
                                }
                            }
                            else
                            {
                                lagrangianNewData.AppendLine(line);
                            }
                        }
                        else if (stripedLine.ToLowerInvariant().StartsWith("dt_partic"))
                        {
                            // Same time-step rule as the oil path. A small cell shows the lower
                            // bound: dx = 0.0003 gives 30 seconds, which rounds down to 0 minutes,
                            // so Math.Max lifts dt to 60, and 60 divides 3600 at once.
                            var dt = Math.Max(60, (int)(dx * 100000 / 60) * 60);
                            var x1 = 3600d;
                            var time = x1 / dt;
                            while (time != (int)time)
                            {
                                dt -= 60;
                                time = x1 / dt;
                            }
                            lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + dt);
                        }
                        else
                        {
                            lagrangianNewData.AppendLine(line);
                        }
                    }
                }
                // Both paths write their result to Lagrangian_1.dat under the working area's base
                // domain, replacing that file whole.
                File.WriteAllText(Path.Combine(Path.Combine(workingArea.Directory, serviceMapping.BaseDomain), @"data\Lagrangian_1.dat"), lagrangianNewData.ToString());
                //edit val files
                foreach (var domain in serviceMapping.DomainsPriority)
                {
                    // Each domain in DomainsPriority has its five files rewritten in place, in
                    // list order. An exception in one domain leaves the earlier domains already
                    // changed.
                    var currentDomain = Path.Combine(workingArea.Directory, domain);
                    var modelFilePath = Path.Combine(currentDomain, @"data\Model_1.dat");
                    // The same builder variable serves every file, so it is replaced with a fresh
                    // one before each read.
                    lagrangianNewData = new StringBuilder();

                    foreach (var l in File.ReadAllLines(modelFilePath))
                    {
                        var line = l;
                        var stripedLine = line.TrimStart();
                        if (stripedLine.ToLowerInvariant().StartsWith("start"))
                        {
                            // START is tested before END, and both match by prefix. Each date is
                            // written as six unpadded integers: 9:05:00 on day 7 of month 3
                            // becomes the year followed by "3 7 9 5 0".
                            lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + start.Year + " " + start.Month + " " + start.Day + " " + start.Hour + " " + start.Minute + " " + start.Second);
                        }
                        else if (stripedLine.ToLowerInvariant().StartsWith("end"))
                        {
                            lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + end.Year + " " + end.Month + " " + end.Day + " " + end.Hour + " " + end.Minute + " " + end.Second);
                        }
                        else if (stripedLine.ToLowerInvariant().StartsWith("backtracking"))
                        {
                            // BACKTRACKING is written as 1 or 0.
                            lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + (backtracking ? "1" : "0"));
                        }
                        else
                        {
                            lagrangianNewData.AppendLine(line);
                        }
                    }
                    // Model_1.dat is overwritten before the hydrodynamic file is read.
                    File.WriteAllText(modelFilePath, lagrangianNewData.ToString());
                    //hydrodynamic data

                    var hydroPath = Path.Combine(currentDomain, @"data\hydrodynamic_1.dat");
                    // These flags mark whether the current line is inside the velocity U or
                    // velocity V block. Only DefaultValue lines inside a block are changed.
                    var velocityUTagFound = false;
                    var velocityVTagFound = false;
                    lagrangianNewData = new StringBuilder();
                    foreach (var l in File.ReadAllLines(hydroPath))
                    {
                        var line = l;
                        var stripedLine = line.TrimStart();
                        if (!velocityUTagFound && stripedLine.ToLowerInvariant().StartsWith(@"<begin_velocity_u>"))
                        {
                            velocityUTagFound = true;
                            lagrangianNewData.AppendLine(line);
                        }
                        else if (velocityUTagFound)
                        {
                            if (stripedLine.ToLowerInvariant().StartsWith(@"<end_velocity_u>"))
                            {
                                velocityUTagFound = false;
                                lagrangianNewData.AppendLine(line);
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith("defaultvalue"))
                            {
                                // Inside the U block, the uniform U current replaces DefaultValue.
                                // The V block below does the same with the V current.
                                lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(currentsUniformCurrentsVelocityU));
                            }
                            else
                            {
                                lagrangianNewData.AppendLine(line);
                            }
                        }
                        else if (!velocityVTagFound && stripedLine.ToLowerInvariant().StartsWith(@"<begin_velocity_v>"))
                        {
                            velocityVTagFound = true;
                            lagrangianNewData.AppendLine(line);
                        }
                        else if (velocityVTagFound)
                        {
                            if (stripedLine.ToLowerInvariant().StartsWith(@"<end_velocity_v>"))
                            {
                                velocityVTagFound = false;
                                lagrangianNewData.AppendLine(line);
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith("defaultvalue"))
                            {
                                lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(currentsUniformCurrentsVelocityV));
                            }
                            else
                            {
                                lagrangianNewData.AppendLine(line);
                            }
                        }
                        else
                        {
                            // Lines outside both velocity blocks are copied unchanged.
                            lagrangianNewData.AppendLine(line);
                        }
                    }
                    // hydrodynamic_1.dat is overwritten before the water-properties file is read.
                    File.WriteAllText(hydroPath, lagrangianNewData.ToString());
                    //waterproperties
                    var waterPropertiesPath = Path.Combine(currentDomain, @"data\waterproperties_1.dat");
                    // Non-null while inside a <BeginProperty> block. The block's lines are
                    // collected here and added to the output when <EndProperty> arrives.
                    StringBuilder waterPropertieBuilder = null;
                    var isSalinity = false;
                    var isTemperature = false;

                    lagrangianNewData = new StringBuilder();
                    foreach (var l in File.ReadAllLines(waterPropertiesPath))
                    {
                        var line = l;
                        var stripedLine = line.TrimStart();
                        // The opening tag starts a new buffer, and the tag line is its first line.
                        if (waterPropertieBuilder == null && stripedLine.ToLowerInvariant().StartsWith(@"<beginproperty>"))
                        {
                            waterPropertieBuilder = new StringBuilder();
                            waterPropertieBuilder.AppendLine(line);
                        }
                        else if (waterPropertieBuilder != null)
                        {
                            if (stripedLine.ToLowerInvariant().StartsWith(@"<endproperty>"))
                            {
                                // The buffered block is added just before its closing tag, so line
                                // order is kept. The flags are then reset, so the next property
                                // starts unmarked.
                                lagrangianNewData.Append(waterPropertieBuilder);
                                lagrangianNewData.AppendLine(line);
                                waterPropertieBuilder = null;
                                isSalinity = false;
                                isTemperature = false;
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith("name"))
                            {
                                // A NAME ending in salinity or temperature marks the block. The
                                // NAME line itself is always kept.
                                if (stripedLine.ToLowerInvariant().TrimEnd().EndsWith("salinity"))
                                {
                                    isSalinity = true;
                                    waterPropertieBuilder.AppendLine(line);
                                }
                                else if (stripedLine.ToLowerInvariant().TrimEnd().EndsWith("temperature"))
                                {
                                    isTemperature = true;
                                    waterPropertieBuilder.AppendLine(line);
                                }
                                else
                                {
                                    waterPropertieBuilder.AppendLine(line);
                                }
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith("defaultvalue"))
                            {
                                // DefaultValue is replaced only when the NAME line came earlier in
                                // the same block. A DefaultValue seen before NAME keeps its
                                // template value.
                                if (isSalinity)
                                {
                                    waterPropertieBuilder.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(salinityTemperatureUniformSalinity));
                                }
                                else if (isTemperature)
                                {
                                    waterPropertieBuilder.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(salinityTemperatureUniformTemperature));
                                }
                                else
                                {
                                    waterPropertieBuilder.AppendLine(line);
                                }
                            }
                            else
                            {
                                waterPropertieBuilder.AppendLine(line);
                            }
                        }
                        else
                        {
                            // Lines outside any property block go straight to the output.
                            lagrangianNewData.AppendLine(line);
                        }
                    }
                    // waterproperties_1.dat is overwritten before the atmosphere file is read.
                    File.WriteAllText(waterPropertiesPath, lagrangianNewData.ToString());
                    //winds data
                    var windPath = Path.Combine(currentDomain, @"data\atmosphere_1.dat");
                    // The same buffered property scan runs over atmosphere_1.dat, with wind
                    // velocity x and y in place of salinity and temperature.
                    waterPropertieBuilder = null;
                    var isWindX = false;
                    var isWindY = false;

                    lagrangianNewData = new StringBuilder();
                    foreach (var l in File.ReadAllLines(windPath))
                    {
                        var line = l;
                        var stripedLine = line.TrimStart();
                        if (waterPropertieBuilder == null && stripedLine.ToLowerInvariant().StartsWith(@"<beginproperty>"))
                        {
                            waterPropertieBuilder = new StringBuilder();
                            waterPropertieBuilder.AppendLine(line);
                        }
                        else if (waterPropertieBuilder != null)
                        {
                            if (stripedLine.ToLowerInvariant().StartsWith(@"<endproperty>"))
                            {
                                lagrangianNewData.Append(waterPropertieBuilder);
                                lagrangianNewData.AppendLine(line);
                                waterPropertieBuilder = null;
                                isWindX = false;
                                isWindY = false;
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith("name"))
                            {
                                // The longer NAME endings are tested as full phrases, so "wind
                                // velocity x" and "wind velocity y" are told apart by their last
                                // letter.
                                if (stripedLine.ToLowerInvariant().TrimEnd().EndsWith("wind velocity x"))
                                {
                                    isWindX = true;
                                    waterPropertieBuilder.AppendLine(line);
                                }
                                else if (stripedLine.ToLowerInvariant().TrimEnd().EndsWith("wind velocity y"))
                                {
                                    isWindY = true;
                                    waterPropertieBuilder.AppendLine(line);
                                }
                                else
                                {
                                    waterPropertieBuilder.AppendLine(line);
                                }
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith("defaultvalue"))
                            {
                                // As with water properties, the wind value replaces DefaultValue
                                // only after the block's NAME has been seen.
                                if (isWindX)
                                {
                                    waterPropertieBuilder.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(windUniformWindVelocityX));
                                }
                                else if (isWindY)
                                {
                                    waterPropertieBuilder.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(windUniformWindVelocityY));
                                }
                                else
                                {
                                    waterPropertieBuilder.AppendLine(line);
                                }
                            }
                            else
                            {
                                waterPropertieBuilder.AppendLine(line);
                            }
                        }
                        else
                        {
                            lagrangianNewData.AppendLine(line);
                        }
                    }
                    // atmosphere_1.dat is overwritten before the waves file is read.
                    File.WriteAllText(windPath, lagrangianNewData.ToString());
                    //wave data
                    var wavePath = Path.Combine(currentDomain, @"data\waves_1.dat");
                    // Three independent flags for the wave height, period and direction blocks.
                    // Each block's DefaultValue gets the matching uniform value.
                    var waveHeightTagFound = false;
                    var wavePeriodTagFound = false;
                    var waveDirectionTagFound = false;
                    lagrangianNewData = new StringBuilder();
                    foreach (var l in File.ReadAllLines(wavePath))
                    {
                        var line = l;
                        var stripedLine = line.TrimStart();
                        if (!waveHeightTagFound && stripedLine.ToLowerInvariant().StartsWith(@"<begin_waveheight>"))
                        {
                            waveHeightTagFound = true;
                            lagrangianNewData.AppendLine(line);
                        }
                        else if (waveHeightTagFound)
                        {
                            if (stripedLine.ToLowerInvariant().StartsWith(@"<end_waveheight>"))
                            {
                                waveHeightTagFound = false;
                                lagrangianNewData.AppendLine(line);
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith("defaultvalue"))
                            {
                                // The uniform wave height replaces DefaultValue only inside
                                // <begin_waveheight> and <end_waveheight>. Period and direction
                                // follow the same pattern below.
                                lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(wavesUniformWavesHeight));
                            }
                            else
                            {
                                lagrangianNewData.AppendLine(line);
                            }
                        }
                        else if (!wavePeriodTagFound && stripedLine.ToLowerInvariant().StartsWith(@"<begin_waveperiod>"))
                        {
                            wavePeriodTagFound = true;
                            lagrangianNewData.AppendLine(line);
                        }
                        else if (wavePeriodTagFound)
                        {
                            if (stripedLine.ToLowerInvariant().StartsWith(@"<end_waveperiod>"))
                            {
                                wavePeriodTagFound = false;
                                lagrangianNewData.AppendLine(line);
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith("defaultvalue"))
                            {
                                lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(wavesUniformWavesPeriod));
                            }
                            else
                            {
                                lagrangianNewData.AppendLine(line);
                            }
                        }
                        else if (!waveDirectionTagFound && stripedLine.ToLowerInvariant().StartsWith(@"<begin_wavedirection>"))
                        {
                            waveDirectionTagFound = true;
                            lagrangianNewData.AppendLine(line);
                        }
                        else if (waveDirectionTagFound)
                        {
                            if (stripedLine.ToLowerInvariant().StartsWith(@"<end_wavedirection>"))
                            {
                                waveDirectionTagFound = false;
                                lagrangianNewData.AppendLine(line);
                            }
                            else if (stripedLine.ToLowerInvariant().StartsWith("defaultvalue"))
                            {
                                lagrangianNewData.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(wavesUniformWavesDirection));
                            }
                            else
                            {
                                lagrangianNewData.AppendLine(line);
                            }
                        }
                        else
                        {
                            // Lines outside the three wave blocks are copied unchanged.
                            lagrangianNewData.AppendLine(line);
                        }
                    }
                    // waves_1.dat is the last file written for this domain before the next domain
                    // starts.
                    File.WriteAllText(wavePath, lagrangianNewData.ToString());
                }
            }
            // Returns an empty string when the files were written. Otherwise it returns the
            // validation messages, and no file has been touched.
            return validationResult;
        }

        /// <summary>
        /// Collects error messages, where an empty string means valid. Points and dates are checked
        /// by ValidatePointsAndDate, which is passed the service mapping. The builder checks
        /// pollutantType and volume itself. Messages are joined in order, and each local message
        /// ends with a newline.
        /// </summary>
        public string Validate(ServiceMapping serviceMapping)
        {
            var validations = "";
            validations += ValidatePointsAndDate.ValidatePointsArguments(serviceMapping, points);
            validations += ValidatePointsAndDate.ValidateDateArguments(serviceMapping, start, end);
            // Accepts exactly the five cases of the oil switch: 5 or -1 adds this message. The
            // check applies even when productType selects the cloud path.
            if (pollutantType < 0 || pollutantType > 4)
                validations += @"Pollutant type invalid, valid pollutant types { 0 - inerte, 1 - hidrocarbonetos-naphtha, 2 - hidrocarbonetos-diesel_(canada), 3 - hidrocarbonetos-arabian_heavy, 4 - hidrocarbonetos-bunker_c_fuel_oil_(fuel_oil_nr_6) } " + "\n";
            // A volume of 0 passes, and only negative values are reported. The check runs whatever
            // spillType is.
            if (volume < 0)
                validations += @"Volume invalid, valid values >= 0 " + "\n";
            return validations;
        }
    }
}
