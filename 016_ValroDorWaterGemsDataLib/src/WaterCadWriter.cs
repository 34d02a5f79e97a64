/*
 * Opens a WaterCAD-family model file for writing and sets its simulation window.
 * SetSimulationTimes writes the start time, and the span from start to end in seconds, into the
 * first calculation options element of the "EpaNetEngine" engine. Dispose closes the data source,
 * after which the writer cannot be used again.
 */
using System;
using Haestad.Domain;
using Haestad.Domain.ModelingObjects.Water;

namespace ValroDor.WaterGems.DataLib
{
    /// <summary>
    /// Rewrites the simulation start and duration of a model file: the fields WaterCadRun reads back from the
    /// first calculation options element of the "EpaNetEngine" engine.
    /// </summary>
    public class WaterCadWriter : IDisposable
    {
        private IdahoDataSource idahoDataSource;

        public WaterCadWriter(string filePath)
        {
            idahoDataSource = new IdahoDataSource();
            idahoDataSource.SetConnectionProperty(ConnectionProperty.ConnectionString, filePath);
            idahoDataSource.SetConnectionProperty(ConnectionProperty.ConnectionType, ConnectionType.File);
            // ReadOnly is turned off so that SetValue below can change the options fields.
            idahoDataSource.SetConnectionProperty(ConnectionProperty.ReadOnly, false);
            idahoDataSource.Open();
        }

        public void SetSimulationTimes(DateTime start, DateTime end)
        {
            IDomainDataSet domainDataSet = idahoDataSource.IdahoDomainDataSet;
            INumericalEngine engine = domainDataSet.NumericalEngine("EpaNetEngine");
            ICalculationOptionsManager optionsManager = domainDataSet.ScenarioManager.CalculationOptionsManager(engine.NumericalEngineTypeName);
            // Only the first options element is changed. If the model has no options element,
            // indexing the empty list throws.
            int optionsId = optionsManager.Elements()[0].Id;
            optionsManager.CalculationOptionsField("EpaNetEngine_AnalysisStartTime").SetValue(optionsId, start);
            // The duration is stored in seconds: a run from 06:00 to 18:00 gives 43200. An end
            // time earlier than the start gives a negative value, which is written unchecked.
            optionsManager.CalculationOptionsField("EpsType_Duration").SetValue(optionsId, (end - start).TotalSeconds);
        }

        public void Dispose()
        {
            if (idahoDataSource != null)
            {
                // Close runs before Dispose. After this the field is null, so a second Dispose
                // call does nothing.
                idahoDataSource.Close();
                idahoDataSource.Dispose();
                idahoDataSource = null;
            }
        }
    }
}
