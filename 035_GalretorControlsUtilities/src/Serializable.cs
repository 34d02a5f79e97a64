using System;
using ValroDor.TimeSeries.Domain;

namespace Galretor.Controls.Utilities
{
    /// <summary>
    /// XML and binary save/load of T: the same class as ValroDor.TimeSeries.Domain.PSerializable,
    /// under the name the controls and MOHID parts use.
    /// </summary>
    [Serializable]
    public class Serializable<T> : PSerializable<T> where T : new()
    {
    }
}
