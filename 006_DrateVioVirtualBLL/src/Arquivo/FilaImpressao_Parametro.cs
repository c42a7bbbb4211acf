/*
 * Gives callers the report parameters stored for one document of a print queue. The lookup goes
 * through DAL.Arquivo.FilaImpressao_Parametro on the instance's connection, with the queue id and
 * the queue document id as the key.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Arquivo
{
    /// <summary>The report parameters stored with the print queues.</summary>
    public class FilaImpressao_Parametro : BaseBLL
    {
        public FilaImpressao_Parametro()
        {
        }

        public FilaImpressao_Parametro(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public List<Types.Arquivo.FilaImpressao_Parametro> SelectByIDFilaImpressaoDocumento(long pIdFilaImpressao, long pIdFilaImpressaoDocumento)
        {
            // Both ids are needed, and the DAL's list is returned unchanged.
            return new DAL.Arquivo.FilaImpressao_Parametro(Conexao).SelectByIDFilaImpressaoDocumento(pIdFilaImpressao, pIdFilaImpressaoDocumento);
        }
    }
}
