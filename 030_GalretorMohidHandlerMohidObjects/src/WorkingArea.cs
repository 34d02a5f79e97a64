/*
 * Holds three string settings for a working area behind plain properties, with no validation; each
 * stays null until a caller assigns it.
 */
using System;

namespace Galretor.MohidHandler.MohidObjects
{
    public class WorkingArea
    {
        private string directory;
        private string type;
        private string mohidEngine;

        public string Directory { get => directory; set => directory = value; }
        public string Type { get => type; set => type = value; }
        public string MohidEngine { get => mohidEngine; set => mohidEngine = value; }
    }
}
