/*
 * Numbers the record rows of export batches in table LoteExportacaoEdi_registro: GeraSequencia
 * returns the next value from fnc_sequence, called with no group, company or other scope and cast
 * directly to long.
 */
using Devart.Data.PostgreSql;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    public class LoteExportacaoEdi_Registro : BaseDALFactory
    {
        public LoteExportacaoEdi_Registro(PelvivioConnection pConexao)
            : base(pConexao)
        {
           this.Tabela = "LoteExportacaoEdi_registro";
        }

        public long GeraSequencia()
        {
            string xSql = "SELECT fnc_sequence('LoteExportacaoEdi_registro',NULL,NULL,NULL,NULL,NULL,NULL)";
            return (long)ExecuteScalar(xSql);
        }
    }
}
