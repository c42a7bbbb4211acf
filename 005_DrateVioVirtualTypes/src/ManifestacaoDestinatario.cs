namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Recipient response to an electronic invoice (public.manifestacaodestinatario), keyed by
    /// sequencia.
    /// </summary>
    [global::System.Serializable()]
    public class ManifestacaoDestinatario : BaseTypes {
        
        private long _Sequencia;
        
        private string _ChaveAcesso;
        
        private string _TipoRegistro;
        
        private string _SequencialEvento;
        

        [AtributoCampo(NomeCampo="sequencia", TipoSql="int8", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int64)]
        public long Sequencia {
            get { return _Sequencia; }
            set { OnPropertyChanging("Sequencia", _Sequencia, value); _Sequencia = value; OnPropertyChanged("Sequencia"); }
        }

        [AtributoCampo(NomeCampo="chaveacesso", TipoSql="varchar", TamanhoSql=44, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string ChaveAcesso {
            get { return _ChaveAcesso; }
            set { OnPropertyChanging("ChaveAcesso", _ChaveAcesso, value); _ChaveAcesso = value; OnPropertyChanged("ChaveAcesso"); }
        }

        [AtributoCampo(NomeCampo="tiporegistro", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string TipoRegistro {
            get { return _TipoRegistro; }
            set { OnPropertyChanging("TipoRegistro", _TipoRegistro, value); _TipoRegistro = value; OnPropertyChanged("TipoRegistro"); }
        }

        [AtributoCampo(NomeCampo="sequencialevento", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string SequencialEvento {
            get { return _SequencialEvento; }
            set { OnPropertyChanging("SequencialEvento", _SequencialEvento, value); _SequencialEvento = value; OnPropertyChanged("SequencialEvento"); }
        }
    }
}
