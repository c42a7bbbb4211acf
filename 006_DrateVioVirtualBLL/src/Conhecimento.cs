using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>Freight bills: the automatic print listing and its printed mark.</summary>
    public class Conhecimento : BaseBLL<Conhecimento, Types.Conhecimento, Columns.Conhecimento>
    {
        public Conhecimento()
        {
        }

        public Conhecimento(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The documents of the unit issued from <paramref name="pApartirDe"/> on that still wait for
        /// automatic printing, read on <paramref name="pConexao"/>.
        /// </summary>
        public IList<Types.Conhecimento> porDocumentoImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            return new DAL.Conhecimento(pConexao).porDocumentoImpressao(pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe);
        }

        /// <summary>Marks the document as printed, so it leaves the list above.</summary>
        public void marcaComoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            new DAL.Conhecimento(pConexao).marcaComoImpresso(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        public Types.Conhecimento Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return new DAL.Conhecimento(Conexao).Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, Colunas());
        }

        /// <summary>The CT-e with the access key.</summary>
        public Types.Conhecimento SelectByChaveAcesso(string pChaveAcesso)
        {
            return new DAL.Conhecimento(Conexao).SelectByChaveAcesso(pChaveAcesso, Colunas());
        }

        /// <summary>The authorised CT-e's distribution XML (cteProc: the CT-e and its protocol).</summary>
        public IList<Types.RetornoExportarXml> ExportarXmlEmissao(string pChaveAcesso)
        {
            return new DAL.DocumentoEletronicoLote(Conexao).ExportXml((int)Types.Enums.TipoDocumento.CTe, new List<string> { pChaveAcesso }, DAL.DocumentoEletronicoLote.FinalidadeEmissao);
        }

        /// <summary>The CT-e's cancellation XML (the cancellation event and SEFAZ's answer).</summary>
        public IList<Types.RetornoExportarXml> ExportarXmlCancelamento(string pChaveAcesso)
        {
            return new DAL.DocumentoEletronicoLote(Conexao).ExportXml((int)Types.Enums.TipoDocumento.CTe, new List<string> { pChaveAcesso }, DAL.DocumentoEletronicoLote.FinalidadeCancelamento);
        }
    }
}
