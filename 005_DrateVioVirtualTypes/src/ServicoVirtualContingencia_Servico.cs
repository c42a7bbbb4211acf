/*
 * Holds one web service entry of a contingency service. Its three-part key is a varchar codigo
 * plus two int columns. It also has two optional varchar address columns, one suffixed Producao
 * and one Homologacao. Every setter calls OnPropertyChanging with the name, old value and new
 * value before assigning and OnPropertyChanged after.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// A web service of a virtual contingency service (public.servicovirtualcontingencia_servico),
    /// keyed by codigo, tipodocumento and servicodocumentoeletronico: its addresses by environment.
    /// </summary>
    [global::System.Serializable()]
    public class ServicoVirtualContingencia_Servico : BaseTypes {
        
        /// <summary>
        /// Codigo is a string key part, so it is null until assigned.
        /// </summary>
        private string _Codigo;
        
        /// <summary>
        /// One codigo can appear in several rows that differ in TipoDocumento or
        /// ServicoDocumentoEletronico.
        /// </summary>
        private int _TipoDocumento;
        
        /// <summary>
        /// ServicoDocumentoEletronico is an int, the same int4 type as
        /// ServicoDocumentoEletronico.Codigo, not an instance of that type.
        /// </summary>
        private int _ServicoDocumentoEletronico;
        
        /// <summary>
        /// Both URL fields are optional strings and either may be null, so a caller picking one
        /// must handle a missing value.
        /// </summary>
        private string _URLWebServiceDocumentoEletronicoProducao;
        
        private string _URLWebServiceDocumentoEletronicoHomologacao;
        

        [AtributoCampo(NomeCampo="codigo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Codigo {
            get { return _Codigo; }
            set { OnPropertyChanging("Codigo", _Codigo, value); _Codigo = value; OnPropertyChanged("Codigo"); }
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
            // The literal name is passed to both calls and is not checked by the compiler, so it
            // must be edited along with any rename of the property.
            set { OnPropertyChanging("URLWebServiceDocumentoEletronicoProducao", _URLWebServiceDocumentoEletronicoProducao, value); _URLWebServiceDocumentoEletronicoProducao = value; OnPropertyChanged("URLWebServiceDocumentoEletronicoProducao"); }
        }

        [AtributoCampo(NomeCampo="urlwebservicedocumentoeletronicohomologacao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string URLWebServiceDocumentoEletronicoHomologacao {
            get { return _URLWebServiceDocumentoEletronicoHomologacao; }
            set { OnPropertyChanging("URLWebServiceDocumentoEletronicoHomologacao", _URLWebServiceDocumentoEletronicoHomologacao, value); _URLWebServiceDocumentoEletronicoHomologacao = value; OnPropertyChanged("URLWebServiceDocumentoEletronicoHomologacao"); }
        }
    }
}
