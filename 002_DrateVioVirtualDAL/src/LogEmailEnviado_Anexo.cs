/*
 * Points the shared factory at the e-mail attachment table and hands out the next sequence number
 * for a new attachment row.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Data access for the attachments of the e-mails (public.logemailenviado_anexo), keyed by sequencia.</summary>
    public class LogEmailEnviado_Anexo : BaseDALFactory
    {
        public LogEmailEnviado_Anexo(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "logemailenviado_anexo";
        }

        public long GeraSequencia()
        {
            // Only the table name is passed; the other six arguments are NULL. The unboxing cast
            // throws unless the scalar is a non-null long.
            return (long)ExecuteScalar("SELECT fnc_sequence('logemailenviado_anexo', NULL, NULL, NULL, NULL, NULL, NULL)");
        }
    }
}
