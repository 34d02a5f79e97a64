/*
 * Reads the active elements of a sewer model file through one Delaware data source. The
 * constructor opens the source, and Dispose closes it. After Dispose the field is null, so any
 * further call fails. Each Read method gets the element manager for one type from DomainDataSet.
 * It keeps only active elements, except for catchments and ponds, and maps each element to a
 * domain object with geometry taken from the HMIGeometry field. With toFile true, the list is also
 * written with BinaryFormatter into a shared temp folder, replacing any earlier file of the same
 * name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using GeoAPI.Geometries;
using Haestad.Delaware.ModelingObjects.Dynamic;
using Haestad.Domain;
using Haestad.Support.Support;
using ValroDor.HydraulicStructures.Domain;

namespace ValroDor.SewerGems.DataLibrary
{
    /// <summary>
    /// Reads the active elements of a sewer model file through one data source opened in the constructor; the
    /// in-process twin of WaterCadImporter. With toFile true a result is also written with BinaryFormatter to a
    /// fixed file name under the temp folder, which the out-of-process reader of the model-files library reads.
    /// </summary>
    public class SewerGemsImporter : IDisposable
    {
        private DelawareDataSource dataSource;

        /// <summary>
        /// This is the same folder name that SewerGemsResults uses, so both classes write into one
        /// directory.
        /// </summary>
        private string TempPath { get; set; }

        private IDomainDataSet DomainDataSet
        {
            // The data set is resolved again on every access, always from the first supported data
            // set type.
            get { return dataSource.DomainDataSetManager.DomainDataSet(dataSource.SupportedDataSetTypes()[0].Id); }
        }

        public SewerGemsImporter(string filePath)
        {
            TempPath = Path.Combine(Path.GetTempPath(), "ValroDor.SewerGems.DataLibrary");
            dataSource = new DelawareDataSource();
            dataSource.SetConnectionProperty(ConnectionProperty.InputURL, filePath);
            dataSource.SetConnectionProperty(ConnectionProperty.ConnectionMode, ConnectionType.ReadWrite);
            dataSource.SetConnectionProperty(ConnectionProperty.PerformElevationCheck, false);
            // Any failure to open the file propagates out of the constructor, so no importer
            // object is created.
            dataSource.Open();
        }

        /// <summary>
        /// Every active element under "BaseNode"; NodeType is the element's own type name (Manhole, Outfall...).
        /// </summary>
        public List<Node> ReadActiveNodes(bool toFile)
        {
            var nodes = new List<Node>();
            foreach (IModelingElement element in activeElements("BaseNode"))
            {
                // ActiveTopologyIsActive is always true because activeElements has already
                // filtered on that field. NodeType is looked up through ActiveDataSetTypeID rather
                // than through DomainDataSet.
                nodes.Add(new Node(element.Id, element.Label, point(element.Id))
                {
                    ActiveTopologyIsActive = true,
                    NodeType = dataSource.DomainDataSetType(dataSource.ActiveDataSetTypeID).DomainElementType(element.DomainElementTypeID).Name
                });
            }
            // FileMode.Create in serializeToStream truncates the file, so each call replaces the
            // previous ActiveNodes.dat.
            if (toFile) serializeToStream("ActiveNodes.dat", nodes);
            return nodes;
        }

        public List<Pump> ReadActivePumps(bool toFile)
        {
            var pumps = new List<Pump>();
            // Only elements of type "StandardPump" are read. Other pump types under other element
            // type names are not included.
            foreach (IModelingElement element in activeElements("StandardPump"))
            {
                pumps.Add(new Pump(element.Id, element.Label, point(element.Id)) { ActiveTopologyIsActive = true });
            }
            if (toFile) serializeToStream("ActivePumps.dat", pumps);
            return pumps;
        }

        /// <summary>
        /// Every active conduit, with its end nodes read from the topology fields and its vertices in stored order.
        /// </summary>
        public List<Pipe> ReadActiveConduits(bool toFile)
        {
            var conduits = new List<Pipe>();
            IDomainElementManager manager = DomainDataSet.DomainElementManager("Conduit");
            foreach (IModelingElement element in activeElements("Conduit"))
            {
                // The end-node ids come from the topology fields and are cast to int. node()
                // builds a new Node for each end, so two conduits that share a node hold separate
                // Node objects with equal ids.
                Node startNode = node((int)manager.DomainElementField("HMITopologyStartNodeID", "HMIDataSetTopology").GetValue(element.Id));
                Node stopNode = node((int)manager.DomainElementField("HMITopologyStopNodeID", "HMIDataSetTopology").GetValue(element.Id));
                conduits.Add(new Pipe(element.Label, startNode, stopNode)
                {
                    ActiveTopologyIsActive = true,
                    ElementId = element.Id,
                    GeometryPoints = points(element.Id)
                });
            }
            if (toFile) serializeToStream("ActiveConduits.dat", conduits);
            return conduits;
        }

        public List<Catchment> ReadCatchments(bool toFile)
        {
            var catchments = new List<Catchment>();
            // Catchments and ponds are not filtered by the active-topology flag. Every element of
            // the type is returned.
            foreach (IModelingElement element in DomainDataSet.DomainElementManager("Catchment").Elements())
            {
                catchments.Add(new Catchment() { ElementId = element.Id, Description = element.Label, GeometryPoints = points(element.Id) });
            }
            if (toFile) serializeToStream("Catchments.dat", catchments);
            return catchments;
        }

        public List<Pond> ReadPonds(bool toFile)
        {
            var ponds = new List<Pond>();
            foreach (IModelingElement element in DomainDataSet.DomainElementManager("Pond").Elements())
            {
                ponds.Add(new Pond() { ElementId = element.Id, Description = element.Label, GeometryPoints = points(element.Id) });
            }
            if (toFile) serializeToStream("Ponds.dat", ponds);
            return ponds;
        }

        public void Dispose()
        {
            if (dataSource != null)
            {
                dataSource.Close();
                dataSource.Dispose();
                dataSource = null;
            }
        }

        private List<IModelingElement> activeElements(string elementType)
        {
            IDomainElementManager manager = DomainDataSet.DomainElementManager(elementType);
            IField isActive = manager.DomainElementField("HMIActiveTopologyIsActive", "HMIActiveTopology");
            // The field value is cast to bool. If the value is not a boolean, the cast throws
            // InvalidCastException.
            return manager.Elements().FindAll(e => (bool)isActive.GetValue(e.Id));
        }

        private Node node(int id)
        {
            // The element type is found from the id alone, so node() and point() work for an id of
            // any type.
            IDomainElementManager manager = DomainDataSet.DomainElementManager(DomainDataSet.DomainElementTypeID(id));
            return new Node(id, manager.Element(id).Label, point(id));
        }

        private IPoint point(int id)
        {
            IDomainElementManager manager = DomainDataSet.DomainElementManager(DomainDataSet.DomainElementTypeID(id));
            // Point elements store one GeometryPoint. Calling point() on a link or polygon id
            // fails on this cast, because those store an array.
            GeometryPoint p = (GeometryPoint)manager.DomainElementField("HMIGeometry", "HmiDataSetGeometry").GetValue(id);
            return new GisSharpBlog.NetTopologySuite.Geometries.Point(p.X, p.Y);
        }

        private List<IPoint> points(int id)
        {
            IDomainElementManager manager = DomainDataSet.DomainElementManager(DomainDataSet.DomainElementTypeID(id));
            var points = new List<IPoint>();
            // The points keep the order in which they are stored in HMIGeometry. The constructor
            // of a conduit, catchment or pond does not reorder them.
            foreach (GeometryPoint p in (GeometryPoint[])manager.DomainElementField("HMIGeometry", "HmiDataSetGeometry").GetValue(id))
                points.Add(new GisSharpBlog.NetTopologySuite.Geometries.Point(p.X, p.Y));
            return points;
        }

        private void serializeToStream(string fileName, object obj)
        {
            // The folder is created when it is missing, so the first write in a fresh temp folder
            // still succeeds.
            if (!Directory.Exists(TempPath)) Directory.CreateDirectory(TempPath);
            using (Stream stream = File.Open(Path.Combine(TempPath, fileName), FileMode.Create))
                new BinaryFormatter().Serialize(stream, obj);
        }
    }
}
