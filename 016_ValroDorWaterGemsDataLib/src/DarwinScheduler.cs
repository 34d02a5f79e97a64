/*
 * Opens a model database when constructed and derives a ".mdb.dsb" results path beside it. It
 * lists scheduler runs and studies from two support element managers. RunScheduler finds the
 * scenario of the run's parent study, starts desktop licenses, and loads the problem into a
 * SchedulerEngineAdapter with this instance as every feedback sink. It then starts optimization
 * and closes the data source. ReadSchedulerRun parses the results file into solution summaries and
 * pump decisions and also closes the source. After either call DomainDataSet is null, so the
 * listing methods must run before them.
 */
using Haestad.Water.Darwin.Scheduler.Engine;
using Haestad.Water.Darwin.Scheduler.Engine.Domain;
using Haestad.Calculations.GeneticAlgorithm;
using Haestad.Calculations.Pressure.Domain;
using System;
using System.Collections.Generic;

using Haestad.LicensingFacade;
using Haestad.Domain;
using Haestad.Domain.ModelingObjects;
using Haestad.Domain.ModelingObjects.Water;
using Haestad.Calculations.Support;
namespace ValroDor.WaterGems.DataLib
{
    /// <summary>
    /// Carries one run's Id and label plus its parent study ID; RunScheduler uses parentID to find
    /// the study's scenario.
    /// </summary>
    public struct SchedulerRunStruct
    {
        public int parentID { get; set; }
        public int runID { get; set; }
        public string runLabel { get; set; }
    }

    /// <summary>
    /// Implements every feedback interface the scheduler adapter asks for, so RunScheduler can pass
    /// this one object for all of them.
    /// </summary>
    public class DarwinScheduler:  IEngineUseNotificationCallBack, IOptimizationFeedBack, IFitnessEvaluationFeedBack, ISchedulerUIResponsiveness, ISchedulerUIInteraction, ISchedulerRunFeedBack, IMessyOptimizationFeedBack, IDisposable
    {
        #region "Members"
        private string InputFilePath { set; get; }
        private string SchedulerDSBFile { set; get; }
        /// <summary>
        /// Null until OpenDataSource runs and after CloseDataSource, which RunScheduler,
        /// ReadSchedulerRun and Dispose each call.
        /// </summary>
        private IdahoDataSource m_idahodatasource;

        private IDomainDataSet DomainDataSet
        {
            get { return IdahoDataSource == null ? null : IdahoDataSource.IdahoDomainDataSet; }
        }
        private IdahoDataSource IdahoDataSource
        {
            get { return m_idahodatasource; }
        }

        #endregion

        #region "Constructor"

        public DarwinScheduler(string inputFilePath)
        {
            InputFilePath = inputFilePath;

            OpenDataSource();

            // GetFileNameWithoutExtension strips one extension before ".mdb.dsb" is appended:
            // "D:\m\plant.mdb" gives "D:\m\plant.mdb.dsb", and "plant.sqlite" gives
            // "plant.mdb.dsb".
            string sd = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(InputFilePath), System.IO.Path.GetFileNameWithoutExtension(InputFilePath) + ".mdb.dsb");
            SchedulerDSBFile = sd;
        }
        #endregion

        #region "Methods"

        /// <summary>
        /// Builds one struct per element of the run manager, in manager order; returns an empty
        /// list when there are no runs.
        /// </summary>
        public List<SchedulerRunStruct> GetDarwinSchedulerRunProjects()
        {            
            List<SchedulerRunStruct> schedulerRunList = new List<SchedulerRunStruct>();

            // This is the same manager getSchedulerRunID searches by label.
            var sem = DomainDataSet.SupportElementManager(192465691);
            if (sem.Elements().Count > 0)
            {                    
                for (int i = 0; i < sem.Elements().Count; i++)
                {
                    SchedulerRunStruct schedulerRun = new SchedulerRunStruct();                        
                    schedulerRun.runID = sem.Elements()[i].Id;
                    schedulerRun.runLabel = sem.Elements()[i].Label;
                    Haestad.Support.Support.IField parentSchedulerRunIDField = sem.SupportElementField("SchedulerRun_ParentStudyID");
                    // The field value is unboxed to int, so a null value throws
                    // NullReferenceException and any other type throws InvalidCastException.
                    schedulerRun.parentID = (int)parentSchedulerRunIDField.GetValue(sem.Elements()[i].Id);
                    schedulerRunList.Add(schedulerRun);

                }
            }            

            return schedulerRunList;
        }

