namespace DrateVio.Virtual.Services.IntegracaoValePedagio
{
    using System;
    using System.Linq;
    using System.Text;
    using DrateVio.Virtual.BLL;
    using DrateVio.Virtual.BLL.IntegracaoValePedagio;
    using DrateVio.Virtual.BLL.PEF;
    using DrateVio.Virtual.OpenAccess;
    using DrateVio.Virtual.Services.Shared;
    using DrateVio.Virtual.Types;
    using DrateVio.Virtual.Types.IntegracaoValePedagio;
    using DrateVio.Virtual.Types.IntegracaoValePedagio.Enums;
    using DrateVio.Virtual.Types.PEF;
    using DrateVio.Virtual.Types.PEF.Enums;

    /// <summary>
    /// Classe que encapsula as rotinas de requisição ao Web Services do Pamcard.
    /// </summary>
    public class GPSPamcary : BaseObject
    {
        #region Atributos

        private string serialCertificado;
        private PelvivioConnection conexao;

        private Types.AdministradoraPEF_Configuracao configuracao;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor para o GPSPamcary.
        /// </summary>
        /// <param name="pConexao">Conexão com o banco de dados.</param>
        /// <param name="pGrupo">Grupo.</param>
        /// <param name="pEmpresa">Empresa.</param>
        public GPSPamcary(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            this.conexao = pConexao;
            // The configuration is read once, for the GPSPamcary administrator and the given group
            // and company. Its Versao is used later to map provider status codes to internal ones.
            this.configuracao = BLL.AdministradoraPEF_Configuracao.Select(pConexao, (int)DrateVio.Virtual.Types.PEF.Enums.Adiministradora.GPSPamcary, pGrupo, pEmpresa);
            this.serialCertificado = this.configuracao.NumeroSerialCertificadoDigital;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Insere uma viagem nova no WS e atualiza as informações pertinentes no banco de dados DrateVio.
        /// </summary>
        /// <param name="pGrupo">Grupo do vale pedágio.</param>
        /// <param name="pEmpresa">Empresa do vale pedágio.</param>
        /// <param name="pFilial">Filial do vale pedágio.</param>
        /// <param name="pUnidade">Unidade do vale pedágio.</param>
        /// <param name="pDiferenciadorSequencia">Diferenciador do vale pedágio.</param>
        /// <param name="pSequencia">Sequência do vale pedágio.</param>
        /// <returns>Objeto com os dados de retorno da operação.</returns>
        public RetornoValePedagio InserirViagem(
            int pGrupo,
            int pEmpresa,
            int pFilial,
            int pUnidade,
            int pDiferenciadorSequencia,
            int pSequencia)
        {
            // The record keys are copied into the result first, so that even a failed call tells
            // the caller which voucher it refers to.
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;

            // Every failure ends in the catch below, including provider error messages that
            // ProcessaMensagensAdministradora turns into exceptions. This method therefore never
            // throws; callers must check SituacaoEnvio instead.
            try
            {
                using (DrateVio.Virtual.BLL.IntegracaoValePedagio.GPSPamcary gensPam = new DrateVio.Virtual.BLL.IntegracaoValePedagio.GPSPamcary(this.conexao))
                {
                    #region Conversão do vale pedágio para os tipos do Gen's

                    // Gera o Objeto de operação.
                    DrateVio.Virtual.Types.PEF.GPSPamcary.InsertTrip gensInsertTrip = gensPam.GeraInclusaoViagem(
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia);
                    #endregion

                    #region Envio das informações ao WebService
                    using (Pamcard pamCard = new Pamcard(this.conexao,
                        Shared.Enums.TipoIntegracao.ValePedagio, pGrupo, pEmpresa, pFilial,
                        pUnidade, pDiferenciadorSequencia, pSequencia))
                    {
                        RetornoWSAdministradora retorno = pamCard.TransmiteArquivoValePedagio(
                            pGrupo,
                            pEmpresa,
                            gensInsertTrip,
                            DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.INSERIR);

                        // Salva XML da comunicação para fins de LOG.
                        Pamcard.SaveXmlValePedagio(
                            this.conexao,
                            DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.INSERIR,
                            pSequencia.ToString(),
                            retorno.ArquivoEnvio,
                            retorno.ArquivoRetorno);

                        #endregion

                        #region Processamento da resposta do WebService
                        // This runs only after the exchange XML has been saved, so rejected
                        // requests are still logged. It throws on any message with a nonzero error
                        // code, which skips the local update below.
                        this.ProcessaMensagensAdministradora(retorno);

                        // Busca os dados atuais do Vale Pedágio da base de dados.
                        Types.ValePedagio currentValePedagio = BLL.ValePedagio.PegarDadosIntegracaoGPSPamcary(
                            this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                        // Atualiza as informações do vale pedágio no DrateVio.
                        Types.ValePedagio updateValePedagio = new Types.ValePedagio();
                        updateValePedagio.Grupo = pGrupo;
                        updateValePedagio.Empresa = pEmpresa;
                        updateValePedagio.Filial = pFilial;
                        updateValePedagio.Unidade = pUnidade;
                        updateValePedagio.DiferenciadorSequencia = pDiferenciadorSequencia;
                        updateValePedagio.Sequencia = pSequencia;
                        updateValePedagio.IDViagemAdministradora = retorno.IdViagemAdministradora;
                        updateValePedagio.AdministradoraPEF = (int)DrateVio.Virtual.Types.PEF.Enums.Adiministradora.GPSPamcary;
                        updateValePedagio.DtTransmissao = Generico.DataHoraServidor(conexao);

                        // Caso a forma de pagamento for 'Cartão', atualiza o valor do mesmo, presente no retorno.
                        if (currentValePedagio.FormaPagamento == 2)
                        {
                            // The provider value is parsed with the pt-BR culture, so a comma is
                            // the decimal separator: "12,50" becomes 12.50. A value written with a
                            // dot as the decimal separator would be misread under this culture.
                            updateValePedagio.ValorCartao = Convert.ToDecimal(
                                retorno.PedagioValor, new System.Globalization
                                .CultureInfo("pt-BR"));
                        }

                        // Atualiza os dados na base de dados DrateVio.
                        BLL.ValePedagio.Update(this.conexao, updateValePedagio);

                        // This replaces the whole result object and makes two more provider calls,
                        // a toll status query and a trip query. The trip ID and toll value are
                        // therefore copied back in afterwards.
                        retornoWSDrateVio = this.AtualizarSituacaoPedagio(
                            pGrupo, pEmpresa, pFilial, pUnidade,
                            pDiferenciadorSequencia, pSequencia);

                        // Atualiza dados do retorno com os dados fornecidos pelo WebService.
                        retornoWSDrateVio.IdViagemAdministradora = retorno.IdViagemAdministradora;
                        retornoWSDrateVio.ValorPedagio = retorno.PedagioValor;
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // Only a failed insert marks the voucher as NaoIntegrada. The other operations
                // leave the internal code as the constructor set it.
                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.SistemaIndisponivel;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)CodigoSituacaoDrateVio.NaoIntegrada;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Solicita cancelamento de viagem ao WS e atualiza as informações pertinentes no banco de dados DrateVio.
        /// </summary>
        /// <param name="pGrupo">Grupo do vale pedágio.</param>
        /// <param name="pEmpresa">Empresa do vale pedágio.</param>
        /// <param name="pFilial">Filial do vale pedágio.</param>
        /// <param name="pUnidade">Unidade do vale pedágio.</param>
        /// <param name="pDiferenciadorSequencia">Diferenciador do vale pedágio.</param>
        /// <param name="pSequencia">Sequência do vale pedágio.</param>
        /// <returns>Objeto com os dados de retorno da operação.</returns>
        public RetornoValePedagio CancelarViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;

            try
            {
                using (DrateVio.Virtual.BLL.IntegracaoValePedagio.GPSPamcary gensPam = new DrateVio.Virtual.BLL.IntegracaoValePedagio.GPSPamcary(this.conexao))
                {
                    #region Conversão do vale pedágio para os tipos do Gen's

                    // Gera o Objeto de operação.
                    DrateVio.Virtual.Types.PEF.GPSPamcary.CancelTrip gensCancelTrip = gensPam.GeraCancelamentoViagem(
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia);
                    #endregion

                    #region Envio das informações ao WebService
                    using (Pamcard pamCard = new Pamcard(this.conexao,
                        Shared.Enums.TipoIntegracao.ValePedagio, pGrupo, pEmpresa, pFilial,
                        pUnidade, pDiferenciadorSequencia, pSequencia))
                    {
                        RetornoWSAdministradora retorno = pamCard.TransmiteArquivoValePedagio(
                            pGrupo,
                            pEmpresa,
                            gensCancelTrip,
                            DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.CANCELAR);

                        // Salva XML da comunicação para fins de LOG.
                        Pamcard.SaveXmlValePedagio(
                            this.conexao,
                            DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.CANCELAR,
                            pSequencia.ToString(),
                            retorno.ArquivoEnvio,
                            retorno.ArquivoRetorno);

                        #endregion

                        #region Processamento da resposta do WebService
                        // The cancellation is confirmed by re-reading the toll status from the
                        // provider and writing it to the voucher. The cancel response itself is
                        // not stored.
                        this.ProcessaMensagensAdministradora(retorno);

                        // Atualiza dados do retorno com os dados fornecidos pelo WebService.
                        retornoWSDrateVio = this.AtualizarSituacaoPedagio(
                            pGrupo, pEmpresa, pFilial, pUnidade,
                            pDiferenciadorSequencia, pSequencia);
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.SistemaIndisponivel;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Consulta uma viagem no WS e atualiza as informações pertinentes no banco de dados DrateVio.
        /// </summary>
        /// <param name="pGrupo">Grupo do vale pedágio.</param>
        /// <param name="pEmpresa">Empresa do vale pedágio.</param>
        /// <param name="pFilial">Filial do vale pedágio.</param>
        /// <param name="pUnidade">Unidade do vale pedágio.</param>
        /// <param name="pDiferenciadorSequencia">Diferenciador do vale pedágio.</param>
        /// <param name="pSequencia">Sequência do vale pedágio.</param>
        /// <returns>Objeto com os dados de retorno da operação.</returns>
        public RetornoValePedagio ConsultaViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;

            try
            {
                using (DrateVio.Virtual.BLL.IntegracaoValePedagio.GPSPamcary gensPam = new DrateVio.Virtual.BLL.IntegracaoValePedagio.GPSPamcary(this.conexao))
                {
                    #region Conversão do vale pedágio para os tipos do Gen's

                    // Gera o Objeto de operação.
                    DrateVio.Virtual.Types.PEF.GPSPamcary.FindTrip gensFindTrip = gensPam.GeraConsultaViagem(
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia);
                    #endregion

                    #region Envio das informações ao WebService
                    using (Pamcard pamCard = new Pamcard(this.conexao,
                        Shared.Enums.TipoIntegracao.ValePedagio, pGrupo, pEmpresa, pFilial,
                        pUnidade, pDiferenciadorSequencia, pSequencia))
                    {
                        RetornoWSAdministradora retorno = pamCard.TransmiteArquivoValePedagio(
                            pGrupo,
                            pEmpresa,
                            gensFindTrip,
                            DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.CONSULTAR_VIAGEM);

                        // Salva XML da comunicação para fins de LOG.
                        Pamcard.SaveXmlValePedagio(
                            this.conexao,
                            DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.CONSULTAR_VIAGEM,
                            pSequencia.ToString(),
                            retorno.ArquivoEnvio,
                            retorno.ArquivoRetorno);
                        #endregion

                        #region Processamento da resposta do WebService
                        this.ProcessaMensagensAdministradora(retorno);
                        // Descriptions are joined with no separator. Any error message has already
                        // thrown above, so only success messages reach this point.
                        retorno.Mensagens.ForEach(x =>
                        {
                            retornoWSDrateVio.MensagemCompleta += x.Descricao;
                        });

                        // When the provider returns no trip status, CodigoSituacaoDrateVio keeps
                        // the value set by the RetornoValePedagio constructor.
                        if (retorno.StatusViagemConsultada != null)
                        {
                            retornoWSDrateVio.CodigoSituacaoAdministradora =
                                retorno.StatusViagemConsultada;

                            // Pega a situação intena do DrateVio.
                            retornoWSDrateVio.CodigoSituacaoDrateVio = (int)DrateVio.Virtual.BLL.PEF.ContratoFrete
                                .ObterSituacaoInterna(this.conexao, retorno.StatusViagemConsultada, DrateVio.Virtual.Types.PEF.Enums.Adiministradora.GPSPamcary, this.configuracao.Versao);
                        }

                        // Atualiza dados do retorno com os dados fornecidos pelo WebService.
                        retornoWSDrateVio.IdViagemAdministradora = retorno.IdViagemAdministradora;
                        // Sucesso is set only after every step above has completed without an
                        // exception.
                        retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.SistemaIndisponivel;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Consulta a situação atual da viagem no Webservice.
        /// </summary>
        /// <param name="pGrupo">Grupo do vale pedágio.</param>
        /// <param name="pEmpresa">Empresa do vale pedágio.</param>
        /// <param name="pFilial">Filial do vale pedágio.</param>
        /// <param name="pUnidade">Unidade do vale pedágio.</param>
        /// <param name="pDiferenciadorSequencia">Diferenciador do vale pedágio.</param>
        /// <param name="pSequencia">Sequência do vale pedágio.</param>
        /// <returns>Objeto com os dados de retorno da operação.</returns>
        public RetornoValePedagio AtualizarSituacaoViagem(
            int pGrupo,
            int pEmpresa,
            int pFilial,
            int pUnidade,
            int pDiferenciadorSequencia,
            int pSequencia)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;

            try
            {
                // Solicita consulta sobre a situação da viagem no Pamcard.
                retornoWSDrateVio = this.ConsultaViagem(pGrupo, pEmpresa, pFilial, pUnidade,
                    pDiferenciadorSequencia, pSequencia);
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.SistemaIndisponivel;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Altera a situação do pedágio no WS e atualiza as informações pertinentes no banco de dados DrateVio.
        /// </summary>
        /// <param name="pGrupo">Grupo do vale pedágio.</param>
        /// <param name="pEmpresa">Empresa do vale pedágio.</param>
        /// <param name="pFilial">Filial do vale pedágio.</param>
        /// <param name="pUnidade">Unidade do vale pedágio.</param>
        /// <param name="pDiferenciadorSequencia">Diferenciador do vale pedágio.</param>
        /// <param name="pSequencia">Sequência do vale pedágio.</param>
        /// <param name="pSituacaoPedagio">Situação do pedágio.</param>
        /// <returns>Objeto com os dados de retorno da operação.</returns>
        public RetornoValePedagio AlterarSituacaoPedagio(
            int pGrupo,
            int pEmpresa,
            int pFilial,
            int pUnidade,
            int pDiferenciadorSequencia,
            int pSequencia,
            int pSituacaoPedagio)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;

            try
            {
                using (DrateVio.Virtual.BLL.IntegracaoValePedagio.GPSPamcary gensPam = new DrateVio.Virtual.BLL.IntegracaoValePedagio.GPSPamcary(this.conexao))
                {
                    #region Conversão do vale pedágio para os tipos do Gen's

                    // Gera o Objeto de operação.
                    DrateVio.Virtual.Types.PEF.GPSPamcary.UpdateTollStatus gensUpdateTollStatus = gensPam.GeraAlteracaoSituacaoPedagio(
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia,
                        pSituacaoPedagio);
                    #endregion

                    #region Envio das informações ao WebService
                    using (Pamcard pamCard = new Pamcard(this.conexao,
                        Shared.Enums.TipoIntegracao.ValePedagio, pGrupo, pEmpresa, pFilial,
                        pUnidade, pDiferenciadorSequencia, pSequencia))
                    {
                        RetornoWSAdministradora retorno = pamCard.TransmiteArquivoValePedagio(
                            pGrupo,
                            pEmpresa,
                            gensUpdateTollStatus,
                            DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.ALTERAR_SITUACAO_PEDAGIO);

                        // Salva XML da comunicação para fins de LOG.
                        Pamcard.SaveXmlValePedagio(
                            this.conexao,
                            DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.ALTERAR_SITUACAO_PEDAGIO,
                            pSequencia.ToString(),
                            retorno.ArquivoEnvio,
                            retorno.ArquivoRetorno);

                        #endregion

                        #region Processamento da resposta do WebService
                        // The status change is read back from the provider rather than assumed,
                        // and then stored locally.
                        this.ProcessaMensagensAdministradora(retorno);

                        // Atualiza dados do retorno com os dados fornecidos pelo WebService.
                        retornoWSDrateVio = this.AtualizarSituacaoPedagio(
                            pGrupo, pEmpresa, pFilial, pUnidade,
                            pDiferenciadorSequencia, pSequencia);
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.SistemaIndisponivel;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Consulta a situação atual do pedágio no Webservice e atualiza o vale pedágio no DrateVio.
        /// </summary>
        /// <param name="pGrupo">Grupo do vale pedágio.</param>
        /// <param name="pEmpresa">Empresa do vale pedágio.</param>
        /// <param name="pFilial">Filial do vale pedágio.</param>
        /// <param name="pUnidade">Unidade do vale pedágio.</param>
        /// <param name="pDiferenciadorSequencia">Diferenciador do vale pedágio.</param>
        /// <param name="pSequencia">Sequência do vale pedágio.</param>
        /// <returns>Objeto com os dados de retorno da operação.</returns>
        public RetornoValePedagio ConsultaSituacaoPedagio(
            int pGrupo,
            int pEmpresa,
            int pFilial,
            int pUnidade,
            int pDiferenciadorSequencia,
            int pSequencia)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;

            try
            {
                using (DrateVio.Virtual.BLL.IntegracaoValePedagio.GPSPamcary gensPam = new DrateVio.Virtual.BLL.IntegracaoValePedagio.GPSPamcary(this.conexao))
                {
                    #region Conversão do vale pedágio para os tipos do Gen's

                    // Gera o Objeto de operação.
                    DrateVio.Virtual.Types.PEF.GPSPamcary.FindTollStatus gensFindTollStatus = gensPam.GeraConsultaPedagio(
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia);
                    #endregion

                    #region Envio das informações ao WebService
                    using (Pamcard pamCard = new Pamcard(this.conexao,
                        Shared.Enums.TipoIntegracao.ValePedagio, pGrupo, pEmpresa, pFilial,
                        pUnidade, pDiferenciadorSequencia, pSequencia))
                    {
                        RetornoWSAdministradora retorno = pamCard.TransmiteArquivoValePedagio(
                            pGrupo,
                            pEmpresa,
                            gensFindTollStatus,
                            DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.CONSULTAR_SITUACAO_PEDAGIO);

                        // Salva XML da comunicação para fins de LOG.
                        Pamcard.SaveXmlValePedagio(
                            this.conexao,
                            DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.CONSULTAR_SITUACAO_PEDAGIO,
                            pSequencia.ToString(),
                            retorno.ArquivoEnvio,
                            retorno.ArquivoRetorno);
                        #endregion

                        #region Processamento da resposta do WebService
                        this.ProcessaMensagensAdministradora(retorno);
                        // The same message joining is used as in ConsultaViagem. Only non-error
                        // messages are left at this point.
                        retorno.Mensagens.ForEach(x =>
                        {
                            retornoWSDrateVio.MensagemCompleta += x.Descricao;
                        });

                        // Pega o código de situação administradora.
                        retornoWSDrateVio.CodigoSituacaoAdministradora =
                            retorno.StatusPedagioConsultado;

                        // Atualiza dados do retorno com os dados fornecidos pelo WebService.
                        retornoWSDrateVio.IdViagemAdministradora = retorno.IdViagemAdministradora;

                        // Caso a situação interna da viagem seja "4",
                        // atribui ao CodigoSituacaoDrateVio a situação CANCELADA.
                        if (this.ConsultaViagem(pGrupo, pEmpresa, pFilial, pUnidade,
                            pDiferenciadorSequencia, pSequencia).CodigoSituacaoDrateVio == 4)
                        {
                            // This condition makes a second, separate trip query on every call. If
                            // that query fails, its code is not 4, and the toll status mapping in
                            // the else branch is used instead.
                            retornoWSDrateVio.CodigoSituacaoDrateVio = (int)CodigoSituacaoDrateVio.Cancelada;
                        }
                        else
                        {
                            // Pega a situação intena do DrateVio.
                            retornoWSDrateVio.CodigoSituacaoDrateVio = (int)DrateVio.Virtual.BLL.PEF.Pedagio
                                .ObterSituacaoInterna(this.conexao, retorno.StatusPedagioConsultado, DrateVio.Virtual.Types.PEF.Enums.Adiministradora.GPSPamcary, this.configuracao.Versao);
                        }
                        retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.SistemaIndisponivel;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Atualiza a situação atual do vale pedágio no Webservice e atualiza o vale pedágio no DrateVio.
        /// </summary>
        /// <param name="pGrupo">Grupo do vale pedágio.</param>
        /// <param name="pEmpresa">Empresa do vale pedágio.</param>
        /// <param name="pFilial">Filial do vale pedágio.</param>
        /// <param name="pUnidade">Unidade do vale pedágio.</param>
        /// <param name="pDiferenciadorSequencia">Diferenciador do vale pedágio.</param>
        /// <param name="pSequencia">Sequência do vale pedágio.</param>
        /// <returns>Objeto com os dados de retorno da operação.</returns>
        public RetornoValePedagio AtualizarSituacaoPedagio(
            int pGrupo,
            int pEmpresa,
            int pFilial,
            int pUnidade,
            int pDiferenciadorSequencia,
            int pSequencia)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;

            try
            {
                // Solicita consulta sobre a situação da viagem no Pamcard.
                retornoWSDrateVio = this.ConsultaSituacaoPedagio(pGrupo, pEmpresa, pFilial,
                    pUnidade, pDiferenciadorSequencia, pSequencia);

                #region Atualização dos dados no DrateVio

                // The local voucher is written only when the query succeeded. On failure the
                // stored situation is left unchanged, but the failure is still returned.
                if (retornoWSDrateVio.SituacaoEnvio == DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso)
                {
                    // Atualiza dados na base de dados DrateVio.
                    Types.ValePedagio updateValePedagio = new Types.ValePedagio();
                    updateValePedagio.Grupo = pGrupo;
                    updateValePedagio.Empresa = pEmpresa;
                    updateValePedagio.Filial = pFilial;
                    updateValePedagio.Unidade = pUnidade;
                    updateValePedagio.DiferenciadorSequencia = pDiferenciadorSequencia;
                    updateValePedagio.Sequencia = pSequencia;
                    updateValePedagio.SituacaoInterno = retornoWSDrateVio.CodigoSituacaoDrateVio;
                    updateValePedagio.SituacaoAdministradora =
                        retornoWSDrateVio.CodigoSituacaoAdministradora;

                    BLL.ValePedagio.Update(this.conexao, updateValePedagio);
                }
                #endregion
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.SistemaIndisponivel;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Transmite uma viagem nova para o WS e atualiza informações pertinentes no banco de dados DrateVio.
        /// Faz uma inserção da viagem e caso a viagem seja um sucesso tenta liberar o pedágio.
        /// </summary>
        /// <param name="pGrupo">Grupo do vale pedágio.</param>
        /// <param name="pEmpresa">Empresa do vale pedágio.</param>
        /// <param name="pFilial">Filial do vale pedágio.</param>
        /// <param name="pUnidade">Unidade do vale pedágio.</param>
        /// <param name="pDiferenciadorSequencia">Diferenciador do vale pedágio.</param>
        /// <param name="pSequencia">Sequência do vale pedágio.</param>
        /// <returns>Objeto com os dados de retorno da operação.</returns>
        public RetornoValePedagio Transmitir(
            int pGrupo,
            int pEmpresa,
            int pFilial,
            int pUnidade,
            int pDiferenciadorSequencia,
            int pSequencia)
        {
            //// Faz a inserção da viagem.
            RetornoValePedagio retornoWSDrateVio = this.InserirViagem(
                pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

            //// Caso a transmissão for um sucesso.
            if (retornoWSDrateVio.SituacaoEnvio == DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso)
            {
                // Whether the toll is released automatically depends on a group and company
                // setting. The result of AlterarSituacaoPedagio is discarded; the state returned
                // comes from the query that follows.
                if (BLL.ValePedagio.LiberarAutomaticamente(conexao, pGrupo, pEmpresa))
                {
                    // Solicita a alteração da situação do pedágio no Pamcard.
                    this.AlterarSituacaoPedagio(pGrupo, pEmpresa, pFilial, pUnidade,
                        pDiferenciadorSequencia, pSequencia,
                        (int)CodigoSituacaoDrateVio.Liberada);
                }

                // Solicita a consulta da situação do pedágio no Pamcard.
                retornoWSDrateVio = this.ConsultaSituacaoPedagio(pGrupo, pEmpresa, pFilial, pUnidade,
                    pDiferenciadorSequencia, pSequencia);
            }

            // When the insert fails, its own result is returned and no release is attempted.
            return retornoWSDrateVio;
        }
        #endregion

        #region Métodos Adicionais

        /// <summary>
        /// Lança um Exception caso existam erros nas mensagem do retorno do webservice.
        /// </summary>
        /// <param name="pRetornoWS">Retorno do webservice.</param>
        private void ProcessaMensagensAdministradora(RetornoWSAdministradora pRetornoWS)
        {
            // Every message gets a type from its code, and all error descriptions are gathered
            // into a single exception.
            StringBuilder erro = new StringBuilder();
            foreach (MensagemRetorno msg in pRetornoWS.Mensagens)
            {
                // A null code converts to 0 and counts as success. A non-numeric code throws here,
                // and the caller treats that as a failure.
                if (Convert.ToInt32(msg.CodigoErroAdministradora) == 0)
                {
                    msg.Tipo = TipoMensagemRetorno.Sucesso;
                }
                else
                {
                    msg.Tipo = TipoMensagemRetorno.Erro;
                }

                if (msg.Tipo == TipoMensagemRetorno.Erro)
                {
                    // AppendLine after an explicit "\r\n" leaves a blank line between error
                    // descriptions.
                    erro.AppendLine(string.Format("{0}\r\n", msg.Descricao));
                }
            }

            if (erro.Length > 0)
            {
                throw new Exception(erro.ToString());
            }
        }
        #endregion
    }
}
