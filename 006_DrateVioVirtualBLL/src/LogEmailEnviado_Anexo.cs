/*
 * Stores e-mail attachments on the object's connection, numbering each one when the caller left
 * its sequence at 0.
 */
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The attachments of the e-mails (public.logemailenviado_anexo).</summary>
    public class LogEmailEnviado_Anexo : BaseBLL<LogEmailEnviado_Anexo, Types.LogEmailEnviado_Anexo, Columns.LogEmailEnviado_Anexo>
    {
        public LogEmailEnviado_Anexo()
        {
        }

        public LogEmailEnviado_Anexo(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>Stores the attachment; its sequence 0 takes the next one.</summary>
        public int Insert(Types.LogEmailEnviado_Anexo pAnexo)
        {
            DAL.LogEmailEnviado_Anexo dal = new DAL.LogEmailEnviado_Anexo(Conexao);
            // A sequence of 0 is replaced by the data layer's next value and written back into the
            // caller's object, so after Insert the caller sees the number used. Any other value is
            // stored as given.
            if (pAnexo.Sequencia == 0)
                pAnexo.Sequencia = dal.GeraSequencia();
            return dal.Insert(pAnexo);
        }
    }
}
