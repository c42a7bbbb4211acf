using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>Outgoing invoices: the automatic print listing and its printed mark.</summary>
    public class NotaFiscalSaida : BaseBLL<NotaFiscalSaida, Types.NotaFiscalSaida, Columns.NotaFiscalSaida>
    {
        public NotaFiscalSaida()
        {
        }

        public NotaFiscalSaida(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The documents of the unit issued from <paramref name="pApartirDe"/> on that still wait for
        /// automatic printing, read on <paramref name="pConexao"/>.
        /// </summary>
        public IList<Types.NotaFiscalSaida> porDocumentoImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            return new DAL.NotaFiscalSaida(pConexao).porDocumentoImpressao(pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe);
        }

        /// <summary>Marks the document as printed, so it leaves the list above.</summary>
        public void marcaComoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigo, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            new DAL.NotaFiscalSaida(pConexao).marcaComoImpresso(pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigo, pDiferenciadorNumero, pSerie, pNumero);
        }

        public Types.NotaFiscalSaida Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return new DAL.NotaFiscalSaida(Conexao).Select(pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero, Colunas());
        }

        /// <summary>The NF-e with the access key.</summary>
        public Types.NotaFiscalSaida SelectByChaveAcesso(string pChaveAcesso)
        {
            return new DAL.NotaFiscalSaida(Conexao).SelectByChaveAcesso(pChaveAcesso, Colunas());
        }

        /// <summary>The authorised NF-e's distribution XML (nfeProc: the NF-e and its protocol).</summary>
        public IList<Types.RetornoExportarXml> ExportarXmlEmissao(string pChaveAcesso)
        {
            return new DAL.DocumentoEletronicoLote(Conexao).ExportXml((int)Types.Enums.TipoDocumento.NFe, new List<string> { pChaveAcesso }, DAL.DocumentoEletronicoLote.FinalidadeEmissao);
        }

        /// <summary>The NF-e's cancellation XML (the cancellation event and SEFAZ's answer).</summary>
        public IList<Types.RetornoExportarXml> ExportarXmlCancelamento(string pChaveAcesso)
        {
            return new DAL.DocumentoEletronicoLote(Conexao).ExportXml((int)Types.Enums.TipoDocumento.NFe, new List<string> { pChaveAcesso }, DAL.DocumentoEletronicoLote.FinalidadeCancelamento);
        }
    }
}
