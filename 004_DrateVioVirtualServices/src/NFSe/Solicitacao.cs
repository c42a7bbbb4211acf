using System;
using System.Data;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.Params;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Types.NFSe.Enums;
using DrateVio.Virtual.Util;
using NotaFiscalServico = DrateVio.Virtual.Types.NotaFiscalServico;

namespace DrateVio.Virtual.Services.NFSe
{
    /// <summary>
    /// Facade for issuing, cancelling and reprinting NFS-e. Emissao, Cancelamento and Reimpressao choose the
    /// integrator from the invoice's own Integradora field.
    /// </summary>
    public class Solicitacao
    {
        #region Variaveis
        private PelvivioConnection conexao;
        private Configuracao configuracao;
        private int codigoUsuario = 1;
        #endregion

        #region Métodos

        //Contrutor
        public Solicitacao(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        /// <summary>
        /// Método para a emissão de NFS-e.
        /// </summary>
        /// <param name="pGrupo">Grupo da filial do documento</param>
        /// <param name="pEmpresa">Empresa da filial do documento</param>
        /// <param name="pFilial">Filial da filial do documento</param>
        /// <param name="pUnidade">Unidade da filial do documento</param>
        /// <param name="pDiferenciadorNumero">Diferenciador dos documentos</param>
        /// <param name="pSerie">Serie da nota a ser emitida</param>
        /// <param name="pNumero">Numero da nota a ser emitida</param>
        /// <returns>Retorna o XML e o PDF da nota emitida</returns>
        public RetornoNFSe Emissao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {            
            RetornoNFSe retornoResult = new RetornoNFSe();
           
            Types.NotaFiscalServico notaFiscalServico = new BLL.NotaFiscalServico().Select(pGrupo, pEmpresa, pFilial, pUnidade,pDiferenciadorNumero, pSerie, pNumero);


            // A Numero of zero is taken to mean the invoice was not found.
            if (notaFiscalServico.Numero == 0)
            {
                throw new Exception("Documento não localizado.");
            }
            // Only invoices with EmissaoEletronica equal to 1 are sent to an integrator.
            if (notaFiscalServico.EmissaoEletronica != 1)
            {
                throw new Exception("Documento não é eletrônico.");
            }

            // Only the Sigla column of the series is loaded; a null or empty Sigla blocks issuing
            // before any integrator is called.
            if (string.IsNullOrEmpty(new BLL.Serie().AddColumn(Types.Enums.Columns.Serie.Sigla).Select(pGrupo, pEmpresa, pSerie).Sigla))
            {
                throw new Exception("Serie do documento não definida ou nula.");
            }

            // Parses the stored number through its string form. Enum.Parse accepts any integer
            // string even when no member has that value, so an unmapped code reaches the default
            // branch rather than failing here.
            Integradora nfse = (Integradora)Enum.Parse(typeof(Integradora), notaFiscalServico.Integradora.ToString());
            switch (nfse)
            {
                case Integradora.MIGRATE:                                       
                    {
                        MIGRATE_Solicitacao migrate_Solicitacao = new MIGRATE_Solicitacao(conexao, pGrupo, pEmpresa, pFilial, pUnidade);
                        // The MIGRATE path also gets the invoice that was already loaded; G2KA
                        // receives only the keys.
                        retornoResult = migrate_Solicitacao.Emissao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, notaFiscalServico);
                        break;
                    }
                    //G2KA
                case Integradora.G2KA:
                    {
                        G2KA_Solicitacao g2KA_Solicitacao = new G2KA_Solicitacao(conexao, pGrupo, pEmpresa, pFilial, pUnidade);
                        retornoResult = g2KA_Solicitacao.Emissao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                        break;
                    }
                default:
                    {
                        throw new NotImplementedException(String.Format("Método \"Emissao\" não homologado para a integração da NFS-e {0}", nfse.DescriptionOf()));
                    }
            }

            return retornoResult;
        }

