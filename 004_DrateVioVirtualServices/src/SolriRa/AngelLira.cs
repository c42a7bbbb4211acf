/*
 * Sends client registrations, trip schedules and trip cancellations to a SOAP service (WSImport)
 * through three public methods, stores the XML that was sent and received, and turns each service
 * reply into a RetornoWSDrateVio. Each public method runs the same staged pipeline: load data
 * through the BLL layer with the shared conexao, build the request, call the service with a header
 * built from Configuracao, persist the XML to the database (SaveXmlBD) and to disk (SaveXml), then
 * pass the reply to a private ProcessarRetorno method. Every stage has its own try/catch. A
 * failure while loading, building, calling or processing ends the method with SituacaoEnvio.Erro
 * and ex.Message; the exception is the resends inside EnviarViagem, whose failures are swallowed.
 * A failure while saving XML is only logged, and the method carries on. When a trip reply carries
 * status 11 or 13, EnviarViagem calls CadastrarCliente and resends the trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.SolriRa.AngelLira;
using DrateVio.Virtual.OpenAccess;
using static DrateVio.Virtual.Services.Shared.Enums;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Types.SolriRa.Enums;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Services.WS.SolriRa.AngelLira;
using System.Xml.Serialization;
using System.Xml;
using DrateVio.Virtual.Util.Enums;
using Cadastro = DrateVio.Virtual.Types.Cadastro;
using Cliente = DrateVio.Virtual.Services.WS.SolriRa.AngelLira.Cliente;
using GerenciamentoRisco_Xml = DrateVio.Virtual.BLL.GerenciamentoRisco_Xml;
using RetornoCliente = DrateVio.Virtual.Services.WS.SolriRa.AngelLira.RetornoCliente;
using Enums = DrateVio.Virtual.Types.Enums;
using Ambiente = DrateVio.Virtual.Types.Enums.Ambiente;

namespace DrateVio.Virtual.Services.SolriRa
{
    /// <summary>
    /// Holds no state beyond the connection, so one instance can serve several calls in sequence;
    /// every service proxy and SOAP header is created fresh inside each call.
    /// </summary>
    public class AngelLira
    {
        #region Declaração

        /// <summary>
        /// Database connection received at construction. It is passed to every BLL object built
        /// here except GerenciamentoRisco_Xml, which SaveXmlBD creates without arguments.
        /// </summary>
        PelvivioConnection conexao;
        #endregion

        #region Construtor

        /// <summary>
        /// The connection is stored as given and no call is made here, so a bad connection only
        /// shows up when a public method first reaches the BLL.
        /// </summary>
        public AngelLira(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        #endregion

        #region Cadastro de cliente

        /// <summary>
        /// Registers one client, read from the cadastro by pCNPJCPF, with the remote service and
        /// reports the outcome. pSequenciaGR only keys the stored XML (operation 3) and the disk
        /// file name. pConfiguracao supplies the credentials, URL and environment. Exceptions from
        /// each stage are caught and returned as SituacaoEnvio.Erro with the exception message.
        /// </summary>
        public RetornoWSDrateVio CadastrarCliente(long pSequenciaGR, Configuracao pConfiguracao, string pCNPJCPF)
        {
            // The list holds a single client, because the service call takes an array of clients.
            var list_Cliente = new List<Services.WS.SolriRa.AngelLira.Cliente>();
            // This stays null only when the service call fails, and that path returns before the
            // reply is used.
            List<RetornoCliente> retornoWS = null;
            var cRetorno = new RetornoWSDrateVio();

            #region Preencher o cliente

            try
            {
                // If Select returns null, reading cadastro.Tipo throws, and the catch below turns
                // that into an error result.
                Cadastro cadastro = new BLL.Cadastro(conexao).Select(pCNPJCPF);
                Cliente cliente = new Cliente();
                // The CNPJ/CPF string serves as the client id and also as either cnpj or cpf,
                // depending on Tipo below.
                cliente.id = pCNPJCPF;

                // Tipo 2 fills cnpj and Tipo 1 fills cpf. Any other value throws, and the
                // exception message becomes the returned Mensagem.
                if (cadastro.Tipo == 2)
                {
                    cliente.cnpj = pCNPJCPF;
                }
                else if (cadastro.Tipo == 1)
                {
                    cliente.cpf = pCNPJCPF;
                }
                else
                {
                    throw new Exception("Não é possível efetuar cadastro de cliente estrangeiro.");
                }

                cliente.nome = cadastro.RazaoSocial;
                cliente.fantasia = cadastro.NomeFantasia;

                cliente.endereco = cadastro.Endereco;
                // Numero is sent in its string form.
                cliente.numero = cadastro.Numero.ToString();
                cliente.complemento = cadastro.Complemento;
                cliente.bairro = cadastro.Bairro;
                cliente.cidade = cadastro.Cidade;
                cliente.uf = cadastro.Uf;

                // cep is left unset when Cep is null; otherwise its string is passed through LPad
                // with width 8 and the character '0'.
                if (cadastro.Cep != null)
                {
                    cliente.cep = cadastro.Cep.ToString().LPad(8, '0');
                }

                #region Tipos de cliente

                // Clients registered by this method are always sent with isTransportador set to
                // false.
                cliente.isTransportador = false;

                #endregion

                list_Cliente.Add(cliente);

            }
            catch (Exception ex)
            {
                // Only ex.Message is returned to the caller; the inner exception and stack trace
                // go to the log only. The null checks avoid calling ToString on a missing inner
                // exception.
                string ex01 = ex.Message == null ? "" : ex.Message.ToString();
                string ex02 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string ex03 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemParaRetornar = string.Format("{0}", ex01);
                string cMensagemParaLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", ex01, ex02, ex03);
                LogProvider.LogAtual.AddMensagem(cMensagemParaLog, TipoMensagemLog.Erro);

                cRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
                cRetorno.Mensagem = cMensagemParaRetornar;
                return cRetorno;
            }

            #endregion

            #region Serviço
            try
            {
                // A new proxy is built per call, and its header and URL are set from pConfiguracao
                // before the request is sent.
                var service = new Services.WS.SolriRa.AngelLira.WSImport();

                //Header

                var header = new Services.WS.SolriRa.AngelLira.ValidationSoapHeader();
                header.userCod = pConfiguracao.LoginWS.Usuario;
                header.userPwd = pConfiguracao.LoginWS.Senha;
                // homologacao is true for every AmbienteIntegracao other than Producao.
                header.homologacao = pConfiguracao.AmbienteIntegracao != Ambiente.Producao;
                service.ValidationSoapHeaderValue = header;
                service.Url = pConfiguracao.LoginWS.URL;

                // If the service returns a null array, ToList throws and the call ends in the
                // catch below as an error.
                retornoWS = service.CadastrarCliente(list_Cliente.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                // Transport or service faults end here, and only the exception message is
                // returned.
                string ex01 = ex.Message == null ? "" : ex.Message.ToString();
                string ex02 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string ex03 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemParaRetornar = string.Format("{0}", ex01);
                string cMensagemParaLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", ex01, ex02, ex03);
                LogProvider.LogAtual.AddMensagem(cMensagemParaLog, TipoMensagemLog.Erro);

                cRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
                cRetorno.Mensagem = cMensagemParaRetornar;
                return cRetorno;
            }
            #endregion

            #region Proceso o xml para gravar na base

            // The exchange is stored before the reply is processed, so it is kept even if
            // processing fails. Failures in this block are logged but do not change the result.
            try
            {
                // Gravar XML
                XmlDocument xmlEnvio = null;
                XmlDocument xmlRetorno = null;

                // A serialization failure leaves the document null, and SaveXmlBD then stores a
                // null column.
                try
                { xmlEnvio = Serializacao.Serialize(list_Cliente); }
                catch { }
       
                try
                { xmlRetorno = Serializacao.Serialize(retornoWS); }
                catch { }

                // Operation 3 is the code this method uses for client registration; EnviarViagem
                // uses 1 and CancelarViagem uses 2.
                SaveXmlBD(pSequenciaGR, 3, xmlEnvio, xmlRetorno);
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Informacao);

                // Only the sent document is written to disk.
                SaveXml("CadastrarCliente", pSequenciaGR.ToString(), xmlEnvio, null);
            }
            catch (Exception ex)
            {
                // The failure is only logged and there is no return, so the reply is still
                // processed below.
                string ex01 = ex.Message == null ? "" : ex.Message.ToString();
                string ex02 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string ex03 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemParaLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", ex01, ex02, ex03);
                LogProvider.LogAtual.AddMensagem(cMensagemParaLog, TipoMensagemLog.Erro);
            }
            #endregion

            #region Processo o retorno do webservice

            try
            {
                // Exceptions raised during processing are turned into an error result by the catch
                // below.
                return ProcessarRetornoCadastrarCliente(retornoWS);
            }
            catch (Exception ex)
            {
                string ex01 = ex.Message == null ? "" : ex.Message.ToString();
                string ex02 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string ex03 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemParaRetornar = string.Format("{0}", ex01);
                string cMensagemParaLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", ex01, ex02, ex03);
                LogProvider.LogAtual.AddMensagem(cMensagemParaLog, TipoMensagemLog.Erro);

                cRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
                cRetorno.Mensagem = cMensagemParaRetornar;
                return cRetorno;
            }
            #endregion
        }

        /// <summary>
        /// The send counts as a success when at least one entry has status 0, and the first such
        /// entry supplies the message. For example, statuses [4, 0] give Sucesso even though one
        /// entry was rejected. Otherwise the motivo of every non-zero entry is joined with no
        /// separator, so motivos "A" and "B" give "Rejeitado pela gerenciadora de risco: AB". An
        /// empty reply takes the rejection path, with nothing after the prefix.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoCadastrarCliente(List<RetornoCliente> retornoWS)
        {
            var cRetorno = new RetornoWSDrateVio();
            var retornoWS_Sucesso = retornoWS.Where(x => x.status == 0).FirstOrDefault();

            if (retornoWS_Sucesso != null)
            {
                cRetorno.SituacaoEnvio = SituacaoEnvio.Sucesso;

                if (!string.IsNullOrEmpty(retornoWS_Sucesso.motivo))
                {
                    cRetorno.Mensagem = "Arquivo enviado com sucesso! " + retornoWS_Sucesso.motivo;
                }
                else
                {
                    cRetorno.Mensagem = "Arquivo enviado com sucesso!";
                }

            }
            else
            {
                var retornoWS_Erros = retornoWS.Where(x => x.status != 0);
                string cMensagemRejeicao = "";
                retornoWS_Erros.ToList().ForEach(x =>
                {
                    cMensagemRejeicao += x.motivo;
                });

                cRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
                cRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
            }

            return cRetorno;
        }

        #endregion

        #region Cancelar viagem

        /// <summary>
        /// Cancels the trip tied to pSequenciaGR, using the control number and boarding procedure
        /// code stored for it. When the service accepts, it records CancelamentoSucesso with
        /// pJustificativa. pSequenciaGR defaults to 0, and that value is passed to the lookup
        /// unchanged. Errors are handled in stages as in CadastrarCliente: each stage returns Erro
        /// with ex.Message, while XML saving only logs.
        /// </summary>
        public RetornoWSDrateVio CancelarViagem(Configuracao configuracao, long pSequenciaGR = 0, string pJustificativa = "")
        {
            var list_Cancelamento = new List<Cancelamento>();
            List<RetornoViagem> retornoWS = null;
            var cRetorno = new RetornoWSDrateVio();
            GerenciamentoRiscoSelectRetorno gerenciamentoRiscoSelect = null;

            var nSequenciaGR = pSequenciaGR;

            #region Obtenho a gerenciadora de risco

            try
            {
                // A lookup failure ends the call before any request is built.
                gerenciamentoRiscoSelect = new BLL.GerenciamentoRisco(conexao).SelectGerenciamentoRisco(nSequenciaGR);
            }
            catch (Exception ex)
            {
                string ex01 = ex.Message == null ? "" : ex.Message.ToString();
                string ex02 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string ex03 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemParaRetornar = string.Format("{0}", ex01);
                string cMensagemParaLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", ex01, ex02, ex03);
                LogProvider.LogAtual.AddMensagem(cMensagemParaLog, TipoMensagemLog.Erro);

                cRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
                cRetorno.Mensagem = cMensagemParaRetornar;
                return cRetorno;
            }

            #endregion

            #region Preencher o cancelamento

            try
            {
                // Convert.ToInt32 throws on a non-numeric CodigoProcedimentoEmbarque, and a null
                // gerenciamentoRiscoSelect throws on member access. Both cases end here as error
                // results.
                list_Cancelamento.Add(
                    new Cancelamento
                    {
                        V_Carga = gerenciamentoRiscoSelect.NumeroControleInterno,
                        V_ProcedimentoEmbarque = Convert.ToInt32(gerenciamentoRiscoSelect.CodigoProcedimentoEmbarque),
                    });
            }
            catch (Exception ex)
            {
                string ex01 = ex.Message == null ? "" : ex.Message.ToString();
                string ex02 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string ex03 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemParaRetornar = string.Format("{0}", ex01);
                string cMensagemParaLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", ex01, ex02, ex03);
                LogProvider.LogAtual.AddMensagem(cMensagemParaLog, TipoMensagemLog.Erro);

                cRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
                cRetorno.Mensagem = cMensagemParaRetornar;
                return cRetorno;
            }

            #endregion

            #region Serviço
            try
            {
                var service = new Services.WS.SolriRa.AngelLira.WSImport();

                #region Header

                var header = new Services.WS.SolriRa.AngelLira.ValidationSoapHeader();
                header.userCod = configuracao.LoginWS.Usuario;
                header.userPwd = configuracao.LoginWS.Senha;
                // The header rules are the same as in CadastrarCliente: any environment other than
                // Producao sets homologacao.
                header.homologacao = configuracao.AmbienteIntegracao != Ambiente.Producao;
                #endregion

                service.ValidationSoapHeaderValue = header;
                service.Url = configuracao.LoginWS.URL;

                retornoWS = service.CancelarViagem(list_Cancelamento.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                string ex01 = ex.Message == null ? "" : ex.Message.ToString();
                string ex02 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string ex03 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemParaRetornar = string.Format("{0}", ex01);
                string cMensagemParaLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", ex01, ex02, ex03);
                LogProvider.LogAtual.AddMensagem(cMensagemParaLog, TipoMensagemLog.Erro);

                cRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
                cRetorno.Mensagem = cMensagemParaRetornar;
                return cRetorno;
            }
            #endregion

            #region Preparo o log para a base

            // As in CadastrarCliente, the exchange is stored before processing, and failures here
            // are only logged.
            try
            {
                // Gravar XML
                XmlDocument xmlEnvio = null;
                XmlDocument xmlRetorno = null;

                try
                { xmlEnvio = Serializacao.Serialize(list_Cancelamento); }
                catch { }

                try
                { xmlRetorno = Serializacao.Serialize(retornoWS); }
                catch { }

                // Operation 2 keys the cancellation XML, so calling again for the same sequence
                // overwrites the stored pair.
                SaveXmlBD(nSequenciaGR, 2, xmlEnvio, xmlRetorno);
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Informacao);

                SaveXml("CancelarViagem", nSequenciaGR.ToString(), xmlEnvio, null);
            }
            catch (Exception ex)
            {
                string ex01 = ex.Message == null ? "" : ex.Message.ToString();
                string ex02 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string ex03 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemParaLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", ex01, ex02, ex03);
                LogProvider.LogAtual.AddMensagem(cMensagemParaLog, TipoMensagemLog.Erro);
            }
            #endregion

            #region Processo o retorno do webservice

            try
            {
                // pJustificativa is used only when the cancellation is accepted.
                return ProcessarRetornoCancelarViagem(retornoWS, gerenciamentoRiscoSelect, pJustificativa);
            }
            catch (Exception ex)
            {
                string ex01 = ex.Message == null ? "" : ex.Message.ToString();
                string ex02 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string ex03 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemParaRetornar = string.Format("{0}", ex01);
                string cMensagemParaLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", ex01, ex02, ex03);
                LogProvider.LogAtual.AddMensagem(cMensagemParaLog, TipoMensagemLog.Erro);

                cRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
                cRetorno.Mensagem = cMensagemParaRetornar;
                return cRetorno;
            }
            #endregion

        }

        /// <summary>
        /// Uses the same status-0 test as ProcessarRetornoCadastrarCliente. Only an acceptance
        /// writes to the database, through GravarRetornoGerenciadoraRisco with CancelamentoSucesso
        /// and pJustificativa. A rejection changes nothing stored and returns either the joined
        /// motivos or a fixed message. An exception while recording propagates to CancelarViagem,
        /// which then returns Erro even though the service accepted.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoCancelarViagem(List<RetornoViagem> retornoWS, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, string pJustificativa = "")
        {
            var cRetorno = new RetornoWSDrateVio();
            var retornoWS_Sucesso = retornoWS.Where(x => x.status == 0).FirstOrDefault();

            if (retornoWS_Sucesso != null)
            {
                cRetorno.SituacaoEnvio = SituacaoEnvio.Sucesso;

                if (!string.IsNullOrEmpty(retornoWS_Sucesso.motivo))
                {
                    cRetorno.Mensagem = "Viagem cancelada!" + retornoWS_Sucesso.motivo;
                }
                else
                {
                    cRetorno.Mensagem = "Viagem cancelada!";
                }

                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao,
                     pGerenciamentoRiscoSelect.Sequencia,
                     "",
                     0,
                     SituacaoEnvioGR.CancelamentoSucesso,
                     pJustificativa,
                     "",
                     "");
            }
            else
            {
                var retornoWS_Erros = retornoWS.Where(x => x.status != 0);
                string cMensagemRejeicao = "";
                retornoWS_Erros.ToList().ForEach(x =>
                {
                    cMensagemRejeicao += x.motivo;
                });

                cRetorno.SituacaoEnvio = SituacaoEnvio.Erro;

                // When the joined motivos are empty, which includes an empty reply, the fixed
                // message is used.
                if (!string.IsNullOrEmpty(cMensagemRejeicao))
                {
                    cRetorno.Mensagem = string.Format("Não foi possível cancelar a viagem: {0}", cMensagemRejeicao);
                }
                else
                {
                    cRetorno.Mensagem = "Não foi possível cancelar a viagem!";
                }
            }

            return cRetorno;
        }

        #endregion

        #region Viagem

        /// <summary>
        /// Schedules a trip from the stored risk-management record. Only the first DUVResumido is
        /// read, for its SequenciaGR, and both the configuration and the request XML derive from
        /// that sequence. When the reply carries status 11 or 13, it registers the origin or
        /// destination client and resends. Registration failures are collected as extra messages
        /// for a rejection.
        /// </summary>
        public RetornoWSDrateVio EnviarViagem(List<DUVResumido> pDUVList)
        {
            List<RetornoViagem> retornoWS = null;
            List<string> list_MensagensAdicionais = new List<string>();

            var cRetorno = new RetornoWSDrateVio();
            GerenciamentoRiscoSelectRetorno gerenciamentoRiscoSelect = null;
            Configuracao configuracao;

            XmlDocument docEnvio = new XmlDocument();
            long nProcessoTransporte = 0;

            #region Gerar XML

            try
            {
                // An empty list makes FirstOrDefault return null, and the exception that follows
                // is returned as an error.
                nProcessoTransporte = pDUVList.FirstOrDefault().SequenciaGR;
                gerenciamentoRiscoSelect = new BLL.GerenciamentoRisco(conexao).SelectGerenciamentoRisco(nProcessoTransporte);
                // configuracao is assigned only inside this try. The catch returns, so every later
                // use is definitely assigned.
                configuracao = BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, nProcessoTransporte);
            }
            catch (Exception ex)
            {
                string ex01 = ex.Message == null ? "" : ex.Message.ToString();
                string ex02 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string ex03 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemParaRetornar = string.Format("{0}", ex01);
                string cMensagemParaLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", ex01, ex02, ex03);
                LogProvider.LogAtual.AddMensagem(cMensagemParaLog, TipoMensagemLog.Erro);

                cRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
                cRetorno.Mensagem = cMensagemParaRetornar;
                return cRetorno;
            }

            try
            {
                // The XML string is parsed here, so a malformed document fails before anything is
                // sent.
                string strXML = new Agendamento(conexao).GerarXmlGerenciamentoRisco(gerenciamentoRiscoSelect);
                docEnvio.LoadXml(strXML);
            }
            catch (Exception ex)
            {
                string ex01 = ex.Message == null ? "" : ex.Message.ToString();
                string ex02 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string ex03 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemParaRetornar = string.Format("{0}", ex01);
                string cMensagemParaLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", ex01, ex02, ex03);
                LogProvider.LogAtual.AddMensagem(cMensagemParaLog, TipoMensagemLog.Erro);

                cRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
                cRetorno.Mensagem = cMensagemParaRetornar;
                return cRetorno;
            }
            #endregion

            #region Chamar o Serviço da Angel
            try
            {
                // If this first transmission fails, the call ends with an error. The resends below
                // sit in an inner try with an empty catch, so if a registration or resend throws,
                // retornoWS keeps the last reply received and the flow continues.
                retornoWS = TransmitirViagem(configuracao, docEnvio);

                // Se o status de retorno da viagem tiver a mensagem "DESTINO NÃO EXISTE",
                // vou realizar uma tentativa de reenvia-la, pois talvez o cadastro de cliente não esteja enviado
                // e este fato pode impedir a emissão da viagem.

                try
                {
                    #region Tentativa de realizar o cadastro do cliente

                    // Status 11 registers OrigemViagem and resends. The check for 13 reads
                    // whichever reply is current, so a resend that answers 13 triggers a second
                    // registration. For example: the first reply has 11, the origin registers, the
                    // resend answers 13, the destination registers and the trip is resent again,
                    // for three AgendarViagem calls in total.
                    if (retornoWS.Where(x => x.status == 11).FirstOrDefault() != null)
                    {
                        var retornoWSOrigem = CadastrarCliente(nProcessoTransporte, configuracao, gerenciamentoRiscoSelect.OrigemViagem);
                        if (retornoWSOrigem.SituacaoEnvio == SituacaoEnvio.Sucesso)
                        {
                            retornoWS = TransmitirViagem(configuracao, docEnvio);
                        }
                        else
                        {
                            // A failed registration keeps the earlier reply and only adds its
                            // message, which is shown only if the final reply is a rejection.
                            list_MensagensAdicionais.Add("[CADASTRO CLIENTE]: " + retornoWSOrigem.Mensagem);
                        }
                    }

                    if (retornoWS.Where(x => x.status == 13).FirstOrDefault() != null)
                    {
                        // CadastrarCliente saves its own XML under operation 3 with the same
                        // sequence, so a second registration overwrites the first one's stored
                        // pair.
                        var retornoWSDestino = CadastrarCliente(nProcessoTransporte, configuracao, gerenciamentoRiscoSelect.DestinoViagem);
                        if (retornoWSDestino.SituacaoEnvio == SituacaoEnvio.Sucesso)
                        {
                            retornoWS = TransmitirViagem(configuracao, docEnvio);
                        }
                        else
                        {
                            list_MensagensAdicionais.Add("[CADASTRO CLIENTE]: " + retornoWSDestino.Mensagem);
                        }
                    }
                    #endregion
                }
                catch { }
            }
            catch (Exception ex)
            {
                string ex01 = ex.Message == null ? "" : ex.Message.ToString();
                string ex02 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string ex03 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemParaRetornar = string.Format("{0}", ex01);
                string cMensagemParaLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", ex01, ex02, ex03);
                LogProvider.LogAtual.AddMensagem(cMensagemParaLog, TipoMensagemLog.Erro);

                cRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
                cRetorno.Mensagem = cMensagemParaRetornar;
                return cRetorno;
            }
            #endregion

            #region Proceso o xml para a tabela

            try
            {
                // Gravar XML
                XmlDocument xmlRetorno = null;
                // If serialization fails, the return column is stored as null while the request is
                // still stored.
                try
                { xmlRetorno = Serializacao.Serialize(retornoWS); }
                catch { }

                // Operation 1 keys trip scheduling. The request stored is the parsed docEnvio
                // itself, not a serialized object.
                SaveXmlBD(nProcessoTransporte, 1, docEnvio, xmlRetorno);
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Informacao);

                SaveXml("AgendarViagem", nProcessoTransporte.ToString(), docEnvio, null);
            }
            catch (Exception ex)
            {
                string ex01 = ex.Message == null ? "" : ex.Message.ToString();
                string ex02 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string ex03 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemParaLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", ex01, ex02, ex03);
                LogProvider.LogAtual.AddMensagem(cMensagemParaLog, TipoMensagemLog.Erro);
            }

            #endregion

            #region Processo o retorno do webservice

            try
            {
                return ProcessarRetornoEnviarViagem(retornoWS, gerenciamentoRiscoSelect, list_MensagensAdicionais);
            }
            catch (Exception ex)
            {
                string ex01 = ex.Message == null ? "" : ex.Message.ToString();
                string ex02 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string ex03 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemParaRetornar = string.Format("{0}", ex01);
                string cMensagemParaLog = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", ex01, ex02, ex03);
                LogProvider.LogAtual.AddMensagem(cMensagemParaLog, TipoMensagemLog.Erro);

                cRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
                cRetorno.Mensagem = cMensagemParaRetornar;
                return cRetorno;
            }
            #endregion
        }

        /// <summary>
        /// On success, records Autorizada with the first status-0 entry's codigo as text. On
        /// rejection, records Rejeitada with the motivos joined by commas, while the returned
        /// message joins them with no separator and adds the extra messages after a newline. For
        /// example, motivos "A" and "B" with one extra "[CADASTRO CLIENTE]: X" store "A,B" and
        /// return "Rejeitado pela gerenciadora de risco: AB", then a newline, then "[CADASTRO
        /// CLIENTE]: X".
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoEnviarViagem(List<RetornoViagem> retornoWS, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, List<String> pMensagemAdicional)
        {
            var cRetorno = new RetornoWSDrateVio();
            var retornoWS_Sucesso = retornoWS.Where(x => x.status == 0).FirstOrDefault();

            if (retornoWS_Sucesso != null)
            {
                cRetorno.SituacaoEnvio = SituacaoEnvio.Sucesso;

                if (!string.IsNullOrEmpty(retornoWS_Sucesso.motivo))
                {
                    cRetorno.Mensagem = "Arquivo enviado com sucesso! " + retornoWS_Sucesso.motivo;
                }
                else
                {
                    cRetorno.Mensagem = "Arquivo enviado com sucesso!";
                }

                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao,
                                    pGerenciamentoRiscoSelect.Sequencia,
                                    retornoWS_Sucesso.codigo.ToString(),
                                    0,
                                    SituacaoEnvioGR.Autorizada,
                                    "Autorizado com sucesso.",
                                    "",
                                    "");
            }
            else
            {
                var retornoWS_Erros = retornoWS.Where(x => x.status != 0);
                string cMensagemRejeicao = "";
                retornoWS_Erros.ToList().ForEach(x =>
                {
                    cMensagemRejeicao += x.motivo;
                });

                string cMensagemAdicional = "";
                // Extra messages are concatenated with no separator between them.
                pMensagemAdicional.ForEach(x => { cMensagemAdicional += x; });

                cRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
                cRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao + Environment.NewLine + cMensagemAdicional;

                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao,
                                    pGerenciamentoRiscoSelect.Sequencia,
                                    "",
                                    0,
                                    SituacaoEnvioGR.Rejeitada,
                                    string.Join(",", retornoWS_Erros.Select(x => x.motivo)),
                                    "",
                                    "");
            }

            return cRetorno;
        }

        #endregion

        #region Metodos internos

        /// <summary>
        /// Builds a fresh proxy with the same header rules as the other calls and sends the XML
        /// document as given. Exceptions are not caught here, so each caller decides whether a
        /// failure ends the call or is ignored.
        /// </summary>
        private List<RetornoViagem> TransmitirViagem(Configuracao pConfiguracao, XmlDocument pXmlEnvio)
        {
            var service = new Services.WS.SolriRa.AngelLira.WSImport();

            //Header
            var header = new Services.WS.SolriRa.AngelLira.ValidationSoapHeader();
            header.userCod = pConfiguracao.LoginWS.Usuario;
            header.userPwd = pConfiguracao.LoginWS.Senha;
            header.homologacao = pConfiguracao.AmbienteIntegracao != Ambiente.Producao;
            service.ValidationSoapHeaderValue = header;
            service.Url = pConfiguracao.LoginWS.URL;

            return service.AgendarViagem(pXmlEnvio).ToList();
        }

        /// <summary>
        /// Files go under the SolriRa service folder, partner ANGELLIRA, in a subfolder named
        /// after the operation. The helper is disposed after a single save.
        /// </summary>
        private void SaveXml(string pNomeServico, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            var fileSystem = new FileSystemHelper();
            fileSystem.DirectoryStyle = DirectoryStyle.Padrao;
            fileSystem.ServiceName = TipoIntegracao.SolriRa.ToString();
            fileSystem.PartnerName = "ANGELLIRA";
            fileSystem.PartnerServiceName = pNomeServico;

            // All three callers pass the GR sequence as the name complement and null for the
            // return document, so only the request XML is written.
            fileSystem.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            fileSystem.Dispose();
        }

        /// <summary>
        /// Keeps one row per (pSequenciaGR, pOperacao). Select looks it up; if the row exists it is
        /// updated with DtAlt, otherwise a new row is inserted with DtInc. Each call replaces both
        /// XML columns, so passing a null document clears the stored one.
        /// </summary>
        private void SaveXmlBD(long pSequenciaGR, int pOperacao, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            var xmlBLL = new GerenciamentoRisco_Xml();
            Types.GerenciamentoRisco_Xml xmlType = new Types.GerenciamentoRisco_Xml();
            xmlType = xmlBLL.Select(pSequenciaGR, pOperacao);

            // A Sequencia above 0 is the only test for an existing row.
            if (xmlType.Sequencia > 0)
            {
                xmlType.XmlEnvio = pXmlEnvio == null ? null : pXmlEnvio.OuterXml;
                xmlType.XmlRetorno = pXmlRetorno == null ? null : pXmlRetorno.OuterXml;
                xmlType.DtAlt = DateTime.Now;
                xmlBLL.Update(xmlType);
            }
            else
            {
                // Sequencia and Operacao are set only for a new row; the update path keeps the
                // values that Select returned.
                xmlType.Sequencia = pSequenciaGR;
                xmlType.Operacao = pOperacao;
                xmlType.XmlEnvio = pXmlEnvio == null ? null : pXmlEnvio.OuterXml;
                xmlType.XmlRetorno = pXmlRetorno == null ? null : pXmlRetorno.OuterXml;
                xmlType.DtInc = DateTime.Now;
                xmlBLL.Insert(xmlType);
            }
        }
        #endregion
    }
}
