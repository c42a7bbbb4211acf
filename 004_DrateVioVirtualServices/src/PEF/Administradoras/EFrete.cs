/*
 * Registers a freight contract (PEF) as a transport operation with an external administrator web
 * service and records the outcome. AdicionarOperacaoTransporte loads the contract and its
 * configuration, logs in, and registers the driver, owners and vehicles. It then has
 * GerarXmlAdicionarOperacaoTransporte assemble the request from the helper builders below, sends
 * it, converts the response into a RetornoWSAdministradora, saves both XML documents and hands the
 * result to the contract business layer. The connection, group and company come from the
 * constructor. The hash and Configuracao fields are filled by CarregarConfiguracao, which must run
 * before the request is built or serialized because both read them. When the contract is Agregado,
 * many request parts are left out.
 */
namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Web.Services;
    using System.Text.RegularExpressions;
    using System.ServiceModel.Configuration;
    using DrateVio.Virtual.Util;
    using DrateVio.Virtual.Util.Helpers;
    using DrateVio.Virtual.OpenAccess;
    using DrateVio.Virtual.Types.PEF;
    using DrateVio.Virtual.Types.PEF.Enums;

    public partial class EFrete : OpenAccess.BaseObject
    {
#pragma warning disable 169
#pragma warning disable 414
        /// <summary>
        /// Connection used for every business-layer call, lookup and log line in this class; set
        /// only by the constructor.
        /// </summary>
        private PelvivioConnection pelvivioConnection = null;
#pragma warning restore 414
#pragma warning restore 169

        /// <summary>
        /// Group key, -1 until the constructor runs; used to load the contract and as part of the
        /// key when the administrator's return is processed.
        /// </summary>
        private int grupo = -1;

        /// <summary>
        /// Company key, -1 until the constructor runs; paired with grupo in the same two places.
        /// </summary>
        private int empresa = -1;

        /// <summary>
        /// Integration hash read by CarregarConfiguracao and sent as the Integrador of every
        /// request built here.
        /// </summary>
        private string efreteHash = null;

        /// <summary>
        /// When non-empty it is sent as the request Token and no client certificate is attached to
        /// the call; when empty the certificate from Configuracao is attached instead.
        /// </summary>
        private string efretetoken = null;

        /// <summary>
        /// Per-contract configuration: supplies the certificate serial and emission environment,
        /// and receives the chosen service URL so the serialized XML can record it.
        /// </summary>
        private Types.ConfiguracaoIntegracaoAdministradora Configuracao = null;
        /// <summary>
        /// Proxy settings turned into the web service proxy by Network.CreateWebProxy before the
        /// call.
        /// </summary>
        private Util.Structs.ProxySettings proxy = null;

        /// <summary>
        /// este evento pode ser chamdo nos métodos que invocam web services, para adicionar a informação 
        /// do XML de envio e retorno do WebService.
        /// </summary>
        /// <param name="pContext">contexto do pacote. ex. AdicionarOperacaoTransporte</param>
        /// <param name="pComplementoNome">Complemento do nome do arquivo.</param>
        private void SaveXml(string pContext, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            // Files are grouped by service "PEF", partner and the context name, so each
            // operation's XML lands in its own folder; the using block disposes the helper after
            // the save.
            using (FileSystemHelper file = new FileSystemHelper
            {
                DirectoryStyle = Util.Enums.DirectoryStyle.DrateVioPartner,
                ServiceName = "PEF",
                PartnerName = "EFrete",
                PartnerServiceName = pContext.ToString()
            })
            {
                // The name complement, the contract sequence number for the emission, tells files
                // of different contracts apart within the same context.
                file.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            }
        }

        /// <summary>
        /// Only stores its arguments; nothing is loaded or contacted until an operation method
        /// runs.
        /// </summary>
        public EFrete(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            grupo = pGrupo;
            empresa = pEmpresa;

            pelvivioConnection = pConexao;
        }

        /// <summary>
        /// The hash comes from the record with key 1, while the configuration is keyed by the
        /// contract's own group, company and sequence rather than the constructor's values.
        /// </summary>
        private void CarregarConfiguracao(PEF pef)
        {
            efreteHash = new BLL.Aboutjetclass(pelvivioConnection).Select(1).eFretehash;

            Configuracao = BLL.PEF.Configuracao.Carregar(pelvivioConnection, pef.Grupo, pef.Empresa, (long)pef.SequenciaPEF);
        }

        /// <summary>
        /// Returns a result object instead of throwing for most failures, but the contract is
        /// loaded outside the try, so an exception there reaches the caller directly.
        /// </summary>
        public RetornoWSDrateVio AdicionarOperacaoTransporte(long pSequenciaPEF)
        {
            PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);

            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true)
            {
                GrupoPEF = pef.Grupo,
                EmpresaPEF = pef.Empresa,
                SequenciaPEF = pef.SequenciaPEF,
            };

            // Any exception from configuration, login, request building, the service call or
            // result processing lands in the outer catch and becomes a ComErro result with code 1.
            try
            {
                CarregarConfiguracao(pef);

                // Runs after CarregarConfiguracao and before any registration or emission call in
                // this method.
                Login(pef.SequenciaPEF, (int)pef.Administradora);

                // Each registration group has its own try, so a thrown error is logged and the
                // next group still runs; within one group, an exception skips the remaining items
                // of that group.
                try
                {
                    RetornoWSDrateVio retornoGravarMotorista = GravarMotorista(pSequenciaPEF, pef);
                    if (retornoGravarMotorista.SituacaoEnvio == SituacaoEnvio.ComErro)
                    {
                        pelvivioConnection.WriteLineLog(string.Format("GravarMotorista: {0}, Retorno: {1}", pef.Motorista.Codigo, retornoGravarMotorista.MensagemCompleta), TipoMensagemLog.Critical);
                    }
                }
                catch (Exception er)
                {
                    pelvivioConnection.WriteLineLog(er.Message, TipoMensagemLog.Critical);
                    pelvivioConnection.WriteLineLog(er.StackTrace, TipoMensagemLog.Critical);
                }

                try
                {
                    // Up to four owners (vehicle and three trailers) are registered, each only
                    // when its code is non-empty; a ComErro result is logged but does not stop the
                    // emission.
                    if (!string.IsNullOrEmpty(pef.ProprietarioVeiculo.Codigo))
                    {
                        RetornoWSDrateVio retornoGravarProprietarioVeiculo = GravarProprietario(pSequenciaPEF, pef.ProprietarioVeiculo.Codigo, pef);
                        if (retornoGravarProprietarioVeiculo.SituacaoEnvio == SituacaoEnvio.ComErro)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("GravarProprietario: {0}, Retorno: {1}", pef.ProprietarioVeiculo.Codigo, retornoGravarProprietarioVeiculo.MensagemCompleta), TipoMensagemLog.Critical);
                        }
                    }

                    if (!string.IsNullOrEmpty(pef.ProprietarioCarreta1.Codigo))
                    {
                        RetornoWSDrateVio retornoGravarProprietarioCarreta = GravarProprietario(pSequenciaPEF, pef.ProprietarioCarreta1.Codigo, pef);
                        if (retornoGravarProprietarioCarreta.SituacaoEnvio == SituacaoEnvio.ComErro)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("GravarProprietario: {0}, Retorno: {1}", pef.ProprietarioCarreta1.Codigo, retornoGravarProprietarioCarreta.MensagemCompleta), TipoMensagemLog.Critical);
                        }
                    }

                    if (!string.IsNullOrEmpty(pef.ProprietarioCarreta2.Codigo))
                    {
                        RetornoWSDrateVio retornoGravarProprietarioCarreta = GravarProprietario(pSequenciaPEF, pef.ProprietarioCarreta2.Codigo, pef);
                        if (retornoGravarProprietarioCarreta.SituacaoEnvio == SituacaoEnvio.ComErro)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("GravarProprietario: {0}, Retorno: {1}", pef.ProprietarioCarreta2.Codigo, retornoGravarProprietarioCarreta.MensagemCompleta), TipoMensagemLog.Critical);
                        }
                    }

                    if (!string.IsNullOrEmpty(pef.ProprietarioCarreta3.Codigo))
                    {
                        RetornoWSDrateVio retornoGravarProprietarioCarreta = GravarProprietario(pSequenciaPEF, pef.ProprietarioCarreta3.Codigo, pef);
                        if (retornoGravarProprietarioCarreta.SituacaoEnvio == SituacaoEnvio.ComErro)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("GravarProprietario: {0}, Retorno: {1}", pef.ProprietarioCarreta3.Codigo, retornoGravarProprietarioCarreta.MensagemCompleta), TipoMensagemLog.Critical);
                        }
                    }
                }
                catch (Exception er)
                {
                    pelvivioConnection.WriteLineLog(er.Message, TipoMensagemLog.Critical);
                    pelvivioConnection.WriteLineLog(er.StackTrace, TipoMensagemLog.Critical);
                }

                try
                {
                    // Same pattern for the vehicle and up to three trailer plates: empty plates
                    // are skipped and failures are only logged.
                    if (!string.IsNullOrEmpty(pef.PlacaVeiculo))
                    {
                        RetornoWSDrateVio retornoGravarVeiculo = GravarVeiculo(pSequenciaPEF, pef.PlacaVeiculo, pef);
                        if (retornoGravarVeiculo.SituacaoEnvio == SituacaoEnvio.ComErro)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("GravarVeiculo: {0}, Retorno: {1}", pef.PlacaVeiculo, retornoGravarVeiculo.MensagemCompleta), TipoMensagemLog.Critical);
                        }
                    }

                    if (!string.IsNullOrEmpty(pef.PlacaCarreta1))
                    {
                        RetornoWSDrateVio retornoGravarVeiculo = GravarVeiculo(pSequenciaPEF, pef.PlacaCarreta1, pef);
                        if (retornoGravarVeiculo.SituacaoEnvio == SituacaoEnvio.ComErro)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("GravarVeiculo: {0}, Retorno: {1}", pef.PlacaCarreta1, retornoGravarVeiculo.MensagemCompleta), TipoMensagemLog.Critical);
                        }
                    }

                    if (!string.IsNullOrEmpty(pef.PlacaCarreta2))
                    {
                        RetornoWSDrateVio retornoGravarVeiculo = GravarVeiculo(pSequenciaPEF, pef.PlacaCarreta2, pef);
                        if (retornoGravarVeiculo.SituacaoEnvio == SituacaoEnvio.ComErro)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("GravarVeiculo: {0}, Retorno: {1}", pef.PlacaCarreta2, retornoGravarVeiculo.MensagemCompleta), TipoMensagemLog.Critical);
                        }
                    }

                    if (!string.IsNullOrEmpty(pef.PlacaCarreta3))
                    {
                        RetornoWSDrateVio retornoGravarVeiculo = GravarVeiculo(pSequenciaPEF, pef.PlacaCarreta3, pef);
                        if (retornoGravarVeiculo.SituacaoEnvio == SituacaoEnvio.ComErro)
                        {
                            pelvivioConnection.WriteLineLog(string.Format("GravarVeiculo: {0}, Retorno: {1}", pef.PlacaCarreta3, retornoGravarVeiculo.MensagemCompleta), TipoMensagemLog.Critical);
                        }
                    }
                }
                catch (Exception er)
                {
                    pelvivioConnection.WriteLineLog(er.Message, TipoMensagemLog.Critical);
                    pelvivioConnection.WriteLineLog(er.StackTrace, TipoMensagemLog.Critical);
                }

                // The request is built after all registrations; a builder exception such as an
                // invalid RNTRC or missing CEP goes to the outer catch and nothing is sent.
                Services.WS.PEF.efrete.AdicionarOperacaoTransporteRequest xmlEnvio = GerarXmlAdicionarOperacaoTransporte(pef);

                using (Services.WS.PEF.efrete.PefService webService = new Services.WS.PEF.efrete.PefService())
                {

                    // The certificate is attached only when there is no token, so exactly one of
                    // the two identifies the caller.
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        webService.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }

                    webService.Proxy = Network.CreateWebProxy(proxy);
                    // The URL depends on the configured environment and the Emissao operation;
                    // storing it in Configuracao lets ProcessarRetornoAdicionarOperacaoTransporte
                    // write it into the saved XML headers.
                    webService.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.Emissao);
                    Configuracao.UrlWebService = webService.Url;

                    Services.WS.PEF.efrete.AdicionarOperacaoTransporteResponse xmlRetorno = webService.AdicionarOperacaoTransporte(xmlEnvio);
                    // Converts the typed request and response into messages, CIOT number and
                    // serialized XML documents.
                    RetornoWSAdministradora retornoAdministradora = ProcessarRetornoAdicionarOperacaoTransporte(xmlEnvio, xmlRetorno);

                    // Both documents are saved under the AdicionarOperacaoTransporte context,
                    // named by the contract sequence.
                    SaveXml("AdicionarOperacaoTransporte", pSequenciaPEF.ToString(), (XmlDocument)retornoAdministradora.ArquivoEnvio, (XmlDocument)retornoAdministradora.ArquivoRetorno);

                    // The contract business layer records the administrator's return as an
                    // emission for this group, company and sequence.
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection,
                                                                         new ArgumentContainter(grupo, empresa, pSequenciaPEF),
                                                                         TipoProcessamento.EmissaoPEF,
                                                                         retornoAdministradora, true);

                    // Message descriptions are concatenated with no separator, so messages "A" and
                    // "B" give "AB".
                    retornoAdministradora.Mensagens.ForEach(delegate(MensagemRetorno x) { retorno.MensagemCompleta += (x.Descricao); });

                    // Code 2 and SemErro are set once the call and processing finish without an
                    // exception; the administrator's own success flag reaches the caller only
                    // through the message text and the business-layer processing.
                    retorno.CodigoSituacaoDrateVio = 2;
                    retorno.NumeroCIOT = retornoAdministradora.NumeroCIOT;
                    retorno.SituacaoEnvio = SituacaoEnvio.SemErro;
                }
            }
            catch (Exception er)
            {
                // Failure result: code 1, the exception message as the full message, and the
                // message and stack trace logged as critical.
                retorno.SituacaoEnvio = SituacaoEnvio.ComErro;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = er.Message;
                System.Console.WriteLine("Situacao Dratevio:");
                System.Console.WriteLine(retorno.MensagemCompleta);
                // In an interactive process the method blocks on console input before logging and
                // returning.
                if (Environment.UserInteractive)
                {
                    System.Console.Read();
                }

                pelvivioConnection.WriteLineLog(er.Message, TipoMensagemLog.Critical);
                pelvivioConnection.WriteLineLog(er.StackTrace, TipoMensagemLog.Critical);
            }


            return retorno;
        }

        /// <summary>
        /// Fills the request from the contract; when Agregado is true, trip dates, cargo, trips,
        /// taxes, payments, recipient, service taker and fee counts are not set.
        /// </summary>
        private Services.WS.PEF.efrete.AdicionarOperacaoTransporteRequest GerarXmlAdicionarOperacaoTransporte(PEF pef)
        {
            Services.WS.PEF.efrete.AdicionarOperacaoTransporteRequest xml = new Services.WS.PEF.efrete.AdicionarOperacaoTransporteRequest();

            if (pef.Agregado)
            {
                xml.TipoViagem = Services.WS.PEF.efrete.TipoViagem.TAC_Agregado;
            }
            else
            {
                xml.TipoViagem = Services.WS.PEF.efrete.TipoViagem.Padrao;
            }

            if (!string.IsNullOrEmpty(efretetoken))
            {
                xml.Token = efretetoken;
            }

            xml.Integrador = efreteHash; //Hash do sistema sendo usado para integração com eFrete.
            // The request version is fixed at 4 for every call.
            xml.Versao = 4;

            // Free emission is requested only when the flag is exactly 1; any other value sends
            // false.
            if (pef.EfreteEmissaoGratuita == 1)
            {
                xml.EmissaoGratuita = true;
            }
            else
            {
                xml.EmissaoGratuita = false;
            }

            xml.BloquearNaoEquiparado = true;

            // The matrix CNPJ string is converted to a number, so a non-numeric value throws and
            // aborts the emission.
            xml.MatrizCNPJ = Convert.ToInt64(pef.CnpjFilialMatriz);

            // The branch CNPJ is sent only when the contracting branch differs from the matrix.
            if (pef.CnpjFilialContratante != pef.CnpjFilialMatriz)
            {
                xml.FilialCNPJ = Convert.ToInt64(pef.CnpjFilialContratante);
            }

            // The contract sequence is the client-side operation identifier, sent as text.
            xml.IdOperacaoCliente = pef.SequenciaPEF.ToString();

            if (pef.Agregado == false)
            {
                // The start date is sent only for non-aggregated trips that have an expected
                // departure date; the end date below has no Agregado condition.
                if (pef.DtPrevisaoSaida.HasValue)
                {
                    xml.DataInicioViagem = pef.DtPrevisaoSaida.Value;
                }
            }

            if (pef.DtPrevisaoChegada.HasValue)
            {
                xml.DataFimViagem = pef.DtPrevisaoChegada.Value;
            }

            // Distinct nature codes across all documents of the contract.
            var distinctNaturezaCarga = pef.Documentos.Select(doc => new { doc.NaturezaMercadoria }).Distinct();

            if (pef.Agregado == false)
            {
                // Exactly one distinct nature is used as is; none or several fall back to "0001".
                // Example: documents with natures 1234 and 1234 give 1234; natures 1234 and 5678
                // give "0001", sent as 1.
                string naturezaCarga = ((distinctNaturezaCarga != null) && (distinctNaturezaCarga.Any()) && (distinctNaturezaCarga.Count() <= 1) ? distinctNaturezaCarga.FirstOrDefault().NaturezaMercadoria : "0001");

                // If the single distinct nature is null or empty, no NCM code is set.
                if (!string.IsNullOrEmpty(naturezaCarga))
                {
                    xml.CodigoNCMNaturezaCarga = Convert.ToInt32(naturezaCarga);
                }

                xml.PesoCarga = pef.PesoTotalCarga;
            }

            if (pef.Agregado == false)
            {
                // Trips, taxes and payments are built by helper methods and sent only for
                // non-aggregated contracts; payments are skipped when the helper returns null.
                xml.Viagens = Viagens(pef).ToArray();
            }

            if (pef.Agregado == false)
            {
                xml.Impostos = Impostos(pef);
            }

            if (pef.Agregado == false)
            {
                List<Services.WS.PEF.efrete.Pagamento> pagamentos = Pagamentos(pef);
                if (pagamentos != null)
                {
                    xml.Pagamentos = pagamentos.ToArray();
                }
            }

            // Contractor, contracted party, driver, subcontractor and consignee are set for every
            // trip type; each builder may return null or throw.
            xml.Contratante = Contratante(pef);
            xml.Contratado = Contratado(pef);
            xml.Motorista = Motorista(pef);
            xml.Subcontratante = Subcontratante(pef);
            xml.Consignatario = Consignatario(pef);

            if (pef.Agregado == false)
            {
                xml.Destinatario = Destinatario(pef);
            }

            if (pef.Agregado == false)
            {
                xml.TomadorServico = TomadorServico(pef);
            }

            // Vehicles are always sent, whatever the trip type.
            xml.Veiculos = Veiculos(pef).ToArray();
            xml.ObservacoesAoTransportador = null;
            xml.ObservacoesAoCredenciado = null;

            if (pef.Agregado == false)
            {
                // Withdrawal and transfer counts are sent only when the matching total fee is
                // greater than zero, so a zero total leaves both fields unset.
                if (pef.ValorTotalTarifaSaque > 0)
                {
                    xml.QuantidadeSaques = pef.QtdTransacaoTarifaSaque;
                    xml.ValorSaques = pef.ValorTotalTarifaSaque;
                }

                if (pef.ValorTotalTarifaTransferencia > 0)
                {
                    xml.QuantidadeTransferencias = pef.QtdTransacaoTarifaTransferencia;
                    xml.ValorTransferencias = pef.ValorTotalTarifaTransferencia;
                }
            }

            return xml;
        }

        /// <summary>
        /// Builds one message whose text is the response's exception message and whose type is
        /// Informacao on success and Falha otherwise.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoAdicionarOperacaoTransporte(Services.WS.PEF.efrete.AdicionarOperacaoTransporteRequest envio, Services.WS.PEF.efrete.AdicionarOperacaoTransporteResponse retorno)
        {
            RetornoWSAdministradora lRetorno = new RetornoWSAdministradora(Adiministradora.EFrete);

            MensagemRetorno men = new MensagemRetorno();

            men.Descricao = retorno.Excecao.Mensagem;

            if (retorno.Sucesso == true)
            {
                men.Tipo = TipoMensagemRetorno.Informacao;
            }
            else
            {
                men.Tipo = TipoMensagemRetorno.Falha;
            }

            lRetorno.Mensagens.Add(men);
            // The operation identification code is stored both as the CIOT number and as the
            // administrator's CIOT number.
            lRetorno.NumeroCIOT = retorno.CodigoIdentificacaoOperacao;
            lRetorno.NumeroCIOTAdministradoraPef = retorno.CodigoIdentificacaoOperacao;
            // Request and response are serialized with two header lines, certificate serial and
            // service URL, which is why the URL is stored in Configuracao before the call.
            lRetorno.ArquivoEnvio = DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(envio, "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService);
            lRetorno.ArquivoRetorno = DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(retorno, "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService);
            lRetorno.TagRetorno = null;


            return lRetorno;
        }

        private Services.WS.PEF.efrete.Consignatario Consignatario(PEF pef)
        {
            Services.WS.PEF.efrete.Consignatario consignatario = new Services.WS.PEF.efrete.Consignatario();
            return null;
        }

        /// <summary>
        /// CPF or CNPJ comes from the contracted party's code. A failed RNTRC conversion is
        /// rethrown with the RNTRC text when it is non-empty and without it when empty; a null
        /// RNTRC converts to 0 and does not throw.
        /// </summary>
        private Services.WS.PEF.efrete.Contratado Contratado(PEF pef)
        {
            Services.WS.PEF.efrete.Contratado contratado = new Services.WS.PEF.efrete.Contratado();

            contratado.CpfOuCnpj = Convert.ToInt64(pef.Contratado.Codigo);

            try
            {
                contratado.RNTRC = Convert.ToInt64(pef.Contratado.NumeroRntrc);
            }
            catch (Exception)
            {
                if (!string.IsNullOrEmpty(pef.Contratado.NumeroRntrc))
                {
                    throw new Exception("RNTRC do Contratante: " + pef.Contratado.NumeroRntrc + " - está em um formato inválido.");
                }
                else
                {
                    throw new Exception("RNTRC do Contratante está em um formato inválido.");
                }
            }

            return contratado;
        }

        /// <summary>
        /// The document number is always the contracting branch CNPJ; RNTRC, name, e-mail and
        /// address are filled only when the contractor has a code, and the contractor is then
        /// marked responsible for payment.
        /// </summary>
        private Services.WS.PEF.efrete.Contratante Contratante(PEF pef)
        {
            Services.WS.PEF.efrete.Contratante contratante = new Services.WS.PEF.efrete.Contratante();

            contratante.CpfOuCnpj = Convert.ToInt64(pef.CnpjFilialContratante);

            if (!string.IsNullOrEmpty(pef.Contratante.Codigo))
            {
                try
                {
                    // A conversion failure is rethrown as a readable message, including the RNTRC
                    // only when it is non-empty.
                    contratante.RNTRC = Convert.ToInt64(pef.Contratante.NumeroRntrc);
                }
                catch (Exception)
                {
                    if (!string.IsNullOrEmpty(pef.Contratante.NumeroRntrc))
                    {
                        throw new Exception("RNTRC do Contratante: " + pef.Contratante.NumeroRntrc + " - está em um formato inválido.");
                    }
                    else
                    {
                        throw new Exception("RNTRC do Contratante está em um formato inválido.");
                    }
                }
                contratante.NomeOuRazaoSocial = pef.Contratante.RazaoSocial;

                if (!string.IsNullOrEmpty(pef.Contratante.Email))
                {
                    contratante.EMail = pef.Contratante.Email;
                }

                contratante.Endereco = EnderecoContratante(pef);
                contratante.Telefones = null;
                contratante.ResponsavelPeloPagamento = true;
            }

            return contratante;
        }

        /// <summary>
        /// Builds the contractor address; throws when the CEP is missing or the city has no IBGE
        /// municipality code.
        /// </summary>
        private Services.WS.PEF.efrete.Endereco EnderecoContratante(PEF pef)
        {
            Services.WS.PEF.efrete.Endereco endereco = new Services.WS.PEF.efrete.Endereco();

            endereco.Bairro = pef.Contratante.Bairro;
            endereco.Rua = pef.Contratante.Endereco;

            // A missing street number is sent as "S/N".
            if (!pef.Contratante.Numero.HasValue)
            {
                endereco.Numero = "S/N";
            }
            else
            {
                endereco.Numero = pef.Contratante.Numero.ToString();
            }

            if (!pef.Contratante.Cep.HasValue)
            {
                throw new Exception("Não foi possível determinar o CEP do Contratante.");
            }

            // The CEP is left-padded with zeros to eight characters, e.g. 1310100 becomes
            // 01310100.
            endereco.CEP = string.Format(pef.Contratante.Cep.ToString().LPad(8, '0'), "{0:0000-000");


            // Municipality lookup by country, state and city; the IBGE code it holds is required.
            Types.Cidade_Parametro municipioIBGE = new BLL.Cidade_Parametro(pelvivioConnection).Select(pef.Contratante.Pais,
                                                                                                  pef.Contratante.Uf,
                                                                                                  pef.Contratante.Cidade);

            if (!municipioIBGE.CodigoIBGE.HasValue)
            {
                throw new Exception("Não foi possível determinar o código do IBGE do município do Contratante.");
            }

            endereco.CodigoMunicipio = municipioIBGE.CodigoIBGE.Value;

            if (!string.IsNullOrEmpty(pef.Contratante.Complemento))
            {
                endereco.Complemento = pef.Contratante.Complemento;
            }

            return endereco;
        }

        /// <summary>
        /// Returns null when the recipient has no code, so the request carries no recipient in that
        /// case.
        /// </summary>
        private Services.WS.PEF.efrete.Destinatario Destinatario(PEF pef)
        {
            Services.WS.PEF.efrete.Destinatario destinatario = null;

            if (!string.IsNullOrEmpty(pef.Destinatario.Codigo))
            {
                destinatario = new Services.WS.PEF.efrete.Destinatario();

                destinatario.CpfOuCnpj = Convert.ToInt64(pef.Destinatario.Codigo);
                destinatario.NomeOuRazaoSocial = pef.Destinatario.RazaoSocial;
                destinatario.ResponsavelPeloPagamento = false;

                if (!string.IsNullOrEmpty(pef.Destinatario.Email))
                {
                    destinatario.EMail = pef.Destinatario.Email;
                }

                destinatario.Endereco = EnderecoDestinatario(pef);
                destinatario.Telefones = TelefonesDestinatario(pef);
            }

            return destinatario;
        }

        /// <summary>
        /// Same rules as the contractor address: "S/N" for a missing number, required CEP padded to
        /// eight digits, and a required IBGE code.
        /// </summary>
        private Services.WS.PEF.efrete.Endereco EnderecoDestinatario(PEF pef)
        {
            Services.WS.PEF.efrete.Endereco endereco = new Services.WS.PEF.efrete.Endereco();

            endereco.Bairro = pef.Destinatario.Bairro;
            endereco.Rua = pef.Destinatario.Endereco;

            if (!pef.Destinatario.Numero.HasValue)
            {
                endereco.Numero = "S/N";
            }
            else
            {
                endereco.Numero = pef.Destinatario.Numero.ToString();
            }

            if (!pef.Destinatario.Cep.HasValue)
            {
                throw new Exception("Não foi possível determinar o CEP do destinatário.");
            }

            endereco.CEP = string.Format(pef.Destinatario.Cep.ToString().LPad(8, '0'), "{0:0000-000");


            Types.Cidade_Parametro municipioIBGE = new BLL.Cidade_Parametro(pelvivioConnection).Select(pef.Destinatario.Pais,
                                                                                                  pef.Destinatario.Uf,
                                                                                                  pef.Destinatario.Cidade);

            if (!municipioIBGE.CodigoIBGE.HasValue)
            {
                throw new Exception("Não foi possível determinar o código do IBGE do município do destinatário.");
            }

            endereco.CodigoMunicipio = municipioIBGE.CodigoIBGE.Value;

            if (!string.IsNullOrEmpty(pef.Destinatario.Complemento))
            {
                endereco.Complemento = pef.Destinatario.Complemento;
            }

            return endereco;
        }

        /// <summary>
        /// Builds mobile and fixed phones for the recipient; either may stay unset when its area
        /// code or number is empty or has no digits after cleaning.
        /// </summary>
        private Services.WS.PEF.efrete.Telefones TelefonesDestinatario(PEF pef)
        {

            Services.WS.PEF.efrete.Telefones telefones = new Services.WS.PEF.efrete.Telefones();
            Services.WS.PEF.efrete.Telefone telefone = new Services.WS.PEF.efrete.Telefone();

            // Removes every non-digit, e.g. "(11)" becomes "11" and "9876-5432" becomes
            // "98765432".
            Regex rgx = new Regex("[^\\d]");

            string ddd = "";
            string numero = "";


            if (!string.IsNullOrEmpty(pef.Destinatario.DddCelular) && !string.IsNullOrEmpty(pef.Destinatario.CelularSemDdd))
            {
                ddd = rgx.Replace(pef.Destinatario.DddCelular, "");
                numero = rgx.Replace(pef.Destinatario.CelularSemDdd, "");

                if (!string.IsNullOrEmpty(ddd) && !string.IsNullOrEmpty(numero))
                {
                    telefone = new Services.WS.PEF.efrete.Telefone();

                    try
                    {
                        // Int32 conversion fails for numbers above 2147483647, e.g. 91234567890,
                        // and the failure is rethrown naming the recipient.
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Telefone celular do destinatário " + pef.Destinatario.Codigo + " está em um formato inválido.");
                    }

                    telefones.Celular = telefone;
                }
            }


            if (!string.IsNullOrEmpty(pef.Destinatario.DddFone) && !string.IsNullOrEmpty(pef.Destinatario.FoneSemDdd))
            {
                ddd = rgx.Replace(pef.Destinatario.DddFone, "");
                numero = rgx.Replace(pef.Destinatario.FoneSemDdd, "");

                if (!string.IsNullOrEmpty(ddd) && !string.IsNullOrEmpty(numero))
                {
                    telefone = new Services.WS.PEF.efrete.Telefone();

                    try
                    {
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Telefone do destinatário " + pef.Destinatario.Codigo + " está em um formato inválido.");
                    }

                    telefones.Fixo = telefone;
                }
            }


            // The fax is used only as a fallback: it fills the fixed phone slot when no fixed
            // phone was set above.
            if (!string.IsNullOrEmpty(pef.Destinatario.DddFax) && !string.IsNullOrEmpty(pef.Destinatario.FaxSemDdd))
            {
                ddd = rgx.Replace(pef.Destinatario.DddFax, "");
                numero = rgx.Replace(pef.Destinatario.FaxSemDdd, "");

                if (!string.IsNullOrEmpty(ddd) && !string.IsNullOrEmpty(numero))
                {
                    telefone = new Services.WS.PEF.efrete.Telefone();

                    try
                    {
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Fax do destinatário " + pef.Destinatario.Codigo + " está em um formato inválido.");
                    }

                    if (telefones.Fixo == null) telefones.Fixo = telefone;
                }
            }

            return telefones;
        }

        /// <summary>
        /// Negative or zero totals are sent as 0, e.g. an IRRF of -5 becomes 0; ISSQN is always 0.
        /// </summary>
        private Services.WS.PEF.efrete.Impostos Impostos(PEF pef)
        {
            Services.WS.PEF.efrete.Impostos impostos = new Services.WS.PEF.efrete.Impostos();

            if (pef.ValorTotalIRRF > 0)
            {
                impostos.IRRF = pef.ValorTotalIRRF;
            }
            else
            {
                impostos.IRRF = 0;
            }

            if (pef.ValorTotalSestSenat > 0)
            {
                impostos.SestSenat = pef.ValorTotalSestSenat;
            }
            else
            {
                impostos.SestSenat = 0;
            }

            if (pef.ValorTotalINSS > 0)
            {
                impostos.INSS = pef.ValorTotalINSS;
            }
            else
            {
                impostos.INSS = 0;
            }

            impostos.ISSQN = 0;
            return impostos;
        }
    }
}
