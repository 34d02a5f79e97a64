/*
 * Refreshes the environmental data files behind the layers of the latest saved download set, as a
 * scheduled Quartz job. Execute reads the newest download set from the project data and copies its
 * bounding box and day counts into fields. It then runs five catalogue queries in turn:
 * bathymetry, currents, temperature/salinity, wind and waves. Each catalogue entry that matches a
 * layer's provider, solution and model and reaches at least tomorrow is handed to download.
 * download fetches the entry as an HDF5 file and then as a NetCDF file. Both methods share the
 * client, the layer list, the log buffer and a per-run download counter, so Execute must set these
 * before any download call.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using ValroDor.Client.Proxy.LuceneDataServiceProxy;
using ValroDor.Controls.WPF.EmissionSimulation;
using ValroDor.Controls.WPF.EmissionSimulation.DataDownloads;
using Quartz;
using System.Collections.Generic;

namespace Valrodor.Server.EmissionSimulationUpdateService
{
    /// <summary>
    /// Quartz will not start a second run of this job while one is running, so two runs never write
    /// the same data files or the same daily log at once. Execute resets all of its state at the
    /// start of each run.
    /// </summary>
    [DisallowConcurrentExecution]
    public class UpdateLayersJob : IJob
    {
        /// <summary>
        /// Service client shared by Execute for the catalogue queries and by download for the file
        /// requests. It is created fresh in each run and closed at the end.
        /// </summary>
        private I4DDataServiceClient client;
        /// <summary>
        /// Days before now that download asks for. Forecast is the number of days after now. Both
        /// are copied from the download set before any download call.
        /// </summary>
        private int Hindcast;
        private int Forecast;
        /// <summary>
        /// Bounding box of the download set in latitude/longitude. It is used by every catalogue
        /// query and every file request.
        /// </summary>
        private double LowerLeftX;
        private double LowerLeftY;
        private double UpperRightX;
        private double UpperRightY;
        /// <summary>
        /// All files of the newest download set, flattened across its downloaded jobs. download
        /// clears their IsAvailable flags, and Execute sets them again for each layer it fetches.
        /// </summary>
        private List<DownloadFile> layers;
        /// <summary>
        /// Run log buffer. Each write to logPath replaces the file with the whole buffer so far.
        /// </summary>
        private System.Text.StringBuilder sb;
        /// <summary>
        /// One log file per calendar day in the common documents folder. A second run on the same
        /// day overwrites the first run's log, because the buffer starts empty each run.
        /// </summary>
        private string logPath;
        /// <summary>
        /// Counts HDF5 files written completely in this run. download uses it to tell its first
        /// call from later ones.
        /// </summary>
        private int countDownloads = 0;

        /// <summary>
        /// Contains no await, so the whole run, including the two-second polling waits in download,
        /// executes synchronously on the Quartz worker thread.
        /// </summary>
        public async System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        {
            const string jobDataLog = "GarsazaSpillSimulatorUpdate";
            const string jobDataEvent = "Oil Spill Simulator";

            // The file name is the constant prefix plus today's date as yyyyMMdd plus .txt, for
            // example the prefix followed by 20240305.txt.
            logPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments), jobDataLog + DateTime.Now.ToString("yyyyMMdd") + ".txt");

            // Reset so that the first download call of this run clears all layer flags.
            countDownloads = 0;

            // Loads the named project data into DataManager.Current before anything reads from it.
            DataManager.Current.ConfigureProjectData("Garsaza Oil Client");

            DataManager dm = DataManager.Current;

            client = new I4DDataServiceClient();

            layers = new System.Collections.Generic.List<DownloadFile>();

            sb = new System.Text.StringBuilder();

            sb.AppendLine("Starting " + jobDataEvent + " Update Layers Job!");

            if(DataManager.Current != null)
                sb.AppendLine("DataManager.Current != null");
            else
            {
                // Writes the log at once so this message reaches disk.
                sb.AppendLine("DataManger.Current == null");

                File.WriteAllText(logPath, sb.ToString());
            }

            // Only the last download job and its last download set are used; all earlier entries
            // are ignored. If the last job has no download sets, Last() throws
            // InvalidOperationException.
            if (DataManager.Current.Data.DownloadJobs.Count > 0)
            {
                sb.AppendLine("DataManager.Current.Data.DownloadJobs.Count > 0");

                DownloadSet downloadSet = DataManager.Current.Data.DownloadJobs.Last().DownloadSets.Last();

                // A set with no downloads queries nothing and saves nothing. Only the final log
                // write and the client close follow.
                if (downloadSet.Downloads.Count > 0)
                {
                    // Copied into fields because download builds its requests from them, not from
                    // the download set.
                    Hindcast = downloadSet.Hindcast;
                    Forecast = downloadSet.Forecast;
                    LowerLeftX = downloadSet.LowerLeftX;
                    LowerLeftY = downloadSet.LowerLeftY;
                    UpperRightX = downloadSet.UpperRightX;
                    UpperRightY = downloadSet.UpperRightY;
                    // Each file's ProvidedLayer is logged as it is added, so the log lists every
                    // layer considered in this run.
                    foreach (DownloadedJob downloaded in downloadSet.Downloads)
                    {
                        foreach (DownloadFile downloadFile in downloaded.Files)
                        {
                            sb.AppendLine(downloadFile.ProvidedLayer);
                            layers.Add(downloadFile);
                        }
                    }


                    #region Download Bathymetry

                    // The bathymetry query asks for the variables bathymetry and u inside the
                    // bounding box, from any of the listed providers. Unlike the four later
                    // queries, it has no storage condition.
                    DataRequest dataRequest = new DataRequest()
                    {
                        TypeMatchs = new List<TypeMatch>()
                        {
                            new MatchVariables()
                            {
                                Values = new List<MatchVariable>()
                                    {
                                        new MatchVariable()
                                        {
                                            Variable = new Variable()
                                            {
                                                Name = "bathymetry",
                                            },
                                        },
                                        new MatchVariable()
                                        {
                                            Variable = new Variable()
                                            {
                                                Name = "u",
                                            },
                                        },
                                    },
                            },
                            new MatchCoordinatePoint()
                            {
                                TypeCoordinatePoint = new CoordinatePointArea()
                                {
                                    LowerLeft = new Point()
                                    {
                                        X = LowerLeftX,
                                        Y = LowerLeftY,
                                    },
                                    UpperRight = new Point()
                                    {
                                        X = UpperRightX,
                                        Y = UpperRightY,
                                    },
                                    CoordinateSystem = CoordinateSystem.LatLon,
                                },
                            },
                            addPossibleSolutionsMatchProviders(),
                        }
                    };

                    // Every returned entry is compared with every bathymetry layer. If several
                    // entries match one layer, each is downloaded to the same path in turn, and
                    // the last one's files remain.
                    var dataInfos = client.GetDataInfos(dataRequest);
                    foreach (var layer in layers.Where(x => x.Category == LayerCategory.Bathymetry))
                    {
                        foreach (var dataInfo in dataInfos)
                        {
                            // Keeps only entries whose time interval ends at or after midnight at
                            // the start of tomorrow. For example, an entry ending today at 23:00
                            // is skipped, and one ending tomorrow at 00:00 passes. The name
                            // comparison is exact and case-sensitive.
                            if (dataInfo.TimeInterval.End >= DateTime.Today.AddDays(1))
                                if (dataInfo.Provider.Name.Equals(layer.Provider) && dataInfo.Solution.Name.Equals(layer.Solution) && dataInfo.Model.Name.Equals(layer.Model))
                                {
                                    // The path has no extension; download adds .hdf5 and .nc
                                    // itself. Spaces are removed from each name, so provider "Sea
                                    // Lab", model "Model A" and solution "Run 1" give
                                    // BathymetrySeaLabModelARun1.
                                    string pathToFile = Path.Combine(DataManager.Current.BathymetryFolder, "Bathymetry" + dataInfo.Provider.Name.Replace(" ", "") + dataInfo.Model.Name.Replace(" ", "") + dataInfo.Solution.Name.Replace(" ", ""));
                                    // Like the other categories, this one sets
                                    // IsAvailable after downloading.
                                    download(dataInfo, pathToFile);
                                    layer.IsAvailable = true;
                                }
                        }
                    }

                    #endregion

                    #region Download Currents

                    // Only the currents section writes progress lines for every entry it sees.
                    sb.AppendLine("Start Download Currents");

                    // Asks for u and v, adds a storage condition with an EQ comparison against a
                    // file created now, and uses the same box and provider list.
                    dataRequest = new DataRequest
                    {
                        TypeMatchs = new List<TypeMatch>()
                        {
                            new MatchVariables()
                            {
                                Values = new List<MatchVariable>()
                                    {
                                        new MatchVariable()
                                        {
                                            Variable = new Variable()
                                            {
                                                Name = "u",
                                            },
                                        },
                                        new MatchVariable()
                                        {
                                            Variable = new Variable()
                                            {
                                                Name = "v",
                                            },
                                        },
                                    },
                            },
                            new MatchCoordinatePoint()
                            {
                                TypeCoordinatePoint = new CoordinatePointArea()
                                {
                                    LowerLeft = new Point()
                                    {
                                        X = LowerLeftX,
                                        Y = LowerLeftY,
                                    },
                                    UpperRight = new Point()
                                    {
                                        X = UpperRightX,
                                        Y = UpperRightY,
                                    },
                                    CoordinateSystem = CoordinateSystem.LatLon,
                                },
                            },
                            new MatchStorage()
                            {
                                TypeStorage = new StorageFile()
                                {
                                    Created = DateTime.Now,
                                },
                                ComparisonType = ComparisonType.EQ,
                            },
                            addPossibleSolutionsMatchProviders(),
                        }
                    };

                    // Replaces the bathymetry results; the currents layers are matched only
                    // against this new list.
                    dataInfos = client.GetDataInfos(dataRequest);
                    foreach (var layer in layers.Where(x => x.Category == LayerCategory.Currents))
                    {
                        // Logged once per currents layer, before its inner loop over all entries.
                        sb.AppendLine("Iterating Currents:");
                        foreach (var dataInfo in dataInfos)
                        {
                            // Same cut-off as bathymetry: the entry must reach at least the start
                            // of tomorrow.
                            if (dataInfo.TimeInterval.End >= DateTime.Today.AddDays(1))
                            {
                                // Logs every entry that passes the time test, whether or not it
                                // matches the layer, which helps show why a layer found no match.
                                sb.AppendLine("Exists Forecast: " + dataInfo.Provider.Name.Replace(" ", "") + dataInfo.Model.Name.Replace(" ", "") + dataInfo.Solution.Name.Replace(" ", ""));
                                if (dataInfo.Provider.Name.Equals(layer.Provider) && dataInfo.Solution.Name.Equals(layer.Solution) && dataInfo.Model.Name.Equals(layer.Model))
                                {
                                    // Files go to the currents folder with the prefix Current, for
                                    // example CurrentSeaLabModelARun1.hdf5 and .nc after download.
                                    string pathToFile = Path.Combine(DataManager.Current.CurrentsFolder, "Current" + dataInfo.Provider.Name.Replace(" ", "") + dataInfo.Model.Name.Replace(" ", "") + dataInfo.Solution.Name.Replace(" ", ""));
                                    download(dataInfo, pathToFile);
                                    layer.IsAvailable = true;
                                }
                            }
                        }
                    }

                    #endregion

                    #region Download Temp Salinity

                    // Temperature and salinity are asked for together, with the same box, storage
                    // condition and provider list as currents.
                    dataRequest = new DataRequest
                    {
                        TypeMatchs = new List<TypeMatch>()
                        {
                            new MatchVariables()
                            {
                                Values = new List<MatchVariable>()
                                    {
                                        new MatchVariable()
                                        {
                                            Variable = new Variable()
                                            {
                                                Name = "salinity",
                                            },
                                        },
                                        new MatchVariable()
                                        {
                                            Variable = new Variable()
                                            {
                                                Name = "temperature",
                                            },
                                        },
                                    },
                            },
                            new MatchCoordinatePoint()
                            {
                                TypeCoordinatePoint = new CoordinatePointArea()
                                {
                                    LowerLeft = new Point()
                                    {
                                        X = LowerLeftX,
                                        Y = LowerLeftY,
                                    },
                                    UpperRight = new Point()
                                    {
                                        X = UpperRightX,
                                        Y = UpperRightY,
                                    },
                                    CoordinateSystem = CoordinateSystem.LatLon,
                                },
                            },
                            new MatchStorage()
                            {
                                TypeStorage = new StorageFile()
                                {
                                    Created = DateTime.Now,
                                },
                                ComparisonType = ComparisonType.EQ,
                            },
                            addPossibleSolutionsMatchProviders(),
                        }
                    };

                    dataInfos = client.GetDataInfos(dataRequest);
                    // Only layers of the TemperatureSalinity category are matched against these
                    // results.
                    foreach (var layer in layers.Where(x => x.Category == LayerCategory.TemperatureSalinity))
                    {
                        foreach (var dataInfo in dataInfos)
                        {
                            if (dataInfo.TimeInterval.End >= DateTime.Today.AddDays(1))
                                if (dataInfo.Provider.Name.Equals(layer.Provider) && dataInfo.Solution.Name.Equals(layer.Solution) && dataInfo.Model.Name.Equals(layer.Model))
                                {
                                    // Files go to the temperature/salinity folder with the prefix
                                    // TempSalinity.
                                    string pathToFile = Path.Combine(DataManager.Current.TempSalinityFolder, "TempSalinity" + dataInfo.Provider.Name.Replace(" ", "") + dataInfo.Model.Name.Replace(" ", "") + dataInfo.Solution.Name.Replace(" ", ""));
                                    download(dataInfo, pathToFile);
                                    layer.IsAvailable = true;
                                }
                        }
                    }

                    #endregion

                    #region Download Wind

                    // Wind is requested as its two components x_wind and y_wind.
                    dataRequest = new DataRequest
                    {
                        TypeMatchs = new List<TypeMatch>()
                        {
                            new MatchVariables()
                            {
                                Values = new List<MatchVariable>()
                                    {
                                        new MatchVariable()
                                        {
                                            Variable = new Variable()
                                            {
                                                Name = "x_wind",
                                            },
                                        },
                                        new MatchVariable()
                                        {
                                            Variable = new Variable()
                                            {
                                                Name = "y_wind",
                                            },
                                        },
                                    },
                            },
                            new MatchCoordinatePoint()
                            {
                                TypeCoordinatePoint = new CoordinatePointArea()
                                {
                                    LowerLeft = new Point()
                                    {
                                        X = LowerLeftX,
                                        Y = LowerLeftY,
                                    },
                                    UpperRight = new Point()
                                    {
                                        X = UpperRightX,
                                        Y = UpperRightY,
                                    },
                                   CoordinateSystem = CoordinateSystem.LatLon,
                                },
                            },
                            new MatchStorage()
                            {
                                TypeStorage = new StorageFile()
                                {
                                    Created = DateTime.Now,
                                },
                                ComparisonType = ComparisonType.EQ,
                            },
                            addPossibleSolutionsMatchProviders(),
                        }
                    };

                    dataInfos = client.GetDataInfos(dataRequest);
                    // Only layers of the Wind category are matched against these results.
                    foreach (var layer in layers.Where(x => x.Category == LayerCategory.Wind))
                    {
                        foreach (var dataInfo in dataInfos)
                        {
                            if (dataInfo.TimeInterval.End >= DateTime.Today.AddDays(1))
                                if (dataInfo.Provider.Name.Equals(layer.Provider) && dataInfo.Solution.Name.Equals(layer.Solution) && dataInfo.Model.Name.Equals(layer.Model))
                                {
                                    // Files go to the wind folder with the prefix Wind.
                                    string pathToFile = Path.Combine(DataManager.Current.WindFolder, "Wind" + dataInfo.Provider.Name.Replace(" ", "") + dataInfo.Model.Name.Replace(" ", "") + dataInfo.Solution.Name.Replace(" ", ""));
                                    download(dataInfo, pathToFile);
                                    layer.IsAvailable = true;
                                }
                        }
                    }

                    #endregion

                    #region Download Waves

                    // The waves query lists four variables: height, mean direction and the two
                    // components.
                    dataRequest = new DataRequest
                    {
                        TypeMatchs = new List<TypeMatch>()
                        {
                            new MatchVariables()
                            {
                                Values = new List<MatchVariable>()
                                    {
                                        new MatchVariable()
                                        {
                                            Variable = new Variable()
                                            {
                                                Name = "significant_wave_height",
                                            },
                                        },
                                        new MatchVariable()
                                        {
                                            Variable = new Variable()
                                            {
                                                Name = "mean_wave_direction",
                                            },
                                        },
                                        new MatchVariable()
                                        {
                                            Variable = new Variable()
                                            {
                                                Name = "wave_x",
                                            },
                                        },
                                        new MatchVariable()
                                        {
                                            Variable = new Variable()
                                            {
                                                Name = "wave_y",
                                            },
                                        },
                                    },
                            },
                            new MatchCoordinatePoint()
                            {
                                TypeCoordinatePoint = new CoordinatePointArea()
                                {
                                    LowerLeft = new Point()
                                    {
                                        X = LowerLeftX,
                                        Y = LowerLeftY,
                                    },
                                    UpperRight = new Point()
                                    {
                                        X = UpperRightX,
                                        Y = UpperRightY,
                                    },
                                   CoordinateSystem = CoordinateSystem.LatLon,
                                },
                            },
                            new MatchStorage()
                            {
                                TypeStorage = new StorageFile()
                                {
                                    Created = DateTime.Now,
                                },
                                ComparisonType = ComparisonType.EQ,
                            },
                            addPossibleSolutionsMatchProviders(),
                        }
                    };

                    dataInfos = client.GetDataInfos(dataRequest);
                    // Only layers of the Waves category are matched against these results.
                    foreach (var layer in layers.Where(x => x.Category == LayerCategory.Waves))
                    {
                        foreach (var dataInfo in dataInfos)
                        {
                            if (dataInfo.TimeInterval.End >= DateTime.Today.AddDays(1))
                                if (dataInfo.Provider.Name.Equals(layer.Provider) && dataInfo.Solution.Name.Equals(layer.Solution) && dataInfo.Model.Name.Equals(layer.Model))
                                {
                                    // Files go to the waves folder with the prefix Waves.
                                    string pathToFile = Path.Combine(DataManager.Current.WavesFolder, "Waves" + dataInfo.Provider.Name.Replace(" ", "") + dataInfo.Model.Name.Replace(" ", "") + dataInfo.Solution.Name.Replace(" ", ""));
                                    download(dataInfo, pathToFile);
                                    layer.IsAvailable = true;
                                }
                        }
                    }

                    #endregion

                    // The availability set above is saved in the project data, from which the desktop program loads its layers.
                    dm.SaveDataSources();
                }

            }
            else
            {
                // Nothing is queried or saved when the project has no download jobs; only the log
                // is written.
                sb.AppendLine("DataManager.Current.Data.DownloadJobs.Count == 0");
            }

            // Final log write with the full run history. It is reached only if nothing above
            // threw.
            File.WriteAllText(logPath, sb.ToString());

            // The client is closed only after the log is written, and not if an exception escaped
            // earlier.
            client.Close();
        }

        /// <summary>
        /// Fetches one catalogue entry as an HDF5 file and then as a NetCDF file next to it. Each
        /// request is polled until it leaves Pending, and the stream is copied to disk only on
        /// Completed. It relies on the fields Execute set: client, layers, sb, logPath, the day
        /// counts and the box.
        /// </summary>
        private void download(DataInfo di, string pathToFile)
        {
            // On the first call of a run, every layer is marked unavailable. Execute then marks
            // each layer it fetches, so only layers handled in this run end up available when
            // saved. countDownloads grows only after a completed HDF5 write, so this reset also
            // runs again on later calls until one succeeds, clearing flags set by earlier calls.
            if (countDownloads == 0)
            {
                sb.AppendLine("countDownloads == 0");
                foreach (DownloadFile layer in layers)
                {
                    layer.IsAvailable = false;
                }
            }
            // Removes the previous HDF5 file for this path before requesting a new one. Any error
            // from the check or delete is swallowed, and the FileMode.Create below would truncate
            // the file anyway.
            if (countDownloads >= 0)
            {
                sb.AppendLine("countDownloads == " + countDownloads);
                try
                {
                    if (File.Exists(Path.ChangeExtension(pathToFile, ".hdf5")))
                        File.Delete(Path.ChangeExtension(pathToFile, ".hdf5"));
                }
                catch
                {
                }
            }

            // The window is relative to the current time, not to midnight. With Hindcast 2 and
            // Forecast 3 at 10:00 on day D, it runs from D-2 10:00 to D+3 10:00.
            DateTime start = DateTime.Now.AddDays(-Hindcast);
            DateTime end = DateTime.Now.AddDays(Forecast);

            // Built once and reused unchanged for both the HDF5 and the NetCDF request.
            DataRequest dataRequest = new DataRequest
            {
                TypeMatchs = new List<TypeMatch>(),
            };

            // The same bounding box that Execute used for the catalogue query.
            dataRequest.TypeMatchs.Add(new MatchCoordinatePoint()
                    {
                        TypeCoordinatePoint = new CoordinatePointArea()
                        {
                            LowerLeft = new Point()
                            {
                                X = LowerLeftX,
                                Y = LowerLeftY,
                            },
                            UpperRight = new Point()
                            {
                                X = UpperRightX,
                                Y = UpperRightY,
                            },
                            CoordinateSystem = CoordinateSystem.LatLon,
                        },
                    });

            // Limits the file to the hindcast/forecast window computed above.
            dataRequest.TypeMatchs.Add(new MatchTime
            {
                TypeTime = new TimeInterval()
                {
                    Start = start,
                    End = end,
                }
            });

            // Provider, solution and model are the objects taken from the matched catalogue entry,
            // so the file request names exactly that entry.
            dataRequest.TypeMatchs.Add(new MatchProvider
            {
                Provider = di.Provider,
            });

            dataRequest.TypeMatchs.Add(new MatchSolution()
            {
                Solution = di.Solution,
            });

            dataRequest.TypeMatchs.Add(new MatchModel()
            {
                Model = di.Model,
            });

            // Requests every variable the entry lists, not just the ones named in Execute's query.
            // Each variable is copied by name only.
            List<MatchVariable> mvs = new List<MatchVariable>();

            foreach (Variable v in di.Variables.Values)
            {
                sb.AppendLine("variable: " + v.Name);
                mvs.Add(new MatchVariable()
                {
                    Variable = new Variable()
                    {
                        Name = v.Name,
                    },
                });
            }

            // Flushes the log before the long blocking requests, so the variable list reaches disk
            // even if a request never finishes.
            File.WriteAllText(logPath, sb.ToString());

            dataRequest.TypeMatchs.Add(new MatchVariables()
            {
                Values = mvs,
            });

            // Rebuilds the path from its directory and file name without extension plus .hdf5.
            // GetFileNameWithoutExtension also cuts anything after a dot inside the names, so a
            // model named "V2.1" would shorten the file name.
            string cachedNC = Path.Combine(Path.GetDirectoryName(pathToFile), Path.GetFileNameWithoutExtension(pathToFile)) + ".hdf5";
            sb.AppendLine("Trying to download: " + cachedNC);
            // Returns a request id, which the status and file calls below take by reference.
            RequestId reqId = client.RequestFile(dataRequest, new ResultFile() { FileType = FileType.HDF5, });


            DataStatus status;
            // Polls every two seconds for as long as the status is Pending. Any other status,
            // including a failure, ends the loop, and the caller thread blocks throughout.
            while ((status = client.GetDataStatus(ref reqId)).Status == StatusType.Pending)
            {
                System.Threading.Thread.Sleep(2000);
            }

            sb.AppendLine("Status: " + status.Status);

            // On any status other than Completed, no HDF5 file is written and countDownloads does
            // not change, but the NetCDF request below still runs.
            if (status.Status == StatusType.Completed)
            {

                int rl = 0;
                System.IO.Stream stream = null;
                FileMetaData fileMetaData = null;

                // The file content comes back through the stream reference argument; the returned
                // metadata and the length argument are not read afterwards.
                fileMetaData = client.GetFile(null, ref reqId, ref rl, ref stream);
                // FileMode.Create makes a new file or truncates an existing one. FileShare.None
                // keeps other processes from opening it while it is written.
                using (FileStream fs = new FileStream(cachedNC, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    sb.AppendLine("Start writing: " + cachedNC);
                    const int bufferLen = 4096;
                    byte[] buffer = new byte[bufferLen];
                    int count = 0;
                    // Copies in 4096-byte chunks until Read returns 0, which marks the end of the
                    // stream. Each write uses count, because the last chunk is usually shorter
                    // than the buffer.
                    while ((count = stream.Read(buffer, 0, bufferLen)) > 0)
                    {
                        fs.Write(buffer, 0, count);
                    }
                    fs.Close();
                    stream.Close();
                    sb.AppendLine("Finished writing: " + cachedNC);
                    // Counted only after the whole HDF5 file has been written. This is what ends
                    // the layer reset on later calls and enables the NetCDF delete below.
                    countDownloads++;
                }
            }

            // Same base name as the HDF5 file, with the .nc extension.
            cachedNC = Path.Combine(Path.GetDirectoryName(pathToFile), Path.GetFileNameWithoutExtension(pathToFile)) + ".nc";
            sb.AppendLine("Trying to download: " + cachedNC);
            // Same request as before, asking for a NetCDF result instead of HDF5.
            reqId = client.RequestFile(dataRequest, new ResultFile() { FileType = FileType.NETCDF, });


            DataStatus status2;
            // Same unbounded two-second polling as for the HDF5 request.
            while ((status2 = client.GetDataStatus(ref reqId)).Status == StatusType.Pending)
            {
                System.Threading.Thread.Sleep(2000);
            }

            sb.AppendLine("Status: " + status2.Status);

            if (status2.Status == StatusType.Completed)
            {

                // The old .nc file is removed only once at least one HDF5 file has been written in
                // this run, including the one just fetched. Errors are swallowed, as in the HDF5
                // delete.
                if (countDownloads >= 1)
                {
                    sb.AppendLine("countDownloads == " + countDownloads);
                    try
                    {
                        if (File.Exists(cachedNC))
                            File.Delete(cachedNC);
                    }
                    catch
                    {
                    }
                }

                int rl = 0;
                System.IO.Stream stream = null;
                FileMetaData fileMetaData = null;

                // Same stream handover as for the HDF5 file. The copy below does not touch
                // countDownloads, so only HDF5 results are counted.
                fileMetaData = client.GetFile(null, ref reqId, ref rl, ref stream);
                using (FileStream fs = new FileStream(cachedNC, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    sb.AppendLine("Start writing: " + cachedNC);
                    const int bufferLen = 4096;
                    byte[] buffer = new byte[bufferLen];
                    int count = 0;
                    while ((count = stream.Read(buffer, 0, bufferLen)) > 0)
                    {
                        fs.Write(buffer, 0, count);
                    }
                    fs.Close();
                    stream.Close();
                    sb.AppendLine("Finished writing: " + cachedNC);
                }
            }
        }


        /// <summary>
        /// Builds a new provider condition on each call and combines six fixed provider names with
        /// Or, so an entry from any one of them passes this part of a query. Each of the five
        /// catalogue queries in Execute adds one of these.
        /// </summary>
        private MatchProviders addPossibleSolutionsMatchProviders()
        {
            return new MatchProviders()
            {
                ListAggregationType = ListAggregationType.Or,

                Values = new List<MatchProvider>()
                {
                    new MatchProvider() { Provider = new Provider() { Name = "Ifremer" } },
                    new MatchProvider() { Provider = new Provider() { Name = "IST" } },
                    new MatchProvider() { Provider = new Provider() { Name = "Marine Institute" } },
                    new MatchProvider() { Provider = new Provider() { Name = "MeteoGalicia" } },
                    new MatchProvider() { Provider = new Provider() { Name = "MyOcean" } },
                    new MatchProvider() { Provider = new Provider() { Name = "NOAA" } },
                }
            };
        }
    }
}
