using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>Freight bills: the automatic print listing and its printed mark, a period's bills and their BelreRen (TSKP) export.</summary>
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

        /// <summary>
        /// The bills the unit (0: every filial or unidade) issued from <paramref name="pDataInicial"/> to
        /// <paramref name="pDataFinal"/> (whole days): of the client (its CNPJ/CPF as the party the filter
        /// names; empty: every client), of the invoice (0: any), the cancelled ones too when asked for,
        /// only CT-e when <paramref name="pSomenteEletronicos"/>.
        /// </summary>
        public static IList<Types.Conhecimento> BuscaDocumentosEmitidosPeriodo(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade,
                                                                               DateTime pDataInicial, DateTime pDataFinal, string pCnpjCliente, Types.Enums.FiltroCnpj pFiltroCliente,
                                                                               long pSequenciaFatura, bool pListarCancelados, bool pSomenteEletronicos)
        {
            return new DAL.Conhecimento(pConexao).BuscaDocumentosEmitidosPeriodo(pGrupo, pEmpresa, pFilial, pUnidade, pDataInicial, pDataFinal, pCnpjCliente,
                                                                                pFiltroCliente, pSequenciaFatura, pListarCancelados, pSomenteEletronicos);
        }

        /// <summary>
        /// The bill as the payload of the customer BelreRen's interface MI_OB_VendorSystems_VendorTruck
        /// (DT_ErpSD_VendorTruck, one RECORDSET/SEGMENTO01): the export (date, time, system), the truck of
        /// its last manifest, the carrier's CNPJ and the bill (number, issue, parties, series, its CT-e key,
        /// whether a CT-e and in contingency, freight, ICMS, weight, volumes, goods' value), one SEGMENTO02
        /// per invoice it carries (the bill's key again, the invoice's number, date, series, NF-e key,
        /// value, weight) with its goods as a SEGMENTO03. The batch's log lists what is missing (empty when
        /// the payload is complete); the batch (layout 0: the interface has none) is recorded, numbered, with
        /// its log lines; the payload is built as far as the data go.
        /// </summary>
        public static Types.LoteExportacaoEdi GerarBelreRenEDI(PelvivioConnection pConexao, out string pXml, int pGrupo, int pEmpresa, int pFilial, int pUnidade,
                                                                 int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            Types.LoteExportacaoEdi lote = new Types.LoteExportacaoEdi { Grupo = pGrupo, Empresa = pEmpresa, EdiExportacao = 0, DtInc = DateTime.Now };
            pXml = null;
            string documento = string.Format("(6 {0}/{1}/{2}/{3}/{4}/{5}/{6})", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            Types.BelreRen.ConhecimentoBelreRen cte = new DAL.Conhecimento(pConexao).SelectBelreRen(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            if (cte == null)
            {
                Registrar(lote, "Conhecimento não encontrado.", documento);
                new LoteExportacaoEdi(pConexao).Registrar(lote);
                return lote;
            }
            bool eletronico = cte.EmissaoEletronica == 1;
            if (string.IsNullOrWhiteSpace(cte.CnpjTransportador))
                Registrar(lote, "CNPJ da filial emissora não informado.", documento);
            if (string.IsNullOrWhiteSpace(cte.Remetente))
                Registrar(lote, "Remetente não informado.", documento);
            if (string.IsNullOrWhiteSpace(cte.Destinatario))
                Registrar(lote, "Destinatário não informado.", documento);
            if (!cte.DtEmissao.HasValue)
                Registrar(lote, "Data de emissão não informada.", documento);
            if (eletronico && cte.SituacaoCTe == 7)
                Registrar(lote, "CT-e cancelado.", documento);
            else if (eletronico && (cte.SituacaoCTe != 3 || string.IsNullOrWhiteSpace(cte.ChaveAcessoCTe)))
                Registrar(lote, "CT-e não autorizado pela SEFAZ.", documento);
            if (cte.NotasFiscais.Count == 0)
                Registrar(lote, "O conhecimento não possui notas fiscais.", documento);

            DateTime agora = DateTime.Now;
            DateTime emissao = cte.DtEmissao ?? agora;
            string chave = eletronico ? cte.ChaveAcessoCTe : null;
            // The emission type (tpEmis) is the 35th digit of the key: 1 normal, any other a contingency.
            string contingencia = chave != null && chave.Length == 44 && chave[34] != '1' ? "X" : null;
            Func<XElement[]> documentoCTe = () => new[]
            {
                Elemento("NCTRC", cte.Numero), Elemento("DTCTRC", emissao.ToString("yyyyMMdd")), Elemento("HRCTRC", emissao.ToString("HHmmss")),
                Elemento("REMET", cte.Remetente), Elemento("DESTI", cte.Destinatario), Elemento("PREFNOCT", cte.Serie), Elemento("CHECODCT", chave),
                Elemento("NFECT", eletronico ? "X" : null), Elemento("NFENUMCT", eletronico ? cte.Numero.ToString("D9") : null),
                Elemento("NFESRVCT", eletronico ? cte.Serie.ToString("D3") : null), Elemento("CONTINGCT", contingencia)
            };
            XElement segmento01 = new XElement("SEGMENTO01",
                Elemento("CREDAT", agora.ToString("yyyyMMdd")), Elemento("CRETIM", agora.ToString("HHmmss")), Elemento("EXSYS", "DRATEVIO"),
                Elemento("MODAL", "01"), Elemento("PLCAR", cte.PlacaVeiculo), Elemento("PLCAV", cte.PlacaCarreta), Elemento("STCD1", cte.CnpjTransportador),
                documentoCTe(), Elemento("VLCTRC", cte.ValorTotalPrestacao), Elemento("TXCTRC", cte.ValorIcms), Elemento("TBGEW", cte.Peso),
                Elemento("GEWEI", cte.Peso.HasValue ? "KG" : null), Elemento("NTTNF", cte.NotasFiscais.Count), Elemento("NFVOL", cte.Quantidade),
                Elemento("VLTOT", cte.ValorMercadoria),
                cte.NotasFiscais.Select(nf => new XElement("SEGMENTO02",
                    documentoCTe(), Elemento("STCD1", cte.CnpjTransportador), Elemento("NFNUM", nf.NumeroNotaFiscal),
                    Elemento("DOCDAT", nf.DtEmissaoNotaFiscal.HasValue ? nf.DtEmissaoNotaFiscal.Value.ToString("yyyyMMdd") : null),
                    Elemento("PREFNO", nf.SerieNotaFiscal), Elemento("CHECOD", nf.ChaveAcessoNFe),
                    Elemento("NFE", string.IsNullOrWhiteSpace(nf.ChaveAcessoNFe) ? null : "X"),
                    Elemento("NFENUM", string.IsNullOrWhiteSpace(nf.ChaveAcessoNFe) ? null : nf.NumeroNotaFiscal.ToString("D9")),
                    Elemento("NFESRV", string.IsNullOrWhiteSpace(nf.ChaveAcessoNFe) ? null : nf.SerieNotaFiscal),
                    Elemento("NFTOT", nf.ValorTotal), Elemento("BRGEW", UnidadeMedida(nf) != null ? (object)nf.QuantidadeMercadoriaEmbarque : null),
                    Elemento("GEWEI", UnidadeMedida(nf)), Elemento("NTTIT", 1),
                    new XElement("SEGMENTO03", Elemento("NFNUM", nf.NumeroNotaFiscal), Elemento("ITMNUM", 1), Elemento("MAKTX", nf.EspecieMercadoria),
                        Elemento("MENGE", nf.QuantidadeMercadoriaEmbarque), Elemento("MEINS", UnidadeMedida(nf)), Elemento("NETWR", nf.ValorTotal)))));

            // The payload's type as its own document (what Serializacao.DeSerialize of the proxy type reads): its root and
            // elements unqualified; the proxy puts it in the message's namespace.
            pXml = new XElement("DT_ErpSD_VendorTruck", new XElement("RECORDSET", segmento01)).ToString();
            new LoteExportacaoEdi(pConexao).Registrar(lote);
            return lote;
        }

        /// <summary>The unit of the invoice's goods as the payload has it: 1 TO (tonnes), 2 KG, else none.</summary>
        private static string UnidadeMedida(Types.BelreRen.NotaFiscalBelreRen pNotaFiscal)
        {
            return pNotaFiscal.UnidadeMedidaMercadoria == 1 ? "TO" : pNotaFiscal.UnidadeMedidaMercadoria == 2 ? "KG" : null;
        }

        /// <summary>An unqualified element with its value (numbers as XML numbers), or null (left out) when it has none.</summary>
        private static XElement Elemento(string pNome, object pValor)
        {
            string valor = pValor is decimal ? XmlConvert.ToString((decimal)pValor) : Convert.ToString(pValor, CultureInfo.InvariantCulture);
            return string.IsNullOrWhiteSpace(valor) ? null : new XElement(pNome, valor.Trim());
        }

        /// <summary>Adds a line to the batch's log: what is missing and about which bill.</summary>
        private static void Registrar(Types.LoteExportacaoEdi pLote, string pDescricao, string pComplemento)
        {
            pLote.ChildLog.Add(new Types.LoteExportacaoEdi_Log
            {
                Grupo = pLote.Grupo, Empresa = pLote.Empresa, SequenciaLog = pLote.ChildLog.Count + 1,
                Descricao = pDescricao, Complemento = pComplemento, Mensagem = pDescricao + " " + pComplemento
            });
        }
    }
}
