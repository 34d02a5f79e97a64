#pragma warning disable 1591

namespace ValroDor.Client.Proxy.DBDataQueryServiceProxy {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchSolutions", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implement" +
        "ation")]
    [System.SerializableAttribute()]
    public partial class MatchSolutions : ValroDor.Client.Proxy.DBDataQueryServiceProxy.TypeMatchSolution {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.DBDataQueryServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.DBDataQueryServiceProxy.ListAggregationType ListAggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ValroDor.Client.Proxy.DBDataQueryServiceProxy.MatchSolution> ValuesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.DBDataQueryServiceProxy.AggregationType AggregationType {
            get {
                return this.AggregationTypeField;
            }
            set {
                if ((this.AggregationTypeField.Equals(value) != true)) {
                    this.AggregationTypeField = value;
                    this.RaisePropertyChanged("AggregationType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.DBDataQueryServiceProxy.ListAggregationType ListAggregationType {
            get {
                return this.ListAggregationTypeField;
            }
            set {
                if ((this.ListAggregationTypeField.Equals(value) != true)) {
                    this.ListAggregationTypeField = value;
                    this.RaisePropertyChanged("ListAggregationType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ValroDor.Client.Proxy.DBDataQueryServiceProxy.MatchSolution> Values {
            get {
                return this.ValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.ValuesField, value) != true)) {
                    this.ValuesField = value;
                    this.RaisePropertyChanged("Values");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeMatchModel", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implement" +
        "ation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.DBDataQueryServiceProxy.MatchModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.DBDataQueryServiceProxy.MatchModels))]
    public partial class TypeMatchModel : ValroDor.Client.Proxy.DBDataQueryServiceProxy.TypeMatch {
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchModel", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implement" +
        "ation")]
    public partial class MatchModel : ValroDor.Client.Proxy.DBDataQueryServiceProxy.TypeMatchModel {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.DBDataQueryServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.DBDataQueryServiceProxy.EqualityType EqualityTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.DBDataQueryServiceProxy.Model ModelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.DBDataQueryServiceProxy.AggregationType AggregationType {
            get {
                return this.AggregationTypeField;
            }
            set {
                if ((this.AggregationTypeField.Equals(value) != true)) {
                    this.AggregationTypeField = value;
                    this.RaisePropertyChanged("AggregationType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.DBDataQueryServiceProxy.EqualityType EqualityType {
            get {
                return this.EqualityTypeField;
            }
            set {
                if ((this.EqualityTypeField.Equals(value) != true)) {
                    this.EqualityTypeField = value;
                    this.RaisePropertyChanged("EqualityType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.DBDataQueryServiceProxy.Model Model {
            get {
                return this.ModelField;
            }
            set {
                if ((object.ReferenceEquals(this.ModelField, value) != true)) {
                    this.ModelField = value;
                    this.RaisePropertyChanged("Model");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchModels", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implement" +
        "ation")]
    public partial class MatchModels : ValroDor.Client.Proxy.DBDataQueryServiceProxy.TypeMatchModel {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.DBDataQueryServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.DBDataQueryServiceProxy.ListAggregationType ListAggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ValroDor.Client.Proxy.DBDataQueryServiceProxy.MatchModel> ValuesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.DBDataQueryServiceProxy.AggregationType AggregationType {
            get {
                return this.AggregationTypeField;
            }
            set {
                if ((this.AggregationTypeField.Equals(value) != true)) {
                    this.AggregationTypeField = value;
                    this.RaisePropertyChanged("AggregationType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.DBDataQueryServiceProxy.ListAggregationType ListAggregationType {
            get {
                return this.ListAggregationTypeField;
            }
            set {
                if ((this.ListAggregationTypeField.Equals(value) != true)) {
                    this.ListAggregationTypeField = value;
                    this.RaisePropertyChanged("ListAggregationType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ValroDor.Client.Proxy.DBDataQueryServiceProxy.MatchModel> Values {
            get {
                return this.ValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.ValuesField, value) != true)) {
                    this.ValuesField = value;
                    this.RaisePropertyChanged("Values");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeMatchProvider", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implement" +
        "ation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.DBDataQueryServiceProxy.MatchProvider))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.DBDataQueryServiceProxy.MatchProviders))]
    public partial class TypeMatchProvider : ValroDor.Client.Proxy.DBDataQueryServiceProxy.TypeMatch {
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchProvider", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implement" +
        "ation")]
    public partial class MatchProvider : ValroDor.Client.Proxy.DBDataQueryServiceProxy.TypeMatchProvider {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.DBDataQueryServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.DBDataQueryServiceProxy.EqualityType EqualityTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.DBDataQueryServiceProxy.Provider ProviderField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.DBDataQueryServiceProxy.AggregationType AggregationType {
            get {
                return this.AggregationTypeField;
            }
            set {
                if ((this.AggregationTypeField.Equals(value) != true)) {
                    this.AggregationTypeField = value;
                    this.RaisePropertyChanged("AggregationType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.DBDataQueryServiceProxy.EqualityType EqualityType {
            get {
                return this.EqualityTypeField;
            }
            set {
                if ((this.EqualityTypeField.Equals(value) != true)) {
                    this.EqualityTypeField = value;
                    this.RaisePropertyChanged("EqualityType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.DBDataQueryServiceProxy.Provider Provider {
            get {
                return this.ProviderField;
            }
            set {
                if ((object.ReferenceEquals(this.ProviderField, value) != true)) {
                    this.ProviderField = value;
                    this.RaisePropertyChanged("Provider");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchProviders", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implement" +
        "ation")]
    public partial class MatchProviders : ValroDor.Client.Proxy.DBDataQueryServiceProxy.TypeMatchProvider {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.DBDataQueryServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.DBDataQueryServiceProxy.ListAggregationType ListAggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ValroDor.Client.Proxy.DBDataQueryServiceProxy.MatchProvider> ValuesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.DBDataQueryServiceProxy.AggregationType AggregationType {
            get {
                return this.AggregationTypeField;
            }
            set {
                if ((this.AggregationTypeField.Equals(value) != true)) {
                    this.AggregationTypeField = value;
                    this.RaisePropertyChanged("AggregationType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.DBDataQueryServiceProxy.ListAggregationType ListAggregationType {
            get {
                return this.ListAggregationTypeField;
            }
            set {
                if ((this.ListAggregationTypeField.Equals(value) != true)) {
                    this.ListAggregationTypeField = value;
                    this.RaisePropertyChanged("ListAggregationType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ValroDor.Client.Proxy.DBDataQueryServiceProxy.MatchProvider> Values {
            get {
                return this.ValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.ValuesField, value) != true)) {
                    this.ValuesField = value;
                    this.RaisePropertyChanged("Values");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeMatchStorage", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implement" +
        "ation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.DBDataQueryServiceProxy.MatchStorage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.DBDataQueryServiceProxy.MatchStorages))]
    public partial class TypeMatchStorage : ValroDor.Client.Proxy.DBDataQueryServiceProxy.TypeMatch {
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchStorage", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implement" +
        "ation")]
    public partial class MatchStorage : ValroDor.Client.Proxy.DBDataQueryServiceProxy.TypeMatchStorage {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.DBDataQueryServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.DBDataQueryServiceProxy.ComparisonType ComparisonTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.DBDataQueryServiceProxy.EqualityType EqualityTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.DBDataQueryServiceProxy.TypeStorage TypeStorageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.DBDataQueryServiceProxy.AggregationType AggregationType {
            get {
                return this.AggregationTypeField;
            }
            set {
                if ((this.AggregationTypeField.Equals(value) != true)) {
                    this.AggregationTypeField = value;
                    this.RaisePropertyChanged("AggregationType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.DBDataQueryServiceProxy.ComparisonType ComparisonType {
            get {
                return this.ComparisonTypeField;
            }
            set {
                if ((this.ComparisonTypeField.Equals(value) != true)) {
                    this.ComparisonTypeField = value;
                    this.RaisePropertyChanged("ComparisonType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.DBDataQueryServiceProxy.EqualityType EqualityType {
            get {
                return this.EqualityTypeField;
            }
            set {
                if ((this.EqualityTypeField.Equals(value) != true)) {
                    this.EqualityTypeField = value;
                    this.RaisePropertyChanged("EqualityType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.DBDataQueryServiceProxy.TypeStorage TypeStorage {
            get {
                return this.TypeStorageField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeStorageField, value) != true)) {
                    this.TypeStorageField = value;
                    this.RaisePropertyChanged("TypeStorage");
                }
            }
        }
    }
}

#pragma warning restore 1591
