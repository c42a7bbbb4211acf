/*
 * Maps one row of per-unit, per-document-type settings to an object keyed by five ints: grupo,
 * empresa, filial, unidade and tipodocumento. Beyond the key it holds printer and form names, with
 * orientation ints, for the plain document, the PEF form, the electronic document and a set
 * suffixed 1, plus numbering, contingency and emission values. Each setter passes the name and the
 * old and new value to OnPropertyChanging, stores the value, then calls OnPropertyChanged. None of
 * them validates.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Per-document-type settings of a unit (public.unidade_parametro), keyed by grupo, empresa,
    /// filial, unidade and tipodocumento.
    /// </summary>
    [global::System.Serializable()]
    public class Unidade_Parametro : BaseTypes {
        
        /// <summary>
        /// Within this class the backing fields are assigned only in the setters below, so every
        /// change passes through the notification pair; writing a field directly would skip it.
        /// </summary>
        private int _Grupo;
        
        private int _Empresa;
        
        private int _Filial;
        
        private int _Unidade;
        
        private int _TipoDocumento;
        
        /// <summary>
        /// String fields start null on a new instance, the nullable ints start null, and the plain
        /// ints start at 0.
        /// </summary>
        private string _NomeImpressoraDocumento;
        
        private string _NomeFormulario;
        
        private int _OrientacaoPapel;
        
        /// <summary>
        /// PEF form name; its orientation lives in the nullable OrientacaoPapelPEF, not in
        /// OrientacaoPapel.
        /// </summary>
        private string _NomeFormularioPEF;
        
        private global::System.Nullable<int> _OrientacaoPapelPEF;
        
        private string _NomeImpressoraDocumentoEletronico;
        
        private string _NomeFormularioDocumentoEletronico;
        
        /// <summary>
        /// Orientation of the electronic-document form, a non-nullable int that starts at 0.
        /// </summary>
        private int _OrientacaoFormularioDocumentoEletronico;
        
        private string _NomeImpressora1;
        
        private string _NomeFormulario1;
        
        private global::System.Nullable<int> _DiferenciadorNumeroPadrao;
        
        private int _ContingenciaDocumentoEletronico;
        
        private global::System.Nullable<int> _ModalidadeContingencia;
        
        private global::System.Nullable<int> _EmitirDocumentoEletronico;
        
        private int _OrientacaoPapel1;
        

        /// <summary>
        /// First of five key columns. All of them are required, non-nullable ints, so an unset key
        /// reads (0, 0, 0, 0, 0).
        /// </summary>
        [AtributoCampo(NomeCampo="grupo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Grupo {
            get { return _Grupo; }
            // The old value is read from the field before the assignment, so OnPropertyChanging
            // sees both values; reordering would pass the new value as the old one.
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

        /// <summary>
        /// Unidade is a plain int key part, not tied to a Unidade object, and nothing checks that
        /// such a unit exists.
        /// </summary>
        [AtributoCampo(NomeCampo="unidade", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Unidade {
            get { return _Unidade; }
            set { OnPropertyChanging("Unidade", _Unidade, value); _Unidade = value; OnPropertyChanged("Unidade"); }
        }

        /// <summary>
        /// TipoDocumento completes the key, so one unit can hold one settings row per document type
        /// value.
        /// </summary>
        [AtributoCampo(NomeCampo="tipodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int TipoDocumento {
            get { return _TipoDocumento; }
            set { OnPropertyChanging("TipoDocumento", _TipoDocumento, value); _TipoDocumento = value; OnPropertyChanged("TipoDocumento"); }
        }

        /// <summary>
        /// Optional printer name: null is accepted and stored, and TamanhoSql 0 with an unchecking
        /// setter means text of any length reaches the object.
        /// </summary>
        [AtributoCampo(NomeCampo="nomeimpressoradocumento", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeImpressoraDocumento {
            get { return _NomeImpressoraDocumento; }
            set { OnPropertyChanging("NomeImpressoraDocumento", _NomeImpressoraDocumento, value); _NomeImpressoraDocumento = value; OnPropertyChanged("NomeImpressoraDocumento"); }
        }

        /// <summary>
        /// Form name for the plain document, paired with NomeImpressoraDocumento and
        /// OrientacaoPapel.
        /// </summary>
        [AtributoCampo(NomeCampo="nomeformulario", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeFormulario {
            get { return _NomeFormulario; }
            set { OnPropertyChanging("NomeFormulario", _NomeFormulario, value); _NomeFormulario = value; OnPropertyChanged("NomeFormulario"); }
        }

        /// <summary>
        /// OrientacaoPapel is required and non-nullable, so a new instance carries 0 here until it
        /// is set; the class attaches no meaning to the numbers.
        /// </summary>
        [AtributoCampo(NomeCampo="orientacaopapel", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int OrientacaoPapel {
            get { return _OrientacaoPapel; }
            set { OnPropertyChanging("OrientacaoPapel", _OrientacaoPapel, value); _OrientacaoPapel = value; OnPropertyChanged("OrientacaoPapel"); }
        }

        [AtributoCampo(NomeCampo="nomeformulariopef", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeFormularioPEF {
            get { return _NomeFormularioPEF; }
            set { OnPropertyChanging("NomeFormularioPEF", _NomeFormularioPEF, value); _NomeFormularioPEF = value; OnPropertyChanged("NomeFormularioPEF"); }
        }

        /// <summary>
        /// Unlike OrientacaoPapel, the PEF orientation is nullable with Obrigatorio false, so null
        /// stands for no value rather than 0.
        /// </summary>
        [AtributoCampo(NomeCampo="orientacaopapelpef", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> OrientacaoPapelPEF {
            get { return _OrientacaoPapelPEF; }
            set { OnPropertyChanging("OrientacaoPapelPEF", _OrientacaoPapelPEF, value); _OrientacaoPapelPEF = value; OnPropertyChanged("OrientacaoPapelPEF"); }
        }

        /// <summary>
        /// The electronic-document printer and form names are independent of the plain ones;
        /// setting one pair does not touch the other.
        /// </summary>
        [AtributoCampo(NomeCampo="nomeimpressoradocumentoeletronico", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeImpressoraDocumentoEletronico {
            get { return _NomeImpressoraDocumentoEletronico; }
            set { OnPropertyChanging("NomeImpressoraDocumentoEletronico", _NomeImpressoraDocumentoEletronico, value); _NomeImpressoraDocumentoEletronico = value; OnPropertyChanged("NomeImpressoraDocumentoEletronico"); }
        }

        [AtributoCampo(NomeCampo="nomeformulariodocumentoeletronico", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeFormularioDocumentoEletronico {
            get { return _NomeFormularioDocumentoEletronico; }
            set { OnPropertyChanging("NomeFormularioDocumentoEletronico", _NomeFormularioDocumentoEletronico, value); _NomeFormularioDocumentoEletronico = value; OnPropertyChanged("NomeFormularioDocumentoEletronico"); }
        }

        /// <summary>
        /// A required int like OrientacaoPapel, defaulting to 0 on a new instance.
        /// </summary>
        [AtributoCampo(NomeCampo="orientacaoformulariodocumentoeletronico", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int OrientacaoFormularioDocumentoEletronico {
            get { return _OrientacaoFormularioDocumentoEletronico; }
            set { OnPropertyChanging("OrientacaoFormularioDocumentoEletronico", _OrientacaoFormularioDocumentoEletronico, value); _OrientacaoFormularioDocumentoEletronico = value; OnPropertyChanged("OrientacaoFormularioDocumentoEletronico"); }
        }

        /// <summary>
        /// The names suffixed 1 form another printer, form and orientation set, stored beside the
        /// plain and electronic ones.
        /// </summary>
        [AtributoCampo(NomeCampo="nomeimpressora1", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeImpressora1 {
            get { return _NomeImpressora1; }
            set { OnPropertyChanging("NomeImpressora1", _NomeImpressora1, value); _NomeImpressora1 = value; OnPropertyChanged("NomeImpressora1"); }
        }

        [AtributoCampo(NomeCampo="nomeformulario1", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeFormulario1 {
            get { return _NomeFormulario1; }
            set { OnPropertyChanging("NomeFormulario1", _NomeFormulario1, value); _NomeFormulario1 = value; OnPropertyChanged("NomeFormulario1"); }
        }

        /// <summary>
        /// OrientacaoPapel1 is required and non-nullable, so it defaults to 0 while its printer and
        /// form names may be null.
        /// </summary>
        [AtributoCampo(NomeCampo="orientacaopapel1", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int OrientacaoPapel1 {
            get { return _OrientacaoPapel1; }
            set { OnPropertyChanging("OrientacaoPapel1", _OrientacaoPapel1, value); _OrientacaoPapel1 = value; OnPropertyChanged("OrientacaoPapel1"); }
        }

        /// <summary>
        /// Nullable numbering value; the setter takes any int or null and does not check it against
        /// other rows.
        /// </summary>
        [AtributoCampo(NomeCampo="diferenciadornumeropadrao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> DiferenciadorNumeroPadrao {
            get { return _DiferenciadorNumeroPadrao; }
            set { OnPropertyChanging("DiferenciadorNumeroPadrao", _DiferenciadorNumeroPadrao, value); _DiferenciadorNumeroPadrao = value; OnPropertyChanged("DiferenciadorNumeroPadrao"); }
        }

        /// <summary>
        /// ContingenciaDocumentoEletronico is a required int while ModalidadeContingencia is
        /// nullable, so they default to 0 and null, and nothing here keeps the two consistent.
        /// </summary>
        [AtributoCampo(NomeCampo="contingenciadocumentoeletronico", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int ContingenciaDocumentoEletronico {
            get { return _ContingenciaDocumentoEletronico; }
            set { OnPropertyChanging("ContingenciaDocumentoEletronico", _ContingenciaDocumentoEletronico, value); _ContingenciaDocumentoEletronico = value; OnPropertyChanged("ContingenciaDocumentoEletronico"); }
        }

        /// <summary>
        /// Nullable int; null and any number are stored without a check.
        /// </summary>
        [AtributoCampo(NomeCampo="modalidadecontingencia", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> ModalidadeContingencia {
            get { return _ModalidadeContingencia; }
            set { OnPropertyChanging("ModalidadeContingencia", _ModalidadeContingencia, value); _ModalidadeContingencia = value; OnPropertyChanged("ModalidadeContingencia"); }
        }

        /// <summary>
        /// EmitirDocumentoEletronico is a nullable int rather than a bool, so besides any number it
        /// can hold null; the class interprets neither.
        /// </summary>
        [AtributoCampo(NomeCampo="emitirdocumentoeletronico", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public global::System.Nullable<int> EmitirDocumentoEletronico {
            get { return _EmitirDocumentoEletronico; }
            // As in every setter here, both notifications fire even if the value equals the stored
            // one.
            set { OnPropertyChanging("EmitirDocumentoEletronico", _EmitirDocumentoEletronico, value); _EmitirDocumentoEletronico = value; OnPropertyChanged("EmitirDocumentoEletronico"); }
        }
    }
}
