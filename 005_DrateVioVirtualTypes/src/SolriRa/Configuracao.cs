using System;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.SolriRa.Enums;

namespace DrateVio.Virtual.Types.SolriRa
{
    /// <summary>
    /// Integration settings of a document: risk manager, layout, environment and login.
    /// </summary>
    [Serializable]
    public class Configuracao
    {
        public GerenciadoraRisco GerenciadoraRisco { get; set; }

        public VersaoLayout VersaoLayout { get; set; }

        public Ambiente AmbienteIntegracao { get; set; }

        /// <summary>
        /// Never null.
        /// </summary>
        public LoginWS LoginWS { get; set; } = new LoginWS();
    }
}
