/*
 * Carries one return record for an electronic freight payment. It has four key properties: grupo,
 * empresa, the int8 sequencia and sequenciaretorno. It also has a required tipoprocessamento and
 * an optional text mensagem. Every property is a field behind a setter that calls
 * OnPropertyChanging with the old and new value before the assignment and OnPropertyChanged after
 * it. Each property also carries an AtributoCampo naming its column, SQL type, key flag and
 * whether it is required.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Return received for an electronic freight payment, keyed by the payment's key and a
    /// sequenciaretorno counted per payment.
    /// </summary>
    [global::System.Serializable()]
    public class PagamentoEletronicoFrete_Retorno : BaseTypes {
        
        private int _Grupo;
        
        private int _Empresa;
        
        /// <summary>
        /// Kept as long to match int8, while grupo, empresa and sequenciaretorno are int4 and use
        /// int.
        /// </summary>
        private long _Sequencia;
        
        private int _TipoProcessamento;
        
        /// <summary>
        /// Mensagem is the only column marked Obrigatorio=false; being a string, it stays null
        /// until set, while the int fields default to 0.
        /// </summary>
        private string _Mensagem;
        
        private int _SequenciaRetorno;
        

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
        /// SequenciaRetorno is part of the key, so two returns for the same payment must differ
        /// here; TipoProcessamento and Mensagem are not key columns.
        /// </summary>
        [AtributoCampo(NomeCampo="sequenciaretorno", TipoSql="int4", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int SequenciaRetorno {
            get { return _SequenciaRetorno; }
            set { OnPropertyChanging("SequenciaRetorno", _SequenciaRetorno, value); _SequenciaRetorno = value; OnPropertyChanged("SequenciaRetorno"); }
        }

        [AtributoCampo(NomeCampo="tipoprocessamento", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int TipoProcessamento {
            get { return _TipoProcessamento; }
            set { OnPropertyChanging("TipoProcessamento", _TipoProcessamento, value); _TipoProcessamento = value; OnPropertyChanged("TipoProcessamento"); }
        }

        [AtributoCampo(NomeCampo="mensagem", TipoSql="text", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Mensagem {
            get { return _Mensagem; }
            set { OnPropertyChanging("Mensagem", _Mensagem, value); _Mensagem = value; OnPropertyChanged("Mensagem"); }
        }
    }
}
