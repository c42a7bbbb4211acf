/*
 * Holds one EDI export batch row and, in memory only, the log lines that belong to it. The six
 * column properties carry AtributoCampo mappings and report every set through OnPropertyChanging,
 * with the old and new value, and then OnPropertyChanged. ChildLog has neither a mapping nor a
 * setter, so it is filled by adding to the list the object already owns. Nothing here checks that
 * a child's Grupo, Empresa and Sequencia match those of the batch.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// EDI export batch (public.loteexportacaoedi), keyed by grupo, empresa and sequencia.
    /// </summary>
    [global::System.Serializable()]
    public class LoteExportacaoEdi : BaseTypes {
        
        private int _Grupo;
        
        private int _Empresa;
        
        /// <summary>
        /// Grupo, Empresa and Sequencia together form the key. All three are value types, so a new
        /// object starts with the key 0, 0, 0 until each part is set.
        /// </summary>
        private long _Sequencia;
        
        private long _EdiExportacao;
        
        private string _CnpjCpfCodigo;
        
        /// <summary>
        /// DtInc is required and not nullable, so an object whose DtInc was never set holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        private System.DateTime _DtInc;
        

        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            set { OnPropertyChanging("Grupo", _Grupo, value); _Grupo = value; OnPropertyChanged("Grupo"); }
        }

        [AtributoCampo(NomeCampo="empresa", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Empresa {
            get { return _Empresa; }
            set { OnPropertyChanging("Empresa", _Empresa, value); _Empresa = value; OnPropertyChanged("Empresa"); }
        }

        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        [AtributoCampo(NomeCampo="ediexportacao", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long EdiExportacao {
            get { return _EdiExportacao; }
            set { OnPropertyChanging("EdiExportacao", _EdiExportacao, value); _EdiExportacao = value; OnPropertyChanged("EdiExportacao"); }
        }

        [AtributoCampo(NomeCampo="cnpjcpfcodigo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCodigo {
            get { return _CnpjCpfCodigo; }
            set { OnPropertyChanging("CnpjCpfCodigo", _CnpjCpfCodigo, value); _CnpjCpfCodigo = value; OnPropertyChanged("CnpjCpfCodigo"); }
        }

        [AtributoCampo(NomeCampo="dtinc", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public System.DateTime DtInc {
            get { return _DtInc; }
            set { OnPropertyChanging("DtInc", _DtInc, value); _DtInc = value; OnPropertyChanged("DtInc"); }
        }

        /// <summary>
        /// The list is created with the object and never reassigned, so ChildLog is never null and
        /// starts empty. Adding or removing entries goes through List&lt;T&gt; and raises neither
        /// change call of BaseTypes. The list is a field of a Serializable class, and its element
        /// type is also marked Serializable.
        /// </summary>
        private System.Collections.Generic.List<LoteExportacaoEdi_Log> _ChildLog = new System.Collections.Generic.List<LoteExportacaoEdi_Log>();

        /// <summary>The log lines the export wrote about this batch (its errors); not a column.</summary>
        public System.Collections.Generic.List<LoteExportacaoEdi_Log> ChildLog {
            get { return _ChildLog; }
        }
    }
}
