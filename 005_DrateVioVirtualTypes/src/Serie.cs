/*
 * Maps a document series by its three int key columns plus one optional varchar, sigla. Each
 * setter calls OnPropertyChanging with the old and new value before assigning and
 * OnPropertyChanged after, even when the value does not change.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Document series (public.serie), keyed by grupo, empresa and codigo.
    /// </summary>
    [global::System.Serializable()]
    public class Serie : BaseTypes {
        
        private int _Grupo;
        
        private int _Empresa;
        
        /// <summary>
        /// Codigo is unique only within its grupo and empresa, since all three form the key.
        /// </summary>
        private int _Codigo;
        
        private string _Sigla;
        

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

        /// <summary>
        /// Sigla is the sole non-key column and the only one marked Obrigatorio=false; as a string
        /// it stays null until set.
        /// </summary>
        [AtributoCampo(NomeCampo="sigla", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Sigla {
            get { return _Sigla; }
            set { OnPropertyChanging("Sigla", _Sigla, value); _Sigla = value; OnPropertyChanged("Sigla"); }
        }
    }
}