        public string RunScheduler(SchedulerRunStruct schedulerRun)
        {
             #region "Run The DLL"

            // Looks the engine up by name and casts it; a different type throws
            // InvalidCastException.
            SchedulerNumericalEngine schedullerEngine = (SchedulerNumericalEngine)DomainDataSet.NumericalEngine("DarwinSchedulerEngine");

            INumericalEngineInput input = new Haestad.Calculations.Support.GenericNumericalEngineInput(DomainDataSet);
            input.SetActiveScenario(DomainDataSet.ScenarioManager.ActiveScenarioID, null);

            // The run's parentID is treated as the study ID; -1 from the lookup means the study
            // manager was empty.
            int schedulerScenId = getSchedulerStudyScenario(schedulerRun.parentID);
            if (schedulerScenId == -1) return "Theres is no such scenario!";                                        

            ProductRelease waterProd = new ProductRelease(ProductId.WaterCAD, "08.09.155.03");
            License waterLicensing = License.Default(waterProd);
            waterLicensing.StartDesktop(true);

            ProductRelease schedulerProd = new ProductRelease(ProductId.DarwinScheduler , "08.09.155.03");
            License schedulerLicensing = License.Default(schedulerProd);
            schedulerLicensing.StartDesktop(true);

            // The adapter is constructed with this instance as its first callback.
            Haestad.Water.Darwin.Scheduler.Engine.SchedulerEngineAdapter schedulerEngineAdapt = new Haestad.Water.Darwin.Scheduler.Engine.SchedulerEngineAdapter(this);
            schedulerEngineAdapt.SetSchedulerLicensingInfo(schedulerLicensing);
            schedulerEngineAdapt.SetWaterLicensingInfo(waterLicensing);
            // Passes this for the five feedback parameters. The run is given the study's scenario,
            // while input stays bound to the active scenario set above.
            schedulerEngineAdapt.LoadProblemDefinition(DomainDataSet, input, this, this, this, this, this, SchedulerDSBFile, schedulerRun.runID, schedulerScenId);
            // Results go to SchedulerDSBFile, the path ReadSchedulerRun later opens.
            schedulerEngineAdapt.StartOptimization();

            // Closes the source once StartOptimization returns. From here DomainDataSet is null,
            // and GetDarwinSchedulerRunProjects, GetSchedulerStudies or another RunScheduler on
            // this instance would throw NullReferenceException.
            CloseDataSource();

            return "Success!";
            #endregion
        }        

        #region getters

        /// <summary>
        /// Returns the label and Id of each study in the study manager, or an empty list.
        /// </summary>
        public List<SchedulersStudyStruct> GetSchedulerStudies()
        {
            List<SchedulersStudyStruct> schedulerStudies = new List<SchedulersStudyStruct>();

            var sem = DomainDataSet.SupportElementManager(-859368515);
            if (sem.Elements().Count > 0)
            {                
                for (int i = 0; i < sem.Elements().Count; i++)
                {
                    SchedulersStudyStruct schedulerStudy = new SchedulersStudyStruct();
                    schedulerStudy.studyLabel = sem.Elements()[i].Label;                    
                    schedulerStudy.studyID = sem.Elements()[i].Id;
                    schedulerStudies.Add(schedulerStudy);
                }
            }
            return schedulerStudies;
        }

        /// <summary>
        /// When the study manager has at least one element, reads the study's scenario field for
        /// the given ID and unboxes it to int. An empty manager gives -1, and RunScheduler then
        /// returns its "no such scenario" message.
        /// </summary>
        private int getSchedulerStudyScenario(int schedulerStudyID)
        {
             int scenarioID = -1;
             var sem = DomainDataSet.SupportElementManager(-859368515);
            if (sem.Elements().Count > 0)
            {
                Haestad.Support.Support.IField schedulerStudyScenarioIDField = sem.SupportElementField("SchedulerStudy_SchedulerScenario");
                scenarioID = (int)schedulerStudyScenarioIDField.GetValue(schedulerStudyID);                
            }

            return scenarioID;
        }

