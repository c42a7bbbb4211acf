using System;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Services.WS.BelreRen.Ctrc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://steelmill.example/3.4.8-01/INT_fromVendorSystems_toErpSD_Ven")]
    public class DT_ErpSD_VendorTruck {
        private DT_ErpSD_VendorTruckRECORDSET rECORDSETField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DT_ErpSD_VendorTruckRECORDSET RECORDSET {
            get {
                return this.rECORDSETField;
            }
            set {
                this.rECORDSETField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://steelmill.example/3.4.8-01/INT_fromVendorSystems_toErpSD_Ven")]
    public class DT_ErpSD_VendorTruckRECORDSET {
        private DT_ErpSD_VendorTruckRECORDSETSEGMENTO01 sEGMENTO01Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DT_ErpSD_VendorTruckRECORDSETSEGMENTO01 SEGMENTO01 {
            get {
                return this.sEGMENTO01Field;
            }
            set {
                this.sEGMENTO01Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://steelmill.example/3.4.8-01/INT_fromVendorSystems_toErpSD_Ven")]
    public class DT_ErpSD_VendorTruckRECORDSETSEGMENTO01 {
        private string cREDATField;
        
        private string cRETIMField;
        
        private string eXSYSField;
        
        private string mODALField;
        
        private string dIRECField;
        
        private string pLCARField;
        
        private string pLCAVField;
        
        private string nEIXOSField;
        
        private string vSARTTRField;
        
        private string zITCTRField;
        
        private string dISTZField;
        
        private string sTCD1Field;
        
        private string nCTRCField;
        
        private string dTCTRCField;
        
        private string hRCTRCField;
        
        private string rEMETField;
        
        private string dESTIField;
        
        private string pREFNOCTField;
        
        private string cHECODCTField;
        
        private string nFECTField;
        
        private string nFENUMCTField;
        
        private string nFESRVCTField;
        
        private string cONTINGCTField;
        
        private string tTCTRCField;
        
        private string vLCTRCField;
        
        private string tXCTRCField;
        
        private string aLSEGField;
        
        private string vLSEGField;
        
        private string vLPEDField;
        
        private string eBELNField;
        
        private string eBELPField;
        
        private string tBGEWField;
        
        private string gEWEIField;
        
        private string nTTNFField;
        
        private string nTTITField;
        
        private string nFVOLField;
        
        private string vLTOTField;
        
        private DT_ErpSD_VendorTruckRECORDSETSEGMENTO01SEGMENTO02[] sEGMENTO02Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CREDAT {
            get {
                return this.cREDATField;
            }
            set {
                this.cREDATField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CRETIM {
            get {
                return this.cRETIMField;
            }
            set {
                this.cRETIMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EXSYS {
            get {
                return this.eXSYSField;
            }
            set {
                this.eXSYSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MODAL {
            get {
                return this.mODALField;
            }
            set {
                this.mODALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DIREC {
            get {
                return this.dIRECField;
            }
            set {
                this.dIRECField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PLCAR {
            get {
                return this.pLCARField;
            }
            set {
                this.pLCARField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PLCAV {
            get {
                return this.pLCAVField;
            }
            set {
                this.pLCAVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NEIXOS {
            get {
                return this.nEIXOSField;
            }
            set {
                this.nEIXOSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VSARTTR {
            get {
                return this.vSARTTRField;
            }
            set {
                this.vSARTTRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZITCTR {
            get {
                return this.zITCTRField;
            }
            set {
                this.zITCTRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DISTZ {
            get {
                return this.dISTZField;
            }
            set {
                this.dISTZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STCD1 {
            get {
                return this.sTCD1Field;
            }
            set {
                this.sTCD1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NCTRC {
            get {
                return this.nCTRCField;
            }
            set {
                this.nCTRCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DTCTRC {
            get {
                return this.dTCTRCField;
            }
            set {
                this.dTCTRCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HRCTRC {
            get {
                return this.hRCTRCField;
            }
            set {
                this.hRCTRCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string REMET {
            get {
                return this.rEMETField;
            }
            set {
                this.rEMETField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DESTI {
            get {
                return this.dESTIField;
            }
            set {
                this.dESTIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PREFNOCT {
            get {
                return this.pREFNOCTField;
            }
            set {
                this.pREFNOCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CHECODCT {
            get {
                return this.cHECODCTField;
            }
            set {
                this.cHECODCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NFECT {
            get {
                return this.nFECTField;
            }
            set {
                this.nFECTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NFENUMCT {
            get {
                return this.nFENUMCTField;
            }
            set {
                this.nFENUMCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NFESRVCT {
            get {
                return this.nFESRVCTField;
            }
            set {
                this.nFESRVCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CONTINGCT {
            get {
                return this.cONTINGCTField;
            }
            set {
                this.cONTINGCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TTCTRC {
            get {
                return this.tTCTRCField;
            }
            set {
                this.tTCTRCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VLCTRC {
            get {
                return this.vLCTRCField;
            }
            set {
                this.vLCTRCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TXCTRC {
            get {
                return this.tXCTRCField;
            }
            set {
                this.tXCTRCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ALSEG {
            get {
                return this.aLSEGField;
            }
            set {
                this.aLSEGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VLSEG {
            get {
                return this.vLSEGField;
            }
            set {
                this.vLSEGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VLPED {
            get {
                return this.vLPEDField;
            }
            set {
                this.vLPEDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EBELN {
            get {
                return this.eBELNField;
            }
            set {
                this.eBELNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EBELP {
            get {
                return this.eBELPField;
            }
            set {
                this.eBELPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TBGEW {
            get {
                return this.tBGEWField;
            }
            set {
                this.tBGEWField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GEWEI {
            get {
                return this.gEWEIField;
            }
            set {
                this.gEWEIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NTTNF {
            get {
                return this.nTTNFField;
            }
            set {
                this.nTTNFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NTTIT {
            get {
                return this.nTTITField;
            }
            set {
                this.nTTITField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NFVOL {
            get {
                return this.nFVOLField;
            }
            set {
                this.nFVOLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VLTOT {
            get {
                return this.vLTOTField;
            }
            set {
                this.vLTOTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SEGMENTO02", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DT_ErpSD_VendorTruckRECORDSETSEGMENTO01SEGMENTO02[] SEGMENTO02 {
            get {
                return this.sEGMENTO02Field;
            }
            set {
                this.sEGMENTO02Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://steelmill.example/3.4.8-01/INT_fromVendorSystems_toErpSD_Ven")]
    public class DT_ErpSD_VendorTruckRECORDSETSEGMENTO01SEGMENTO02 {
        private string nCTRCField;
        
        private string dTCTRCField;
        
        private string hRCTRCField;
        
        private string rEMETField;
        
        private string dESTIField;
        
        private string pREFNOCTField;
        
        private string cHECODCTField;
        
        private string nFECTField;
        
        private string nFENUMCTField;
        
        private string nFESRVCTField;
        
        private string cONTINGCTField;
        
        private string nEIXOSField;
        
        private string vSARTField;
        
        private string iTCTRField;
        
        private string dISTZField;
        
        private string tTCTRCField;
        
        private string vLCTRCField;
        
        private string tXCTRCField;
        
        private string aLSEGField;
        
        private string vLSEGField;
        
        private string vLPEDField;
        
        private string sTCD1Field;
        
        private string nFNUMField;
        
        private string dOCDATField;
        
        private string pREFNOField;
        
        private string cHECODField;
        
        private string nFEField;
        
        private string nFENUMField;
        
        private string nFESRVField;
        
        private string cONTINGField;
        
        private string nFTOTField;
        
        private string eBELNField;
        
        private string eBELPField;
        
        private string bRGEWField;
        
        private string gEWEIField;
        
        private string nTTITField;
        
        private string nFVOLField;
        
        private string nFCSAREFField;
        
        private DT_ErpSD_VendorTruckRECORDSETSEGMENTO01SEGMENTO02SEGMENTO03[] sEGMENTO03Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NCTRC {
            get {
                return this.nCTRCField;
            }
            set {
                this.nCTRCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DTCTRC {
            get {
                return this.dTCTRCField;
            }
            set {
                this.dTCTRCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HRCTRC {
            get {
                return this.hRCTRCField;
            }
            set {
                this.hRCTRCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string REMET {
            get {
                return this.rEMETField;
            }
            set {
                this.rEMETField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DESTI {
            get {
                return this.dESTIField;
            }
            set {
                this.dESTIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PREFNOCT {
            get {
                return this.pREFNOCTField;
            }
            set {
                this.pREFNOCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CHECODCT {
            get {
                return this.cHECODCTField;
            }
            set {
                this.cHECODCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NFECT {
            get {
                return this.nFECTField;
            }
            set {
                this.nFECTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NFENUMCT {
            get {
                return this.nFENUMCTField;
            }
            set {
                this.nFENUMCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NFESRVCT {
            get {
                return this.nFESRVCTField;
            }
            set {
                this.nFESRVCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CONTINGCT {
            get {
                return this.cONTINGCTField;
            }
            set {
                this.cONTINGCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NEIXOS {
            get {
                return this.nEIXOSField;
            }
            set {
                this.nEIXOSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VSART {
            get {
                return this.vSARTField;
            }
            set {
                this.vSARTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ITCTR {
            get {
                return this.iTCTRField;
            }
            set {
                this.iTCTRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DISTZ {
            get {
                return this.dISTZField;
            }
            set {
                this.dISTZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TTCTRC {
            get {
                return this.tTCTRCField;
            }
            set {
                this.tTCTRCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VLCTRC {
            get {
                return this.vLCTRCField;
            }
            set {
                this.vLCTRCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TXCTRC {
            get {
                return this.tXCTRCField;
            }
            set {
                this.tXCTRCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ALSEG {
            get {
                return this.aLSEGField;
            }
            set {
                this.aLSEGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VLSEG {
            get {
                return this.vLSEGField;
            }
            set {
                this.vLSEGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VLPED {
            get {
                return this.vLPEDField;
            }
            set {
                this.vLPEDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string STCD1 {
            get {
                return this.sTCD1Field;
            }
            set {
                this.sTCD1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NFNUM {
            get {
                return this.nFNUMField;
            }
            set {
                this.nFNUMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DOCDAT {
            get {
                return this.dOCDATField;
            }
            set {
                this.dOCDATField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PREFNO {
            get {
                return this.pREFNOField;
            }
            set {
                this.pREFNOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CHECOD {
            get {
                return this.cHECODField;
            }
            set {
                this.cHECODField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NFE {
            get {
                return this.nFEField;
            }
            set {
                this.nFEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NFENUM {
            get {
                return this.nFENUMField;
            }
            set {
                this.nFENUMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NFESRV {
            get {
                return this.nFESRVField;
            }
            set {
                this.nFESRVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CONTING {
            get {
                return this.cONTINGField;
            }
            set {
                this.cONTINGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NFTOT {
            get {
                return this.nFTOTField;
            }
            set {
                this.nFTOTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EBELN {
            get {
                return this.eBELNField;
            }
            set {
                this.eBELNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EBELP {
            get {
                return this.eBELPField;
            }
            set {
                this.eBELPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BRGEW {
            get {
                return this.bRGEWField;
            }
            set {
                this.bRGEWField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GEWEI {
            get {
                return this.gEWEIField;
            }
            set {
                this.gEWEIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NTTIT {
            get {
                return this.nTTITField;
            }
            set {
                this.nTTITField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NFVOL {
            get {
                return this.nFVOLField;
            }
            set {
                this.nFVOLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NFCSAREF {
            get {
                return this.nFCSAREFField;
            }
            set {
                this.nFCSAREFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SEGMENTO03", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DT_ErpSD_VendorTruckRECORDSETSEGMENTO01SEGMENTO02SEGMENTO03[] SEGMENTO03 {
            get {
                return this.sEGMENTO03Field;
            }
            set {
                this.sEGMENTO03Field = value;
            }
        }
    }
}
