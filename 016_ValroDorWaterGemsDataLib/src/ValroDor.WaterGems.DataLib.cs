/*
 * Runs a hydraulic and then a water-quality simulation on a network model, given either an EPANET
 * .inp file or an .mdb domain database, and writes report and output files beside the input. Run
 * and DoubleRun read the analysis start time, duration and hydraulic time step from the first
 * calculation-options element and may rewrite the simulation window through WaterCadWriter. They
 * then call the private run, which opens the data source, licenses an engine adapter, steps both
 * engines to the end and closes everything again. The single data-source field is opened and
 * closed around each phase. The prefix field is inserted before the report and output file names,
 * so successive runs can write separate files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Haestad.Calculations.Pressure.NumericalEngine;
using Haestad.Calculations.Pressure.ResultsReader;
using Haestad.Calculations.Support;
using Haestad.Domain;
using Haestad.Domain.ModelingObjects.Water;
using Haestad.LicensingFacade;
using Haestad.Support.Support;

namespace ValroDor.WaterGems.DataLib
{
    /// <summary>
    /// Implements IEngineLoadFeedback so that run can pass this instance as load feedback when it
    /// opens the engine from a domain database.
    /// </summary>
    public class WaterCadRun : IEngineLoadFeedback
    {
        private static readonly string EOL = "\r\n";
        private static readonly string TAB = "\t" ;
        private static readonly string EXTENSION_SEPARATOR_CHAR = ".";
        
        private static readonly string EPANET_INPUT_EXTENSION = ".inp";
        private static readonly string DOMAIN_DATABASE_EXTENSION = ".mdb";
        private static readonly string RUNNER_REPORT_EXTENSION = ".rpt";
        private static readonly string RUNNER_OUTPUT_EXTENSION = ".out";

        private static readonly string INPUT_FILES_FILTER = "Input Files (*inp;*.mdb)|*inp;*.mdb";
        private bool ExistValroDorScenario = false;
        private int ValroDorScenarioId;
        /// <summary>
        /// Overwritten at the start of every run with the data set's active scenario ID.
        /// </summary>
        private int BaseScenarioId = -1;

        /// <summary>
        /// Empty for Run, and set to "Before" or "After" by DoubleRun; it is never reset, so the
        /// last value carries over to later calls on the same instance.
        /// </summary>
        string prefix = "";
        public WaterCadRun()
        {
        }

        private DateTime originalStartModelDateTime
        {
            get; set;
        }

        /// <summary>
        /// Start time plus the duration, both read in Run or DoubleRun.
        /// </summary>
        private DateTime originalEndModelDateTime
        {
            get; set;
        }

        /// <summary>
        /// Hydraulic time step in seconds, as every use passes it to TimeSpan.FromSeconds.
        /// </summary>
        private double  originalTimeStep
        {
            get; set;
        }

        #region IEngineLoadFeedback Members

        /// <summary>
        /// Progress is only written to debug output.
        /// </summary>
        void IEngineLoadFeedback.OnEngineLoadProgress( int progress)
        {
            Debug.WriteLine("Progress: " + progress.ToString() + "%");
        }

        bool IEngineLoadFeedback.OnEngineLoadStepStarted( string description)
        {
            return false;
        }

        #endregion

        #region private methods

        private IDomainDataSet DomainDataSet
        {
            get
            {
                // Null whenever no data source is open, which is the case for .inp input and after
                // CloseDataSource.
                return IdahoDataSource == null ? null : IdahoDataSource.IdahoDomainDataSet;
            }
        }

        private static string ReplaceExtension( string asPath, string asExt)
        {
            // Cuts at the last dot only, so "C:\m\net.v2.mdb" with ".rpt" gives "C:\m\net.v2.rpt";
            // a path with no dot makes LastIndexOf return -1 and Substring throw.
            return asPath.Substring(0, asPath.LastIndexOf(EXTENSION_SEPARATOR_CHAR)) + asExt;
        }

        private string AddPrefixToFileName(string path)
        {
            string fileName = Path.GetFileName(path);
            // With prefix "Before", "C:\m\net.rpt" becomes "C:\m\Beforenet.rpt"; an empty prefix
            // leaves the path unchanged.
            return path.Substring(0, path.Length - fileName.Length) + prefix + fileName;
        }

        #endregion

        #region public methods

        /// <summary>
        /// Splits the model period at the current time into two runs: "Before" covers start up to
        /// the last step at or before now, and "After" covers the step after now up to the end.
        /// </summary>
        public bool DoubleRun(string filePath)
        {
            InputFilePath = filePath;
            OpenDataSource();
            INumericalEngine engine = DomainDataSet.NumericalEngine("EpaNetEngine");
            ICalculationOptionsManager optionsManager = DomainDataSet.ScenarioManager.CalculationOptionsManager(engine.NumericalEngineTypeName);
            IField field1 = optionsManager.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            // Reads the first options element, so an empty element collection makes the indexer
            // throw.
            originalStartModelDateTime = (DateTime)field1.GetValue(optionsManager.Elements()[0].Id);
            IField field2 = optionsManager.CalculationOptionsField("EpsType_Duration");
            double myDuration = (double)field2.GetValue(optionsManager.Elements()[0].Id);
            originalEndModelDateTime = originalStartModelDateTime + TimeSpan.FromSeconds(myDuration);
            IField field3 = optionsManager.CalculationOptionsField("EpsType_HydraulicTimeStep");
            originalTimeStep = (double)field3.GetValue(optionsManager.Elements()[0].Id);

            // The read-only data source is closed before WaterCadWriter opens the same input file.
            CloseDataSource();
            WaterCadWriter cadWriter = new WaterCadWriter(InputFilePath);

            var dateTime = originalStartModelDateTime;
            var finished = false;
            // Finds the first step time strictly after now: start 00:00, step 3600 s, now 02:30
            // gives 03:00.
            while (!finished){
                if (dateTime > DateTime.Now)
                    finished = true;
                else
                    dateTime = dateTime + TimeSpan.FromSeconds(originalTimeStep);
            }

            // Three tick counts, namely the original start, the first step after now and the
            // original end, are written one per line to Dates.txt in the input file's directory.
            var dates = new string[] { originalStartModelDateTime.Ticks.ToString(), dateTime.Ticks.ToString(), originalEndModelDateTime.Ticks.ToString() };
            using (System.IO.StreamWriter sw = new StreamWriter(Path.Combine(Path.GetDirectoryName(InputFilePath), "Dates.txt"))) {
                foreach (var item in dates)
                {
                    sw.WriteLine(item);
                }
            }   
            
            // One step is subtracted, so the example above ends the "Before" run at 02:00.
            cadWriter.SetSimulationTimes(originalStartModelDateTime, dateTime - TimeSpan.FromSeconds(originalTimeStep));
            cadWriter.Dispose();
            prefix = "Before";
            bool beforeSucceeded = this.run();

            cadWriter = new WaterCadWriter(InputFilePath);
            DateTime secondDateTime = originalEndModelDateTime;
            finished = false;
            // Steps back from the end until strictly before now: end 06:00, step 1 h, now 02:30
            // gives 02:00, and the "After" run then starts one step later at 03:00.
            while (!finished)
            {
                if (secondDateTime < DateTime.Now)
                    finished = true;
                else
                    secondDateTime = secondDateTime - TimeSpan.FromSeconds(originalTimeStep);
            }
            cadWriter.SetSimulationTimes(secondDateTime + TimeSpan.FromSeconds(originalTimeStep), originalEndModelDateTime);
            cadWriter.Dispose();
            prefix = "After";
            bool afterSucceeded = this.run();

            // Both runs always execute; the result is true only if each of them returned true.
            return beforeSucceeded && afterSucceeded;
        }

        public bool Run(string filePath)
        {
            InputFilePath = filePath;
            OpenDataSource();
            INumericalEngine engine = DomainDataSet.NumericalEngine("EpaNetEngine");
            ICalculationOptionsManager optionsManager = DomainDataSet.ScenarioManager.CalculationOptionsManager(engine.NumericalEngineTypeName);
            IField field1 = optionsManager.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            originalStartModelDateTime = (DateTime)field1.GetValue(optionsManager.Elements()[0].Id);
            IField field2 = optionsManager.CalculationOptionsField("EpsType_Duration");
            double myDuration = (double)field2.GetValue(optionsManager.Elements()[0].Id);
            originalEndModelDateTime = originalStartModelDateTime + TimeSpan.FromSeconds(myDuration);
            IField field3 = optionsManager.CalculationOptionsField("EpsType_HydraulicTimeStep");
            originalTimeStep = (double)field3.GetValue(optionsManager.Elements()[0].Id);
            // Duration rounded down to a whole number of steps: 10000 s with a 3600 s step gives
            // 7200.
            double mod = Math.Floor(myDuration / originalTimeStep) * originalTimeStep;
            CloseDataSource();

            // When the duration is already an exact multiple, the file is not rewritten; otherwise
            // the end time moves back to start plus the rounded duration.
            if (mod != myDuration)
            {
                using (WaterCadWriter cadWriter = new WaterCadWriter(InputFilePath))
                {
                    cadWriter.SetSimulationTimes(originalStartModelDateTime, originalStartModelDateTime + TimeSpan.FromSeconds(mod));
                }
            }
            
            return this.run();
        }

        /// <summary>
        /// Any exception inside the try is written to debug output and turned into false, while the
        /// finally block still disposes the engine input, closes the adapter and the data source.
        /// </summary>
        private bool run()
        {
            System.Console.WriteLine("WaterCadRun Running...");
            OpenDataSource();
            // Needs the data source opened on the line above, because it reads the scenario
            // manager.
            LoadScenarios();
           
            EngineAdapter engineAdapter = new EngineAdapter();

            ProductRelease productRelease = new ProductRelease((ProductId)1249, "08.11.02.31");
            License license = License.Default(productRelease);
            license.StartDesktop(true);

            // Licensing is started and handed to the adapter before any Open call on it.
            engineAdapter.SetLicensingInfo(license);

            INumericalEngine waterNumericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            INumericalEngineInput engineInput = null;
            BaseScenarioId = DomainDataSet.ScenarioManager.ActiveScenarioID;
            try
            {
                if (IsEpanetInputFile)
                {
                    System.Console.WriteLine("Simulating");
                    // For .inp input the adapter reads the file directly, without a domain data
                    // set or scenario.
                    engineAdapter.Open(InputFilePath, ReportFilePath, OutputFilePath);

                    RunBasicHydraulic( engineAdapter, false);
                }
                else
                {
                    IScenario activeScenario;
                    
                    // Picks the alternate scenario ID when the flag is set, and otherwise the
                    // scenario that was active when run began.
                    if (ExistValroDorScenario)
                        activeScenario = (IScenario)DomainDataSet.ScenarioManager.Element(ValroDorScenarioId);
                    else
                        activeScenario = (IScenario)DomainDataSet.ScenarioManager.Element(BaseScenarioId);

                    Debug.Assert(IsDomainInputFile);

                    // The engine input wraps the open domain data set and is restricted to the
                    // chosen scenario on the next line.
                    engineInput = new GenericNumericalEngineInput(DomainDataSet);

                    engineInput.SetActiveScenario(((IModelingElement)activeScenario).Id, null);

                    engineAdapter.Open(DomainDataSet, (IEngineLoadFeedback)this, engineInput, ReportFilePath, OutputFilePath, false /*isWaterQuality*/ );

                    RunBasicHydraulic( engineAdapter, false );
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Error: " + ex.Message);
                return false;
            }
            finally
            {
                // Only the domain path creates an engine input, so on the .inp path this stays
                // null.
                if (engineInput != null)
                {
                    engineInput.Dispose();
                    engineInput = null;
                }
                
                engineAdapter.Close();
                engineAdapter = null;
                CloseDataSource();

                GC.Collect();
            }

            return true;
        }

        void LoadScenarios()
        {
            // Only a domain database has scenarios; for other input the property keeps its
            // previous value.
            if (IsDomainInputFile)
                Scenarios = DomainDataSet.ScenarioManager.Elements();
        }

        /// <summary>
        ///  Run hydraulic engine followed by water quality engine
        /// </summary>
        private void RunBasicHydraulic(EngineAdapter aengineAdapter, bool isWaterQuality )
        {
            // Open and initialize hydraulics engine
            aengineAdapter.OpenHydraulicEngine();
            aengineAdapter.InitializeHydraulicEngine( true );

            // run through the entire time series
            int iResult;
            // The do-while runs at least one step and stops once the adapter reports no next time
            // step greater than zero.
            do
            {
                iResult = aengineAdapter.RunSingleHydraulicTimeStep();
            }
            while (aengineAdapter.GetNextHydraulicTimeStep() > 0);

            // Close the engine
            aengineAdapter.CloseHydraulicEngine();

            // Open and initialize water quality engine
            aengineAdapter.OpenWaterQualityEngine();
            aengineAdapter.InitializeWaterQualityEngine( true );

            // run through the entire time series
            do
            {
                // Same stepping pattern as the hydraulic loop, run after the hydraulic engine has
                // been closed.
                iResult = aengineAdapter.RunSingleWaterQualityTimeStep();
            }
            while (aengineAdapter.GetNextWaterQualityTimeStep() > 0);

            // Close the water quality engine
            aengineAdapter.CloseWaterQualityEngine();
        }

        #endregion

        #region private properties

        private IdahoDataSource m_idahodatasource;
        private IdahoDataSource IdahoDataSource
        {
            get
            {
                return m_idahodatasource;
            }
        }

        private void CloseDataSource()
        {
            // Does nothing when no source is open, so OpenDataSource and the finally block in run
            // can call it unconditionally.
            if (IdahoDataSource != null)
            {
                IdahoDataSource.Close();
                IdahoDataSource.Dispose();
                m_idahodatasource = null;
            }
        }

        private void OpenDataSource()
        {
            // Closing first means an earlier source is never left open when a new one replaces it.
            CloseDataSource();
            
            if (IsDomainInputFile)
            {
                m_idahodatasource = new IdahoDataSource();
                IdahoDataSource.SetConnectionProperty(ConnectionProperty.eCP_Connection, InputFilePath);
                IdahoDataSource.SetConnectionProperty(ConnectionProperty.eCP_ConnectionType, ConnectionType.eCT_File);
                // The database is opened without updates; writes to the file go through
                // WaterCadWriter.
                IdahoDataSource.SetConnectionProperty(ConnectionProperty.eCP_AllowUpdate, false);
                IdahoDataSource.Open();
            }
        }

        private string  InputFilePath
        {
            get; set;
        }

        private bool IsDomainInputFile
        {
            get
            {
                // The comparison is case-insensitive through ToLower, so "NET.MDB" also counts as
                // a domain database.
                return Path.GetExtension(this.InputFilePath).ToLower() == DOMAIN_DATABASE_EXTENSION;
            }
        }

        private bool IsEpanetInputFile
        {
            get
            {
                return Path.GetExtension(this.InputFilePath).ToLower() == EPANET_INPUT_EXTENSION;
            }
        }

        private string ReportFilePath
        {
            get
            {
                // Derived from the current input path and prefix on every read, so it changes when
                // prefix changes between runs.
                string  reportFilePath = ReplaceExtension(InputFilePath, RUNNER_REPORT_EXTENSION);
                return AddPrefixToFileName(reportFilePath);
            }
        }

        private ModelingElementCollection Scenarios { get; set; }
        
        private string OutputFilePath
        {
            get
            {
                string  outputFilePath = ReplaceExtension(InputFilePath, RUNNER_OUTPUT_EXTENSION);
                // Built the same way as ReportFilePath, with ".out" in place of the extension.
                return AddPrefixToFileName(outputFilePath);
            }
        }

        #endregion
    }
}
