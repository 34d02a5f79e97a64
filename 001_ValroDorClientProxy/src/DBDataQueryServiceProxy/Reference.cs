namespace ValroDor.Client.Proxy.DBDataQueryServiceProxy {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataRequest", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.SerializableAttribute()]
    public class DataRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<TypeMatch> TypeMatchsField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<TypeMatch> TypeMatchs {
            get {
                return this.TypeMatchsField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeMatchsField, value) != true)) {
                    this.TypeMatchsField = value;
                    this.RaisePropertyChanged("TypeMatchs");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler combine = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged2, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combine, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged, propertyChanged2) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler remove = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, remove, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged, propertyChanged2) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeMatch", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeMatchCoordinatePoint))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchCoordinatePoint))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchCoordinatePoints))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeMatchTime))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchTime))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchStorage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchVariables))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchSolution))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchSolutions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeMatchModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchModels))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeMatchProvider))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchProvider))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchProviders))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeMatchStorage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeMatchSolution))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchStorages))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchTimes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchOfflineSource))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeMatchOfflineSource))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeMatchVariable))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchVariable))]
    [System.SerializableAttribute()]
    public class TypeMatch : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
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
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler combine = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged2, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combine, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged, propertyChanged2) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler remove = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, remove, propertyChanged2);
                }
                while ((object.ReferenceEquals(propertyChanged, propertyChanged2) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeMatchCoordinatePoint", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchCoordinatePoint))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchCoordinatePoints))]
    [System.SerializableAttribute()]
    public class TypeMatchCoordinatePoint : TypeMatch {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchCoordinatePoint", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.SerializableAttribute()]
    public class MatchCoordinatePoint : TypeMatchCoordinatePoint {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IntersectType IntersectTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TypeCoordinatePoint TypeCoordinatePointField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AggregationType AggregationType {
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
        public IntersectType IntersectType {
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
        public TypeCoordinatePoint TypeCoordinatePoint {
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchCoordinatePoints", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.SerializableAttribute()]
    public class MatchCoordinatePoints : TypeMatchCoordinatePoint {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ListAggregationType ListAggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<MatchCoordinatePoint> ValuesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AggregationType AggregationType {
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
        public ListAggregationType ListAggregationType {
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
        public System.Collections.Generic.List<MatchCoordinatePoint> Values {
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeMatchTime", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchTime))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchTimes))]
    [System.SerializableAttribute()]
    public class TypeMatchTime : TypeMatch {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchTime", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.SerializableAttribute()]
    public class MatchTime : TypeMatchTime {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IntersectType IntersectTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TypeTime TypeTimeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AggregationType AggregationType {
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
        public IntersectType IntersectType {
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
        public TypeTime TypeTime {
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchTimes", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.SerializableAttribute()]
    public class MatchTimes : TypeMatchTime {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ListAggregationType ListAggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<MatchTime> ValuesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AggregationType AggregationType {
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
        public ListAggregationType ListAggregationType {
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
        public System.Collections.Generic.List<MatchTime> Values {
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeMatchSolution", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchSolution))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MatchSolutions))]
    [System.SerializableAttribute()]
    public class TypeMatchSolution : TypeMatch {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatchSolution", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [System.SerializableAttribute()]
    public class MatchSolution : TypeMatchSolution {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AggregationType AggregationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EqualityType EqualityTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Solution SolutionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AggregationType AggregationType {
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
        public EqualityType EqualityType {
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
        public Solution Solution {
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
}
