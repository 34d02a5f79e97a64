/*
 * Declares KMLReader, whose only member is a constructor that does nothing.
 */
using System.Windows;
using CoordTrans;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    public class KMLReader
    {
        public KMLReader()
        {

        }
    }
}
