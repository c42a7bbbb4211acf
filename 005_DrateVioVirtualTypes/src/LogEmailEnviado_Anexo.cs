/*
 * Holds one attachment row of the sent-email log: a file name and its raw bytes under a long key.
 * Each setter wraps its assignment in the OnPropertyChanging and OnPropertyChanged calls of
 * BaseTypes.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// An attachment of an e-mail (public.logemailenviado_anexo), keyed by sequencia (0 takes the
    /// next).
    /// </summary>
    [global::System.Serializable()]
    public class LogEmailEnviado_Anexo : BaseTypes {
        
        private long _Sequencia;
        
        private string _NomeArquivo;
        
        /// <summary>
        /// ConteudoArquivo maps to a bytea column as DbType.Binary. The setter keeps the caller's
        /// own array reference, so later writes into that array change this object's content
        /// without raising either change call.
        /// </summary>
        private byte[] _ConteudoArquivo;
        

        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        [AtributoCampo(NomeCampo="nomearquivo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NomeArquivo {
            get { return _NomeArquivo; }
            set { OnPropertyChanging("NomeArquivo", _NomeArquivo, value); _NomeArquivo = value; OnPropertyChanged("NomeArquivo"); }
        }

        [AtributoCampo(NomeCampo="conteudoarquivo", TipoSql="bytea", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.Binary)]
        public byte[] ConteudoArquivo {
            get { return _ConteudoArquivo; }
            set { OnPropertyChanging("ConteudoArquivo", _ConteudoArquivo, value); _ConteudoArquivo = value; OnPropertyChanged("ConteudoArquivo"); }
        }
    }
}
