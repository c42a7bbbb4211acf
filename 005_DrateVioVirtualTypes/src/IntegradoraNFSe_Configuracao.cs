/*
 * Maps one row of the NFS-e integrator setup table onto an object, in the same attributed-property
 * form as the other types. Five integer columns form the key, so each unit holds at most one row
 * per integrator. Required integers can never be null here; an object that was never filled
 * carries 0 in them. Optional text and the city code may be null. This type only stores the
 * values; it neither reads nor checks the folder or the timeout it holds.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// A unit's setup of an NFS-e integrator (public.integradoranfse_configuracao), keyed by grupo,
    /// empresa, filial, unidade and integradora: the environment, InvoiCy's partner key (EmpPK), the
    /// unit's municipal registration and city (IBGE) as the RPS names them, the root of the stage
    /// folders of the exchange and how long a file exchange waits for the integrator's reply (seconds).
    /// </summary>
    [global::System.Serializable()]
    public class IntegradoraNFSe_Configuracao : BaseTypes {
        
        /// <summary>
        /// The five key fields are plain ints, so an unset key part is 0, not null. For example,
        /// grupo 1, empresa 2, filial 0, unidade 3 and integradora 5 form a valid key.
        /// </summary>
        private int _Grupo;

        private int _Empresa;

        private int _Filial;

        private int _Unidade;

        private int _Integradora;

        /// <summary>
        /// The environment is a plain int with no enum or range check in this type.
        /// </summary>
        private int _AmbienteEmissao;

        private string _ChaveParceiro;

        private string _InscricaoMunicipal;

        /// <summary>
        /// The only nullable int here, so a missing city code stays null rather than becoming 0.
        /// </summary>
        private global::System.Nullable<int> _CodigoMunicipio;

        private string _DiretorioExportacao;

        /// <summary>
        /// A plain int, so 0 is what an object that was never filled holds. Negative values are
        /// also accepted by the setter.
        /// </summary>
        private int _TempoEsperaRetorno;

        /// <summary>
        /// First of the five key columns. All five are int4, required and marked PrimaryKey, and
        /// only the full set of five identifies a row.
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

        [AtributoCampo(NomeCampo="integradora", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Integradora {
            get { return _Integradora; }
            set { OnPropertyChanging("Integradora", _Integradora, value); _Integradora = value; OnPropertyChanged("Integradora"); }
        }

        /// <summary>
        /// Required like the key, but not part of it, so changing the environment updates the same
        /// row.
        /// </summary>
        [AtributoCampo(NomeCampo="ambienteemissao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int AmbienteEmissao {
            get { return _AmbienteEmissao; }
            set { OnPropertyChanging("AmbienteEmissao", _AmbienteEmissao, value); _AmbienteEmissao = value; OnPropertyChanged("AmbienteEmissao"); }
        }

        /// <summary>
        /// The text columns here all declare varchar with size 0 and are optional, so a null
        /// partner key is accepted.
        /// </summary>
        [AtributoCampo(NomeCampo="chaveparceiro", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ChaveParceiro {
            get { return _ChaveParceiro; }
            set { OnPropertyChanging("ChaveParceiro", _ChaveParceiro, value); _ChaveParceiro = value; OnPropertyChanged("ChaveParceiro"); }
        }

        [AtributoCampo(NomeCampo="inscricaomunicipal", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string InscricaoMunicipal {
            get { return _InscricaoMunicipal; }
            set { OnPropertyChanging("InscricaoMunicipal", _InscricaoMunicipal, value); _InscricaoMunicipal = value; OnPropertyChanged("InscricaoMunicipal"); }
        }

        [AtributoCampo(NomeCampo="codigomunicipio", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> CodigoMunicipio {
            get { return _CodigoMunicipio; }
            set { OnPropertyChanging("CodigoMunicipio", _CodigoMunicipio, value); _CodigoMunicipio = value; OnPropertyChanged("CodigoMunicipio"); }
        }

        [AtributoCampo(NomeCampo="diretorioexportacao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string DiretorioExportacao {
            get { return _DiretorioExportacao; }
            set { OnPropertyChanging("DiretorioExportacao", _DiretorioExportacao, value); _DiretorioExportacao = value; OnPropertyChanged("DiretorioExportacao"); }
        }

        /// <summary>
        /// Required int4. With TempoEsperaRetorno set to 30, the object holds thirty seconds of
        /// wait; no lower or upper bound is applied in this type.
        /// </summary>
        [AtributoCampo(NomeCampo="tempoesperaretorno", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int TempoEsperaRetorno {
            get { return _TempoEsperaRetorno; }
            set { OnPropertyChanging("TempoEsperaRetorno", _TempoEsperaRetorno, value); _TempoEsperaRetorno = value; OnPropertyChanged("TempoEsperaRetorno"); }
        }
    }
}
