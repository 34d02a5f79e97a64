using System;
using ValroDor.TimeSeries.Domain;

namespace Galretor.Controls.Utilities
{
    /// <summary>
    /// The controls' name for 023's PSerializable: the same XML file, Base64 text and binary forms.
    /// </summary>
    [Serializable]
    public class Serializable<T> : PSerializable<T> where T : new()
    {
    }
}
