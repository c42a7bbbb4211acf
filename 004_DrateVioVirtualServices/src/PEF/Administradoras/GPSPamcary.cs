using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.Shared;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Types.PEF.Exceptions;
using DrateVio.Virtual.Types.PEF.ValePedagio.Responses;
using ConfiguracaoGPS = DrateVio.Virtual.Types.PEF.GPSPamcary.Configuracao;
using Context = DrateVio.Virtual.Types.PEF.GPSPamcary.Enums.Context;
using GPSPamcaryBLL = DrateVio.Virtual.BLL.PEF.Administradoras.GPSPamcary;
using TagPedagio = DrateVio.Virtual.Types.PEF.GPSPamcary.TagPedagio;
using Viagem = DrateVio.Virtual.Types.PEF.GPSPamcary.Viagem;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    /// <summary>
    /// Classe que abstrai os procedimentos de integração com a GPS Pamcary (Pamcard): contratos de
    /// frete e viagens (CIOT), suas parcelas, e o pedágio (valor de rota, rota, RNTRC e tags). Each
    /// request is built by the business layer (BLL.PEF.Administradoras.GPSPamcary), sent through
    /// Shared.Pamcard with the company's setup of Pamcard, kept as XML on disk, and its answer is
    /// recorded on the contract (BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora). Every public
    /// operation returns a result instead of throwing.
    /// </summary>
    public class GPSPamcary : BaseObject
    {
        #region Atributos

        private readonly PelvivioConnection conexao;
        private readonly int grupo;
        private readonly int empresa;

        /// <summary>The company's setup of Pamcard, loaded on the first request of this instance.</summary>
        private ConfiguracaoGPS configuracao;

        #endregion

        #region Construtor

        public GPSPamcary(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            conexao = pConexao;
            grupo = pGrupo;
            empresa = pEmpresa;
        }

        #endregion

        #region Metodos Gerais

        /// <summary>
        /// Loads the company's setup of Pamcard and checks what every request needs: the layout
        /// version (it maps Pamcard's situations), the certificate the requests are signed with and,
        /// when the old service is chosen, its address.
        /// </summary>
        public void CarregarConfiguracao()
        {
            if (configuracao != null)
                return;

            ConfiguracaoGPS lida = GPSPamcaryBLL.CarregarConfiguracao(conexao, grupo, empresa);

            if (string.IsNullOrEmpty(lida.Versao))
                throw new Exception("Versão do Layout de Integração não informada nas configurações da Administradora de PEF GPS Pamcary");
            if (string.IsNullOrEmpty(lida.SerialCertificadoDigital))
                throw new Exception("Número de série do certificado digital não informado nas configurações da Administradora de PEF GPS Pamcary");
            if (lida.GetCustomFieldValue<bool>("UsarWSPamcaryAntigo") && string.IsNullOrEmpty(lida.GetCustomFieldValue<string>("UrlWSPamcaryAntigo")))
                throw new Exception("URL do Web Service antigo (UrlWSPamcaryAntigo) não informada nas configurações da Administradora de PEF GPS Pamcary");

            configuracao = lida;
        }

        /// <summary>
        /// Sends the data to Pamcard under the context, keeps the XML sent and received (named by the
        /// context and <paramref name="pComplementoNome"/>), and gives the answer with its messages
        /// joined in MensagemCompleta.
        /// </summary>
        private RetornoWSAdministradora Transmitir(object pDados, Context pContext, string pComplementoNome, bool pIncluirTagViagem = true)
        {
            CarregarConfiguracao();

            using (Pamcard pamcard = new Pamcard(conexao, Shared.Enums.TipoIntegracao.PEF, configuracao))
            {
                RetornoWSAdministradora retorno = pamcard.TransmiteArquivoPEF(grupo, empresa, pDados, pContext, pIncluirTagViagem);
                pamcard.SaveXmlPEF(pContext, pComplementoNome, retorno.ArquivoEnvio as XmlDocument, retorno.ArquivoRetorno as XmlDocument);
                retorno.MensagemCompleta = string.Join("\r\n", retorno.Mensagens.Where(m => !string.IsNullOrEmpty(m.Descricao)).Select(m => m.Descricao));
                return retorno;
            }
        }

        /// <summary>Throws the errors of an answer that is about no contract (nothing to record them on).</summary>
        private static void ValidarRetorno(RetornoWSAdministradora pRetorno)
        {
            BLL.PEF.ContratoFrete.ValidarRetornoAdministradora(pRetorno);
        }

        /// <summary>The contract as the database has it; a missing one stops the operation.</summary>
        private Types.PagamentoEletronicoFrete CarregarRegistro(long pSequenciaPEF)
        {
            Types.PagamentoEletronicoFrete registro = new DAL.PagamentoEletronicoFrete(conexao).Select(grupo, empresa, pSequenciaPEF);
            if (registro.Sequencia == 0)
                throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");
            return registro;
        }

        /// <summary>The contract's situation in the system that Pamcard's situation stands for (in the company's layout version).</summary>
        private SituacaoViagem ObterSituacaoInterna(string pSituacaoAdministradora)
        {
            return BLL.PEF.ContratoFrete.ObterSituacaoInterna(conexao, pSituacaoAdministradora, Adiministradora.GPSPamcary, configuracao.Versao);
        }

        private static void PreencherRetorno(RetornoWSDrateVio pRetorno, RetornoWSAdministradora pRetornoAdm)
        {
            pRetorno.MensagemCompleta = pRetornoAdm.MensagemCompleta;
            pRetorno.NumeroCIOT = pRetornoAdm.NumeroCIOT;
            pRetorno.IdViagemAdministradora = pRetornoAdm.IdViagemAdministradora;
            pRetorno.NumeroProtocolo = pRetornoAdm.NumeroProtocolo;
            pRetorno.CodigoSituacaoAdministradora = pRetornoAdm.StatusViagemConsultada;
        }

        private static void Falha(RetornoWSDrateVio pRetorno, Exception pExcecao, int pSituacao)
        {
            pRetorno.SituacaoEnvio = SituacaoEnvio.Erro;
            pRetorno.CodigoSituacaoDrateVio = pSituacao;
            pRetorno.MensagemCompleta = pExcecao is RetornoAdmistradoraException ? pExcecao.Message : string.Format("{0}\t{1}", pExcecao.Message, pExcecao.InnerException);
        }

        /// <summary>A number as Pamcard wrote it ("1234.56" or "1234,56"); 0 when it gave none.</summary>
        private static decimal LerDecimal(string pValor)
        {
            if (string.IsNullOrWhiteSpace(pValor))
                return 0;
            CultureInfo cultura = pValor.Contains(",") ? new CultureInfo("pt-BR") : CultureInfo.InvariantCulture;
            return decimal.Parse(pValor.Trim(), NumberStyles.Number, cultura);
        }

        #endregion

        #region ContratoFrete

        /// <summary>Declares the freight contract to Pamcard (its CIOT) and records the CIOT, protocol and trip id it gave.</summary>
        public RetornoWSDrateVio InserirContratoFrete(long pSequenciaPEF)
        {
            return Inserir(pSequenciaPEF, Context.INSERIR_CONTRATO_FRETE);
        }

        /// <summary>Declares the freight payment by trip to Pamcard and records the CIOT, protocol and trip id it gave.</summary>
        public RetornoWSDrateVio InserirViagem(long pSequenciaPEF)
        {
            return Inserir(pSequenciaPEF, Context.INSERIR_VIAGEM);
        }

        private RetornoWSDrateVio Inserir(long pSequenciaPEF, Context pContext)
        {
            ArgumentContainter args = new ArgumentContainter(grupo, empresa, pSequenciaPEF);
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(args);

            try
            {
                Types.PEF.PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(conexao, grupo, empresa, pSequenciaPEF);

                Viagem viagem;
                using (GPSPamcaryBLL bll = new GPSPamcaryBLL(conexao))
                    viagem = bll.GeraInclusao(pef);

                RetornoWSAdministradora retornoAdm = Transmitir(viagem, pContext, pSequenciaPEF.ToString());
                // An answer with errors is recorded (files and messages) and then thrown.
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(conexao, args, TipoProcessamento.Inclusao, retornoAdm, true);

                PreencherRetorno(retorno, retornoAdm);
                retorno.CodigoSituacaoDrateVio = (int)SituacaoViagem.Emitida;
                retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
            }
            catch (Exception ex)
            {
                Falha(retorno, ex, (int)SituacaoViagem.Pendente);
            }

            return retorno;
        }

        /// <summary>
        /// Cancels the contract (or trip) at Pamcard with the reason, and records it cancelled with the
        /// protocol Pamcard gave.
        /// </summary>
        public RetornoWSDrateVio CancelarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF, string pMotivoCancelamento)
        {
            ArgumentContainter args = new ArgumentContainter(pGrupo, pEmpresa, pSequenciaPEF, pMotivoCancelamento);
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(args);
            int situacaoAtual = 0;

            try
            {
                Types.PagamentoEletronicoFrete registro = CarregarRegistro(pSequenciaPEF);
                situacaoAtual = registro.SituacaoInterno;
                Types.PEF.PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                Viagem viagem;
                using (GPSPamcaryBLL bll = new GPSPamcaryBLL(conexao))
                    viagem = bll.GeraCancelamento(pef, registro.IDViagemAdministradora, pMotivoCancelamento);

                RetornoWSAdministradora retornoAdm = Transmitir(viagem, Context.CANCELAR, pSequenciaPEF.ToString());
                // Pamcard gives the cancelling's protocol as the operation's protocol.
                retornoAdm.NumeroProtocoloCancelamento = retornoAdm.NumeroProtocolo;
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(conexao, args, TipoProcessamento.Cancelamento, retornoAdm, true);

                PreencherRetorno(retorno, retornoAdm);
                retorno.NumeroCancelamento = retornoAdm.NumeroProtocoloCancelamento;
                retorno.CodigoSituacaoDrateVio = (int)SituacaoViagem.Cancelada;
                retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
            }
            catch (Exception ex)
            {
                Falha(retorno, ex, situacaoAtual);
            }

            return retorno;
        }

        /// <summary>Reads the contract's situation, CIOT and protocol at Pamcard and records them.</summary>
        public RetornoWSDrateVio ConsultarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return Consultar(pGrupo, pEmpresa, pSequenciaPEF, Context.CONSULTAR_CONTRATO_FRETE, TipoProcessamento.ConsultaSituacao, false);
        }

        /// <summary>Reads the trip's situation, CIOT and protocol at Pamcard and records them.</summary>
        public RetornoWSDrateVio ConsultarViagem(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return Consultar(pGrupo, pEmpresa, pSequenciaPEF, Context.CONSULTAR_VIAGEM, TipoProcessamento.ConsultarViagem, false);
        }

        /// <summary>Reads the contract at Pamcard and makes its situation in the system the one Pamcard reports.</summary>
        public RetornoWSDrateVio SincronizarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return Consultar(pGrupo, pEmpresa, pSequenciaPEF, Context.CONSULTAR_CONTRATO_FRETE, TipoProcessamento.ConsultaSituacao, true);
        }

        /// <summary>Reads the trip at Pamcard and makes its situation in the system the one Pamcard reports.</summary>
        public RetornoWSDrateVio SincronizarViagem(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return Consultar(pGrupo, pEmpresa, pSequenciaPEF, Context.CONSULTAR_VIAGEM, TipoProcessamento.ConsultarViagem, true);
        }

        /// <summary>
        /// The query of a contract or trip: records the exchange and what it read (the cancelling or
        /// closing Pamcard reports comes with the contract's protocol of it), and, with
        /// <paramref name="pSincronizar"/>, writes Pamcard's situation as the contract's.
        /// </summary>
        private RetornoWSDrateVio Consultar(int pGrupo, int pEmpresa, long pSequenciaPEF, Context pContext, TipoProcessamento pTipoProcessamento, bool pSincronizar)
        {
            ArgumentContainter args = new ArgumentContainter(pGrupo, pEmpresa, pSequenciaPEF);
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(args);
            int situacaoAtual = 0;

            try
            {
                Types.PagamentoEletronicoFrete registro = CarregarRegistro(pSequenciaPEF);
                situacaoAtual = registro.SituacaoInterno;
                Types.PEF.PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                using (GPSPamcaryBLL bll = new GPSPamcaryBLL(conexao))
                {
                    Viagem viagem = bll.GeraIdentificacao(pef, registro.IDViagemAdministradora);
                    RetornoWSAdministradora retornoAdm = Transmitir(viagem, pContext, pSequenciaPEF.ToString());

                    SituacaoViagem situacao = (SituacaoViagem)situacaoAtual;
                    bool situacaoInformada = !string.IsNullOrEmpty(retornoAdm.StatusViagemConsultada) &&
                                             !retornoAdm.Mensagens.Any(m => m.Tipo == TipoMensagemRetorno.Erro);
                    if (situacaoInformada)
                    {
                        situacao = ObterSituacaoInterna(retornoAdm.StatusViagemConsultada);
                        if (situacao == SituacaoViagem.Cancelada)
                            retornoAdm.NumeroProtocoloCancelamento = registro.NumeroProtocoloCancelamento ?? retornoAdm.NumeroProtocolo;
                        else if (situacao == SituacaoViagem.Encerrada)
                            retornoAdm.NumeroProtocoloEncerramento = registro.NumeroProtocoloEncerramento ?? retornoAdm.NumeroProtocolo;
                    }

                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(conexao, args, pTipoProcessamento, retornoAdm, true);

                    if (pSincronizar && situacaoInformada)
                        bll.AtualizaSituacaoContrato(pGrupo, pEmpresa, pSequenciaPEF, situacao, retornoAdm.StatusViagemConsultada,
                                                     retornoAdm.NumeroCIOT, retornoAdm.NumeroProtocolo, retornoAdm.IdViagemAdministradora);

                    PreencherRetorno(retorno, retornoAdm);
                    retorno.NumeroCancelamento = retornoAdm.NumeroProtocoloCancelamento;
                    retorno.NumeroEncerramento = retornoAdm.NumeroProtocoloEncerramento;
                    retorno.CodigoSituacaoDrateVio = (int)situacao;
                    retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                }
            }
            catch (Exception ex)
            {
                Falha(retorno, ex, situacaoAtual);
            }

            return retorno;
        }

        /// <summary>Sends the declared contract again with its data as it stands (rectification).</summary>
        public RetornoWSDrateVio AlterarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return Alterar(pGrupo, pEmpresa, pSequenciaPEF, Context.ALTERAR_CONTRATO_FRETE);
        }

        /// <summary>Sends the declared trip again with its data as it stands (rectification).</summary>
        public RetornoWSDrateVio AlterarViagem(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return Alterar(pGrupo, pEmpresa, pSequenciaPEF, Context.ALTERAR_VIAGEM);
        }

        /// <summary>Changes the values (freight, taxes, tolls and instalments) of the declared contract.</summary>
        public RetornoWSDrateVio AlterarValoresContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return Alterar(pGrupo, pEmpresa, pSequenciaPEF, Context.ALTERAR_VALORES_CONTRATO_FRETE);
        }

        private RetornoWSDrateVio Alterar(int pGrupo, int pEmpresa, long pSequenciaPEF, Context pContext)
        {
            ArgumentContainter args = new ArgumentContainter(pGrupo, pEmpresa, pSequenciaPEF);
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(args);
            int situacaoAtual = 0;

            try
            {
                Types.PagamentoEletronicoFrete registro = CarregarRegistro(pSequenciaPEF);
                situacaoAtual = registro.SituacaoInterno;
                if (string.IsNullOrEmpty(registro.IDViagemAdministradora) && string.IsNullOrEmpty(registro.NumeroCIOT))
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " ainda não foi declarado à administradora.");
                Types.PEF.PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                Viagem viagem;
                using (GPSPamcaryBLL bll = new GPSPamcaryBLL(conexao))
                    viagem = pContext == Context.ALTERAR_VALORES_CONTRATO_FRETE
                        ? bll.GeraAlteracaoValores(pef, registro.IDViagemAdministradora)
                        : bll.GeraAlteracao(pef, registro.IDViagemAdministradora);

                RetornoWSAdministradora retornoAdm = Transmitir(viagem, pContext, pSequenciaPEF.ToString());
                // A rectification records the exchange and the contract's transmission.
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(conexao, args, TipoProcessamento.Retificar, retornoAdm, true);

                PreencherRetorno(retorno, retornoAdm);
                retorno.NumeroCIOT = retornoAdm.NumeroCIOT ?? registro.NumeroCIOT;
                retorno.IdViagemAdministradora = retornoAdm.IdViagemAdministradora ?? registro.IDViagemAdministradora;
                retorno.CodigoSituacaoDrateVio = situacaoAtual;
                retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
            }
            catch (Exception ex)
            {
                Falha(retorno, ex, situacaoAtual);
            }

            return retorno;
        }

        /// <summary>Closes the contract at Pamcard and records it closed with the protocol Pamcard gave.</summary>
        public RetornoWSDrateVio EncerrarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            ArgumentContainter args = new ArgumentContainter(pGrupo, pEmpresa, pSequenciaPEF);
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(args);
            int situacaoAtual = 0;

            try
            {
                Types.PagamentoEletronicoFrete registro = CarregarRegistro(pSequenciaPEF);
                situacaoAtual = registro.SituacaoInterno;
                Types.PEF.PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                Viagem viagem;
                using (GPSPamcaryBLL bll = new GPSPamcaryBLL(conexao))
                    viagem = bll.GeraEncerramento(pef, registro.IDViagemAdministradora);

                RetornoWSAdministradora retornoAdm = Transmitir(viagem, Context.ENCERRAR_CONTRATO_FRETE, pSequenciaPEF.ToString());
                retornoAdm.NumeroProtocoloEncerramento = retornoAdm.NumeroProtocolo;
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(conexao, args, TipoProcessamento.Encerrar, retornoAdm, true);

                PreencherRetorno(retorno, retornoAdm);
                retorno.NumeroEncerramento = retornoAdm.NumeroProtocoloEncerramento;
                retorno.CodigoSituacaoDrateVio = (int)SituacaoViagem.Encerrada;
                retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
            }
            catch (Exception ex)
            {
                Falha(retorno, ex, situacaoAtual);
            }

            return retorno;
        }

        #endregion

        #region Parcelas

        /// <summary>
        /// Sets the instalment's situation at Pamcard (the situation in the system, mapped to Pamcard's
        /// code) and records it on the instalment.
        /// </summary>
        public RetornoWSDrateVio AlterarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, int pSituacaoParcela)
        {
            RetornoWSDrateVio retorno = NovoRetornoParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);

            try
            {
                using (GPSPamcaryBLL bll = new GPSPamcaryBLL(conexao))
                {
                    Types.ContaAPagar parcela = bll.CarregarParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                    retorno.SequenciaPEF = parcela.SequenciaPEF.Value;
                    string situacaoAdministradora = bll.ObterSituacaoAdministradoraParcela(pGrupo, pEmpresa, pSituacaoParcela);

                    RetornoWSAdministradora retornoAdm = TransmitirParcela(bll, parcela, situacaoAdministradora, Context.ALTERAR_SITUACAO_PARCELA, TipoProcessamento.OperacaoPagamento);

                    // Pamcard's situation after the change, when it gave one; else the one asked for.
                    int situacao = pSituacaoParcela;
                    if (!string.IsNullOrEmpty(retornoAdm.StatusParcelaConsultada))
                    {
                        situacaoAdministradora = retornoAdm.StatusParcelaConsultada;
                        situacao = (int)BLL.PEF.Parcela.ObterSituacaoInterna(conexao, situacaoAdministradora, Adiministradora.GPSPamcary, configuracao.Versao);
                    }
                    bll.AtualizaSituacaoParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, situacao, situacaoAdministradora, retornoAdm.DataPagamentoParcela);

                    retorno.MensagemCompleta = retornoAdm.MensagemCompleta;
                    retorno.CodigoSituacaoAdministradora = situacaoAdministradora;
                    retorno.CodigoSituacaoDrateVio = situacao;
                    retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                }
            }
            catch (Exception ex)
            {
                Falha(retorno, ex, 0);
            }

            return retorno;
        }

        /// <summary>
        /// Pays the instalment through Pamcard and records its situation (Pamcard's, else in
        /// processing); the user's mark to pay it is taken off whatever the outcome.
        /// </summary>
        public RetornoWSDrateVio PagarParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            RetornoWSDrateVio retorno = NovoRetornoParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);

            try
            {
                using (GPSPamcaryBLL bll = new GPSPamcaryBLL(conexao))
                {
                    Types.ContaAPagar parcela = bll.CarregarParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                    retorno.SequenciaPEF = parcela.SequenciaPEF.Value;
                    if (parcela.SituacaoPefInterno == SituacaoParcelaPaga)
                        throw new Exception(string.Format("Parcela {0} já está paga.", pSequencia));

                    RetornoWSAdministradora retornoAdm = TransmitirParcela(bll, parcela, null, Context.PAGAR_PARCELA, TipoProcessamento.OperacaoPagamento);

                    int situacao = SituacaoParcelaEmProcessamento;
                    string situacaoAdministradora = retornoAdm.StatusParcelaConsultada;
                    if (!string.IsNullOrEmpty(situacaoAdministradora))
                        situacao = (int)BLL.PEF.Parcela.ObterSituacaoInterna(conexao, situacaoAdministradora, Adiministradora.GPSPamcary, configuracao.Versao);
                    bll.AtualizaSituacaoParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, situacao, situacaoAdministradora, retornoAdm.DataPagamentoParcela);

                    retorno.MensagemCompleta = retornoAdm.MensagemCompleta;
                    retorno.CodigoSituacaoAdministradora = situacaoAdministradora;
                    retorno.CodigoSituacaoDrateVio = situacao;
                    retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                }
            }
            catch (Exception ex)
            {
                Falha(retorno, ex, 0);
            }
            finally
            {
                BLL.PEF.Parcela.Desmarcar(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
            }

            return retorno;
        }

        /// <summary>Reads the instalment's situation at Pamcard (and the date Pamcard paid it) without recording it on the instalment.</summary>
        public RetornoWSDrateVio ConsultarStatusParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            string dataPagamento;
            return ConsultarParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, false, out dataPagamento);
        }

        /// <summary>Reads the instalment's situation at Pamcard and records it on the instalment, with the date Pamcard paid it.</summary>
        public RetornoWSDrateVio AtualizarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            string dataPagamento;
            return ConsultarParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, true, out dataPagamento);
        }

        private RetornoWSDrateVio ConsultarParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, bool pAtualizar, out string pDataPagamento)
        {
            RetornoWSDrateVio retorno = NovoRetornoParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
            pDataPagamento = null;

            try
            {
                using (GPSPamcaryBLL bll = new GPSPamcaryBLL(conexao))
                {
                    Types.ContaAPagar parcela = bll.CarregarParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                    retorno.SequenciaPEF = parcela.SequenciaPEF.Value;

                    RetornoWSAdministradora retornoAdm = TransmitirParcela(bll, parcela, null, Context.CONSULTAR_SITUACAO_PARCELA, TipoProcessamento.ConsultarParcela);
                    if (string.IsNullOrEmpty(retornoAdm.StatusParcelaConsultada))
                        throw new Exception(string.Format("A administradora de PEF {0} não informou a situação da parcela {1}.", Adiministradora.GPSPamcary.DescriptionOf(), pSequencia));

                    int situacao = (int)BLL.PEF.Parcela.ObterSituacaoInterna(conexao, retornoAdm.StatusParcelaConsultada, Adiministradora.GPSPamcary, configuracao.Versao);
                    pDataPagamento = retornoAdm.DataPagamentoParcela;
                    if (pAtualizar)
                        bll.AtualizaSituacaoParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, situacao, retornoAdm.StatusParcelaConsultada, pDataPagamento);

                    retorno.MensagemCompleta = retornoAdm.MensagemCompleta;
                    retorno.CodigoSituacaoAdministradora = retornoAdm.StatusParcelaConsultada;
                    retorno.CodigoSituacaoDrateVio = situacao;
                    retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                }
            }
            catch (Exception ex)
            {
                Falha(retorno, ex, 0);
            }

            return retorno;
        }

        /// <summary>Instalment situations in the system (situacaopefinterno): 2 in processing at the administrator, 3 paid.</summary>
        private const int SituacaoParcelaEmProcessamento = 2;
        private const int SituacaoParcelaPaga = 3;

        /// <summary>
        /// Sends an operation on the instalment (under its contract's ids) and records the exchange on
        /// the contract; an answer with errors is thrown once recorded.
        /// </summary>
        private RetornoWSAdministradora TransmitirParcela(GPSPamcaryBLL pBll, Types.ContaAPagar pParcela, string pSituacaoAdministradora, Context pContext,
                                                         TipoProcessamento pTipoProcessamento)
        {
            long sequenciaPEF = pParcela.SequenciaPEF.Value;
            Types.PagamentoEletronicoFrete registro = CarregarRegistro(sequenciaPEF);
            if (string.IsNullOrEmpty(registro.IDViagemAdministradora) && string.IsNullOrEmpty(registro.NumeroCIOT))
                throw new Exception("Pagamento Eletrônico de Frete de Sequência " + sequenciaPEF + " da parcela ainda não foi declarado à administradora.");
            Types.PEF.PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(conexao, pParcela.Grupo, pParcela.Empresa, sequenciaPEF);

            Viagem viagem = pBll.GeraParcela(pef, registro.IDViagemAdministradora, pParcela, pSituacaoAdministradora);
            RetornoWSAdministradora retornoAdm = Transmitir(viagem, pContext, sequenciaPEF + "_" + pParcela.Sequencia);

            BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(conexao,
                new ArgumentContainter(pParcela.Grupo, pParcela.Empresa, pParcela.Filial, pParcela.Unidade, pParcela.Sequencia, sequenciaPEF),
                pTipoProcessamento, retornoAdm, true);
            return retornoAdm;
        }

        private static RetornoWSDrateVio NovoRetornoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            return new RetornoWSDrateVio(true)
            {
                GrupoParcela = pGrupo,
                EmpresaParcela = pEmpresa,
                FilialParcela = pFilial,
                UnidadeParcela = pUnidade,
                SequenciaParcela = pSequencia,
                GrupoPEF = pGrupo,
                EmpresaPEF = pEmpresa
            };
        }

        #endregion

        #region Pedágio

        /// <summary>Quotes the tolls of the route for the vehicle category: value, distance and the route's id.</summary>
        public RetornoWSRoterizacao BuscarValorValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCategoriaVeiculo, int pTrajeto)
        {
            Viagem viagem;
            using (GPSPamcaryBLL bll = new GPSPamcaryBLL(conexao))
                viagem = bll.GeraRoteirizacao(pGrupo, pEmpresa, pFilial, pUnidade, pCategoriaVeiculo, pTrajeto);

            RetornoWSAdministradora retornoAdm = Transmitir(viagem, Context.CONSULTAR_VALOR_PEDAGIO, pTrajeto + "_" + pCategoriaVeiculo);
            ValidarRetorno(retornoAdm);

            return new ValorValePedagio
            {
                MensagemCompleta = retornoAdm.MensagemCompleta,
                IdRota = retornoAdm.RotaID ?? viagem.RotaId,
                Valor = LerDecimal(retornoAdm.PedagioValor),
                Km = LerDecimal(retornoAdm.PedagioKm)
            };
        }

        /// <summary>Registers the route (its cities in order) at Pamcard and records the id it gave.</summary>
        public RetornoWSRoterizacao IncluirRota(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pTrajeto)
        {
            using (GPSPamcaryBLL bll = new GPSPamcaryBLL(conexao))
            {
                Viagem viagem = bll.GeraInclusaoRota(pGrupo, pEmpresa, pFilial, pUnidade, pTrajeto);

                RetornoWSAdministradora retornoAdm = Transmitir(viagem, Context.INSERIR_ROTA, pTrajeto.ToString());
                ValidarRetorno(retornoAdm);
                bll.GravarIdRota(pGrupo, pEmpresa, pTrajeto, retornoAdm.RotaID);

                return new RotaValePedagio
                {
                    MensagemCompleta = retornoAdm.MensagemCompleta,
                    IdRota = retornoAdm.RotaID
                };
            }
        }

        /// <summary>Reads the carrier's ANTT registration (RNTRC) through Pamcard.</summary>
        public RetornoWSRoterizacao ConsultarRNTRC(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCodigoCadastro)
        {
            Viagem viagem;
            using (GPSPamcaryBLL bll = new GPSPamcaryBLL(conexao))
                viagem = bll.GeraConsultaRNTRC(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoCadastro);

            RetornoWSAdministradora retornoAdm = Transmitir(viagem, Context.CONSULTAR_RNTRC, viagem.ContratadoDocumento);
            ValidarRetorno(retornoAdm);

            return new ConsultaRNTRC
            {
                MensagemCompleta = retornoAdm.MensagemCompleta,
                CodigoCadastro = viagem.ContratadoDocumento,
                Nome = retornoAdm.AnttNome,
                Situacao = retornoAdm.AnttRntrcSituacao,
                Tipo = retornoAdm.AnttRntrcTipo,
                Validade = retornoAdm.AnttRntrcValidade,
                EquiparadoTac = retornoAdm.AnttRntrcEquiparadoTac
            };
        }

        /// <summary>Reads the toll tags of the tag number, plate or holder (those given) at Pamcard.</summary>
        public RetornoWSTag ConsultarTagPedagio(int pGrupo, int pEmpresa, string pNumeroTag, string pPlaca, string pCodigoCadastro)
        {
            TagPedagio tag;
            using (GPSPamcaryBLL bll = new GPSPamcaryBLL(conexao))
                tag = bll.GeraConsultaTag(pGrupo, pEmpresa, pNumeroTag, pPlaca, pCodigoCadastro);

            return TransmitirTag(tag, Context.CONSULTAR_TAG, tag.Numero ?? tag.Placa ?? tag.FavorecidoDocumento);
        }

        /// <summary>Enrols the toll tag for the plate and its holder at Pamcard.</summary>
        public RetornoWSTag IncluirAdesaoTagPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCodigoCadastro, string pPlaca, string pCategoriaVeiculo,
                                                    string pNumeroTAG)
        {
            TagPedagio tag;
            using (GPSPamcaryBLL bll = new GPSPamcaryBLL(conexao))
                tag = bll.GeraAdesaoTag(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoCadastro, pPlaca, pCategoriaVeiculo, pNumeroTAG);

            return TransmitirTag(tag, Context.INSERIR_ADESAO_TAG, tag.Numero);
        }

        /// <summary>Sends a tag request (its fields have no "viagem" root) and gives the tags and holder Pamcard reported.</summary>
        private TagValePedagio TransmitirTag(TagPedagio pTag, Context pContext, string pComplementoNome)
        {
            RetornoWSAdministradora retornoAdm = Transmitir(pTag, pContext, pComplementoNome, false);
            ValidarRetorno(retornoAdm);

            TagValePedagio retorno = new TagValePedagio
            {
                MensagemCompleta = retornoAdm.MensagemCompleta,
                FavorecidoNome = retornoAdm.FavorecidoNome,
                FavorecidoDocumentoNumero = retornoAdm.FavorecidoDocumentoNumero
            };
            if (retornoAdm.TagRetorno != null)
                retorno.Tags.AddRange(retornoAdm.TagRetorno);
            return retorno;
        }

        #endregion
    }
}
