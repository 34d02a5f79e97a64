using System;
using System.Collections.Generic;
using ValroDor.HydraulicStructures.Domain;
using ValroDor.HidraulicStructures.Domain;

namespace Galretor.Maps.Base.Providers.TimeProviders.Networks.SWMM
{
    /// <summary>A SWMM network: its structures and the values of one property of DisplayStructure at a date.</summary>
    public interface ISWMMProvider : ITimeProvider
    {
        SWMMStructures DisplayStructure { get; set; }
        IList<Junction> Junctions { get; }
        IList<OutFall> Outfals { get; }
        IList<StorageUnit> StorageUnits { get; }
        IList<Pipe> Pipes { get; }
        IList<Pump> Pumps { get; }
        IList<Weir> Weirs { get; }
        /// <summary>The loaded values, one per structure of DisplayStructure in list order.</summary>
        double[] Data { get; }
        void LoadData(DateTime? date, string property);
    }
}
