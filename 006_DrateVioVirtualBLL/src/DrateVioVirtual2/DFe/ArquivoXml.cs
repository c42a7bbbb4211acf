/*
 * Builds a distDFeInt request (version 1.01, in the NF-e namespace) asking for one NF-e by access
 * key. The environment, the author's state code and the issuer CNPJ come from the configuration.
 * The result is a RetornoGeracaoXml that carries the document and no errors.
 */
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.DFe
{
    /// <summary>The request to the national DF-e distribution for one NF-e, by its access key (distDFeInt 1.01).</summary>
    public class ArquivoXml : BaseBLL
    {
        private readonly IConfiguracao configuracao;

        public ArquivoXml(PelvivioConnection pConexao, IConfiguracao pConfiguracao) : base(pConexao)
        {
            // The configuration supplies every value in the request except the key.
            configuracao = pConfiguracao;
        }

        public RetornoGeracaoXml GerarXml(int pGrupo, int pEmpresa, int pFilial, string pChaveAcesso)
        {
            XmlDocument xml = new XmlDocument();
            XmlElement pedido = xml.CreateElement("distDFeInt", Sefaz.Namespace(Types.Enums.TipoDocumento.NFe));
            pedido.SetAttribute("versao", "1.01");
            xml.AppendChild(pedido);
            XmlConsStatServ.Filho(pedido, "tpAmb", configuracao.AmbienteEmissao.GetXmlEnumValue());
            // The state code is written with two digits.
            XmlConsStatServ.Filho(pedido, "cUFAutor", configuracao.CodigoIBGEEstado.ToString("00"));
            // The CNPJ is stripped to digits and left-padded to 14, so 13 remaining digits get one
            // leading zero.
            XmlConsStatServ.Filho(pedido, "CNPJ", Sefaz.SomenteNumeros(configuracao.CnpjEmissor).PadLeft(14, '0'));
            // The key is nested as consChNFe/chNFe and is not checked here.
            XmlConsStatServ.Filho(XmlConsStatServ.Filho(pedido, "consChNFe", null), "chNFe", pChaveAcesso);
            return new RetornoGeracaoXml(FormaGeracaoXml.DrateVioVirtual) { XmlGerado = xml };
        }
    }
}
