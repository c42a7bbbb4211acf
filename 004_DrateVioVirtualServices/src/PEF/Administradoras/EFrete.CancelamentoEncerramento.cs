/*
 * Sends cancel, close, status-lookup and PDF requests for a freight contract to the e-Frete
 * PefService web service and turns each response into the program's return types. Each public
 * method follows the same path. It loads the contract by sequence, loads configuration and logs
 * in, and builds the request with its Gerar method. It then calls the service through a client
 * that gets a certificate only when no token is held, converts the response with its
 * ProcessarRetorno method and saves the sent and received XML. All but the PDF method then hand
 * the result to ContratoFrete.ProcessarRetornoAdministradora. The efretetoken and efreteHash
 * fields and Configuracao are shared by the request builders, the client setup and the response
 * processors, and a failure after the contract is loaded becomes an error result with code 1
 * instead of an exception.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.efrete;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Types.PEF.ValePedagio.Responses;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;
using Environment = System.Environment;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class EFrete : BaseObject
    {
        /// <summary>
        /// Cancels the operation named by the contract's administrator CIOT, sending
        /// pMotivoCancelamento as the reason. When the call returns without throwing, the result
        /// gets EnviadoComSucesso and code 4, the code the status query also gives when a
        /// cancellation protocol is present. The response's Sucesso flag decides only the type of
        /// the message, not this status.
        /// </summary>
        public RetornoWSDrateVio CancelarOperacaoTransporte(long pSequenciaPEF, string pMotivoCancelamento)
        {
            // Loaded before the try, so a failure here reaches the caller as an exception rather
            // than as an error result; the result's group, company and sequence are copied from
            // this contract.
            DrateVio.Virtual.Types.PEF.PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);

            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };

            try
            {
                // These run before the request is built and the client is set up, and both of
                // those steps read efretetoken, efreteHash and Configuracao.
                CarregarConfiguracao(pef);
                Login(pef.SequenciaPEF, (int)pef.Administradora);

                var envio = GerarXmlCancelarOperacaoTransporte(pef, pMotivoCancelamento);

                // The using block disposes the service client after each call, so no client is
                // reused between operations.
                using (var svc = new DrateVio.Virtual.Services.WS.PEF.efrete.PefService())
                {
                    // With no token the call authenticates with the certificate found by the
                    // configured serial; with a token, the request builder puts the token in the
                    // request and no certificate is attached.
                    if (string.IsNullOrEmpty(this.efretetoken))
                        svc.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    svc.Proxy = Network.CreateWebProxy(proxy);
                    // The URL is looked up for the EFrete administrator in the configured
                    // environment. It is stored in Configuracao.UrlWebService before the response
                    // is processed because the processor writes that URL into the header of both
                    // saved documents.
                    svc.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.Emissao);
                    Configuracao.UrlWebService = svc.Url;
                    var rtorno = svc.CancelarOperacaoTransporte(envio);
                    var proc = ProcessarRetornoCancelarOperacaoTransporte(envio, rtorno);
                    // The casts expect Serialize to yield XmlDocument instances; any other type
                    // throws InvalidCastException, which ends in the catch below.
                    SaveXml("CancelarOperacaoTransporte", pSequenciaPEF.ToString(), (XmlDocument)proc.ArquivoEnvio, (XmlDocument)proc.ArquivoRetorno);

                    // The cancellation reason travels in the argument container together with
                    // group, company and sequence, under
                    // TipoProcessamento.CancelarOperacaoTransporte.
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection,
                        new ArgumentContainter(grupo, empresa, pSequenciaPEF, pMotivoCancelamento), TipoProcessamento.CancelarOperacaoTransporte, proc, true);

                    // Descriptions are appended with no separator; the cancel processor adds one
                    // message, so this holds the response's exception text.
                    proc.Mensagens.ForEach(x => retorno.MensagemCompleta += x.Descricao);
                    retorno.SituacaoEnvio = SituacaoEnvio.EnviadoComSucesso;
                    retorno.CodigoSituacaoDrateVio = 4;
                }
            }
            catch (Exception ex)
            {
                // The catch replaces any message gathered before the failure with the exception
                // text and sets code 1, the same code the status query gives when no CIOT is
                // found.
                retorno.SituacaoEnvio = SituacaoEnvio.Erro;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);
                // Console.Read waits for console input only in an interactive session, so a
                // service process goes straight on to write the error to the log.
                if (Environment.UserInteractive)
                    Console.Read();
                // Both the message and the stack trace go to the error log, after the console
                // output.
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erros);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erros);
            }

            return retorno;
        }

        /// <summary>
        /// Builds the cancel request at version 1 from the administrator CIOT, the integrator hash
        /// and the reason. The token is set only when one is held, which matches the caller
        /// attaching a certificate only when it is not.
        /// </summary>
        private CancelarOperacaoTransporteRequest GerarXmlCancelarOperacaoTransporte(DrateVio.Virtual.Types.PEF.PEF pef, string pMotivoCancelamento)
        {
            var xml = new CancelarOperacaoTransporteRequest();
            if (!string.IsNullOrEmpty(this.efretetoken))
                xml.Token = this.efretetoken;

            xml.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;
            xml.Integrador = this.efreteHash;
            xml.Motivo = pMotivoCancelamento;
            xml.Versao = 1;

            return xml;
        }

        /// <summary>
        /// Makes one message whose text is the response's exception message, typed Informacao when
        /// Sucesso is true and Erro otherwise. The protocol returned is kept as the cancellation
        /// protocol.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoCancelarOperacaoTransporte(CancelarOperacaoTransporteRequest envio, CancelarOperacaoTransporteResponse retorno)
        {
            var ret = new RetornoWSAdministradora(Adiministradora.EFrete);

            var msg = new MensagemRetorno();

            msg.Descricao = retorno.Excecao.Mensagem;

            if (retorno.Sucesso)
                msg.Tipo = TipoMensagemRetorno.Informacao;
            else
                msg.Tipo = TipoMensagemRetorno.Erro;

            ret.Mensagens.Add(msg);
            ret.NumeroProtocoloCancelamento = retorno.Protocolo;

            // Request and response are both serialized with two header lines, the certificate
            // serial and the service URL, so Configuracao.UrlWebService has to be set by the
            // caller first.
            ret.ArquivoEnvio = Serializacao.Serialize(envio, new[] { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService });
            ret.ArquivoRetorno = Serializacao.Serialize(retorno, new[] { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService });

            ret.TagRetorno = null;

            return ret;
        }



        /// <summary>
        /// Closes the operation along the same path as the cancel method. A successful call gets
        /// code 3, the code the status query gives when a closing protocol is present, and it is
        /// processed as EncerrarOperacaoTransporte with no reason in the argument container.
        /// </summary>
        public RetornoWSDrateVio EncerrarOperacaoTransporte(long pSequenciaPEF)
        {
            DrateVio.Virtual.Types.PEF.PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);

            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };

            try
            {
                CarregarConfiguracao(pef);
                Login(pef.SequenciaPEF, (int)pef.Administradora);

                var envio = GerarXmlEncerrarOperacaoTransporte(pef);

                using (var svc = new DrateVio.Virtual.Services.WS.PEF.efrete.PefService())
                {
                    if (string.IsNullOrEmpty(this.efretetoken))
                        svc.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    svc.Proxy = Network.CreateWebProxy(proxy);
                    svc.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.Emissao);
                    Configuracao.UrlWebService = svc.Url;
                    var rtorno = svc.EncerrarOperacaoTransporte(envio);
                    var proc = ProcessarRetornoEncerrarOperacaoTransporte(envio, rtorno);
                    SaveXml("EncerrarOperacaoTransporte", pSequenciaPEF.ToString(), (XmlDocument)proc.ArquivoEnvio, (XmlDocument)proc.ArquivoRetorno);

                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection,
                        new ArgumentContainter(grupo, empresa, pSequenciaPEF), TipoProcessamento.EncerrarOperacaoTransporte, proc, true);

                    proc.Mensagens.ForEach(x => retorno.MensagemCompleta += x.Descricao);
                    retorno.SituacaoEnvio = SituacaoEnvio.EnviadoComSucesso;
                    retorno.CodigoSituacaoDrateVio = 3;
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Erro;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);
                if (Environment.UserInteractive)
                    Console.Read();
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erros);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erros);
            }

            return retorno;
        }

        /// <summary>
        /// Besides version, hash and CIOT, the closing request reports the contract's total cargo
        /// weight, the taxes built by Impostos from the contract, and the contract's counts of
        /// saque and transferência fee transactions.
        /// </summary>
        private EncerrarOperacaoTransporteRequest GerarXmlEncerrarOperacaoTransporte(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            var xml = new EncerrarOperacaoTransporteRequest();
            if (!string.IsNullOrEmpty(this.efretetoken))
                xml.Token = this.efretetoken;
          
            xml.Versao = 1;
            xml.Integrador = this.efreteHash;
            xml.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;
            xml.PesoCarga = pef.PesoTotalCarga;
            
            var impostos = Impostos(pef);
            xml.Impostos = impostos;
            xml.QuantidadeSaques = pef.QtdTransacaoTarifaSaque;
            xml.QuantidadeTransferencias = pef.QtdTransacaoTarifaTransferencia;

            return xml;
        }

        /// <summary>
        /// Works like the cancel processor, except that the protocol becomes the closing protocol
        /// and the CIOT echoed in the response is copied to NumeroCIOT.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoEncerrarOperacaoTransporte(EncerrarOperacaoTransporteRequest envio, EncerrarOperacaoTransporteResponse retorno)
        {
            var ret = new RetornoWSAdministradora(Adiministradora.EFrete);

            var msg = new MensagemRetorno();

            msg.Descricao = retorno.Excecao.Mensagem;

            if (retorno.Sucesso)
                msg.Tipo = TipoMensagemRetorno.Informacao;
            else
                msg.Tipo = TipoMensagemRetorno.Erro;

            ret.Mensagens.Add(msg);
            ret.NumeroProtocoloEncerramento = retorno.Protocolo;
            ret.NumeroCIOT = retorno.CodigoIdentificacaoOperacao;

            ret.ArquivoEnvio = Serializacao.Serialize(envio, new[] { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService });
            ret.ArquivoRetorno = Serializacao.Serialize(retorno, new[] { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService });

            ret.TagRetorno = null;

            return ret;
        }



        /// <summary>
        /// Looks the operation up by the contract's own sequence and, unlike the other methods,
        /// derives the status code from what the lookup returned. It also copies the CIOT, the
        /// administrator's status and the trip id into the result.
        /// </summary>
        public RetornoWSDrateVio ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(long pSequenciaPEF)
        {
            DrateVio.Virtual.Types.PEF.PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);

            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };

            try
            {
                CarregarConfiguracao(pef);
                Login(pef.SequenciaPEF, (int)pef.Administradora);

                var envio = GerarXmlObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(pef);

                using (var svc = new DrateVio.Virtual.Services.WS.PEF.efrete.PefService())
                {
                    if (string.IsNullOrEmpty(this.efretetoken))
                        svc.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    svc.Proxy = Network.CreateWebProxy(proxy);
                    svc.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.Emissao);
                    Configuracao.UrlWebService = svc.Url;
                    var rtorno = svc.ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(envio);
                    var proc = ProcessarRetornoObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(envio, rtorno);
                    SaveXml("ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente", pSequenciaPEF.ToString(), (XmlDocument)proc.ArquivoEnvio, (XmlDocument)proc.ArquivoRetorno);

                    // The result is passed on as BuscarAtualizacaoViagemSemAcao, with no reason in
                    // the argument container.
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection,
                        new ArgumentContainter(grupo, empresa, pSequenciaPEF), TipoProcessamento.BuscarAtualizacaoViagemSemAcao, proc, true);

                    proc.Mensagens.ForEach(x => retorno.MensagemCompleta += x.Descricao);

                    // Checked in this order: no CIOT gives 1, a cancellation protocol gives 4, a
                    // closing protocol gives 3, otherwise 2. For example, a response with a CIOT
                    // and EstadoCiot Encerrado fills only the closing protocol, so the code is 3.
                    // A CIOT in any other state fills neither protocol and gives 2.
                    if (string.IsNullOrEmpty(proc.NumeroCIOT))
                        retorno.CodigoSituacaoDrateVio = 1;
                    else if (!string.IsNullOrEmpty(proc.NumeroProtocoloCancelamento))
                        retorno.CodigoSituacaoDrateVio = 4;
                    else if (!string.IsNullOrEmpty(proc.NumeroProtocoloEncerramento))
                        retorno.CodigoSituacaoDrateVio = 3;
                    else
                        retorno.CodigoSituacaoDrateVio = 2;

                    retorno.CodigoSituacaoAdministradora = proc.StatusViagemConsultada;
                    retorno.NumeroCIOT = proc.NumeroCIOT;
                    retorno.IdViagemAdministradora = proc.IdViagemAdministradora;

                    retorno.SituacaoEnvio = SituacaoEnvio.EnviadoComSucesso;
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Erro;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);
                if (Environment.UserInteractive)
                    Console.Read();
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erros);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erros);
            }

            return retorno;
        }

        /// <summary>
        /// Identifies the operation by the matrix CNPJ converted to Int64 and by the contract
        /// sequence as text, e.g. sequence 12345 is sent as "12345". A CNPJ value that
        /// Convert.ToInt64 cannot parse throws here and ends in the caller's catch with code 1.
        /// </summary>
        private ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest GerarXmlObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            var xml = new ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest();
            if (!string.IsNullOrEmpty(this.efretetoken))
                xml.Token = this.efretetoken;
            
            xml.Versao = 1;
            xml.Integrador = this.efreteHash;
            xml.MatrizCNPJ = Convert.ToInt64(pef.CnpjFilialMatriz);
            xml.IdOperacaoCliente = pef.SequenciaPEF.ToString();

            return xml;
        }

        private RetornoWSAdministradora ProcessarRetornoObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest envio, ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteResponse retorno)
        {
            var ret = new RetornoWSAdministradora(Adiministradora.EFrete);

            var msg = new MensagemRetorno();

            msg.Descricao = retorno.Excecao.Mensagem;

            if (retorno.Sucesso)
                msg.Tipo = TipoMensagemRetorno.Informacao;
            else
                msg.Tipo = TipoMensagemRetorno.Erro;

            ret.Mensagens.Add(msg);

            // The same returned code is written both as NumeroCIOT and as
            // NumeroCIOTAdministradoraPef.
            ret.NumeroCIOT = retorno.CodigoIdentificacaoOperacao;
            ret.NumeroCIOTAdministradoraPef = retorno.CodigoIdentificacaoOperacao;


            // One Protocolo field serves both states: it becomes the cancellation protocol when
            // the CIOT is Cancelado and the closing protocol when it is Encerrado. Since
            // EstadoCiot holds one value, at most one of the two is filled, and other states leave
            // both empty.
            if (retorno.EstadoCiot == EstadoCiot.Cancelado)
                ret.NumeroProtocoloCancelamento = retorno.Protocolo;

            if (retorno.EstadoCiot == EstadoCiot.Encerrado)
                ret.NumeroProtocoloEncerramento = retorno.Protocolo;

            ret.ArquivoEnvio = Serializacao.Serialize(envio, new[] { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService });
            ret.ArquivoRetorno = Serializacao.Serialize(retorno, new[] { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService });

            ret.TagRetorno = null;

            return ret;
        }



        /// <summary>
        /// Fetches the operation's PDF. The result is not passed to ProcessarRetornoAdministradora,
        /// and a successful call leaves CodigoSituacaoDrateVio unchanged; only the messages, the
        /// send status and EFretePdf are copied.
        /// </summary>
        public RetornoWSDrateVio ObterOperacaoTransportePdf(long pSequenciaPEF)
        {
            DrateVio.Virtual.Types.PEF.PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);

            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };

            try
            {
                CarregarConfiguracao(pef);
                Login(pef.SequenciaPEF, (int)pef.Administradora);

                var envio = GerarXmlObterOperacaoTransportePdf(pef);

                using (var svc = new DrateVio.Virtual.Services.WS.PEF.efrete.PefService())
                {
                    if (string.IsNullOrEmpty(this.efretetoken))
                        svc.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    svc.Proxy = Network.CreateWebProxy(proxy);
                    svc.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.Emissao);
                    Configuracao.UrlWebService = svc.Url;
                    var rtorno = svc.ObterOperacaoTransportePdf(envio);
                    var proc = ProcessarRetornoObterOperacaoTransportePdf(envio, rtorno);
                    SaveXml("ObterOperacaoTransportePdf", pSequenciaPEF.ToString(), (XmlDocument)proc.ArquivoEnvio, (XmlDocument)proc.ArquivoRetorno);

                    proc.Mensagens.ForEach(x => retorno.MensagemCompleta += x.Descricao);
                    retorno.SituacaoEnvio = SituacaoEnvio.EnviadoComSucesso;
                    retorno.EFretePdf = proc.EFretePdf;
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Erro;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);
                if (Environment.UserInteractive)
                    Console.Read();
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erros);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erros);
            }

            return retorno;
        }

        /// <summary>
        /// Builds the PDF request from version, hash, token when held and the administrator CIOT;
        /// only Agregado contracts also name a travel document.
        /// </summary>
        private ObterOperacaoTransportePdfRequest GerarXmlObterOperacaoTransportePdf(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            var xml = new ObterOperacaoTransportePdfRequest();
            if (!string.IsNullOrEmpty(this.efretetoken))
                xml.Token = this.efretetoken;
            
            xml.Versao = 1;
            xml.Integrador = this.efreteHash;
            xml.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;
            if (pef.Agregado)
            {
                // The travel document comes from the manifest with the lowest NumeroSequencia. Min
                // throws InvalidOperationException when Manifestos is empty, which ends in the
                // caller's catch with code 1.
                var primeirocteseqnotsdv = pef.Manifestos.Min(x => x.NumeroSequencia);
                var manifesto = pef.Manifestos.Where(x => x.NumeroSequencia == primeirocteseqnotsdv).FirstOrDefault();
                // Seven manifest fields are joined by hyphens in this order. For example, Grupo 1,
                // Empresa 2, Filial 3, Unidade 4, DiferenciadorNumero 0, Serie 1 and
                // NumeroSequencia 150 give "1-2-3-4-0-1-150".
                xml.DocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}",
                                                manifesto.Grupo,
                                                manifesto.Empresa,
                                                manifesto.Filial,
                                                manifesto.Unidade,
                                                manifesto.DiferenciadorNumero,
                                                manifesto.Serie,
                                                manifesto.NumeroSequencia);
            }

            return xml;
        }
    }
}
