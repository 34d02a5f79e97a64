using System;

namespace ValroDor.Controls.WPF.EmissionSimulation.DataDownloads
{
    /// <summary>Kind of forcing data a download provides; it decides the DataManager folder it lands in.</summary>
    public enum LayerCategory
    {
        Bathymetry,
        Currents,
        TemperatureSalinity,
        Wind,
        Waves,
        Atmosphere
    }

    /// <summary>
    /// A data layer offered by a provider/model/solution, the paths its downloads are written to and whether a
    /// download of it is available.
    /// </summary>
    [Serializable]
    public class DownloadFile : ICloneable
    {
        public string Name { get; set; }
        public string Key { get; set; }
        public string FilePath { get; set; }
        public string PathToFile { get; set; }
        public string Description { get; set; }
        public string Provider { get; set; }
        public string Model { get; set; }
        public string Solution { get; set; }
        public string DefaultUnit { get; set; }
        public LayerCategory Category { get; set; }
        public string ProvidedLayer { get; set; }
        public bool IsAvailable { get; set; }
        public string OutWindHdFile { get; set; }
        public string OutWavesHdFile { get; set; }
        public string OutWaterTempSalFile { get; set; }
        public string OutWaterCurrFile { get; set; }
        public string OutBath { get; set; }
        public string OutAtmosFile { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// A plain DownloadFile with this one's values: the project data's XML holds no types derived from it
        /// (017's FilesToDownload, the entries the download wizard lists).
        /// </summary>
        public DownloadFile ToDownloadFile()
        {
            DownloadFile file = new DownloadFile();
            foreach (System.Reflection.PropertyInfo property in typeof(DownloadFile).GetProperties())
                property.SetValue(file, property.GetValue(this));
            return file;
        }
    }
}
