namespace Solvotia.Prometheus.Infrastructure.Library.SolutionProfileV2 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/pag/cab-profile/2.0")]
    [System.Xml.Serialization.XmlRootAttribute("SolutionProfile", Namespace="http://schemas.microsoft.com/pag/cab-profile/2.0", IsNullable=false)]
    public class SolutionProfileElement {
        private SectionElement[] sectionField;
        
        [System.Xml.Serialization.XmlElementAttribute("Section")]
        public SectionElement[] Section {
            get {
                return this.sectionField;
            }
            set {
                this.sectionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/pag/cab-profile/2.0")]
    public class SectionElement {
        
        private DependencyElement[] dependenciesField;
        
        private ModuleInfoElement[] modulesField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Dependency", IsNullable=false)]
        public DependencyElement[] Dependencies {
            get {
                return this.dependenciesField;
            }
            set {
                this.dependenciesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ModuleInfo", IsNullable=false)]
        public ModuleInfoElement[] Modules {
            get {
                return this.modulesField;
            }
            set {
                this.modulesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/pag/cab-profile/2.0")]
    public class DependencyElement {
        
        private string nameField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/pag/cab-profile/2.0")]
    public class RoleElement {
        
        private string allowField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Allow {
            get {
                return this.allowField;
            }
            set {
                this.allowField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/pag/cab-profile/2.0")]
    public class ModuleInfoElement {
        
        private DependencyElement[] dependenciesField;
        
        private RoleElement[] rolesField;
        
        private string assemblyFileField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Dependency", IsNullable=false)]
        public DependencyElement[] Dependencies {
            get {
                return this.dependenciesField;
            }
            set {
                this.dependenciesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Role", IsNullable=false)]
        public RoleElement[] Roles {
            get {
                return this.rolesField;
            }
            set {
                this.rolesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssemblyFile {
            get {
                return this.assemblyFileField;
            }
            set {
                this.assemblyFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
