using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>Electronic manifests (MDF-e): the automatic print listing and its printed mark.</summary>
    public class ManifestoEletronico : BaseBLL<ManifestoEletronico, Types.ManifestoEletronico, Columns.ManifestoEletronico>
    {
        public ManifestoEletronico()
        {
        }

        public ManifestoEletronico(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The documents of the unit issued from <paramref name="pApartirDe"/> on that still wait for
        /// automatic printing, read on <paramref name="pConexao"/>.
        /// </summary>
        public IList<Types.ManifestoEletronico> porDocumentoImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            return new DAL.ManifestoEletronico(pConexao).porDocumentoImpressao(pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe);
        }

        /// <summary>Marks the document as printed, so it leaves the list above.</summary>
        public void marcaComoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            new DAL.ManifestoEletronico(pConexao).marcaComoImpresso(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        public Types.ManifestoEletronico Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return new DAL.ManifestoEletronico(Conexao).Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, Colunas());
        }

        /// <summary>The MDF-e with the access key.</summary>
        public Types.ManifestoEletronico SelectByChaveAcesso(string pChaveAcesso)
        {
            return new DAL.ManifestoEletronico(Conexao).SelectByChaveAcesso(pChaveAcesso, Colunas());
        }
    }
}
