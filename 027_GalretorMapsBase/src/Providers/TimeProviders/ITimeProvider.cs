using System;
using System.Collections.Generic;

namespace Galretor.Maps.Base.Providers.TimeProviders
{
    /// <summary>A provider whose data has time steps.</summary>
    public interface ITimeProvider : IProvider
    {
        IList<DateTime> Dates { get; }
    }
}
