/*
 * Holds one state's document settings as a mutable row object. Each setter calls
 * OnPropertyChanging with the old and new value, stores the value, then calls OnPropertyChanged.
 * The AtributoCampo on each property ties it to its column, SQL type, DbType and key role.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Electronic-document settings of a state (public.estado_configuracao), keyed by pais and
    /// sigla: whether NF-e lots are sent compressed (1 yes, 2 no).
    /// </summary>
    [global::System.Serializable()]
    public class Estado_Configuracao : BaseTypes {
        
        private string _Pais;
        
        private string _Sigla;
        
        /// <summary>
        /// An int starts at 0, which is neither of the two codes the summary lists, so a new
        /// instance must have this set before it is stored; the column is marked required.
        /// </summary>
        private int _CompacTarArquivoLoteNFe;
        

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

        [AtributoCampo(NomeCampo="compactararquivolotenfe", TipoSql="int4", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=true, ValorPadrao=null, DbType=System.Data.DbType.Int32)]
        public int CompacTarArquivoLoteNFe {
            get { return _CompacTarArquivoLoteNFe; }
            set { OnPropertyChanging("CompacTarArquivoLoteNFe", _CompacTarArquivoLoteNFe, value); _CompacTarArquivoLoteNFe = value; OnPropertyChanged("CompacTarArquivoLoteNFe"); }
        }
    }
}
