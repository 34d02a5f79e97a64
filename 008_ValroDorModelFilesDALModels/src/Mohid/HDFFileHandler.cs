/*
 * Moves data between HDF5 files and in-memory grid and network models. The grid loaders read the
 * corner coordinates, the Results groups and their time instants into a GridBasedHDFFile, and
 * later calls reopen the file at its stored Path to read single layers, masks or vector fields.
 * The network writers build one layout, made of Nodes, Links, Time, ResultsLinks and ResultsNodes,
 * from SWMM input and binary results or from WaterCad and SewerGems models and their result files.
 * The network loaders read that layout back into Network objects. Every HDFIO handle created here
 * is opened inside a lock on the HDFIO type. Time series datasets are numbered from _00001, with
 * matching Time_ datasets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Threading;
using System.IO;
using ValroDor.HydraulicStructures.Domain;
using ValroDor.MetaData.Domain;
using ValroDor.MetaData.Domain.HDFS;
using ValroDor.MetaData.Domain.Networks;
using ValroDor.TimeSeries.Domain;
using GeoAPI.Geometries;
using GisSharpBlog.NetTopologySuite.Geometries;
using Galretor.HDF5Helper;
using ValroDor.Topology.Domain;
using MOHID.Utils;
using ProjNet;
using ProjNet.CoordinateSystems.Transformations;
using ValroDor.ModelFiles.DAL.Models.SWMM;
using ValroDor.SewerGems.DataLibrary;
using ValroDor.WaterGems.DataLib;
using ValroDor.MetaData.Domain.DrainageNetwork;
using System.Globalization;
using CoordTrans;
namespace ValroDor.ModelFiles.DAL.Models.Mohid
{
    /// <summary>
    /// This static class keeps no fields of its own. Each method opens its own HDFIO handle, or
    /// several when a loop calls GetGridData once per dataset, so no handle lives from one call to
    /// the next. The objects shared between calls are the HDFIO type lock, the
    /// ModelParameterManager.Current and ParameterHelper.Current instances used to turn model group
    /// names into parameters, and, for the SW loaders, the culture of the calling thread.
    /// </summary>
    public static class HDFFileHandler
    {
        /// <summary>
        /// This overload loads latitude and longitude, so the grid it returns is tagged with SRID
        /// 4326. Use the bool overload to read the ConnectionX and ConnectionY arrays instead.
        /// </summary>
        public static GridBasedHDFFile LoadGridBasedHDFFile(string fileName, string modelType)
        {
            return LoadGridBasedHDFFile(fileName, true, modelType);
        }
		
        /// <summary>
        /// Creates an empty GridBasedHDFFile and lets the void overload fill it. An exception from
        /// HDFIO or from the parameter lookups reaches the caller, and no partly filled object is
        /// returned.
        /// </summary>
        public static GridBasedHDFFile LoadGridBasedHDFFile(string fileName, bool loadLatLon, string modelType)
        {
            GridBasedHDFFile hdfFile = new GridBasedHDFFile();
            LoadGridBasedHDFFile(fileName, loadLatLon, hdfFile, modelType);
            return hdfFile;
        }

        /// <summary>
        /// Loads the whole file description (grid, datasets, instants and mapping) with latitude
        /// and longitude arrays, then samples one cell. Each call parses the file again, so a
        /// caller that needs many points can load the file once and use the GridBasedHDFFile
        /// overload.
        /// </summary>
        public static IList<TimeSerieValue> GetTSFromHDF(string hdfFile, IPoint tsLocation, ParameterUnits par, string modelType)
        {
            GridBasedHDFFile hdf = LoadGridBasedHDFFile(hdfFile, true, modelType);
            return  GetTSFromHDF(hdf, tsLocation, par);
        }

        /// <summary>
        /// Builds a time series for one grid cell. It walks the datasets of the requested parameter
        /// in the order GetDataSetByParameter returns them, reads each whole 2D layer through
        /// GetGridData (one file open per dataset) and keeps only the value at [I, J]. When
        /// GetGridPoint returns null, the list comes back empty and no file is opened.
        /// </summary>
        public static IList<TimeSerieValue> GetTSFromHDF(GridBasedHDFFile hdf, IPoint tsLocation, ParameterUnits par)
        {
            GridPoint gridPoint;
            GridData gridData;
            IList<TimeSerieValue> tsValues ;
            tsValues = new List<TimeSerieValue>();
            gridPoint = hdf.Grid.GetGridPoint(tsLocation);
            if (gridPoint != null)
            {
                foreach (ValroDor.MetaData.Domain.HDFS.HDFDataSet ds in hdf.GetDataSetByParameter(par))
                {
                    // Slice 0 and the first mapping element are used on this path, so only the
                    // first layer of a layered file is sampled. The K of the grid point is not
                    // consulted here, unlike in the GridPoint overload below.
                    gridData = GetGridData(hdf, ds.FullPath, hdf.MappingElements[0], 0);
                    // The instant attached to each dataset was set during loading from
                    // HDFInstants[DataSetIndex - 1]. A dataset left without an instant during
                    // loading is added with whatever DataSetInstant holds.
                    tsValues.Add(new TimeSerieValue(ds.DataSetInstant, gridData.Values[gridPoint.I, gridPoint.J]));
                }
            }
            return tsValues;
        }

        /// <summary>
        /// Reads a cell series straight from the file without building a GridBasedHDFFile. The
        /// dataset names come from modelParName and from the position of each instant, so
        /// modelParName must be the exact name of a child group under Results. A null grid point
        /// gives an empty list before the file is opened.
        /// </summary>
        public static IList<TimeSerieValue> GetTSFromHDF(string fileName, GridPoint gdp2D, string modelParName)
        {
            IList<TimeSerieValue> values;
            values = new List<TimeSerieValue>();
            if (gdp2D != null)
            {
                // This lock serializes the call with every other HDF access in this class. The
                // handle is disposed in the finally block below, which runs before the lock is
                // released.
                lock (typeof(HDFIO))
                {
                    HDFIO hdfFile = new HDFIO(fileName);
                    try
                    {
                        double[,] tempValues;
                        // The instants come from the file itself, so the number of datasets read
                        // equals the number of instants, not the number of datasets that were
                        // loaded for the parameter.
                        IList<DateTime> instants = hdfFile.GetInstantsInFile();
                        // Builds the name prefix used for every instant. For modelParName
                        // "Velocity" and the third instant (i = 2), the dataset read is
                        // "Results/Velocity/Velocity_00003". This matches the five-digit, 1-based
                        // numbering used by WriteGridBasedHDFFile.
                        string tsFullPath = "Results/"+modelParName+"/"+modelParName+"_";
                        for (int i = 0; i < instants.Count; i++)
                        {
                            // gdp2D.K is passed as the slice, so in a layered file the cell is
                            // read from its own layer. The whole layer is loaded even though only
                            // [I, J] is kept.
                            tempValues = hdfFile.ReadDataSetDouble(tsFullPath + (i+1).ToString("00000"),gdp2D.K);
                            values.Add(new TimeSerieValue(instants[i], tempValues[gdp2D.I, gdp2D.J]));
                        }
                    }
                    finally
                    {
                        // The handle is disposed even when a dataset is missing partway through;
                        // in that case the exception reaches the caller and the values collected
                        // so far are discarded.
                        hdfFile.Dispose();
                    }
                    
                }
            }
            return values;
        }
        /// <summary>
        /// Fills an existing GridBasedHDFFile in a fixed order: grid coordinates, then instants,
        /// then one HDFDataSet per known parameter group and instant, then the instant of each
        /// dataset, and last the mapping description. Path is set first so that GetGridData and
        /// GetVectorField can later reopen the same file. Result groups whose name maps to no
        /// parameter units are skipped without any report.
        /// </summary>
        public static void LoadGridBasedHDFFile(string fileName, bool loadLatLon, GridBasedHDFFile hdfFile, string modelType)
        {
            hdfFile.Path = fileName;
            // A new Grid replaces the previous one, so reusing a GridBasedHDFFile discards its old
            // coordinates. Datasets added earlier are not removed here; new ones are added after
            // them.
            hdfFile.Grid = new Grid();
            lock (typeof(HDFIO))
            {
                HDFIO hdfAux = new HDFIO(fileName);
                IList<string> resultGroups;
                ParameterUnits pu,parUnit;
                string tsFullPath;
                GridHDFDescription des;
                try
                {
                    // On the latitude/longitude path the corner arrays come from Grid/Longitude
                    // and Grid/Latitude, and the grid is tagged SRID 4326. On the other path
                    // ConnectionX and ConnectionY are read, and SRID keeps the value the new Grid
                    // starts with.
                    if (loadLatLon)
                    {
                        hdfFile.Grid.ConnectionX = hdfAux.ReadDataSetDouble("Grid/Longitude", 0);
                        hdfFile.Grid.ConnectionY = hdfAux.ReadDataSetDouble("Grid/Latitude", 0);
                        hdfFile.Grid.SRID = 4326;
                    }
                    else
                    {
                        hdfFile.Grid.ConnectionX = hdfAux.ReadDataSetDouble("Grid/ConnectionX", 0);
                        hdfFile.Grid.ConnectionY = hdfAux.ReadDataSetDouble("Grid/ConnectionY", 0);
                    }
                    // Each child group of Results stands for one parameter. Its name is translated
                    // to a ValroDor parameter for this modelType before the units are looked up.
                    resultGroups = hdfAux.GetChildGroupNames("Results").ToList();
                    // The instants are read before the datasets are created, because their count
                    // decides how many datasets each parameter group gets.
                    hdfFile.HDFInstants = hdfAux.GetInstantsInFile();
                    foreach (string group in resultGroups)
                    {
                        parUnit = ModelParameterManager.Current.FromModelToValroDor(modelType, group);
                        pu = ParameterHelper.Current.GetParameterUnits(parUnit);
                        // Only groups whose parameter has registered units produce datasets. A
                        // group with no mapping or no units adds nothing and raises no error.
                        if (pu != null)
                        {
                            // Adds one dataset per instant, each with a 1-based index. With 4
                            // instants, a known group A and an unknown group B, this adds four
                            // datasets for A with indices 1 to 4 and none for B. All datasets of a
                            // group share the path "Results/<group>", so the index is what tells
                            // the instants apart.
                            for (int i = 0; i < hdfFile.HDFInstants.Count; i++)
                            {
                                tsFullPath = "Results/" + group;
                                hdfFile.AddHDFDataSet(new MetaData.Domain.HDFS.HDFDataSet(pu, group, tsFullPath, i + 1,1));
                            }
                        }
                    }
                    // Links each dataset to its instant: index n takes HDFInstants[n - 1], so
                    // index 1 gets the first instant. The bound check leaves a dataset whose index
                    // is larger than the instant count without an instant instead of throwing.
                    foreach (MetaData.Domain.HDFS.HDFDataSet ds in hdfFile.DataSets)
                    {
                        if (ds.DataSetIndex <= hdfFile.HDFInstants.Count)
                            ds.DataSetInstant = hdfFile.HDFInstants[ds.DataSetIndex - 1];
                    }
                    // The mapping description lists the masks stored under Grid. GetTSFromHDF uses
                    // MappingElements[0], so the order returned by GetGridMapingElements decides
                    // which mask it uses.
                    des = hdfAux.GetGridMapingElements();
                    hdfFile.MappingElements = new List<string>(des.MapingElemnts);
                    // Is3D and NumberOfLayers come from the same description, so they describe the
                    // file as a whole rather than any single parameter.
                    hdfFile.Is3D = des.Is3D;
                    hdfFile.NumberOfLayers = des.NumberLayers;
                    foreach (ParameterUnits par in hdfFile.ParameterInFile)
                    {
                        
                    }
                }
                catch(Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // The handle is released on success and on failure alike, before the lock is
                    // left.
                    hdfAux.Dispose();
                }
                
            }
        }

        /// <summary>
        /// Reads only the grid corner coordinates, without touching Results or Time, for callers
        /// that need geometry but no datasets. The latitude/longitude choice and the SRID work as
        /// in LoadGridBasedHDFFile.
        /// </summary>
        public static Grid LoadGridFromHDFFile(string fileName, bool loadLatLon)
        {
            Grid grid = new Grid();
            lock (typeof(HDFIO))
            {
                HDFIO hdfAux = new HDFIO(fileName);
                
                try
                {
                    if (loadLatLon)
                    {
                        grid.ConnectionX = hdfAux.ReadDataSetDouble("Grid/Longitude", 0);
                        grid.ConnectionY = hdfAux.ReadDataSetDouble("Grid/Latitude", 0);
                        grid.SRID = 4326;
                    }
                    else
                    {
                        grid.ConnectionX = hdfAux.ReadDataSetDouble("Grid/ConnectionX", 0);
                        grid.ConnectionY = hdfAux.ReadDataSetDouble("Grid/ConnectionY", 0);
                    }
                    
                    // Returning from inside the try block still runs the finally block, so the
                    // handle is closed before the grid reaches the caller.
                    return grid;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    hdfAux.Dispose();
                }

            }
        }

        /// <summary>
        /// Returns the raw child group names under Results without mapping them to parameters.
        /// Names with no registered units are therefore included, in the order HDFIO reports them.
        /// </summary>
        public static IList<string> GetHDfParameterNames(string file)
        {
            lock (typeof(HDFIO))
            {
                HDFIO hdfAux = new HDFIO(file);
                try
                {
                    return hdfAux.GetChildGroupNames("Results").ToList();
                }
                finally
                {
                    hdfAux.Dispose();
                }
                
            }
        }

        #region Grid

        /// <summary>
        /// Método que cria um ficheiro HDF para escrever um grid 2D.
        /// </summary>
        /// <param name="fileName">Ficheiro a escrever.</param>
        /// <param name="parameter">Parâmetro que se quer escrever.</param>
        /// <param name="gridDatas">CAmada do parâmetro que se pretende escrever.</param>
        public static void WriteGridBasedHDFFile(string fileName, Parameter parameter, IList<GridData> gridDatas)
        {
            lock (typeof(HDFIO))
            {
                HDFIO hdfAux = new HDFIO(fileName, true);
                try
                {
                    hdfAux.CreateGroup("/", "Grid");
                    hdfAux.CreateGroup("/", "Results");
                    hdfAux.CreateGroup("/", "Time");
                    hdfAux.CreateGroup("/Results", parameter.Name);
                    // ConnectionX/ConnectionY and Longitude/Latitude receive the same arrays. The
                    // file therefore loads the same way whether a reader asks for
                    // latitude/longitude or for connection coordinates.
                    hdfAux.WriteDataSet("Grid", "ConnectionX", gridDatas[0].Grid.ConnectionX);
                    hdfAux.WriteDataSet("Grid", "ConnectionY", gridDatas[0].Grid.ConnectionY);
                    hdfAux.WriteDataSet("Grid", "Longitude", gridDatas[0].Grid.ConnectionX);
                    hdfAux.WriteDataSet("Grid", "Latitude", gridDatas[0].Grid.ConnectionY);
                    // The mask of the first layer is stored as WaterPoints2D. Its name does not
                    // contain "Open", so readers resolve it to "/Grid/WaterPoints2D" for every
                    // instant.
                    hdfAux.WriteDataSet("Grid", "WaterPoints2D", gridDatas[0].Mapping);
                    // Layers and times share one counter that starts at 1, so the third GridData
                    // becomes <name>_00003 together with Time_00003. Each GridData needs an
                    // Instant, because its Value is converted by TimeFunctions.FloatFromTime. The
                    // network writers use createHDFTime instead.
                    int i = 1;
                    foreach (GridData gridData in gridDatas)
                    {
                        hdfAux.WriteDataSet("Results/" + parameter.Name, parameter.Name + "_" + i.ToString("00000"), gridData.Values);
                        hdfAux.WriteDataSet("Time", "Time_" + i.ToString("00000"), TimeFunctions.FloatFromTime(gridData.Instant.Value));
                        i++;
                    }
                }
                finally
                {
                    hdfAux.Dispose();
                }
            }
        }
        

        /// <summary>
        /// Método que cria criar um objecto do tipo GridData e carrega as suas propriedades (Mapping, Values, Grid).
        /// </summary>
        /// <param name="file">Ficheiro de onde se quer carregar o GridData.</param>
        /// <param name="DSName">Caminho da camada do parâmetro que vamos criar o GridData.</param>
        /// <param name="MappingName">Nome do mapping que vai ser carregado.</param>
        /// <returns>Um GridData com o Grid e os Values e Mapping da camada pretendida</returns>
        public static GridData GetGridData(GridBasedHDFFile file, string DSName, string MappingName, int slice)
        {
            // Reads one 2D layer and its mask from the file at file.Path. The returned GridData
            // refers to the file's Grid instead of loading coordinates again.
            GridData gridData;
            lock (typeof(HDFIO))
            {
                gridData = new GridData();
                gridData.Grid = file.Grid;
                HDFIO hdfAux = new HDFIO(file.Path);
                try
                {
                    // Values and Mapping are read with the same slice, so in a layered file the
                    // mask matches the layer that was read.
                    gridData.Values = hdfAux.ReadDataSetDouble(DSName, slice);
                    // Masks whose name contains "Open" are stored per instant, so the instant
                    // suffix of the dataset path is reused. For example, MappingName "OpenPoints"
                    // with DSName "/Results/Temperature/Temperature_00007" gives
                    // "/Grid/OpenPoints/OpenPoints_00007". Any other mapping name gives just
                    // "/Grid/<name>". On the Open path DSName must contain an underscore, because
                    // Substring cannot start at -1.
                    string CompleteMappingName = "/Grid/" + MappingName;
                    if (MappingName.Contains("Open"))
                        CompleteMappingName = CompleteMappingName + "/" + MappingName + DSName.Substring(DSName.LastIndexOf("_"));
                    gridData.Mapping = hdfAux.ReadDataSetB(CompleteMappingName, slice);
                }
                finally
                {
                    hdfAux.Dispose();
                }
                return gridData;
            }
        }


        /// <summary>
        /// Método que cria criar um objecto do tipo VectorField e carrega as suas propriedades com base no parâmetro DSNameX,BDNameY.
        /// </summary>
        /// <param name="file">Ficheiro de onde se quer carregar o VectorField.</param>
        /// <param name="DSNameX">Caminho da camada do parâmetro que se pretende para criar o VectorField - camada X.</param>
        /// <param name="DSNameY">Caminho da camada do parâmetro que se pretende para criar o VectorField - camada Y.</param>
        /// <param name="MappingName">Nome do mapping que vai ser carregado.</param>
        /// <returns>Um VectorField com o Grid e os Values e Mapping da camada pretendida com os Values de X e o Y carregados</returns>
        public static VectorField GetVectorField(GridBasedHDFFile file, string DSNameX, string DSNameY, string MappingName, int slice)
        {
            // Builds a vector field from separate X and Y datasets of the same slice. The mask
            // name is resolved as in GetGridData, and the Open suffix is taken from DSNameX.
            // Modulus and rotation are then derived from X and Y, which must therefore be loaded
            // first.
            lock (typeof(HDFIO))
            {
                HDFIO hdfAux = new HDFIO(file.Path);
                VectorField vectorField;
                try
                {
                    vectorField = new VectorField(file.Grid);
                    vectorField.X = hdfAux.ReadDataSetDouble(DSNameX, slice);
                    vectorField.Y = hdfAux.ReadDataSetDouble(DSNameY, slice);
                    string CompleteMappingName = "/Grid/" + MappingName;
                    if (MappingName.Contains("Open"))
                        CompleteMappingName = CompleteMappingName + "/" + MappingName + DSNameX.Substring(DSNameX.LastIndexOf("_"));
                    vectorField.Mapping = hdfAux.ReadDataSetB(CompleteMappingName, slice);
                    // The modulus is computed before the rotation, following the same order used
                    // when a stored modulus is read in the other overload.
                    vectorField.CalculateModulusFromXY();
                    vectorField.CalculateRotation();
                    return vectorField;
                }
                finally
                {
                    hdfAux.Dispose();
                }
            }
        }

        /// <summary>
        /// Método que cria criar um objecto do tipo VectorField e carrega as suas propriedades com base no parâmetro DSNameX, DSNameY e DSNameM.
        /// </summary>
        /// <param name="file">Ficheiro de onde se quer carregar o VectorField.</param>
        /// <param name="DSNameX">Caminho da camada do parâmetro que se pretende para criar o VectorField - camada X.</param>
        /// <param name="DSNameY">Caminho da camada do parâmetro que se pretende para criar o VectorField - camada Y.</param>
        /// <param name="DSNameM">Caminho da camada do parâmetro que se pretende para criar o VectorField - camada Modulus.</param>
        /// <param name="MappingName">Nome do mapping que vai ser carregado.</param>
        /// <returns>Um VectorField com o Grid e os Values e Mapping da camada pretendida com os Values de X e o Y carregados.</returns>
        public static VectorField GetVectorField(GridBasedHDFFile file, string DSNameX, string DSNameY, string DSNameM, string MappingName, int slice)
        {
            // Variant for files that store the magnitude: Modulus is read from DSNameM instead of
            // being computed, and only the rotation is derived. Here MappingName goes to HDFIO as
            // a complete path, with no "/Grid/" prefix and no Open suffix, so the caller must pass
            // the full dataset path.
            lock (typeof(HDFIO))
            {
                HDFIO hdfAux = new HDFIO(file.Path);
                VectorField vectorField;
                try
                {
                    vectorField = new VectorField(file.Grid);
                    vectorField.X = hdfAux.ReadDataSetDouble(DSNameX, slice);
                    vectorField.Y = hdfAux.ReadDataSetDouble(DSNameY, slice);
                    vectorField.Modulus = hdfAux.ReadDataSetDouble(DSNameM, slice);
                    vectorField.Mapping = hdfAux.ReadDataSetB(MappingName, slice);
                    vectorField.CalculateRotation();
                    return vectorField;
                }
                finally
                {
                    hdfAux.Dispose();
                }
            }
        }

        #endregion

        #region Network

        /// <summary>
        /// Método que permite carregar na aplicação a estrutura lógica de uma rede existente num ficheiro HDF.
        /// </summary>
        /// <param name="fileName">Ficheiro HDF de onde vão ser carregados os dados.</param>
        /// <returns>HDF com a rede carregada.</returns> 
        public static NetworkBasedHDFFile LoadNetworkBasedHDFFile(string fileName, string modelType)
        {
            // Uses latitude/longitude mode, the only mode the network loader implements.
            NetworkBasedHDFFile hdfFile = new NetworkBasedHDFFile();
            LoadNetworkBasedHDFFile(fileName, true, hdfFile, modelType);
            return hdfFile;
        }

        /// <summary>
        /// Método que permite carregar na aplicação a estrutura lógica de uma rede existente num ficheiro HDF.
        /// </summary>
        /// <param name="fileName">Ficheiro HDF de onde vão ser carregados os dados.</param>
        /// <param name="useLatLon">True se a as coordenadas do HDF estão em latlon</param>
        /// <returns>HDF com a rede carregada.</returns> 
        public static NetworkBasedHDFFile LoadNetworkBasedHDFFile(string fileName, bool useLatLon, string modelType)
        {
            // Passing false for useLatLon makes the loader throw NotImplementedException.
            NetworkBasedHDFFile hdfFile = new NetworkBasedHDFFile();
            LoadNetworkBasedHDFFile(fileName, useLatLon, hdfFile, modelType);
            return hdfFile;
        }

        /// <summary>
        /// Fills a NetworkBasedHDFFile from a node and link file such as the ones
        /// CreateNetworkBasedHDFFile writes. Nodes come from the Nodes group, and links from the
        /// five Links subgroups are flattened into one reach list. The network is then connected,
        /// and the file's instants are attached.
        /// </summary>
        public static void LoadNetworkBasedHDFFile(string fileName, bool loadLatLon, NetworkBasedHDFFile hdfFile, string modelType)
        {
            hdfFile.Path = fileName;
            // A new Network replaces any previous one, so the nodes and reaches below are the only
            // ones it holds.
            hdfFile.Network = new Network();
            lock (typeof(HDFIO))
            {
                HDFIO hdfAux = new HDFIO(fileName);
                // Only latitude/longitude mode is implemented; false throws
                // NotImplementedException.
                if (loadLatLon)
                {
                    // Each link table starts empty, so a file without a given link group adds no
                    // reaches of that type. Each group is read in its own try block. If ID loads
                    // but Up or Down fails, the ID array keeps its values while the endpoint
                    // arrays stay as they were.
                    int[] conduitId = new int[0];
                    int[] conduitUp = new int[0];
                    int[] conduitDown = new int[0];

                    int[] pumpId = new int[0];
                    int[] pumpUp = new int[0];
                    int[] pumpDown = new int[0];

                    int[] wierId = new int[0];
                    int[] wierUp = new int[0];
                    int[] wierDown = new int[0];

                    int[] outletId = new int[0];
                    int[] outletUp = new int[0];
                    int[] outletDown = new int[0];

                    int[] orificeId = new int[0];
                    int[] orificeUp = new int[0];
                    int[] orificeDown = new int[0];

                    // Nodes/ID, X and Y are required. Unlike the link groups, they are read
                    // outside any try block, so a file without them fails the whole load.
                    int[] nodeId = hdfAux.LoadDataSetInt1D("Nodes/ID");
                    double[] nodeX = hdfAux.LoadDataSetDouble1D("Nodes/X");
                    double[] nodeY = hdfAux.LoadDataSetDouble1D("Nodes/Y");

                    int[] nodeType = hdfAux.LoadDataSetInt1D("Nodes/Type");

                    try
                    {
                        conduitId = hdfAux.LoadDataSetInt1D("Links/Conduits/ID");
                        conduitUp = hdfAux.LoadDataSetInt1D("Links/Conduits/Up");
                        conduitDown = hdfAux.LoadDataSetInt1D("Links/Conduits/Down");
                    }
                    catch { }
                    try
                    {
                        orificeId = hdfAux.LoadDataSetInt1D("Links/Orifices/ID");
                        orificeUp = hdfAux.LoadDataSetInt1D("Links/Orifices/Up");
                        orificeDown = hdfAux.LoadDataSetInt1D("Links/Orifices/Down");
                    }
                    catch { }
                    try
                    {
                        outletId = hdfAux.LoadDataSetInt1D("Links/Outlets/ID");
                        outletUp = hdfAux.LoadDataSetInt1D("Links/Outlets/Up");
                        outletDown = hdfAux.LoadDataSetInt1D("Links/Outlets/Down");
                    }
                    catch { }
                    try
                    {
                        pumpId = hdfAux.LoadDataSetInt1D("Links/Pumps/ID");
                        pumpUp = hdfAux.LoadDataSetInt1D("Links/Pumps/Up");
                        pumpDown = hdfAux.LoadDataSetInt1D("Links/Pumps/Down");
                    }
                    catch { }
                    try
                    {
                        wierId = hdfAux.LoadDataSetInt1D("Links/Weirs/ID");
                        wierUp = hdfAux.LoadDataSetInt1D("Links/Weirs/Up");
                        wierDown = hdfAux.LoadDataSetInt1D("Links/Weirs/Down");
                    }
                    catch { }
                    // The element count comes from the ID arrays, and the endpoint count from the
                    // Up arrays. In a consistent file both equal the total number of links. For
                    // example, 3 conduits and 2 pumps give 5 elements and 5 up/down slots.
                    int numberOfElements = conduitId.Length + pumpId.Length + wierId.Length + outletId.Length + orificeId.Length;
                    int numberOfNodes = conduitUp.Length + pumpUp.Length + wierUp.Length + outletUp.Length + orificeUp.Length;
                    int[] elementId = new int[numberOfElements];
                    int[] up = new int[numberOfNodes];
                    int[] down = new int[numberOfNodes];
                    // IDs, Up and Down are all flattened in the order conduits, pumps, weirs,
                    // outlets, orifices, so position k in all three arrays refers to the same
                    // link. With 3 conduits and 2 pumps, positions 0 to 2 are conduits and 3 to 4
                    // are pumps. The order of the reads above does not matter; these copy loops
                    // fix the order.
                    int a = 0;
                    for (int i = 0; i < conduitId.Length; i++)
                    {
                        elementId[a] = conduitId[i];
                        a++;
                    }
                    for (int i = 0; i < pumpId.Length; i++)
                    {
                        elementId[a] = pumpId[i];
                        a++;
                    }
                    for (int i = 0; i < wierId.Length; i++)
                    {
                        elementId[a] = wierId[i];
                        a++;
                    }
                    for (int i = 0; i < outletId.Length; i++)
                    {
                        elementId[a] = outletId[i];
                        a++;
                    }
                    for (int i = 0; i < orificeId.Length; i++)
                    {
                        elementId[a] = orificeId[i];
                        a++;
                    }
                    // The position counter restarts for each array, so every array is filled from
                    // index 0 in the same type order.
                    a = 0;
                    for (int i = 0; i < conduitUp.Length; i++)
                    {
                        up[a] = conduitUp[i];
                        a++;
                    }
                    for (int i = 0; i < pumpUp.Length; i++)
                    {
                        up[a] = pumpUp[i];
                        a++;
                    }
                    for (int i = 0; i < wierUp.Length; i++)
                    {
                        up[a] = wierUp[i];
                        a++;
                    }
                    for (int i = 0; i < outletUp.Length; i++)
                    {
                        up[a] = outletUp[i];
                        a++;
                    }
                    for (int i = 0; i < orificeUp.Length; i++)
                    {
                        up[a] = orificeUp[i];
                        a++;
                    }
                    a = 0;
                    for (int i = 0; i < conduitDown.Length; i++)
                    {
                        down[a] = conduitDown[i];
                        a++;
                    }
                    for (int i = 0; i < pumpDown.Length; i++)
                    {
                        down[a] = pumpDown[i];
                        a++;
                    }
                    for (int i = 0; i < wierDown.Length; i++)
                    {
                        down[a] = wierDown[i];
                        a++;
                    }
                    for (int i = 0; i < outletDown.Length; i++)
                    {
                        down[a] = outletDown[i];
                        a++;
                    }
                    for (int i = 0; i < orificeDown.Length; i++)
                    {
                        down[a] = orificeDown[i];
                        a++;
                    }
                    // Nodes are created in file order with their coordinates as read.
                    // GetUpperBound(0) is Length - 1, so an empty ID array adds no nodes.
                    for (int i = 0; i <= nodeId.GetUpperBound(0); i++)
                    {
                        hdfFile.Network.Nodes.Add(new NetworkNode(hdfFile.Network, nodeId[i],
                            new Coordinate(nodeX[i], nodeY[i])));
                    }
                    // Each reach receives its own ID and the IDs, not the positions, of its up and
                    // down nodes, taken from the same flattened position.
                    for (int i = 0; i <= elementId.GetUpperBound(0); i++)
                    {
                        hdfFile.Network.Reaches.Add(new NetworkReach(hdfFile.Network, elementId[i], up[i],
                            down[i]));
                    }
                    // ConnectNetwork runs only after both the node list and the reach list are
                    // complete.
                    hdfFile.Network.ConnectNetwork();
                }
                else
                {
                    throw new NotImplementedException("");
                }
                // The instants come from GetInstantsInFile. The loop then stamps any datasets
                // already attached to hdfFile, using the same 1-based index rule as the grid
                // loader.
                hdfFile.HDFInstants = hdfAux.GetInstantsInFile();
                foreach (MetaData.Domain.HDFS.HDFDataSet ds in hdfFile.DataSets)
                {
                    if (ds.DataSetIndex <= hdfFile.HDFInstants.Count)
                        ds.DataSetInstant = hdfFile.HDFInstants[ds.DataSetIndex - 1];
                }
                
                hdfAux.Dispose();
            }
        }

        /// <summary>
        /// Converts a SWMM model and its binary results into a network HDF file and reports failure
        /// through the return value. An empty string means success; otherwise the string is the
        /// exception message. The input text is parsed and numbered before the HDF file is opened.
        /// Then Nodes, Links, Pollutants and Time are written, followed by one dataset per result
        /// variable and report step. The parsed objects are changed, because each Description is
        /// replaced by its new numeric ID.
        /// </summary>
        public static string CreateNetworkBasedHDFFile(string fileName, string inputFileName, string resultsFileName)
        {
            SwimImporter importer = new SwimImporter();
            // The whole input file is read into one string, and every list below is parsed from
            // it.
            string fileContent = File.ReadAllText(inputFileName);

            IList<string> pollutantsNames = importer.ReadPollutantsNames(fileContent);
            IList<ValroDor.HydraulicStructures.Domain.Node> nodes = importer.ReadNodes(fileContent);
            IList<ValroDor.HydraulicStructures.Domain.Junction> junctions = importer.ReadJunctions(fileContent);
            IList<OutFall> outFalls = importer.ReadOutFalls(fileContent);
            IList<Divider> dividers = importer.ReadDividers(fileContent);
            IList<StorageUnit> storageUnits = importer.ReadStorageUnits(fileContent);
            // The link readers receive the parsed node list, so the endpoints of each link are
            // resolved against those same node objects.
            IList<Pipe> pipes = importer.ReadConduits(fileContent, nodes);
            IList<Pump> pumps = importer.ReadPumps(fileContent, nodes);
            IList<Weir> wiers = importer.ReadWeirs(fileContent, nodes);
            IList<Outlet> outlets = importer.ReadOutlets(fileContent, nodes);
            IList<Orifice> orifices = importer.ReadOrifices(fileContent, nodes);

            // These lists keep each element type in processing order. Their positions, not the
            // original names, decide where each element lands in the written arrays.
            List<Node> nodesList = new List<Node>();
            List<Pipe> pipesList = new List<Pipe>();
            List<Pump> pumpsList = new List<Pump>();
            List<Weir> wierList = new List<Weir>();
            List<Outlet> outletList = new List<Outlet>();
            List<Orifice> orificesList = new List<Orifice>();
            List<int> elementIdsList = new List<int>();
            // One running counter numbers nodes first and then links, so IDs are unique across
            // both. For example, 10 nodes take 1 to 10 and the first conduit takes 11.
            // The original node names are kept, because node types are matched against them.
            List<string> nodeDescriptions = new List<string>();
            int id = 1;
            foreach (Node node in nodes)
            {
                // The node Description is overwritten with the numeric ID.
                nodeDescriptions.Add(node.Description);
                node.Description = id.ToString();
                nodesList.Add(node);
                id++;
            }

            // Endpoints are matched by reference against the parsed node list. Each endpoint's
            // Description is set to the numeric ID found at the same position in nodesList. Each
            // conduit then takes the next counter value.
            foreach (Pipe pipe in pipes)
            {
                Node nodeTempBefore = pipe.StartNode;
                Node nodeTempAfter = pipe.EndNode;
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (nodes[i] == nodeTempBefore)
                    {
                        pipe.StartNode.Description = nodesList[i].Description;
                    }
                    if (nodes[i] == nodeTempAfter)
                    {
                        pipe.EndNode.Description = nodesList[i].Description;
                    }
                }
                pipe.Description = id.ToString();
                id++;
                pipesList.Add(pipe);
            }

            // Pumps, weirs, outlets and orifices keep their endpoints on an inner Pipe, so the
            // same renaming is applied through that Pipe. Their own IDs follow the conduits in the
            // order pumps, weirs, outlets, orifices. For example, 10 nodes, 4 conduits and 2 pumps
            // give the pumps IDs 15 and 16.
            foreach (Pump pump in pumps)
            {
                Node nodeTempBefore = pump.Pipe.StartNode;
                Node nodeTempAfter = pump.Pipe.EndNode;
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (nodes[i] == nodeTempBefore)
                    {
                        pump.Pipe.StartNode.Description = nodesList[i].Description;
                    }
                    if (nodes[i] == nodeTempAfter)
                    {
                        pump.Pipe.EndNode.Description = nodesList[i].Description;
                    }
                }
                pump.Description = id.ToString();
                id++;
                pumpsList.Add(pump);
            }

            foreach (Weir weir in wiers)
            {
                Node nodeTempBefore = weir.Pipe.StartNode;
                Node nodeTempAfter = weir.Pipe.EndNode;
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (nodes[i] == nodeTempBefore)
                    {
                        weir.Pipe.StartNode.Description = nodesList[i].Description;
                    }
                    if (nodes[i] == nodeTempAfter)
                    {
                        weir.Pipe.EndNode.Description = nodesList[i].Description;
                    }
                }
                weir.Description = id.ToString();
                id++;
                wierList.Add(weir);
            }

            foreach (Outlet outlet in outlets)
            {
                Node nodeTempBefore = outlet.Pipe.StartNode;
                Node nodeTempAfter = outlet.Pipe.EndNode;
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (nodes[i] == nodeTempBefore)
                    {
                        outlet.Pipe.StartNode.Description = nodesList[i].Description;
                    }
                    if (nodes[i] == nodeTempAfter)
                    {
                        outlet.Pipe.EndNode.Description = nodesList[i].Description;
                    }
                }
                outlet.Description = id.ToString();
                id++;
                outletList.Add(outlet);
            }

            foreach (Orifice orifice in orifices)
            {
                Node nodeTempBefore = orifice.Pipe.StartNode;
                Node nodeTempAfter = orifice.Pipe.EndNode;
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (nodes[i] == nodeTempBefore)
                    {
                        orifice.Pipe.StartNode.Description = nodesList[i].Description;
                    }
                    if (nodes[i] == nodeTempAfter)
                    {
                        orifice.Pipe.EndNode.Description = nodesList[i].Description;
                    }
                }
                orifice.Description = id.ToString();
                id++;
                orificesList.Add(orifice);
            }

            lock (typeof(HDFIO))
            {
                // The results reader is opened with both the binary results path and the input
                // path. The finally block below closes it together with the HDF file, even when
                // writing fails partway.
                HDFIO file = new HDFIO(fileName, true);
                SwmmBinaryResults resFile = new SwmmBinaryResults(resultsFileName, inputFileName);
                // newLine stays empty unless the catch block stores a message in it, and it is
                // returned after the cleanup.
                string newLine = string.Empty;
                try
                {
                    file.CreateGroup("/", "Nodes");

                    // X and Y are one element longer than the node count, so their last entry
                    // stays 0. ID and Type hold exactly one entry per node.
                    int[] nodeId = new int[nodesList.Count];
                    float[] nodeX = new float[nodesList.Count + 1];
                    float[] nodeY = new float[nodesList.Count + 1];
                    int[] nodeType = new int[nodesList.Count];

                    for (int i = 0; i < nodesList.Count; i++)
                    {
                        // Description now holds the counter value, so this parse gives 1 for the
                        // first node, 2 for the second, and so on.
                        nodeId[i] = Convert.ToInt32(nodesList[i].Description);

                        // Each node coordinate goes through CoordTrans from WGS84_ETRS to
                        // ETRS_TM06_HGT. The geographic part of the result is then turned into
                        // decimal degrees as degrees + minutes/60 + seconds/3600.
                        CoordTrans.point coord1 = CoordTrans.coordtrans.Convert(nodesList[i].Geometry.Coordinate.X, nodesList[i].Geometry.Coordinate.Y, CoordTrans.Conversions.WGS84_ETRS, CoordTrans.Conversions.ETRS_TM06_HGT);

                        double Lat_grau;
                        double Ton_grau;
                        Lat_grau = (coord1.geo.latitude.graus) + (coord1.geo.latitude.minutos / 60) + (coord1.geo.latitude.segundos / 3600);
                        Ton_grau = (coord1.geo.longitude.graus) + (coord1.geo.longitude.minutos / 60) + (coord1.geo.longitude.segundos / 3600);
                        // Longitude is stored as X and latitude as Y, narrowed to float.
                        nodeX[i] = Convert.ToSingle(Ton_grau);
                        nodeY[i] = Convert.ToSingle(Lat_grau);

                        // Junctions
                        foreach (Junction junction in junctions)
                        {
                            // Type codes are 0 for a junction, 1 for an outfall, 2 for a divider
                            // and 3 for a storage unit. The four lists are checked one after
                            // another, and each stops at its first name match. A node named in
                            // several lists keeps the code of the last list that matches, and a
                            // node in none keeps 0. Matching uses the original names saved in
                            // nodeDescriptions.
                            if (junction.Description.Equals(nodeDescriptions[i]))
                            {
                                nodeType[i] = 0;
                                break;
                            }
                        }
                        // OutFalls
                        foreach (OutFall outFall in outFalls)
                        {
                            if (outFall.Description.Equals(nodeDescriptions[i]))
                            {
                                nodeType[i] = 1;
                                break;
                            }
                        }
                        // Dividers
                        foreach (Divider divider in dividers)
                        {
                            if (divider.Description.Equals(nodeDescriptions[i]))
                            {
                                nodeType[i] = 2;
                                break;
                            }
                        }
                        // Storage Units
                        foreach (StorageUnit storageUnit in storageUnits)
                        {
                            if (storageUnit.Description.Equals(nodeDescriptions[i]))
                            {
                                nodeType[i] = 3;
                                break;
                            }
                        }
                    }

                    // The four node datasets are parallel: entry i of X, Y, ID and Type describes
                    // the same node.
                    file.WriteDataSet("Nodes/", "X", nodeX);
                    file.WriteDataSet("Nodes/", "Y", nodeY);
                    file.WriteDataSet("Nodes/", "ID", nodeId);
                    file.WriteDataSet("Nodes/", "Type", nodeType);

                    // All five link groups are created even when a type has no members. Conduits
                    // always gets ID, Up and Down datasets, even empty ones, while the other
                    // groups get datasets only when their list is not empty.
                    file.CreateGroup("/", "Links");
                    file.CreateGroup("Links/", "Conduits");
                    file.CreateGroup("Links/", "Pumps");
                    file.CreateGroup("Links/", "Orifices");
                    file.CreateGroup("Links/", "Weirs");
                    file.CreateGroup("Links/", "Outlets");

                    int[] pipeId = new int[pipesList.Count];

                    // elementIdsList collects link IDs in write order: conduits, pumps, orifices,
                    // weirs, outlets. Its count later sizes the link result arrays.
                    for (int i = 0; i < pipesList.Count; i++)
                    {
                        pipeId[i] = Convert.ToInt32(pipesList[i].Description);
                        elementIdsList.Add(Convert.ToInt32(pipesList[i].Description));
                    }

                    List<int> upPipeIds = new List<int>();
                    List<int> downPipeIds = new List<int>();

                    int[] pipeUpId = new int[pipesList.Count];
                    int[] pipeDownId = new int[pipesList.Count];

                    // Up and Down hold the numeric IDs of the endpoint nodes, parsed from the
                    // Descriptions set during numbering.
                    for (int i = 0; i < pipesList.Count; i++)
                    {
                        pipeUpId[i] = Convert.ToInt32(pipesList[i].StartNode.Description);
                        pipeDownId[i] = Convert.ToInt32(pipesList[i].EndNode.Description);
                    }
                    file.WriteDataSet("Links/Conduits", "ID", pipeId);
                    file.WriteDataSet("Links/Conduits", "Up", pipeUpId);
                    file.WriteDataSet("Links/Conduits", "Down", pipeDownId);

                    if (pumpsList.Count > 0)
                    {
                        // The ID and endpoint arrays are allocated again for each type, so each
                        // group's datasets hold only that type's links.
                        pipeId = new int[pumpsList.Count];

                        for (int i = 0; i < pumpsList.Count; i++)
                        {
                            pipeId[i] = Convert.ToInt32(pumpsList[i].Description);
                            elementIdsList.Add(Convert.ToInt32(pumpsList[i].Description));
                        }

                        pipeUpId = new int[pumpsList.Count];
                        pipeDownId = new int[pumpsList.Count];

                        for (int i = 0; i < pumpsList.Count; i++)
                        {
                            pipeUpId[i] = Convert.ToInt32(pumpsList[i].Pipe.StartNode.Description);
                            pipeDownId[i] = Convert.ToInt32(pumpsList[i].Pipe.EndNode.Description);
                        }
                        file.WriteDataSet("Links/Pumps", "ID", pipeId);
                        file.WriteDataSet("Links/Pumps", "Up", pipeUpId);
                        file.WriteDataSet("Links/Pumps", "Down", pipeDownId);
                    }

                    if (orificesList.Count > 0)
                    {
                        pipeId = new int[orificesList.Count];

                        for (int i = 0; i < orificesList.Count; i++)
                        {
                            pipeId[i] = Convert.ToInt32(orificesList[i].Description);
                            elementIdsList.Add(Convert.ToInt32(orificesList[i].Description));
                        }

                        pipeUpId = new int[orificesList.Count];
                        pipeDownId = new int[orificesList.Count];

                        for (int i = 0; i < orificesList.Count; i++)
                        {
                            pipeUpId[i] = Convert.ToInt32(orificesList[i].Pipe.StartNode.Description);
                            pipeDownId[i] = Convert.ToInt32(orificesList[i].Pipe.EndNode.Description);
                        }
                        file.WriteDataSet("Links/Orifices", "ID", pipeId);
                        file.WriteDataSet("Links/Orifices", "Up", pipeUpId);
                        file.WriteDataSet("Links/Orifices", "Down", pipeDownId);
                    }

                    if (wierList.Count > 0)
                    {
                        pipeId = new int[wierList.Count];

                        for (int i = 0; i < wierList.Count; i++)
                        {
                            pipeId[i] = Convert.ToInt32(wierList[i].Description);
                            elementIdsList.Add(Convert.ToInt32(wierList[i].Description));
                        }

                        pipeUpId = new int[wierList.Count];
                        pipeDownId = new int[wierList.Count];

                        for (int i = 0; i < wierList.Count; i++)
                        {
                            pipeUpId[i] = Convert.ToInt32(wierList[i].Pipe.StartNode.Description);
                            pipeDownId[i] = Convert.ToInt32(wierList[i].Pipe.EndNode.Description);
                        }
                        file.WriteDataSet("Links/Weirs", "ID", pipeId);
                        file.WriteDataSet("Links/Weirs", "Up", pipeUpId);
                        file.WriteDataSet("Links/Weirs", "Down", pipeDownId);
                    }


                    if (outletList.Count > 0)
                    {
                        pipeId = new int[outletList.Count];

                        for (int i = 0; i < outletList.Count; i++)
                        {
                            pipeId[i] = Convert.ToInt32(outletList[i].Description);
                            elementIdsList.Add(Convert.ToInt32(outletList[i].Description));
                        }

                        pipeUpId = new int[outletList.Count];
                        pipeDownId = new int[outletList.Count];

                        for (int i = 0; i < outletList.Count; i++)
                        {
                            pipeUpId[i] = Convert.ToInt32(outletList[i].Pipe.StartNode.Description);
                            pipeDownId[i] = Convert.ToInt32(outletList[i].Pipe.EndNode.Description);
                        }
                        file.WriteDataSet("Links/Outlets", "ID", pipeId);
                        file.WriteDataSet("Links/Outlets", "Up", pipeUpId);
                        file.WriteDataSet("Links/Outlets", "Down", pipeDownId);
                    }

                    // The pollutant names become result group names further down. Only their
                    // 1-based positions are stored here, as Pollutants/NameIDs; for three
                    // pollutants that is [1, 2, 3].
                    if (pollutantsNames.Count > 0)
                    {
                        file.CreateGroup("/", "Pollutants");
                        string[] namePollutants = new string[pollutantsNames.Count];
                        int[] nameId = new int[pollutantsNames.Count];
                        for (int i = 0; i < pollutantsNames.Count; i++)
                        {
                            namePollutants[i] = pollutantsNames[i];
                            nameId[i] = i + 1;
                        }

                        file.WriteDataSet("Pollutants/", "NameIDs", nameId);
                    }

                    file.CreateGroup("/", "Time");

                    float[] values = null;
                    DateTime startDate = resFile.GetReportStartDate();
                    DateTime endDate = resFile.GetReportEndDate();
                    TimeSpan step = resFile.GetReportStep();
                    int count = 0;
                    // One time dataset is written per report step from start to end inclusive,
                    // numbered from 1. The count of steps also sets how many result instants are
                    // written. For example, a 0 to 1 h span with a 15 min step gives 5 instants.
                    for (DateTime date = startDate; date <= endDate; date += step)
                    {
                        // Each Time_ dataset holds the six-float layout built by createHDFTime.
                        file.WriteDataSet("Time/", "Time_" + (count + 1).ToString("00000"), createHDFTime(date));
                        count++;
                    }

                    // The fixed link results are flow, depth, velocity and percent. The fixed node
                    // results are depth, head, inflow, flooding and lateral inflow.
                    file.CreateGroup("/", "ResultsLinks");
                    file.CreateGroup("ResultsLinks/", "Flow");
                    file.CreateGroup("ResultsLinks/", "DepthLink");
                    file.CreateGroup("ResultsLinks/", "Velocity");
                    file.CreateGroup("ResultsLinks/", "Percent");

                    file.CreateGroup("/", "ResultsNodes");
                    file.CreateGroup("ResultsNodes/", "DepthNode");
                    file.CreateGroup("ResultsNodes/", "Head");
                    file.CreateGroup("ResultsNodes/", "Inflow");
                    file.CreateGroup("ResultsNodes/", "Flooding");
                    file.CreateGroup("ResultsNodes/", "LateralInflow");

                    TimeSerie linkFlowRes = resFile.GetSpecificTimeSerie(0, SwmmBinaryResults.StructureTypes.Link, "Flow");
                    // One array per pollutant, for links and for nodes. Each is allocated once and
                    // overwritten at every step, whereas the arrays for the fixed variables are
                    // created fresh at each step.
                    List<float[]> qualResLink = new List<float[]>();
                    List<float[]> qualResNode = new List<float[]>();
                    if (pollutantsNames.Count > 0)
                    {
                        for (int i = 0; i < pollutantsNames.Count; i++)
                        {
                            string description = pollutantsNames[i];
                            // Each pollutant gets a group of its own name under both ResultsNodes
                            // and ResultsLinks.
                            file.CreateGroup("ResultsNodes/", description);
                            file.CreateGroup("ResultsLinks/", description);
                            qualResLink.Add(new float[elementIdsList.Count + 1]);
                            qualResNode.Add(new float[nodesList.Count + 1]);
                        }

                    }
                    // Result datasets are numbered from 1 ("_00001"), as in the grid files.
                    for (int t = 0; t < count; t++)
                    {
                        // Each link array has one slot more than the number of written links. The
                        // last slot is never filled and stays 0.
                        float[] flowResLink = new float[elementIdsList.Count + 1];
                        float[] velResLink = new float[elementIdsList.Count + 1];
                        float[] depthResLink = new float[elementIdsList.Count + 1];
                        float[] percentResLink = new float[elementIdsList.Count + 1];

                        // Values are fetched by position i from the binary results, so link i here
                        // is the i-th link in the results file's order. Pollutant iQual is looked
                        // up by its name.
                        for (int i = 0; i < elementIdsList.Count; i++)
                        {
                            flowResLink[i] = resFile.GetTimeSerieValue(i, "Flow", SwmmBinaryResults.StructureTypes.Link, t);
                            velResLink[i] = resFile.GetTimeSerieValue(i, "Velocity", SwmmBinaryResults.StructureTypes.Link, t);
                            depthResLink[i] = resFile.GetTimeSerieValue(i, "DepthLink", SwmmBinaryResults.StructureTypes.Link, t);
                            percentResLink[i] = resFile.GetTimeSerieValue(i, "Percent", SwmmBinaryResults.StructureTypes.Link, t);
                            if (pollutantsNames.Count > 0)
                            {
                                for (int iQual = 0; iQual < pollutantsNames.Count; iQual++)
                                {
                                    qualResLink[iQual][i] = resFile.GetTimeSerieValue(i, pollutantsNames[iQual], SwmmBinaryResults.StructureTypes.Link, t);
                                }
                            }


                        }
                        // Each variable gets a dataset named <variable>_<t+1>, so step t = 0
                        // becomes Flow_00001, which lines up with Time_00001.
                        file.WriteDataSet("ResultsLinks/Flow/", "Flow_" + (t + 1).ToString("00000"), flowResLink);
                        file.WriteDataSet("ResultsLinks/DepthLink/", "DepthLink_" + (t + 1).ToString("00000"), depthResLink);
                        file.WriteDataSet("ResultsLinks/Velocity/", "Velocity_" + (t + 1).ToString("00000"), velResLink);
                        file.WriteDataSet("ResultsLinks/Percent/", "Percent_" + (t + 1).ToString("00000"), percentResLink);
                        if (pollutantsNames.Count > 0)
                        {
                            for (int i = 0; i < pollutantsNames.Count; i++)
                            {
                                string description = pollutantsNames[i];
                                file.WriteDataSet("ResultsLinks/" + description + "/", description + "_" + (t + 1).ToString("00000"), qualResLink[i]);
                            }
                        }

                        // The node arrays follow the same pattern: position i is the i-th node in
                        // the results file, and the last slot stays 0. The LateralInflow values
                        // are collected in volResNode.
                        float[] inflowResNode = new float[nodesList.Count + 1];
                        float[] flooResNode = new float[nodesList.Count + 1];
                        float[] depResNode = new float[nodesList.Count + 1];
                        float[] headResNode = new float[nodesList.Count + 1];
                        float[] volResNode = new float[nodesList.Count + 1];

                        for (int i = 0; i < nodesList.Count; i++)
                        {
                            depResNode[i] = resFile.GetTimeSerieValue(i, "DepthNode", SwmmBinaryResults.StructureTypes.Node, t);
                            headResNode[i] = resFile.GetTimeSerieValue(i, "Head", SwmmBinaryResults.StructureTypes.Node, t);
                            inflowResNode[i] = resFile.GetTimeSerieValue(i, "Inflow", SwmmBinaryResults.StructureTypes.Node, t);
                            flooResNode[i] = resFile.GetTimeSerieValue(i, "Flooding", SwmmBinaryResults.StructureTypes.Node, t);
                            volResNode[i] = resFile.GetTimeSerieValue(i, "LateralInflow", SwmmBinaryResults.StructureTypes.Node, t);
                            if (pollutantsNames.Count > 0)
                            {
                                for (int iQual = 0; iQual < pollutantsNames.Count; iQual++)
                                {
                                    qualResNode[iQual][i] = resFile.GetTimeSerieValue(i, pollutantsNames[iQual], SwmmBinaryResults.StructureTypes.Node, t);
                                }
                            }
                        }
                        // The node datasets share the step number of the link datasets written
                        // just before them, so both line up with the same Time_ dataset.
                        file.WriteDataSet("ResultsNodes/DepthNode", "DepthNode_" + (t + 1).ToString("00000"), depResNode);
                        file.WriteDataSet("ResultsNodes/Head", "Head_" + (t + 1).ToString("00000"), headResNode);
                        file.WriteDataSet("ResultsNodes/Inflow", "Inflow_" + (t + 1).ToString("00000"), inflowResNode);
                        file.WriteDataSet("ResultsNodes/Flooding", "Flooding_" + (t + 1).ToString("00000"), flooResNode);
                        file.WriteDataSet("ResultsNodes/LateralInflow", "LateralInflow_" + (t + 1).ToString("00000"), volResNode);
                        if (pollutantsNames.Count > 0)
                        {
                            for (int i = 0; i < pollutantsNames.Count; i++)
                            {
                                string description = pollutantsNames[i];
                                file.WriteDataSet("ResultsNodes/" + description + "/", description + "_" + (t + 1).ToString("00000"), qualResNode[i]);
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // An exception becomes the returned message, so the caller must check the
                    // return value to learn whether the conversion finished.
                    newLine = ex.Message;
                }
                finally
                {
                    // The results reader is closed before the HDF file is disposed. Both happen
                    // whether or not an exception was caught.
                    resFile.CloseSWMResults();
                    file.Dispose();
                }

                return newLine;
            }

        }

        /// <summary>
        /// Reads whole 1D double datasets for nodes and reaches by full path. A null path leaves
        /// the matching property of the result unset, so one call can load either one or both.
        /// </summary>
        public static NetworkBaseData GetNetworkData(string hdfPath, string DSNodeNames, string DSReachNames, string MappingName)
        {
            NetworkBaseData baseData=new NetworkBaseData();
            lock (typeof(HDFIO))
            {
                HDFIO hdfAux = new HDFIO(hdfPath);
                try
                {
                    if (DSNodeNames != null)
                        baseData.NodeValues = hdfAux.LoadDataSetDouble1D(DSNodeNames);
                    if (DSReachNames != null)
                        baseData.ReachValues = hdfAux.LoadDataSetDouble1D(DSReachNames);
                }
                finally
                {
                    hdfAux.Dispose();
                }
                
            }
            return baseData;
        }

        #endregion 

        #region SWMM
        #region LoadSWMMHdf
        /// <summary>
        /// Uses latitude/longitude mode, like the other network loaders.
        /// </summary>
        public static NetworkBasedHDFFileSWMM LoadNetworkBasedHDFFileSWMM(string fileName, string modelType)
        {
            NetworkBasedHDFFileSWMM hdfFile = new NetworkBasedHDFFileSWMM();
            LoadNetworkBasedHDFFileSWMM(fileName, true, hdfFile, modelType);
            return hdfFile;
        }

        /// <summary>
        /// Método que permite carregar na aplicação a estrutura lógica de uma rede existente num ficheiro HDF.
        /// </summary>
        /// <param name="fileName">Ficheiro HDF de onde vão ser carregados os dados.</param>
        /// <param name="useLatLon">True se a as coordenadas do HDF estão em latlon</param>
        /// <returns>HDF com a rede carregada.</returns> 
        public static NetworkBasedHDFFileSWMM LoadNetworkBasedHDFFileSWMM(string fileName, bool useLatLon, string modelType)
        {
            NetworkBasedHDFFileSWMM hdfFile = new NetworkBasedHDFFileSWMM();
            LoadNetworkBasedHDFFileSWMM(fileName, useLatLon, hdfFile, modelType);
            return hdfFile;
        }

        /// <summary>
        /// SWMM variant of the network loader. Besides the combined reach list, it keeps pumps,
        /// orifices, weirs and outlets in lists of their own, stores each node's type code, and
        /// registers result datasets from both ResultsLinks and ResultsNodes. All the work runs
        /// inside try/finally, so the handle is released on every path.
        /// </summary>
        public static void LoadNetworkBasedHDFFileSWMM(string fileName, bool loadLatLon, NetworkBasedHDFFileSWMM hdfFile, string modelType)
        {
            hdfFile.Path = fileName;
            // A new NetworkSWMM replaces any previous network, together with its typed lists.
            hdfFile.Network = new NetworkSWMM();
            lock (typeof(HDFIO))
            {
                HDFIO hdfAux = new HDFIO(fileName);
                try
                {
                    if (loadLatLon)
                    {
                        int[] conduitId = new int[0];
                        int[] conduitUp = new int[0];
                        int[] conduitDown = new int[0];

                        int[] pumpId = new int[0];
                        int[] pumpUp = new int[0];
                        int[] pumpDown = new int[0];

                        int[] wierId = new int[0];
                        int[] wierUp = new int[0];
                        int[] wierDown = new int[0];

                        int[] outletId = new int[0];
                        int[] outletUp = new int[0];
                        int[] outletDown = new int[0];

                        int[] orificeId = new int[0];
                        int[] orificeUp = new int[0];
                        int[] orificeDown = new int[0];

                        int[] nodeId = hdfAux.LoadDataSetInt1D("Nodes/ID");
                        double[] nodeX = hdfAux.LoadDataSetDouble1D("Nodes/X");
                        double[] nodeY = hdfAux.LoadDataSetDouble1D("Nodes/Y");

                        int[] nodeType = hdfAux.LoadDataSetInt1D("Nodes/Type");

                        // As in the base loader, a missing link group leaves that type's arrays
                        // empty instead of failing the load.
                        try
                        {
                            conduitId = hdfAux.LoadDataSetInt1D("Links/Conduits/ID");
                            conduitUp = hdfAux.LoadDataSetInt1D("Links/Conduits/Up");
                            conduitDown = hdfAux.LoadDataSetInt1D("Links/Conduits/Down");
                        }
                        catch { }
                        try
                        {
                            orificeId = hdfAux.LoadDataSetInt1D("Links/Orifices/ID");
                            orificeUp = hdfAux.LoadDataSetInt1D("Links/Orifices/Up");
                            orificeDown = hdfAux.LoadDataSetInt1D("Links/Orifices/Down");
                        }
                        catch { }
                        try
                        {
                            outletId = hdfAux.LoadDataSetInt1D("Links/Outlets/ID");
                            outletUp = hdfAux.LoadDataSetInt1D("Links/Outlets/Up");
                            outletDown = hdfAux.LoadDataSetInt1D("Links/Outlets/Down");
                        }
                        catch { }
                        try
                        {
                            pumpId = hdfAux.LoadDataSetInt1D("Links/Pumps/ID");
                            pumpUp = hdfAux.LoadDataSetInt1D("Links/Pumps/Up");
                            pumpDown = hdfAux.LoadDataSetInt1D("Links/Pumps/Down");
                        }
                        catch { }
                        try
                        {
                            wierId = hdfAux.LoadDataSetInt1D("Links/Weirs/ID");
                            wierUp = hdfAux.LoadDataSetInt1D("Links/Weirs/Up");
                            wierDown = hdfAux.LoadDataSetInt1D("Links/Weirs/Down");
                        }
                        catch { }
                        // The counts and the flattening order (conduits, pumps, weirs, outlets,
                        // orifices) are the same as in LoadNetworkBasedHDFFile, so position k in
                        // elementId, up and down refers to one link.
                        int numberOfElements = conduitId.Length + pumpId.Length + wierId.Length + outletId.Length + orificeId.Length;
                        int numberOfNodes = conduitUp.Length + pumpUp.Length + wierUp.Length + outletUp.Length + orificeUp.Length;
                        int[] elementId = new int[numberOfElements];
                        int[] up = new int[numberOfNodes];
                        int[] down = new int[numberOfNodes];
                        int a = 0;
                        for (int i = 0; i < conduitId.Length; i++)
                        {
                            elementId[a] = conduitId[i];
                            a++;
                        }
                        for (int i = 0; i < pumpId.Length; i++)
                        {
                            elementId[a] = pumpId[i];
                            a++;
                        }
                        for (int i = 0; i < wierId.Length; i++)
                        {
                            elementId[a] = wierId[i];
                            a++;
                        }
                        for (int i = 0; i < outletId.Length; i++)
                        {
                            elementId[a] = outletId[i];
                            a++;
                        }
                        for (int i = 0; i < orificeId.Length; i++)
                        {
                            elementId[a] = orificeId[i];
                            a++;
                        }
                        a = 0;
                        for (int i = 0; i < conduitUp.Length; i++)
                        {
                            up[a] = conduitUp[i];
                            a++;
                        }
                        for (int i = 0; i < pumpUp.Length; i++)
                        {
                            up[a] = pumpUp[i];
                            a++;
                        }
                        for (int i = 0; i < wierUp.Length; i++)
                        {
                            up[a] = wierUp[i];
                            a++;
                        }
                        for (int i = 0; i < outletUp.Length; i++)
                        {
                            up[a] = outletUp[i];
                            a++;
                        }
                        for (int i = 0; i < orificeUp.Length; i++)
                        {
                            up[a] = orificeUp[i];
                            a++;
                        }
                        a = 0;
                        for (int i = 0; i < conduitDown.Length; i++)
                        {
                            down[a] = conduitDown[i];
                            a++;
                        }
                        for (int i = 0; i < pumpDown.Length; i++)
                        {
                            down[a] = pumpDown[i];
                            a++;
                        }
                        for (int i = 0; i < wierDown.Length; i++)
                        {
                            down[a] = wierDown[i];
                            a++;
                        }
                        for (int i = 0; i < outletDown.Length; i++)
                        {
                            down[a] = outletDown[i];
                            a++;
                        }
                        for (int i = 0; i < orificeDown.Length; i++)
                        {
                            down[a] = orificeDown[i];
                            a++;
                        }
                        for (int i = 0; i <= nodeId.GetUpperBound(0); i++)
                        {
                            // NodeType receives the code CreateNetworkBasedHDFFile_SWMM writes (0
                            // junction, 1 outfall, 2 divider, 3 storage unit), stored per node in
                            // file order.
                            hdfFile.Network.Nodes.Add(new NetworkNodeSWMM(hdfFile.Network, nodeId[i],
                                new Coordinate(nodeX[i], nodeY[i])) { NodeType = nodeType[i] });
                        }

                        int numberOfNodesTemp = nodeId.Length;
                        int ultimo = nodeId[numberOfNodesTemp - 1];
                        // After the real nodes, one default NetworkNodeSWMM is appended for each
                        // pump, orifice, weir and outlet. Nodes.Count therefore equals the file's
                        // node count plus the number of links that are not conduits. For example,
                        // 10 nodes, 2 pumps and 1 weir give 13 entries.
                        for (int i = 0; i < pumpId.Length; i++)
                        {
                            hdfFile.Network.Nodes.Add(new NetworkNodeSWMM());
                        }

                        for (int i = 0; i < orificeId.Length; i++)
                        {
                            hdfFile.Network.Nodes.Add(new NetworkNodeSWMM());
                        }

                        for (int i = 0; i < wierId.Length; i++)
                        {
                            hdfFile.Network.Nodes.Add(new NetworkNodeSWMM());
                        }

                        for (int i = 0; i < outletId.Length; i++)
                        {
                            hdfFile.Network.Nodes.Add(new NetworkNodeSWMM());
                        }

                        // The combined reach list holds every link, pumps, orifices, weirs and
                        // outlets included, in the flattened order. The typed lists below add a
                        // second reach object for each link that is not a conduit.
                        for (int i = 0; i <= elementId.GetUpperBound(0); i++)
                        {
                            hdfFile.Network.Reaches.Add(new NetworkReachSWMM(hdfFile.Network, elementId[i], up[i],
                                down[i]));
                        }

                        // Each typed list pairs a link ID with that type's own Up and Down arrays,
                        // without using the flattened arrays.
                        for (int i = 0; i <= pumpId.GetUpperBound(0); i++)
                        {
                            hdfFile.Network.Pumps.Add(new NetworkReachSWMM(hdfFile.Network, pumpId[i],
                                pumpUp[i], pumpDown[i]));
                        }
                        for (int i = 0; i <= orificeId.GetUpperBound(0); i++)
                        {
                            hdfFile.Network.Orifices.Add(new NetworkReachSWMM(hdfFile.Network, orificeId[i],
                                orificeUp[i], orificeDown[i]));
                        }
                        for (int i = 0; i <= wierId.GetUpperBound(0); i++)
                        {
                            hdfFile.Network.Weirs.Add(new NetworkReachSWMM(hdfFile.Network, wierId[i],
                                wierUp[i], wierDown[i]));
                        }
                        for (int i = 0; i <= outletId.GetUpperBound(0); i++)
                        {
                            hdfFile.Network.Outlets.Add(new NetworkReachSWMM(hdfFile.Network, outletId[i],
                                outletUp[i], outletDown[i]));
                        }

                        // Every reach gets Strahler order 2, and the network maximum is set to 2.
                        // Both are fixed values, not derived from the topology.
                        for (int i = 0; i < hdfFile.Network.Reaches.Count; i++)
                        {
                            hdfFile.Network.Reaches[i].StrahlerOrder = 2;
                        }
                        hdfFile.Network.MaxStrahlerOrder = 2;
                    }
                    else
                    {
                        throw new NotImplementedException("");
                    }

                    // Both result roots are scanned. Each group mapped to known parameter units
                    // gets one dataset per instant, as in the grid loader. For group "Flow" under
                    // links, the second constructor argument is "ResultsLinks/Flow/Flow" and the
                    // third is "ResultsLinks/Flow".
                    IList<string> resultLinkGroups = hdfAux.GetChildGroupNames("ResultsLinks").ToList();
                    IList<string> resultNodesGroups = hdfAux.GetChildGroupNames("ResultsNodes").ToList();
                    hdfFile.HDFInstants = hdfAux.GetInstantsInFile();
                    foreach (string group in resultLinkGroups)
                    {
                        ParameterUnits parUnit = ModelParameterManager.Current.FromModelToValroDor(modelType, group);
                        ParameterUnits pu = ParameterHelper.Current.GetParameterUnits(parUnit);
                        if (pu != null)
                        {
                            for (int i = 0; i < hdfFile.HDFInstants.Count; i++)
                            {
                                string groupName = "ResultsLinks/" + group;
                                hdfFile.AddHDFDataSet(new MetaData.Domain.HDFS.HDFDataSet(pu, groupName + "/" + group, groupName, i + 1, 1));
                            }
                        }
                    }
                    foreach (string group in resultNodesGroups)
                    {
                        ParameterUnits parUnit = ModelParameterManager.Current.FromModelToValroDor(modelType, group);
                        ParameterUnits pu = ParameterHelper.Current.GetParameterUnits(parUnit);
                        if (pu != null)
                        {
                            for (int i = 0; i < hdfFile.HDFInstants.Count; i++)
                            {
                                string groupName = "ResultsNodes/" + group;
                                hdfFile.AddHDFDataSet(new MetaData.Domain.HDFS.HDFDataSet(pu, groupName + "/" + group, groupName, i + 1, 1));
                            }
                        }
                    }
                    // Instants are attached using the same 1-based rule as the other loaders, now
                    // that the datasets from both roots are in place.
                    foreach (MetaData.Domain.HDFS.HDFDataSet ds in hdfFile.DataSets)
                    {
                        if (ds.DataSetIndex <= hdfFile.HDFInstants.Count)
                            ds.DataSetInstant = hdfFile.HDFInstants[ds.DataSetIndex - 1];
                    }
                }
                finally
                {
                    hdfAux.Dispose();
                }
            }
        }
        #endregion
        #region CreateSWIHdf
        /// <summary>
        /// Same conversion as CreateNetworkBasedHDFFile, with three differences. Numeric IDs go
        /// into ElementId, so Description keeps the original names. Each link's polyline is written
        /// under Links/&lt;type&gt;/Geometry. A failure is rethrown as a new Exception after the
        /// files are closed, instead of being returned.
        /// </summary>
        public static void CreateNetworkBasedHDFFile_SWMM(string fileName, string inputFileName, string resultsFileName)
        {

            SwimImporter importer = new SwimImporter();
            string fileContent = File.ReadAllText(inputFileName);

            IList<string> pollutantsNames = importer.ReadPollutantsNames(fileContent);
            IList<ValroDor.HydraulicStructures.Domain.Node> nodes = importer.ReadNodes(fileContent);
            IList<ValroDor.HydraulicStructures.Domain.Junction> junctions = importer.ReadJunctions(fileContent);
            IList<OutFall> outFalls = importer.ReadOutFalls(fileContent);
            IList<Divider> dividers = importer.ReadDividers(fileContent);
            IList<StorageUnit> storageUnits = importer.ReadStorageUnits(fileContent);
            IList<Pipe> pipes = importer.ReadConduits(fileContent, nodes);
            IList<Pump> pumps = importer.ReadPumps(fileContent, nodes);
            IList<Weir> wiers = importer.ReadWeirs(fileContent, nodes);
            IList<Outlet> outlets = importer.ReadOutlets(fileContent, nodes);
            IList<Orifice> orifices = importer.ReadOrifices(fileContent, nodes);
            // Polyline vertices for each link, keyed by link name and read from the same input
            // text. getElementCoordinates looks them up by Description, which is why Description
            // must stay unchanged here.
            Dictionary<string, List<double>> linkCoordinates = importer.GetLinkCoordinates(fileContent);

            List<Node> nodesList = new List<Node>();
            List<Pipe> pipesList = new List<Pipe>();
            List<Pump> pumpsList = new List<Pump>();
            List<Weir> wierList = new List<Weir>();
            List<Outlet> outletList = new List<Outlet>();
            List<Orifice> orificesList = new List<Orifice>();
            List<int> elementIdsList = new List<int>();
            List<string> nodeDescriptions = new List<string>();
            int id = 1;
            foreach (Node node in nodes)
            {
                nodeDescriptions.Add(node.Description);
                // ElementId takes the running counter, which leaves Description free for matching
                // the type lists and link coordinates. Nodes get 1 to n, and links continue from n
                // + 1 in the order conduits, pumps, weirs, outlets, orifices.
                node.ElementId = id;
                nodesList.Add(node);
                id++;
            }

            // The endpoint Description is set from the node at the same position in nodesList. The
            // Up and Down datasets later use the endpoint's ElementId.
            foreach (Pipe pipe in pipes)
            {
                Node nodeTempBefore = pipe.StartNode;
                Node nodeTempAfter = pipe.EndNode;
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (nodes[i] == nodeTempBefore)
                    {
                        pipe.StartNode.Description = nodesList[i].Description;
                    }
                    if (nodes[i] == nodeTempAfter)
                    {
                        pipe.EndNode.Description = nodesList[i].Description;
                    }
                }
                pipe.ElementId = id;
                id++;
                pipesList.Add(pipe);
            }

            foreach (Pump pump in pumps)
            {
                Node nodeTempBefore = pump.Pipe.StartNode;
                Node nodeTempAfter = pump.Pipe.EndNode;
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (nodes[i] == nodeTempBefore)
                    {
                        pump.Pipe.StartNode.Description = nodesList[i].Description;
                    }
                    if (nodes[i] == nodeTempAfter)
                    {
                        pump.Pipe.EndNode.Description = nodesList[i].Description;
                    }
                }
                pump.ElementId = id;
                id++;
                pumpsList.Add(pump);
            }

            foreach (Weir weir in wiers)
            {
                Node nodeTempBefore = weir.Pipe.StartNode;
                Node nodeTempAfter = weir.Pipe.EndNode;
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (nodes[i] == nodeTempBefore)
                    {
                        weir.Pipe.StartNode.Description = nodesList[i].Description;
                    }
                    if (nodes[i] == nodeTempAfter)
                    {
                        weir.Pipe.EndNode.Description = nodesList[i].Description;
                    }
                }
                weir.ElementId = id;
                id++;
                wierList.Add(weir);
            }

            foreach (Outlet outlet in outlets)
            {
                Node nodeTempBefore = outlet.Pipe.StartNode;
                Node nodeTempAfter = outlet.Pipe.EndNode;
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (nodes[i] == nodeTempBefore)
                    {
                        outlet.Pipe.StartNode.Description = nodesList[i].Description;
                    }
                    if (nodes[i] == nodeTempAfter)
                    {
                        outlet.Pipe.EndNode.Description = nodesList[i].Description;
                    }
                }
                outlet.ElementId = id;
                id++;
                outletList.Add(outlet);
            }

            foreach (Orifice orifice in orifices)
            {
                Node nodeTempBefore = orifice.Pipe.StartNode;
                Node nodeTempAfter = orifice.Pipe.EndNode;
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (nodes[i] == nodeTempBefore)
                    {
                        orifice.Pipe.StartNode.Description = nodesList[i].Description;
                    }
                    if (nodes[i] == nodeTempAfter)
                    {
                        orifice.Pipe.EndNode.Description = nodesList[i].Description;
                    }
                }
                orifice.ElementId = id;
                id++;
                orificesList.Add(orifice);
            }

            lock (typeof(HDFIO))
            {
                HDFIO file = new HDFIO(fileName, true);
                SwmmBinaryResults resFile = new SwmmBinaryResults(resultsFileName, inputFileName);
                string newLine = string.Empty;
                try
                {
                    file.CreateGroup("/", "Nodes");

                    int[] nodeId = new int[nodesList.Count];
                    float[] nodeX = new float[nodesList.Count + 1];
                    float[] nodeY = new float[nodesList.Count + 1];
                    int[] nodeType = new int[nodesList.Count];

                    for (int i = 0; i < nodesList.Count; i++)
                    {
                        // ElementId already holds the counter, so the IDs run from 1 to n in node
                        // order.
                        nodeId[i] = Convert.ToInt32(nodesList[i].ElementId);

                        CoordTrans.point coord1 = CoordTrans.coordtrans.Convert(nodesList[i].Geometry.Coordinate.X, nodesList[i].Geometry.Coordinate.Y, CoordTrans.Conversions.WGS84_ETRS, CoordTrans.Conversions.ETRS_TM06_HGT);

                        double Lat_grau;
                        double Ton_grau;
                        Lat_grau = (coord1.geo.latitude.graus) + (coord1.geo.latitude.minutos / 60) + (coord1.geo.latitude.segundos / 3600);
                        Ton_grau = (coord1.geo.longitude.graus) + (coord1.geo.longitude.minutos / 60) + (coord1.geo.longitude.segundos / 3600);
                        nodeX[i] = Convert.ToSingle(Ton_grau);
                        nodeY[i] = Convert.ToSingle(Lat_grau);

                        // Junctions
                        foreach (Junction junction in junctions)
                        {
                            if (junction.Description.Equals(nodeDescriptions[i]))
                            {
                                nodeType[i] = 0;
                                break;
                            }
                        }
                        // OutFalls
                        foreach (OutFall outFall in outFalls)
                        {
                            if (outFall.Description.Equals(nodeDescriptions[i]))
                            {
                                nodeType[i] = 1;
                                break;
                            }
                        }
                        // Dividers
                        foreach (Divider divider in dividers)
                        {
                            if (divider.Description.Equals(nodeDescriptions[i]))
                            {
                                nodeType[i] = 2;
                                break;
                            }
                        }
                        // Storage Units
                        foreach (StorageUnit storageUnit in storageUnits)
                        {
                            if (storageUnit.Description.Equals(nodeDescriptions[i]))
                            {
                                nodeType[i] = 3;
                                break;
                            }
                        }
                    }

                    file.WriteDataSet("Nodes/", "X", nodeX);
                    file.WriteDataSet("Nodes/", "Y", nodeY);
                    file.WriteDataSet("Nodes/", "ID", nodeId);
                    file.WriteDataSet("Nodes/", "Type", nodeType);

                    // Each link type gets a Geometry subgroup even when it has no members; only
                    // types with members get datasets inside it.
                    file.CreateGroup("/", "Links");
                    file.CreateGroup("Links/", "Conduits");
                    file.CreateGroup("Links/Conduits/", "Geometry");
                    file.CreateGroup("Links/", "Pumps");
                    file.CreateGroup("Links/Pumps/", "Geometry");
                    file.CreateGroup("Links/", "Orifices");
                    file.CreateGroup("Links/Orifices/", "Geometry");
                    file.CreateGroup("Links/", "Weirs");
                    file.CreateGroup("Links/Weirs/", "Geometry");
                    file.CreateGroup("Links/", "Outlets");
                    file.CreateGroup("Links/Outlets/", "Geometry");

                    int[] pipeId = new int[pipesList.Count];

                    for (int i = 0; i < pipesList.Count; i++)
                    {
                        pipeId[i] = Convert.ToInt32(pipesList[i].ElementId);
                        elementIdsList.Add(Convert.ToInt32(pipesList[i].ElementId));
                    }

                    List<int> upPipeIds = new List<int>();
                    List<int> downPipeIds = new List<int>();

                    int[] pipeUpId = new int[pipesList.Count];
                    int[] pipeDownId = new int[pipesList.Count];
                    float[,] coordinates;

                    // One Geometry dataset per conduit, named by its numeric ID (for example "11"
                    // for the first conduit after ten nodes). It holds the converted vertices as
                    // longitude/latitude rows.
                    for (int i = 0; i < pipesList.Count; i++)
                    {
                        pipeUpId[i] = Convert.ToInt32(pipesList[i].StartNode.ElementId);
                        pipeDownId[i] = Convert.ToInt32(pipesList[i].EndNode.ElementId);
                        coordinates = getElementCoordinates(pipesList[i].Description, linkCoordinates);
                        file.WriteDataSet("Links/Conduits/Geometry", pipesList[i].ElementId.ToString(), coordinates);
                    }
                    file.WriteDataSet("Links/Conduits", "ID", pipeId);
                    file.WriteDataSet("Links/Conduits", "Up", pipeUpId);
                    file.WriteDataSet("Links/Conduits", "Down", pipeDownId);

                    if (pumpsList.Count > 0)
                    {
                        pipeId = new int[pumpsList.Count];

                        for (int i = 0; i < pumpsList.Count; i++)
                        {
                            pipeId[i] = Convert.ToInt32(pumpsList[i].ElementId);
                            elementIdsList.Add(Convert.ToInt32(pumpsList[i].ElementId));
                        }

                        pipeUpId = new int[pumpsList.Count];
                        pipeDownId = new int[pumpsList.Count];

                        for (int i = 0; i < pumpsList.Count; i++)
                        {
                            pipeUpId[i] = Convert.ToInt32(pumpsList[i].Pipe.StartNode.ElementId);
                            pipeDownId[i] = Convert.ToInt32(pumpsList[i].Pipe.EndNode.ElementId);
                            // Pumps, orifices, weirs and outlets look up their vertices by their
                            // own Description, not by that of their inner Pipe.
                            coordinates = getElementCoordinates(pumpsList[i].Description, linkCoordinates);
                            file.WriteDataSet("Links/Pumps/Geometry", pumpsList[i].ElementId.ToString(), coordinates);
                        }
                        file.WriteDataSet("Links/Pumps", "ID", pipeId);
                        file.WriteDataSet("Links/Pumps", "Up", pipeUpId);
                        file.WriteDataSet("Links/Pumps", "Down", pipeDownId);
                    }

                    if (orificesList.Count > 0)
                    {
                        pipeId = new int[orificesList.Count];

                        for (int i = 0; i < orificesList.Count; i++)
                        {
                            pipeId[i] = Convert.ToInt32(orificesList[i].ElementId);
                            elementIdsList.Add(Convert.ToInt32(orificesList[i].ElementId));
                        }

                        pipeUpId = new int[orificesList.Count];
                        pipeDownId = new int[orificesList.Count];

                        for (int i = 0; i < orificesList.Count; i++)
                        {
                            pipeUpId[i] = Convert.ToInt32(orificesList[i].Pipe.StartNode.ElementId);
                            pipeDownId[i] = Convert.ToInt32(orificesList[i].Pipe.EndNode.ElementId);
                            coordinates = getElementCoordinates(orificesList[i].Description, linkCoordinates);
                            file.WriteDataSet("Links/Orifices/Geometry", orificesList[i].ElementId.ToString(), coordinates);
                        }
                        file.WriteDataSet("Links/Orifices", "ID", pipeId);
                        file.WriteDataSet("Links/Orifices", "Up", pipeUpId);
                        file.WriteDataSet("Links/Orifices", "Down", pipeDownId);
                    }

                    if (wierList.Count > 0)
                    {
                        pipeId = new int[wierList.Count];

                        for (int i = 0; i < wierList.Count; i++)
                        {
                            pipeId[i] = Convert.ToInt32(wierList[i].ElementId);
                            elementIdsList.Add(Convert.ToInt32(wierList[i].ElementId));
                        }

                        pipeUpId = new int[wierList.Count];
                        pipeDownId = new int[wierList.Count];

                        for (int i = 0; i < wierList.Count; i++)
                        {
                            pipeUpId[i] = Convert.ToInt32(wierList[i].Pipe.StartNode.ElementId);
                            pipeDownId[i] = Convert.ToInt32(wierList[i].Pipe.EndNode.ElementId);
                            coordinates = getElementCoordinates(wierList[i].Description, linkCoordinates);
                            file.WriteDataSet("Links/Weirs/Geometry", wierList[i].ElementId.ToString(), coordinates);
                        }
                        file.WriteDataSet("Links/Weirs", "ID", pipeId);
                        file.WriteDataSet("Links/Weirs", "Up", pipeUpId);
                        file.WriteDataSet("Links/Weirs", "Down", pipeDownId);
                    }


                    if (outletList.Count > 0)
                    {
                        pipeId = new int[outletList.Count];

                        for (int i = 0; i < outletList.Count; i++)
                        {
                            pipeId[i] = Convert.ToInt32(outletList[i].ElementId);
                            elementIdsList.Add(Convert.ToInt32(outletList[i].ElementId));
                        }

                        pipeUpId = new int[outletList.Count];
                        pipeDownId = new int[outletList.Count];

                        for (int i = 0; i < outletList.Count; i++)
                        {
                            pipeUpId[i] = Convert.ToInt32(outletList[i].Pipe.StartNode.ElementId);
                            pipeDownId[i] = Convert.ToInt32(outletList[i].Pipe.EndNode.ElementId);
                            coordinates = getElementCoordinates(outletList[i].Description, linkCoordinates);
                            file.WriteDataSet("Links/Outlets/Geometry", outletList[i].ElementId.ToString(), coordinates);
                        }
                        file.WriteDataSet("Links/Outlets", "ID", pipeId);
                        file.WriteDataSet("Links/Outlets", "Up", pipeUpId);
                        file.WriteDataSet("Links/Outlets", "Down", pipeDownId);
                    }

                    if (pollutantsNames.Count > 0)
                    {
                        file.CreateGroup("/", "Pollutants");
                        string[] namePollutants = new string[pollutantsNames.Count];
                        int[] nameId = new int[pollutantsNames.Count];
                        for (int i = 0; i < pollutantsNames.Count; i++)
                        {
                            namePollutants[i] = pollutantsNames[i];
                            nameId[i] = i + 1;
                        }

                        file.WriteDataSet("Pollutants/", "NameIDs", nameId);
                    }

                    file.CreateGroup("/", "Time");

                    float[] values = null;
                    DateTime startDate = resFile.GetReportStartDate();
                    DateTime endDate = resFile.GetReportEndDate();
                    TimeSpan step = resFile.GetReportStep();
                    int count = 0;
                    // Report steps are counted as in CreateNetworkBasedHDFFile, and the count sets
                    // how many datasets the result loop writes per variable.
                    for (DateTime date = startDate; date <= endDate; date += step)
                    {
                        file.WriteDataSet("Time/", "Time_" + (count + 1).ToString("00000"), createHDFTime(date));
                        count++;
                    }

                    file.CreateGroup("/", "ResultsLinks");
                    file.CreateGroup("ResultsLinks/", "Flow");
                    file.CreateGroup("ResultsLinks/", "DepthLink");
                    file.CreateGroup("ResultsLinks/", "Velocity");
                    file.CreateGroup("ResultsLinks/", "Percent");

                    file.CreateGroup("/", "ResultsNodes");
                    file.CreateGroup("ResultsNodes/", "DepthNode");
                    file.CreateGroup("ResultsNodes/", "Head");
                    file.CreateGroup("ResultsNodes/", "Inflow");
                    file.CreateGroup("ResultsNodes/", "Flooding");
                    file.CreateGroup("ResultsNodes/", "LateralInflow");

                    TimeSerie linkFlowRes = resFile.GetSpecificTimeSerie(0, SwmmBinaryResults.StructureTypes.Link, "Flow");
                    List<float[]> qualResLink = new List<float[]>();
                    List<float[]> qualResNode = new List<float[]>();
                    if (pollutantsNames.Count > 0)
                    {
                        for (int i = 0; i < pollutantsNames.Count; i++)
                        {
                            string description = pollutantsNames[i];
                            file.CreateGroup("ResultsNodes/", description);
                            file.CreateGroup("ResultsLinks/", description);
                            qualResLink.Add(new float[elementIdsList.Count + 1]);
                            qualResNode.Add(new float[nodesList.Count + 1]);
                        }

                    }
                    // Result writing matches CreateNetworkBasedHDFFile: values are taken by
                    // position in the binary results, arrays are one longer than the element
                    // count, and datasets are numbered from _00001.
                    for (int t = 0; t < count; t++)
                    {
                        float[] flowResLink = new float[elementIdsList.Count + 1];
                        float[] velResLink = new float[elementIdsList.Count + 1];
                        float[] depthResLink = new float[elementIdsList.Count + 1];
                        float[] percentResLink = new float[elementIdsList.Count + 1];

                        for (int i = 0; i < elementIdsList.Count; i++)
                        {
                            flowResLink[i] = resFile.GetTimeSerieValue(i, "Flow", SwmmBinaryResults.StructureTypes.Link, t);
                            velResLink[i] = resFile.GetTimeSerieValue(i, "Velocity", SwmmBinaryResults.StructureTypes.Link, t);
                            depthResLink[i] = resFile.GetTimeSerieValue(i, "DepthLink", SwmmBinaryResults.StructureTypes.Link, t);
                            percentResLink[i] = resFile.GetTimeSerieValue(i, "Percent", SwmmBinaryResults.StructureTypes.Link, t);
                            if (pollutantsNames.Count > 0)
                            {
                                for (int iQual = 0; iQual < pollutantsNames.Count; iQual++)
                                {
                                    qualResLink[iQual][i] = resFile.GetTimeSerieValue(i, pollutantsNames[iQual], SwmmBinaryResults.StructureTypes.Link, t);
                                }
                            }


                        }
                        file.WriteDataSet("ResultsLinks/Flow/", "Flow_" + (t + 1).ToString("00000"), flowResLink);
                        file.WriteDataSet("ResultsLinks/DepthLink/", "DepthLink_" + (t + 1).ToString("00000"), depthResLink);
                        file.WriteDataSet("ResultsLinks/Velocity/", "Velocity_" + (t + 1).ToString("00000"), velResLink);
                        file.WriteDataSet("ResultsLinks/Percent/", "Percent_" + (t + 1).ToString("00000"), percentResLink);
                        if (pollutantsNames.Count > 0)
                        {
                            for (int i = 0; i < pollutantsNames.Count; i++)
                            {
                                string description = pollutantsNames[i];
                                file.WriteDataSet("ResultsLinks/" + description + "/", description + "_" + (t + 1).ToString("00000"), qualResLink[i]);
                            }
                        }

                        float[] inflowResNode = new float[nodesList.Count + 1];
                        float[] flooResNode = new float[nodesList.Count + 1];
                        float[] depResNode = new float[nodesList.Count + 1];
                        float[] headResNode = new float[nodesList.Count + 1];
                        float[] volResNode = new float[nodesList.Count + 1];

                        for (int i = 0; i < nodesList.Count; i++)
                        {
                            depResNode[i] = resFile.GetTimeSerieValue(i, "DepthNode", SwmmBinaryResults.StructureTypes.Node, t);
                            headResNode[i] = resFile.GetTimeSerieValue(i, "Head", SwmmBinaryResults.StructureTypes.Node, t);
                            inflowResNode[i] = resFile.GetTimeSerieValue(i, "Inflow", SwmmBinaryResults.StructureTypes.Node, t);
                            flooResNode[i] = resFile.GetTimeSerieValue(i, "Flooding", SwmmBinaryResults.StructureTypes.Node, t);
                            volResNode[i] = resFile.GetTimeSerieValue(i, "LateralInflow", SwmmBinaryResults.StructureTypes.Node, t);
                            if (pollutantsNames.Count > 0)
                            {
                                for (int iQual = 0; iQual < pollutantsNames.Count; iQual++)
                                {
                                    qualResNode[iQual][i] = resFile.GetTimeSerieValue(i, pollutantsNames[iQual], SwmmBinaryResults.StructureTypes.Node, t);
                                }
                            }
                        }
                        file.WriteDataSet("ResultsNodes/DepthNode", "DepthNode_" + (t + 1).ToString("00000"), depResNode);
                        file.WriteDataSet("ResultsNodes/Head", "Head_" + (t + 1).ToString("00000"), headResNode);
                        file.WriteDataSet("ResultsNodes/Inflow", "Inflow_" + (t + 1).ToString("00000"), inflowResNode);
                        file.WriteDataSet("ResultsNodes/Flooding", "Flooding_" + (t + 1).ToString("00000"), flooResNode);
                        file.WriteDataSet("ResultsNodes/LateralInflow", "LateralInflow_" + (t + 1).ToString("00000"), volResNode);
                        if (pollutantsNames.Count > 0)
                        {
                            for (int i = 0; i < pollutantsNames.Count; i++)
                            {
                                string description = pollutantsNames[i];
                                file.WriteDataSet("ResultsNodes/" + description + "/", description + "_" + (t + 1).ToString("00000"), qualResNode[i]);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the message is kept, and it is rethrown after the files are closed.
                    newLine = ex.Message;
                }
                finally
                {
                    // The results reader and the HDF file are closed before a failure is rethrown,
                    // so an exception leaves no handle open.
                    resFile.CloseSWMResults();
                    file.Dispose();
                    if (newLine != string.Empty)
                        throw new Exception(newLine);
                }
            }
        }
        /// <summary>
        /// Turns a flat list of alternating X and Y values into an N x 2 float array of
        /// longitude/latitude in decimal degrees. It uses the same CoordTrans conversion and degree
        /// formula as the node writers. For example, [x0, y0, x1, y1, x2, y2] gives three rows, and
        /// row 1 is built from x1 and y1. An unknown description gives one row of zeros instead of
        /// an exception.
        /// </summary>
        private static float[,] getElementCoordinates(string description, Dictionary<string,List<double>> linkCoordinates)
        {
            if (linkCoordinates.ContainsKey(description))
            {
                int i = 0;
                float[,] coordinates = new float[linkCoordinates[description].Count() / 2, 2];
                // k steps through the list two values at a time, and i counts the output rows, so
                // row i comes from entries 2i and 2i + 1.
                for (int k = 0; k < linkCoordinates[description].Count; k = k + 2)
                {
                    double nodeX = linkCoordinates[description][k];
                    double nodeY = linkCoordinates[description][k + 1];
                    CoordTrans.point coord1 = coordtrans.Convert(nodeX, nodeY, Conversions.WGS84_ETRS, Conversions.ETRS_TM06_HGT);
                    double Lat_grau = coord1.geo.latitude.graus + (coord1.geo.latitude.minutos / 60) + (coord1.geo.latitude.segundos / 3600);
                    double Ton_grau = coord1.geo.longitude.graus + (coord1.geo.longitude.minutos / 60) + (coord1.geo.longitude.segundos / 3600);
                    coordinates[i, 0] = Convert.ToSingle(Ton_grau);
                    coordinates[i, 1] = Convert.ToSingle(Lat_grau);
                    i++;
                }
                return coordinates;
            }
            else
                return new float[1, 2];
        }
        #endregion
        #endregion

        #region Sewerage Network Based


        /// <summary>
        /// Método que permite carregar na aplicação a estrutura lógica de uma rede existente num ficheiro HDF.
        /// </summary>
        /// <param name="fileName">Ficheiro HDF de onde vão ser carregados os dados.</param>
        /// <returns>HDF com a rede carregada.</returns> 
        public static NetworkBasedHDFFileSW LoadNetworkBasedHDFFileSW(string fileName, string modelType)
        {
            // Sets the culture and UI culture of the current thread to en-US before loading. The
            // change is not reverted, so it stays in effect on the caller's thread afterwards.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            NetworkBasedHDFFileSW hdfFile = new NetworkBasedHDFFileSW();
            LoadNetworkBasedHDFFileSW(fileName, true, hdfFile, modelType);
            return hdfFile;
        }

        /// <summary>
        /// Método que permite carregar na aplicação a estrutura lógica de uma rede existente num ficheiro HDF.
        /// </summary>
        /// <param name="fileName">Ficheiro HDF de onde vão ser carregados os dados.</param>
        /// <param name="useLatLon">True se a as coordenadas do HDF estão em latlon</param>
        /// <returns>HDF com a rede carregada.</returns> 
        public static NetworkBasedHDFFileSW LoadNetworkBasedHDFFileSW(string fileName, bool useLatLon, string modelType)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            NetworkBasedHDFFileSW hdfFile = new NetworkBasedHDFFileSW();
            LoadNetworkBasedHDFFileSW(fileName, useLatLon, hdfFile, modelType);
            return hdfFile;
        }

        public static void LoadNetworkBasedHDFFileSW(string fileName, bool loadLatLon, NetworkBasedHDFFileSW hdfFile, string modelType)
        {
            // The void overload sets the same culture itself, so calling it directly has the same
            // effect on the thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

            hdfFile.Path = fileName;
            // Loader for sewer networks with conduits only. It loads nodes with their type codes
            // and conduit reaches, sets Strahler order 2, attaches the instants, and then copies
            // each parameter in ParameterInFile into VectorParameterInFile.
            hdfFile.Network = new NetworkSW();
            lock (typeof(HDFIO))
            {
                HDFIO hdfAux = new HDFIO(fileName);
                try
                {
                    if (loadLatLon)
                    {
                        int[] conduitId = new int[0];
                        int[] conduitUp = new int[0];
                        int[] conduitDown = new int[0];

                        int[] nodeId = hdfAux.LoadDataSetInt1D("Nodes/ID");
                        double[] nodeX = hdfAux.LoadDataSetDouble1D("Nodes/X");
                        double[] nodeY = hdfAux.LoadDataSetDouble1D("Nodes/Y");

                        int[] nodeType = hdfAux.LoadDataSetInt1D("Nodes/Type");
                        // Only the Conduits group is read. A file without it still loads its nodes
                        // and yields no reaches.
                        try
                        {
                            conduitId = hdfAux.LoadDataSetInt1D("Links/Conduits/ID");
                            conduitUp = hdfAux.LoadDataSetInt1D("Links/Conduits/Up");
                            conduitDown = hdfAux.LoadDataSetInt1D("Links/Conduits/Down");
                        }
                        catch { }
                        int numberOfElements = conduitId.Length;
                        int numberOfNodes = conduitUp.Length;
                        int[] elementId = new int[numberOfElements];
                        int[] up = new int[numberOfNodes];
                        int[] down = new int[numberOfNodes];
                        int a = 0;
                        for (int i = 0; i < conduitId.Length; i++)
                        {
                            elementId[a] = conduitId[i];
                            a++;
                        }
                        a = 0;
                        for (int i = 0; i < conduitUp.Length; i++)
                        {
                            up[a] = conduitUp[i];
                            a++;
                        }
                        a = 0;
                        for (int i = 0; i < conduitDown.Length; i++)
                        {
                            down[a] = conduitDown[i];
                            a++;
                        }

                        // NodeType takes the code stored in Nodes/Type, so its meaning depends on
                        // which writer produced the file.
                        for (int i = 0; i <= nodeId.GetUpperBound(0); i++)
                        {
                            hdfFile.Network.Nodes.Add(new NetworkNodeSW(hdfFile.Network, nodeId[i],
                                new Coordinate(nodeX[i], nodeY[i])) { NodeType = nodeType[i] });
                        }

                        for (int i = 0; i <= elementId.GetUpperBound(0); i++)
                        {
                            hdfFile.Network.Reaches.Add(new NetworkReachSW(hdfFile.Network, elementId[i], up[i],
                                down[i]));
                        }

                        for (int i = 0; i < hdfFile.Network.Reaches.Count; i++)
                        {
                            hdfFile.Network.Reaches[i].StrahlerOrder = 2;
                        }
                        hdfFile.Network.MaxStrahlerOrder = 2;
                    }
                    else
                    {
                        throw new NotImplementedException("");
                    }
                    hdfFile.HDFInstants = hdfAux.GetInstantsInFile();
                    foreach (MetaData.Domain.HDFS.HDFDataSet ds in hdfFile.DataSets)
                    {
                        if (ds.DataSetIndex <= hdfFile.HDFInstants.Count)
                            ds.DataSetInstant = hdfFile.HDFInstants[ds.DataSetIndex - 1];
                    }
                    // Each parameter is added to VectorParameterInFile on top of whatever that
                    // list already holds.
                    foreach (ParameterUnits pu in hdfFile.ParameterInFile)
                    {
                        hdfFile.VectorParameterInFile.Add(pu);
                    }
                }
                finally
                {
                    hdfAux.Dispose();
                }
            }
        }


        /// <summary>
        /// Writes a network HDF file from a WaterCad model, taken from files[0], and the result
        /// series of every file in files, joined in list order into one time line. Element IDs come
        /// from the model, not from a counter. Coordinates go through convertCoordinates with
        /// coordTrans, which may be null. Names datasets and a shared Links/Geometry group are
        /// added, with one Geometry_&lt;id&gt; dataset per pipe.
        /// </summary>
        public static void CreateNetworkBasedHDFFile_WaterCad(string fileName, IList<string> files, ICoordinateTransformation coordTrans)
        {
            IList<Pump> pumpsTemp = new List<Pump>();
            IList<Node> nodesTemp = new List<Node>();
            IList<Pipe> pipesTemp = new List<Pipe>();
            IList<IsolationValve> isolationsTemp = new List<IsolationValve>();
            IList<SpotElevation> spotElevationsTemp = new List<SpotElevation>();

            List<Pipe> pipesList = new List<Pipe>();
            List<int> elementIdsList = new List<int>();

            // The importer is disposed once nodes, pipes, pumps, isolation valves and spot
            // elevations are read. Only these lists are used after that.
            using (WaterCadImporter importer = new WaterCadImporter(files.First()))
            {
                pumpsTemp = importer.GetActivePumps(false);
                nodesTemp = importer.GetActiveNodes(false);
                pipesTemp = importer.GetActivePipes(false);
                isolationsTemp = importer.GetIsolationValves(false);
                spotElevationsTemp = importer.GetSpotsElevation(false);

                int id = 1;

                // Endpoints matched by reference take the ElementId of the node at the same index.
                // pipesList keeps the order of pipesTemp, and the Names dataset relies on that
                // order.
                foreach (Pipe pipe in pipesTemp)
                {
                    Node nodeTempBefore = pipe.StartNode;
                    Node nodeTempAfter = pipe.EndNode;
                    for (int i = 0; i < nodesTemp.Count; i++)
                    {
                        if (nodesTemp[i] == nodeTempBefore)
                        {
                            pipe.StartNode.ElementId = nodesTemp[i].ElementId;
                        }
                        if (nodesTemp[i] == nodeTempAfter)
                        {
                            pipe.EndNode.ElementId = nodesTemp[i].ElementId;
                        }
                    }
                    pipesList.Add(pipe);
                }
            }

            lock (typeof(HDFIO))
            {
                HDFIO file = new HDFIO(fileName, true);
                try
                {
                    file.CreateGroup("/", "Nodes");

                    // The node table stacks three sources: regular nodes first, then isolation
                    // valves (type 23), then spot elevations (type 24). For example, 50 nodes, 3
                    // valves and 2 spots fill positions 0 to 49, 50 to 52 and 53 to 54. Names are
                    // set only for regular nodes, so the valve and spot entries of Names stay
                    // null.
                    int numOfNodes = nodesTemp.Count + isolationsTemp.Count + spotElevationsTemp.Count;
                    int[] nodeId = new int[numOfNodes];
                    string[] nodeNames = new string[numOfNodes];
                    float[] nodeX = new float[numOfNodes + 1];
                    float[] nodeY = new float[numOfNodes + 1];
                    int[] nodeType = new int[numOfNodes];

                    int i;

                    for (i = 0; i < nodesTemp.Count; i++)
                    {
                        nodeId[i] = nodesTemp[i].ElementId;
                        nodeNames[i] = nodesTemp[i].Description;
                        // convertCoordinates divides by its constant and then applies coordTrans,
                        // when one is given. Element 0 becomes X and element 1 becomes Y.
                        double[] newCoords = convertCoordinates(nodesTemp[i].Geometry.Coordinate.X, nodesTemp[i].Geometry.Coordinate.Y, coordTrans);
                        nodeX[i] = Convert.ToSingle(newCoords[0]);
                        nodeY[i] = Convert.ToSingle(newCoords[1]);

                        // The NodeType string selects a code from 0 to 22. A string that matches
                        // none of them keeps the default 0, the same code as StandardPump.
                        if (nodesTemp[i].NodeType.Equals("StandardPump"))
                            nodeType[i] = 0;
                        else if (nodesTemp[i].NodeType.Equals("VariableSpeedPumpBattery"))
                            nodeType[i] = 1;
                        else if (nodesTemp[i].NodeType.Equals("Turbine"))
                            nodeType[i] = 2;
                        else if (nodesTemp[i].NodeType.Equals("PRV"))
                            nodeType[i] = 3;
                        else if (nodesTemp[i].NodeType.Equals("PSV"))
                            nodeType[i] = 4;
                        else if (nodesTemp[i].NodeType.Equals("PBV"))
                            nodeType[i] = 5;
                        else if (nodesTemp[i].NodeType.Equals("FCV"))
                            nodeType[i] = 6;
                        else if (nodesTemp[i].NodeType.Equals("TCV"))
                            nodeType[i] = 7;
                        else if (nodesTemp[i].NodeType.Equals("GPV"))
                            nodeType[i] = 8;
                        else if (nodesTemp[i].NodeType.Equals("ValveWithLinearAreaChange"))
                            nodeType[i] = 9;
                        else if (nodesTemp[i].NodeType.Equals("CheckValve"))
                            nodeType[i] = 10;
                        else if (nodesTemp[i].NodeType.Equals("AirValve"))
                            nodeType[i] = 11;
                        else if (nodesTemp[i].NodeType.Equals("SavSrv"))
                            nodeType[i] = 12;
                        else if (nodesTemp[i].NodeType.Equals("OrificeBetweenTwoPipes"))
                            nodeType[i] = 13;
                        else if (nodesTemp[i].NodeType.Equals("IdahoJunction"))
                            nodeType[i] = 14;
                        else if (nodesTemp[i].NodeType.Equals("IdahoHydrant"))
                            nodeType[i] = 15;
                        else if (nodesTemp[i].NodeType.Equals("IdahoTank"))
                            nodeType[i] = 16;
                        else if (nodesTemp[i].NodeType.Equals("IdahoReservoir"))
                            nodeType[i] = 17;
                        else if (nodesTemp[i].NodeType.Equals("PeriodicHeadFlow"))
                            nodeType[i] = 18;
                        else if (nodesTemp[i].NodeType.Equals("RuptureDisk"))
                            nodeType[i] = 19;
                        else if (nodesTemp[i].NodeType.Equals("DischargeToAtmosphere"))
                            nodeType[i] = 20;
                        else if (nodesTemp[i].NodeType.Equals("SurgeTank"))
                            nodeType[i] = 21;
                        else if (nodesTemp[i].NodeType.Equals("HydropneumaticTank"))
                            nodeType[i] = 22;
                    }
                    int j = 0;
                    // i continues from the end of the regular nodes, while j indexes the source
                    // list from 0.
                    for (i = nodesTemp.Count; i < nodesTemp.Count + isolationsTemp.Count; i++, j++)
                    {
                        nodeId[i] = isolationsTemp[j].ElementId;
                        double[] newCoords = convertCoordinates(isolationsTemp[j].Geometry.Coordinate.X, isolationsTemp[j].Geometry.Coordinate.Y, coordTrans);
                        nodeX[i] = Convert.ToSingle(newCoords[0]);
                        nodeY[i] = Convert.ToSingle(newCoords[1]);
                        nodeType[i] = 23;
                    }
                    j = 0;
                    for (i = nodesTemp.Count + isolationsTemp.Count; i < nodesTemp.Count + isolationsTemp.Count + spotElevationsTemp.Count; i++, j++)
                    {
                        nodeId[i] = spotElevationsTemp[j].ElementId;
                        double[] newCoords = convertCoordinates(spotElevationsTemp[j].Geometry.Coordinate.X, spotElevationsTemp[j].Geometry.Coordinate.Y, coordTrans);
                        nodeX[i] = Convert.ToSingle(newCoords[0]);
                        nodeY[i] = Convert.ToSingle(newCoords[1]);
                        nodeType[i] = 24;
                    }
                    file.WriteDataSet("Nodes/", "X", nodeX);
                    file.WriteDataSet("Nodes/", "Y", nodeY);
                    file.WriteDataSet("Nodes/", "ID", nodeId);
                    file.WriteDataSet("Nodes/", "Names", nodeNames);
                    file.WriteDataSet("Nodes/", "Type", nodeType);

                    file.CreateGroup("/", "Links");
                    file.CreateGroup("Links/", "Conduits");
                    file.CreateGroup("Links/", "Geometry");
                    int[] pipeId = new int[pipesTemp.Count];
                    string[] pipeNames = new string[pipesTemp.Count];

                    // pipeNames is taken from pipesList, which holds the same pipes in the same
                    // order as pipesTemp.
                    for (i = 0; i < pipesTemp.Count; i++)
                    {
                        pipeId[i] = pipesTemp[i].ElementId;
                        elementIdsList.Add(pipesTemp[i].ElementId);
                        pipeNames[i] = pipesList[i].Description;
                    }

                    List<int> upPipeIds = new List<int>();
                    List<int> downPipeIds = new List<int>();

                    int[] pipeUpId = new int[pipesTemp.Count];
                    int[] pipeDownId = new int[pipesTemp.Count];

                    // Each pipe's vertices are converted point by point, and vertex m of pipe k
                    // becomes row m of an N x 2 float array, written as Geometry_<ElementId> in
                    // the shared Links/Geometry group.
                    for (int k = 0; k < pipesTemp.Count; k++)
                    {
                        pipeUpId[k] = pipesTemp[k].StartNode.ElementId;
                        pipeDownId[k] = pipesTemp[k].EndNode.ElementId;
                        int m;
                        IPoint[] pipeCoords = pipesTemp[k].GeometryPoints.ToArray();
                        float[,] geoPipeCoords = new float[pipeCoords.Count(), 2];
                        for (m = 0; m < pipeCoords.Count(); m++)
                        {
                            double[] newCoords = convertCoordinates(pipeCoords[m].X, pipeCoords[m].Y, coordTrans);
                            geoPipeCoords[m, 0] = Convert.ToSingle(newCoords[0]);
                            geoPipeCoords[m, 1] = Convert.ToSingle(newCoords[1]);
                        }
                        string auxName = "Geometry_" + pipesTemp[k].ElementId.ToString();
                        file.WriteDataSet("Links/Geometry", auxName, geoPipeCoords);

                    }
                    file.WriteDataSet("Links/Conduits", "ID", pipeId);
                    file.WriteDataSet("Links/Conduits", "Names", pipeNames);
                    file.WriteDataSet("Links/Conduits", "Up", pipeUpId);
                    file.WriteDataSet("Links/Conduits", "Down", pipeDownId);

                    List<DateTime> instants = new List<DateTime>();
                    file.CreateGroup("/", "Time");
                    // The time line is built from the flow series of the first pipe in each result
                    // file, appended in file order. The first two instants set the step, so at
                    // least two instants and at least one pipe are needed. For example, instants
                    // at 0, 1, 2 and 3 hours across two files give a 1 hour step and four Time
                    // datasets.
                    foreach (string file2 in files)
                    {
                        string filePathName = file2;
                        using (WaterCadResults resultsImporter = new WaterCadResults(filePathName, string.Empty))
                        {
                            TimeSerie flowSerie = resultsImporter.GetTSLinkFlowResults(pipesTemp[0].ElementId.ToString());
                            instants.AddRange(flowSerie.Values.Select(p => p.DateTime));
                        }
                    }
                    DateTime firstDate = instants[0];
                    DateTime lastDate = instants.Last();
                    TimeSpan step = instants[1] - instants[0];
                    int count = 0;
                    // The loop steps evenly from the first instant to the last, so the written
                    // times form a regular series even when the collected instants are not evenly
                    // spaced.
                    for (DateTime date = firstDate; date <= lastDate; date += step)
                    {
                        file.WriteDataSet("Time/", "Time_" + (count + 1).ToString("00000"), createHDFTime(date));
                        count++;
                    }
                    file.CreateGroup("/", "ResultsLinks");
                    file.CreateGroup("ResultsLinks/", "Flow");
                    file.CreateGroup("ResultsLinks/", "Headloss");
                    file.CreateGroup("ResultsLinks/", "Velocity");
                    file.CreateGroup("ResultsLinks/", "WaterQualityLink");

                    file.CreateGroup("/", "ResultsNodes");
                    file.CreateGroup("ResultsNodes/", "Demand");
                    file.CreateGroup("ResultsNodes/", "HydraulicGrade");
                    file.CreateGroup("ResultsNodes/", "Pressure");
                    file.CreateGroup("ResultsNodes/", "WaterQualityNode");

                    // For each variable, concatColection appends each later file's series to the
                    // first file's series by list position. All files must therefore list the
                    // links, and later the nodes, in the same order and number.
                    List<TimeSerie> linkFlowRes = new List<TimeSerie>();
                    List<TimeSerie> linkHeadlossRes = new List<TimeSerie>();
                    List<TimeSerie> linkVelocityRes = new List<TimeSerie>();
                    List<TimeSerie> linkQualRes = new List<TimeSerie>();

                    foreach (string filePath in files)
                    {
                        string filePathName = filePath;
                        using (WaterCadResults resultsImporter = new WaterCadResults(filePathName, string.Empty))
                        {
                            // Get Link Info

                            // Flow
                            List<TimeSerie> linkFlowAux = resultsImporter.GetAllLinkTSFlowResults();
                            concatColection(linkFlowRes, linkFlowAux);
                            // Headloss
                            List<TimeSerie> linkHeadlossAux = resultsImporter.GetAllTSLinkHeadlossResults();
                            concatColection(linkHeadlossRes, linkHeadlossAux);
                            // Results Velocity
                            List<TimeSerie> linkVelocityAux = resultsImporter.GetTSAllLinkVelocityResults();
                            concatColection(linkVelocityRes, linkVelocityAux);
                            // Quality Parameters
                            List<TimeSerie> qualityParamAux = resultsImporter.GetTSAllLinkWaterQualityResults();
                            concatColection(linkQualRes, qualityParamAux);
                        }
                    }

                    List<TimeSerie> nodeDemandRes = new List<TimeSerie>();
                    List<TimeSerie> nodeHydraulicGradeRes = new List<TimeSerie>();
                    List<TimeSerie> nodePressureRes = new List<TimeSerie>();
                    List<TimeSerie> nodeQualRes = new List<TimeSerie>();

                    foreach (string filePath in files)
                    {
                        string filePathName = filePath;
                        using (WaterCadResults resultsImporter = new WaterCadResults(filePathName, string.Empty))
                        {
                            // Get Node Info

                            // Demand
                            List<TimeSerie> nodeDemandAux = resultsImporter.GetTSAllNodeDemandResults();
                            concatColection(nodeDemandRes, nodeDemandAux);
                            // Hydraulic Grade
                            List<TimeSerie> nodeHydraulicGradeAux = resultsImporter.GetTSAllNodeHydraulicGradeResults();
                            concatColection(nodeHydraulicGradeRes, nodeHydraulicGradeAux);
                            // Pressure
                            List<TimeSerie> nodePressureAux = resultsImporter.GetTSAllNodePressureResults();
                            concatColection(nodePressureRes, nodePressureAux);
                            // Quality Parameters
                            List<TimeSerie> qualityNodeParamAux = resultsImporter.GetTSAllNodeWaterQualityResults();
                            concatColection(nodeQualRes, qualityNodeParamAux);
                        }
                    }

                    // Value t of each series is taken for step t, so every joined series must
                    // reach count values.
                    for (int t = 0; t < count; t++)
                    {
                        float[] flowLink = new float[pipesList.Count + 1];
                        float[] headlossLink = new float[pipesList.Count + 1];
                        float[] velLink = new float[pipesList.Count + 1];
                        float[] qualLink = new float[pipesList.Count + 1];

                        // Link results are read by position up to the number of pipes. Each array
                        // has one extra slot that stays 0, and the quality array is set to 0 when
                        // no quality series were read.
                        for (int i2 = 0; i2 < elementIdsList.Count; i2++)
                        {
                            TimeSerie auxSerie1 = linkFlowRes[i2];
                            flowLink[i2] = (float)auxSerie1.Values[t].Value;
                            TimeSerie auxSerie2 = linkHeadlossRes[i2];
                            headlossLink[i2] = (float)auxSerie2.Values[t].Value;
                            TimeSerie auxSerie3 = linkVelocityRes[i2];
                            velLink[i2] = (float)auxSerie3.Values[t].Value;
                            if (linkQualRes.Count > 0)
                            {
                                TimeSerie auxSerie4 = linkQualRes[i2];
                                qualLink[i2] = (float)auxSerie4.Values[t].Value;
                            }
                            else qualLink[i2] = 0;
                        }
                        file.WriteDataSet("ResultsLinks/Flow/", "Flow_" + (t + 1).ToString("00000"), flowLink);
                        file.WriteDataSet("ResultsLinks/Headloss/", "Headloss_" + (t + 1).ToString("00000"), headlossLink);
                        file.WriteDataSet("ResultsLinks/Velocity/", "Velocity_" + (t + 1).ToString("00000"), velLink);
                        file.WriteDataSet("ResultsLinks/WaterQualityLink/", "WaterQualityLink_" + (t + 1).ToString("00000"), qualLink);

                        // Node results cover only the regular nodes in nodesTemp, not the valves
                        // and spot elevations stacked after them in the Nodes tables.
                        float[] demandNode = new float[nodesTemp.Count + 1];
                        float[] hydraulicGradeNode = new float[nodesTemp.Count + 1];
                        float[] pressureNode = new float[nodesTemp.Count + 1];
                        float[] qualNode = new float[nodesTemp.Count + 1];

                        for (int i2 = 0; i2 < nodesTemp.Count; i2++)
                        {
                            TimeSerie auxSerie1 = nodeDemandRes[i2];
                            demandNode[i2] = (float)auxSerie1.Values[t].Value;
                            TimeSerie auxSerie2 = nodeHydraulicGradeRes[i2];
                            hydraulicGradeNode[i2] = (float)auxSerie2.Values[t].Value;
                            TimeSerie auxSerie3 = nodePressureRes[i2];
                            pressureNode[i2] = (float)auxSerie3.Values[t].Value;
                            if (nodeQualRes.Count > 0)
                            {
                                TimeSerie auxSerie4 = nodeQualRes[i2];
                                qualNode[i2] = (float)auxSerie4.Values[t].Value;
                            }
                            else qualNode[i2] = 0;
                        }
                        file.WriteDataSet("ResultsNodes/Demand", "Demand_" + (t + 1).ToString("00000"), demandNode);
                        file.WriteDataSet("ResultsNodes/HydraulicGrade", "HydraulicGrade_" + (t + 1).ToString("00000"), hydraulicGradeNode);
                        file.WriteDataSet("ResultsNodes/Pressure", "Pressure_" + (t + 1).ToString("00000"), pressureNode);
                        file.WriteDataSet("ResultsNodes/WaterQualityNode", "WaterQualityNode_" + (t + 1).ToString("00000"), qualNode);

                    }
                }
                finally
                {
                    // The file is disposed whether or not the writing finished, and any exception
                    // reaches the caller.
                    file.Dispose();
                }

            }
        }

        /// <summary>
        /// Writes a network HDF file from a SewerGems model, taken from files[0], and its results.
        /// The node tables stack regular nodes, pumps (type 0), catchments (type 9) and ponds (type
        /// 10). Conduits with a missing endpoint get -1 there. Results from every file are joined
        /// per element as in the WaterCad writer, and startDate is passed to each results reader.
        /// Coordinates use the fixed CoordTrans conversion, not a transformation supplied by the
        /// caller.
        /// </summary>
        public static void CreateNetworkBasedHDFFile_SewerGems(string fileName, IList<string> files, ICoordinateTransformation coordTrans, DateTime startDate)
        {
            IList<Pump> pumpsTemp = new List<Pump>();
            IList<Node> nodesTemp = new List<Node>();
            IList<Pipe> pipesTemp = new List<Pipe>();
            IList<Catchment> catchmentsTemp = new List<Catchment>();
            IList<Pond> pontsTemp = new List<Pond>();

            List<Pipe> pipesList = new List<Pipe>();
            List<int> elementIdsList = new List<int>();
            using (SewerGemsImporter importer = new SewerGemsImporter(files.First()))
            {
                pumpsTemp = importer.ReadActivePumps(false);
                nodesTemp = importer.ReadActiveNodes(false);
                pipesTemp = importer.ReadActiveConduits(false);
                catchmentsTemp = importer.ReadCatchments(false);
                pontsTemp = importer.ReadPonds(false);
                int id = 1;

                // Copies the conduit list; names are read from it later by the same index as
                // pipesTemp.
                pipesList = pipesTemp.Select(p => p).ToList();
            }

            lock (typeof(HDFIO))
            {
                HDFIO file = new HDFIO(fileName, true);
                try
                {
                    file.CreateGroup("/", "Nodes");

                    // numOfNodes counts pumps, catchments and ponds as nodes too, so the arrays
                    // hold all four sources. X and Y again have one extra trailing slot.
                    int numOfNodes = nodesTemp.Count + catchmentsTemp.Count + pontsTemp.Count + pumpsTemp.Count;
                    int[] nodeId = new int[numOfNodes];
                    string[] nodeNames = new string[numOfNodes];
                    float[] nodeX = new float[numOfNodes + 1];
                    float[] nodeY = new float[numOfNodes + 1];
                    int[] nodeType = new int[numOfNodes];

                    for (int i = 0; i < nodesTemp.Count; i++)
                    {
                        nodeId[i] = nodesTemp[i].ElementId;
                        nodeNames[i] = nodesTemp[i].Description;
                        CoordTrans.point coord1 = CoordTrans.coordtrans.Convert(nodesTemp[i].Geometry.Coordinate.X, nodesTemp[i].Geometry.Coordinate.Y, CoordTrans.Conversions.WGS84_ETRS, CoordTrans.Conversions.ETRS_TM06_HGT);
                        double Lat_grau = (coord1.geo.latitude.graus) + (coord1.geo.latitude.minutos / 60) + (coord1.geo.latitude.segundos / 3600);
                        double Ton_grau = (coord1.geo.longitude.graus) + (coord1.geo.longitude.minutos / 60) + (coord1.geo.longitude.segundos / 3600);
                        nodeX[i] = Convert.ToSingle(Ton_grau);
                        nodeY[i] = Convert.ToSingle(Lat_grau);

                        // SewerGems node type strings map to codes 0 to 8, and a string that
                        // matches none of them keeps 0.
                        if (nodesTemp[i].NodeType.Equals("StandardPump"))
                            nodeType[i] = 0;
                        else if (nodesTemp[i].NodeType.Equals("CatchBasin"))
                            nodeType[i] = 1;
                        else if (nodesTemp[i].NodeType.Equals("Manhole"))
                            nodeType[i] = 2;
                        else if (nodesTemp[i].NodeType.Equals("CrossSection"))
                            nodeType[i] = 3;
                        else if (nodesTemp[i].NodeType.Equals("JunctionChamber"))
                            nodeType[i] = 4;
                        else if (nodesTemp[i].NodeType.Equals("PressureJunction"))
                            nodeType[i] = 5;
                        else if (nodesTemp[i].NodeType.Equals("PoundOutletStructure"))
                            nodeType[i] = 6;
                        else if (nodesTemp[i].NodeType.Equals("Outfall"))
                            nodeType[i] = 7;
                        else if (nodesTemp[i].NodeType.Equals("WetWell"))
                            nodeType[i] = 8;
                    }
                    int j = 0;
                    int m;
                    // Pumps follow the regular nodes with code 0 and are placed at their own
                    // geometry coordinate.
                    for (m = nodesTemp.Count; m < nodesTemp.Count + pumpsTemp.Count; m++, j++)
                    {
                        nodeId[m] = pumpsTemp[j].ElementId;
                        nodeNames[m] = pumpsTemp[j].Description;
                        CoordTrans.point coord1 = CoordTrans.coordtrans.Convert(pumpsTemp[j].Geometry.Coordinate.X, pumpsTemp[j].Geometry.Coordinate.Y, CoordTrans.Conversions.WGS84_ETRS, CoordTrans.Conversions.ETRS_TM06_HGT);
                        double Lat_grau = (coord1.geo.latitude.graus) + (coord1.geo.latitude.minutos / 60) + (coord1.geo.latitude.segundos / 3600);
                        double Ton_grau = (coord1.geo.longitude.graus) + (coord1.geo.longitude.minutos / 60) + (coord1.geo.longitude.segundos / 3600);
                        nodeX[m] = Convert.ToSingle(Ton_grau);
                        nodeY[m] = Convert.ToSingle(Lat_grau);
                        nodeType[m] = 0;
                    }
                    j = 0;
                    // Catchments and ponds are placed at their first geometry point, so each one
                    // needs at least one point.
                    for (m = nodesTemp.Count + pumpsTemp.Count; m < nodesTemp.Count + pumpsTemp.Count + catchmentsTemp.Count; m++, j++)
                    {
                        nodeId[m] = catchmentsTemp[j].ElementId;
                        nodeNames[m] = catchmentsTemp[j].Description;
                        CoordTrans.point coord1 = CoordTrans.coordtrans.Convert(catchmentsTemp[j].GeometryPoints[0].Coordinate.X, catchmentsTemp[j].GeometryPoints[0].Coordinate.Y, CoordTrans.Conversions.WGS84_ETRS, CoordTrans.Conversions.ETRS_TM06_HGT);
                        double Lat_grau = (coord1.geo.latitude.graus) + (coord1.geo.latitude.minutos / 60) + (coord1.geo.latitude.segundos / 3600);
                        double Ton_grau = (coord1.geo.longitude.graus) + (coord1.geo.longitude.minutos / 60) + (coord1.geo.longitude.segundos / 3600);
                        nodeX[m] = Convert.ToSingle(Ton_grau);
                        nodeY[m] = Convert.ToSingle(Lat_grau);
                        nodeType[m] = 9;
                    }
                    j = 0;
                    for (m = nodesTemp.Count + pumpsTemp.Count + catchmentsTemp.Count; m < nodesTemp.Count + pumpsTemp.Count + catchmentsTemp.Count + pontsTemp.Count; m++, j++)
                    {
                        nodeId[m] = pontsTemp[j].ElementId;
                        nodeNames[m] = pontsTemp[j].Description;
                        CoordTrans.point coord1 = CoordTrans.coordtrans.Convert(pontsTemp[j].GeometryPoints[0].Coordinate.X, pontsTemp[j].GeometryPoints[0].Coordinate.Y, CoordTrans.Conversions.WGS84_ETRS, CoordTrans.Conversions.ETRS_TM06_HGT);
                        double Lat_grau = (coord1.geo.latitude.graus) + (coord1.geo.latitude.minutos / 60) + (coord1.geo.latitude.segundos / 3600);
                        double Ton_grau = (coord1.geo.longitude.graus) + (coord1.geo.longitude.minutos / 60) + (coord1.geo.longitude.segundos / 3600);
                        nodeX[m] = Convert.ToSingle(Ton_grau);
                        nodeY[m] = Convert.ToSingle(Lat_grau);
                        nodeType[m] = 10;
                    }

                    file.WriteDataSet("Nodes/", "X", nodeX);
                    file.WriteDataSet("Nodes/", "Y", nodeY);
                    file.WriteDataSet("Nodes/", "ID", nodeId);
                    file.WriteDataSet("Nodes/", "Names", nodeNames);
                    file.WriteDataSet("Nodes/", "Type", nodeType);

                    file.CreateGroup("/", "Links");
                    file.CreateGroup("Links/", "Conduits");
                    file.CreateGroup("Links/", "Geometry");
                    int[] pipeId = new int[pipesTemp.Count];
                    string[] pipeNames = new string[pipesTemp.Count];

                    for (m = 0; m < pipesTemp.Count; m++)
                    {
                        pipeId[m] = pipesTemp[m].ElementId;
                        elementIdsList.Add(pipesTemp[m].ElementId);
                        pipeNames[m] = pipesList[m].Description;
                    }

                    List<int> upPipeIds = new List<int>();
                    List<int> downPipeIds = new List<int>();

                    int[] pipeUpId = new int[pipesTemp.Count];
                    int[] pipeDownId = new int[pipesTemp.Count];

                    for (int k = 0; k < pipesTemp.Count; k++)
                    {
                        // A conduit without a start or end node gets -1 in Up or Down instead of
                        // failing, so the file records -1 for the missing end.
                        if (pipesTemp[k].StartNode != null)
                            pipeUpId[k] = pipesTemp[k].StartNode.ElementId;
                        else
                            pipeUpId[k] = -1;
                        if (pipesTemp[k].EndNode != null)
                            pipeDownId[k] = pipesTemp[k].EndNode.ElementId;
                        else
                            pipeDownId[k] = -1;
                        int i;
                        IPoint[] pipeCoords = pipesTemp[k].GeometryPoints.ToArray();
                        float[,] geoPipeCoords = new float[pipeCoords.Count(), 2];
                        for (i = 0; i < pipeCoords.Count(); i++)
                        {
                            CoordTrans.point coord1 = CoordTrans.coordtrans.Convert(pipeCoords[i].X, pipeCoords[i].Y, CoordTrans.Conversions.WGS84_ETRS, CoordTrans.Conversions.ETRS_TM06_HGT);
                            double Lat_grau = (coord1.geo.latitude.graus) + (coord1.geo.latitude.minutos / 60) + (coord1.geo.latitude.segundos / 3600);
                            double Ton_grau = (coord1.geo.longitude.graus) + (coord1.geo.longitude.minutos / 60) + (coord1.geo.longitude.segundos / 3600);
                            geoPipeCoords[i, 0] = Convert.ToSingle(Ton_grau);
                            geoPipeCoords[i, 1] = Convert.ToSingle(Lat_grau);
                        }
                        // Geometry datasets share one group and are told apart by the conduit's
                        // ElementId, as in the WaterCad writer.
                        string auxName = "Geometry_" + pipesTemp[k].ElementId.ToString();
                        file.WriteDataSet("Links/Geometry", auxName, geoPipeCoords);
                    }
                    file.WriteDataSet("Links/Conduits", "ID", pipeId);
                    file.WriteDataSet("Links/Conduits", "Names", pipeNames);
                    file.WriteDataSet("Links/Conduits", "Up", pipeUpId);
                    file.WriteDataSet("Links/Conduits", "Down", pipeDownId);

                    List<DateTime> instants = new List<DateTime>();
                    file.CreateGroup("/", "Time");
                    // As in the WaterCad writer, the instants come from the first conduit's flow
                    // series in each file, and the step comes from the first two instants.
                    foreach (string filePath in files)
                    {
                        string filePathName = filePath;
                        using (SewerGemsResults resultsImporter = new SewerGemsResults(filePathName, startDate))
                        {
                            TimeSerie flowSerie = resultsImporter.ReadResultLinkTimeSerie(pipesTemp[0].ElementId, "Flow", false);
                            instants.AddRange(flowSerie.Values.Select(p => p.DateTime));
                        }
                    }
                    DateTime firstDate = instants[0];
                    DateTime lastDate = instants.Last();
                    TimeSpan step = instants[1] - instants[0];
                    int count = 0;
                    for (DateTime date = firstDate; date <= lastDate; date += step)
                    {
                        file.WriteDataSet("Time/", "Time_" + (count + 1).ToString("00000"), createHDFTime(date));
                        count++;
                    }
                    // The link groups are flow, velocity, depth, Froude number and capacity. The
                    // node groups are depth, head, volume, inflow and flooding.
                    file.CreateGroup("/", "ResultsLinks");
                    file.CreateGroup("ResultsLinks/", "Flow");
                    file.CreateGroup("ResultsLinks/", "Velocity");
                    file.CreateGroup("ResultsLinks/", "DepthLink");
                    file.CreateGroup("ResultsLinks/", "FroudeNumber");
                    file.CreateGroup("ResultsLinks/", "Capacity");

                    file.CreateGroup("/", "ResultsNodes");
                    file.CreateGroup("ResultsNodes/", "DepthNode");
                    file.CreateGroup("ResultsNodes/", "Head");
                    file.CreateGroup("ResultsNodes/", "Volume");
                    file.CreateGroup("ResultsNodes/", "Inflow");
                    file.CreateGroup("ResultsNodes/", "Flooding");

                    List<TimeSerie> linkFlowRes = new List<TimeSerie>();
                    List<TimeSerie> linkVelocityRes = new List<TimeSerie>();
                    List<TimeSerie> linkDepthRes = new List<TimeSerie>();
                    List<TimeSerie> linkFroudeNumberRes = new List<TimeSerie>();
                    List<TimeSerie> linkCapacityRes = new List<TimeSerie>();

                    foreach (string filePath in files)
                    {
                        string filePathName = filePath;
                        using (SewerGemsResults resultsImporter = new SewerGemsResults(filePathName, startDate))
                        {
                            // Get Link Info

                            string[] files2 = Directory.GetFiles(Path.GetDirectoryName(filePathName));
                            // The ".swm" check (a SWMM results file named after this model) selects
                            // which results reader is used. In the other branch only flow and
                            // velocity are filled, and the loop below writes 0 for the rest.
                            string indsmFile = files2.Where(s => Path.GetFileName(s).Contains(Path.GetFileNameWithoutExtension(filePathName)) && Path.GetExtension(s).Equals(".swm")).FirstOrDefault();
                            if (!string.IsNullOrEmpty(indsmFile))
                            {
                                // Flow
                                List<TimeSerie> linkFlowAux = resultsImporter.GetSWMMAllLinkFlowResults();
                                concatColection(linkFlowRes, linkFlowAux);
                                // Velocity
                                List<TimeSerie> linkVelocityAux = resultsImporter.GetSWMMAllLinkVelocityResults();
                                concatColection(linkVelocityRes, linkVelocityAux);
                                // Depth
                                List<TimeSerie> linkDepthAux = resultsImporter.GetSWMMAllLinkDepthResults();
                                concatColection(linkDepthRes, linkDepthAux);
                                // FroudeNumber
                                List<TimeSerie> linkFroudeNumberAux = resultsImporter.GetSWMMAllLinkFroudeNumberResults();
                                concatColection(linkFroudeNumberRes, linkFroudeNumberAux);
                                // Capacity
                                List<TimeSerie> linkCapacityAux = resultsImporter.GetSWMMAllLinkCapacityResults();
                                concatColection(linkCapacityRes, linkCapacityAux);
                            }
                            else
                            {
                                // Flow
                                List<TimeSerie> linkFlowAux = resultsImporter.GetAllLinkFlowResults();
                                concatColection(linkFlowRes, linkFlowAux);
                                // Velocity
                                List<TimeSerie> linkVelocityAux = resultsImporter.GetAllLinkVelocityResults();
                                concatColection(linkVelocityRes, linkVelocityAux);
                            }
                        }
                    }

                    List<TimeSerie> nodeDepthRes = new List<TimeSerie>();
                    List<TimeSerie> nodeHeadRes = new List<TimeSerie>();
                    List<TimeSerie> nodeVolumeRes = new List<TimeSerie>();
                    List<TimeSerie> nodeInfloResRes = new List<TimeSerie>();
                    List<TimeSerie> nodeFloodingRes = new List<TimeSerie>();

                    foreach (string filePath in files)
                    {
                        string filePathName = filePath;
                        using (SewerGemsResults resultsImporter = new SewerGemsResults(filePathName, startDate))
                        {
                            // Get Node Info

                            string[] files2 = Directory.GetFiles(Path.GetDirectoryName(filePathName));
                            // The same .swm test decides the node results. Without a SWMM results
                            // file nothing is added for nodes, and the node loop below does not
                            // run.
                            string indsmFile = files2.Where(s => Path.GetFileName(s).Contains(Path.GetFileNameWithoutExtension(filePathName)) && Path.GetExtension(s).Equals(".swm")).FirstOrDefault();
                            if (!string.IsNullOrEmpty(indsmFile))
                            {
                                // Depth
                                List<TimeSerie> nodeDepthAux = resultsImporter.GetSWMMAllNodeDepthResults();
                                concatColection(nodeDepthRes, nodeDepthAux);
                                // Head
                                List<TimeSerie> nodeHeadAux = resultsImporter.GetSWMMAllNodeHeadResults();
                                concatColection(nodeHeadRes, nodeHeadAux);
                                // Volume
                                List<TimeSerie> nodeVolumeAux = resultsImporter.GetSWMMAllNodeVolumeResults();
                                concatColection(nodeVolumeRes, nodeVolumeAux);
                                // Infow
                                List<TimeSerie> nodeInflowAux = resultsImporter.GetSWMMAllNodeInflowResults();
                                concatColection(nodeInfloResRes, nodeInflowAux);
                                // Flooding
                                List<TimeSerie> nodeFloodingAux = resultsImporter.GetSWMMAllNodeFloodingResults();
                                concatColection(nodeFloodingRes, nodeFloodingAux);
                            }
                            else
                            {
                            }
                        }
                    }

                    // Link and node values are matched to elements by position, so every result
                    // list that was filled needs at least as many series as there are pipes or
                    // nodes; without SWMM results, depth, Froude number, capacity and the node
                    // values stay 0.
                    for (int t = 0; t < count; t++)
                    {
                        // Each link array is one longer than the conduit count, and the last slot
                        // stays 0.
                        float[] flowLink = new float[pipesTemp.Count + 1];
                        float[] velLink = new float[pipesTemp.Count + 1];
                        float[] depthLink = new float[pipesTemp.Count + 1];
                        float[] froudeLink = new float[pipesTemp.Count + 1];
                        float[] capacityLink = new float[pipesTemp.Count + 1];

                        for (m = 0; m < pipesTemp.Count; m++)
                        {
                            TimeSerie auxSerie1 = linkFlowRes[m];
                            flowLink[m] = (float)auxSerie1.Values[t].Value;
                            TimeSerie auxSerie2 = linkVelocityRes[m];
                            velLink[m] = (float)auxSerie2.Values[t].Value;
                            if (linkDepthRes.Count == 0) continue;
                            TimeSerie auxSerie3 = linkDepthRes[m];
                            depthLink[m] = (float)auxSerie3.Values[t].Value;
                            TimeSerie auxSerie4 = linkFroudeNumberRes[m];
                            froudeLink[m] = (float)auxSerie4.Values[t].Value;
                            TimeSerie auxSerie5 = linkCapacityRes[m];
                            capacityLink[m] = (float)auxSerie5.Values[t].Value;
                        }
                        file.WriteDataSet("ResultsLinks/Flow/", "Flow_" + (t + 1).ToString("00000"), flowLink);
                        file.WriteDataSet("ResultsLinks/Velocity/", "Velocity_" + (t + 1).ToString("00000"), velLink);
                        file.WriteDataSet("ResultsLinks/DepthLink/", "DepthLink_" + (t + 1).ToString("00000"), depthLink);
                        file.WriteDataSet("ResultsLinks/FroudeNumber/", "FroudeNumber_" + (t + 1).ToString("00000"), froudeLink);
                        file.WriteDataSet("ResultsLinks/Capacity/", "Capacity_" + (t + 1).ToString("00000"), capacityLink);

                        float[] depthNode = new float[nodesTemp.Count + 1];
                        float[] headNode = new float[nodesTemp.Count + 1];
                        float[] volumeNode = new float[nodesTemp.Count + 1];
                        float[] inflowNode = new float[nodesTemp.Count + 1];
                        float[] floodingNode = new float[nodesTemp.Count + 1];

                        // The nodeDepthRes.Count test ends the loop at once when no SWMM node
                        // results were gathered. Otherwise the five node lists are read at the
                        // same position m.
                        for (m = 0; m < nodesTemp.Count && nodeDepthRes.Count > 0; m++)
                        {
                            TimeSerie auxSerie1 = nodeDepthRes[m];
                            depthNode[m] = (float)auxSerie1.Values[t].Value;
                            TimeSerie auxSerie2 = nodeHeadRes[m];
                            headNode[m] = (float)auxSerie2.Values[t].Value;
                            TimeSerie auxSerie3 = nodeVolumeRes[m];
                            volumeNode[m] = (float)auxSerie3.Values[t].Value;
                            TimeSerie auxSerie4 = nodeInfloResRes[m];
                            inflowNode[m] = (float)auxSerie4.Values[t].Value;
                            TimeSerie auxSerie5 = nodeFloodingRes[m];
                            floodingNode[m] = (float)auxSerie5.Values[t].Value;
                        }
                        file.WriteDataSet("ResultsNodes/DepthNode", "DepthNode_" + (t + 1).ToString("00000"), depthNode);
                        file.WriteDataSet("ResultsNodes/Head", "Head_" + (t + 1).ToString("00000"), headNode);
                        file.WriteDataSet("ResultsNodes/Volume", "Volume_" + (t + 1).ToString("00000"), volumeNode);
                        file.WriteDataSet("ResultsNodes/Inflow", "Inflow_" + (t + 1).ToString("00000"), inflowNode);
                        file.WriteDataSet("ResultsNodes/Flooding", "Flooding_" + (t + 1).ToString("00000"), floodingNode);
                    }
                }
                finally
                {
                    file.Dispose();
                }

            }
        }

        /// <summary>
        /// Divides both coordinates by the constant 3.2808399 and, when coordTrans is given, passes
        /// the result through its MathTransform. With a null transformation the divided values are
        /// returned unchanged. Element 0 is X and element 1 is Y in both cases.
        /// </summary>
        private static double[] convertCoordinates(double x, double y, ICoordinateTransformation coordTrans)
        {
            double[] pp = new double[2];
            pp[0] = (x / 3.2808399);
            pp[1] = (y / 3.2808399);
            double[] p1=pp;
            double[] source = new double[2];
            source[0] = p1[0];
            source[1] = p1[1];
            double[] result = source;
            if (coordTrans != null)
                result = coordTrans.MathTransform.Transform(source);
            return result;
        }
        /// <summary>
        /// Three-list form: appends each series of the second list to the series at the same
        /// position in the first, changing those TimeSerie objects in place, and adds them to the
        /// output list. The second list must have at least as many entries as the first.
        /// </summary>
        private static void concatColection(List<TimeSerie> linkFlowResBef, List<TimeSerie> linkFlowResAft, List<TimeSerie> linkFlowRes)
        {
            for (int i = 0; i < linkFlowResBef.Count; i++)
            {
                TimeSerie auxSerie = linkFlowResBef[i];
                auxSerie.Values = auxSerie.Values.Concat(linkFlowResAft[i].Values).ToList();
                linkFlowRes.Add(auxSerie);
            }
        }
        /// <summary>
        /// Two-list form used by the writers. An empty group takes the new series objects as they
        /// are. Otherwise series i of newList is appended to series i of group, so the series grow
        /// file by file; two files of 24 values each give series of 48 values. newList needs at
        /// least group.Count entries, and any extra entries are ignored.
        /// </summary>
        private static void concatColection(List<TimeSerie> group, List<TimeSerie> newList)
        {
            if (group.Count == 0)
            {
                group.AddRange(newList);
                return;
            }
            for (int i = 0; i < group.Count; i++)
            {
                TimeSerie auxSerie = group[i];
                auxSerie.Values = auxSerie.Values.Concat(newList[i].Values).ToList();
            }
        }



        /// <summary>
        /// Wraps the loader that reads the network structure without changing the thread culture.
        /// </summary>
        public static NetworkBasedHDFFileSW LoadNetworkBasedHDFFileSW_WithoutResults(string fileName, bool useLatLon, string modelType)
        {
            NetworkBasedHDFFileSW hdfFile = new NetworkBasedHDFFileSW();
            LoadNetworkBasedHDFFileSW_WithoutResults(fileName, useLatLon, hdfFile, modelType);
            return hdfFile;
        }

        /// <summary>
        /// Same structure load as LoadNetworkBasedHDFFileSW: nodes and conduits only, fixed
        /// Strahler order 2, and parameters copied into VectorParameterInFile, but without setting
        /// the thread culture.
        /// </summary>
        public static void LoadNetworkBasedHDFFileSW_WithoutResults(string fileName, bool loadLatLon, NetworkBasedHDFFileSW hdfFile, string modelType)
        {
            hdfFile.Path = fileName;
            hdfFile.Network = new NetworkSW();
            lock (typeof(HDFIO))
            {
                HDFIO hdfAux = new HDFIO(fileName);
                try
                {
                    if (loadLatLon)
                    {
                        int[] conduitId = new int[0];
                        int[] conduitUp = new int[0];
                        int[] conduitDown = new int[0];

                        int[] nodeId = hdfAux.LoadDataSetInt1D("Nodes/ID");
                        double[] nodeX = hdfAux.LoadDataSetDouble1D("Nodes/X");
                        double[] nodeY = hdfAux.LoadDataSetDouble1D("Nodes/Y");

                        int[] nodeType = hdfAux.LoadDataSetInt1D("Nodes/Type");
                        try
                        {
                            conduitId = hdfAux.LoadDataSetInt1D("Links/Conduits/ID");
                            conduitUp = hdfAux.LoadDataSetInt1D("Links/Conduits/Up");
                            conduitDown = hdfAux.LoadDataSetInt1D("Links/Conduits/Down");
                        }
                        catch { }
                        int numberOfElements = conduitId.Length;
                        int numberOfNodes = conduitUp.Length;
                        int[] elementId = new int[numberOfElements];
                        int[] up = new int[numberOfNodes];
                        int[] down = new int[numberOfNodes];
                        int a = 0;
                        for (int i = 0; i < conduitId.Length; i++)
                        {
                            elementId[a] = conduitId[i];
                            a++;
                        }
                        a = 0;
                        for (int i = 0; i < conduitUp.Length; i++)
                        {
                            up[a] = conduitUp[i];
                            a++;
                        }
                        a = 0;
                        for (int i = 0; i < conduitDown.Length; i++)
                        {
                            down[a] = conduitDown[i];
                            a++;
                        }

                        for (int i = 0; i <= nodeId.GetUpperBound(0); i++)
                        {
                            hdfFile.Network.Nodes.Add(new NetworkNodeSW(hdfFile.Network, nodeId[i],
                                new Coordinate(nodeX[i], nodeY[i])) { NodeType = nodeType[i] });
                        }

                        for (int i = 0; i <= elementId.GetUpperBound(0); i++)
                        {
                            hdfFile.Network.Reaches.Add(new NetworkReachSW(hdfFile.Network, elementId[i], up[i],
                                down[i]));
                        }

                        for (int i = 0; i < hdfFile.Network.Reaches.Count; i++)
                        {
                            hdfFile.Network.Reaches[i].StrahlerOrder = 2;
                        }
                        hdfFile.Network.MaxStrahlerOrder = 2;
                    }
                    else
                    {
                        throw new NotImplementedException("");
                    }
                    hdfFile.HDFInstants = hdfAux.GetInstantsInFile();
                    foreach (MetaData.Domain.HDFS.HDFDataSet ds in hdfFile.DataSets)
                    {
                        if (ds.DataSetIndex <= hdfFile.HDFInstants.Count)
                            ds.DataSetInstant = hdfFile.HDFInstants[ds.DataSetIndex - 1];
                    }
                    foreach (ParameterUnits pu in hdfFile.ParameterInFile)
                    {
                        hdfFile.VectorParameterInFile.Add(pu);
                    }
                }
                finally
                {
                    hdfAux.Dispose();
                }
            }
        }


        /// <summary>
        /// Writes a network HDF file from a WaterCad model with generated result values instead of
        /// simulation output. Regular nodes are scaled arithmetically, while isolation valves and
        /// spot elevations are converted through CoordTrans. X and Y are stored as doubles here,
        /// unlike the float arrays of the other writers. Each time step gets one DepthLink value
        /// per link and one Pressure value per node.
        /// </summary>
        public static void CreateNetworkBasedHDFFileSW_WithoutResults(string fileName, string inputFileName)
        {

            IList<Pump> pumpsTemp = new List<Pump>();
            IList<Node> nodesTemp = new List<Node>();
            IList<Pipe> pipesTemp = new List<Pipe>();
            IList<IsolationValve> isolationsTemp = new List<IsolationValve>();
            IList<SpotElevation> spotElevationsTemp = new List<SpotElevation>();
            using (WaterCadImporter importer = new WaterCadImporter(inputFileName))
            {
                pumpsTemp = new List<Pump>();
                pumpsTemp = importer.GetActivePumps(false);
                nodesTemp = new List<Node>();
                nodesTemp = importer.GetActiveNodes(false);
                pipesTemp = new List<Pipe>();
                pipesTemp = importer.GetActivePipes(false);
                isolationsTemp = importer.GetIsolationValves(false);
                spotElevationsTemp = importer.GetSpotsElevation(false);

                List<Pipe> pipesList = new List<Pipe>();
                List<int> elementIdsList = new List<int>();
                int id = 1;

                foreach (Pipe pipe in pipesTemp)
                {
                    Node nodeTempBefore = pipe.StartNode;
                    Node nodeTempAfter = pipe.EndNode;
                    for (int i = 0; i < nodesTemp.Count; i++)
                    {
                        if (nodesTemp[i] == nodeTempBefore)
                        {
                            pipe.StartNode.ElementId = nodesTemp[i].ElementId;
                        }
                        if (nodesTemp[i] == nodeTempAfter)
                        {
                            pipe.EndNode.ElementId = nodesTemp[i].ElementId;
                        }
                    }
                    pipesList.Add(pipe);
                }

                // The whole HDF write happens inside the importer's using block, so the importer
                // stays open until the file is written.
                lock (typeof(HDFIO))
                {
                    HDFIO file = new HDFIO(fileName, true);
                    try
                    {
                        file.CreateGroup("/", "Nodes");

                        int numOfNodes = nodesTemp.Count + isolationsTemp.Count + spotElevationsTemp.Count;
                        int[] nodeId = new int[numOfNodes];
                        double[] nodeX = new double[numOfNodes + 1];
                        double[] nodeY = new double[numOfNodes + 1];
                        int[] nodeType = new int[numOfNodes];
                        for (int i = 0; i < nodesTemp.Count; i++)
                        {
                            nodeId[i] = nodesTemp[i].ElementId;

                            // Regular nodes are scaled by fixed ratios, with X and Y each
                            // multiplied and divided by their own constants, instead of being
                            // projected. No CoordTrans call is made for them.
                            double coordX = nodesTemp[i].Geometry.Coordinate.X * 55.4184556 / 1118876.71;
                            double coordY = nodesTemp[i].Geometry.Coordinate.Y * 25.532366 / 9268107.45;

                            double coordX2 = nodesTemp[i].Geometry.Coordinate.X * 25.532366 / 1118876.71;
                            double coordY2 = nodesTemp[i].Geometry.Coordinate.Y * 55.4184556 / 9268107.45;

                            nodeX[i] = coordX;
                            nodeY[i] = coordY;
                            if (nodesTemp[i].NodeType.Equals("StandardPump"))
                                nodeType[i] = 0;
                            else if (nodesTemp[i].NodeType.Equals("VariableSpeedPumpBattery"))
                                nodeType[i] = 1;
                            else if (nodesTemp[i].NodeType.Equals("Turbine"))
                                nodeType[i] = 2;
                            else if (nodesTemp[i].NodeType.Equals("PRV"))
                                nodeType[i] = 3;
                            else if (nodesTemp[i].NodeType.Equals("PSV"))
                                nodeType[i] = 4;
                            else if (nodesTemp[i].NodeType.Equals("PBV"))
                                nodeType[i] = 5;
                            else if (nodesTemp[i].NodeType.Equals("FCV"))
                                nodeType[i] = 6;
                            else if (nodesTemp[i].NodeType.Equals("TCV"))
                                nodeType[i] = 7;
                            else if (nodesTemp[i].NodeType.Equals("GPV"))
                                nodeType[i] = 8;
                            else if (nodesTemp[i].NodeType.Equals("ValveWithLinearAreaChange"))
                                nodeType[i] = 9;
                            else if (nodesTemp[i].NodeType.Equals("CheckValve"))
                                nodeType[i] = 10;
                            else if (nodesTemp[i].NodeType.Equals("AirValve"))
                                nodeType[i] = 11;
                            else if (nodesTemp[i].NodeType.Equals("SavSrv"))
                                nodeType[i] = 12;
                            else if (nodesTemp[i].NodeType.Equals("OrificeBetweenTwoPipes"))
                                nodeType[i] = 13;
                            else if (nodesTemp[i].NodeType.Equals("IdahoJunction"))
                                nodeType[i] = 14;
                            else if (nodesTemp[i].NodeType.Equals("IdahoHydrant"))
                                nodeType[i] = 15;
                            else if (nodesTemp[i].NodeType.Equals("IdahoTank"))
                                nodeType[i] = 16;
                            else if (nodesTemp[i].NodeType.Equals("IdahoReservoir"))
                                nodeType[i] = 17;
                            else if (nodesTemp[i].NodeType.Equals("PeriodicHeadFlow"))
                                nodeType[i] = 18;
                            else if (nodesTemp[i].NodeType.Equals("RuptureDisk"))
                                nodeType[i] = 19;
                            else if (nodesTemp[i].NodeType.Equals("DischargeToAtmosphere"))
                                nodeType[i] = 20;
                            else if (nodesTemp[i].NodeType.Equals("SurgeTank"))
                                nodeType[i] = 21;
                            else if (nodesTemp[i].NodeType.Equals("HydropneumaticTank"))
                                nodeType[i] = 22;
                        }
                        int j = 0;
                        int m;
                        // Isolation valves (type 23) and spot elevations (type 24) follow the
                        // regular nodes and are projected with CoordTrans into decimal degrees, as
                        // in the SWMM writers.
                        for (m = nodesTemp.Count; m < nodesTemp.Count + isolationsTemp.Count; m++, j++)
                        {
                            nodeId[m] = isolationsTemp[j].ElementId;
                            CoordTrans.point coord1 = CoordTrans.coordtrans.Convert(isolationsTemp[j].Geometry.Coordinate.X, isolationsTemp[j].Geometry.Coordinate.Y, CoordTrans.Conversions.WGS84_ETRS, CoordTrans.Conversions.ETRS_TM06_HGT);

                            double Lat_grau;
                            double Ton_grau;
                            Lat_grau = (coord1.geo.latitude.graus) + (coord1.geo.latitude.minutos / 60) + (coord1.geo.latitude.segundos / 3600);
                            Ton_grau = (coord1.geo.longitude.graus) + (coord1.geo.longitude.minutos / 60) + (coord1.geo.longitude.segundos / 3600);
                            nodeX[m] = Ton_grau;
                            nodeY[m] = Lat_grau;
                            nodeType[m] = 23;
                        }
                        j = 0;
                        for (m = nodesTemp.Count + isolationsTemp.Count; m < nodesTemp.Count + isolationsTemp.Count + spotElevationsTemp.Count; m++, j++)
                        {
                            nodeId[m] = spotElevationsTemp[j].ElementId;
                            CoordTrans.point coord1 = CoordTrans.coordtrans.Convert(spotElevationsTemp[j].Geometry.Coordinate.X, spotElevationsTemp[j].Geometry.Coordinate.Y, CoordTrans.Conversions.WGS84_ETRS, CoordTrans.Conversions.ETRS_TM06_HGT);

                            double Lat_grau;
                            double Ton_grau;
                            Lat_grau = (coord1.geo.latitude.graus) + (coord1.geo.latitude.minutos / 60) + (coord1.geo.latitude.segundos / 3600);
                            Ton_grau = (coord1.geo.longitude.graus) + (coord1.geo.longitude.minutos / 60) + (coord1.geo.longitude.segundos / 3600);
                            nodeX[m] = Ton_grau;
                            nodeY[m] = Lat_grau;
                            nodeType[m] = 24;
                        }
                        file.WriteDataSet("Nodes/", "X", nodeX);
                        file.WriteDataSet("Nodes/", "Y", nodeY);
                        file.WriteDataSet("Nodes/", "ID", nodeId);
                        file.WriteDataSet("Nodes/", "Type", nodeType);

                        file.CreateGroup("/", "Links");
                        file.CreateGroup("Links/", "Conduits");
                        // Conduits get only ID, Up and Down, with no names or geometry. Up and
                        // Down read each pipe's endpoint ElementId directly, so every pipe needs
                        // both endpoints.
                        int[] pipeId = new int[pipesTemp.Count];

                        for (m = 0; m < pipesTemp.Count; m++)
                        {
                            pipeId[m] = pipesTemp[m].ElementId;
                            elementIdsList.Add(pipesTemp[m].ElementId);
                        }

                        List<int> upPipeIds = new List<int>();
                        List<int> downPipeIds = new List<int>();

                        int[] pipeUpId = new int[pipesTemp.Count];
                        int[] pipeDownId = new int[pipesTemp.Count];

                        for (int k = 0; k < pipesTemp.Count; k++)
                        {
                            pipeUpId[k] = pipesTemp[k].StartNode.ElementId;
                            pipeDownId[k] = pipesTemp[k].EndNode.ElementId;
                        }
                        file.WriteDataSet("Links/Conduits", "ID", pipeId);
                        file.WriteDataSet("Links/Conduits", "Up", pipeUpId);
                        file.WriteDataSet("Links/Conduits", "Down", pipeDownId);

                        file.CreateGroup("/", "Time");
                        // The time line starts at the current time and steps by about one hour up
                        // to five hours later. DateTime.Now is read three times, so there are six
                        // instants when the three readings are equal.
                        DateTime firstDate = DateTime.Now;
                        DateTime lastDate = DateTime.Now.AddHours(5);
                        TimeSpan step = DateTime.Now.AddHours(1) - firstDate;
                        int count = 0;
                        for (DateTime date = firstDate; date <= lastDate; date += step)
                        {
                            file.WriteDataSet("Time/", "Time_" + (count + 1).ToString("00000"), createHDFTime(date));
                            count++;
                        }
                        file.CreateGroup("/", "ResultsLinks");
                        file.CreateGroup("ResultsLinks/", "DepthLink");

                        file.CreateGroup("/", "ResultsNodes");
                        file.CreateGroup("ResultsNodes/", "Pressure");

                        // Generated values: at the first step (t = 0) the series holds 1.458 and
                        // then 0.587, and Values[0] is 1.458. At later steps a new series holds
                        // only 0.587. Every link depth and node pressure is therefore 1.458 at
                        // Time_00001 and 0.587 at each later time, and the extra last slot stays
                        // 0.
                        for (int t = 0; t < count; t++)
                        {
                            float[] depthLink = new float[pipesTemp.Count + 1];
                            TimeSerie dummySerie1 = new TimeSerie();
                            dummySerie1.Values.Add(new TimeSerieValue(firstDate, 1.458));
                            if (t != 0)
                                dummySerie1 = new TimeSerie();
                            dummySerie1.Values.Add(new TimeSerieValue(lastDate, 0.587));

                            for (int i2 = 0; i2 < pipesTemp.Count; i2++)
                            {
                                TimeSerie auxSerie1 = new TimeSerie();
                                auxSerie1.Values.Add(dummySerie1.Values[0]);
                                depthLink[i2] = (float)auxSerie1.Values[0].Value;
                            }
                            file.WriteDataSet("ResultsLinks/DepthLink/", "DepthLink_" + (t + 1).ToString("00000"), depthLink);

                            float[] pressureNode = new float[nodesTemp.Count + 1];

                            for (int i2 = 0; i2 < nodesTemp.Count; i2++)
                            {
                                TimeSerie auxSerie1 = new TimeSerie();
                                auxSerie1.Values.Add(dummySerie1.Values[0]);
                                pressureNode[i2] = (float)auxSerie1.Values[0].Value;
                            }
                            file.WriteDataSet("ResultsNodes/Pressure", "Pressure_" + (t + 1).ToString("00000"), pressureNode);
                        }
                    }
                    finally
                    {
                        file.Dispose();
                    }

                }
            }
        }
        #endregion

        #region Create Metadata Files

        /// <summary>
        /// Packs an instant into six floats in the order year, month, day, hour, minute, second.
        /// The network writers use this layout for every Time_ dataset, and fractions of a second
        /// are dropped.
        /// </summary>
        private static float[] createHDFTime(DateTime date)
        {
            return new float[]{date.Year,date.Month,date.Day,date.Hour,
                           date.Minute,date.Second};
        }

        #endregion

    }
}
