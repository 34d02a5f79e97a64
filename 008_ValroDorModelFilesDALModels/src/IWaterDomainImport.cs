/*
 * Parses file text into nodes; pipes and pumps are read against that node list, so nodes have to
 * be read first.
 */
using ValroDor.HydraulicStructures.Domain;
using System;
using System.Collections.Generic;

namespace ValroDor.ModelFiles.DAL.Models
    {
        internal interface IWaterDomainImport
            {
                IList<Node> ReadNodes(String fileText);

                IList<Pipe> ReadConduits(String fileText, IList<Node> nodes);

                IList<Pump> ReadPumps(String fileText, IList<Node> nodes);
            }
    }
