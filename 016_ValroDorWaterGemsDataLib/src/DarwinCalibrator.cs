/*
 * Opens a hydraulic model database through an IdahoDataSource when constructed and derives the
 * .cal, .cal.rpt and .cal.out paths next to the input file. RunCalibrator takes the first
 * calibration run and writes its input to the .cal file. It then starts desktop licenses for the
 * water product and the calibrator, and has the calibrator engine adapter execute that run on the
 * active scenario. The class passes itself to the engine as the progress callback, and every
 * callback only writes to the debug output. All methods share the one open data source created by
 * the constructor.
 */
using System;
using Haestad.LicensingFacade;
using Haestad.Domain;
using Haestad.Domain.ModelingObjects.Water;
using Haestad.Water.Darwin.Calibrator.Engine;
using Haestad.Water.Darwin.Calibrator.Engine.Domain;
using Haestad.Water.Darwin.Calibrator.Engine.Loader;
using Haestad.Calculations.Support;

namespace ValroDor.WaterGems.DataLib
{
    /// <summary>
    /// Implements the calibrator progress callbacks so that RunCalibrator can hand this same
    /// instance to the engine adapter.
    /// </summary>
    public class DarwinCalibrator : IDarwinCalibratorEngineProgressCallbacks
    {
        #region "Members"        

        private string InputFilePath { set; get; }
        /// <summary>
        /// Set once by the constructor. RunCalibrator writes the calibrator input here, then passes
        /// the same path to Execute.
        /// </summary>
        private string CalibratorInfoFile { set; get; }
        private string CalibratorOutFile { set; get; }
        private string CalibratorRptFile { set; get; }
        private string LoadedSettingsFilePath { set; get; }

        /// <summary>
        /// Null until OpenDataSource runs and again after CloseDataSource; DomainDataSet and
        /// IdahoDataSource both read it.
        /// </summary>
        private IdahoDataSource m_idahodatasource;

        private IDomainDataSet DomainDataSet
        {
            // Yields null when no source is open, so any DomainDataSet member access in
            // RunCalibrator then throws NullReferenceException.
            get { return IdahoDataSource == null ? null : IdahoDataSource.IdahoDomainDataSet; }
        }

        private IdahoDataSource IdahoDataSource
        {
            get { return m_idahodatasource; }
        }

        #endregion

        #region "Constructor"

        public DarwinCalibrator(string inputFilePath)
        {
            InputFilePath = inputFilePath;

            // InputFilePath must already be assigned, because OpenDataSource uses it as the
            // connection string.
            OpenDataSource();

            // Only the last extension is dropped: "D:\m\plant.mdb" gives "D:\m\plant.cal", and the
            // next two give "plant.cal.rpt" and "plant.cal.out" in the same folder.
            string ci = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(InputFilePath), System.IO.Path.GetFileNameWithoutExtension(InputFilePath) + ".cal");
            CalibratorInfoFile = ci;

            string cr = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(InputFilePath), System.IO.Path.GetFileNameWithoutExtension(InputFilePath) + ".cal.rpt");
            CalibratorRptFile = cr;

