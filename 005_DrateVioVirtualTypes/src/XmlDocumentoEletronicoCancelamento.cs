/*
 * Holds one row of the cancellation XML table as a serializable object. Each of its four
 * properties is mapped by AtributoCampo to the column named in NomeCampo, with the SQL type and
 * DbType listed beside it. Every setter first passes the property name, the old value and the new
 * value to OnPropertyChanging, then stores the value, then calls OnPropertyChanged with the name.
 * Code inherited from BaseTypes therefore sees each write before and after it lands, in that
 * order.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// The XML of a document's cancellation and SEFAZ's answer
    /// (public.xmldocumentoeletronicocancelamento), keyed by the document's access key.
    /// </summary>
    [global::System.Serializable()]
    public class XmlDocumentoEletronicoCancelamento : BaseTypes {
        
        /// <summary>
        /// Backing field for chaveacesso, the only column flagged PrimaryKey. It starts as null, so
        /// a new instance has no key until ChaveAcesso is set.
        /// </summary>
        private string _ChaveAcesso;
        
        /// <summary>
        /// Nullable so a row with no cancellation time keeps null rather than DateTime.MinValue.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtCancelamento;
        
        /// <summary>
        /// Sent XML and returned XML are kept as whole strings in text columns. Nothing here parses
        /// or checks them.
        /// </summary>
        private string _XmlEnvio;
        
        private string _XmlRetorno;
        

        [AtributoCampo(NomeCampo="chaveacesso", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ChaveAcesso {
            get { return _ChaveAcesso; }
            // The setter never compares old and new, so assigning an equal key still makes both
            // notification calls.
            set { OnPropertyChanging("ChaveAcesso", _ChaveAcesso, value); _ChaveAcesso = value; OnPropertyChanged("ChaveAcesso"); }
        }

        [AtributoCampo(NomeCampo="dtcancelamento", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtCancelamento {
            get { return _DtCancelamento; }
            set { OnPropertyChanging("DtCancelamento", _DtCancelamento, value); _DtCancelamento = value; OnPropertyChanged("DtCancelamento"); }
        }

        [AtributoCampo(NomeCampo="xmlenvio", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string XmlEnvio {
            get { return _XmlEnvio; }
            set { OnPropertyChanging("XmlEnvio", _XmlEnvio, value); _XmlEnvio = value; OnPropertyChanged("XmlEnvio"); }
        }

        [AtributoCampo(NomeCampo="xmlretorno", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string XmlRetorno {
            get { return _XmlRetorno; }
            set { OnPropertyChanging("XmlRetorno", _XmlRetorno, value); _XmlRetorno = value; OnPropertyChanged("XmlRetorno"); }
        }
    }
}
