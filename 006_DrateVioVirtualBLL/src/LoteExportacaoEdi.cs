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

        /// <summary>The batch's log lines (its errors), one per line, after the batch's sequence.</summary>
        public static string GeraMsgLote(Types.LoteExportacaoEdi pLote)
        {
            return string.Format("Lote de exportação de EDI {0}:\n", pLote.Sequencia) + string.Join("\n", pLote.ChildLog.Select(l => l.Mensagem));
        }
    }
}
