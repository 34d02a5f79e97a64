/*
 * Declares a serializable LagrangeanSimulation subtype that adds no members of its own.
 */
using System;
using System.Xml.Serialization;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    [Serializable]
    public class ColiformSimulation : LagrangeanSimulation
    {
    }
}
