/*
 * Represents one SEFAZ technical note row as a bindable object whose setters report each change
 * before and after the field is written. The two release dates are nullable, so a note with no
 * date in one environment keeps null there instead of a default DateTime.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// SEFAZ technical note (public.notatecnicasefaz), keyed by nome and tipodocumento, with its
    /// release dates in the homologation and production environments.
    /// </summary>
    [global::System.Serializable()]
    public class NotaTecnicaSEFAZ : BaseTypes {
        
        /// <summary>
        /// Nome is a string key, so the instance has no usable key until it is set. Together with
        /// TipoDocumento it must be unique, since both are flagged PrimaryKey.
        /// </summary>
        private string _Nome;
        
        /// <summary>
        /// Declared int4 like the other integer keys, so a fresh instance holds 0 here.
        /// </summary>
        private int _TipoDocumento;
        
        private global::System.Nullable<System.DateTime> _DtLiberacaoHomologacao;
        
        private global::System.Nullable<System.DateTime> _DtLiberacaoProducao;
        

        [AtributoCampo(NomeCampo="nome", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Nome {
            get { return _Nome; }
            set { OnPropertyChanging("Nome", _Nome, value); _Nome = value; OnPropertyChanged("Nome"); }
        }

        [AtributoCampo(NomeCampo="tipodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int TipoDocumento {
            get { return _TipoDocumento; }
            set { OnPropertyChanging("TipoDocumento", _TipoDocumento, value); _TipoDocumento = value; OnPropertyChanged("TipoDocumento"); }
        }

        /// <summary>
        /// The two dates are independent: nothing in this class requires the production date to
        /// come after the homologation date, or either to be set.
        /// </summary>
        [AtributoCampo(NomeCampo="dtliberacaohomologacao", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtLiberacaoHomologacao {
            get { return _DtLiberacaoHomologacao; }
            set { OnPropertyChanging("DtLiberacaoHomologacao", _DtLiberacaoHomologacao, value); _DtLiberacaoHomologacao = value; OnPropertyChanged("DtLiberacaoHomologacao"); }
        }

        [AtributoCampo(NomeCampo="dtliberacaoproducao", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtLiberacaoProducao {
            get { return _DtLiberacaoProducao; }
            set { OnPropertyChanging("DtLiberacaoProducao", _DtLiberacaoProducao, value); _DtLiberacaoProducao = value; OnPropertyChanged("DtLiberacaoProducao"); }
        }
    }
}
