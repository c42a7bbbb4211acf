/*
 * Holds one cadastro_vinculo_wms row as a serializable object. Each private field backs a
 * property, and the property's AtributoCampo attribute names the column, its SQL type and DbType,
 * and whether it is in the key or required. Every setter calls the inherited OnPropertyChanging
 * with the old and new value, stores the value, then calls OnPropertyChanged, so writing a field
 * directly skips both calls.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Label printing settings of one WMS client in a unit (public.cadastro_vinculo_wms), keyed by grupo,
    /// empresa, filial, unidade, cnpjcpfcodigo and tipodocumento.
    /// </summary>
    [global::System.Serializable()]
    public class Cadastro_Vinculo_WMS : BaseTypes {
        
        /// <summary>
        /// The key integers Grupo, Empresa, Filial, Unidade and TipoDocumento are plain ints, so on
        /// a new object they read 0, and an unset part of the key cannot be told apart from a real
        /// 0.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        private string _CnpjCpfCodigo;
        
        private int _TipoDocumento;
        
        /// <summary>
        /// The printer name and form name are the only columns outside the key, and neither is
        /// required, so null is a valid value for both.
        /// </summary>
        private string _NomeImpressoraEtiquetaSeparacaoVolume;
        
        private string _NomeFormularioEtiquetaSeparacaoVolume;
        

        /// <summary>
        /// PrimaryKey=true and Obrigatorio=true put this column in the six-column key; DbType.Int32
        /// agrees with int4 and the C# int, and changing one of the three without the others leaves
        /// them out of step.
        /// </summary>
        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            // OnPropertyChanging runs while _Grupo still holds the old value and receives it along
            // with the new one; there is no equality test, so assigning the same number still
            // raises both calls.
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
        /// This is the only string in the key, and TamanhoSql=20 declares a varchar of 20
        /// characters; like any string field it is null on a new object even though the column is
        /// required.
        /// </summary>
        [AtributoCampo(NomeCampo="cnpjcpfcodigo", TipoSql="varchar", TamanhoSql=20, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCodigo {
            get { return _CnpjCpfCodigo; }
            set { OnPropertyChanging("CnpjCpfCodigo", _CnpjCpfCodigo, value); _CnpjCpfCodigo = value; OnPropertyChanged("CnpjCpfCodigo"); }
        }

        [AtributoCampo(NomeCampo="tipodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int TipoDocumento {
            get { return _TipoDocumento; }
            set { OnPropertyChanging("TipoDocumento", _TipoDocumento, value); _TipoDocumento = value; OnPropertyChanged("TipoDocumento"); }
        }

        [AtributoCampo(NomeCampo="nomeimpressoraetiquetaseparacaovolume", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeImpressoraEtiquetaSeparacaoVolume {
            get { return _NomeImpressoraEtiquetaSeparacaoVolume; }
            set { OnPropertyChanging("NomeImpressoraEtiquetaSeparacaoVolume", _NomeImpressoraEtiquetaSeparacaoVolume, value); _NomeImpressoraEtiquetaSeparacaoVolume = value; OnPropertyChanged("NomeImpressoraEtiquetaSeparacaoVolume"); }
        }

        [AtributoCampo(NomeCampo="nomeformularioetiquetaseparacaovolume", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeFormularioEtiquetaSeparacaoVolume {
            get { return _NomeFormularioEtiquetaSeparacaoVolume; }
            set { OnPropertyChanging("NomeFormularioEtiquetaSeparacaoVolume", _NomeFormularioEtiquetaSeparacaoVolume, value); _NomeFormularioEtiquetaSeparacaoVolume = value; OnPropertyChanged("NomeFormularioEtiquetaSeparacaoVolume"); }
        }
    }
}
