using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Averbacao;
using SituacaoEnvio = DrateVio.Virtual.Types.Averbacao.Enums.SituacaoEnvio;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for the cargo insurance endorsement records (public.averbacaoseguro), keyed by
    /// grupo, empresa and sequencia, and for the functions that give a record's document: its
    /// electronic XML and the data its file is generated from.
    /// </summary>
    public class AverbacaoSeguro : BaseDALFactory
    {
        public AverbacaoSeguro(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "averbacaoseguro";
        }

        /// <summary>The record of the key (new, with HasRow false, when there is none); only the fields given, when given.</summary>
        public Types.AverbacaoSeguro Select(int pGrupo, int pEmpresa, long pSequencia, params string[] pCamposCarregar)
        {
            return SelectOnde<Types.AverbacaoSeguro>(pCamposCarregar, "grupo = @p0 AND empresa = @p1 AND sequencia = @p2", pGrupo, pEmpresa, pSequencia);
        }

        /// <summary>
        /// The records still waiting to be sent (handed to the administrator) that were included from
        /// <paramref name="pDiasAnterior"/> days before today on and at least
        /// <paramref name="pMinutosInclusao"/> minutes ago, oldest first.
        /// </summary>
        public List<Types.AverbacaoSeguro> Select(int pDiasAnterior, int pMinutosInclusao)
        {
            return SelectOnde<List<Types.AverbacaoSeguro>>(null,
                "situacaoenvio = @p0 AND dtinc >= current_date - @p1 AND dtinc <= now() - @p2 * interval '1 minute' ORDER BY dtinc, grupo, empresa, sequencia",
                (int)SituacaoEnvio.EnviadoAdministrador, pDiasAnterior, pMinutosInclusao);
        }

        /// <summary>The CT-e's own XML (with its protocol) for the endorsement of the record (fnc_averbacaoseguro_xmlenvio).</summary>
        public FncAverbacaoseguroXmlEnvio FncAverbacaoSeguroXmlEnvio(int pGrupo, int pEmpresa, long pSequencia)
        {
            return SelectParametrizado<FncAverbacaoseguroXmlEnvio>("SELECT * FROM public.fnc_averbacaoseguro_xmlenvio(@p0, @p1, @p2)", pGrupo, pEmpresa, pSequencia);
        }

        /// <summary>The CT-e's cancellation event (with SEFAZ's answer) for the cancellation of the record (fnc_averbacaoseguro_xmlenviocancelamento).</summary>
        public FncAverbacaoseguroXmlEnvio FncAverbacaoSeguroXmlEnvioCancelamento(int pGrupo, int pEmpresa, long pSequencia)
        {
            return SelectParametrizado<FncAverbacaoseguroXmlEnvio>("SELECT * FROM public.fnc_averbacaoseguro_xmlenviocancelamento(@p0, @p1, @p2)", pGrupo, pEmpresa, pSequencia);
        }

        /// <summary>The record's document as its file is generated from it (fnc_averbacaoseguro_documento); null without the record.</summary>
        public FncAverbacaoseguroDocumento FncAverbacaoSeguroDocumento(int pGrupo, int pEmpresa, long pSequencia)
        {
            return SelectParametrizado<FncAverbacaoseguroDocumento>("SELECT * FROM public.fnc_averbacaoseguro_documento(@p0, @p1, @p2)", pGrupo, pEmpresa, pSequencia);
        }
    }
}
