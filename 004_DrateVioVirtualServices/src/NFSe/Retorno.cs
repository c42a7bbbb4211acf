using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.Params;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Types.NFSe.Enums;

namespace DrateVio.Virtual.Services.NFSe
{
    /// <summary>
    /// Facade that routes NFS-e result queries to the integrator class. The integrator is fixed to
    /// MIGRATE here, not read from the invoice, so only the MIGRATE branch runs.
    /// </summary>
    public class Retorno
    {
        #region Metodos
        //Contrutor
        public Retorno(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        /// <summary>
        /// Método para a buscar os retornos da NFS-e.
        /// </summary>
        /// <param name="pGrupo">Grupo da filial do documento</param>
        /// <param name="pEmpresa">Empresa da filial do documento</param>
        /// <param name="pFilial">Filial da filial do documento</param>
        /// <param name="pUnidade">Unidade da filial do documento</param>
        /// <param name="pCodigoUsuario">Codigo do usuario que esta emitindo</param>
        /// <returns>Retorna uma lista com os retornos das notas processadas</returns>
        public List<RetornoNFSe> BuscarRetornoDiretorio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario)
        {
            List<RetornoNFSe> listRetornoNFSe = new List<RetornoNFSe>();
            // Fixed value, so the switch always takes the MIGRATE branch and the G2KA and default
            // branches cannot run.
            Integradora nfse = Integradora.MIGRATE;

            switch (nfse)
            {
                case Integradora.MIGRATE:
                    {
                        MIGRATE_Retorno migrate_Retorno = new MIGRATE_Retorno(conexao, pGrupo, pEmpresa, pFilial,
                                                                              pUnidade);

                        // The MIGRATE_Retorno instance is built for the same branch keys it is
                        // then queried with; both calls must receive the same values.
                        listRetornoNFSe = migrate_Retorno.BuscarRetornoDiretorio(pGrupo, pEmpresa, pFilial, pUnidade,
                                                                                 pCodigoUsuario);
                        break;
                    }
                //G2KA
                case Integradora.G2KA:
                    {
                        G2KA_Retorno g2KA_Retorno = new G2KA_Retorno(conexao, pGrupo, pEmpresa, pFilial, pUnidade);

                        listRetornoNFSe = g2KA_Retorno.BuscarRetornoDiretorio(pGrupo, pEmpresa, pFilial, pUnidade,
                                                                              pCodigoUsuario);

                        break;
                    }
                default:
                    {
                        // Any integrator without a branch fails here with NotImplementedException
                        // instead of returning an empty list.
                        throw new NotImplementedException(
                            string.Format(
                                "Método \"BuscarRetornoDiretorio\" não homologado para a integração da NFS-e {0}",
                                nfse.DescriptionOf()));                            
                    }
            }

            // Stays the empty list created above only if the chosen integrator's call returns one.
            return listRetornoNFSe;
        }

        /// <summary>
        /// Método para a buscar o retorno da NFS-e.
        /// </summary>
        /// <param name="pGrupo">Grupo da filial do documento</param>
        /// <param name="pEmpresa">Empresa da filial do documento</param>
        /// <param name="pFilial">Filial da filial do documento</param>
        /// <param name="pUnidade">Unidade da filial do documento</param>
        /// <param name="pDiferenciadorNumero">Diferenciador dos documentos</param>
        /// <param name="pSerie">Serie da nota a ser buscada</param>
        /// <param name="pNumero">Numero da nota a ser buscada</param>
        /// <returns>Retorna o resultado do processamento da NFS-e</returns>
        public RetornoNFSe ProcessarRetornoNFSe(int pGrupo, int pEmpresa, int pFilial, int pUnidade,
            int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            RetornoNFSe retornoNFSe = new RetornoNFSe();

            // Unlike Solicitacao, this loads the invoice through the DAL class with this
            // instance's connection.
            Types.NotaFiscalServico notaFiscalServico = new DAL.NotaFiscalServico(conexao).Select(pGrupo, pEmpresa, pFilial, pUnidade,
                                                                      pDiferenciadorNumero, pSerie, pNumero);

            // A Numero of zero is taken to mean no row was found; the lookup itself does not throw
            // for a missing invoice.
            if (notaFiscalServico.Numero == 0)
            {
                throw new NotImplementedException(string.Format("Nota fiscal de serviço: {0}, não foi encontrada.", pNumero));
            }

            // Only invoices with SituacaoNFSe equal to 1 are processed; any other status is
            // rejected before the integrator is called.
            if (notaFiscalServico.SituacaoNFSe != 1)
            {
                throw new NotImplementedException(string.Format("Nota fiscal de serviço: {0}, não está aguardando processamento.", pNumero));
            }

            Integradora nfse = Integradora.MIGRATE;

            switch (nfse)
            {
                case Integradora.MIGRATE:
                    {
                        MIGRATE_Retorno migrate_Retorno = new MIGRATE_Retorno(conexao, pGrupo, pEmpresa, pFilial,
                                                                              pUnidade);

                        // pNumero is passed twice, as both the start and the end of a number
                        // range, so exactly one invoice is queried. FirstOrDefault yields null
                        // when the integrator returns no result.
                        retornoNFSe = migrate_Retorno.ProcessarRetorno(pGrupo, pEmpresa, pFilial, pUnidade,
                                                                       pNumero, pNumero, pSerie).FirstOrDefault();
                        break;
                    }
                //G2KA
                case Integradora.G2KA:
                    {                        
                        // G2KA has no result processing here and always throws.
                        throw new NotImplementedException(
                            string.Format(
                                "Método \"ProcessarRetornoNFSe\" não homologado para a integração da NFS-e {0}",
                                nfse.DescriptionOf()));
                    }
                default:
                    {
                        // This message names BuscarRetornoDiretorio even though it is thrown from
                        // ProcessarRetornoNFSe.
                        throw new NotImplementedException(
                            string.Format(
                                "Método \"BuscarRetornoDiretorio\" não homologado para a integração da NFS-e {0}",
                                nfse.DescriptionOf()));
                    }
            }

            return retornoNFSe;
        }
        #endregion

        #region Variaveis
        private PelvivioConnection conexao;
        private Configuracao configuracao;
        #endregion
    }
}
