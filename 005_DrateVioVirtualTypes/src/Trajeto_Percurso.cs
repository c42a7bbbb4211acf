/*
 * Maps one leg of a route to an object whose four-part int key is grupo, empresa, trajeto and
 * sequencia. Each setter wraps its store between OnPropertyChanging, which gets the old and new
 * value, and OnPropertyChanged.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Leg of a route (public.trajeto_percurso), keyed by grupo, empresa, trajeto and sequencia.
    /// </summary>
    [global::System.Serializable()]
    public class Trajeto_Percurso : BaseTypes {
        
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Trajeto;
        
        private int _Sequencia;
        

        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            // The old value goes to OnPropertyChanging before the field is overwritten, which is
            // why that call comes first.
            set { OnPropertyChanging("Grupo", _Grupo, value); _Grupo = value; OnPropertyChanged("Grupo"); }
        }

        [AtributoCampo(NomeCampo="empresa", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Empresa {
            get { return _Empresa; }
            set { OnPropertyChanging("Empresa", _Empresa, value); _Empresa = value; OnPropertyChanged("Empresa"); }
        }

        /// <summary>
        /// Trajeto is a plain int key part here, not a reference to a Trajeto object, and nothing
        /// checks that a matching route exists.
        /// </summary>
        [AtributoCampo(NomeCampo="trajeto", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Trajeto {
            get { return _Trajeto; }
            set { OnPropertyChanging("Trajeto", _Trajeto, value); _Trajeto = value; OnPropertyChanged("Trajeto"); }
        }

        /// <summary>
        /// The setter accepts any int for Sequencia, including 0, negatives or a value another leg
        /// already uses.
        /// </summary>
        [AtributoCampo(NomeCampo="sequencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }
    }
}
