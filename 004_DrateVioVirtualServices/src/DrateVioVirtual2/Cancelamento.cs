/*
 * Sends a cancellation request for an electronic document by turning the numeric document type
 * into the TipoDocumento enum and handing the request to the event-reception service for that
 * type. CTe and NFe each get their own RecepcaoEvento, created and disposed around a single
 * EnviarCancelamento call. Any other type gets a failed result instead of an exception.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.DrateVioVirtual2.NFe;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    public class Cancelamento : BaseBLL
    {
        /// <summary>
        /// Web service access key from the constructor, passed only to the NFe reception service.
        /// </summary>
        private string chaveAcessoWebService;

        public Cancelamento(PelvivioConnection pConexao, string pChaveAcessoWebService, int pGrupo, int pEmpresa)
            : base(pConexao)
        {
            chaveAcessoWebService = pChaveAcessoWebService;
        }

        public RetornoDrateVioVirtual2Simples DocumentoEletronico(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissorDocumento, int pDiferenciadorNumero,
                                                      int pSerie, int pNumero, int pCodigoUsuario, string pJustificativa)
        {
            // Conversion goes through EnumHelper, so what happens for an integer with no matching
            // member depends on that helper.
            TipoDocumento tipoDocumento = EnumHelper.EnumValueOf<TipoDocumento>(pTipoDocumento);

            RetornoDrateVioVirtual2Simples retorno;

            switch (tipoDocumento)
            {
                case TipoDocumento.CTe:
                    // The CTe service is named by its full namespace so it resolves to the CTe
                    // RecepcaoEvento, and it does not take the web service key.
                    using (DrateVio.Virtual.Services.DrateVioVirtual2.CTe.RecepcaoEvento recepcaoEventoCTe = new DrateVio.Virtual.Services.DrateVioVirtual2.CTe.RecepcaoEvento(base.Conexao))
                    {
                        retorno = recepcaoEventoCTe.EnviarCancelamento(pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissorDocumento, pDiferenciadorNumero, 
                                                                       pSerie, pNumero, pCodigoUsuario, pJustificativa);
                    }
                    break;

                case TipoDocumento.NFe:
                    // Wrapped in using so the service is disposed right after the cancellation
                    // call, even if the call throws.
                    using (RecepcaoEvento recepcaoEventoNFe = new RecepcaoEvento(base.Conexao, chaveAcessoWebService))
                    {
                        retorno = recepcaoEventoNFe.EnviarCancelamento(pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissorDocumento, pDiferenciadorNumero,
                                                                       pSerie, pNumero, pCodigoUsuario, pJustificativa);
                    }
                    break;

                default:
                    // Every type other than CTe and NFe ends here, and the message includes the
                    // enum description of the type.
                    return new RetornoDrateVioVirtual2Simples(false, "Cancelamento não Homologado para o tipo de documento " + EnumHelper.DescriptionOf(tipoDocumento) + ".");
            }

            return retorno;
        }
    }
}
