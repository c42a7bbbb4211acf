/*
 * Holds a sales order header: six int key columns that together identify it, then the dtemissao
 * timestamp, the cnpjcpfcliente text and two numeric totals, all mapped through AtributoCampo. It
 * also has two extra properties with no attribute. Every setter, mapped or not, first calls
 * OnPropertyChanging with the property name, old value and new value while the field is unchanged.
 * It then assigns the field and calls OnPropertyChanged with the name. The names are plain string
 * literals the compiler does not check, so renaming a property leaves its literal stale unless it
 * is edited too.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Sales order (public.pedidovenda), keyed by grupo, empresa, filial, unidade, diferenciadornumero
    /// and numero.
    /// </summary>
    [global::System.Serializable()]
    public class PedidoVenda : BaseTypes {
        
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        /// <summary>
        /// DiferenciadorNumero sits in the key beside numero, so the same numero may occur twice
        /// under the same grupo, empresa, filial and unidade as long as this value differs.
        /// </summary>
        private int _DiferenciadorNumero;
        
        private int _Numero;
        
        /// <summary>
        /// A required timestamp held as a non-nullable DateTime, so an order never assigned here
        /// carries DateTime.MinValue rather than null.
        /// </summary>
        private System.DateTime _DtEmissao;
        
        /// <summary>
        /// Optional varchar column; the string stays null when no value is set.
        /// </summary>
        private string _CnpjCpfCliente;
        
        /// <summary>
        /// Marked Obrigatorio=false yet typed as plain decimal, which cannot hold null, so an unset
        /// total holds 0 and reads the same as an explicit zero.
        /// </summary>
        private decimal _ValorTotal;
        
        /// <summary>
        /// Same decimal mapping as ValorTotal, with the same 0 default.
        /// </summary>
        private decimal _ValorTotalComissao;
        

        /// <summary>
        /// Each of the six key attributes sets PrimaryKey=true and Obrigatorio=true, and the key
        /// parts run from grupo down to numero.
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

        [AtributoCampo(NomeCampo="diferenciadornumero", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int DiferenciadorNumero {
            get { return _DiferenciadorNumero; }
            set { OnPropertyChanging("DiferenciadorNumero", _DiferenciadorNumero, value); _DiferenciadorNumero = value; OnPropertyChanged("DiferenciadorNumero"); }
        }

        [AtributoCampo(NomeCampo="numero", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Numero {
            get { return _Numero; }
            set { OnPropertyChanging("Numero", _Numero, value); _Numero = value; OnPropertyChanged("Numero"); }
        }

        [AtributoCampo(NomeCampo="dtemissao", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public System.DateTime DtEmissao {
            get { return _DtEmissao; }
            set { OnPropertyChanging("DtEmissao", _DtEmissao, value); _DtEmissao = value; OnPropertyChanged("DtEmissao"); }
        }

        [AtributoCampo(NomeCampo="cnpjcpfcliente", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCliente {
            get { return _CnpjCpfCliente; }
            set { OnPropertyChanging("CnpjCpfCliente", _CnpjCpfCliente, value); _CnpjCpfCliente = value; OnPropertyChanged("CnpjCpfCliente"); }
        }

        [AtributoCampo(NomeCampo="valortotal", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public decimal ValorTotal {
            get { return _ValorTotal; }
            set { OnPropertyChanging("ValorTotal", _ValorTotal, value); _ValorTotal = value; OnPropertyChanged("ValorTotal"); }
        }

        [AtributoCampo(NomeCampo="valortotalcomissao", TipoSql="numeric", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Decimal)]
        public decimal ValorTotalComissao {
            get { return _ValorTotalComissao; }
            set { OnPropertyChanging("ValorTotalComissao", _ValorTotalComissao, value); _ValorTotalComissao = value; OnPropertyChanged("ValorTotalComissao"); }
        }

        /// <summary>
        /// Backing fields for the two unmapped properties; they follow the same two-call setter
        /// pattern as the mapped ones.
        /// </summary>
        private string _NomeFantasia;

        /// <summary>
        /// Unlike the decimal totals, this value type is wrapped in Nullable, so it can hold null.
        /// </summary>
        private global::System.Nullable<int> _NumeroNFS;

        /// <summary>
        /// Not a column of pedidovenda: the client's trade name from cadastro, filled by the list
        /// query. Without AtributoCampo it is never written by Insert or Update.
        /// </summary>
        public string NomeFantasia {
            get { return _NomeFantasia; }
            set { OnPropertyChanging("NomeFantasia", _NomeFantasia, value); _NomeFantasia = value; OnPropertyChanged("NomeFantasia"); }
        }

        /// <summary>
        /// Not a column of pedidovenda: the number of the invoice that billed the order (query alias
        /// numeronfs), null while the order has none.
        /// </summary>
        public global::System.Nullable<int> NumeroNFS {
            get { return _NumeroNFS; }
            set { OnPropertyChanging("NumeroNFS", _NumeroNFS, value); _NumeroNFS = value; OnPropertyChanged("NumeroNFS"); }
        }
    }
}
