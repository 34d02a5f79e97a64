/*
 * Implements IStorage with a name and a nullable creation time, so Created may stay unset.
 */
using System;
using Galretor.Utilities.DataStructures.Interfaces;

namespace Galretor.Utilities.DataStructures
{
    public class StorageDB : IStorage
    {
        public string Name { get; set; }
        public DateTime? Created { get; set; }
    }
}
