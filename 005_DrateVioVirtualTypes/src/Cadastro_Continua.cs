/*
 * Holds one row of the cadastro_continua table. The only field beyond the key is a licence number.
 * Each setter calls OnPropertyChanging with the old and new values, then OnPropertyChanged.
 */
namespace DrateVio.Virtual.Types {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Continuation of a registration (public.cadastro_continua), keyed by codigo like Cadastro: a
    /// driver's licence (CNH) number.
    /// </summary>
    [global::System.Serializable()]
    public class Cadastro_Continua : BaseTypes {
        
        private string _Codigo;
        
        private string _NumeroRegistroCarteiraHabilitacao;
        

        /// <summary>
        /// Marked PrimaryKey=true with Obrigatorio=false, and no size is declared, unlike the 20
        /// given for Cadastro.Codigo.
        /// </summary>
        [AtributoCampo(NomeCampo="codigo", TipoSql="varchar", TamanhoSql=0, PrimaryKey=true, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string Codigo {
            get { return _Codigo; }
            set { OnPropertyChanging("Codigo", _Codigo, value); _Codigo = value; OnPropertyChanged("Codigo"); }
        }

        [AtributoCampo(NomeCampo="numeroregistrocarteirahabilitacao", TipoSql="varchar", TamanhoSql=0, PrimaryKey=false, Decimais=0, Obrigatorio=false, ValorPadrao=null, DbType=System.Data.DbType.String)]
        public string NumeroRegistroCarteiraHabilitacao {
            // The licence number is a string, so any leading zeros are kept.
            get { return _NumeroRegistroCarteiraHabilitacao; }
            set { OnPropertyChanging("NumeroRegistroCarteiraHabilitacao", _NumeroRegistroCarteiraHabilitacao, value); _NumeroRegistroCarteiraHabilitacao = value; OnPropertyChanged("NumeroRegistroCarteiraHabilitacao"); }
        }
    }
}
