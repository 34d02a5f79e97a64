/*
 * Wraps a list of Variable entries; Values stays null until set.
 */
using System.Collections.Generic;

namespace Galretor.Utilities.DataStructures
{
    public class Variables
    {
        public List<Variable> Values { get; set; }
    }
}
