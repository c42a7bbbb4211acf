/*
 * Builds the enviNFe lot for one lot number. GerarXml loads the lot's NF-e documents, writes the
 * lot header once and reads the emission type once for the whole lot. It then loads each
 * document's invoice and hands it to AdicionaNFe. AdicionaNFe loads the branch and items, derives
 * the numeric code and access key, appends one NFe with ide, emit, dest, det, totals and
 * transport, and records the key, issue date and waiting state on the lot's document. Problems
 * with single invoices are gathered in a shared StringBuilder instead of stopping the lot, so the
 * XML comes back together with the collected messages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.NFe
{
    using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

    /// <summary>
    /// The lot of NF-e (enviNFe 4.00) of a documentoeletronicolote, each NF-e made from its invoice
    /// (notafiscalsaida and its items) and its issuing branch. The access key is composed here and
    /// recorded on the invoice and on the lot's document.
    /// </summary>
    public class XmlLote : IXmlLote
    {
        private readonly PelvivioConnection conexao;
        private readonly IConfiguracao configuracao;

        public XmlLote(PelvivioConnection pConexao, IConfiguracao pConfiguracao)
        {
            conexao = pConexao;
            configuracao = pConfiguracao;
        }

        public RetornoGeracaoXml GerarXml(int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            RetornoGeracaoXml retorno = new RetornoGeracaoXml(FormaGeracaoXml.DrateVioVirtual);
            List<Types.DocumentoEletronicoLote_Documento> documentos = new DAL.DocumentoEletronicoLote_Documento(conexao)
                .SelectDocumentos(pGrupo, pEmpresa, pUF, (int)Types.Enums.TipoDocumento.NFe, pNumeroLote, null);
            // Only an empty lot stops early; unlike the MDF-e lot, any number of documents is
            // accepted.
            if (documentos.Count == 0)
            {
                retorno.MensagemErro = string.Format("O lote {0} não tem NF-e.", pNumeroLote);
                return retorno.RegistrarErros(conexao, pGrupo, pEmpresa);
            }

            XmlDocument xml = new XmlDocument();
            XmlElement lote = xml.CreateElement("enviNFe", Sefaz.Namespace(Types.Enums.TipoDocumento.NFe));
            lote.SetAttribute("versao", configuracao.Versao);
            xml.AppendChild(lote);
            XmlConsStatServ.Filho(lote, "idLote", pNumeroLote.ToString());
            // indSinc 0 asks SEFAZ to process the lot asynchronously.
            XmlConsStatServ.Filho(lote, "indSinc", "0");

            // Read once, so every NF-e in the lot carries the same tpEmis and the same value
            // inside its key.
            int tipoEmissao = Sefaz.TipoEmissao(conexao, Types.Enums.TipoDocumento.NFe, pGrupo, pEmpresa, pUF, pNumeroLote);
            StringBuilder erros = new StringBuilder();
            foreach (Types.DocumentoEletronicoLote_Documento documento in documentos)
            {
                Types.NotaFiscalSaida nota = new DAL.NotaFiscalSaida(conexao).Select(documento.Grupo, documento.Empresa, documento.FilialDocumento, documento.UnidadeDocumento,
                    documento.CnpjCpfCodigoEmissorDocumento, documento.DiferenciadorNumeroDocumento.GetValueOrDefault(), documento.SerieDocumento.GetValueOrDefault(), documento.NumeroSequenciaDocumento, null);
                if (!nota.HasRow)
                {
                    erros.AppendLine(string.Format("NF-e {0} série {1} da filial {2} não encontrada.", documento.NumeroSequenciaDocumento, documento.SerieDocumento, documento.FilialDocumento));
                    // A missing invoice is reported and skipped: it gets no NFe element, its
                    // document is not updated, and the remaining invoices still go in.
                    continue;
                }
                AdicionaNFe(lote, documento, nota, tipoEmissao, erros);
            }
            // The messages from all invoices, one per line, travel with the XML that was built.
            retorno.MensagemErro = erros.ToString();
            retorno.XmlGerado = xml;
            // RegistrarErros runs on this path whether or not any invoice failed.
            return retorno.RegistrarErros(conexao, pGrupo, pEmpresa);
        }

        private void AdicionaNFe(XmlElement pLote, Types.DocumentoEletronicoLote_Documento pDocumento, Types.NotaFiscalSaida pNota, int pTipoEmissao, StringBuilder pErros)
        {
            Types.Filial filial = new DAL.Filial(conexao).Select(pNota.Grupo, pNota.Empresa, pNota.Filial, null);
            List<Types.NotaFiscalSaida_Item> itens = new DAL.NotaFiscalSaida_Item(conexao).SelectItens(pNota.Grupo, pNota.Empresa, pNota.Filial, pNota.Unidade,
                pNota.CnpjCpfCodigoEmissor, pNota.DiferenciadorNumero, pNota.Serie, pNota.Numero);
            // An invoice without items is reported but still built: it gets no det, vProd 0.00,
            // and its document is still marked waiting.
            if (itens.Count == 0)
                pErros.AppendLine(string.Format("NF-e {0} série {1} não tem itens.", pNota.Numero, pNota.Serie));
            DateTime emissao = pNota.DtEmissao ?? DateTime.Now;
            // Uses the same formula as the MDF-e lot: number 123, series 1 gives 11078785, written
            // as cNF 11078785.
            int codigoNumerico = (int)((pNota.Numero * 7919L + pNota.Serie * 104729L + 10000019L) % 100000000L);
            string chave = Sefaz.ChaveAcesso(configuracao.CodigoIBGEEstado, emissao, filial.Cnpj, "55", pNota.Serie, pNota.Numero, pTipoEmissao, codigoNumerico);

            XmlElement nfe = XmlConsStatServ.Filho(pLote, "NFe", null);
            XmlElement info = XmlConsStatServ.Filho(nfe, "infNFe", null);
            info.SetAttribute("Id", "NFe" + chave);
            info.SetAttribute("versao", configuracao.Versao);

            XmlElement ide = XmlConsStatServ.Filho(info, "ide", null);
            XmlConsStatServ.Filho(ide, "cUF", configuracao.CodigoIBGEEstado.ToString("00"));
            XmlConsStatServ.Filho(ide, "cNF", codigoNumerico.ToString("00000000"));
            XmlConsStatServ.Filho(ide, "natOp", pNota.NaturezaOperacao);
            XmlConsStatServ.Filho(ide, "mod", "55");
            XmlConsStatServ.Filho(ide, "serie", pNota.Serie.ToString());
            XmlConsStatServ.Filho(ide, "nNF", pNota.Numero.ToString());
            XmlConsStatServ.Filho(ide, "dhEmi", Sefaz.DataHora(emissao));
            XmlConsStatServ.Filho(ide, "tpNF", "1");
            XmlConsStatServ.Filho(ide, "tpEmis", pTipoEmissao.ToString());
            // Everything from index 43 is the key's last digit, its check digit.
            XmlConsStatServ.Filho(ide, "cDV", chave.Substring(43));
            XmlConsStatServ.Filho(ide, "tpAmb", configuracao.AmbienteEmissao.GetXmlEnumValue());
            XmlConsStatServ.Filho(ide, "finNFe", "1");
            XmlConsStatServ.Filho(ide, "procEmi", "0");
            XmlConsStatServ.Filho(ide, "verProc", "DrateVio");

            XmlElement emit = XmlConsStatServ.Filho(info, "emit", null);
            // Digits only, padded with zeros on the left to 14.
            XmlConsStatServ.Filho(emit, "CNPJ", Sefaz.SomenteNumeros(filial.Cnpj).PadLeft(14, '0'));
            XmlConsStatServ.Filho(emit, "xNome", filial.Descricao);

            XmlElement dest = XmlConsStatServ.Filho(info, "dest", null);
            string destinatario = Sefaz.SomenteNumeros(pNota.CnpjCpfDestinatario);
            // The recipient's document is reduced to digits: exactly 11 digits are sent as CPF,
            // and any other length is sent as CNPJ without padding.
            XmlConsStatServ.Filho(dest, destinatario.Length == 11 ? "CPF" : "CNPJ", destinatario);
            XmlConsStatServ.Filho(dest, "xNome", pNota.NomeDestinatario);

            decimal totalProdutos = 0;
            foreach (Types.NotaFiscalSaida_Item item in itens)
            {
                XmlElement det = XmlConsStatServ.Filho(info, "det", null);
                // nItem comes from the stored item number, not from the position in the loop.
                det.SetAttribute("nItem", item.Item.ToString());
                XmlElement prod = XmlConsStatServ.Filho(det, "prod", null);
                XmlConsStatServ.Filho(prod, "cProd", item.CodigoProduto);
                XmlConsStatServ.Filho(prod, "xProd", item.Descricao);
                XmlConsStatServ.Filho(prod, "NCM", item.NCM);
                XmlConsStatServ.Filho(prod, "CFOP", item.CFOP);
                XmlConsStatServ.Filho(prod, "uCom", item.UnidadeMedida);
                // Quantity is written with 4 decimal places; prices and totals are written with 2.
                XmlConsStatServ.Filho(prod, "qCom", Sefaz.Valor(item.Quantidade, 4));
                XmlConsStatServ.Filho(prod, "vUnCom", Sefaz.Valor(item.ValorUnitario, 2));
                XmlConsStatServ.Filho(prod, "vProd", Sefaz.Valor(item.ValorTotal, 2));
                // Raw item totals are summed and rounded only when written; items of 10.00 and
                // 5.50 give vProd 15.50.
                totalProdutos += item.ValorTotal;
            }

            XmlElement total = XmlConsStatServ.Filho(XmlConsStatServ.Filho(info, "total", null), "ICMSTot", null);
            XmlConsStatServ.Filho(total, "vProd", Sefaz.Valor(totalProdutos, 2));
            // vNF is the invoice's own total when set, otherwise the item sum, so it can differ
            // from vProd.
            XmlConsStatServ.Filho(total, "vNF", Sefaz.Valor(pNota.ValorTotal ?? totalProdutos, 2));
            XmlConsStatServ.Filho(XmlConsStatServ.Filho(info, "transp", null), "modFrete", "9");

            // The key goes to the invoice and to the lot's document, which then wait for SEFAZ's answer.
            pDocumento.ChaveAcesso = chave;
            pDocumento.DtEmissaoDocumento = emissao;
            pDocumento.Situacao = (int)Types.DocumentoEletronicoLote_Documento.eSituacao.AGUARDANDO;
            // The lot's document is saved first, and the electronic-document state is then set
            // from that same object, which needs Situacao assigned above.
            new DAL.DocumentoEletronicoLote_Documento(conexao).Update(pDocumento);
            new DAL.DocumentoEletronico(conexao).AtualizaSituacao((int)Types.Enums.TipoDocumento.NFe, pDocumento, pDocumento.Situacao.Value, null);
        }
    }
}
