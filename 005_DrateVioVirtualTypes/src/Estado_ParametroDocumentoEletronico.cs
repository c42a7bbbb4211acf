/*
 * Carries one row describing a state's web service for a document type and service: two addresses,
 * one per environment, plus the layout version. Every setter calls OnPropertyChanging with the old
 * and the new value before storing it, and OnPropertyChanged after. Both hooks therefore see every
 * assignment in that order, even when the new value equals the old one. The AtributoCampo
 * attributes record each column name, SQL type, DbType and whether the column is part of the key.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// A state's web service of a document type (public.estado_parametrodocumentoeletronico), keyed
    /// by pais, sigla, tipodocumento and servicodocumentoeletronico: its addresses by environment
    /// and its layout version.
    /// </summary>
    [global::System.Serializable()]
    public class Estado_ParametroDocumentoEletronico : BaseTypes {
        
        private string _Pais;
        
        private string _Sigla;
        
        /// <summary>
        /// Together with _ServicoDocumentoEletronico this is an int key part, and an unset instance
        /// holds 0 in both. Two unset rows for the same pais and sigla would therefore share one
        /// key.
        /// </summary>
        private int _TipoDocumento;
        
        private int _ServicoDocumentoEletronico;
        
        /// <summary>
        /// Producao and Homologacao are separate columns, and nothing here chooses between them;
        /// the caller picks the one that matches the environment it targets.
        /// </summary>
        private string _URLWebServiceDocumentoEletronicoProducao;
        
        private string _URLWebServiceDocumentoEletronicoHomologacao;
        
        /// <summary>
        /// Kept as varchar text, so versions compare as strings rather than numbers.
        /// </summary>
        private string _VersaoLayout;
        

        [AtributoCampo(NomeCampo="pais", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Pais {
            get { return _Pais; }
            set { OnPropertyChanging("Pais", _Pais, value); _Pais = value; OnPropertyChanged("Pais"); }
        }

        [AtributoCampo(NomeCampo="sigla", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Sigla {
            get { return _Sigla; }
            set { OnPropertyChanging("Sigla", _Sigla, value); _Sigla = value; OnPropertyChanged("Sigla"); }
        }

        [AtributoCampo(NomeCampo="tipodocumento", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int TipoDocumento {
            get { return _TipoDocumento; }
            set { OnPropertyChanging("TipoDocumento", _TipoDocumento, value); _TipoDocumento = value; OnPropertyChanged("TipoDocumento"); }
        }

        [AtributoCampo(NomeCampo="servicodocumentoeletronico", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int ServicoDocumentoEletronico {
            get { return _ServicoDocumentoEletronico; }
            set { OnPropertyChanging("ServicoDocumentoEletronico", _ServicoDocumentoEletronico, value); _ServicoDocumentoEletronico = value; OnPropertyChanged("ServicoDocumentoEletronico"); }
        }

        [AtributoCampo(NomeCampo="urlwebservicedocumentoeletronicoproducao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string URLWebServiceDocumentoEletronicoProducao {
            get { return _URLWebServiceDocumentoEletronicoProducao; }
            set { OnPropertyChanging("URLWebServiceDocumentoEletronicoProducao", _URLWebServiceDocumentoEletronicoProducao, value); _URLWebServiceDocumentoEletronicoProducao = value; OnPropertyChanged("URLWebServiceDocumentoEletronicoProducao"); }
        }

        /// <summary>
        /// Both address columns are optional nullable strings, so a state may have one
        /// environment's address and not the other's; check for null before building a request.
        /// </summary>
        [AtributoCampo(NomeCampo="urlwebservicedocumentoeletronicohomologacao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string URLWebServiceDocumentoEletronicoHomologacao {
            get { return _URLWebServiceDocumentoEletronicoHomologacao; }
            set { OnPropertyChanging("URLWebServiceDocumentoEletronicoHomologacao", _URLWebServiceDocumentoEletronicoHomologacao, value); _URLWebServiceDocumentoEletronicoHomologacao = value; OnPropertyChanged("URLWebServiceDocumentoEletronicoHomologacao"); }
        }

        [AtributoCampo(NomeCampo="versaolayout", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string VersaoLayout {
            get { return _VersaoLayout; }
            set { OnPropertyChanging("VersaoLayout", _VersaoLayout, value); _VersaoLayout = value; OnPropertyChanged("VersaoLayout"); }
        }
    }
}
