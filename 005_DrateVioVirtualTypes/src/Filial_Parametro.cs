/*
 * Holds one row of branch settings for a document type, keyed by four ints, with two optional int
 * switches that can be null. Each setter reports the change through OnPropertyChanging before
 * storing and OnPropertyChanged after. AtributoCampo marks the columns, the key parts and which
 * columns are required.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// A branch's settings per document type (public.filial_parametro), keyed by grupo, empresa,
    /// filial and tipodocumento.
    /// </summary>
    [global::System.Serializable()]
    public class Filial_Parametro : BaseTypes {
        
        private int _Grupo;
        
        private int _Empresa;
        
        /// <summary>
        /// All four ints are required key parts. An instance never given values holds 0 in each,
        /// which still forms a complete key.
        /// </summary>
        private int _Filial;
        
        private int _TipoDocumento;
        
        /// <summary>
        /// A nullable int rather than an int, so a missing setting stays null instead of becoming
        /// 0. Read it with HasValue or GetValueOrDefault, because reading Value on null throws
        /// InvalidOperationException.
        /// </summary>
        private global::System.Nullable<int> _EmitirManifestacaoDestinatario;
        
        /// <summary>
        /// The same null rule applies here: null, 0 and any other number are three distinct states.
        /// A test such as BuscarDocumentos == 1 is false when the value is null.
        /// </summary>
        private global::System.Nullable<int> _BuscarDocumentos;
        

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

        [AtributoCampo(NomeCampo="tipodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int TipoDocumento {
            get { return _TipoDocumento; }
            set { OnPropertyChanging("TipoDocumento", _TipoDocumento, value); _TipoDocumento = value; OnPropertyChanged("TipoDocumento"); }
        }

        /// <summary>
        /// Obrigatorio is false here and on BuscarDocumentos, matching their nullable types, while
        /// all four key columns are required.
        /// </summary>
        [AtributoCampo(NomeCampo="emitirmanifestacaodestinatario", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> EmitirManifestacaoDestinatario {
            get { return _EmitirManifestacaoDestinatario; }
            set { OnPropertyChanging("EmitirManifestacaoDestinatario", _EmitirManifestacaoDestinatario, value); _EmitirManifestacaoDestinatario = value; OnPropertyChanged("EmitirManifestacaoDestinatario"); }
        }

        [AtributoCampo(NomeCampo="buscardocumentos", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> BuscarDocumentos {
            get { return _BuscarDocumentos; }
            set { OnPropertyChanging("BuscarDocumentos", _BuscarDocumentos, value); _BuscarDocumentos = value; OnPropertyChanged("BuscarDocumentos"); }
        }
    }
}
