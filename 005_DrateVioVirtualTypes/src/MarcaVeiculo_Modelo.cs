/*
 * Holds one vehicle model row identified by the pair marcaveiculo and codigo, so the same codigo
 * can repeat under different brands. The brand part is text, the same type as MarcaVeiculo.Codigo,
 * and nothing here checks that the brand exists.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Vehicle model (public.marcaveiculo_modelo), keyed by marcaveiculo and codigo.
    /// </summary>
    [global::System.Serializable()]
    public class MarcaVeiculo_Modelo : BaseTypes {
        
        /// <summary>
        /// Inside this class the simple name MarcaVeiculo binds to the string property of that
        /// name, not to the MarcaVeiculo class, so a reference to the type from here needs its
        /// namespace.
        /// </summary>
        private string _MarcaVeiculo;
        
        private string _Descricao;
        
        private string _Codigo;
        

        [AtributoCampo(NomeCampo="marcaveiculo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string MarcaVeiculo {
            get { return _MarcaVeiculo; }
            set { OnPropertyChanging("MarcaVeiculo", _MarcaVeiculo, value); _MarcaVeiculo = value; OnPropertyChanged("MarcaVeiculo"); }
        }

        [AtributoCampo(NomeCampo="codigo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Codigo {
            get { return _Codigo; }
            set { OnPropertyChanging("Codigo", _Codigo, value); _Codigo = value; OnPropertyChanged("Codigo"); }
        }

        [AtributoCampo(NomeCampo="descricao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Descricao {
            get { return _Descricao; }
            set { OnPropertyChanging("Descricao", _Descricao, value); _Descricao = value; OnPropertyChanged("Descricao"); }
        }
    }
}
