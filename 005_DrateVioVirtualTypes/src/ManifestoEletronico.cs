/*
 * Holds one row of the electronic manifest table as a serializable object: each private field
 * backs one public property, and each property's AtributoCampo attribute records that column's
 * name, SQL type, size, key flag, required flag and DbType. The seven int columns marked
 * PrimaryKey together identify a row, and the same seven names and types open the key of
 * Manifesto_Composicao. Every setter follows one order: OnPropertyChanging receives the property
 * name with the old and new values while the field still holds the old one, then the field is
 * assigned, then OnPropertyChanged receives the name. String and Nullable fields start as null, so
 * a fresh instance reports no date, status or access key, while the int key fields start at 0.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Electronic manifest, MDF-e (public.manifestoeletronico), keyed by grupo, empresa, filial,
    /// unidade, diferenciadornumero, serie and numero.
    /// </summary>
    [global::System.Serializable()]
    public class ManifestoEletronico : BaseTypes {
        
        /// <summary>
        /// The seven key fields are plain int, so a new instance holds 0 in each until it is set or
        /// loaded; nothing in this class rejects 0 or negative values.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        private int _DiferenciadorNumero;
        
        private int _Serie;
        
        private int _Numero;
        
        /// <summary>
        /// Backs chaveacessomdfe, which its attribute declares as varchar of size 44; the setter
        /// stores a string of any length, so that limit is held only in the attribute.
        /// </summary>
        private string _ChaveAcessoMDFe;
        
        /// <summary>
        /// Both timestamps are Nullable&lt;DateTime&gt;, so an absent date reads as null rather
        /// than DateTime.MinValue; test HasValue instead of comparing with a default date.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtEmissao;
        
        private global::System.Nullable<System.DateTime> _DtCancelamento;
        
        /// <summary>
        /// Kept as a nullable int rather than bool, so null, 0 and any other number stay distinct;
        /// this class gives none of them a meaning.
        /// </summary>
        private global::System.Nullable<int> _DAMDFeImpressaAutomatica;
        
        private global::System.Nullable<int> _AmbienteEmissaoMDFe;
        
        private string _UfEmissorMDFe;
        
        /// <summary>
        /// The only 64-bit field here, matching int8 in its attribute; a change of width needs the
        /// field, the property type, TipoSql and DbType changed together.
        /// </summary>
        private global::System.Nullable<long> _NumeroLoteMDFe;
        
        private global::System.Nullable<int> _CodigoUsuario;
        
        private global::System.Nullable<int> _SituacaoMDFe;
        
        private string _NumeroProtocoloMDFe;
        
        private string _UfInicio;
        
        private string _UfFim;
        

        /// <summary>
        /// PrimaryKey=true and Obrigatorio=true appear together on exactly the seven int properties
        /// Grupo through Numero; changing any of them changes which row the object stands for, yet
        /// the setter treats it like any other column.
        /// </summary>
        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            // OnPropertyChanging runs before the assignment so it receives the old _Grupo together
            // with the incoming value; there is no equality test, so assigning the current value
            // still raises both calls.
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
            // With Numero set, all seven key parts are in place; the same seven columns, with the
            // same names and types, are the first seven key parts of Manifesto_Composicao.
            set { OnPropertyChanging("Numero", _Numero, value); _Numero = value; OnPropertyChanged("Numero"); }
        }

        [AtributoCampo(NomeCampo="chaveacessomdfe", TipoSql="varchar", TamanhoSql=44, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ChaveAcessoMDFe {
            get { return _ChaveAcessoMDFe; }
            // The literal passed to both calls must spell the property name exactly; renaming the
            // property without updating it leaves anything keyed on the name looking at the old
            // one.
            set { OnPropertyChanging("ChaveAcessoMDFe", _ChaveAcessoMDFe, value); _ChaveAcessoMDFe = value; OnPropertyChanged("ChaveAcessoMDFe"); }
        }

        [AtributoCampo(NomeCampo="dtemissao", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtEmissao {
            get { return _DtEmissao; }
            set { OnPropertyChanging("DtEmissao", _DtEmissao, value); _DtEmissao = value; OnPropertyChanged("DtEmissao"); }
        }

        [AtributoCampo(NomeCampo="dtcancelamento", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtCancelamento {
            get { return _DtCancelamento; }
            set { OnPropertyChanging("DtCancelamento", _DtCancelamento, value); _DtCancelamento = value; OnPropertyChanged("DtCancelamento"); }
        }

        [AtributoCampo(NomeCampo="damdfeimpressaautomatica", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> DAMDFeImpressaAutomatica {
            get { return _DAMDFeImpressaAutomatica; }
            set { OnPropertyChanging("DAMDFeImpressaAutomatica", _DAMDFeImpressaAutomatica, value); _DAMDFeImpressaAutomatica = value; OnPropertyChanged("DAMDFeImpressaAutomatica"); }
        }

        [AtributoCampo(NomeCampo="codigousuario", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> CodigoUsuario {
            get { return _CodigoUsuario; }
            set { OnPropertyChanging("CodigoUsuario", _CodigoUsuario, value); _CodigoUsuario = value; OnPropertyChanged("CodigoUsuario"); }
        }

        [AtributoCampo(NomeCampo="ambienteemissaomdfe", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> AmbienteEmissaoMDFe {
            get { return _AmbienteEmissaoMDFe; }
            set { OnPropertyChanging("AmbienteEmissaoMDFe", _AmbienteEmissaoMDFe, value); _AmbienteEmissaoMDFe = value; OnPropertyChanged("AmbienteEmissaoMDFe"); }
        }

        [AtributoCampo(NomeCampo="ufemissormdfe", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string UfEmissorMDFe {
            get { return _UfEmissorMDFe; }
            set { OnPropertyChanging("UfEmissorMDFe", _UfEmissorMDFe, value); _UfEmissorMDFe = value; OnPropertyChanged("UfEmissorMDFe"); }
        }

        /// <summary>
        /// TipoSql int8, DbType.Int64 and long? agree here; they describe the same width and must
        /// change as one.
        /// </summary>
        [AtributoCampo(NomeCampo="numerolotemdfe", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public global::System.Nullable<long> NumeroLoteMDFe {
            get { return _NumeroLoteMDFe; }
            set { OnPropertyChanging("NumeroLoteMDFe", _NumeroLoteMDFe, value); _NumeroLoteMDFe = value; OnPropertyChanged("NumeroLoteMDFe"); }
        }

        /// <summary>
        /// Status is a nullable int whose codes this class leaves uninterpreted; null means none
        /// has been stored.
        /// </summary>
        [AtributoCampo(NomeCampo="situacaomdfe", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> SituacaoMDFe {
            get { return _SituacaoMDFe; }
            set { OnPropertyChanging("SituacaoMDFe", _SituacaoMDFe, value); _SituacaoMDFe = value; OnPropertyChanged("SituacaoMDFe"); }
        }

        [AtributoCampo(NomeCampo="numeroprotocolomdfe", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroProtocoloMDFe {
            get { return _NumeroProtocoloMDFe; }
            set { OnPropertyChanging("NumeroProtocoloMDFe", _NumeroProtocoloMDFe, value); _NumeroProtocoloMDFe = value; OnPropertyChanged("NumeroProtocoloMDFe"); }
        }

        /// <summary>
        /// UfInicio and UfFim are varchar of declared size 0 with no format check in the setter, so
        /// any string, empty or null, is kept as given.
        /// </summary>
        [AtributoCampo(NomeCampo="ufinicio", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string UfInicio {
            get { return _UfInicio; }
            set { OnPropertyChanging("UfInicio", _UfInicio, value); _UfInicio = value; OnPropertyChanged("UfInicio"); }
        }

        [AtributoCampo(NomeCampo="uffim", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string UfFim {
            get { return _UfFim; }
            set { OnPropertyChanging("UfFim", _UfFim, value); _UfFim = value; OnPropertyChanged("UfFim"); }
        }
    }
}
