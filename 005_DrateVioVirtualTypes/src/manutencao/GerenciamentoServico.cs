/*
 * Holds one registered service as a serializable object, keyed by the int4 codigoservico. The name
 * is required and limited to 60 characters, and the description is optional with a limit of 255.
 * Every setter reports the name, old value and new value to OnPropertyChanging, stores the value,
 * then calls OnPropertyChanged.
 */
namespace DrateVio.Virtual.Types.manutencao {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Service registered in the maintenance schema, keyed by its code.
    /// </summary>
    [global::System.Serializable()]
    public class GerenciamentoServico : BaseTypes {
        
        /// <summary>
        /// Sole key. Parameter and log rows carry the same codigoservico column.
        /// </summary>
        private int _CodigoServico;
        
        private string _Nome;
        
        private string _Descricao;
        
        [AtributoCampo(NomeCampo="codigoservico", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int CodigoServico {
            get { return _CodigoServico; }
            set { OnPropertyChanging("CodigoServico", _CodigoServico, value); _CodigoServico = value; OnPropertyChanged("CodigoServico"); }
        }

        /// <summary>
        /// TamanhoSql=60 records the column size. The setter itself does not cut or check the
        /// length.
        /// </summary>
        [AtributoCampo(NomeCampo="nome", TipoSql="varchar", TamanhoSql=60, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Nome {
            get { return _Nome; }
            set { OnPropertyChanging("Nome", _Nome, value); _Nome = value; OnPropertyChanged("Nome"); }
        }

        /// <summary>
        /// Optional, so null is allowed. The size of 255 lives only in the attribute.
        /// </summary>
        [AtributoCampo(NomeCampo="descricao", TipoSql="varchar", TamanhoSql=255, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Descricao {
            get { return _Descricao; }
            set { OnPropertyChanging("Descricao", _Descricao, value); _Descricao = value; OnPropertyChanged("Descricao"); }
        }
    }
}
