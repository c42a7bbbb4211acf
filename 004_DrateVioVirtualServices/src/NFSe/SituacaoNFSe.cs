using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Types.NFSe.Enums;

namespace DrateVio.Virtual.Services.NFSe
{
    /// <summary>
    /// The situation of an invoice's NFS-e (notafiscalservico.situacaonfse, SituacaoArquivo) as the
    /// integrator's replies move it, with what the reply says (RPS and NFS-e numbers, protocols,
    /// code and message, verification code; a null value leaves what the invoice holds). It runs on
    /// the caller's connection, in its transaction when one is open.
    /// </summary>
    public static class SituacaoNFSe
    {
        /// <summary>Sent and waiting for the city hall (1); with <paramref name="pRegistrarDtEnvio"/> now is recorded as its sending date.</summary>
        public static void AguardandoProcessamento(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero,
            string pNumeroRPS, string pNumeroNFSe, string pProtocolo, string pProtocoloAutorizacao, DateTime? pDtAutorizacao, string pCodigoRetorno, string pMensagemRetorno, bool pRegistrarDtEnvio)
        {
            new BLL.NFSe.NotaFiscalServico(pConexao).AtualizarSituacao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, (int)SituacaoArquivo.Gerado,
                pNumeroRPS, pNumeroNFSe, pProtocolo, pProtocoloAutorizacao, pDtAutorizacao, pCodigoRetorno, pMensagemRetorno, null, pRegistrarDtEnvio, null);
        }

