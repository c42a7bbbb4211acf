namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Configuration of an electronic freight payment administrator for a company, keyed by the
    /// administrator's code, grupo and empresa.
    /// </summary>
    [global::System.Serializable()]
    public class AdministradoraPEF_Configuracao : BaseTypes {
        
        private int _AdministradoraPEF;
        
        private int _Grupo;
        
        private int _Empresa;
        
        private string _Versao;
        

        /// <summary>
        /// The administrator's code (the number of PEF.Enums.Adiministradora).
        /// </summary>
        [AtributoCampo(NomeCampo="administradorapef", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int AdministradoraPEF {
            get { return _AdministradoraPEF; }
            set { OnPropertyChanging("AdministradoraPEF", _AdministradoraPEF, value); _AdministradoraPEF = value; OnPropertyChanged("AdministradoraPEF"); }
        }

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
    }
}
