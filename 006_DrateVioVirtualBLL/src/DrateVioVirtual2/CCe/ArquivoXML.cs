/*
 * Handles NF-e correction letters in two directions. It rebuilds the procEventoNFe of the latest
 * registered letter from the XML stored for its event lot: the sent event and SEFAZ's matching
 * retEvento, under one root. It also produces the envEvento XML of a lot of letters through
 * NFe.XmlEvento, reporting any generation error as a log entry on a LoteExportacaoEdi. The export
 * needs the event to have been registered with a lot number, and that lot's sent and returned XML
 * must both be stored.
 */
using System.Linq;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.CCe
{
    using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

    /// <summary>The NF-e correction letters (CC-e, event 110110): their sending and their stored XML.</summary>
    public class ArquivoXML : BaseBLL
    {
        public ArquivoXML(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The latest registered correction letter of the NF-e with SEFAZ's answer (procEventoNFe),
        /// from the XML stored for its event lot; null when it has none.
        /// </summary>
        public string ExportarProcCCeNFe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pNumero)
        {
            // Looks up the registered event of type CartaCorrecao for the NF-e with this branch,
            // unit, diferenciador and number.
            Types.DocumentoEletronicoEventoRegistrado evento = new DAL.DocumentoEletronicoEventoRegistrado(Conexao).SelectRegistrado(
                (int)TipoDocumento.NFe, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pNumero, (int)Types.Enums.TipoEventoDocumentoEletronico.CartaCorrecao);
            if (!evento.HasRow || !evento.NumeroLote.HasValue)
                return null;
            // Event lots are stored under document type EventoAN and the issuer UF recorded on the
            // event, not under NFe. No column list is passed.
            Types.XmlDocumentoEletronicoLote lote = new DAL.XmlDocumentoEletronicoLote(Conexao).Select(pGrupo, pEmpresa, evento.UfEmissorDocumento, (int)TipoDocumento.EventoAN, evento.NumeroLote.Value, null);
            if (string.IsNullOrEmpty(lote.XmlEnvio) || string.IsNullOrEmpty(lote.XmlRetornoProcessamento))
                return null;
            XmlDocument envio = new XmlDocument(), retorno = new XmlDocument();
            envio.LoadXml(lote.XmlEnvio);
            retorno.LoadXml(lote.XmlRetornoProcessamento);
            // The element whose Id attribute equals the event's IDEvento is found anywhere in the
            // sent XML, and its parent is taken, so the whole element wrapping it is copied.
            XmlNode enviado = envio.SelectSingleNode("//*[@Id='" + evento.IDEvento + "']").ParentNode;
            // Of all retEvento elements in the answer (local-name() ignores namespaces), the first
            // whose chNFe matches the key extracted from IDEvento and whose nSeqEvento matches the
            // event's sequence is taken.
            XmlNode resposta = retorno.SelectNodes("//*[local-name()='retEvento']").Cast<XmlNode>()
                .FirstOrDefault(r => Sefaz.Texto(r, "chNFe") == DocumentoEletronicoEventoRegistrado.ExtrairChaveAcesso(evento.IDEvento) && Sefaz.Codigo(r, "nSeqEvento") == evento.SequenciaEvento);
            // The root is named procEventoNFe in the NF-e namespace and copies the versao
            // attribute of the sent element. The sent event goes in first and the answer after it.
            // When no retEvento matched, the result holds only the sent event.
            XmlDocument processo = new XmlDocument();
            XmlElement raiz = processo.CreateElement("procEventoNFe", Sefaz.Namespace(TipoDocumento.NFe));
            raiz.SetAttribute("versao", ((XmlElement)enviado).GetAttribute("versao"));
            processo.AppendChild(raiz);
            raiz.AppendChild(processo.ImportNode(enviado, true));
            if (resposta != null)
                raiz.AppendChild(processo.ImportNode(resposta, true));
            return processo.OuterXml;
        }

        /// <summary>The sending (envEvento) of the correction letters of the event lot.</summary>
        public static Types.LoteExportacaoEdi EnvCCe(PelvivioConnection pConexao, out string pXml, int pGrupo, int pEmpresa, string pUF, long pNumeroLote, string pVersao)
        {
            // The arguments name the NF-e event lot by group, company, UF and lot number, and
            // XmlEvento builds its XML from them.
            ArgumentContainter argumentos = new ArgumentContainter(pGrupo, pEmpresa, TipoDocumento.NFe);
            argumentos.PreencheLote(pGrupo, pEmpresa, TipoDocumento.NFe, pUF, pNumeroLote);
            RetornoGeracaoXml xml = new NFe.XmlEvento(pConexao, null).GerarXmlEv(argumentos);
            Types.LoteExportacaoEdi lote = new Types.LoteExportacaoEdi();
            // A generation error becomes a single log entry on an otherwise empty
            // LoteExportacaoEdi. pXml is null when nothing was generated, even if there were no
            // errors.
            if (xml.ContemErros)
                lote.ChildLog.Add(new Types.LoteExportacaoEdi_Log { Mensagem = xml.MensagemErro });
            pXml = xml.XmlGerado == null ? null : xml.XmlGerado.OuterXml;
            return lote;
        }
    }
}