            string co = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(InputFilePath), System.IO.Path.GetFileNameWithoutExtension(InputFilePath) + ".cal.out");
            CalibratorOutFile = co;
        }

        #endregion "Constructor"

        #region "Methods"

        public string RunCalibrator()
        {
            // Looks the engine up by name and casts it; a different engine type throws
            // InvalidCastException.
            CalibratorNumericalEngine calibratorEngine = (CalibratorNumericalEngine)DomainDataSet.NumericalEngine("DarwinCalibratorEngine");

            INumericalEngineInput input = new Haestad.Calculations.Support.GenericNumericalEngineInput(DomainDataSet);
            // Binds the engine input to whatever scenario is active in the opened file.
            input.SetActiveScenario(DomainDataSet.ScenarioManager.ActiveScenarioID, null);

            int runID = getCalibrationRunID();

            // A missing run is reported through the returned string rather than an exception, so
            // callers must inspect the text.
            if (runID == -1) return "Theres is no Calibration Run Projects!";

            CalibratorInputAdapter calibratorInputAdapter = new CalibratorInputAdapter(DomainDataSet, runID, DomainDataSet.ScenarioManager.ActiveScenarioID);
            calibratorInputAdapter.LoadData();
            // Loads the run and active-scenario data, then writes the input file that Execute
            // receives below.
            calibratorInputAdapter.WriteInputFile(CalibratorInfoFile);

            ProductRelease waterProd = new ProductRelease(ProductId.WaterCAD, "08.09.155.03");
            License waterLicensing = License.Default(waterProd);
            // Both licenses are started before the adapter receives them in SetWaterLicensingInfo
            // and SetCalibratorLicensingInfo.
            waterLicensing.StartDesktop(true);

            ProductRelease calibratorProd = new ProductRelease(ProductId.DarwinCalibrator, "08.09.155.03");
            License calibratorLicensing = License.Default(calibratorProd);
            calibratorLicensing.StartDesktop(true);

            CalibratorEngineAdapter engineAdapter = new CalibratorEngineAdapter();
            engineAdapter.SetWaterLicensingInfo(waterLicensing);
            engineAdapter.SetCalibratorLicensingInfo(calibratorLicensing);
            // Open must precede Execute. Both use the same run ID and active scenario that the
            // input file was written from.
            engineAdapter.Open(DomainDataSet, input, runID, DomainDataSet.ScenarioManager.ActiveScenarioID);
            // Passes this instance for progress callbacks along with the three derived file paths;
            // "Success!" is returned once Execute returns.
            engineAdapter.Execute(this, CalibratorInfoFile, CalibratorRptFile, CalibratorOutFile);

            return "Success!";
        }

        /// <summary>
        /// Returns the Id of the first element in the CalibrationRun manager, or -1 when it has
        /// none; with several runs, only the first is ever used.
        /// </summary>
        private int getCalibrationRunID()
        {
            var sem= DomainDataSet.SupportElementManager("CalibrationRun");
            if (sem.Elements().Count > 0)
                return sem.Elements()[0].Id;

            return -1;
        }

        #region "Opening and Closing DomainDataSource"
        /// <summary>
        /// Does nothing when no source is open. Otherwise it closes, disposes and clears the field,
        /// so a second call is a no-op.
        /// </summary>
        private void CloseDataSource()
        {
            if (IdahoDataSource != null)
            {
                IdahoDataSource.Close();
                IdahoDataSource.Dispose();
                m_idahodatasource = null;
            }
        }

        /// <summary>
        /// Closing first means reopening never leaves an earlier connection attached to the field.
        /// </summary>
        private void OpenDataSource()
        {
            CloseDataSource();

            m_idahodatasource = new IdahoDataSource();
            IdahoDataSource.SetConnectionProperty(ConnectionProperty.ConnectionString, InputFilePath);
            IdahoDataSource.SetConnectionProperty(ConnectionProperty.ConnectionType, ConnectionType.OLEDB);
            // AppReadOnly false opens the file writable.
            IdahoDataSource.SetConnectionProperty(ConnectionProperty.AppReadOnly, false);
            IdahoDataSource.Open();
        }
        #endregion

        #region "Constant Messanging Methods"

        /// <summary>
        /// Only logs; it keeps no state about the trial count.
        /// </summary>
        public void InitializeSingleRun(int maximumTrials)
        {
            System.Diagnostics.Debug.WriteLine("Maximum Trials: " + maximumTrials);
        }

        public void OnAllRunsFinished()
        {
            System.Diagnostics.Debug.WriteLine("All Runs Finished!");
        }

        public bool OnGenerationsChanged(int totalGenerations, double bestFitness, double minimumFitness, double maximumFitness, double averageFitness)
        {
            System.Diagnostics.Debug.WriteLine(totalGenerations + " - " + bestFitness + " - " + minimumFitness + " - " + maximumFitness + " - " + averageFitness);
            // Always false; the fitness values are only logged.
            return false;
        }

        public void OnSingleRunFinished(string message)
        {
            System.Diagnostics.Debug.WriteLine("Single Run Finished - " + message);
        }

        public bool OnTrialsChanged(int numberOfTrials)
        {
            System.Diagnostics.Debug.WriteLine("Trials Changed: " + numberOfTrials);
            // Always false; the count is only logged.
            return false;
        }

        #endregion "Constant Messanging Methods"

        #endregion "Methods"
    }

}
