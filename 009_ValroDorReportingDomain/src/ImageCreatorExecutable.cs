/*
 * Holds an executable string and its list of scripts as plain settable values, with no checks, so
 * either may be null.
 */
using System.Collections.Generic;
using ValroDor.MetaData.Domain;
using ValroDor.Topology.Domain;

namespace ValroDor.Reporting.Domain
{
    public class ImageCreatorExecutable
    {
        private string exe;

        public string Executable
        {
            get { return exe; }
            set { exe = value; }
        }

        private IList<string> exeScripts;

        public IList<string> ExecutableScripts
        {
            get { return exeScripts;}
            set { exeScripts = value; }
        }
    }
}
