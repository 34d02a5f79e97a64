/*
 * An HDFFile that also keeps a reference to a NetworkSW, which stays null until set.
 */
using ValroDor.MetaData.Domain.DrainageNetwork;

namespace ValroDor.MetaData.Domain.HDFS
{
   public class NetworkBasedHDFFileSW : HDFFile
   {
      #region Associations

      private NetworkSW network;

      #endregion
      
      #region Constructor

      public NetworkBasedHDFFileSW()
         : base()
      {      
      }

      #endregion
      
      #region Properties

      /// <summary>
      /// Virtual, so derived classes can override how the network is read or stored.
      /// </summary>
      public virtual NetworkSW Network
      {
         get { return this.network; }
         set { this.network = value; }
      }

      #endregion
   }
}
