/*
 * Pairs a Model with an equality type and an aggregation type behind the IMatchModel contract. The
 * three properties are independent and their setters take values unchecked, so nothing here
 * enforces how they combine.
 */
namespace Galretor.Utilities.DataStructures
{
    public class MatchModel : IMatchModel
    {
        private Model      model;
        private EqualityType  equalityType;
        private AggregationType aggregationType;

        public Model Model
        {
            get { return this.model;  }
            set { this.model = value; }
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
