using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>Lots of electronic documents sent to SEFAZ (public.documentoeletronicolote).</summary>
    public class DocumentoEletronicoLote : BaseBLL<DocumentoEletronicoLote, Types.DocumentoEletronicoLote, Columns.DocumentoEletronicoLote>
    {
        /// <summary>The lot's situacao while it waits to be sent, and once SEFAZ rejected it.</summary>
        public const int SituacaoAguardandoEnvio = 1, SituacaoRejeitado = 5;

        public DocumentoEletronicoLote()
        {
        }

        public DocumentoEletronicoLote(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        private DAL.DocumentoEletronicoLote Dal
        {
            get { return new DAL.DocumentoEletronicoLote(Conexao); }
        }

        public Types.DocumentoEletronicoLote Select(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
        {
            return Dal.Select(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, Colunas());
        }

        public bool Exists(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
        {
            return Dal.Exists(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
        }

        /// <summary>The lot of the given document (only where it was authorised, with <paramref name="pSomenteAutorizados"/>).</summary>
        public Types.DocumentoEletronicoLote SelectPorDocumento(Types.Enums.TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor,
                                                                int? pDiferenciadorNumero, int? pSerie, int pNumero, bool pSomenteAutorizados)
        {
            return Dal.SelectPorDocumento((int)pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero, pSomenteAutorizados, Colunas());
        }

        /// <summary>The lot that SEFAZ gave the receipt.</summary>
        public Types.DocumentoEletronicoLote SelectByRecibo(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, long pNumeroReciboEntrega)
        {
            return Dal.SelectByRecibo(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pNumeroReciboEntrega, Colunas());
        }

        /// <summary>True when SEFAZ (or the program, for want of an answer) rejected the lot: it may then be sent again.</summary>
        public bool LoteRejeitado(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
        {
            Types.DocumentoEletronicoLote lote = Dal.Select(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, new[] { "situacao" });
            return lote.HasRow && lote.Situacao == SituacaoRejeitado;
        }

        public void RejeicaoForcada(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote, string pMotivo)
        {
            Dal.RejeicaoForcada(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, pMotivo);
        }

        public void UpdateFalhaSchemaEnvio(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote, string pMensagem)
        {
            Dal.UpdateFalhaSchemaEnvio(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, pMensagem);
        }

        public int Update(Types.DocumentoEletronicoLote pLote)
        {
            return Dal.Update(pLote);
        }

        public static int Update(PelvivioConnection pConexao, Types.DocumentoEletronicoLote pLote)
        {
            return new DocumentoEletronicoLote(pConexao).Update(pLote);
        }

        /// <summary>
        /// Stores the DigestValue of the signed XML sent: each document's own (the Reference of the
        /// signature inside the element whose Id ends in its access key) with
        /// <paramref name="pPorDocumento"/>, else the first one for all documents of the lot.
        /// </summary>
        public void UpdateDigestValueEnvio(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote, XmlDocument pXmlAssinado, bool pPorDocumento)
        {
            const string ds = "http://www.w3.org/2000/09/xmldsig#";
            foreach (XmlElement referencia in pXmlAssinado.GetElementsByTagName("Reference", ds).Cast<XmlElement>().ToList())
            {
                XmlNode digest = referencia.GetElementsByTagName("DigestValue", ds).Cast<XmlNode>().FirstOrDefault();
                if (digest == null)
                    continue;
                if (!pPorDocumento)
                {
                    Dal.UpdateDigestValueEnvio(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, digest.InnerText);
                    return;
                }
                string uri = referencia.GetAttribute("URI");
                if (uri.Length >= 44)
                    Dal.UpdateDigestValueEnvio(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, uri.Substring(uri.Length - 44), digest.InnerText);
            }
        }

        /// <summary>The prefix of a document type in SEFAZ's element names and folders: NFe, CTe, MDFe, MDe.</summary>
        public static string SiglaDocumento(Types.Enums.TipoDocumento pTipoDocumento)
        {
            switch (pTipoDocumento)
            {
                case Types.Enums.TipoDocumento.CTe:
                    return "CTe";
                case Types.Enums.TipoDocumento.NFe:
                    return "NFe";
                case Types.Enums.TipoDocumento.MDFe:
                    return "MDFe";
                case Types.Enums.TipoDocumento.MDe:
                    return "MDe";
                default:
                    throw new System.ArgumentException("Tipo de documento " + (int)pTipoDocumento + " não é um documento eletrônico.");
            }
        }

        /// <summary>True when the lot was issued in contingency (it is then never voided).</summary>
        public static bool LoteEmissaoContingencia(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
        {
            return new DAL.DocumentoEletronicoLote(pConexao).LoteEmissaoContingencia(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
        }

        public static long PegarNumeroRecibo(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
        {
            return new DAL.DocumentoEletronicoLote(pConexao).PegarNumeroRecibo(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
        }

        /// <summary>The number ranges (per unit, year and series) of the lot's documents.</summary>
        public static List<Types.Queries.DocumentoEletronicoRetornaFaixaNumeracao> RetornaFaixaNumeracao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
        {
            return new DAL.DocumentoEletronicoLote(pConexao).RetornaFaixaNumeracao(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote).ToList();
        }

        public static int QuantidadeDocumentos(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
        {
            return new DAL.DocumentoEletronicoLote(pConexao).QuantidadeDocumentos(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
        }

        public static void TrocaSituacao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
        {
            new DAL.DocumentoEletronicoLote(pConexao).TrocaSituacao(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
        }
    }
}
