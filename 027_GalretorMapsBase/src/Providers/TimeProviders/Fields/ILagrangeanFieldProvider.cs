using System.Collections.Generic;

namespace Galretor.Maps.Base.Providers.TimeProviders.Fields
{
    /// <summary>Lagrangean (particle) results: the trajectory positions of the loaded steps.</summary>
    public interface ILagrangeanFieldProvider : ITimeProvider
    {
        IList<double> TrajectoriesX { get; }
        IList<double> TrajectoriesY { get; }
        /// <summary>Loads the steps (numbered from 1) of the X, Y and colour properties.</summary>
        void LoadData(IList<int> steps, string propertyX, string propertyY, string colorProperty);
    }
}
