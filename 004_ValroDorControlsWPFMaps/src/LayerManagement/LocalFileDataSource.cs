/*
 * Keeps a local copy of a server-side grid data file for one domain, downloading it on a
 * BackgroundWorker and retrying with a growing delay. StartDownload raises DownLoadStarted and
 * runs worker_DoWork, which gets a file name, size, units and stream from DataServiceClient and
 * copies the stream into a temporary file. worker_RunWorkerCompleted then either moves that file
 * into place and saves the .lds record, or schedules a retry. Whether any handler is attached to
 * DownLoadStarted decides whether retries and rescheduling go on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Threading;
using ValroDor.Client.Proxy.DataServiceProxy;
using ValroDor.TimeSeries.Domain;
using Galretor.Controls.Utilities;
using Galretor.Maps.Base;
using Galretor.TimeManager;

namespace ValroDor.Controls.WPF.Maps.LayerManagement
{
    [Serializable]
    public class LocalFileDataSource : Serializable<LocalFileDataSource>, IEquatable<LocalFileDataSource>
    {

        private string filePath;
        /// <summary>
        /// Final path with "dwld" appended, e.g. data.hdf becomes data.hdfdwld, so the previous
        /// complete file stays in place during a transfer.
        /// </summary>
        private string downloadFilePath;
        
        /// <summary>
        /// While set, StartDownload does nothing; it is cleared on success, on an abandoned retry
        /// or by RemoveSubscriber.
        /// </summary>
        private bool downloading = false;
        private FileStream privateWriteStream = null;
        private Stream privateInputStream = null;

        /// <summary>
        /// Set when the stream ends early or the copy throws; worker_RunWorkerCompleted then closes
        /// the streams, clears it and retries.
        /// </summary>
        private bool privateReadError = false;
        /// <summary>
        /// Size reported by the service; completion means privateReadedBytes equals this value
        /// exactly.
        /// </summary>
        private long privateTotalBytes = 0;
        private long privateReadedBytes = 0;
        private BackgroundWorker worker = null;
        private TimeSpan tryAgainInterval = new TimeSpan(0,0,5);
        private DataServiceClient proxy = null;
        private DispatcherTimer timerTryAgain = null;
        public event Action DownLoadStarted;
        public event Action DownloadEnded;
        public event Action<int> Progress;
        
        #region Properties

        public long DomainID { get; set; }
        public DateTime ExpirationDate { get; set; }
        public string DownloadDir { get; set; }

        // The units are not in the .lds record: their conversion list is an interface the XML
        // serializer refuses. The ids below are, and the next download refills the units.
        [System.Xml.Serialization.XmlIgnore]
        public List<ParameterUnits> ParametersUnitsInFile { get; set; }

        /// <summary>
        /// Filled by the constructor from the given units and replaced after each download by the
        /// ids of the units the service returns.
        /// </summary>
        public List<long> ParameterIdsInFile { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool SucessfullDownload { get; private set; }

        public string FilePath
        {
            get
            {
                return filePath;
            }
            set
            {
                filePath = value;
            }
        }
        public bool Downloading
        {
            get
            {
                return downloading;
            }
        }

        // The .lds record's copy of SucessfullDownload, so a restart finds the file downloaded.
        public bool HasDownloaded { get { return SucessfullDownload; } set { SucessfullDownload = value; } }

        public string JobID
        {
            get; set;
        }

        #endregion

        #region Constructors and Basic Methods

        /// <summary>
        /// Used when a saved record is read back.
        /// </summary>
        public LocalFileDataSource()
        {
            SucessfullDownload = false;
            ParametersUnitsInFile = new List<ParameterUnits>();
        }

        public LocalFileDataSource(long domainID, string workingDir, List<ParameterUnits> units)
            :this()
        {
            // Each domain gets its own subfolder, e.g. workingDir\42 for domain 42.
            DownloadDir = Path.Combine(workingDir, domainID.ToString());
            if (!Directory.Exists(DownloadDir))
                Directory.CreateDirectory(DownloadDir);

            ParametersUnitsInFile = new List<ParameterUnits>();
            ParameterIdsInFile = units.Select(p => p.Parameter.Id).ToList();
            DomainID = domainID;

            // Domain 42 with first parameter id 7 gives "42_7"; units needs at least one entry or
            // the indexing throws.
            JobID = domainID + "_" + ParameterIdsInFile[0];
        }

        #endregion

        #region Methods

        public void StartDownload()
        {
            if (!downloading)
            {
                downloading = true;
                startDownloadWork();
            }
        }

        public void RemoveSubscriber()
        {
            // Has an effect only once no handler is left on DownLoadStarted.
            if (DownLoadStarted == null)
            {
                FileDownloadManager.Current.StopDataSource(this);
                downloading = false;
            }
        }

        #endregion

        #region Private methods

        private void startDownloadWork()
        {
            // Each start gets a fresh worker; timer retries reuse the current one and do not raise
            // DownLoadStarted again.
            if (worker != null) worker.Dispose();
            worker = new BackgroundWorker();
            if (DownLoadStarted != null)
               DownLoadStarted();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;

            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);

            worker.RunWorkerAsync();
        }

        private static object locker = new object();

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The lock is static, so across all instances only one transfer runs at a time.
            lock (locker)
            {
                try
                {
                    // Cleared first so that a failed attempt reads as zero bytes in
                    // worker_RunWorkerCompleted.
                    SucessfullDownload = false;
                    privateReadedBytes = 0;

                    proxy = new DataServiceClient();

                    string hashString = string.Empty;
                    filePath = string.Empty;

                    var bigList = new List<ParameterUnits>();

                    // The ref arguments return the file name, its total size, its units, a hash
                    // and the stream to read; the return value becomes ExpirationDate.
                    ExpirationDate = proxy.GetGridDataData(DomainID, TimeManager.Current.GetUTCNow().AddDays(1), ParameterIdsInFile, TimeManager.Current.GetUTCNow(), ref filePath, ref privateTotalBytes, ref bigList, ref hashString, ref privateInputStream);

                    ParametersUnitsInFile = bigList;

                    // Ids are refreshed from the returned units so the saved record matches the
                    // file.
                    ParameterIdsInFile = ParametersUnitsInFile.Select(p => p.Parameter.Id).ToList();

                    // Throws for a name that resolves outside DownloadDir; the outer catch leaves
                    // the byte count at zero, which leads to a retry.
                    filePath = combineInDownloadDir(filePath);
                    downloadFilePath = filePath + "dwld";

                    // Creating and closing leaves an empty temporary file, dropping leftovers of
                    // an earlier attempt, before it is reopened for appending.
                    privateWriteStream = new FileStream(downloadFilePath, FileMode.Create, FileAccess.Write);
                    privateWriteStream.Close();
                    
                    try
                    {
                        // Getting this far resets the retry delay to 5 seconds.
                        resetTryAgain();

                        privateWriteStream = new FileStream(downloadFilePath, FileMode.Append, FileAccess.Write);

                        int bytesToRead = 2048;
                        byte[] buffer = new byte[bytesToRead];
                        int numBytes = 0;
                        double percentage = 0;

                        privateReadedBytes = 0;
                        do
                        {
                            // A zero-byte read before privateTotalBytes arrive counts as a
                            // transmission error.
                            numBytes = privateInputStream.Read(buffer, 0, bytesToRead);
                            if (numBytes == 0)
                            {
                                privateReadError = true;
                                break;
                            }

                            privateReadedBytes += numBytes;

                            privateWriteStream.Write(buffer, 0, numBytes);

                            // Integer arithmetic on longs: 512 of 2048 bytes gives 51200 / 2048 =
                            // 25 percent.
                            percentage = privateReadedBytes * 100 / privateTotalBytes;
                            worker.ReportProgress((int)percentage);
                        }
                        while (privateReadedBytes != privateTotalBytes);
                        
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception: " + ex.Message.ToString());
                        privateReadError = true;
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("Error getLayerHDF " + ex.Message);
                }
                finally
                {
                    if (proxy != null)
                        proxy.Close();
                }
            }

        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // All bytes read finalizes the file; some bytes with a read error closes the streams
            // and retries; no bytes retries without resetting the delay, so it keeps growing.
            if (privateReadedBytes != 0)
            {
                if (privateReadedBytes == privateTotalBytes)
                {
                    Console.WriteLine("Process Completed!");

                    try
                    {
                        // Closed first so the temporary file is released before it is moved.
                        privateWriteStream.Close();
                        privateInputStream.Dispose();

                        // The record is saved before the finished file replaces the old one, and
                        // again, marked downloaded, once it has.
                        this.Save(Path.Combine(DownloadDir, Path.GetFileName(filePath) + ".lds"));

                        // File.Delete does nothing when no earlier copy exists, so a first
                        // download also reaches the move.
                        File.Delete(filePath);
                        File.Move(downloadFilePath, filePath);

                        SucessfullDownload = true;
                        this.Save(Path.Combine(DownloadDir, Path.GetFileName(filePath) + ".lds"));
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("RunWorkerCompleted 1 " + ex.Message);
                    }

                    downloading = false;
                    // With handlers still attached, FileDownloadManager schedules the next
                    // download; otherwise the source is dropped.
                    if (DownLoadStarted != null)
                        FileDownloadManager.Current.RecheduleDownload(this);
                    else
                        FileDownloadManager.Current.StopDataSource(this);
                }
                else
                {
                    if (privateReadError)
                    {
                        Console.WriteLine("Ocorreu um erro na transmissão de dados! A tentar resolver!");

                        try
                        {
                            privateWriteStream.Close();
                            privateInputStream.Dispose();
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine("RunWorkerCompleted 2 " + ex.Message);
                        }

                        // The delay starts over here, so the first retry after a broken transfer
                        // waits 10 seconds.
                        privateReadError = false;
                        resetTryAgain();
                        tryAgain(tryAgainInterval);
                    }
                }
            }
            else
            {
                tryAgain(tryAgainInterval);
            }

            // Raised after every attempt, whatever its outcome.
            if (DownloadEnded != null)
                DownloadEnded();
        }

        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (Progress != null)
                Progress(e.ProgressPercentage);
        }

        private void tryAgain(TimeSpan timeSpan)
        {
            if (DownLoadStarted != null)
            {
                // The argument is the current interval, so the delay doubles: 5 s becomes 10, 20,
                // 40 s and so on, until 640 s doubles to 1280 s, which is past 15 minutes and no
                // longer grows.
                if (tryAgainInterval.CompareTo(new TimeSpan(0, 15, 0)) < 0) 
                    tryAgainInterval = tryAgainInterval.Add(timeSpan);
                
                // timerTryAgain_Tick stops the timer at its first tick, so each timer fires once.
                timerTryAgain = new DispatcherTimer();
                timerTryAgain.Tick += new EventHandler(timerTryAgain_Tick);
                timerTryAgain.Interval = tryAgainInterval;
                timerTryAgain.Start();
            }
            else downloading = false;
        }

        private void timerTryAgain_Tick(object sender, EventArgs e)
        {
            if (timerTryAgain != null)
            {
                timerTryAgain.Stop();
                timerTryAgain = null;
            }

            // If the worker is still busy, the tick is dropped.
            if (!worker.IsBusy)
                worker.RunWorkerAsync();
        }

        private string combineInDownloadDir(string fileName)
        {
            // An empty DownloadDir resolves against the current directory; the trailing separator
            // stops a sibling such as data2 from passing the prefix check for data.
            string baseDir = Path.GetFullPath(string.IsNullOrEmpty(DownloadDir) ? "." : DownloadDir);
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseDir += Path.DirectorySeparatorChar;

            string fullPath = Path.GetFullPath(Path.Combine(baseDir, fileName));
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                throw new InvalidDataException("File name is outside the download directory: " + fileName);

            // The check uses full paths, but the returned path keeps DownloadDir as given.
            return Path.Combine(DownloadDir, fileName);
        }

        private void resetTryAgain()
        {
            if (timerTryAgain != null)
            {
                timerTryAgain.Stop();
                timerTryAgain = null;
            }

            tryAgainInterval = new TimeSpan(0, 0, 5);
        }

        #endregion

        #region IEquatable

        /// <summary>
        /// Two sources are equal when their DomainID matches, whatever their parameters or files.
        /// </summary>
        public bool Equals(LocalFileDataSource other)
        {
            return other.DomainID == this.DomainID;
        }

        #endregion

    }
}
