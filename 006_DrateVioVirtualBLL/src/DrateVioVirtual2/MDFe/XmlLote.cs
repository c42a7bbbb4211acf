/*
 * Builds the MDF-e send lot for one lot number. It loads the lot's MDF-e documents and requires
 * exactly one. It then loads that document's manifest and the manifest's branch, derives the
 * numeric code and access key, and writes the enviMDFe tree with idLote, ide and emit. Only after
 * the tree is complete does it stamp the key, issue date and waiting state on the lot's document
 * and push that state through DocumentoEletronico. Any failure before that point returns through
 * RegistrarErros with no XML and no record changed.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.MDFe
{
    /// <summary>
    /// The lot of an MDF-e (enviMDFe, in the configuration's layout version; SEFAZ takes one MDF-e a
    /// lot) of a documentoeletronicolote, made from its manifest (manifestoeletronico: the states where
    /// the trip starts and ends) and its issuing branch. The access key is composed here and recorded
    /// on the manifest and on the lot's document.
    /// </summary>
    public class XmlLote : IXmlLote
    {
        /// <summary>
        /// Every DAL in GerarXml is built on this same connection, so the reads and the two updates
        /// at the end run on it together.
        /// </summary>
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
                .SelectDocumentos(pGrupo, pEmpresa, pUF, (int)Types.Enums.TipoDocumento.MDFe, pNumeroLote, null);
            // Both zero and several documents stop here; a lot holding 2 MDF-e returns the message
            // with count 2 and builds nothing.
            if (documentos.Count != 1)
            {
                retorno.MensagemErro = string.Format("O lote {0} tem {1} MDF-e; a SEFAZ recebe um por lote.", pNumeroLote, documentos.Count);
                return retorno.RegistrarErros(conexao, pGrupo, pEmpresa);
            }
            Types.DocumentoEletronicoLote_Documento documento = documentos[0];
            Types.ManifestoEletronico manifesto = new DAL.ManifestoEletronico(conexao).Select(documento.Grupo, documento.Empresa, documento.FilialDocumento, documento.UnidadeDocumento,
                documento.DiferenciadorNumeroDocumento.GetValueOrDefault(), documento.SerieDocumento.GetValueOrDefault(), documento.NumeroSequenciaDocumento);
            if (!manifesto.HasRow)
            {
                retorno.MensagemErro = string.Format("MDF-e {0} série {1} da filial {2} não encontrado.", documento.NumeroSequenciaDocumento, documento.SerieDocumento, documento.FilialDocumento);
                return retorno.RegistrarErros(conexao, pGrupo, pEmpresa);
            }

            Types.Filial filial = new DAL.Filial(conexao).Select(manifesto.Grupo, manifesto.Empresa, manifesto.Filial, null);
            // A null issue date falls back to the current time, and this one value feeds the key,
            // dhEmi and the document, so the three always match.
            DateTime emissao = manifesto.DtEmissao ?? DateTime.Now;
            // The multiplications are done in long before the modulo so large numbers cannot
            // overflow int. Example: number 123, series 1 gives 123*7919 + 104729 + 10000019 =
            // 11078785, already below 10^8, so cMDF is 11078785; the same manifest always yields
            // the same code.
            int codigoNumerico = (int)((manifesto.Numero * 7919L + manifesto.Serie * 104729L + 10000019L) % 100000000L);
            // Model 58 and emission type 1 are passed into the key here and written again as mod
            // and tpEmis below; changing one without the other makes the key disagree with ide.
            string chave = Sefaz.ChaveAcesso(configuracao.CodigoIBGEEstado, emissao, filial.Cnpj, "58", manifesto.Serie, manifesto.Numero, 1, codigoNumerico);

            XmlDocument xml = new XmlDocument();
            XmlElement lote = xml.CreateElement("enviMDFe", Sefaz.Namespace(Types.Enums.TipoDocumento.MDFe));
            lote.SetAttribute("versao", configuracao.Versao);
            xml.AppendChild(lote);
            XmlConsStatServ.Filho(lote, "idLote", pNumeroLote.ToString());
            XmlElement info = XmlConsStatServ.Filho(XmlConsStatServ.Filho(lote, "MDFe", null), "infMDFe", null);
            info.SetAttribute("Id", "MDFe" + chave);
            info.SetAttribute("versao", configuracao.Versao);

            XmlElement ide = XmlConsStatServ.Filho(info, "ide", null);
            XmlConsStatServ.Filho(ide, "cUF", configuracao.CodigoIBGEEstado.ToString("00"));
            XmlConsStatServ.Filho(ide, "tpAmb", configuracao.AmbienteEmissao.GetXmlEnumValue());
            XmlConsStatServ.Filho(ide, "tpEmit", "1");
            XmlConsStatServ.Filho(ide, "mod", "58");
            XmlConsStatServ.Filho(ide, "serie", manifesto.Serie.ToString());
            XmlConsStatServ.Filho(ide, "nMDF", manifesto.Numero.ToString());
            XmlConsStatServ.Filho(ide, "cMDF", codigoNumerico.ToString("00000000"));
            // Everything from index 43 is the last digit of the 44-digit key, its check digit.
            XmlConsStatServ.Filho(ide, "cDV", chave.Substring(43));
            XmlConsStatServ.Filho(ide, "modal", "1");
            XmlConsStatServ.Filho(ide, "dhEmi", Sefaz.DataHora(emissao));
            XmlConsStatServ.Filho(ide, "tpEmis", "1");
            XmlConsStatServ.Filho(ide, "procEmi", "0");
            XmlConsStatServ.Filho(ide, "verProc", "DrateVio");
            XmlConsStatServ.Filho(ide, "UFIni", manifesto.UfInicio);
            XmlConsStatServ.Filho(ide, "UFFim", manifesto.UfFim);

            XmlElement emit = XmlConsStatServ.Filho(info, "emit", null);
            // Punctuation is stripped and zeros are padded on the left to 14 digits, so a CNPJ
            // stored without leading zeros still fills the field.
            XmlConsStatServ.Filho(emit, "CNPJ", Sefaz.SomenteNumeros(filial.Cnpj).PadLeft(14, '0'));
            XmlConsStatServ.Filho(emit, "xNome", filial.Descricao);

            // The key goes to the manifest and to the lot's document, which then wait for SEFAZ's answer.
            documento.ChaveAcesso = chave;
            documento.DtEmissaoDocumento = emissao;
            documento.Situacao = (int)Types.DocumentoEletronicoLote_Documento.eSituacao.AGUARDANDO;
            // The lot's document is saved first, and the electronic-document state is then set
            // from that same object; Situacao must already be assigned because its Value is read
            // here.
            new DAL.DocumentoEletronicoLote_Documento(conexao).Update(documento);
            new DAL.DocumentoEletronico(conexao).AtualizaSituacao((int)Types.Enums.TipoDocumento.MDFe, documento, documento.Situacao.Value, null);
            retorno.XmlGerado = xml;
            return retorno;
        }
    }
}
