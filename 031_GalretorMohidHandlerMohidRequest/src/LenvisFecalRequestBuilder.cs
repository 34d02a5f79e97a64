/*
 * Writes the input files for one fecal-contamination run that has a single discharge point.
 * ValidateAndCreate runs Validate first and continues only when it returns no messages. For each
 * domain in the mapping's priority list, it overwrites Model_1.dat with the given start time and
 * the mapping's end date. It then fills the project's emission template with the point, flow,
 * wind, concentration and t90 values. Finally, it writes that template after the reference
 * Lagrangian text, cut at its first clone block, into the domain's Lagrangian_1.dat, and returns
 * the validation text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Galretor.MohidHandler.MohidObjects;
using Galretor.Utilities.DataStructures;

namespace Galretor.MohidHandler.MohidRequestBuilders
{
    public class LenvisFecalRequestBuilder : IRequestBuilder
    {
        #region Properties

        private List<Point> points { get; set; }
        private DateTime lagstart { get; set; }
        private double wind { get; set; }
        private double concentration { get; set; }
        private double flow { get; set; }
        private double t90 { get; set; }

        #endregion

        public LenvisFecalRequestBuilder(List<Point> points, DateTime lagstart, double wind, double concentration, double flow, double t90)
        {
            this.points = points;
            this.lagstart = lagstart;
            this.wind = wind;
            this.concentration = concentration;
            this.flow = flow;
            this.t90 = t90;
        }

        public string ValidateAndCreate(WorkingArea workingArea, ServiceIndex serviceIndex, ServiceMapping serviceMapping)
        {
            string response = Validate(serviceMapping);

            if (string.IsNullOrEmpty(response))
            {
                // This is the reference Lagrangian file shared by all domains, taken from
                // ReferenceWorkingDir/ProjectName/BaseDomain, never from the working area.
                var lagFilePath = Path.Combine(
                    Path.Combine(
                        Path.Combine(serviceIndex.ReferenceWorkingDir, serviceMapping.ProjectName),
                        serviceMapping.BaseDomain), "data\\Lagrangian_1.dat");

                var originCloneDir = serviceIndex.OriginClones;
                var projectName = serviceMapping.ProjectName;
                // Only the project name's part before the first underscore picks the template, so
                // "Beta_Coast" and "Beta_Bay" both use Beta.dat.
                var emissionFile = Path.Combine(originCloneDir, projectName.Split('_')[0] + ".dat");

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

                        // A line with START takes the start time even if it also contains END. The
                        // label before the first colon is kept, followed by ": " and six unpadded
                        // numbers.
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

                        // The lines are rejoined with "\n" separators and no final newline,
                        // whatever endings the file had before.
                        if (count == 0) outputString += line;
                        else outputString += "\n" + line;

                        count++;
                    }

                    fs.Close();

                    //Start Writing .dat file
                    fs = new FileStream(modelFilePath, FileMode.Create, FileAccess.Write);
                    // The file is reopened with FileMode.Create, so the old content is discarded
                    // and replaced by the rewritten text.
                    StreamWriter sw = new StreamWriter(fs);
                    sw.Write(outputString);
                    sw.Flush();
                    fs.Close();

                    StreamReader reader = new StreamReader(emissionFile);
                    string emissionRequest = reader.ReadToEnd();
                    reader.Close();

                    // The coordinates come from the first point only, with Y as latitude and X as
                    // longitude; Validate rejects lists with more than one point.
                    emissionRequest = emissionRequest.Replace("%latitude%", FortranMethods.getFortranDouble(points.First().Y.Value));
                    emissionRequest = emissionRequest.Replace("%longitude%", FortranMethods.getFortranDouble(points.First().X.Value));
                    emissionRequest = emissionRequest.Replace("%flow%", FortranMethods.getFortranDouble(flow));
                    emissionRequest = emissionRequest.Replace("%wind%", FortranMethods.getFortranDouble(wind));
                    emissionRequest = emissionRequest.Replace("%concentration%", FortranMethods.getFortranDouble(concentration));
                    emissionRequest = emissionRequest.Replace("%t90%", FortranMethods.getFortranDouble(t90));

                    reader = new StreamReader(lagFilePath);
                    string lagrangian = reader.ReadToEnd();
                    reader.Close();

                    // Cutting at the first "<BeginOrigin_Clone>" drops that block and everything
                    // after it, so only the filled template follows the reference header.
                    if (lagrangian.Contains("<BeginOrigin_Clone>"))
                        lagrangian = lagrangian.Remove(lagrangian.IndexOf("<BeginOrigin_Clone>"));

                    fs = new FileStream(lagrangianFilePath, FileMode.Create, FileAccess.Write);
                    sw = new StreamWriter(fs);
                    // A "\n" separates the kept reference text from the filled emission request.
                    sw.Write(lagrangian + "\n" + emissionRequest);
                    sw.Flush();
                    fs.Close();
                }
            }

            return response;
        }

        /// <summary>
        /// The messages from each check are concatenated, so one call can report several problems
        /// at once, and an empty result lets file creation go ahead.
        /// </summary>
        public string Validate(ServiceMapping serviceMapping)
        {
            var response = "";

            response += ValidatePointsAndDate.ValidatePointsArguments(serviceMapping, points);
            response += ValidatePointsAndDate.ValidateDateArguments(serviceMapping, lagstart, serviceMapping.EndDate);
            // Floating equality is exact, so a wind value such as 0.0150001 is reported as
            // invalid.
            if (wind != 0 && wind != 0.015 && wind != 0.03) response += "Wind type invalid, valid winds {0, 0.015, 0.03} \n";
            if (points != null && points.Count > 1) response += "Only one point can be defined \n";

            return response;
        }
    }
}
