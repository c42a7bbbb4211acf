namespace DrateVio.Virtual.Services.WS.SolriRa.Opentech {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class sgrSensorTemperatura {
        
        private int nrSensorField;
        
        private int cdTpSensTempField;
        
        private int vlToleraSupField;
        
        private int vlIdealSupField;
        
        private int vlIdealInfField;
        
        private int vlToleraInfField;
        
        /// <remarks/>
        public int nrSensor {
            get {
                return this.nrSensorField;
            }
            set {
                this.nrSensorField = value;
            }
        }
        
        /// <remarks/>
        public int cdTpSensTemp {
            get {
                return this.cdTpSensTempField;
            }
            set {
                this.cdTpSensTempField = value;
            }
        }
        
        /// <remarks/>
        public int vlToleraSup {
            get {
                return this.vlToleraSupField;
            }
            set {
                this.vlToleraSupField = value;
            }
        }
        
        /// <remarks/>
        public int vlIdealSup {
            get {
                return this.vlIdealSupField;
            }
            set {
                this.vlIdealSupField = value;
            }
        }
        
        /// <remarks/>
        public int vlIdealInf {
            get {
                return this.vlIdealInfField;
            }
            set {
                this.vlIdealInfField = value;
            }
        }
        
        /// <remarks/>
        public int vlToleraInf {
            get {
                return this.vlToleraInfField;
            }
            set {
                this.vlToleraInfField = value;
            }
        }
    }
}
