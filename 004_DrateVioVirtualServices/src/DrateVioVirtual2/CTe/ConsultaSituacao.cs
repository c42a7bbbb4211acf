/*
 * Queries the situation of one CT-e by access key at the SEFAZ Consulta web service. Depending on
 * the TipoProcessamentoConsulta flags given at construction, it writes the answer back to the
 * database. The one-argument constructor uses Nenhum, which only queries. Completo, or Documento,
 * Cancelamento and Eventos together, apply the full situation, while Eventos alone synchronises
 * events. ConsultaRecibo creates it with Completo to settle rejected lotes.
 */
using System;
using System.ServiceModel;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Parametros;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2.CTe;
using DrateVio.Virtual.Services.WS.CTe.Consulta;
using ServicoDocumentoEletronico = DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CTe
{
    public class ConsultaSituacao : ConsultaSituacaoBase
    {
        public ConsultaSituacao(PelvivioConnection pConexao)
            : this(pConexao, TipoProcessamentoConsulta.Nenhum)
        {
        }

        /// <summary>
        /// The stored flags are read only when the answer is processed, so they decide how much of
        /// the reply reaches the database.
        /// </summary>
        public ConsultaSituacao(PelvivioConnection pConexao, TipoProcessamentoConsulta pTipoProcessamento)
            : base(pConexao)
        {
            this.TipoDocumento = TipoDocumento.CTe;
            this.TipoProcessamento = pTipoProcessamento;
            this.ServicoEnvio = ServicoDocumentoEletronico.CTeConsultaProtocolo;
            this.ServicoRetorno = ServicoDocumentoEletronico.CTeRetProtocolo;
            Transmitir += new TransmitirXmlDocumentoAddHandler(ConsultaSituacao_Transmitir);
            ProcessarRetorno += new ProcessarRetornoAddHandler(ConsultaSituacao_ProcessarRetorno);
        }

        /// <summary>
        /// Builds the header from the state code and version, adds the client certificate, URL and
        /// proxy, then calls cteConsultaCT. The reply is copied into a new XmlDocument.
        /// </summary>
        void ConsultaSituacao_Transmitir(TransmitirDocumentoSefazEventArgs e)
        {
            using (CteConsulta ws = new CteConsulta())
            {
                cteCabecMsg cabMsg = new cteCabecMsg();
                cabMsg.cUF = e.Configuracoes.CodigoIBGEEstado.ToString();
                cabMsg.versaoDados = e.Configuracoes.Versao;
                ws.ClientCertificates.Add((X509Certificate)e.Certificado);
                ws.cteCabecMsgValue = cabMsg;
                ws.Url = e.Configuracoes.UrlWebService;
                ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(ws.cteConsultaCT(e.XmlEnvio).OuterXml);
                e.XmlResposta = xmlDoc;
            }
        }

        void ConsultaSituacao_ProcessarRetorno(ProcessarRetornoDocumentoSefazEventArgs e)
        {
            try
            {
                // Nenhum overrides every other flag. With value 3 (Nenhum plus Completo) this is
                // true and the whole block below is skipped, so no transaction is opened.
                bool vProcessarComEventos = (this.TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Nenhum));
                bool vProcessarSomenteDocumento = (this.TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Documento));
                bool vProcessarSomenteCancelamento = (this.TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Cancelamento));
                bool vProcessarSomenteEventos = (this.TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Eventos));

                // Processa o Completo caso necessário ou os dois separados
                bool vProcessarComEventosEDocumento = (this.TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Completo)) ||
                    (vProcessarSomenteDocumento && vProcessarSomenteCancelamento && vProcessarSomenteEventos);

                // Worked cases: 28 (Documento, Eventos, Cancelamento) takes the full
                // ConsultaSituacao path, and 8 alone takes SincronizacapEventos. With 4 or 16
                // alone, the block is entered but neither branch matches, so the transaction opens
                // and commits without a Retorno call.
                if (!vProcessarComEventos && (vProcessarComEventosEDocumento || vProcessarSomenteDocumento || vProcessarSomenteCancelamento || vProcessarSomenteEventos))
                {
                    this.Conexao.BeginTransaction();

                    using (Retorno bllRetorno = new Retorno(this.Conexao, e.Configuracoes))
                    {
                        var doc = e.DocumentoEletronico;

                        if (vProcessarComEventosEDocumento)
                        {
                            e.RetornoProcessamento = bllRetorno.ConsultaSituacao(doc.Grupo, doc.Empresa, doc.Filial, doc.Unidade,
                                null, null, doc.DiferenciadorNumero, doc.Serie, doc.NumeroSequencia, e.XmlResposta);
                        }
                        else if (vProcessarSomenteEventos)
                        {
                            e.RetornoProcessamento = bllRetorno.SincronizacapEventos(doc.Grupo, doc.Empresa, doc.Filial, doc.Unidade,
                                null, null, doc.DiferenciadorNumero, doc.Serie, doc.NumeroSequencia, e.XmlResposta);
                        }
                    }

                    this.Conexao.CommitTransaction();
                }
            }
            catch (Exception ex)
            {
                // Rolls back, marks the result unsuccessful with the exception attached, and sets
                // Rejeitar.
                this.Conexao.RollbackTransaction();
                e.RetornoProcessamento.Sucesso = false;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno da consulta de situação do CT-e", ex);
                e.Rejeitar = true;
            }
        }
    }
}
