using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;
    using TipoEventoDocumentoEletronico = DrateVio.Virtual.Types.Enums.TipoEventoDocumentoEletronico;
    using eSituacao = DrateVio.Virtual.Types.DocumentoEletronicoLote_Documento.eSituacao;

    /// <summary>
    /// Records SEFAZ's answers about the lots, documents and events of one document type (NF-e, CT-e,
    /// MDF-e, whose messages are named alike: retEnviNFe, protNFe, chNFe; retEnviCte, protCTe, chCTe;
    /// ...): the lot's receipt, each document's protocol (authorised 100, denied 110/301/302/303,
    /// rejected otherwise), a document's status query, a number-range void and the events.
    /// </summary>
    public abstract class RetornoBase : BaseBLL
    {
        /// <summary>SEFAZ's codes of an authorised use, and of a denied one.</summary>
        private static readonly int[] Autorizado = { 100, 150 }, Denegado = { 110, 301, 302, 303 };

        protected RetornoBase(PelvivioConnection pConexao, IConfiguracao pConfiguracao) : base(pConexao)
        {
            Configuracao = pConfiguracao;
        }

        protected IConfiguracao Configuracao { get; private set; }

        /// <summary>The document type whose answers this records.</summary>
        protected abstract TipoDocumento Tipo { get; }

        /// <summary>The name of the document in the answers' elements (prot{NFe|CTe|MDFe}, ch{NFe|CTe|MDFe}, retEvento{CTe|MDFe}).</summary>
        private string Sigla
        {
            get { return Tipo == TipoDocumento.MDe ? "NFe" : DocumentoEletronicoLote.SiglaDocumento(Tipo); }
        }

        /// <summary>SEFAZ rejected the lot or one of its documents; the handler may act on it instead.</summary>
        public event DocumentoEletronicoRejeicaoEventHandler DocumentoRejeitado;

        /// <summary>
        /// Records the answer to the sending of a lot: its receipt (cStat 103: the lot then waits
        /// for its processing), the protocols of a synchronous answer (104), or the lot's rejection.
        /// </summary>
        public RetornoDrateVioVirtual2 Recepcao(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta)
        {
            RetornoDrateVioVirtual2 retorno = Retorno(pGrupo, pEmpresa, pUF, pNumeroLote);
            XmlElement resposta = pXmlResposta.DocumentElement;
            int status = Sefaz.Codigo(resposta, "cStat");
            string motivo = Sefaz.Texto(resposta, "xMotivo");
            string recibo = Sefaz.Texto(Sefaz.Elemento(resposta, "infRec"), "nRec");

            Types.DocumentoEletronicoLote lote = new Types.DocumentoEletronicoLote { Grupo = pGrupo, Empresa = pEmpresa, Uf = pUF, TipoDocumento = (int)Tipo, NumeroLote = pNumeroLote };
            lote.CodigoStatusEnvio = status;
            lote.DescricaoStatusEnvio = motivo;
            lote.AddSpecialValues("dtalt", Types.Enums.BancoDados.SpecialValues.Now);
            if (status == 103 && !string.IsNullOrEmpty(recibo))
            {
                lote.Situacao = 2;
                lote.NumeroReciboEntrega = Convert.ToInt64(recibo);
                int tempo;
                if (int.TryParse(Sefaz.Texto(resposta, "tMed"), out tempo))
                    lote.TempoMedioResposta = tempo;
                new DocumentoEletronicoLote(Conexao).Update(lote);
                retorno.SituacaoProcessamento = SituacaoProcessamento.Processada;
                retorno.Mensagem = string.Format("{0} - {1} Recibo {2}.", status, motivo, recibo);
                return retorno;
            }
            new DocumentoEletronicoLote(Conexao).Update(lote);
            if (status == 104)
                return ProcessarProtocolos(retorno, resposta);

            Rejeitar(retorno, new DocumentoEletronicoRejeicaoEventArgs { CodigoStatus = status, Motivo = motivo, LocalRejeicao = LocalRejeicao.Lote });
            return retorno;
        }

        /// <summary>
        /// Records the answer to the query of a lot's receipt: each document's protocol (cStat 104),
        /// or the lot's rejection (e.g. 106 when SEFAZ no longer has the lot).
        /// </summary>
        public RetornoDrateVioVirtual2 ConsultaRecibo(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta)
        {
            RetornoDrateVioVirtual2 retorno = Retorno(pGrupo, pEmpresa, pUF, pNumeroLote);
            XmlElement resposta = pXmlResposta.DocumentElement;
            int status = Sefaz.Codigo(resposta, "cStat");
            if (status == 104)
                return ProcessarProtocolos(retorno, resposta);
            if (status == 105)
            {
                retorno.SituacaoProcessamento = SituacaoProcessamento.Reprocessar;
                retorno.Mensagem = status + " - " + Sefaz.Texto(resposta, "xMotivo");
                return retorno;
            }
            Rejeitar(retorno, new DocumentoEletronicoRejeicaoEventArgs { CodigoStatus = status, Motivo = Sefaz.Texto(resposta, "xMotivo"), LocalRejeicao = LocalRejeicao.Lote });
            return retorno;
        }

        /// <summary>
        /// Records the answer to the query of a document's status: its protocol when it is
        /// authorised or denied, its cancellation when it was cancelled, and the events SEFAZ lists.
        /// </summary>
        public RetornoDrateVioVirtual2Simples ConsultaSituacao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor, string pChaveAcesso,
                                                             int? pDiferenciadorNumero, int pSerie, int pNumero, XmlDocument pXmlResposta)
        {
            XmlElement resposta = pXmlResposta.DocumentElement;
            int status = Sefaz.Codigo(resposta, "cStat");
            string motivo = Sefaz.Texto(resposta, "xMotivo");
            Types.DocumentoEletronicoLote_Documento documento = DocumentoDoLote(pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero);
            if (!documento.HasRow)
                return new RetornoDrateVioVirtual2Simples(false, string.Format("Documento {0} não encontrado em lote.", pNumero));

            XmlElement protocolo = Sefaz.Elemento(resposta, "prot" + Sigla);
            if (protocolo != null)
                RegistrarProtocolo(documento, protocolo);
            if (status == 101 || status == 135 || status == 155)
                new DAL.DocumentoEletronico(Conexao).Cancela((int)Tipo, documento.ChaveAcesso);
            RegistrarEventos(resposta);
            bool sucesso = Autorizado.Contains(status) || Denegado.Contains(status) || status == 101 || status == 135 || status == 155;
            return new RetornoDrateVioVirtual2Simples(sucesso, status + " - " + motivo);
        }

        /// <summary>Records only the events that a document's status query lists.</summary>
        public RetornoDrateVioVirtual2Simples SincronizacapEventos(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor, string pChaveAcesso,
                                                                 int? pDiferenciadorNumero, int pSerie, int pNumero, XmlDocument pXmlResposta)
        {
            int registrados = RegistrarEventos(pXmlResposta.DocumentElement);
            return new RetornoDrateVioVirtual2Simples(true, string.Format("{0} evento(s) sincronizado(s).", registrados));
        }

        /// <summary>
        /// Records the answer to a number-range void: with cStat 102 the numbers of the range waiting
        /// in lots are marked voided (situation 6) with the protocol.
        /// </summary>
        public RetornoDrateVioVirtual2Simples RetornoInutilizacao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pUF, int pSerie, int pCodigoUsuario,
                                                                 int pDiferenciadorNumero, XmlDocument pXmlEnvio, XmlDocument pXmlResposta)
        {
            XmlElement resposta = pXmlResposta.DocumentElement;
            int status = Sefaz.Codigo(resposta, "cStat");
            string motivo = Sefaz.Texto(resposta, "xMotivo");
            if (status != 102)
                return new RetornoDrateVioVirtual2Simples(false, status + " - " + motivo);

            string sigla = Tipo == TipoDocumento.NFe ? "NF" : "CT";
            int inicial = Sefaz.Codigo(pXmlEnvio, "n" + sigla + "Ini"), final = Sefaz.Codigo(pXmlEnvio, "n" + sigla + "Fin");
            new DAL.DocumentoEletronicoLote_Documento(Conexao).Inutiliza((int)Tipo, pGrupo, pEmpresa, pFilial, pUnidade, pSerie, inicial, final, Sefaz.Texto(resposta, "nProt"), motivo);
            return new RetornoDrateVioVirtual2Simples(true, string.Format("{0} - {1} Protocolo {2}.", status, motivo, Sefaz.Texto(resposta, "nProt")));
        }

        /// <summary>
        /// Records the answer to the sending of events: each event registered (135, 136, 155) gets its
        /// protocol, and the cancellation of a document marks it cancelled; the others are rejected.
        /// </summary>
        public RetornoDrateVioVirtual2 RecepcaoEvento(ArgumentContainter pArgumentos, XmlDocument pXmlResposta)
        {
            RetornoDrateVioVirtual2 retorno = Retorno(pArgumentos.Lote.Grupo, pArgumentos.Lote.Empresa, pArgumentos.Lote.UF, pArgumentos.Lote.NumeroLote);
            retorno.TipoDocumento = pArgumentos.TipoDocumento;
            XmlElement resposta = pXmlResposta.DocumentElement;
            int status = Sefaz.Codigo(resposta, "cStat");
            List<XmlElement> eventos = resposta.SelectNodes(".//*[local-name()='infEvento']").Cast<XmlElement>().ToList();
            if (eventos.Count == 0)
            {
                retorno.SituacaoProcessamento = SituacaoProcessamento.Rejeitado;
                retorno.Mensagem = status + " - " + Sefaz.Texto(resposta, "xMotivo");
                return retorno;
            }
            List<string> mensagens = new List<string>();
            bool registrados = true;
            foreach (XmlElement evento in eventos)
            {
                registrados &= RegistrarEvento(evento);
                mensagens.Add(Sefaz.Texto(evento, "cStat") + " - " + Sefaz.Texto(evento, "xMotivo"));
            }
            retorno.SituacaoProcessamento = registrados ? SituacaoProcessamento.Processada : SituacaoProcessamento.Rejeitado;
            retorno.Mensagem = string.Join("\n", mensagens);
            if (pArgumentos.LoteEspecificado)
            {
                // The event lot (kept under EventoAN) is processed, as ProcessarProtocolos does for a document lot.
                Types.DocumentoEletronicoLote lote = new Types.DocumentoEletronicoLote { Grupo = retorno.Grupo, Empresa = retorno.Empresa, Uf = retorno.UF, TipoDocumento = (int)TipoDocumento.EventoAN, NumeroLote = retorno.NumeroLote };
                lote.Situacao = 3;
                lote.CodigoStatusResposta = status;
                lote.DescricaoStatusResposta = Sefaz.Texto(resposta, "xMotivo");
                lote.AddSpecialValues("dtenvio", Types.Enums.BancoDados.SpecialValues.Now);
                lote.AddSpecialValues("dtresposta", Types.Enums.BancoDados.SpecialValues.Now);
                new DocumentoEletronicoLote(Conexao).Update(lote);
            }
            return retorno;
        }

        private RetornoDrateVioVirtual2 Retorno(int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            return new RetornoDrateVioVirtual2 { TipoDocumento = Tipo, Grupo = pGrupo, Empresa = pEmpresa, UF = pUF, NumeroLote = pNumeroLote, AmbienteEmissao = Configuracao == null ? Types.Enums.Ambiente.Indefinido : Configuracao.AmbienteEmissao };
        }

        /// <summary>Records each protocol of the answer on its document, then the lot's outcome.</summary>
        private RetornoDrateVioVirtual2 ProcessarProtocolos(RetornoDrateVioVirtual2 pRetorno, XmlElement pResposta)
        {
            List<Types.DocumentoEletronicoLote_Documento> documentos = new DAL.DocumentoEletronicoLote_Documento(Conexao)
                .SelectDocumentos(pRetorno.Grupo, pRetorno.Empresa, pRetorno.UF, (int)Tipo, pRetorno.NumeroLote, null);
            List<string> mensagens = new List<string>();
            bool comErros = false;
            foreach (XmlElement protocolo in pResposta.SelectNodes(".//*[local-name()='infProt']").Cast<XmlElement>().Select(i => (XmlElement)i.ParentNode))
            {
                string chave = Sefaz.Texto(protocolo, "ch" + Sigla);
                Types.DocumentoEletronicoLote_Documento documento = documentos.FirstOrDefault(d => d.ChaveAcesso == chave);
                if (documento == null)
                    continue;
                int status = Sefaz.Codigo(protocolo, "cStat");
                string motivo = Sefaz.Texto(protocolo, "xMotivo");
                mensagens.Add(string.Format("{0}: {1} - {2}", chave, status, motivo));
                if (Autorizado.Contains(status) || Denegado.Contains(status))
                {
                    RegistrarProtocolo(documento, protocolo);
                    continue;
                }
                comErros = true;
                DocumentoEletronicoRejeicaoEventArgs rejeicao = new DocumentoEletronicoRejeicaoEventArgs
                {
                    CodigoStatus = status, Motivo = motivo, ChaveAcesso = chave, LocalRejeicao = LocalRejeicao.Documento
                };
                Rejeicao(pRetorno, rejeicao);
                if (!rejeicao.CancelarUpdateSituacao)
                    RegistrarRejeicao(documento, status, motivo, protocolo);
            }

            Types.DocumentoEletronicoLote lote = new Types.DocumentoEletronicoLote { Grupo = pRetorno.Grupo, Empresa = pRetorno.Empresa, Uf = pRetorno.UF, TipoDocumento = (int)Tipo, NumeroLote = pRetorno.NumeroLote };
            lote.Situacao = 3;
            lote.CodigoStatusResposta = Sefaz.Codigo(pResposta, "cStat");
            lote.DescricaoStatusResposta = Sefaz.Texto(pResposta, "xMotivo");
            lote.AddSpecialValues("dtresposta", Types.Enums.BancoDados.SpecialValues.Now);
            new DocumentoEletronicoLote(Conexao).Update(lote);

            pRetorno.SituacaoProcessamento = comErros ? SituacaoProcessamento.ProcessadoComErros : SituacaoProcessamento.Processada;
            pRetorno.Mensagem = string.Join("\n", mensagens);
            return pRetorno;
        }

        /// <summary>Records the authorisation (or denial) of the document: its protocol and its XML as sent.</summary>
        private void RegistrarProtocolo(Types.DocumentoEletronicoLote_Documento pDocumento, XmlElement pProtocolo)
        {
            int status = Sefaz.Codigo(pProtocolo, "cStat");
            pDocumento.Situacao = (int)(Autorizado.Contains(status) ? eSituacao.AUTORIZADO : eSituacao.DENEGADO);
            pDocumento.CodigoStatus = status;
            pDocumento.Motivo = Sefaz.Texto(pProtocolo, "xMotivo");
            pDocumento.NumeroProtocolo = Sefaz.Texto(pProtocolo, "nProt");
            pDocumento.DtProcessamento = Sefaz.Data(pProtocolo, "dhRecbto");
            pDocumento.XmlProtocolo = pProtocolo.OuterXml;
            if (string.IsNullOrEmpty(pDocumento.XmlDocumento))
                pDocumento.XmlDocumento = DocumentoEnviado(pDocumento);
            new DAL.DocumentoEletronicoLote_Documento(Conexao).Update(pDocumento);
            new DAL.DocumentoEletronico(Conexao).AtualizaSituacao((int)Tipo, pDocumento, pDocumento.Situacao.Value, pDocumento.NumeroProtocolo);
        }

        private void RegistrarRejeicao(Types.DocumentoEletronicoLote_Documento pDocumento, int pStatus, string pMotivo, XmlElement pProtocolo)
        {
            pDocumento.Situacao = (int)eSituacao.REJEITADO;
            pDocumento.CodigoStatus = pStatus;
            pDocumento.Motivo = pMotivo;
            pDocumento.XmlProtocolo = pProtocolo.OuterXml;
            new DAL.DocumentoEletronicoLote_Documento(Conexao).Update(pDocumento);
            new DAL.DocumentoEletronico(Conexao).AtualizaSituacao((int)Tipo, pDocumento, pDocumento.Situacao.Value, null);
        }

        /// <summary>The document's element (NFe, CTe, MDFe) in the signed XML sent with its lot.</summary>
        private string DocumentoEnviado(Types.DocumentoEletronicoLote_Documento pDocumento)
        {
            Types.XmlDocumentoEletronicoLote xml = new DAL.XmlDocumentoEletronicoLote(Conexao)
                .Select(pDocumento.Grupo, pDocumento.Empresa, pDocumento.Uf, pDocumento.TipoDocumento, pDocumento.NumeroLote, new[] { "xmlenvio" });
            if (string.IsNullOrEmpty(xml.XmlEnvio))
                return null;
            XmlDocument enviado = new XmlDocument();
            enviado.LoadXml(xml.XmlEnvio);
            XmlNode info = enviado.SelectSingleNode("//*[@Id='" + Sigla + pDocumento.ChaveAcesso + "']");
            return info == null ? null : info.ParentNode.OuterXml;
        }

        /// <summary>Raises the rejection; unless the handler dealt with it, the lot is rejected.</summary>
        private void Rejeitar(RetornoDrateVioVirtual2 pRetorno, DocumentoEletronicoRejeicaoEventArgs pRejeicao)
        {
            Rejeicao(pRetorno, pRejeicao);
            if (pRejeicao.Handled)
                return;
            pRetorno.SituacaoProcessamento = SituacaoProcessamento.Rejeitado;
            pRetorno.Mensagem = pRejeicao.CodigoStatus + " - " + pRejeicao.Motivo;
            if (!pRejeicao.CancelarUpdateSituacao)
                new DocumentoEletronicoLote(Conexao).RejeicaoForcada(pRetorno.Grupo, pRetorno.Empresa, pRetorno.UF, (int)Tipo, pRetorno.NumeroLote, pRetorno.Mensagem);
        }

        /// <summary>
        /// Hands the rejection to the handler (with the lot's key); what it did instead becomes the
        /// result's. A duplicate (204) names the receipt of the lot that was processed ([nRec:...]):
        /// the lot then takes that receipt, for the caller to query again.
        /// </summary>
        private void Rejeicao(RetornoDrateVioVirtual2 pRetorno, DocumentoEletronicoRejeicaoEventArgs pRejeicao)
        {
            pRejeicao.Grupo = pRetorno.Grupo;
            pRejeicao.Empresa = pRetorno.Empresa;
            pRejeicao.Uf = pRetorno.UF;
            pRejeicao.TipoDocumento = (int)Tipo;
            pRejeicao.NumeroLote = pRetorno.NumeroLote;
            if (DocumentoRejeitado != null)
                DocumentoRejeitado(this, pRejeicao);
            if (pRejeicao.Handled)
            {
                pRetorno.SituacaoProcessamento = pRejeicao.SituacaoReprocessamento;
                pRetorno.Mensagem = pRejeicao.MensagemReprocessamento;
            }
        }

        /// <summary>Records the events a query answer lists (procEvento...); how many were registered.</summary>
        private int RegistrarEventos(XmlElement pResposta)
        {
            int registrados = 0;
            foreach (XmlElement retorno in pResposta.SelectNodes(".//*[local-name()='retEvento' or local-name()='retEvento" + Sigla + "']/*[local-name()='infEvento']").Cast<XmlElement>().ToList())
                if (RegistrarEvento(retorno))
                    registrados++;
            return registrados;
        }

        /// <summary>
        /// Records SEFAZ's answer about one event (its retEvento's infEvento) on the event registered
        /// with its key, code and sequence (an event already registered keeps its registration unless
        /// registered again); true when SEFAZ registered it.
        /// </summary>
        private bool RegistrarEvento(XmlElement pInfEvento)
        {
            int status = Sefaz.Codigo(pInfEvento, "cStat");
            bool registrado = status == 135 || status == 136 || status == 155;
            string chave = Sefaz.Texto(pInfEvento, "ch" + Sigla);
            int tipoEvento = Sefaz.Codigo(pInfEvento, "tpEvento"), sequencia = Sefaz.Codigo(pInfEvento, "nSeqEvento");
            DAL.DocumentoEletronicoEventoRegistrado dal = new DAL.DocumentoEletronicoEventoRegistrado(Conexao);
            Types.DocumentoEletronicoEventoRegistrado evento = dal.SelectPorEvento((int)Tipo, chave, tipoEvento, sequencia);
            if (evento.HasRow && (registrado || evento.SituacaoEvento != (int)Types.DocumentoEletronicoEventoRegistrado.eSituacaoEvento.AUTORIZADO))
            {
                evento.SituacaoEvento = (int)(registrado ? Types.DocumentoEletronicoEventoRegistrado.eSituacaoEvento.AUTORIZADO : Types.DocumentoEletronicoEventoRegistrado.eSituacaoEvento.REJEITADO);
                evento.CodigoStatus = status;
                evento.Motivo = Sefaz.Texto(pInfEvento, "xMotivo");
                evento.NumeroProtocolo = Sefaz.Texto(pInfEvento, "nProt");
                dal.Update(evento);
            }
            if (registrado && tipoEvento == (int)TipoEventoDocumentoEletronico.Cancelamento)
                new DAL.DocumentoEletronico(Conexao).Cancela((int)Tipo, chave);
            return registrado;
        }

        private Types.DocumentoEletronicoLote_Documento DocumentoDoLote(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor, int? pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return new DAL.DocumentoEletronicoLote_Documento(Conexao).SelectPorDocumento((int)Tipo, pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero);
        }
    }
}
