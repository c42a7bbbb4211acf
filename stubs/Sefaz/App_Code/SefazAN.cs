// Stand-in for the NF-e services of SEFAZ's Ambiente Nacional (AN, cOrgao 91) for the NF-e recipient, which
// cannot be had here, served under /Sefaz/AN/ (namespace http://www.portalfiscal.inf.br/nfe, texts without
// accents), done from the request and from the records of earlier requests (SefazRegistros), never with a fixed
// answer:
//   NfeConsultaDest     consNFeDest 1.01 -> retConsNFeDest 1.01 (NT 2012/002): the NF-e this stand-in authorised
//                       whose dest/CNPJ is the requester, after ultNSU, at most 50 (indCont 1 when more remain):
//                       138 + ret/resNFe per NF-e (cSitNFe 1/3, cSitConf from the recipient's manifestations),
//                       137 none, 589 ultNSU beyond the last NSU, 489 CNPJ invalid, 215, 404, 239, header 242-411
//   NfeDownloadNF       downloadNFe 1.00 -> retDownloadNFe 1.00 (NT 2012/002): 139 + retNFe per key: 140 + procNFe
//                       (nfeProc) to the emitter or to the recipient who registered 210200/210210, 633 recipient
//                       without that manifestation, 634 neither emitter nor of the recipient's CNPJ root, 217 key
//                       unknown, 236 check digit
//   NFeDistribuicaoDFe  distDFeInt 1.01 -> retDistDFeInt 1.01 (NT 2014/002, document/literal wrapped, no header):
//                       consChNFe: 138 + docZip (procNFe_v4.00.xsd to the emitter or the recipient who registered
//                       210200/210210; resNFe_v1.01.xsd to a recipient without it), 137 key unknown, 640 the party
//                       is neither emitter nor recipient; distNSU / consNSU: the recipient's documents by NSU (138,
//                       137, 589); 489/490 CNPJ/CPF invalid, 236, 215, 404, 239
//   RecepcaoEvento      the recipient's manifestation (SefazRecepcaoEvento, the event logic of SefazNFe)
// NSU: the stand-in's own sequence per party, kept under distribuicao/ of the environment: each NF-e it authorised
// gets, in the order of its authorisation (its protocol), the next NSU of its recipient (D-{CNPJ|CPF}{n}.txt, one key
// a line, NSU = line number) and of its emitter (E-...); the NF-e are indexed when a query first needs them
// (indexadas.txt lists those done), so NSUs never change. verAplic AN_STANDIN_{layout version}.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace DrateVio.Stubs.Sefaz
{
    /// <summary>
    /// Serves the recipient-side Ambiente Nacional operations: Atender sends RecepcaoEvento to
    /// SefazNFe and the other three operations to their own builders. Each builder first runs the
    /// header check (not for the distribution), then AreaDeDados, then a chain of field tests that
    /// stops at the first failure, and only then the CNPJ/CPF digit checks. The answer is built
    /// inside SefazRegistros.Travado, so Lista's lazy Indexar, the reads of the NF-e records and
    /// Situar's reading of events all see one consistent set of records. Situar works out each
    /// NF-e's situation from its registered events, and DocZip packs what the distribution returns.
    /// </summary>
    public static class SefazAN
    {
        public static readonly XNamespace N = SefazValidacao.Nfe;
        public const string VersaoConsulta = "1.01";
        public const string VersaoDownload = "1.00";
        public const string VersaoDistribuicao = "1.01";
        /// <summary>The most NF-e one answer of the query or the distribution holds.</summary>
        public const int MaximoPorResposta = 50;
        /// <summary>The most keys one download asks for.</summary>
        public const int MaximoChavesDownload = 10;
        private const string Falha = "Rejeicao: Falha no schema XML";

        /// <summary>
        /// Serves one operation of the Ambiente Nacional. <paramref name="mensagem"/> is nfeDadosMsg (for the
        /// wrapped NFeDistribuicaoDFe the one inside nfeDistDFeInteresse); the result goes inside {operation}Result.
        /// </summary>
        public static XElement Atender(string servico, XmlElement mensagem, int tamanho, SefazChamada chamada)
        {
            chamada.Nacional = true;
            if (servico == "RecepcaoEvento")
            {
                return SefazNFe.Atender(servico, "nfeRecepcaoEvento", mensagem, tamanho, chamada);
            }
            XmlElement dados = SefazValidacao.PrimeiroElemento(mensagem);
            XmlDocument documento = dados == null ? null : SefazNFe.Carregar(dados.OuterXml);
            switch (servico)
            {
                case "NfeConsultaDest":
                    return ConsultaDest(documento, chamada);
                case "NfeDownloadNF":
                    return Download(documento, chamada);
                case "NFeDistribuicaoDFe":
                    return Distribuicao(documento, chamada);
            }
            throw new ArgumentException("Servico desconhecido: " + servico);
        }

        private static XElement E(string nome, params object[] conteudo)
        {
            return new XElement(N + nome, conteudo);
        }

        private static string Texto(XmlElement pai, string nome)
        {
            return SefazValidacao.Texto(pai, nome);
        }

        /// <summary>The request's tpAmb (1 or 2); else homologacao.</summary>
        private static string Ambiente(string tpAmb)
        {
            return tpAmb == "1" || tpAmb == "2" ? tpAmb : "2";
        }

        private static string Nsu(long nsu)
        {
            return nsu.ToString("D15", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The checks of the data area: the root element <paramref name="raiz"/> of the NF-e namespace (215),
        /// namespace prefixes (404) and the layout version (239).
        /// </summary>
        private static Verificacao AreaDeDados(XmlDocument documento, string raiz, string versao)
        {
            XmlElement elemento = documento == null ? null : documento.DocumentElement;
            if (elemento == null)
            {
                return SefazDFe.Rejeicao(215, SefazDFe.Motivo(Falha, "nfeDadosMsg sem o documento " + raiz));
            }
            if (!SefazValidacao.E(elemento, raiz))
            {
                return SefazDFe.Rejeicao(215, SefazDFe.Motivo(Falha, "elemento raiz " + elemento.LocalName + " {" + elemento.NamespaceURI + "} no lugar de " + raiz + " {" + SefazValidacao.Nfe + "}"));
            }
            string prefixado = SefazValidacao.Prefixado(elemento);
            if (prefixado != null)
            {
                return SefazDFe.Rejeicao(404, SefazDFe.Motivo("Rejeicao: Uso de prefixo de namespace nao permitido", prefixado));
            }
            if (elemento.GetAttribute("versao") != versao)
            {
                return SefazDFe.Rejeicao(239, SefazDFe.Motivo("Rejeicao: Versao do arquivo XML nao suportada", raiz + " versao " + elemento.GetAttribute("versao") + "; este servico atende a versao " + versao));
            }
            return new Verificacao();
        }

        // =====================================================================================
        // The NSU of each party, and what SEFAZ holds of an NF-e
        // =====================================================================================

        /// <summary>The party of a document: CNPJ or CPF and its digits, as the lists name it.</summary>
        private static string Parte(string tipo, string numero)
        {
            return tipo + numero;
        }

        private static string ArquivoLista(string tpAmb, char papel, string parte)
        {
            return Path.Combine(SefazRegistros.Pasta(tpAmb, "distribuicao"), papel + "-" + parte + ".txt");
        }

        /// <summary>
        /// Gives the NF-e authorised since the last call their NSU (of their recipient and of their emitter), in the
        /// order of their protocols. Runs holding the records' lock.
        /// </summary>
        private static void Indexar(string tpAmb)
        {
            string pasta = SefazRegistros.Pasta(tpAmb, "distribuicao");
            string arquivoIndexadas = Path.Combine(pasta, "indexadas.txt");
            HashSet<string> indexadas = new HashSet<string>(File.Exists(arquivoIndexadas) ? File.ReadAllLines(arquivoIndexadas) : new string[0]);
            List<string[]> novas = new List<string[]>();
            foreach (string arquivo in SefazRegistros.Arquivos(tpAmb, "nfe", "*.xml"))
            {
                string chave = Path.GetFileNameWithoutExtension(arquivo);
                if (chave.Length != 44 || indexadas.Contains(chave))
                {
                    continue;
                }
                XElement registro = SefazRegistros.Ler(arquivo);
                string nProt = (string)registro.Attribute("nProt") ?? "";
                // The protocol: type (1), cUF (2), year (2), then the environment's sequence (10).
                string ordem = nProt.Length == 15 ? nProt.Substring(5) : nProt.PadLeft(10, '0');
                XElement destinatario = SefazNFe.Destinatario(registro);
                XElement emit = Info(registro, "emit");
                XElement emitente = emit == null ? null : emit.Element(N + "CNPJ") ?? emit.Element(N + "CPF");
                novas.Add(new[]
                {
                    ordem, chave,
                    destinatario == null ? null : Parte(destinatario.Name.LocalName, destinatario.Value),
                    emitente == null ? null : Parte(emitente.Name.LocalName, emitente.Value),
                });
            }
            novas.Sort(delegate (string[] a, string[] b)
            {
                int ordem = string.CompareOrdinal(a[0], b[0]);
                return ordem != 0 ? ordem : string.CompareOrdinal(a[1], b[1]);
            });
            foreach (string[] nova in novas)
            {
                if (nova[2] != null)
                {
                    File.AppendAllText(ArquivoLista(tpAmb, 'D', nova[2]), nova[1] + "\n");
                }
                if (nova[3] != null)
                {
                    File.AppendAllText(ArquivoLista(tpAmb, 'E', nova[3]), nova[1] + "\n");
                }
                File.AppendAllText(arquivoIndexadas, nova[1] + "\n");
            }
        }

        /// <summary>The keys of a party's list (recipient D, emitter E), in NSU order: NSU n is item n - 1.</summary>
        private static List<string> Lista(string tpAmb, char papel, string parte)
        {
            Indexar(tpAmb);
            string arquivo = ArquivoLista(tpAmb, papel, parte);
            List<string> chaves = new List<string>();
            if (File.Exists(arquivo))
            {
                foreach (string linha in File.ReadAllLines(arquivo))
                {
                    if (linha.Trim().Length == 44)
                    {
                        chaves.Add(linha.Trim());
                    }
                }
            }
            return chaves;
        }

        /// <summary>A group of the authorised NFe's infNFe (ide, emit, dest, total), or null.</summary>
        private static XElement Info(XElement registro, string grupo)
        {
            return registro.Elements(N + "nfeProc").Elements(N + "NFe").Elements(N + "infNFe").Elements(N + grupo).FirstOrDefault();
        }

        private static XElement InfProt(XElement registro)
        {
            return registro.Elements(N + "nfeProc").Elements(N + "protNFe").Elements(N + "infProt").FirstOrDefault();
        }

        private static string Valor(XElement pai, string nome)
        {
            XElement filho = pai == null ? null : pai.Element(N + nome);
            return filho == null ? "" : filho.Value;
        }

        /// <summary>What the events registered for an NF-e say of it.</summary>
        private class Situacao
        {
            /// <summary>cSitNFe: 1 authorised, 3 cancelled.</summary>
            public string CSitNFe = "1";
            /// <summary>cSitConf: 0 no manifestation, 1 confirmed, 2 unknown, 3 not performed, 4 aware (Ciencia).</summary>
            public string CSitConf = "0";
            /// <summary>The recipient registered 210200 or 210210: the NF-e is theirs to download.</summary>
            public bool Liberada;
        }

        private static Situacao Situar(string tpAmb, string chave)
        {
            Situacao situacao = new Situacao();
            string conclusiva = null;
            bool ciencia = false;
            foreach (XElement evento in SefazRegistros.Eventos(tpAmb, chave))
            {
                switch ((string)evento.Attribute("tpEvento"))
                {
                    case "110111":
                        situacao.CSitNFe = "3";
                        break;
                    case "210200":
                        conclusiva = "1";
                        situacao.Liberada = true;
                        break;
                    case "210210":
                        ciencia = true;
                        situacao.Liberada = true;
                        break;
                    case "210220":
                        conclusiva = "2";
                        break;
                    case "210240":
                        conclusiva = "3";
                        break;
                }
            }
            situacao.CSitConf = conclusiva ?? (ciencia ? "4" : "0");
            return situacao;
        }

        /// <summary>The emitter's CNPJ or CPF of a registro (the element), or null.</summary>
        private static XElement Emitente(XElement registro)
        {
            XElement emit = Info(registro, "emit");
            return emit == null ? null : emit.Element(N + "CNPJ") ?? emit.Element(N + "CPF");
        }

        /// <summary>The NF-e as authorised: nfeProc (NFe as signed + protNFe).</summary>
        private static XElement NfeProc(XElement registro)
        {
            return registro.Element(N + "nfeProc");
        }

        // =====================================================================================
        // NfeConsultaDest: consNFeDest -> retConsNFeDest
        // =====================================================================================

        private static XElement ConsultaDest(XmlDocument documento, SefazChamada chamada)
        {
            string dhResp = SefazValidacao.Agora();
            XmlElement cons = documento == null ? null : documento.DocumentElement;
            string tpAmbPedido = Texto(cons, "tpAmb");
            string tpAmb = Ambiente(tpAmbPedido);
            string verAplic = chamada.VerAplic(VersaoConsulta);
            Func<int, string, object[], XElement> resposta = delegate (int cStat, string xMotivo, object[] resto)
            {
                return E("retConsNFeDest", new XAttribute("versao", VersaoConsulta),
                    E("tpAmb", tpAmb),
                    E("verAplic", verAplic),
                    E("cStat", cStat),
                    E("xMotivo", xMotivo),
                    E("dhResp", dhResp),
                    resto);
            };

            Verificacao verificacao = SefazRecepcaoEvento.Cabecalho(chamada, VersaoConsulta);
            if (verificacao.Ok)
            {
                verificacao = AreaDeDados(documento, "consNFeDest", VersaoConsulta);
            }
            if (!verificacao.Ok)
            {
                return resposta(verificacao.CStat, verificacao.XMotivo, null);
            }
            string cnpj = Texto(cons, "CNPJ");
            string indNFe = Texto(cons, "indNFe");
            string indEmi = Texto(cons, "indEmi");
            string ultNSU = Texto(cons, "ultNSU");
            string faltando = tpAmbPedido != "1" && tpAmbPedido != "2" ? "tpAmb"
                : Texto(cons, "xServ") != "CONSULTAR NFE DEST" ? "xServ (CONSULTAR NFE DEST)"
                : !SefazValidacao.Digitos(cnpj, 14, 14) ? "CNPJ"
                : indNFe != "0" && indNFe != "1" && indNFe != "2" ? "indNFe (0, 1 ou 2)"
                : indEmi != "0" && indEmi != "1" ? "indEmi (0 ou 1)"
                : !SefazValidacao.Digitos(ultNSU, 1, 15) ? "ultNSU (ate 15 digitos)"
                : null;
            if (faltando != null)
            {
                return resposta(215, SefazDFe.Motivo(Falha, "campo ausente ou invalido: " + faltando), null);
            }
            if (!SefazValidacao.Cnpj(cnpj))
            {
                return resposta(489, "Rejeicao: CNPJ informado invalido (DV ou zeros)", null);
            }

            return SefazRegistros.Travado(delegate
            {
                List<string> chaves = Lista(tpAmb, 'D', Parte("CNPJ", cnpj));
                long ultimo = long.Parse(ultNSU, CultureInfo.InvariantCulture);
                long maior = chaves.Count;
                if (ultimo > maior)
                {
                    return resposta(589, "Rejeicao: Numero do NSU informado superior ao maior NSU da base de dados da SEFAZ [maior NSU: " + maior + "]", null);
                }
                List<XElement> rets = new List<XElement>();
                long examinado = ultimo;
                for (long nsu = ultimo + 1; nsu <= maior && rets.Count < MaximoPorResposta; nsu++)
                {
                    examinado = nsu;
                    string chave = chaves[(int)(nsu - 1)];
                    XElement registro = SefazRegistros.Ler(SefazRegistros.ArquivoNFe(tpAmb, chave));
                    if (registro == null)
                    {
                        continue;
                    }
                    Situacao situacao = Situar(tpAmb, chave);
                    // indNFe 1: only NF-e without a conclusive manifestation (confirmed, unknown, not performed);
                    // 2: only NF-e without any manifestation (not even Ciencia).
                    if ((indNFe == "1" && situacao.CSitConf != "0" && situacao.CSitConf != "4") || (indNFe == "2" && situacao.CSitConf != "0"))
                    {
                        continue;
                    }
                    // indEmi 1: only NF-e of other companies (an emitter of another CNPJ root).
                    XElement emitente = Emitente(registro);
                    if (indEmi == "1" && emitente != null && emitente.Name.LocalName == "CNPJ" && emitente.Value.Substring(0, 8) == cnpj.Substring(0, 8))
                    {
                        continue;
                    }
                    XElement ide = Info(registro, "ide");
                    XElement emit = Info(registro, "emit");
                    XElement infProt = InfProt(registro);
                    XElement icmsTot = Info(registro, "total") == null ? null : Info(registro, "total").Element(N + "ICMSTot");
                    string dhEmi = Valor(ide, "dhEmi");
                    // Each ret here only ever holds a resNFe, and a cancellation shows up only as
                    // cSitNFe 3. The layout of NT 2012/002 also lets ret carry resCanc and resCCe
                    // groups for cancellations and correction letters, and this stub never builds
                    // those.
                    rets.Add(E("ret",
                        E("resNFe", new XAttribute("NSU", Nsu(nsu)),
                            E("chNFe", chave),
                            emitente == null ? E("CNPJ", chave.Substring(6, 14)) : E(emitente.Name.LocalName, emitente.Value),
                            E("xNome", Valor(emit, "xNome")),
                            E("IE", Valor(emit, "IE")),
                            E("dEmi", dhEmi.Length >= 10 ? dhEmi.Substring(0, 10) : dhEmi),
                            E("tpNF", Valor(ide, "tpNF")),
                            E("vNF", Valor(icmsTot, "vNF")),
                            E("digVal", Valor(infProt, "digVal")),
                            E("dhRecbto", Valor(infProt, "dhRecbto")),
                            E("cSitNFe", situacao.CSitNFe),
                            E("cSitConf", situacao.CSitConf))));
                }
                if (rets.Count == 0)
                {
                    return resposta(137, "Nenhum documento localizado para o Destinatario", new object[] { E("indCont", 0), E("ultNSU", Nsu(maior)) });
                }
                return resposta(138, "Documento localizado para o Destinatario",
                    new object[] { E("indCont", examinado < maior ? 1 : 0), E("ultNSU", Nsu(examinado)), rets });
            });
        }

        // =====================================================================================
        // NfeDownloadNF: downloadNFe -> retDownloadNFe
        // =====================================================================================

        private static XElement Download(XmlDocument documento, SefazChamada chamada)
        {
            string dhResp = SefazValidacao.Agora();
            XmlElement pedido = documento == null ? null : documento.DocumentElement;
            string tpAmbPedido = Texto(pedido, "tpAmb");
            string tpAmb = Ambiente(tpAmbPedido);
            string verAplic = chamada.VerAplic(VersaoDownload);
            Func<int, string, IEnumerable<XElement>, XElement> resposta = delegate (int cStat, string xMotivo, IEnumerable<XElement> retornos)
            {
                return E("retDownloadNFe", new XAttribute("versao", VersaoDownload),
                    E("tpAmb", tpAmb),
                    E("verAplic", verAplic),
                    E("cStat", cStat),
                    E("xMotivo", xMotivo),
                    E("dhResp", dhResp),
                    retornos);
            };

            Verificacao verificacao = SefazRecepcaoEvento.Cabecalho(chamada, VersaoDownload);
            if (verificacao.Ok)
            {
                verificacao = AreaDeDados(documento, "downloadNFe", VersaoDownload);
            }
            if (!verificacao.Ok)
            {
                return resposta(verificacao.CStat, verificacao.XMotivo, null);
            }
            string cnpj = Texto(pedido, "CNPJ");
            List<string> chaves = new List<string>();
            foreach (XmlElement chNFe in SefazValidacao.Filhos(pedido, "chNFe"))
            {
                chaves.Add(chNFe.InnerText);
            }
            string faltando = tpAmbPedido != "1" && tpAmbPedido != "2" ? "tpAmb"
                : Texto(pedido, "xServ") != "DOWNLOAD NFE" ? "xServ (DOWNLOAD NFE)"
                : !SefazValidacao.Digitos(cnpj, 14, 14) ? "CNPJ"
                : chaves.Count == 0 || chaves.Count > MaximoChavesDownload ? "chNFe (de 1 a " + MaximoChavesDownload + ")"
                : chaves.Any(delegate (string c) { return !SefazValidacao.Digitos(c, 44, 44); }) ? "chNFe (44 digitos)"
                : null;
            if (faltando != null)
            {
                return resposta(215, SefazDFe.Motivo(Falha, "campo ausente ou invalido: " + faltando), null);
            }
            if (!SefazValidacao.Cnpj(cnpj))
            {
                return resposta(489, "Rejeicao: CNPJ informado invalido (DV ou zeros)", null);
            }

            return SefazRegistros.Travado(delegate
            {
                List<XElement> retornos = new List<XElement>();
                foreach (string chave in chaves)
                {
                    retornos.Add(DownloadChave(tpAmb, cnpj, chave));
                }
                return resposta(139, "Pedido de Download processado", retornos);
            });
        }

        private static XElement DownloadChave(string tpAmb, string cnpj, string chave)
        {
            Func<int, string, XElement, XElement> retNFe = delegate (int cStat, string xMotivo, XElement nfeProc)
            {
                return E("retNFe",
                    E("chNFe", chave),
                    E("cStat", cStat),
                    E("xMotivo", xMotivo),
                    nfeProc == null ? null : E("procNFe", nfeProc));
            };
            if (!SefazValidacao.DigitoChaveConfere(chave))
            {
                return retNFe(236, "Rejeicao: Chave de Acesso com digito verificador invalido", null);
            }
            XElement registro = SefazRegistros.Ler(SefazRegistros.ArquivoNFe(tpAmb, chave));
            if (registro == null)
            {
                return retNFe(217, "Rejeicao: NF-e nao consta na base de dados da SEFAZ", null);
            }
            if (chave.Substring(6, 14) == cnpj)
            {
                return retNFe(140, "Download disponibilizado", NfeProc(registro));
            }
            XElement destinatario = SefazNFe.Destinatario(registro);
            if (destinatario == null || destinatario.Name.LocalName != "CNPJ" || destinatario.Value.Length != 14
                || destinatario.Value.Substring(0, 8) != cnpj.Substring(0, 8))
            {
                return retNFe(634, "Rejeicao: Destinatario da NF-e nao tem o mesmo CNPJ raiz do solicitante do download", null);
            }
            if (!Situar(tpAmb, chave).Liberada)
            {
                return retNFe(633, "Rejeicao: NF-e indisponivel para download devido a ausencia de Manifestacao do Destinatario", null);
            }
            return retNFe(140, "Download disponibilizado", NfeProc(registro));
        }

        // =====================================================================================
        // NFeDistribuicaoDFe: distDFeInt -> retDistDFeInt
        // =====================================================================================

        private static XElement Distribuicao(XmlDocument documento, SefazChamada chamada)
        {
            string dhResp = SefazValidacao.Agora();
            XmlElement dist = documento == null ? null : documento.DocumentElement;
            string tpAmbPedido = Texto(dist, "tpAmb");
            string tpAmb = Ambiente(tpAmbPedido);
            string verAplic = chamada.VerAplic(VersaoDistribuicao);
            Func<int, string, long, long, IEnumerable<XElement>, XElement> resposta = delegate (int cStat, string xMotivo, long ultNSU, long maxNSU, IEnumerable<XElement> docs)
            {
                return E("retDistDFeInt", new XAttribute("versao", VersaoDistribuicao),
                    E("tpAmb", tpAmb),
                    E("verAplic", verAplic),
                    E("cStat", cStat),
                    E("xMotivo", xMotivo),
                    E("dhResp", dhResp),
                    E("ultNSU", Nsu(ultNSU)),
                    E("maxNSU", Nsu(maxNSU)),
                    docs == null ? null : E("loteDistDFeInt", docs));
            };

            Verificacao verificacao = AreaDeDados(documento, "distDFeInt", VersaoDistribuicao);
            if (!verificacao.Ok)
            {
                return resposta(verificacao.CStat, verificacao.XMotivo, 0, 0, null);
            }
            string cUFAutor = Texto(dist, "cUFAutor");
            string cnpj = Texto(dist, "CNPJ");
            string cpf = Texto(dist, "CPF");
            XmlElement distNSU = SefazValidacao.Filho(dist, "distNSU");
            XmlElement consNSU = SefazValidacao.Filho(dist, "consNSU");
            XmlElement consChNFe = SefazValidacao.Filho(dist, "consChNFe");
            string ultNSUPedido = Texto(distNSU, "ultNSU");
            string nsuPedido = Texto(consNSU, "NSU");
            string chNFe = Texto(consChNFe, "chNFe");
            int pedidos = (distNSU == null ? 0 : 1) + (consNSU == null ? 0 : 1) + (consChNFe == null ? 0 : 1);
            string faltando = tpAmbPedido != "1" && tpAmbPedido != "2" ? "tpAmb"
                : !SefazValidacao.Uf(cUFAutor) && cUFAutor != "91" ? "cUFAutor"
                : (cnpj == null) == (cpf == null) ? "CNPJ ou CPF do interessado"
                : cnpj != null && !SefazValidacao.Digitos(cnpj, 14, 14) ? "CNPJ"
                : cpf != null && !SefazValidacao.Digitos(cpf, 11, 11) ? "CPF"
                : pedidos != 1 ? "um de distNSU, consNSU e consChNFe"
                : distNSU != null && !SefazValidacao.Digitos(ultNSUPedido, 1, 15) ? "distNSU/ultNSU (15 digitos)"
                : consNSU != null && !SefazValidacao.Digitos(nsuPedido, 1, 15) ? "consNSU/NSU (15 digitos)"
                : consChNFe != null && !SefazValidacao.Digitos(chNFe, 44, 44) ? "consChNFe/chNFe (44 digitos)"
                : null;
            if (faltando != null)
            {
                return resposta(215, SefazDFe.Motivo(Falha, "campo ausente ou invalido: " + faltando), 0, 0, null);
            }
            if (cnpj != null && !SefazValidacao.Cnpj(cnpj))
            {
                return resposta(489, "Rejeicao: CNPJ informado invalido (DV ou zeros)", 0, 0, null);
            }
            if (cpf != null && !SefazValidacao.Cpf(cpf))
            {
                return resposta(490, "Rejeicao: CPF informado invalido (DV ou zeros)", 0, 0, null);
            }
            if (consChNFe != null && !SefazValidacao.DigitoChaveConfere(chNFe))
            {
                return resposta(236, "Rejeicao: Chave de Acesso com digito verificador invalido", 0, 0, null);
            }
            string parte = cnpj != null ? Parte("CNPJ", cnpj) : Parte("CPF", cpf);
            string comoEmitente = cnpj ?? "000" + cpf;

            return SefazRegistros.Travado(delegate
            {
                List<string> recebidas = Lista(tpAmb, 'D', parte);
                long maior = recebidas.Count;
                if (consChNFe != null)
                {
                    XElement registro = SefazRegistros.Ler(SefazRegistros.ArquivoNFe(tpAmb, chNFe));
                    if (registro == null)
                    {
                        return resposta(137, "Nenhum documento localizado", maior, maior, null);
                    }
                    if (chNFe.Substring(6, 14) == comoEmitente)
                    {
                        List<string> emitidas = Lista(tpAmb, 'E', parte);
                        long nsuEmitida = emitidas.IndexOf(chNFe) + 1;
                        return resposta(138, "Documento localizado", nsuEmitida, emitidas.Count,
                            new[] { DocZip(nsuEmitida, "procNFe_v4.00.xsd", NfeProc(registro)) });
                    }
                    int indice = recebidas.IndexOf(chNFe);
                    if (indice < 0)
                    {
                        return resposta(640, "Rejeicao: CNPJ/CPF do interessado nao possui permissao para consultar esta NF-e", maior, maior, null);
                    }
                    return resposta(138, "Documento localizado", indice + 1, maior, new[] { DocumentoRecebido(tpAmb, indice + 1, chNFe, registro) });
                }

                long ultimo = long.Parse(consNSU != null ? nsuPedido : ultNSUPedido, CultureInfo.InvariantCulture);
                if (ultimo > maior)
                {
                    return resposta(589, "Rejeicao: Numero do NSU informado superior ao maior NSU da base de dados do Ambiente Nacional [maxNSU: " + maior + "]", maior, maior, null);
                }
                List<XElement> docs = new List<XElement>();
                long examinado = ultimo;
                if (consNSU != null)
                {
                    if (ultimo >= 1)
                    {
                        string chave = recebidas[(int)(ultimo - 1)];
                        XElement registro = SefazRegistros.Ler(SefazRegistros.ArquivoNFe(tpAmb, chave));
                        if (registro != null)
                        {
                            docs.Add(DocumentoRecebido(tpAmb, ultimo, chave, registro));
                        }
                    }
                }
                else
                {
                    // The batch only holds NF-e taken from the recipient's list, and NSUs are
                    // given to NF-e alone. The Ambiente Nacional's distribution also hands out
                    // event documents (resEvento, procEventoNFe) under their own NSUs, and none of
                    // them ever appear here.
                    for (long nsu = ultimo + 1; nsu <= maior && docs.Count < MaximoPorResposta; nsu++)
                    {
                        examinado = nsu;
                        string chave = recebidas[(int)(nsu - 1)];
                        XElement registro = SefazRegistros.Ler(SefazRegistros.ArquivoNFe(tpAmb, chave));
                        if (registro != null)
                        {
                            docs.Add(DocumentoRecebido(tpAmb, nsu, chave, registro));
                        }
                    }
                }
                if (docs.Count == 0)
                {
                    return resposta(137, "Nenhum documento localizado", consNSU != null ? maior : examinado, maior, null);
                }
                return resposta(138, "Documento localizado", examinado, maior, docs);
            });
        }

        /// <summary>
        /// An NF-e to its recipient: the whole nfeProc once the recipient registered 210200 or 210210 (as the download),
        /// else its summary resNFe.
        /// </summary>
        private static XElement DocumentoRecebido(string tpAmb, long nsu, string chave, XElement registro)
        {
            Situacao situacao = Situar(tpAmb, chave);
            if (situacao.Liberada)
            {
                return DocZip(nsu, "procNFe_v4.00.xsd", NfeProc(registro));
            }
            XElement emitente = Emitente(registro);
            XElement ide = Info(registro, "ide");
            XElement emit = Info(registro, "emit");
            XElement infProt = InfProt(registro);
            XElement total = Info(registro, "total");
            XElement icmsTot = total == null ? null : total.Element(N + "ICMSTot");
            XElement resNFe = E("resNFe", new XAttribute("versao", "1.01"),
                E("chNFe", chave),
                emitente == null ? E("CNPJ", chave.Substring(6, 14)) : E(emitente.Name.LocalName, emitente.Value),
                E("xNome", Valor(emit, "xNome")),
                E("IE", Valor(emit, "IE")),
                E("dhEmi", Valor(ide, "dhEmi")),
                E("tpNF", Valor(ide, "tpNF")),
                E("vNF", Valor(icmsTot, "vNF")),
                E("digVal", Valor(infProt, "digVal")),
                E("dhRecbto", Valor(infProt, "dhRecbto")),
                E("nProt", Valor(infProt, "nProt")),
                E("cSitNFe", situacao.CSitNFe));
            return DocZip(nsu, "resNFe_v1.01.xsd", resNFe);
        }

        /// <summary>docZip: the document's XML, GZip, Base64, with its NSU and the schema it follows.</summary>
        private static XElement DocZip(long nsu, string schema, XElement documento)
        {
            byte[] xml = new UTF8Encoding(false).GetBytes(documento.ToString(SaveOptions.DisableFormatting));
            using (MemoryStream memoria = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(memoria, CompressionMode.Compress, true))
                {
                    zip.Write(xml, 0, xml.Length);
                }
                return E("docZip", new XAttribute("NSU", Nsu(nsu)), new XAttribute("schema", schema), Convert.ToBase64String(memoria.ToArray()));
            }
        }
    }
}
