/*
 * Keeps one configuration, loaded from the file named by the "Config" app setting, and a pool of
 * per-project working copies of the reference model folders, in static fields shared by every
 * instance. Each construction reloads the configuration when its file is newer than the last load.
 * When the reference or NetCDF folder is newer than the last data stamp, it then validates the
 * projects and the working and results folders, and deletes and recreates the copies. Callers
 * claim a copy with getFreeWorkingArea and return it with Unlock; these and the rebuild
 * synchronize on the locked list, and a rebuild waits until no copy is claimed.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading;

using Galretor.MohidHandler.MohidObjects;
using Galretor.Utilities.StandAlone;
using Galretor.Utilities.DataStructures;
using Galretor.Controls.Utilities;

namespace Galretor.MohidHandler.Base
{
    /// <summary>
    /// All state is static, so constructing a new instance is how a refresh is triggered; the
    /// instance itself holds nothing.
    /// </summary>
    internal class MohidBase
    {
        /// <summary>
        /// Null until the first successful load; afterwards replaced only when the config file's
        /// write time in ticks exceeds its LastConfigUpdate.
        /// </summary>
        private static ServiceIndex serviceIndex;
        /// <summary>
        /// Working areas currently claimed by callers, and also the monitor object that
        /// getFreeWorkingArea, Unlock and createWorkingDirectories lock and wait on.
        /// </summary>
        private static List<WorkingArea> locked = new List<WorkingArea>();
        /// <summary>
        /// Every working copy made by the last rebuild, InstancesNumber entries per mapping;
        /// cleared and refilled only while locked is empty.
        /// </summary>
        private static List<WorkingArea> directories = new List<WorkingArea>();        
        /// <summary>
        /// Result of the last validation pass; it keeps its old value when build finds no newer
        /// data and skips validation.
        /// </summary>
        private static bool validConfiguration;
        internal MohidBase()
        {   
            // Runs on every construction; any exception inside build is logged and rethrown, so a
            // failed refresh makes the constructor throw.
            build();
        }
        // Serviceindex file validation method
        private void build()
        {
            FileInfo serviceIndexFile = null;
            try
            {
                // If the Config setting is missing, the FileInfo constructor throws, and the catch
                // below logs and rethrows it.
                serviceIndexFile = new FileInfo(ConfigurationManager.AppSettings["Config"]);
                // Reload when nothing is loaded yet, or when the file exists and was written after
                // the stored stamp; with nothing loaded the file is read without the Exists check,
                // so a missing file fails the load.
                if (serviceIndex == null ||          
                    (serviceIndexFile != null && serviceIndexFile.Exists && serviceIndex.LastConfigUpdate < serviceIndexFile.LastWriteTime.Ticks))
                {
                    // After loading, the stamp is set from the file's write time so the same file
                    // is not read again on later constructions.
                    serviceIndex = Serializable<ServiceIndex>.Load(serviceIndexFile.FullName);
                    serviceIndex.LastConfigUpdate = serviceIndexFile.LastWriteTime.Ticks;
                }

                if (serviceIndex != null)
                {
                    lock(serviceIndex){
                        DirectoryInfo dirInfo = new DirectoryInfo(serviceIndex.ReferenceWorkingDir);
                        // The stamp starts at the reference folder's own write time and is raised
                        // to the NetCDF folder's write time if that is later; the NetCDF folder is
                        // only looked at when the reference folder exists and has at least one
                        // subfolder.
                        long lastUpdate = dirInfo.LastWriteTime.Ticks;
                        if(dirInfo!=null && dirInfo.Exists)
                        {
                            foreach(DirectoryInfo dir in dirInfo.GetDirectories()){
                                DirectoryInfo netcdfDirInfo = new DirectoryInfo(ConfigurationManager.AppSettings["NetcdfDirectory"]);
                                if(netcdfDirInfo.Exists && netcdfDirInfo.LastWriteTime.Ticks > lastUpdate)
                                    lastUpdate = netcdfDirInfo.LastWriteTime.Ticks;
                            }
                        }

                        // Example: reference folder at 100 ticks, NetCDF folder at 150 and a
                        // stored LastDataUpdate of 120 give lastUpdate 150, so validation and a
                        // rebuild run; with a stored 150 nothing is redone.
                        if (serviceIndex.LastDataUpdate < lastUpdate)
                        {
                            // Each validator returns an empty string on success or newline-ended
                            // messages; all three run even after a failure, so every problem is
                            // reported in one pass.
                            string errorLog = "";
                            errorLog += validateReferenceWorkingDirectory();
                            errorLog += validateAndCreateWorkingDirectory();
                            errorLog += validateAndCreateResultsDirectory();
                            
                            // Only a fully clean pass rebuilds the copies and moves the data
                            // stamp; on any error the stamp stays old, so the next construction
                            // tries again.
                            if (String.IsNullOrEmpty(errorLog))
                            {
                                validConfiguration = true;
                                createWorkingDirectories();
                                // Records the newest time found above, from the reference or
                                // NetCDF folder.
                                serviceIndex.LastDataUpdate = lastUpdate;
                            }
                            else
                            {
                                validConfiguration = false;
                                Console.WriteLine(errorLog);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // The new exception carries only the original message text.
                Console.WriteLine("\n\n Refresh errors " + exception.Message + "\n\n");
                throw new Exception(exception.Message);
            }
        }
        /// <summary>
        /// Checks the instance count and the reference folder, then each mapping whose project
        /// folder was written after that mapping's LastDataUpdate; unchanged mappings are skipped
        /// and their earlier results stand. validConfiguration is cleared first, so it stays false
        /// until build sees an empty log.
        /// </summary>
        private string validateReferenceWorkingDirectory()
        {
            string errorLog = "";            
            validConfiguration = false;

            // A count below 1 is reported, but the folder checks still run.
            if (serviceIndex.InstancesNumber < 1)
            {
                errorLog += "Invalid mohid instance number " + serviceIndex.InstancesNumber + "\n";
            }

            if (String.IsNullOrEmpty(serviceIndex.ReferenceWorkingDir)) errorLog += "Invalid mohid reference working directory path " + serviceIndex.ReferenceWorkingDir + "\n";
            else if (!Directory.Exists(serviceIndex.ReferenceWorkingDir)) errorLog += "Invalid mohid reference working directory path " + serviceIndex.ReferenceWorkingDir + "\n";
            else
            {
                // errorLog accumulates across mappings, so an error in one mapping stops every
                // later mapping in this pass from being stamped at the success check below.
                foreach (ServiceMapping serviceMapping in serviceIndex.Mappings)
                {
                    string dirProject = Path.Combine(serviceIndex.ReferenceWorkingDir, serviceMapping.ProjectName);
                    DirectoryInfo dirInfo = new DirectoryInfo(dirProject);

                    if (dirInfo == null) errorLog += "Invalid mohid " + serviceMapping.ProjectName + " directory\n";
                    else if (!dirInfo.Exists) errorLog += "Invalid mohid " + serviceMapping.ProjectName + " directory path " + dirProject + "\n";
                    else if (serviceMapping.LastDataUpdate < dirInfo.LastWriteTime.Ticks)
                    {
                        // BaseDomain here is the value left by the previous successful
                        // validateDomain call for this mapping, or whatever the configuration held
                        // before one.
                        string baseDomain = Path.Combine(dirProject, serviceMapping.BaseDomain);
                        string treedat = Path.Combine(baseDomain, "exe\\Tree.dat");
                        
                        FileInfo fileInfo = new FileInfo(treedat);
                        if (fileInfo == null || !fileInfo.Exists) errorLog += "Invalid mohid " + serviceMapping.ProjectName + " data directory path " + treedat + "\n";
                        else
                        {
                            string projectDomain = null;

                            // The file is opened with read-write access, so it must be writable as
                            // well as readable; only the first line starting with "+" is used.
                            FileStream fileStream = new FileStream(treedat, FileMode.Open, FileAccess.ReadWrite);
                            StreamReader sr = new StreamReader(fileStream);
                            string line;
                            while ((line = sr.ReadLine()) != null)
                            {
                                if (line.StartsWith("+"))
                                {
                                    // Every "+" in the line is removed and "\.." appended, so the
                                    // domain folder is the parent of the path in the line; for
                                    // example "+A\B" gives baseDomain\exe\A\B\.., which names
                                    // baseDomain\exe\A.
                                    projectDomain = Path.Combine(Path.Combine(baseDomain, "exe"), line.Replace("+", "") + "\\..");
                                    break;
                                }

                            }                            
                            fileStream.Close();

                            // A Tree.dat with no "+" line leaves projectDomain null; that is
                            // reported and the domain checks are not run.
                            if (String.IsNullOrEmpty(projectDomain)) errorLog += "Mohid project " + serviceMapping.ProjectName + " Tree.dat does not contain base domain " + treedat + "\n";
                            else
                            {
                                // Both checks run and add their messages; the stamp is set only
                                // when the whole log, including earlier mappings, is still empty.
                                errorLog += validateDomain(serviceMapping, projectDomain, dirProject);                                
                                errorLog += validateGeneralData(serviceMapping, dirProject);                                
                                if (String.IsNullOrEmpty(errorLog)) serviceMapping.LastDataUpdate = dirInfo.LastWriteTime.Ticks;                                
                            }
                        }
                    }
                }
            }

            return errorLog;
        }
        /// <summary>
        /// The projectName argument holds the project folder path passed from
        /// validateReferenceWorkingDirectory; only the existence of its GeneralData subfolder is
        /// checked.
        /// </summary>
        private string validateGeneralData(ServiceMapping serviceMapping, string projectName)
        {
            string errorLog = "";            
            string generalData = Path.Combine(projectName, "GeneralData");
            DirectoryInfo dirInfo = new DirectoryInfo(generalData);
            if (dirInfo == null || !dirInfo.Exists) errorLog += "Invalid mohid " + serviceMapping.ProjectName + " GeneralData directory path " + generalData + "\n";

            return errorLog;
        }
        private string validateHdfFiles(ServiceMapping serviceMapping, string generalData)
        {
            string errorLog = "";
            string hdfDirectory = Path.Combine(new string[] { ConfigurationManager.AppSettings["NetcdfDirectory"] });
            DirectoryInfo dirInfo = new DirectoryInfo(hdfDirectory);
            if (dirInfo == null || !dirInfo.Exists) errorLog += "Invalid mohid " + serviceMapping.ProjectName + " hdf directory path " + hdfDirectory + "\n";
            else if (String.IsNullOrEmpty(errorLog) && serviceMapping.LastHdfUpdate < dirInfo.LastWriteTime.Ticks)
            {           
                // Full path to hdf file
                List<string> hdfs = new List<string>();
                foreach (string domainShortName in serviceMapping.DomainsPriority)
                {
                    string domain = Path.Combine(Path.Combine(serviceIndex.ReferenceWorkingDir, serviceMapping.ProjectName), domainShortName);
                }

                // Get HDF Time Interval 
                // Resetting ServiceMapping Period before narrowing it to the hdf's common interval
                serviceMapping.StartDate = DateTime.MinValue;
                serviceMapping.EndDate = DateTime.MaxValue;
                FileInfo fileInfo = new FileInfo(serviceIndex.IISHDF);
                if (fileInfo == null || !fileInfo.Exists) errorLog += "IIS HDF Executable not found in " + fileInfo.FullName + "\n";
                else
                {
                    // HDF Date Updating ServiceMapping Period
                    foreach (string hdf in hdfs.Distinct())
                    {
                        TimeInterval hdfDate = new StandAloneHDF(fileInfo.FullName).GetDates(hdf);
                        if (hdfDate.Start != null && hdfDate.Start > serviceMapping.StartDate) serviceMapping.StartDate = (DateTime)hdfDate.Start;
                        if (hdfDate.End != null && hdfDate.End < serviceMapping.EndDate) serviceMapping.EndDate = (DateTime)hdfDate.End;
                    }

                    // Round dates to whole hours
                    if (serviceMapping.StartDate.Minute > 0 || serviceMapping.StartDate.Second > 0)
                        serviceMapping.StartDate = new DateTime(serviceMapping.StartDate.Year, serviceMapping.StartDate.Month, serviceMapping.StartDate.Day, serviceMapping.StartDate.Hour, 0, 0).AddHours(1);

                    if (serviceMapping.EndDate.Minute > 0 || serviceMapping.EndDate.Second > 0)
                        serviceMapping.EndDate = new DateTime(serviceMapping.EndDate.Year, serviceMapping.EndDate.Month, serviceMapping.EndDate.Day, serviceMapping.EndDate.Hour, 0, 0);

                    if (serviceMapping.StartDate <= DateTime.MinValue || serviceMapping.EndDate >= DateTime.MaxValue) errorLog += "Mohid project time interval not found!\n";
                    else if (serviceMapping.StartDate > serviceMapping.EndDate) errorLog += "Mohid project invalid time interval, hdf's time not overlapping\n";
                    else serviceMapping.LastHdfUpdate = dirInfo.LastWriteTime.Ticks;
                }
            }

            return errorLog;
        }
        private string validateNoDataArea(ServiceMapping serviceMapping, string generalData)
        {
            string errorLog = "";
            string noDataArea = Path.Combine(generalData, "polygons\\Land");
            DirectoryInfo dirInfo = new DirectoryInfo(noDataArea);
            if (dirInfo == null || !dirInfo.Exists) errorLog += "Invalid mohid " + serviceMapping.ProjectName + " no data area directory path " + noDataArea + "\n";
            else
            {
                string[] landFiles = Directory.GetFiles(noDataArea, "*.xy", SearchOption.AllDirectories);
                foreach (string landFile in landFiles)
                {
                    TextReader tr = new StreamReader(landFile);
                    string landFileContent = tr.ReadToEnd();
                    tr.Close();
                    string[] tmpLandContent = landFileContent.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    List<Point> areaPolygon = null;
                    for (int i = 0; i < tmpLandContent.Length; i++)
                    {
                        if (tmpLandContent[i].Contains("<beginpolygon>"))
                        {
                            areaPolygon = new List<Point>();
                            continue;
                        }
                        if (tmpLandContent[i].Contains("<endpolygon>"))
                        {
                            serviceMapping.NoDataAreas.Add(areaPolygon.ToArray());
                            continue;
                        }

                        string[] point = tmpLandContent[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        areaPolygon.Add(new Point()
                        {
                            X = Double.Parse(point[0], System.Globalization.CultureInfo.InvariantCulture),
                            Y = Double.Parse(point[1], System.Globalization.CultureInfo.InvariantCulture)
                        });
                    }
                    serviceMapping.NoDataAreas.Add(areaPolygon.ToArray());
                }
            }

            return errorLog;
        }
        private string validateDataArea(ServiceMapping serviceMapping, string generalData)
        {
            string errorLog = "";
            string dataArea = Path.Combine(generalData , "polygons\\WithData");
            DirectoryInfo dirInfo = new DirectoryInfo(dataArea);
            if (dirInfo == null || !dirInfo.Exists) errorLog += "Invalid mohid " + serviceMapping.ProjectName + " data area directory path " + dataArea + "\n";
            else
            {
                string[] dataDomains = Directory.GetFiles(dataArea, "*.xy", SearchOption.AllDirectories);
                foreach (string dataDomain in dataDomains)
                {
                    TextReader tr = new StreamReader(dataDomain);
                    string dataContent = tr.ReadToEnd();
                    tr.Close();
                    string[] tmoDomainContent = dataContent.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    List<Point> areaPolygon = new List<Point>();
                    for (int i = 0; i < tmoDomainContent.Length; i++)
                    {
                        if (tmoDomainContent[i].Contains("<beginpolygon>"))
                        {
                            areaPolygon = new List<Point>();
                            continue;
                        }
                        if (tmoDomainContent[i].Contains("<endpolygon>"))
                        {
                            serviceMapping.DataAreas.Add(areaPolygon.ToArray());
                            continue;
                        }

                        string[] point = tmoDomainContent[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        areaPolygon.Add(new Point()
                        {
                            X = Double.Parse(point[0], System.Globalization.CultureInfo.InvariantCulture),
                            Y = Double.Parse(point[1], System.Globalization.CultureInfo.InvariantCulture)
                        });
                    }
                    serviceMapping.DataAreas.Add(areaPolygon.ToArray());
                }
                if (serviceMapping.DataAreas.Count == 0) errorLog += "Mohid project data area not found " + dataArea + "\n";
            }

            return errorLog;
        }
        /// <summary>
        /// Resolves and checks one project's domain folder, filling BaseDomain, DomainsPriority and
        /// Engine on the mapping as it goes; checks continue after a failure wherever the path they
        /// need exists, so several messages can come back.
        /// </summary>
        private string validateDomain(ServiceMapping serviceMapping, string projectDomain, string projectName)
        {
            string errorLog = "";
            // BaseDomain is overwritten before the folder is checked, and DirectoryInfo resolves
            // the trailing "..", so the stored name is the last segment of the resolved path.
            serviceMapping.BaseDomain = new DirectoryInfo(projectDomain).Name;
            DirectoryInfo dirInfo = new DirectoryInfo(projectDomain);
            if (dirInfo == null || !dirInfo.Exists) errorLog += "Invalid mohid " + serviceMapping.ProjectName + " directory path " + projectDomain + "\n";
            else
            {
                string mohidData = Path.Combine(projectDomain, "data");
                dirInfo = new DirectoryInfo(mohidData);
                if (dirInfo == null || !dirInfo.Exists) errorLog += "Invalid mohid " + serviceMapping.ProjectName + " data directory path " + mohidData + "\n";
                else
                {
                    // Lagrangian_1.dat and Model_1.dat are checked independently; only the first
                    // is read.
                    mohidData = Path.Combine(projectDomain, "data\\Lagrangian_1.dat");
                    FileInfo fileInfo = new FileInfo(mohidData);
                    if (fileInfo == null || !fileInfo.Exists) errorLog += "Invalid mohid " + serviceMapping.ProjectName + " Lagrangian_1.dat file path " + mohidData + "\n";
                    else
                    {
                        TextReader tr = new StreamReader(mohidData);
                        string content = tr.ReadToEnd();
                        tr.Close();
                        // The marker "<BeginModelPriority>" is 20 characters long, so adding 20
                        // skips past it to the list that follows. Without both markers the list is
                        // empty, which the check below reports.
                        int begin = content.IndexOf("<BeginModelPriority>");
                        int end = begin < 0 ? -1 : content.IndexOf("<EndModelPriority>", begin);
                        content = end < 0 ? "" : content.Substring(begin + 20, end - begin - 20);
                        serviceMapping.DomainsPriority = content.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        // Reversing puts the last listed domain first: lines A, B, C become C, B,
                        // A. Splitting is on carriage return and line feed only, so a line of
                        // spaces would survive as an entry.
                        Array.Reverse(serviceMapping.DomainsPriority);
                        if (serviceMapping.DomainsPriority.Length == 0) errorLog += "Mohid project definitions does not contain domains " + mohidData + "\n";
                    }

                    mohidData = Path.Combine(projectDomain, "data\\Model_1.dat");
                    fileInfo = new FileInfo(mohidData);
                    if (fileInfo == null || !fileInfo.Exists) errorLog += "Invalid mohid " + serviceMapping.ProjectName + " Model_1.dat file path " + mohidData + "\n";
                }

                // The engine must be the single .exe in the domain's exe folder; when that folder
                // has none, GeneralData\exe under the project folder is tried instead, and it too
                // must hold exactly one.
                string mohidExe = Path.Combine(projectDomain, "exe");
                dirInfo = new DirectoryInfo(mohidExe);
                if (dirInfo == null || !dirInfo.Exists) errorLog += "Invalid mohid " + serviceMapping.ProjectName + " executable directory path " + mohidExe + "\n";
                else
                {
                    // Engine is stored relative to the project folder, prefixed with
                    // BaseDomain\exe or GeneralData\exe, so createWorkingDirectories can join it
                    // onto each copy's folder.
                    FileInfo[] fileInfos = dirInfo.GetFiles("*.exe");
                    if (fileInfos.Length == 0)
                    {
                        mohidExe = Path.Combine(projectName, "GeneralData\\exe");
                        dirInfo = new DirectoryInfo(mohidExe);
                        // The assignment inside the condition replaces fileInfos with the fallback
                        // folder's listing, which the branches below then test.
                        if (dirInfo == null || !dirInfo.Exists || (fileInfos = dirInfo.GetFiles("*.exe")).Length == 0)
                            errorLog += "Missing mohid " + serviceMapping.ProjectName + " executable engine on path " + mohidExe + "\n";
                        else if (fileInfos.Length > 1) errorLog += "Multiple mohid " + serviceMapping.ProjectName + " executable engine on path " + mohidExe + "\n";
                        else if (fileInfos[0] == null || !fileInfos[0].Exists) errorLog += "Invalid mohid " + serviceMapping.ProjectName + " executable engine path " + mohidExe + "\n";
                        else serviceMapping.Engine = "GeneralData\\exe\\" + fileInfos[0].Name;
                    }
                    else if (fileInfos.Length > 1) errorLog += "Multiple mohid " + serviceMapping.ProjectName + " executable engine on path " + mohidExe + "\n";
                    else if (fileInfos[0] == null || !fileInfos[0].Exists) errorLog += "Invalid mohid " + serviceMapping.ProjectName + " executable engine path " + mohidExe + "\n";
                    else serviceMapping.Engine = serviceMapping.BaseDomain + "\\exe\\" + fileInfos[0].Name;
                }

                // The res folder must already exist; unlike the working and results folders it is
                // never created here.
                string mohidRes = Path.Combine(projectDomain, "res");
                dirInfo = new DirectoryInfo(mohidRes);
                if (dirInfo == null || !dirInfo.Exists) errorLog += "Invalid mohid " + serviceMapping.ProjectName + " result directory path " + mohidRes + "\n";
            }

            return errorLog;
        }
        /// <summary>
        /// Creates the working folder when missing; a creation exception becomes a message, and the
        /// final existence check reports a folder that is still absent, so one failure can yield
        /// two messages.
        /// </summary>
        private string validateAndCreateWorkingDirectory()
        {
            string errorLog = "";
            if (String.IsNullOrEmpty(serviceIndex.WorkingDir)) errorLog += "Invalid mohid working directory path " + serviceIndex.WorkingDir + "\n";
            else
            {
                if (!Directory.Exists(serviceIndex.WorkingDir))
                {
                    try
                    {
                        Directory.CreateDirectory(serviceIndex.WorkingDir);
                    }
                    catch (Exception exception)
                    {
                        errorLog += "Exception creating working directory " + exception.Message;
                    }
                }

                if (!Directory.Exists(serviceIndex.WorkingDir)) errorLog += "Invalid mohid working directory " + serviceIndex.WorkingDir + "\n";
            }

            return errorLog;
        }
        /// <summary>
        /// Same steps as the working folder, applied to ResultsDir.
        /// </summary>
        private string validateAndCreateResultsDirectory()
        {
            string errorLog = "";
            if (String.IsNullOrEmpty(serviceIndex.ResultsDir)) errorLog += "Invalid mohid results directory path " + serviceIndex.ResultsDir + "\n";
            else
            {
                if (!Directory.Exists(serviceIndex.ResultsDir))
                {
                    try
                    {
                        Directory.CreateDirectory(serviceIndex.ResultsDir);
                    }
                    catch (Exception exception)
                    {
                        errorLog += "Exception creating results directory " + exception.Message;
                    }
                }

                if (!Directory.Exists(serviceIndex.ResultsDir)) errorLog += "Invalid mohid results directory " + serviceIndex.ResultsDir + "\n";
            }

            return errorLog;
        }
        /// <summary>
        /// Runs only after a clean validation pass and holds the locked monitor throughout, so no
        /// claim or return can happen while copies are replaced.
        /// </summary>
        private void createWorkingDirectories()
        {
            lock (locked) {
            // Monitor.Wait releases the lock while waiting; Unlock removes claims without
            // signalling, so the count is re-read only as each 10-second wait times out, with no
            // limit on the total wait.
            while (locked.Count > 0)
            {
                Monitor.Wait(locked, 10000);
            }

            // Cleared before the folders are deleted, so no caller can be handed a copy that is
            // being removed.
            directories.Clear();

            try
            {
                // Every subfolder of WorkingDir is deleted, not only earlier copies; a failure is
                // logged and copying still goes ahead, with File.Copy overwriting files left
                // behind.
                String[] dirs = Directory.GetDirectories(serviceIndex.WorkingDir);
                foreach (String dir in dirs)
                    Directory.Delete(dir, true);
            }
            catch (Exception exception)
            {
                Console.WriteLine("Exception cleaning working directory " + exception.Message);
            }

            string createDir = "";
            string copyDir = "";
            foreach(ServiceMapping serviceMapping in serviceIndex.Mappings)
            {
                for(int i=0;i<serviceIndex.InstancesNumber;i++){
                    copyDir = Path.Combine(serviceIndex.ReferenceWorkingDir, serviceMapping.ProjectName);
                    // The instance index is appended to the folder name itself: project P with
                    // InstancesNumber 3 yields WorkingDir\P0, P1 and P2, each a full copy of the
                    // reference project folder.
                    createDir = Path.Combine(serviceIndex.WorkingDir, serviceMapping.ProjectName) + i;
                    copyDirectory(copyDir, createDir);
                    // Each copy is registered with its project name as Type, which
                    // getFreeWorkingArea matches exactly.
                    directories.Add(new WorkingArea()
                    {
                        Directory = createDir,
                        Type = serviceMapping.ProjectName,
                        MohidEngine = Path.Combine(createDir, serviceMapping.Engine)
                    });
                }
            }
            }
        }
        /// <summary>
        /// Recursively copies Src into Dst, creating Dst if needed and overwriting existing files;
        /// entries in Dst that are absent from Src are left in place.
        /// </summary>
        private void copyDirectory(string Src, string Dst)
        {
            if (!Directory.Exists(Dst)) Directory.CreateDirectory(Dst);
            string[] Files = Directory.GetFileSystemEntries(Src);
            foreach (string Element in Files)
            {
                string fileName = Path.Combine(Dst, Path.GetFileName(Element));
                if (Directory.Exists(Element)) copyDirectory(Element, fileName);
                else File.Copy(Element, fileName, true);
            }
        }
        /// <summary>
        /// String.Equals is ordinal and case-sensitive; First throws InvalidOperationException when
        /// no mapping matches, and the first match wins when names repeat.
        /// </summary>
        internal ServiceMapping GetServiceMapping(string mohidProject)
        {
            ServiceMapping serviceMapping = serviceIndex.Mappings.Where(m => m.ProjectName.Equals(mohidProject)).First();
            return serviceMapping;
        }
        /// <summary>
        /// Reflects the last validation pass only; a construction that skipped validation leaves it
        /// unchanged.
        /// </summary>
        internal bool IsValidConfiguration() 
        {
            return validConfiguration;
        }
        internal ServiceIndex GetServiceIndex()
        {
            return serviceIndex;
        }
        /// <summary>
        /// Returning an area that is not claimed does nothing. No waiting thread is signalled, so
        /// waiters notice the release only when their own wait times out.
        /// </summary>
        internal void Unlock(WorkingArea workingArea)
        {
            lock (locked) {
                if (locked.Contains(workingArea))
                    locked.Remove(workingArea);
            }
        }
        /// <summary>
        /// Waits up to five minutes from entry for an unclaimed area of the given type and returns
        /// null if none frees in time; the caller holds the returned area until it passes it to
        /// Unlock.
        /// </summary>
        internal WorkingArea getFreeWorkingArea(string mohidDomain) {   
            WorkingArea workingArea = null;
            DateTime timout = DateTime.Now.Add(new TimeSpan(0, 5, 0));
            
            // Each search and claim runs under the lock on the locked list, which is released
            // during each pause, so two callers can never claim the same copy.
            lock (locked) {
                while (timout > DateTime.Now)
                {
                    // An area qualifies when its Type equals mohidDomain exactly and it is not
                    // claimed; with no areas of that type at all, the call spends the full five
                    // minutes and returns null.
                    List<WorkingArea> list = directories.Where(p => p.Type.Equals(mohidDomain) && !locked.Contains(p)).ToList();
                    if (list.Count > 0)
                    {
                        workingArea = list.First();
                        locked.Add(workingArea);
                        break;
                    }
                    // Releases the lock for up to five seconds so Unlock and other claimers can
                    // run, then searches again.
                    Monitor.Wait(locked, 5000);
                } 
            }
            return workingArea;            
        }
    }
}
