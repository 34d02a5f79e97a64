using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System;

namespace ValroDor.Client.Proxy.DBDataQueryServiceProxy {

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="MatchStorages", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class MatchStorages : TypeMatchStorage {
        
        [OptionalFieldAttribute()]
        private AggregationType AggregationTypeField;
        
        [OptionalFieldAttribute()]
        private ListAggregationType ListAggregationTypeField;
        
        [OptionalFieldAttribute()]
        private System.Collections.Generic.List<MatchStorage> ValuesField;
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<MatchStorage> Values {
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
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="TypeMatchOfflineSource", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [KnownTypeAttribute(typeof(MatchOfflineSource))]
    public class TypeMatchOfflineSource : TypeMatch {
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="MatchOfflineSource", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class MatchOfflineSource : TypeMatchOfflineSource {
        
        [OptionalFieldAttribute()]
        private string LocalDataFolderField;
        
        [DataMemberAttribute()]
        public string LocalDataFolder {
            get {
                return this.LocalDataFolderField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalDataFolderField, value) != true)) {
                    this.LocalDataFolderField = value;
                    this.RaisePropertyChanged("LocalDataFolder");
                }
            }
        }
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="TypeMatchVariable", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [KnownTypeAttribute(typeof(MatchVariable))]
    [KnownTypeAttribute(typeof(MatchVariables))]
    public class TypeMatchVariable : TypeMatch {
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="MatchVariable", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class MatchVariable : TypeMatchVariable {
        
        [OptionalFieldAttribute()]
        private AggregationType AggregationTypeField;
        
        [OptionalFieldAttribute()]
        private EqualityType EqualityTypeField;
        
        [OptionalFieldAttribute()]
        private Variable VariableField;
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public Variable Variable {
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
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="MatchVariables", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class MatchVariables : TypeMatchVariable {
        
        [OptionalFieldAttribute()]
        private AggregationType AggregationTypeField;
        
        [OptionalFieldAttribute()]
        private ListAggregationType ListAggregationTypeField;
        
        [OptionalFieldAttribute()]
        private System.Collections.Generic.List<MatchVariable> ValuesField;
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<MatchVariable> Values {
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
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="TypeCoordinatePoint", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [KnownTypeAttribute(typeof(CoordinatePoint))]
    [KnownTypeAttribute(typeof(CoordinatePointPolygon))]
    [KnownTypeAttribute(typeof(CoordinatePointArea))]
    public class TypeCoordinatePoint : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [OptionalFieldAttribute()]
        private CoordinateSystem CoordinateSystemField;
        
        [OptionalFieldAttribute()]
        private VerticalSystem VerticalSystemField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public CoordinateSystem CoordinateSystem {
            get {
                return this.CoordinateSystemField;
            }
            set {
                if ((this.CoordinateSystemField.Equals(value) != true)) {
                    this.CoordinateSystemField = value;
                    this.RaisePropertyChanged("CoordinateSystem");
                }
            }
        }
        
        [DataMemberAttribute()]
        public VerticalSystem VerticalSystem {
            get {
                return this.VerticalSystemField;
            }
            set {
                if ((this.VerticalSystemField.Equals(value) != true)) {
                    this.VerticalSystemField = value;
                    this.RaisePropertyChanged("VerticalSystem");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="CoordinatePointPolygon", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class CoordinatePointPolygon : TypeCoordinatePoint {
        
        [OptionalFieldAttribute()]
        private System.Collections.Generic.List<Point> ValuesField;
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<Point> Values {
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
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="CoordinatePointArea", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class CoordinatePointArea : TypeCoordinatePoint {
        
        [OptionalFieldAttribute()]
        private Point LowerLeftField;
        
        [OptionalFieldAttribute()]
        private Point UpperRightField;
        
        [DataMemberAttribute()]
        public Point LowerLeft {
            get {
                return this.LowerLeftField;
            }
            set {
                if ((object.ReferenceEquals(this.LowerLeftField, value) != true)) {
                    this.LowerLeftField = value;
                    this.RaisePropertyChanged("LowerLeft");
                }
            }
        }
        
        [DataMemberAttribute()]
        public Point UpperRight {
            get {
                return this.UpperRightField;
            }
            set {
                if ((object.ReferenceEquals(this.UpperRightField, value) != true)) {
                    this.UpperRightField = value;
                    this.RaisePropertyChanged("UpperRight");
                }
            }
        }
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="Point", Namespace="http://schemas.datacontract.org/2004/07/Galretor.Utilities.DataStructures")]
    public class Point : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<double> XField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<double> YField;
        
        [OptionalFieldAttribute()]
        private System.Nullable<double> ZField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<double> X {
            get {
                return this.XField;
            }
            set {
                if ((this.XField.Equals(value) != true)) {
                    this.XField = value;
                    this.RaisePropertyChanged("X");
                }
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<double> Y {
            get {
                return this.YField;
            }
            set {
                if ((this.YField.Equals(value) != true)) {
                    this.YField = value;
                    this.RaisePropertyChanged("Y");
                }
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<double> Z {
            get {
                return this.ZField;
            }
            set {
                if ((this.ZField.Equals(value) != true)) {
                    this.ZField = value;
                    this.RaisePropertyChanged("Z");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="TypeTime", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [KnownTypeAttribute(typeof(Time))]
    [KnownTypeAttribute(typeof(TimeInterval))]
    public class TypeTime : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="TimeInterval", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class TimeInterval : TypeTime {
        
        [OptionalFieldAttribute()]
        private System.DateTime EndField;
        
        [OptionalFieldAttribute()]
        private System.DateTime StartField;
        
        [DataMemberAttribute()]
        public System.DateTime End {
            get {
                return this.EndField;
            }
            set {
                if ((this.EndField.Equals(value) != true)) {
                    this.EndField = value;
                    this.RaisePropertyChanged("End");
                }
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime Start {
            get {
                return this.StartField;
            }
            set {
                if ((this.StartField.Equals(value) != true)) {
                    this.StartField = value;
                    this.RaisePropertyChanged("Start");
                }
            }
        }
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="TypeSolution", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [KnownTypeAttribute(typeof(Solution))]
    [KnownTypeAttribute(typeof(Solutions))]
    public class TypeSolution : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="Solutions", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class Solutions : TypeSolution {
        
        [OptionalFieldAttribute()]
        private System.Collections.Generic.List<Solution> ValuesField;
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<Solution> Values {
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
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="TypeModel", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    [KnownTypeAttribute(typeof(Model))]
    [KnownTypeAttribute(typeof(Models))]
    public class TypeModel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="Models", Namespace="http://schemas.datacontract.org/2004/07/FourDDataService.Implementation")]
    public class Models : TypeModel {
        
        [OptionalFieldAttribute()]
        private System.Collections.Generic.List<Model> ValuesField;
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<Model> Values {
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
}
