/*
 * Numbers each electronic-document web service, with the sending and reply sides as separate
 * members, so that code and stored rows name a service by one integer. The members run from 1 to
 * 48 with no gaps and none is 0, so default(ServicoDocumentoEletronico) names no service.
 */
namespace DrateVio.Virtual.Types.Enums
{
    /// <summary>
    /// A web service of the electronic documents (sending or reply side), by the code that the
    /// per-UF URL rows (estado_parametrodocumentoeletronico.servicodocumentoeletronico), the SVC
    /// contingency rows and the stored XML folders key on.
    /// </summary>
    public enum ServicoDocumentoEletronico
    {
        /// <summary>
        /// Casting gives the stored code: for example, (int)NFeRecepcaoLoteEnvio is 1 and
        /// (int)NFeRecepcaoLoteRetorno is 2. Renumbering a member would make existing rows point at
        /// a different service.
        /// </summary>
        NFeRecepcaoLoteEnvio = 1,
        NFeRecepcaoLoteRetorno = 2,
        NFERetAutorizacao = 3,
        NFEConsultaRecibo = 4,
        NFEConsulta = 5,
        NFEConsulta2 = 6,
        NFEStatusServico = 7,
        NFEStatusServico2 = 8,
        NFeInutilizacaoEnvio = 9,
        NFeInutilizacaoRetorno = 10,
        NFeRecepcaoEventoEnvio = 11,
        NFeRecepcaoEventoRetorno = 12,
        NFeCartaCorrecaoEnvio = 13,
        NFeCartaCorrecaoRetorno = 14,
        CTeRecepcao = 15,
        CTeRetRecepcao = 16,
        CTeConsultaRecibo = 17,
        CTeRetRecibo = 18,
        CTeConsultaProtocolo = 19,
        CTeRetProtocolo = 20,
        CTeInutilizacao = 21,
        CTeRetInutilizacao = 22,
        CTeRecepcaoEvento = 23,
        CTeRetRecepcaoEvento = 24,
        Envia_Consulta_Status_de_Servico_de_CT_e = 25,
        Retorno_Consulta_Status_de_Servico_de_CT_e = 26,
        Recepcao = 27,
        RetornoRecepcao = 28,
        MDFeRetRecepcaoEnvio = 29,
        MDFeRetRecepcaoRetorno = 30,
        MDFeConsultaEnvio = 31,
        MDFeConsultaRetorno = 32,
        RecepcaoEvento = 33,
        RetornoEvento = 34,
        ConsultaMDe = 35,
        RetornoConsultaMDe = 36,
        DownloadMDe = 37,
        RetornoDownloadMDe = 38,
        Envia_Evento_de_Registro_Multiplo = 39,
        Retorno_Envia_Evento_de_Registro_Multiplo = 40,
        Envia_Download_NFe = 41,
        Retorno_Download_NFe = 42,
        Retorno_Distribuicao_NFe = 43,
        Envia_Carta_de_Correcao_Eletronica = 44,
        Retorno_Carta_de_Correcao_Eletronica = 45,
        /// <summary>
        /// The last three members take 46 to 48. A new member would have to take 49 onward so that
        /// existing codes keep their meaning.
        /// </summary>
        DrateVio_Virtual_NFe_Distribuicao = 46,
        DrateVio_Virtual_CTe_Distribuicao = 47,
        DrateVio_Virtual_MDFe_Distribuicao = 48
    }
}
