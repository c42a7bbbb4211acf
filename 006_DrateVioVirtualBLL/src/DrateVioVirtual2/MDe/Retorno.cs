using System.Linq;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.MDe
{
    /// <summary>
    /// Records SEFAZ's answers to the recipient: the NF-e issued to the company (their summaries,
    /// with the NSU to continue from), their download, and the manifestation events.
    /// </summary>
    public class Retorno : RetornoBase
    {
        public Retorno(PelvivioConnection pConexao) : base(pConexao, null)
        {
        }

        protected override Types.Enums.TipoDocumento Tipo
        {
            get { return Types.Enums.TipoDocumento.MDe; }
        }

        /// <summary>True when SEFAZ has more NF-e to list after the last answer (indCont 1).</summary>
        public bool indicadorContinuacao { get; private set; }

        /// <summary>The last NSU SEFAZ listed, to continue from.</summary>
        public string ultNSU { get; private set; }

        /// <summary>Records the summaries of the NF-e listed (retConsNFeDest, cStat 138; 137 when none).</summary>
        public RetornoDrateVioVirtual2Simples ProcessarRetconsNFeDest(int pGrupo, int pEmpresa, int pFilial, int pUnidade, XmlDocument pXmlResposta, string pVersao)
        {
            XmlElement resposta = pXmlResposta.DocumentElement;
            int status = Sefaz.Codigo(resposta, "cStat");
            indicadorContinuacao = Sefaz.Texto(resposta, "indCont") == "1";
            ultNSU = Sefaz.Texto(resposta, "ultNSU") ?? "0";
            if (status != 138 && status != 137)
                return new RetornoDrateVioVirtual2Simples(false, status + " - " + Sefaz.Texto(resposta, "xMotivo"));
            int listadas = 0;
            foreach (XmlElement resumo in resposta.SelectNodes(".//*[local-name()='resNFe']").Cast<XmlElement>())
            {
                decimal valor;
                new DAL.ManifestacaoDestinatario(Conexao).SalvarResumo(pGrupo, pEmpresa, pFilial, long.Parse(resumo.GetAttribute("NSU") == "" ? "0" : resumo.GetAttribute("NSU")),
                    Sefaz.Texto(resumo, "chNFe"), Sefaz.Texto(resumo, "CNPJ") ?? Sefaz.Texto(resumo, "CPF"), Sefaz.Texto(resumo, "xNome"), Sefaz.Data(resumo, "dEmi") ?? Sefaz.Data(resumo, "dhEmi"),
                    decimal.TryParse(Sefaz.Texto(resumo, "vNF"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out valor) ? valor : (decimal?)null);
                listadas++;
            }
            return new RetornoDrateVioVirtual2Simples(true, string.Format("{0} - {1} {2} NF-e.", status, Sefaz.Texto(resposta, "xMotivo"), listadas));
        }

        /// <summary>Keeps the XML of each NF-e downloaded (retDownloadNFe: each retNFe with cStat 140 and its procNFe).</summary>
        public RetornoDrateVioVirtual2Simples ProcessarRetDownloadNFe(int pGrupo, int pEmpresa, int pFilial, XmlDocument pXmlResposta, string pVersao)
        {
            XmlElement resposta = pXmlResposta.DocumentElement;
            int baixadas = 0;
            foreach (XmlElement nfe in resposta.SelectNodes(".//*[local-name()='retNFe']").Cast<XmlElement>())
            {
                XmlElement processo = Sefaz.Elemento(nfe, "procNFe");
                if (Sefaz.Codigo(nfe, "cStat") != 140 || processo == null)
                    continue;
                new DAL.ManifestacaoDestinatario(Conexao).SalvarXml(pGrupo, pEmpresa, pFilial, Sefaz.Texto(nfe, "chNFe"), processo.InnerXml);
                baixadas++;
            }
            return new RetornoDrateVioVirtual2Simples(baixadas > 0, string.Format("{0} - {1} {2} NF-e baixada(s).", Sefaz.Codigo(resposta, "cStat"), Sefaz.Texto(resposta, "xMotivo"), baixadas));
        }

        /// <summary>Records the answer to the sending of manifestation events of an event lot.</summary>
        public RetornoDrateVioVirtual2 RecepcaoEvento(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta, string pVersao)
        {
            ArgumentContainter argumentos = new ArgumentContainter(pGrupo, pEmpresa, Types.Enums.TipoDocumento.MDe);
            argumentos.PreencheLote(pGrupo, pEmpresa, Types.Enums.TipoDocumento.MDe, pUF, pNumeroLote);
            return RecepcaoEvento(argumentos, pXmlResposta);
        }
    }
}
