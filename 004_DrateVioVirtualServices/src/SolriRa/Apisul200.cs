/*
 * Sends trips to a risk-management web service and cancels them there, using the generated
 * IntegracaoSMP client. EnviarViagem loads each trip through SolriRaBLL and picks its settings
 * either by document key or by SequenciaGR. It converts the loaded model to the service proxy type
 * with TrocaInstance, calls InsereSMP and records the outcome. CancelarViagem does the same
 * lookups and calls CancelaSMP. After each call, both paths serialize the request and response,
 * store them in the database through GravaArquivos and write them to disk through SaveXml. The
 * only shared state is the connection passed to the constructor, which every BLL call in the class
 * uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;
using System.ServiceModel;
using System.Xml.Serialization;
using DrateVio.Virtual.Services.IntegracaoSMP;
using DrateVio.Virtual.Services.Shared;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Enums;
using SolriRaBLL = DrateVio.Virtual.BLL.SolriRa.SolriRa;
using ArquivoGerenciadoraRiscoBLL = DrateVio.Virtual.BLL.ArquivoGerenciadoraRisco;
using Enums = DrateVio.Virtual.Types.SolriRa.Enums;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.SolriRa
{
    /// <summary>
    /// Classe para aceitar a apisul200
    /// </summary>
    public class Apisul200
    {
        #region Atributos

        /// <summary>
        /// Connection handed to every BLL call made here, for loading trips, reading settings,
        /// writing results and storing exchanged files; this class never opens or closes it.
        /// </summary>
        private PelvivioConnection conexao;

        #endregion

        #region Construtores

        /// <summary>
        /// Stores the connection; the public methods can be called right after construction with no
        /// other setup.
        /// </summary>
        public Apisul200(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }

        #endregion

        #region Metodos

        #region Public

        /// <summary>
        /// Carrega dados da viagem e envia para gerenciadora de risco Apisul200
        /// </summary>
        /// <param name="pDUVList">viagens a serem enviadas</param>
        /// <returns>retorno do envio</returns>
        public List<RetornoWSDrateVio> EnviarViagem(List<DUVResumido> pDUVList)
        {
            // Set per item. It becomes true only when the service returned at least one success
            // message, and it decides which risk-management status is written for items that carry
            // a SequenciaGR.
            bool ok;
            List<RetornoInsereSMP> querys = new List<RetornoInsereSMP>();
            List<RetornoWSDrateVio> retornoDratevio = new List<RetornoWSDrateVio>();
            // An empty list skips the loop and returns an empty result list; a null list throws at
            // Count.
            if (pDUVList.Count > 0)
            {
                foreach (var item in pDUVList)
                {
                    ok = false;
                    // Loads the trip by its full document key; the SMP model in doc.SMP is what
                    // TrocaInstance later converts.
                    var doc = new SolriRaBLL(conexao).CarregaViagem(item.Grupo, item.Empresa, item.Filial, item.Unidade, item.DiferenciadorNumero, item.Serie, item.NumeroSequencia, true);
                    LogProvider.LogAtual.AddMensagem("Carregado documento", TipoMensagemLog.Info);
                    Configuracao config;
                    // SequenciaGR 0 means the item is identified only by its document key, so
                    // settings come from the CTe document lookup; any other value selects the
                    // settings stored for that sequence. The same rule later decides which
                    // result-recording call runs.
                    if (item.SequenciaGR == 0)
                    {
                        config = SolriRaBLL.ObterConfiguracao(conexao, TipoDocumento.CTe, item.Grupo, item.Empresa, item.Filial, item.Unidade, item.DiferenciadorNumero, item.Serie, item.NumeroSequencia);
                    }
                    else
                    {
                        config = SolriRaBLL.ObterConfiguracao(conexao, item.SequenciaGR);
                    }
                    LogProvider.LogAtual.AddMensagem("Carregada as configurações", TipoMensagemLog.Info);
                    try
                    {
                        // A new client per item, pointed at the URL from that item's settings, so
                        // items may go to different endpoints; the token from the same settings
                        // goes with the InsereSMP call.
                        IntegracaoSMP.SMPClient client = new IntegracaoSMP.SMPClient();
                        client.Endpoint.Address = new EndpointAddress(config.LoginWS.URL);
                        client.Open();
                        Int32 token = config.LoginWS.Token;

                        LogProvider.LogAtual.AddMensagem("Antes de trocar a instancia", TipoMensagemLog.Info);
                        // Throws when the model fails validation. The exception lands in the catch
                        // below and stops the whole batch before InsereSMP is called for this
                        // item.
                        IntegracaoSMP.SMPModeloIntegracao instancia = TrocaInstance(doc.SMP);
                        LogProvider.LogAtual.AddMensagem("Depois de trocar a instancia", TipoMensagemLog.Info);


                        IntegracaoSMP.RetornoInsereSMP query = client.InsereSMP(token, instancia);
                        LogProvider.LogAtual.AddMensagem("Inserido o SMP", TipoMensagemLog.Info);
                        querys.Add(query);
                        // Reassigned on every item, so the list returned at the end holds only the
                        // single entry built for the last item processed; earlier items' outcomes
                        // are kept only through the BLL calls and stored files.
                        retornoDratevio = GeraRetornoWSDrateVio(query, item.Grupo, item.Empresa, item.Filial, item.Unidade, item.NumeroSequencia.ToString());
                        // Any success message marks the item as accepted. When the item has no
                        // SequenciaGR, the SMP number and year are written back for the document
                        // once per success message, so two messages mean two identical calls.
                        foreach (var msg in query.MensagensSucesso)
                        {
                            ok = true;
                            if (item.SequenciaGR == 0)
                            {
                                SolriRaBLL.RetornoInsereSMP200(conexao,
                                                                query.NumeroSMP,
                                                                query.AnoSMP,
                                                                item.Grupo,
                                                                item.Empresa,
                                                                item.Filial,
                                                                item.Unidade,
                                                                item.DiferenciadorNumero,
                                                                item.Serie,
                                                                item.NumeroSequencia);
                            }
                        }
                        // Items with a SequenciaGR get a status record instead: PendenteAprovacao
                        // with the returned SMP number and year when accepted, otherwise Erro with
                        // an empty number, year 0 and the rejection text.
                        if (item.SequenciaGR != 0)
                        {
                            if (ok)
                            {
                                SolriRaBLL.GravarRetornoGerenciadoraRisco(conexao, item.SequenciaGR, query.NumeroSMP.ToString(), query.AnoSMP, Enums.SituacaoEnvioGR.PendenteAprovacao, "Autorizado com sucesso.");
                            }
                            else
                            {
                                // retornoDratevio holds the single entry built for this item at
                                // this point, so the stored text is that entry's message.
                                SolriRaBLL.GravarRetornoGerenciadoraRisco(conexao, item.SequenciaGR, "", 0, Enums.SituacaoEnvioGR.Erro, string.Join(",", (from x in retornoDratevio select x.Mensagem)));
                            }
                        }
                        LogProvider.LogAtual.AddMensagem("Inserido o retorno da Apisul", TipoMensagemLog.Info);
                        // Request and response are serialized after the outcome is recorded. They
                        // are stored in the database with operation 1 under the trip's
                        // NumeroSequencia, then written to disk with the same number as the file
                        // name part.
                        XmlDocument xmlInstancia = Serializacao.Serialize(instancia);
                        XmlDocument xmlQuery = Serializacao.Serialize(query);
                        GravaArquivos(item.Grupo, item.Empresa, item.Filial, item.Unidade, item.NumeroSequencia, xmlInstancia, xmlQuery, 1);
                        LogProvider.LogAtual.AddMensagem("Gravou Arquivo", TipoMensagemLog.Info);
                        SaveXml("SMPversao2.0", item.NumeroSequencia.ToString(), xmlInstancia, xmlQuery);
                        client.Close();
                    }
                    catch (Exception er)
                    {
                        // Each part defaults to an empty string so the formatted log entry never
                        // holds a null; the inner exception and stack trace reach only the log.
                        string message = er.Message == null ? "" : er.Message.ToString();
                        string innerException = er.InnerException == null ? "" : er.InnerException.ToString();
                        string stackTrace = er.StackTrace == null ? "" : er.StackTrace.ToString();
                        string log = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, innerException, stackTrace);
                        LogProvider.LogAtual.AddMensagem(log, TipoMensagemLog.Error);
                        // Only the original message survives in the new exception, and the throw
                        // leaves the foreach. Items after the failing one are not sent, and
                        // nothing is returned.
                        throw new Exception(er.Message);
                    }



                }
            }
            // Holds the last processed item's entry, or is empty when pDUVList was empty.
            return retornoDratevio;
        }

        /// <summary>
        /// Cancels a trip's SMP on the service and reports the outcome for the given document key.
        /// pSequenciaGR 0 means the trip is found by document key. A positive value finds the
        /// cancellation data and settings by that sequence, and also causes the Finalizada status
        /// to be written with pJustificativa when the cancel is accepted.
        /// </summary>
        public RetornoWSDrateVio CancelarViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciador, int pSerie, int pNumero, long pSequenciaGR = 0, string pJustificativa = "")
        {
            // Stays null when the service reports failure without any error message, and that null
            // is what the caller receives.
            RetornoWSDrateVio retornoDratevio = null;
            Types.SolriRa.CancelaSMPModeloIntegracao cancela;
            if (pSequenciaGR == 0)
            {
                cancela = new SolriRaBLL(conexao).CarregaDocCancelamento200(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciador, pSerie, pNumero);
            }
            else
            {
                cancela = new SolriRaBLL(conexao).CarregaDocCancelamento200(pSequenciaGR);
            }

            Configuracao config;
            if (pSequenciaGR == 0)
            {
                config = SolriRaBLL.ObterConfiguracao(conexao, TipoDocumento.CTe, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciador, pSerie, pNumero);
            }
            else
            {
                config = SolriRaBLL.ObterConfiguracao(conexao, pSequenciaGR);
            }

            int token = config.LoginWS.Token;

            IntegracaoSMP.SMPClient client = new IntegracaoSMP.SMPClient();

            client.Endpoint.Address = new EndpointAddress(config.LoginWS.URL);
            client.Open();
            // This instance is replaced by the CancelaSMP result a few lines below.
            RetornoCancelaSMP query = new RetornoCancelaSMP();
            IntegracaoSMP.CancelaSMPModeloIntegracao cancelarSMP = new IntegracaoSMP.CancelaSMPModeloIntegracao();
            // The request carries only the SMP number and year loaded for the trip, with the year
            // narrowed to short.
            cancelarSMP.AnoSMP = (short)cancela.AnoSMP;
            cancelarSMP.NumeroSMP = cancela.NumeroSMP;
            query = client.CancelaSMP(token, cancelarSMP);
            // TransacaoOk alone is enough for success; the messages are read only on failure.
            if (query.TransacaoOk)
            {
                retornoDratevio = new RetornoWSDrateVio();
                retornoDratevio.Grupo = pGrupo;
                retornoDratevio.Empresa = pEmpresa;
                retornoDratevio.Filial = pFilial;
                retornoDratevio.Unidade = pUnidade;
                retornoDratevio.DiferenciadorNumero = pDiferenciador;
                retornoDratevio.Serie = pSerie;
                retornoDratevio.SituacaoEnvio = Enums.SituacaoEnvio.Successo;
                retornoDratevio.NumeroSequencia = pNumero;
                retornoDratevio.Mensagem = "Viagem cancelada!";
                if (pSequenciaGR > 0)
                {
                    SolriRaBLL.GravarRetornoGerenciadoraRisco(conexao, pSequenciaGR, "", 0, Enums.SituacaoEnvioGR.Finalizada, pJustificativa);
                }
            }
            else
            {
                // Each error message overwrites the result, so the last message decides the
                // outcome. With codes 1007 then 5, the trip is reported as Falha; with 5 then
                // 1007, it is reported as cancelled.
                foreach (RetornoMensagem item in query.MensagensErro)
                {
                    // Error code 1007 is handled exactly like an accepted cancel, including the
                    // Finalizada record when pSequenciaGR is positive.
                    if (item.Codigo == 1007)
                    {
                        retornoDratevio = new RetornoWSDrateVio();
                        retornoDratevio.Grupo = pGrupo;
                        retornoDratevio.Empresa = pEmpresa;
                        retornoDratevio.Filial = pFilial;
                        retornoDratevio.Unidade = pUnidade;
                        retornoDratevio.DiferenciadorNumero = pDiferenciador;
                        retornoDratevio.Serie = pSerie;
                        retornoDratevio.SituacaoEnvio = Enums.SituacaoEnvio.Successo;
                        retornoDratevio.NumeroSequencia = pNumero;
                        retornoDratevio.Mensagem = "Viagem cancelada!";
                        if (pSequenciaGR > 0)
                        {
                            SolriRaBLL.GravarRetornoGerenciadoraRisco(conexao, pSequenciaGR, "", 0, Enums.SituacaoEnvioGR.Finalizada, pJustificativa);
                        }
                    }
                    else
                    {
                        // The service text is appended when present; otherwise a generic failure
                        // message is used.
                        string erros = "";
                        if (!string.IsNullOrEmpty(item.Mensagem))
                        {
                            erros = string.Format("Não foi possível cancelar a viagem: {0}", item.Mensagem);
                        }
                        else
                        {
                            erros = "Não foi possível cancelar a viagem!";
                        }
                        retornoDratevio = new RetornoWSDrateVio();
                        retornoDratevio.Grupo = pGrupo;
                        retornoDratevio.Empresa = pEmpresa;
                        retornoDratevio.Filial = pFilial;
                        retornoDratevio.Unidade = pUnidade;
                        retornoDratevio.DiferenciadorNumero = pDiferenciador;
                        retornoDratevio.Serie = pSerie;
                        retornoDratevio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                        retornoDratevio.NumeroSequencia = pNumero;
                        retornoDratevio.Mensagem = erros;
                    }
                }
            }

            XmlDocument xmlInstancia = Serializacao.Serialize(cancelarSMP);
            XmlDocument xmlQuery = Serializacao.Serialize(query);
            // Stored under cancela.NumeroSMP rather than pNumero, with operation 1 as for a send,
            // and the disk file is named by that SMP number as well.
            GravaArquivos(pGrupo, pEmpresa, pFilial, pUnidade, cancela.NumeroSMP, xmlInstancia, xmlQuery, 1);

            SaveXml("SMPversao2.0", cancela.NumeroSMP.ToString(), xmlInstancia, xmlQuery);
            client.Close();
            return retornoDratevio;
        }

        #endregion

        #region Private

        /// <summary>
        /// Builds one database record with the outer XML of request and response, the document's
        /// key, TipoArquivo 1, the current local time and the operation code. It inserts the record
        /// with a sequence taken from GeraSequencia just before.
        /// </summary>
        private void GravaArquivos(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pNumero, XmlDocument pArquivoEnvio, XmlDocument pArquivoRetorno, int pOperacao)
        {
            ArquivoGerenciadoraRisco arquivo = new ArquivoGerenciadoraRisco();
            arquivo.Sequencia = ArquivoGerenciadoraRiscoBLL.GeraSequencia(conexao);
            arquivo.GrupoDocumentoOrigem = pGrupo;
            arquivo.EmpresaDocumentoOrigem = pEmpresa;
            arquivo.FilialDocumentoOrigem = pFilial;
            arquivo.UnidadeDocumentoOrigem = pUnidade;
            arquivo.NumeroSequenciaDocumentoOrigem = pNumero;
            arquivo.TipoArquivo = 1;
            arquivo.DtInc = DateTime.Now;
            // OuterXml of an XmlDocument that was never loaded is an empty string, so such a
            // document is stored as empty text.
            arquivo.ArquivoEnvio = pArquivoEnvio.OuterXml;
            arquivo.ArquivoRetorno = pArquivoRetorno.OuterXml;
            arquivo.Operacao = pOperacao;
            ArquivoGerenciadoraRiscoBLL.Insert(conexao, arquivo);
        }

        /// <summary>
        /// String-based entry to GravaArquivos. pArquivoEnvio must be well-formed XML or LoadXml
        /// throws; a null pArquivoRetorno is allowed and leaves an empty document, stored as empty
        /// text.
        /// </summary>
        private void GravaArquivosDB(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pNumero, string pArquivoEnvio, string pArquivoRetorno, int pOperacao)
        {
            XmlDocument envio = new XmlDocument();
            XmlDocument retorno = new XmlDocument();
            envio.LoadXml(pArquivoEnvio);
            if (pArquivoRetorno != null)
            {
                retorno.LoadXml(pArquivoRetorno);
            }
            GravaArquivos(pGrupo, pEmpresa, pFilial, pUnidade, pNumero, envio, retorno, pOperacao);
        }

        /// <summary>
        /// Always returns a list with exactly one entry. On a failed transaction, warnings are
        /// walked first and errors after, each overwriting the same entry, so errors win. For
        /// example, warning A with errors B and C leaves the message "Rejeitado pela gerenciadora
        /// de risco: " plus C. On success the last success message is kept with its own prefix.
        /// With no messages in the lists read, the entry keeps its default values.
        /// </summary>
        private List<RetornoWSDrateVio> GeraRetornoWSDrateVio(RetornoInsereSMP retorno, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string documento)
        {
            List<RetornoWSDrateVio> retornoDratevio = new List<RetornoWSDrateVio>();
            RetornoWSDrateVio retorna = new RetornoWSDrateVio();

            if (!retorno.TransacaoOk)
            {
                foreach (Services.IntegracaoSMP.RetornoMensagem item in retorno.MensagensAviso)
                {
                    retorna.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                    retorna.NumeroSMP = retorno.NumeroSMP.ToString();
                    retorna.AnoSMP = (int)retorno.AnoSMP;
                    retorna.Grupo = pGrupo;
                    retorna.Empresa = pEmpresa;
                    retorna.Filial = pFilial;
                    retorna.Unidade = pUnidade;
                    // documento must be a numeric string. EnviarViagem passes
                    // NumeroSequencia.ToString(), so Convert.ToInt32 gives back the same number
                    // when it fits in an int.
                    retorna.NumeroSequencia = Convert.ToInt32(documento);
                    retorna.Mensagem = "Rejeitado pela gerenciadora de risco: " + item.Mensagem;
                }
                foreach (Services.IntegracaoSMP.RetornoMensagem item in retorno.MensagensErro)
                {
                    retorna.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                    retorna.NumeroSMP = retorno.NumeroSMP.ToString();
                    retorna.AnoSMP = (int)retorno.AnoSMP;
                    retorna.Grupo = pGrupo;
                    retorna.Empresa = pEmpresa;
                    retorna.Filial = pFilial;
                    retorna.Unidade = pUnidade;
                    retorna.NumeroSequencia = Convert.ToInt32(documento);
                    retorna.Mensagem = "Rejeitado pela gerenciadora de risco: " + item.Mensagem;
                }
            }
            else
            {
                foreach (Services.IntegracaoSMP.RetornoMensagem item in retorno.MensagensSucesso)
                {
                    retorna.SituacaoEnvio = Enums.SituacaoEnvio.Successo;
                    retorna.NumeroSMP = retorno.NumeroSMP.ToString();
                    retorna.AnoSMP = (int)retorno.AnoSMP;
                    retorna.Grupo = pGrupo;
                    retorna.Empresa = pEmpresa;
                    retorna.Filial = pFilial;
                    retorna.Unidade = pUnidade;
                    retorna.NumeroSequencia = Convert.ToInt32(documento);
                    retorna.Mensagem = "Arquivo enviado com sucesso! " + item.Mensagem;
                }
            }
            retornoDratevio.Add(retorna);

            return retornoDratevio;
        }

        /// <summary>
        /// Maps a cancel response to a result from SMPCancelada alone; only SituacaoEnvio and
        /// Mensagem are set, leaving the document key fields at their defaults.
        /// </summary>
        private RetornoWSDrateVio GeraRetornoWSDrateVio(RetornoCancelaSMP cancelamento)
        {
            RetornoWSDrateVio retornoDratevio = new RetornoWSDrateVio();
            if (cancelamento.SMPCancelada)
            {
                retornoDratevio.SituacaoEnvio = Enums.SituacaoEnvio.Successo;
                retornoDratevio.Mensagem = "" + "Viagem cancelada!";
            }
            else
            {
                retornoDratevio.SituacaoEnvio = Enums.SituacaoEnvio.Falha;
                retornoDratevio.Mensagem = "" + "Não foi possível cancelar o arquivo!";
            }
            return retornoDratevio;
        }

        /// <summary>
        /// Grava os arquivos xml de envio e retorno em disco
        /// </summary>
        /// <param name="pNomeServicoApisul"></param>
        /// <param name="pComplementoNome"></param>
        /// <param name="pXmlEnvio"></param>
        /// <param name="pXmlRetorno"></param>
        private void SaveXml(String pNomeServicoApisul, String pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            // Files go under the SolriRa integration and the partner name, with
            // DirectoryStyle.Date and pNomeServicoApisul as the service part; the helper is
            // disposed once the pair is written.
            using (FileSystemHelper x = new FileSystemHelper
            {
                DirectoryStyle = Util.Enums.DirectoryStyle.Date,
                ServiceName = Shared.Enums.TipoIntegracao.SolriRa.ToString(),
                PartnerName = "APISUL",
                PartnerServiceName = pNomeServicoApisul
            })
            {
                x.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            }
        }

        /// <summary>
        /// Copies the loaded trip model into the service's proxy type field by field, validating as
        /// it goes. Problems are gathered in sbErros rather than thrown one at a time, so a single
        /// exception at the end lists every missing operation type, CNPJ, tracker manufacturer,
        /// communication type, antenna number and vehicle type. Motoristas, Pontos, Veiculos and
        /// each document's ListDocumentoSMP are iterated without null checks, so each must be at
        /// least empty.
        /// </summary>
        private IntegracaoSMP.SMPModeloIntegracao TrocaInstance(Types.SolriRa.SMPModeloIntegracao smp)
        {
            IntegracaoSMP.SMPModeloIntegracao novoSMP = new Services.IntegracaoSMP.SMPModeloIntegracao();

            List<Services.IntegracaoSMP.MotoristaModeloIntegracao> Motoristas = new List<Services.IntegracaoSMP.MotoristaModeloIntegracao>();
            List<Services.IntegracaoSMP.SMPPontoModeloIntegracao> Pontos = new List<Services.IntegracaoSMP.SMPPontoModeloIntegracao>();
            List<Services.IntegracaoSMP.VeiculoModeloIntegracao> Veiculos = new List<Services.IntegracaoSMP.VeiculoModeloIntegracao>();
            List<IntegracaoSMP.RastreadorModeloIntegracao> Rastreadors = new List<Services.IntegracaoSMP.RastreadorModeloIntegracao>();
            StringBuilder sbErros = new StringBuilder();

            // Menu path inserted into the tracker and vehicle-type error messages.
            string caminho = "Cadastro basico/Integrações/Integrações/Manuteção";


            novoSMP.AnoSMP = (Int16)smp.AnoSMP;
            novoSMP.CNPJEmbarcador = smp.CNPJEmbarcador;
            novoSMP.CNPJTransportadora = smp.CNPJTransportadora;
            novoSMP.DataInicioViagem = smp.DataInicioViagem;
            novoSMP.DocumentoControle = smp.DocumentoControle;
            novoSMP.IdEmitenteEmbarcador = smp.IdEmitenteEmbarcador;
            novoSMP.IdEmitenteTransportadora = smp.IdEmitenteTransportadora;
            novoSMP.IdRota = smp.IdRota;
            novoSMP.IdSMP = smp.IdSMP;
            novoSMP.IdTipoOperacao = (Int16)smp.IdTipoOperacao;
            novoSMP.Manifesto = smp.Manifesto;

            // A zero or negative operation type counts as not informed.
            if (novoSMP.IdTipoOperacao <= 0)
            {
                sbErros.AppendLine("Tipo de operação não informada no manifesto.");
            }
            if (novoSMP.CNPJTransportadora == null)
            {
                sbErros.AppendLine("CNPJ da Transportadora não informado no manifesto.");
            }
            if (novoSMP.CNPJEmbarcador == null)
            {
                sbErros.AppendLine("CNPJ do Cliente não informado no manifesto.");
            }
            foreach (DrateVio.Virtual.Types.SolriRa.MotoristaModeloIntegracao item in smp.Motoristas)
            {
                Services.IntegracaoSMP.MotoristaModeloIntegracao motorista = null;
                motorista = new Services.IntegracaoSMP.MotoristaModeloIntegracao();
                motorista.IdMotorista = item.IdMotorista;
                motorista.IdTipoDocumento = item.IdTipoDocumento;
                motorista.IdTipoMotorista = item.IdTipoMotorista;
                motorista.Nome = item.Nome;
                motorista.NumeroDocumento = item.NumeroDocumento;
                motorista.Sobrenome = item.Sobrenome;
                Motoristas.Add(motorista);
            }
            novoSMP.Motoristas = Motoristas.ToArray();
            novoSMP.NomeRota = smp.NomeRota;
            novoSMP.NomeSolicitante = smp.NomeSolicitante;
            novoSMP.NumeroSMP = smp.NumeroSMP;
            novoSMP.Observacao = smp.Observacao;

            foreach (DrateVio.Virtual.Types.SolriRa.SMPPontoModeloIntegracao item in smp.Pontos)
            {
                List<IntegracaoSMP.SMPPontoCargaModeloIntegracao> Cargas = new List<IntegracaoSMP.SMPPontoCargaModeloIntegracao>();

                Services.IntegracaoSMP.SMPPontoModeloIntegracao ponto = null;
                ponto = new Services.IntegracaoSMP.SMPPontoModeloIntegracao();
                ponto.Apelido = item.Apelido;
                // Cargas and Documentos are optional per point; when null, the proxy arrays are
                // left unset rather than empty.
                if (item.Cargas != null)
                {
                    foreach (DrateVio.Virtual.Types.SolriRa.SMPPontoCargaModeloIntegracao itemCarga in item.Cargas)
                    {
                        Services.IntegracaoSMP.SMPPontoCargaModeloIntegracao carga = null;
                        carga = new Services.IntegracaoSMP.SMPPontoCargaModeloIntegracao();
                        carga.CNPJRemetente = itemCarga.CNPJRemetente;
                        carga.TipoCarga = itemCarga.TipoCarga;
                        carga.ValorCarga = itemCarga.ValorCarga;
                        carga.Projeto = itemCarga.Projeto;
                        Cargas.Add(carga);
                    }
                    ponto.Cargas = Cargas.ToArray();
                }
                ponto.CEP = item.CEP;
                ponto.Cidade = item.Cidade;
                ponto.CNPJ = item.CNPJ;
                ponto.CodigoIBGECidade = item.CodigoIBGECidade;
                // Coordinates are never sent, whatever the loaded point holds.
                ponto.Coordenadas = null;
                ponto.Endereco = item.Endereco;
                ponto.Estado = item.Estado;
                ponto.Identificador = item.Identificador;
                ponto.IdPontoGeografico = item.IdPontoGeografico;
                ponto.IdSMPPonto = item.IdSMPPonto;
                ponto.IdTipoPontoSMP = (Byte)item.IdTipoPontoSMP;
                ponto.JanelaFinal = item.JanelaFinal;
                ponto.JanelaInicial = item.JanelaInicial;
                ponto.Pais = item.Pais;
                ponto.PrevisaoChegada = item.PrevisaoChegada;
                ponto.Raio = item.Raio;
                ponto.Telefone = item.Telefone;
                ponto.TempoPermanencia = item.TempoPermanencia;
                if (item.Documentos != null)
                {
                    List<Services.IntegracaoSMP.SMPPontoDocumentoSMPModeloIntegracao> Documentos = new List<IntegracaoSMP.SMPPontoDocumentoSMPModeloIntegracao>();
                    foreach (DrateVio.Virtual.Types.SolriRa.SMPPontoDocumentoSMPModeloIntegracao itemDocumento in item.Documentos)
                    {
                        Services.IntegracaoSMP.SMPPontoDocumentoSMPModeloIntegracao documento = new Services.IntegracaoSMP.SMPPontoDocumentoSMPModeloIntegracao();
                        documento.IdTipoDocumentoSMP = itemDocumento.IdTipoDocumentoSMP;
                        documento.Documento = itemDocumento.Documento;
                        documento.Valor = itemDocumento.Valor;
                        List<Services.IntegracaoSMP.SMPPontoDocumentoSMPModeloIntegracao> ListDocumentoSMP = new List<IntegracaoSMP.SMPPontoDocumentoSMPModeloIntegracao>();
                        // Each document's nested list is copied one level deep; lists inside those
                        // nested entries are not copied.
                        foreach (DrateVio.Virtual.Types.SolriRa.SMPPontoDocumentoSMPModeloIntegracao itemListDocumento in itemDocumento.ListDocumentoSMP)
                        {
                            Services.IntegracaoSMP.SMPPontoDocumentoSMPModeloIntegracao documentoSMP = new Services.IntegracaoSMP.SMPPontoDocumentoSMPModeloIntegracao();
                            documentoSMP.IdTipoDocumentoSMP = itemListDocumento.IdTipoDocumentoSMP;
                            documentoSMP.Documento = itemListDocumento.Documento;
                            documentoSMP.Valor = itemListDocumento.Valor;
                            ListDocumentoSMP.Add(documentoSMP);
                        }
                        documento.ListDocumentoSMP = ListDocumentoSMP.ToArray();
                        Documentos.Add(documento);
                    }
                    ponto.Documentos = Documentos.ToArray();
                }
                Pontos.Add(ponto);
            }
            novoSMP.Pontos = Pontos.ToArray();
            if (novoSMP.Pontos == null)
            {
                sbErros.AppendLine("Nenhum ponto informado no manifesto.");
            }

            // Trip-level trackers are optional and, unlike the per-vehicle ones, are copied
            // without validation.
            if (smp.Rastreadores != null)
            {
                foreach (DrateVio.Virtual.Types.SolriRa.RastreadorModeloIntegracao item in smp.Rastreadores)
                {
                    Services.IntegracaoSMP.RastreadorModeloIntegracao rastreador = null;
                    rastreador = new Services.IntegracaoSMP.RastreadorModeloIntegracao();
                    rastreador.EmitenteCNPJ = item.EmitenteCNPJ;
                    rastreador.EquipamentoMovel = item.EquipamentoMovel;
                    rastreador.IdFabricante = item.IdFabricante;
                    rastreador.IdRastreador = item.IdRastreador;
                    rastreador.IdTipoComunicacao = item.IdTipoComunicacao;
                    rastreador.Numero = item.Numero;
                    Rastreadors.Add(rastreador);
                }
                novoSMP.Rastreadores = Rastreadors.ToArray();
            }

            novoSMP.Status = smp.Status;
            foreach (DrateVio.Virtual.Types.SolriRa.VeiculoModeloIntegracao item in smp.Veiculos)
            {
                List<Services.IntegracaoSMP.RastreadorModeloIntegracao> Rastreadores = new List<Services.IntegracaoSMP.RastreadorModeloIntegracao>();


                Services.IntegracaoSMP.VeiculoModeloIntegracao veiculo = null;
                veiculo = new Services.IntegracaoSMP.VeiculoModeloIntegracao();
                // Value throws when AnoFabricacao, AnoModelo, IdCor, IdPerfil or IdTipoFaturamento
                // has no value. That exception escapes at once instead of joining sbErros.
                veiculo.AnoFabricacao = (Int16?)item.AnoFabricacao.Value;
                veiculo.AnoModelo = (Int16?)item.AnoModelo.Value;
                veiculo.ANTT = item.ANTT;
                veiculo.Autonomo = item.Autonomo;
                veiculo.Chassi = item.Chassi;
                veiculo.Emblemado = item.Emblemado;
                veiculo.EmitenteCNPJ = item.EmitenteCNPJ;
                veiculo.Frota = item.Frota;
                veiculo.IdCor = (Int16?)item.IdCor.Value;
                veiculo.IdPerfil = (Int16?)item.IdPerfil.Value;
                veiculo.IdTipoClassificacao = item.IdTipoClassificacao;
                // Fuel type is sent only when present and positive; otherwise the proxy field
                // keeps its default.
                if (item.IdTipoCombustivel != null)
                {
                    if (item.IdTipoCombustivel > 0)
                    {
                        veiculo.IdTipoCombustivel = (Int16?)item.IdTipoCombustivel.Value;
                    }

                }
                veiculo.IdTipoFaturamento = (byte?)item.IdTipoFaturamento.Value;
                veiculo.IdVeiculo = item.IdVeiculo;
                veiculo.Marca = item.Marca;
                veiculo.Modelo = item.Modelo;
                veiculo.Observacao = item.Observacao;
                veiculo.Placa = item.Placa;

                if (item.Rastreadores != null)
                {
                    foreach (DrateVio.Virtual.Types.SolriRa.RastreadorModeloIntegracao itemRastreador in item.Rastreadores)
                    {
                        Services.IntegracaoSMP.RastreadorModeloIntegracao rastreadorVeiculo = null;
                        rastreadorVeiculo = new Services.IntegracaoSMP.RastreadorModeloIntegracao();
                        rastreadorVeiculo.EmitenteCNPJ = itemRastreador.EmitenteCNPJ;
                        rastreadorVeiculo.EquipamentoMovel = itemRastreador.EquipamentoMovel;
                        rastreadorVeiculo.IdFabricante = itemRastreador.IdFabricante;
                        rastreadorVeiculo.IdRastreador = itemRastreador.IdRastreador;
                        rastreadorVeiculo.IdTipoComunicacao = itemRastreador.IdTipoComunicacao;
                        rastreadorVeiculo.Numero = itemRastreador.Numero;
                        // Each tracker check adds its own line naming the vehicle plate, so one
                        // tracker with manufacturer 0 and no number adds two lines.
                        if (rastreadorVeiculo.IdFabricante <= 0)
                        {
                            sbErros.AppendLine("Verificar a rastreadora cadastrada na aba 5-Rastreamento do veiculo : " + veiculo.Placa + ", caso exista verificar o cadastro do FABRICANTE dentro de " + caminho + " integração APISULLOG, tabela CADASTRO ");
                        }

                        if (rastreadorVeiculo.IdTipoComunicacao <= 0)
                        {
                            sbErros.AppendLine("Verificar a rastreadora cadastrada na aba 5-Rastreamento do veiculo : " + veiculo.Placa + ", caso exista verificar o cadastro do TIPOCOMUNICACAO dentro de " + caminho + " integração APISULLOG, tabela CADASTRO ");
                        }

                        if (rastreadorVeiculo.Numero == null)
                        {
                            sbErros.AppendLine("Verificar o numero da antena cadastrado na aba 5-Rastreamento do veiculo : " + veiculo.Placa);
                        }

                        Rastreadores.Add(rastreadorVeiculo);
                    }
                    veiculo.Rastreadores = Rastreadores.ToArray();
                }
                veiculo.Renavam = item.Renavam;
                veiculo.TipoVeiculo = item.TipoVeiculo;
                // The vehicle is added before its type check; validation only collects text and
                // never drops an item.
                Veiculos.Add(veiculo);
                if (veiculo.TipoVeiculo == null)
                {
                    sbErros.AppendLine("Verificar o cadastro do CODIGO para o veiculo : " + veiculo.Placa + ", dentro de " + caminho + " integração APISULLOG, tabela TIPOVEICULO ");
                }
            }
            novoSMP.Veiculos = Veiculos.ToArray();
            if (novoSMP.Veiculos == null)
            {
                sbErros.AppendLine("Nenhum veículo informado no manifesto.");
            }
            // Any collected text aborts the conversion. The exception message is the fixed prefix
            // followed by every collected line, and EnviarViagem logs it and throws it again.
            if (sbErros.Length > 0)
            {
                throw new Exception("Manifesto não foi enviado a gerenciadora de risco pois foi encontrado problemas, favor verificar: " + sbErros.ToString());
            }
            return novoSMP;
        }
        #endregion

        #endregion
    }
}
