/*
 * Implements IStorage with a name and full name, plus a FileType and a creation time that are both
 * nullable and may stay unset.
 */
using System;
using Galretor.Utilities.DataStructures.Interfaces;

namespace Galretor.Utilities.DataStructures
{
    public class StorageFile : IStorage
    {
        public string Name { get; set; }
        public string FullName { get; set; }
        public FileType? FileType { get; set; }
        public DateTime? Created { get; set; }
    }
}