        /// <summary>
        /// Exact, case-sensitive label match; the first matching run's Id wins and -1 means none
        /// matched.
        /// </summary>
        private int getSchedulerRunID(string schedulerLabel)
        {
            int runID = -1;
            var sem = DomainDataSet.SupportElementManager(192465691);

            foreach(var me in sem.Elements())
            {
                if (me.Label.Equals(schedulerLabel))
                {
                    runID = me.Id;
                    break;
                }
            }

            return runID;
        }

        /// <summary>
        /// Works only from the results file and does not touch DomainDataSet. It throws when the
        /// file is absent, for instance before any run has written it.
        /// </summary>
        public SchedulerRunResults ReadSchedulerRun()
        {
            if (!System.IO.File.Exists(SchedulerDSBFile))
                throw new Exception("Não existe ficheiro de resultados");

            Haestad.Water.Darwin.Scheduler.Engine.ResultsReader.SchedulerResultsFile2 resultFile = new Haestad.Water.Darwin.Scheduler.Engine.ResultsReader.SchedulerResultsFile2(SchedulerDSBFile);
            SchedulerRunResults schedulerResults = new SchedulerRunResults();

            foreach (Haestad.Water.Darwin.Scheduler.Engine.ResultsReader.SolutionDataSection solD in resultFile.SolutionDataSections)
            {
                SolutionSummary solutionSummary = new SolutionSummary();

                // SolutionIndex is zero-based, so index 0 is labelled "Solution 1".
                solutionSummary.SolutionID = "Solution " + (solD.SolutionIndex + 1).ToString();
                solutionSummary.EnergyCost = solD.TotalEnergyCost;
                solutionSummary.EnergyUse = solD.TotalEnergy;
                solutionSummary.Fitness = solD.TotalPrimaryFitness;
                solutionSummary.TotalViolation = solD.TotalViolation;

                schedulerResults.SolutionSummary.Add(solutionSummary);

                // Only variable-speed pump sections are read. Decisions from every solution go
                // into one shared list in solution order, and that list holds no solution index.
                foreach (Haestad.Water.Darwin.Scheduler.Engine.ResultsReader.PumpDecisionDataSection pdD in solD.VariableSpeedPumpDecisionDataSections)
                {
                    PumpDecision pumpDecision = new PumpDecision();

                    pumpDecision.PumpID = pdD.PumpID;
                    pumpDecision.PumpLabel = pdD.ElementLabel;
                    pumpDecision.NumberOfControlTimes = pdD.NumberOfDecisions;

                    Haestad.Water.Darwin.Scheduler.Engine.ResultsReader.PumpDecisionTimeDataSection tDs = pdD.TimeDataSection;

                    // NumberOfDecisions bounds the TimeAt, SettingAt and NumberOfRunningLagPumpsAt
                    // lookups.
                    for (int i = 0; i < pdD.NumberOfDecisions; i++)
                    {
                        PumpDecisionDetail pumpDecisionDetail = new PumpDecisionDetail();
                        
                        pumpDecisionDetail.ControlTime = tDs.TimeAt(i);
                        pumpDecisionDetail.PumpSpeedSetting = tDs.SettingAt(i);
                        pumpDecisionDetail.NumberOfRunningLagPumps = tDs.NumberOfRunningLagPumpsAt(i);

                        pumpDecision.PumpDecisionsSummary.Add(pumpDecisionDetail);
                    }

                    schedulerResults.PumpDecisions.Add(pumpDecision);
                }
            }
            // Closes the data source as well, so the listing methods fail after this call even
            // though the read used only the file.
            CloseDataSource();
             
            return schedulerResults;
        }

        #endregion

        #endregion

        #region "IDarwinSchedulerEngineAdapter"

        #region "IEngineUseNotificationCallBack"

        /// <summary>
        /// This and the callbacks below only write their name to the debug output and keep no
        /// state.
        /// </summary>
        public void OnPressureEngineUse()
        {
            System.Diagnostics.Debug.WriteLine("OnPressureEngineUse");
        }

        #endregion

        #region "IOptimizationFeedBack"

        public void OnBestEvolutionFitnessChanged(double bestEvolutionFitness, Chromosome bestEvolutionSolution, int lastImprovementGeneration, double lastImprovement)
        {
            System.Diagnostics.Debug.WriteLine("OnBestEvolutionFitnessChanged");
        }

        public void OnBestGenerationFitnessChanged(double bestGenerationFitness, Chromosome bestGenerationSolution)
        {
            System.Diagnostics.Debug.WriteLine("OnBestGenerationFitnessChanged");
        }

