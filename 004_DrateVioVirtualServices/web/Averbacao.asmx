<%@ WebService Language="C#" Class="Averbacao" %>
// The system's own web service Averbacao.asmx, which the endorsement batch
// (Services.Averbacao.Documento.Averba) calls at UrlAverbacao for each record waiting to be sent
// (client: 004_DrateVioVirtualServices/src/WS/Averbacao/Averbacao.cs). The work is
// Services.Averbacao.Documento.AverbarCTE, on the "default" connection.
using System.Web.Services;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Averbacao;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class Averbacao : WebService
{
    /// <summary>Endorses the record's document with its insurer, or cancels its endorsement (the record says which).</summary>
    [WebMethod]
    public RetornoWSDrateVio Averbar(string chave, int grupo, int empresa, long sequencia)
    {
        using (PelvivioConnection conexao = new PelvivioConnection())
            return new DrateVio.Virtual.Services.Averbacao.Documento(conexao).AverbarCTE(chave, grupo, empresa, sequencia);
    }
}
