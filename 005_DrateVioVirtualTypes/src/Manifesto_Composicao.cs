/*
 * Holds one row of the manifest composition table, linking one manifest to one document it
 * carries. The first seven key properties repeat ManifestoEletronico's key column for column, and
 * Sequencia adds an eighth key part, so one manifest can own many rows, one per sequence value.
 * The five Documento properties are nullable ints outside the key, so a row can exist before the
 * carried document is named. Setters follow the same changing, assign, changed order as the other
 * types derived from BaseTypes, passing the old and new value to the first call.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Document carried by a manifest (public.manifesto_composicao), keyed by the manifest's
    /// seven key columns plus sequencia; the *documento columns name the carried document.
    /// </summary>
    [global::System.Serializable()]
    public class Manifesto_Composicao : BaseTypes {
        
        /// <summary>
        /// The eight key fields are non-nullable int and start at 0, so a new row has Sequencia 0
        /// until it is set.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        private int _DiferenciadorNumero;
        
        private int _Serie;
        
        private int _Numero;
        
        /// <summary>
        /// Sequencia is the one key part not shared with ManifestoEletronico: two rows for the same
        /// manifest must differ here or they share a full key.
        /// </summary>
        private int _Sequencia;
        
        /// <summary>
        /// The five document fields are nullable and none is a key part; null in one means that
        /// part is unset, and nothing here requires the five to be filled together.
        /// </summary>
        private global::System.Nullable<int> _FilialDocumento;
        
        private global::System.Nullable<int> _UnidadeDocumento;
        
        private global::System.Nullable<int> _DiferenciadorNumeroDocumento;
        
        private global::System.Nullable<int> _SerieDocumento;
        
        private global::System.Nullable<int> _NumeroDocumento;
        

        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            // The old and incoming values reach OnPropertyChanging while _Grupo still holds the
            // old one; OnPropertyChanged follows the assignment.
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
        /// Marked PrimaryKey and Obrigatorio like the seven manifest columns before it, which makes
        /// it the last part of an eight-column key.
        /// </summary>
        [AtributoCampo(NomeCampo="sequencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        /// <summary>
        /// These five column names add documento to filial, unidade, diferenciadornumero, serie and
        /// numero; NotaFiscalSaida keys on those five names plus grupo, empresa and
        /// cnpjcpfcodigoemissor, which have no documento counterpart here.
        /// </summary>
        [AtributoCampo(NomeCampo="filialdocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> FilialDocumento {
            get { return _FilialDocumento; }
            set { OnPropertyChanging("FilialDocumento", _FilialDocumento, value); _FilialDocumento = value; OnPropertyChanged("FilialDocumento"); }
        }

        [AtributoCampo(NomeCampo="unidadedocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> UnidadeDocumento {
            get { return _UnidadeDocumento; }
            set { OnPropertyChanging("UnidadeDocumento", _UnidadeDocumento, value); _UnidadeDocumento = value; OnPropertyChanged("UnidadeDocumento"); }
        }

        [AtributoCampo(NomeCampo="diferenciadornumerodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> DiferenciadorNumeroDocumento {
            get { return _DiferenciadorNumeroDocumento; }
            set { OnPropertyChanging("DiferenciadorNumeroDocumento", _DiferenciadorNumeroDocumento, value); _DiferenciadorNumeroDocumento = value; OnPropertyChanged("DiferenciadorNumeroDocumento"); }
        }

        [AtributoCampo(NomeCampo="seriedocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> SerieDocumento {
            get { return _SerieDocumento; }
            set { OnPropertyChanging("SerieDocumento", _SerieDocumento, value); _SerieDocumento = value; OnPropertyChanged("SerieDocumento"); }
        }

        [AtributoCampo(NomeCampo="numerodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> NumeroDocumento {
            get { return _NumeroDocumento; }
            // Each setter passes its own name as a literal, so a renamed property needs its
            // literal changed too.
            set { OnPropertyChanging("NumeroDocumento", _NumeroDocumento, value); _NumeroDocumento = value; OnPropertyChanged("NumeroDocumento"); }
        }
    }
}
