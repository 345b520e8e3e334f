namespace LanleTix.AR.Service {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DepartmentCreate", Namespace="http://register.nhn.no/CommunicationParty")]
    public class DepartmentCreate : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Code BusinessTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ElectronicAddress[] ElectronicAddressesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ParentHerIdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private PhysicalAddress[] PhysicalAddressesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Period ValidField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public Code BusinessType {
            get {
                return this.BusinessTypeField;
            }

            set {
                if ((global::System.Object.ReferenceEquals(this.BusinessTypeField, value) != true)) {
                
                    this.BusinessTypeField = value;
                    
                    this.RaisePropertyChanged("BusinessType");
                }
            }
        }
        
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string DisplayName {
            get {
                return this.DisplayNameField;
            }

            set {
                if ((global::System.Object.ReferenceEquals(this.DisplayNameField, value) != true)) {
                
                    this.DisplayNameField = value;

                    this.RaisePropertyChanged("DisplayName");
                }
            }
        }
        
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public ElectronicAddress[] ElectronicAddresses {
            get {
                return this.ElectronicAddressesField;
            }

            set {
                if ((global::System.Object.ReferenceEquals(this.ElectronicAddressesField, value) != true)) {
                
                    this.ElectronicAddressesField = value;
                    
                    this.RaisePropertyChanged("ElectronicAddresses");
                }
            }
        }
        
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public int ParentHerId {
            get {
                return this.ParentHerIdField;
            }

            set {
                if ((int.Equals(this.ParentHerIdField, value) != true)) {

                    this.ParentHerIdField = value;

                    this.RaisePropertyChanged("ParentHerId");
                }
            }
        }
        
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public PhysicalAddress[] PhysicalAddresses {
            get {
                return this.PhysicalAddressesField;
            }

            set {
                if ((global::System.Object.ReferenceEquals(this.PhysicalAddressesField, value) != true)) {
                
                    this.PhysicalAddressesField = value;
                    
                    this.RaisePropertyChanged("PhysicalAddresses");
                }
            }
        }
        
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public Period Valid {
            get {
                return this.ValidField;
            }

            set {
                if ((global::System.Object.ReferenceEquals(this.ValidField, value) != true)) {
                
                    this.ValidField = value;
                    
                    this.RaisePropertyChanged("Valid");
                }
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler dep7;
            dep7 = this.propertyChangedHandler;
            if ((dep7 != null)) {
                dep7((this), new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged { add { this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value))); } remove { this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value))); } }
        [global::System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if ((this.propertyChangedHandler != null)) {
                this.propertyChangedHandler(sender, e);
            }
        }
    }
}
