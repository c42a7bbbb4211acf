using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.PEF.GPSPamcary;

namespace DrateVio.Virtual.BLL.IntegracaoValePedagio
{
    /// <summary>
    /// GPS Pamcary (Pamcard) for the toll vouchers on the business side: the data of each request
    /// about a voucher (valepedagio), built from its row, the company's branches (the hiring head
    /// office and branch, as the freight contracts name them) and its route (trajeto). The worker
    /// Services.IntegracaoValePedagio.GPSPamcary sends them and records the answers.
    /// </summary>
    public partial class GPSPamcary : BaseBLL
    {
        /// <summary>The voucher's form of payment (valepedagio.formapagamento) whose tolls go on a card.</summary>
        private const int FormaPagamentoCartao = 2;

        public GPSPamcary(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The declaration of the voucher's trip: its id in the system, the hiring head office and
        /// branch, the vehicle and its trailers, the date, the cities, the route (its id at Pamcard
        /// once registered there, else its cities in order) with the routing choices, and how the
        /// tolls are paid (the card's number, the tag's).
        /// </summary>
        public InsertTrip GeraInclusaoViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            Types.ValePedagio vale = CarregarValePedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            PEF.Administradoras.GPSPamcary pef = new PEF.Administradoras.GPSPamcary(Conexao);

            InsertTrip viagem = new InsertTrip
            {
                ContratanteDocumento = pef.CnpjMatriz(pGrupo, pEmpresa),
                UnidadeDocumento = pef.CnpjFilial(pGrupo, pEmpresa, pFilial),
                IdCliente = string.IsNullOrEmpty(vale.IDViagemInterno)
                          ? string.Join("-", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia)
                          : vale.IDViagemInterno
            };

            if (!string.IsNullOrEmpty(vale.Veiculo))
                viagem.VeiculoPlaca = vale.Veiculo;
            List<Carreta> carretas = new[] { vale.Carreta1, vale.Carreta2, vale.Carreta3 }
                .Where(p => !string.IsNullOrEmpty(p)).Select(p => new Carreta { Placa = p }).ToList();
            if (carretas.Count > 0)
            {
                viagem.QuantidadeCarretas = carretas.Count;
                viagem.Carretas = carretas;
            }
            if (vale.DtEmissao.HasValue)
                viagem.DataPartida = vale.DtEmissao;

            DAL.Cidade cidade = new DAL.Cidade(Conexao);
            if (!string.IsNullOrEmpty(vale.CidadeOrigem))
                viagem.OrigemCidadeIbge = cidade.PegaCodigoIBGE(vale.PaisOrigem, vale.UfOrigem, vale.CidadeOrigem);
            if (!string.IsNullOrEmpty(vale.CidadeDestino))
                viagem.DestinoCidadeIbge = cidade.PegaCodigoIBGE(vale.PaisDestino, vale.UfDestino, vale.CidadeDestino);

            if (vale.Trajeto.HasValue)
            {
                DAL.PEF.Administradoras.GPSPamcary dal = new DAL.PEF.Administradoras.GPSPamcary(Conexao);
                string idRota = dal.IdRota(pGrupo, pEmpresa, vale.Trajeto.Value);
                if (!string.IsNullOrEmpty(idRota))
                {
                    viagem.RotaId = idRota;
                }
                else
                {
                    List<PontoRota> pontos = dal.PontosTrajeto(pGrupo, pEmpresa, vale.Trajeto.Value);
                    viagem.QuantidadePontos = pontos.Count;
                    viagem.Pontos = pontos;
                }
            }
            if (vale.IdaVolta.HasValue)
                viagem.IdaVolta = vale.IdaVolta;
            if (vale.Caminho.HasValue)
                viagem.Caminho = vale.Caminho;
            if (vale.Solucao.HasValue)
                viagem.Solucao = vale.Solucao;

            viagem.FormaPagamento = vale.FormaPagamento;
            if (vale.FormaPagamento == FormaPagamentoCartao)
                viagem.NumeroCartao = string.IsNullOrEmpty(vale.NumeroCartao)
                                    ? vale.NumeroCartaoParte1 + vale.NumeroCartaoParte2 + vale.NumeroCartaoParte3 + vale.NumeroCartaoParte4
                                    : vale.NumeroCartao;
            if (!string.IsNullOrEmpty(vale.NumeroTag))
                viagem.NumeroTag = vale.NumeroTag;

            return viagem;
        }

        /// <summary>The cancelling of the voucher's declared trip.</summary>
        public CancelTrip GeraCancelamentoViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            return GeraIdentificacao<CancelTrip>(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
        }

        /// <summary>The query of the voucher's declared trip.</summary>
        public FindTrip GeraConsultaViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            return GeraIdentificacao<FindTrip>(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
        }

        /// <summary>The query of the tolls' situation of the voucher's declared trip.</summary>
        public FindTollStatus GeraConsultaPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            return GeraIdentificacao<FindTollStatus>(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
        }

        /// <summary>
        /// The change of the tolls' situation of the voucher's declared trip to
        /// <paramref name="pSituacaoPedagio"/> (Pamcard's code, IntegracaoValePedagio.Enums.SituacaoValePedagio).
        /// </summary>
        public UpdateTollStatus GeraAlteracaoSituacaoPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia,
                                                             int pSituacaoPedagio)
        {
            UpdateTollStatus situacao = GeraIdentificacao<UpdateTollStatus>(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            situacao.Status = pSituacaoPedagio.ToString();
            return situacao;
        }

        /// <summary>What names the voucher's trip at Pamcard: the hiring head office and Pamcard's id of the trip, which it must have been given.</summary>
        private T GeraIdentificacao<T>(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) where T : Trip, new()
        {
            Types.ValePedagio vale = CarregarValePedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            if (string.IsNullOrEmpty(vale.IDViagemAdministradora))
                throw new Exception(string.Format("Vale-pedágio {0}/{1}/{2}/{3}/{4}/{5} ainda não transmitido à administradora.",
                                                  pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia));
            return new T
            {
                ContratanteDocumento = new PEF.Administradoras.GPSPamcary(Conexao).CnpjMatriz(pGrupo, pEmpresa),
                Id = vale.IDViagemAdministradora
            };
        }

        private Types.ValePedagio CarregarValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            Types.ValePedagio vale = ValePedagio.PegarDadosIntegracaoGPSPamcary(Conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            if (!vale.HasRow)
                throw new Exception(string.Format("Vale-pedágio {0}/{1}/{2}/{3}/{4}/{5} não encontrado.", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia));
            return vale;
        }
    }
}
