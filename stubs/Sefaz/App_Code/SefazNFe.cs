// Stand-in for SEFAZ's NF-e 4.00 web services (layout 4.00, namespace http://www.portalfiscal.inf.br/nfe):
// the work of each service, as SEFAZ's manual (Manual de Orientacao do Contribuinte) describes it, done from
// the request and from the records of earlier requests (SefazRegistros), never with a fixed answer:
//   NFeAutorizacao4        enviNFe      -> retEnviNFe      103 + receipt (indSinc 0) or 104 + protNFe (indSinc 1)
//   NFeRetAutorizacao4     consReciNFe  -> retConsReciNFe  104 + one protNFe per NF-e of the lot, 106 unknown
//   NFeConsultaProtocolo4  consSitNFe   -> retConsSitNFe   100 / 101 (+ procEventoNFe) / 217
//   NFeStatusServico4      consStatServ -> retConsStatServ 107
//   NFeInutilizacao4       inutNFe      -> retInutNFe      102 / 563 / 256 / 241 / ...
//   NFeRecepcaoEvento4     envEvento    -> retEnvEvento    128 + retEvento 135 / 573 / 222 / 217 / ...
// The event logic (RecepcaoEvento, ProcessarEvento) takes the event types of its service (SefazServicoEventoNFe):
// NFeRecepcaoEvento4 the emitter's cancellation and correction letter; the pre-4.00 RecepcaoEvento at the state
// and at the Ambiente Nacional (the recipient's manifestation) hand their lots here too (SefazRecepcaoEvento).
// Texts are SEFAZ's, without accents, as the national environment writes them. The same services answer under
// the virtual contingency addresses (/SVC-AN/NFe/, /SVC-RS/NFe/) from the same records; verAplic names the
// authoriser that served the call (SEFAZ_STANDIN_4.00, SVC-AN_STANDIN_4.00, SVC-RS_STANDIN_4.00) and so does the
// type digit of the receipts and protocols it issues (SefazChamada).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace DrateVio.Stubs.Sefaz
{
    /// <summary>
    /// Serves each NF-e 4.00 operation by turning the request body into an XmlDocument and
    /// dispatching on the service name to a handler. The zipped authorisation arrives as Base64
    /// GZip; any other request uses the first element of the message, parsed with DTDs prohibited.
    /// Each handler runs its checks in a fixed order and answers with the first rejection it meets.
    /// Handlers that read or write records do so inside SefazRegistros.Travado. Those records tie
    /// the services together: an authorised NF-e is what protocol queries, cancellations and
    /// correction letters find, and a recorded number and an inutilised range each block the other.
    /// The public Atender sets the thread-static call, which supplies verAplic and the authoriser
    /// digit, and clears it afterwards.
    /// </summary>
    public static class SefazNFe
    {
        public static readonly XNamespace N = SefazValidacao.Nfe;
        /// <summary>The call being served (set by Atender for the thread that serves it).</summary>
        [ThreadStatic]
        private static SefazChamada chamada;

        /// <summary>verAplic of the answers: the authoriser that served the call, and the layout version.</summary>
        public static string VerAplic
        {
            get
            {
                SefazChamada c = chamada ?? new SefazChamada(null);
                return c.VerAplic(c.VersaoServico ?? Versao);
            }
        }

        /// <summary>The type digit of the authoriser in the receipts and protocols it issues.</summary>
        private static string TipoAutorizador
        {
            get { return (chamada ?? new SefazChamada(null)).TipoAutorizador; }
        }
        public const string Versao = "4.00";
        public const string VersaoEvento = "1.00";

        /// <summary>Largest message SEFAZ takes (500 KB).</summary>
        public const int TamanhoMaximo = 500 * 1024;

        /// <summary>
        /// Serves one operation. <paramref name="mensagem"/> is the body element of the SOAP request
        /// (nfeDadosMsg with the document, or nfeDadosMsgZip with its compressed text); the result is the
        /// document that goes inside nfeResultMsg.
        /// </summary>
        public static XElement Atender(string servico, string operacao, XmlElement mensagem, int tamanho, SefazChamada pChamada)
        {
            chamada = pChamada;
            try
            {
                return Atender(servico, operacao, mensagem, tamanho);
            }
            finally
            {
                chamada = null;
            }
        }

        private static XElement Atender(string servico, string operacao, XmlElement mensagem, int tamanho)
        {
            XmlDocument documento = null;
            if (operacao == "nfeAutorizacaoLoteZip")
            {
                string texto;
                try
                {
                    texto = Descompactar(mensagem.InnerText);
                }
                catch (Exception ex)
                {
                    return RetEnviNFe(null, null, 416, "Rejeicao: Falha na descompactacao da area de dados [" + ex.Message + "]", SefazValidacao.Agora());
                }
                try
                {
                    documento = Carregar(texto);
                }
                catch (XmlException ex)
                {
                    return RetEnviNFe(null, null, 243, "Rejeicao: XML Mal Formado [" + ex.Message + "]", SefazValidacao.Agora());
                }
            }
            else
            {
                XmlElement dados = SefazValidacao.PrimeiroElemento(mensagem);
                if (dados != null)
                {
                    // The document as the sender built it, without the envelope's namespaces.
                    documento = Carregar(dados.OuterXml);
                }
            }

            switch (servico)
            {
                case "NFeAutorizacao4":
                    return Autorizacao(documento, tamanho);
                case "NFeRetAutorizacao4":
                    return RetAutorizacao(documento);
                case "NFeConsultaProtocolo4":
                    return ConsultaProtocolo(documento);
                case "NFeStatusServico4":
                    return StatusServico(documento);
                case "NFeInutilizacao4":
                    return Inutilizacao(documento);
                case "NFeRecepcaoEvento4":
                    return RecepcaoEvento(documento, EventosNFe4);
                case "RecepcaoEvento":
                    return SefazRecepcaoEvento.Atender(documento, chamada);
            }
            throw new ArgumentException("Servico desconhecido: " + servico);
        }

        public static XmlDocument Carregar(string xml)
        {
            XmlDocument documento = new XmlDocument();
            documento.PreserveWhitespace = true;
            documento.XmlResolver = null;
            XmlReaderSettings configuracao = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (XmlReader leitor = XmlReader.Create(new StringReader(xml), configuracao))
            {
                documento.Load(leitor);
            }
            return documento;
        }

        /// <summary>
        /// The text of nfeDadosMsgZip: Base64 of GZip data, either as the project's Recepcao.Compacta
        /// writes it (a 4-byte little-endian length of the XML, then the GZip stream) or plain GZip
        /// (SEFAZ's own form).
        /// </summary>
        public static string Descompactar(string base64)
        {
            byte[] dados = Convert.FromBase64String(base64.Trim());
            int inicio;
            if (dados.Length >= 2 && dados[0] == 0x1f && dados[1] == 0x8b)
            {
                inicio = 0;
            }
            else if (dados.Length >= 6 && dados[4] == 0x1f && dados[5] == 0x8b)
            {
                inicio = 4;
            }
            else
            {
                throw new InvalidDataException("o conteudo nao e GZip");
            }
            using (MemoryStream entrada = new MemoryStream(dados, inicio, dados.Length - inicio))
            using (GZipStream zip = new GZipStream(entrada, CompressionMode.Decompress))
            using (MemoryStream saida = new MemoryStream())
            {
                zip.CopyTo(saida);
                string texto = Encoding.UTF8.GetString(saida.ToArray()).TrimEnd('\0');
                if (texto.Length > 0 && texto[0] == '\uFEFF')
                {
                    texto = texto.Substring(1);
                }
                return texto;
            }
        }

        private static XElement E(string nome, params object[] conteudo)
        {
            return new XElement(N + nome, conteudo);
        }

        /// <summary>An element only when its value is known (null leaves it out).</summary>
        private static XElement Opcional(string nome, string valor)
        {
            return valor == null ? null : E(nome, valor);
        }

        /// <summary>The request's tpAmb (1 or 2); failing that, the first tpAmb of the document; else homologacao.</summary>
        private static string Ambiente(string tpAmb, XmlDocument documento)
        {
            if (tpAmb == "1" || tpAmb == "2")
            {
                return tpAmb;
            }
            string outro = SefazValidacao.PrimeiroTexto(documento, "tpAmb");
            return outro == "1" || outro == "2" ? outro : "2";
        }

        private static string Motivo(string texto, string detalhe)
        {
            return detalhe == null ? texto : texto + " [" + detalhe + "]";
        }

        // =====================================================================================
        // NFeAutorizacao4: enviNFe -> retEnviNFe
        // =====================================================================================

        private static XElement RetEnviNFe(string tpAmb, string cUF, int cStat, string xMotivo, string dhRecbto, params object[] resto)
        {
            return E("retEnviNFe", new XAttribute("versao", Versao),
                E("tpAmb", tpAmb ?? "2"),
                E("verAplic", VerAplic),
                E("cStat", cStat),
                E("xMotivo", xMotivo),
                SefazValidacao.Uf(cUF) ? E("cUF", cUF) : null,
                E("dhRecbto", dhRecbto),
                resto);
        }

        private static XElement Autorizacao(XmlDocument documento, int tamanho)
        {
            string dhRecbto = SefazValidacao.Agora();
            XmlElement enviNFe = documento == null ? null : documento.DocumentElement;
            List<XmlElement> nfes = SefazValidacao.Filhos(enviNFe, "NFe");
            XmlElement ide = SefazValidacao.Filho(SefazValidacao.Filho(nfes.Count > 0 ? nfes[0] : null, "infNFe"), "ide");
            string tpAmb = Ambiente(SefazValidacao.Texto(ide, "tpAmb"), documento);
            string cUF = SefazValidacao.Texto(ide, "cUF") ?? SefazValidacao.PrimeiroTexto(documento, "cUF");
            const string falhaLote = "Rejeicao: Falha no Schema XML do lote de NFe";

            if (enviNFe == null)
            {
                return RetEnviNFe(tpAmb, cUF, 225, Motivo(falhaLote, "nfeDadosMsg sem o documento enviNFe"), dhRecbto);
            }
            if (!SefazValidacao.E(enviNFe, "enviNFe"))
            {
                return RetEnviNFe(tpAmb, cUF, 225, Motivo(falhaLote, "elemento raiz " + enviNFe.Name + " {" + enviNFe.NamespaceURI + "} no lugar de enviNFe"), dhRecbto);
            }
            if (tamanho > TamanhoMaximo)
            {
                return RetEnviNFe(tpAmb, cUF, 214, "Rejeicao: Tamanho da mensagem excedeu o limite estabelecido", dhRecbto);
            }
            if (enviNFe.GetAttribute("versao") != Versao)
            {
                return RetEnviNFe(tpAmb, cUF, 239, Motivo("Rejeicao: Versao do arquivo XML nao suportada", "versao " + enviNFe.GetAttribute("versao")), dhRecbto);
            }
            string idLote = SefazValidacao.Texto(enviNFe, "idLote");
            if (!SefazValidacao.Digitos(idLote, 1, 15))
            {
                return RetEnviNFe(tpAmb, cUF, 225, Motivo(falhaLote, "idLote ausente ou invalido"), dhRecbto);
            }
            string indSinc = SefazValidacao.Texto(enviNFe, "indSinc");
            if (indSinc != "0" && indSinc != "1")
            {
                return RetEnviNFe(tpAmb, cUF, 225, Motivo(falhaLote, "indSinc ausente ou diferente de 0 e 1"), dhRecbto);
            }
            if (nfes.Count == 0)
            {
                return RetEnviNFe(tpAmb, cUF, 225, Motivo(falhaLote, "o lote nao traz NFe"), dhRecbto);
            }
            if (nfes.Count > 50)
            {
                return RetEnviNFe(tpAmb, cUF, 225, Motivo(falhaLote, "o lote traz mais de 50 NFe"), dhRecbto);
            }
            if (indSinc == "1" && nfes.Count > 1)
            {
                return RetEnviNFe(tpAmb, cUF, 452, "Rejeicao: Solicitada resposta sincrona para Lote com mais de uma NF-e (indSinc=1)", dhRecbto);
            }

            Stopwatch relogio = Stopwatch.StartNew();
            string ufLote = SefazValidacao.Uf(cUF) ? cUF : "91";
            // The lot is processed within this call even with indSinc 0, so its protocols are
            // recorded before the receipt is returned. SEFAZ may still be processing a lot and
            // answer a consReciNFe with 105 (lote em processamento), which this stub never does.
            return SefazRegistros.Travado(delegate
            {
                string nRec = SefazRegistros.NovoRecibo(tpAmb, ufLote, TipoAutorizador);
                List<XElement> protocolos = new List<XElement>();
                foreach (XmlElement nfe in nfes)
                {
                    protocolos.Add(ProcessarNFe(nfe, tpAmb, nRec, dhRecbto));
                }
                relogio.Stop();
                SefazRegistros.Gravar(SefazRegistros.ArquivoLote(tpAmb, nRec), new XElement("registro",
                    new XAttribute("nRec", nRec), new XAttribute("idLote", idLote), new XAttribute("indSinc", indSinc),
                    new XAttribute("tpAmb", tpAmb), new XAttribute("cUF", ufLote), new XAttribute("dhRecbto", dhRecbto),
                    new XAttribute("ms", relogio.Elapsed.TotalMilliseconds.ToString("0", CultureInfo.InvariantCulture)),
                    protocolos));
                if (indSinc == "1")
                {
                    return RetEnviNFe(tpAmb, ufLote, 104, "Lote processado", dhRecbto, protocolos[0]);
                }
                return RetEnviNFe(tpAmb, ufLote, 103, "Lote recebido com sucesso", dhRecbto,
                    E("infRec", E("nRec", nRec), E("tMed", SefazRegistros.TempoMedio(tpAmb))));
            });
        }

        private static XElement ProtNFe(string tpAmb, string chNFe, string dhRecbto, string nProt, string digVal, int cStat, string xMotivo)
        {
            return E("protNFe", new XAttribute("versao", Versao),
                E("infProt", nProt == null ? null : new XAttribute("Id", "ID" + nProt),
                    E("tpAmb", tpAmb),
                    E("verAplic", VerAplic),
                    Opcional("chNFe", chNFe),
                    E("dhRecbto", dhRecbto),
                    Opcional("nProt", nProt),
                    Opcional("digVal", digVal),
                    E("cStat", cStat),
                    E("xMotivo", xMotivo)));
        }

        /// <summary>Checks one NFe of a lot and, when it is good, authorises it (records its protocol).</summary>
        private static XElement ProcessarNFe(XmlElement nfe, string tpAmb, string nRec, string dhRecbto)
        {
            const string falha = "Rejeicao: Falha no Schema XML da NFe";
            XmlElement infNFe = SefazValidacao.Filho(nfe, "infNFe");
            string id = infNFe == null ? "" : infNFe.GetAttribute("Id");
            string chNFe = Regex.IsMatch(id, "^NFe[0-9]{44}$") ? id.Substring(3) : null;
            XmlElement assinatura = SefazValidacao.Filho(nfe, "Signature", SefazValidacao.Ds);
            XmlElement digest = assinatura == null ? null : (XmlElement)assinatura.SelectSingleNode(
                "*[local-name()='SignedInfo']/*[local-name()='Reference']/*[local-name()='DigestValue']");
            string digVal = digest == null ? null : digest.InnerText.Trim();

            if (infNFe == null)
            {
                return ProtNFe(tpAmb, null, dhRecbto, null, digVal, 225, Motivo(falha, "NFe sem infNFe"));
            }
            if (chNFe == null)
            {
                return ProtNFe(tpAmb, null, dhRecbto, null, digVal, 225, Motivo(falha, "Id de infNFe diferente de NFe + 44 digitos: " + id));
            }
            if (infNFe.GetAttribute("versao") != Versao)
            {
                return ProtNFe(tpAmb, chNFe, dhRecbto, null, digVal, 239, Motivo("Rejeicao: Versao do arquivo XML nao suportada", "infNFe versao " + infNFe.GetAttribute("versao")));
            }
            XmlElement ide = SefazValidacao.Filho(infNFe, "ide");
            XmlElement emit = SefazValidacao.Filho(infNFe, "emit");
            string cUF = SefazValidacao.Texto(ide, "cUF");
            string cNF = SefazValidacao.Texto(ide, "cNF");
            string mod = SefazValidacao.Texto(ide, "mod");
            string serie = SefazValidacao.Texto(ide, "serie");
            string nNF = SefazValidacao.Texto(ide, "nNF");
            string dhEmi = SefazValidacao.Texto(ide, "dhEmi");
            string tpEmis = SefazValidacao.Texto(ide, "tpEmis");
            string cDV = SefazValidacao.Texto(ide, "cDV");
            string tpAmbNFe = SefazValidacao.Texto(ide, "tpAmb");
            string cnpj = SefazValidacao.Texto(emit, "CNPJ");
            string cpf = SefazValidacao.Texto(emit, "CPF");
            // Only these ide and emit fields, the signature, the access key and the emitter's CNPJ
            // are checked. SEFAZ validates the NF-e against its full schema and many more business
            // rules (totals, taxes, recipient and so on), which this stub skips. An NF-e this stub
            // authorises can therefore still be rejected by SEFAZ.
            string faltando = ide == null ? "ide" : emit == null ? "emit"
                : !SefazValidacao.Uf(cUF) ? "ide/cUF" : !SefazValidacao.Digitos(cNF, 8, 8) ? "ide/cNF"
                : !SefazValidacao.Digitos(mod, 2, 2) ? "ide/mod" : !SefazValidacao.Digitos(serie, 1, 3) ? "ide/serie"
                : !SefazValidacao.Digitos(nNF, 1, 9) || nNF.StartsWith("0") ? "ide/nNF"
                : dhEmi == null || !Regex.IsMatch(dhEmi, "^[0-9]{4}-[0-9]{2}-[0-9]{2}T[0-9]{2}:[0-9]{2}:[0-9]{2}([-+][0-9]{2}:[0-9]{2})$") ? "ide/dhEmi"
                : !SefazValidacao.Digitos(tpEmis, 1, 1) ? "ide/tpEmis" : !SefazValidacao.Digitos(cDV, 1, 1) ? "ide/cDV"
                : tpAmbNFe != "1" && tpAmbNFe != "2" ? "ide/tpAmb"
                : !SefazValidacao.Digitos(cnpj, 14, 14) && !SefazValidacao.Digitos(cpf, 11, 11) ? "emit/CNPJ ou emit/CPF"
                : null;
            if (faltando != null)
            {
                return ProtNFe(tpAmb, chNFe, dhRecbto, null, digVal, 225, Motivo(falha, "campo ausente ou invalido: " + faltando));
            }

            Verificacao assinada = SefazValidacao.Assinatura(nfe, infNFe);
            if (assinada.CStat == -1)
            {
                return ProtNFe(tpAmb, chNFe, dhRecbto, null, digVal, 225, Motivo(falha, assinada.XMotivo));
            }
            if (!assinada.Ok)
            {
                return ProtNFe(tpAmb, chNFe, dhRecbto, null, digVal, assinada.CStat, assinada.XMotivo);
            }

            if (tpAmbNFe != tpAmb)
            {
                return ProtNFe(tpAmb, chNFe, dhRecbto, null, digVal, 252, "Rejeicao: Ambiente informado diverge do Ambiente de recebimento");
            }
            if (mod != "55")
            {
                return ProtNFe(tpAmb, chNFe, dhRecbto, null, digVal, 450, "Rejeicao: Modelo da NF-e diferente de 55");
            }
            string emitente = cnpj ?? "000" + cpf;
            string composta = cUF + dhEmi.Substring(2, 2) + dhEmi.Substring(5, 2) + emitente + mod + serie.PadLeft(3, '0')
                + nNF.PadLeft(9, '0') + tpEmis + cNF + cDV;
            if (composta != chNFe)
            {
                return ProtNFe(tpAmb, chNFe, dhRecbto, null, digVal, 502,
                    "Rejeicao: Erro na Chave de Acesso - Campo Id nao corresponde a concatenacao dos campos correspondentes");
            }
            if (!SefazValidacao.DigitoChaveConfere(chNFe))
            {
                return ProtNFe(tpAmb, chNFe, dhRecbto, null, digVal, 253, "Rejeicao: Digito Verificador da chave de acesso composta invalida");
            }
            if (cnpj != null && !SefazValidacao.Cnpj(cnpj))
            {
                return ProtNFe(tpAmb, chNFe, dhRecbto, null, digVal, 207, "Rejeicao: CNPJ do emitente invalido");
            }

            // What SEFAZ already holds.
            XElement anterior = SefazRegistros.Ler(SefazRegistros.ArquivoNFe(tpAmb, chNFe));
            if (anterior != null)
            {
                return ProtNFe(tpAmb, chNFe, dhRecbto, null, digVal, 204,
                    "Rejeicao: Duplicidade de NF-e [nRec:" + (string)anterior.Attribute("nRec") + "]");
            }
            string numeracao = SefazRegistros.Numeracao(chNFe);
            string arquivoNumeracao = SefazRegistros.ArquivoNumeracao(tpAmb, numeracao);
            if (File.Exists(arquivoNumeracao))
            {
                string outra = File.ReadAllText(arquivoNumeracao).Trim();
                XElement outraNFe = SefazRegistros.Ler(SefazRegistros.ArquivoNFe(tpAmb, outra));
                return ProtNFe(tpAmb, chNFe, dhRecbto, null, digVal, 539,
                    "Rejeicao: Duplicidade de NF-e com diferenca na Chave de Acesso [chNFe:" + outra + "][nRec:"
                    + (outraNFe == null ? "" : (string)outraNFe.Attribute("nRec")) + "]");
            }
            long numero = long.Parse(nNF, CultureInfo.InvariantCulture);
            foreach (string[] faixa in SefazRegistros.FaixasInutilizadas(tpAmb, cUF, emitente, mod, serie.PadLeft(3, '0')))
            {
                if (numero >= long.Parse(faixa[0], CultureInfo.InvariantCulture) && numero <= long.Parse(faixa[1], CultureInfo.InvariantCulture))
                {
                    return ProtNFe(tpAmb, chNFe, dhRecbto, null, digVal, 206, "Rejeicao: NF-e ja esta inutilizada na Base de dados da SEFAZ");
                }
            }

            string nProt = SefazRegistros.NovoProtocolo(tpAmb, cUF, TipoAutorizador);
            XElement protNFe = ProtNFe(tpAmb, chNFe, dhRecbto, nProt, assinada.DigVal, 100, "Autorizado o uso da NF-e");
            XElement nfeComoAssinada = XElement.Parse(nfe.OuterXml, LoadOptions.PreserveWhitespace);
            SefazRegistros.Gravar(SefazRegistros.ArquivoNFe(tpAmb, chNFe), new XElement("registro",
                new XAttribute("chNFe", chNFe), new XAttribute("nRec", nRec), new XAttribute("nProt", nProt),
                new XAttribute("dhRecbto", dhRecbto),
                E("nfeProc", new XAttribute("versao", Versao), nfeComoAssinada, protNFe)));
            SefazRegistros.GravarTexto(arquivoNumeracao, chNFe);
            return protNFe;
        }

        // =====================================================================================
        // NFeRetAutorizacao4: consReciNFe -> retConsReciNFe
        // =====================================================================================

        private static XElement RetConsReciNFe(string tpAmb, string nRec, int cStat, string xMotivo, string cUF, string dhRecbto, IEnumerable<XElement> protocolos)
        {
            return E("retConsReciNFe", new XAttribute("versao", Versao),
                E("tpAmb", tpAmb),
                E("verAplic", VerAplic),
                Opcional("nRec", nRec),
                E("cStat", cStat),
                E("xMotivo", xMotivo),
                SefazValidacao.Uf(cUF) ? E("cUF", cUF) : null,
                E("dhRecbto", dhRecbto),
                protocolos);
        }

        private static XElement RetAutorizacao(XmlDocument documento)
        {
            string dhRecbto = SefazValidacao.Agora();
            XmlElement cons = documento == null ? null : documento.DocumentElement;
            string tpAmbPedido = SefazValidacao.Texto(cons, "tpAmb");
            string tpAmb = Ambiente(tpAmbPedido, documento);
            string nRec = SefazValidacao.Texto(cons, "nRec");
            string cUF = nRec != null && nRec.Length >= 2 ? nRec.Substring(0, 2) : null;
            string nRecValido = SefazValidacao.Digitos(nRec, 15, 15) ? nRec : null;
            const string falha = "Rejeicao: Falha no schema XML";

            if (!SefazValidacao.E(cons, "consReciNFe"))
            {
                return RetConsReciNFe(tpAmb, nRecValido, 215, Motivo(falha, cons == null ? "nfeDadosMsg sem o documento consReciNFe" : "elemento raiz " + cons.Name + " no lugar de consReciNFe"), cUF, dhRecbto, null);
            }
            if (cons.GetAttribute("versao") != Versao)
            {
                return RetConsReciNFe(tpAmb, nRecValido, 239, Motivo("Rejeicao: Versao do arquivo XML nao suportada", "versao " + cons.GetAttribute("versao")), cUF, dhRecbto, null);
            }
            if (tpAmbPedido != "1" && tpAmbPedido != "2")
            {
                return RetConsReciNFe(tpAmb, nRecValido, 215, Motivo(falha, "tpAmb ausente ou invalido"), cUF, dhRecbto, null);
            }
            if (nRecValido == null)
            {
                return RetConsReciNFe(tpAmb, null, 215, Motivo(falha, "nRec ausente ou diferente de 15 digitos"), cUF, dhRecbto, null);
            }

            return SefazRegistros.Travado(delegate
            {
                XElement lote = SefazRegistros.Ler(SefazRegistros.ArquivoLote(tpAmb, nRec));
                if (lote == null)
                {
                    return RetConsReciNFe(tpAmb, nRec, 106, "Lote nao localizado", cUF, dhRecbto, null);
                }
                return RetConsReciNFe(tpAmb, nRec, 104, "Lote processado", (string)lote.Attribute("cUF"), dhRecbto, lote.Elements(N + "protNFe"));
            });
        }

        // =====================================================================================
        // NFeConsultaProtocolo4: consSitNFe -> retConsSitNFe
        // =====================================================================================

        private static XElement RetConsSitNFe(string tpAmb, int cStat, string xMotivo, string cUF, string dhRecbto, string chNFe, params object[] resto)
        {
            return E("retConsSitNFe", new XAttribute("versao", Versao),
                E("tpAmb", tpAmb),
                E("verAplic", VerAplic),
                E("cStat", cStat),
                E("xMotivo", xMotivo),
                SefazValidacao.Uf(cUF) ? E("cUF", cUF) : null,
                E("dhRecbto", dhRecbto),
                Opcional("chNFe", chNFe),
                resto);
        }

        private static XElement ConsultaProtocolo(XmlDocument documento)
        {
            string dhRecbto = SefazValidacao.Agora();
            XmlElement cons = documento == null ? null : documento.DocumentElement;
            string tpAmbPedido = SefazValidacao.Texto(cons, "tpAmb");
            string tpAmb = Ambiente(tpAmbPedido, documento);
            string chNFe = SefazValidacao.Texto(cons, "chNFe");
            string chave = SefazValidacao.Digitos(chNFe, 44, 44) ? chNFe : null;
            string cUF = chave == null ? null : chave.Substring(0, 2);
            const string falha = "Rejeicao: Falha no schema XML";

            if (!SefazValidacao.E(cons, "consSitNFe"))
            {
                return RetConsSitNFe(tpAmb, 215, Motivo(falha, cons == null ? "nfeDadosMsg sem o documento consSitNFe" : "elemento raiz " + cons.Name + " no lugar de consSitNFe"), cUF, dhRecbto, chave);
            }
            if (cons.GetAttribute("versao") != Versao)
            {
                return RetConsSitNFe(tpAmb, 239, Motivo("Rejeicao: Versao do arquivo XML nao suportada", "versao " + cons.GetAttribute("versao")), cUF, dhRecbto, chave);
            }
            if (tpAmbPedido != "1" && tpAmbPedido != "2")
            {
                return RetConsSitNFe(tpAmb, 215, Motivo(falha, "tpAmb ausente ou invalido"), cUF, dhRecbto, chave);
            }
            if (SefazValidacao.Texto(cons, "xServ") != "CONSULTAR")
            {
                return RetConsSitNFe(tpAmb, 215, Motivo(falha, "xServ diferente de CONSULTAR"), cUF, dhRecbto, chave);
            }
            if (chave == null)
            {
                return RetConsSitNFe(tpAmb, 215, Motivo(falha, "chNFe ausente ou diferente de 44 digitos"), cUF, dhRecbto, null);
            }
            if (!SefazValidacao.DigitoChaveConfere(chave))
            {
                return RetConsSitNFe(tpAmb, 236, "Rejeicao: Chave de Acesso com digito verificador invalido", cUF, dhRecbto, chave);
            }

            return SefazRegistros.Travado(delegate
            {
                XElement registro = SefazRegistros.Ler(SefazRegistros.ArquivoNFe(tpAmb, chave));
                if (registro == null)
                {
                    return RetConsSitNFe(tpAmb, 217, "Rejeicao: NF-e nao consta na base de dados da SEFAZ", cUF, dhRecbto, chave);
                }
                XElement protNFe = registro.Element(N + "nfeProc").Element(N + "protNFe");
                List<XElement> eventos = new List<XElement>();
                bool cancelada = false;
                foreach (XElement evento in SefazRegistros.Eventos(tpAmb, chave))
                {
                    eventos.Add(evento.Element(N + "procEventoNFe"));
                    cancelada |= (string)evento.Attribute("tpEvento") == "110111";
                }
                if (cancelada)
                {
                    return RetConsSitNFe(tpAmb, 101, "Cancelamento de NF-e homologado", cUF, dhRecbto, chave, protNFe, eventos);
                }
                return RetConsSitNFe(tpAmb, 100, "Autorizado o uso da NF-e", cUF, dhRecbto, chave, protNFe, eventos);
            });
        }

        // =====================================================================================
        // NFeStatusServico4: consStatServ -> retConsStatServ
        // =====================================================================================

        private static XElement StatusServico(XmlDocument documento)
        {
            string dhRecbto = SefazValidacao.Agora();
            XmlElement cons = documento == null ? null : documento.DocumentElement;
            string tpAmbPedido = SefazValidacao.Texto(cons, "tpAmb");
            string tpAmb = Ambiente(tpAmbPedido, documento);
            string cUF = SefazValidacao.Texto(cons, "cUF");
            const string falha = "Rejeicao: Falha no schema XML";
            // A well-formed request always gets 107 here. SEFAZ can also answer 108 or 109 when
            // the service is paused, which this stub never returns.
            int cStat = 107;
            string xMotivo = "Servico em Operacao";

            if (!SefazValidacao.E(cons, "consStatServ"))
            {
                cStat = 215;
                xMotivo = Motivo(falha, cons == null ? "nfeDadosMsg sem o documento consStatServ" : "elemento raiz " + cons.Name + " no lugar de consStatServ");
            }
            else if (cons.GetAttribute("versao") != Versao)
            {
                cStat = 239;
                xMotivo = Motivo("Rejeicao: Versao do arquivo XML nao suportada", "versao " + cons.GetAttribute("versao"));
            }
            else if (tpAmbPedido != "1" && tpAmbPedido != "2")
            {
                cStat = 215;
                xMotivo = Motivo(falha, "tpAmb ausente ou invalido");
            }
            else if (!SefazValidacao.Uf(cUF))
            {
                cStat = 215;
                xMotivo = Motivo(falha, "cUF ausente ou nao e um codigo de UF do IBGE");
            }
            else if (SefazValidacao.Texto(cons, "xServ") != "STATUS")
            {
                cStat = 215;
                xMotivo = Motivo(falha, "xServ diferente de STATUS");
            }

            int tMed = cStat == 107 ? SefazRegistros.Travado(delegate { return SefazRegistros.TempoMedio(tpAmb); }) : 0;
            return E("retConsStatServ", new XAttribute("versao", Versao),
                E("tpAmb", tpAmb),
                E("verAplic", VerAplic),
                E("cStat", cStat),
                E("xMotivo", xMotivo),
                SefazValidacao.Uf(cUF) ? E("cUF", cUF) : null,
                E("dhRecbto", dhRecbto),
                cStat == 107 ? E("tMed", tMed) : null);
        }

        // =====================================================================================
        // NFeInutilizacao4: inutNFe -> retInutNFe
        // =====================================================================================

        private static XElement Inutilizacao(XmlDocument documento)
        {
            string dhRecbto = SefazValidacao.Agora();
            XmlElement inutNFe = documento == null ? null : documento.DocumentElement;
            XmlElement infInut = SefazValidacao.Filho(inutNFe, "infInut");
            string tpAmbPedido = SefazValidacao.Texto(infInut, "tpAmb");
            string tpAmb = Ambiente(tpAmbPedido, documento);
            string cUF = SefazValidacao.Texto(infInut, "cUF");
            string ano = SefazValidacao.Texto(infInut, "ano");
            string cnpj = SefazValidacao.Texto(infInut, "CNPJ");
            string mod = SefazValidacao.Texto(infInut, "mod");
            string serie = SefazValidacao.Texto(infInut, "serie");
            string nNFIni = SefazValidacao.Texto(infInut, "nNFIni");
            string nNFFin = SefazValidacao.Texto(infInut, "nNFFin");
            string xJust = SefazValidacao.Texto(infInut, "xJust");
            const string falha = "Rejeicao: Falha no schema XML";

            Func<int, string, string, XElement> resposta = delegate (int cStat, string xMotivo, string nProt)
            {
                return E("retInutNFe", new XAttribute("versao", Versao),
                    E("infInut", nProt == null ? null : new XAttribute("Id", "ID" + nProt),
                        E("tpAmb", tpAmb),
                        E("verAplic", VerAplic),
                        E("cStat", cStat),
                        E("xMotivo", xMotivo),
                        E("cUF", SefazValidacao.Uf(cUF) ? cUF : "91"),
                        Opcional("ano", ano),
                        Opcional("CNPJ", cnpj),
                        Opcional("mod", mod),
                        Opcional("serie", serie),
                        Opcional("nNFIni", nNFIni),
                        Opcional("nNFFin", nNFFin),
                        E("dhRecbto", dhRecbto),
                        Opcional("nProt", nProt)));
            };

            if (!SefazValidacao.E(inutNFe, "inutNFe"))
            {
                return resposta(215, Motivo(falha, inutNFe == null ? "nfeDadosMsg sem o documento inutNFe" : "elemento raiz " + inutNFe.Name + " no lugar de inutNFe"), null);
            }
            if (inutNFe.GetAttribute("versao") != Versao)
            {
                return resposta(239, Motivo("Rejeicao: Versao do arquivo XML nao suportada", "versao " + inutNFe.GetAttribute("versao")), null);
            }
            string faltando = infInut == null ? "infInut"
                : tpAmbPedido != "1" && tpAmbPedido != "2" ? "tpAmb"
                : SefazValidacao.Texto(infInut, "xServ") != "INUTILIZAR" ? "xServ (INUTILIZAR)"
                : !SefazValidacao.Uf(cUF) ? "cUF"
                : !SefazValidacao.Digitos(ano, 2, 2) ? "ano"
                : !SefazValidacao.Digitos(cnpj, 14, 14) ? "CNPJ"
                : !SefazValidacao.Digitos(mod, 2, 2) ? "mod"
                : !SefazValidacao.Digitos(serie, 1, 3) ? "serie"
                : !SefazValidacao.Digitos(nNFIni, 1, 9) || nNFIni.StartsWith("0") ? "nNFIni"
                : !SefazValidacao.Digitos(nNFFin, 1, 9) || nNFFin.StartsWith("0") ? "nNFFin"
                : xJust == null || xJust.Trim().Length < 15 || xJust.Length > 255 ? "xJust (15 a 255 caracteres)"
                : null;
            if (faltando != null)
            {
                return resposta(215, Motivo(falha, "campo ausente ou invalido: " + faltando), null);
            }

            Verificacao assinada = SefazValidacao.Assinatura(inutNFe, infInut);
            if (assinada.CStat == -1)
            {
                return resposta(215, Motivo(falha, assinada.XMotivo), null);
            }
            if (!assinada.Ok)
            {
                return resposta(assinada.CStat, assinada.XMotivo, null);
            }

            string serie3 = serie.PadLeft(3, '0');
            string id = "ID" + cUF + ano + cnpj + mod + serie3 + nNFIni.PadLeft(9, '0') + nNFFin.PadLeft(9, '0');
            if (infInut.GetAttribute("Id") != id)
            {
                return resposta(215, Motivo(falha, "Id do pedido (" + infInut.GetAttribute("Id") + ") difere de ID+cUF+ano+CNPJ+mod+serie+nNFIni+nNFFin (" + id + ")"), null);
            }
            if (mod != "55")
            {
                return resposta(450, "Rejeicao: Modelo da NF-e diferente de 55", null);
            }
            int anoAtual = DateTime.Now.Year % 100;
            int anoPedido = int.Parse(ano, CultureInfo.InvariantCulture);
            if (anoPedido > anoAtual)
            {
                return resposta(453, "Rejeicao: Ano de inutilizacao nao pode ser superior ao Ano atual", null);
            }
            if (anoPedido < 6)
            {
                return resposta(454, "Rejeicao: Ano de inutilizacao nao pode ser inferior a 2006", null);
            }
            long inicio = long.Parse(nNFIni, CultureInfo.InvariantCulture);
            long fim = long.Parse(nNFFin, CultureInfo.InvariantCulture);
            if (inicio > fim)
            {
                return resposta(224, "Rejeicao: A faixa inicial e maior que a faixa final", null);
            }
            if (!SefazValidacao.Cnpj(cnpj))
            {
                return resposta(207, "Rejeicao: CNPJ do emitente invalido", null);
            }

            return SefazRegistros.Travado(delegate
            {
                foreach (string[] faixa in SefazRegistros.FaixasInutilizadas(tpAmb, cUF, cnpj, mod, serie3))
                {
                    if (faixa[0] == nNFIni.PadLeft(9, '0') && faixa[1] == nNFFin.PadLeft(9, '0'))
                    {
                        return resposta(563, "Rejeicao: Ja existe pedido de Inutilizacao com a mesma faixa de inutilizacao [" + faixa[2] + "]", null);
                    }
                }
                foreach (string[] faixa in SefazRegistros.FaixasInutilizadas(tpAmb, cUF, cnpj, mod, serie3))
                {
                    if (inicio <= long.Parse(faixa[1], CultureInfo.InvariantCulture) && fim >= long.Parse(faixa[0], CultureInfo.InvariantCulture))
                    {
                        return resposta(256, "Rejeicao: Uma NF-e da faixa ja esta inutilizada na Base de dados da SEFAZ [" + faixa[2] + "]", null);
                    }
                }
                foreach (string arquivo in SefazRegistros.Arquivos(tpAmb, "numeracao", cUF + cnpj + mod + serie3 + "*.txt"))
                {
                    string nome = Path.GetFileNameWithoutExtension(arquivo);
                    long numero;
                    if (nome.Length == 30 && long.TryParse(nome.Substring(21), NumberStyles.None, CultureInfo.InvariantCulture, out numero)
                        && numero >= inicio && numero <= fim)
                    {
                        return resposta(241, "Rejeicao: Um numero da faixa ja foi utilizado [nNF:" + numero + "][chNFe:" + File.ReadAllText(arquivo).Trim() + "]", null);
                    }
                }

                string nProt = SefazRegistros.NovoProtocolo(tpAmb, cUF, TipoAutorizador);
                XElement retInutNFe = resposta(102, "Inutilizacao de numero homologado", nProt);
                SefazRegistros.Gravar(SefazRegistros.ArquivoInutilizacao(tpAmb, id), new XElement("registro",
                    new XAttribute("Id", id), new XAttribute("nProt", nProt), new XAttribute("dhRecbto", dhRecbto),
                    E("procInutNFe", new XAttribute("versao", Versao),
                        XElement.Parse(inutNFe.OuterXml, LoadOptions.PreserveWhitespace), retInutNFe)));
                return retInutNFe;
            });
        }

        // =====================================================================================
        // NFeRecepcaoEvento4 (and the pre-4.00 RecepcaoEvento, SefazRecepcaoEvento): envEvento -> retEnvEvento
        // =====================================================================================

        /// <summary>The cancellation (110111): nProt of the NF-e and xJust; only the emitter, nSeqEvento 1.</summary>
        public static readonly SefazTipoEventoNFe Cancelamento = new SefazTipoEventoNFe
        {
            TpEvento = "110111", DescEvento = new[] { "Cancelamento" }, XEvento = "Cancelamento registrado",
            SequenciaMaxima = 1, SequenciaTexto = "cancelamento: nSeqEvento 1",
            EsquemaTexto = "detEvento do cancelamento: versao 1.00, descEvento Cancelamento, nProt de 15 digitos, xJust de 15 a 255 caracteres",
            Esquema = delegate (XmlElement detEvento)
            {
                string xJust = SefazValidacao.Texto(detEvento, "xJust");
                return SefazValidacao.Digitos(SefazValidacao.Texto(detEvento, "nProt"), 15, 15)
                    && xJust != null && xJust.Trim().Length >= 15 && xJust.Length <= 255;
            },
            Regras = delegate (XmlElement detEvento, XElement registro)
            {
                // Only nProt is compared with the record. No limit on the time since authorisation
                // is checked here, while SEFAZ rejects a cancellation requested after its
                // deadline.
                if (SefazValidacao.Texto(detEvento, "nProt") != (string)registro.Attribute("nProt"))
                {
                    return SefazDFe.Rejeicao(222, "Rejeicao: Protocolo de Autorizacao de Uso difere do cadastrado");
                }
                return null;
            },
        };

        /// <summary>The correction letter (110110): xCorrecao and xCondUso; only the emitter, up to 20 in sequence.</summary>
        public static readonly SefazTipoEventoNFe CartaCorrecao = new SefazTipoEventoNFe
        {
            TpEvento = "110110", DescEvento = new[] { "Carta de Correcao", "Carta de Correção" }, XEvento = "Carta de Correcao registrada",
            SequenciaMaxima = 20, SequenciaTexto = "carta de correcao: ate 20",
            EsquemaTexto = "detEvento da carta de correcao: versao 1.00, descEvento Carta de Correcao, xCorrecao de 15 a 1000 caracteres, xCondUso",
            Esquema = delegate (XmlElement detEvento)
            {
                string xCorrecao = SefazValidacao.Texto(detEvento, "xCorrecao");
                return xCorrecao != null && xCorrecao.Trim().Length >= 15 && xCorrecao.Length <= 1000
                    && SefazValidacao.Texto(detEvento, "xCondUso") != null;
            },
        };

        /// <summary>What NFeRecepcaoEvento4 registers: the emitter's cancellation and correction letter.</summary>
        public static readonly SefazServicoEventoNFe EventosNFe4 = new SefazServicoEventoNFe
        {
            Tipos = new[] { Cancelamento, CartaCorrecao },
            Descricao = "este servico registra 110111 Cancelamento e 110110 Carta de Correcao",
        };

        private static XElement RetEnvEvento(string idLote, string tpAmb, string cOrgao, int cStat, string xMotivo, IEnumerable<XElement> retornos)
        {
            return E("retEnvEvento", new XAttribute("versao", VersaoEvento),
                E("idLote", idLote ?? "0"),
                E("tpAmb", tpAmb),
                E("verAplic", VerAplic),
                E("cOrgao", cOrgao ?? "91"),
                E("cStat", cStat),
                E("xMotivo", xMotivo),
                retornos);
        }

        /// <summary>
        /// A retEnvEvento that rejects the whole lot (a check of the call, such as the SOAP header), with the
        /// lot's idLote, tpAmb and cOrgao as far as they can be read.
        /// </summary>
        public static XElement RejeitarLoteEvento(XmlDocument documento, int cStat, string xMotivo)
        {
            XmlElement envEvento = documento == null ? null : documento.DocumentElement;
            List<XmlElement> eventos = SefazValidacao.Filhos(envEvento, "evento");
            XmlElement primeiro = SefazValidacao.Filho(eventos.Count > 0 ? eventos[0] : null, "infEvento");
            string cOrgao = SefazValidacao.Texto(primeiro, "cOrgao");
            string idLote = SefazValidacao.Texto(envEvento, "idLote");
            return RetEnvEvento(SefazValidacao.Digitos(idLote, 1, 15) ? idLote : null, Ambiente(SefazValidacao.Texto(primeiro, "tpAmb"), documento),
                SefazValidacao.Digitos(cOrgao, 2, 2) ? cOrgao : null, cStat, xMotivo, null);
        }

        /// <summary>envEvento -> retEnvEvento: each event of the lot checked and, when it can be, registered with the rules of <paramref name="servico"/>.</summary>
        public static XElement RecepcaoEvento(XmlDocument documento, SefazServicoEventoNFe servico)
        {
            XmlElement envEvento = documento == null ? null : documento.DocumentElement;
            List<XmlElement> eventos = SefazValidacao.Filhos(envEvento, "evento");
            XmlElement primeiro = SefazValidacao.Filho(eventos.Count > 0 ? eventos[0] : null, "infEvento");
            string tpAmb = Ambiente(SefazValidacao.Texto(primeiro, "tpAmb"), documento);
            string cOrgao = SefazValidacao.Texto(primeiro, "cOrgao");
            if (!SefazValidacao.Digitos(cOrgao, 2, 2))
            {
                cOrgao = null;
            }
            string idLote = SefazValidacao.Texto(envEvento, "idLote");
            string idLoteValido = SefazValidacao.Digitos(idLote, 1, 15) ? idLote : null;
            const string falha = "Rejeicao: Falha no schema XML";

            if (!SefazValidacao.E(envEvento, "envEvento"))
            {
                return RetEnvEvento(idLoteValido, tpAmb, cOrgao, 215, Motivo(falha, envEvento == null ? "nfeDadosMsg sem o documento envEvento" : "elemento raiz " + envEvento.Name + " no lugar de envEvento"), null);
            }
            if (envEvento.GetAttribute("versao") != VersaoEvento)
            {
                return RetEnvEvento(idLoteValido, tpAmb, cOrgao, 239, Motivo("Rejeicao: Versao do arquivo XML nao suportada", "envEvento versao " + envEvento.GetAttribute("versao") + "; a versao do leiaute de eventos e " + VersaoEvento), null);
            }
            if (idLoteValido == null)
            {
                return RetEnvEvento(null, tpAmb, cOrgao, 215, Motivo(falha, "idLote ausente ou invalido"), null);
            }
            if (eventos.Count == 0 || eventos.Count > 20)
            {
                return RetEnvEvento(idLote, tpAmb, cOrgao, 215, Motivo(falha, "o lote deve ter de 1 a 20 eventos"), null);
            }

            return SefazRegistros.Travado(delegate
            {
                List<XElement> retornos = new List<XElement>();
                foreach (XmlElement evento in eventos)
                {
                    retornos.Add(ProcessarEvento(evento, tpAmb, servico));
                }
                return RetEnvEvento(idLote, tpAmb, cOrgao, 128, "Lote de Evento Processado", retornos);
            });
        }

        private static XElement RetEvento(string tpAmb, string cOrgao, int cStat, string xMotivo, string chNFe, string tpEvento,
            string xEvento, string nSeqEvento, XElement destinatario, string dhRegEvento, string nProt)
        {
            return E("retEvento", new XAttribute("versao", VersaoEvento),
                E("infEvento", nProt == null ? null : new XAttribute("Id", "ID" + nProt),
                    E("tpAmb", tpAmb),
                    E("verAplic", VerAplic),
                    E("cOrgao", cOrgao ?? "91"),
                    E("cStat", cStat),
                    E("xMotivo", xMotivo),
                    Opcional("chNFe", chNFe),
                    Opcional("tpEvento", tpEvento),
                    Opcional("xEvento", xEvento),
                    Opcional("nSeqEvento", nSeqEvento),
                    destinatario,
                    E("dhRegEvento", dhRegEvento),
                    Opcional("nProt", nProt)));
        }

        /// <summary>The recipient of an authorised NF-e (its registro): dest/CNPJ or dest/CPF, or null when it has neither.</summary>
        public static XElement Destinatario(XElement registro)
        {
            XElement dest = registro == null ? null : registro.Elements(N + "nfeProc").Elements(N + "NFe").Elements(N + "infNFe").Elements(N + "dest").FirstOrDefault();
            if (dest == null)
            {
                return null;
            }
            return dest.Element(N + "CNPJ") ?? dest.Element(N + "CPF");
        }

        /// <summary>Checks one event and, when it can be registered, records it (the types of <paramref name="servico"/>).</summary>
        private static XElement ProcessarEvento(XmlElement evento, string tpAmbLote, SefazServicoEventoNFe servico)
        {
            string dh = SefazValidacao.Agora();
            XmlElement infEvento = SefazValidacao.Filho(evento, "infEvento");
            string cOrgao = SefazValidacao.Texto(infEvento, "cOrgao");
            string tpAmb = SefazValidacao.Texto(infEvento, "tpAmb");
            string cnpj = SefazValidacao.Texto(infEvento, "CNPJ");
            string cpf = SefazValidacao.Texto(infEvento, "CPF");
            string chNFe = SefazValidacao.Texto(infEvento, "chNFe");
            string dhEvento = SefazValidacao.Texto(infEvento, "dhEvento");
            string tpEvento = SefazValidacao.Texto(infEvento, "tpEvento");
            string nSeqEvento = SefazValidacao.Texto(infEvento, "nSeqEvento");
            string verEvento = SefazValidacao.Texto(infEvento, "verEvento");
            XmlElement detEvento = SefazValidacao.Filho(infEvento, "detEvento");
            string chave = SefazValidacao.Digitos(chNFe, 44, 44) ? chNFe : null;
            string tipo = SefazValidacao.Digitos(tpEvento, 6, 6) ? tpEvento : null;
            string seq = SefazValidacao.Digitos(nSeqEvento, 1, 2) ? nSeqEvento : null;
            string orgao = SefazValidacao.Digitos(cOrgao, 2, 2) ? cOrgao : null;
            SefazTipoEventoNFe tipoEvento = servico.Tipo(tipo);
            const string falha = "Rejeicao: Falha no schema XML";

            Func<int, string, XElement> rejeicao = delegate (int cStat, string xMotivo)
            {
                return RetEvento(tpAmbLote, orgao, cStat, xMotivo, chave, tipo, null, seq, null, dh, null);
            };

            if (evento.GetAttribute("versao") != VersaoEvento)
            {
                return rejeicao(239, Motivo("Rejeicao: Versao do arquivo XML nao suportada", "evento versao " + evento.GetAttribute("versao")));
            }
            string faltando = infEvento == null ? "infEvento"
                : orgao == null ? "cOrgao"
                : tpAmb != "1" && tpAmb != "2" ? "tpAmb"
                : !SefazValidacao.Digitos(cnpj, 14, 14) && !SefazValidacao.Digitos(cpf, 11, 11) ? "CNPJ ou CPF"
                : chave == null ? "chNFe"
                : dhEvento == null || !Regex.IsMatch(dhEvento, "^[0-9]{4}-[0-9]{2}-[0-9]{2}T[0-9]{2}:[0-9]{2}:[0-9]{2}[-+][0-9]{2}:[0-9]{2}$") ? "dhEvento"
                : tipo == null ? "tpEvento"
                : seq == null || seq.StartsWith("0") ? "nSeqEvento"
                : verEvento != VersaoEvento ? "verEvento (1.00)"
                : detEvento == null ? "detEvento"
                : null;
            if (faltando != null)
            {
                return rejeicao(215, Motivo(falha, "campo ausente ou invalido: " + faltando));
            }
            if (tpAmb != tpAmbLote)
            {
                return rejeicao(252, "Rejeicao: Ambiente informado diverge do Ambiente de recebimento");
            }

            Verificacao assinada = SefazValidacao.Assinatura(evento, infEvento);
            if (assinada.CStat == -1)
            {
                return rejeicao(215, Motivo(falha, assinada.XMotivo));
            }
            if (!assinada.Ok)
            {
                return rejeicao(assinada.CStat, assinada.XMotivo);
            }

            string id = "ID" + tipo + chave + seq.PadLeft(2, '0');
            if (infEvento.GetAttribute("Id") != id)
            {
                return rejeicao(572, "Rejeicao: Erro Atributo ID do evento nao corresponde a concatenacao dos campos (ID + tpEvento + chNFe + nSeqEvento)");
            }
            if (!SefazValidacao.DigitoChaveConfere(chave))
            {
                return rejeicao(236, "Rejeicao: Chave de Acesso com digito verificador invalido");
            }
            string orgaoEsperado = servico.Orgao == null ? null : servico.Orgao(chave);
            if (orgaoEsperado != null && orgao != orgaoEsperado)
            {
                return rejeicao(250, "Rejeicao: UF diverge da UF autorizadora [cOrgao " + orgao + "; este servico recebe eventos do orgao " + orgaoEsperado + "]");
            }
            if (tipoEvento == null)
            {
                return rejeicao(491, "Rejeicao: O tpEvento informado invalido [" + servico.Descricao + "]");
            }
            string descEvento = SefazValidacao.Texto(detEvento, "descEvento");
            if (detEvento.GetAttribute("versao") != VersaoEvento || Array.IndexOf(tipoEvento.DescEvento, descEvento) < 0 || !tipoEvento.Esquema(detEvento))
            {
                return rejeicao(493, "Rejeicao: Evento nao atende o Schema XML especifico [" + tipoEvento.EsquemaTexto + "]");
            }
            if (int.Parse(seq, CultureInfo.InvariantCulture) > tipoEvento.SequenciaMaxima)
            {
                return rejeicao(594, "Rejeicao: O numero de sequencia do evento informado e maior que o permitido [" + tipoEvento.SequenciaTexto + "]");
            }
            string autor = cnpj ?? "000" + cpf;
            if (!tipoEvento.DoDestinatario && autor != chave.Substring(6, 14))
            {
                return rejeicao(574, "Rejeicao: O autor do evento diverge do emissor da NF-e");
            }

            // What SEFAZ already holds of the key.
            XElement registro = SefazRegistros.Ler(SefazRegistros.ArquivoNFe(tpAmb, chave));
            if (registro == null)
            {
                return rejeicao(217, "Rejeicao: NF-e nao consta na base de dados da SEFAZ");
            }
            XElement destinatario = Destinatario(registro);
            if (tipoEvento.DoDestinatario)
            {
                string documentoAutor = cnpj != null ? "CNPJ" + cnpj : "CPF" + cpf;
                if (destinatario == null || documentoAutor != destinatario.Name.LocalName + destinatario.Value)
                {
                    return rejeicao(575, "Rejeicao: O autor do evento diverge do destinatario da NF-e");
                }
            }
            List<XElement> anteriores = SefazRegistros.Eventos(tpAmb, chave);
            foreach (XElement anterior in anteriores)
            {
                if ((string)anterior.Attribute("Id") == id)
                {
                    return rejeicao(573, "Rejeicao: Duplicidade de Evento [nProt:" + (string)anterior.Attribute("nProt") + "]");
                }
            }
            foreach (XElement anterior in anteriores)
            {
                if ((string)anterior.Attribute("tpEvento") == "110111")
                {
                    return rejeicao(580, "Rejeicao: O evento exige uma NF-e autorizada [NF-e cancelada]");
                }
            }
            if (tipoEvento.Regras != null)
            {
                Verificacao regra = tipoEvento.Regras(detEvento, registro);
                if (regra != null && !regra.Ok)
                {
                    return rejeicao(regra.CStat, regra.XMotivo);
                }
            }

            // The Ambiente Nacional registers with its own code (91); a state with the state of the key.
            string nProt = SefazRegistros.NovoProtocolo(tpAmb, chamada != null && chamada.Nacional ? "91" : chave.Substring(0, 2), TipoAutorizador);
            XElement cnpjDest = destinatario == null ? null : E(destinatario.Name.LocalName + "Dest", destinatario.Value);
            XElement retEvento = RetEvento(tpAmb, orgao, 135, "Evento registrado e vinculado a NF-e", chave, tipo, tipoEvento.XEvento, seq, cnpjDest, dh, nProt);
            SefazRegistros.Gravar(Path.Combine(SefazRegistros.PastaEventos(tpAmb, chave), tipo + "-" + seq.PadLeft(2, '0') + ".xml"),
                new XElement("registro",
                    new XAttribute("Id", id), new XAttribute("tpEvento", tipo), new XAttribute("nSeqEvento", seq),
                    new XAttribute("nProt", nProt), new XAttribute("dhRegEvento", dh), new XAttribute("autor", cnpj ?? cpf),
                    E("procEventoNFe", new XAttribute("versao", VersaoEvento),
                        XElement.Parse(evento.OuterXml, LoadOptions.PreserveWhitespace), retEvento)));
            return retEvento;
        }
    }

    /// <summary>An NF-e event type that a service registers: its texts, its author and the rules of its detail.</summary>
    public class SefazTipoEventoNFe
    {
        public string TpEvento;
        /// <summary>The descEvento the detail must carry (without accents, and as the layout writes it).</summary>
        public string[] DescEvento;
        /// <summary>The xEvento SEFAZ answers with.</summary>
        public string XEvento;
        /// <summary>The largest nSeqEvento the event takes, and how the rejection 594 names it.</summary>
        public int SequenciaMaxima = 1;
        public string SequenciaTexto;
        /// <summary>The author is the NF-e's recipient (else rejection 575); otherwise its emitter (else 574).</summary>
        public bool DoDestinatario;
        /// <summary>Whether detEvento holds what the event's schema asks (besides versao and descEvento); else 493 naming EsquemaTexto.</summary>
        public Func<XmlElement, bool> Esquema;
        public string EsquemaTexto;
        /// <summary>The event's own rules on the authorised NF-e (its registro) after the common ones; null or Ok when they pass.</summary>
        public Func<XmlElement, XElement, Verificacao> Regras;
    }

    /// <summary>An event service: the event types it registers and the body that receives them.</summary>
    public class SefazServicoEventoNFe
    {
        public SefazTipoEventoNFe[] Tipos;
        /// <summary>What the service registers, in the text of the rejection 491.</summary>
        public string Descricao;
        /// <summary>The cOrgao the events must name, from the key (else rejection 250); null when not checked.</summary>
        public Func<string, string> Orgao;

        public SefazTipoEventoNFe Tipo(string tpEvento)
        {
            foreach (SefazTipoEventoNFe tipo in Tipos)
            {
                if (tipo.TpEvento == tpEvento)
                {
                    return tipo;
                }
            }
            return null;
        }
    }
}
