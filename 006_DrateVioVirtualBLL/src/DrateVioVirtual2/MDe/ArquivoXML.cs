/*
 * Builds the recipient's requests to SEFAZ and hands each back as a string through the out
 * parameter, always returning a new, empty LoteExportacaoEdi. The query and both download methods
 * share Pedido: it creates a fresh document with the given root, version and service text, then
 * fills tpAmb from the branch's manifestation parameter and CNPJ from the branch. Each caller then
 * appends its own children and serialises the owner document. EventoMDe instead builds an
 * envEvento from one registered event and widens it to every event of that event's lot when the
 * event has a lot number.
 */
using System.Collections.Generic;
using System.Xml;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.MDe
{
    using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

    /// <summary>
    /// The recipient's requests about the NF-e issued to the company: the list of them since an NSU
    /// (consNFeDest), their download (downloadNFe) and the manifestation events (envEvento). The
    /// environment is the branch's manifestation setting (filial_parametro). No EDI export batch
    /// is made: the batch returned is empty.
    /// </summary>
    public static class ArquivoXML
    {
        public static Types.LoteExportacaoEdi ConsultaMDe(PelvivioConnection pConexao, out string pXml, int pGrupo, int pEmpresa, int pFilial, string pVersao, string pNSU)
        {
            // Child order follows the calls: Pedido has already written tpAmb, xServ and CNPJ, so
            // indNFe, indEmi and ultNSU land after them.
            XmlElement consulta = Pedido(pConexao, "consNFeDest", pVersao, "CONSULTAR NFE DEST", pGrupo, pEmpresa, pFilial);
            XmlConsStatServ.Filho(consulta, "indNFe", "0");
            XmlConsStatServ.Filho(consulta, "indEmi", "0");
            // A null or empty NSU is sent as 0, so a first query asks for everything from the
            // start.
            XmlConsStatServ.Filho(consulta, "ultNSU", string.IsNullOrEmpty(pNSU) ? "0" : pNSU);
            // OwnerDocument is the document Pedido created, so the string holds the whole request,
            // not just this element.
            pXml = consulta.OwnerDocument.OuterXml;
            return new Types.LoteExportacaoEdi();
        }

        /// <summary>The download of the NF-e that the user marked for download.</summary>
        public static Types.LoteExportacaoEdi DownloadMDe(PelvivioConnection pConexao, out string pXml, int pGrupo, int pEmpresa, int pFilial, int pUsuario, string pVersao)
        {
            XmlElement pedido = Pedido(pConexao, "downloadNFe", pVersao, "DOWNLOAD NFE", pGrupo, pEmpresa, pFilial);
            // One chNFe is appended per marked key, in the order the DAL returns them; with no
            // marked keys the request carries no chNFe at all.
            foreach (string chave in new DAL.ManifestacaoDestinatario(pConexao).ChavesMarcadas(pGrupo, pEmpresa, pFilial, pUsuario))
                XmlConsStatServ.Filho(pedido, "chNFe", chave);
            pXml = pedido.OwnerDocument.OuterXml;
            return new Types.LoteExportacaoEdi();
        }

        /// <summary>The download of the NF-e of the recorded summary with that sequence.</summary>
        public static Types.LoteExportacaoEdi DownloadMDe_Sequencia(PelvivioConnection pConexao, out string pXml, int pGrupo, int pEmpresa, int pFilial, int pSequencia, string pVersao)
        {
            XmlElement pedido = Pedido(pConexao, "downloadNFe", pVersao, "DOWNLOAD NFE", pGrupo, pEmpresa, pFilial);
            // Only the chaveacesso column is read for the summary with that sequence, and its key
            // becomes the single chNFe.
            XmlConsStatServ.Filho(pedido, "chNFe", new DAL.ManifestacaoDestinatario(pConexao).Select(pSequencia, "chaveacesso").ChaveAcesso);
            pXml = pedido.OwnerDocument.OuterXml;
            return new Types.LoteExportacaoEdi();
        }

        /// <summary>
        /// The sending of the registered manifestation event, with every event of its event lot, to
        /// the national environment (cOrgao 91).
        /// </summary>
        public static Types.LoteExportacaoEdi EventoMDe(PelvivioConnection pConexao, out string pXml, int pGrupo, int pEmpresa, long pSequenciaEvento, string pVersao)
        {
            DAL.DocumentoEletronicoEventoRegistrado dal = new DAL.DocumentoEletronicoEventoRegistrado(pConexao);
            // This event decides both idLote and whether the whole lot is sent.
            Types.DocumentoEletronicoEventoRegistrado primeiro = dal.Select(pSequenciaEvento, null);
            XmlDocument xml = new XmlDocument();
            XmlElement envio = xml.CreateElement("envEvento", Sefaz.Namespace(TipoDocumento.NFe));
            envio.SetAttribute("versao", pVersao);
            xml.AppendChild(envio);
            // idLote is the event lot number when there is one, else the event's own sequence;
            // sequence 57 with no lot sends idLote 57.
            XmlConsStatServ.Filho(envio, "idLote", (primeiro.NumeroLote ?? primeiro.Sequencia).ToString());
            // With a lot number, every event the DAL returns for that lot is sent, this one
            // included as the DAL returns it; without one, only this event goes.
            foreach (Types.DocumentoEletronicoEventoRegistrado evento in primeiro.NumeroLote.HasValue ? dal.SelectEventosLote(pGrupo, pEmpresa, primeiro.NumeroLote.Value)
                                                                                                  : new List<Types.DocumentoEletronicoEventoRegistrado> { primeiro })
            {
                string chave = DocumentoEletronicoEventoRegistrado.ExtrairChaveAcesso(evento.IDEvento);
                XmlElement elemento = XmlConsStatServ.Filho(envio, "evento", null);
                elemento.SetAttribute("versao", pVersao);
                XmlElement info = XmlConsStatServ.Filho(elemento, "infEvento", null);
                info.SetAttribute("Id", evento.IDEvento);
                // cOrgao is fixed at 91 here, whereas the NF-e event builder takes it from the
                // key.
                XmlConsStatServ.Filho(info, "cOrgao", "91");
                XmlConsStatServ.Filho(info, "tpAmb", evento.AmbienteEmissao.ToString());
                // The CNPJ is read per event from that event's own branch, a null branch becoming
                // 0, and is reduced to digits and padded to 14.
                XmlConsStatServ.Filho(info, "CNPJ", Sefaz.SomenteNumeros(new DAL.Filial(pConexao).Select(pGrupo, pEmpresa, evento.FilialDocumento.GetValueOrDefault(), new[] { "cnpj" }).Cnpj).PadLeft(14, '0'));
                XmlConsStatServ.Filho(info, "chNFe", chave);
                // A null event date is sent as the current time.
                XmlConsStatServ.Filho(info, "dhEvento", Sefaz.DataHora(evento.DtEvento ?? System.DateTime.Now));
                XmlConsStatServ.Filho(info, "tpEvento", evento.DocumentoEletronicoEvento.ToString());
                XmlConsStatServ.Filho(info, "nSeqEvento", evento.SequenciaEvento.ToString());
                XmlConsStatServ.Filho(info, "verEvento", pVersao);
                XmlElement detalhe = XmlConsStatServ.Filho(info, "detEvento", null);
                detalhe.SetAttribute("versao", pVersao);
                XmlConsStatServ.Filho(detalhe, "descEvento", evento.Descricao);
            }
            pXml = xml.OuterXml;
            return new Types.LoteExportacaoEdi();
        }

        private static XmlElement Pedido(PelvivioConnection pConexao, string pRaiz, string pVersao, string pServico, int pGrupo, int pEmpresa, int pFilial)
        {
            Types.Filial_Parametro parametro = new DAL.Filial_Parametro(pConexao).Select(pGrupo, pEmpresa, pFilial, (int)TipoDocumento.MDe, null);
            XmlDocument xml = new XmlDocument();
            XmlElement pedido = xml.CreateElement(pRaiz, Sefaz.Namespace(TipoDocumento.NFe));
            pedido.SetAttribute("versao", pVersao);
            xml.AppendChild(pedido);
            // A null manifestation setting on the branch falls back to 2.
            XmlConsStatServ.Filho(pedido, "tpAmb", (parametro.EmitirManifestacaoDestinatario ?? 2).ToString());
            XmlConsStatServ.Filho(pedido, "xServ", pServico);
            XmlConsStatServ.Filho(pedido, "CNPJ", Sefaz.SomenteNumeros(new DAL.Filial(pConexao).Select(pGrupo, pEmpresa, pFilial, new[] { "cnpj" }).Cnpj).PadLeft(14, '0'));
            return pedido;
        }
    }
}
