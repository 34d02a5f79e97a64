namespace ValroDor.Client.Proxy.ModelServiceProxy {
    
    
    public partial class ModelServiceClient : System.ServiceModel.ClientBase<IModelService>, IModelService {
        
        /// <summary>
        /// Each completion event forwards add and remove to a single-letter delegate field declared
        /// elsewhere in this partial class, so raising the event means invoking that field;
        /// renaming a field without updating its accessor pair silently detaches subscribers.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartCyclicDataSourceCompleted {
            // Delegate += and -= create a new combined delegate and assign it back, so these
            // accessors take no lock; concurrent subscribe and unsubscribe from different threads
            // can lose a handler.
            add { this.f += value; }
            // Removing a handler that was never added leaves the field unchanged; removing the
            // last one sets the field to null, so any raise must check for null first.
            remove { this.f -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopCyclicDataSourceCompleted {
            add { this.g += value; }
            remove { this.g -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartCustomCyclicDataSourceRunCompleted {
            add { this.h += value; }
            remove { this.h -= value; }
        }
        
        /// <summary>
        /// Plain AsyncCompletedEventArgs carries only the error, cancellation flag and user state,
        /// so callers learn that the remote operation finished, not any result from it.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartModelsCompleted {
            add { this.i += value; }
            remove { this.i -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopModelsCompleted {
            add { this.j += value; }
            remove { this.j -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartFTPCompleted {
            add { this.k += value; }
            remove { this.k -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopFTPCompleted {
            add { this.l += value; }
            remove { this.l -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartHttpCompleted {
            add { this.m += value; }
            remove { this.m -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopHttpCompleted {
            add { this.n += value; }
            remove { this.n -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartOPCDataTransferCompleted {
            add { this.o += value; }
            remove { this.o -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopOPCDataTransferCompleted {
            add { this.p += value; }
            remove { this.p -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartSingleOPCDataTransferCompleted {
            add { this.q += value; }
            remove { this.q -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopSingleOPCDataTransferCompleted {
            add { this.r += value; }
            remove { this.r -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartCustomModelRunCompleted {
            add { this.s += value; }
            remove { this.s -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DownloadCustomRunCompleted {
            add { this.t += value; }
            remove { this.t -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CreateWgemsScenarioCompleted {
            add { this.u += value; }
            remove { this.u -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteScenarioCompleted {
            add { this.v += value; }
            remove { this.v -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartScenarioCompleted {
            add { this.w += value; }
            remove { this.w -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopScenarioCompleted {
            add { this.x += value; }
            remove { this.x -= value; }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ExecuteScenarioCompleted {
            add { this.y += value; }
            remove { this.y -= value; }
        }
        
        /// <summary>
        /// This is the only event here with a derived argument type, because the operation returns
        /// data; handlers should check Error and Cancelled before reading the result, since
        /// AsyncCompletedEventArgs throws on result access after a failure.
        /// </summary>
        public event System.EventHandler<GetOPCServersCompletedEventArgs> GetOPCServersCompleted {
            add { this.z += value; }
            remove { this.z -= value; }
        }
    }
}
