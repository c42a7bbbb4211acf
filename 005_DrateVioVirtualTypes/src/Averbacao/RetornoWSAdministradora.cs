using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.Types.Averbacao
{
    /// <summary>
    /// An insurer's answer to the sending of an endorsement, as the workers read it: the answer as
    /// received (the proxy's object, then its XML text) and its messages.
    /// </summary>
    public class RetornoWSAdministradora
    {
        public RetornoWSAdministradora(Adiministradora pAdministradora)
        {
            Administradora = pAdministradora;
            Mensagens = new List<MensagemRetorno>();
        }

        public Adiministradora Administradora { get; set; }

        public object ArquivoRetorno { get; set; }

        public List<MensagemRetorno> Mensagens { get; set; }

        /// <summary>The answer's messages in one line, each after its code (null when there is none).</summary>
        public string MensagemCompleta
        {
            get
            {
                if (Mensagens == null || Mensagens.Count == 0)
                    return null;
                return string.Join(" ", Mensagens.Select(m => string.IsNullOrEmpty(System.Convert.ToString(m.Codigo))
                                                              ? m.Descricao : m.Codigo + " - " + m.Descricao));
            }
        }
    }
}
