using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Types.PEF.Exceptions;

namespace DrateVio.Virtual.BLL.PEF
{
    using Ambiente = DrateVio.Virtual.Types.Enums.Ambiente;

    /// <summary>
    /// The freight contracts (PEF) as the administrators' adapters handle them: their data, the
    /// addresses of the administrators' services, and what each answer does to the contract.
    /// Situations of a contract (pagamentoeletronicofrete.situacaointerno): 1 waiting to be sent,
    /// 2 issued (it has its CIOT), 3 closed, 4 cancelled, 5 on its way.
    /// </summary>
    public partial class ContratoFrete : BaseBLL
    {
        public ContratoFrete(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The address of the administrator's service for the operation in the environment
        /// (administradorapef_url).
        /// </summary>
        public static string PegaUrlWebService(PelvivioConnection pConexao, Adiministradora pAdministradora, Ambiente pAmbiente, Operacao pOperacao)
        {
            string url = new DAL.AdministradoraPEF_Url(pConexao).Url((int)pAdministradora, (int)pAmbiente, (int)pOperacao);
            if (string.IsNullOrEmpty(url))
                throw new Exception(string.Format("URL do web service da administradora de PEF {0} não cadastrada para o ambiente {1} e a operação {2}.",
                                                  pAdministradora.DescriptionOf(), pAmbiente.DescriptionOf(), pOperacao));
            return url;
        }

        /// <summary>The contract with its parties, vehicles, documents, instalments and freight items.</summary>
        public static Types.PEF.PEF CarregarDadosGenericos(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return new DAL.PEF.ContratoFrete(pConexao).CarregarDadosGenericos(pGrupo, pEmpresa, pSequenciaPEF);
        }

        public static List<long> CarregarTransmissoesPendentes(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pCodigoUsuario)
        {
            return new DAL.PEF.ContratoFrete(pConexao).CarregarTransmissoesPendentes(pGrupo, pEmpresa, pCodigoUsuario);
        }

        public static List<long> CarregarRetificacoesPendentes(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pCodigoUsuario)
        {
            return new DAL.PEF.ContratoFrete(pConexao).CarregarRetificacoesPendentes(pGrupo, pEmpresa, pCodigoUsuario);
        }

        /// <summary>The contract's situation that the administrator's situation (in its layout version) stands for.</summary>
        public static SituacaoViagem ObterSituacaoInterna(PelvivioConnection pConexao, string pSituacaoAdministradora, Adiministradora pAdministradora, string pVersao)
        {
            return new DAL.PEF.ContratoFrete(pConexao).ObterSituacaoInterno(pAdministradora, pVersao, pSituacaoAdministradora);
        }

        /// <summary>Refuses an answer that carries errors: throws them.</summary>
        public static void ValidarRetornoAdministradora(RetornoWSAdministradora pRetorno)
        {
            List<MensagemRetorno> erros = pRetorno.Mensagens.Where(m => m.Tipo == TipoMensagemRetorno.Erro || m.Tipo == TipoMensagemRetorno.ErroDeIntegracao || m.Tipo == TipoMensagemRetorno.Falha).ToList();
            if (erros.Count > 0)
                throw new RetornoAdmistradoraException(erros) { ArquivoEnvio = pRetorno.ArquivoEnvio };
        }

        /// <summary>
        /// Records an administrator's answer about the contract: the files sent and received, its
        /// messages, and, when it carries no error, what it did to the contract (issued, rectified,
        /// cancelled, closed, or its situation read back). With <paramref name="pValidarRetorno"/>
        /// an answer with errors is thrown once recorded.
        /// </summary>
        public static void ProcessarRetornoAdministradora(PelvivioConnection pConexao, ArgumentContainter pArgumentos, TipoProcessamento pTipoProcessamento,
                                                          RetornoWSAdministradora pRetorno, bool pValidarRetorno)
        {
            int grupo = pArgumentos.Grupo, empresa = pArgumentos.Empresa;
            long sequencia = pArgumentos.SequenciaPEF;
            if (pRetorno.ArquivoEnvio != null || pRetorno.ArquivoRetorno != null)
                PagamentoEletronicoFrete_Arquivo.Gravar(pConexao, grupo, empresa, sequencia, pRetorno.AdministradoraPEF, pTipoProcessamento, pRetorno.ArquivoEnvio, pRetorno.ArquivoRetorno, true);
            foreach (MensagemRetorno mensagem in pRetorno.Mensagens.Where(m => !string.IsNullOrEmpty(m.Descricao)))
                PagamentoEletronicoFrete_Retorno.Gravar(pConexao, grupo, empresa, sequencia, pTipoProcessamento,
                    string.IsNullOrEmpty(Convert.ToString(mensagem.CodigoErroAdministradora)) ? mensagem.Descricao : mensagem.CodigoErroAdministradora + " - " + mensagem.Descricao);

            try
            {
                ValidarRetornoAdministradora(pRetorno);
            }
            catch (RetornoAdmistradoraException)
            {
                if (pValidarRetorno)
                    throw;
                return;
            }

            DAL.PagamentoEletronicoFrete dal = new DAL.PagamentoEletronicoFrete(pConexao);
            switch (pTipoProcessamento)
            {
                case TipoProcessamento.EmissaoPEF:
                case TipoProcessamento.Inclusao:
                case TipoProcessamento.Declarar:
                    dal.AtualizaSituacao(grupo, empresa, sequencia, (int)SituacaoViagem.Emitida, pRetorno.StatusViagemConsultada,
                                         pRetorno.NumeroCIOT, pRetorno.NumeroProtocolo, pRetorno.IdViagemAdministradora);
                    dal.RegistraTransmissao(grupo, empresa, sequencia);
                    break;
                case TipoProcessamento.Retificar:
                case TipoProcessamento.RetificarPdf:
                case TipoProcessamento.AdicionarViagem:
                case TipoProcessamento.AdicionarPagamento:
                    dal.RegistraTransmissao(grupo, empresa, sequencia);
                    break;
                case TipoProcessamento.Cancelamento:
                case TipoProcessamento.CancelarOperacaoTransporte:
                case TipoProcessamento.CancelarPropriaTransportadora:
                    dal.Cancelar(grupo, empresa, sequencia, pRetorno.StatusViagemConsultada, pArgumentos.Justificativa);
                    dal.AtualizaSituacao(grupo, empresa, sequencia, (int)SituacaoViagem.Cancelada, pRetorno.StatusViagemConsultada,
                                         null, pRetorno.NumeroProtocoloCancelamento, null);
                    break;
                case TipoProcessamento.Encerrar:
                case TipoProcessamento.EncerrarOperacaoTransporte:
                    dal.AtualizaSituacao(grupo, empresa, sequencia, (int)SituacaoViagem.Encerrada, pRetorno.StatusViagemConsultada,
                                         null, pRetorno.NumeroProtocoloEncerramento, null);
                    break;
                case TipoProcessamento.ConsultaSituacao:
                case TipoProcessamento.ConsultarViagem:
                case TipoProcessamento.BuscarAtualizacaoViagemSemAcao:
                    if (string.IsNullOrEmpty(pRetorno.NumeroCIOT))
                        break;
                    // The administrator's own situation, where it gives one, through its mapping;
                    // else what its protocols say.
                    SituacaoViagem situacao = !string.IsNullOrEmpty(pRetorno.StatusViagemConsultada)
                                            ? ObterSituacaoInterna(pConexao, pRetorno.StatusViagemConsultada, pRetorno.AdministradoraPEF, Configuracao.Carregar(pConexao, grupo, empresa, sequencia).Versao)
                                            : !string.IsNullOrEmpty(pRetorno.NumeroProtocoloCancelamento) ? SituacaoViagem.Cancelada
                                            : !string.IsNullOrEmpty(pRetorno.NumeroProtocoloEncerramento) ? SituacaoViagem.Encerrada : SituacaoViagem.Emitida;
                    dal.AtualizaSituacao(grupo, empresa, sequencia, (int)situacao, pRetorno.StatusViagemConsultada,
                                         pRetorno.NumeroCIOT, pRetorno.NumeroProtocolo, pRetorno.IdViagemAdministradora);
                    break;
            }
        }
    }
}
