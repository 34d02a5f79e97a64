/*
 * Bundles six values (a coordinate point, a time interval, a solution, a model, a provider and
 * variables) in one mutable holder. Each property reads or writes only its own private field, so
 * none depends on another and they may be set in any order.
 */
namespace Galretor.Utilities.DataStructures
{
    public class DataInfo
    {
        private ICoordinatePoint  coordinatePoint;
        private TimeInterval      timeInterval;
        private Solution          solution;
        private Model             model;
        private Provider          provider;
        private Variables         variables;

        /// <summary>
        /// The property takes the name of the interface type it exposes, so callers read it as
        /// ICoordinatePoint rather than under a descriptive name.
        /// </summary>
        public ICoordinatePoint ICoordinatePoint
        {
            get { return this.coordinatePoint;  }
            set { this.coordinatePoint = value; }
        }

        public TimeInterval TimeInterval
        {
            get { return this.timeInterval;  }
            set { this.timeInterval = value; }
        }
                
        public Solution Solution
        {
            get { return this.solution;  }
            set { this.solution = value; }
        }

        public Model Model
        {
            get { return this.model;  }
            set { this.model = value; }
        }

        public Provider Provider
        {
            get { return this.provider;  }
            set { this.provider = value; }
        }

        public Variables Variables
        {
            get { return this.variables;  }
            set { this.variables = value; }
        }        
    }
}
