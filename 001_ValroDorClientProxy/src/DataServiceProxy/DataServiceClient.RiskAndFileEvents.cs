/*
 * Declares the completion events that callers subscribe to for the water-model, scenario, risk,
 * file and parameter operations of the data service client. Each event follows the same path as
 * GetAllDistributionsCompleted in the time-series code of this class. A completion callback raises
 * the event only when a handler is attached, and passes on the call's results, error, cancellation
 * flag and user state.
 */
namespace ValroDor.Client.Proxy.DataServiceProxy {
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.ServiceModel;
    
    
    public partial class DataServiceClient : System.ServiceModel.ClientBase<IDataService>, IDataService {
        
        public event System.EventHandler<GetWaterCadObjectsCompletedEventArgs> GetWaterCadObjectsCompleted;
        
        public event System.EventHandler<GetWaterCadObjectsExistingFileCompletedEventArgs> GetWaterCadObjectsExistingFileCompleted;
        
        public event System.EventHandler<GetWaterCadPatternsCompletedEventArgs> GetWaterCadPatternsCompleted;
        
        public event System.EventHandler<GetWaterGemsSourcesCompletedEventArgs> GetWaterGemsSourcesCompleted;
        
        public event System.EventHandler<GetWaterGemsStructuresCompletedEventArgs> GetWaterGemsStructuresCompleted;
        
        public event System.EventHandler<GetWaterCadSchedulesCompletedEventArgs> GetWaterCadSchedulesCompleted;
        
        public event System.EventHandler<GetScenariosCompletedEventArgs> GetScenariosCompleted;
        
        public event System.EventHandler<GetRisksCompletedEventArgs> GetRisksCompleted;
        
        public event System.EventHandler<GetRiskByIdCompletedEventArgs> GetRiskByIdCompleted;
        
        public event System.EventHandler<GetRiskTransformationsCompletedEventArgs> GetRiskTransformationsCompleted;
        
        public event System.EventHandler<GetRiskCombinationsCompletedEventArgs> GetRiskCombinationsCompleted;
        
        public event System.EventHandler<GetFilesCompletedEventArgs> GetFilesCompleted;
        
        public event System.EventHandler<GetAllFilesAsTransferObjectCompletedEventArgs> GetAllFilesAsTransferObjectCompleted;
        
        public event System.EventHandler<GetAllFilesAsIListCompletedEventArgs> GetAllFilesAsIListCompleted;
        
        public event System.EventHandler<GetAllFilesByIdCompletedEventArgs> GetAllFilesByIdCompleted;
        
        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs rather than a typed args class, so handlers
        /// receive only Error, Cancelled and UserState and no result value. Check Error before
        /// assuming the delete succeeded.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteFileByIdCompleted;
        
        public event System.EventHandler<GetParametersFromFileCompletedEventArgs> GetParametersFromFileCompleted;
        
        /// <summary>
        /// Like the delete event, the save notification carries no payload; a failure appears only
        /// through the Error property.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveFilesAndParametersCompleted;
        
        public event System.EventHandler<GetParametersUnitsCompletedEventArgs> GetParametersUnitsCompleted;
        
        /// <summary>
        /// The save, update and delete parameter events likewise carry no result, and the same
        /// Error check applies to each of them.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveParameterCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateParameterCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteParameterCompleted;
    }
}
