namespace ValroDor.Client.Proxy.DataServiceProxy {
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.ServiceModel;
    using ValroDor.Domain.Models.TimeSeries;
    using ValroDor.Domain.Models.DataSources.Base;
    using ValroDor.Domain.Models.WaterCad;
    using ValroDor.Domain.Models.WaterGems;
    using ValroDor.Domain.Models.RiskManagement;
    using ValroDor.Domain.Models.Reporting;
    using ValroDor.Domain.Models.MetaData;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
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
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteFileByIdCompleted;
        
        public event System.EventHandler<GetParametersFromFileCompletedEventArgs> GetParametersFromFileCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveFilesAndParametersCompleted;
        
        public event System.EventHandler<GetParametersUnitsCompletedEventArgs> GetParametersUnitsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveParameterCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateParameterCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteParameterCompleted;
    }
}
