/*
 * Holds one electronic freight payment row as a bindable object. The row covers its key, where and
 * by whom it was issued, its internal and administrator status, the identifiers and protocol
 * numbers returned for it, and its issue, change, transmission and cancellation dates. Every
 * setter calls OnPropertyChanging with the name, old and new value before writing and
 * OnPropertyChanged afterwards, with no equality check. Plain value-type columns hold 0 on a new
 * instance, and strings and Nullable columns hold null. The required columns Filial, Unidade and
 * Viagem must therefore be set explicitly, since 0 cannot be told apart from an unset value.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Electronic freight payment (PEF) row of pagamentoeletronicofrete, keyed by grupo, empresa and a
    /// per-company sequencia.
    /// </summary>
    [global::System.Serializable()]
    public class PagamentoEletronicoFrete : BaseTypes {
        
        /// <summary>
        /// These three values identify the row. The PagamentoEletronicoFrete_Arquivo and
        /// _Composicao rows carry the same three values with the same types to point back at it.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        /// <summary>
        /// Declared int8/Int64 while the other integer columns are int4, so copying it into an int
        /// would narrow it.
        /// </summary>
        private long _Sequencia;
        
        /// <summary>
        /// Filial and Unidade are required but not part of the key. A sequencia value therefore
        /// identifies a payment only together with grupo and empresa, whatever the branch.
        /// </summary>
        private int _Filial;
        
        private int _Unidade;
        
        /// <summary>
        /// Nullable because the column is optional; null means no user is recorded.
        /// </summary>
        private global::System.Nullable<int> _CodigoUsuario;
        
        /// <summary>
        /// All four date fields are Nullable&lt;DateTime&gt; and read back as null when the column
        /// holds no value, so callers must test HasValue before using one.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtEmissao;
        
        /// <summary>
        /// A plain int, so a new instance reads 0 until the caller assigns a status.
        /// </summary>
        private int _SituacaoInterno;
        
        /// <summary>
        /// Kept as text, so the cancelled status is compared as the string "4", not the number 4.
        /// </summary>
        private string _SituacaoAdministradora;
        
        /// <summary>
        /// NumeroCIOT, NumeroProtocolo and IDViagemAdministradora are strings with no length or
        /// format enforced here, and each stays null until assigned.
        /// </summary>
        private string _NumeroCIOT;
        
        private string _NumeroProtocolo;
        
        private string _IDViagemAdministradora;
        
        /// <summary>
        /// Nothing in this class ties this reason to DtCancelamento. A reason can be stored without
        /// a date, and a date without a reason.
        /// </summary>
        private string _MotivoCancelamento;
        
        private global::System.Nullable<System.DateTime> _DtCancelamento;
        
        /// <summary>
        /// DtAlt is only a stored value: no setter here updates it, so changing another property
        /// leaves it as it was.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtAlt;
        
        /// <summary>
        /// DtTransmissao is likewise only stored, and no code in this class compares it with DtAlt.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtTransmissao;
        
        /// <summary>
        /// Nullable, so null is a third state alongside the two values named on the property.
        /// </summary>
        private global::System.Nullable<int> _PefImpressaAutomatica;
        
        /// <summary>
        /// Required and not part of the key. As a plain int it reads 0 until assigned, and the
        /// setter accepts any value.
        /// </summary>
        private int _Viagem;
        
        /// <summary>
        /// Three protocol numbers, each named after a stage and kept separate from NumeroProtocolo.
        /// Each is optional text and null until assigned.
        /// </summary>
        private string _NumeroProtocoloAbertura;
        
        private string _NumeroProtocoloEncerramento;
        
        private string _NumeroProtocoloCancelamento;
        
        /// <summary>
        /// Nullable, so a payment with no integration kind recorded reads null rather than 0.
        /// </summary>
        private global::System.Nullable<int> _Integracao;
        

        /// <summary>
        /// Setter order matters here too. OnPropertyChanging runs while the field still holds the
        /// old value and receives the new one as an argument. OnPropertyChanged runs only after the
        /// write, so it sees the new value.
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

        /// <summary>
        /// A long key value. FreteItem.SequenciaPEF is also long, so the two can be compared
        /// without conversion.
        /// </summary>
        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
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

        [AtributoCampo(NomeCampo="codigousuario", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> CodigoUsuario {
            get { return _CodigoUsuario; }
            set { OnPropertyChanging("CodigoUsuario", _CodigoUsuario, value); _CodigoUsuario = value; OnPropertyChanged("CodigoUsuario"); }
        }

        [AtributoCampo(NomeCampo="dtemissao", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtEmissao {
            get { return _DtEmissao; }
            set { OnPropertyChanging("DtEmissao", _DtEmissao, value); _DtEmissao = value; OnPropertyChanged("DtEmissao"); }
        }

        /// <summary>
        /// Internal status (the numbers of PEF.Enums.SituacaoViagem): 1 waits for transmission, 2 and 5
        /// are sent again as a correction when changed after the last transmission.
        /// </summary>
        [AtributoCampo(NomeCampo="situacaointerno", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int SituacaoInterno {
            get { return _SituacaoInterno; }
            set { OnPropertyChanging("SituacaoInterno", _SituacaoInterno, value); _SituacaoInterno = value; OnPropertyChanged("SituacaoInterno"); }
        }

        /// <summary>
        /// Status code at the administrator; '4' is cancelled.
        /// </summary>
        [AtributoCampo(NomeCampo="situacaoadministradora", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SituacaoAdministradora {
            get { return _SituacaoAdministradora; }
            set { OnPropertyChanging("SituacaoAdministradora", _SituacaoAdministradora, value); _SituacaoAdministradora = value; OnPropertyChanged("SituacaoAdministradora"); }
        }

        [AtributoCampo(NomeCampo="numerociot", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroCIOT {
            get { return _NumeroCIOT; }
            set { OnPropertyChanging("NumeroCIOT", _NumeroCIOT, value); _NumeroCIOT = value; OnPropertyChanged("NumeroCIOT"); }
        }

        [AtributoCampo(NomeCampo="numeroprotocolo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroProtocolo {
            get { return _NumeroProtocolo; }
            set { OnPropertyChanging("NumeroProtocolo", _NumeroProtocolo, value); _NumeroProtocolo = value; OnPropertyChanged("NumeroProtocolo"); }
        }

        [AtributoCampo(NomeCampo="idviagemadministradora", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string IDViagemAdministradora {
            get { return _IDViagemAdministradora; }
            set { OnPropertyChanging("IDViagemAdministradora", _IDViagemAdministradora, value); _IDViagemAdministradora = value; OnPropertyChanged("IDViagemAdministradora"); }
        }

        [AtributoCampo(NomeCampo="motivocancelamento", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string MotivoCancelamento {
            get { return _MotivoCancelamento; }
            set { OnPropertyChanging("MotivoCancelamento", _MotivoCancelamento, value); _MotivoCancelamento = value; OnPropertyChanged("MotivoCancelamento"); }
        }

        /// <summary>
        /// Set when the payment is cancelled; null while it is not.
        /// </summary>
        [AtributoCampo(NomeCampo="dtcancelamento", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtCancelamento {
            get { return _DtCancelamento; }
            set { OnPropertyChanging("DtCancelamento", _DtCancelamento, value); _DtCancelamento = value; OnPropertyChanged("DtCancelamento"); }
        }

        [AtributoCampo(NomeCampo="dtalt", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtAlt {
            get { return _DtAlt; }
            set { OnPropertyChanging("DtAlt", _DtAlt, value); _DtAlt = value; OnPropertyChanged("DtAlt"); }
        }

        [AtributoCampo(NomeCampo="dttransmissao", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtTransmissao {
            get { return _DtTransmissao; }
            set { OnPropertyChanging("DtTransmissao", _DtTransmissao, value); _DtTransmissao = value; OnPropertyChanged("DtTransmissao"); }
        }

        /// <summary>
        /// Automatic print flag: 1 waits for print, 2 printed.
        /// </summary>
        [AtributoCampo(NomeCampo="pefimpressaautomatica", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> PefImpressaAutomatica {
            get { return _PefImpressaAutomatica; }
            set { OnPropertyChanging("PefImpressaAutomatica", _PefImpressaAutomatica, value); _PefImpressaAutomatica = value; OnPropertyChanged("PefImpressaAutomatica"); }
        }

        /// <summary>
        /// Integration kind (the numbers of PEF.Enums.TipoIntegracao).
        /// </summary>
        [AtributoCampo(NomeCampo="integracao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Integracao {
            get { return _Integracao; }
            set { OnPropertyChanging("Integracao", _Integracao, value); _Integracao = value; OnPropertyChanged("Integracao"); }
        }

        [AtributoCampo(NomeCampo="viagem", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Viagem {
            get { return _Viagem; }
            set { OnPropertyChanging("Viagem", _Viagem, value); _Viagem = value; OnPropertyChanged("Viagem"); }
        }

        [AtributoCampo(NomeCampo="numeroprotocoloabertura", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroProtocoloAbertura {
            get { return _NumeroProtocoloAbertura; }
            set { OnPropertyChanging("NumeroProtocoloAbertura", _NumeroProtocoloAbertura, value); _NumeroProtocoloAbertura = value; OnPropertyChanged("NumeroProtocoloAbertura"); }
        }

        [AtributoCampo(NomeCampo="numeroprotocoloencerramento", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroProtocoloEncerramento {
            get { return _NumeroProtocoloEncerramento; }
            set { OnPropertyChanging("NumeroProtocoloEncerramento", _NumeroProtocoloEncerramento, value); _NumeroProtocoloEncerramento = value; OnPropertyChanged("NumeroProtocoloEncerramento"); }
        }

        /// <summary>
        /// Like the other protocol numbers, this one accepts null or a string of any length, since
        /// TamanhoSql is 0.
        /// </summary>
        [AtributoCampo(NomeCampo="numeroprotocolocancelamento", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroProtocoloCancelamento {
            get { return _NumeroProtocoloCancelamento; }
            set { OnPropertyChanging("NumeroProtocoloCancelamento", _NumeroProtocoloCancelamento, value); _NumeroProtocoloCancelamento = value; OnPropertyChanged("NumeroProtocoloCancelamento"); }
        }
    }
}
