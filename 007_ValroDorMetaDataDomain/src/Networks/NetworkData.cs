
namespace ValroDor.MetaData.Domain.Networks
{
    public class NetworkData
    {
        #region [ Properties ]

            /// <summary>
            /// Data of the network
            /// </summary>
            public NetworkBaseData BaseData { get; set; }
            
            /// <summary>
            /// Network that links all the Network Data
            /// </summary>
            public Network Network { get; set; }

        #endregion [ Properties ]

        #region [ Constructors ]

            /// <summary>
            /// BaseData starts as an empty NetworkBaseData so that its lists are ready for use.
            /// Network is left null until it is assigned.
            /// </summary>
            public NetworkData()
            {	
                this.BaseData = new NetworkBaseData();
            }

        #endregion [ Constructors ]
    }
}
