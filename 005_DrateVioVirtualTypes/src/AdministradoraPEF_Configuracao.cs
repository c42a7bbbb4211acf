/*
 * Carries one administrator configuration row between the database layer and the code that talks
 * to the administrator's service. The three key columns together pick the row, so the same
 * administrator can be configured separately for each grupo and empresa. The other columns hold
 * the issuing environment, the certificate serial, the login data, the interface version and the
 * service address. Each property pairs a private field with an AtributoCampo that names its column
 * and SQL type, and each setter places its assignment between the base class's OnPropertyChanging
 * and OnPropertyChanged calls.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Configuration of an electronic freight payment administrator for a company, keyed by the
    /// administrator's code, grupo and empresa.
    /// </summary>
    [global::System.Serializable()]
    public class AdministradoraPEF_Configuracao : BaseTypes {
        
        /// <summary>
        /// Code in this class writes these fields only inside the matching setters, which is where
        /// the change notifications are raised.
        /// </summary>
        private int _AdministradoraPEF;
        
        private int _Grupo;
        
        private int _Empresa;
        
        private int _AmbienteEmissao;
        
        private string _NumeroSerialCertificadoDigital;
        
        private string _LoginId;
        
        private string _LoginUsuario;
        
        private string _LoginSenha;
        
        private string _Versao;
        
        private string _UrlWebService;
        
        private global::System.Nullable<int> _ServicoAverbacaoSeguro;
        

        /// <summary>
        /// The administrator's code (the number of PEF.Enums.Adiministradora).
        /// </summary>
        [AtributoCampo(NomeCampo="administradorapef", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int AdministradoraPEF {
            get { return _AdministradoraPEF; }
            // OnPropertyChanging receives the old value while the field still holds it, plus the
            // new one as an argument; the field is assigned afterwards and OnPropertyChanged
            // follows. There is no equality check, so setting the current value again still raises
            // both calls.
            set { OnPropertyChanging("AdministradoraPEF", _AdministradoraPEF, value); _AdministradoraPEF = value; OnPropertyChanged("AdministradoraPEF"); }
        }

        /// <summary>
        /// Grupo and Empresa complete the three-column key with AdministradoraPEF; all three are
        /// plain ints, so an unset instance carries 0 in each.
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
        /// Version of the administrator's interface in use; it selects the status mapping.
        /// </summary>
        [AtributoCampo(NomeCampo="versao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Versao {
            get { return _Versao; }
            set { OnPropertyChanging("Versao", _Versao, value); _Versao = value; OnPropertyChanged("Versao"); }
        }

        /// <summary>
        /// Marked obligatory and held as a non-nullable int, AmbienteEmissao always has a value,
        /// which is 0 when nothing was assigned.
        /// </summary>
        [AtributoCampo(NomeCampo="ambienteemissao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int AmbienteEmissao {
            get { return _AmbienteEmissao; }
            set { OnPropertyChanging("AmbienteEmissao", _AmbienteEmissao, value); _AmbienteEmissao = value; OnPropertyChanged("AmbienteEmissao"); }
        }

        /// <summary>
        /// The certificate serial and the three login columns are varchar with TamanhoSql 0, so no
        /// length limit is declared for them here; each may be null.
        /// </summary>
        [AtributoCampo(NomeCampo="numeroserialcertificadodigital", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroSerialCertificadoDigital {
            get { return _NumeroSerialCertificadoDigital; }
            set { OnPropertyChanging("NumeroSerialCertificadoDigital", _NumeroSerialCertificadoDigital, value); _NumeroSerialCertificadoDigital = value; OnPropertyChanged("NumeroSerialCertificadoDigital"); }
        }

        [AtributoCampo(NomeCampo="loginid", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string LoginId {
            get { return _LoginId; }
            set { OnPropertyChanging("LoginId", _LoginId, value); _LoginId = value; OnPropertyChanged("LoginId"); }
        }

        [AtributoCampo(NomeCampo="loginusuario", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string LoginUsuario {
            get { return _LoginUsuario; }
            set { OnPropertyChanging("LoginUsuario", _LoginUsuario, value); _LoginUsuario = value; OnPropertyChanged("LoginUsuario"); }
        }

        [AtributoCampo(NomeCampo="loginsenha", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string LoginSenha {
            get { return _LoginSenha; }
            set { OnPropertyChanging("LoginSenha", _LoginSenha, value); _LoginSenha = value; OnPropertyChanged("LoginSenha"); }
        }

        /// <summary>The address of the administrator's service (the insurers' Averba service or portal).</summary>
        [AtributoCampo(NomeCampo="urlwebservice", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string UrlWebService {
            // Stored as free-length text; the getter returns it exactly as assigned, with no
            // trimming or validation.
            get { return _UrlWebService; }
            set { OnPropertyChanging("UrlWebService", _UrlWebService, value); _UrlWebService = value; OnPropertyChanged("UrlWebService"); }
        }

        /// <summary>For an insurer, the service its endorsements go through (the number of Averbacao.Enums.ServicoAverbacaoSeguro).</summary>
        [AtributoCampo(NomeCampo="servicoaverbacaoseguro", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> ServicoAverbacaoSeguro {
            // Nullable, unlike the key columns: null here means no endorsement service is
            // recorded, which matches Obrigatorio being false.
            get { return _ServicoAverbacaoSeguro; }
            set { OnPropertyChanging("ServicoAverbacaoSeguro", _ServicoAverbacaoSeguro, value); _ServicoAverbacaoSeguro = value; OnPropertyChanged("ServicoAverbacaoSeguro"); }
        }
    }
}
