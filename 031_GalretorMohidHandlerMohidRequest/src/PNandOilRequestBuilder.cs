/*
 * Validates a pollutant-spill request and then rewrites template model input files in place to
 * match it. ValidateAndCreate calls Validate first. Besides collecting error messages, Validate
 * lowercases the pollutant type, and the branching and the clone file name below depend on that.
 * Files are touched only when the error string is empty. The method builds the base domain's
 * Lagrangian_1.dat from a 2D or 3D reference template, chosen by pollutant type. Then, for each
 * domain in priority order, it sets the start and end times in Model_1.dat and, only for forcing
 * values the request supplies, the constant defaults in the hydrodynamic, atmosphere and waves
 * files. Each rewrite streams lines through flag-driven states keyed on block markers, matching
 * lines after trimming leading space and lowercasing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Galretor.MohidHandler.MohidObjects;
using Galretor.Utilities.DataStructures;



namespace Galretor.MohidHandler.MohidRequestBuilders
{
    /// <summary>
    /// Holds one request's spill location, start time, pollutant, volume and optional forcing
    /// values; each optional forcing value changes a file only when it has a value.
    /// </summary>
    public class PnandOilRequestBuilder : IRequestBuilder
    {
        /// <summary>
        /// Spill location: more than one point is written as a polygon to Box.dat, while a single
        /// point is written inline as its X and Y coordinates.
        /// </summary>
        private List<Point> points { get; set; }

        /// <summary>
        /// Start time written into each domain's START line; it is read with .Value, so it must
        /// hold a value by the time the rewrite runs.
        /// </summary>
        private DateTime? lagstart { get; set; }

        /// <summary>
        /// Lowercased in place by Validate. Its prefix picks the template ("flutuante" gives the 2D
        /// one, anything else the 3D one), and for floating types it names the clone file
        /// "&lt;type&gt;.dat".
        /// </summary>
        private string pollutantType { get; set; }

        /// <summary>
        /// Required: Validate rejects null as well as negatives, and the value replaces
        /// POINT_VOLUME in the Lagrangian file.
        /// </summary>
        private double? volume { get; set; }

        /// <summary>
        /// Replaces DEFAULTVALUE inside the velocity_u block of hydrodynamic_1.dat; null leaves
        /// that block as it is.
        /// </summary>
        private double? currentsU { get; set; }

        /// <summary>
        /// Replaces DEFAULTVALUE inside the velocity_v block of hydrodynamic_1.dat; null leaves
        /// that block as it is.
        /// </summary>
        private double? currentsV { get; set; }

        /// <summary>
        /// Replaces the default of the property named "wind velocity x" in atmosphere_1.dat; null
        /// leaves that property unchanged.
        /// </summary>
        private double? windX { get; set; }

        /// <summary>
        /// Replaces the default of the property named "wind velocity y" in atmosphere_1.dat; null
        /// leaves that property unchanged.
        /// </summary>
        private double? windY { get; set; }

        /// <summary>
        /// Optional; Validate accepts null or values of 0 and above.
        /// </summary>
        private double? wavePeriod { get; set; }

        /// <summary>
        /// Optional; Validate accepts null or values of 0 and above.
        /// </summary>
        private double? waveHeight { get; set; }

        /// <summary>
        /// Optional; Validate accepts null or values from 0 to 360 inclusive.
        /// </summary>
        private double? waveDirection { get; set; }

        /// <summary>
        /// Stores the arguments exactly as given with no checks, so Validate, directly or through
        /// ValidateAndCreate, has to run before the values are relied on.
        /// </summary>
        public PnandOilRequestBuilder(List<Point> points, DateTime? lagstart, string pollutantType, double? volume, double? currentsU, double? currentsV, double? windX, double? windY, double? wavePeriod, double? waveHeight, double? waveDirection)
        {
            this.points = points;
            this.lagstart = lagstart;
            this.pollutantType = pollutantType;
            this.volume = volume;
            this.currentsU = currentsU;
            this.currentsV = currentsV;
            this.windX = windX;
            this.windY = windY;
            this.wavePeriod = wavePeriod;
            this.waveHeight = waveHeight;
            this.waveDirection = waveDirection;
        }

        /// <summary>
        /// Returns the concatenated validation messages. An empty string means validation passed
        /// and the files below were rewritten; any message means nothing was written. Files are
        /// overwritten one after another, so an exception part-way through leaves earlier files
        /// already changed.
        /// </summary>
        public string ValidateAndCreate(WorkingArea workingArea, ServiceIndex serviceIndex, ServiceMapping serviceMapping)
        {
            // Must run before the rewriting. Validate lowercases pollutantType, and the StartsWith
            // checks and the clone file name below rely on that.
            string errorMessage = Validate(serviceMapping);
            if (string.IsNullOrEmpty(errorMessage))
            {
                // Template folder: ReferenceWorkingDir / ProjectName / BaseDomain / data.
                string referenceDataDir = Path.Combine(Path.Combine(Path.Combine(serviceIndex.ReferenceWorkingDir, serviceMapping.ProjectName), serviceMapping.BaseDomain), "data");
                {
                    StringBuilder sbWriter = new StringBuilder();
                    // Floating pollutant types use the 2D template; dissolved and sinking types
                    // fall through to the 3D template.
                    if (pollutantType.StartsWith("flutuante"))
                    {
                        // inOil is only set and tested inside the origin-clone block, so oil
                        // markers elsewhere in the template are copied unchanged.
                        bool inOriginClone = false;
                        bool inOil = false;
                        // Lines outside the origin-clone block reach the plain copy at the end of
                        // the loop.
                        foreach (string line in File.ReadAllLines(Path.Combine(referenceDataDir, "Lagrangian_2D.dat")))
                        {
                            string lineTL = line.TrimStart().ToLowerInvariant();
                            // The !inOriginClone guard makes a repeated begin marker inside a
                            // block count as ordinary block content.
                            if (!inOriginClone && lineTL.StartsWith("<beginorigin_clone>"))
                            {
                                inOriginClone = true;
                                sbWriter.AppendLine(line);
                                continue;
                            }
                            if (inOriginClone)
                            {
                                if (lineTL.StartsWith("<endorigin_clone>"))
                                {
                                    inOriginClone = false;
                                    sbWriter.AppendLine(line);
                                    continue;
                                }
                                // Once the oil section has started, every line is dropped up to
                                // and including the end marker.
                                if (inOil && lineTL.StartsWith("<<endoil>>"))
                                {
                                    inOil = false;
                                    continue;
                                }
                                if (inOil) continue;
                                if (!inOil)
                                {
                                    if (lineTL.StartsWith("<<beginoil>>"))
                                    {
                                        // The begin marker is replaced by the whole clone file,
                                        // and the end marker is dropped too, so the oil section
                                        // comes only from the clone file's text.
                                        sbWriter.AppendLine(File.ReadAllText(Path.Combine(serviceIndex.OriginClones, pollutantType + ".dat")));
                                        inOil = true;
                                        continue;
                                    }
                                    if (lineTL.StartsWith("emission_spatial"))
                                    {
                                        // Split(':')[0] keeps the key with its original
                                        // indentation and spacing and replaces only the value. For
                                        // example, "  EMISSION_SPATIAL : Point" becomes "
                                        // EMISSION_SPATIAL : Accident" for a single point.
                                        if (points.Count > 1) sbWriter.AppendLine(line.Split(':')[0] + ": Box");
                                        else sbWriter.AppendLine(line.Split(':')[0] + ": Accident");
                                        continue;
                                    }
                                    if (lineTL.StartsWith("position_coordinates"))
                                    {
                                        // With several points, the polygon goes to a separate
                                        // Box.dat and this POSITION_COORDINATES line is dropped
                                        // from the output. With one point, the line gets "X Y" of
                                        // the first point.
                                        if (points.Count > 1)
                                        {
                                            // The path is relative to the working area root, not a
                                            // domain folder, and FileMode.Create overwrites any
                                            // earlier Box.dat.
                                            FileStream f = new FileStream(Path.Combine(workingArea.Directory, "GeneralData\\polygons\\Discharge\\Box.dat"), FileMode.Create, FileAccess.Write);
                                            StreamWriter w = new StreamWriter(f);
                                            w.Write(FortranMethods.getFortranPolygon(points));
                                            w.Flush();
                                            f.Close();
                                        }
                                        else sbWriter.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(points.First().X.Value) + " " + FortranMethods.getFortranDouble(points.First().Y.Value));
                                        continue;
                                    }
                                    if (lineTL.StartsWith("point_volume"))
                                    {
                                        // volume has a value here because Validate reports an
                                        // error for null, and then this method returns before
                                        // writing.
                                        sbWriter.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(volume.Value));
                                        continue;
                                    }
                                    // Any other line inside the origin-clone block is copied
                                    // unchanged.
                                    sbWriter.AppendLine(line);
                                    continue;
                                }
                            }
                            sbWriter.AppendLine(line);
                        }
                    }
                    else
                    {

                        // The 3D template is read whole and split on '\n' rather than read line by
                        // line.
                        TextReader tr = new StreamReader(Path.Combine(referenceDataDir, "Lagrangian_3D.dat"));
                        string aux = tr.ReadToEnd();
                        tr.Close();

                        bool inOriginClone = false;
                        foreach (string line in aux.Split('\n'))
                        {
                            string lineTL = line.TrimStart().ToLowerInvariant();
                            // Unlike the 2D branch, there is no guard here, so a repeated begin
                            // marker simply re-enters the block.
                            if (lineTL.StartsWith("<beginorigin_clone>"))
                            {
                                inOriginClone = true;
                                sbWriter.AppendLine(line);
                                continue;
                            }
                            if (inOriginClone)
                            {
                                if (lineTL.StartsWith("<endorigin_clone>"))
                                {
                                    inOriginClone = false;
                                    sbWriter.AppendLine(line);
                                    continue;
                                }
                                // Sinking pollutants get a settling velocity of 0.001; every other
                                // type reaching this branch gets 0.
                                if (lineTL.StartsWith("sed_velocity"))
                                {

                                    if (pollutantType.StartsWith("afundante")) sbWriter.AppendLine(line.Split(':')[0] + ": 0.001");
                                    else sbWriter.AppendLine(line.Split(':')[0] + ": 0");
                                    continue;
                                }
                                if (lineTL.StartsWith("emission_spatial"))
                                {
                                    // The 3D template takes "Point" for a single location, where
                                    // the 2D one takes "Accident".
                                    if (points.Count > 1) sbWriter.AppendLine(line.Split(':')[0] + ": Box");
                                    else sbWriter.AppendLine(line.Split(':')[0] + ": Point");
                                    continue;
                                }
                                if (lineTL.StartsWith("position_coordinates"))
                                {
                                    // Same split as the 2D branch: several points produce Box.dat
                                    // and drop this line, while one point is written inline.
                                    if (points.Count > 1)
                                    {
                                        FileStream f = new FileStream(Path.Combine(workingArea.Directory, "generaldata\\polygons\\discharge\\box.dat"), FileMode.Create, FileAccess.Write);
                                        StreamWriter w = new StreamWriter(f);
                                        w.Write(FortranMethods.getFortranPolygon(points));
                                        w.Flush();
                                        f.Close();
                                    }
                                    else sbWriter.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(points.First().X.Value) + " " + FortranMethods.getFortranDouble(points.First().Y.Value));
                                    continue;
                                }
                                if (lineTL.StartsWith("point_volume"))
                                {
                                    // volume has a value here for the same reason as in the 2D
                                    // branch: Validate rejects null.
                                    sbWriter.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(volume.Value));
                                    continue;
                                }
                                sbWriter.AppendLine(line);
                                continue;
                            }
                            sbWriter.AppendLine(line);
                        }
                    }
                    // The generated Lagrangian file is written only into the base domain's data
                    // folder, replacing any existing Lagrangian_1.dat there.
                    File.WriteAllText(Path.Combine(Path.Combine(workingArea.Directory, serviceMapping.BaseDomain), "data\\Lagrangian_1.dat"), sbWriter.ToString());

                }


                // Each domain's files are edited in DomainsPriority order. Every file is read
                // fully and then overwritten with the rebuilt text.
                foreach (string domainName in serviceMapping.DomainsPriority)
                {
                    string domainDir = Path.Combine(workingArea.Directory, domainName);
                    {
                        string modelPath = Path.Combine(domainDir, "data\\Model_1.dat");
                        StringBuilder sbWriter = new StringBuilder();
                        foreach (string line in File.ReadAllLines(modelPath))
                        {
                            string lineTL = line.TrimStart().ToLowerInvariant();
                            // START takes the request's lagstart and END takes the mapping's
                            // EndDate, as six space-separated numbers (year, month, day, hour,
                            // minute, second) with no zero padding. The "start" test comes first,
                            // and any other line whose trimmed lowercase text begins with "end"
                            // gets the end time.
                            if (lineTL.StartsWith("start")) sbWriter.AppendLine(line.Split(':')[0] + ": " + lagstart.Value.Year + " " + lagstart.Value.Month + " " + lagstart.Value.Day + " " + lagstart.Value.Hour + " " + lagstart.Value.Minute + " " + lagstart.Value.Second);
                            else if (lineTL.StartsWith("end")) sbWriter.AppendLine(line.Split(':')[0] + ": " + serviceMapping.EndDate.Year + " " + serviceMapping.EndDate.Month + " " + serviceMapping.EndDate.Day + " " + serviceMapping.EndDate.Hour + " " + serviceMapping.EndDate.Minute + " " + serviceMapping.EndDate.Second);
                            else sbWriter.AppendLine(line);

                        }
                        File.WriteAllText(modelPath, sbWriter.ToString());
                    }

                    // The file is left untouched unless at least one current component is given.
                    if (currentsU.HasValue || currentsV.HasValue)
                    {
                        string hydrodynamicPath = Path.Combine(domainDir, "data\\hydrodynamic_1.dat");
                        StringBuilder sbWriter = new StringBuilder();
                        bool inVelocityU = false;
                        bool inVelocityV = false;
                        {
                            foreach (string line in File.ReadAllLines(hydrodynamicPath))
                            {
                                string lineTL = line.TrimStart().ToLowerInvariant();
                                // A block is entered only for a component that has a value, so a
                                // velocity_v block is copied verbatim when currentsV is null.
                                if (currentsU.HasValue && !inVelocityU && lineTL.StartsWith("<begin_velocity_u>"))
                                {
                                    inVelocityU = true;
                                    sbWriter.AppendLine(line);
                                    continue;
                                }
                                if (currentsV.HasValue && !inVelocityV && lineTL.StartsWith("<begin_velocity_v>"))
                                {
                                    inVelocityV = true;
                                    sbWriter.AppendLine(line);
                                    continue;
                                }
                                if (inVelocityU || inVelocityV)
                                {
                                    // These rules are checked before the end markers, so they
                                    // apply in both blocks. REMAIN_CONSTANT is set to 1 and
                                    // immediately followed by a constant INITIALIZATION_METHOD
                                    // line.
                                    if (lineTL.StartsWith("remain_constant"))
                                    {
                                        sbWriter.AppendLine(line.Split(':')[0] + ": 1");
                                        sbWriter.AppendLine("INITIALIZATION_METHOD: constant");
                                        continue;
                                    }
                                    // Clearing FILE_IN_TIME to "none" goes with the constant
                                    // initialization written above.
                                    if (lineTL.StartsWith("file_in_time"))
                                    {
                                        sbWriter.AppendLine(line.Split(':')[0] + ": none");
                                        continue;
                                    }
                                    // The template's own INITIALIZATION_METHOD lines are dropped
                                    // so they do not sit beside the inserted constant one.
                                    if (lineTL.StartsWith("initialization_method")) continue;
                                    if (inVelocityU)
                                    {
                                        if (lineTL.StartsWith("<end_velocity_u>"))
                                        {
                                            inVelocityU = false;
                                            sbWriter.AppendLine(line);
                                            continue;
                                        }
                                        // Only the default value changes; other keys in the block
                                        // are copied as they are.
                                        if (lineTL.StartsWith("defaultvalue"))
                                        {
                                            sbWriter.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(currentsU.Value));
                                            continue;
                                        }
                                        sbWriter.AppendLine(line);
                                        continue;

                                    }
                                    if (inVelocityV)
                                    {
                                        if (lineTL.StartsWith("<end_velocity_v>"))
                                        {
                                            inVelocityV = false;
                                            sbWriter.AppendLine(line);
                                            continue;
                                        }
                                        // Same replacement for the V component, using currentsV.
                                        if (lineTL.StartsWith("defaultvalue"))
                                        {
                                            sbWriter.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(currentsV.Value));
                                            continue;
                                        }
                                        sbWriter.AppendLine(line);
                                        continue;

                                    }

                                }
                                sbWriter.AppendLine(line);
                            }
                            // The hydrodynamic file is overwritten only when current values were
                            // supplied.
                            File.WriteAllText(hydrodynamicPath, sbWriter.ToString());
                        }
                    }

                    // The atmosphere file is left untouched unless at least one wind component is
                    // given.
                    if (windX.HasValue || windY.HasValue)
                    {
                        string atmospherePath = Path.Combine(domainDir, "data\\atmosphere_1.dat");
                        StringBuilder sbWriter = new StringBuilder();
                        bool inProperty = false;
                        // Three candidate buffers per property: rewritten X, rewritten Y, and a
                        // raw copy. The NAME line can follow other keys, so the lines are held
                        // until NAME decides which buffer survives.
                        StringBuilder sbWindX = new StringBuilder(), sbWindY = new StringBuilder(), sbOtherProperty = new StringBuilder();
                        {
                            foreach (string line in File.ReadAllLines(atmospherePath))
                            {
                                string lineTL = line.TrimStart().ToLowerInvariant();
                                if (!inProperty && lineTL.StartsWith("<beginproperty>"))
                                {
                                    // The buffers are recreated for every property, so the
                                    // nulling done for the previous property does not carry over.
                                    // A wind buffer exists only for a component the request gives;
                                    // the other component's property stays as it is, in the raw buffer.
                                    inProperty = true;
                                    sbWindX = windX.HasValue ? new StringBuilder() : null;
                                    sbWindY = windY.HasValue ? new StringBuilder() : null;
                                    sbOtherProperty = new StringBuilder();
                                    sbWriter.AppendLine(line);
                                    continue;
                                }
                                else if (inProperty)
                                {
                                    if (lineTL.StartsWith("<endproperty>"))
                                    {
                                        inProperty = false;
                                        // At the end marker, the first buffer still alive is
                                        // written. A matched wind buffer carries the rewritten
                                        // lines; otherwise the raw copy keeps the property as it
                                        // was.
                                        if (sbWindX != null) sbWriter.AppendLine(sbWindX.ToString());
                                        else if (sbWindY != null) sbWriter.AppendLine(sbWindY.ToString());
                                        else if (sbOtherProperty != null) sbWriter.AppendLine(sbOtherProperty.ToString());
                                        sbWriter.AppendLine(line);
                                        continue;

                                    }
                                    if (lineTL.StartsWith("name"))
                                    {
                                        // The match uses EndsWith after TrimEnd on lowercased
                                        // text, so "NAME : Wind Velocity X  " matches. Discarding
                                        // the other two buffers keeps only the rewritten version.
                                        if (sbWindX != null && lineTL.TrimEnd().EndsWith("wind velocity x"))
                                        {
                                            sbWindX.AppendLine(line);
                                            sbWindY = null;
                                            sbOtherProperty = null;
                                        }
                                        else if (sbWindY != null && lineTL.TrimEnd().EndsWith("wind velocity y"))
                                        {
                                            sbWindX = null;
                                            sbWindY.AppendLine(line);
                                            sbOtherProperty = null;
                                        }
                                        else
                                        {
                                            // A non-wind name discards both wind buffers and keeps
                                            // the raw copy, which this NAME line also reaches
                                            // below.
                                            sbWindX = null;
                                            sbWindY = null;
                                        }
                                    }
                                    else if (lineTL.StartsWith("defaultvalue"))
                                    {
                                        // Only a surviving wind buffer gets the new value; the raw
                                        // buffer still receives the original line below.
                                        if (sbWindX != null)
                                        {
                                            sbWindX.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(windX.Value));
                                        }

                                        if (sbWindY != null)
                                        {
                                            sbWindY.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(windY.Value));
                                        }

                                    }
                                    else if (lineTL.StartsWith("remain_constant"))
                                    {
                                        // Same constant-initialization rewrite as in the
                                        // hydrodynamic blocks, applied to whichever wind buffer is
                                        // alive.
                                        if (sbWindX != null)
                                        {
                                            sbWindX.AppendLine(line.Split(':')[0] + ": 1");
                                            sbWindX.AppendLine("INITIALIZATION_METHOD: constant");

                                        }

                                        if (sbWindY != null)
                                        {
                                            sbWindY.AppendLine(line.Split(':')[0] + ": 1");
                                            sbWindY.AppendLine("INITIALIZATION_METHOD: constant");
                                        }


                                    }
                                    else if (lineTL.StartsWith("file_in_time"))
                                    {
                                        // FILE_IN_TIME becomes "none" in a wind buffer, matching
                                        // the constant initialization.
                                        if (sbWindX != null)
                                        {
                                            sbWindX.AppendLine(line.Split(':')[0] + ": none");

                                        }

                                        if (sbWindY != null)
                                        {
                                            sbWindY.AppendLine(line.Split(':')[0] + ": none");
                                        }
                                    }
                                    else if (!lineTL.StartsWith("initialization_method"))
                                    {
                                        // INITIALIZATION_METHOD lines are left out of the wind
                                        // buffers, which already got their own, but they still
                                        // reach the raw buffer.
                                        if (sbWindX != null) sbWindX.AppendLine(line);
                                        if (sbWindY != null) sbWindY.AppendLine(line);

                                    }

                                    // Every line inside a property goes to the raw buffer until a
                                    // wind name match nulls it, including lines that were
                                    // rewritten for the wind buffers.
                                    if (sbOtherProperty != null) sbOtherProperty.AppendLine(line);
                                    continue;
                                }
                                // Lines outside any property block are copied directly.
                                sbWriter.AppendLine(line);
                            }
                            // The atmosphere file is overwritten with the rebuilt text.
                            File.WriteAllText(atmospherePath, sbWriter.ToString());
                        }
                    }

                    // The waves file follows the same pattern as the currents: only blocks whose
                    // value was supplied are entered and rewritten.
                    if (wavePeriod.HasValue || waveHeight.HasValue || waveDirection.HasValue)
                    {
                        string wavesPath = Path.Combine(domainDir, "data\\waves_1.dat");
                        StringBuilder sbWriter = new StringBuilder();
                        bool inWavePeriod = false;
                        bool inWaveHeight = false;
                        bool inWaveDirection = false;
                        {
                            foreach (string line in File.ReadAllLines(wavesPath))
                            {
                                string lineTL = line.TrimStart().ToLowerInvariant();
                                // Entering a wave block requires its value, so blocks for omitted
                                // values are copied verbatim.
                                if (wavePeriod.HasValue && !inWavePeriod && lineTL.StartsWith("<begin_waveperiod>"))
                                {
                                    inWavePeriod = true;
                                    sbWriter.AppendLine(line);
                                    continue;
                                }
                                if (waveHeight.HasValue && !inWaveHeight && lineTL.StartsWith("<begin_waveheight>"))
                                {
                                    inWaveHeight = true;
                                    sbWriter.AppendLine(line);
                                    continue;
                                }
                                if (waveDirection.HasValue && !inWaveDirection && lineTL.StartsWith("<begin_wavedirection>"))
                                {
                                    inWaveDirection = true;
                                    sbWriter.AppendLine(line);
                                    continue;
                                }
                                if (inWavePeriod || inWaveHeight || inWaveDirection)
                                {
                                    // As with currents, REMAIN_CONSTANT becomes 1 followed by an
                                    // inserted constant INITIALIZATION_METHOD line, and the
                                    // template's own initialization lines are dropped.
                                    if (lineTL.StartsWith("remain_constant"))
                                    {
                                        sbWriter.AppendLine(line.Split(':')[0] + ": 1");
                                        sbWriter.AppendLine("INITIALIZATION_METHOD: constant");
                                        continue;
                                    }
                                    if (lineTL.StartsWith("file_in_time"))
                                    {
                                        sbWriter.AppendLine(line.Split(':')[0] + ": none");
                                        continue;
                                    }
                                    if (lineTL.StartsWith("initialization_method")) continue;
                                    if (inWavePeriod)
                                    {
                                        if (lineTL.StartsWith("<end_waveperiod>"))
                                        {
                                            inWavePeriod = false;
                                            sbWriter.AppendLine(line);
                                            continue;
                                        }
                                        if (lineTL.StartsWith("defaultvalue"))
                                        {
                                            // Default value for the wave period block.
                                            sbWriter.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(wavePeriod.Value));
                                            continue;
                                        }
                                        sbWriter.AppendLine(line);
                                        continue;

                                    }
                                    if (inWaveHeight)
                                    {
                                        if (lineTL.StartsWith("<end_waveheight>"))
                                        {
                                            inWaveHeight = false;
                                            sbWriter.AppendLine(line);
                                            continue;
                                        }
                                        if (lineTL.StartsWith("defaultvalue"))
                                        {
                                            // Default value for the wave height block.
                                            sbWriter.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(waveHeight.Value));
                                            continue;
                                        }
                                        sbWriter.AppendLine(line);
                                        continue;

                                    }
                                    if (inWaveDirection)
                                    {
                                        if (lineTL.StartsWith("<end_wavedirection>"))
                                        {
                                            inWaveDirection = false;
                                            sbWriter.AppendLine(line);
                                            continue;
                                        }
                                        if (lineTL.StartsWith("defaultvalue"))
                                        {
                                            // Default value for the wave direction block.
                                            sbWriter.AppendLine(line.Split(':')[0] + ": " + FortranMethods.getFortranDouble(waveDirection.Value));
                                            continue;
                                        }
                                        sbWriter.AppendLine(line);
                                        continue;

                                    }

                                }
                                sbWriter.AppendLine(line);
                            }
                            // The waves file is overwritten with the rebuilt text.
                            File.WriteAllText(wavesPath, sbWriter.ToString());
                        }
                    }

                }

            }
            // An empty string means the request passed; any text is the list of problems found,
            // and in that case no file was changed.
            return errorMessage;
        }

        /// <summary>
        /// Runs every check and appends each failing check's message, each ending in " \n". It
        /// returns "" when all checks pass. It also lowercases pollutantType in place, a side
        /// effect ValidateAndCreate relies on.
        /// </summary>
        public string Validate(ServiceMapping serviceMapping)
        {
            string errorMessage = "";
            // Point and date checks come from a shared helper, and their messages come first in
            // the result.
            errorMessage += ValidatePointsAndDate.ValidatePointsArguments(serviceMapping, points);
            errorMessage += ValidatePointsAndDate.ValidateDateArguments(serviceMapping, lagstart, serviceMapping.EndDate);


            // Accepted types, compared after lowercasing: "Afundante-Inerte" passes and is stored
            // as "afundante-inerte".
            List<string> pollutantNames = new List<string>() { "flutuante-inerte", "flutuante-hidrocarbonetos-naphtha", "flutuante-hidrocarbonetos-diesel_(canada)", 
                "flutuante-hidrocarbonetos-arabian_heavy", "flutuante-hidrocarbonetos-bunker_c_fuel_oil_(fuel_oil_nr_6)", "dissolvido-inerte", "afundante-inerte" };
            pollutantType = pollutantType.ToLowerInvariant();
            if (!pollutantNames.Contains(pollutantType)) errorMessage += "Pollutant type invalid, valid pollutant types { flutuante-inerte, flutuante-hidrocarbonetos-naphtha, flutuante-hidrocarbonetos-diesel_(canada), flutuante-hidrocarbonetos-arabian_heavy, flutuante-hidrocarbonetos-bunker_c_fuel_oil_(fuel_oil_nr_6), dissolvido-inerte, afundante-inerte } \n";
            // The comparison with a null nullable is false, so null volume is rejected along with
            // negatives. For example, -1 or null produces the message, while 0 passes.
            if (!(volume >= 0)) errorMessage += "Volume invalid, valid values >= 0 \n";
            // The "== null" alternative lets an omitted wave value pass, while -0.5 fails.
            if (!(wavePeriod >= 0 || wavePeriod == null)) errorMessage += "Wave period invalid, valid values >= 0 \n";
            if (!(waveHeight >= 0 || waveHeight == null)) errorMessage += "Wave height invalid, valid values >= 0 \n";
            // Both ends are inclusive: 0 and 360 pass, 360.1 fails, and null passes.
            if (!((waveDirection >= 0 && waveDirection <= 360 || waveDirection == null))) errorMessage += "Wave direction invalid, valid values between 0 and 360 \n";
            return errorMessage;
        }
    }


}
