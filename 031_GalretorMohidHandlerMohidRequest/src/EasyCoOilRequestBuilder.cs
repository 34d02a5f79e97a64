/*
 * Builds the input files for one oil-spill run from the request values. ValidateAndCreate calls
 * Validate first and writes files only when no messages come back. For each domain in the
 * mapping's priority list, it rewrites the domain's Model_1.dat with new start and end times. It
 * then fills an emission template from the origin-clones folder, appends that template to a
 * reference Lagrangian_1.dat whose clone blocks are cut off, and saves the result as the domain's
 * Lagrangian_1.dat. The validation text is returned in every case, so an empty string means the
 * files were written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Galretor.MohidHandler.MohidObjects;
using Galretor.Utilities.DataStructures;

namespace Galretor.MohidHandler.MohidRequestBuilders
{
    public class EasyCoOilRequestBuilder : IRequestBuilder
    {
        #region Properties

        private List<Point> points { get; set; }
        private DateTime lagstart { get; set; }
        private double wind { get; set; }
        private double volume { get; set; }
        /// <summary>
        /// Stored as a double but set from the constructor's int, so it always holds a whole
        /// number; a type of 3 is concatenated as "3", which selects Type3.dat.
        /// </summary>
        private double type { get; set; }

        #endregion

        public EasyCoOilRequestBuilder(List<Point> points, DateTime lagstart, double wind, double volume, int type)
        {
            this.points = points;
            this.lagstart = lagstart;
            this.wind = wind;
            this.volume = volume;
            this.type = type;
        }

        public string ValidateAndCreate(WorkingArea workingArea, ServiceIndex serviceIndex, ServiceMapping serviceMapping)
        {
            string response = Validate(serviceMapping);

            if (string.IsNullOrEmpty(response))
            {
                // This is the shared reference Lagrangian file under
                // ReferenceWorkingDir/ProjectName/BaseDomain, and every domain's output is built
                // from it.
                var lagFilePath = Path.Combine(
                    Path.Combine(
                        Path.Combine(serviceIndex.ReferenceWorkingDir, serviceMapping.ProjectName),
                        serviceMapping.BaseDomain), "data\\Lagrangian_1.dat");

                var originCloneDir = serviceIndex.OriginClones;
                var projectName = serviceMapping.ProjectName;
                // The template is named after the project name's text before its first underscore,
                // so project "Alpha_North" reads Alpha.dat.
                var emissionFile = Path.Combine(originCloneDir, projectName.Split('_')[0] + ".dat");

                var typeEmissionFile = Path.Combine(serviceIndex.OriginClones, "Type" + type + ".dat");

                // Every domain gets the same edits, and the emission template is re-read on each
                // pass, so no placeholder values carry over between domains.
                foreach (var domain in serviceMapping.DomainsPriority)
                {
                    var currentDomainDir = Path.Combine(workingArea.Directory, domain);
                    var lagrangianFilePath = Path.Combine(currentDomainDir, "data\\Lagrangian_1.dat");
                    var modelFilePath = Path.Combine(currentDomainDir, "data\\Model_1.dat");

                    string line = null;
                    string outputString = "";
                    int count = 0;

                    //Start Reading .dat file
                    FileStream fs = new FileStream(modelFilePath, FileMode.Open, FileAccess.Read);
                    StreamReader sr = new StreamReader(fs);

                    while ((line = sr.ReadLine()) != null)
                    {
                        #region Modify start and end dates

                        // START is tested first, so a line containing both words gets the start
                        // time. The text before the first colon is kept and the six fields follow
                        // unpadded and space-separated, so month 5 is written as "5", not "05".
                        if (line.Contains("START"))
                        {
                            line = line.Split(':')[0] + ": " +
                                  lagstart.Year + " " + lagstart.Month + " " +
                                  lagstart.Day + " " + lagstart.Hour + " " +
                                  lagstart.Minute + " " + lagstart.Second;
                        }
                        else if (line.Contains("END"))
                        {
                            line = line.Split(':')[0] + ": " +
                                serviceMapping.EndDate.Year + " " + serviceMapping.EndDate.Month + " " +
                                serviceMapping.EndDate.Day + " " + serviceMapping.EndDate.Hour + " " +
                                serviceMapping.EndDate.Minute + " " + serviceMapping.EndDate.Second;
                        }



                        #endregion

                        // Lines are rejoined with "\n" only between them, so the rewritten file
                        // has "\n" line endings and no trailing newline.
                        if (count == 0) outputString += line;
                        else outputString += "\n" + line;

                        count++;
                    }

                    fs.Close();

                    //Start Writing .dat file
                    fs = new FileStream(modelFilePath, FileMode.Create, FileAccess.Write);
                    // The file was opened with FileMode.Create, which empties the existing
                    // Model_1.dat before the edited text is written back.
                    StreamWriter sw = new StreamWriter(fs);
                    sw.Write(outputString);
                    sw.Flush();
                    fs.Close();

                    StreamReader reader = new StreamReader(emissionFile);
                    string emissionRequest = reader.ReadToEnd();
                    reader.Close();

                    // A single point becomes an "Accident" origin at that point, with Y as
                    // latitude and X as longitude. Any other count becomes a "Box" origin at "0."
                    // coordinates, and its shape goes to a separate polygon file.
                    if (points.Count == 1)
                    {
                        emissionRequest = emissionRequest.Replace("%emission%", "Accident");
                        emissionRequest = emissionRequest.Replace("%latitude%", FortranMethods.getFortranDouble(points.First().Y.Value));
                        emissionRequest = emissionRequest.Replace("%longitude%", FortranMethods.getFortranDouble(points.First().X.Value));
                    }
                    else
                    {
                        emissionRequest = emissionRequest.Replace("%emission%", "Box");
                        emissionRequest = emissionRequest.Replace("%latitude%", "0.");
                        emissionRequest = emissionRequest.Replace("%longitude%", "0.");

                        // The polygon path sits under the working area, not under the domain, so
                        // each domain pass rewrites the same Box.dat with the same points.
                        FileStream fs2 = new FileStream(Path.Combine(workingArea.Directory, "GeneralData\\polygons\\Discharge\\Box.dat"), FileMode.Create, FileAccess.Write);
                        StreamWriter sw2 = new StreamWriter(fs2);
                        sw2.Write(FortranMethods.getFortranPolygon(points));
                        sw2.Flush();
                        fs2.Close();
                    }

                    emissionRequest = emissionRequest.Replace("%volume%", FortranMethods.getFortranDouble(volume));
                    emissionRequest = emissionRequest.Replace("%wind%", FortranMethods.getFortranDouble(wind));
                    reader = new StreamReader(typeEmissionFile);
                    var typeEmission = reader.ReadToEnd();
                    reader.Close();
                    // %type% is replaced with the entire contents of the Type file, not with the
                    // number.
                    emissionRequest = emissionRequest.Replace("%type%", typeEmission);

                    reader = new StreamReader(lagFilePath);
                    string lagrangian = reader.ReadToEnd();
                    reader.Close();

                    // Everything from the first "<BeginOrigin_Clone>" onward is dropped, so the
                    // emission request appended below follows only the reference file's leading
                    // section.
                    if (lagrangian.Contains("<BeginOrigin_Clone>"))
                        lagrangian = lagrangian.Remove(lagrangian.IndexOf("<BeginOrigin_Clone>"));

                    fs = new FileStream(lagrangianFilePath, FileMode.Create, FileAccess.Write);
                    sw = new StreamWriter(fs);
                    sw.Write(lagrangian + "\n" + emissionRequest);
                    sw.Flush();
                    fs.Close();
                }
            }

            return response;
        }

        public string Validate(ServiceMapping serviceMapping)
        {
            var response = "";

            response += ValidatePointsAndDate.ValidatePointsArguments(serviceMapping, points);
            response += ValidatePointsAndDate.ValidateDateArguments(serviceMapping, lagstart, serviceMapping.EndDate);
            // Exact floating comparisons apply, so only literal values such as 0.015 pass; the
            // limits above also reject types 0 and 5.
            if (wind != 0 && wind != 0.015 && wind != 0.03) response += "Wind type invalid, valid winds {0, 0.015, 0.03} \n";
            if (type < 1 || type > 4) response += "Oil type invalid, valid types {1, 2, 3, 4} \n";

            return response;
        }
    }
}
