using System;
using System.Collections.Generic;
using Galretor.Maps.Base.Colors;
using Galretor.Maps.Base.Geometries;
using devDept.Eyeshot.Entities;

namespace Galretor.Maps.Base.Layers
{
    /// <summary>
    /// A map layer: built by name (004 LayerData), fed by a provider read from a file, coloured by a colour provider.
    /// </summary>
    public interface ILayer : IDisposable
    {
        bool Enabled { get; set; }
        string LayerName { get; set; }
        IGiveColor ColorProvider { get; set; }
        int SRID { get; set; }
        string DisplayProperty { get; set; }
        string FilePath { get; set; }
        double MinVisible { get; set; }
        double MaxVisible { get; set; }
        void Configure(string configStr);
        void BuildProvider(string assemblyName, string assemblyType);
        void UpdateProvider(string fileName);
        void Update();
    }

    /// <summary>A layer whose data changes with time.</summary>
    public interface ITimeLayer : ILayer
    {
        IList<DateTime> Dates { get; }
        DateTime? CurrentDate { get; }
        void SetDisplayDate(DateTime? date);
    }

    /// <summary>A layer whose entities can be listed and selected on the map.</summary>
    public interface IEntityLayer : ILayer
    {
        IList<Entity> Entities { get; }
        IList<EntityDescription> GetEntities();
        IList<EntityDescription> GetSelectedEntities();
        void SelectEntities(EntityDescription entity);
    }
}
