/*
 * Holds one reference line of an outgoing invoice, pointing from that invoice to another document,
 * as a mutable record whose columns are declared through AtributoCampo attributes. The key repeats
 * the invoice's columns and ends with Sequencia, so one invoice can hold many reference lines.
 * Every setter passes the property name with its old and new value to OnPropertyChanging, assigns
 * the field, then calls OnPropertyChanged, so BaseTypes learns of each change in that order. The
 * columns describing the referenced document are nullable or optional strings, so a line can leave
 * any of them empty. Beyond the key, only Tipo, TipoInclusao and DtInc are required.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Document referenced by an outgoing invoice (public.notafiscalsaida_referenciado), one row per
    /// reference line. Keyed by grupo, empresa, filial, unidade, cnpjcpfcodigoemissor,
    /// diferenciadornumero, serie, numero and sequencia.
    /// </summary>
    [global::System.Serializable()]
    public class NotaFiscalSaida_Referenciado : BaseTypes {
        
        /// <summary>
        /// Fields are the serialized state of this Serializable class. The int fields start at 0,
        /// the Nullable fields and strings at null, and the plain DateTime at DateTime.MinValue.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        private string _CnpjCpfCodigoEmissor;
        
        private int _DiferenciadorNumero;
        
        private int _Serie;
        
        private int _Numero;
        
        /// <summary>
        /// _Sequencia numbers the reference lines within one invoice. As the final key column, it
        /// must differ between references of the same invoice, or two lines would share a key.
        /// </summary>
        private int _Sequencia;
        
        private int _Tipo;
        
        private string _ModeloReferenciado;
        
        private string _CnpjCpfCodigoEmitenteReferenciado;
        
        /// <summary>
        /// Nullable&lt;int&gt; and Nullable&lt;DateTime&gt; fields keep "no value" apart from 0 or
        /// DateTime.MinValue, which a plain int or DateTime could not.
        /// </summary>
        private global::System.Nullable<int> _VinculoEmitenteReferenciado;
        
        private global::System.Nullable<System.DateTime> _DtEmissaoReferenciado;
        
        private string _SerieReferenciado;
        
        private global::System.Nullable<int> _NumeroReferenciado;
        
        private global::System.Nullable<int> _Numerocoo;
        
        private string _ChaveAcesso;
        
        private int _TipoInclusao;
        
        /// <summary>
        /// _DtInc is a plain DateTime, so a record that is never given one holds DateTime.MinValue,
        /// never null.
        /// </summary>
        private System.DateTime _DtInc;
        
        private global::System.Nullable<System.DateTime> _DtAlt;
        

        /// <summary>
        /// Each key column here carries PrimaryKey=true and Obrigatorio=true; the int ones read 0
        /// on a fresh object.
        /// </summary>
        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            // The old value reaches OnPropertyChanging only because the call comes before the
            // assignment. The setter never compares old and new, so both hooks fire even when
            // nothing changes.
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

        /// <summary>
        /// In this record the issuer string is part of the key and marked Obrigatorio=true, yet
        /// nothing in the setter rejects null or checks its length.
        /// </summary>
        [AtributoCampo(NomeCampo="cnpjcpfcodigoemissor", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCodigoEmissor {
            get { return _CnpjCpfCodigoEmissor; }
            set { OnPropertyChanging("CnpjCpfCodigoEmissor", _CnpjCpfCodigoEmissor, value); _CnpjCpfCodigoEmissor = value; OnPropertyChanged("CnpjCpfCodigoEmissor"); }
        }

        [AtributoCampo(NomeCampo="diferenciadornumero", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int DiferenciadorNumero {
            get { return _DiferenciadorNumero; }
            set { OnPropertyChanging("DiferenciadorNumero", _DiferenciadorNumero, value); _DiferenciadorNumero = value; OnPropertyChanged("DiferenciadorNumero"); }
        }

        [AtributoCampo(NomeCampo="serie", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Serie {
            get { return _Serie; }
            set { OnPropertyChanging("Serie", _Serie, value); _Serie = value; OnPropertyChanged("Serie"); }
        }

        [AtributoCampo(NomeCampo="numero", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Numero {
            get { return _Numero; }
            set { OnPropertyChanging("Numero", _Numero, value); _Numero = value; OnPropertyChanged("Numero"); }
        }

        [AtributoCampo(NomeCampo="sequencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        /// <summary>
        /// Tipo and TipoInclusao are required ints whose attribute gives no default
        /// (ValorPadrao=null), so both hold 0 until they are assigned. The class attaches no
        /// meaning to their values.
        /// </summary>
        [AtributoCampo(NomeCampo="tipo", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Tipo {
            get { return _Tipo; }
            set { OnPropertyChanging("Tipo", _Tipo, value); _Tipo = value; OnPropertyChanged("Tipo"); }
        }

        [AtributoCampo(NomeCampo="modeloreferenciado", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ModeloReferenciado {
            get { return _ModeloReferenciado; }
            set { OnPropertyChanging("ModeloReferenciado", _ModeloReferenciado, value); _ModeloReferenciado = value; OnPropertyChanged("ModeloReferenciado"); }
        }

        /// <summary>
        /// Identifies the issuer of the referenced document as a string; it is optional, so null is
        /// allowed.
        /// </summary>
        [AtributoCampo(NomeCampo="cnpjcpfcodigoemitentereferenciado", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCodigoEmitenteReferenciado {
            get { return _CnpjCpfCodigoEmitenteReferenciado; }
            set { OnPropertyChanging("CnpjCpfCodigoEmitenteReferenciado", _CnpjCpfCodigoEmitenteReferenciado, value); _CnpjCpfCodigoEmitenteReferenciado = value; OnPropertyChanged("CnpjCpfCodigoEmitenteReferenciado"); }
        }

        /// <summary>
        /// VinculoEmitenteReferenciado, NumeroReferenciado and Numerocoo are Nullable&lt;int&gt;,
        /// so HasValue tells an absent value apart from a stored 0.
        /// </summary>
        [AtributoCampo(NomeCampo="vinculoemitentereferenciado", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> VinculoEmitenteReferenciado {
            get { return _VinculoEmitenteReferenciado; }
            set { OnPropertyChanging("VinculoEmitenteReferenciado", _VinculoEmitenteReferenciado, value); _VinculoEmitenteReferenciado = value; OnPropertyChanged("VinculoEmitenteReferenciado"); }
        }

        /// <summary>
        /// A nullable timestamp: null means no date is held. DtInc, by contrast, can never be null.
        /// </summary>
        [AtributoCampo(NomeCampo="dtemissaoreferenciado", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtEmissaoReferenciado {
            get { return _DtEmissaoReferenciado; }
            set { OnPropertyChanging("DtEmissaoReferenciado", _DtEmissaoReferenciado, value); _DtEmissaoReferenciado = value; OnPropertyChanged("DtEmissaoReferenciado"); }
        }

        /// <summary>
        /// SerieReferenciado is a string while the invoice's own Serie is an int, so a referenced
        /// series is kept exactly as given. For example, "001" keeps its leading zeros, where
        /// converting it would yield 1.
        /// </summary>
        [AtributoCampo(NomeCampo="seriereferenciado", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SerieReferenciado {
            get { return _SerieReferenciado; }
            set { OnPropertyChanging("SerieReferenciado", _SerieReferenciado, value); _SerieReferenciado = value; OnPropertyChanged("SerieReferenciado"); }
        }

        [AtributoCampo(NomeCampo="numeroreferenciado", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> NumeroReferenciado {
            get { return _NumeroReferenciado; }
            set { OnPropertyChanging("NumeroReferenciado", _NumeroReferenciado, value); _NumeroReferenciado = value; OnPropertyChanged("NumeroReferenciado"); }
        }

        /// <summary>
        /// Number of the fiscal coupon (COO) when the reference is one; null otherwise.
        /// </summary>
        [AtributoCampo(NomeCampo="numerocoo", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Numerocoo {
            get { return _Numerocoo; }
            set { OnPropertyChanging("Numerocoo", _Numerocoo, value); _Numerocoo = value; OnPropertyChanged("Numerocoo"); }
        }

        /// <summary>
        /// Access key of the referenced electronic document (44 digits).
        /// </summary>
        [AtributoCampo(NomeCampo="chaveacesso", TipoSql="varchar", TamanhoSql=44, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ChaveAcesso {
            get { return _ChaveAcesso; }
            set { OnPropertyChanging("ChaveAcesso", _ChaveAcesso, value); _ChaveAcesso = value; OnPropertyChanged("ChaveAcesso"); }
        }

        [AtributoCampo(NomeCampo="tipoinclusao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int TipoInclusao {
            get { return _TipoInclusao; }
            set { OnPropertyChanging("TipoInclusao", _TipoInclusao, value); _TipoInclusao = value; OnPropertyChanged("TipoInclusao"); }
        }

        /// <summary>
        /// No setter here fills in the current time. Callers must assign DtInc or it stays
        /// DateTime.MinValue, while DtAlt stays null until set.
        /// </summary>
        [AtributoCampo(NomeCampo="dtinc", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public System.DateTime DtInc {
            get { return _DtInc; }
            set { OnPropertyChanging("DtInc", _DtInc, value); _DtInc = value; OnPropertyChanged("DtInc"); }
        }

        [AtributoCampo(NomeCampo="dtalt", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtAlt {
            get { return _DtAlt; }
            set { OnPropertyChanging("DtAlt", _DtAlt, value); _DtAlt = value; OnPropertyChanged("DtAlt"); }
        }
    }
}
