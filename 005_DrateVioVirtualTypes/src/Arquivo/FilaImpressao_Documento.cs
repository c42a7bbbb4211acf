/*
 * Holds one row of the "dtinc … idrelatorio" column set as a serializable object. Each field pairs
 * with a property whose AtributoCampo attribute gives that row's column name, SQL type, length,
 * key flag, required flag, default and DbType. Each setter brackets its assignment between
 * OnPropertyChanging and OnPropertyChanged, both inherited from BaseTypes. Optional columns use
 * Nullable types and start as null. Required columns use plain value types, and their field
 * initializers repeat the ValorPadrao in the attribute.
 */
namespace DrateVio.Virtual.Types.Arquivo {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// [Serializable] makes the runtime serializers record the private fields by name. Renaming or
    /// retyping a field changes the serialized shape even when the property and column stay the
    /// same.
    /// </summary>
    [global::System.Serializable()]
    public class FilaImpressao_Documento : BaseTypes {
        
        /// <summary>
        /// Backs the primary key. It is a non-nullable long, so a new instance reads 0 until
        /// something assigns it.
        /// </summary>
        private long _id;
        
        /// <summary>
        /// DtInc and DtAlt are nullable and have no initializer, so both stay null until assigned.
        /// The class never stamps them itself.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtInc;
        
        private global::System.Nullable<System.DateTime> _DtAlt;
        
        private global::System.Nullable<int> _TipoDocumento;
        
        private global::System.Nullable<int> _Grupo;
        
        private global::System.Nullable<int> _Empresa;
        
        private global::System.Nullable<int> _Filial;
        
        private global::System.Nullable<int> _Unidade;
        
        /// <summary>
        /// The attribute gives this varchar column a length of 20. The setter stores whatever
        /// string it gets, including null or a longer value, without checking or trimming it.
        /// </summary>
        private string _CnpjCpfCodigo;
        
        private global::System.Nullable<System.DateTime> _DtEmissao;
        
        private global::System.Nullable<int> _DiferenciadorNumero;
        
        private global::System.Nullable<int> _Serie;
        
        private global::System.Nullable<int> _NumeroSequencia;
        
        /// <summary>
        /// This is the only sequence column typed int8/long here. NumeroSequencia,
        /// DiferenciadorNumero and Serie are int4, so values above Int32.MaxValue fit only in this
        /// one.
        /// </summary>
        private global::System.Nullable<long> _SequenciaAutomatico;
        
        private global::System.Nullable<System.DateTime> _DtImpressao;
        
        /// <summary>
        /// idFilaImpressao, idArquivobinario and idFilaImpressaoColeta are nullable int8 columns. A
        /// null means no value is stored, which differs from 0.
        /// </summary>
        private global::System.Nullable<long> _idFilaImpressao;
        
        private global::System.Nullable<long> _idArquivobinario;
        
        /// <summary>
        /// Situacao, ImprimirDocumento, Usuario and EmissaoEletronica are required non-nullable
        /// ints. Their initializers (1, 1, 1, 2) match the ValorPadrao in their attributes, so a
        /// fresh instance already holds the declared defaults. When you change a default, change
        /// both the initializer and the attribute together.
        /// </summary>
        private int _Situacao = 1;
        
        private global::System.Nullable<long> _idFilaImpressaoColeta;
        
        private int _ImprimirDocumento = 1;
        
        private int _Usuario = 1;
        
        private int _EmissaoEletronica = 2;
        
        private string _ChaveAcesso;
        
        /// <summary>
        /// Starts at 0 rather than null, matching ValorPadrao=0. A new instance therefore reads
        /// validado as 0, and it reads null only after null is assigned explicitly.
        /// </summary>
        private global::System.Nullable<int> _validado = new global::System.Nullable<int>(0);
        
        private global::System.Nullable<int> _NumeroSeparacao;
        
        private global::System.Nullable<int> _SequenciaPallet;
        
        private global::System.Nullable<long> _idRelatorio;

