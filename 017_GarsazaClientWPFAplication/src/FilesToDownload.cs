/*
 * Builds the list of downloadable data sets for the client. For each of five layer categories, one
 * data-service client is asked which data sets hold that category's variables, and every returned
 * DataInfo becomes one FilesToDownload entry. Each entry stores two things: the plain name strings
 * and paths on the inherited DownloadFile members, and the service's own Provider, Model and
 * Solution objects in the Dl properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ValroDor.Controls.WPF.EmissionSimulation;
using ValroDor.Controls.WPF.EmissionSimulation.DataDownloads;
using ValroDor.Client.Proxy.LuceneDataServiceProxy;

namespace Garsaza.Client.WPF.Aplication
{
    /// <summary>
    /// File that can be downloaded
    /// </summary>
    [Serializable]
    public class FilesToDownload : DownloadFile, ICloneable
    {
        /// <summary>
        /// Hold the service objects that came with the DataInfo, next to the plain name strings
        /// that List also sets on the base class.
        /// </summary>
        private Provider dlProvider;
        private Solution dlSolution;

        /// <summary>
        /// Download Provider
        /// </summary>
        public Provider DlProvider
        {
            get { return dlProvider; }
            set { dlProvider = value; }
        }

        /// <summary>
        /// Download Solution
        /// </summary>
        public Solution DlSolution
        {
            get { return dlSolution; }
            set { dlSolution = value; }
        }

        private Model dlModel;

        /// <summary>
        /// Download Model
        /// </summary>
        public Model DlModel
        {
            get { return dlModel; }
            set { dlModel = value; }
        }

        /// <summary>
        /// List never sets this, so every newly listed entry starts as false.
        /// </summary>
        private bool isChecked;

        /// <summary>
        /// Is Checked
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        /// <summary>
        /// The 4D data service's data sets that the update service (013) downloads: for each category the data sets
        /// holding the variables 013 asks for, with its provider, model and solution names, the HDF5 file 013 writes
        /// and the property the map draws (vector categories "x@y").
        /// </summary>
        public static List<FilesToDownload> List()
        {
            DataManager dm = DataManager.Current;
            // Each category gives its layer category, a prefix for names and keys, its target
            // folder from DataManager.Current, and the variable names it requests.
            var categories = new[]
            {
                new { Category = LayerCategory.Bathymetry, Prefix = "Bathymetry", Folder = dm.BathymetryFolder, Variables = new[] { "bathymetry", "u" } },
                new { Category = LayerCategory.Currents, Prefix = "Current", Folder = dm.CurrentsFolder, Variables = new[] { "u", "v" } },
                new { Category = LayerCategory.TemperatureSalinity, Prefix = "TempSalinity", Folder = dm.TempSalinityFolder, Variables = new[] { "salinity", "temperature" } },
                new { Category = LayerCategory.Wind, Prefix = "Wind", Folder = dm.WindFolder, Variables = new[] { "x_wind", "y_wind" } },
                new { Category = LayerCategory.Waves, Prefix = "Waves", Folder = dm.WavesFolder, Variables = new[] { "significant_wave_height", "mean_wave_direction", "wave_x", "wave_y" } },
            };
            List<FilesToDownload> files = new List<FilesToDownload>();
            // One client serves the queries of all categories and is closed only after every query
            // has returned.
            I4DDataServiceClient client = new I4DDataServiceClient();
            foreach (var c in categories)
            {
                // The request matches on the category's variable names only. Any number of data
                // sets may come back, and each becomes one entry.
                DataRequest request = new DataRequest { TypeMatchs = new List<TypeMatch> { new MatchVariables { Values = c.Variables.Select(v => new MatchVariable { Variable = new Variable { Name = v } }).ToList() } } };
                foreach (DataInfo di in client.GetDataInfos(request))
                {
                    // Spaces are stripped from the key. For example, prefix "Wind", provider "P
                    // One", model "M2" and solution "S 1" give "WindPOneM2S1". Names that differ
                    // only in spaces give the same key and FilePath, and both entries are still
                    // added.
                    string key = c.Prefix + di.Provider.Name.Replace(" ", "") + di.Model.Name.Replace(" ", "") + di.Solution.Name.Replace(" ", "");
                    // Name keeps its spaces for display, while FilePath is the key plus ".hdf5" in
                    // the category folder. ProvidedLayer is "u@v" for Currents, "x_wind@y_wind"
                    // for Wind, and the first variable for the other categories, such as
                    // "bathymetry".
                    files.Add(new FilesToDownload
                    {
                        Name = c.Prefix + " " + di.Provider.Name + " " + di.Model.Name + " " + di.Solution.Name,
                        Key = key,
                        FilePath = Path.Combine(c.Folder, key + ".hdf5"),
                        Category = c.Category,
                        Provider = di.Provider.Name,
                        Model = di.Model.Name,
                        Solution = di.Solution.Name,
                        ProvidedLayer = c.Category == LayerCategory.Currents || c.Category == LayerCategory.Wind ? string.Join("@", c.Variables) : c.Variables[0],
                        DlProvider = di.Provider,
                        DlModel = di.Model,
                        DlSolution = di.Solution,
                    });
                }
            }
            // The list is empty when the service returns no data sets for any category.
            client.Close();
            return files;
        }
    }
}
