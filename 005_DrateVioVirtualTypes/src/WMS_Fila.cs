/*
 * Represents one queue row keyed by six required int columns, the same shape as the
 * WMS_Conferencia key but with Numero as its last part. Outside the key sit one bounded varchar
 * and five nullable int columns. Because those five are Nullable<int>, an unset value stays null
 * instead of becoming 0. Every setter runs OnPropertyChanging with the old and new value, then the
 * assignment, then OnPropertyChanged with the same name, so observers see the old value before it
 * is lost.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Warehouse picking queue entry (public.wms_fila), keyed by grupo, empresa, filial, unidade,
    /// diferenciadornumero and numero.
    /// </summary>
    [global::System.Serializable()]
    public class WMS_Fila : BaseTypes {
        
        /// <summary>
        /// The key fields are plain int, so each reads as 0 until assigned, and a new instance's
        /// key is all zeros.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        private int _DiferenciadorNumero;
        
        private int _Numero;
        
        /// <summary>
        /// This is the only column in the class with a non-zero TamanhoSql (20). The property
        /// itself does not enforce that length, so a longer string is stored on the object exactly
        /// as assigned.
        /// </summary>
        private string _CnpjCpfCodigoClienteWMS;
        
        /// <summary>
        /// DiferenciadorNumerosip and NumeroSeparacaosip form a nullable pair outside the key.
        /// Nothing here requires them to be set together, so one can be null while the other holds
        /// a number.
        /// </summary>
        private global::System.Nullable<int> _DiferenciadorNumerosip;
        
        private global::System.Nullable<int> _NumeroSeparacaosip;
        
        /// <summary>
        /// Nullable int, so a row with no value assigned keeps null here rather than 0.
        /// </summary>
        private global::System.Nullable<int> _Usuarioexecutor;
        
        /// <summary>
        /// The field and property keep the lower-case name validado, and that exact string is what
        /// the setter passes to both notification calls. Renaming the property without changing
        /// those literals would leave the two names out of step.
        /// </summary>
        private global::System.Nullable<int> _validado;
        
        /// <summary>
        /// Optional int4 column. Like the other nullable ints, it is compared as null or a number,
        /// never defaulted.
        /// </summary>
        private global::System.Nullable<int> _SequenciaPallet;
        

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

        /// <summary>
        /// Numero is the final key part, so rows under one grupo, empresa, filial, unidade and
        /// DiferenciadorNumero are told apart only by this value.
        /// </summary>
        [AtributoCampo(NomeCampo="numero", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Numero {
            get { return _Numero; }
            set { OnPropertyChanging("Numero", _Numero, value); _Numero = value; OnPropertyChanged("Numero"); }
        }

        [AtributoCampo(NomeCampo="cnpjcpfcodigoclientewms", TipoSql="varchar", TamanhoSql=20, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCodigoClienteWMS {
            get { return _CnpjCpfCodigoClienteWMS; }
            set { OnPropertyChanging("CnpjCpfCodigoClienteWMS", _CnpjCpfCodigoClienteWMS, value); _CnpjCpfCodigoClienteWMS = value; OnPropertyChanged("CnpjCpfCodigoClienteWMS"); }
        }

        [AtributoCampo(NomeCampo="diferenciadornumerosip", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> DiferenciadorNumerosip {
            get { return _DiferenciadorNumerosip; }
            set { OnPropertyChanging("DiferenciadorNumerosip", _DiferenciadorNumerosip, value); _DiferenciadorNumerosip = value; OnPropertyChanged("DiferenciadorNumerosip"); }
        }

        [AtributoCampo(NomeCampo="numeroseparacaosip", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> NumeroSeparacaosip {
            get { return _NumeroSeparacaosip; }
            set { OnPropertyChanging("NumeroSeparacaosip", _NumeroSeparacaosip, value); _NumeroSeparacaosip = value; OnPropertyChanged("NumeroSeparacaosip"); }
        }

        [AtributoCampo(NomeCampo="usuarioexecutor", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Usuarioexecutor {
            get { return _Usuarioexecutor; }
            set { OnPropertyChanging("Usuarioexecutor", _Usuarioexecutor, value); _Usuarioexecutor = value; OnPropertyChanged("Usuarioexecutor"); }
        }

        /// <summary>
        /// Stored as a nullable int rather than a bool, so null, 0 and any other number remain
        /// three distinguishable states.
        /// </summary>
        [AtributoCampo(NomeCampo="validado", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> validado {
            get { return _validado; }
            set { OnPropertyChanging("validado", _validado, value); _validado = value; OnPropertyChanged("validado"); }
        }

        [AtributoCampo(NomeCampo="sequenciapallet", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> SequenciaPallet {
            get { return _SequenciaPallet; }
            set { OnPropertyChanging("SequenciaPallet", _SequenciaPallet, value); _SequenciaPallet = value; OnPropertyChanged("SequenciaPallet"); }
        }
    }
}
