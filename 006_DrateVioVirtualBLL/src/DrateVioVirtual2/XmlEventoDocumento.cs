/*
 * Builds one eventoCTe or eventoMDFe from a single registered event, whichever interface calls it.
 * GerarXmlEv takes the named event or the lot's event. GerarXml always takes the lot's event and
 * passes the result through RegistrarErros, which GerarXmlEv does not. Gerar derives the root, key
 * and cancellation element names from the event's document type. It sets XmlGerado only after a
 * cancellation has been fully written.
 */
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;
    using TipoEventoDocumentoEletronico = DrateVio.Virtual.Types.Enums.TipoEventoDocumentoEletronico;

    /// <summary>
    /// The sending of one registered event of a CT-e (eventoCTe) or an MDF-e (eventoMDFe), which SEFAZ
    /// takes one at a time, in the configuration's layout version, to be signed on its infEvento: the
    /// event named, else the first of the event lot. A cancellation carries the document's
    /// authorisation protocol and the justification.
    /// </summary>
    public class XmlEventoDocumento : IXmlEvento, IXmlLote
    {
        private readonly PelvivioConnection conexao;
        private readonly IConfiguracao configuracao;

        public XmlEventoDocumento(PelvivioConnection pConexao, IConfiguracao pConfiguracao)
        {
            conexao = pConexao;
            configuracao = pConfiguracao;
        }

        public RetornoGeracaoXml GerarXmlEv(ArgumentContainter pArgumentos)
        {
            DAL.DocumentoEletronicoEventoRegistrado dal = new DAL.DocumentoEletronicoEventoRegistrado(conexao);
            // Only one event is ever sent, even when a lot is given.
            return Gerar(pArgumentos.EventoEspecificado ? dal.Select(pArgumentos.Evento.Sequencia, null)
                                                        : dal.SelectByLote(pArgumentos.Lote.Grupo, pArgumentos.Lote.Empresa, pArgumentos.Lote.NumeroLote, null));
        }

        /// <summary>The event of an event lot.</summary>
        public RetornoGeracaoXml GerarXml(int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            return Gerar(new DAL.DocumentoEletronicoEventoRegistrado(conexao).SelectByLote(pGrupo, pEmpresa, pNumeroLote, null)).RegistrarErros(conexao, pGrupo, pEmpresa);
        }

        private RetornoGeracaoXml Gerar(Types.DocumentoEletronicoEventoRegistrado pEvento)
        {
            RetornoGeracaoXml retorno = new RetornoGeracaoXml(FormaGeracaoXml.DrateVioVirtual);
            // A missing event returns the message with no XML.
            if (!pEvento.HasRow)
            {
                retorno.MensagemErro = "Nenhum evento registrado para enviar.";
                return retorno;
            }
            // A null document type becomes 0 cast to TipoDocumento, and both the sigla and the
            // namespace follow from this value.
            TipoDocumento tipo = (TipoDocumento)pEvento.TipoDocumento.GetValueOrDefault();
            string sigla = DocumentoEletronicoLote.SiglaDocumento(tipo);
            string chave = DocumentoEletronicoEventoRegistrado.ExtrairChaveAcesso(pEvento.IDEvento);

            XmlDocument xml = new XmlDocument();
            // With sigla X the root is eventoX, the key element chX and the cancellation element
            // evCancX.
            XmlElement evento = xml.CreateElement("evento" + sigla, Sefaz.Namespace(tipo));
            evento.SetAttribute("versao", configuracao.Versao);
            xml.AppendChild(evento);
            XmlElement info = XmlConsStatServ.Filho(evento, "infEvento", null);
            info.SetAttribute("Id", pEvento.IDEvento);
            // cOrgao is the key's first two characters, and CNPJ is characters 6-19.
            XmlConsStatServ.Filho(info, "cOrgao", chave.Substring(0, 2));
            XmlConsStatServ.Filho(info, "tpAmb", pEvento.AmbienteEmissao.ToString());
            XmlConsStatServ.Filho(info, "CNPJ", chave.Substring(6, 14));
            XmlConsStatServ.Filho(info, "ch" + sigla, chave);
            XmlConsStatServ.Filho(info, "dhEvento", Sefaz.DataHora(pEvento.DtEvento ?? System.DateTime.Now));
            XmlConsStatServ.Filho(info, "tpEvento", pEvento.DocumentoEletronicoEvento.ToString());
            XmlConsStatServ.Filho(info, "nSeqEvento", pEvento.SequenciaEvento.ToString());
            XmlElement detalhe = XmlConsStatServ.Filho(info, "detEvento", null);
            // Here the attribute is versaoEvento, and it carries the configuration's version.
            detalhe.SetAttribute("versaoEvento", configuracao.Versao);
            // Any other event type returns this message after the tree is partly built; that tree
            // is dropped because XmlGerado stays unset.
            if (pEvento.DocumentoEletronicoEvento != (int)TipoEventoDocumentoEletronico.Cancelamento)
            {
                retorno.MensagemErro = string.Format("Evento {0} não homologado para o {1}.", pEvento.DocumentoEletronicoEvento, sigla);
                return retorno;
            }
            XmlElement cancelamento = XmlConsStatServ.Filho(detalhe, "evCanc" + sigla, null);
            XmlConsStatServ.Filho(cancelamento, "descEvento", "Cancelamento");
            // nProt is the protocol of the lot document found by this same key.
            XmlConsStatServ.Filho(cancelamento, "nProt", new DAL.DocumentoEletronicoLote_Documento(conexao).SelectPorChaveAcesso(chave).NumeroProtocolo);
            XmlConsStatServ.Filho(cancelamento, "xJust", pEvento.Descricao);
            retorno.XmlGerado = xml;
            return retorno;
        }
    }
}
