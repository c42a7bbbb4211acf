/*
 * Builds the enviCTe lot XML for one documentoeletronicolote of CT-e. It reads the lot's documents
 * and loads each one's freight bill. A bill that is missing is reported and skipped, and each bill
 * that exists adds one CTe element. For each CT-e it builds the access key from the state code,
 * the emission date, the branch CNPJ, series, number, emission type and a code worked out from
 * number and series. It writes that key into the XML and saves it on the lot entry, which is
 * marked AGUARDANDO in both tables. Errors end up in the RetornoGeracaoXml and are recorded
 * through RegistrarErros.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.CTe
{
    /// <summary>
    /// The lot of CT-e (enviCTe, in the configuration's layout version) of a documentoeletronicolote,
    /// each CT-e made from its freight bill (conhecimento: sender, recipient) and its issuing branch.
    /// The access key is composed here and recorded on the freight bill and on the lot's document.
    /// </summary>
    public class XmlLote : IXmlLote
    {
        /// <summary>
        /// Both fields are set once in the constructor and used by every document of the lot.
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
            // Passing null as the column list asks the DAL for its default columns.
            List<Types.DocumentoEletronicoLote_Documento> documentos = new DAL.DocumentoEletronicoLote_Documento(conexao)
                .SelectDocumentos(pGrupo, pEmpresa, pUF, (int)Types.Enums.TipoDocumento.CTe, pNumeroLote, null);
            // An empty lot produces no XML at all, only the error message, recorded through
            // RegistrarErros.
            if (documentos.Count == 0)
            {
                retorno.MensagemErro = string.Format("O lote {0} não tem CT-e.", pNumeroLote);
                return retorno.RegistrarErros(conexao, pGrupo, pEmpresa);
            }

            XmlDocument xml = new XmlDocument();
            XmlElement lote = xml.CreateElement("enviCTe", Sefaz.Namespace(Types.Enums.TipoDocumento.CTe));
            // The root's versao attribute and every infCte's versao both come from
            // configuracao.Versao, so they always agree.
            lote.SetAttribute("versao", configuracao.Versao);
            xml.AppendChild(lote);
            XmlConsStatServ.Filho(lote, "idLote", pNumeroLote.ToString());

            // One emission type is looked up for the whole lot and used in every key and tpEmis.
            int tipoEmissao = Sefaz.TipoEmissao(conexao, Types.Enums.TipoDocumento.CTe, pGrupo, pEmpresa, pUF, pNumeroLote);
            StringBuilder erros = new StringBuilder();
            // A document whose freight bill is not found only adds a line to erros. The others are
            // still added to the lot, so the result can carry both XML and errors.
            foreach (Types.DocumentoEletronicoLote_Documento documento in documentos)
            {
                Types.Conhecimento conhecimento = new DAL.Conhecimento(conexao).Select(documento.Grupo, documento.Empresa, documento.FilialDocumento, documento.UnidadeDocumento,
                    documento.DiferenciadorNumeroDocumento.GetValueOrDefault(), documento.SerieDocumento.GetValueOrDefault(), documento.NumeroSequenciaDocumento, null);
                if (!conhecimento.HasRow)
                {
                    erros.AppendLine(string.Format("CT-e {0} série {1} da filial {2} não encontrado.", documento.NumeroSequenciaDocumento, documento.SerieDocumento, documento.FilialDocumento));
                    continue;
                }
                AdicionaCTe(lote, documento, conhecimento, tipoEmissao);
            }
            // MensagemErro is set even when erros is empty, and XmlGerado is always set from this
            // point on.
            retorno.MensagemErro = erros.ToString();
            retorno.XmlGerado = xml;
            return retorno.RegistrarErros(conexao, pGrupo, pEmpresa);
        }

        private void AdicionaCTe(XmlElement pLote, Types.DocumentoEletronicoLote_Documento pDocumento, Types.Conhecimento pConhecimento, int pTipoEmissao)
        {
            Types.Filial filial = new DAL.Filial(conexao).Select(pConhecimento.Grupo, pConhecimento.Empresa, pConhecimento.Filial, null);
            // When the bill has no emission date, the current time is used. The same value goes
            // into the key, dhEmi and the lot entry's DtEmissaoDocumento.
            DateTime emissao = pConhecimento.DtEmissao ?? DateTime.Now;
            // The number depends only on number and series, so building the same bill again gives
            // the same value. For number 100 and series 1: 791900 + 104729 + 10000019 = 10896648,
            // which stays below 100000000 and is written as the 8-digit "10896648". The arithmetic
            // is in long, so it does not overflow before the modulo.
            int codigoNumerico = (int)((pConhecimento.Numero * 7919L + pConhecimento.Serie * 104729L + 10000019L) % 100000000L);
            // "57" is passed to the key and also written below as mod, so the two always agree.
            string chave = Sefaz.ChaveAcesso(configuracao.CodigoIBGEEstado, emissao, filial.Cnpj, "57", pConhecimento.Serie, pConhecimento.Numero, pTipoEmissao, codigoNumerico);

            XmlElement cte = XmlConsStatServ.Filho(pLote, "CTe", null);
            XmlElement info = XmlConsStatServ.Filho(cte, "infCte", null);
            // The Id is "CTe" followed by the key.
            info.SetAttribute("Id", "CTe" + chave);
            info.SetAttribute("versao", configuracao.Versao);

            XmlElement ide = XmlConsStatServ.Filho(info, "ide", null);
            XmlConsStatServ.Filho(ide, "cUF", configuracao.CodigoIBGEEstado.ToString("00"));
            XmlConsStatServ.Filho(ide, "cCT", codigoNumerico.ToString("00000000"));
            XmlConsStatServ.Filho(ide, "mod", "57");
            XmlConsStatServ.Filho(ide, "serie", pConhecimento.Serie.ToString());
            XmlConsStatServ.Filho(ide, "nCT", pConhecimento.Numero.ToString());
            XmlConsStatServ.Filho(ide, "dhEmi", Sefaz.DataHora(emissao));
            XmlConsStatServ.Filho(ide, "tpEmis", pTipoEmissao.ToString());
            // cDV copies the key's last character (from index 43 of the 44-character key), so it
            // always matches the check digit that Sefaz.ChaveAcesso computed.
            XmlConsStatServ.Filho(ide, "cDV", chave.Substring(43));
            XmlConsStatServ.Filho(ide, "tpAmb", configuracao.AmbienteEmissao.GetXmlEnumValue());
            XmlConsStatServ.Filho(ide, "tpCTe", "0");
            XmlConsStatServ.Filho(ide, "procEmi", "0");
            XmlConsStatServ.Filho(ide, "verProc", "DrateVio");
            XmlConsStatServ.Filho(ide, "modal", "01");
            XmlConsStatServ.Filho(ide, "tpServ", "0");

            XmlElement emit = XmlConsStatServ.Filho(info, "emit", null);
            // The branch CNPJ is stripped to digits and left-padded with zeros to 14.
            XmlConsStatServ.Filho(emit, "CNPJ", Sefaz.SomenteNumeros(filial.Cnpj).PadLeft(14, '0'));
            XmlConsStatServ.Filho(emit, "xNome", filial.Descricao);
            // The sender and the recipient each get their own element under infCte.
            Participante(info, "rem", pConhecimento.Remetente);
            Participante(info, "dest", pConhecimento.Destinatario);

            // The key goes to the freight bill and to the lot's document, which then wait for SEFAZ's answer.
            pDocumento.ChaveAcesso = chave;
            // Situacao is set on the object before both updates, so the lot entry and
            // DocumentoEletronico receive the same AGUARDANDO value.
            pDocumento.DtEmissaoDocumento = emissao;
            pDocumento.Situacao = (int)Types.DocumentoEletronicoLote_Documento.eSituacao.AGUARDANDO;
            new DAL.DocumentoEletronicoLote_Documento(conexao).Update(pDocumento);
            new DAL.DocumentoEletronico(conexao).AtualizaSituacao((int)Types.Enums.TipoDocumento.CTe, pDocumento, pDocumento.Situacao.Value, null);
        }

        /// <summary>A party of the freight (sender, recipient) by its CNPJ or CPF.</summary>
        private static void Participante(XmlElement pInfo, string pNome, string pCnpjCpf)
        {
            // An 11-digit number is written as CPF and any other length as CNPJ. Unlike the
            // emitter's CNPJ, it is written without padding.
            string numero = Sefaz.SomenteNumeros(pCnpjCpf);
            XmlConsStatServ.Filho(XmlConsStatServ.Filho(pInfo, pNome, null), numero.Length == 11 ? "CPF" : "CNPJ", numero);
        }
    }
}