        /// <summary>
        /// Método para a cancelemnto da NFS-e.
        /// </summary>
        /// <param name="pGrupo">Grupo da filial do documento</param>
        /// <param name="pEmpresa">Empresa da filial do documento</param>
        /// <param name="pFilial">Filial da filial do documento</param>
        /// <param name="pUnidade">Unidade da filial do documento</param>
        /// <param name="pDiferenciadorNumero">Diferenciador dos documentos</param>
        /// <param name="pSerie">Serie da nota a ser cancelada</param>
        /// <param name="pNumero">Numero da nota a ser cancelada</param>
        /// <param name="pMotivo">Motivo do cancelamento </param>
        /// <returns>Retorna o XML da nota cancelada</returns>
        public RetornoNFSe Cancelamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, string pMotivo, int pCodigoUsuario)
        {
            RetornoNFSe retornoResult = new RetornoNFSe();
            Types.NotaFiscalServico notaFiscalServico = new BLL.NotaFiscalServico().Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            // Unlike Emissao, cancelling checks neither that the invoice exists nor that it is
            // electronic before dispatching.
            Integradora nfse = (Integradora)Enum.Parse(typeof(Integradora), notaFiscalServico.Integradora.ToString());
            switch (nfse)
            {
                case Integradora.MIGRATE:
                    {
                        MIGRATE_Solicitacao migrate_Solicitacao = new MIGRATE_Solicitacao(conexao, pGrupo, pEmpresa, pFilial, pUnidade);
                        // pCodigoUsuario and pMotivo are passed to MIGRATE; G2KA receives only
                        // pMotivo.
                        retornoResult = migrate_Solicitacao.Cancelamento(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pMotivo, notaFiscalServico, pCodigoUsuario);
                        break;
                    }
                //G2KA
                case Integradora.G2KA:
                    {
                        G2KA_Solicitacao g2KA_Solicitacao = new G2KA_Solicitacao(conexao, pGrupo, pEmpresa, pFilial, pUnidade);
                        retornoResult = g2KA_Solicitacao.Cancelamento(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pMotivo);
                        break;
                    }
                default:
                    {
                        throw new NotImplementedException(String.Format("Método \"Cancelamento\" não homologado para a integração da NFS-e {0}", nfse.DescriptionOf()));
                    }
            }

            return retornoResult;
        }

        /// <summary>
        /// Método para a reimpressão da NFS-e.
        /// </summary>
        /// <param name="pGrupo">Grupo da filial do documento</param>
        /// <param name="pEmpresa">Empresa da filial do documento</param>
        /// <param name="pFilial">Filial da filial do documento</param>
        /// <param name="pUnidade">Unidade da filial do documento</param>
        /// <param name="pDiferenciadorNumero">Diferenciador dos documentos</param>
        /// <param name="pSerie">Serie da nota a ser reimpressa</param>
        /// <param name="pNumero">Numero da nota a ser reimpressa</param>
        /// <returns>Retorna o XML e o PDF da nota reemitida</returns>
        public RetornoNFSe Reimpressao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            RetornoNFSe retornoResult = new RetornoNFSe();

            // Chosen from the invoice, as in Emissao; only G2KA reprints here, so a MIGRATE
            // invoice throws NotImplementedException.
            Types.NotaFiscalServico notaFiscalServico = new BLL.NotaFiscalServico().Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            Integradora nfse = (Integradora)Enum.Parse(typeof(Integradora), notaFiscalServico.Integradora.ToString());
            switch (nfse)
            {
                case Integradora.G2KA:
                    {
                        G2KA_Solicitacao g2KA_Solicitacao = new G2KA_Solicitacao(conexao, pGrupo, pEmpresa, pFilial, pUnidade);
                        retornoResult = g2KA_Solicitacao.Reimpressao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                        break;
                    }
                default:
                    {
                        throw new NotImplementedException(String.Format("Método \"Reimpressao\" não homologado para a integração da NFS-e {0}", nfse.DescriptionOf()));
                    }
            }

            return retornoResult;
        }

        #endregion
    }
}
