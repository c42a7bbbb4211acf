/*
 * Carries only the five int key columns of a stock movement, with no data columns, so an instance
 * holds identity alone. Each setter calls OnPropertyChanging with the name, old value and new
 * value before assigning and OnPropertyChanged after, with no equality check.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Stock movement of a product (public.produto_kardex), keyed by grupo, empresa, filial, unidade
    /// and sequencia.
    /// </summary>
    [global::System.Serializable()]
    public class Produto_Kardex : BaseTypes {
        
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        /// <summary>
        /// Sequencia here is int, mapped to int4, unlike the long Sequencia of Relatorio and the
        /// freight-payment types; values above int.MaxValue (2147483647) cannot be held.
        /// </summary>
        private int _Sequencia;
        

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
        /// The sequence is the last key part after filial and unidade, so the same number may recur
        /// under another filial or unidade.
        /// </summary>
        [AtributoCampo(NomeCampo="sequencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }
    }
}
