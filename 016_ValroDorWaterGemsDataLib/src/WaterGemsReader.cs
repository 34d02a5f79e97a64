/*
 * Reads a model file through WaterCadImporter and copies its active nodes, isolation valves, spot
 * elevations and pipes into a new WaterGemsStructureContainer, converting every coordinate from
 * feet to meters. Nodes are routed into the container's typed collections by exact match on their
 * NodeType string. Node-like elements are rebuilt as new domain objects carrying only id,
 * description and position. Pipes are added as the importer returned them, after their points are
 * rescaled in place. The importer lives only for the duration of one CreateContainer call.
 */
using System;
using System.Collections.Generic;
using ValroDor.HydraulicStructures.Domain;
using ValroDor.HidraulicStructures.Domain;
using GeoAPI.Geometries;
using GisSharpBlog.NetTopologySuite.Geometries;
using System.Collections;

namespace ValroDor.WaterGems.DataLib
{
    /// <summary>
    /// Has no fields, so each CreateContainer call builds an independent container from one file.
    /// </summary>
    public class WaterGemsMemoryProviderFactory
    {
        /// <summary>
        /// returns a memory data provider
        /// </summary>
        public WaterGemsStructureContainer CreateContainer(string file)
        {
            // Feet per meter, so dividing a feet value by it gives meters; for example X =
            // 3280.8399 ft becomes 1000 m.
            const double FeetToMeterRatio = 3.2808399;
            WaterGemsStructureContainer memoryProvider;
            memoryProvider = new WaterGemsStructureContainer();
            // The using block disposes the importer when the method leaves it, both through the
            // return inside it and when any read throws.
            using (ValroDor.WaterGems.DataLib.WaterCadImporter wgImporter = new ValroDor.WaterGems.DataLib.WaterCadImporter(file))
            {
                IList<Node> nodeList = new List<Node>();
                IList<Pipe> pipeList = new List<Pipe>();
                
                // All four reads from the same importer finish before any conversion or copying
                // starts.
                nodeList = wgImporter.GetActiveNodes(false);
                pipeList = wgImporter.GetActivePipes(false);

                IList<IsolationValve> closedValveList = new List<IsolationValve>();
                IList<SpotElevation> elevationList = new List<SpotElevation>();
                closedValveList = wgImporter.GetIsolationValves(false);
                elevationList = wgImporter.GetSpotsElevation(false);
                #region Load active nodes and collections of structure connected with active nodes
                for (int i = 0; i < nodeList.Count; i++)
                {
                    // Each node's coordinates are converted once here and shared by whichever
                    // branch below builds the domain object.
                    double x = (((IGeometry)nodeList[i].Geometry).Coordinate.X / FeetToMeterRatio);
                    double y = (((IGeometry)nodeList[i].Geometry).Coordinate.Y / FeetToMeterRatio);
                    // Matching is by exact string comparison; a NodeType equal to none of the
                    // names below is skipped, so that element never reaches the container.
                    if (nodeList[i].NodeType.Equals("StandardPump"))
                    {
                        // Only standard pumps are built through a constructor and also carry the
                        // ActiveTopologyIsActive flag from the imported node; every other type
                        // below copies just ElementId, Description and the converted point.
                        Pump newPump = new Pump(nodeList[i].ElementId, nodeList[i].Description, new Point(x, y));
                        newPump.ActiveTopologyIsActive = nodeList[i].ActiveTopologyIsActive;

                        // Standard pumps go to Pumps, while variable-speed pump batteries go to
                        // the separate VaribleSpeedPumps collection.
                        memoryProvider.Pumps.Add(newPump);
                    }
                    else if (nodeList[i].NodeType.Equals("VariableSpeedPumpBattery"))
                    {
                        // Only this branch is chained with else-if to the pump check; the checks
                        // after it are independent ifs, which still give at most one match per
                        // node because all the type names differ.
                        VaribleSpeedPump varSpeedPump = new VaribleSpeedPump() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.VaribleSpeedPumps.Add(varSpeedPump);
                    }                        
                    if (nodeList[i].NodeType.Equals("Turbine"))
                    {
                        Turbine turbine = new Turbine() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.Turbines.Add(turbine);
                    }
                    if (nodeList[i].NodeType.Equals("PRV"))
                    {
                        PRV prv = new PRV() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.PRValves.Add(prv);
                    }
                    if (nodeList[i].NodeType.Equals("PSV"))
                    {
                        PSV psv = new PSV() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.PSValves.Add(psv);
                    }
                    if (nodeList[i].NodeType.Equals("PBV"))
                    {
                        PBV pbv = new PBV() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.PBValves.Add(pbv);
                    }
                    if (nodeList[i].NodeType.Equals("FCV"))
                    {
                        FCV fcv = new FCV() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.FCValves.Add(fcv);
                    }
                    if (nodeList[i].NodeType.Equals("TCV"))
                    {
                        TCV tcv = new TCV() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.TCValves.Add(tcv);
                    }
                    if (nodeList[i].NodeType.Equals("GPV"))
                    {
                        GPV gpv = new GPV() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.GPValves.Add(gpv);
                    }
                    if (nodeList[i].NodeType.Equals("ValveWithLinearAreaChange"))
                    {
                        LACValve lac = new LACValve() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.LACValves.Add(lac);
                    }
                    if (nodeList[i].NodeType.Equals("CheckValve"))
                    {
                        CheckValve checkValve = new CheckValve() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.CheckValves.Add(checkValve);
                    }
                    if (nodeList[i].NodeType.Equals("AirValve"))
                    {
                        AirValve airValve = new AirValve() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.AirValves.Add(airValve);
                    }
                    if (nodeList[i].NodeType.Equals("SavSrv"))
                    {
                    }
                    if (nodeList[i].NodeType.Equals("OrificeBetweenTwoPipes"))
                    {
                        Orifice orificeValve = new Orifice() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.Orifices.Add(orificeValve);
                    }
                    // Junctions become new Node instances in the Nodes collection rather than the
                    // objects taken from nodeList.
                    if (nodeList[i].NodeType.Equals("IdahoJunction"))
                    {
                        Node node = new Node() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.Nodes.Add(node);
                    }
                    if (nodeList[i].NodeType.Equals("IdahoHydrant"))
                    {
                        Hydrant hydrant = new Hydrant() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.Hydrants.Add(hydrant);
                    }
                    if (nodeList[i].NodeType.Equals("IdahoTank"))
                    {
                        Tank tank = new Tank() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.Tanks.Add(tank);
                    }
                    if (nodeList[i].NodeType.Equals("IdahoReservoir"))
                    {
                        Reservoir reservoir = new Reservoir() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.Reservoirs.Add(reservoir);
                    }
                    if (nodeList[i].NodeType.Equals("PeriodicHeadFlow"))
                    {
                        PeriodicHeadFlow reservoir = new PeriodicHeadFlow() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.PeriodicHeadFlows.Add(reservoir);
                    }
                    if (nodeList[i].NodeType.Equals("RuptureDisk"))
                    {
                        RuptureDisk ruptureDisk = new RuptureDisk() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.RuptureDisks.Add(ruptureDisk);
                    }
                    if (nodeList[i].NodeType.Equals("DischargeToAtmosphere"))
                    {
                        DischargeToATM dischargeToAtm = new DischargeToATM() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.DischargesToATM.Add(dischargeToAtm);
                    }
                    if (nodeList[i].NodeType.Equals("SurgeTank"))
                    {
                        SurgeTank surgeTank = new SurgeTank() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.SurgeTanks.Add(surgeTank);
                    }
                    if (nodeList[i].NodeType.Equals("HydropneumaticTank"))
                    {
                        HydroTank hydroTank = new HydroTank() { ElementId = nodeList[i].ElementId, Description = nodeList[i].Description, Geometry = new Point(x, y) };
                        memoryProvider.HydroTanks.Add(hydroTank);
                    }
                }
                #endregion
              
                #region Load isloation valves
                // Isolation valves come from their own importer list, not from nodeList, and are
                // rebuilt with the same feet-to-meters conversion.
                for (int i = 0; i < closedValveList.Count; i++)
                {
                    double x = (((IGeometry)closedValveList[i].Geometry).Coordinate.X / FeetToMeterRatio);
                    double y = (((IGeometry)closedValveList[i].Geometry).Coordinate.Y / FeetToMeterRatio);

                    // Only ElementId, Description and the converted point are carried over; any
                    // other data on the imported valve is not copied.
                    IsolationValve isolationValve = new IsolationValve() { ElementId = closedValveList[i].ElementId, Description = closedValveList[i].Description, Geometry = new Point(x, y) };
                    memoryProvider.IsolationValves.Add(isolationValve);
                }
                #endregion

                #region Load Spot Elevation
                //add spot elevation
                for (int i = 0; i < elevationList.Count; i++)
                {
                    // Spot elevations follow the same rebuild pattern; for example a point at
                    // (328.08399, 656.16798) ft lands at (100, 200) m.
                    double x = (((IGeometry)elevationList[i].Geometry).Coordinate.X / FeetToMeterRatio);
                    double y = (((IGeometry)elevationList[i].Geometry).Coordinate.Y / FeetToMeterRatio);

                    SpotElevation spot = new SpotElevation() { ElementId = elevationList[i].ElementId, Description = elevationList[i].Description, Geometry = new Point(x, y) };
                    memoryProvider.SpotElevations.Add(spot);
                }
                #endregion
                
                // Pipes are not rebuilt: each imported pipe object itself is added after its
                // geometry points are rescaled.
                for (int i = 0; i < pipeList.Count; i++)
                {
                    foreach (GisSharpBlog.NetTopologySuite.Geometries.Point p in pipeList[i].GeometryPoints)
                    {
                        // The division writes back into the Point objects held by the pipe, so the
                        // imported pipe is altered rather than copied; a point reached twice
                        // through the loop would be divided twice.
                        p.X = p.X / FeetToMeterRatio;
                        p.Y = p.Y / FeetToMeterRatio;
                    }
                    memoryProvider.Pipes.Add(pipeList[i]);
                }
                
                // Returned from inside the using block, so the importer's Dispose runs after the
                // return value is taken and before the caller receives it.
                return memoryProvider;
            }          
        }
    }

    /// <summary>
    /// Plain value pair of a study id and label; a default instance has studyID 0 and studyLabel
    /// null, and assignment copies both fields.
    /// </summary>
    public struct SchedulersStudyStruct
    {
        public int studyID;
        public string studyLabel;
    }
}
