/*
 * Holds value lists for pumps, orifices, weirs and outlets, alongside the shared node and reach
 * values in BaseData, and links them to a NetworkSWMM.
 */
using System.Collections.Generic;
using ValroDor.MetaData.Domain.Networks;

namespace ValroDor.MetaData.Domain.DrainageNetwork
{
    public class NetworkDataSWMM
    {
        #region [ Properties ]

            public NetworkBaseData BaseData { get; set; }

            #region [ Link Data Properties ]

                public IList<double> PumpValues { get; set; }

                public IList<double> OrificesValues { get; set; }

                public IList<double> WeirsValues { get; set; }

            #endregion [ Link Data Properties ]

            public IList<double> OutletsValues { get; set; }

            /// <summary>
            /// Network that links all the Network Data
            /// </summary>
            public NetworkSWMM Network { get; set; }

        #endregion [ Properties ]

        #region [ Constructors ]

        public NetworkDataSWMM()
        {	
            // Every collection starts empty rather than null, so callers can add values at once;
            // Network is not set here and stays null until it is assigned.
            this.BaseData = new NetworkBaseData();
            this.PumpValues = new List<double>();
            this.OrificesValues = new List<double>();
            this.WeirsValues = new List<double>();
            this.OutletsValues = new List<double>();
        }

        #endregion [ Constructors ]

    }
}
