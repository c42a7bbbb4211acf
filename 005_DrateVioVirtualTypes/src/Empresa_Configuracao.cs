/*
 * Holds one company's settings row as a serializable object. Each property maps to a column
 * through AtributoCampo, with grupo and empresa forming the two-part key and every other column
 * optional. Each setter calls OnPropertyChanging with the old and new value, stores the new value,
 * then calls OnPropertyChanged, so the first hook still sees the old state. The seven non-key
 * properties match the seven members of Columns.Empresa_Configuracao by name.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// A company's settings (public.empresa_configuracao), keyed by grupo and empresa: its
    /// certificate's serial number and its proxy.
    /// </summary>
    [global::System.Serializable()]
    public class Empresa_Configuracao : BaseTypes {
        
        /// <summary>
        /// Grupo and Empresa back required int4 key columns, so they are plain ints that read 0
        /// until set.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        /// <summary>
        /// The certificate serial is kept as a varchar string, so its characters stay exactly as
        /// stored, with no numeric conversion.
        /// </summary>
        private string _NumeroSerialCertificadoDigital;
        
        /// <summary>
        /// The proxy settings are spread over four fields: address, port, user and password. Each
        /// can be null on its own, and nothing in this class requires them to be set together.
        /// </summary>
        private string _EnderecoServidorProxy;
        
        /// <summary>
        /// The port is nullable, so an empty column reads as null, which is distinct from 0.
        /// Reading .Value without checking HasValue throws InvalidOperationException.
        /// </summary>
        private global::System.Nullable<int> _PortaServidorProxy;
        
        private string _UsuarioServidorProxy;
        
        private string _SenhaServidorProxy;
        
        /// <summary>
        /// PrazoCteAguardandoProcessarChaveacesso follows the same rule as the port: null and 0 are
        /// different values, and .Value throws on null.
        /// </summary>
        private global::System.Nullable<int> _PrazoCteAguardandoProcessarChaveacesso;
        
        private string _ChaveWebService;
        

        /// <summary>
        /// Only grupo and empresa carry PrimaryKey=true, so a company has at most one settings row.
        /// </summary>
        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            // Because the setter calls OnPropertyChanging before assigning, the hook receives the
            // value still in the field next to the new one. Both hooks run even when the two are
            // equal.
            set { OnPropertyChanging("Grupo", _Grupo, value); _Grupo = value; OnPropertyChanged("Grupo"); }
        }

        [AtributoCampo(NomeCampo="empresa", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Empresa {
            get { return _Empresa; }
            set { OnPropertyChanging("Empresa", _Empresa, value); _Empresa = value; OnPropertyChanged("Empresa"); }
        }

        [AtributoCampo(NomeCampo="numeroserialcertificadodigital", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroSerialCertificadoDigital {
            get { return _NumeroSerialCertificadoDigital; }
            set { OnPropertyChanging("NumeroSerialCertificadoDigital", _NumeroSerialCertificadoDigital, value); _NumeroSerialCertificadoDigital = value; OnPropertyChanged("NumeroSerialCertificadoDigital"); }
        }

        [AtributoCampo(NomeCampo="enderecoservidorproxy", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string EnderecoServidorProxy {
            get { return _EnderecoServidorProxy; }
            set { OnPropertyChanging("EnderecoServidorProxy", _EnderecoServidorProxy, value); _EnderecoServidorProxy = value; OnPropertyChanged("EnderecoServidorProxy"); }
        }

        [AtributoCampo(NomeCampo="portaservidorproxy", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> PortaServidorProxy {
            get { return _PortaServidorProxy; }
            set { OnPropertyChanging("PortaServidorProxy", _PortaServidorProxy, value); _PortaServidorProxy = value; OnPropertyChanged("PortaServidorProxy"); }
        }

        [AtributoCampo(NomeCampo="usuarioservidorproxy", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string UsuarioServidorProxy {
            get { return _UsuarioServidorProxy; }
            set { OnPropertyChanging("UsuarioServidorProxy", _UsuarioServidorProxy, value); _UsuarioServidorProxy = value; OnPropertyChanged("UsuarioServidorProxy"); }
        }

        [AtributoCampo(NomeCampo="senhaservidorproxy", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SenhaServidorProxy {
            get { return _SenhaServidorProxy; }
            set { OnPropertyChanging("SenhaServidorProxy", _SenhaServidorProxy, value); _SenhaServidorProxy = value; OnPropertyChanged("SenhaServidorProxy"); }
        }

        [AtributoCampo(NomeCampo="prazocteaguardandoprocessarchaveacesso", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> PrazoCteAguardandoProcessarChaveacesso {
            get { return _PrazoCteAguardandoProcessarChaveacesso; }
            set { OnPropertyChanging("PrazoCteAguardandoProcessarChaveacesso", _PrazoCteAguardandoProcessarChaveacesso, value); _PrazoCteAguardandoProcessarChaveacesso = value; OnPropertyChanged("PrazoCteAguardandoProcessarChaveacesso"); }
        }

        /// <summary>The key the company's calls to the system's own web services carry (the Averbacao batch sends it).</summary>
        [AtributoCampo(NomeCampo="chavewebservice", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ChaveWebService {
            get { return _ChaveWebService; }
            set { OnPropertyChanging("ChaveWebService", _ChaveWebService, value); _ChaveWebService = value; OnPropertyChanged("ChaveWebService"); }
        }
    }
}
