using System;
using Galretor.Maps.Base.Geometries;
using ValroDor.HidraulicStructures.Domain;
using ValroDor.HydraulicStructures.Domain;

namespace Galretor.Maps.Base.Layers.NetworkLayers
{
    /// <summary>
    /// The whole WaterGEMS network: the pipes and the structures of every type, each with its symbol; the
    /// structures of the displayed type are coloured from the data, as in WaterGemsLayer.
    /// </summary>
    public class WatergemsEntityLayers : WaterGemsLayer
    {
        protected override void LoadEntities()
        {
            foreach (Pipe pipe in provider.Pipes)
                Entities.Add(new PipeEntity(pipe, 2));
            foreach (WaterGemsNodeTypes type in Enum.GetValues(typeof(WaterGemsNodeTypes)))
                AddEntities(type);
        }
    }
}
