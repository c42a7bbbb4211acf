/*
 * Holds one stock row whose ten-part composite key mixes five int and five string columns. It has
 * two mapped data columns and one unmapped Descricao property. A row is identified only by all ten
 * key values, and any single part, such as produto, can repeat across rows that differ elsewhere
 * in the key. Each setter calls OnPropertyChanging with the name, old value and new value before
 * the field changes and OnPropertyChanged after, for mapped and unmapped properties alike.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Stock position of a product (public.produto_identificacao_estoque), keyed by grupo, empresa,
    /// produto, cor, tamanho, filial, unidade, departamento, secao and localizacao.
    /// </summary>
    [global::System.Serializable()]
    public class Produto_Identificacao_Estoque : BaseTypes {
        
        private int _Grupo;
        
        private int _Empresa;
        
        /// <summary>
        /// Produto is a string key part, so it starts null even though its attribute declares
        /// Obrigatorio=true.
        /// </summary>
        private string _Produto;
        
        /// <summary>
        /// Cor is an int key part beside the string Produto, so an unset value is 0, not null.
        /// </summary>
        private int _Cor;
        
        /// <summary>
        /// Tamanho is a string key part like Produto, null until assigned.
        /// </summary>
        private string _Tamanho;
        
        private int _Filial;
        
        private int _Unidade;
        
        /// <summary>
        /// Departamento, Secao and Localizacao are the last three string key parts, so a different
        /// localizacao value names a different row rather than changing a data column of this one.
        /// </summary>
        private string _Departamento;
        
        private string _Secao;
        
        private string _Localizacao;
        
        /// <summary>
        /// Optional numeric column typed as plain decimal, which cannot be null, so an unset value
        /// holds 0.
        /// </summary>
        private decimal _ValorVenda;
        
        /// <summary>
        /// Unlike ValorVenda, this optional column uses Nullable&lt;int&gt;, so a missing quantity
        /// stays null instead of 0; code dividing by it must check HasValue and a zero value first.
        /// </summary>
        private global::System.Nullable<int> _QuantidadePorEmbalagem;
        

        /// <summary>
        /// All ten key attributes set PrimaryKey=true and Obrigatorio=true; only the two data
        /// columns further down carry Obrigatorio=false.
        /// </summary>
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

        [AtributoCampo(NomeCampo="produto", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Produto {
            get { return _Produto; }
            set { OnPropertyChanging("Produto", _Produto, value); _Produto = value; OnPropertyChanged("Produto"); }
        }

        [AtributoCampo(NomeCampo="cor", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Cor {
            get { return _Cor; }
            set { OnPropertyChanging("Cor", _Cor, value); _Cor = value; OnPropertyChanged("Cor"); }
        }

        [AtributoCampo(NomeCampo="tamanho", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Tamanho {
            get { return _Tamanho; }
            set { OnPropertyChanging("Tamanho", _Tamanho, value); _Tamanho = value; OnPropertyChanged("Tamanho"); }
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

        [AtributoCampo(NomeCampo="departamento", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Departamento {
            get { return _Departamento; }
            set { OnPropertyChanging("Departamento", _Departamento, value); _Departamento = value; OnPropertyChanged("Departamento"); }
        }

        [AtributoCampo(NomeCampo="secao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Secao {
            get { return _Secao; }
            set { OnPropertyChanging("Secao", _Secao, value); _Secao = value; OnPropertyChanged("Secao"); }
        }

        [AtributoCampo(NomeCampo="localizacao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Localizacao {
            get { return _Localizacao; }
            set { OnPropertyChanging("Localizacao", _Localizacao, value); _Localizacao = value; OnPropertyChanged("Localizacao"); }
        }

        [AtributoCampo(NomeCampo="valorvenda", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public decimal ValorVenda {
            get { return _ValorVenda; }
            set { OnPropertyChanging("ValorVenda", _ValorVenda, value); _ValorVenda = value; OnPropertyChanged("ValorVenda"); }
        }

        [AtributoCampo(NomeCampo="quantidadeporembalagem", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> QuantidadePorEmbalagem {
            get { return _QuantidadePorEmbalagem; }
            set { OnPropertyChanging("QuantidadePorEmbalagem", _QuantidadePorEmbalagem, value); _QuantidadePorEmbalagem = value; OnPropertyChanged("QuantidadePorEmbalagem"); }
        }

        /// <summary>
        /// Backing field for Descricao, declared after the mapped members and without column
        /// metadata.
        /// </summary>
        private string _Descricao;

        /// <summary>
        /// Not a column of produto_identificacao_estoque: the product description from produto,
        /// filled by the list query. Without AtributoCampo it is never written by Insert or Update.
        /// </summary>
        public string Descricao {
            get { return _Descricao; }
            // Descricao makes the same two calls in the same order as the mapped properties.
            set { OnPropertyChanging("Descricao", _Descricao, value); _Descricao = value; OnPropertyChanged("Descricao"); }
        }
    }
}
