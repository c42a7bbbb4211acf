using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>Manifests: the automatic print listing and its printed mark, and the manifest a document travels in.</summary>
    public class Manifesto : BaseBLL
    {
        public Manifesto()
        {
        }

        public Manifesto(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The documents of the unit issued from <paramref name="pApartirDe"/> on that still wait for
        /// automatic printing, read on <paramref name="pConexao"/>.
        /// </summary>
        public IList<Types.Manifesto> porDocumentoImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            return new DAL.Manifesto(pConexao).porDocumentoImpressao(pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe);
        }

        /// <summary>Marks the document as printed, so it leaves the list above.</summary>
        public void marcaComoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            new DAL.Manifesto(pConexao).marcaComoImpresso(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>
        /// The row of the manifest (not cancelled) that carries the document of the key; Grupo 0
        /// (HasRow false) when the document is in no manifest.
        /// </summary>
        public static Types.Manifesto_Composicao ManifestoComposicao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilialDocumento, int pUnidadeDocumento,
                                                                    int pDiferenciadorNumeroDocumento, int pSerieDocumento, int pNumeroDocumento)
        {
            return new DAL.Manifesto_Composicao(pConexao).SelectPorDocumento(pGrupo, pEmpresa, pFilialDocumento, pUnidadeDocumento, pDiferenciadorNumeroDocumento,
                                                                            pSerieDocumento, pNumeroDocumento);
        }
    }
}
