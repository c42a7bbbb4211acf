/*
 * Builds an envEvento for NF-e events. GerarXmlEv takes either the one named event or every event
 * of a lot, drops rows that came back without data, and appends each through AdicionaEvento under
 * one root. Everything is written in the fixed version 1.00, not the configuration's version.
 * AdicionaEvento takes cOrgao and CNPJ from the access key parsed out of the event Id and chooses
 * the detEvento content by event type. Nothing is written back to the database here.
 */
using System.Collections.Generic;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.NFe
{
    using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;
    using TipoEventoDocumentoEletronico = DrateVio.Virtual.Types.Enums.TipoEventoDocumentoEletronico;

    /// <summary>
    /// The sending of registered NF-e events (envEvento 1.00): one event, or the events of an event
    /// lot, each to be signed on its infEvento. A cancellation carries the NF-e's authorisation
    /// protocol and the justification; a correction letter its text.
    /// </summary>
    public class XmlEvento : IXmlEvento
    {
        /// <summary>
        /// Used for the root, every evento, verEvento and detEvento, so the whole lot carries one
        /// version.
        /// </summary>
        private const string VersaoEvento = "1.00";
        private readonly PelvivioConnection conexao;
        private readonly IConfiguracao configuracao;

        public XmlEvento(PelvivioConnection pConexao, IConfiguracao pConfiguracao)
        {
            conexao = pConexao;
            configuracao = pConfiguracao;
        }

        public RetornoGeracaoXml GerarXmlEv(ArgumentContainter pArgumentos)
        {
            RetornoGeracaoXml retorno = new RetornoGeracaoXml(FormaGeracaoXml.DrateVioVirtual);
            DAL.DocumentoEletronicoEventoRegistrado dal = new DAL.DocumentoEletronicoEventoRegistrado(conexao);
            List<Types.DocumentoEletronicoEventoRegistrado> eventos = pArgumentos.EventoEspecificado
                ? new List<Types.DocumentoEletronicoEventoRegistrado> { dal.Select(pArgumentos.Evento.Sequencia, null) }
                : dal.SelectEventosLote(pArgumentos.Lote.Grupo, pArgumentos.Lote.Empresa, pArgumentos.Lote.NumeroLote);
            // Rows the DAL returned without data are dropped, so a named event that was not found
            // ends up in the empty case below.
            eventos.RemoveAll(e => !e.HasRow);
            if (eventos.Count == 0)
            {
                // This path returns without RegistrarErros and without XML.
                retorno.MensagemErro = "Nenhum evento registrado para enviar.";
                return retorno;
            }

            XmlDocument xml = new XmlDocument();
            XmlElement envio = xml.CreateElement("envEvento", Sefaz.Namespace(TipoDocumento.NFe));
            envio.SetAttribute("versao", VersaoEvento);
            xml.AppendChild(envio);
            // idLote is the lot number when a lot was given, otherwise the first event's sequence;
            // the event list was chosen by the separate EventoEspecificado flag.
            XmlConsStatServ.Filho(envio, "idLote", (pArgumentos.LoteEspecificado ? pArgumentos.Lote.NumeroLote : eventos[0].Sequencia).ToString());
            foreach (Types.DocumentoEletronicoEventoRegistrado evento in eventos)
                AdicionaEvento(envio, evento);
            retorno.XmlGerado = xml;
            return retorno;
        }

        private void AdicionaEvento(XmlElement pEnvio, Types.DocumentoEletronicoEventoRegistrado pEvento)
        {
            // The slices below follow the 44-digit key layout: characters 0-1 are the state code
            // and 6-19 the emitter's CNPJ, so a key beginning 35 sends cOrgao 35.
            string chave = DocumentoEletronicoEventoRegistrado.ExtrairChaveAcesso(pEvento.IDEvento);
            XmlElement evento = XmlConsStatServ.Filho(pEnvio, "evento", null);
            evento.SetAttribute("versao", VersaoEvento);
            XmlElement info = XmlConsStatServ.Filho(evento, "infEvento", null);
            info.SetAttribute("Id", pEvento.IDEvento);
            XmlConsStatServ.Filho(info, "cOrgao", chave.Substring(0, 2));
            XmlConsStatServ.Filho(info, "tpAmb", pEvento.AmbienteEmissao.ToString());
            XmlConsStatServ.Filho(info, "CNPJ", chave.Substring(6, 14));
            XmlConsStatServ.Filho(info, "chNFe", chave);
            // A null event date is sent as the current time.
            XmlConsStatServ.Filho(info, "dhEvento", Sefaz.DataHora(pEvento.DtEvento ?? System.DateTime.Now));
            XmlConsStatServ.Filho(info, "tpEvento", pEvento.DocumentoEletronicoEvento.ToString());
            XmlConsStatServ.Filho(info, "nSeqEvento", pEvento.SequenciaEvento.ToString());
            XmlConsStatServ.Filho(info, "verEvento", VersaoEvento);
            XmlElement detalhe = XmlConsStatServ.Filho(info, "detEvento", null);
            detalhe.SetAttribute("versao", VersaoEvento);
            // Every type other than cancellation is written as a correction letter.
            if (pEvento.DocumentoEletronicoEvento == (int)TipoEventoDocumentoEletronico.Cancelamento)
            {
                XmlConsStatServ.Filho(detalhe, "descEvento", "Cancelamento");
                // nProt is the protocol of the lot document found by this same key.
                XmlConsStatServ.Filho(detalhe, "nProt", new DAL.DocumentoEletronicoLote_Documento(conexao).SelectPorChaveAcesso(chave).NumeroProtocolo);
                XmlConsStatServ.Filho(detalhe, "xJust", pEvento.Descricao);
            }
            else
            {
                XmlConsStatServ.Filho(detalhe, "descEvento", "Carta de Correcao");
                XmlConsStatServ.Filho(detalhe, "xCorrecao", pEvento.Descricao);
                // The conditions-of-use text is fixed and sent unchanged with every correction
                // letter.
                XmlConsStatServ.Filho(detalhe, "xCondUso", "A Carta de Correcao e disciplinada pelo paragrafo 1o-A do art. 7o do Convenio S/N, de 15 de dezembro de 1970 e pode ser utilizada para regularizacao de erro ocorrido na emissao de documento fiscal, desde que o erro nao esteja relacionado com: I - as variaveis que determinam o valor do imposto tais como: base de calculo, aliquota, diferenca de preco, quantidade, valor da operacao ou da prestacao; II - a correcao de dados cadastrais que implique mudanca do remetente ou do destinatario; III - a data de emissao ou de saida.");
            }
        }
    }
}
