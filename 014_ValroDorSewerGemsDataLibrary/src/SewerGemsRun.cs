using System;
using System.Windows.Forms;
using Haestad.Delaware.Application;
using Haestad.Delaware.ModelingObjects.Dynamic;
using Haestad.Domain;
using Haestad.SewerGEMS.Calculations;
using Haestad.LicensingFacade;
using System.Threading;
using System.Globalization;

namespace ValroDor.SewerGems.DataLibrary
{
    /// <summary>
    /// Runs the active scenario of one model file per call to Run; the open data source is kept in
    /// ddataSource between the open and close steps.
    /// </summary>
    public class SewerGemsRun
    {
        string InputFilePath; // XML-файл  в формате Чемдемс

        DelawareDataSource ddataSource { get; set; }

        public bool Run(String filePath)
        {
            // The culture is forced on the calling thread so numbers in the model file are parsed
            // the same way on any machine locale.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            InputFilePath = filePath;

            try
            {
                // Open a connection to the data source
                OpenDataSource();
                bool result=RunActiveScenario();
                return result;
            }
            catch(Exception)
            {
                // Any failure while opening the file or running ends here as false with no
                // message, so the caller only learns that the run did not succeed.
                return false;
            }
        }

        private bool RunActiveScenario()
        {
            // The application model is created before the engine is built, even though the
            // variable itself is not read afterwards.
            DelawareApplicationModel application = new SGApplicationModel(Haestad.LicensingFacade.LicensePlatformType.Desktop, "", null);
            // Only the first supported data set type and its first engine type are used; an empty
            // list throws and Run returns false.
            IDomainDataSetType domainDataSetType = ddataSource.SupportedDataSetTypes()[0];
            INumericalEngineType numEngineType = domainDataSetType.NumericalEngineTypes()[0];

            IDomainDataSet ddSet = ddataSource.DomainDataSetManager.DomainDataSet(domainDataSetType.Id);
            IScenarioManager scenMan = ddSet.ScenarioManager;

            // Initialize a SWGNumericalEngine object to perform the model run
            SWGNumericalEngine numEngine = new SWGNumericalEngine(
                ddSet, numEngineType.Name);

            int activeScenarioID = scenMan.ActiveScenarioID;

            // The collection holds just the active scenario, so other scenarios in the file are
            // never run.
            ModelingElementCollection scenarios = new ModelingElementCollection();
            scenarios.Add(scenMan.Element(activeScenarioID));

            try
            {
                // Assign a form to the SWGNumericalEngine for use as an owner of
                // the run dialog
                numEngine.OwnerWindow = new Form();

                 // Validation failures are only written to the console and do not stop the run or
                 // change the returned result.
                 numEngine.ValidationFailed += new EventHandler(numEngine_ValidationFailed);

                // Accept the hydrology calculations in the dataset, if any
                numEngine.ComputeHydrologyOverride = true;
                // With validation off, bad input reaches the engine and surfaces as an exception
                // from Run instead.
                numEngine.ValidateData = false;

                #region SWMM Network Calc

                //Simulate the network and wait until the simulation completes
                numEngine.Run(scenarios);

                #endregion

                // Close the datasource
                CloseDataSource();
                // Indicate the run completed successfully
                return true;
            }

            // Catch and display exceptions
            catch (Exception e)
            {
                System.Console.WriteLine("Bad Run: " + e.Message);
                // The data source is closed on both paths so the file is released even after a
                // failed run.
                CloseDataSource();
                return false;
            }
        }

        void numEngine_ValidationFailed(object sender, EventArgs e)
        {
            System.Console.WriteLine("There are Validations errors\n");
        }


        /// <summary>
        /// Closes the open data source, if any.
        /// </summary>
        private void CloseDataSource()
        {
            // The null check lets this run safely when nothing is open, as OpenDataSource does
            // first.
            if (ddataSource != null)
            {
                // Close the open data source
                ddataSource.Close();
                // Setting ddataSource to null marks the DelawareDataSource object for garbage collection
                ddataSource = null;
            }
        }


        /// <summary>
        /// Opens a data source for the currently selected file type
        /// </summary>
        private void OpenDataSource()
        {
            // Close the currently open data source, if any
            CloseDataSource();

            // Instantiate a new delaware data source
            ddataSource = new DelawareDataSource();

            // Set the input property so that DelawareDataSource knows which file to open
            ddataSource.SetConnectionProperty(ConnectionProperty.InputURL, InputFilePath);


            // Set our connection mode to ReadWrite
            ddataSource.SetConnectionProperty(
                ConnectionProperty.ConnectionMode,
                ConnectionType.ReadWrite); 
            
            // Set the connection property to indicate that an elevation check is not being performed.
            ddataSource.SetConnectionProperty(
                ConnectionProperty.PerformElevationCheck,
                false);
            
            // Open throws on an unreadable file, and Run then returns false.
            ddataSource.Open();

        }

    }
}
