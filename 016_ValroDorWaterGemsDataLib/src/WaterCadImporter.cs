/*
 * Reads a water network model from an MDB project file through the Haestad domain data source API
 * and turns its elements into ValroDor domain objects: nodes, valves, pipes, pumps, tanks,
 * reservoirs, spot elevations and junctions, plus patterns, pump controls, scenario names and the
 * calculation type. The constructor opens one data source for the file, and each public Get method
 * runs a private reader on it. Each reader queries the active data set by element type name, reads
 * geometry and other fields per element, and builds the result objects; most elevation and length
 * fields are converted from feet to meters. With toFile set, the result is also written with
 * BinaryFormatter to a fixed temp folder. That write closes the shared source, and so does
 * GetNode, so readers that need it must run before either. getCalculationType opens its own
 * short-lived connection, and Dispose closes the shared one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Haestad.Domain;
using Haestad.Domain.ModelingObjects;
using Haestad.Domain.ModelingObjects.Water;
using Haestad.Support.Support;
using GeoAPI.Geometries;
using GisSharpBlog.NetTopologySuite.Geometries;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using ValroDor.HydraulicStructures.Domain;
using ValroDor.TimeSeries.Domain;
using ValroDor.Topology.Domain;
using System.IO;
using Haestad.Calculations.Pressure;
using Haestad.Support.Units;

namespace ValroDor.WaterGems.DataLib
{
    /// <summary>
    /// Owns at most one open data source at a time, shared by every reader. Once CloseDataSource
    /// has run, nothing reopens the shared source: OpenDataSource is only called from the
    /// constructor, and getCalculationType only uses a temporary source of its own. A new instance
    /// is therefore needed to read the same file again after a close.
    /// </summary>
    public class WaterCadImporter : IDisposable
    {
        /// <summary>
        /// The shared connection that every reader except getCalculationType dereferences directly,
        /// so those readers need it open. It is null after CloseDataSource, and getCalculationType
        /// replaces it for the length of its using block.
        /// </summary>
        private IdahoDataSource idahoDataSource;

        #region Properties

        /// <summary>
        /// Fixed subfolder of the user's temp directory that serializeToStream writes into. Each
        /// public method uses a constant file name, so a later toFile call of the same kind
        /// replaces the earlier file.
        /// </summary>
        private string TempPath { get; set; }
        /// <summary>
        /// Project file path given to the constructor; both OpenDataSource and getCalculationType
        /// pass it as the connection's ProjectName.
        /// </summary>
        private string FilePath { get; set; }

        /// <summary>
        /// Yields null instead of throwing when the source is closed, so a closed source shows up
        /// as a NullReferenceException at the member access that follows. Only getCalculationType
        /// and getScenarioNames read through this property.
        /// </summary>
        private IDomainDataSet DomainDataSet
        {
            get
            {
                return IdahoDataSource == null ? null : IdahoDataSource.IdahoDomainDataSet;
            }
        }

        private IdahoDataSource IdahoDataSource
        {
            get { return idahoDataSource; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Opens the data source right away, so the project file must be openable when the object
        /// is built. The temp folder is not created here; serializeToStream creates it on the first
        /// write.
        /// </summary>
        public WaterCadImporter(string pathToDB)
        {
            FilePath = pathToDB;
            TempPath = Path.Combine(Path.GetTempPath(), "ValroDor.WaterGems.DataLib");
            OpenDataSource();
        }

        #endregion

        #region Public Instance Methods

        /// <summary>
        /// Builds the full node list, directed nodes first and then Idaho nodes, and closes the
        /// shared source before searching. Any reader called on this instance afterwards finds the
        /// field null. The search is linear and returns the first node whose ElementId matches, or
        /// null when none does. If an id appears in both lists, the directed entry is the one
        /// returned.
        /// </summary>
        public Node GetNode(int idNode)
        {
            List<Node> wgNodes = getNodes();

            CloseDataSource();

            foreach (Node item in wgNodes)
                if (item.ElementId == idNode)
                    return item;

            return null;
        }

        /// <summary>
        /// Returns directed nodes followed by Idaho nodes. With toFile the list is also written to
        /// Nodes.dat, which closes the shared source.
        /// </summary>
        public List<Node> GetNodes(bool toFile)
        {
            List<Node> nodes = getNodes();

            if (toFile) serializeToStream("Nodes.dat", nodes);
            return nodes;
        }

        /// <summary>
        /// Same order as GetNodes, but only elements whose active-topology flag is true are
        /// included.
        /// </summary>
        public List<Node> GetActiveNodes(bool toFile)
        {
            List<Node> wgNodes = getActiveNodes();

            if (toFile) serializeToStream("ActiveNodes.dat", wgNodes);

            return wgNodes;
        }

        /// <summary>
        /// Idaho nodes only, each with IsDirectedNode false and elevation in meters.
        /// </summary>
        public List<Node> GetIdahoNodes(bool toFile)
        {
            List<Node> nodes = getBaseIdahoNodes();

            if (toFile) serializeToStream("IdahoNodes.dat", nodes);
            return nodes;
        }

        /// <summary>
        /// Directed nodes only, each with IsDirectedNode true and elevation in meters.
        /// </summary>
        public List<Node> GetDirectedNodes(bool toFile)
        {
            List<Node> nodes = getBaseDirectedNodes();

            if (toFile) serializeToStream("DirectedNodes.dat", nodes);
            return nodes;
        }

        /// <summary>
        /// Hammer nodes carry id, label, point and type name; their Elevation is not set by the
        /// reader.
        /// </summary>
        public List<Node> GetHammerNodes(bool toFile)
        {
            List<Node> nodes = getBaseHammerNodes();

            if (toFile) serializeToStream("HammerNodes.dat", nodes);

            return nodes;
        }

        /// <summary>
        /// Orifices are returned as Node objects with no elevation; NodeType holds each element's
        /// own type name.
        /// </summary>
        public List<Node> GetOrifices(bool toFile)
        {
            List<Node> nodes = getBaseOrifice();

            if (toFile) serializeToStream("Orifices.dat", nodes);
            return nodes;
        }

        /// <summary>
        /// Concatenates base, check, air and SavSrv valves in that order. Isolation valves are not
        /// part of this list.
        /// </summary>
        public List<Valve> GetValves(bool toFile)
        {
            List<Valve> wgValves = getValves();

            if (toFile) serializeToStream("Valves.dat", wgValves);
            return wgValves;
        }

        public List<Valve> GetBaseValves(bool toFile)
        {
            List<Valve> wgValves = getBaseValves();

            if (toFile) serializeToStream("BaseValves.dat", wgValves);
            return wgValves;
        }

        public List<Valve> GetCheckValves(bool toFile)
        {
            List<Valve> wgValves = getCheckValves();

            if (toFile) serializeToStream("CheckValves.dat", wgValves);
            return wgValves;
        }

        public List<Valve> GetAirValves(bool toFile)
        {
            List<Valve> wgValves = getAirValves();

            if (toFile) serializeToStream("AirValves.dat", wgValves);
            return wgValves;
        }

        public List<Valve> GetSurgeValves(bool toFile)
        {
            List<Valve> wgValves = getSurgeValves();

            if (toFile) serializeToStream("SurgeValves.dat", wgValves);
            return wgValves;
        }

        /// <summary>
        /// Isolation valves come back as their own IsolationValve type, separate from GetValves.
        /// </summary>
        public List<IsolationValve> GetIsolationValves(bool toFile)
        {
            List<IsolationValve> wgIsolationValves = getIsolationValves();

            if (toFile) serializeToStream("IsolationValves.dat", wgIsolationValves);

            return wgIsolationValves;
        }

        public List<Junction> GetJunctions(bool toFile)
        {
            List<Junction> wgJunctions = getJunctions();

            if (toFile) serializeToStream("Junctions.dat", wgJunctions);

            return wgJunctions;
        }

        public List<Pipe> GetPipes(bool toFile)
        {
            List<Pipe> pipes = getPipes();

            if (toFile) serializeToStream("Pipes.dat", pipes);

            return pipes;
        }

        public List<Pipe> GetActivePipes(bool toFile)
        {
            List<Pipe> pipes = getActivePipes();

            if (toFile) serializeToStream("ActivePipes.dat", pipes);

            return pipes;
        }

        public List<Pump> GetPumps(bool toFile)
        {
            List<Pump> pumps = getPumps();

            if (toFile) serializeToStream("Pumps.dat", pumps);

            return pumps;
        }

        public List<Pump> GetActivePumps(bool toFile)
        {
            List<Pump> pumps = getActivePumps();

            if (toFile) serializeToStream("ActivePumps.dat", pumps);

            return pumps;
        }

        /// <summary>
        /// Works even after the shared source has been closed, because the reader opens a
        /// connection of its own. With toFile, the write still calls CloseDataSource, which closes
        /// whatever source the reader put back into the field.
        /// </summary>
        public string GetCalculationType(bool toFile)
        {
            string calcType = getCalculationType();

            if (toFile) serializeToStream("CalculationType.dat", calcType);

            return calcType;
        }

        public List<SpotElevation> GetSpotsElevation(bool toFile)
        {
            List<SpotElevation> wgSpotsElevation = getSpotsElevation();

            if (toFile) serializeToStream("SpotsElevation.dat", wgSpotsElevation);

            return wgSpotsElevation;
        }

        public List<Tank> GetTanks(bool toFile)
        {
            List<Tank> tanks = getTanks();

            if (toFile) serializeToStream("Tanks.dat", tanks);

            return tanks;
        }

        public List<Reservoir> GetReservoirs(bool toFile)
        {
            List<Reservoir> reservoirs = getReservoirs();

            if (toFile) serializeToStream("Reservoirs.dat", reservoirs);

            return reservoirs;
        }

        /// <summary>
        /// The series is built from the first element of support manager 50 only; when that manager
        /// has no elements the series is empty.
        /// </summary>
        public TimeSerie GetTimeSerie(bool toFile)
        {
            TimeSerie timeSerie = getTimeSerie();

            if (toFile) serializeToStream("TimeSerie.dat", timeSerie);

            return timeSerie;
        }

        /// <summary>
        /// Only pattern labels whose PatternCategory value is 0 are returned.
        /// </summary>
        public List<string> GetPatternNames(bool toFile)
        {
            List<string> patternNames = getPatternNames();

            if (toFile) serializeToStream("Patterns.dat", patternNames);

            return patternNames;
        }

        /// <summary>
        /// One collection per distinct PatternCategory value, in order of first appearance, each
        /// listing the labels in that category.
        /// </summary>
        public List<PatternCollection> GetPatternCollections(bool toFile)
        {
            List<PatternCollection> collection = getPatternCollections();

            if (toFile) serializeToStream("PatternCollection", collection);

            return collection;
        }

        /// <summary>
        /// Labels of the pumps named by controls whose notes mention "Pump Status", without
        /// duplicates.
        /// </summary>
        public List<string> GetControlsPumps(bool toFile)
        {
            List<string> controlPumpNames = getControlsPumps();

            if (toFile) serializeToStream("ControlPumps.dat", controlPumpNames);

            return controlPumpNames;
        }

        /// <summary>
        /// Labels of every scenario, in the order the scenario manager enumerates them.
        /// </summary>
        public List<string> GetScenarioNames(bool toFile)
        {
            List<string> scenarioNames = getScenarioNames();

            if (toFile) serializeToStream("Scenarios.dat", scenarioNames);

            return scenarioNames;
        }

        /// <summary>
        /// Each entry is a two-element array of demand node id and label, for nodes whose demand
        /// rows use the named pattern.
        /// </summary>
        public List<object[]> GetNodesFromPattern(bool toFile, string patternName)
        {
            List<object[]> nodes = getNodesFromPattern(patternName);

            if (toFile) serializeToStream("NodesFromPattern.dat", nodes);

            return nodes;
        }

        #endregion

        #region Private Instance Methods

        /// <summary>
        /// Shared by every public method that takes toFile. It writes the object and then closes
        /// the shared data source on both the success and the failure path, so every toFile call
        /// ends further reading through the field.
        /// </summary>
        private void serializeToStream(string fileName, object obj)
        {
            // Creates the folder on first use; CreateDirectory also builds any missing parent
            // folders.
            if (!Directory.Exists(TempPath)) Directory.CreateDirectory(TempPath);

            // FileMode.Create truncates an existing file of the same name. This call sits before
            // the try, so an error opening the file propagates to the caller, and in that case the
            // data source is not closed.
            Stream stream = File.Open(Path.Combine(TempPath, fileName), FileMode.Create);
            BinaryFormatter bFormatter = new BinaryFormatter();

            try
            {
                // BinaryFormatter requires every object reachable from obj to be of a type marked
                // serializable; otherwise it throws, which lands in the catch below.
                bFormatter.Serialize(stream, obj);
                stream.Close();
                stream.Dispose();
                // Closing here is why any read on this instance after a toFile call finds the
                // field null, even though the caller still gets the in-memory result back.
                CloseDataSource();
            }
            catch (Exception ex)
            {
                // A failed write is only reported to debug output. The file may be left empty or
                // partial, and the caller still receives its data with no sign of the failure.
                System.Diagnostics.Debug.WriteLine("Error serializing to stream: " + ex.Message);
                stream.Close();
                stream.Dispose();
                CloseDataSource();
            }
        }

        /// <summary>
        /// The order is significant for GetNode: directed nodes are added before Idaho nodes, so a
        /// shared id is found in the directed list first.
        /// </summary>
        private List<Node> getNodes()
        {
            var nodes = new List<Node>();
            var dirNodes = getBaseDirectedNodes();
            var idahoNodes = getBaseIdahoNodes();

            foreach (Node directedNode in dirNodes)
                nodes.Add(directedNode);

            foreach (Node demandNode in idahoNodes)
                nodes.Add(demandNode);

            return nodes;
        }

        /// <summary>
        /// Every element reader in this file follows this lookup pattern. It takes the data set for
        /// the active data set type, finds the element type by its name, lists that type's elements
        /// through the manager found by type id, and reads fields through the manager found by
        /// name. It then builds one result object per element from the element id, label and
        /// fields.
        /// </summary>
        private List<Node> getBaseIdahoNodes()
        {
            List<Node> wgNodes = new List<Node>();

            // The same active type id selects both the data set and its type description; element
            // type names are resolved against that description.
            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType idahoNodeElementType = domainDataSetType.DomainElementType("BaseIdahoNode");
            // The manager is obtained twice, by type id for the element list and by name for field
            // access; both lookups use the same type.
            ModelingElementCollection elements = domainDataSet.DomainElementManager(idahoNodeElementType.Id).Elements();
            IDomainElementManager domainElementManager = domainDataSet.DomainElementManager("BaseIdahoNode");

            for (int i = 0; i < elements.Count; i++)
            {
                int domainElemTypeId = elements[i].DomainElementTypeID;
                // The type name comes from each element's own type id rather than from the queried
                // name, so NodeType records that element's type as the data set reports it.
                string elementTypeName = domainDataSetType.DomainElementType(domainElemTypeId).Name;

                IField field = domainElementManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");

                // For point elements the HMIGeometry field holds a single GeometryPoint; any other
                // value makes this cast throw. Only X and Y are copied into the NetTopologySuite
                // point.
                GeometryPoint idahoCurvePoint = (GeometryPoint)field.GetValue(elements[i].Id);

                IField fieldElevation = domainElementManager.DomainElementField("Physical_NodeElevation", "Physical");
                double elevationAux = (double)fieldElevation.GetValue(elements[i].Id);
                // The stored elevation is in feet and is converted to meters; for example 100 ft
                // becomes 30.48 m.
                double elevation = Unit.Meters.ConvertFrom(elevationAux, Unit.Feet);

                // IsDirectedNode false is what separates these entries from the directed ones once
                // the two lists are merged.
                wgNodes.Add(new Node(elements[i].Id, elements[i].Label,
                    new GisSharpBlog.NetTopologySuite.Geometries.Point(idahoCurvePoint.X, idahoCurvePoint.Y))
                {
                    IsDirectedNode = false,
                    NodeType = elementTypeName,
                    Elevation = elevation
                });
            }

            return wgNodes;
        }

        /// <summary>
        /// Same lookup and fields as getBaseIdahoNodes, but over BaseDirectedNode elements, each
        /// marked with IsDirectedNode true.
        /// </summary>
        private List<Node> getBaseDirectedNodes()
        {
            List<Node> wgDirectNodes = new List<Node>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType directedNodeElementType = domainDataSetType.DomainElementType("BaseDirectedNode");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(directedNodeElementType.Id).Elements();
            IDomainElementManager domainElementManager = domainDataSet.DomainElementManager("BaseDirectedNode");

            for (int i = 0; i < elements.Count; i++)
            {
                int domainElemTypeId = elements[i].DomainElementTypeID;
                string elementTypeName = domainDataSetType.DomainElementType(domainElemTypeId).Name;

                IField field = domainElementManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                GeometryPoint directedCurvePoint = (GeometryPoint)field.GetValue(elements[i].Id);

                IField fieldElevation = domainElementManager.DomainElementField("Physical_NodeElevation", "Physical");
                double elevationAux = (double)fieldElevation.GetValue(elements[i].Id);
                // Same feet-to-meters conversion as the Idaho nodes; 250 ft gives 76.2 m.
                double elevation = Unit.Meters.ConvertFrom(elevationAux, Unit.Feet);

                wgDirectNodes.Add(new Node(elements[i].Id, elements[i].Label,
                    new GisSharpBlog.NetTopologySuite.Geometries.Point(directedCurvePoint.X, directedCurvePoint.Y))
                    {
                        IsDirectedNode = true,
                        NodeType = elementTypeName,
                        Elevation = elevation
                    });
            }

            return wgDirectNodes;
        }

        /// <summary>
        /// Same lookup as the node readers, over BaseOrifice elements. Only geometry and type name
        /// are read; no elevation is set.
        /// </summary>
        private List<Node> getBaseOrifice()
        {
            List<Node> orifices = new List<Node>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType orificeElementType = domainDataSetType.DomainElementType("BaseOrifice");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(orificeElementType.Id).Elements();
            IDomainElementManager domainElementManager = domainDataSet.DomainElementManager("BaseOrifice");

            for (int i = 0; i < elements.Count; i++)
            {
                int domainElemTypeId = elements[i].DomainElementTypeID;
                string elementTypeName = domainDataSetType.DomainElementType(domainElemTypeId).Name;

                IField field = domainElementManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                GeometryPoint orificeCurvePoint = (GeometryPoint)field.GetValue(elements[i].Id);

                orifices.Add(new Node(elements[i].Id, elements[i].Label,
                    new GisSharpBlog.NetTopologySuite.Geometries.Point(orificeCurvePoint.X, orificeCurvePoint.Y))
                    {
                        IsDirectedNode = false,
                        NodeType = elementTypeName
                    });
            }

            return orifices;
        }

        /// <summary>
        /// Same as getBaseOrifice, over BaseHammerNode elements; no elevation is read.
        /// </summary>
        private List<Node> getBaseHammerNodes()
        {
            List<Node> wgNodes = new List<Node>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType hammerNodeElementType = domainDataSetType.DomainElementType("BaseHammerNode");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(hammerNodeElementType.Id).Elements();
            IDomainElementManager domainElementManager = domainDataSet.DomainElementManager("BaseHammerNode");

            for (int i = 0; i < elements.Count; i++)
            {
                int domainElemTypeId = elements[i].DomainElementTypeID;
                string elementTypeName = domainDataSetType.DomainElementType(domainElemTypeId).Name;

                IField field = domainElementManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                GeometryPoint demandCurvePoint = (GeometryPoint)field.GetValue(elements[i].Id);

                wgNodes.Add(new Node(elements[i].Id, elements[i].Label,
                    new GisSharpBlog.NetTopologySuite.Geometries.Point(demandCurvePoint.X, demandCurvePoint.Y))
                    {
                        IsDirectedNode = false,
                        NodeType = elementTypeName
                    });
            }

            return wgNodes;
        }

        /// <summary>
        /// Mirrors getNodes, drawing on the active-only readers; directed entries still come first.
        /// </summary>
        private List<Node> getActiveNodes()
        {
            var nodes = new List<Node>();
            var dirNodes = getActiveBaseDirectedNodes();
            var idahoNodes = getActiveBaseIdahoNodes();

            foreach (Node directedNode in dirNodes)
                nodes.Add(directedNode);

            foreach (Node demandNode in idahoNodes)
                nodes.Add(demandNode);

            return nodes;
        }

        /// <summary>
        /// The Idaho node reader with an active-topology filter: inactive elements are skipped
        /// before any geometry or elevation is read.
        /// </summary>
        private List<Node> getActiveBaseIdahoNodes()
        {
            List<Node> wgNodes = new List<Node>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType idahoNodeElementType = domainDataSetType.DomainElementType("BaseIdahoNode");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(idahoNodeElementType.Id).Elements();
            IDomainElementManager domainElementManager = domainDataSet.DomainElementManager("BaseIdahoNode");

            for (int i = 0; i < elements.Count; i++)
            {
                IField aField = domainElementManager.DomainElementField("HMIActiveTopologyIsActive", "HMIActiveTopology");
                // The active-topology field must hold a bool for this cast to succeed.
                bool isActive = (bool)aField.GetValue(elements[i].Id);

                if (isActive)
                {
                    int domainElemTypeId = elements[i].DomainElementTypeID;
                    string elementTypeName = domainDataSetType.DomainElementType(domainElemTypeId).Name;

                    IField field = domainElementManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                    GeometryPoint idahoCurvePoint = (GeometryPoint)field.GetValue(elements[i].Id);

                    IField fieldElevation = domainElementManager.DomainElementField("Physical_NodeElevation", "Physical");
                    double elevationAux = (double)fieldElevation.GetValue(elements[i].Id);
                    // Converted from feet to meters as in getBaseIdahoNodes.
                    double elevation = Unit.Meters.ConvertFrom(elevationAux, Unit.Feet);

                    wgNodes.Add(new Node(elements[i].Id, elements[i].Label,
                        new GisSharpBlog.NetTopologySuite.Geometries.Point(idahoCurvePoint.X, idahoCurvePoint.Y))
                        {
                            IsDirectedNode = false,
                            NodeType = elementTypeName,
                            Elevation = elevation
                        });
                }
            }

            return wgNodes;
        }

        /// <summary>
        /// The directed node reader with the active-topology filter.
        /// </summary>
        private List<Node> getActiveBaseDirectedNodes()
        {
            List<Node> wgDirectNodes = new List<Node>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType directedNodeElementType = domainDataSetType.DomainElementType("BaseDirectedNode");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(directedNodeElementType.Id).Elements();
            IDomainElementManager domainElementManager = domainDataSet.DomainElementManager("BaseDirectedNode");

            for (int i = 0; i < elements.Count; i++)
            {
                IField aField = domainElementManager.DomainElementField("HMIActiveTopologyIsActive", "HMIActiveTopology");
                bool isActive = (bool)aField.GetValue(elements[i].Id);

                if (isActive)
                {
                    int domainElemTypeId = elements[i].DomainElementTypeID;
                    string elementTypeName = domainDataSetType.DomainElementType(domainElemTypeId).Name;

                    IField field = domainElementManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                    GeometryPoint directedCurvePoint = (GeometryPoint)field.GetValue(elements[i].Id);

                    IField fieldElevation = domainElementManager.DomainElementField("Physical_NodeElevation", "Physical");
                    double elevationAux = (double)fieldElevation.GetValue(elements[i].Id);
                    double elevation = Unit.Meters.ConvertFrom(elevationAux, Unit.Feet);

                    // ActiveTopologyIsActive is set to true because the filter above guarantees
                    // it. None of the other node readers in this file set this property.
                    wgDirectNodes.Add(new Node(elements[i].Id, elements[i].Label,
                        new GisSharpBlog.NetTopologySuite.Geometries.Point(directedCurvePoint.X, directedCurvePoint.Y))
                    {
                        ActiveTopologyIsActive = true,
                        IsDirectedNode = true,
                        NodeType = elementTypeName,
                        Elevation = elevation
                    });
                }
            }

            return wgDirectNodes;
        }

        /// <summary>
        /// Active-only version of getBaseOrifice: the active flag is checked first, then geometry
        /// and type name are read.
        /// </summary>
        private List<Node> getActiveBaseOrifice()
        {
            List<Node> orifices = new List<Node>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType orificeElementType = domainDataSetType.DomainElementType("BaseOrifice");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(orificeElementType.Id).Elements();
            IDomainElementManager domainElementManager = domainDataSet.DomainElementManager("BaseOrifice");

            for (int i = 0; i < elements.Count; i++)
            {
                IField aField = domainElementManager.DomainElementField("HMIActiveTopologyIsActive", "HMIActiveTopology");
                bool isActive = (bool)aField.GetValue(elements[i].Id);

                if (isActive)
                {
                    int domainElemTypeId = elements[i].DomainElementTypeID;
                    string elementTypeName = domainDataSetType.DomainElementType(domainElemTypeId).Name;

                    IField field = domainElementManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                    GeometryPoint orificeCurvePoint = (GeometryPoint)field.GetValue(elements[i].Id);

                    orifices.Add(new Node(elements[i].Id, elements[i].Label,
                        new GisSharpBlog.NetTopologySuite.Geometries.Point(orificeCurvePoint.X, orificeCurvePoint.Y))
                        {
                            IsDirectedNode = false,
                            NodeType = elementTypeName,
                        });
                }
            }

            return orifices;
        }

        /// <summary>
        /// Active-only version of getBaseHammerNodes, with the same filter-then-read order.
        /// </summary>
        private List<Node> getActiveBaseHammerNodes()
        {
            List<Node> wgNodes = new List<Node>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType hammerNodeElementType = domainDataSetType.DomainElementType("BaseHammerNode");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(hammerNodeElementType.Id).Elements();
            IDomainElementManager domainElementManager = domainDataSet.DomainElementManager("BaseHammerNode");

            for (int i = 0; i < elements.Count; i++)
            {
                IField aField = domainElementManager.DomainElementField("HMIActiveTopologyIsActive", "HMIActiveTopology");
                bool isActive = (bool)aField.GetValue(elements[i].Id);

                if (isActive)
                {
                    int domainElemTypeId = elements[i].DomainElementTypeID;
                    string elementTypeName = domainDataSetType.DomainElementType(domainElemTypeId).Name;

                    IField field = domainElementManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                    GeometryPoint demandCurvePoint = (GeometryPoint)field.GetValue(elements[i].Id);

                    wgNodes.Add(new Node(elements[i].Id, elements[i].Label,
                        new GisSharpBlog.NetTopologySuite.Geometries.Point(demandCurvePoint.X, demandCurvePoint.Y))
                        {
                            IsDirectedNode = false,
                            NodeType = elementTypeName
                        });
                }
            }

            return wgNodes;
        }

        /// <summary>
        /// Each list comes from a separate query; valves are appended in the order base, check,
        /// air, then SavSrv.
        /// </summary>
        private List<Valve> getValves()
        {
            var valves = new List<Valve>();
            var baseValves = getBaseValves();
            var checkValves = getCheckValves();
            var airValves = getAirValves();
            var surgeValves = getSurgeValves();

            foreach (Valve baseValve in baseValves)
                valves.Add(baseValve);

            foreach (Valve checkValve in checkValves)
                valves.Add(checkValve);

            foreach (Valve airValve in airValves)
                valves.Add(airValve);

            foreach (Valve surgeValve in surgeValves)
                valves.Add(surgeValve);

            return valves;
        }

        /// <summary>
        /// Same lookup pattern as the node readers, over BaseValve elements; each Valve gets only
        /// id, label, point and type name.
        /// </summary>
        private List<Valve> getBaseValves()
        {
            List<Valve> wgBaseValves = new List<Valve>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType baseValveElementType = domainDataSetType.DomainElementType("BaseValve");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(baseValveElementType.Id).Elements();
            IDomainElementManager domainElementManager = domainDataSet.DomainElementManager("BaseValve");

            for (int i = 0; i < elements.Count; i++)
            {
                int domainElemTypeId = elements[i].DomainElementTypeID;
                string elementTypeName = domainDataSetType.DomainElementType(domainElemTypeId).Name;

                IField field = domainElementManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                GeometryPoint baseValveCurvePoint = (GeometryPoint)field.GetValue(elements[i].Id);

                // ValveType holds the element's own type name, so valves of different concrete
                // types stay distinguishable after getValves merges the lists.
                wgBaseValves.Add(new Valve(elements[i].Id, elements[i].Label,
                    new GisSharpBlog.NetTopologySuite.Geometries.Point(baseValveCurvePoint.X, baseValveCurvePoint.Y))
                    {
                        ValveType = elementTypeName
                    });
            }

            return wgBaseValves;
        }

        /// <summary>
        /// Same as getBaseValves, over CheckValve elements.
        /// </summary>
        private List<Valve> getCheckValves()
        {
            List<Valve> wgCheckValves = new List<Valve>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType checkValveElementType = domainDataSetType.DomainElementType("CheckValve");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(checkValveElementType.Id).Elements();
            IDomainElementManager domainElementManager = domainDataSet.DomainElementManager("CheckValve");

            for (int i = 0; i < elements.Count; i++)
            {
                int domainElemTypeId = elements[i].DomainElementTypeID;
                string elementTypeName = domainDataSetType.DomainElementType(domainElemTypeId).Name;

                IField field = domainElementManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                GeometryPoint checkValveCurvePoint = (GeometryPoint)field.GetValue(elements[i].Id);

                wgCheckValves.Add(new Valve(elements[i].Id, elements[i].Label,
                    new GisSharpBlog.NetTopologySuite.Geometries.Point(checkValveCurvePoint.X, checkValveCurvePoint.Y))
                    {
                        ValveType = elementTypeName
                    });
            }

            return wgCheckValves;
        }

        /// <summary>
        /// Same as getBaseValves, over AirValve elements.
        /// </summary>
        private List<Valve> getAirValves()
        {
            List<Valve> wgAirValves = new List<Valve>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType airValveElementType = domainDataSetType.DomainElementType("AirValve");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(airValveElementType.Id).Elements();
            IDomainElementManager domainElementManager = domainDataSet.DomainElementManager("AirValve");

            for (int i = 0; i < elements.Count; i++)
            {
                int domainElemTypeId = elements[i].DomainElementTypeID;
                string elementTypeName = domainDataSetType.DomainElementType(domainElemTypeId).Name;

                IField field = domainElementManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                GeometryPoint airValveCurvePoint = (GeometryPoint)field.GetValue(elements[i].Id);

                wgAirValves.Add(new Valve(elements[i].Id, elements[i].Label,
                    new GisSharpBlog.NetTopologySuite.Geometries.Point(airValveCurvePoint.X, airValveCurvePoint.Y))
                    {
                        ValveType = elementTypeName
                    });
            }

            return wgAirValves;
        }

        /// <summary>
        /// Same as getBaseValves, over SavSrv elements; the type name is used exactly as written.
        /// </summary>
        private List<Valve> getSurgeValves()
        {
            List<Valve> wgSurgeValves = new List<Valve>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType surgeValveElementType = domainDataSetType.DomainElementType("SavSrv");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(surgeValveElementType.Id).Elements();
            IDomainElementManager domainElementManager = domainDataSet.DomainElementManager("SavSrv");

            for (int i = 0; i < elements.Count; i++)
            {
                int domainElemTypeId = elements[i].DomainElementTypeID;
                string elementTypeName = domainDataSetType.DomainElementType(domainElemTypeId).Name;

                IField field = domainElementManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                GeometryPoint surgeValveCurvePoint = (GeometryPoint)field.GetValue(elements[i].Id);

                wgSurgeValves.Add(new Valve(elements[i].Id, elements[i].Label,
                    new GisSharpBlog.NetTopologySuite.Geometries.Point(surgeValveCurvePoint.X, surgeValveCurvePoint.Y))
                    {
                        ValveType = elementTypeName
                    });
            }

            return wgSurgeValves;
        }

        /// <summary>
        /// Reads PressureIsolationValve elements into IsolationValve objects with id, label, point
        /// and ValveType.
        /// </summary>
        private List<IsolationValve> getIsolationValves()
        {
            var wgIsolationValves = new List<IsolationValve>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType isolationValveType = domainDataSetType.DomainElementType("PressureIsolationValve");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(isolationValveType.Id).Elements();
            IDomainElementManager domainElementManager = domainDataSet.DomainElementManager("PressureIsolationValve");

            for (int i = 0; i < elements.Count; i++)
            {
                int domainElemTypeId = elements[i].DomainElementTypeID;
                string elementTypeName = domainDataSetType.DomainElementType(domainElemTypeId).Name;

                IField field = domainElementManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                GeometryPoint spotElevationCurvePoint = (GeometryPoint)field.GetValue(elements[i].Id);

                wgIsolationValves.Add(new IsolationValve(elements[i].Id, elements[i].Label,
                    new GisSharpBlog.NetTopologySuite.Geometries.Point(spotElevationCurvePoint.X, spotElevationCurvePoint.Y))
                    {
                        ValveType = elementTypeName
                    });
            }

            return wgIsolationValves;
        }

        /// <summary>
        /// Reads IdahoSpotElevation elements with their point and spot elevation value.
        /// </summary>
        private List<SpotElevation> getSpotsElevation()
        {
            List<SpotElevation> wgSpotsElevation = new List<SpotElevation>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType spotElevationType = domainDataSetType.DomainElementType("IdahoSpotElevation");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(spotElevationType.Id).Elements();
            IDomainElementManager domainElementManager = domainDataSet.DomainElementManager("IdahoSpotElevation");

            for (int i = 0; i < elements.Count; i++)
            {
                // This field is looked up by its name alone, and its value is stored exactly as
                // read, with no feet-to-meters conversion, unlike the node elevations.
                IField elevationField = domainElementManager.DomainElementField("IdahoSpotElevation_SpotElevation");
                double elevation = (double)elevationField.GetValue(elements[i].Id);

                IField pointField = domainElementManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                GeometryPoint drinkingWaterPoint = (GeometryPoint)pointField.GetValue(elements[i].Id);

                wgSpotsElevation.Add(new SpotElevation(elements[i].Id, elements[i].Label,
                    new GisSharpBlog.NetTopologySuite.Geometries.Point(drinkingWaterPoint.X, drinkingWaterPoint.Y))
                    {
                        Elevation = elevation
                    });
            }

            return wgSpotsElevation;
        }

        /// <summary>
        /// Reads IdahoJunction elements with only id, label and point; no elevation or type name is
        /// read.
        /// </summary>
        private List<Junction> getJunctions()
        {
            List<Junction> wgJunctions = new List<Junction>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType junctionElementType = domainDataSetType.DomainElementType("IdahoJunction");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(junctionElementType.Id).Elements();

            for (int i = 0; i < elements.Count; i++)
            {
                // The manager is looked up by name on every pass; each pass yields the same
                // manager.
                IDomainElementManager idahoJunctionManager = domainDataSet.DomainElementManager("IdahoJunction");

                IField pointField = idahoJunctionManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                GeometryPoint fieldPoint = (GeometryPoint)pointField.GetValue(elements[i].Id);

                // The Junction is filled through its initializer; Description receives the element
                // label.
                wgJunctions.Add(
                    new Junction()
                    {
                        ElementId = elements[i].Id,
                        Description = elements[i].Label,
                        Geometry = new GisSharpBlog.NetTopologySuite.Geometries.Point(fieldPoint.X, fieldPoint.Y)
                    });
            }

            return wgJunctions;
        }

        /// <summary>
        /// Builds one Pipe per IdahoPipe element. For each pipe it reads the start and stop node
        /// ids from the topology fields, resolves each endpoint's label and point through that
        /// node's own element manager, and copies the pipe's vertex list. Inactive pipes are
        /// included, with their flag carried on ActiveTopologyIsActive.
        /// </summary>
        private List<Pipe> getPipes()
        {
            List<Pipe> wgPipes = new List<Pipe>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType pipeElementType = domainDataSetType.DomainElementType("IdahoPipe");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(pipeElementType.Id).Elements();

            for (int i = 0; i < elements.Count; i++)
            {
                IDomainElementManager idahoPipeManager = domainDataSet.DomainElementManager("IdahoPipe");

                int startNodeId = 0,
                    stopNodeId = 0;
                bool pipeIsActive = false;

                IField fieldStartTopology = idahoPipeManager.DomainElementField("HMITopologyStartNodeID", "HMIDataSetTopology");
                // Start and stop ids are element ids of other network elements; the cast needs the
                // field to hold an int.
                startNodeId = (int)fieldStartTopology.GetValue(elements[i].Id);

                IField fieldStopTopology = idahoPipeManager.DomainElementField("HMITopologyStopNodeID", "HMIDataSetTopology");
                stopNodeId = (int)fieldStopTopology.GetValue(elements[i].Id);

                IField fieldIsActive = idahoPipeManager.DomainElementField("HMIActiveTopologyIsActive", "HMIActiveTopology");
                pipeIsActive = (bool)fieldIsActive.GetValue(elements[i].Id);

                // An endpoint can be an element of any type, so its type id is looked up from the
                // id itself before the matching manager can return its label and geometry.
                int domainElemTypeId = domainDataSet.DomainElementTypeID(startNodeId);
                IDomainElementManager elemManager = domainDataSet.DomainElementManager(domainElemTypeId);
                IModelingElement startNodeElement = elemManager.Element(startNodeId);

                IField startNodePointField = elemManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                GeometryPoint startNodeGeometryPoint = (GeometryPoint)startNodePointField.GetValue(startNodeId);

                // Endpoint nodes carry only id, label and point. Each pipe gets its own Node
                // instances, so two pipes meeting at one node hold separate objects; match them by
                // ElementId, not by reference.
                Node startNode = new Node(startNodeId, startNodeElement.Label,
                    new GisSharpBlog.NetTopologySuite.Geometries.Point(startNodeGeometryPoint.X, startNodeGeometryPoint.Y));

                int domainElemTypeId2 = domainDataSet.DomainElementTypeID(stopNodeId);
                IDomainElementManager elemManager2 = domainDataSet.DomainElementManager(domainElemTypeId2);
                IModelingElement stopNodeElement = elemManager2.Element(stopNodeId);

                IField stopNodePointField = elemManager2.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                GeometryPoint stopNodeGeometryPoint = (GeometryPoint)stopNodePointField.GetValue(stopNodeId);

                Node stopNode = new Node(stopNodeId, stopNodeElement.Label,
                    new GisSharpBlog.NetTopologySuite.Geometries.Point(stopNodeGeometryPoint.X, stopNodeGeometryPoint.Y));

                IField vertexField = idahoPipeManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                // A pipe's HMIGeometry holds an array of points rather than a single point; the
                // vertex order is kept in GeometryPoints.
                GeometryPoint[] vertex = (GeometryPoint[])vertexField.GetValue(elements[i].Id);
                var geometryPoints = new List<IPoint>();

                foreach (var item in vertex)
                {
                    geometryPoints.Add(new GisSharpBlog.NetTopologySuite.Geometries.Point(item.X, item.Y));
                }

                // StartNode and EndNode receive the same objects already passed to the
                // constructor.
                wgPipes.Add(new Pipe(elements[i].Label, startNode, stopNode)
                {
                    ActiveTopologyIsActive = pipeIsActive,
                    ElementId = elements[i].Id,
                    StartNode = startNode,
                    EndNode = stopNode,
                    GeometryPoints = geometryPoints
                });
            }

            return wgPipes;
        }

        /// <summary>
        /// Same as getPipes, but the active flag is read first, so inactive pipes cause no endpoint
        /// or vertex lookups.
        /// </summary>
        private List<Pipe> getActivePipes()
        {
            List<Pipe> wgPipes = new List<Pipe>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType pipeElementType = domainDataSetType.DomainElementType("IdahoPipe");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(pipeElementType.Id).Elements();

            for (int i = 0; i < elements.Count; i++)
            {
                IDomainElementManager idahoPipeManager = domainDataSet.DomainElementManager("IdahoPipe");

                IField fieldIsActive = idahoPipeManager.DomainElementField("HMIActiveTopologyIsActive", "HMIActiveTopology");
                bool pipeIsActive = (bool)fieldIsActive.GetValue(elements[i].Id);

                if (pipeIsActive)
                {
                    int startNodeId = 0,
                        stopNodeId = 0;

                    IField fieldStartTopology = idahoPipeManager.DomainElementField("HMITopologyStartNodeID", "HMIDataSetTopology");
                    startNodeId = (int)fieldStartTopology.GetValue(elements[i].Id);

                    IField fieldStopTopology = idahoPipeManager.DomainElementField("HMITopologyStopNodeID", "HMIDataSetTopology");
                    stopNodeId = (int)fieldStopTopology.GetValue(elements[i].Id);

                    int domainElemTypeId = domainDataSet.DomainElementTypeID(startNodeId);
                    IDomainElementManager elemManager = domainDataSet.DomainElementManager(domainElemTypeId);
                    IModelingElement startNodeElement = elemManager.Element(startNodeId);

                    IField startNodePointField = elemManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                    GeometryPoint startNodeGeometryPoint = (GeometryPoint)startNodePointField.GetValue(startNodeId);

                    Node startNode = new Node(startNodeId, startNodeElement.Label,
                        new GisSharpBlog.NetTopologySuite.Geometries.Point(startNodeGeometryPoint.X, startNodeGeometryPoint.Y));

                    int domainElemTypeId2 = domainDataSet.DomainElementTypeID(stopNodeId);
                    IDomainElementManager elemManager2 = domainDataSet.DomainElementManager(domainElemTypeId2);
                    IModelingElement stopNodeElement = elemManager2.Element(stopNodeId);

                    IField stopNodePointField = elemManager2.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                    GeometryPoint stopNodeGeometryPoint = (GeometryPoint)stopNodePointField.GetValue(stopNodeId);

                    Node stopNode = new Node(stopNodeId, stopNodeElement.Label,
                        new GisSharpBlog.NetTopologySuite.Geometries.Point(stopNodeGeometryPoint.X, stopNodeGeometryPoint.Y));

                    IField vertexField = idahoPipeManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                    GeometryPoint[] vertex = (GeometryPoint[])vertexField.GetValue(elements[i].Id);
                    var geometryPoints = new List<IPoint>();

                    foreach (var item in vertex)
                    {
                        geometryPoints.Add(new GisSharpBlog.NetTopologySuite.Geometries.Point(item.X, item.Y));
                    }

                    // Every pipe added here has ActiveTopologyIsActive true, since the filter
                    // above admits only active pipes.
                    wgPipes.Add(new Pipe(elements[i].Label, startNode, stopNode)
                    {
                        ActiveTopologyIsActive = pipeIsActive,
                        ElementId = elements[i].Id,
                        StartNode = startNode,
                        EndNode = stopNode,
                        GeometryPoints = geometryPoints
                    });
                }
            }

            return wgPipes;
        }

        /// <summary>
        /// Builds one Pump per StandardPump element, active or not, with point, elevation in
        /// meters, active flag and downstream link id.
        /// </summary>
        private List<Pump> getPumps()
        {
            List<Pump> wgPumps = new List<Pump>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType pumpElementType = domainDataSetType.DomainElementType("StandardPump");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(pumpElementType.Id).Elements();

            for (int i = 0; i < elements.Count; i++)
            {
                IDomainElementManager idahoPumpManager = domainDataSet.DomainElementManager("StandardPump");

                IField fieldIsActive = idahoPumpManager.DomainElementField("HMIActiveTopologyIsActive", "HMIActiveTopology");
                bool pumpIsActive = (bool)fieldIsActive.GetValue(elements[i].Id);

                IField fieldElevation = idahoPumpManager.DomainElementField("Physical_NodeElevation", "Physical");
                double tempElevation = (double)fieldElevation.GetValue(elements[i].Id);
                // Multiplying by 0.3048 is the same feet-to-meters factor the node readers apply
                // through Unit; 328.084 ft gives about 100.0 m.
                double elevation = tempElevation * 0.3048; // In m from ft

                IField downStreamLinkField = idahoPumpManager.DomainElementField("HMITopologyDownstreamLinkID", "HMIDataSetTopology");
                // The downstream link id is stored on the Pump as a plain int; no link object is
                // built.
                int downStreamLinkId = (int)downStreamLinkField.GetValue(elements[i].Id);

                // Resolves the downstream link's element type and manager from its id, the same
                // way getPipes resolves endpoints.
                int domainElemTypeId = domainDataSet.DomainElementTypeID(downStreamLinkId);
                IDomainElementManager elemManager = domainDataSet.DomainElementManager(domainElemTypeId);
                IModelingElement element = elemManager.Element(downStreamLinkId);

                IField pointField = idahoPumpManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                GeometryPoint geometryPoint = (GeometryPoint)pointField.GetValue(elements[i].Id);

                wgPumps.Add(new Pump()
                {
                    Geometry = new GisSharpBlog.NetTopologySuite.Geometries.Point(geometryPoint.X, geometryPoint.Y),
                    Elevation = elevation,
                    ActiveTopologyIsActive = pumpIsActive,
                    ElementId = elements[i].Id,
                    Description = elements[i].Label,
                    DownstreamLinkID = downStreamLinkId
                });
            }

            return wgPumps;
        }

        /// <summary>
        /// Same as getPumps, restricted to pumps whose active-topology flag is true; every returned
        /// Pump has ActiveTopologyIsActive true.
        /// </summary>
        private List<Pump> getActivePumps()
        {
            List<Pump> wgPumps = new List<Pump>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType pumpElementType = domainDataSetType.DomainElementType("StandardPump");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(pumpElementType.Id).Elements();

            for (int i = 0; i < elements.Count; i++)
            {
                IDomainElementManager idahoPumpManager = domainDataSet.DomainElementManager("StandardPump");

                IField fieldIsActive = idahoPumpManager.DomainElementField("HMIActiveTopologyIsActive", "HMIActiveTopology");
                bool pumpIsActive = (bool)fieldIsActive.GetValue(elements[i].Id);

                if (pumpIsActive)
                {
                    IField fieldElevation = idahoPumpManager.DomainElementField("Physical_NodeElevation", "Physical");
                    double tempElevation = (double)fieldElevation.GetValue(elements[i].Id);
                    double elevation = tempElevation * 0.3048; // In m from ft

                    IField downStreamLinkField = idahoPumpManager.DomainElementField("HMITopologyDownstreamLinkID", "HMIDataSetTopology");
                    int downStreamLinkId = (int)downStreamLinkField.GetValue(elements[i].Id);

                    int domainElemTypeId = domainDataSet.DomainElementTypeID(downStreamLinkId);
                    IDomainElementManager elemManager = domainDataSet.DomainElementManager(domainElemTypeId);
                    IModelingElement element = elemManager.Element(downStreamLinkId);

                    IField pointField = idahoPumpManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                    GeometryPoint geometryPoint = (GeometryPoint)pointField.GetValue(elements[i].Id);

                    wgPumps.Add(new Pump()
                    {
                        Geometry = new GisSharpBlog.NetTopologySuite.Geometries.Point(geometryPoint.X, geometryPoint.Y),
                        Elevation = elevation,
                        ActiveTopologyIsActive = pumpIsActive,
                        ElementId = elements[i].Id,
                        Description = elements[i].Label,
                        DownstreamLinkID = downStreamLinkId
                    });
                }
            }

            return wgPumps;
        }

        /// <summary>
        /// Builds one Tank per IdahoTank element, active or not, reading nine length fields and
        /// converting each from feet to meters.
        /// </summary>
        private List<Tank> getTanks()
        {
            List<Tank> wgTanks = new List<Tank>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType tankType = domainDataSetType.DomainElementType("IdahoTank");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(tankType.Id).Elements();

            for (int i = 0; i < elements.Count; i++)
            {
                IDomainElementManager idahoTankManager = domainDataSet.DomainElementManager("IdahoTank");

                IField fieldIsActive = idahoTankManager.DomainElementField("HMIActiveTopologyIsActive", "HMIActiveTopology");
                bool isActive = (bool)fieldIsActive.GetValue(elements[i].Id);

                IField fieldElevation = idahoTankManager.DomainElementField("Physical_NodeElevation", "Physical");
                double tempElevation = (double)fieldElevation.GetValue(elements[i].Id);
                // Each of the nine length values, elevations, levels and diameter alike, is scaled
                // by 0.3048; a base elevation of 500 ft becomes 152.4 m.
                double elevation = tempElevation * 0.3048; // En metros

                IField fieldBaseElev = idahoTankManager.DomainElementField("Physical_TankBaseElevation", "Physical");
                double tempElevationBase = (double)fieldBaseElev.GetValue(elements[i].Id);
                double elevationBase = tempElevationBase * 0.3048; // En metros

                IField fieldMinimumElev = idahoTankManager.DomainElementField("Physical_TankMinimumElevation", "Physical");
                double tempElevationMinimum = (double)fieldMinimumElev.GetValue(elements[i].Id);
                double elevationMinimum = tempElevationMinimum * 0.3048; // In m from ft

                IField fieldMaximumElev = idahoTankManager.DomainElementField("Physical_TankMaximumElevation", "Physical");
                double tempElevationMaximum = (double)fieldMaximumElev.GetValue(elements[i].Id);
                double elevationMaximum = tempElevationMaximum * 0.3048; // In m from ft

                IField fieldInitialElev = idahoTankManager.DomainElementField("InitialSettings_TankInitialElevation", "InitialSettings");
                double tempElevationInitial = (double)fieldInitialElev.GetValue(elements[i].Id);
                double elevationInitial = tempElevationInitial * 0.3048; // In m from ft

                IField fieldLevelMin = idahoTankManager.DomainElementField("Physical_TankMinimumLevel", "Physical");
                double tempLevelMin = (double)fieldLevelMin.GetValue(elements[i].Id);
                double levelMin = tempLevelMin * 0.3048; // In m from ft

                IField fieldLevelMax = idahoTankManager.DomainElementField("Physical_TankMaximumLevel", "Physical");
                double tempLevelMax = (double)fieldLevelMax.GetValue(elements[i].Id);
                double levelMax = tempLevelMax * 0.3048; // In m from ft

                IField fieldLevelInitial = idahoTankManager.DomainElementField("InitialSettings_TankInitialLevel", "InitialSettings");
                double tempLevelInitial = (double)fieldLevelInitial.GetValue(elements[i].Id);
                double levelInitial = tempLevelInitial * 0.3048; // In m from ft

                // The diameter is read from the circular-section field under the Physical group;
                // 40 ft becomes 12.192 m.
                IField fieldDiameter = idahoTankManager.DomainElementField("CircularTankSectionType_TankDiameter", "Physical");
                double tempDiameter = (double)fieldDiameter.GetValue(elements[i].Id);
                double diameter = tempDiameter * 0.3048; // In m from ft

                IField pointField = idahoTankManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                GeometryPoint geometryPoint = (GeometryPoint)pointField.GetValue(elements[i].Id);

                // Each converted value is placed on the matching Tank property, together with the
                // id, label, active flag and point.
                wgTanks.Add(new Tank()
                {
                    Geometry = new GisSharpBlog.NetTopologySuite.Geometries.Point(geometryPoint.X, geometryPoint.Y),
                    Elevation = elevation,
                    ElevationBase = elevationBase,
                    ElevationInitial = elevationInitial,
                    ElevationMaximum = elevationMaximum,
                    ElevationMinimum = elevationMinimum,
                    Level_Minimum = levelMin,
                    Level_Initial = levelInitial,
                    Level_Maximum = levelMax,
                    ElementId = elements[i].Id,
                    Description = elements[i].Label,
                    ActiveTopologyIsActive = isActive,
                    Diameter = diameter
                });
            }

            return wgTanks;
        }

        /// <summary>
        /// Builds one Reservoir per IdahoReservoir element, active or not.
        /// </summary>
        private List<Reservoir> getReservoirs()
        {
            List<Reservoir> wgRerservoirs = new List<Reservoir>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
            IDomainElementType reservoirType = domainDataSetType.DomainElementType("IdahoReservoir");
            ModelingElementCollection elements = domainDataSet.DomainElementManager(reservoirType.Id).Elements();

            for (int i = 0; i < elements.Count; i++)
            {
                IDomainElementManager idahoReservoirManager = domainDataSet.DomainElementManager("IdahoReservoir");

                IField fieldIsActive = idahoReservoirManager.DomainElementField("HMIActiveTopologyIsActive", "HMIActiveTopology");
                bool isActive = (bool)fieldIsActive.GetValue(elements[i].Id);

                IField fieldElevation = idahoReservoirManager.DomainElementField("Physical_NodeElevation", "Physical");
                double tempElevation = (double)fieldElevation.GetValue(elements[i].Id);
                double elevation = tempElevation * 0.3048; // In m from ft

                IField pointField = idahoReservoirManager.DomainElementField("HMIGeometry", "HmiDataSetGeometry");
                GeometryPoint geometryPoint = (GeometryPoint)pointField.GetValue(elements[i].Id);

                // The Reservoir is given only the id, label, active flag and point.
                wgRerservoirs.Add(new Reservoir()
                {
                    ElementId = elements[i].Id,
                    Description = elements[i].Label,
                    ActiveTopologyIsActive = isActive,
                    Geometry = new GisSharpBlog.NetTopologySuite.Geometries.Point(geometryPoint.X, geometryPoint.Y)
                });
            }

            return wgRerservoirs;
        }

        /// <summary>
        /// Converts the curve of the first element in support manager 50 into time-stamped
        /// multipliers: one value at the start time, then one value per curve row.
        /// </summary>
        private TimeSerie getTimeSerie()
        {
            TimeSerie timeSerie = new TimeSerie();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            // Support manager 50 is the one whose elements carry the IdahoPattern_* fields read
            // below.
            ISupportElementManager pattern = domainDataSet.SupportElementManager(50);
            FieldCollection japFields = pattern.SupportedFields();

            IField fieldStartTime = pattern.SupportElementField("IdahoPattern_PatternStartTime");
            IField fieldStartMultiplier = pattern.SupportElementField("IdahoPattern_PatternStartingMultiplier");

            // With no elements the method returns the empty TimeSerie built above.
            if (pattern.Elements().Count > 0)
            {
                // Only the first element is read; any others in the manager are ignored.
                DateTime startTime = (DateTime)fieldStartTime.GetValue(pattern.Elements()[0].Id);
                double startMultiplier = (double)fieldStartMultiplier.GetValue(pattern.Elements()[0].Id);

                IField fieldTimeMultiplier = pattern.SupportElementField("PatternCurve");
                // The PatternCurve field returns a collection of rows, each read by index through
                // its named columns.
                CollectionFieldListManagerBase timeMultiplier = (CollectionFieldListManagerBase)fieldTimeMultiplier.GetValue(pattern.Elements()[0].Id);

                // The first series value pairs the start time with the starting multiplier, before
                // any curve row is added.
                TimeSerieValue value = new TimeSerieValue(startTime, startMultiplier);
                timeSerie.AddSeriesValue(value);

                for (int i = 0; i < timeMultiplier.Count; i++)
                {
                    double timeFromStart = (double)timeMultiplier.Field("PatternCurve_TimeFromStart").GetValue(i);
                    double multiplier = (double)timeMultiplier.Field("PatternCurve_Multiplier").GetValue(i);
                    // TimeFromStart is taken as seconds. With a 00:00 start and rows (3600, 1.2)
                    // and (7200, 0.8), the series gets 00:00 with the starting multiplier, then
                    // 01:00 with 1.2 and 02:00 with 0.8.
                    DateTime timeOfDay = startTime + TimeSpan.FromSeconds(timeFromStart);

                    value = new TimeSerieValue(timeOfDay, multiplier);
                    timeSerie.AddSeriesValue(value);
                }
            }

            return timeSerie;
        }

        /// <summary>
        /// Opens its own connection from FilePath in a using block rather than using the one opened
        /// in the constructor. The block assigns the field, so the DomainDataSet property used
        /// below reads from this new source; the constructor's source is put back afterwards.
        /// </summary>
        private string getCalculationType()
        {
            string calcType = string.Empty;
            // Saves the shared source, which may already be null, so it can be put back after the
            // block.
            IdahoDataSource openDataSource = idahoDataSource;

            // Assigning in the using header makes both the field and the IdahoDataSource and
            // DomainDataSet properties point at the new connection until the block ends.
            using (idahoDataSource = new IdahoDataSource())
            {
                IdahoDataSource.SetConnectionProperty(ConnectionProperty.ProjectName, FilePath);
                IdahoDataSource.SetConnectionProperty(ConnectionProperty.ConnectionType, ConnectionType.MDB);
                IdahoDataSource.SetConnectionProperty(ConnectionProperty.SupressBackupMessage, false);

                IdahoDataSource.Open();

                IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
                IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
                // The calculation options are taken from the data set's active scenario.
                IScenario scenario = (IScenario)domainDataSet.ScenarioManager.Element(domainDataSet.ScenarioManager.ActiveScenarioID);
                // Options are looked up for the engine named EpaNetEngine; its type name selects
                // both the options manager and the scenario's options id.
                INumericalEngine numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
                ICalculationOptionsManager options = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
                int calcId = scenario.CalculationOptionsID(numericalEngine.NumericalEngineTypeName);
                IField option = options.CalculationOptionsField("CalculationType");

                // The stored option value maps to a label; for example 2 gives "Age" and 5 gives
                // "Hydraulics Only".
                switch ((int)option.GetValue(calcId))
                {
                    case 0:
                        calcType = "Fire Flow";
                        break;
                    case 1:
                        calcType = "Flushing";
                        break;
                    case 2:
                        calcType = "Age";
                        break;
                    case 3:
                        calcType = "Constituent";
                        break;
                    case 4:
                        calcType = "Trace";
                        break;
                    case 5:
                        calcType = "Hydraulics Only";
                        break;
                    // Any value outside 0 to 5 is reported as "Criticality".
                    default:
                        calcType = "Criticality";
                        break;
                }

                // Closes explicitly before the using block disposes the same object.
                IdahoDataSource.Close();
            }
            // Puts back the saved source, so after a normal return the shared field is exactly as
            // it was before the call.
            idahoDataSource = openDataSource;

            return calcType;
        }

        /// <summary>
        /// Collects the labels of support manager 50 elements whose PatternCategory value is 0, in
        /// manager order.
        /// </summary>
        private List<string> getPatternNames()
        {
            List<string> names = new List<string>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            ISupportElementManager pattern = domainDataSet.SupportElementManager(50);
            IField category = pattern.SupportElementField("PatternCategory");

            // Count is taken from the manager while elements are indexed through Elements(); the
            // loop relies on both reporting the same number of elements.
            if (pattern.Count > 0)
            {
                for (int i = 0; i < pattern.Count; i++)
                {
                    int type = (int)category.GetValue(pattern.Elements()[i].Id);
                    if (type == 0)
                        names.Add(pattern.Elements()[i].Label);
                }
            }

            return names;
        }

        /// <summary>
        /// Groups pattern labels by PatternCategory value. For categories [0, 0, 2, 0, 2] on labels
        /// A to E, the first collection gets A and B. At C a new collection for category 2 is
        /// created. At D the existing category 0 collection is found again, and at E the category 2
        /// one. The result is {0: A, B, D} and {2: C, E}, in order of first appearance.
        /// </summary>
        private List<PatternCollection> getPatternCollections()
        {
            List<PatternCollection> patterns = new List<PatternCollection>();
            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            ISupportElementManager pattern = domainDataSet.SupportElementManager(50);
            IField category = pattern.SupportElementField("PatternCategory");

            if (pattern.Count > 0)
            {
                PatternCollection collection = new PatternCollection();
                // The first element's category seeds the current collection, so the loop's change
                // test does not fire on the first element.
                int tmpType = (int)category.GetValue(pattern.Elements()[0].Id);
                collection.PatternCategoryType = tmpType;
                // The name is the PatternCategory enum's ToString for the value; a value with no
                // matching enum member prints as its number.
                collection.PatternCategoryName = ((PatternCategory)(int)category.GetValue(pattern.Elements()[0].Id)).ToString();

                for (int i = 0; i < pattern.Count; i++)
                {
                    List<PatternCollection> c;

                    int type = (int)category.GetValue(pattern.Elements()[i].Id);

                    // A collection is looked up or created only when the category differs from the
                    // previous element's.
                    if (tmpType != type)
                    {
                        tmpType = type;
                        // An earlier collection for the same category is reused, so a category
                        // that reappears later keeps adding to a single collection.
                        c = patterns.Where(pco => pco.PatternCategoryType == type).ToList();
                        if (c.Count > 0)
                            collection = c[0];
                        else
                        {
                            collection = new PatternCollection();
                            collection.PatternCategoryType = type;
                            collection.PatternCategoryName = ((Haestad.Calculations.Pressure.PatternCategory)(int)category.GetValue(pattern.Elements()[i].Id)).ToString();
                        }

                    }

                    // The label always goes into the current collection, which matches the current
                    // element's category after the switch above.
                    collection.Patterns.Add(pattern.Elements()[i].Label);

                    // A reused collection is the same object already in the list, so each
                    // collection is added only once.
                    if (!patterns.Contains(collection))
                        patterns.Add(collection);
                }
            }

            return patterns;
        }

        /// <summary>
        /// Collects the labels of the pumps targeted by controls whose notes contain "Pump Status",
        /// reading controls from support manager 54 and their actions from support manager 55.
        /// Labels are kept in first-seen order without duplicates.
        /// </summary>
        private List<string> getControlsPumps()
        {
            List<string> names = new List<string>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            ISupportElementManager control = domainDataSet.SupportElementManager(54);
            ISupportElementManager controlActions = domainDataSet.SupportElementManager(55);

            // With no controls the action fields are never looked up and the list comes back
            // empty.
            if (control.Count > 0)
            {
                IField action = control.SupportElementField("IdahoControl_ControlAction");
                IField actionType = controlActions.SupportElementField("SimpleActionType_Element");
                IField countAction = controlActions.SupportElementField("ActionCollectionCount");
                IField actionCollection = controlActions.SupportElementField("ActionCollection");

                for (int i = 0; i < control.Count; i++)
                {
                    // String.Contains is an ordinal, case-sensitive substring test, so notes
                    // spelled with different casing do not match.
                    if (control.Elements()[i].Notes.Contains("Pump Status"))
                    {
                        // Any failure for this control, including one inside the complex branch,
                        // is swallowed by the outer catch. That control is then skipped silently,
                        // and any labels already added from it stay in the list.
                        try
                        {
                            // The control's action field holds the id of an action element in
                            // support manager 55.
                            int idAction = (int)action.GetValue(control.Elements()[i].Id);

                            try // For Simple Control
                            {
                                // The simple path assumes the action's element field holds an int
                                // pump id. Any exception here, whether from the lookup or the
                                // cast, switches to the complex path below.
                                int idPump = (int)actionType.GetValue(idAction);

                                IDomainElementManager elementManager = domainDataSet.DomainElementManager(68); // Id Pump
                                IModelingElement element = elementManager.Element(idPump);

                                // Checking before adding keeps one entry per pump even when
                                // several controls target it.
                                if (!names.Contains(element.Label))
                                    names.Add(element.Label);
                            }
                            catch (Exception)
                            {
                                // For Complex Control
                                InMemoryCollectionFieldListManagerBase collectionAction = (InMemoryCollectionFieldListManagerBase)actionCollection.GetValue(idAction);
                                // Each row of the action collection refers to a further action,
                                // whose element field gives the pump id.
                                for (int j = 0; j < collectionAction.Count; j++)
                                {
                                    // The cell at index 2 is used as an action id and must be an
                                    // int. A failed cast ends this control through the outer
                                    // catch, dropping its remaining rows.
                                    int idPump = (int)actionType.GetValue((int)collectionAction.DataTable.Rows[j][2]);
                                    IDomainElementManager elementManager = domainDataSet.DomainElementManager(68); // Id Pump
                                    IModelingElement element = elementManager.Element(idPump);

                                    if (!names.Contains(element.Label))
                                        names.Add(element.Label);
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            return names;
        }

        /// <summary>
        /// Reads through the DomainDataSet property, so a closed source surfaces as a
        /// NullReferenceException on this line.
        /// </summary>
        private List<string> getScenarioNames()
        {
            List<string> names = new List<string>();

            ModelingElementCollection scenarios = DomainDataSet.ScenarioManager.Elements();
            for (int i = 0; i < scenarios.Count; i++)
            {
                names.Add(scenarios[i].Label);
            }

            return names;
        }

        /// <summary>
        /// Finds the first support manager 50 element whose label matches patternName. It then
        /// returns, for each IdahoDemandNode, an [id, label] pair for every demand row whose
        /// pattern column holds that element's id.
        /// </summary>
        private List<object[]> getNodesFromPattern(string patternName)
        {
            List<object[]> wgNodes = new List<object[]>();

            IDomainDataSet domainDataSet = idahoDataSource.DomainDataSetManager.DomainDataSet(idahoDataSource.ActiveDataSetTypeID);
            ISupportElementManager pattern = domainDataSet.SupportElementManager(50);

            ISupportElement selectedPattern = null;

            foreach (ISupportElement element in pattern.Elements())
            {
                // Only the stored label is trimmed; patternName is compared as given, exactly and
                // case-sensitively.
                if (element.Label.Trim().Equals(patternName))
                {
                    selectedPattern = element;
                    break;
                }
            }

            // If no element matches, the list comes back empty and no demand nodes are read.
            if (selectedPattern != null)
            {
                IDomainDataSetType domainDataSetType = idahoDataSource.DomainDataSetType(idahoDataSource.ActiveDataSetTypeID);
                IDomainElementType demandNodeType = domainDataSetType.DomainElementType("IdahoDemandNode");
                ModelingElementCollection elements = domainDataSet.DomainElementManager(demandNodeType.Id).Elements();
                IDomainElementManager domainElementManager = domainDataSet.DomainElementManager("IdahoDemandNode");

                for (int i = 0; i < elements.Count; i++)
                {
                    // Each node's DemandCollection field returns an in-memory table with one row
                    // per demand.
                    IField demands = domainElementManager.DomainElementField("DemandCollection", "Demand");
                    InMemoryCollectionFieldListManagerBase collection = (InMemoryCollectionFieldListManagerBase)demands.GetValue(elements[i].Id);

                    if (collection.DataTable.Rows.Count > 0)
                    {
                        for (int j = 0; j < collection.DataTable.Rows.Count; j++)
                        {
                            // Column 3 is compared with the pattern id through object.Equals, so
                            // it matches only when the cell holds an int of equal value; DBNull or
                            // a different numeric type never matches.
                            if (collection.DataTable.Rows[j].ItemArray.GetValue(3).Equals(selectedPattern.Id))
                            {
                                // One pair is added per matching row, so a node with two demand
                                // rows on this pattern appears twice.
                                object[] col = new object[2];
                                col[0] = elements[i].Id;
                                col[1] = elements[i].Label;
                                wgNodes.Add(col);
                            }
                        }
                    }
                }
            }

            return wgNodes;
        }

        /// <summary>
        /// Closes, disposes and clears the field. A second call finds null and does nothing, which
        /// lets Dispose, GetNode and serializeToStream all call it freely.
        /// </summary>
        private void CloseDataSource()
        {
            if (IdahoDataSource != null)
            {
                IdahoDataSource.Close();
                IdahoDataSource.Dispose();
                this.idahoDataSource = null;
            }
        }

        /// <summary>
        /// Closes any earlier source before creating the new one, so the field never refers to two
        /// connections at once.
        /// </summary>
        private void OpenDataSource()
        {
            CloseDataSource();

            this.idahoDataSource = new IdahoDataSource();

            // The connection properties are set before Open: ProjectName is the project path, the
            // connection type is MDB, and SupressBackupMessage is false.
            IdahoDataSource.SetConnectionProperty(ConnectionProperty.ProjectName, FilePath);
            IdahoDataSource.SetConnectionProperty(ConnectionProperty.ConnectionType, ConnectionType.MDB);
            IdahoDataSource.SetConnectionProperty(ConnectionProperty.SupressBackupMessage, false);

            IdahoDataSource.Open();
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases the shared source through CloseDataSource; disposing an instance that GetNode
        /// or a toFile call has already closed does nothing further.
        /// </summary>
        public void Dispose()
        {
            CloseDataSource();
        }

        #endregion
    }
}
