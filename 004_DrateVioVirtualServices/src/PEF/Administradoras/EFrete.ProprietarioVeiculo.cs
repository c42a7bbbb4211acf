/*
 * Runs owner and vehicle operations against the e-frete web services: reading an owner by CNPJ/CPF
 * code, registering a vehicle, and reading a vehicle by plate. Each public method loads the PEF
 * data if none is given, loads the configuration, logs in when no token is held, builds a request
 * from local records and calls the SOAP service at a URL looked up for the environment and
 * operation. The response becomes a RetornoWSAdministradora, and the type of its first message
 * sets the result to Aceito or Rejeitado. The methods share the instance state efretetoken,
 * efreteHash, Configuracao, proxy, grupo, empresa and pelvivioConnection, so one login token
 * serves later calls on the same instance. Any exception is turned into a Rejeitado result with
 * code 1 instead of being thrown to the caller.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class EFrete : OpenAccess.BaseObject
    {
        #region [ Proprietario Element Functions ]

        /// <summary>
        /// Monta XML de telefones para o proprietario.
        /// </summary>
        private WS.PEF.efrete.proprietariosservice.Telefones TelefonesProprietario(Cadastro cad)
        {
            // The returned Telefones keeps Celular and Fixo unset unless the matching pair of
            // fields yields digits.
            var telefones = new WS.PEF.efrete.proprietariosservice.Telefones();
            var foneCel = new WS.PEF.efrete.proprietariosservice.Telefone();
            // Matches every non-digit character, so Replace with "" keeps only digits; "(11)"
            // becomes "11" and "9 8765-4321" becomes "987654321".
            var soNumeros = new Regex(@"[^\d]");
            // ddd and numero are reused by all three blocks; each block overwrites both before
            // reading them.
            var ddd = "";
            var numero = "";

            // Both raw fields must be filled; a DDD without a number, or a number without a DDD,
            // leaves Celular unset without any error.
            if (!string.IsNullOrEmpty(cad.DddCelular) && !string.IsNullOrEmpty(cad.CelularSemDdd))
            {
                ddd = soNumeros.Replace(cad.DddCelular, "");
                numero = soNumeros.Replace(cad.CelularSemDdd, "");
                // Checked again after stripping, because a field holding only punctuation such as
                // "-" becomes empty and is skipped here instead of failing in the conversion.
                if (!string.IsNullOrEmpty(ddd) && !string.IsNullOrEmpty(numero))
                {
                    foneCel = new WS.PEF.efrete.proprietariosservice.Telefone();
                    try
                    {
                        // Convert.ToInt32 throws for digit strings above 2147483647; "987654321"
                        // fits, but a ten-digit "9876543210" overflows and ends in the format
                        // message below.
                        foneCel.DDD = Convert.ToInt32(ddd);
                        foneCel.Numero = Convert.ToInt32(numero);
                    }
                    catch (Exception)
                    {
                        // The original conversion exception is dropped, so callers see only this
                        // message.
                        throw new Exception("Telefone do Proprietário está em um formato inválido.");
                    }
                    telefones.Celular = foneCel;
                }
            }
            // Landline goes into Fixo, the same way the mobile pair filled Celular.
            if (!string.IsNullOrEmpty(cad.DddFone) && !string.IsNullOrEmpty(cad.FoneSemDdd))
            {
                ddd = soNumeros.Replace(cad.DddFone, "");
                numero = soNumeros.Replace(cad.FoneSemDdd, "");
                if (!string.IsNullOrEmpty(ddd) && !string.IsNullOrEmpty(numero))
                {
                    // A fresh instance keeps Fixo from sharing the object already assigned to
                    // Celular.
                    foneCel = new WS.PEF.efrete.proprietariosservice.Telefone();
                    try
                    {
                        foneCel.DDD = Convert.ToInt32(ddd);
                        foneCel.Numero = Convert.ToInt32(numero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Telefone do Proprietário está em um formato inválido.");
                    }
                    telefones.Fixo = foneCel;
                }
            }
            // Fax has no slot of its own and can only land in Fixo.
            if (!string.IsNullOrEmpty(cad.DddFax) && !string.IsNullOrEmpty(cad.FaxSemDdd))
            {
                ddd = soNumeros.Replace(cad.DddFax, "");
                numero = soNumeros.Replace(cad.FaxSemDdd, "");
                if (!string.IsNullOrEmpty(ddd) && !string.IsNullOrEmpty(numero))
                {
                    foneCel = new WS.PEF.efrete.proprietariosservice.Telefone();
                    try
                    {
                        foneCel.DDD = Convert.ToInt32(ddd);
                        foneCel.Numero = Convert.ToInt32(numero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Telefone do Proprietário está em um formato inválido.");
                    }
                    // Fax fills Fixo only when no landline was set above, so the landline wins
                    // when both exist; an unconvertible fax still throws even then.
                    if (telefones.Fixo == null) telefones.Fixo = foneCel;
                }
            }
            return telefones;
        }

        #endregion

        /// <summary>
        /// Realiza o preenchimento do objeto de retorno.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoGravarProprietario(WS.PEF.efrete.proprietariosservice.GravarRequest envio, WS.PEF.efrete.proprietariosservice.GravarResponse retorno)
        {
            // Wraps the provider's answer in a single message whose type comes from the Sucesso
            // flag.
            var retornoWs = new RetornoWSAdministradora(Adiministradora.EFrete);
            var mensagem = new MensagemRetorno();
            // Excecao.Mensagem is read on success too, so every response must carry an Excecao
            // object.
            mensagem.Descricao = retorno.Excecao.Mensagem;

            // Only an explicit true yields Informacao; every other value gives Erro.
            if (retorno.Sucesso == true)
            {
                mensagem.Tipo = TipoMensagemRetorno.Informacao;
            }
            else
            {
                mensagem.Tipo = TipoMensagemRetorno.Erro;
            }

            // Exactly one message is added, which the callers rely on when they read the first
            // message.
            retornoWs.Mensagens.Add(mensagem);
            // Two note lines, the certificate serial and the URL, go into both serialized
            // documents; callers set UrlWebService before this runs, so the URL of the current
            // call is recorded.
            var observacoes = new[] { string.Concat("Serial do Certificado: ", Configuracao.SerialCertificadoDigital), string.Concat("URL Web Service: ", Configuracao.UrlWebService) };
            retornoWs.ArquivoEnvio = Serializacao.Serialize(envio, observacoes);
            retornoWs.ArquivoRetorno = Serializacao.Serialize(retorno, observacoes);
            retornoWs.TagRetorno = null;
            return retornoWs;
        }

        #region [ ObterProprietario ]

        /// <summary>
        /// Realiza leitura do proprietario na e-frete.
        /// </summary>
        public RetornoWSDrateVio ObterProprietario(long pSequenciaPEF, string pCnpjCpfCodigo, Types.PEF.PEF pef = null)
        {
            // With no pef given, it is loaded by sequence using this instance's grupo and empresa;
            // the result fields below come from pef, not from pSequenciaPEF.
            if (pef == null)
            {
                pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);
            }

            // The result starts as RetornoWSDrateVio(true) and is overwritten below with Aceito or
            // Rejeitado on every path that returns.
            var retorno = new RetornoWSDrateVio(true);
            retorno.GrupoPEF = pef.Grupo;
            retorno.EmpresaPEF = pef.Empresa;
            retorno.SequenciaPEF = pef.SequenciaPEF;
            try
            {
                //Carrega Configuracao
                CarregarConfiguracao(pef);
                // Login runs only when no token is held; a token left by an earlier call on this
                // instance is reused.
                if (string.IsNullOrEmpty(efretetoken))
                {
                    //Realiza Login
                    Login(pef.SequenciaPEF, (int)pef.Administradora);
                }

                //Gera XML para envio ao webservice
                var xmlEnvio = GerarXmlObterProprietario(pCnpjCpfCodigo);

                // The service object is disposed when the block ends; its URL is resolved per
                // emission environment and per operation.
                using (WS.PEF.efrete.proprietariosservice.ProprietariosService servico =
                       new WS.PEF.efrete.proprietariosservice.ProprietariosService()
                {
                    Proxy = Network.CreateWebProxy(proxy),
                    Url = DrateVio.Virtual.BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, ((ConfiguracaoIntegracao)Configuracao).AmbienteEmissao, Operacao.ObterProprietarioPEF)
                })
                {
                    ((ConfiguracaoIntegracao)Configuracao).UrlWebService = servico.Url;

                    // Login may have set a token; only if it is still empty is the client
                    // certificate attached, so each call authenticates by token or by certificate.
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        servico.ClientCertificates.Add(CertificadoDigital.GetCertificado(((ConfiguracaoIntegracao)Configuracao).SerialCertificadoDigital));
                    }
                    // Synchronous SOAP call; network and fault errors go straight to the catch
                    // below.
                    WS.PEF.efrete.proprietariosservice.ObterResponse xmlRetorno = servico.Obter(xmlEnvio);

                    // Gives the message list plus serialized copies of request and response.
                    var retornoAdministradora = ProcessarRetornoObterProprietario(xmlEnvio, xmlRetorno);

                    // Keeps the request and response XML under the operation name and the PEF
                    // sequence.
                    SaveXml("ObterProprietario", pSequenciaPEF.ToString(), (XmlDocument)retornoAdministradora.ArquivoEnvio, (XmlDocument)retornoAdministradora.ArquivoRetorno);

                    // ProcessarRetornoObterProprietario always adds exactly one message, so
                    // FirstOrDefault returns it and the Tipo read does not hit null.
                    if (retornoAdministradora.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Informacao)
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.Aceito;
                    }
                    else
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;
                    }
                    // Descriptions are appended to MensagemCompleta without any separator.
                    retornoAdministradora.Mensagens.ForEach(x =>
                    {
                        retorno.MensagemCompleta += x.Descricao;
                    });
                }
            }
            catch (Exception ex)
            {
                // Mensagens do erro
                retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;  //Erro
                // Code 1 is set only here, so a provider rejection returns Rejeitado with the code
                // as constructed, while a local failure returns code 1.
                retorno.CodigoSituacaoDrateVio = 1;
                // Replaces, rather than appends to, any text gathered before the failure.
                retorno.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);
                // When run interactively, Console.Read waits for console input before the error is
                // logged and the method returns.
                if (Environment.UserInteractive)
                    Console.Read();
                // Message and stack trace are written as two separate error log lines.
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return retorno;
        }

        /// <summary>
        /// Gera o arquivo a ser enviado para o webservice.
        /// </summary>
        private WS.PEF.efrete.proprietariosservice.ObterRequest GerarXmlObterProprietario(string pCnpjCpfCodigo)
        {
            // Builds the owner lookup request from the local registration record.
            var xmlEnvio = new WS.PEF.efrete.proprietariosservice.ObterRequest();
            // The record's Codigo and NumeroRntrc go through Convert.ToInt64 below; dots, slashes
            // or letters in them throw FormatException, which ObterProprietario reports as
            // Rejeitado.
            var objCadastro = new BLL.Cadastro(pelvivioConnection).Select(pCnpjCpfCodigo);
            // Token is sent only when one exists; Integrador is always sent.
            if (!string.IsNullOrEmpty(efretetoken))
            {
                xmlEnvio.Token = efretetoken;    //Chave de autenticacao com o webservice
            }
            xmlEnvio.Integrador = efreteHash;  //Username
            // The owner service request uses version 2, while both vehicle requests in this file
            // use version 1.
            xmlEnvio.Versao = 2;
            xmlEnvio.CNPJ = Convert.ToInt64(objCadastro.Codigo);
            xmlEnvio.RNTRC = Convert.ToInt64(objCadastro.NumeroRntrc);
            return xmlEnvio;
        }

        /// <summary>
        /// Realiza o preenchimento do objeto de retorno.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoObterProprietario(WS.PEF.efrete.proprietariosservice.ObterRequest envio, WS.PEF.efrete.proprietariosservice.ObterResponse retorno)
        {
            // Same shaping as the owner write result: one message from Excecao.Mensagem, typed by
            // Sucesso, with both documents serialized.
            var retornoWs = new RetornoWSAdministradora(Adiministradora.EFrete);
            var mensagem = new MensagemRetorno();
            mensagem.Descricao = retorno.Excecao.Mensagem;

            if (retorno.Sucesso == true)
            {
                mensagem.Tipo = TipoMensagemRetorno.Informacao;
            }
            else
            {
                mensagem.Tipo = TipoMensagemRetorno.Erro;
            }

            retornoWs.Mensagens.Add(mensagem);
            var observacoes = new[] { string.Concat("Serial do Certificado: ", Configuracao.SerialCertificadoDigital), string.Concat("URL Web Service: ", Configuracao.UrlWebService) };
            retornoWs.ArquivoEnvio = Serializacao.Serialize(envio, observacoes);
            retornoWs.ArquivoRetorno = Serializacao.Serialize(retorno, observacoes);
            retornoWs.TagRetorno = null;
            return retornoWs;
        }
        #endregion

        #region [ GravarVeiculo ]

        /// <summary>
        /// Registers a vehicle by plate, following the same flow as ObterProprietario; in addition
        /// it stores the exchange in the database and records local failures as a response entry.
        /// </summary>
        public RetornoWSDrateVio GravarVeiculo(long pSequenciaPEF, string pPlacaVeiculo, Types.PEF.PEF pef = null)
        {
            if (pef == null)
            {
                pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);
            }

            var retorno = new RetornoWSDrateVio(true);
            retorno.GrupoPEF = pef.Grupo;
            retorno.EmpresaPEF = pef.Empresa;
            retorno.SequenciaPEF = pef.SequenciaPEF;

            try
            {
                //Carrega Configuracao
                CarregarConfiguracao(pef);

                if (string.IsNullOrEmpty(efretetoken))
                {
                    //Realiza Login
                    Login(pef.SequenciaPEF, (int)pef.Administradora);
                }

                //Gera XML para envio ao webservice
                var xmlEnvio = GerarXmlGravarVeiculo(pPlacaVeiculo);

                // URL is resolved for Operacao.CadastrarVeiculoPEF.
                using (var service = new WS.PEF.efrete.veiculosservice.VeiculosService()
                {
                    Proxy = Network.CreateWebProxy(proxy),
                    Url = DrateVio.Virtual.BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, ((ConfiguracaoIntegracao)Configuracao).AmbienteEmissao, Operacao.CadastrarVeiculoPEF)
                })
                {
                    ((ConfiguracaoIntegracao)Configuracao).UrlWebService = service.Url;

                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        service.ClientCertificates.Add(CertificadoDigital.GetCertificado(((ConfiguracaoIntegracao)Configuracao).SerialCertificadoDigital));
                    }

                    // Synchronous SOAP call; any failure jumps to the outer catch with nothing
                    // stored.
                    WS.PEF.efrete.veiculosservice.GravarResponse xmlRetorno = service.Gravar(xmlEnvio);

                    var retornoAdministradora = ProcessarRetornoGravarVeiculo(xmlEnvio, xmlRetorno);

                    // Storage errors are swallowed here, so a database failure neither changes the
                    // result nor stops SaveXml and the status mapping.
                    try
                    {
                        // Stored only when a serialized response exists, together with the
                        // request, under the CadastrarVeiculo processing type.
                        if (retornoAdministradora.ArquivoRetorno != null)
                            BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection,
                                                                        pef.Grupo, pef.Empresa, pef.SequenciaPEF,
                                                                        retornoAdministradora.AdministradoraPEF,
                                                                        TipoProcessamento.CadastrarVeiculo,
                                                                        retornoAdministradora.ArquivoEnvio,
                                                                        retornoAdministradora.ArquivoRetorno, true);
                    }
                    catch { }
                    // The XML files are saved whether or not the database write succeeded.
                    SaveXml("GravarVeiculo", pSequenciaPEF.ToString(), (XmlDocument)retornoAdministradora.ArquivoEnvio, (XmlDocument)retornoAdministradora.ArquivoRetorno);

                    // ProcessarRetornoGravarVeiculo always adds one message, so the first one
                    // decides Aceito or Rejeitado.
                    if (retornoAdministradora.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Informacao)
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.Aceito;
                    }
                    else
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;
                    }
                    retornoAdministradora.Mensagens.ForEach(x =>
                    {
                        retorno.MensagemCompleta += x.Descricao;
                    });

                }
            }
            catch (Exception ex)
            {
                // Mensagens do erro
                retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;  //Erro
                // Code 1 marks a failure raised locally, as opposed to a rejection returned by the
                // provider.
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);
                if (Environment.UserInteractive)
                    Console.Read();
                // The local failure text is stored as a response record prefixed with "DRATEVIO:"
                // to tell it apart from provider messages; a failure while storing it is ignored.
                try
                {
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection,
                                                                grupo, empresa,
                                                                pSequenciaPEF, TipoProcessamento.CadastrarVeiculo,
                                                                string.Format("DRATEVIO: {0}", retorno.MensagemCompleta));
                }
                catch
                {
                }
                // Logged after the attempt to store the failure record, so logging happens even if
                // that store fails.
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return retorno;
        }

        /// <summary>
        /// Builds the vehicle registration request from the vehicle record and the owner, city,
        /// brand, model and vehicle type records it refers to; any failed lookup or conversion
        /// throws to GravarVeiculo's catch before the service is called.
        /// </summary>
        private WS.PEF.efrete.veiculosservice.GravarRequest GerarXmlGravarVeiculo(String pPlacaVeiculo)
        {
            var xmlEnvio = new WS.PEF.efrete.veiculosservice.GravarRequest();
            WS.PEF.efrete.veiculosservice.Veiculo elemVeiculo = new WS.PEF.efrete.veiculosservice.Veiculo();

            if (!string.IsNullOrEmpty(efretetoken))
            {
                xmlEnvio.Token = efretetoken;  //Chave de autenticacao com o webservice
            }
            xmlEnvio.Integrador = efreteHash;  //Username
            // Version 1 for the vehicle service.
            xmlEnvio.Versao = 1;

            // The vehicle is selected by the plate argument; its fields feed every lookup below.
            var objVeiculo = new BLL.Veiculo(pelvivioConnection).Select(pPlacaVeiculo);
            
            elemVeiculo.Placa = objVeiculo.Placa;
            elemVeiculo.Chassi = objVeiculo.NumeroChassi;
            // RENAVAM must be numeric for Convert.ToInt64, or a FormatException ends the
            // registration.
            elemVeiculo.Renavam = Convert.ToInt64(objVeiculo.CodigoRENAVAM);
            elemVeiculo.AnoFabricacao = objVeiculo.AnoFabricacao;
            elemVeiculo.AnoModelo = objVeiculo.AnoModelo;

            // Capacity and tare are copied only when present, through an explicit int cast; absent
            // values leave the request fields untouched.
            if (objVeiculo.CapacidadeCarga != null)
                elemVeiculo.CapacidadeKg = (int)objVeiculo.CapacidadeCarga;
            if (objVeiculo.CapacidadeM3 != null)
                elemVeiculo.CapacidadeM3 = (int)objVeiculo.CapacidadeM3;
            if (objVeiculo.Tara != null)
                elemVeiculo.Tara = (int)objVeiculo.Tara;

            // RNTRC comes from the vehicle's own owner record, not from the PEF contract.
            var objProprietario = new BLL.Cadastro(pelvivioConnection).Select(objVeiculo.Proprietario);
            elemVeiculo.RNTRC = Convert.ToInt64(objProprietario.NumeroRntrc);

            // The registration city is found by country, state and city of the plate.
            var objCidadeParametros = new BLL.Cidade_Parametro(pelvivioConnection).Select(objVeiculo.PaisEmplacamento, objVeiculo.UfEmplacamento,
                                                                                 objVeiculo.CidadeEmplacamento);
            // IBGE municipality code is mandatory; without it the request is never sent and this
            // message becomes the result text.
            if (objCidadeParametros.CodigoIBGE == null)
                throw new Exception("Não foi possível determinar o código do IBGE do município do veículo.");
            elemVeiculo.CodigoMunicipio = (int)objCidadeParametros.CodigoIBGE;

            // Colour is sent only when the cab colour is filled.
            if (!string.IsNullOrEmpty(objVeiculo.CorCabine))
                elemVeiculo.Cor = objVeiculo.CorCabine;

            // Brand description is sent only when non-empty.
            var objMarcaVeiculo = new BLL.MarcaVeiculo(pelvivioConnection).Select(objVeiculo.MarcaVeiculo);
            if (!string.IsNullOrEmpty(objMarcaVeiculo.Descricao))
                elemVeiculo.Marca = objMarcaVeiculo.Descricao;

            // Model is looked up by brand and model together, since a model code alone is not used
            // as the key.
            var objMarcaVeiculoModelo = new BLL.MarcaVeiculo_Modelo(pelvivioConnection).Select(objVeiculo.MarcaVeiculo, objVeiculo.ModeloVeiculo);
            if (!string.IsNullOrEmpty(objMarcaVeiculoModelo.Descricao))
                elemVeiculo.Modelo = objMarcaVeiculoModelo.Descricao;

            // Vehicle type supplies the axle count.
            var objTipoVeiculo = new BLL.TipoVeiculo(pelvivioConnection).Select(objVeiculo.TipoVeiculo);

            // Axle count is sent only when the vehicle type defines one.
            if (objTipoVeiculo.QuantidadeEixos != null)
                elemVeiculo.NumeroDeEixos = objTipoVeiculo.QuantidadeEixos;
            xmlEnvio.Veiculo = elemVeiculo;
            return xmlEnvio;
        }

        /// <summary>
        /// Realiza o preenchimento do objeto de retorno.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoGravarVeiculo(WS.PEF.efrete.veiculosservice.GravarRequest envio, WS.PEF.efrete.veiculosservice.GravarResponse retorno)
        {
            var retornoWs = new RetornoWSAdministradora(Adiministradora.EFrete);
            var mensagem = new MensagemRetorno();
            mensagem.Descricao = retorno.Excecao.Mensagem;

            if (retorno.Sucesso == true)
            {
                mensagem.Tipo = TipoMensagemRetorno.Informacao;
            }
            else
            {
                mensagem.Tipo = TipoMensagemRetorno.Erro;
            }
            
            

            retornoWs.Mensagens.Add(mensagem);
            var observacoes = new[] { string.Concat("Serial do Certificado: ", Configuracao.SerialCertificadoDigital), string.Concat("URL Web Service: ", Configuracao.UrlWebService) };
            retornoWs.ArquivoEnvio = Serializacao.Serialize(envio, observacoes);
            retornoWs.ArquivoRetorno = Serializacao.Serialize(retorno, observacoes);
            retornoWs.TagRetorno = null;
            return retornoWs;
        }
        #endregion

        #region [ ObterVeiculoPorPlaca ]
        /// <summary>
        /// Reads a vehicle at the provider by plate, with the same flow as ObterProprietario and no
        /// database storage.
        /// </summary>
        public RetornoWSDrateVio ObterVeiculoPorPlaca(long pSequenciaPEF, string pPlacaVeiculo, Types.PEF.PEF pef = null)
        {
            if (pef == null)
            {
                pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);
            }

            var retorno = new RetornoWSDrateVio(true);
            retorno.GrupoPEF = pef.Grupo;
            retorno.EmpresaPEF = pef.Empresa;
            retorno.SequenciaPEF = pef.SequenciaPEF;
            try
            {
                //Carrega Configuracao
                CarregarConfiguracao(pef);

                if (string.IsNullOrEmpty(efretetoken))
                {
                    //Realiza Login
                    Login(pef.SequenciaPEF, (int)pef.Administradora);
                }

                //Gera XML para envio ao webservice
                var xmlEnvio = GerarXmlObterVeiculoPorPlaca(pPlacaVeiculo);

                // URL is resolved with Operacao.CadastrarVeiculoPEF, the same operation
                // GravarVeiculo uses, so both calls reach one vehicle service address.
                using (var service = new WS.PEF.efrete.veiculosservice.VeiculosService()
                {
                    Proxy = Network.CreateWebProxy(proxy),
                    Url =
                        DrateVio.Virtual.BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete,
                                                                         ((ConfiguracaoIntegracao)Configuracao).AmbienteEmissao,
                                                                         Operacao.CadastrarVeiculoPEF)
                })
                {
                    ((ConfiguracaoIntegracao)Configuracao).UrlWebService = service.Url;

                    // Certificate is attached only when login left no token.
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        service.ClientCertificates.Add(CertificadoDigital.GetCertificado(((ConfiguracaoIntegracao)Configuracao).SerialCertificadoDigital));
                    }
                    // Synchronous SOAP call; failures go to the catch below.
                    WS.PEF.efrete.veiculosservice.ObterPorPlacaResponse xmlRetorno = service.ObterPorPlaca(xmlEnvio);

                    var retornoAdministradora = ProcessarRetornoObterVeiculoPorPlaca(xmlEnvio, xmlRetorno);

                    // Only the XML files are saved here; unlike GravarVeiculo, nothing is written
                    // to the database, even on failure.
                    SaveXml("ObterVeiculoPorPlaca", pSequenciaPEF.ToString(), (XmlDocument)retornoAdministradora.ArquivoEnvio, (XmlDocument)retornoAdministradora.ArquivoRetorno);

                    // ProcessarRetornoObterVeiculoPorPlaca always adds one message, so the first
                    // one sets Aceito or Rejeitado.
                    if (retornoAdministradora.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Informacao)
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.Aceito;
                    }
                    else
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;
                    }
                    retornoAdministradora.Mensagens.ForEach(x =>
                    {
                        retorno.MensagemCompleta += x.Descricao;
                    });
                }
            }
            catch (Exception ex)
            {
                // Mensagens do erro
                retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;  //Erro
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);
                if (Environment.UserInteractive)
                    Console.Read();
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return retorno;
        }

        /// <summary>
        /// Builds the plate lookup request; the plate sent is the one stored on the local record,
        /// not the raw argument.
        /// </summary>
        private WS.PEF.efrete.veiculosservice.ObterPorPlacaRequest GerarXmlObterVeiculoPorPlaca(String pPlacaVeiculo)
        {
            var xmlEnvio = new WS.PEF.efrete.veiculosservice.ObterPorPlacaRequest();

            if (!string.IsNullOrEmpty(efretetoken))
            {
                xmlEnvio.Token = efretetoken;  //Chave de autenticacao com o webservice
            }
            xmlEnvio.Integrador = efreteHash;  //Username
            xmlEnvio.Versao = 1;
            var objVeiculo = new BLL.Veiculo(pelvivioConnection).Select(pPlacaVeiculo);
            xmlEnvio.Placa = objVeiculo.Placa;
            // RNTRC comes from the vehicle owner's record and must be numeric for Convert.ToInt64.
            var objProprietario = new BLL.Cadastro(pelvivioConnection).Select(objVeiculo.Proprietario);
            xmlEnvio.RNTRC = Convert.ToInt64(objProprietario.NumeroRntrc);
            return xmlEnvio;
        }

        /// <summary>
        /// Realiza o preenchimento do objeto de retorno.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoObterVeiculoPorPlaca(WS.PEF.efrete.veiculosservice.ObterPorPlacaRequest envio, WS.PEF.efrete.veiculosservice.ObterPorPlacaResponse retorno)
        {
            // Same shaping as the other result builders: one message typed by Sucesso, with the
            // certificate serial and URL notes on both serialized documents.
            var retornoWs = new RetornoWSAdministradora(Adiministradora.EFrete);
            var mensagem = new MensagemRetorno();
            mensagem.Descricao = retorno.Excecao.Mensagem;

            if (retorno.Sucesso == true)
            {
                mensagem.Tipo = TipoMensagemRetorno.Informacao;
            }
            else
            {
                mensagem.Tipo = TipoMensagemRetorno.Erro;
            }

            retornoWs.Mensagens.Add(mensagem);
            var observacoes = new[] { string.Concat("Serial do Certificado: ", Configuracao.SerialCertificadoDigital), string.Concat("URL Web Service: ", Configuracao.UrlWebService) };
            retornoWs.ArquivoEnvio = Serializacao.Serialize(envio, observacoes);
            retornoWs.ArquivoRetorno = Serializacao.Serialize(retorno, observacoes);
            retornoWs.TagRetorno = null;
            return retornoWs;
        }
        #endregion
    }
}
