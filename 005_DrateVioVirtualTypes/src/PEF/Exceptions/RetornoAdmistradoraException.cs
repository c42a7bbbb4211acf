using System;
using System.Collections.Generic;
using System.Linq;

namespace DrateVio.Virtual.Types.PEF.Exceptions
{
    /// <summary>An administrator refused a request: the error messages of its answer.</summary>
    public class RetornoAdmistradoraException : Exception
    {
        public RetornoAdmistradoraException(List<MensagemRetorno> pMensagensRetorno)
            : base(string.Join(" ", pMensagensRetorno.Select(m => string.IsNullOrEmpty(Convert.ToString(m.CodigoErroAdministradora)) ? m.Descricao : m.CodigoErroAdministradora + " - " + m.Descricao)))
        {
            MensagensRetorno = pMensagensRetorno;
        }

        public List<MensagemRetorno> MensagensRetorno { get; private set; }

        /// <summary>The request the administrator refused, as it was sent.</summary>
        public object ArquivoEnvio { get; set; }
    }
}
