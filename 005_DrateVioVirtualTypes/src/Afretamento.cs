/*
 * Represents one charter contract row as a serializable BaseTypes object whose properties mirror
 * table columns one to one. Six int columns form the key, so a contract is identified only when
 * grupo, empresa, filial, unidade, diferenciadornumero and numero are all set. The remaining
 * columns are optional and are held as nullable types or strings. Every setter passes the property
 * name, the old value and the new value to OnPropertyChanging before storing, then calls
 * OnPropertyChanged, so code watching the object sees each change in that order.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Charter contract (public.afretamento), keyed by grupo, empresa, filial, unidade,
    /// diferenciadornumero and numero. The other columns are the ones the print listing reads or
    /// filters on.
    /// </summary>
    [global::System.Serializable()]
    public class Afretamento : BaseTypes {
        
        /// <summary>
        /// The six key fields are non-nullable ints, so a fresh object carries 0 in every key part
        /// until each is assigned. That 0 is a real value, not an absence.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        /// <summary>
        /// DiferenciadorNumero sits between unidade and numero in the key, so two contracts may
        /// share a numero in the same unit when this value differs.
        /// </summary>
        private int _DiferenciadorNumero;
        
        private int _Numero;
        
        private string _CnpjCpfCodigoVeiculo;
        
        private global::System.Nullable<int> _UsuarioEmissor;
        
        private global::System.Nullable<System.DateTime> _DtEmissao;
        
        private global::System.Nullable<System.DateTime> _DtCancelamento;
        
        private global::System.Nullable<int> _AfretamentoImpressaAutomatica;
        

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
            // Assigning the same number again still calls both notification methods, since the
            // setter never compares the old and new values.
            set { OnPropertyChanging("Numero", _Numero, value); _Numero = value; OnPropertyChanged("Numero"); }
        }

        /// <summary>
        /// This is the only sized text column: TamanhoSql 20 records a 20-character varchar, while
        /// the setter itself accepts any length or null.
        /// </summary>
        [AtributoCampo(NomeCampo="cnpjcpfcodigoveiculo", TipoSql="varchar", TamanhoSql=20, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCodigoVeiculo {
            get { return _CnpjCpfCodigoVeiculo; }
            set { OnPropertyChanging("CnpjCpfCodigoVeiculo", _CnpjCpfCodigoVeiculo, value); _CnpjCpfCodigoVeiculo = value; OnPropertyChanged("CnpjCpfCodigoVeiculo"); }
        }

        /// <summary>
        /// Nullable, so a contract with no recorded issuing user holds null rather than 0.
        /// </summary>
        [AtributoCampo(NomeCampo="usuarioemissor", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> UsuarioEmissor {
            get { return _UsuarioEmissor; }
            set { OnPropertyChanging("UsuarioEmissor", _UsuarioEmissor, value); _UsuarioEmissor = value; OnPropertyChanged("UsuarioEmissor"); }
        }

        /// <summary>
        /// Both dates are timestamp columns read as nullable DateTime, so the time of day is kept
        /// and each can be null independently of the other.
        /// </summary>
        [AtributoCampo(NomeCampo="dtemissao", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtEmissao {
            get { return _DtEmissao; }
            set { OnPropertyChanging("DtEmissao", _DtEmissao, value); _DtEmissao = value; OnPropertyChanged("DtEmissao"); }
        }

        [AtributoCampo(NomeCampo="dtcancelamento", TipoSql="timestamp", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.DateTime)]
        public global::System.Nullable<System.DateTime> DtCancelamento {
            get { return _DtCancelamento; }
            set { OnPropertyChanging("DtCancelamento", _DtCancelamento, value); _DtCancelamento = value; OnPropertyChanged("DtCancelamento"); }
        }

        /// <summary>
        /// Kept as a nullable int with no range check in the setter; whatever number is assigned is
        /// stored and announced as is.
        /// </summary>
        [AtributoCampo(NomeCampo="afretamentoimpressaautomatica", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> AfretamentoImpressaAutomatica {
            get { return _AfretamentoImpressaAutomatica; }
            set { OnPropertyChanging("AfretamentoImpressaAutomatica", _AfretamentoImpressaAutomatica, value); _AfretamentoImpressaAutomatica = value; OnPropertyChanged("AfretamentoImpressaAutomatica"); }
        }
    }
}
