<%@ WebService Language="C#" Class="DrateVioVirtual2" %>
// The web service DrateVioVirtual2.asmx (EDIWS) that the print service calls in EDI mode
// (client: 001_VelmeVel/src/EDIWS/Reference.cs). It publishes PelvivioPrint2; the work is there.
using System;
using System.Web.Services;
using System.Xml.Serialization;
using DrateVio.Virtual.Services.PelvivioPrint;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class DrateVioVirtual2 : WebService
{
    [WebMethod]
    public Retorno EnviarDocumentoImpressaoAutomatico2(string pNomeServico)
    {
        using (PelvivioPrint2 print = new PelvivioPrint2())
            return print.EnviarDocumentoImpressaoAutomatico2(pNomeServico);
    }

    [WebMethod]
    public void AtualizaSituacaoDocumento(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigo, [XmlElement(IsNullable = true)] Nullable<DateTime> pDtEmissao, int pDiferenciadorNumero, int pSerie, int pNumeroSequencia, long pIdFilaImpressao, int pSituacao, string pMensagem)
    {
        using (PelvivioPrint2 print = new PelvivioPrint2())
            print.AtualizaSituacaoDocumento(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigo, pDtEmissao, pDiferenciadorNumero, pSerie, pNumeroSequencia, pIdFilaImpressao, pSituacao, pMensagem);
    }
}
