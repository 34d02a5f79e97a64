using System;

namespace Galretor.Utilities.DataStructures.Interfaces
{
    public interface ISolution
    {
    }

    public interface IVariable
    {
    }

    /// <summary>
    /// A stored data source (file or database) and when it was created.
    /// </summary>
    public interface IStorage
    {
        DateTime? Created { get; set; }
    }
}
