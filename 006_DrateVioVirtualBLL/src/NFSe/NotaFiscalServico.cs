using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.NFSe
{
    /// <summary>
    /// The NFS-e of a service invoice: whether a request may be made for it, the invoices waiting
    /// for the city hall, and the situation that the integrator's replies give it
    /// (notafiscalservico.situacaonfse, Types.NFSe.Enums.SituacaoArquivo).
    /// </summary>
    public class NotaFiscalServico : BaseBLL
    {
        public NotaFiscalServico(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>Why the invoice's NFS-e cannot be issued (it does not exist, or is cancelled); empty when it can.</summary>
        public string ValidarSolicitacaoEmissao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            Types.NotaFiscalServico nfs = new DAL.NotaFiscalServico(Conexao).Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            if (nfs.Numero == 0)
                return string.Format("Nota fiscal de serviço: {0}, não foi encontrada.", pNumero);
            if (nfs.DtCancelamento != null)
                return string.Format("Nota fiscal de serviço: {0}, está cancelada.", pNumero);
            return "";
        }

        /// <summary>Why the invoice's NFS-e cannot be cancelled (no invoice, a cancelled one, or no NFS-e number); empty when it can.</summary>
        public string ValidarSolicitacaoCancelamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            string mensagem = ValidarSolicitacaoEmissao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            if (mensagem != "")
                return mensagem;
            if (string.IsNullOrEmpty(new DAL.NotaFiscalServico(Conexao).Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, "numeronfse").NumeroNFSe))
                return string.Format("Nota fiscal de serviço: {0}, não tem o número da NFS-e.", pNumero);
            return "";
        }

        /// <summary>The unit's uncancelled electronic invoices of the integrator whose NFS-e waits for the city hall.</summary>
        public IList<Types.NotaFiscalServico> AguardandoProcessamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pIntegradora)
        {
            return new DAL.NotaFiscalServico(Conexao).AguardandoProcessamento(pGrupo, pEmpresa, pFilial, pUnidade, pIntegradora);
        }

        /// <summary>The unit's invoice of the series with this RPS number; Numero 0 when there is none.</summary>
        public Types.NotaFiscalServico SelectPorNumero(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSerie, int pNumero)
        {
            return new DAL.NotaFiscalServico(Conexao).SelectPorNumero(pGrupo, pEmpresa, pFilial, pUnidade, pSerie, pNumero);
        }

        /// <summary>
        /// Moves the NFS-e to the situation, keeping the values given of the integrator's reply (see
        /// DAL.NotaFiscalServico.AtualizarSituacaoNFSe); with <paramref name="pSituacaoAtual"/> only
        /// from that situation. Gives whether the invoice changed.
        /// </summary>
        public bool AtualizarSituacao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, int pSituacaoNFSe,
            string pNumeroRPS, string pNumeroNFSe, string pProtocolo, string pProtocoloAutorizacao, DateTime? pDtAutorizacao, string pCodigoRetorno, string pMensagemRetorno,
            string pCodigoVerificacao, bool pRegistrarDtEnvio, int? pSituacaoAtual)
        {
            return new DAL.NotaFiscalServico(Conexao).AtualizarSituacaoNFSe(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pSituacaoNFSe,
                pNumeroRPS, pNumeroNFSe, pProtocolo, pProtocoloAutorizacao, pDtAutorizacao, pCodigoRetorno, pMensagemRetorno, pCodigoVerificacao, pRegistrarDtEnvio, pSituacaoAtual) > 0;
        }
    }
}