        /// <summary>
        /// The key column is flagged PrimaryKey=true and Obrigatorio=true with no default. Every
        /// other property repeats this attribute pattern with its own column name and types.
        /// NomeCampo is the lowercase column name, which can differ in case from the property name,
        /// as in "dtinc" for DtInc.
        /// </summary>
        [AtributoCampo(NomeCampo="id", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long id {
            get { return _id; }
            // Raises OnPropertyChanging with the name, the old value and the new value, then
            // stores the value, then raises OnPropertyChanged. There is no equality check, so
            // setting id to 5 when it is already 5 still raises both calls. Every setter in these
            // classes follows this order, and the name strings must match the property names
            // exactly.
            set { OnPropertyChanging("id", _id, value); _id = value; OnPropertyChanged("id"); }
        }

        [AtributoCampo(NomeCampo="dtinc", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtInc {
            get { return _DtInc; }
            set { OnPropertyChanging("DtInc", _DtInc, value); _DtInc = value; OnPropertyChanged("DtInc"); }
        }

        [AtributoCampo(NomeCampo="dtalt", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtAlt {
            get { return _DtAlt; }
            set { OnPropertyChanging("DtAlt", _DtAlt, value); _DtAlt = value; OnPropertyChanged("DtAlt"); }
        }

        [AtributoCampo(NomeCampo="tipodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> TipoDocumento {
            get { return _TipoDocumento; }
            set { OnPropertyChanging("TipoDocumento", _TipoDocumento, value); _TipoDocumento = value; OnPropertyChanged("TipoDocumento"); }
        }

        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Grupo {
            get { return _Grupo; }
            set { OnPropertyChanging("Grupo", _Grupo, value); _Grupo = value; OnPropertyChanged("Grupo"); }
        }

        [AtributoCampo(NomeCampo="empresa", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Empresa {
            get { return _Empresa; }
            set { OnPropertyChanging("Empresa", _Empresa, value); _Empresa = value; OnPropertyChanged("Empresa"); }
        }

        [AtributoCampo(NomeCampo="filial", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Filial {
            get { return _Filial; }
            set { OnPropertyChanging("Filial", _Filial, value); _Filial = value; OnPropertyChanged("Filial"); }
        }

        [AtributoCampo(NomeCampo="unidade", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Unidade {
            get { return _Unidade; }
            set { OnPropertyChanging("Unidade", _Unidade, value); _Unidade = value; OnPropertyChanged("Unidade"); }
        }

        [AtributoCampo(NomeCampo="cnpjcpfcodigo", TipoSql="varchar", TamanhoSql=20, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCodigo {
            get { return _CnpjCpfCodigo; }
            set { OnPropertyChanging("CnpjCpfCodigo", _CnpjCpfCodigo, value); _CnpjCpfCodigo = value; OnPropertyChanged("CnpjCpfCodigo"); }
        }

        /// <summary>
        /// Mapped as SQL "date" with DbType.Date, unlike the "timestamp" columns DtInc, DtAlt and
        /// DtImpressao. Only a date part is declared for this column, even though the property can
        /// hold a full DateTime.
        /// </summary>
        [AtributoCampo(NomeCampo="dtemissao", TipoSql="date", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Date)]
        public global::System.Nullable<System.DateTime> DtEmissao {
            get { return _DtEmissao; }
            set { OnPropertyChanging("DtEmissao", _DtEmissao, value); _DtEmissao = value; OnPropertyChanged("DtEmissao"); }
        }

        [AtributoCampo(NomeCampo="diferenciadornumero", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> DiferenciadorNumero {
            get { return _DiferenciadorNumero; }
            set { OnPropertyChanging("DiferenciadorNumero", _DiferenciadorNumero, value); _DiferenciadorNumero = value; OnPropertyChanged("DiferenciadorNumero"); }
        }

        [AtributoCampo(NomeCampo="serie", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Serie {
            get { return _Serie; }
            set { OnPropertyChanging("Serie", _Serie, value); _Serie = value; OnPropertyChanged("Serie"); }
        }

        [AtributoCampo(NomeCampo="numerosequencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> NumeroSequencia {
            get { return _NumeroSequencia; }
            set { OnPropertyChanging("NumeroSequencia", _NumeroSequencia, value); _NumeroSequencia = value; OnPropertyChanged("NumeroSequencia"); }
        }

        [AtributoCampo(NomeCampo="sequenciaautomatico", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public global::System.Nullable<long> SequenciaAutomatico {
            get { return _SequenciaAutomatico; }
            set { OnPropertyChanging("SequenciaAutomatico", _SequenciaAutomatico, value); _SequenciaAutomatico = value; OnPropertyChanged("SequenciaAutomatico"); }
        }

        [AtributoCampo(NomeCampo="dtimpressao", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtImpressao {
            get { return _DtImpressao; }
            set { OnPropertyChanging("DtImpressao", _DtImpressao, value); _DtImpressao = value; OnPropertyChanged("DtImpressao"); }
        }

        [AtributoCampo(NomeCampo="idfilaimpressao", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public global::System.Nullable<long> idFilaImpressao {
            get { return _idFilaImpressao; }
            set { OnPropertyChanging("idFilaImpressao", _idFilaImpressao, value); _idFilaImpressao = value; OnPropertyChanged("idFilaImpressao"); }
        }

        [AtributoCampo(NomeCampo="idarquivobinario", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public global::System.Nullable<long> idArquivobinario {
            get { return _idArquivobinario; }
            set { OnPropertyChanging("idArquivobinario", _idArquivobinario, value); _idArquivobinario = value; OnPropertyChanged("idArquivobinario"); }
        }

        /// <summary>
        /// Marked Obrigatorio=true with ValorPadrao=1, and declared as a plain int so it can never
        /// be null. An unassigned instance carries 1.
        /// </summary>
        [AtributoCampo(NomeCampo="situacao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=1, DbType=System.Data.DbType.Int32)]
        public int Situacao {
            get { return _Situacao; }
            set { OnPropertyChanging("Situacao", _Situacao, value); _Situacao = value; OnPropertyChanged("Situacao"); }
        }

        [AtributoCampo(NomeCampo="idfilaimpressaocoleta", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public global::System.Nullable<long> idFilaImpressaoColeta {
            get { return _idFilaImpressaoColeta; }
            set { OnPropertyChanging("idFilaImpressaoColeta", _idFilaImpressaoColeta, value); _idFilaImpressaoColeta = value; OnPropertyChanged("idFilaImpressaoColeta"); }
        }

        [AtributoCampo(NomeCampo="imprimirdocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=1, DbType=System.Data.DbType.Int32)]
        public int ImprimirDocumento {
            get { return _ImprimirDocumento; }
            set { OnPropertyChanging("ImprimirDocumento", _ImprimirDocumento, value); _ImprimirDocumento = value; OnPropertyChanged("ImprimirDocumento"); }
        }

        [AtributoCampo(NomeCampo="usuario", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=1, DbType=System.Data.DbType.Int32)]
        public int Usuario {
            get { return _Usuario; }
            set { OnPropertyChanging("Usuario", _Usuario, value); _Usuario = value; OnPropertyChanged("Usuario"); }
        }

        [AtributoCampo(NomeCampo="emissaoeletronica", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=2, DbType=System.Data.DbType.Int32)]
        public int EmissaoEletronica {
            get { return _EmissaoEletronica; }
            set { OnPropertyChanging("EmissaoEletronica", _EmissaoEletronica, value); _EmissaoEletronica = value; OnPropertyChanged("EmissaoEletronica"); }
        }

        /// <summary>
        /// The attribute gives this varchar column a length of 44. As with CnpjCpfCodigo, the
        /// setter does not check the length.
        /// </summary>
        [AtributoCampo(NomeCampo="chaveacesso", TipoSql="varchar", TamanhoSql=44, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ChaveAcesso {
            get { return _ChaveAcesso; }
            set { OnPropertyChanging("ChaveAcesso", _ChaveAcesso, value); _ChaveAcesso = value; OnPropertyChanged("ChaveAcesso"); }
        }

        [AtributoCampo(NomeCampo="validado", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=0, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> validado {
            get { return _validado; }
            set { OnPropertyChanging("validado", _validado, value); _validado = value; OnPropertyChanged("validado"); }
        }

        [AtributoCampo(NomeCampo="numeroseparacao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> NumeroSeparacao {
            get { return _NumeroSeparacao; }
            set { OnPropertyChanging("NumeroSeparacao", _NumeroSeparacao, value); _NumeroSeparacao = value; OnPropertyChanged("NumeroSeparacao"); }
        }

        [AtributoCampo(NomeCampo="sequenciapallet", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> SequenciaPallet {
            get { return _SequenciaPallet; }
            set { OnPropertyChanging("SequenciaPallet", _SequenciaPallet, value); _SequenciaPallet = value; OnPropertyChanged("SequenciaPallet"); }
        }

        /// <summary>
        /// A nullable int8 column, the same SQL type as the non-nullable idRelatorio in
        /// Relatorio_upload and the id key of Relatorio.
        /// </summary>
        [AtributoCampo(NomeCampo="idrelatorio", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public global::System.Nullable<long> idRelatorio {
            get { return _idRelatorio; }
            set { OnPropertyChanging("idRelatorio", _idRelatorio, value); _idRelatorio = value; OnPropertyChanged("idRelatorio"); }
        }
    }
}