        public void OnGenerationChanged(int generationNumber)
        {
            System.Diagnostics.Debug.WriteLine("OnGenerationChanged");
        }

        public void OnOptimizationStarted(StoppingCriteriaBase stoppingCriteriaBase)
        {
            System.Diagnostics.Debug.WriteLine("OnOptimizationStarted! ");
        }

        public void OnOptimizationStopped(OptimizationCompletedReason optimizationCompletedReason)
        {
            System.Diagnostics.Debug.WriteLine("OnOptimizationStopped");
        }

        public void OnOptimizationStopping()
        {
            System.Diagnostics.Debug.WriteLine("OnOptimizationStopping");
        }
        #endregion

        #region "IFitnessEvaluationFeedBack"

        public void DoUIEvents()
        {
            System.Diagnostics.Debug.WriteLine("DoUIEvents");
        }
        #endregion

        #region "ISchedulerUIInteraction"

        /// <summary>
        /// Always true.
        /// </summary>
        public bool CanResume
        {
            get { return true; }
        }
        public void ManualEvaluation()
        {
            System.Diagnostics.Debug.WriteLine("ManualEvaluation");
        }
        public void ResumeOptimization()
        {
            System.Diagnostics.Debug.WriteLine("ResumeOptimization");
        }
        public void StartOptimization()
        {
            System.Diagnostics.Debug.WriteLine("StartOptimization");
        }

        public void StopOptimization()
        {
            System.Diagnostics.Debug.WriteLine("StopOptimization");
        }

        #endregion

        #region "ISchedulerRunFeedBack"

        public void OnBestSolutionChanged(double violation)
        {
            System.Diagnostics.Debug.WriteLine("OnBestSolutionChanged");
        }

        public void OnManualEvaluationStarted()
        {
            System.Diagnostics.Debug.WriteLine("OnBestSolutionChanged");
        }

        public void OnManualEvaluationStopped()
        {
            System.Diagnostics.Debug.WriteLine("OnManualEvaluationStopped");
        }

        public void OnManualSolutionEvaluated(double primaryFitness)
        {
            System.Diagnostics.Debug.WriteLine("OnManualSolutionEvaluated");
        }        
        #endregion

        #region "IMessyOptimizationFeedBack"

        public void OnTrialChanged(int trialNumber)
        {
            System.Diagnostics.Debug.WriteLine("OnTrialChanged");
        }

        public void OnEraChanged(int eraNumber, double templateFitness)
        {
            System.Diagnostics.Debug.WriteLine("OnEraChanged");
        }

        #endregion
        #region "IDisposable Members"

        /// <summary>
        /// Calling it more than once does nothing further, because CloseDataSource checks for an
        /// open source first.
        /// </summary>
        public void Dispose()
        {
            CloseDataSource();
        }

        #endregion
        #endregion

        #region "Opening & Closing DomainDataSource" 

        /// <summary>
        /// Closes and disposes the source, then clears the field; a null field makes it a no-op.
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
        /// Closes any open source first, then opens the input path writable over OLEDB.
        /// </summary>
        private void OpenDataSource()
        {
            CloseDataSource();
            
            m_idahodatasource = new IdahoDataSource();
            IdahoDataSource.SetConnectionProperty(ConnectionProperty.ConnectionString, InputFilePath);
            IdahoDataSource.SetConnectionProperty(ConnectionProperty.ConnectionType, ConnectionType.OLEDB);
            IdahoDataSource.SetConnectionProperty(ConnectionProperty.AppReadOnly, false);
            IdahoDataSource.Open();
        }

        #endregion
    }

    /// <summary>
    /// Both lists are created in the constructor, so they are empty rather than null unless a
    /// caller assigns null through the setters.
    /// </summary>
    public class SchedulerRunResults
    {
        public List<SolutionSummary> SolutionSummary { get; set; }
        public List<PumpDecision> PumpDecisions { get; set; }

        public SchedulerRunResults()
        {
            SolutionSummary = new List<SolutionSummary>();
            PumpDecisions = new List<PumpDecision>();
        }
    }

    /// <summary>
    /// ReadSchedulerRun fills each field from one solution section of the results file.
    /// </summary>
    public class SolutionSummary
    {
        public string SolutionID { get; set; }
        public double Fitness { get; set; }
        public double TotalViolation { get; set; }
        public double EnergyUse { get; set; }
        public double EnergyCost { get; set; }

    }
}
