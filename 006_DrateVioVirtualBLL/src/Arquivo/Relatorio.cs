/*
 * Reads one report definition by its id through DAL.Arquivo.Relatorio on the instance's connection
 * and returns what the DAL gives back.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Arquivo
{
    /// <summary>The report definitions.</summary>
    public class Relatorio : BaseBLL
    {
        public Relatorio()
        {
        }

        public Relatorio(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.Arquivo.Relatorio Select(long pId)
        {
            return new DAL.Arquivo.Relatorio(Conexao).Select(pId);
        }
    }
}
