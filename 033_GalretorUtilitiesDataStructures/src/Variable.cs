/*
 * Implements IVariable as a plain holder with a single settable Name.
 */
using Galretor.Utilities.DataStructures.Interfaces;

namespace Galretor.Utilities.DataStructures
{
    public class Variable : IVariable
    {
        public string Name { get; set; }
    }
}
