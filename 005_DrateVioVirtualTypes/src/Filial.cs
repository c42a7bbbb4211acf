/*
 * Represents one branch row as a mutable object; grupo, empresa and codigo must all match to name
 * the same branch. Each setter passes the property name, old value and new value to
 * OnPropertyChanging, assigns, then calls OnPropertyChanged with the name. No setter checks
 * whether the value actually changed.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// A branch (public.filial), keyed by grupo, empresa and codigo.
    /// </summary>
    [global::System.Serializable()]
    public class Filial : BaseTypes {
        
        private int _Grupo;
        
        private int _Empresa;
        
        /// <summary>
        /// The key is the whole triple, so codigo alone may repeat: branch 1 of empresa 1 and
        /// branch 1 of empresa 2 are distinct rows.
        /// </summary>
        private int _Codigo;
        
        private string _Descricao;
        
        /// <summary>
        /// Stored as a plain string. Nothing here strips punctuation or checks digits, so formatted
        /// and unformatted forms of the same number are different values.
        /// </summary>
        private string _Cnpj;
        
        /// <summary>
        /// Optional string, not part of the key; an instance whose Uf was never set leaves it null.
        /// </summary>
        private string _Uf;
        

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

        [AtributoCampo(NomeCampo="codigo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Codigo {
            get { return _Codigo; }
            set { OnPropertyChanging("Codigo", _Codigo, value); _Codigo = value; OnPropertyChanged("Codigo"); }
        }

        [AtributoCampo(NomeCampo="descricao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Descricao {
            get { return _Descricao; }
            set { OnPropertyChanging("Descricao", _Descricao, value); _Descricao = value; OnPropertyChanged("Descricao"); }
        }

        [AtributoCampo(NomeCampo="cnpj", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Cnpj {
            get { return _Cnpj; }
            set { OnPropertyChanging("Cnpj", _Cnpj, value); _Cnpj = value; OnPropertyChanged("Cnpj"); }
        }

        [AtributoCampo(NomeCampo="uf", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Uf {
            get { return _Uf; }
            set { OnPropertyChanging("Uf", _Uf, value); _Uf = value; OnPropertyChanged("Uf"); }
        }
    }
}
