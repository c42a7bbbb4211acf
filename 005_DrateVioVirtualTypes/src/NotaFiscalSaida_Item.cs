/*
 * Holds one line of an outgoing invoice as a plain mutable record, with its column mapping
 * declared in AtributoCampo attributes. Each property wraps a private field. Its setter calls
 * OnPropertyChanging with the name, the old value and the new one, stores the value, then calls
 * OnPropertyChanged with the name, so BaseTypes is told of every change in that order. The nine
 * properties flagged PrimaryKey together identify the row. The rest carry the product code,
 * description, NCM, CFOP, unit and the three amounts. Nothing here validates, computes or links to
 * a parent invoice object.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// An item of an outgoing invoice (public.notafiscalsaida_item), keyed by the invoice's key and
    /// item.
    /// </summary>
    [global::System.Serializable()]
    public class NotaFiscalSaida_Item : BaseTypes {
        
        /// <summary>
        /// These backing fields are the whole state of the object. Because the class is marked
        /// Serializable, field-based serializers write these private fields, so renaming one
        /// changes the serialized form. Value-type fields start at 0 and string fields at null
        /// until they are set.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        private string _CnpjCpfCodigoEmissor;
        
        private int _DiferenciadorNumero;
        
        private int _Serie;
        
        private int _Numero;
        
        /// <summary>
        /// Item is the last key column and tells the lines of one invoice apart, so two lines that
        /// share every other key value need distinct Item numbers.
        /// </summary>
        private int _Item;
        
        private string _CodigoProduto;
        
        private string _Descricao;
        
        private string _NCM;
        
        private string _CFOP;
        
        private string _UnidadeMedida;
        
        /// <summary>
        /// The three amounts are plain decimals, not nullable, so each always holds a number, 0
        /// when never assigned.
        /// </summary>
        private decimal _Quantidade;
        
        private decimal _ValorUnitario;
        
        private decimal _ValorTotal;
        

        /// <summary>
        /// The int key columns are marked both PrimaryKey=true and Obrigatorio=true, and being
        /// non-nullable they read 0 on a fresh object until they are assigned.
        /// </summary>
        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            // OnPropertyChanging runs before the field is overwritten because it is handed the old
            // value; assigning first would pass the new value twice. No equality check is made, so
            // assigning the same value still calls both hooks.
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
        /// The only string among the key columns. TamanhoSql is 0 and the setter checks nothing, so
        /// null or a string of any length is accepted.
        /// </summary>
        [AtributoCampo(NomeCampo="cnpjcpfcodigoemissor", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCodigoEmissor {
            get { return _CnpjCpfCodigoEmissor; }
            set { OnPropertyChanging("CnpjCpfCodigoEmissor", _CnpjCpfCodigoEmissor, value); _CnpjCpfCodigoEmissor = value; OnPropertyChanged("CnpjCpfCodigoEmissor"); }
        }

        [AtributoCampo(NomeCampo="diferenciadornumero", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int DiferenciadorNumero {
            get { return _DiferenciadorNumero; }
            set { OnPropertyChanging("DiferenciadorNumero", _DiferenciadorNumero, value); _DiferenciadorNumero = value; OnPropertyChanged("DiferenciadorNumero"); }
        }

        [AtributoCampo(NomeCampo="serie", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Serie {
            get { return _Serie; }
            set { OnPropertyChanging("Serie", _Serie, value); _Serie = value; OnPropertyChanged("Serie"); }
        }

        [AtributoCampo(NomeCampo="numero", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Numero {
            get { return _Numero; }
            set { OnPropertyChanging("Numero", _Numero, value); _Numero = value; OnPropertyChanged("Numero"); }
        }

        [AtributoCampo(NomeCampo="item", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Item {
            get { return _Item; }
            set { OnPropertyChanging("Item", _Item, value); _Item = value; OnPropertyChanged("Item"); }
        }

        /// <summary>
        /// From here on the columns are PrimaryKey=false. The five strings below are
        /// Obrigatorio=false, so null is an accepted value for each.
        /// </summary>
        [AtributoCampo(NomeCampo="codigoproduto", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CodigoProduto {
            get { return _CodigoProduto; }
            set { OnPropertyChanging("CodigoProduto", _CodigoProduto, value); _CodigoProduto = value; OnPropertyChanged("CodigoProduto"); }
        }

        [AtributoCampo(NomeCampo="descricao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Descricao {
            get { return _Descricao; }
            set { OnPropertyChanging("Descricao", _Descricao, value); _Descricao = value; OnPropertyChanged("Descricao"); }
        }

        [AtributoCampo(NomeCampo="ncm", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NCM {
            get { return _NCM; }
            set { OnPropertyChanging("NCM", _NCM, value); _NCM = value; OnPropertyChanged("NCM"); }
        }

        [AtributoCampo(NomeCampo="cfop", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CFOP {
            get { return _CFOP; }
            set { OnPropertyChanging("CFOP", _CFOP, value); _CFOP = value; OnPropertyChanged("CFOP"); }
        }

        [AtributoCampo(NomeCampo="unidademedida", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string UnidadeMedida {
            get { return _UnidadeMedida; }
            set { OnPropertyChanging("UnidadeMedida", _UnidadeMedida, value); _UnidadeMedida = value; OnPropertyChanged("UnidadeMedida"); }
        }

        /// <summary>
        /// The amount columns are marked Obrigatorio=true, matching their non-nullable type; an
        /// unset one holds 0 rather than null.
        /// </summary>
        [AtributoCampo(NomeCampo="quantidade", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public decimal Quantidade {
            get { return _Quantidade; }
            set { OnPropertyChanging("Quantidade", _Quantidade, value); _Quantidade = value; OnPropertyChanged("Quantidade"); }
        }

        [AtributoCampo(NomeCampo="valorunitario", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public decimal ValorUnitario {
            get { return _ValorUnitario; }
            set { OnPropertyChanging("ValorUnitario", _ValorUnitario, value); _ValorUnitario = value; OnPropertyChanged("ValorUnitario"); }
        }

        /// <summary>
        /// ValorTotal is stored exactly as assigned, and nothing here multiplies Quantidade by
        /// ValorUnitario. With Quantidade 3 and ValorUnitario 2.50, the total stays whatever the
        /// caller set, 7.50 or not, so code that changes either factor must update it too.
        /// </summary>
        [AtributoCampo(NomeCampo="valortotal", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public decimal ValorTotal {
            get { return _ValorTotal; }
            set { OnPropertyChanging("ValorTotal", _ValorTotal, value); _ValorTotal = value; OnPropertyChanged("ValorTotal"); }
        }
    }
}
