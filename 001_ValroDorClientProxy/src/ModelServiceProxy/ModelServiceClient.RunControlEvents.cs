/*
 * Exposes completion notifications for the service client's run-control operations: starting and
 * stopping cyclic data sources, models, FTP, HTTP and OPC data transfers, custom runs and
 * scenarios, plus listing OPC servers. Each public event uses explicit add and remove accessors
 * that pass subscribers to a private delegate field of the same partial class. Whichever code
 * invokes those fields decides when, and on which thread, handlers run. Each field is the only
 * state its event shares.
 */
namespace ValroDor.Client.Proxy.ModelServiceProxy {
    
    
    public partial class ModelServiceClient : System.ServiceModel.ClientBase<IModelService>, IModelService {
        
        /// <summary>
        /// Handlers receive AsyncCompletedEventArgs, which exposes only Error, Cancelled and
        /// UserState. This event and the others of that type therefore report success, failure or
        /// cancellation but carry no returned value.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartCyclicDataSourceCompleted {
            // Adding with += combines delegates, so subscribing the same handler twice makes it
            // run twice per notification, and adding null leaves the list unchanged.
            add { this.startCyclicDataSourceCompleted += value; }
            // Removing with -= takes off only the last matching registration, and removing a
            // handler that was never added does nothing and throws nothing.
            remove { this.startCyclicDataSourceCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopCyclicDataSourceCompleted {
            add { this.stopCyclicDataSourceCompleted += value; }
            remove { this.stopCyclicDataSourceCompleted -= value; }
        }
        
        /// <summary>
        /// Each start and stop pair, such as StartCyclicDataSourceCompleted and
        /// StopCyclicDataSourceCompleted, keeps separate fields, so a handler on one is never
        /// called for the other. Among these events, this custom-run event has no matching stop
        /// event.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartCustomCyclicDataSourceRunCompleted {
            add { this.startCustomCyclicDataSourceRunCompleted += value; }
            remove { this.startCustomCyclicDataSourceRunCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartModelsCompleted {
            add { this.startModelsCompleted += value; }
            remove { this.startModelsCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopModelsCompleted {
            add { this.stopModelsCompleted += value; }
            remove { this.stopModelsCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartFTPCompleted {
            add { this.startFTPCompleted += value; }
            remove { this.startFTPCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopFTPCompleted {
            add { this.stopFTPCompleted += value; }
            remove { this.stopFTPCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartHttpCompleted {
            add { this.startHttpCompleted += value; }
            remove { this.startHttpCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopHttpCompleted {
            add { this.stopHttpCompleted += value; }
            remove { this.stopHttpCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartOPCDataTransferCompleted {
            add { this.startOPCDataTransferCompleted += value; }
            remove { this.startOPCDataTransferCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopOPCDataTransferCompleted {
            add { this.stopOPCDataTransferCompleted += value; }
            remove { this.stopOPCDataTransferCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartSingleOPCDataTransferCompleted {
            add { this.startSingleOPCDataTransferCompleted += value; }
            remove { this.startSingleOPCDataTransferCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopSingleOPCDataTransferCompleted {
            add { this.stopSingleOPCDataTransferCompleted += value; }
            remove { this.stopSingleOPCDataTransferCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartCustomModelRunCompleted {
            add { this.startCustomModelRunCompleted += value; }
            remove { this.startCustomModelRunCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DownloadCustomRunCompleted {
            add { this.downloadCustomRunCompleted += value; }
            remove { this.downloadCustomRunCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CreateWgemsScenarioCompleted {
            add { this.createWgemsScenarioCompleted += value; }
            remove { this.createWgemsScenarioCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteScenarioCompleted {
            add { this.deleteScenarioCompleted += value; }
            remove { this.deleteScenarioCompleted -= value; }
        }
        
        /// <summary>
        /// Every scenario event (create, delete, start, stop and execute) has its own field, so a
        /// caller watching a full scenario lifecycle must subscribe to each one it cares about.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartScenarioCompleted {
            add { this.startScenarioCompleted += value; }
            remove { this.startScenarioCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopScenarioCompleted {
            add { this.stopScenarioCompleted += value; }
            remove { this.stopScenarioCompleted -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ExecuteScenarioCompleted {
            add { this.executeScenarioCompleted += value; }
            remove { this.executeScenarioCompleted -= value; }
        }
        
        /// <summary>
        /// Unlike every other event in this file, this one is typed with
        /// GetOPCServersCompletedEventArgs rather than plain AsyncCompletedEventArgs. Its handlers
        /// therefore use that args type.
        /// </summary>
        public event System.EventHandler<GetOPCServersCompletedEventArgs> GetOPCServersCompleted {
            add { this.getOPCServersCompleted += value; }
            remove { this.getOPCServersCompleted -= value; }
        }
    }
}
