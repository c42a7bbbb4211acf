/*
 * Holds one EDI import batch row: which layout and file were read, for which filial, unidade and
 * usuario, when, how many lines were read and what state the batch is in. All eleven properties
 * are mapped columns. Every one except Arquivo is required and is a non-nullable value type, so a
 * new object reads 0 or DateTime.MinValue in them until they are set. Each setter calls
 * OnPropertyChanging with the old and new value before storing it, and OnPropertyChanged after.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// EDI import batch (public.loteimportacaoedi), keyed by grupo, empresa and sequencia: the file
    /// (arquivo) read by a layout (padraoedi) for a user of a filial and unidade, its lines read
    /// (quantidaderegistros) and whether it waits to be moved into its table (situacao 1) or was (2).
    /// </summary>
    [global::System.Serializable()]
    public class LoteImportacaoEdi : BaseTypes {
        
        /// <summary>
        /// Grupo, Empresa and Sequencia form the key. LoteImportacaoEdi_Log has the same three
        /// columns, with the same names and types, as the first three columns of its own key.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private long _Sequencia;
        
        /// <summary>
        /// PadraoEdi, Filial, Unidade and Usuario are plain int codes. Nothing here checks that
        /// they refer to existing rows, and a code left unset is stored as 0.
        /// </summary>
        private int _PadraoEdi;
        
        private int _Filial;
        
        private int _Unidade;
        
        private int _Usuario;
        
        /// <summary>
        /// Arquivo is the only optional column of the batch, so it alone may be null.
        /// </summary>
        private string _Arquivo;
        
        private System.DateTime _DtInc;
        
        /// <summary>
        /// Situacao is a plain int with no check on its value. A new object holds 0, which is
        /// neither of the two states named in the class summary, so a caller that wants the waiting
        /// state must set 1 explicitly.
        /// </summary>
        private int _Situacao;
        
        /// <summary>
        /// QuantidadeRegistros is required and defaults to 0 on a new object. That default cannot
        /// be told apart from a batch that read no lines.
        /// </summary>
        private int _QuantidadeRegistros;
        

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

        [AtributoCampo(NomeCampo="padraoedi", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int PadraoEdi {
            get { return _PadraoEdi; }
            set { OnPropertyChanging("PadraoEdi", _PadraoEdi, value); _PadraoEdi = value; OnPropertyChanged("PadraoEdi"); }
        }

        [AtributoCampo(NomeCampo="filial", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Filial {
            get { return _Filial; }
            set { OnPropertyChanging("Filial", _Filial, value); _Filial = value; OnPropertyChanged("Filial"); }
        }

        [AtributoCampo(NomeCampo="unidade", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Unidade {
            get { return _Unidade; }
            set { OnPropertyChanging("Unidade", _Unidade, value); _Unidade = value; OnPropertyChanged("Unidade"); }
        }

        [AtributoCampo(NomeCampo="usuario", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Usuario {
            get { return _Usuario; }
            set { OnPropertyChanging("Usuario", _Usuario, value); _Usuario = value; OnPropertyChanged("Usuario"); }
        }

        [AtributoCampo(NomeCampo="arquivo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Arquivo {
            get { return _Arquivo; }
            set { OnPropertyChanging("Arquivo", _Arquivo, value); _Arquivo = value; OnPropertyChanged("Arquivo"); }
        }

        [AtributoCampo(NomeCampo="dtinc", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public System.DateTime DtInc {
            get { return _DtInc; }
            set { OnPropertyChanging("DtInc", _DtInc, value); _DtInc = value; OnPropertyChanged("DtInc"); }
        }

        [AtributoCampo(NomeCampo="situacao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Situacao {
            get { return _Situacao; }
            set { OnPropertyChanging("Situacao", _Situacao, value); _Situacao = value; OnPropertyChanged("Situacao"); }
        }

        [AtributoCampo(NomeCampo="quantidaderegistros", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int QuantidadeRegistros {
            get { return _QuantidadeRegistros; }
            set { OnPropertyChanging("QuantidadeRegistros", _QuantidadeRegistros, value); _QuantidadeRegistros = value; OnPropertyChanged("QuantidadeRegistros"); }
        }
    }
}
