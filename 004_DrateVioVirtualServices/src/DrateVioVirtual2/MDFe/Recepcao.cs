/*
 * Sets up the inherited reception flow for MDF-e batches and attaches two handlers. The first
 * sends the batch XML to the MDF-e reception web service and puts the parsed reply in
 * e.XmlResposta. The second passes an e.XmlResposta, with the batch keys, to the Retorno business
 * object inside one database transaction. On any error the second handler marks the result as
 * failed instead of throwing.
 */
using System;
using System.Xml;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2.MDFe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.MDFe.Recepcao;
using Types = DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Util.Helpers;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.MDFe
{
    public class Recepcao : RecepcaoBase
    {
        public Recepcao(PelvivioConnection pConexao)
            : base(pConexao)
        {
            // The base class reads these values, so they are set here in the constructor, before
            // either handler is attached.
            TipoDocumento = Types.Enums.TipoDocumento.MDFe;
            ServicoEnvio = Types.Enums.ServicoDocumentoEletronico.Recepcao;
            ServicoRetorno = Types.Enums.ServicoDocumentoEletronico.RetornoRecepcao;
            CaquEDICodigo = Types.Enums.CaquEDICodigo.CaqueTransmissaoMDFe;
            TagAssinar = "MDFe";
            /* Transmição */
            Transmitir += Recepcao_Transmitir;

            /* Processa Retorno */
            ProcessarRetorno += Recepcao_ProcessarRetorno;
        }

        private void Recepcao_Transmitir(TransmitirLoteSefazEventArgs e)
        {
            using (var ws = new MDFeRecepcao())
            {
                // The header carries the state's IBGE code as text and the layout version, both
                // taken from the configuration on the event arguments.
                var cabec = new mdfeCabecMsg()
                                {
                                    cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                                    versaoDados = e.Configuracoes.Versao
                                };
                ws.ClientCertificates.Add(e.Certificado);
                ws.mdfeCabecMsgValue = cabec;
                ws.Url = e.Configuracoes.UrlWebService;
                ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                var retorno = new XmlDocument();
                // The service returns an XML node; its OuterXml is parsed again into a standalone
                // XmlDocument before being stored on the event arguments.
                retorno.LoadXml(ws.mdfeRecepcaoLote(e.XmlEnvio).OuterXml);
                e.XmlResposta = retorno;
            }
        }

        /// <summary>
        /// Processa o retorno do MDFe
        /// </summary>
        /// <param name="e"></param>
        private void Recepcao_ProcessarRetorno(ProcessarRetornoLoteSefazEventArgs e)
        {
            try
            {
                // The transaction covers the whole Retorno.Recepcao call, so its database writes
                // are either committed together or rolled back together.
                Conexao.BeginTransaction();

                using (var bllRetorno = new Retorno(Conexao))
                {
                    e.RetornoProcessamento = bllRetorno.Recepcao(e.Grupo, e.Empresa, e.Uf, e.NumeroLote, e.XmlResposta, e.Configuracoes.Versao);
                }

                Conexao.CommitTransaction();
            }
            catch (Exception ex)
            {
                Conexao.RollbackTransaction();
                // Any exception, including one from the commit, leaves the result marked as an
                // internal error and sets Rejeitar.
                e.RetornoProcessamento.SituacaoProcessamento = SituacaoProcessamento.ErroInterno;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do MDF-e", ex);
                e.Rejeitar = true;
            }
        }
    }
}
