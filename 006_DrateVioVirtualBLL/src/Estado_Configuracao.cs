/*
 * Reads one state's settings through the data layer, on this object's connection.
 */
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The electronic-document settings of the states (public.estado_configuracao).</summary>
    public class Estado_Configuracao : BaseBLL<Estado_Configuracao, Types.Estado_Configuracao, Columns.Estado_Configuracao>
    {
        public Estado_Configuracao()
        {
        }

        public Estado_Configuracao(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// Looks up the row by country and state abbreviation, asking for the columns Colunas()
        /// returns.
        /// </summary>
        public Types.Estado_Configuracao Select(string pPais, string pSigla)
        {
            return new DAL.Estado_Configuracao(Conexao).Select(pPais, pSigla, Colunas());
        }
    }
}