        /// <summary>Authorised by the city hall (3), with its NFS-e number and verification code; the first authorisation's date is kept.</summary>
        public static void Autorizado(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero,
            string pNumeroRPS, string pNumeroNFSe, string pProtocolo, string pProtocoloAutorizacao, DateTime? pDtAutorizacao, string pCodigoRetorno, string pMensagemRetorno, string pCodigoVerificacao)
        {
            new BLL.NFSe.NotaFiscalServico(pConexao).AtualizarSituacao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, (int)SituacaoArquivo.Autorizado,
                pNumeroRPS, pNumeroNFSe, pProtocolo, pProtocoloAutorizacao, pDtAutorizacao, pCodigoRetorno, pMensagemRetorno, pCodigoVerificacao, false, null);
        }

        /// <summary>Cancelled (4): only an authorised NFS-e is cancelled; for another the change is refused.</summary>
        public static void Cancelada(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            if (!new BLL.NFSe.NotaFiscalServico(pConexao).AtualizarSituacao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, (int)SituacaoArquivo.Cancelado,
                    null, null, null, null, null, null, null, null, false, (int)SituacaoArquivo.Autorizado))
                throw new Exception(string.Format("A NFS-e da nota fiscal de serviço: {0}, não está autorizada e não pode ser cancelada.", pNumero));
        }

        /// <summary>Rejected by the city hall: back to not sent (5), with the rejection's code and message, so it can be corrected and sent again.</summary>
        public static void Rejeitado(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero,
            string pCodigoRetorno, string pMensagemRetorno)
        {
            new BLL.NFSe.NotaFiscalServico(pConexao).AtualizarSituacao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, (int)SituacaoArquivo.Pendente,
                null, null, null, null, null, pCodigoRetorno, pMensagemRetorno, null, false, null);
        }

        /// <summary>
        /// Applies to the invoice the situation that a reply (a query's, or a reply file of an issue
        /// or, with <paramref name="pCancelamento"/>, of a cancellation) gives its RPS: 100
        /// authorised (waiting when it names no NFS-e number), 104/105 received and waiting, 101/999
        /// cancelled (by <paramref name="pCodigoUsuario"/>, for <paramref name="pMotivo"/> or else the
        /// reply's message), another code a rejection (of a cancellation: the NFS-e stays as it is).
        /// A cancelled invoice is left as it is. In a transaction of its own (nested in the caller's).
        /// </summary>
        public static RetornoNFSe ProcessarDocumento(PelvivioConnection pConexao, Types.NotaFiscalServico pNfs, DocumentoEnvio pDocumento, int pCodigoUsuario, bool pCancelamento, string pMotivo)
        {
            int g = pNfs.Grupo, e = pNfs.Empresa, f = pNfs.Filial, u = pNfs.Unidade, d = pNfs.DiferenciadorNumero, s = pNfs.Serie, n = pNfs.Numero;
            string codigo = pDocumento.Situacao.SitCodigo, descricao = pDocumento.Situacao.SitDescricao, mensagem = codigo + "-" + descricao;
            RetornoNFSe retorno = new RetornoNFSe
            {
                TipoDocumento = Types.Enums.TipoDocumento.NotaFiscalServico,
                Grupo = g, Empresa = e, Filial = f, Unidade = u, DiferenciadorNumero = d, Serie = s, NumeroSequencia = n,
                SituacaoProcessamento = SituacaoProcessamento.SemErro, SituacaoNFSe = (SituacaoArquivo)pNfs.SituacaoNFSe, Mensagem = mensagem
            };
            if (pNfs.SituacaoNFSe == (int)SituacaoArquivo.Cancelado)
            {
                retorno.Mensagem = string.Format("Nota fiscal de serviço: {0}, já está cancelada.", n);
                return retorno;
            }

            pConexao.BeginTransaction();
            try
            {
                switch (codigo)
                {
                    case "100":
                        if (!string.IsNullOrEmpty(pDocumento.NFSe.NFSeNumero))
                        {
                            Autorizado(pConexao, g, e, f, u, d, s, n, pDocumento.DocNumero, pDocumento.NFSe.NFSeNumero, pDocumento.DocProtocolo, pDocumento.DocProtocolo, null, codigo, descricao, pDocumento.NFSe.NFSeCodVerificacao);
                            retorno.SituacaoNFSe = SituacaoArquivo.Autorizado;
                        }
                        else
                        {
                            AguardandoProcessamento(pConexao, g, e, f, u, d, s, n, null, null, pDocumento.DocProtocolo, null, null, codigo, descricao, false);
                            retorno.SituacaoNFSe = SituacaoArquivo.Gerado;
                            retorno.Mensagem = "Retorno recebido, porém não foi possível identificar o número da NFSe.";
                        }
                        break;
                    case "104":
                    case "105":
                        AguardandoProcessamento(pConexao, g, e, f, u, d, s, n, null, null, pDocumento.DocProtocolo, null, null, codigo, descricao, false);
                        retorno.SituacaoNFSe = SituacaoArquivo.Gerado;
                        retorno.Mensagem = "Aguardando Autorização da Prefeitura.";
                        break;
                    case "101":
                    case "999":
                        if (pNfs.SituacaoNFSe == (int)SituacaoArquivo.Autorizado)
                        {
                            Autorizado(pConexao, g, e, f, u, d, s, n, null, null, pDocumento.DocProtocolo, null, null, codigo, descricao, null);
                            Cancelada(pConexao, g, e, f, u, d, s, n);
                            new BLL.NotaFiscalServico(pConexao).Cancelar(g, e, f, u, d, s, n, pCodigoUsuario, pMotivo ?? mensagem);
                        }
                        else
                            new BLL.NotaFiscalServico(pConexao).Cancelar(g, e, f, u, d, s, n, pCodigoUsuario, pMotivo ?? mensagem, true, null, null, pDocumento.DocProtocolo, null, null, codigo, descricao, true);
                        retorno.SituacaoNFSe = SituacaoArquivo.Cancelado;
                        break;
                    default:
                        retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                        if (!pCancelamento)
                        {
                            Rejeitado(pConexao, g, e, f, u, d, s, n, codigo, descricao);
                            retorno.SituacaoNFSe = SituacaoArquivo.Rejeitado;
                        }
                        break;
                }
                pConexao.CommitTransaction();
            }
            catch
            {
                pConexao.RollbackTransaction();
                throw;
            }
            return retorno;
        }
    }
}
