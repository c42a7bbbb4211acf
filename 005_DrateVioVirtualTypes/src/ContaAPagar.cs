/*
 * Holds one contaapagar row: a five-integer key, the amount and dates of the payable, and optional
 * fields that tie it to a freight contract and record its state there. Each AtributoCampo
 * attribute names the column and its SQL and Db types. Setters call OnPropertyChanging with the
 * old and new value before storing and OnPropertyChanged afterwards, on every assignment, even of
 * an equal value.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// A payable (public.contaapagar), keyed by grupo, empresa, filial, unidade and sequencia;
    /// those of a freight contract (sequenciapef) are its instalments, with their situation at the
    /// administrator (situacaopefinterno 1 waiting, 2 in processing, 3 paid) and the user who
    /// marked them to pay (usuariomarcacao).
    /// </summary>
    [global::System.Serializable()]
    public class ContaAPagar : BaseTypes {
        
        /// <summary>
        /// The key ints Grupo through Sequencia are 0 on a new object; Sequencia alone tells apart
        /// payables of the same unit.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        private int _Sequencia;
        
        /// <summary>
        /// SequenciaPEF is a nullable long on an int8 column, wider than the int4 key Sequencia,
        /// and stays null on a payable that is not part of a contract.
        /// </summary>
        private global::System.Nullable<long> _SequenciaPEF;
        
        private global::System.Nullable<System.DateTime> _DtVencimento;
        
        /// <summary>
        /// Valor is required and a plain decimal, so it reads 0 until set; decimal keeps a numeric
        /// value without binary rounding, for example 0.1m + 0.2m is exactly 0.3m.
        /// </summary>
        private decimal _Valor;
        
        /// <summary>
        /// DtPagamento stays null until a payment date is stored, and DtVencimento is optional as
        /// well.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtPagamento;
        
        /// <summary>
        /// The internal situation is an integer code, while the administrator's situation is kept
        /// as free text in SituacaoPefAdministradora; nothing in this class keeps the two in
        /// agreement.
        /// </summary>
        private global::System.Nullable<int> _SituacaoPefInterno;
        
        private string _SituacaoPefAdministradora;
        
        /// <summary>
        /// IdParcelaPEF is another int8 value held as Nullable&lt;long&gt;; a value above
        /// int.MaxValue (2,147,483,647) fits here but would not fit an int.
        /// </summary>
        private global::System.Nullable<long> _IdParcelaPEF;
        
        /// <summary>
        /// UsuarioMarcacao is nullable, so an instalment not yet marked holds null rather than user
        /// 0.
        /// </summary>
        private global::System.Nullable<int> _UsuarioMarcacao;
        
        /// <summary>
        /// Observacao maps a text column, unlike the varchar strings above; it is optional and null
        /// until set.
        /// </summary>
        private string _Observacao;
        

        /// <summary>
        /// This follows the same pattern as every key column here: PrimaryKey=true,
        /// Obrigatorio=true, and int4 mapped to Int32.
        /// </summary>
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

        [AtributoCampo(NomeCampo="filial", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Filial {
            get { return _Filial; }
            set { OnPropertyChanging("Filial", _Filial, value); _Filial = value; OnPropertyChanged("Filial"); }
        }

        [AtributoCampo(NomeCampo="unidade", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Unidade {
            get { return _Unidade; }
            set { OnPropertyChanging("Unidade", _Unidade, value); _Unidade = value; OnPropertyChanged("Unidade"); }
        }

        [AtributoCampo(NomeCampo="sequencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        [AtributoCampo(NomeCampo="sequenciapef", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public global::System.Nullable<long> SequenciaPEF {
            get { return _SequenciaPEF; }
            set { OnPropertyChanging("SequenciaPEF", _SequenciaPEF, value); _SequenciaPEF = value; OnPropertyChanged("SequenciaPEF"); }
        }

        [AtributoCampo(NomeCampo="dtvencimento", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtVencimento {
            get { return _DtVencimento; }
            set { OnPropertyChanging("DtVencimento", _DtVencimento, value); _DtVencimento = value; OnPropertyChanged("DtVencimento"); }
        }

        /// <summary>
        /// Valor is the only decimal property among these classes, and DbType.Decimal pairs with
        /// the C# decimal.
        /// </summary>
        [AtributoCampo(NomeCampo="valor", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public decimal Valor {
            get { return _Valor; }
            set { OnPropertyChanging("Valor", _Valor, value); _Valor = value; OnPropertyChanged("Valor"); }
        }

        [AtributoCampo(NomeCampo="dtpagamento", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtPagamento {
            get { return _DtPagamento; }
            set { OnPropertyChanging("DtPagamento", _DtPagamento, value); _DtPagamento = value; OnPropertyChanged("DtPagamento"); }
        }

        /// <summary>
        /// The getter returns the nullable as stored; comparing it with 3 gives false when it is
        /// null, so a null situation matches no code.
        /// </summary>
        [AtributoCampo(NomeCampo="situacaopefinterno", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> SituacaoPefInterno {
            get { return _SituacaoPefInterno; }
            set { OnPropertyChanging("SituacaoPefInterno", _SituacaoPefInterno, value); _SituacaoPefInterno = value; OnPropertyChanged("SituacaoPefInterno"); }
        }

        [AtributoCampo(NomeCampo="situacaopefadministradora", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SituacaoPefAdministradora {
            get { return _SituacaoPefAdministradora; }
            set { OnPropertyChanging("SituacaoPefAdministradora", _SituacaoPefAdministradora, value); _SituacaoPefAdministradora = value; OnPropertyChanged("SituacaoPefAdministradora"); }
        }

        [AtributoCampo(NomeCampo="idparcelapef", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public global::System.Nullable<long> IdParcelaPEF {
            get { return _IdParcelaPEF; }
            set { OnPropertyChanging("IdParcelaPEF", _IdParcelaPEF, value); _IdParcelaPEF = value; OnPropertyChanged("IdParcelaPEF"); }
        }

        [AtributoCampo(NomeCampo="usuariomarcacao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> UsuarioMarcacao {
            get { return _UsuarioMarcacao; }
            set { OnPropertyChanging("UsuarioMarcacao", _UsuarioMarcacao, value); _UsuarioMarcacao = value; OnPropertyChanged("UsuarioMarcacao"); }
        }

        /// <summary>
        /// OnPropertyChanging receives the whole old text before it is replaced.
        /// </summary>
        [AtributoCampo(NomeCampo="observacao", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Observacao {
            get { return _Observacao; }
            set { OnPropertyChanging("Observacao", _Observacao, value); _Observacao = value; OnPropertyChanged("Observacao"); }
        }
    }
}
