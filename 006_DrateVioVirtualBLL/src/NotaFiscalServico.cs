using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>Service invoices: the automatic print listing and its printed mark, their lookup and cancellation.</summary>
    public class NotaFiscalServico : BaseBLL<NotaFiscalServico, Types.NotaFiscalServico, Columns.NotaFiscalServico>
    {
        public NotaFiscalServico()
        {
        }

        public NotaFiscalServico(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The documents of the unit issued from <paramref name="pApartirDe"/> on that still wait for
        /// automatic printing, read on <paramref name="pConexao"/>.
        /// </summary>
        public IList<Types.NotaFiscalServico> porDocumentoImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            return new DAL.NotaFiscalServico(pConexao).porDocumentoImpressao(pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe);
        }

        /// <summary>Marks the document as printed, so it leaves the list above.</summary>
        public void marcaComoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigo, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            new DAL.NotaFiscalServico(pConexao).marcaComoImpresso(pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigo, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>The invoice (the columns added, else all); Numero 0 when there is none.</summary>
        public Types.NotaFiscalServico Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return new DAL.NotaFiscalServico(Conexao).Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, Colunas());
        }

        /// <summary>
        /// Cancels the invoice by the user, for the reason. With <paramref name="pCancelarNFSe"/> its
        /// NFS-e is cancelled too, keeping the values given of the integrator's reply; with
        /// <paramref name="pCanceladaNaIntegradora"/> the integrator reported it cancelled, and the
        /// reason (its message) is also kept as the NFS-e's reply message unless one is given.
        /// </summary>
        public void Cancelar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, int pCodigoUsuario, string pMotivo,
            bool pCancelarNFSe = false, string pNumeroRPS = null, string pNumeroNFSe = null, string pProtocolo = null, string pProtocoloAutorizacao = null,
            DateTime? pDtAutorizacao = null, string pCodigoRetorno = null, string pMensagemRetorno = null, bool pCanceladaNaIntegradora = false)
        {
            new DAL.NotaFiscalServico(Conexao).Cancelar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pCodigoUsuario, pMotivo,
                pCancelarNFSe, pNumeroRPS, pNumeroNFSe, pProtocolo, pProtocoloAutorizacao, pDtAutorizacao, pCodigoRetorno,
                pCanceladaNaIntegradora ? pMensagemRetorno ?? pMotivo : pMensagemRetorno);
        }
    }
}
