/*
 * Turns MOHID text files into XML by regex rewriting, then reads the simulation setup and its
 * files from that XML. MOHID files use begin/end block markers and "key : value" lines.
 * GetMohidDomains parses the project file into the shared `data` document and builds a tree of
 * domains linked by father_id, each with runs linked by father_run_id and the modules named in
 * each run. GetInitialConditions and GetBoundaryConditions walk that tree and read each active
 * module's data file to list the HDF, time-series and database input files and their properties.
 * GetOutputs walks the same tree and scans each domain's res folder for result files.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using ValroDor.Operational.Domain.Models;

namespace ValroDor.ModelFiles.DAL.Models.Mohid
{
    public class MohidImporter
    {
        /// <summary>
        /// Parsed project document, replaced on every GetMohidDomains call; getChildDomains and
        /// getRuns query it, so GetMohidDomains must run first.
        /// </summary>
        private XDocument data;
        /// <summary>
        /// Both explorers are created anew by each GetOutputs call and are used only while its
        /// recursive output scan runs.
        /// </summary>
        private MohidHDFExplorer hdfExplorer;
        private MohidTimeSeriesExplorer tsEriesExplorer;

        /// <summary>
        /// Returns only the top-level simulations, those whose father_id is "0". Their child
        /// domains, runs and modules are filled in recursively by getChildDomains.
        /// </summary>
        public IList<MohidDomain> GetMohidDomains(string pathFile)
        {
            var xmlText = getXMLMohidProject(pathFile);
            data = XDocument.Parse(xmlText);
            var domains = getChildDomains("0");
            return domains;
        }

        /// <summary>
        ///     Get the descendants in mohid models
        /// </summary>
        /// <param name="fatherLevel"></param>
        /// <returns></returns>
        private IList<MohidDomain> getChildDomains(string fatherLevel)
        {
            // Matches father_id by exact text. A Simulation element lacking any of these child
            // elements makes `.Value` throw a NullReferenceException.
            var domains0 = data.Descendants("Simulation").Where(c => c.Element("father_id").Value == fatherLevel)
                .Select(c => new MohidDomain
                {
                    SimulationDir = c.Element("simulation_dir").Value,
                    SimulationID = c.Element("simulation_id").Value,
                    SimulationName = c.Element("simulation_name").Value,
                    Bathimetry = c.Element("bathymetry").Value
                }).ToList();

            // Each domain's children are the simulations whose father_id equals its simulation_id,
            // so recursion follows ID links rather than XML nesting.
            foreach (var domain in domains0)
            {
                domain.Runs = getRuns(domain.SimulationID);
                domain.ChildDomains = getChildDomains(domain.SimulationID);
                // The domain's geometry comes from its first top-level run only; with no runs,
                // GeometryFile is left unset.
                if (domain.Runs.Count > 0)
                    domain.GeometryFile = domain.Runs.First().GeometryFile;
            }

            return domains0;
        }

        /// <summary>
        ///     Fill the runs of model
        /// </summary>
        /// <param name="simulationID"></param>
        private IList<MOHIdRun> getRuns(string simulationID)
        {
            // First() cannot fail for IDs taken from this same document, but it would throw for an
            // unknown ID.
            var xml = data.Descendants("Simulation").Where(c => c.Element("simulation_id").Value == simulationID)
                .First();
            return getChildRuns(xml, "0");
        }

        private IList<MOHIdRun> getChildRuns(XElement element, string fatherRun)
        {
            // Searches all Run elements at any depth under the simulation and filters them by
            // father_run_id, so nesting is rebuilt from IDs. Each run's own XML text is passed on
            // for module parsing.
            var runs = element.Descendants("Run").Where(p => p.Element("father_run_id").Value == fatherRun).Select(
                p => new MOHIdRun
                {
                    RunID = p.Element("run_id").Value,
                    ModelFile = p.Element("data_model").Value,
                    GeometryFile = p.Element("data_geometry").Value,
                    RunName = p.Element("run_name").Value,
                    Modules = parseMohidModules(p.ToString())
                }).ToList();
            foreach (var run in runs)
                run.NestedRuns = getChildRuns(element, run.RunID);

            return runs;
        }

        /// <summary>
        ///     Get the associated MOHID modules like hydrodynamic
        /// </summary>
        /// <param name="runXML"></param>
        /// <returns></returns>
        private List<MOHIDModules> parseMohidModules(string runXML)
        {
            // Marks every closing Run and Description tag with "@", then keeps the first "@" plus
            // the text up to the next marker. This leaves the run's content after its description,
            // so module tags placed before that point are not seen.
            var parseXMLRuns = Regex.Replace(runXML, "</Run>", "@");
            parseXMLRuns = Regex.Replace(parseXMLRuns, "</Description>", "@");
            parseXMLRuns = Regex.Match(parseXMLRuns, "@[^@]+").Value;

            // Finds opening tags only, since "</active_x" does not start with "<active_". For
            // example "<active_hydrodynamic" yields the module name "hydrodynamic", already
            // lower-cased by replaceMOHIDKeywords.
            var ms = Regex.Matches(parseXMLRuns, "<active_[^\\>]+");
            var modules = new List<MOHIDModules>();
            foreach (Match m in ms)
            {
                var moduleName = m.Value.Replace("<active_", "").Trim();

                // Active parses the active_ value as an integer and treats any non-zero value as
                // true. Text that is not an integer makes int.Parse throw.
                modules.Add(new MOHIDModules
                {
                    ModuleName = moduleName,
                    DataFile = getModuledate("data_", moduleName, parseXMLRuns),
                    FinFile = getModuledate("final_", moduleName, parseXMLRuns),
                    HDFFile = getModuledate("trans_", moduleName, parseXMLRuns),
                    Active = Convert.ToBoolean(int.Parse(getModuledate("active_", moduleName, parseXMLRuns)))
                });
            }
            return modules;
        }

        /// <summary>
        /// Takes the text that follows "key+module&gt;" up to the next "&lt;". For example
        /// "&lt;data_hydrodynamic&gt;Hydro.dat&lt;/data_hydrodynamic&gt;" gives "Hydro.dat". It
        /// returns "" when the tag is absent.
        /// </summary>
        private string getModuledate(string key, string moduleName, string fullText)
        {
            var data_ = key + moduleName + ">";
            var tag = Regex.Match(fullText, data_ + "[^<]+").Value;
            return tag.Replace(data_, "").Trim();
        }

        /// <summary>
        /// Merges entries from all domains that share a PathToFile, taking FirstLevel and FileType
        /// from the first entry. It then merges the properties inside each file by name. For
        /// example, if domains A and B both read temperature for WATERPROPERTIES from the same
        /// file, the result is one property with LevelName A and Aplications "A WATERPROPERTIES"
        /// and "B WATERPROPERTIES".
        /// </summary>
        public List<MOHIDInitializationFile> GetInitialConditions(string rootDir, MohidDomain domain)
        {
            var initialConditions = getInitialConditionsCycle(rootDir, domain);

            initialConditions = initialConditions.GroupBy(p => p.PathToFile).
                Select(g => new MOHIDInitializationFile
                {
                    FirstLevel = g.First().FirstLevel,
                    PathToFile = g.Key,
                    FileType = g.First().FileType,
                    Properties = g.SelectMany(l => l.Properties).ToList()
                }).ToList();


            foreach (var file in initialConditions)
            {
                var groups = file.Properties.GroupBy(p => p.MohidPropertyName);
                var props = groups.Select(g => new MOHIDInitializationFileProperty
                {
                    FileName = file.PathToFile,
                    MohidPropertyName = g.Key,
                    ModuleName = g.First().ModuleName,
                    LevelName = g.First().LevelName,
                    Aplications = g.Select(a => a.LevelName + " " + a.ModuleName).ToList()
                });
                file.Properties = new List<MOHIDInitializationFileProperty>(props);
            }

            return initialConditions;
        }

        /// <summary>
        ///     Get hydrological and water quality initial conditions
        /// </summary>
        /// <param name="domain"></param>
        /// <returns></returns>
        private List<MOHIDInitializationFile> getInitialConditionsCycle(string rootDir, MohidDomain domain)
        {
            var initialConditions = new List<MOHIDInitializationFile>();

            //Get the hydrodynamic file
            initialConditions.AddRange(getModuleInitialConditions(domain, "HYDRODYNAMIC", rootDir));

            //Get the waterquality file
            initialConditions.AddRange(getModuleInitialConditions(domain, "WATERPROPERTIES", rootDir));

            // Runs before the children's entries are appended, so child entries keep the domain
            // name set in their own recursion.
            initialConditions.ForEach(l => l.FirstLevel = domain.SimulationName);

            // Child results come through getInitialConditionsCycle, so they arrive unmerged and
            // are grouped once by GetInitialConditions.
            foreach (var childDomain in domain.ChildDomains)
                initialConditions.AddRange(getInitialConditionsCycle(rootDir, childDomain));

            return initialConditions;
        }

        /// <summary>
        ///     Boundary conditions
        /// </summary>
        /// <param name="rootDir"></param>
        /// <param name="domain"></param>
        /// <returns></returns>
        public List<MOHIDInitializationFile> GetBoundaryConditions(string rootDir, MohidDomain domain)
        {
            var boundaryEnterData = new List<MOHIDInitializationFile>();

            //Atmosphere
            boundaryEnterData.AddRange(getModuleInitialConditions(domain, "ATMOSPHERE", rootDir));
            boundaryEnterData.AddRange(getModuleInitialConditions(domain, "INTERFACEWATERAIR", rootDir));
            boundaryEnterData.AddRange(getModuleInitialConditions(domain, "DISCHARGES", rootDir));
            boundaryEnterData.AddRange(getModuleInitialConditions(domain, "ASSIMILATION", rootDir));

            boundaryEnterData.ForEach(l => l.FirstLevel = domain.SimulationName);
            foreach (var childDomain in domain.ChildDomains)
                boundaryEnterData.AddRange(GetBoundaryConditions(rootDir, childDomain));

            return boundaryEnterData;
        }

        private List<MOHIDInitializationFile> getModuleInitialConditions(MohidDomain domain, string moduleKey,
            string rootDir)
        {
            // Looks only at the domain's first run. Indexing an empty run list throws, so every
            // domain passed here needs at least one run.
            var module = domain.Runs[0].GetModule(moduleKey);
            var hydroFile = new List<MOHIDInitializationFile>();
            if (module != null && module.Active)
            {
                // DataFile is relative to rootDir.
                var dataFile = Path.Combine(rootDir, module.DataFile);
                hydroFile.AddRange(getEnterDataProperties(dataFile));

                // Tags each property with its module and domain; GetInitialConditions later builds
                // Aplications from these tags.
                hydroFile.ForEach(
                    x => x.Properties.ForEach(y =>
                    {
                        y.ModuleName = moduleKey;
                        y.LevelName = domain.SimulationName;
                    }));
            }
            return hydroFile;
        }

        private List<MOHIDInitializationFile> getEnterDataProperties(string pathToFile)
        {
            var hydroFile = readMOHIDFile(pathToFile);
            // Any element with a file_in_time child counts as a property block. Its value,
            // compared case-insensitively, selects HDF or time series, and blocks with other
            // values are ignored.
            var fileInTimeNodes = hydroFile.Descendants().Where(c => c.Elements("file_in_time").Count() > 0).ToList();
            var propsHDF = fileInTimeNodes.Where(p => p.Element("file_in_time").Value.Equals("hdf", StringComparison.InvariantCultureIgnoreCase))
                .Select(p => createFilePropFromNode(p)).ToList();
            var propsTS = fileInTimeNodes.Where(
                p => p.Element("file_in_time").Value.Equals("timeserie", StringComparison.InvariantCultureIgnoreCase))
                .Select(p => createFilePropFromNode(p)).ToList();

            // Each data_base_file block becomes its own time-series entry, named by the descendant
            // property elements. These entries are not grouped by path.
            var dataBaseNodes = hydroFile.Descendants().Where(c => c.Elements("data_base_file").Count() > 0).ToList();
            var propsDB = dataBaseNodes.Select(p => new MOHIDInitializationFile
            {
                PathToFile = p.Element("data_base_file").Value,
                FileType = MOHIDFileType.TimeSerie,
                Properties = p.Descendants("property").Select(g => new MOHIDInitializationFileProperty
                {
                    FileName = p.Element("data_base_file").Value,
                    MohidPropertyName = g.Element("name").Value
                }).ToList()
            }).ToList();


            // Properties are grouped by file name, so each HDF or time-series file becomes one
            // entry listing every property read from it.
            var hdfFiles = propsHDF.GroupBy(p => p.FileName).Select(g => new MOHIDInitializationFile
            {
                FileType = MOHIDFileType.HDF,
                PathToFile = g.Key,
                Properties = g.ToList()
            }).ToList();

            hdfFiles.AddRange(propsTS.GroupBy(p => p.FileName).Select(g => new MOHIDInitializationFile
            {
                FileType = MOHIDFileType.TimeSerie,
                PathToFile = g.Key,
                Properties = g.ToList()
            }));

            hdfFiles.AddRange(propsDB);
            return hdfFiles;
        }

        /// <summary>
        /// Uses the block's own name, or else its parent's for blocks nested inside a named
        /// property. If neither has a name, this throws.
        /// </summary>
        private MOHIDInitializationFileProperty createFilePropFromNode(XElement node)
        {
            var propName = "";
            if (node.Elements("name").Count() > 0)
                propName = node.Element("name").Value;
            else
                propName = node.Parent.Element("name").Value;

            return new MOHIDInitializationFileProperty
            {
                FileName = node.Element("filename").Value,
                MohidPropertyName = propName
            };
        }

        public List<HotstartFileName> GetHotStartFiles(string pathFolder)
        {
            var filesName = new List<HotstartFileName>();
            pathFolder = pathFolder.Trim();
            if (Directory.Exists(pathFolder))
            {
                pathFolder = Path.Combine(pathFolder, "generaldata\\");
                if (Directory.Exists(pathFolder))
                {
                }
            }

            return filesName;
        }

        private XDocument readMOHIDFile(string pathToFile)
        {
            // Wraps the file in a DataFile root element. Data files use lower-case begin/end
            // markers, which the case-sensitive patterns below rely on.
            var mohidProj = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n<DataFile>\r\n" + File.ReadAllText(pathToFile) + "\r\n</DataFile>";
            mohidProj = createClosedCaptions(mohidProj, "begin", false);
            mohidProj = createClosedCaptions(mohidProj, "end", true);
            // Collapses doubled brackets left by the marker rewrite; for example "<<begin_x>>"
            // becomes "<<x>>" and then "<x>".
            mohidProj = Regex.Replace(mohidProj, "[<]+", "<");
            mohidProj = Regex.Replace(mohidProj, "[>]+", ">");
            mohidProj = replaceMOHIDKeywords(mohidProj);
            return XDocument.Parse(mohidProj);

        }

        /// <summary>
        /// Same rewrite as readMOHIDFile, but with a Project root and capitalised Begin/End
        /// markers; the caller parses the result.
        /// </summary>
        private string getXMLMohidProject(string pathMohidProject)
        {
            //Read file
            var mohidProj = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n<Project>\r\n" + File.ReadAllText(pathMohidProject) +
                            "</Project>";
            //Create XML compatible tags
            mohidProj = createClosedCaptions(mohidProj, "Begin", false);
            mohidProj = createClosedCaptions(mohidProj, "End", true);
            mohidProj = Regex.Replace(mohidProj, "[<]+", "<");
            mohidProj = Regex.Replace(mohidProj, "[>]+", ">");
            return replaceMOHIDKeywords(mohidProj);
        }

        /// <summary>
        /// Removes the marker word and any underscores after it, so "&lt;BeginSimulation&gt;"
        /// becomes "&lt;Simulation&gt;" and "&lt; End_Run&gt;" becomes "&lt;/Run&gt;".
        /// </summary>
        private string createClosedCaptions(string originalText, string replaceKey, bool close)
        {
            var pattern = "<\\s*" + replaceKey + "(_*)";

            var newTag = "<";
            if (close) newTag = "</";
            return Regex.Replace(originalText, pattern, newTag);
        }

        private string replaceMOHIDKeywords(string mohidProj)
        {
            // Multiline mode combined with "." not matching newlines makes each match one whole
            // line that contains a colon.
            var r = new Regex(@"(.)+:(.)+", RegexOptions.Multiline);
            var ms = r.Matches(mohidProj);
            foreach (Match m in ms)
            {
                // Splitting at the first colon only keeps later colons in the value. For example,
                // "DATA : C:\x" gives the value "C:\x".
                var tokens = m.Value.Trim().Split(new[] { ':' }, 2);
                // Converts the key to a lower-case tag name with whitespace turned into
                // underscores; every "!" becomes "_" when the key starts with one.
                var key = Regex.Replace(tokens[0].Trim(), @"\s+", "_").ToLower();
                if (key.StartsWith("!")) key = key.Replace('!', '_');

                var newTag = "<" + key + ">" + tokens[1].Trim() + "</" + key + ">";
                // Replaces every occurrence of the line. An identical later match then finds
                // nothing left to replace.
                mohidProj = Regex.Replace(mohidProj, Regex.Escape(m.Value), newTag);
            }
            return mohidProj;
        }

        /// <summary>
        /// mohFile is the project file path, and its directory is the base for every domain's
        /// SimulationDir.
        /// </summary>
        public void GetOutputs(string mohFile, MohidDomain domain)
        {
            hdfExplorer = new MohidHDFExplorer();
            tsEriesExplorer = new MohidTimeSeriesExplorer();
            setOutputFilesCicle(mohFile, domain);
        }

        private void setOutputFilesCicle(string rootDir, MohidDomain domain)
        {
            // Only the first run* folder is read. If there is none, this throws. Each file in it
            // is offered to the time-series explorer and kept only if that returns properties.
            var path = Path.Combine(Path.GetDirectoryName(rootDir), domain.SimulationDir) + @"\res";
            var runFolder = Directory.GetDirectories(path, "run*");
            if (runFolder.Count() == 0) throw new Exception("Model was not executed");
            var times = Directory.GetFiles(runFolder.First());
            foreach (var file in times)
            {
                var properties = tsEriesExplorer.GetTimeSeriesProperties(file);
                if (properties != null && properties.Count > 0)
                {
                    domain.OutputFiles.Add(new OutputFile
                    {
                        PathtoFile = file,
                        FileType = MOHIDFileType.TimeSerie,
                        FileParameters = new ObservableCollection<string>(properties)
                    });
                }
            }

            var hdfsFiles = Directory.GetFiles(path, "*.hdf5");
            var hdfs = new List<string>();
            // Strips a trailing underscore-and-digits suffix so numbered parts share one base. For
            // example, "Hydro_1.hdf5" and "Hydro_2.hdf5" both become "Hydro". The unescaped "."
            // matches any character.
            for (int i = 0; i < hdfsFiles.Count(); i++) hdfs.Add(Regex.Replace(hdfsFiles[i], @"_[0-9]+.hdf5", ""));

            hdfs = hdfs.Distinct().ToList();
            foreach (var file in hdfs)
            {
                try
                {
                    // Properties are read from the first part file only, and the entry stores just
                    // the base file name. A file whose properties cannot be read is skipped.
                    var theFile = hdfsFiles.Where(p => p.StartsWith(file)).First();
                    domain.OutputFiles.Add(new OutputFile
                    {
                        PathtoFile = Path.GetFileName(file),
                        FileType = MOHIDFileType.HDF,
                        FileParameters = new ObservableCollection<string>(hdfExplorer.GetTimeSeriesProperties(theFile))
                    });
                }
                catch (Exception)
                {

                }
            }


            // Child domains reuse the same project path, because their folders are also relative
            // to the project directory.
            foreach (var childDomain in domain.ChildDomains)
                setOutputFilesCicle(rootDir, childDomain);
        }
    }
}
