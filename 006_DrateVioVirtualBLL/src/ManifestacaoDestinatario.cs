using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The NF-e issued to the company that SEFAZ listed for the recipient's manifestation (public.manifestacaodestinatario).</summary>
    public class ManifestacaoDestinatario : BaseBLL<ManifestacaoDestinatario, Types.ManifestacaoDestinatario, Columns.ManifestacaoDestinatario>
    {
        public ManifestacaoDestinatario()
        {
        }

        public ManifestacaoDestinatario(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The highest NSU (SEFAZ's sequence of the listed documents) recorded for the branch, "0" when none.</summary>
        public string MaximoNSU(int pGrupo, int pEmpresa, int pFilial)
        {
            return new DAL.ManifestacaoDestinatario(Conexao).MaximoNSU(pGrupo, pEmpresa, pFilial).ToString();
        }
    }
}
