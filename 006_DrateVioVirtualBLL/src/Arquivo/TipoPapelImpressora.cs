/*
 * Reads one printer paper type by its int id through DAL.Arquivo.TipoPapelImpressora on the
 * instance's connection and returns the DAL's result unchanged.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Arquivo
{
    /// <summary>The paper types of the printers.</summary>
    public class TipoPapelImpressora : BaseBLL
    {
        public TipoPapelImpressora()
        {
        }

        public TipoPapelImpressora(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.Arquivo.TipoPapelImpressora Select(int pId)
        {
            return new DAL.Arquivo.TipoPapelImpressora(Conexao).Select(pId);
        }
    }
}
