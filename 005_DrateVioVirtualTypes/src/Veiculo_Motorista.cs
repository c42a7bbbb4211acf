/*
 * Represents one link row under a grupo and empresa. Every column is Obrigatorio, and five of them
 * form a composite key, so one Veiculo value may appear in many rows that differ by grupo,
 * empresa, cnpjcpfcodigo or vinculo. Each setter calls OnPropertyChanging with the old and new
 * value, assigns the field, then calls OnPropertyChanged with the same name.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Vehicle-driver link (public.veiculo_motorista), keyed by veiculo, grupo, empresa,
    /// cnpjcpfcodigo and vinculo.
    /// </summary>
    [global::System.Serializable()]
    public class Veiculo_Motorista : BaseTypes {
        
        /// <summary>
        /// Plain string column. This class keeps no reference to a Veiculo object, so any match
        /// with Veiculo.Placa is by value only.
        /// </summary>
        private string _Veiculo;
        
        /// <summary>
        /// The int key fields are non-nullable, so an unassigned one reads as 0 rather than null.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private string _CnpjCpfCodigo;
        
        private int _Vinculo;
        
        /// <summary>
        /// AtivoInativo and Padrao are required int columns outside the key. Being plain int, both
        /// hold 0 on a fresh object until they are set.
        /// </summary>
        private int _AtivoInativo;
        
        private int _Padrao;
        

        [AtributoCampo(NomeCampo="veiculo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Veiculo {
            get { return _Veiculo; }
            set { OnPropertyChanging("Veiculo", _Veiculo, value); _Veiculo = value; OnPropertyChanged("Veiculo"); }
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

        [AtributoCampo(NomeCampo="cnpjcpfcodigo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCodigo {
            get { return _CnpjCpfCodigo; }
            set { OnPropertyChanging("CnpjCpfCodigo", _CnpjCpfCodigo, value); _CnpjCpfCodigo = value; OnPropertyChanged("CnpjCpfCodigo"); }
        }

        /// <summary>
        /// Vinculo is the fifth key part, so the same veiculo, grupo, empresa and cnpjcpfcodigo can
        /// appear once for each distinct Vinculo value.
        /// </summary>
        [AtributoCampo(NomeCampo="vinculo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Vinculo {
            get { return _Vinculo; }
            set { OnPropertyChanging("Vinculo", _Vinculo, value); _Vinculo = value; OnPropertyChanged("Vinculo"); }
        }

        [AtributoCampo(NomeCampo="ativoinativo", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int AtivoInativo {
            get { return _AtivoInativo; }
            set { OnPropertyChanging("AtivoInativo", _AtivoInativo, value); _AtivoInativo = value; OnPropertyChanged("AtivoInativo"); }
        }

        [AtributoCampo(NomeCampo="padrao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Padrao {
            get { return _Padrao; }
            set { OnPropertyChanging("Padrao", _Padrao, value); _Padrao = value; OnPropertyChanged("Padrao"); }
        }
    }
}
