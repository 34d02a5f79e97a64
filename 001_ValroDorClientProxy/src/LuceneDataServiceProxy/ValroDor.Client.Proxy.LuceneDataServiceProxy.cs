namespace ValroDor.Client.Proxy.LuceneDataServiceProxy {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// TypeMatchTime is defined by XSD schema type 'TypeMatchTime'.
    /// <para>
    /// Optional properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeMatchTime", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchTime))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchTimes))]
    public class TypeMatchTime : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatch {
        
        public TypeMatchTime() {
        }
    }
    
    /// <summary>
    /// MatchTime is defined by XSD schema type 'MatchTime'.
    /// <para>
    /// Optional properties: 
    /// <br/>AggregationType, IntersectType, TypeTime
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchTime", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class MatchTime : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchTime {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.IntersectType IntersectTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeTime TypeTimeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.IntersectType IntersectType {
            get {
                return this.IntersectTypeField;
            }
            set {
                if ((this.IntersectTypeField.Equals(value) != true)) {
                    this.IntersectTypeField = value;
                    this.RaisePropertyChanged("IntersectType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeTime TypeTime {
            get {
                return this.TypeTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeTimeField, value) != true)) {
                    this.TypeTimeField = value;
                    this.RaisePropertyChanged("TypeTime");
                }
            }
        }
    }
    
    /// <summary>
    /// MatchTimes is defined by XSD schema type 'MatchTimes'.
    /// <para>
    /// Optional properties: 
    /// <br/>AggregationType, ListAggregationType, Values
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>Values
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchTimes", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class MatchTimes : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchTime {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.ListAggregationType ListAggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchTime> ValuesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.ListAggregationType ListAggregationType {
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
        public System.Collections.Generic.List<ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchTime> Values {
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
    
    /// <summary>
    /// TypeMatchSolution is defined by XSD schema type 'TypeMatchSolution'.
    /// <para>
    /// Optional properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeMatchSolution", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchSolution))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchSolutions))]
    public class TypeMatchSolution : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatch {
        
        public TypeMatchSolution() {
        }
    }
    
    /// <summary>
    /// MatchSolution is defined by XSD schema type 'MatchSolution'.
    /// <para>
    /// Optional properties: 
    /// <br/>AggregationType, EqualityType, Solution
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchSolution", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class MatchSolution : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchSolution {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.EqualityType EqualityTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.Solution SolutionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.EqualityType EqualityType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.Solution Solution {
            get {
                return this.SolutionField;
            }
            set {
                if ((object.ReferenceEquals(this.SolutionField, value) != true)) {
                    this.SolutionField = value;
                    this.RaisePropertyChanged("Solution");
                }
            }
        }
    }
    
    /// <summary>
    /// MatchSolutions is defined by XSD schema type 'MatchSolutions'.
    /// <para>
    /// Optional properties: 
    /// <br/>AggregationType, ListAggregationType, Values
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>Values
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchSolutions", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class MatchSolutions : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchSolution {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.ListAggregationType ListAggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchSolution> ValuesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.ListAggregationType ListAggregationType {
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
        public System.Collections.Generic.List<ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchSolution> Values {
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
    
    /// <summary>
    /// TypeMatchModel is defined by XSD schema type 'TypeMatchModel'.
    /// <para>
    /// Optional properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeMatchModel", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchModels))]
    public class TypeMatchModel : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatch {
        
        public TypeMatchModel() {
        }
    }
    
    /// <summary>
    /// MatchModel is defined by XSD schema type 'MatchModel'.
    /// <para>
    /// Optional properties: 
    /// <br/>AggregationType, EqualityType, Model
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchModel", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class MatchModel : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchModel {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.EqualityType EqualityTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.Model ModelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.EqualityType EqualityType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.Model Model {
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
    
    /// <summary>
    /// MatchModels is defined by XSD schema type 'MatchModels'.
    /// <para>
    /// Optional properties: 
    /// <br/>AggregationType, ListAggregationType, Values
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>Values
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchModels", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class MatchModels : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchModel {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.ListAggregationType ListAggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchModel> ValuesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.ListAggregationType ListAggregationType {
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
        public System.Collections.Generic.List<ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchModel> Values {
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
    
    /// <summary>
    /// TypeMatchProvider is defined by XSD schema type 'TypeMatchProvider'.
    /// <para>
    /// Optional properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeMatchProvider", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchProvider))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchProviders))]
    public class TypeMatchProvider : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatch {
        
        public TypeMatchProvider() {
        }
    }
    
    /// <summary>
    /// MatchProvider is defined by XSD schema type 'MatchProvider'.
    /// <para>
    /// Optional properties: 
    /// <br/>AggregationType, EqualityType, Provider
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchProvider", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class MatchProvider : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchProvider {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.EqualityType EqualityTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.Provider ProviderField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.EqualityType EqualityType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.Provider Provider {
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
    
    /// <summary>
    /// MatchProviders is defined by XSD schema type 'MatchProviders'.
    /// <para>
    /// Optional properties: 
    /// <br/>AggregationType, ListAggregationType, Values
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>Values
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchProviders", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class MatchProviders : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchProvider {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.ListAggregationType ListAggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchProvider> ValuesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.ListAggregationType ListAggregationType {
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
        public System.Collections.Generic.List<ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchProvider> Values {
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
    
    /// <summary>
    /// TypeMatchStorage is defined by XSD schema type 'TypeMatchStorage'.
    /// <para>
    /// Optional properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeMatchStorage", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchStorage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchStorages))]
    public class TypeMatchStorage : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatch {
        
        public TypeMatchStorage() {
        }
    }
    
    /// <summary>
    /// MatchStorage is defined by XSD schema type 'MatchStorage'.
    /// <para>
    /// Optional properties: 
    /// <br/>AggregationType, ComparisonType, EqualityType, TypeStorage
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchStorage", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class MatchStorage : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchStorage {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.ComparisonType ComparisonTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.EqualityType EqualityTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeStorage TypeStorageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.ComparisonType ComparisonType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.EqualityType EqualityType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeStorage TypeStorage {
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
    
    /// <summary>
    /// MatchStorages is defined by XSD schema type 'MatchStorages'.
    /// <para>
    /// Optional properties: 
    /// <br/>AggregationType, ListAggregationType, Values
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>Values
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchStorages", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class MatchStorages : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchStorage {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.ListAggregationType ListAggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchStorage> ValuesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.ListAggregationType ListAggregationType {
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
        public System.Collections.Generic.List<ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchStorage> Values {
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
    
    /// <summary>
    /// TypeMatchVariable is defined by XSD schema type 'TypeMatchVariable'.
    /// <para>
    /// Optional properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeMatchVariable", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchVariable))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchVariables))]
    public class TypeMatchVariable : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatch {
        
        public TypeMatchVariable() {
        }
    }
    
    /// <summary>
    /// MatchVariable is defined by XSD schema type 'MatchVariable'.
    /// <para>
    /// Optional properties: 
    /// <br/>AggregationType, EqualityType, Variable
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchVariable", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class MatchVariable : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchVariable {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.EqualityType EqualityTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.Variable VariableField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.EqualityType EqualityType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.Variable Variable {
            get {
                return this.VariableField;
            }
            set {
                if ((object.ReferenceEquals(this.VariableField, value) != true)) {
                    this.VariableField = value;
                    this.RaisePropertyChanged("Variable");
                }
            }
        }
    }
    
    /// <summary>
    /// MatchVariables is defined by XSD schema type 'MatchVariables'.
    /// <para>
    /// Optional properties: 
    /// <br/>AggregationType, ListAggregationType, Values
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>Values
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchVariables", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class MatchVariables : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchVariable {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.ListAggregationType ListAggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchVariable> ValuesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.ListAggregationType ListAggregationType {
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
        public System.Collections.Generic.List<ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchVariable> Values {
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
    
    /// <summary>
    /// TypeMatchCoordinatePoint is defined by XSD schema type 'TypeMatchCoordinatePoint'.
    /// <para>
    /// Optional properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeMatchCoordinatePoint", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchCoordinatePoint))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchCoordinatePoints))]
    public class TypeMatchCoordinatePoint : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatch {
        
        public TypeMatchCoordinatePoint() {
        }
    }
    
    /// <summary>
    /// MatchCoordinatePoint is defined by XSD schema type 'MatchCoordinatePoint'.
    /// <para>
    /// Optional properties: 
    /// <br/>AggregationType, IntersectType, TypeCoordinatePoint
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchCoordinatePoint", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class MatchCoordinatePoint : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchCoordinatePoint {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.IntersectType IntersectTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeCoordinatePoint TypeCoordinatePointField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.IntersectType IntersectType {
            get {
                return this.IntersectTypeField;
            }
            set {
                if ((this.IntersectTypeField.Equals(value) != true)) {
                    this.IntersectTypeField = value;
                    this.RaisePropertyChanged("IntersectType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeCoordinatePoint TypeCoordinatePoint {
            get {
                return this.TypeCoordinatePointField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeCoordinatePointField, value) != true)) {
                    this.TypeCoordinatePointField = value;
                    this.RaisePropertyChanged("TypeCoordinatePoint");
                }
            }
        }
    }
    
    /// <summary>
    /// MatchCoordinatePoints is defined by XSD schema type 'MatchCoordinatePoints'.
    /// <para>
    /// Optional properties: 
    /// <br/>AggregationType, ListAggregationType, Values
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>Values
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchCoordinatePoints", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class MatchCoordinatePoints : ValroDor.Client.Proxy.LuceneDataServiceProxy.TypeMatchCoordinatePoint {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValroDor.Client.Proxy.LuceneDataServiceProxy.ListAggregationType ListAggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchCoordinatePoint> ValuesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.AggregationType AggregationType {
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
        public ValroDor.Client.Proxy.LuceneDataServiceProxy.ListAggregationType ListAggregationType {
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
        public System.Collections.Generic.List<ValroDor.Client.Proxy.LuceneDataServiceProxy.MatchCoordinatePoint> Values {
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
    
    /// <summary>
    /// TypeTime is defined by XSD schema type 'TypeTime'.
    /// <para>
    /// Optional properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Array and Dictionary properties: 
    /// <br/>none
    /// </para>
    /// <para>
    /// Simple content: no
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is basically a property bag and may be used in
    /// databinding operations.
    /// </para>
    /// </remarks>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeTime", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.TimeInterval))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValroDor.Client.Proxy.LuceneDataServiceProxy.Time))]
    public class TypeTime : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler currentHandler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler expectedHandler;
                do {
                    expectedHandler = currentHandler;
                    System.ComponentModel.PropertyChangedEventHandler updatedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(expectedHandler, value)));
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, updatedHandler, expectedHandler);
                }
                while ((object.ReferenceEquals(currentHandler, expectedHandler) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler currentHandler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler expectedHandler;
                do {
                    expectedHandler = currentHandler;
                    System.ComponentModel.PropertyChangedEventHandler updatedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(expectedHandler, value)));
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, updatedHandler, expectedHandler);
                }
                while ((object.ReferenceEquals(currentHandler, expectedHandler) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler currentHandler = this.propertyChangedField;
            if ((currentHandler != null)) {
                currentHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
