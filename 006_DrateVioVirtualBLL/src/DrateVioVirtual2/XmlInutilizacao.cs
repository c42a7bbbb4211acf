/*
 * Builds the XML request that voids a range of numbers in one series. The document has a single
 * root, and its infInut element carries an Id built from the same fields it lists. Environment,
 * state code, document type, layout version and issuer CNPJ come from the configuration given at
 * construction. The caller supplies series, year, range and justification, and gets back the
 * unsigned document wrapped in a RetornoGeracaoXml.
 */
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

    /// <summary>
    /// The request to void a range of numbers of a series (inutNFe, inutCTe), to be signed on its
    /// infInut, whose Id the layout composes from the fields.
    /// </summary>
    public class XmlInutilizacao : IXmlInutilizacao
    {
        private readonly IConfiguracao configuracao;

        public XmlInutilizacao(IConfiguracao pConfiguracao)
        {
            configuracao = pConfiguracao;
        }

        public RetornoGeracaoXml GerarXmlInutilizacao(int pGrupo, int pEmpresa, int pSerie, int pAno, int pNumeroInicial, int pNumeroFinal, string pJustificativa)
        {
            TipoDocumento tipo = configuracao.TipoDocumento;
            // These letters form the range tags: nNFIni and nNFFin for NF-e, nCTIni and nCTFin for
            // any other type.
            string sigla = tipo == TipoDocumento.NFe ? "NF" : "CT";
            string cnpj = Sefaz.SomenteNumeros(configuracao.CnpjEmissor).PadLeft(14, '0');
            string modelo = Sefaz.Modelo(tipo);
            string uf = configuracao.CodigoIBGEEstado.ToString("00");
            // The Id is "ID", the two-digit state code, the year (NF-e only), the 14-digit CNPJ,
            // the model, the three-digit series, then both ends of the range in nine digits each.
            // For example, series 1 with range 10 to 20 ends in 001000000010000000020.
            // ToString("00") pads but never truncates, so a four-digit year stays four digits.
            string id = "ID" + uf + (tipo == TipoDocumento.NFe ? pAno.ToString("00") : "") + cnpj + modelo + pSerie.ToString("000") +
                        pNumeroInicial.ToString("000000000") + pNumeroFinal.ToString("000000000");

            XmlDocument xml = new XmlDocument();
            XmlElement inutilizacao = xml.CreateElement("inut" + DocumentoEletronicoLote.SiglaDocumento(tipo), Sefaz.Namespace(tipo));
            inutilizacao.SetAttribute("versao", configuracao.Versao);
            xml.AppendChild(inutilizacao);
            XmlElement info = XmlConsStatServ.Filho(inutilizacao, "infInut", null);
            info.SetAttribute("Id", id);
            XmlConsStatServ.Filho(info, "tpAmb", configuracao.AmbienteEmissao.GetXmlEnumValue());
            XmlConsStatServ.Filho(info, "xServ", "INUTILIZAR");
            XmlConsStatServ.Filho(info, "cUF", uf);
            XmlConsStatServ.Filho(info, "ano", pAno.ToString("00"));
            XmlConsStatServ.Filho(info, "CNPJ", cnpj);
            XmlConsStatServ.Filho(info, "mod", modelo);
            XmlConsStatServ.Filho(info, "serie", pSerie.ToString());
            XmlConsStatServ.Filho(info, "n" + sigla + "Ini", pNumeroInicial.ToString());
            XmlConsStatServ.Filho(info, "n" + sigla + "Fin", pNumeroFinal.ToString());
            XmlConsStatServ.Filho(info, "xJust", pJustificativa);
            return new RetornoGeracaoXml(FormaGeracaoXml.DrateVioVirtual) { XmlGerado = xml };
        }
    }
}
