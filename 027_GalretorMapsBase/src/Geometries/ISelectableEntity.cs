using System.Collections.Generic;
using System.Drawing;

namespace Galretor.Maps.Base.Geometries
{
    /// <summary>An entity whose parts (nodes, stations, steps) can be listed and selected.</summary>
    public interface ISelectableEntity
    {
        bool IsSelected { get; }
        Color SelectColor { get; set; }
        void ClearSelection();
        void SetSelection(int id);
        IList<EntityDescription> GetSelection();
        IList<EntityDescription> GetExistingData();
        void SelectEntity(EntityDescription ent);
    }

    /// <summary>One selectable part of an entity; Position is its index in the entity's list.</summary>
    public class EntityDescription
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int Position { get; set; }
    }
}
