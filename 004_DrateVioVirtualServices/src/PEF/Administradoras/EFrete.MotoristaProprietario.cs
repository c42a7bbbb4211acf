/*
 * Sends driver and vehicle-owner registrations, and driver lookups, to a freight payment
 * administrator's web services, and turns the answers into the application's result objects. Each
 * public operation does the same steps in order. It loads the freight contract when none is passed
 * and loads configuration. It logs in when no token is held, builds a request from contract and
 * registry data, and calls the service with a proxy and a URL read from the database. It then
 * hands the request and response to a matching Processar method. The Processar methods wrap the
 * service's success flag and exception text in one message and serialize both payloads with the
 * certificate serial and service URL. Instance state (efretetoken, efreteHash, proxy,
 * Configuracao) links these steps across calls.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;

using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.PEF;

using WS_Operacao = DrateVio.Virtual.Services.WS.PEF.efrete;
using WS_Motorista = DrateVio.Virtual.Services.WS.PEF.efrete.motoristasservice;
using WS_Login = DrateVio.Virtual.Services.WS.PEF.efrete.logonservice;
using WS_Proprietario = DrateVio.Virtual.Services.WS.PEF.efrete.proprietariosservice;


using DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    using PEF = DrateVio.Virtual.Types.PEF.PEF;
    using PagamentoEletronicoFrete_Arquivo = DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Arquivo;
    using PagamentoEletronicoFrete_Retorno = DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Retorno;
    using Enums = DrateVio.Virtual.Types.PEF.Enums;

    public partial class EFrete : BaseObject
    {
        #region Login

        /// <summary>
        /// Turns a login response into the common administrator result. It holds one message with
        /// the service's exception text, typed Sucesso or Falha from the response flag, plus the
        /// returned token and serialized copies of both payloads.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoLogin(WS_Login.LoginRequest envio, WS_Login.LoginResponse retorno)
        {
            RetornoWSAdministradora retornoWS = new RetornoWSAdministradora(Adiministradora.EFrete);

            MensagemRetorno mensagem = new MensagemRetorno();
            // The description is read from retorno.Excecao whether or not the call succeeded, so
            // the message text is whatever the service put there in either case.
            mensagem.Descricao = retorno.Excecao.Mensagem;
            if (retorno.Sucesso)
                mensagem.Tipo = TipoMensagemRetorno.Sucesso;
            else
                mensagem.Tipo = TipoMensagemRetorno.Falha;

            retornoWS.Mensagens.Add(mensagem);
            retornoWS.EFreteToken = retorno.Token;

            // These two lines are handed to Serializacao.Serialize with each payload, pairing the
            // request and response text with the certificate serial and the URL the caller stored
            // in Configuracao.UrlWebService before the call.
            string[] dados = 
            { 
                "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, 
                "URL Web Service: " + Configuracao.UrlWebService 
            };
            retornoWS.ArquivoEnvio = Serializacao.Serialize(envio, dados);
            retornoWS.ArquivoRetorno = Serializacao.Serialize(retorno, dados);
            retornoWS.TagRetorno = null;

            return retornoWS;
        }

        #endregion

        #region Logout

        private WS_Login.LogoutRequest GerarXmlLogout()
        {
            return null;
        }

        private RetornoWSAdministradora ProcessarRetornoLogout(WS_Operacao.AdicionarOperacaoTransporteRequest envio, WS_Operacao.AdicionarOperacaoTransporteResponse retorno)
        {
            return null;
        }


        #endregion

        #region Gravar Motorista

        /// <summary>
        /// Sends the contract's driver to the driver registration service and reports the outcome
        /// in a RetornoWSDrateVio tagged with the contract's group, company and sequence.
        /// SituacaoEnvio becomes EnvioOk only when the first message is Sucesso. Any exception
        /// inside the try yields EnvioErro with CodigoSituacaoDrateVio 1 and the exception text
        /// instead of propagating.
        /// </summary>
        public RetornoWSDrateVio GravarMotorista(long pSequenciaPEF, PEF pef = null)
        {
            // The contract is loaded from the instance's grupo and empresa when the caller passes
            // none. This runs before the try, so an exception here reaches the caller instead of
            // being turned into EnvioErro.
            if (pef == null)
                pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);

            // The result is created and tagged before the try, so the contract identifiers are
            // present even when a later step fails.
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true);
            retornoWSDrateVio.GrupoPEF = pef.Grupo;
            retornoWSDrateVio.EmpresaPEF = pef.Empresa;
            retornoWSDrateVio.SequenciaPEF = pef.SequenciaPEF;

            try
            {
                // Configuration has to be loaded first because the certificate serial, emission
                // environment and service URL used below are read from Configuracao.
                CarregarConfiguracao(pef);

                // Login is attempted only while no token is held, so later calls on the same
                // instance skip it once efretetoken has a value.
                if (string.IsNullOrEmpty(efretetoken))
                    Login(pef.SequenciaPEF, (int)pef.Administradora);

                // The request is built after the login step so GerarXmlGravarMotorista can place
                // the current token in it.
                WS_Motorista.GravarRequest envio = GerarXmlGravarMotorista(pef);

                // The token check inside this block runs after Login, so the client certificate is
                // attached only when no token is available at this point; a request carrying a
                // token goes without it.
                using (WS_Motorista.MotoristasService ws = new WS_Motorista.MotoristasService())
                {
                    //definindo certificado somente caso não exista um token salvo
                    if (string.IsNullOrEmpty(efretetoken))
                        ws.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));

                    ws.Proxy = Network.CreateWebProxy(proxy);

                    // The endpoint is looked up per administrator, emission environment and
                    // operation. It is written back to Configuracao.UrlWebService before the call
                    // because ProcessarRetornoGravarMotorista reads it there when serializing the
                    // payloads.
                    ws.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete,
                        Configuracao.AmbienteEmissao, Operacao.GravarMotorista);
                    Configuracao.UrlWebService = ws.Url;

                    WS_Motorista.GravarResponse retorno = ws.Gravar(envio);
                    RetornoWSAdministradora retornoWSAdm = ProcessarRetornoGravarMotorista(envio, retorno);

                    // Storing the request and response files is best-effort. A failure here is
                    // swallowed so SaveXml and the status below still run, and nothing is stored
                    // when the serialized response is null.
                    try
                    {
                        if (retornoWSAdm.ArquivoRetorno != null)
                            PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF, retornoWSAdm.AdministradoraPEF,
                            Enums.TipoProcessamento.PEFEnviarMotorista, retornoWSAdm.ArquivoEnvio, retornoWSAdm.ArquivoRetorno, true);
                    }
                    catch { }

                    SaveXml("GravarMotorista", pSequenciaPEF.ToString(), retornoWSAdm.ArquivoEnvio, retornoWSAdm.ArquivoRetorno);

                    // ProcessarRetornoGravarMotorista adds exactly one message, so FirstOrDefault
                    // yields that message and the status follows the service's Sucesso flag.
                    if (retornoWSAdm.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
                        retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.EnvioOk;
                    else
                        retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.EnvioErro;

                    // Each message description is appended to whatever MensagemCompleta already
                    // held, with no separator between them.
                    retornoWSAdm.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                }
            }
            catch (Exception ex)
            {
                // Failures in configuration, login, request building, the service call or result
                // handling land here, for example the missing CEP, IBGE code or mobile-phone
                // checks in the builders below.
                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.EnvioErro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                // In an interactive session the console output is followed by a blocking read of
                // console input before the error is recorded and logged.
                if (Environment.UserInteractive)
                    Console.Read();

                // The error text is stored as a return record prefixed with "DRATEVIO: ". A
                // failure to store it is swallowed so the two log lines below still run.
                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, Enums.TipoProcessamento.PEFEnviarMotorista,
                        string.Format("DRATEVIO: {0}", retornoWSDrateVio.MensagemCompleta));
                }
                catch { }

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        #endregion

        #region Montagem Requisição Motorista

        /// <summary>
        /// Builds the driver registration request from the contract's driver and the driver's
        /// supplementary registry record, which supplies the license number.
        /// </summary>
        private WS_Motorista.GravarRequest GerarXmlGravarMotorista(PEF pef)
        {
            WS_Motorista.GravarRequest retorno = new WS_Motorista.GravarRequest();

            // The supplementary record is selected by the driver's code, the same value sent as
            // CPF below.
            Types.Cadastro_Continua cad = new BLL.Cadastro_Continua(pelvivioConnection).Select(pef.Motorista.Codigo);

            // The token is set only when one is held, while the integrator hash and version 2 go
            // into the request in either case.
            if (!string.IsNullOrEmpty(efretetoken))
                retorno.Token = efretetoken;

            retorno.Integrador = efreteHash;
            retorno.Versao = 2;
            // When the driver code is text, a non-digit character makes Convert.ToInt64 throw, and
            // GravarMotorista reports that as EnvioErro. Leading zeros are not kept in the number,
            // e.g. "01234567890" becomes 1234567890.
            retorno.CPF = Convert.ToInt64(pef.Motorista.Codigo);
            retorno.Nome = pef.Motorista.RazaoSocial;
            // The license number is sent only when the supplementary record has one, and it is
            // converted to a number the same way as the CPF.
            if (!string.IsNullOrEmpty(cad.NumeroRegistroCarteiraHabilitacao))
                retorno.CNH = Convert.ToInt64(cad.NumeroRegistroCarteiraHabilitacao);
            if (pef.Motorista.DtNascimento != null)
                retorno.DataNascimento = pef.Motorista.DtNascimento;

            // The address and phone builders throw on a missing CEP, IBGE code or mobile number,
            // which aborts the whole registration before any call is made.
            retorno.Endereco = EnderecoMotorista(pef);
            retorno.Telefones = TelefonesMotorista(pef);

            return retorno;
        }

        /// <summary>
        /// Builds the driver's address. Numero falls back to "S/N" when none is recorded, and a
        /// missing CEP or municipality IBGE code throws with a message naming the driver.
        /// </summary>
        private WS_Motorista.Endereco EnderecoMotorista(PEF pef)
        {
            WS_Motorista.Endereco endereco = new WS_Motorista.Endereco();

            endereco.Bairro = pef.Motorista.Bairro;
            endereco.Rua = pef.Motorista.Endereco;
            if (pef.Motorista.Numero == null)
                endereco.Numero = "S/N";
            else
                endereco.Numero = pef.Motorista.Numero.ToString();
            if (pef.Motorista.Cep == null)
                throw new Exception("Não foi possível determinar o CEP do motorista.");
            // The CEP text is padded by LPad to eight characters with '0' before it is assigned.
            endereco.CEP = string.Format(pef.Motorista.Cep.ToString().LPad(8, '0'), "{0:0000-000");

            // The municipality is looked up by the driver's country, state and city, and its IBGE
            // code becomes CodigoMunicipio.
            Types.Cidade_Parametro cid = new BLL.Cidade_Parametro(pelvivioConnection).Select(pef.Motorista.Pais, pef.Motorista.Uf, pef.Motorista.Cidade);

            if (cid.CodigoIBGE == null)
                throw new Exception("Não foi possível determinar o código do IBGE do município do motorista.");

            endereco.CodigoMunicipio = cid.CodigoIBGE.Value;

            // Complemento is left unset when empty rather than set to an empty string.
            if (!string.IsNullOrEmpty(pef.Motorista.Complemento))
                endereco.Complemento = pef.Motorista.Complemento;

            return endereco;
        }

        /// <summary>
        /// Builds the driver's phones. The mobile is mandatory; a landline and then a fax are
        /// optional and can fill only the Fixo slot.
        /// </summary>
        private WS_Motorista.Telefones TelefonesMotorista(PEF pef)
        {
            WS_Motorista.Telefones telefones = new WS_Motorista.Telefones();
            WS_Motorista.Telefone telefone = new WS_Motorista.Telefone();

            string ddd = "";
            string numero = "";

            //celular
            if (string.IsNullOrEmpty(pef.Motorista.DddCelular))
                throw new Exception("Motorista não possui DDD do celular informado.");
            if (string.IsNullOrEmpty(pef.Motorista.CelularSemDdd))
                throw new Exception("Motorista não possui celular informado.");

            // Every non-digit character is stripped before conversion, e.g. "(11)" becomes "11"
            // and "98765-4321" becomes "987654321". A field holding only punctuation ends up empty
            // and is rejected by the checks that follow.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("[^\\d]");

            ddd = r.Replace(pef.Motorista.DddCelular, "");
            numero = r.Replace(pef.Motorista.CelularSemDdd, "");

            if (string.IsNullOrEmpty(ddd))
                throw new Exception("Motorista não possui DDD do celular informado.");
            if (string.IsNullOrEmpty(numero))
                throw new Exception("Motorista não possui celular informado.");
            // Convert.ToInt32 fails on values above 2147483647. Either conversion failure is
            // reported as an invalid phone format. A nine-digit number such as 987654321 fits.
            try
            {
                telefone.DDD = Convert.ToInt32(ddd);
                telefone.Numero = Convert.ToInt32(numero);
            }
            catch (Exception)
            {
                throw new Exception("Telefone do Motorista está em um formato inválido.");
            }

            telefones.Celular = telefone;

            //fixo
            if (!string.IsNullOrEmpty(pef.Motorista.DddFone) && !string.IsNullOrEmpty(pef.Motorista.FoneSemDdd))
            {
                // The landline is used only when both raw fields are filled and both still hold
                // digits after stripping. Otherwise Fixo stays unset without an error.
                ddd = r.Replace(pef.Motorista.DddFone, "");
                numero = r.Replace(pef.Motorista.FoneSemDdd, "");

                if (!string.IsNullOrEmpty(ddd) && !string.IsNullOrEmpty(numero))
                {
                    // A new Telefone is created so the mobile already stored in Celular keeps its
                    // values.
                    telefone = new WS_Motorista.Telefone();
                    try
                    {
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Telefone do Motorista está em um formato inválido.");
                    }

                    telefones.Fixo = telefone;
                }
            }

            //fax
            if (!string.IsNullOrEmpty(pef.Motorista.DddFax) && !string.IsNullOrEmpty(pef.Motorista.FaxSemDdd))
            {
                // The fax follows the same digit and conversion rules as the landline. A fax that
                // fails conversion aborts the request even when a landline was already accepted.
                ddd = r.Replace(pef.Motorista.DddFax, "");
                numero = r.Replace(pef.Motorista.FaxSemDdd, "");

                if (!string.IsNullOrEmpty(ddd) && !string.IsNullOrEmpty(numero))
                {
                    try
                    {
                        telefone = new WS_Motorista.Telefone();
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Telefone do Motorista está em um formato inválido.");
                    }

                    // The fax fills Fixo only when no usable landline was stored above.
                    if (telefones.Fixo == null) telefones.Fixo = telefone;
                }
            }

            return telefones;
        }

        #endregion

        #region Processar retorno da Gravação do Motorista

        /// <summary>
        /// Wraps the driver registration response the way ProcessarRetornoLogin wraps a login, but
        /// without a token. It holds one message from the success flag and exception text, plus
        /// payloads serialized with the certificate serial and the URL held in Configuracao.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoGravarMotorista(WS_Motorista.GravarRequest envio, WS_Motorista.GravarResponse retorno)
        {
            RetornoWSAdministradora retornoWS = new RetornoWSAdministradora(Adiministradora.EFrete);

            MensagemRetorno m = new MensagemRetorno();
            m.Descricao = retorno.Excecao.Mensagem;
            if (retorno.Sucesso)
                m.Tipo = TipoMensagemRetorno.Sucesso;
            else
                m.Tipo = TipoMensagemRetorno.Falha;

            retornoWS.Mensagens.Add(m);

            string[] dados = 
            { 
                "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, 
                "URL Web Service: " + Configuracao.UrlWebService 
            };
            retornoWS.ArquivoEnvio = Serializacao.Serialize(envio, dados);
            retornoWS.ArquivoRetorno = Serializacao.Serialize(retorno, dados);
            retornoWS.TagRetorno = null;

            return retornoWS;
        }

        #endregion

        #region Obter Motorista

        /// <summary>
        /// Queries the driver service for the contract's driver with the same load, configure,
        /// login, certificate and proxy steps as GravarMotorista. It does not store payloads
        /// through PagamentoEletronicoFrete_Arquivo. On failure it writes no return record, so its
        /// outcomes go to SaveXml, the returned status and the log.
        /// </summary>
        public RetornoWSDrateVio ObterMotorista(long pSequenciaPEF, PEF pef = null)
        {
            if (pef == null)
                pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);

            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true);
            retornoWSDrateVio.GrupoPEF = pef.Grupo;
            retornoWSDrateVio.EmpresaPEF = pef.Empresa;
            retornoWSDrateVio.SequenciaPEF = pef.SequenciaPEF;

            try
            {
                CarregarConfiguracao(pef);

                if (string.IsNullOrEmpty(efretetoken))
                    Login(pef.SequenciaPEF, (int)pef.Administradora);

                WS_Motorista.ObterRequest envio = GerarXmlObterMotorista(pef);

                using (WS_Motorista.MotoristasService ws = new WS_Motorista.MotoristasService())
                {
                    //definindo certificado somente caso não exista um token salvo
                    if (string.IsNullOrEmpty(efretetoken))
                        ws.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));

                    ws.Proxy = Network.CreateWebProxy(proxy);

                    ws.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete,
                        Configuracao.AmbienteEmissao, Operacao.GravarMotorista);
                    Configuracao.UrlWebService = ws.Url;

                    WS_Motorista.ObterResponse retorno = ws.Obter(envio);
                    RetornoWSAdministradora retornoWSAdm = ProcessarRetornoObterMotorista(envio, retorno);

                    SaveXml("ObterMotorista", pSequenciaPEF.ToString(), retornoWSAdm.ArquivoEnvio, retornoWSAdm.ArquivoRetorno);

                    // The single message built by ProcessarRetornoObterMotorista decides between
                    // EnvioOk and EnvioErro, as in GravarMotorista.
                    if (retornoWSAdm.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
                        retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.EnvioOk;
                    else
                        retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.EnvioErro;

                    retornoWSAdm.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                }
            }
            catch (Exception ex)
            {
                // A failed lookup is reported only through the returned object, the console and
                // the connection log.
                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.EnvioErro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                if (Environment.UserInteractive)
                    Console.Read();

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        #endregion

        #region Montagem Requisição Obter Motorista

        /// <summary>
        /// The lookup request identifies the driver by CPF and, when recorded, license number. It
        /// carries the same token, integrator hash and version 2 as the registration request.
        /// </summary>
        private WS_Motorista.ObterRequest GerarXmlObterMotorista(PEF pef)
        {
            WS_Motorista.ObterRequest retorno = new WS_Motorista.ObterRequest();

            Types.Cadastro_Continua cad = new BLL.Cadastro_Continua(pelvivioConnection).Select(pef.Motorista.Codigo);

            if (!string.IsNullOrEmpty(efretetoken))
                retorno.Token = efretetoken;

            retorno.Integrador = efreteHash;
            retorno.Versao = 2;
            retorno.CPF = Convert.ToInt64(pef.Motorista.Codigo);
            if (!string.IsNullOrEmpty(cad.NumeroRegistroCarteiraHabilitacao))
                retorno.CNH = Convert.ToInt64(cad.NumeroRegistroCarteiraHabilitacao);

            return retorno;
        }

        #endregion

        #region Processar retorno da Obter motorista

        /// <summary>
        /// Applies the same one-message wrapping and serialization as the registration response, to
        /// the lookup request and response.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoObterMotorista(WS_Motorista.ObterRequest envio, WS_Motorista.ObterResponse retorno)
        {
            RetornoWSAdministradora retornoWS = new RetornoWSAdministradora(Adiministradora.EFrete);

            MensagemRetorno m = new MensagemRetorno();
            m.Descricao = retorno.Excecao.Mensagem;
            if (retorno.Sucesso)
                m.Tipo = TipoMensagemRetorno.Sucesso;
            else
                m.Tipo = TipoMensagemRetorno.Falha;

            retornoWS.Mensagens.Add(m);

            string[] dados = 
            { 
                "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, 
                "URL Web Service: " + Configuracao.UrlWebService 
            };
            retornoWS.ArquivoEnvio = Serializacao.Serialize(envio, dados);
            retornoWS.ArquivoRetorno = Serializacao.Serialize(retorno, dados);
            retornoWS.TagRetorno = null;

            return retornoWS;
        }

        #endregion

        #region Gravar Proprietário

        /// <summary>
        /// Registers the owner whose registry code is pCnpjCpfCodigo. The contract supplies only
        /// the result tags, configuration, login and file storage. Status, storage and failure
        /// handling follow GravarMotorista under TipoProcessamento.PEFEnviarProprietario.
        /// </summary>
        public RetornoWSDrateVio GravarProprietario(long pSequenciaPEF, string pCnpjCpfCodigo, PEF pef = null)
        {
            if (pef == null)
                pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);

            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true);
            retornoWSDrateVio.GrupoPEF = pef.Grupo;
            retornoWSDrateVio.EmpresaPEF = pef.Empresa;
            retornoWSDrateVio.SequenciaPEF = pef.SequenciaPEF;

            try
            {
                CarregarConfiguracao(pef);

                if (string.IsNullOrEmpty(efretetoken))
                    Login(pef.SequenciaPEF, (int)pef.Administradora);

                // The request is built from the registry code alone, after the login step so the
                // current token can be included.
                WS_Proprietario.GravarRequest envio = GerarXmlGravarProprietario(pCnpjCpfCodigo);

                using (WS_Proprietario.ProprietariosService ws = new WS_Proprietario.ProprietariosService())
                {
                    //definindo certificado somente caso não exista um token salvo
                    if (string.IsNullOrEmpty(efretetoken))
                        ws.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));

                    ws.Proxy = Network.CreateWebProxy(proxy);

                    // The owner endpoint is looked up with Operacao.GravarProprietario. It is
                    // stored in Configuracao before the call so the serialized payloads record it.
                    ws.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete,
                        Configuracao.AmbienteEmissao, Operacao.GravarProprietario);
                    Configuracao.UrlWebService = ws.Url;

                    WS_Proprietario.GravarResponse retorno = ws.Gravar(envio);
                    RetornoWSAdministradora retornoWSAdm = ProcessarRetornoGravarProprietario(envio, retorno);

                    // Storage is best-effort, as for the driver. A failure is swallowed, and
                    // nothing is stored when the serialized response is null.
                    try
                    {
                        if (retornoWSAdm.ArquivoRetorno != null)
                            PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF, retornoWSAdm.AdministradoraPEF,
                            Enums.TipoProcessamento.PEFEnviarProprietario, retornoWSAdm.ArquivoEnvio, retornoWSAdm.ArquivoRetorno, true);
                    }
                    catch { }

                    SaveXml("GravarProprietario", pSequenciaPEF.ToString(), retornoWSAdm.ArquivoEnvio, retornoWSAdm.ArquivoRetorno);

                    if (retornoWSAdm.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
                        retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.EnvioOk;
                    else
                        retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.EnvioErro;

                    retornoWSAdm.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                }
            }
            catch (Exception ex)
            {
                // Same failure handling as GravarMotorista: EnvioErro, code 1, the exception text,
                // console output, a "DRATEVIO: " return record and two log lines.
                retornoWSDrateVio.SituacaoEnvio = Enums.SituacaoEnvio.EnvioErro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                if (Environment.UserInteractive)
                    Console.Read();

                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, Enums.TipoProcessamento.PEFEnviarProprietario,
                        string.Format("DRATEVIO: {0}", retornoWSDrateVio.MensagemCompleta));
                }
                catch { }

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        #endregion

        #region Montagem Requisição do Gravar Proprietário

        /// <summary>
        /// Builds the owner registration request from the general registry record. The record's
        /// code goes out as CNPJ, and the RNTRC number is also converted to a number.
        /// </summary>
        private WS_Proprietario.GravarRequest GerarXmlGravarProprietario(string pCnpjCpfCodigo)
        {
            WS_Proprietario.GravarRequest retorno = new WS_Proprietario.GravarRequest();

            // The record is selected by the code the caller passed, not by any field of the
            // contract.
            Types.Cadastro cad = new BLL.Cadastro(pelvivioConnection).Select(pCnpjCpfCodigo);

            if (!string.IsNullOrEmpty(efretetoken))
                retorno.Token = efretetoken;

            retorno.Integrador = efreteHash;
            retorno.Versao = 2;
            // As with the driver CPF, a text code with non-digit characters makes Convert.ToInt64
            // throw, and GravarProprietario reports that as EnvioErro.
            retorno.CNPJ = Convert.ToInt64(cad.Codigo);
            retorno.RazaoSocial = cad.RazaoSocial;
            retorno.RNTRC = Convert.ToInt64(cad.NumeroRntrc);

            retorno.Endereco = EnderecoProprietario(cad);
            retorno.Telefones = TelefonesProprietario(cad);

            return retorno;
        }

        /// <summary>
        /// Mirrors EnderecoMotorista for the owner's registry record: "S/N" when there is no
        /// number, and an exception naming the owner when the CEP or municipality IBGE code is
        /// missing.
        /// </summary>
        private WS_Proprietario.Endereco EnderecoProprietario(Types.Cadastro cad)
        {
            WS_Proprietario.Endereco endereco = new WS_Proprietario.Endereco();

            endereco.Bairro = cad.Bairro;
            endereco.Rua = cad.Endereco;
            if (cad.Numero == null)
                endereco.Numero = "S/N";
            else
                endereco.Numero = cad.Numero.ToString();
            if (cad.Cep == null)
                throw new Exception("Não foi possível determinar o CEP do proprietário.");
            endereco.CEP = string.Format(cad.Cep.ToString().LPad(8, '0'), "{0:0000-000");

            Types.Cidade_Parametro cid = new BLL.Cidade_Parametro(pelvivioConnection).Select(cad.Pais, cad.Uf, cad.Cidade);

            if (cid.CodigoIBGE == null)
                throw new Exception("Não foi possível determinar o código do IBGE do município do proprietário.");

            endereco.CodigoMunicipio = cid.CodigoIBGE.Value;

            if (!string.IsNullOrEmpty(cad.Complemento))
                endereco.Complemento = cad.Complemento;

            return endereco;
        }

        #endregion
    }
}
