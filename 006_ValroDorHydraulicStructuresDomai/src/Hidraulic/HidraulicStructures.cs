/*
 * Defines the vocabulary and the holder for model structures. The two enums name the element kinds
 * that a map layer or a WaterGEMS reader sorts by. WaterGemsStructureContainer gives one list per
 * structure kind, so one model's elements can be grouped by type and carried as a single
 * serializable object. Every list is created with the container and can never be replaced, so
 * callers only ever add to or read the lists that are already there. The container itself does not
 * check that an element sits in the list that matches its type.
 */
using System;
using System.Collections.Generic;
using ValroDor.HydraulicStructures.Domain;

namespace ValroDor.HidraulicStructures.Domain
{
    /// <summary>The SWMM structure kinds a map layer shows (parsed from these names).</summary>
    public enum SWMMStructures
    {
        /// <summary>
        /// Because these values are matched by name, renaming or re-spelling a member changes which
        /// structure text it accepts.
        /// </summary>
        JUNCTION, OUTFALL, DIVIDER, STORAGE, CONDUIT, ORIFICE, PIPE, PUMP, WEIR, VIRTUAL
    }

    /// <summary>The WaterGEMS element type names that WaterGemsReader sorts nodes by.</summary>
    public enum WaterGemsNodeTypes
    {
        /// <summary>
        /// The member names follow the model's element type names. Adding a kind here does not add
        /// a matching list to the container below.
        /// </summary>
        StandardPump, VariableSpeedPumpBattery, Turbine, PRV, PSV, PBV, FCV, TCV, GPV,
        ValveWithLinearAreaChange, CheckValve, AirValve, SavSrv, OrificeBetweenTwoPipes, IdahoJunction,
        IdahoHydrant, IdahoTank, IdahoReservoir, PeriodicHeadFlow, RuptureDisk, DischargeToAtmosphere,
        SurgeTank, HydropneumaticTank
    }

    /// <summary>The structures of one WaterGEMS model, sorted by kind.</summary>
    [Serializable]
    public class WaterGemsStructureContainer
    {
        /// <summary>
        /// Every list is get-only and created when the container is built, so it is never null. An
        /// empty list means no element of that kind was added.
        /// </summary>
        public List<Node> Nodes { get; } = new List<Node>();
        public List<Pipe> Pipes { get; } = new List<Pipe>();
        public List<Pump> Pumps { get; } = new List<Pump>();
        /// <summary>
        /// VaribleSpeedPump and Turbine derive from Pump, but they have lists of their own. Which
        /// list an instance goes into depends on the caller.
        /// </summary>
        public List<VaribleSpeedPump> VaribleSpeedPumps { get; } = new List<VaribleSpeedPump>();
        public List<Turbine> Turbines { get; } = new List<Turbine>();
        public List<PRV> PRValves { get; } = new List<PRV>();
        public List<PSV> PSValves { get; } = new List<PSV>();
        public List<PBV> PBValves { get; } = new List<PBV>();
        public List<FCV> FCValves { get; } = new List<FCV>();
        public List<TCV> TCValves { get; } = new List<TCV>();
        public List<GPV> GPValves { get; } = new List<GPV>();
        public List<LACValve> LACValves { get; } = new List<LACValve>();
        public List<CheckValve> CheckValves { get; } = new List<CheckValve>();
        public List<AirValve> AirValves { get; } = new List<AirValve>();
        public List<Orifice> Orifices { get; } = new List<Orifice>();
        /// <summary>
        /// IsolationValves has no member in WaterGemsNodeTypes, so sorting by that enum alone never
        /// fills this list.
        /// </summary>
        public List<IsolationValve> IsolationValves { get; } = new List<IsolationValve>();
        public List<SpotElevation> SpotElevations { get; } = new List<SpotElevation>();
        public List<Tank> Tanks { get; } = new List<Tank>();
        public List<Reservoir> Reservoirs { get; } = new List<Reservoir>();
        public List<HydroTank> HydroTanks { get; } = new List<HydroTank>();
        public List<SurgeTank> SurgeTanks { get; } = new List<SurgeTank>();
        public List<Hydrant> Hydrants { get; } = new List<Hydrant>();
        public List<DischargeToATM> DischargesToATM { get; } = new List<DischargeToATM>();
        public List<RuptureDisk> RuptureDisks { get; } = new List<RuptureDisk>();
        public List<PeriodicHeadFlow> PeriodicHeadFlows { get; } = new List<PeriodicHeadFlow>();
    }
}
