/*
 * Calls the e-frete web service for three operations on a freight contract (fetching its
 * transactions, fetching the vehicle's link for transport and rectifying the transport operation),
 * plus the login they rely on and a processor for the PDF response. Each operation loads the
 * contract, calls CarregarConfiguracao and then Login, builds a request, sends it through
 * PefService, turns the response into a RetornoWSAdministradora, saves both XML documents and
 * appends the messages to a RetornoWSDrateVio. The efretetoken field that Login writes decides
 * whether later requests carry a token or a client certificate. Configuracao.UrlWebService is set
 * before each call so the processors can record it when they serialize. Exceptions raised inside
 * each operation's try block are returned as an Excecao result with code 1 and are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics;

using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;
using DrateVio.Virtual.Services.WS.PEF.efrete;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.PEF;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    using PEF = DrateVio.Virtual.Types.PEF.PEF;
    using Helpers = DrateVio.Virtual.Util.Helpers;

    public partial class EFrete : BaseObject
    {
        #region Métodos Auxiliares

        /// <summary>
        /// Processa o retorno do ObterOperacaoTransportePdf
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoObterOperacaoTransportePdf(ObterOperacaoTransportePdfRequest envio, ObterOperacaoTransportePdfResponse retorno)
        {
            // The result is always tagged with the EFrete administrator, and each response yields
            // exactly one message.
            RetornoWSAdministradora retornoWSAdministradora = new RetornoWSAdministradora(Adiministradora.EFrete);
            MensagemRetorno mensagem = new MensagemRetorno();

            // The text is taken from Excecao.Mensagem even on success, so every response must
            // carry a non-null Excecao object.
            mensagem.Descricao = retorno.Excecao.Mensagem;

            // Only the Sucesso flag sets the message type: Informacao on success, Erro otherwise.
            if (retorno.Sucesso)
            {
                mensagem.Tipo = TipoMensagemRetorno.Informacao;
            }
            else
            {
                mensagem.Tipo = TipoMensagemRetorno.Erro;
            }
            retornoWSAdministradora.Mensagens.Add(mensagem);
            // Copies the PDF returned by the service so the caller can read it from EFretePdf.
            retornoWSAdministradora.EFretePdf = retorno.Pdf;


            // Appends the certificate serial and the endpoint URL to both serialized documents.
            // The URL is the value the caller stored in Configuracao.UrlWebService just before the
            // call.
            String[] complemento = new String[2] { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            // Callers cast ArquivoEnvio and ArquivoRetorno to XmlDocument for SaveXml, so
            // Serializacao.Serialize must return an XmlDocument here.
            retornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(envio, complemento);
            retornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(retorno, complemento);
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }

        #endregion

        #region ObterTransacoes

        /// <summary>
        /// Obtem as transações dos CIOTs do Emissor PEF
        /// </summary>
        /// <returns>Retorno da operação.</returns>
        public RetornoWSDrateVio ObterTransacoes(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pSequencia)
        {
            // Starts as a RetornoWSDrateVio built with true, using the instance's group and
            // company. The contract sequence is filled in on the next line.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = this.grupo, EmpresaPEF = this.empresa, SequenciaPEF = 0 };
            // Converts the payable's keys (group, company, branch, unit, sequence) into the PEF
            // contract sequence. This lookup and the contract load after it sit outside the try,
            // so their exceptions reach the caller.
            retorno.SequenciaPEF = BLL.ContaAPagar.ObterSequenciaPEF(pelvivioConnection, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);

            PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, this.grupo, this.empresa, retorno.SequenciaPEF);

            try
            {
                // For a free emission the result is marked Concluido with its own message, but
                // execution goes on. The later messages are appended after this text, because
                // MensagemCompleta is extended with +=.
                if (pef.EfreteEmissaoGratuita == 1)
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Concluido;
                    retorno.MensagemCompleta = "Emissão gratuita pagamento é por conta do cliente.";
                }

                // Must run before Login, because Login reads Configuracao.Login and the URL
                // lookups read Configuracao.AmbienteEmissao.
                CarregarConfiguracao(pef);
                // The Login result is ignored here. Only its side effect on efretetoken matters,
                // and an exception thrown by Login is handled by the catch below.
                Login(pef.SequenciaPEF, (Int32)pef.Administradora);

                #region Envio
                // Built after Login so the request can pick up the token Login just stored.
                ObterTransacoesRequest envio = GerarXmlObterTransacoes(pef);

                using (PefService pefService = new PefService())
                {
                    // An empty token means certificate mode: either no user and password are
                    // configured, or the login gave no token. The client certificate is then
                    // attached in its place.
                    if (String.IsNullOrEmpty(this.efretetoken))
                    {
                        pefService.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    pefService.Proxy = Helpers.Network.CreateWebProxy(proxy);
                    // The endpoint is resolved per environment using the Emissao operation. Login
                    // uses the Login operation instead.
                    pefService.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Types.PEF.Enums.Adiministradora.EFrete, Configuracao.AmbienteEmissao, Types.PEF.Enums.Operacao.Emissao);
                    // Stored so ProcessarRetornoObterTransacoes can write this URL into the saved
                    // XML documents.
                    Configuracao.UrlWebService = pefService.Url;
                    ObterTransacoesResponse resposta = pefService.ObterTransacoes(envio);
                    #endregion

                    #region Retorno
                    // The five payable keys are passed through to the processor.
                    RetornoWSAdministradora retornoAdiministradora = ProcessarRetornoObterTransacoes(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, envio, resposta);
                    // Both documents are saved under the operation name and the contract sequence,
                    // before any message handling.
                    SaveXml("ObterTransacoes", retorno.SequenciaPEF.ToString(), (XmlDocument)retornoAdiministradora.ArquivoEnvio, (XmlDocument)retornoAdiministradora.ArquivoRetorno);
                    // The status code is converted from the StatusParcelaConsultada of the
                    // processed return.
                    retorno.CodigoSituacaoDrateVio = Convert.ToInt32(retornoAdiministradora.StatusParcelaConsultada);
                    // The message descriptions are joined with no separator. For example, "A"
                    // followed by "B" becomes "AB".
                    retornoAdiministradora.Mensagens.ForEach(delegate(MensagemRetorno x)
                    {
                        retorno.MensagemCompleta += x.Descricao;
                    });
                    // Concluido means only that the call finished. A business error from the
                    // service still arrives here, carried as an Erro message.
                    retorno.SituacaoEnvio = SituacaoEnvio.Concluido;

                    #endregion Retorno
                }
            }
            catch (Exception e)
            {
                // Every failure in this block sets Excecao with code 1. The exception message
                // replaces any text collected so far.
                retorno.SituacaoEnvio = SituacaoEnvio.Excecao;
                retorno.CodigoSituacaoDrateVio = 1; //Erro
                retorno.MensagemCompleta = e.Message;
                // Console.Read is called only in an interactive session, where it blocks until
                // input arrives on the console, so the error is written to the log only after
                // that read returns.
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);
                if (Environment.UserInteractive)
                    Console.Read();
                // The message and the stack trace are logged as two separate error lines.
                pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }

            return retorno;
        }

        /// <summary>
        /// Builds the transaction query for a single CIOT of a single head-office CNPJ.
        /// </summary>
        private ObterTransacoesRequest GerarXmlObterTransacoes(PEF pef)
        {
            ObterTransacoesRequest obterTransacoesRequest = new ObterTransacoesRequest();
            // In certificate mode the Token property is left unset rather than set to an empty
            // value.
            if (!String.IsNullOrEmpty(this.efretetoken))
            {
                obterTransacoesRequest.Token = this.efretetoken;
            }
            // Every request identifies the integrator with efreteHash and uses version 1.
            obterTransacoesRequest.Integrador = efreteHash;
            obterTransacoesRequest.Versao = 1;

            // The start date is the current local time when the request is built.
            obterTransacoesRequest.DataInicial = System.DateTime.Now;
            // CnpjFilialMatriz has to convert to Int64. The result is sent as a one-element array.
            obterTransacoesRequest.MatrizCNPJ = new List<Int64> { Convert.ToInt64(pef.CnpjFilialMatriz) }.ToArray();
            // Only the contract's own CIOT number is queried, as a one-element array.
            obterTransacoesRequest.CIOTs = new List<String> { pef.NumeroCIOTAdministradoraPef }.ToArray();


            return obterTransacoesRequest;
        }

        /// <summary>
        /// Processa o retorno do ObterTransacoes
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoObterTransacoes(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pSequencia, ObterTransacoesRequest envio, ObterTransacoesResponse retorno)
        {
            // Works the same way as the PDF processor, but does not read any payload from the
            // response beyond the exception text and Sucesso.
            RetornoWSAdministradora retornoWSAdministradora = new RetornoWSAdministradora(Adiministradora.EFrete);

            MensagemRetorno mensagem = new MensagemRetorno();

            mensagem.Descricao = retorno.Excecao.Mensagem;

            if (retorno.Sucesso)
            {
                mensagem.Tipo = TipoMensagemRetorno.Informacao;
            }
            else
            {
                mensagem.Tipo = TipoMensagemRetorno.Erro;
            }

            retornoWSAdministradora.Mensagens.Add(mensagem);

            // Records the certificate serial and the URL stored before the call, so each saved
            // file shows which credential and endpoint were used.
            String[] complemento = new String[2] { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            retornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(envio, complemento);
            retornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(retorno, complemento);
            retornoWSAdministradora.TagRetorno = null;


            return retornoWSAdministradora;
        }

        #endregion

        #region ObterVinculoParaTransporte

        /// <summary>
        /// Obtém o vínculo para transporte
        /// </summary>
        /// <returns>Retorno da operação.</returns>
        public RetornoWSDrateVio ObterVinculoParaTransporte(Int64 pSequenciaPEF)
        {
            // The contract is loaded outside the try, so a failure while loading goes to the
            // caller and does not become an Excecao result.
            PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF);
            // The group, company and sequence are copied from the loaded contract, not from the
            // instance fields.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };

            try
            {
                // Same order as the other operations: configuration, login, then the request that
                // may carry the token.
                CarregarConfiguracao(pef);
                Login(pef.SequenciaPEF, (Int32)pef.Administradora);

                #region Envio
                ObterVinculoParaTransporteRequest envio = GerarXmlObterVinculoParaTransporte(pef);

                using (PefService pefService = new PefService())
                {
                    // Without a token, authentication falls back to the configured client
                    // certificate.
                    if (String.IsNullOrEmpty(this.efretetoken))
                    {
                        pefService.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    pefService.Proxy = Helpers.Network.CreateWebProxy(proxy);
                    pefService.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Types.PEF.Enums.Adiministradora.EFrete, Configuracao.AmbienteEmissao, Types.PEF.Enums.Operacao.Emissao);
                    // Stored so the processor can include this URL when it serializes the
                    // documents.
                    Configuracao.UrlWebService = pefService.Url;
                    ObterVinculoParaTransporteResponse resposta = pefService.ObterVinculoParaTransporte(envio);
                    #endregion Envio

                    #region Retorno
                    // CodigoSituacaoDrateVio is not set on the success path of this operation.
                    RetornoWSAdministradora retornoAdiministradora = ProcessarRetornoObterVinculoParaTransporte(envio, resposta);
                    SaveXml("ObterVinculoParaTransporte", pSequenciaPEF.ToString(), (XmlDocument)retornoAdiministradora.ArquivoEnvio, (XmlDocument)retornoAdiministradora.ArquivoRetorno);
                    retornoAdiministradora.Mensagens.ForEach(delegate(MensagemRetorno x)
                    {
                        retorno.MensagemCompleta += x.Descricao;
                    });
                    // This status records only that the exchange finished; any failure reported by
                    // the service stays in the appended message text.
                    retorno.SituacaoEnvio = SituacaoEnvio.Concluido;

                    #endregion Retorno
                }
            }
            catch (Exception e)
            {
                // Same handling as ObterTransacoes: Excecao, code 1, console output, an optional
                // wait for console input, then two log lines.
                retorno.SituacaoEnvio = SituacaoEnvio.Excecao;
                retorno.CodigoSituacaoDrateVio = 1; //Erro
                retorno.MensagemCompleta = e.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);
                if (Environment.UserInteractive)
                    Console.Read();
                pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }

            return retorno;
        }

        /// <summary>
        /// Gera a solicitação de vínculo para transporte
        /// </summary>
        /// <returns>Solicitação de vínculo para transporte.</returns>
        private ObterVinculoParaTransporteRequest GerarXmlObterVinculoParaTransporte(PEF pef)
        {
            // The contract's vehicle and the RNTRC of the contracted party it must be bound to.
            ObterVinculoParaTransporteRequest obterVinculoParaTransporteRequest = new ObterVinculoParaTransporteRequest();
            if (!String.IsNullOrEmpty(this.efretetoken))
                obterVinculoParaTransporteRequest.Token = this.efretetoken;
            obterVinculoParaTransporteRequest.Integrador = efreteHash;
            obterVinculoParaTransporteRequest.Versao = 1;
            obterVinculoParaTransporteRequest.Placa = pef.PlacaVeiculo;
            // The contracted party's RNTRC has to be numeric, because it is converted to Int64.
            obterVinculoParaTransporteRequest.RNTRC = Convert.ToInt64(pef.Contratado.NumeroRntrc);

            return obterVinculoParaTransporteRequest;
        }

        /// <summary>
        /// Processa o retorno do ObterVinculoParaTransporte
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoObterVinculoParaTransporte(ObterVinculoParaTransporteRequest envio, ObterVinculoParaTransporteResponse retorno)
        {
            RetornoWSAdministradora retornoWSAdministradora = new RetornoWSAdministradora(Adiministradora.EFrete);

            MensagemRetorno mensagem = new MensagemRetorno();

            mensagem.Descricao = retorno.Excecao.Mensagem;

            if (retorno.Sucesso)
            {
                mensagem.Tipo = TipoMensagemRetorno.Informacao;
            }
            else
            {
                mensagem.Tipo = TipoMensagemRetorno.Erro;
            }


            retornoWSAdministradora.Mensagens.Add(mensagem);

            String[] complemento = new String[2] { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            retornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(envio, complemento);
            retornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(retorno, complemento);
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }
        #endregion

        #region RetificarOperacaoTransporte
        /// <summary>
        /// Retifica a operação de transporte
        /// </summary>
        /// <returns>Retorno da operação.</returns>
        public RetornoWSDrateVio RetificarOperacaoTransporte(Int64 pSequenciaPEF)
        {
            // Loaded before the try, so errors while loading the contract reach the caller
            // unhandled.
            PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF);
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };

            try
            {
                // Configuration must be loaded before Login, which reads the user and password
                // from it.
                CarregarConfiguracao(pef);
                Login(pef.SequenciaPEF, (Int32)pef.Administradora);

                #region Envio
                RetificarOperacaoTransporteRequest envio = GerarXmlRetificarOperacaoTransporte(pef);

                using (PefService pefService = new PefService())
                {
                    if (String.IsNullOrEmpty(this.efretetoken))
                    {
                        pefService.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    pefService.Proxy = Helpers.Network.CreateWebProxy(proxy);
                    pefService.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Types.PEF.Enums.Adiministradora.EFrete, Configuracao.AmbienteEmissao, Types.PEF.Enums.Operacao.Emissao);
                    Configuracao.UrlWebService = pefService.Url;
                    RetificarOperacaoTransporteResponse resposta = pefService.RetificarOperacaoTransporte(envio);
                    #endregion

                    #region Retorno
                    // Turns the response into a message and the XML documents, which are saved
                    // next.
                    RetornoWSAdministradora retornoAdiministradora = ProcessarRetornoRetificarOperacaoTransporte(envio, resposta);
                    SaveXml("RetificarOperacaoTransporte", pSequenciaPEF.ToString(), (XmlDocument)retornoAdiministradora.ArquivoEnvio, (XmlDocument)retornoAdiministradora.ArquivoRetorno);
                    // Passes the processed return to the business layer under
                    // TipoProcessamento.RetificarPdf, keyed by the instance's group and company
                    // and this sequence. This happens before the messages are copied and before
                    // the status is set to Concluido.
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pSequenciaPEF), Types.PEF.Enums.TipoProcessamento.RetificarPdf, retornoAdiministradora, true);
                    // All message descriptions are joined into MensagemCompleta in their original
                    // order, with no separator.
                    retornoAdiministradora.Mensagens.ForEach(delegate(MensagemRetorno x)
                    {
                        retorno.MensagemCompleta += x.Descricao;
                    });
                    retorno.SituacaoEnvio = SituacaoEnvio.Concluido;

                    #endregion Retorno
                }
            }
            catch (Exception e)
            {
                // Any exception from login, the request, the call or the business-layer processing
                // ends here with code 1.
                retorno.SituacaoEnvio = SituacaoEnvio.Excecao;
                retorno.CodigoSituacaoDrateVio = 1; //Erro
                retorno.MensagemCompleta = e.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);
                if (Environment.UserInteractive)
                    Console.Read();
                pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }

            return retorno;
        }
        #region Funcoes Auxiliares
        /// <summary>
        /// Gera XML de Retificar Operacao Transporte para que possa
        /// ser utilizado em um novo endereço de Origem/Destino, num outro dia, etc
        /// </summary>
        /// <param name="pef"></param>
        /// <returns></returns>
        private RetificarOperacaoTransporteRequest GerarXmlRetificarOperacaoTransporte(PEF pef)
        {
            // Identifies the operation by the contract's CIOT number. The fields filled in
            // afterward depend on whether the contract is Agregado.
            RetificarOperacaoTransporteRequest retificarOperacaoTransporteRequest = new RetificarOperacaoTransporteRequest();

            // The token is sent only when Login produced one; certificate mode leaves it unset.
            if (!String.IsNullOrEmpty(this.efretetoken))
                retificarOperacaoTransporteRequest.Token = this.efretetoken;

            retificarOperacaoTransporteRequest.Integrador = efreteHash;
            retificarOperacaoTransporteRequest.Versao = 1;

            retificarOperacaoTransporteRequest.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;

            // An Agregado contract sends only the vehicle list. The route, dates, cargo and fee
            // fields are sent only in the other branch.
            if (pef.Agregado)
                retificarOperacaoTransporteRequest.Veiculos = this.Veiculos1(pef).ToArray();
            else
            {
                // Both branches build the same vehicle list from the tractor plate followed by up
                // to three trailer plates.
                retificarOperacaoTransporteRequest.Veiculos = this.Veiculos1(pef).ToArray();

                // A null IBGE city code leaves the municipality field unset, so a partial
                // rectification sends only the values that are present.
                if (pef.EnderecoOrigem.CodigoIbgeCidade != null)
                    retificarOperacaoTransporteRequest.CodigoMunicipioOrigem = pef.EnderecoOrigem.CodigoIbgeCidade.Value;

                if (pef.EnderecoDestino.CodigoIbgeCidade != null)
                    retificarOperacaoTransporteRequest.CodigoMunicipioDestino = pef.EnderecoDestino.CodigoIbgeCidade.Value;

                // The planned departure and arrival dates are copied only when they are present.
                if (pef.DtPrevisaoSaida != null)
                    retificarOperacaoTransporteRequest.DataInicioViagem = pef.DtPrevisaoSaida.Value;

                if (pef.DtPrevisaoChegada != null)
                    retificarOperacaoTransporteRequest.DataFimViagem = pef.DtPrevisaoChegada.Value;

                //CASO NAO TENHA O NATUREZAMERCADORIA NA TABELA DRATEVIO.MERCADORIA.NATUREZA PREENCHER PADRAO FIXO
                var ncm = pef.Documentos
                                .Select(doc => new
                                {
                                    NaturezaMercadoria = doc.NaturezaMercadoria
                                })
                            .Distinct();
                // The natureza code is used only when every document shares exactly one distinct
                // value. No documents, or two or more distinct values, give "0001". For example,
                // "1234" and "1234" give "1234", while "1234" and "5678" give "0001".
                var pDocumento = (ncm == null || ncm.Any() == false || ncm.Count() > 1) ? "0001" : ncm.FirstOrDefault().NaturezaMercadoria;

                // A single shared natureza that is null or empty leaves CodigoNCMNaturezaCarga
                // unset.
                if (!String.IsNullOrEmpty(pDocumento))
                {
                    // The string must parse as Int32, so "0001" is sent as 1.
                    retificarOperacaoTransporteRequest.CodigoNCMNaturezaCarga = Convert.ToInt32(pDocumento);
                }

                retificarOperacaoTransporteRequest.PesoCarga = pef.PesoTotalCarga;

                // The withdrawal count and value are sent only when the total withdrawal fee is
                // positive. For example, a total of 12.50 over 5 withdrawals sends
                // QuantidadeSaques 5 and ValorSaques 12.50, while a total of 0 sends neither.
                if (pef.ValorTotalTarifaSaque > 0)
                {
                    retificarOperacaoTransporteRequest.QuantidadeSaques = Convert.ToInt32(pef.QtdTransacaoTarifaSaque);
                    retificarOperacaoTransporteRequest.ValorSaques = pef.ValorTotalTarifaSaque;
                }

                // The same rule applies to transfers: both the count and the value are sent only
                // when the total transfer fee is greater than zero.
                if (pef.ValorTotalTarifaTransferencia > 0)
                {
                    retificarOperacaoTransporteRequest.QuantidadeTransferencias = Convert.ToInt32(pef.QtdTransacaoTarifaTransferencia);
                    retificarOperacaoTransporteRequest.ValorTransferencias = pef.ValorTotalTarifaTransferencia;
                }
            }
            return retificarOperacaoTransporteRequest;
        }

        /// <summary>
        /// Processa o retorno do RetificarOperacaoTransporte
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoRetificarOperacaoTransporte(RetificarOperacaoTransporteRequest envio, RetificarOperacaoTransporteResponse retorno)
        {
            RetornoWSAdministradora retornoWSAdministradora = new RetornoWSAdministradora(Adiministradora.EFrete);

            MensagemRetorno mensagem = new MensagemRetorno();

            mensagem.Descricao = retorno.Excecao.Mensagem;

            if (retorno.Sucesso)
            {
                mensagem.Tipo = TipoMensagemRetorno.Informacao;
            }
            else
            {
                mensagem.Tipo = TipoMensagemRetorno.Erro;
            }


            retornoWSAdministradora.Mensagens.Add(mensagem);

            String[] complemento = new String[2] { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            retornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(envio, complemento);
            retornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(retorno, complemento);
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }


        /// <summary>
        /// Cria Lista(Carretas) de Veiculos para envio do XML
        /// </summary>
        /// <param name="pef"></param>
        /// <returns></returns>
        private List<Veiculo1> Veiculos1(PEF pef)
        {
            // Stays null when the contract has no tractor plate, so in that case the method
            // returns null and not an empty list.
            List<Veiculo1> carretasVeiculo = null;

            // The trailer plates are considered only when a tractor plate exists.
            if (!string.IsNullOrEmpty(pef.PlacaVeiculo))
            {
                carretasVeiculo = new List<Veiculo1>();
                // The tractor plate always comes first in the list.
                Veiculo1 carreta = new Veiculo1();
                carreta.Placa = pef.PlacaVeiculo;
                carretasVeiculo.Add(carreta);

                // Each trailer is checked on its own, so an empty plate is skipped without
                // stopping the rest. For example, tractor "A", trailer 1 empty and trailer 2 "B"
                // give [A, B].
                if (!string.IsNullOrEmpty(pef.PlacaCarreta1))
                {
                    carreta = new Veiculo1();
                    carreta.Placa = pef.PlacaCarreta1;
                    carretasVeiculo.Add(carreta);
                }

                if (!string.IsNullOrEmpty(pef.PlacaCarreta2))
                {
                    carreta = new Veiculo1();
                    carreta.Placa = pef.PlacaCarreta2;
                    carretasVeiculo.Add(carreta);
                }

                // The third trailer is the last one, so the list holds at most four plates.
                if (!string.IsNullOrEmpty(pef.PlacaCarreta3))
                {
                    carreta = new Veiculo1();
                    carreta.Placa = pef.PlacaCarreta3;
                    carretasVeiculo.Add(carreta);
                }
            }
            // Returns null when there is no tractor plate, otherwise a list of one to four plates.
            return carretasVeiculo;
        }
        #endregion
        #endregion

        #region Login

        /// <summary>
        /// Autenticação do usuário, na fase de testes esse login não é necessário
        /// </summary>
        /// <returns>Retorno da operação.</returns>
        public RetornoWSDrateVio Login(Int64 pSequenciaPef, Int32 pAdministradoraPef)
        {
            // Always completes without calling the service when no credentials are configured.
            // Otherwise it depends on the first message of the login response.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = this.grupo, EmpresaPEF = this.empresa, SequenciaPEF = pSequenciaPef };
            // Certificate mode applies only when both the password and the user are empty. If only
            // one of them is set, the login service is still called.
            if ((String.IsNullOrEmpty(Configuracao.Login.Senha) && String.IsNullOrEmpty(Configuracao.Login.Usuario)))
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Concluido;
                retorno.MensagemCompleta = "Usuário e senha não definidos, autenticação será através do certificado digital.";
                // Clearing the token makes every later call attach the client certificate and
                // leave Token unset.
                efretetoken = "";
                return retorno;
            }

            #region Envio
            // Built from the configured user, password and integrator hash.
            DrateVio.Virtual.Services.WS.PEF.efrete.logonservice.LoginRequest envio = GerarXmlLogin();

            using (DrateVio.Virtual.Services.WS.PEF.efrete.logonservice.LogonService logonService = new DrateVio.Virtual.Services.WS.PEF.efrete.logonservice.LogonService())
            {
                logonService.Proxy = Helpers.Network.CreateWebProxy(proxy);

                // The login endpoint is resolved with the Login operation, separately from the
                // Emissao endpoint used by the contract calls.
                logonService.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Types.PEF.Enums.Adiministradora.EFrete, Configuracao.AmbienteEmissao, Types.PEF.Enums.Operacao.Login);
                Configuracao.UrlWebService = logonService.Url;
                // Unlike the contract operations, this method has no try block, so a service
                // failure propagates to the calling operation's catch.
                DrateVio.Virtual.Services.WS.PEF.efrete.logonservice.LoginResponse resposta = logonService.Login(envio);
                #endregion Envio

                #region Retorno
                // ProcessarRetornoLogin also supplies the EFreteToken that is stored below.
                RetornoWSAdministradora retornoAdiministradora = ProcessarRetornoLogin(envio, resposta);
                SaveXml("Login", pSequenciaPef.ToString(), (XmlDocument)retornoAdiministradora.ArquivoEnvio, (XmlDocument)retornoAdiministradora.ArquivoRetorno);

                // Only the type of the first message decides between Concluido and Excecao.
                if (retornoAdiministradora.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Informacao)
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Concluido;
                }
                else
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Excecao;
                }
                // Every message description is appended, whether the login succeeded or not.
                retornoAdiministradora.Mensagens.ForEach(delegate(MensagemRetorno x)
                {
                    retorno.MensagemCompleta += x.Descricao;
                });

                // The token is stored even when login fails, so if the returned token is empty the
                // following calls fall back to the certificate.
                efretetoken = retornoAdiministradora.EFreteToken;
            }
            #endregion Retorno
            return retorno;
        }

        /// <summary>
        /// Builds the login request from the credentials in Configuracao.Login, without a token.
        /// </summary>
        private DrateVio.Virtual.Services.WS.PEF.efrete.logonservice.LoginRequest GerarXmlLogin()
        {
            DrateVio.Virtual.Services.WS.PEF.efrete.logonservice.LoginRequest loginRequest = new DrateVio.Virtual.Services.WS.PEF.efrete.logonservice.LoginRequest();
            loginRequest.Senha = Configuracao.Login.Senha;
            loginRequest.Usuario = Configuracao.Login.Usuario;
            
            // Uses the same integrator hash and version 1 as the contract requests.
            loginRequest.Integrador = efreteHash;
            loginRequest.Versao = 1;

            return loginRequest;
        }

        #endregion
    }
}
