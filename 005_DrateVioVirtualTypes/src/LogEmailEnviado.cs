/*
 * Holds one row of the sent-email log as a serializable object whose four properties each map to a
 * column through AtributoCampo, which records the column name, SQL type, key flag, required flag
 * and DbType. Every setter reports to BaseTypes in a fixed order: first OnPropertyChanging with
 * the name and the old and new value, then the assignment, then OnPropertyChanged with the name
 * only.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// An e-mail sent about a document (public.logemailenviado), keyed by sequencia;
    /// identificadordocumento is the document's access key.
    /// </summary>
    [global::System.Serializable()]
    public class LogEmailEnviado : BaseTypes {
        
        /// <summary>
        /// Sequencia is the only key column and is a plain int, so an object whose key was never
        /// set holds 0.
        /// </summary>
        private int _Sequencia;
        
        /// <summary>
        /// Optional int4 columns are Nullable&lt;int&gt;, so null here means the column has no
        /// value, which is distinct from 0.
        /// </summary>
        private global::System.Nullable<int> _TipoDocumento;
        
        private string _IdentificadorDocumento;
        
        private global::System.Nullable<int> _FinalidadeEmail;
        

        [AtributoCampo(NomeCampo="sequencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Sequencia {
            get { return _Sequencia; }
            // OnPropertyChanging has to run before the assignment, because afterwards _Sequencia
            // already holds the new value and the old one is gone. No equality check is made, so
            // setting the same number again still raises both calls.
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        [AtributoCampo(NomeCampo="tipodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> TipoDocumento {
            get { return _TipoDocumento; }
            set { OnPropertyChanging("TipoDocumento", _TipoDocumento, value); _TipoDocumento = value; OnPropertyChanged("TipoDocumento"); }
        }

        [AtributoCampo(NomeCampo="identificadordocumento", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string IdentificadorDocumento {
            get { return _IdentificadorDocumento; }
            set { OnPropertyChanging("IdentificadorDocumento", _IdentificadorDocumento, value); _IdentificadorDocumento = value; OnPropertyChanged("IdentificadorDocumento"); }
        }

        [AtributoCampo(NomeCampo="finalidadeemail", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> FinalidadeEmail {
            get { return _FinalidadeEmail; }
            set { OnPropertyChanging("FinalidadeEmail", _FinalidadeEmail, value); _FinalidadeEmail = value; OnPropertyChanged("FinalidadeEmail"); }
        }
    }
}
