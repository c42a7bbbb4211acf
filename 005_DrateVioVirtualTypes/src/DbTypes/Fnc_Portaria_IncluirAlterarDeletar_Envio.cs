/*
 * Holds seven int4 values on a BaseTypes entity: the row's key fields, then the action. Every
 * setter makes the same two calls. OnPropertyChanging raises the changing event before the field
 * is written. OnPropertyChanged then adds the property name to the base class's changed list and
 * raises the changed event, so GetPropriedadesAlteradas reports which values were set.
 */
namespace DrateVio.Virtual.Types.DbTypes {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Composite argument of fnc_portaria_incluiralterardeletar: the key of a portaria row and the
    /// action to take on it. The DAL renders it with ToPgSqlRowType as
    /// ROW(...)::fnc_portaria_incluiralterardeletar_envio, in the order the properties are declared,
    /// so the order here must match the database type's attribute order.
    /// </summary>
    [global::System.Serializable()]
    public class Fnc_Portaria_IncluirAlterarDeletar_Envio : BaseTypes {
        
        /// <summary>
        /// A field whose setter is never called keeps 0 and stays out of the changed list.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        private int _DiferenciadorNumero;
        
        private int _Numero;
        
        private int _Acao;
        

        /// <summary>
        /// None of the seven attributes sets PrimaryKey, and each one sets Obrigatorio with no
        /// ValorPadrao.
        /// </summary>
        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            // The setter never compares values. Setting Grupo to 5 when it is already 5 still
            // raises both events. The name enters the changed list only on its first set, so two
            // sets leave one entry.
            set { OnPropertyChanging("Grupo", _Grupo, value); _Grupo = value; OnPropertyChanged("Grupo"); }
        }

        [AtributoCampo(NomeCampo="empresa", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Empresa {
            get { return _Empresa; }
            set { OnPropertyChanging("Empresa", _Empresa, value); _Empresa = value; OnPropertyChanged("Empresa"); }
        }

        [AtributoCampo(NomeCampo="filial", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Filial {
            get { return _Filial; }
            set { OnPropertyChanging("Filial", _Filial, value); _Filial = value; OnPropertyChanged("Filial"); }
        }

        [AtributoCampo(NomeCampo="unidade", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Unidade {
            get { return _Unidade; }
            set { OnPropertyChanging("Unidade", _Unidade, value); _Unidade = value; OnPropertyChanged("Unidade"); }
        }

        [AtributoCampo(NomeCampo="diferenciadornumero", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int DiferenciadorNumero {
            get { return _DiferenciadorNumero; }
            set { OnPropertyChanging("DiferenciadorNumero", _DiferenciadorNumero, value); _DiferenciadorNumero = value; OnPropertyChanged("DiferenciadorNumero"); }
        }

        [AtributoCampo(NomeCampo="numero", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Numero {
            get { return _Numero; }
            set { OnPropertyChanging("Numero", _Numero, value); _Numero = value; OnPropertyChanged("Numero"); }
        }

        /// <summary>
        /// The action the function takes on the row (include, alter or delete), as the database
        /// function codes it.
        /// </summary>
        [AtributoCampo(NomeCampo="acao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Acao {
            get { return _Acao; }
            // The changed list keeps the order in which properties were first set, not their
            // declaration order. Setting Acao first and Grupo second lists Acao before Grupo.
            set { OnPropertyChanging("Acao", _Acao, value); _Acao = value; OnPropertyChanged("Acao"); }
        }
    }
}
