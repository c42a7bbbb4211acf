/*
 * Runs the Apisul freight-payment (PEF) integration through a SOAP client. Each public operation
 * first checks that the PEF or payable exists and loads the company's integration configuration
 * once. It then has the Apisul business layer build the request text, sends it in
 * TransmiteArquivo, archives the request and reply XML, and maps the reply into a
 * RetornoWSDrateVio. Failures are caught in the public methods and reported as SituacaoEnvio.Erro
 * instead of being thrown. The connection and the cached configuration are instance state shared
 * by every method. The Sincronizar methods chain queries and database updates; once payment is
 * confirmed, they close the operation and sync again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters;
using System.ServiceModel;
using System.Text;
using DrateVio.Virtual.BLL.PEF.Apisul;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.Shared;
using DrateVio.Virtual.Services.WS.PEF.Apisul;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Apisul.Enums;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Types.PEF.Exceptions;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Util.Helpers;
using Newtonsoft.Json;
using Parcela = DrateVio.Virtual.BLL.PEF.Parcela;
using ParcelaPEF = DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico;
using AdministradoraApisul = DrateVio.Virtual.Services.WS.PEF.Apisul;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    /// <summary>
    /// Each instance keeps one database connection and, after the first load, one integration
    /// configuration. Public methods can call each other freely (SincronizarContratoFrete calls
    /// ConsultarCIOT, ConsultarPagamento and EncerrarOperacaoTransporte) because all of them share
    /// the same cached state.
    /// </summary>
    public class Apisul : BaseObject
    {
        /// <summary>
        /// Set by the constructor and passed to every business-layer call. Queries, file records
        /// and status updates in one call chain therefore all run on this same connection.
        /// </summary>
        private PelvivioConnection conexao = null;
        /// <summary>
        /// Stays null until CarregarConfiguracao runs, then keeps the first configuration it
        /// loaded. TransmiteArquivo reads Login and AmbienteEmissao from it without a null check,
        /// and the status mappings read Versao from it.
        /// </summary>
        private ConfiguracaoIntegracaoAdministradora configuracao = null;

        /// <summary>
        /// Consultar uma parcela de um pagamento eletrônico de frete na Administradora.
        /// </summary>
        /// <param name="pGrupo">Grupo do PEF</param>
        /// <param name="pEmpresa">Empresa do PEF</param>
        /// <param name="pFilial">Filial do Pagamento</param>
        /// <param name="pUnidade">Unidade do Pagamento</param>
        /// <param name="pSequencia">Sequencia do Pagamento</param>
        /// <returns></returns>
        public RetornoWSDrateVio ConsultarPagamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            // Built before the try block, so the catch can still fill it in and return it when the
            // existence check or the configuration load throws.
            RetornoWSDrateVio _retorno = new RetornoWSDrateVio();

            try
            {
                // The existence check runs before anything else. An unknown payable therefore
                // never triggers a configuration load or a web-service call; it only fills the
                // error fields in the catch.
                if (!Virtual.BLL.ContaAPagar.Exists(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia))
                {
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequencia.ToString() + " não encontrado.");
                }
                // Finds the PEF sequence that owns this payable. The configuration is loaded per
                // PEF, and the argument container needs the PEF sequence as well as the five
                // payable keys.
                long _sequenciaPEF = BLL.ContaAPagar.ObterSequenciaPEF(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);

                ArgumentContainter _args = new ArgumentContainter(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, _sequenciaPEF);
                // Does nothing if an earlier call on this instance already loaded a configuration.
                // In that case the Versao used below is the one loaded first, not one looked up
                // for this PEF.
                CarregarConfiguracao(pGrupo, pEmpresa, _sequenciaPEF);

                // Copies the keys from the argument container into the response before the call.
                // The response then identifies the payable even if the service call that follows
                // throws.
                _retorno.Fill(_args);
                // ExecutarServicoAdministradora builds the payment-query request, sends it and
                // validates the reply. ConsultarParcela is not among the processing types whose
                // files are stored, so this query is only archived to disk by SaveXml.
                RetornoWSAdministradora retornoAdm = this.ExecutarServicoAdministradora(_args, TipoProcessamento.ConsultarParcela, ParcelaPEF.ConsultarPagamentoApisul);

                _retorno.MensagemCompleta = retornoAdm.MensagemCompleta;
                _retorno.NumeroCIOT = retornoAdm.NumeroCIOT;
                // Maps the Apisul payment status text to the internal situation code, using the
                // layout version from the cached configuration. If the mapping throws, the whole
                // method ends in the catch with SituacaoEnvio.Erro.
                _retorno.CodigoSituacaoDrateVio = (int) BLL.PEF.Parcela.ObterSituacaoInterna(this.conexao, retornoAdm.StatusParcelaConsultada,
                    Types.PEF.Enums.Adiministradora.Apisul, this.configuracao.Versao);
                _retorno.CodigoSituacaoAdministradora = retornoAdm.StatusParcelaConsultada;
                _retorno.SituacaoEnvio = SituacaoEnvio.Enviado;
            }
            catch (Exception exc)
            {
                _retorno.SituacaoEnvio = SituacaoEnvio.Erro;
                // string.Format prints a null InnerException as an empty string. An exception
                // "Falha" with no inner exception therefore yields "Falha" followed by a trailing
                // tab.
                _retorno.MensagemCompleta = string.Format("{0}\t{1}", exc.Message, exc.InnerException);
            }
            return _retorno;
        }

        /// <summary>
        /// Cancela a operação de transporte informando a Sequência do PEF.
        /// </summary>
        /// <param name="pGrupo">Grupo do PEF</param>
        /// <param name="pEmpresa">Empresa do PEF</param>
        /// <param name="pSequenciaPEF">Pagamento Eletronico de Frete</param>
        /// <param name="pMotivoCancelamento">Motivo do detalhe do cancelamento</param>
        /// <returns></returns>
        public RetornoWSDrateVio CancelamentoOperacaoTransporte(int pGrupo, int pEmpresa, long pSequenciaPEF, string pMotivoCancelamento)
        {
            // The container carries the cancellation reason in Justificativa.
            // ExecutarServicoAdministradora passes Justificativa on to the cancel-file generator.
            ArgumentContainter args = new ArgumentContainter(pGrupo, pEmpresa, pSequenciaPEF, pMotivoCancelamento);
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(args);

            try
            {
                if (!BLL.PagamentoEletronicoFrete.Exists(this.conexao, pGrupo, pEmpresa, pSequenciaPEF))
                {
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");
                }
                // This call does not receive the args object declared above; it gets a new
                // container built from the same four values. No CarregarConfiguracao call precedes
                // it because ExecutarServicoAdministradora loads the configuration itself.
                RetornoWSAdministradora retornoAdm = ExecutarServicoAdministradora(new ArgumentContainter(pGrupo, pEmpresa, pSequenciaPEF, pMotivoCancelamento), TipoProcessamento.CancelarPropriaTransportadora, ParcelaPEF.CancelarOperacaoTransporteApisul);
                // Stores the administrator reply against the PEF under the
                // CancelarPropriaTransportadora processing type. This runs only if the service
                // call returned without throwing.
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(this.conexao, args, TipoProcessamento.CancelarPropriaTransportadora, retornoAdm, true);

                retorno.MensagemCompleta = retornoAdm.MensagemCompleta;
                retorno.NumeroCIOT = retornoAdm.NumeroCIOT;

                // The success path stores this fixed internal situation code as the outcome of a
                // cancellation; it does not map the status from the reply. The error path stores
                // DocumentoGerado instead.
                retorno.CodigoSituacaoDrateVio = 4;
                retorno.SituacaoEnvio = SituacaoEnvio.Enviado;
                // For a cancellation, the protocol reported to the caller is the cancellation
                // protocol. TransmiteArquivo only fills that protocol when Apisul answered with
                // Sucesso.
                retorno.NumeroProtocolo = retornoAdm.NumeroProtocoloCancelamento;
            }
            catch (Exception exc)
            {
                retorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Erro;
                // Any failure, whether it is an unknown PEF, a validation message or a rejected
                // reply, reports the PEF as DocumentoGerado together with the error text.
                retorno.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.SituacaoPEF.DocumentoGerado;
                retorno.MensagemCompleta = string.Format("{0}\t{1}", exc.Message, exc.InnerException);
            }
            return retorno;
        }

        /// <summary>
        /// Consultar uma situação de um pagamento eletrônico de frete na Administradora.
        /// </summary>
        /// <param name="pGrupo">Grupo do PEF</param>
        /// <param name="pEmpresa">Empresa do PEF</param>
        /// <param name="pSequenciaPEF">Sequencia do Pagamento do Pagamento</param>
        /// <returns></returns>
        public RetornoWSDrateVio ConsultarCIOT(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            ArgumentContainter _args = new ArgumentContainter(pGrupo, pEmpresa, pSequenciaPEF);
            RetornoWSDrateVio _retorno = new RetornoWSDrateVio(_args);

            try
            {
                if (!BLL.PagamentoEletronicoFrete.Exists(this.conexao, pGrupo, pEmpresa, pSequenciaPEF))
                {
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");
                }
                // The configuration is loaded here, before the call, because the catch-free
                // mapping below reads configuracao.Versao after ExecutarServicoAdministradora
                // returns.
                this.CarregarConfiguracao(pGrupo, pEmpresa, pSequenciaPEF);

                // ConsultarViagem is not among the processing types whose files are stored, so a
                // CIOT query leaves no file record and is only saved to disk by SaveXml.
                RetornoWSAdministradora _retornoAdm = this.ExecutarServicoAdministradora(_args, TipoProcessamento.ConsultarViagem, ParcelaPEF.ConsultarCIOTApisul);
                _retorno.MensagemCompleta = _retornoAdm.MensagemCompleta;
                _retorno.NumeroCIOT = _retornoAdm.NumeroCIOT;
                _retorno.IdViagemAdministradora = _retornoAdm.IdViagemAdministradora;
                // The trip status returned by Apisul is converted to the internal situation
                // through the contract mapping for the configured layout version.
                // SincronizarContratoFrete relies on this mapped code to decide whether to attempt
                // closing.
                _retorno.CodigoSituacaoDrateVio = (int)BLL.PEF.ContratoFrete.ObterSituacaoInterna(this.conexao, _retornoAdm.StatusViagemConsultada,
                    Types.PEF.Enums.Adiministradora.Apisul, this.configuracao.Versao);
                _retorno.CodigoSituacaoAdministradora = _retornoAdm.StatusViagemConsultada;
                _retorno.SituacaoEnvio = SituacaoEnvio.Enviado;

                // The opening, closing and cancellation protocols are all copied from the CIOT
                // query. This lets SincronizarContratoFrete write all three onto the PEF record in
                // one update.
                _retorno.NumeroProtocolo = _retornoAdm.NumeroProtocolo;
                _retorno.NumeroEncerramento = _retornoAdm.NumeroProtocoloEncerramento;
                _retorno.NumeroCancelamento = _retornoAdm.NumeroProtocoloCancelamento;
            }
            catch (Exception exc)
            {
                _retorno.SituacaoEnvio = SituacaoEnvio.Erro;
                _retorno.MensagemCompleta = string.Format("{0}\t{1}", exc.Message, exc.InnerException);
            }
            return _retorno;
        }

        /// <summary>
        /// Construtor da classe Apisul.
        /// <para>Necessario para carregars as configurações corretas.</para>
        /// </summary>
        /// <param name="pConexao">Conexão do Contexto</param>
        public Apisul(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            // Only the connection is kept. The configuration is loaded lazily by
            // CarregarConfiguracao, using the keys of the first PEF that an operation handles.
            this.conexao = pConexao;
        }

        /// <summary>
        /// Carrega a configuração de integração, com Administradora.
        /// <para>Necessita ser chamado antes de qualquer método da classe.</para>
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pSequenciaPEF"></param>
        public void CarregarConfiguracao(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            // Makes the load a one-time step per instance. Repeated calls from nested operations
            // cost nothing, but they never reload for a different PEF.
            if(this.configuracao != null)
            {
                return;
            }
            // After loading, the checks below require ID, Usuario and Versao to be non-empty. A
            // failed check throws, but the loaded object stays in the field, so a second call on
            // this instance returns early without repeating the checks.
            this.configuracao = BLL.PEF.Configuracao.Carregar(this.conexao, pGrupo, pEmpresa, pSequenciaPEF);
            if (string.IsNullOrEmpty(this.configuracao.Login.ID))
            {
                throw new Exception("ID.Cliente não informado nas configurações da Administradora de PEF");
            }
            if (string.IsNullOrEmpty(this.configuracao.Login.Usuario))
            {
                throw new Exception("Usuário do Web Service não informado nas configurações da Administradora de PEF");
            }
            if (string.IsNullOrEmpty(this.configuracao.Versao))
            {
                throw new Exception("Versão do Layout de Integração não informado nas configurações da Administradora de PEF");
            }
        }

        /// <summary>
        /// Gera o arquivo da operação, transmite para a Administradora e grava o retorno.
        /// </summary>
        /// <param name="pArguments">Argumentos do PEF e da parcela</param>
        /// <param name="pTipoProcessamento">Tipo de processamento da operação que está sendo executada</param>
        /// <param name="pMetodo">Operação do WebService. Declarar, Encerrar, etc</param>
        /// <returns></returns>
        public RetornoWSAdministradora ExecutarServicoAdministradora(ArgumentContainter pArguments, TipoProcessamento pTipoProcessamento, ParcelaPEF pMetodo)
        {
            // Guarantees that configuracao.Login.ID is available to the file generators in the
            // switch below, and that Login and AmbienteEmissao are available to TransmiteArquivo.
            this.CarregarConfiguracao(pArguments.Grupo, pArguments.Empresa, pArguments.SequenciaPEF);
            string strserialize = null;
            string mensagemValidacao = null;
            // Each switch branch replaces this batch object with the generator's result. The
            // ChildLog entries of that result hold validation problems found while the request
            // text was being built.
            LoteExportacaoEdi result = new LoteExportacaoEdi();
            // Each of the six Apisul operations has its own generator, which writes the request
            // text to strserialize. Any other enum value leaves strserialize null;
            // TransmiteArquivo then reaches its default branch and reports the operation as not
            // supported.
            switch (pMetodo)
            {
                case ParcelaPEF.DeclararOperacaoApisul:
                    result = BLL.PEF.Apisul.Apisul.GeraArquivo_DeclararOperacaoViagem(this.conexao, out strserialize, pArguments.Grupo, pArguments.Empresa,
                        pArguments.SequenciaPEF, TipoViagem.Integrado, this.configuracao.Login.ID);
                    if (result.ChildLog.Count > 0)
                    {
                        mensagemValidacao = BLL.LoteExportacaoEdi.GeraMsgLote(result);
                    }                    
                    break;
                case ParcelaPEF.EncerrarOperacaoApisul:
                    result = BLL.PEF.Apisul.Apisul.GeraArquivo_EncerrarOperacaoViagem(this.conexao, out strserialize, pArguments.Grupo, pArguments.Empresa,
                        pArguments.SequenciaPEF, TipoViagem.Integrado, this.configuracao.Login.ID);
                    if (result.ChildLog.Count > 0)
                    {
                        mensagemValidacao = BLL.LoteExportacaoEdi.GeraMsgLote(result);
                    }                    
                    break;
                case ParcelaPEF.RetificarOperacaoApisul:
                    result = BLL.PEF.Apisul.Apisul.GeraArquivo_RetificarOperacaoViagem(this.conexao, out strserialize, pArguments.Grupo, pArguments.Empresa,
                        pArguments.SequenciaPEF, TipoViagem.Integrado, this.configuracao.Login.ID);
                    if (result.ChildLog.Count > 0)
                    {
                        mensagemValidacao = BLL.LoteExportacaoEdi.GeraMsgLote(result);
                    }                    
                    break;
                case ParcelaPEF.CancelarOperacaoTransporteApisul:
                    // Unlike the other generators, the cancel generator also receives the
                    // cancellation reason from pArguments.Justificativa.
                    result = BLL.PEF.Apisul.Apisul.GeraArquivo_CancelarOperacaoViagem(this.conexao, out strserialize, pArguments.Grupo,
                        pArguments.Empresa, pArguments.SequenciaPEF, this.configuracao.Login.ID, pArguments.Justificativa);
                    if (result.ChildLog.Count > 0)
                    {
                        mensagemValidacao = BLL.LoteExportacaoEdi.GeraMsgLote(result);
                    }                    
                    break;
                case ParcelaPEF.ConsultarCIOTApisul:
                    result = BLL.PEF.Apisul.Apisul.GeraArquivo_ConsultarCIOT(this.conexao, out strserialize, pArguments.Grupo, pArguments.Empresa,
                        pArguments.SequenciaPEF, this.configuracao.Login.ID);
                    if (result.ChildLog.Count > 0)
                    {
                        mensagemValidacao = BLL.LoteExportacaoEdi.GeraMsgLote(result);
                    }                    
                    break;
                case ParcelaPEF.ConsultarPagamentoApisul:
                    // The payment query is keyed by the payable (Filial, Unidade, Sequencia)
                    // rather than by the PEF sequence alone. Only ConsultarPagamento fills those
                    // three fields in the container.
                    result = BLL.PEF.Apisul.Apisul.GeraArquivo_ConsultarPagamento(this.conexao, out strserialize, pArguments.Grupo, pArguments.Empresa, pArguments.Filial,
                        pArguments.Unidade, pArguments.Sequencia, this.configuracao.Login.ID);
                    if (result.ChildLog.Count > 0)
                    {
                        mensagemValidacao = BLL.LoteExportacaoEdi.GeraMsgLote(result);
                    }                    
                    break;
            }

            // A non-empty validation message stops the flow before any network call. The generated
            // request is still stored against the PEF (with a null reply) so that the rejected
            // content can be inspected, and then the message is thrown to the caller.
            if (!string.IsNullOrEmpty(mensagemValidacao))
            {
                BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.conexao, pArguments.Grupo, pArguments.Empresa, pArguments.SequenciaPEF,
                    Types.PEF.Enums.Adiministradora.Apisul, pTipoProcessamento, strserialize,
                    null, true);

                throw new Exception(mensagemValidacao);
            }

            // TransmiteArquivo catches its own exceptions, so a network or SOAP failure comes back
            // here as error messages inside _retornoAdm rather than as an exception.
            RetornoWSAdministradora _retornoAdm = this.TransmiteArquivo(pMetodo, strserialize);

            // The request and reply are archived under the PEF sequence for every operation,
            // including the queries. The request copy was serialized with the password removed.
            this.SaveXml(pMetodo, pArguments.SequenciaPEF.ToString(), (System.Xml.XmlDocument) _retornoAdm.ArquivoEnvio, (System.Xml.XmlDocument) _retornoAdm.ArquivoRetorno);

            // Only Declarar, IncluirParcela, CancelarPropriaTransportadora and Encerrar store the
            // sent and received documents against the PEF. Retificar and the two query types fall
            // through without a database record.
            switch (pTipoProcessamento)
            {
                case TipoProcessamento.Declarar:
                case TipoProcessamento.IncluirParcela:
                case TipoProcessamento.CancelarPropriaTransportadora:
                case TipoProcessamento.Encerrar:
                    BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.conexao, pArguments.Grupo, pArguments.Empresa, pArguments.SequenciaPEF,
                        Types.PEF.Enums.Adiministradora.Apisul, pTipoProcessamento, _retornoAdm.ArquivoEnvio,
                        _retornoAdm.ArquivoRetorno, true);
                    break;
            }

            // Validation runs after archiving and storing. Whatever it decides, the exchange has
            // already been recorded.
            BLL.PEF.ContratoFrete.ValidarRetornoAdministradora(_retornoAdm);

            return _retornoAdm;
        }

        /// <summary>
        /// Faz a transmissão do arquivo para a APISUL, requisição 
        /// </summary>
        /// <param name="pOperacao">Método da operação a ser disparado</param>
        /// <param name="pArquivo">Conteúdo do XML a ser enviado</param>
        /// <returns></returns>
        public RetornoWSAdministradora TransmiteArquivo(ParcelaPEF pOperacao, string pArquivo)
        {
            RetornoWSAdministradora result = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.Apisul);

            // The endpoint URL depends on the emission environment in the cached configuration.
            // That is why CarregarConfiguracao must have run before this method.
            string url = BLL.PEF.ContratoFrete.PegaUrlWebService(this.conexao, Types.PEF.Enums.Adiministradora.Apisul, this.configuracao.AmbienteEmissao, Types.PEF.Enums.Operacao.WsApisul);
            BasicHttpBinding binging= new BasicHttpBinding();

            binging.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            binging.UseDefaultWebProxy = true;
            binging.TransferMode = TransferMode.Buffered;
            binging.TextEncoding = Encoding.UTF8;
            binging.MessageEncoding = WSMessageEncoding.Text;

            var addres = new EndpointAddress(new Uri(url));
            // The client is created with its default configuration, and then its address is
            // replaced with the URL looked up above.
            IntegracaoSoapClient integracao = new IntegracaoSoapClient();
            integracao.Endpoint.Address = new EndpointAddress(url);
            // One authentication object is shared by the request objects built below.
            // SerializarSemSenha clears its password only while it writes the archive copy and
            // then restores it, so the request actually sent still carries it.
            AdministradoraApisul.Autenticacao aut = new AdministradoraApisul.Autenticacao()
                {Usuario = this.configuracao.Login.Usuario, Senha = this.configuracao.Login.Senha};

            try
            {
                switch (pOperacao)
                {
                    case ParcelaPEF.DeclararOperacaoApisul:
                        DeclararOperacaoTransporteRequest declararOperacao = new DeclararOperacaoTransporteRequest();
                        declararOperacao.Autenticacao = aut;
                        // The generator output is deserialized back into the typed SOAP request. A
                        // text that does not match the expected type throws, and the catch below
                        // turns that into an error message.
                        declararOperacao.declararCiot = Serializacao.DeSerialize<DeclararOperacaoTransporteIntegrada>(pArquivo);
                        result.ArquivoEnvio = SerializarSemSenha(declararOperacao, aut);
                        var retornoDeclararOperacao = integracao.DeclararOperacaoTransporte(declararOperacao).DeclararOperacaoTransporteResult;
                        result.ArquivoRetorno = Serializacao.Serialize(retornoDeclararOperacao);
                        // Even a failed declaration keeps the CIOT number. The trip identifier is
                        // copied only when it is positive, so a failed reply with identifier 0
                        // leaves IdViagemAdministradora unset.
                        if (retornoDeclararOperacao.Sucesso)
                        {
                            result.NumeroCIOT = retornoDeclararOperacao.NumeroCiot;
                            result.IdViagemAdministradora = retornoDeclararOperacao.IdentificacaoViagem.ToString();
                            result.AvisoTransportador = retornoDeclararOperacao.AvisoTransportador;
                            result.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Informacao, "Declaração de Operação de Transporte realizada com Sucesso."));
                        }
                        else
                        {
                            result.NumeroCIOT = retornoDeclararOperacao.NumeroCiot;
                            if (retornoDeclararOperacao.IdentificacaoViagem > 0)
                            {
                                result.IdViagemAdministradora = retornoDeclararOperacao.IdentificacaoViagem.ToString();
                            }
                            if (retornoDeclararOperacao.Excecao != null)
                            {
                                result.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, retornoDeclararOperacao.Excecao.Codigo,
                                    retornoDeclararOperacao.Excecao.Mensagem));
                            }
                        }
                        break;
                    case ParcelaPEF.EncerrarOperacaoApisul:
                        var encerrarOperacao = Serializacao.DeSerialize<EncerrarOperacaoTransporte>(pArquivo);
                        var encerrarOperacaoRequest = new EncerrarOperacaoTransporteRequest(aut, encerrarOperacao);
                        result.ArquivoEnvio = SerializarSemSenha(encerrarOperacaoRequest, aut);
                        var retornoEncerrarOperacao = integracao.EncerrarOperacaoTransporte(encerrarOperacaoRequest).EncerrarOperacaoTransporteResult;
                        result.ArquivoRetorno = Serializacao.Serialize(retornoEncerrarOperacao);
                        // Success records the CIOT and the closing protocol. A failure without an
                        // Excecao object adds no message, so the result can carry neither data nor
                        // an error.
                        if (retornoEncerrarOperacao.Sucesso)
                        {
                            result.NumeroCIOT = retornoEncerrarOperacao.NumeroCiot;
                            result.NumeroProtocoloEncerramento = retornoEncerrarOperacao.ProtocoloEncerramento;
                            result.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Informacao, "Encerramento de Operação de Transporte realizada com Sucesso."));
                        }
                        else if (retornoEncerrarOperacao.Excecao != null)
                        {
                            result.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, retornoEncerrarOperacao.Excecao.Codigo,
                                retornoEncerrarOperacao.Excecao.Mensagem));
                        }
                        break;
                    case ParcelaPEF.RetificarOperacaoApisul:
                        var retificarOperacao = Serializacao.DeSerialize<RetificarOperacaoTransporte>(pArquivo);
                        var retificarOperacaoRequest = new RetificarOperacaoTransporteRequest(aut, retificarOperacao);
                        result.ArquivoEnvio = SerializarSemSenha(retificarOperacaoRequest, aut);
                        var retornoRetificarOperacao = integracao.RetificarOperacaoTransporte(retificarOperacaoRequest).RetificarOperacaoTransporteResult;
                        result.ArquivoRetorno = Serializacao.Serialize(retornoRetificarOperacao);
                        if (retornoRetificarOperacao.Sucesso)
                        {
                            result.NumeroCIOT = retornoRetificarOperacao.NumeroCiot;
                            result.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Informacao, "Retificação de Operação de Transporte realizada com Sucesso."));
                        }
                        else if (retornoRetificarOperacao.Excecao != null)
                        {
                            result.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, retornoRetificarOperacao.Excecao.Codigo,
                                retornoRetificarOperacao.Excecao.Mensagem));
                        }
                        break;
                    case ParcelaPEF.CancelarOperacaoTransporteApisul:
                        var cancelarOperacao = Serializacao.DeSerialize<CancelarOperacaoTransporte>(pArquivo);
                        var cancelarOperacaoRequest = new CancelarOperacaoTransporteRequest(aut, cancelarOperacao);
                        result.ArquivoEnvio = SerializarSemSenha(cancelarOperacaoRequest, aut);
                        var retornoCancelarOperacao = integracao.CancelarOperacaoTransporte(cancelarOperacaoRequest).CancelarOperacaoTransporteResult;
                        result.ArquivoRetorno = Serializacao.Serialize(retornoCancelarOperacao);
                        // The cancellation protocol is set only on success.
                        // CancelamentoOperacaoTransporte passes this value back as
                        // NumeroProtocolo.
                        if (retornoCancelarOperacao.Sucesso)
                        {
                            result.NumeroCIOT = retornoCancelarOperacao.NumeroCiot;
                            result.NumeroProtocoloCancelamento = retornoCancelarOperacao.ProtocoloCancelamento;
                            result.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Informacao, "Cancelamento de Operação de Transporte realizada com Sucesso."));
                        }
                        else if (retornoCancelarOperacao.Excecao != null)
                        {
                            result.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, retornoCancelarOperacao.Excecao.Codigo,
                                retornoCancelarOperacao.Excecao.Mensagem));
                        }
                        break;
                    case ParcelaPEF.ConsultarCIOTApisul:
                        var enviar = Serializacao.DeSerialize<ConsultarCiotRequest>(pArquivo);
                        enviar.Autenticacao = aut;
                        result.ArquivoEnvio = SerializarSemSenha(enviar, aut);
                        var retornoConsultarCIOT = integracao.ConsultarCiot(enviar).ConsultarCiotResult;
                        result.ArquivoRetorno = Serializacao.Serialize(retornoConsultarCIOT);
                        // No Sucesso flag is checked here; every Viagem field is copied as
                        // returned. Whether the trip was found is decided by the trip identifier:
                        // an empty value or the text "0" is reported as not found.
                        result.NumeroCIOT = retornoConsultarCIOT.Viagem.NumeroCiot;
                        result.NumeroProtocolo = retornoConsultarCIOT.Viagem.ProtocoloAutorizacao;
                        result.NumeroProtocoloCancelamento = retornoConsultarCIOT.Viagem.ProtocoloCancelamento;
                        result.NumeroProtocoloEncerramento = retornoConsultarCIOT.Viagem.ProtocoloEncerramento;
                        result.IdViagemAdministradora = retornoConsultarCIOT.Viagem.Id.ToString();
                        result.StatusViagemConsultada = retornoConsultarCIOT.Viagem.Status.ToString();
                        if (string.IsNullOrEmpty(result.IdViagemAdministradora) || result.IdViagemAdministradora == "0")
                        {
                            result.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, "CIOT não encontrado no sistema da Administradora."));
                        }
                        else
                        {
                            result.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Informacao, "Consulta de CIOT realizada com Sucesso."));
                        }
                        break;
                    case ParcelaPEF.ConsultarPagamentoApisul:
                        var enviarPag = Serializacao.DeSerialize<ConsultarPagamentoWs>(pArquivo);
                        var enviarPagam = new ConsultarPagamentoRequest(aut, enviarPag);
                        result.ArquivoEnvio = SerializarSemSenha(enviarPagam, aut);
                        var retornoConsultarPagamento = integracao.ConsultarPagamento(enviarPagam).ConsultarPagamentoResult;
                        result.ArquivoRetorno = Serializacao.Serialize(retornoConsultarPagamento);
                        // An empty array means Apisul has no matching payment. Otherwise only the
                        // first element is read; for example, a reply with two payments reports
                        // the id and status of element 0.
                        if (retornoConsultarPagamento.Length == 0)
                        {
                            result.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, "Pagamento não localizado no sistema Apisul."));
                        }
                        else
                        {
                            result.IdParcela = retornoConsultarPagamento[0].IdPagamento;
                            result.StatusParcelaConsultada = retornoConsultarPagamento[0].StatusPagamento.ToString();
                            result.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Informacao,
                                "Consulta de Pagamento realizada com Sucesso."));
                        }
                        break;
                    default:
                        // This default branch is reached for any operation not listed above.
                        // Because it is inside the try, the exception becomes an error message and
                        // is not propagated.
                        throw new NotImplementedException(string.Format("O método \"{0}\" não está homologado.", pOperacao.ToString()));
                }
            }
            catch (Exception exc)
            {
                // Every exception, including SOAP faults and deserialization errors, is turned
                // into error messages: the outer message and, if present, one level of inner
                // message. ArquivoEnvio may already be set at this point while ArquivoRetorno is
                // still empty.
                result.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, exc.Message));
                if (exc.InnerException != null)
                {
                    result.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, exc.InnerException.Message));
                }
            }

            return result;

        }

        /// <summary>
        /// Serializa a requisição sem a senha da autenticação, para que ela não seja gravada.
        /// </summary>
        /// <param name="pRequisicao">Requisição a ser serializada</param>
        /// <param name="pAutenticacao">Autenticação usada na requisição</param>
        /// <returns></returns>
        private static System.Xml.XmlDocument SerializarSemSenha(object pRequisicao, AdministradoraApisul.Autenticacao pAutenticacao)
        {
            // The password is cleared on the shared authentication object only for the length of
            // the serialization. The finally block restores it even if serialization throws, so
            // the request that is then sent is unaffected.
            string senha = pAutenticacao.Senha;
            pAutenticacao.Senha = null;
            try
            {
                return Serializacao.Serialize(pRequisicao);
            }
            finally
            {
                pAutenticacao.Senha = senha;
            }
        }

        /// <summary>
        /// Salvar:
        /// </summary>
        /// <param name="pMetodo"></param>
        /// <param name="pXmlEnvio"></param>
        /// <param name="pXmlRetorno"></param>
        private void SaveXml(ParcelaPEF pMetodo, string pComplementoNome, System.Xml.XmlDocument pXmlEnvio,
            System.Xml.XmlDocument pXmlRetorno)
        {
            // Files go into monthly folders under the PEF service and the APISUL partner, with one
            // subfolder per operation name. The PEF sequence passed in pComplementoNome is used to
            // tell the files apart.
            FileSystemHelper _filesystem = new FileSystemHelper
            {
                DirectoryStyle = DirectoryStyle.Monthly,
                ServiceName = Shared.Enums.TipoIntegracao.PEF.ToString(),
                PartnerName = "APISUL",
                PartnerServiceName = pMetodo.ToString()
            };
            _filesystem.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            _filesystem.Dispose();
        }

        /// <summary>
        /// Encerrar:
        /// </summary>
        /// <param name="pGrupo">Grupo do PEF</param>
        /// <param name="pEmpresa">Empresa do PEF</param>
        /// <param name="pSequenciaPEF">Sequencia do Pagamento do Pagamento</param>
        /// <returns></returns>
        public RetornoWSDrateVio EncerrarOperacaoTransporte(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            ArgumentContainter createArguments = new ArgumentContainter(pGrupo, pEmpresa, pSequenciaPEF);
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(createArguments);

            try
            {
                if (!BLL.PagamentoEletronicoFrete.Exists(this.conexao, pGrupo, pEmpresa, pSequenciaPEF))
                {
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");
                }
                // ExecutarServicoAdministradora loads the configuration, generates the closing
                // request, sends it, archives it and stores the Encerrar files before returning
                // here.
                RetornoWSAdministradora retornoAdm = ExecutarServicoAdministradora(createArguments, TipoProcessamento.Encerrar, ParcelaPEF.EncerrarOperacaoApisul);
                // The last argument is false here, while Cancelar, Retificar and Declarar pass
                // true. That flag is the only difference in how the reply is processed.
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(this.conexao, createArguments, TipoProcessamento.Encerrar, retornoAdm, false);

                retorno.MensagemCompleta = retornoAdm.MensagemCompleta;
                retorno.NumeroCIOT = retornoAdm.NumeroCIOT;

                // A successful closing reports the PEF as Finalizado. SincronizarContratoFrete
                // stops closing again once the mapped status reaches this value.
                retorno.CodigoSituacaoDrateVio = (int)SituacaoPEF.Finalizado;
                retorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Enviado;
                retorno.NumeroProtocolo = retornoAdm.NumeroProtocoloEncerramento;
            }
            catch (Exception exc)
            {
                retorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Erro;
                retorno.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.SituacaoPEF.DocumentoGerado;
                retorno.MensagemCompleta = string.Format("{0}\t{1}", exc.Message, exc.InnerException);
            }
            return retorno;
        }

        /// <summary>
        /// Retificar:
        /// </summary>
        /// <param name="pGrupo">Grupo do PEF</param>
        /// <param name="pEmpresa">Empresa do PEF</param>
        /// <param name="pSequenciaPEF">Sequencia do Pagamento do Pagamento</param>
        /// <returns></returns>
        public RetornoWSDrateVio RetificarOperacaoTransporte(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            ArgumentContainter createArguments = new ArgumentContainter(pGrupo, pEmpresa, pSequenciaPEF);
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(createArguments);

            try
            {
                if (!BLL.PagamentoEletronicoFrete.Exists(this.conexao, pGrupo, pEmpresa, pSequenciaPEF))
                {
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");
                }
                RetornoWSAdministradora retornoAdm = ExecutarServicoAdministradora(createArguments, TipoProcessamento.Retificar, ParcelaPEF.RetificarOperacaoApisul);
                // After the reply is processed, SincronizarContratoFrete replaces the response
                // object wholesale with the fresh CIOT data. Only the message and the protocol
                // from the retification are then copied back over it.
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(this.conexao, createArguments, TipoProcessamento.Retificar, retornoAdm, true);
                // Chamando Sincronização só para atualizar os dados no banco, menos da PGE.
                retorno = this.SincronizarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);     
                
                retorno.MensagemCompleta = retornoAdm.MensagemCompleta;
                // The retification protocol overwrites the opening protocol that the CIOT query
                // returned in the same field.
                retorno.NumeroProtocolo = retornoAdm.NumeroProtocolo;
            }
            catch (Exception exc)
            {
                retorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Erro;
                retorno.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.SituacaoPEF.DocumentoGerado;
                retorno.MensagemCompleta = string.Format("{0}\t{1}", exc.Message, exc.InnerException);
            }
            return retorno;
        }

        /// <summary>
        /// Declarar:
        /// </summary>
        /// <param name="pGrupo">Grupo do PEF</param>
        /// <param name="pEmpresa">Empresa do PEF</param>
        /// <param name="pSequenciaPEF">Sequencia do Pagamento do Pagamento</param>
        /// <returns></returns>
        public RetornoWSDrateVio DeclararOperacaoTransporte(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            // Declaration does not use ExecutarServicoAdministradora. It repeats generation,
            // validation, transmission and archiving inline. A validation failure here throws
            // without storing the generated file, and ValidarRetornoAdministradora is not called.
            string mensagemValidacao = null;
            ArgumentContainter createArguments = new ArgumentContainter(pGrupo, pEmpresa, pSequenciaPEF);
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(createArguments);

            try
            {
                if (!BLL.PagamentoEletronicoFrete.Exists(this.conexao, pGrupo, pEmpresa, pSequenciaPEF))
                {
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");
                }
                CarregarConfiguracao(pGrupo, pEmpresa, pSequenciaPEF);
                string strserialize;
                LoteExportacaoEdi result = BLL.PEF.Apisul.Apisul.GeraArquivo_DeclararOperacaoViagem(this.conexao, out strserialize, pGrupo,
                        pEmpresa, pSequenciaPEF, TipoViagem.Integrado, this.configuracao.Login.ID);
                if (result.ChildLog.Count > 0)
                {
                    mensagemValidacao = BLL.LoteExportacaoEdi.GeraMsgLote(result);
                }

                if (!string.IsNullOrEmpty(mensagemValidacao))
                {
                    throw new Exception(mensagemValidacao);
                }

                // Any transmission failure reaches this point as messages in retornoAdm and is not
                // thrown. Success or failure of the declaration is left to
                // ProcessarRetornoAdministradora below.
                RetornoWSAdministradora retornoAdm = TransmiteArquivo(ParcelaPEF.DeclararOperacaoApisul, strserialize);
                this.SaveXml(ParcelaPEF.DeclararOperacaoApisul, pSequenciaPEF.ToString(), (System.Xml.XmlDocument)retornoAdm.ArquivoEnvio, (System.Xml.XmlDocument)retornoAdm.ArquivoRetorno);
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(this.conexao, createArguments, TipoProcessamento.Declarar, retornoAdm, true);

                retorno.MensagemCompleta = retornoAdm.MensagemCompleta;
                retorno.NumeroCIOT = retornoAdm.NumeroCIOT;
                retorno.IdViagemAdministradora = retornoAdm.IdViagemAdministradora;

                // The success path stores this fixed internal situation code for a declaration,
                // not a code mapped from the reply.
                retorno.CodigoSituacaoDrateVio = 2;
                retorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Enviado;
                retorno.NumeroProtocolo = retornoAdm.NumeroProtocolo;
            }
            catch (RetornoAdmistradoraException rExc)
            {
                retorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Erro;
                retorno.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.SituacaoPEF.DocumentoGerado;
                retorno.MensagemCompleta = rExc.Message;
            }
            catch (Exception exc)
            {
                retorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Erro;
                retorno.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.SituacaoPEF.DocumentoGerado;
                retorno.MensagemCompleta = string.Format("{0}\t{1}", exc.Message, exc.InnerException);
            }
            return retorno;
        }

        /// <summary>
        /// Realiza a chamada de consulta CIOT, e atualiza a parcela controladora no banco de dados.
        /// </summary>
        /// <param name="pGrupo">Grupo do PEF</param>
        /// <param name="pEmpresa">Empresa do PEF</param>
        /// <param name="pSequenciaPEF">Sequencia do PEF</param>
        /// <returns></returns>
        public RetornoWSDrateVio SincronizarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(new ArgumentContainter(pGrupo, pEmpresa,  pSequenciaPEF));

            try
            {                
                // The object built above is replaced by the CIOT query result. The keys set in its
                // constructor are only used if ConsultarCIOT itself throws, which its own catch
                // makes unlikely.
                retorno = this.ConsultarCIOT(pGrupo, pEmpresa, pSequenciaPEF);
                if (retorno.SituacaoEnvio == SituacaoEnvio.Enviado)
                {
                    BLL.PagamentoEletronicoFrete _pef = new BLL.PagamentoEletronicoFrete(this.conexao);
                    // The PEF row is overwritten with the administrator state: both situations,
                    // the CIOT number, the trip id and all three protocols taken from the query.
                    Types.PagamentoEletronicoFrete _objTarget = new Types.PagamentoEletronicoFrete
                    {
                        Grupo = pGrupo,
                        Empresa = pEmpresa,
                        Sequencia = pSequenciaPEF,
                        SituacaoAdministradora = retorno.CodigoSituacaoAdministradora,
                        SituacaoInterno = retorno.CodigoSituacaoDrateVio,
                        NumeroCIOT = retorno.NumeroCIOT,
                        IDViagemAdministradora = retorno.IdViagemAdministradora,
                        NumeroProtocoloAbertura = retorno.NumeroProtocolo,
                        NumeroProtocoloEncerramento = retorno.NumeroEncerramento,
                        NumeroProtocoloCancelamento = retorno.NumeroCancelamento
                    };
                    _pef.Update(_objTarget);
                    retorno.SituacaoEnvio = SituacaoEnvio.Enviado;
                    // Para situações Diferente de PGE Finalizado, Fazer encerramento
                    if (retorno.CodigoSituacaoDrateVio != (int)SituacaoPEF.Finalizado)
                    {
                        // Adds the Integracao column to what _pef.Select loads. The branch below
                        // depends on that field to decide how payment is checked.
                        _pef.AddColumn(Types.Enums.Columns.PagamentoEletronicoFrete.Integracao);
                        _objTarget = _pef.Select(pGrupo, pEmpresa,  pSequenciaPEF);

                        bool liquidarPef = false;
                        List<ContaAPagar> listaParcelas = BLL.ContaAPagar.CarregarParcelasDoPEF(this.conexao, pGrupo, pEmpresa, pSequenciaPEF);
                        // PEFs integrated through the Apisul web service query every parcel's
                        // payment remotely. Any other integration falls back to the local paid
                        // check in PefPago.
                        if (_objTarget.Integracao == (int)Operacao.WsApisul)
                        {
                            foreach (ContaAPagar item in listaParcelas)
                            {
                                // Each iteration overwrites the flag, and the loop stops at the
                                // first parcel that is not Liquidado. With three parcels where the
                                // second is unpaid, two queries run and the flag ends false. With
                                // no parcels the flag stays false.
                                liquidarPef = Convert.ToBoolean(this.ConsultarPagamento(item.Grupo, item.Empresa, item.Filial, item.Unidade, item.Sequencia).CodigoSituacaoDrateVio
                                    == (int)SituacaoPEF.Liquidado);
                                if (!liquidarPef)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            liquidarPef = BLL.ContaAPagar.PefPago(this.conexao, pGrupo, pEmpresa,  pSequenciaPEF);
                        }

                        // Verificar se o PEF ja foi pago, e dar uma chamada para o método de encerrar.
                        if (liquidarPef)
                        {
                            // Closing is attempted only when every parcel counts as paid. A
                            // successful closing triggers another full sync so the stored PEF
                            // picks up the Finalizado status and the closing protocol. The result
                            // of that nested sync is discarded; this call returns the first
                            // query's data.
                            RetornoWSDrateVio resultEncerramento = this.EncerrarOperacaoTransporte(pGrupo, pEmpresa, pSequenciaPEF);
                            if (resultEncerramento.SituacaoEnvio == SituacaoEnvio.Enviado)
                            {
                                this.SincronizarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);
                            }
                            else
                            {
                                // A failed closing keeps the data from the CIOT query, but marks
                                // the sync as Erro and carries the closing error text.
                                retorno.SituacaoEnvio = SituacaoEnvio.Erro;
                                retorno.MensagemCompleta = resultEncerramento.MensagemCompleta;
                            }
                        }                       
                    }
                }
            }
            catch(Exception exc)
            {
                // The PEF keys are set again because retorno may be the object returned by
                // ConsultarCIOT rather than the one built at the top.
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.SequenciaPEF =  pSequenciaPEF;
                retorno.SituacaoEnvio = SituacaoEnvio.Erro;
                retorno.MensagemCompleta = exc.Message;
                return retorno;
 
            }
            return retorno;
        }

        /// <summary>
        /// Realiza a chamada de consulta de pagamento e atualiza a situação da parcela.
        /// </summary>
        /// <param name="pGrupo">Grupo da parcela</param>
        /// <param name="pEmpresa">Empresa da parcela</param>
        /// <param name="pFilial">Filial da parcela</param>
        /// <param name="pUnidade">Unidade da parcela</param>
        /// <param name="pSequencia">Sequencia da parcela</param>
        /// <returns></returns>
        public RetornoWSDrateVio SincronizarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            // These parcel keys survive in the returned object only if ObterSequenciaPEF throws.
            // After a successful lookup, retorno is replaced by the object that ConsultarPagamento
            // returns.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true)
            {
                GrupoParcela = pGrupo,
                EmpresaParcela = pEmpresa,
                FilialParcela = pFilial,
                UnidadeParcela = pUnidade,
                SequenciaParcela = pSequencia
            };

            try
            {                               
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.SequenciaPEF = BLL.ContaAPagar.ObterSequenciaPEF(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                
                // ConsultarPagamento reports its own errors through SituacaoEnvio and does not
                // throw. The situation check below therefore decides whether the parcel is
                // updated.
                retorno = this.ConsultarPagamento(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                // Any non-negative internal code, not only Liquidado, is written to the parcel
                // together with the Apisul status text. A failed query updates the parcel only if
                // its code is still non-negative.
                if (retorno.CodigoSituacaoDrateVio >= 0)
                {
                    Virtual.BLL.PEF.Parcela.AtualizaSituacao(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia,
                        Types.PEF.Enums.Adiministradora.Apisul, retorno.CodigoSituacaoDrateVio, retorno.CodigoSituacaoAdministradora);
                    retorno.SituacaoEnvio = SituacaoEnvio.Enviado;
                }
            }
            catch(Exception exc)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Erro;
                retorno.MensagemCompleta = exc.Message;
                return retorno;
            }
            return retorno;
        }

        /// <summary>
        /// Realiza a chamada de consulta de pagamento, e atualiza na parcela, Atualiza o status do contrato.
        /// </summary>
        /// <param name="pGrupo">Grupo da parcela</param>
        /// <param name="pEmpresa">Empresa da parcela</param>
        /// <param name="pFilial">Filial da parcela</param>
        /// <param name="pUnidade">Unidade da parcela</param>
        /// <param name="pSequencia">Sequencia da parcela</param>
        /// <returns></returns>
        public RetornoWSDrateVio SincronizarPagamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true)
            {
                GrupoParcela = pGrupo,
                EmpresaParcela = pEmpresa,
                FilialParcela = pFilial,
                UnidadeParcela = pUnidade,
                SequenciaParcela = pSequencia
            };

            try
            {                
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.SequenciaPEF = BLL.ContaAPagar.ObterSequenciaPEF(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);

                retorno = this.ConsultarPagamento(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                
                // Only a Liquidado parcel is updated here, and then the whole contract is synced.
                // That sync may close the PEF if every parcel is now paid. Its result is
                // discarded, so this method reports only the parcel outcome.
                if (retorno.CodigoSituacaoDrateVio == (int)SituacaoPEF.Liquidado)
                {
                    Virtual.BLL.PEF.Parcela.AtualizaSituacao(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, Types.PEF.Enums.Adiministradora.Apisul,
                        retorno.CodigoSituacaoDrateVio, retorno.CodigoSituacaoAdministradora);
                    retorno.SituacaoEnvio = SituacaoEnvio.Enviado;
                    // The PEF sequence comes from the object returned by ConsultarPagamento, not
                    // from the lookup on the line above, because retorno was replaced in between.
                    SincronizarContratoFrete(pGrupo, pEmpresa, retorno.SequenciaPEF);
                }
                else
                {
                    // Any parcel that is not Liquidado, including one whose query failed, is
                    // unmarked so that it can be picked up again for a later status capture.
                    Virtual.BLL.PEF.Parcela.Desmarcar(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                }
            }
            catch(Exception exc)
            {
                // sempre que der alguma excessão, e após capturar o status das parcelas, desmarca as datas de capturar status.
                Virtual.BLL.PEF.Parcela.Desmarcar(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);

                retorno.SituacaoEnvio = SituacaoEnvio.Erro;
                retorno.MensagemCompleta = exc.Message;
                return retorno;
            }
            return retorno;
        }
    }
}
