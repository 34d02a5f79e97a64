using System;
using System.Collections.Generic;
using System.Linq;

using Galretor.Utilities.Geometry;
using Galretor.Maps.Base;
using Galretor.Controls.Utilities;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    /// <summary>
    /// Auxiliar class used to save a list of simulations created and available to the user.
    /// Can be serialized and saved to a file or used in the program.
    /// </summary>
    [Serializable]
    public class Simulations : Serializable<Simulations>
    {
        /// <summary>
        /// Coliform Model's list of simulations available.
        /// </summary>
        private List<ColiformSimulation> coliformSimulations;

        /// <summary>
        /// Oil Model's list of simulations available.
        /// </summary>
        private List<OilSimulation> oilSimulations;

        /// <summary>
        /// Generic Lagrangean Model's list of simulations available.
        /// </summary>
        public List<LagrangeanSimulation> LagrangeanSimulations { get; set; }

        /// <summary>
        /// Indexer to the Lagrangean simulations filtered by type Oil using a lambda expression.
        /// </summary>
        public List<OilSimulation> OilSimulations
        {
            // The filter runs only while the cached list is null. Once set, later changes to
            // LagrangeanSimulations are not reflected. When LagrangeanSimulations is empty, the
            // cached field is returned as is.
            get
            {
                if (LagrangeanSimulations.Count > 0)
                {
                    if (oilSimulations == null)
                        oilSimulations = LagrangeanSimulations.Where(p => p is OilSimulation).Select(p => (OilSimulation)p).ToList<OilSimulation>();
                }

                return oilSimulations;
            }
        }

        /// <summary>
        /// Indexer to the Lagrangean simulations filtered by type Coliform using a lambda expression.
        /// </summary>
        public List<ColiformSimulation> ColiformSimulations
        {
            // Same caching rule as OilSimulations: the filtered list is built once and reused.
            get
            {
                if (LagrangeanSimulations.Count > 0)
                {
                    if (coliformSimulations == null)
                        coliformSimulations = LagrangeanSimulations.Where(p => p is ColiformSimulation).Select(p => (ColiformSimulation)p).ToList<ColiformSimulation>();
                }
                
                return coliformSimulations;
            }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Simulations()
        {
            // Both cached lists start empty and non-null, so after construction the getters return
            // these empty lists rather than a filtered result.
            coliformSimulations = new List<ColiformSimulation>();
            oilSimulations = new List<OilSimulation>();
            LagrangeanSimulations = new List<LagrangeanSimulation>();
        }

        public void CreateSimulation()
        { }
    }
}
