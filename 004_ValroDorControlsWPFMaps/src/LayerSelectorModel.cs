/*
 * Loads image renderings from a data service on a background thread, groups them by data source
 * into containers of selectable parameters and structures, and exposes them to WPF bindings.
 * Setting CurrentDataSoucre fills either the structure view or the flat parameter view and raises
 * SwitchContent. Setting CurrentStructure fills StructureParameters. Selecting a parameter inside
 * a structure also selects that structure. BuildLayers then turns each selected parameter into a
 * LayerData. A single shared instance comes from Current or Create.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Collections.ObjectModel;
using ValroDor.Client.Proxy.DataServiceProxy;
using System.Threading;
using ValroDor.Operational.Domain;
using System.Windows.Threading;
using ValroDor.TimeSeries.Domain;
using ValroDor.Controls.WPF.Maps.LayerManagement;
using System.Windows.Data;

namespace ValroDor.Controls.WPF.Maps
{
    /// <summary>
    /// Holds the map's layer selection state: the loaded data sources, the chosen one and views
    /// over its structures and parameters. The constructor is private, so instances come only from
    /// Current or Create.
    /// </summary>
    public class LayerSelectorModel : INotifyPropertyChanged
    {
        private bool loading;
        /// <summary>
        /// Dispatcher of the thread that built the instance. loadLayers uses it to announce the new
        /// collection and pick the first data source on that thread.
        /// </summary>
        private Dispatcher uiDispatcher;
        /// <summary>
        /// Single shared instance behind Current and Create.
        /// </summary>
        private static LayerSelectorModel current;
        private DataSourceRenderingContainer currentDataSource;

        /// <summary>
        /// Raised by upDateDataSource with 0 when the chosen source has structures and with 1 when
        /// it only has flat parameters.
        /// </summary>
        public event Action<int> SwitchContent;

        /// <summary>
        /// True from ReloadLayers until loadLayers finishes or fails. The setter notifies on every
        /// assignment, even when the value is unchanged.
        /// </summary>
        public bool Loading 
        { 
            get { return loading; }
            set 
            { 
                loading = value;
                OnPropertyChanged("Loading");
            }
        }

        /// <summary>
        /// Null until the first successful load. Each load replaces it with a new collection rather
        /// than clearing it, so bindings learn of it only through the DataSourcesCollection
        /// notification.
        /// </summary>
        public ObservableCollection<DataSourceRenderingContainer> DataSourcesCollection { get; private set; }

        /// <summary>
        /// Setting a different container notifies and then calls upDateDataSource, which may in
        /// turn set CurrentStructure and raise SwitchContent.
        /// </summary>
        public DataSourceRenderingContainer CurrentDataSoucre
        {
            get { return currentDataSource; }
            set 
            {
                if (currentDataSource != value)
                {
                    currentDataSource = value;
                    OnPropertyChanged("CurrentDataSoucre");
                    upDateDataSource();
                }
            }
        }
        /// <summary>
        /// View over the chosen source's flat parameters; filled only when that source has no
        /// structures.
        /// </summary>
        public System.Windows.Data.CollectionViewSource SourceParameters
        { 
            get;
            set;
        }

        /// <summary>
        /// View over the chosen source's merged structures.
        /// </summary>
        public System.Windows.Data.CollectionViewSource SourceStructures
        {
            get;
            set;
        }
        private SelectedStructure currentStructure;
        /// <summary>
        /// Setting a different structure notifies and points StructureParameters at that
        /// structure's parameters.
        /// </summary>
        public SelectedStructure CurrentStructure
        {
            get 
            {
                return currentStructure;
            }
            set
            {
                if (currentStructure != value)
                {
                    currentStructure = value;
                    OnPropertyChanged("CurrentStructure");
                    updateStructure();
                }
            }
        }
        /// <summary>
        /// View over the parameters of CurrentStructure.
        /// </summary>
        public System.Windows.Data.CollectionViewSource StructureParameters
        {
            get;
            set;
        }

        /// <summary>
        /// Lazily creates the shared instance on first read.
        /// </summary>
        public static LayerSelectorModel Current 
        {
            get
            {
                if (current == null)
                    current = new LayerSelectorModel();
                return current;
            }
            private set { current = value; }
        }

        /// <summary>
        /// Creates the shared instance only if none exists yet, counting one made earlier by
        /// reading Current; otherwise it throws ApplicationException.
        /// </summary>
        public static LayerSelectorModel Create()
        {
            if (current != null)
                throw new ApplicationException("Only one view manager at a time please");
            Current = new LayerSelectorModel();
            return Current;
        }

        /// <summary>
        /// The three views start with no Source and receive one only when a data source or
        /// structure is chosen.
        /// </summary>
        private LayerSelectorModel()
        {
            this.uiDispatcher = Dispatcher.CurrentDispatcher;
            SourceParameters = new CollectionViewSource();
            SourceStructures = new CollectionViewSource();
            StructureParameters = new CollectionViewSource();
        }

        /// <summary>
        /// Runs loadLayers on a new thread so the service call doesn't block the caller, and
        /// returns right away.
        /// </summary>
        public void ReloadLayers()
        {
            this.Loading = true;
            Thread t = new Thread(loadLayers);
            t.Start();
        }

         /// <summary>
         /// Fetches all renderings, builds one container per source, merges structures that share a
         /// StructureID and links parameters back to their structures. On the UI dispatcher it then
         /// announces the new collection and selects the first source. On a service exception it
         /// aborts the client, clears Loading and leaves the previous collection in place.
         /// </summary>
         private void loadLayers()
        {

            DataServiceClient client = new DataServiceClient();
            IList<DataSourceImageRendering> renderings;
            // Close is inside the try, so a failing close also leads to Abort.
            try
            {
                renderings = client.GetDataSourceRenderingImages();
                client.Close();
            }
            catch (Exception)
            {
                client.Abort();
                Loading = false;
                return;
            }
            DataSourcesCollection = new ObservableCollection<DataSourceRenderingContainer>();
            // Groups by Source.Id, so renderings that carry separate source objects with the same
            // Id share one container.
            var renderingsByDataSource =
                from p in renderings
                group p by p.Source.Id into g
                select new { iD = g.Key, Rendering = g };

            foreach (var datasourceGroup in renderingsByDataSource)
            {
                DataSourceRenderingContainer dataSourceRendering = new DataSourceRenderingContainer();
                // The container keeps the source object from the group's first rendering.
                dataSourceRendering.DataSource = datasourceGroup.Rendering.First().Source;
                var processedParameters = new List<SelectedParameter>();
                var processedStructures = new List<SelectedStructure>();
                foreach (var imageRendering in datasourceGroup.Rendering)
                {
                    // Parameters from every rendering of the source are appended as they come,
                    // with no duplicate removal.
                    processedParameters.AddRange(imageRendering.Parameters.Select(p => (new SelectedParameter() { Parameter = p })));
                    // Each structure gets fresh SelectedParameter wrappers around its parameter
                    // mappings, and Source records the rendering it came from.
                    var structureToProcess = imageRendering.Structures.Select(p => new SelectedStructure()
                    {
                        Structure = p,
                        Source = imageRendering,
                        Parameters = new ObservableCollection<SelectedParameter>(p.Parameters.Select(g => new SelectedParameter() { Parameter = g }))
                    }).ToList();

                    foreach (var structure in structureToProcess)
                    {
                        // Structures match by StructureID across renderings of the same source.
                        // Example: if renderings A and B both list structure S, with parameter p1
                        // in A and p2 in B, the result is one S whose Parameters are p1 and p2 and
                        // whose Source is A.
                        var sameStructures = processedStructures.Where(p => p.Structure.StructureID == structure.Structure.StructureID);

                        // Count runs the query again; First picks the match that was added
                        // earliest.
                        if (sameStructures.Count() > 0)
                        {
                            foreach (var param in structure.Parameters)
                            {
                                sameStructures.First().Parameters.Add(param);
                            }
                            
                        }
                        else
                            processedStructures.Add(structure);
                    }
                    
                }
                // Copies the lists into observable collections so the UI can track later changes.
                dataSourceRendering.ParameterColection = new ObservableCollection<SelectedParameter>(processedParameters);
                dataSourceRendering.StructureColection = new ObservableCollection<SelectedStructure>(processedStructures);
                
                DataSourcesCollection.Add(dataSourceRendering);
            }
            //connect the structures with the Selected parameters
            foreach (var structureContainer in DataSourcesCollection)
                foreach (var structure in structureContainer.StructureColection)
                    foreach (var parameter in structure.Parameters)
                        parameter.Structure = structure;

            // Runs on the UI dispatcher because it changes CurrentDataSoucre, which drives the
            // bound views. Invoke blocks this thread until the action ends, so Loading turns false
            // only afterwards.
            Action act = () =>
                {
                    OnPropertyChanged("DataSourcesCollection");
                    // With no data sources, CurrentDataSoucre keeps its previous value.
                    if (DataSourcesCollection.Count > 0)
                        this.CurrentDataSoucre = DataSourcesCollection.First();
                };
            uiDispatcher.Invoke(act);
            Loading = false;
        }

         /// <summary>
         /// Structures take precedence. A source with at least one structure shows the structure
         /// view, selects its first structure and raises SwitchContent(0). Otherwise a source with
         /// parameters shows the parameter view and raises 1. With neither, or with a null source,
         /// the views keep their previous contents and no event is raised.
         /// </summary>
         private void upDateDataSource()
         {
             if (currentDataSource != null)
             {
                 if (currentDataSource.StructureColection != null && currentDataSource.StructureColection.Count > 0)
                 {
                     SourceStructures.Source = currentDataSource.StructureColection;
                     OnPropertyChanged("SourceStructures");
                     if (currentDataSource.StructureColection.Count > 0)
                         this.CurrentStructure = currentDataSource.StructureColection.First();
                     SwitchContent(0);
                 }
                 else if (currentDataSource.ParameterColection != null && currentDataSource.ParameterColection.Count > 0)
                 {
                     SourceParameters.Source = currentDataSource.ParameterColection;
                     OnPropertyChanged("SourceParameters");
                     SwitchContent(1);
                 }
             }
         }

         /// <summary>
         /// A null structure leaves StructureParameters showing the previous structure's
         /// parameters.
         /// </summary>
         private void updateStructure()
         {
             if (currentStructure != null)
             {
                 StructureParameters.Source = currentStructure.Parameters;
                 OnPropertyChanged("StructureParameters");
             }
         }



         /// <summary>
         /// Makes a LayerData for each selected parameter. Flat parameters count only from sources
         /// without structures, and structure parameters count from sources with structures. Flat
         /// layers come first in the list, then structure layers.
         /// </summary>
         public IList<LayerData> BuildLayers()
         {
             var toBuildLayers = new List<LayerData>();

             // Flat layers take DataSourceID and LayerSource from the container's DataSource and
             // set neither DisplayStructurePath nor StatisticOperator.
             var dataSourceParameters =
                 (from source in DataSourcesCollection
                  where source.StructureColection.Count == 0
                  from selectPar in source.ParameterColection
                  select new { source, selectPar })
                  .Where(a => a.selectPar.Selected).Select(a =>
                      new LayerData()
                      {
                          DataSourceID = a.source.DataSource.Id,
                          LayerAssembly = a.selectPar.Parameter.LayerProviderAssembly,
                          ProviderAssembly = a.selectPar.Parameter.DataProviderAssembly,
                          ColorProviderAssembly = a.selectPar.Parameter.ColorProvider,
                          ColorProviderConfig = a.selectPar.Parameter.ColorProviderConfig,
                          LayerConfig = a.selectPar.Parameter.LayerConfiguration,
                          LayerUnit = a.selectPar.Parameter.Parameter,
                          LayerSource = a.source.DataSource,
                          DisplayPropertyPath = a.selectPar.Parameter.ConcatenatedParameterNames,
                          LayerName = a.source.DataSource.Name + " " + a.selectPar.Parameter.Parameter.FullName,
                          ParameterOffset = a.selectPar.Parameter.Parameter.Convertion
                      }).ToList();

             // Pairs each structure with the container that holds it.
             var dataSourceStructures = from p in DataSourcesCollection
                          where p.StructureColection.Count > 0
                          from l in p.StructureColection
                          select new { source = p, structures = l };
             // Copies each structure into a new SelectedStructure that shares the same Parameters
             // collection. This local hides the SourceStructures property inside this method.
             var SourceStructures = (from p in dataSourceStructures
                                    select new SelectedStructure() { Structure = p.structures.Structure, Parameters = p.structures.Parameters, Source = p.structures.Source }
                 );

             // Structure layers take their data source from the rendering stored in Source, not
             // from the container. They add the StructureID as DisplayStructurePath and carry the
             // parameter's StatisticOperator. LayerName joins the source name and the parameter's
             // full name with a space; for example, North and Level give "North Level".
             var structureParameters = (from p in SourceStructures
                        from l in p.Parameters
                        select new { str = p, par = l })
                        .Where(p => p.par.Selected).Select(p =>
                            new LayerData()
                            {
                                DataSourceID = p.str.Source.Source.Id,
                                LayerAssembly = p.par.Parameter.LayerProviderAssembly,
                                ProviderAssembly = p.par.Parameter.DataProviderAssembly,
                                ColorProviderAssembly = p.par.Parameter.ColorProvider,
                                ColorProviderConfig = p.par.Parameter.ColorProviderConfig,
                                LayerUnit = p.par.Parameter.Parameter,
                                LayerSource = p.str.Source.Source,
                                LayerConfig = p.par.Parameter.LayerConfiguration,
                                DisplayStructurePath = p.str.Structure.StructureID,
                                StatisticOperator = p.par.Parameter.StatisticOperator,
                                DisplayPropertyPath = p.par.Parameter.ConcatenatedParameterNames,
                                LayerName = p.str.Source.Source.Name + " " + p.par.Parameter.Parameter.FullName,
                                ParameterOffset = p.par.Parameter.Parameter.Convertion
                            }).ToList();
             toBuildLayers.AddRange(dataSourceParameters);
             toBuildLayers.AddRange(structureParameters);
             return toBuildLayers;
         }
 

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the handler to a local so that a subscriber removed between the null check and
        /// the call can't lead to a null invocation.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // get the event via field syntax
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

    }

    /// <summary>
    /// One data source with its flat parameters and its merged structures, as built by loadLayers.
    /// </summary>
    public class DataSourceRenderingContainer
    {
        public DataSource DataSource{get;set;}
        public ObservableCollection<SelectedParameter> ParameterColection { get; set; }
        public ObservableCollection<SelectedStructure> StructureColection{get;set;}
    }

    /// <summary>
    /// Wraps a parameter rendering mapping with a bindable Selected flag and, for parameters inside
    /// a structure, that structure.
    /// </summary>
    public class SelectedParameter : INotifyPropertyChanged
    {
        private bool selected;

        public ParameterRenderingMaping Parameter{get;set;}
        /// <summary>
        /// Set by loadLayers for parameters inside structures; it stays null for flat parameters.
        /// </summary>
        public SelectedStructure Structure { get; set; }

        /// <summary>
        /// Prefixes the full name with "Maximum" or "Minimum" according to the statistic operator.
        /// Any other operator value, or a null Parameter, gives an empty string.
        /// </summary>
        public string ParameterDisplayName 
        { 
            get
            {
            if (Parameter != null)
                switch (this.Parameter.StatisticOperator)
                {
                    case RenderingStatisticOperator.Max:
                        return "Maximum " + Parameter.Parameter.FullName;
                    case RenderingStatisticOperator.Min:
                        return "Minimum " + Parameter.Parameter.FullName;
                    case RenderingStatisticOperator.None:
                        return Parameter.Parameter.FullName;
                    default:
                        return string.Empty;
                }
            return string.Empty;
            }
        }

        /// <summary>
        /// Empty when Parameter is null.
        /// </summary>
        public string RenderingName
        {
            get
            {
                if (Parameter != null)
                    return Parameter.RenderingName;
                else return string.Empty;
            }
        }
        public string RenderingDescription
        {
            get
            {
                if (Parameter != null)
                    return Parameter.Description;
                else return string.Empty;
            }
        }
        /// <summary>
        /// Notifies on every assignment. Selecting also selects the owning Structure if there is
        /// one, while deselecting leaves the structure selected.
        /// </summary>
        public bool Selected 
        {
            get { return selected; }
            set
            {
                selected = value;
                OnPropertyChanged("Selected");
                if (Structure != null)
                    Structure.SelectFromProperty(selected);
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // get the event via field syntax
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Wraps a structure mapping with its parameters, the rendering it came from and a bindable
    /// Selected flag.
    /// </summary>
    public class SelectedStructure : INotifyPropertyChanged
    {
        private bool selected;

        /// <summary>
        /// Notifies on every assignment.
        /// </summary>
        public bool Selected 
        { 
            get { return selected; }
            set
            {
                selected = value;
                OnPropertyChanged("Selected");
            }
        }

        public StructureParameterRenderingMaping Structure { get; set; }

        public ObservableCollection<SelectedParameter> Parameters { get; set; }

        /// <summary>
        /// The rendering in which this StructureID was first seen. BuildLayers takes the layer's
        /// data source from here.
        /// </summary>
        public DataSourceImageRendering Source { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // get the event via field syntax
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Sets Selected only to true and only when it is currently false, so repeated parameter
        /// selections raise no extra notifications; a false argument does nothing.
        /// </summary>
        public void SelectFromProperty(bool select)
        {
            if (select)
            {
                if (selected == false)//in this case it is difficult to unselect! the layer will stay there forever...
                    Selected = true;
            }
        }

    }
}
