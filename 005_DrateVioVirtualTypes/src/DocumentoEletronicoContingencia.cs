/*
 * Each instance holds one row of the contingency-period table as a serializable object. The
 * AtributoCampo attribute on each property records its column name, SQL type, key flag and
 * required flag. Every setter runs the same sequence: OnPropertyChanging receives the property
 * name, old value and new value; the field is assigned; then OnPropertyChanged receives the name.
 * The five key parts are non-nullable value types, so they always hold a value. The end date and
 * the service string may be absent.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// A period in which a branch issues a document type in contingency
    /// (public.documentoeletronicocontingencia), keyed by grupo, empresa, filial, tipodocumento and
    /// dtinicio, with the virtual contingency service (SVC) used.
    /// </summary>
    [global::System.Serializable()]
    public class DocumentoEletronicoContingencia : BaseTypes {
        
        /// <summary>
        /// Private backing fields; because the class is [Serializable], formatter-based
        /// serialization writes these fields by name, so renaming one changes the serialized form.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _TipoDocumento;
        
        /// <summary>
        /// Non-nullable and part of the key: a new instance holds DateTime.MinValue here, and 0 in
        /// the int key parts, until assigned. An unset key therefore looks like a real value on the
        /// object.
        /// </summary>
        private System.DateTime _DtInicio;
        
        /// <summary>
        /// Nullable to match Obrigatorio=false on dtfim; HasValue is false when no end date is
        /// stored on the object.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtFim;
        
        private string _ServicoVirtualContingencia;
        

        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            // Pattern shared by every setter: the changing hook sees the old and new values before
            // assignment, and the changed hook runs after it. There is no equality check, so
            // assigning the same value still makes both calls. If OnPropertyChanging throws, the
            // field keeps its old value.
            set { OnPropertyChanging("Grupo", _Grupo, value); _Grupo = value; OnPropertyChanged("Grupo"); }
        }

        [AtributoCampo(NomeCampo="empresa", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Empresa {
            get { return _Empresa; }
            set { OnPropertyChanging("Empresa", _Empresa, value); _Empresa = value; OnPropertyChanged("Empresa"); }
        }

        [AtributoCampo(NomeCampo="filial", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Filial {
            get { return _Filial; }
            set { OnPropertyChanging("Filial", _Filial, value); _Filial = value; OnPropertyChanged("Filial"); }
        }

        [AtributoCampo(NomeCampo="tipodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int TipoDocumento {
            get { return _TipoDocumento; }
            set { OnPropertyChanging("TipoDocumento", _TipoDocumento, value); _TipoDocumento = value; OnPropertyChanged("TipoDocumento"); }
        }

        [AtributoCampo(NomeCampo="dtinicio", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public System.DateTime DtInicio {
            get { return _DtInicio; }
            set { OnPropertyChanging("DtInicio", _DtInicio, value); _DtInicio = value; OnPropertyChanged("DtInicio"); }
        }

        [AtributoCampo(NomeCampo="dtfim", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtFim {
            get { return _DtFim; }
            set { OnPropertyChanging("DtFim", _DtFim, value); _DtFim = value; OnPropertyChanged("DtFim"); }
        }

        [AtributoCampo(NomeCampo="servicovirtualcontingencia", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ServicoVirtualContingencia {
            get { return _ServicoVirtualContingencia; }
            set { OnPropertyChanging("ServicoVirtualContingencia", _ServicoVirtualContingencia, value); _ServicoVirtualContingencia = value; OnPropertyChanged("ServicoVirtualContingencia"); }
        }
    }
}
