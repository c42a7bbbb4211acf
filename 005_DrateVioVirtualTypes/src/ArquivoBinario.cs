namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Binary file attached to a document (arquivo.arquivobinario): the content, a thumbnail and the
    /// document it belongs to. No DAL caller selects or updates it by key, so no column is marked
    /// PrimaryKey; only Insert is used.
    /// </summary>
    [global::System.Serializable()]
    public class ArquivoBinario : BaseTypes {
        
        private int _TipoDocumento;
        
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        private int _DiferenciadorNumero;
        
        private int _Serie;
        
        private int _NumeroSequencia;
        
        private int _NumeroSequenciaItem;
        
        private string _NomeArquivo;
        
        private string _Extensao;
        
        private int _Tamanho;
        
        private byte[] _ConteudoArquivo;
        
        private byte[] _Arquivominiatura;
        

        [AtributoCampo(NomeCampo="tipodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int TipoDocumento {
            get { return _TipoDocumento; }
            set { OnPropertyChanging("TipoDocumento", _TipoDocumento, value); _TipoDocumento = value; OnPropertyChanged("TipoDocumento"); }
        }

        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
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

        [AtributoCampo(NomeCampo="serie", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Serie {
            get { return _Serie; }
            set { OnPropertyChanging("Serie", _Serie, value); _Serie = value; OnPropertyChanged("Serie"); }
        }

        [AtributoCampo(NomeCampo="numerosequencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int NumeroSequencia {
            get { return _NumeroSequencia; }
            set { OnPropertyChanging("NumeroSequencia", _NumeroSequencia, value); _NumeroSequencia = value; OnPropertyChanged("NumeroSequencia"); }
        }

        [AtributoCampo(NomeCampo="numerosequenciaitem", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int NumeroSequenciaItem {
            get { return _NumeroSequenciaItem; }
            set { OnPropertyChanging("NumeroSequenciaItem", _NumeroSequenciaItem, value); _NumeroSequenciaItem = value; OnPropertyChanged("NumeroSequenciaItem"); }
        }

        [AtributoCampo(NomeCampo="nomearquivo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeArquivo {
            get { return _NomeArquivo; }
            set { OnPropertyChanging("NomeArquivo", _NomeArquivo, value); _NomeArquivo = value; OnPropertyChanged("NomeArquivo"); }
        }

        [AtributoCampo(NomeCampo="extensao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Extensao {
            get { return _Extensao; }
            set { OnPropertyChanging("Extensao", _Extensao, value); _Extensao = value; OnPropertyChanged("Extensao"); }
        }

        /// <summary>
        /// Size of ConteudoArquivo in bytes.
        /// </summary>
        [AtributoCampo(NomeCampo="tamanho", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Tamanho {
            get { return _Tamanho; }
            set { OnPropertyChanging("Tamanho", _Tamanho, value); _Tamanho = value; OnPropertyChanged("Tamanho"); }
        }

        [AtributoCampo(NomeCampo="conteudoarquivo", TipoSql="bytea", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Binary)]
        public byte[] ConteudoArquivo {
            get { return _ConteudoArquivo; }
            set { OnPropertyChanging("ConteudoArquivo", _ConteudoArquivo, value); _ConteudoArquivo = value; OnPropertyChanged("ConteudoArquivo"); }
        }

        /// <summary>
        /// Thumbnail of the content (a 120x120 bitmap for images).
        /// </summary>
        [AtributoCampo(NomeCampo="arquivominiatura", TipoSql="bytea", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Binary)]
        public byte[] Arquivominiatura {
            get { return _Arquivominiatura; }
            set { OnPropertyChanging("Arquivominiatura", _Arquivominiatura, value); _Arquivominiatura = value; OnPropertyChanged("Arquivominiatura"); }
        }
    }
}
