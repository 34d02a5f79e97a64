using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ValroDor.ModelFiles.DAL.Models.Mohid
{
    /// <summary>
    /// A class that handles all information about a given MOHID Domain and,
    /// through the runs property, a tree structure of runs that occur inside this domain.
    /// </summary>
    public class MohidDomain
    {
        /* MOHID properties*/
        public string SimulationName { get; set; }
        public string SimulationID { get; set; }
        public string SimulationDir { get; set; }
        public string Bathimetry { get; set; }
        public string GeometryFile { get; set; }
        public IList<MohidDomain> ChildDomains { get; set; }
        public IList<MOHIdRun> Runs { get; set; }
        //Internal Properties
        public List<OutputFile> OutputFiles { get; set; }

        /// <summary>
        /// Runs is not created here and stays null until assigned; ChildDomains and OutputFiles
        /// start empty.
        /// </summary>
        public MohidDomain()
        {
            ChildDomains = new List<MohidDomain>();
            OutputFiles = new List<OutputFile>();
        }
    }
    /// <summary>
    /// Class that holds the definition of a MOHID Run.
    /// Holds the properties of the run and, through the NestedRuns property,
    /// a tree structure of the runs that are nested within it
    /// </summary>
    public class MOHIdRun
    {
        //MOHID properties
        public string RunName { get; set; }
        public string RunID { get; set; }
        public string ModelFile { get; set; }
        public string GeometryFile { get; set; }
        public List<MOHIDModules> Modules { get; set; }
        public IList<MOHIdRun> NestedRuns { get; set; }

        public MOHIdRun()
        {
            NestedRuns = new List<MOHIdRun>();
            Modules = new List<MOHIDModules>();
        }

        /// <summary>
        /// Matches ModuleName ignoring case under the invariant culture. Returns the first match
        /// when several modules share a name, and null when none does. Every module needs a
        /// non-null ModuleName, since Equals is called on it.
        /// </summary>
        public MOHIDModules GetModule(string moduleName)
        {
            var list = Modules.Where(p => p.ModuleName.Equals(moduleName, StringComparison.InvariantCultureIgnoreCase));
            if (list.Count() == 0) return null;
            return list.First();
        }
    }
    /// <summary>
    /// Class with the definition for a given module, for example for a run of Hydro
    /// only the module Hydrodynamic would be listed with its properties.
    /// </summary>
    public class MOHIDModules
    {
        //MOHID properties
        public string ModuleName { get; set; }
        public bool Active { get; set; }
        public string DataFile { get; set; }
        public string FinFile { get; set; }
        public string HDFFile { get; set; }
    }
    /// <summary>
    /// Business Object that handles the information about a MOHID initialization file
    /// </summary>
    public class MOHIDInitializationFile
    {
        public string PathToFile { get; set; }
        public MOHIDFileType FileType { get; set; }
        public string FirstLevel { get; set; }
        public List<MOHIDInitializationFileProperty> Properties { get; set; }
    }
    /// <summary>
    ///  A Business Object to hold all the information about a file to read from MOHID.
    ///  <seealso cref="MOHIDInitializationFile"/>
    /// </summary>
    public class MOHIDInitializationFileProperty
    {
        public string FileName { get; set; }
        public string ModuleName { get; set; }
        public string LevelName { get; set; }
        public IList<string> Aplications { get; set; }
        public string MohidPropertyName { get; set; }
        
        /// <summary>
        /// Only Aplications starts as an empty list; the string members stay null until set.
        /// </summary>
        public MOHIDInitializationFileProperty()
        {
            Aplications = new List<string>();
        }
    }
    /// <summary>
    /// Business Object to handle outputFiles
    /// </summary>
    public class OutputFile : INotifyPropertyChanged
    {
        private string pathtoFile;
        private System.Collections.ObjectModel.ObservableCollection<string> fileParameters;
        /// <summary>
        /// Only a different collection reference raises PropertyChanged. Adding or removing items
        /// does not, and shows only through the collection's own CollectionChanged event.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<string> FileParameters
        {
            get { return fileParameters; }
            set
            {
                if (fileParameters != value)
                {
                    fileParameters = value;
                    OnPropertyChanged("FileParameters");
                }
            }
        }
        public string PathtoFile
        {
            get { return pathtoFile; }
            set
            {
                // Strings compare by value here, so assigning an equal path raises no event.
                if (pathtoFile != value)
                {
                    pathtoFile = value;
                    OnPropertyChanged("PathtoFile");
                }
            }
        }
        /// <summary>
        /// Unlike the two properties above, changing FileType raises no PropertyChanged.
        /// </summary>
        public MOHIDFileType FileType { get; set; }

        public OutputFile()
        {
            FileParameters = new System.Collections.ObjectModel.ObservableCollection<string>();

        }

        private void OnPropertyChanged(string propertyName)
        {


            // PropertyChanged is null while nobody has subscribed.
            if (this.PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
    /// <summary>
    /// A hot-start file found by MohidImporter.GetHotStartFiles.
    /// </summary>
    public class HotstartFileName
    {
    }

}
