using System;
using System.Xml;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2.MDFe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.MDFe.RecepcaoEvento;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Util.Helpers;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.MDFe
{
    /// <summary>
    /// Sends a batch of MDF-e events and stores the authority's reply; the base class drives the
    /// flow and calls the handlers hooked up in the constructor.
    /// </summary>
    public class RecepcaoEvento : RecepcaoBase
    {
        public RecepcaoEvento(PelvivioConnection pConexao)
            : base(pConexao)
        {
            TipoDocumento = Types.Enums.TipoDocumento.MDFe;
            ServicoEnvio = Types.Enums.ServicoDocumentoEletronico.RecepcaoEvento;
            ServicoRetorno = Types.Enums.ServicoDocumentoEletronico.RetornoEvento;
            // These suffixes must agree with the file names built in Enviar, which uses the same
            // "-ped-eve" and "-env" endings after the access key.
            SufixoArquivoEnvio = "-ped-eve";
            SufixoArquivoRetorno = "-env";
            CaquEDICodigo = Types.Enums.CaquEDICodigo.CaqueTransmissaoEventoMDFe;
            // Name of the XML element that gets signed; for events it is the event element, not
            // the whole manifest.
            TagAssinar = "eventoMDFe";

            /* Transmição */
            Transmitir += Recepcao_Transmitir;

            /* Processa Retorno */
            ProcessarRetorno += Recepcao_ProcessarRetorno;
        }

        /// <summary>
        /// Runs inside the base send flow; any exception from the web service call propagates to
        /// the caller rather than being caught here.
        /// </summary>
        private void Recepcao_Transmitir(TransmitirLoteSefazEventArgs e)
        {
            using (var ws = new MDFeRecepcaoEvento())
            {
                // The header carries the state's IBGE code and the schema version; both must match
                // the service URL configured for that state.
                var cabec = new mdfeCabecMsg()
                                {
                                    cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                                    versaoDados = e.Configuracoes.Versao
                                };
                // The service authenticates the client through this certificate, so it has to be
                // added before the call is made.
                ws.ClientCertificates.Add(e.Certificado);
                ws.mdfeCabecMsgValue = cabec;
                ws.Url = e.Configuracoes.UrlWebService;
                ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                var retorno = new XmlDocument();
                // The reply is reloaded into a fresh XmlDocument so the rest of the flow works on
                // a standalone document rather than on the node handed back by the proxy.
                retorno.LoadXml(ws.mdfeRecepcaoEvento(e.XmlEnvio).OuterXml);
                e.XmlResposta = retorno;
            }
        }

        /// <summary>
        /// Processa o retorno do MDFe
        /// </summary>
        /// <param name="e"></param>
        private void Recepcao_ProcessarRetorno(ProcessarRetornoLoteSefazEventArgs e)
        {
            // All database writes from the reply share one transaction, so a failure part way
            // leaves no partial result behind.
            try
            {
                Conexao.BeginTransaction();

                using (var bllRetorno = new Retorno(Conexao))
                {
                    e.RetornoProcessamento = bllRetorno.RecepcaoEvento(e.Grupo, e.Empresa, e.Uf, e.NumeroLote, e.XmlResposta, e.Configuracoes.Versao);
                }

                Conexao.CommitTransaction();
            }
            catch (Exception ex)
            {
                // On failure the transaction is rolled back and the batch is marked as an internal
                // error; Rejeitar tells the base flow the reply was not accepted. This relies on
                // RetornoProcessamento being non-null when the exception is thrown.
                Conexao.RollbackTransaction();
                e.RetornoProcessamento.SituacaoProcessamento = SituacaoProcessamento.ErroInterno;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do MDF-e", ex);
                e.Rejeitar = true;
            }
        }

        /// <summary>
        /// Retorna o documento que será assinado.
        /// Como é um documento em lote, retorna os xmls concatenados, ou seja, o xml do lote.
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pUF"></param>
        /// <param name="pNumeroLote"></param>
        /// <returns></returns>
        public override DrateVio.Virtual.BLL.DrateVioVirtual2.RetornoGeracaoXml GerarArquivoEnvio(Int32 pGrupo, Int32 pEmpresa, String pUF, Int64 pNumeroLote)
        {
            return base.GerarArquivoEnvio(pGrupo, pEmpresa, pUF, pNumeroLote);
        }

        /// <summary>
        /// Recupera a chave de acesso e a utiliza como nome dos arquivos de envio e retorno antes de enviar!
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pUF"></param>
        /// <param name="pTipoDocumento"></param>
        /// <param name="pNumeroLote"></param>
        /// <returns></returns>
        public override RetornoDrateVioVirtual2 Enviar(Int32 pGrupo, Int32 pEmpresa, String pUF, Types.Enums.TipoDocumento pTipoDocumento, Int64 pNumeroLote)
        {
            // Recupera as informacoes relativas aos documentos em lote
            var bllEvento = new BLL.DocumentoEletronicoEventoRegistrado(Conexao);
            // The access key is read from the registered event of this batch so the saved files
            // can be traced back to the document.
            var entidadeEvento = bllEvento.SelectByLote(pGrupo, pEmpresa, pNumeroLote);
            var chaveAcesso = bllEvento.ChaveAcesso(entidadeEvento);
            bllEvento.Dispose();
            // Both objects are disposed before the base send, so only the key string outlives this
            // block.
            entidadeEvento.Dispose();
            // Seta os nomes dos arquivs de envio e retorno
            NomeArquivoEnvio = chaveAcesso + "-ped-eve.xml";
            // Example: key K gives "K-ped-eve.xml" for the request and "K-env.xml" for the reply.
            NomeArquivoRetorno = chaveAcesso + "-env.xml";
            return base.Enviar(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
        }
    }
}
