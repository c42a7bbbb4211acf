/*
 * Holds one vehicle brand row: a text code that is the whole primary key and an optional
 * description. Both fields are strings that start as null; the setters store null, empty or any
 * length as given, so the required flag on codigo lives only in its attribute.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Vehicle brand (public.marcaveiculo), keyed by a text codigo.
    /// </summary>
    [global::System.Serializable()]
    public class MarcaVeiculo : BaseTypes {
        
        private string _Codigo;
        
        private string _Descricao;
        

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
