using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.Types.Averbacao.Enums;
using Adiministradora = DrateVio.Virtual.Types.PEF.Enums.Adiministradora;

namespace DrateVio.Virtual.Types.Averbacao.ATM
{
    /// <summary>Turns the codes of an AT&amp;M answer into the answer's messages.</summary>
    public class RetornoMensagem
    {
        public RetornoMensagem(Adiministradora pAdministradora)
        {
            Administradora = pAdministradora;
        }

        public Adiministradora Administradora { get; private set; }

        /// <summary>One message per code, with the code and its text.</summary>
        public List<MensagemRetorno> ListMensagemCompleta(List<ErroDetalhe> pErroDetalhes)
        {
            return pErroDetalhes.Select(e => new MensagemRetorno(TipoMensagemRetorno.Retorno, e.Codigo, e.Descricao)).ToList();
        }
    }
}
