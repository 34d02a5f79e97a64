/*
 * Pairs a Provider with an equality type and an aggregation type behind IMatchProvider, mirroring
 * MatchModel field for field. Setters store values unchecked, so any combination, including an
 * unset provider, is allowed.
 */
namespace Galretor.Utilities.DataStructures
{
    public class MatchProvider : IMatchProvider
    {
        private Provider      provider;
        private EqualityType  equalityType;
        private AggregationType aggregationType;

        public Provider Provider
        {
            get { return this.provider;  }
            set { this.provider = value; }
        }

        public EqualityType EqualityType
        {
            get { return this.equalityType;  }
            set { this.equalityType = value; }
        }

        public AggregationType AggregationType
        {
            get { return this.aggregationType;  }
            set { this.aggregationType = value; }
        }        
    }
}
