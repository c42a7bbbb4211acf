/*
 * Holds one row of the NFSe file table as a bindable object: eight integer key columns, a nullable
 * operation code, and two text columns for the sent and returned content. Each property pairs a
 * private field with an AtributoCampo that gives its column name, SQL type, key and required
 * flags, and DbType. Every setter calls OnPropertyChanging with the old and new value, then stores
 * the value, then calls OnPropertyChanged. A new instance holds 0 in every key column and null in
 * the other three until the caller sets them.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// File of a service invoice (public.notafiscalservico_arquivonfse), keyed by the
    /// invoice's seven key columns plus sequenciaarquivo.
    /// </summary>
    [global::System.Serializable()]
    public class NotaFiscalServico_ArquivoNFSe : BaseTypes {
        
        /// <summary>
        /// Runtime serialization of a [Serializable] class writes these backing fields, so renaming
        /// a field changes the serialized shape even when the property name stays the same.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        private int _DiferenciadorNumero;
        
        private int _Serie;
        
        private int _Numero;
        
        private int _SequenciaArquivo;
        
        /// <summary>
        /// Unlike the key fields, this one is Nullable, so a row without an operation reads back as
        /// null instead of 0.
        /// </summary>
        private global::System.Nullable<int> _Operacao;
        
        private string _ArquivoEnvio;
        
        private string _ArquivoRetorno;
        

        /// <summary>
        /// Every property uses the same setter pattern. OnPropertyChanging receives the name, the
        /// current field value and the incoming value before the assignment, so it can still see
        /// the old value. OnPropertyChanged runs only after the field holds the new value. There is
        /// no equality check, so assigning the same value still makes both calls.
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

        /// <summary>
        /// Two files of the same invoice share the other seven key values, so they must differ
        /// here. Nothing in this class assigns this number; the caller supplies it.
        /// </summary>
        [AtributoCampo(NomeCampo="sequenciaarquivo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int SequenciaArquivo {
            get { return _SequenciaArquivo; }
            set { OnPropertyChanging("SequenciaArquivo", _SequenciaArquivo, value); _SequenciaArquivo = value; OnPropertyChanged("SequenciaArquivo"); }
        }

        [AtributoCampo(NomeCampo="operacao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Operacao {
            get { return _Operacao; }
            set { OnPropertyChanging("Operacao", _Operacao, value); _Operacao = value; OnPropertyChanged("Operacao"); }
        }

        /// <summary>
        /// Stored as SQL text with TamanhoSql 0, so no length is declared for the sent content.
        /// ArquivoRetorno below is declared the same way.
        /// </summary>
        [AtributoCampo(NomeCampo="arquivoenvio", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ArquivoEnvio {
            get { return _ArquivoEnvio; }
            set { OnPropertyChanging("ArquivoEnvio", _ArquivoEnvio, value); _ArquivoEnvio = value; OnPropertyChanged("ArquivoEnvio"); }
        }

        [AtributoCampo(NomeCampo="arquivoretorno", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ArquivoRetorno {
            get { return _ArquivoRetorno; }
            set { OnPropertyChanging("ArquivoRetorno", _ArquivoRetorno, value); _ArquivoRetorno = value; OnPropertyChanged("ArquivoRetorno"); }
        }
    }
}
