/*
 * Drives the freight-payment administrator's web service for one group and company. Operations
 * load and validate the integration settings, authenticate once and cache the returned token,
 * build an export file through DbTransBLL and send it with TransmiteArquivo. ExecutarServico is
 * the shared path for most operations: it rejects files whose export log has entries, transmits,
 * passes the reply to the contract-freight BLL and maps status codes for the two queries.
 * configuracao, identificacaoWS and renovarAutenticacao are shared by all methods, so settings
 * must be loaded before authenticating. Operations loop and retry when a reply carries code
 * GENEXC002, dropping the token first.
 */
#region

using System;
using System.Text;
using System.Web.Services.Protocols;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.DbTrans;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.DbTrans;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Types.PEF.Exceptions;
using DrateVio.Virtual.Util.Helpers;
using System.Collections.Generic;
using System.Xml;
using DbTransTypes = DrateVio.Virtual.Types.PEF.DbTrans;
using DbTransEnums = DrateVio.Virtual.Types.PEF.DbTrans.Enums;
using DbTransBLL = DrateVio.Virtual.BLL.PEF.DbTrans.DbTrans;
using LoteExportacaoEdi = DrateVio.Virtual.Types.LoteExportacaoEdi;

#endregion

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    /// <summary>
    ///     Classe que abstrai os procedimentos de integração com a RODOCRED
    /// </summary>
    public class DbTrans : BaseObject
    {
        #region Atributos

        /// <summary>
        ///     PelvivioConnection utilizado na comunicacao com o banco de dados
        /// </summary>
        private readonly PelvivioConnection pelvivioConnection;

        /// <summary>
        ///     Código do grupo da empresa, cadastrada no Virtual (DrateVio),
        ///     na qual, serão emitidas as mensagens de integração com a RODOCRED.
        /// </summary>
        private readonly int grupo;

        /// <summary>
        ///     Código da empresa, cadastrada no Virtual (DrateVio),
        ///     na qual, serão emitidas as mensagens de integração com a RODOCRED.
        /// </summary>
        private readonly int empresa;

        /// <summary>
        ///     Controle se a autenticação no webservice deve ser renovada
        /// </summary>
        private bool renovarAutenticacao;

        /// <summary>
        ///     Token de acesso ao WebService.
        /// </summary>
        private IdentificacaoIntegracaoType identificacaoWS;

        /// <summary>
        ///     Configuracao da Administradora
        /// </summary>
        private ConfiguracaoIntegracaoAdministradora configuracao;

        #endregion

        #region Construtor

        /// <summary>
        /// Only stores the connection and company keys. No settings are loaded and no token exists
        /// yet, so an operation that calls CarregarConfiguracao must run before ManterFavorecido,
        /// ManterMotorista or ManterVeiculo, which authenticate without loading settings first. The
        /// cached token lives in this instance, so reusing one instance across operations avoids
        /// authenticating again.
        /// </summary>
        public DbTrans(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            pelvivioConnection = pConexao;
            grupo = pGrupo;
            empresa = pEmpresa;
        }

        #endregion

        #region Metodos Gerais

        /// <summary>
        ///     Método responsável por carregar e validar as informações de acesso para comunicação com o webservice da
        ///     administradora.
        /// </summary>
        /// <param name="pSequenciaPEF">Se informado, passa o número do PEF para a emissão de Log.</param>
        public void CarregarConfiguracao(long pSequenciaPEF)
        {
            // The field is replaced before any check runs. When a check below throws, configuracao
            // still holds the rejected settings, and later calls such as AutenticarCliente will
            // read them. ExecutarServico passes 0 here when it received no contract sequence.
            configuracao = Configuracao.Carregar(pelvivioConnection, grupo, empresa, pSequenciaPEF);

            // Checks run in this order and stop at the first failure: client ID, user, password,
            // layout version. Only a null ID is rejected here; AutenticarCliente later converts
            // the value to an int.
            if (configuracao.Login.ID == null)
            {
                throw new Exception("ID.Cliente não informado nas configurações da Administradora de PEF");
            }

            if (string.IsNullOrEmpty(configuracao.Login.Usuario))
            {
                throw new Exception("Usuário de acesso ao Web Service não informado nas configurações da Administradora de PEF");
            }

            if (string.IsNullOrEmpty(configuracao.Login.Senha))
            {
                throw new Exception("Senha de acesso ao Web Service não informado nas configurações da Administradora de PEF");
            }

            // VerificaVersaoProjeto repeats this check on its own, so callers that reach it
            // without passing through this method are covered as well.
            if (string.IsNullOrEmpty(configuracao.Versao))
            {
                throw new Exception("Versão do Layout de Integração não informado nas configurações da Administradora de PEF");
            }
        }

        /// <summary>
        ///     Realiza a autenticação com o WS da DbTrans. Realiza as operações necessárias para obter o acesso aos demais
        ///     serviços do webservice.
        /// </summary>
        /// <remarks>
        ///     No objeto resultante da autenticação existem informações que deverão ser inseridas/sobrepostas no EDI de
        ///     envio (gerados no processo
        ///     de integração). Sobrepor no EDI as informações: ChaveAutenticacao, IDTransacao e IdClienteRodocred (informações
        ///     comuns a todos os EDIs gerados pelo
        ///     processo)
        /// </remarks>
        public void AutenticarCliente()
        {
            // A new token is requested when none is cached or when a renewal was flagged. Every
            // GENEXC002 handler sets both conditions, so either one alone is enough. Otherwise the
            // cached token is reused, including its NumeroTransacao, which is passed unchanged
            // into every file generated until the next authentication.
            if (renovarAutenticacao || identificacaoWS == null)
            {
                var credenciais = new AutenticarClienteRequest();
                // The credentials come from configuracao, so CarregarConfiguracao must have run.
                // On a new instance configuracao is null and this line throws; the calling
                // operation's generic catch turns that into an error result.
                credenciais.IdClienteRodocred = Convert.ToInt32(configuracao.Login.ID);
                credenciais.LoginIntegracao = configuracao.Login.Usuario;
                credenciais.ChaveAutenticacao = configuracao.Login.Senha;

                // Authentication uses the URL registered for Operacao.ManterOperacao in the
                // configured emission environment. TransmiteArquivo uses the same URL for trip
                // inclusion and uses Operacao.ManterCadastro for every other method.
                var service = new WS.PEF.DbTrans.Rodocred
                                  {
                                      Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.DBTRANS, 
                                                                            configuracao.AmbienteEmissao, Operacao.ManterOperacao)
                                  };

                // Only the IdentificacaoIntegracao block of the reply is kept. Its
                // IdClienteRodocred, TokenAutenticacao and NumeroTransacao feed every file
                // generator, and VersaoServico feeds the version check below.
                identificacaoWS = service.AutenticarCliente(credenciais).RetornoMensagem.IdentificacaoIntegracao;

                // The flag is cleared as soon as a token arrives and before the version check.
                // After a mismatch the flag therefore stays false, and only the null token forces
                // the next authentication.
                renovarAutenticacao = false;

                // The version check runs after authentication because the service version comes
                // from the authentication response. A mismatch throws and the new token is
                // discarded, so the next call authenticates and checks again.
                try
                {
                    VerificaVersaoProjeto();
                }
                catch
                {
                    identificacaoWS = null;
                    throw;
                }
            }
        }

        /// <summary>
        ///     Realiza a verificação da versão do projeto homologado
        /// </summary>
        public void VerificaVersaoProjeto()
        {
            // This runs against the cached token, so identificacaoWS must already be set.
            // AutenticarCliente calls it right after storing a fresh token.
            if (string.IsNullOrEmpty(configuracao.Versao))
            {
                throw new Exception(string.Format("Versão do projeto RODOCRED não informada nas configurações da Administradora de PEF"));
            }

            // The comparison is an exact, case-sensitive string match. For example, a service
            // version "2.0" against a configured "2.00" counts as different and throws, with both
            // values in the message.
            if (identificacaoWS.VersaoServico != configuracao.Versao)
            {
                throw new Exception(string.Format("A versão atual do Projeto RODOCRED é diferente da versão homologada no sistema. " +
                                                  "Versão RODOCRED: {0}, Versão Homologada: {1}", identificacaoWS.VersaoServico, configuracao.Versao));
            }
        }

        #endregion

        #region ContratoFrete

        #region ContratoFrete - Emissão

        /// <summary>
        ///     Realiza a integração com a RODOCRED a partir dos dados da SequenciaPEF, enviando o contrato, seguro  e coordenadas
        ///     cadastradas.
        /// </summary>
        /// <param name="pSequenciaPEF">SequenciaPEF que será integrada com a RODOCRED.</param>
        /// <returns>
        ///     RetornoWSDrateVio contendo o sucesso ou não da requisição.
        /// </returns>
        public RetornoWSDrateVio IncluirContratoFrete(long pSequenciaPEF)
        {
            // This value is used only when archiving a rejected file below; the reply processing
            // further down passes its own processing type.
            TipoProcessamento tipoProcessamento = TipoProcessamento.Inclusao;
            // The result is built once, before the loop, so fields set during a failed attempt
            // remain when a later attempt runs. Every exit path then overwrites SituacaoEnvio,
            // CodigoSituacaoDrateVio and MensagemCompleta.
            RetornoWSDrateVio ret = new RetornoWSDrateVio(true) { GrupoPEF = grupo, EmpresaPEF = empresa, SequenciaPEF = pSequenciaPEF };

            // Each continue in the handlers restarts the whole attempt: settings are reloaded,
            // authentication runs again if the token was dropped, and the file is regenerated. The
            // loop ends only at the break below, which is reached after success or after a handler
            // that does not continue.
            do
            {
                try
                {                    
                    // Like every operation on a contract, inclusion loads the configuration itself
                    // before authenticating.
                    CarregarConfiguracao(pSequenciaPEF);
                    // A token cached by earlier calls on this instance is reused here unless a
                    // handler below cleared it.
                    AutenticarCliente();

                    string conteudo;
                    // The generator fills conteudo with the request XML and returns the export
                    // lot, whose log is flattened into text. Any log entry makes the text
                    // non-empty and stops the inclusion before transmission. The token fields come
                    // from the authentication just done, so generation cannot run before
                    // AutenticarCliente.
                    string mensagem = GeraMensagemLoteExportacaoEDI(DbTransBLL.GeraArquivo_ManterViagem(pelvivioConnection, out conteudo, grupo, empresa, pSequenciaPEF, identificacaoWS.IdClienteRodocred, identificacaoWS.TokenAutenticacao, identificacaoWS.NumeroTransacao, DbTransEnums.Operacao.Inclusao));
            
                    if (!string.IsNullOrEmpty(mensagem))
                    {
                        // The rejected content is archived before throwing. The generic handler
                        // below then catches the throw and appends the inner exception, which is
                        // empty here, after a tab. For example, log text "A x" plus a newline
                        // becomes that text followed by a tab.
                        BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, Adiministradora.DBTRANS, tipoProcessamento, conteudo, null, true);
                        throw new Exception(mensagem);
                    }

                    // Inclusion transmits directly instead of going through ExecutarServico. No
                    // settings reload, no ValidarRetornoAdministradora call and no status mapping
                    // happen on this path. The reply goes straight to
                    // ProcessarRetornoAdministradora, and the handlers below react only if that
                    // call raises RetornoAdmistradoraException.
                    RetornoWSAdministradora retornoWSAdm = this.TransmiteArquivo(DbTransEnums.Metodo.ManterViagem, conteudo);
                    
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pSequenciaPEF), TipoProcessamento.ConsultaSituacao, retornoWSAdm, true);

                    // The result is filled only after processing returned normally. The CIOT and
                    // trip number come from the TransmiteArquivo reply, which sets them only when
                    // the reply status is OK.
                    ret.MensagemCompleta = "Operação Realizada com Sucesso";
                    ret.NumeroCIOT = retornoWSAdm.NumeroCIOT;
                    ret.IdViagemAdministradora = retornoWSAdm.IdViagemAdministradora;
                    ret.CodigoSituacaoDrateVio = 2;
                    ret.SituacaoEnvio = SituacaoEnvio.Sucesso;
                }
                catch (RetornoAdmistradoraException exc)
                {
                    // Exists matches when any message in the list carries the code. A single
                    // GENEXC002 among several errors is therefore enough to drop the token and
                    // restart the inclusion.
                    if (exc.MensagensRetorno.Exists(x => x.CodigoErroAdministradora.Equals("GENEXC002")))
                    {
                        renovarAutenticacao = true;
                        identificacaoWS = null;
                        continue;
                    }

                    // For VIAEXC049 the sent trip request is read back from exc.ArquivoEnvio, and
                    // its carrier CNPJ/CPF is registered as an inclusion. Only a successful
                    // registration retries the trip. Otherwise control falls through to the next
                    // code checks and, if none of them match, to the error result.
                    if (exc.MensagensRetorno.Exists(x => x.CodigoErroAdministradora.Equals("VIAEXC049")))
                    {
                        ManterViagemRequest viagemRequest = Serializacao.DeSerialize<ManterViagemRequest>(exc.ArquivoEnvio);

                        RetornoWSDrateVio atualizaFavorecido = ManterFavorecido(viagemRequest.Transportador.CNPJCPFTransportador, DbTransEnums.Operacao.Inclusao, pSequenciaPEF);
                        if (atualizaFavorecido.SituacaoEnvio == SituacaoEnvio.Sucesso)
                        {
                            continue;
                        }
                    }

                    // For VIAEXC037 every vehicle in the trip request is registered in order,
                    // stopping at the first failure. enviarNovamente ends true only when a
                    // registration failed, and the inclusion is retried only while it stays false.
                    // Example: for plates A and B where B fails, the flag is true and the handler
                    // moves on to the driver check.
                    if (exc.MensagensRetorno.Exists(x => x.CodigoErroAdministradora.Equals("VIAEXC037")))
                    {
                        bool enviarNovamente = false;
                        ManterViagemRequest viagemRequest = Serializacao.DeSerialize<ManterViagemRequest>(exc.ArquivoEnvio);
                        for (int i = 0; i < viagemRequest.VeiculosViagem.Length; i++)
                        {
                            RetornoWSDrateVio atualizaVeiculo = ManterVeiculo(viagemRequest.VeiculosViagem[i].PlacaVeiculo, DbTransEnums.Operacao.Inclusao, pSequenciaPEF);
                            if (atualizaVeiculo.SituacaoEnvio == SituacaoEnvio.Erro)
                            {
                                enviarNovamente = true;
                                break;
                            }
                        }

                        if (!enviarNovamente) continue;
                    }

                    // The same pattern applies to VIAEXC053 with the trip's drivers. When every
                    // CPF registers without error, the inclusion restarts; one failure falls
                    // through to the error result. The registration calls share this instance, so
                    // a re-authentication inside them replaces the token the next attempt uses.
                    if (exc.MensagensRetorno.Exists(x => x.CodigoErroAdministradora.Equals("VIAEXC053")))
                    {
                        bool enviarNovamente = false;
                        ManterViagemRequest viagemRequest = Serializacao.DeSerialize<ManterViagemRequest>(exc.ArquivoEnvio);
                        for (int i = 0; i < viagemRequest.MotoristaViagem.Length; i++)
                        {
                            RetornoWSDrateVio atualizaMotorista = ManterMotorista(viagemRequest.MotoristaViagem[i].CPFMotorista, DbTransEnums.Operacao.Inclusao, pSequenciaPEF);
                            if (atualizaMotorista.SituacaoEnvio == SituacaoEnvio.Erro)
                            {
                                enviarNovamente = true;
                                break;
                            }
                        }

                        if (!enviarNovamente) continue;
                    }

                    // This is reached when no code triggered a retry, including when a matched
                    // code's registrations failed. Only the exception message is kept, without the
                    // inner exception.
                    ret.SituacaoEnvio = SituacaoEnvio.Erro;
                    ret.CodigoSituacaoDrateVio = 1;
                    ret.MensagemCompleta = exc.Message;
                }
                catch (Exception exc)
                {
                    // Any other failure ends the loop with an error, including settings
                    // validation, authentication, a rejected file and network or XML errors. The
                    // message joins the exception text and its inner exception with a tab.
                    ret.SituacaoEnvio = SituacaoEnvio.Erro;
                    ret.CodigoSituacaoDrateVio = 1;
                    ret.MensagemCompleta = string.Format("{0}\t{1}", exc.Message, exc.InnerException);
                }

                break;
            } while (true);

            return ret;
        }

        #endregion

        #region ContratoFrete - Cancelamento

        /// <summary>
        ///     Realiza o cancelamento do Contrato de Frete integrado com a DbTrans pela sequência PEF informada.
        ///     O método primeiramente realiza a autenticação entre o sistema DrateVio e o DbTrans com a finalidade
        ///     de disponibilizar o acesso; logo após executa a requisição
        /// </summary>
        /// <param name="pSequenciaPEF">Parâmetro sequência relativa a seqûencia PEF</param>
        /// <param name="pMotivoCancelamento">Parâmetro motivo que justifica o cancelamento do ContratoFrete de acordo com o vínculo EDV</param>
        /// <returns>Retorna os dados correspondentes ao retorno da administradora DbTrans e DrateVio sistêmico</returns>
        public RetornoWSDrateVio CancelarContratoFrete(long pSequenciaPEF, string pMotivoCancelamento)
        {
            // The configuration is loaded before authenticating, because AutenticarCliente reads
            // configuracao. ExecutarServico reloads it after authentication.
            RetornoWSDrateVio ret = new RetornoWSDrateVio(true) { GrupoPEF = grupo, EmpresaPEF = empresa, SequenciaPEF = pSequenciaPEF };
            // Only GENEXC002 restarts this loop. On success, ExecutarServico's result replaces
            // ret. When an attempt fails, ret keeps the identifiers set above.
            do
            {
                try
                {
                    CarregarConfiguracao(pSequenciaPEF);
                    AutenticarCliente();

                    string arquivo;
                    // The generator receives the cancellation reason and the current token. Unlike
                    // inclusion, its export log is checked inside ExecutarServico, which throws a
                    // plain exception when the log has entries.
                    LoteExportacaoEdi lote = DbTransBLL.GeraArquivo_CancelarViagem(pelvivioConnection, 1, out arquivo, grupo, empresa, pSequenciaPEF, pMotivoCancelamento, identificacaoWS.IdClienteRodocred, identificacaoWS.TokenAutenticacao, identificacaoWS.NumeroTransacao);
                    
                    // ExecutarServico reloads the settings, transmits with CancelarViagem and
                    // processes the reply as TipoProcessamento.Cancelamento.
                    ret = ExecutarServico(TipoProcessamento.Cancelamento, DbTransEnums.Metodo.CancelarViagem, lote, arquivo, pSequenciaPEF);
                }
                catch (RetornoAdmistradoraException exc)
                {
                    if (exc.MensagensRetorno.Exists(x => x.CodigoErroAdministradora.Equals("GENEXC002")))
                    {
                        renovarAutenticacao = true;
                        identificacaoWS = null;
                        continue;
                    }

                    // Unlike inclusion, error results here leave CodigoSituacaoDrateVio untouched
                    // and keep only the exception message.
                    ret.SituacaoEnvio = SituacaoEnvio.Erro;
                    ret.MensagemCompleta = exc.Message;
                }
                catch (Exception exc)
                {
                    ret.SituacaoEnvio = SituacaoEnvio.Erro;
                    ret.MensagemCompleta = exc.Message;
                }

                break;
            } while (true);

            return ret;
        }

        #endregion

        #region ContratoFrete - Consulta

        /// <summary>
        ///     Realiza a consulta da situação do Contrato de Frete
        /// </summary>
        /// <param name="pSequenciaPEF">Parametro sequencia PEF</param>
        /// <returns>RetornoWSDrateVio</returns>
        public RetornoWSDrateVio ConsultarContratoFrete(long pSequenciaPEF)
        {
            // This result has no group, company or sequence set, so a failed query reaches the
            // caller without those identifiers. On success it is replaced by ExecutarServico's
            // result, which carries them.
            RetornoWSDrateVio ret = new RetornoWSDrateVio(true);
            do
            {
                try
                {
                    CarregarConfiguracao(pSequenciaPEF);
                    // Repeated queries on one instance reuse the same token until a reply carries
                    // GENEXC002.
                    AutenticarCliente();

                    string conteudo;
                    // The trip query file is generated from the stored contract data.
                    // ExecutarServico then translates StatusViagemConsultada into the internal
                    // status using the loaded layout version.
                    LoteExportacaoEdi Lote = DbTransBLL.GeraArquivo_ConsultarViagem(pelvivioConnection, out conteudo, grupo, empresa, pSequenciaPEF, identificacaoWS.IdClienteRodocred,
                                                                            identificacaoWS.TokenAutenticacao, identificacaoWS.NumeroTransacao);
                    ret = ExecutarServico(TipoProcessamento.ConsultaSituacao, DbTransEnums.Metodo.ConsultarViagem, Lote, conteudo, pSequenciaPEF);
                }
                catch (RetornoAdmistradoraException exc)
                {
                    if (exc.MensagensRetorno.Exists(x => x.CodigoErroAdministradora.Equals("GENEXC002")))
                    {
                        renovarAutenticacao = true;
                        identificacaoWS = null;
                        continue;
                    }

                    ret.SituacaoEnvio = SituacaoEnvio.Erro;
                    ret.MensagemCompleta = exc.Message;
                }
                catch (Exception exc)
                {
                    ret.SituacaoEnvio = SituacaoEnvio.Erro;
                    ret.MensagemCompleta = exc.Message;
                }

                break;
            } while (true);

            return ret;
        }

        #endregion

        #region ContratoFrete - Sincronização DrateVio

        /// <summary>
        /// Realiza a sincronização da PEF com a administradora Dbtrans a partir do número da sequenciapef
        /// </summary>
        /// <param name="pSequenciaPEF">Parametro sequencia PEF</param>
        /// <returns>RetornoWSDrateVio</returns>
        public RetornoWSDrateVio SincronizarContratoFrete(long pSequenciaPEF)
        {
            // This result is replaced by the query's result right away, so it only matters if the
            // query call itself throws.
            RetornoWSDrateVio ret = new RetornoWSDrateVio(true);

            try
            {
                // ConsultarContratoFrete catches its own exceptions and returns an error result
                // instead of throwing. The catch below therefore mainly handles a failure in the
                // update.
                ret = ConsultarContratoFrete(pSequenciaPEF);

                // Only the status codes, CIOT and administrator trip number from the query are
                // copied into the record passed to Update, together with the contract keys.
                DrateVio.Virtual.Types.PagamentoEletronicoFrete pef = new DrateVio.Virtual.Types.PagamentoEletronicoFrete
                                                   {
                                                       Grupo = grupo,
                                                       Empresa = empresa,
                                                       Sequencia = pSequenciaPEF,
                                                       SituacaoAdministradora = ret.CodigoSituacaoAdministradora,
                                                       SituacaoInterno = ret.CodigoSituacaoDrateVio,
                                                       NumeroCIOT = ret.NumeroCIOT,
                                                       IDViagemAdministradora = ret.IdViagemAdministradora
                                                   };

                // The record is written only when the query succeeded. A failed query is returned
                // unchanged, and this method leaves the local contract as it was.
                if (ret.SituacaoEnvio == SituacaoEnvio.Sucesso)
                {
                    DrateVio.Virtual.BLL.PagamentoEletronicoFrete.Update(pelvivioConnection, pef);
                    ret.SituacaoEnvio = SituacaoEnvio.Sucesso;
                }
            }
            catch (Exception exc)
            {                
                // The query result may lack the identifiers, so the error path fills in group,
                // company and sequence before returning.
                ret.GrupoPEF = grupo;
                ret.EmpresaPEF = empresa;
                ret.SequenciaPEF = pSequenciaPEF;
                ret.SituacaoEnvio = SituacaoEnvio.Erro;
                ret.MensagemCompleta = exc.Message;

                return ret;
            }

            return ret;
        }
        #endregion

        #region ContratoFrete - PagarParcela DbTrans

        /// <summary>
        ///     Pagamento da parcela da DbTrans a partir do seu ReferncialDbTrans
        /// </summary>
        /// <param name="pFilial">parâmetro de filial da parcela</param>
        /// <param name="pUnidade">parâmetro unidade check da parcela</param>
        /// <param name="pSequenciaParcela">parâmetro sequência da parcela</param> 
        /// <returns>RetornoWSDrateVio</returns>
        public RetornoWSDrateVio PagarParcela(int pFilial, int pUnidade, int pSequenciaParcela)
        {
            // The result starts with the parcel keys, group and company. The contract sequence is
            // unknown until it is looked up from the payable entry below.
            RetornoWSDrateVio ret = new RetornoWSDrateVio(true) { GrupoParcela = grupo, EmpresaParcela = empresa, FilialParcela = pFilial, UnidadeParcela = pUnidade, SequenciaParcela = pSequenciaParcela, GrupoPEF = grupo, EmpresaPEF = empresa };
            do
            {
                try
                {
                    // The contract sequence is derived from the parcel keys and drives both the
                    // settings load and the file. ExecutarServico looks it up again from the same
                    // keys.
                    long nSequenciaPEF = BLL.ContaAPagar.ObterSequenciaPEF(pelvivioConnection, grupo, empresa, pFilial, pUnidade, pSequenciaParcela);
                    ret.SequenciaPEF = nSequenciaPEF;

                    // Settings are loaded for the contract found above and are reloaded by
                    // ExecutarServico for the same sequence before transmission.
                    CarregarConfiguracao(nSequenciaPEF);
                    AutenticarCliente();

                    string conteudo;
                    // The payment registration file is built for the parcel with the current
                    // token. ExecutarServico checks its export log before anything is sent.
                    LoteExportacaoEdi lote = DbTransBLL.GeraArquivo_RegistrarOperacaoViagem(pelvivioConnection, 1, out conteudo, grupo, empresa, pFilial, pUnidade, pSequenciaParcela, identificacaoWS.IdClienteRodocred, identificacaoWS.TokenAutenticacao, identificacaoWS.NumeroTransacao);
                    
                    ret = ExecutarServico(TipoProcessamento.OperacaoPagamento, DbTransEnums.Metodo.RegistrarOperacaoViagem, lote, conteudo, nSequenciaPEF, pFilial, pUnidade, pSequenciaParcela);

                    // After a successful payment, the parcel status and then the contract are
                    // queried and written back locally. Both calls catch their own errors and
                    // their results are discarded. A failed synchronisation therefore neither
                    // changes the returned result nor reaches the catch blocks that unmark the
                    // parcel.
                    this.SincronizarSituacaoParcela(pFilial, pUnidade, pSequenciaParcela);
                    this.SincronizarContratoFrete(nSequenciaPEF);
                }
                catch (RetornoAdmistradoraException exc)
                {
                    if (exc.MensagensRetorno.Exists(x => x.CodigoErroAdministradora.Equals("GENEXC002")))
                    {
                        renovarAutenticacao = true;
                        identificacaoWS = null;
                        continue;
                    }

                    // Any failure other than GENEXC002 unmarks the parcel through
                    // Parcela.Desmarcar. This includes failures before transmission, such as the
                    // sequence lookup or file generation. The GENEXC002 retry path does not unmark
                    // it.
                    ret.SituacaoEnvio = SituacaoEnvio.Erro;
                    ret.MensagemCompleta = exc.Message;
                    
                    // REVERTER O STATUS DA PARCELA
                    BLL.PEF.Parcela.Desmarcar(pelvivioConnection, grupo, empresa, pFilial, pUnidade, pSequenciaParcela);
                }
                catch (Exception exc)
                {
                    // The generic path records the message and unmarks the parcel in the same way
                    // as the administrator-error path.
                    ret.SituacaoEnvio = SituacaoEnvio.Erro;
                    ret.MensagemCompleta = exc.Message;

                    // REVERTER O STATUS DA PARCELA
                    BLL.PEF.Parcela.Desmarcar(pelvivioConnection, grupo, empresa, pFilial, pUnidade, pSequenciaParcela);
                }

                break;
            } while (true);

            return ret;
        }

        #endregion

        #region ContratoFrete - ConsultarStatusParcela DbTrans

        /// <summary>
        ///     Consulta da parcela da DbTrans pelo cndFilial, cndUnidade e do número da cndParcela
        /// </summary>
        /// <param name="pFilial">parâmetro de filial da parcela</param>
        /// <param name="pUnidade">parâmetro unidade check da parcela</param>
        /// <param name="pSequenciaParcela">parâmetro sequência da parcela</param> 
        /// <returns>RetornoWSDrateVio</returns>
        public RetornoWSDrateVio ConsultarStatusParcela(int pFilial, int pUnidade, int pSequenciaParcela)
        {
            // The result setup and sequence lookup are the same as in PagarParcela. On failure,
            // the parcel keys stay in the result and the message is added.
            RetornoWSDrateVio ret = new RetornoWSDrateVio(true) { GrupoParcela = grupo, EmpresaParcela = empresa, FilialParcela = pFilial, UnidadeParcela = pUnidade, SequenciaParcela = pSequenciaParcela, GrupoPEF = grupo, EmpresaPEF = empresa };
            do
            {
                try
                {
                    long nSequenciaPEF = BLL.ContaAPagar.ObterSequenciaPEF(pelvivioConnection, grupo, empresa, pFilial, pUnidade, pSequenciaParcela);
                    ret.SequenciaPEF = nSequenciaPEF;
                    
                    CarregarConfiguracao(nSequenciaPEF);
                    AutenticarCliente();

                    string conteudo;
                    // The operation-maintenance file is generated with
                    // DbTransEnums.Operacao.Consulta. In TransmiteArquivo, the reply entry whose
                    // ID matches the first requested operation supplies StatusParcelaConsultada,
                    // which ExecutarServico translates through Parcela.ObterSituacaoInterna.
                    LoteExportacaoEdi lote = DbTransBLL.GeraArquivo_ManterOperacaoViagem(pelvivioConnection, 1, out conteudo, grupo, empresa, pFilial, pUnidade, pSequenciaParcela, DbTransEnums.Operacao.Consulta, identificacaoWS.IdClienteRodocred, identificacaoWS.TokenAutenticacao, identificacaoWS.NumeroTransacao);
                    
                    ret = ExecutarServico(TipoProcessamento.ConsultarStatusPagamento, DbTransEnums.Metodo.ManterOperacaoViagem, lote, conteudo, nSequenciaPEF, pFilial, pUnidade, pSequenciaParcela);
                }
                catch (RetornoAdmistradoraException exc)
                {
                    if (exc.MensagensRetorno.Exists(x => x.CodigoErroAdministradora.Equals("GENEXC002")))
                    {
                        renovarAutenticacao = true;
                        identificacaoWS = null;
                        continue;
                    }

                    ret.SituacaoEnvio = SituacaoEnvio.Erro;
                    ret.MensagemCompleta = exc.Message;
                }
                catch (Exception exc)
                {
                    ret.SituacaoEnvio = SituacaoEnvio.Erro;
                    ret.MensagemCompleta = exc.Message;
                }

                break;
            } while (true);

            return ret;
        }

        #endregion

        #region ContratoFrete - SincronizarSituacaoParcela DbTrans

        /// <summary>
        /// Método que faz uma consulta dos status da parcela na DbTrans sincronizando com o DrateVio sistêmico
        /// </summary>
        /// <param name="pFilial">parâmetro de filial da parcela</param>
        /// <param name="pUnidade">parâmetro unidade check da parcela</param>
        /// <param name="pSequencia">parâmetro sequência da parcela</param> 
        /// <returns>Método para sincronizar o status da parcela entre o DbTrans e o DrateVio</returns>
        public RetornoWSDrateVio SincronizarSituacaoParcela(int pFilial, int pUnidade, int pSequencia)
        {
            RetornoWSDrateVio ret = new RetornoWSDrateVio(true);

            try
            {
                // ConsultarStatusParcela does not let exceptions escape its loop, so a failed
                // query arrives here as a result whose SituacaoEnvio is Erro.
                ret = ConsultarStatusParcela(pFilial, pUnidade, pSequencia);

                // The local update runs whenever CodigoSituacaoDrateVio is zero or more, without
                // looking at SituacaoEnvio, and the result is then marked as success. The
                // administrator's code is stored next to the internal code.
                if (ret.CodigoSituacaoDrateVio >= 0)
                {
                    BLL.PEF.Parcela.AtualizaSituacao(pelvivioConnection, grupo, empresa, pFilial, pUnidade, pSequencia, Adiministradora.DBTRANS, ret.CodigoSituacaoDrateVio, ret.CodigoSituacaoAdministradora, null);
                    ret.SituacaoEnvio = SituacaoEnvio.Sucesso;
                }
            }
            catch (Exception exc)
            {
                ret.SituacaoEnvio = SituacaoEnvio.Erro;
                ret.MensagemCompleta = exc.Message;

                return ret;
            }

            return ret;
        }
        #endregion

        #region ContratoFrete - ManterFavorecido DbTrans

        /// <summary>
        ///     Método resposável por gerar o arquivo e enviar o cadastro de favorecido (transportador) para o DbTrans
        /// </summary>
        /// <param name="pCnpjCpfCodigoTransportador">Cnpj do transportador a ser transferido</param>
        /// <param name="pOperacao">Parâmtro que informa a operação a ser realizada no manter favorecido</param>
        /// <param name="pSequenciaPEF">Parâmetro sequência</param>
        /// <returns>RetornoWSDrateVio</returns>
        public RetornoWSDrateVio ManterFavorecido(string pCnpjCpfCodigoTransportador, 
                                                 DbTransEnums.Operacao pOperacao, long? pSequenciaPEF)
        {            
            RetornoWSDrateVio ret = new RetornoWSDrateVio(true);
            do
            {
                try
                {
                    // This authenticates without loading settings first, so configuracao must
                    // already hold settings from an earlier call on this instance. That is the
                    // case when IncluirContratoFrete calls this method.
                    AutenticarCliente();

                    string conteudo;
                    // The carrier file carries the requested operation; IncluirContratoFrete
                    // passes an inclusion.
                    LoteExportacaoEdi Lote = DbTransBLL.GeraArquivo_ManterTransportador(pelvivioConnection, 1, out conteudo, pCnpjCpfCodigoTransportador, identificacaoWS.IdClienteRodocred, identificacaoWS.TokenAutenticacao, identificacaoWS.NumeroTransacao, pOperacao);

                    // With a null sequence, ExecutarServico puts 0 into the result's SequenciaPEF,
                    // loads settings for 0 and skips ProcessarRetornoAdministradora. With a
                    // sequence, the reply is processed as AtualizarFavorecido.
                    ret = ExecutarServico(TipoProcessamento.AtualizarFavorecido, DbTransEnums.Metodo.ManterTransportador, Lote, conteudo, pSequenciaPEF);
                }
                catch (RetornoAdmistradoraException exc)
                {
                    if (exc.MensagensRetorno.Exists(x => x.CodigoErroAdministradora.Equals("GENEXC002")))
                    {
                        renovarAutenticacao = true;
                        identificacaoWS = null;
                        continue;
                    }

                    ret.SituacaoEnvio = SituacaoEnvio.Erro;
                    ret.MensagemCompleta = exc.Message;
                }
                catch (Exception exc)
                {
                    ret.SituacaoEnvio = SituacaoEnvio.Erro;
                    ret.MensagemCompleta = exc.Message;
                }

                break;
            } while (true);

            return ret;
        }

        #endregion

        #region ContratoFrete - ManterMotorista DbTrans

        /// <summary>
        ///     Método responsável por gerar o arquivo, transmiti-lo para o DbTrans e processar seu retorno
        /// </summary>
        /// <param name="pCpfMotorista">Cpf do motorista a ser transferido</param>
        /// <param name="pOperacao">Parâmtro que informa a operação a ser realizada no manter motorista</param>
        /// <param name="pSequenciaPEF">Parâmetro de sequência</param>
        /// <returns>RetornoWSDrateVio</returns>
        public RetornoWSDrateVio ManterMotorista(string pCpfMotorista, DbTransEnums.Operacao pOperacao, long? pSequenciaPEF)
        {            
            RetornoWSDrateVio ret = new RetornoWSDrateVio(true);
            do
            {
                try
                {
                    // This follows the same flow as ManterFavorecido. The cached token and the
                    // previously loaded settings are used, and only GENEXC002 triggers a new
                    // attempt.
                    AutenticarCliente();

                    string conteudo;
                    LoteExportacaoEdi lote = DbTransBLL.GeraArquivo_ManterMotorista(pelvivioConnection, 1, out conteudo, pCpfMotorista, identificacaoWS.IdClienteRodocred, identificacaoWS.TokenAutenticacao, identificacaoWS.NumeroTransacao, pOperacao);

                    // The reply is processed as ManterCadastroMotorista when a sequence is given.
                    // The reply may list several drivers, and TransmiteArquivo turns each failed
                    // driver into its own message.
                    ret = ExecutarServico(TipoProcessamento.ManterCadastroMotorista, DbTransEnums.Metodo.ManterMotorista, lote, conteudo, pSequenciaPEF);
                }
                catch (RetornoAdmistradoraException exc)
                {
                    if (exc.MensagensRetorno.Exists(x => x.CodigoErroAdministradora.Equals("GENEXC002")))
                    {
                        renovarAutenticacao = true;
                        identificacaoWS = null;
                        continue;
                    }

                    ret.SituacaoEnvio = SituacaoEnvio.Erro;
                    ret.MensagemCompleta = exc.Message;
                }
                catch (Exception exc)
                {
                    ret.SituacaoEnvio = SituacaoEnvio.Erro;
                    ret.MensagemCompleta = exc.Message;
                }

                break;
            } while (true);

            return ret;

        }

        #endregion

        #region ContratoFrete - ManterVeiculo DbTrans

        /// <summary>
        ///     Método resposável por gerar o arquivo EDI padrão de acordo com os parâmetros passados e após transmiti-lo e
        ///     processar seu retorno
        /// </summary>
        /// <param name="pPlacaVeiculo">Número da placa do veículo</param>
        /// <param name="pOperacao">Parâmtro que informa a operação a ser realizada no manter veículo</param>
        /// <param name="pSequenciaPEF">Parâmetro sequência</param>
        /// <returns>RetornoWSDrateVio</returns>
        public RetornoWSDrateVio ManterVeiculo(string pPlacaVeiculo, 
                                              DbTransEnums.Operacao pOperacao, long? pSequenciaPEF)
        {            
            RetornoWSDrateVio ret = new RetornoWSDrateVio(true);
            do
            {
                try
                {
                    // Like the other registrations, this relies on settings loaded earlier on this
                    // instance and on the cached token.
                    AutenticarCliente();

                    string conteudo;
                    LoteExportacaoEdi lote = DbTransBLL.GeraArquivo_ManterVeiculo(pelvivioConnection, 1, out conteudo, pPlacaVeiculo, identificacaoWS.IdClienteRodocred, identificacaoWS.TokenAutenticacao, identificacaoWS.NumeroTransacao, pOperacao);
                    
                    // The reply is processed as ManterCadastroVeiculo when a sequence is given. A
                    // null sequence loads settings for contract 0 inside ExecutarServico.
                    ret = ExecutarServico(TipoProcessamento.ManterCadastroVeiculo, DbTransEnums.Metodo.ManterVeiculo, lote, conteudo, pSequenciaPEF);
                }
                catch (RetornoAdmistradoraException exc)
                {
                    if (exc.MensagensRetorno.Exists(x => x.CodigoErroAdministradora.Equals("GENEXC002")))
                    {
                        renovarAutenticacao = true;
                        identificacaoWS = null;
                        continue;
                    }

                    ret.SituacaoEnvio = SituacaoEnvio.Erro;
                    ret.MensagemCompleta = exc.Message;
                }
                catch (Exception exc)
                {
                    ret.SituacaoEnvio = SituacaoEnvio.Erro;
                    ret.MensagemCompleta = exc.Message;
                }

                break;
            } while (true);

            return ret;
        }

        #endregion

        #endregion

        #region Auxiliares

        /// <summary>
        ///     Método responsável pela geração e transmissão para a administradora DbTrans e processamento
        /// </summary>
        /// <param name="pTipoProcessamentoInterno">Se refere ao tipo de processamento que será utilizado no interno do DrateVio</param>
        /// <param name="pWebMetodo">Definir o Nome do método do web service que será executado</param>
        /// <param name="pLoteExportacaoEdi">Tipo de objeto com as informações do processo de exportação EDI</param>
        /// <param name="pConteudoArquivo">Conteúdo do arquivo a ser utilizado posteriomente em outros métodos</param>
        /// <param name="pSequenciaPEF">Sequência do Contrato de Frete, que será integrada</param>
        /// <returns>RetornoWSDrateVio</returns>
        private RetornoWSDrateVio ExecutarServico(TipoProcessamento pTipoProcessamentoInterno, DbTransEnums.Metodo pWebMetodo,
                                                    LoteExportacaoEdi pLoteExportacaoEdi, string pConteudoArquivo, 
                                                    long? pSequenciaPEF)
        {
            // This forwards with no parcel keys, so the parcel fields of the result stay unset and
            // the contract sequence comes from pSequenciaPEF alone.
            return ExecutarServico(pTipoProcessamentoInterno, pWebMetodo, pLoteExportacaoEdi, pConteudoArquivo, pSequenciaPEF, null, null, null);
        }

        /// <summary>
        ///     Método responsável pela transmissão para a administradora DbTrans e processamento do retorno,
        ///     incluindo os dados da parcela quando informados
        /// </summary>
        /// <param name="pTipoProcessamentoInterno">Se refere ao tipo de processamento que será utilizado no interno do DrateVio</param>
        /// <param name="pWebMetodo">Definir o Nome do método do web service que será executado</param>
        /// <param name="pLoteExportacaoEdi">Tipo de objeto com as informações do processo de exportação EDI</param>
        /// <param name="pConteudoArquivo">Conteúdo do arquivo a ser utilizado posteriomente em outros métodos</param>
        /// <param name="pSequenciaPEF">Sequência do Contrato de Frete, que será integrada</param>
        /// <param name="pFilialParcela">Parâmetro de filial da parcela</param>
        /// <param name="pUnidadeParcela">Parâmetro de unidade da parcela</param>
        /// <param name="pSequenciaParcela">Parâmetro da sequência da parcela</param>
        /// <returns>RetornoWSDrateVio</returns>
        private RetornoWSDrateVio ExecutarServico(TipoProcessamento pTipoProcessamentoInterno, DbTransEnums.Metodo pWebMetodo,
                                                 LoteExportacaoEdi pLoteExportacaoEdi, string pConteudoArquivo,
                                                 long? pSequenciaPEF, int? pFilialParcela, int? pUnidadeParcela, int? pSequenciaParcela)
        {
            // Convert.ToInt64 turns a null sequence into 0. Registration calls without a contract
            // therefore carry 0 in SequenciaPEF and load settings for 0 below.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = grupo, EmpresaPEF = empresa, SequenciaPEF = Convert.ToInt64(pSequenciaPEF) };

            // When the parcel sequence is given, filial and unidade must be given too, because
            // .Value throws for null. In that case the sequence found from the payable entry
            // replaces pSequenciaPEF in the result and in the settings load.
            if (pSequenciaParcela != null)
            {
                retorno.GrupoParcela = grupo;
                retorno.EmpresaParcela = empresa;
                retorno.FilialParcela = pFilialParcela.GetValueOrDefault();
                retorno.UnidadeParcela = pUnidadeParcela.GetValueOrDefault();
                retorno.SequenciaParcela = pSequenciaParcela.GetValueOrDefault();
                retorno.SequenciaPEF = BLL.ContaAPagar.ObterSequenciaPEF(pelvivioConnection, grupo, empresa, pFilialParcela.Value,
                                                                            pUnidadeParcela.Value, pSequenciaParcela.Value);
            }

            // Any entry in the lot's export log aborts before transmission, with the joined log
            // lines as the message. The callers' generic catch turns this into an error result.
            string mensagem = GeraMensagemLoteExportacaoEDI(pLoteExportacaoEdi);
            if (!string.IsNullOrEmpty(mensagem))
            {
                throw new Exception(mensagem);
            }

            // Settings are reloaded after authentication, so the URL and version used for
            // transmission and status mapping come from this load. The cached token is kept.
            CarregarConfiguracao(retorno.SequenciaPEF);

            // TransmiteArquivo reports error replies as messages instead of throwing; the two BLL
            // calls below receive those messages.
            RetornoWSAdministradora retornowWSAdmin = this.TransmiteArquivo(pWebMetodo, pConteudoArquivo);

            // Processing is skipped when no contract sequence was passed. It runs before
            // validation, so it receives error replies as well as successful ones.
            if (pSequenciaPEF != null)
            {
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pSequenciaPEF.Value),
                                                             pTipoProcessamentoInterno, retornowWSAdmin, true);
            }

            // If validation throws, the caller's handlers choose between a GENEXC002 retry and an
            // error result. The lines below run only for replies that pass validation.
            BLL.PEF.ContratoFrete.ValidarRetornoAdministradora(retornowWSAdmin);

            // The CIOT and trip number are copied for every method. For methods whose
            // TransmiteArquivo branch never sets them, they hold whatever the
            // RetornoWSAdministradora constructor left.
            retorno.NumeroCIOT = retornowWSAdmin.NumeroCIOT;
            retorno.IdViagemAdministradora = retornowWSAdmin.IdViagemAdministradora;

            // Only the two query types map a status. For other operations
            // CodigoSituacaoAdministradora and CodigoSituacaoDrateVio keep the values set by the
            // RetornoWSDrateVio constructor.
            if (pTipoProcessamentoInterno == TipoProcessamento.ConsultaSituacao)
            {
                // StatusViagemConsultada is the enum name of the trip situation. It is translated
                // together with configuracao.Versao, so the mapping follows the layout version
                // loaded above.
                retorno.CodigoSituacaoAdministradora = retornowWSAdmin.StatusViagemConsultada;
                retorno.CodigoSituacaoDrateVio = (int)BLL.PEF.ContratoFrete.ObterSituacaoInterna(pelvivioConnection, retorno.CodigoSituacaoAdministradora, Adiministradora.DBTRANS, configuracao.Versao);
            }
            else if (pTipoProcessamentoInterno == TipoProcessamento.ConsultarStatusPagamento)
            {
                // Parcel statuses are translated through Parcela.ObterSituacaoInterna rather than
                // the contract mapping, again with the loaded layout version.
                retorno.CodigoSituacaoAdministradora = retornowWSAdmin.StatusParcelaConsultada;
                retorno.CodigoSituacaoDrateVio = (int)BLL.PEF.Parcela.ObterSituacaoInterna(pelvivioConnection, retorno.CodigoSituacaoAdministradora, Adiministradora.DBTRANS, configuracao.Versao);
            }

            // Reaching this point means validation accepted the reply. SituacaoEnvio and the
            // message are then set to success, whatever the constructor put there.
            retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
            retorno.MensagemCompleta = "Operação realizada com Sucesso";

            return retorno;
        }

        /// <summary>
        /// Gerar um RetornoWSDratevio a partir de um ManterViagemResponse
        /// </summary>
        /// <param name="pResponse">Response da operação Manter Viagem</param>
        /// <param name="pGrupo">Grupo da Operação</param>
        /// <param name="pEmpresa">Empresa da Operação</param>
        /// <param name="pSequenciaPEF">Sequencia da PEF</param>
        /// <returns>RetornoWSDrateVio</returns>
        public RetornoWSDrateVio GeraRetornoWSDratevio(ManterViagemResponse pResponse, int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            // Builds a result from a trip response without contacting the service or the database.
            // The trip number is copied whatever the status, and the CIOT whenever present.
            RetornoWSDrateVio retornoDratevio = new RetornoWSDrateVio { GrupoPEF = pGrupo, EmpresaPEF = pEmpresa, SequenciaPEF = pSequenciaPEF };

            // An ERRO reply is reported using its exception type and text; any other status counts
            // as success.
            if (pResponse.RetornoMensagem.StatusRetorno == ManterViagemResponseRetornoMensagemStatusRetorno.ERRO)
            {
                retornoDratevio.SituacaoEnvio = SituacaoEnvio.Erro;
                retornoDratevio.MensagemCompleta = string.Format("Erro de {1}: {2}", pResponse.RetornoMensagem.Excecao.CodigoExcecao,
                                                             pResponse.RetornoMensagem.Excecao.TipoExcecao.ToString(), pResponse.RetornoMensagem.Excecao.MensagemExcecao);
                // The message is also written to standard output; nothing is logged or stored in
                // the database here.
                Console.WriteLine(retornoDratevio.MensagemCompleta);
            }
            else
            {
                retornoDratevio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                Console.WriteLine("PEF Transmitido com SUCESSO");
            }

            retornoDratevio.IdViagemAdministradora = pResponse.NumeroViagem;
            if (pResponse.CIOT != null)
            {
                retornoDratevio.NumeroCIOT = pResponse.CIOT.CodigoOperacaoTransporte;
            }

            return retornoDratevio;
        }

        /// <summary>
        ///     Realiza a requisição de Envio do Arquivo
        /// </summary>
        /// <param name="pOperacao">Tipo da Operação</param>
        /// <param name="pArquivo">Conteúdo XML do arquivo de Envio</param>
        /// <returns>Resposta Administradora DbTrans</returns>
        public RetornoWSAdministradora TransmiteArquivo(DbTransEnums.Metodo pOperacao, string pArquivo)
        {
            // Re-transportar o arquivo serializado para XmlDocument para transmissão

            XmlDocument arquivo = new XmlDocument();
           // pArquivo must be well-formed XML, because LoadXml throws XmlException otherwise,
           // before any service call. The document is then deserialized into the request type that
           // matches pOperacao.
           arquivo.LoadXml(pArquivo);
            // falsoPositivoErro becomes true when the top-level reply status is OK. The per-item
            // loops then add messages only for failed items, so a fully successful reply yields a
            // single success message. Example: a top-level OK with vehicles A, B and C where B
            // fails gives one success message and one error message.
            bool falsoPositivoErro = false;

            // A method with no branch below gets this object back with no messages and no request
            // or reply content.
            RetornoWSAdministradora resposta = new RetornoWSAdministradora(Adiministradora.DBTRANS);

            // Trip inclusion is the only branch that uses the ManterOperacao URL; every other
            // branch uses ManterCadastro.
            if (pOperacao == DbTransEnums.Metodo.ManterViagem)
            {
                WS.PEF.DbTrans.ManterViagemRequest request = Serializacao.DeSerialize<WS.PEF.DbTrans.ManterViagemRequest>(arquivo);

                WS.PEF.DbTrans.Rodocred service = new WS.PEF.DbTrans.Rodocred
                                   {
                                       Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.DBTRANS, 
                                                                                configuracao.AmbienteEmissao, Operacao.ManterOperacao)
                                   };

                ManterViagemResponse response = service.ManterViagem(request);

                // Both request and reply are serialized back into the result, so the sent and
                // received XML travel with it to the BLL that processes it.
                resposta.ArquivoEnvio = Serializacao.Serialize(request);
                resposta.ArquivoRetorno = Serializacao.Serialize(response);

                if (response.RetornoMensagem.StatusRetorno == ManterViagemResponseRetornoMensagemStatusRetorno.OK)
                {
                    // Trip number, CIOT and trip situation are filled only for an OK reply. The
                    // situation is stored as the enum name.
                    resposta.IdViagemAdministradora = response.NumeroViagem;
                    resposta.NumeroCIOT = response.CIOT.CodigoOperacaoTransporte;
                    resposta.StatusViagemConsultada = response.SituacaoViagem.ToString();

                    MensagemRetorno msgRet = new MensagemRetorno
                    {
                        Tipo = TipoMensagemRetorno.Mensagem,
                        Descricao = string.Format("Operação realizada com Sucesso")
                    };
                    resposta.Mensagens.Add(msgRet);
                }
                else
                {
                    // Error replies copy the administrator's exception code into
                    // CodigoErroAdministradora. The operations' retry checks compare
                    // CodigoErroAdministradora on the messages they receive.
                    MensagemRetorno msgRet = new MensagemRetorno
                    {
                        Tipo = TipoMensagemRetorno.Erro,
                        Descricao = string.Format("[{0}] Erro de {1}: {2}", response.RetornoMensagem.Excecao.CodigoExcecao,
                                                  response.RetornoMensagem.Excecao.TipoExcecao.ToString(),
                                                  response.RetornoMensagem.Excecao.MensagemExcecao),
                        CodigoErroAdministradora = response.RetornoMensagem.Excecao.CodigoExcecao
                    };
                    resposta.Mensagens.Add(msgRet);
                }
            }
            else if (pOperacao == DbTransEnums.Metodo.ManterTransportador)
            {
                ManterTransportadorRequest request = Serializacao.DeSerialize<ManterTransportadorRequest>(arquivo);

                WS.PEF.DbTrans.ManterTransportadorResponse response = new WS.PEF.DbTrans.Rodocred
                                                 {
                                                     Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.DBTRANS, 
                                                                                            configuracao.AmbienteEmissao, Operacao.ManterCadastro)
                                                 }.ManterTransportador(request);

                resposta.ArquivoEnvio = Serializacao.Serialize(request);
                resposta.ArquivoRetorno = Serializacao.Serialize(response);
                
                // For carrier registration, both the top-level status and each carrier entry are
                // checked. A top-level error with two OK carriers yields one error message plus
                // two success messages, because falsoPositivoErro stays false.
                if (response.RetornoMensagem.StatusRetorno == ManterTransportadorResponseRetornoMensagemStatusRetorno.OK)
                {
                    falsoPositivoErro = true;

                    MensagemRetorno msgRet = new MensagemRetorno
                                                 {
                                                     Tipo = TipoMensagemRetorno.Mensagem,
                                                     Descricao = string.Format("Operação realizada com Sucesso")
                                                 };
                    resposta.Mensagens.Add(msgRet);
                }
                else
                {
                    MensagemRetorno msgRet = new MensagemRetorno
                                                 {
                                                     Tipo = TipoMensagemRetorno.Erro,
                                                     Descricao = string.Format("[{0}] Erro de {1}: {2}", response.RetornoMensagem.Excecao.CodigoExcecao,
                                                                              response.RetornoMensagem.Excecao.TipoExcecao.ToString(),
                                                                              response.RetornoMensagem.Excecao.MensagemExcecao),
                                                     CodigoErroAdministradora = response.RetornoMensagem.Excecao.CodigoExcecao
                                                 };
                    resposta.Mensagens.Add(msgRet);
                }

                // The per-carrier list may be absent. When it is present, each failed entry adds
                // an error message that names the carrier's CNPJ/CPF.
                if (response.TranportadorRetorno != null)
                {
                    for (int i = 0; i < response.TranportadorRetorno.Length; i++)
                    {
                        if (response.TranportadorRetorno[i].StatusRetorno == ManterTransportadorResponseTransportadorRetornoStatusRetorno.OK)
                        {
                            if (!falsoPositivoErro)
                            {
                                MensagemRetorno msgRet = new MensagemRetorno
                                {
                                    Tipo = TipoMensagemRetorno.Mensagem,
                                    Descricao = string.Format("Operação realizada com Sucesso")
                                };
                                resposta.Mensagens.Add(msgRet);
                            }
                        }
                        else
                        {
                            ExcecaoType excecao = response.TranportadorRetorno[i].Excecao;
                            MensagemRetorno msgRet = new MensagemRetorno
                            {
                                Tipo = TipoMensagemRetorno.Erro,
                                Descricao =string.Format("[{0}] Erro de {1}: {2}\tCNPJ/CPF do Transportador: {3}", excecao.CodigoExcecao, 
                                                          excecao.TipoExcecao.ToString(), excecao.MensagemExcecao, response.TranportadorRetorno[i].CNPJCPF),
                                CodigoErroAdministradora = excecao.CodigoExcecao
                            };
                            resposta.Mensagens.Add(msgRet);
                        }
                    }
                }

            }
            else if (pOperacao == DbTransEnums.Metodo.ManterMotorista)
            {
                // Driver registration follows the carrier pattern, with the driver list checked
                // after the top-level status.
                ManterMotoristaRequest request = Serializacao.DeSerialize<ManterMotoristaRequest>(arquivo);
                ManterMotoristaResponse response = new WS.PEF.DbTrans.Rodocred
                                                   {
                                                       Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.DBTRANS, 
                                                                                              configuracao.AmbienteEmissao, Operacao.ManterCadastro)
                                                   }.ManterMotorista(request);

                resposta.ArquivoEnvio = Serializacao.Serialize(request);
                resposta.ArquivoRetorno = Serializacao.Serialize(response);

                if (response.RetornoMensagem.StatusRetorno == ManterMotoristaResponseRetornoMensagemStatusRetorno.OK)
                {
                    falsoPositivoErro = true;

                    MensagemRetorno msgRet = new MensagemRetorno
                    {
                        Tipo = TipoMensagemRetorno.Mensagem,
                        Descricao = string.Format("Operação realizada com Sucesso"),
                    };
                    resposta.Mensagens.Add(msgRet);
                }
                else
                {
                    MensagemRetorno msgRet = new MensagemRetorno
                    {
                        Tipo = TipoMensagemRetorno.Erro,
                        Descricao = string.Format("[{0}] Erro de {1}: {2}", response.RetornoMensagem.Excecao.CodigoExcecao,
                                                  response.RetornoMensagem.Excecao.TipoExcecao.ToString(),
                                                  response.RetornoMensagem.Excecao.MensagemExcecao),
                        CodigoErroAdministradora = response.RetornoMensagem.Excecao.CodigoExcecao
                    };
                    resposta.Mensagens.Add(msgRet);
                }

                // Each failed driver entry adds an error message that includes the driver's CPF.
                if (response.Motoristas != null)
                {
                    for (int i = 0; i < response.Motoristas.Length; i++)
                    {
                        if (response.Motoristas[i].StatusRetorno == ManterMotoristaResponseMotoristasRetornoStatusRetorno.OK)
                        {
                            if (!falsoPositivoErro)
                            {
                                MensagemRetorno msgRet = new MensagemRetorno
                                {
                                    Tipo = TipoMensagemRetorno.Mensagem,
                                    Descricao = string.Format("Operação realizada com Sucesso")
                                };
                                resposta.Mensagens.Add(msgRet);
                            }
                        }
                        else
                        {
                            ExcecaoType excecao = response.Motoristas[i].Excecao;
                            MensagemRetorno msgRet= new MensagemRetorno
                            {
                                Tipo = TipoMensagemRetorno.Erro,
                                Descricao =string.Format("[{0}] Erro de {1}: {2}\tCPF do Motorista: {3}", excecao.CodigoExcecao, 
                                                          excecao.TipoExcecao.ToString(), excecao.MensagemExcecao, response.Motoristas[i].CPFMotorista),
                                CodigoErroAdministradora = excecao.CodigoExcecao
                            };
                            resposta.Mensagens.Add(msgRet);
                        }
                    }
                }
            }
            else if (pOperacao == DbTransEnums.Metodo.ManterVeiculo)
            {
                // Vehicle registration follows the same pattern as drivers and carriers.
                ManterVeiculoRequest request = Serializacao.DeSerialize<ManterVeiculoRequest>(arquivo);
                ManterVeiculoResponse response = new WS.PEF.DbTrans.Rodocred
                                                 {
                                                     Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.DBTRANS, 
                                                                                            configuracao.AmbienteEmissao, Operacao.ManterCadastro)
                                                 }.ManterVeiculo(request);

                resposta.ArquivoEnvio = Serializacao.Serialize(request);
                resposta.ArquivoRetorno = Serializacao.Serialize(response);

                if (response.RetornoMensagem.StatusRetorno == ManterVeiculoResponseRetornoMensagemStatusRetorno.OK)
                {
                    falsoPositivoErro = true;

                    MensagemRetorno msgRet = new MensagemRetorno
                    {
                        Tipo = TipoMensagemRetorno.Mensagem,
                        Descricao = string.Format("Operação realizada com Sucesso"),
                    };
                    resposta.Mensagens.Add(msgRet);
                }
                else
                {
                    MensagemRetorno msgRet = new MensagemRetorno
                    {
                        Tipo = TipoMensagemRetorno.Erro,
                        Descricao = string.Format("[{0}] Erro de {1}: {2}", response.RetornoMensagem.Excecao.CodigoExcecao,
                                                  response.RetornoMensagem.Excecao.TipoExcecao.ToString(),
                                                  response.RetornoMensagem.Excecao.MensagemExcecao),
                        CodigoErroAdministradora = response.RetornoMensagem.Excecao.CodigoExcecao
                    };
                    resposta.Mensagens.Add(msgRet);
                }

                // Failed vehicle entries add an error message with the code, type and text, but
                // without the plate.
                if (response.Veiculos != null)
                {
                    for (int i = 0; i < response.Veiculos.Length; i++)
                    {
                        if (response.Veiculos[i].StatusRetorno == ManterVeiculoResponseVeiculosRetornoStatusRetorno.OK)
                        {
                            if (!falsoPositivoErro)
                            {
                                MensagemRetorno msgRet = new MensagemRetorno
                                {
                                    Tipo = TipoMensagemRetorno.Mensagem,
                                    Descricao = string.Format("Operação realizada com Sucesso")
                                };
                                resposta.Mensagens.Add(msgRet);
                            }
                        }
                        else
                        {
                            ExcecaoType excecao = response.Veiculos[i].Excecao;
                            MensagemRetorno msgRet = new MensagemRetorno
                            {
                                Tipo = TipoMensagemRetorno.Erro,
                                Descricao =string.Format("[{0}] Erro de {1}: {2}", excecao.CodigoExcecao, excecao.TipoExcecao.ToString(), excecao.MensagemExcecao),
                                CodigoErroAdministradora = excecao.CodigoExcecao
                            };
                            resposta.Mensagens.Add(msgRet);
                        }
                    }
                }
            }
            else if (pOperacao == DbTransEnums.Metodo.CancelarViagem)
            {
                // Cancellation has only a top-level status, so exactly one message is added,
                // either success or error.
                CancelarViagemRequest request = Serializacao.DeSerialize<CancelarViagemRequest>(arquivo);
                CancelarViagemResponse response = new WS.PEF.DbTrans.Rodocred
                                                  {
                                                      Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.DBTRANS, 
                                                                                             configuracao.AmbienteEmissao, Operacao.ManterCadastro)
                                                  }.CancelarViagem(request);

                resposta.ArquivoEnvio = Serializacao.Serialize(request);
                resposta.ArquivoRetorno = Serializacao.Serialize(response);

                if (response.RetornoMensagem.StatusRetorno == CancelarViagemResponseRetornoMensagemStatusRetorno.OK)
                {
                    falsoPositivoErro = true;

                    MensagemRetorno msgRet = new MensagemRetorno
                    {
                        Tipo = TipoMensagemRetorno.Mensagem,
                        Descricao = string.Format("Cancelamento realizado com Sucesso"),
                    };
                    resposta.Mensagens.Add(msgRet);
                }
                else
                {
                    MensagemRetorno msgRet = new MensagemRetorno
                    {
                        Tipo = TipoMensagemRetorno.Erro,
                        Descricao = string.Format("[{0}] Erro de {1}: {2}", response.RetornoMensagem.Excecao.CodigoExcecao,
                                                  response.RetornoMensagem.Excecao.TipoExcecao.ToString(),
                                                  response.RetornoMensagem.Excecao.MensagemExcecao),
                        CodigoErroAdministradora = response.RetornoMensagem.Excecao.CodigoExcecao
                    };
                    resposta.Mensagens.Add(msgRet);
                }
            }
            else if (pOperacao == DbTransEnums.Metodo.RegistrarOperacaoViagem)
            {
                // Payment registration checks the per-operation entries after the top-level
                // status; its success text names the parcel payment.
                RegistrarOperacaoViagemRequest request = Serializacao.DeSerialize<RegistrarOperacaoViagemRequest>(arquivo);
                RegistrarOperacaoViagemResponse response = new WS.PEF.DbTrans.Rodocred
                                                           {
                                                               Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.DBTRANS, 
                                                                                                      configuracao.AmbienteEmissao, Operacao.ManterCadastro)
                                                           }.RegistrarOperacaoViagem(request);

                resposta.ArquivoEnvio = Serializacao.Serialize(request);
                resposta.ArquivoRetorno = Serializacao.Serialize(response);

                if (response.RetornoMensagem.StatusRetorno == RegistrarOperacaoViagemResponseRetornoMensagemStatusRetorno.OK)
                {
                    falsoPositivoErro = true;

                    MensagemRetorno msgRet = new MensagemRetorno
                    {
                        Tipo = TipoMensagemRetorno.Mensagem,
                        Descricao = string.Format("Pagamento de Parcela realizado com Sucesso")
                    };
                    resposta.Mensagens.Add(msgRet);
                }
                else
                {
                    MensagemRetorno msgRet = new MensagemRetorno
                    {
                        Tipo = TipoMensagemRetorno.Erro,
                        Descricao = string.Format("[{0}] Erro de {1}: {2}", response.RetornoMensagem.Excecao.CodigoExcecao,
                                                  response.RetornoMensagem.Excecao.TipoExcecao.ToString(),
                                                  response.RetornoMensagem.Excecao.MensagemExcecao),
                        CodigoErroAdministradora = response.RetornoMensagem.Excecao.CodigoExcecao
                    };
                    resposta.Mensagens.Add(msgRet);
                }

                if (response.RegistroOperacaoRetorno != null)
                {
                    for (int i = 0; i < response.RegistroOperacaoRetorno.Length; i++)
                    {
                        if (response.RegistroOperacaoRetorno[i].StatusRetorno == RegistrarOperacaoViagemResponseRegistroOperacaoRetornoStatusRetorno.OK)
                        {
                            if (!falsoPositivoErro)
                            {
                                MensagemRetorno msgRet = new MensagemRetorno
                                {
                                    Tipo = TipoMensagemRetorno.Mensagem,
                                    Descricao = string.Format("Operação realizada com Sucesso")
                                };
                                resposta.Mensagens.Add(msgRet);
                            }
                        }
                        else
                        {
                            ExcecaoType excecao = response.RegistroOperacaoRetorno[i].Excecao;
                            MensagemRetorno msgRet = new MensagemRetorno
                            {
                                Tipo = TipoMensagemRetorno.Erro,
                                Descricao =string.Format("[{0}] Erro de {1}: {2}", excecao.CodigoExcecao, excecao.TipoExcecao.ToString(), excecao.MensagemExcecao),
                                CodigoErroAdministradora = excecao.CodigoExcecao
                            };
                            resposta.Mensagens.Add(msgRet);
                        }
                    }
                }
            }
            else if (pOperacao == DbTransEnums.Metodo.ManterOperacaoViagem)
            {
                ManterOperacaoViagemRequest request = Serializacao.DeSerialize<ManterOperacaoViagemRequest>(arquivo);
                ManterOperacaoViagemResponse response = new WS.PEF.DbTrans.Rodocred
                                                        {
                                                            Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.DBTRANS, 
                                                                                                   configuracao.AmbienteEmissao, Operacao.ManterCadastro)
                                                        }.ManterOperacaoViagem(request);

                resposta.ArquivoEnvio = Serializacao.Serialize(request);
                resposta.ArquivoRetorno = Serializacao.Serialize(response);

                if (response.RetornoMensagem.StatusRetorno == ManterOperacaoViagemResponseRetornoMensagemStatusRetorno.OK)
                {
                    falsoPositivoErro = true;
                    // An OK reply is searched for the entry whose IDOperacaoViagem equals the
                    // first operation in the request. Each match adds a success message and sets
                    // StatusParcelaConsultada, so with duplicate IDs the last match wins. Without
                    // a match the status stays unset, and the loop below adds only error messages
                    // because falsoPositivoErro is already true.
                    for (int i = 0; i < response.OperacaoViagemRetorno.Length; i++)
                    {
                        if (response.OperacaoViagemRetorno[i].IDOperacaoViagem.Equals(request.OperacaoViagem[0].IDOperacaoViagem))
                        {
                            MensagemRetorno msgRet = new MensagemRetorno
                            {
                                Tipo = TipoMensagemRetorno.Mensagem,
                                Descricao = string.Format("Operação realizado com Sucesso")
                            };
                            resposta.StatusParcelaConsultada = response.OperacaoViagemRetorno[i].SituacaoOperacaoViagem.ToString();
                            resposta.Mensagens.Add(msgRet);
                        }
                    }
                }
                else
                {
                    MensagemRetorno msgRet = new MensagemRetorno
                    {
                        Tipo = TipoMensagemRetorno.Erro,
                        Descricao = string.Format("[{0}] Erro de {1}: {2}", response.RetornoMensagem.Excecao.CodigoExcecao,
                                                  response.RetornoMensagem.Excecao.TipoExcecao.ToString(),
                                                  response.RetornoMensagem.Excecao.MensagemExcecao),
                        CodigoErroAdministradora = response.RetornoMensagem.Excecao.CodigoExcecao
                    };
                    resposta.Mensagens.Add(msgRet);
                }

                // This loop walks the same entries again. After an OK top-level status, only
                // failed entries add messages.
                if (response.OperacaoViagemRetorno != null)
                {
                    for (int i = 0; i < response.OperacaoViagemRetorno.Length; i++)
                    {
                        if (response.OperacaoViagemRetorno[i].StatusRetorno == ManterOperacaoViagemResponseOperacaoViagemRetornoStatusRetorno.OK)
                        {
                            if (!falsoPositivoErro)
                            {
                                MensagemRetorno msgRet = new MensagemRetorno
                                {
                                    Tipo = TipoMensagemRetorno.Mensagem,
                                    Descricao = string.Format("Operação realizada com Sucesso")
                                };
                                resposta.Mensagens.Add(msgRet);
                            }
                        }
                        else
                        {
                            ExcecaoType excecao = response.OperacaoViagemRetorno[i].Excecao;
                            MensagemRetorno msgRet = new MensagemRetorno
                            {
                                Tipo = TipoMensagemRetorno.Erro,
                                Descricao =string.Format("[{0}] Erro de {1}: {2}", excecao.CodigoExcecao, excecao.TipoExcecao.ToString(), excecao.MensagemExcecao),
                                CodigoErroAdministradora = excecao.CodigoExcecao
                            };
                            resposta.Mensagens.Add(msgRet);
                        }
                    }
                }
            }
            else if (pOperacao == DbTransEnums.Metodo.ConsultarViagem)
            {
                // The trip query uses only the first trip in ListaViagens for situation, CIOT and
                // trip number.
                ConsultarViagensRequest request = Serializacao.DeSerialize<ConsultarViagensRequest>(arquivo);
                ConsultarViagensResponse response = new WS.PEF.DbTrans.Rodocred
                                                    {
                                                        Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.DBTRANS, 
                                                                                               configuracao.AmbienteEmissao, Operacao.ManterCadastro)
                                                    }.ConsultarViagens(request);

                resposta.ArquivoEnvio = Serializacao.Serialize(request);
                resposta.ArquivoRetorno = Serializacao.Serialize(response);

                if (response.RetornoMensagem.StatusRetorno == ConsultarViagensResponseRetornoMensagemStatusRetorno.OK)
                {
                    // An OK reply with an empty list is turned into an error that names the
                    // requested trip number. That error has an empty administrator code, so it never
                    // matches the retry checks.
                    if (response.ListaViagens.Length == 0)
                    {
                        MensagemRetorno msgRet = new MensagemRetorno
                        {
                            Tipo = TipoMensagemRetorno.Erro,
                            Descricao = string.Format("Não foi possível localizar a viagem {0} no sistema DbTrans.", request.NumeroViagem),
                            CodigoErroAdministradora = ""
                        };
                        resposta.Mensagens.Add(msgRet);
                    }
                    else
                    {
                        // When at least one trip is listed, the first one supplies the data. Its
                        // situation is stored as the enum name for ExecutarServico to translate.
                        falsoPositivoErro = true;
                        MensagemRetorno msgRet = new MensagemRetorno
                        {
                            Tipo = TipoMensagemRetorno.Mensagem,
                            Descricao = string.Format("Operação realizado com Sucesso")
                        };
                        resposta.StatusViagemConsultada = response.ListaViagens[0].SituacaoViagem.ToString();
                        resposta.NumeroCIOT = response.ListaViagens[0].CIOT.CodigoOperacaoTransporte;
                        resposta.IdViagemAdministradora = response.ListaViagens[0].NumeroViagem;
                        resposta.Mensagens.Add(msgRet);
                    }
                }
                else
                {
                    MensagemRetorno msgRet = new MensagemRetorno
                    {
                        Tipo = TipoMensagemRetorno.Erro,
                        Descricao = string.Format("[{0}] Erro de {1}: {2}", response.RetornoMensagem.Excecao.CodigoExcecao,
                                                  response.RetornoMensagem.Excecao.TipoExcecao.ToString(),
                                                  response.RetornoMensagem.Excecao.MensagemExcecao),
                        CodigoErroAdministradora = response.RetornoMensagem.Excecao.CodigoExcecao
                    };
                    resposta.Mensagens.Add(msgRet);
                }
            }

            // Error replies are returned just like successful ones; nothing in this method throws
            // because of them.
            return resposta;
        }

        /// <summary>
        ///     Mensagens resultantes da geração do arquivo de envio
        /// </summary>
        /// <param name="pLote">Lote contendo o log gerado na exportação.</param>
        /// <returns>Informações sobre a exportação no arquivo EDI.</returns>
        public static string GeraMensagemLoteExportacaoEDI(LoteExportacaoEdi pLote)
        {
            // pLote and its ChildLog must not be null. Each log entry becomes one line of the form
            // "Descricao Complemento" followed by a newline, so only an empty ChildLog gives an
            // empty string. Example: entries ("A", "x") and ("B", null) give the lines "A x" and
            // "B ".
            StringBuilder texto = new StringBuilder();

            foreach (LoteExportacaoEdi_Log log in pLote.ChildLog)
            {
                texto.AppendLine(string.Format("{0} {1}", log.Descricao, log.Complemento));
            }

            return texto.ToString();
        }

        #endregion
    }
}
