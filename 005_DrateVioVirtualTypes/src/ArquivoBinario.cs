/*
 * Holds one binary attachment row as a serializable BaseTypes object. It carries the file bytes
 * and their thumbnail, the name and extension, and the columns that tie the file to its document,
 * print-queue entry and issuer. Only id is a key. The document reference (grupo, empresa, filial,
 * unidade, numerosequencia and numerosequenciaitem, plus the nullable diferenciadornumero and
 * serie) is mostly obligatory but is not part of the key, so nothing in the key stops one document
 * from owning several rows. Each setter places its assignment between OnPropertyChanging and
 * OnPropertyChanged from the base class.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Binary file attached to a document (arquivo.arquivobinario): the content, a thumbnail and the
    /// document it belongs to, keyed by id. TipoArquivo tells the kind of file (1: the document's
    /// PDF).
    /// </summary>
    [global::System.Serializable()]
    public class ArquivoBinario : BaseTypes {
        
        /// <summary>
        /// id is int8 in the table and long here. It is the only key column, so two rows with
        /// identical document columns are still different rows when their ids differ.
        /// </summary>
        private long _id;
        
        /// <summary>
        /// TipoArquivo and TipoDocumento are obligatory non-nullable ints; a new object holds 0 in
        /// both until they are assigned, and the setters accept any number.
        /// </summary>
        private int _TipoArquivo;
        
        /// <summary>
        /// Declared as a varchar of 20 through TamanhoSql; the setter does not enforce that length.
        /// </summary>
        private string _CnpjCpfCodigoEmissor;
        
        /// <summary>
        /// DtEmissao maps to a date column with DbType.Date, and a date column keeps no time of
        /// day, so any time part in the DateTime is not kept by that column.
        /// </summary>
        private global::System.Nullable<System.DateTime> _DtEmissao;
        
        /// <summary>
        /// ChaveAcesso is sized 44 by TamanhoSql; like the other strings, it may be null.
        /// </summary>
        private string _ChaveAcesso;
        
        /// <summary>
        /// The print-queue id and SequenciaAutomatico are nullable longs, so a file with no queue
        /// entry or automatic sequence carries null, not 0.
        /// </summary>
        private global::System.Nullable<long> _idFilaImpressaoDocumento;
        
        private global::System.Nullable<long> _SequenciaAutomatico;
        
        private int _TipoDocumento;
        
        /// <summary>
        /// Unlike in the stored-PDF type, grupo to unidade are obligatory non-nullable ints here,
        /// while diferenciadornumero and serie stay nullable.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        private global::System.Nullable<int> _DiferenciadorNumero;
        
        private global::System.Nullable<int> _Serie;
        
        /// <summary>
        /// NumeroSequenciaItem is obligatory alongside NumeroSequencia and adds one more number to
        /// the document reference.
        /// </summary>
        private int _NumeroSequencia;
        
        private int _NumeroSequenciaItem;
        
        private string _NomeArquivo;
        
        private string _Extensao;
        
        private int _Tamanho;
        
        /// <summary>
        /// The byte-array properties return and store the array reference itself. Writing into the
        /// array's elements therefore changes the content without going through the setter or
        /// raising its notifications.
        /// </summary>
        private byte[] _ConteudoArquivo;
        
        private byte[] _Arquivominiatura;
        

        [AtributoCampo(NomeCampo="id", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long id {
            get { return _id; }
            // Like every setter here, this one raises both notifications even when the new id
            // equals the old one.
            set { OnPropertyChanging("id", _id, value); _id = value; OnPropertyChanged("id"); }
        }

        [AtributoCampo(NomeCampo="tipoarquivo", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int TipoArquivo {
            get { return _TipoArquivo; }
            set { OnPropertyChanging("TipoArquivo", _TipoArquivo, value); _TipoArquivo = value; OnPropertyChanged("TipoArquivo"); }
        }

        [AtributoCampo(NomeCampo="cnpjcpfcodigoemissor", TipoSql="varchar", TamanhoSql=20, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string CnpjCpfCodigoEmissor {
            get { return _CnpjCpfCodigoEmissor; }
            set { OnPropertyChanging("CnpjCpfCodigoEmissor", _CnpjCpfCodigoEmissor, value); _CnpjCpfCodigoEmissor = value; OnPropertyChanged("CnpjCpfCodigoEmissor"); }
        }

        [AtributoCampo(NomeCampo="dtemissao", TipoSql="date", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Date)]
        public global::System.Nullable<System.DateTime> DtEmissao {
            get { return _DtEmissao; }
            set { OnPropertyChanging("DtEmissao", _DtEmissao, value); _DtEmissao = value; OnPropertyChanged("DtEmissao"); }
        }

        [AtributoCampo(NomeCampo="chaveacesso", TipoSql="varchar", TamanhoSql=44, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ChaveAcesso {
            get { return _ChaveAcesso; }
            set { OnPropertyChanging("ChaveAcesso", _ChaveAcesso, value); _ChaveAcesso = value; OnPropertyChanged("ChaveAcesso"); }
        }

        [AtributoCampo(NomeCampo="idfilaimpressaodocumento", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public global::System.Nullable<long> idFilaImpressaoDocumento {
            get { return _idFilaImpressaoDocumento; }
            // Passing null clears the queue link; the change is announced like any other.
            set { OnPropertyChanging("idFilaImpressaoDocumento", _idFilaImpressaoDocumento, value); _idFilaImpressaoDocumento = value; OnPropertyChanged("idFilaImpressaoDocumento"); }
        }

        [AtributoCampo(NomeCampo="sequenciaautomatico", TipoSql="int8", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public global::System.Nullable<long> SequenciaAutomatico {
            get { return _SequenciaAutomatico; }
            set { OnPropertyChanging("SequenciaAutomatico", _SequenciaAutomatico, value); _SequenciaAutomatico = value; OnPropertyChanged("SequenciaAutomatico"); }
        }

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

        [AtributoCampo(NomeCampo="diferenciadornumero", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> DiferenciadorNumero {
            get { return _DiferenciadorNumero; }
            // A null DiferenciadorNumero or Serie means that part of the reference is absent,
            // which is distinct from 0.
            set { OnPropertyChanging("DiferenciadorNumero", _DiferenciadorNumero, value); _DiferenciadorNumero = value; OnPropertyChanged("DiferenciadorNumero"); }
        }

        [AtributoCampo(NomeCampo="serie", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> Serie {
            get { return _Serie; }
            set { OnPropertyChanging("Serie", _Serie, value); _Serie = value; OnPropertyChanged("Serie"); }
        }

        [AtributoCampo(NomeCampo="numerosequencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int NumeroSequencia {
            get { return _NumeroSequencia; }
            // NumeroSequencia is obligatory here but nullable in the stored-PDF type, so copying a
            // value from that type needs a choice for the null case.
            set { OnPropertyChanging("NumeroSequencia", _NumeroSequencia, value); _NumeroSequencia = value; OnPropertyChanged("NumeroSequencia"); }
        }

        [AtributoCampo(NomeCampo="numerosequenciaitem", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int NumeroSequenciaItem {
            get { return _NumeroSequenciaItem; }
            set { OnPropertyChanging("NumeroSequenciaItem", _NumeroSequenciaItem, value); _NumeroSequenciaItem = value; OnPropertyChanged("NumeroSequenciaItem"); }
        }

        [AtributoCampo(NomeCampo="nomearquivo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeArquivo {
            // NomeArquivo and Extensao are separate unsized varchar columns; nothing here joins
            // them or checks that the extension matches the content.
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
            // Tamanho is an int with no link to ConteudoArquivo in this class. Assigning the
            // content does not update it, so both have to be set together, and the int type caps
            // it at 2,147,483,647 bytes.
            get { return _Tamanho; }
            set { OnPropertyChanging("Tamanho", _Tamanho, value); _Tamanho = value; OnPropertyChanged("Tamanho"); }
        }

        [AtributoCampo(NomeCampo="conteudoarquivo", TipoSql="bytea", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Binary)]
        public byte[] ConteudoArquivo {
            get { return _ConteudoArquivo; }
            // Assigning null or an empty array is accepted; OnPropertyChanging receives the old
            // array.
            set { OnPropertyChanging("ConteudoArquivo", _ConteudoArquivo, value); _ConteudoArquivo = value; OnPropertyChanged("ConteudoArquivo"); }
        }

        /// <summary>
        /// Thumbnail of the content (a 120x120 bitmap for images).
        /// </summary>
        [AtributoCampo(NomeCampo="arquivominiatura", TipoSql="bytea", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Binary)]
        public byte[] Arquivominiatura {
            get { return _Arquivominiatura; }
            // Arquivominiatura is kept apart from ConteudoArquivo and may be null even when
            // content is present; nothing here derives one from the other.
            set { OnPropertyChanging("Arquivominiatura", _Arquivominiatura, value); _Arquivominiatura = value; OnPropertyChanged("Arquivominiatura"); }
        }
    }
}
