/*
 * Holds node and reach value lists for a network and works out the largest and smallest reach
 * values on demand; node values take no part in either result.
 */
using System.Collections.Generic;
using System.Linq;

namespace ValroDor.MetaData.Domain.Networks
{
    public class NetworkBaseData
    {
        #region [ Properties ]

            public IList<double> NodeValues { get; set; }

            #region [ Link Data Properties ]

                public IList<double> ReachValues { get; set; }                

            #endregion [ Link Data Properties ]            

            #region [ Aggregated Data Properties ]

                public double Maximum 
                { 
                    get 
                    {
                        // Sorts the whole list on every read and takes the first item, so
                        // ReachValues {3, 7, 5} gives 7; an empty list makes First throw
                        // InvalidOperationException.
                        return ReachValues.OrderByDescending(d => d)
                                          .First();
                    } 
                }
                public double Mininum 
                { 
                    get 
                    {
                        // Uses the same approach in ascending order, so {3, 7, 5} gives 3, and an
                        // empty list also throws.
                        return ReachValues.OrderBy(d => d)
                                          .First();                        
                    } 
                }

            #endregion [ Aggregated Data Properties ]

        #endregion


        #region [ Constructors ]

        public NetworkBaseData()
        {
            NodeValues = new List<double>();
            ReachValues = new List<double>();            
        }

        #endregion [ Constructors ]

    }
}
