using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>EDI export batches (public.loteexportacaoedi).</summary>
    public class LoteExportacaoEdi : BaseBLL
    {
        public LoteExportacaoEdi()
        {
        }

        public LoteExportacaoEdi(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// Records the batch (numbered by the company's sequence, made now) and its log lines,
        /// numbered from 1 in the batch.
        /// </summary>
        public void Registrar(Types.LoteExportacaoEdi pLote)
        {
            DAL.LoteExportacaoEdi dal = new DAL.LoteExportacaoEdi(Conexao);
            pLote.Sequencia = dal.GeraSequencia(pLote.Grupo, pLote.Empresa);
            pLote.DtInc = System.DateTime.Now;
            dal.Insert(pLote);
            DAL.LoteExportacaoEdi_Log dalLog = new DAL.LoteExportacaoEdi_Log(Conexao);
            for (int i = 0; i < pLote.ChildLog.Count; i++)
            {
                Types.LoteExportacaoEdi_Log log = pLote.ChildLog[i];
                log.Grupo = pLote.Grupo;
                log.Empresa = pLote.Empresa;
                log.Sequencia = pLote.Sequencia;
                log.SequenciaLog = i + 1;
                dalLog.Insert(log);
            }
        }

        /// <summary>The batch's log lines (its errors), one per line, after the batch's sequence.</summary>
        public static string GeraMsgLote(Types.LoteExportacaoEdi pLote)
        {
            return string.Format("Lote de exportação de EDI {0}:\n", pLote.Sequencia) + string.Join("\n", pLote.ChildLog.Select(l => l.Mensagem));
        }
    }
}
