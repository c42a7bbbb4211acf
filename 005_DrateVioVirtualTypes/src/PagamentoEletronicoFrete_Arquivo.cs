/*
 * Holds one file exchanged for a payment as a bindable row: the payment's three key values plus
 * SequenciaArquivo, the operation and administrator codes, and the sent and returned content as
 * text. Setters notify before and after each write, passing the old and new value. Grupo, Empresa
 * and Sequencia have the same names and types as PagamentoEletronicoFrete's key, so they can be
 * copied from that row unchanged. All files of one payment differ only in SequenciaArquivo.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// File exchanged with the administrator for an electronic freight payment, keyed by the
    /// payment's key and a sequenciaarquivo counted per payment.
    /// </summary>
    [global::System.Serializable()]
    public class PagamentoEletronicoFrete_Arquivo : BaseTypes {
        
        private int _Grupo;
        
        private int _Empresa;
        
        /// <summary>
        /// Long like the payment's Sequencia, so narrowing it to int would lose values beyond int's
        /// range. SequenciaArquivo itself is int4.
        /// </summary>
        private long _Sequencia;
        
        private int _SequenciaArquivo;
        
        /// <summary>
        /// A plain int, so a new instance reads 0 until the caller sets the operation.
        /// </summary>
        private int _Operacao;
        
        /// <summary>
        /// Required, unlike Operacao: every file row must name an administrator, and an unset value
        /// shows as 0.
        /// </summary>
        private int _AdministradoraPEF;
        
        /// <summary>
        /// Both contents are stored whole as text with no declared length, and ArquivoRetorno stays
        /// null until a reply is assigned.
        /// </summary>
        private string _ArquivoEnvio;
        
        private string _ArquivoRetorno;
        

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

        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        /// <summary>
        /// Only the four key values together identify a file; SequenciaArquivo alone repeats across
        /// payments.
        /// </summary>
        [AtributoCampo(NomeCampo="sequenciaarquivo", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int SequenciaArquivo {
            get { return _SequenciaArquivo; }
            set { OnPropertyChanging("SequenciaArquivo", _SequenciaArquivo, value); _SequenciaArquivo = value; OnPropertyChanged("SequenciaArquivo"); }
        }

        /// <summary>
        /// Kind of processing the file was exchanged for.
        /// </summary>
        [AtributoCampo(NomeCampo="operacao", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int Operacao {
            get { return _Operacao; }
            set { OnPropertyChanging("Operacao", _Operacao, value); _Operacao = value; OnPropertyChanged("Operacao"); }
        }

        [AtributoCampo(NomeCampo="administradorapef", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int AdministradoraPEF {
            get { return _AdministradoraPEF; }
            set { OnPropertyChanging("AdministradoraPEF", _AdministradoraPEF, value); _AdministradoraPEF = value; OnPropertyChanged("AdministradoraPEF"); }
        }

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
