/*
 * Holds a network's base data together with the NetworkSW it belongs to. The constructor fills
 * BaseData, but Network stays null until a caller assigns it.
 */
using ValroDor.MetaData.Domain.HDFS;
using ValroDor.MetaData.Domain.Networks;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.MetaData.Domain.DrainageNetwork
{
   public class NetworkDataSW
   {
      #region Associations

      private ValroDor.MetaData.Domain.Networks.NetworkBaseData baseData;    
      private NetworkSW network;

      #endregion
      
      #region Constructor

      public NetworkDataSW()
      {
         // Creates base data up front so callers can read BaseData right after construction,
         // though the setter still accepts null.
         this.BaseData = new ValroDor.MetaData.Domain.Networks.NetworkBaseData();     
      }
      
      #endregion
      
      #region Properties

      public ValroDor.MetaData.Domain.Networks.NetworkBaseData BaseData
      {
         get { return this.baseData; }
         set { this.baseData = value; }
      }

      /// <summary>
      /// Has no default and is not checked, so it may be null.
      /// </summary>
      public NetworkSW Network
      {
         get { return this.network; }
         set { this.network = value; }
      }

      #endregion
   }
}
