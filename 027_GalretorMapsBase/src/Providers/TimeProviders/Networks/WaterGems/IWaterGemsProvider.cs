using System;
using System.Collections.Generic;
using ValroDor.HydraulicStructures.Domain;

namespace Galretor.Maps.Base.Providers.TimeProviders.Networks.WaterGems
{
    /// <summary>
    /// Interface for watergems provider
    /// </summary>
    public interface IWaterGemsProvider : ITimeProvider, IProvider
    {
        /// <summary>
        /// Nodes collection
        /// </summary>
        IList<Node> Nodes { get; }
        /// <summary>
        /// Hydrants collection
        /// </summary>
        IList<Hydrant> Hydrants { get; }
        /// <summary>
        /// Pumps collection
        /// </summary>
        IList<Pump> Pumps { get; }
        /// <summary>
        /// VariableSpeedPumps collection
        /// </summary>
        IList<VaribleSpeedPump> VaribleSpeedPumps { get; }
        /// <summary>
        /// Turbines collection
        /// </summary>
        IList<Turbine> Turbines { get; }
        /// <summary>
        /// Surge Tanks collection
        /// </summary>
        IList<SurgeTank> SurgeTanks { get; }
        /// <summary>
        /// Hydro Tanks collection
        /// </summary>
        IList<HydroTank> HydroTanks { get; }
        /// <summary>
        /// Tanks collection
        /// </summary>
        IList<Tank> Tanks { get; }
        /// <summary>
        /// Reservoir collection
        /// </summary>
        IList<Reservoir> Reservoirs{ get; }
        /// <summary>
        /// Periodic head flows collection
        /// </summary>
        IList<PeriodicHeadFlow> PeriodicHeadFlows { get; }
        /// <summary>
        /// Pressure Reducing Valves collection
        /// </summary>
        IList<PRV> PRValves { get; }
        /// <summary>
        /// Pressure Sustaining Valves collection
        /// </summary>
        IList<PSV> PSValves { get; }
        /// <summary>
        /// Pressure Breaking Valves collection
        /// </summary>
        IList<PBV> PBValves { get; }
        /// <summary>
        /// Flow Control Valves collection
        /// </summary>
        IList<FCV> FCValves { get; }
        /// <summary>
        /// Throtled Control Valves collection
        /// </summary>
        IList<TCV> TCValves { get; }
        /// <summary>
        /// General Purpose Valves collection
        /// </summary>
        IList<GPV> GPValves { get; }
        /// <summary>
        /// Valves's flow control collection
        /// </summary>
        IList<LACValve> LACValves { get; }
        /// <summary>
        /// Check Valves collection
        /// </summary>
        IList<CheckValve> CheckValves { get; }
        /// <summary>
        /// Air valves collection
        /// </summary>
        IList<AirValve> AirValves { get; }
        /// <summary>
        /// Surge Valves collection
        /// </summary>
        IList<SurgeValve> SurgeValves { get; }
        /// <summary>
        /// Isolation Valves collection
        /// </summary>
        IList<IsolationValve> IsolationValves { get; }
        /// <summary>
        /// Orifices collection
        /// </summary>
        IList<Orifice> Orifices { get; }
        /// <summary>
        /// Discharge to ATM structures collection
        /// </summary>
        IList<DischargeToATM> DischargesToATM { get; }
        /// <summary>
        /// Rupture disk collection
        /// </summary>
        IList<RuptureDisk> RuptureDisks { get; }
        /// <summary>
        /// Spot elevations collection
        /// </summary>
        IList<SpotElevation> SpotElevations { get; }
        /// <summary>
        /// Pipes collection
        /// </summary>
        IList<Pipe> Pipes { get; }

        /// <summary>
        /// Values of the current structures collection
        /// </summary>
        double[] Data { get; }
        /// <summary>
        /// Current structure collection
        /// </summary>
        IList<WaterStructure> ActiveStructures { get; }

        /// <summary>
        /// Range class MaxValue
        /// </summary>
        double MaxValue { get; }
        /// <summary>
        /// Range class MinValue
        /// </summary>
        double MinValue { get; }

        /// <summary>
        /// Load intervals based on a statistical property
        /// </summary>
        /// <param name="propertyPath">Statistical property path/name</param>
        void LoadIntervals(string propertyPath);

        /// <summary>
        /// Loads Data: the values of a property of the active structures at a date
        /// </summary>
        void LoadData(DateTime? date, string property);

        /// <summary>
        /// Shows the provider values based on the source file (shp, ash, odb ...)
        /// </summary>
        /// <param name="filename">The source filename</param>
        /// <param name="activeStructure">The final structure type to return the values</param>
        /// <param name="statoperator">The statistical operator (sum, avg, etc...)</param>
        void UpdateProviderSource(string filename, ValroDor.HidraulicStructures.Domain.WaterGemsNodeTypes activeStructure , ValroDor.Operational.Domain.RenderingStatisticOperator statoperator);
    }
}
