using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>Report files stored in the database (public.relatorio), by folder and name.</summary>
    public class Relatorio : BaseBLL
    {
        public Relatorio()
        {
        }

        public Relatorio(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The report stored under the folder and file name, compared ignoring case and
        /// backslashes.
        /// </summary>
        public Types.Relatorio SelectByDescription(string pPasta, string pNome)
        {
            return new DAL.Relatorio(Conexao).SelectByDescription(pPasta, pNome);
        }
    }
}
