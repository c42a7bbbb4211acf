// Stand-in for SEFAZ's CT-e 3.00 and MDF-e 3.00 web services: what the two layouts share, as their manuals
// (Manual de Orientacao do Contribuinte do CT-e / do MDF-e) describe it, done from the request and from the
// records of earlier requests (SefazRegistros), never with a fixed answer:
//   the checks of the call: the SOAP header cteCabecMsg / mdfeCabecMsg (242, 409, 410, 411, 238/239), the data
//     area (its root element, namespace prefixes 404, the layout version 239, the schema 215/225);
//   the lot: reception (103 + receipt; 214, 225), the check of each document when the lot is processed (schema 225,
//     signature 290-298, ambient 252, state 226, access key 227/253, emitter 207/210, issue date 212, duplicates 204
//     and 539) and its authorisation (100, protocol recorded), the receipt query (104 + protocols; 106, 248, 473);
//   the query of a key (100 / 101 cancelled / 132 closed, with its protocol and events; 217, 236);
//   the events (135 registered; 215, 239, 290-298, 677, 627, 700, 628, 236, 629, 630, 636, 632, 635, 217, 634,
//     631 duplicate, 218 cancelled, 609 closed, 222, and the rules of each event type).
// SefazCTe and SefazMDFe hand their services here with their layout (SefazModelo) and add their own rules.
// Texts are SEFAZ's, without accents, as the NF-e part writes them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace DrateVio.Stubs.Sefaz
{
    /// <summary>A layout of the CT-e / MDF-e family: its names and words.</summary>
    public class SefazModelo
    {
        /// <summary>CTe or MDFe: the records' folder, the names of its elements (eventoCTe, protMDFe) and the prefix of its Ids.</summary>
        public string Nome;
        /// <summary>CT-e or MDF-e, in the texts.</summary>
        public string Sigla;
        /// <summary>The model of the access key: 57 or 58.</summary>
        public string Mod;
        public string Ns;
        /// <summary>The SOAP header of the layout: cteCabecMsg, mdfeCabecMsg.</summary>
        public string Cabecalho;
        /// <summary>The access key element: chCTe, chMDFe.</summary>
        public string Chave;
        /// <summary>The document's information element: infCte, infMDFe.</summary>
        public string Info;
        /// <summary>The code and the number in ide: cCT and nCT, cMDF and nMDF.</summary>
        public string Codigo, Numero;
        /// <summary>What the manual calls what is sent: Lote (CT-e), Arquivo (MDF-e).</summary>
        public string Lote;
        /// <summary>The text of 236 (an access key whose check digit is wrong).</summary>
        public string ChaveInvalida;
        /// <summary>The largest message SEFAZ takes.</summary>
        public int TamanhoMaximo = 500 * 1024;
        public string Versao = "3.00";

        public XNamespace N
        {
            get { return Ns; }
        }

        public XElement E(string nome, params object[] conteudo)
        {
            return new XElement(N + nome, conteudo);
        }

        public XElement Opcional(string nome, string valor)
        {
            return valor == null ? null : E(nome, valor);
        }

        public XmlElement Filho(XmlElement pai, string nome)
        {
            return SefazValidacao.Filho(pai, nome, Ns);
        }

        public string Texto(XmlElement pai, string nome)
        {
            return SefazValidacao.Texto(pai, nome, Ns);
        }
    }

    /// <summary>An event type a layout registers: its detail element, descEvento, xEvento and rules.</summary>
    public class SefazTipoEvento
    {
        public string TpEvento;
        /// <summary>The element inside detEvento (evCancCTe, evEncMDFe).</summary>
        public string Elemento;
        public string DescEvento;
        /// <summary>The xEvento SEFAZ answers with.</summary>
        public string XEvento;
        /// <summary>The largest nSeqEvento the event takes.</summary>
        public int SequenciaMaxima = 1;
        /// <summary>What the detail element lacks against the event's schema (null when nothing): rejection 630.</summary>
        public Func<XmlElement, string> Esquema;
        /// <summary>The event's own rules on the authorised document (its registro), after the common ones; null when they pass.</summary>
        public Func<XmlElement, XElement, DateTimeOffset, Verificacao> Regras;
    }

    public static class SefazDFe
    {
        /// <summary>How far in the future (the clock of the sender) SEFAZ still takes a date and time.</summary>
        public static readonly TimeSpan Tolerancia = TimeSpan.FromMinutes(5);

        public static string Motivo(string texto, string detalhe)
        {
            return detalhe == null ? texto : texto + " [" + detalhe + "]";
        }

        public static Verificacao Rejeicao(int cStat, string xMotivo)
        {
            return new Verificacao { CStat = cStat, XMotivo = xMotivo };
        }

        /// <summary>The document of the request (the element inside cteDadosMsg / mdfeDadosMsg), or null.</summary>
        public static XmlDocument Documento(XmlElement mensagem)
        {
            XmlElement dados = SefazValidacao.PrimeiroElemento(mensagem);
            return dados == null ? null : SefazNFe.Carregar(dados.OuterXml);
        }

        /// <summary>The tpAmb given (1 or 2); failing that, the first tpAmb of the document; else homologacao.</summary>
        public static string Ambiente(SefazModelo m, string tpAmb, XmlDocument documento)
        {
            if (tpAmb == "1" || tpAmb == "2")
            {
                return tpAmb;
            }
            string outro = SefazValidacao.PrimeiroTexto(documento, "tpAmb", m.Ns);
            return outro == "1" || outro == "2" ? outro : "2";
        }

        /// <summary>The cUF of the header when it is a state's code, else <paramref name="outro"/> when it is one, else null.</summary>
        public static string Uf(SefazChamada c, string outro)
        {
            return SefazValidacao.Uf(c.CabecalhoCUF) ? c.CabecalhoCUF : SefazValidacao.Uf(outro) ? outro : null;
        }

        /// <summary>The checks of the SOAP header (the manual's "validacao das informacoes de controle da chamada").</summary>
        public static Verificacao Cabecalho(SefazModelo m, SefazChamada c)
        {
            if (!c.Cabecalho)
            {
                return Rejeicao(242, "Rejeicao: Elemento " + m.Cabecalho + " inexistente no SOAP Header");
            }
            if (c.CabecalhoCUF == null)
            {
                return Rejeicao(409, "Rejeicao: Campo cUF inexistente no elemento " + m.Cabecalho + " do SOAP Header");
            }
            if (!SefazValidacao.Uf(c.CabecalhoCUF))
            {
                return Rejeicao(410, Motivo("Rejeicao: UF informada no campo cUF nao e atendida pelo WebService", "cUF " + c.CabecalhoCUF));
            }
            if (c.CabecalhoVersao == null)
            {
                return Rejeicao(411, "Rejeicao: Campo versaoDados inexistente no elemento " + m.Cabecalho + " do SOAP Header");
            }
            if (c.CabecalhoVersao != m.Versao)
            {
                decimal versao;
                if (decimal.TryParse(c.CabecalhoVersao, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out versao)
                    && versao > decimal.Parse(m.Versao, CultureInfo.InvariantCulture))
                {
                    return Rejeicao(238, Motivo("Rejeicao: Cabecalho - Versao do arquivo XML superior a Versao vigente", "versaoDados " + c.CabecalhoVersao));
                }
                return Rejeicao(239, Motivo("Rejeicao: Cabecalho - Versao do arquivo XML nao suportada", "versaoDados " + c.CabecalhoVersao + "; este servico atende a versao " + m.Versao));
            }
            return new Verificacao();
        }

        /// <summary>
        /// The checks of the data area: the header, then the root element <paramref name="raiz"/> (else
        /// <paramref name="cStatEsquema"/> with <paramref name="falha"/>), namespace prefixes (404) and the
        /// version of the layout (239).
        /// </summary>
        public static Verificacao AreaDeDados(SefazModelo m, SefazChamada c, XmlDocument documento, string raiz, int cStatEsquema, string falha)
        {
            Verificacao cabecalho = Cabecalho(m, c);
            if (!cabecalho.Ok)
            {
                return cabecalho;
            }
            XmlElement elemento = documento == null ? null : documento.DocumentElement;
            if (elemento == null)
            {
                return Rejeicao(cStatEsquema, Motivo(falha, m.Cabecalho.Replace("CabecMsg", "DadosMsg") + " sem o documento " + raiz));
            }
            if (elemento.LocalName != raiz || elemento.NamespaceURI != m.Ns)
            {
                return Rejeicao(cStatEsquema, Motivo(falha, "elemento raiz " + elemento.LocalName + " {" + elemento.NamespaceURI + "} no lugar de " + raiz + " {" + m.Ns + "}"));
            }
            string prefixado = SefazValidacao.Prefixado(elemento);
            if (prefixado != null)
            {
                return Rejeicao(404, Motivo("Rejeicao: Uso de prefixo de namespace nao permitido", prefixado));
            }
            if (elemento.GetAttribute("versao") != m.Versao)
            {
                return Rejeicao(239, Motivo("Rejeicao: Cabecalho - Versao do arquivo XML nao suportada", raiz + " versao " + elemento.GetAttribute("versao") + "; este servico atende a versao " + m.Versao));
            }
            return new Verificacao();
        }

        // =====================================================================================
        // Recepcao: the lot (enviCTe, enviMDFe) -> retEnviCte / retEnviMDFe
        // =====================================================================================

        /// <summary>The answer to a lot: tpAmb, cUF, verAplic, cStat, xMotivo and, when received, infRec.</summary>
        public static XElement RetEnvi(SefazModelo m, SefazChamada c, string raiz, string tpAmb, string cUF, int cStat, string xMotivo, XElement infRec)
        {
            return m.E(raiz, new XAttribute("versao", m.Versao),
                m.E("tpAmb", tpAmb),
                cUF == null ? null : m.E("cUF", cUF),
                m.E("verAplic", c.VerAplic(m.Versao)),
                m.E("cStat", cStat),
                m.E("xMotivo", xMotivo),
                infRec);
        }

        /// <summary>
        /// Receives a lot that passed its checks: issues the receipt, processes each document with
        /// <paramref name="processar"/> (its protocol, authorised or rejected) and records the lot.
        /// </summary>
        public static XElement Receber(SefazModelo m, SefazChamada c, string raiz, string tpAmb, string idLote, List<XmlElement> documentos,
            Func<XmlElement, string, string, XElement> processar)
        {
            string dhRecbto = SefazValidacao.Agora();
            string cUF = c.CabecalhoCUF;
            Stopwatch relogio = Stopwatch.StartNew();
            // Every document of the lot is processed and recorded before this call returns the
            // receipt, so a receipt query right after it always finds the lot already done (104)
            // or not at all (106). SEFAZ processes a lot asynchronously and can answer 105 (lot
            // still in processing) to a receipt query made before it finishes.
            return SefazRegistros.Travado(delegate
            {
                string nRec = SefazRegistros.NovoRecibo(tpAmb, cUF, c.TipoAutorizador);
                List<XElement> protocolos = new List<XElement>();
                foreach (XmlElement documento in documentos)
                {
                    protocolos.Add(processar(documento, nRec, dhRecbto));
                }
                relogio.Stop();
                SefazRegistros.Gravar(SefazRegistros.ArquivoLote(tpAmb, m.Nome, nRec), new XElement("registro",
                    new XAttribute("nRec", nRec), new XAttribute("idLote", idLote), new XAttribute("tpAmb", tpAmb),
                    new XAttribute("cUF", cUF), new XAttribute("autorizador", c.Autorizador), new XAttribute("dhRecbto", dhRecbto),
                    new XAttribute("ms", relogio.Elapsed.TotalMilliseconds.ToString("0", CultureInfo.InvariantCulture)),
                    protocolos));
                return RetEnvi(m, c, raiz, tpAmb, cUF, 103, m.Lote + " recebido com sucesso",
                    m.E("infRec", m.E("nRec", nRec), m.E("dhRecbto", dhRecbto), m.E("tMed", SefazRegistros.TempoMedio(tpAmb, m.Nome))));
            });
        }

        /// <summary>The protocol of a document of a lot: prot{CTe|MDFe} with infProt (Id = CTe/MDFe + nProt when authorised).</summary>
        public static XElement Protocolo(SefazModelo m, SefazChamada c, string tpAmb, string chave, string dhRecbto, string nProt, string digVal, int cStat, string xMotivo)
        {
            return m.E("prot" + m.Nome, new XAttribute("versao", m.Versao),
                m.E("infProt", nProt == null ? null : new XAttribute("Id", m.Nome + nProt),
                    m.E("tpAmb", tpAmb),
                    m.E("verAplic", c.VerAplic(m.Versao)),
                    m.Opcional(m.Chave, chave),
                    m.E("dhRecbto", dhRecbto),
                    m.Opcional("nProt", nProt),
                    m.Opcional("digVal", digVal),
                    m.E("cStat", cStat),
                    m.E("xMotivo", xMotivo)));
        }

        /// <summary>The fields of ide and emit that make up an access key, as a document of a lot gives them.</summary>
        public class Ide
        {
            public string CUF, Codigo, Mod, Serie, Numero, DhEmi, TpEmis, CDV, TpAmb, Cnpj, Cpf;
            public DateTimeOffset Emissao;

            public string Emitente
            {
                get { return Cnpj ?? "000" + Cpf; }
            }

            /// <summary>The key the fields compose.</summary>
            public string Chave()
            {
                return CUF + Emissao.ToString("yyMM", CultureInfo.InvariantCulture) + Emitente + Mod + Serie.PadLeft(3, '0')
                    + Numero.PadLeft(9, '0') + TpEmis + Codigo + CDV;
            }
        }

        /// <summary>
        /// Checks one document of a lot and, when it is good, authorises it (records it with its protocol).
        /// <paramref name="campos"/> gives what the layout's schema finds missing or wrong in the document
        /// (null when nothing); <paramref name="regrasIde"/> the layout's rules before the access key and
        /// <paramref name="regras"/> its rules after the emitter (null when they pass).
        /// </summary>
        public static XElement Processar(SefazModelo m, SefazChamada c, XmlElement documento, string tpAmb, string nRec, string dhRecbto,
            Func<XmlElement, string> campos, Func<XmlElement, Ide, Verificacao> regrasIde, Func<XmlElement, Ide, Verificacao> regras)
        {
            string falha = "Rejeicao: Falha no Schema XML do " + m.Sigla;
            XmlElement info = m.Filho(documento, m.Info);
            string id = info == null ? "" : info.GetAttribute("Id");
            string chave = Regex.IsMatch(id, "^" + m.Nome + "[0-9]{44}$") ? id.Substring(m.Nome.Length) : null;
            XmlElement assinatura = SefazValidacao.Filho(documento, "Signature", SefazValidacao.Ds);
            XmlElement digest = assinatura == null ? null : (XmlElement)assinatura.SelectSingleNode(
                "*[local-name()='SignedInfo']/*[local-name()='Reference']/*[local-name()='DigestValue']");
            string digVal = digest == null ? null : digest.InnerText.Trim();

            Func<int, string, XElement> rejeicao = delegate (int cStat, string xMotivo)
            {
                return Protocolo(m, c, tpAmb, chave, dhRecbto, null, digVal, cStat, xMotivo);
            };

            if (info == null)
            {
                return rejeicao(225, Motivo(falha, m.Nome + " sem " + m.Info));
            }
            if (chave == null)
            {
                return rejeicao(225, Motivo(falha, "Id de " + m.Info + " diferente de " + m.Nome + " + 44 digitos: " + id));
            }
            if (info.GetAttribute("versao") != m.Versao)
            {
                return rejeicao(239, Motivo("Rejeicao: Cabecalho - Versao do arquivo XML nao suportada", m.Info + " versao " + info.GetAttribute("versao")));
            }
            XmlElement ide = m.Filho(info, "ide");
            XmlElement emit = m.Filho(info, "emit");
            Ide campo = new Ide
            {
                CUF = m.Texto(ide, "cUF"), Codigo = m.Texto(ide, m.Codigo), Mod = m.Texto(ide, "mod"), Serie = m.Texto(ide, "serie"),
                Numero = m.Texto(ide, m.Numero), DhEmi = m.Texto(ide, "dhEmi"), TpEmis = m.Texto(ide, "tpEmis"), CDV = m.Texto(ide, "cDV"),
                TpAmb = m.Texto(ide, "tpAmb"), Cnpj = m.Texto(emit, "CNPJ"), Cpf = m.Texto(emit, "CPF"),
            };
            string xNome = m.Texto(emit, "xNome");
            // Schema rejection 225 comes only from these hand-made checks and from what the
            // layout's campos delegate reports, not from validating the whole document. SEFAZ
            // validates the document against the layout's XSD, so the stub accepts documents that
            // SEFAZ would reject there.
            string faltando = ide == null ? "ide" : emit == null ? "emit"
                : !SefazValidacao.Uf(campo.CUF) ? "ide/cUF"
                : !SefazValidacao.Digitos(campo.Codigo, 8, 8) ? "ide/" + m.Codigo
                : campo.Mod != m.Mod ? "ide/mod (" + m.Mod + ")"
                : !SefazValidacao.Digitos(campo.Serie, 1, 3) || (campo.Serie.Length > 1 && campo.Serie.StartsWith("0")) ? "ide/serie"
                : !SefazValidacao.Digitos(campo.Numero, 1, 9) || campo.Numero.StartsWith("0") ? "ide/" + m.Numero
                : !SefazValidacao.DataHora(campo.DhEmi, out campo.Emissao) ? "ide/dhEmi (AAAA-MM-DDThh:mm:ss+hh:mm)"
                : !SefazValidacao.Digitos(campo.TpEmis, 1, 1) ? "ide/tpEmis"
                : !SefazValidacao.Digitos(campo.CDV, 1, 1) ? "ide/cDV"
                : campo.TpAmb != "1" && campo.TpAmb != "2" ? "ide/tpAmb"
                : campo.Cnpj == null && campo.Cpf == null ? "emit/CNPJ"
                : campo.Cnpj != null && !SefazValidacao.Digitos(campo.Cnpj, 14, 14) ? "emit/CNPJ"
                : campo.Cpf != null && (campo.Cnpj != null || !SefazValidacao.Digitos(campo.Cpf, 11, 11)) ? "emit/CPF"
                : xNome == null || xNome.Trim().Length < 2 || xNome.Length > 60 ? "emit/xNome (2 a 60 caracteres)"
                : campos(info);
            if (faltando != null)
            {
                return rejeicao(225, Motivo(falha, "campo ausente ou invalido: " + faltando));
            }

            Verificacao assinada = SefazValidacao.Assinatura(documento, info);
            if (assinada.CStat == -1)
            {
                return rejeicao(225, Motivo(falha, assinada.XMotivo));
            }
            if (!assinada.Ok)
            {
                return rejeicao(assinada.CStat, assinada.XMotivo);
            }

            if (campo.TpAmb != tpAmb)
            {
                return rejeicao(252, "Rejeicao: Ambiente informado diverge do Ambiente de recebimento");
            }
            if (campo.CUF != c.CabecalhoCUF)
            {
                return rejeicao(226, Motivo("Rejeicao: Codigo da UF do Emitente diverge da UF autorizadora", "cUF " + campo.CUF + "; UF autorizadora " + c.CabecalhoCUF));
            }
            Verificacao propria = regrasIde(info, campo);
            if (propria != null)
            {
                return rejeicao(propria.CStat, propria.XMotivo);
            }
            if (campo.Chave() != chave)
            {
                return rejeicao(227, Motivo("Rejeicao: Erro na composicao do Campo ID", "a chave dos campos do " + m.Sigla + " e " + campo.Chave()));
            }
            if (!SefazValidacao.DigitoChaveConfere(chave))
            {
                return rejeicao(253, "Rejeicao: Digito Verificador da chave de acesso composta invalido");
            }
            if (campo.Cnpj != null && !SefazValidacao.Cnpj(campo.Cnpj))
            {
                return rejeicao(207, "Rejeicao: CNPJ do emitente invalido");
            }
            if (campo.Cpf != null && !SefazValidacao.Cpf(campo.Cpf))
            {
                return rejeicao(210, "Rejeicao: CPF do emitente invalido");
            }
            propria = regras(info, campo);
            if (propria != null)
            {
                return rejeicao(propria.CStat, propria.XMotivo);
            }
            if (campo.Emissao > DateTimeOffset.Now + Tolerancia)
            {
                return rejeicao(212, "Rejeicao: Data de emissao " + m.Sigla + " posterior a data de recebimento");
            }

            // What SEFAZ already holds.
            XElement anterior = SefazRegistros.Ler(SefazRegistros.ArquivoDocumento(tpAmb, m.Nome, chave));
            if (anterior != null)
            {
                return rejeicao(204, "Rejeicao: Duplicidade de " + m.Sigla + " [nProt:" + (string)anterior.Attribute("nProt")
                    + "][dhAut:" + (string)anterior.Attribute("dhRecbto") + "]");
            }
            string arquivoNumeracao = SefazRegistros.ArquivoNumeracao(tpAmb, SefazRegistros.Numeracao(chave));
            if (File.Exists(arquivoNumeracao))
            {
                string outra = File.ReadAllText(arquivoNumeracao).Trim();
                XElement outroDocumento = SefazRegistros.Ler(SefazRegistros.ArquivoDocumento(tpAmb, m.Nome, outra));
                return rejeicao(539, "Rejeicao: Duplicidade de " + m.Sigla + ", com diferenca na Chave de Acesso [" + m.Chave + ":" + outra + "][nProt:"
                    + (outroDocumento == null ? "" : (string)outroDocumento.Attribute("nProt")) + "][dhAut:"
                    + (outroDocumento == null ? "" : (string)outroDocumento.Attribute("dhRecbto")) + "]");
            }
            long numero = long.Parse(campo.Numero, CultureInfo.InvariantCulture);
            foreach (string[] faixa in SefazRegistros.FaixasInutilizadas(tpAmb, m.Nome, campo.CUF, campo.Emitente, m.Mod, campo.Serie.PadLeft(3, '0')))
            {
                if (numero >= long.Parse(faixa[0], CultureInfo.InvariantCulture) && numero <= long.Parse(faixa[1], CultureInfo.InvariantCulture))
                {
                    return rejeicao(206, "Rejeicao: Numero de " + m.Sigla + " ja esta inutilizado na Base de dados da SEFAZ [" + faixa[2] + "]");
                }
            }

            string nProt = SefazRegistros.NovoProtocolo(tpAmb, campo.CUF, c.TipoAutorizador);
            XElement protocolo = Protocolo(m, c, tpAmb, chave, dhRecbto, nProt, assinada.DigVal, 100, "Autorizado o uso do " + m.Sigla);
            SefazRegistros.Gravar(SefazRegistros.ArquivoDocumento(tpAmb, m.Nome, chave), new XElement("registro",
                new XAttribute("chave", chave), new XAttribute("nRec", nRec), new XAttribute("nProt", nProt),
                new XAttribute("dhRecbto", dhRecbto), new XAttribute("dhEmi", campo.DhEmi), new XAttribute("autorizador", c.Autorizador),
                m.E(m.Nome.ToLowerInvariant() + "Proc", new XAttribute("versao", m.Versao),
                    XElement.Parse(documento.OuterXml, LoadOptions.PreserveWhitespace), protocolo)));
            SefazRegistros.GravarTexto(arquivoNumeracao, chave);
            return protocolo;
        }

        // =====================================================================================
        // RetRecepcao: consReciCTe / consReciMDFe -> retConsReciCTe / retConsReciMDFe
        // =====================================================================================

        public static XElement RetRecepcao(SefazModelo m, SefazChamada c, XmlDocument documento)
        {
            string raiz = "consReci" + m.Nome;
            XmlElement cons = documento == null ? null : documento.DocumentElement;
            string tpAmbPedido = m.Texto(cons, "tpAmb");
            string tpAmb = Ambiente(m, tpAmbPedido, documento);
            string nRec = m.Texto(cons, "nRec");
            string nRecValido = SefazValidacao.Digitos(nRec, 15, 15) ? nRec : null;
            string cUF = Uf(c, nRecValido == null ? null : nRecValido.Substring(0, 2));
            const string falha = "Rejeicao: Falha no schema XML";

            Func<int, string, IEnumerable<XElement>, XElement> resposta = delegate (int cStat, string xMotivo, IEnumerable<XElement> protocolos)
            {
                // The CT-e layout gives cUF before cStat, the MDF-e layout after xMotivo.
                XElement uf = cUF == null ? null : m.E("cUF", cUF);
                return m.E("retConsReci" + m.Nome, new XAttribute("versao", m.Versao),
                    m.E("tpAmb", tpAmb),
                    m.E("verAplic", c.VerAplic(m.Versao)),
                    m.Opcional("nRec", nRecValido),
                    m.Nome == "CTe" ? uf : null,
                    m.E("cStat", cStat),
                    m.E("xMotivo", xMotivo),
                    m.Nome == "CTe" ? null : uf,
                    protocolos);
            };

            Verificacao area = AreaDeDados(m, c, documento, raiz, 215, falha);
            if (!area.Ok)
            {
                return resposta(area.CStat, area.XMotivo, null);
            }
            if (tpAmbPedido != "1" && tpAmbPedido != "2")
            {
                return resposta(215, Motivo(falha, "tpAmb ausente ou invalido"), null);
            }
            if (nRecValido == null)
            {
                return resposta(215, Motivo(falha, "nRec ausente ou diferente de 15 digitos"), null);
            }
            if (nRec.Substring(0, 2) != c.CabecalhoCUF)
            {
                return resposta(248, Motivo("Rejeicao: UF do Recibo diverge da UF autorizadora", "UF do recibo " + nRec.Substring(0, 2) + "; UF autorizadora " + c.CabecalhoCUF), null);
            }
            if (nRec.Substring(2, 1) != c.TipoAutorizador)
            {
                return resposta(473, Motivo("Rejeicao: Tipo Autorizador do Recibo diverge do Orgao Autorizador", "tipo " + nRec.Substring(2, 1) + " no recibo; " + c.Autorizador + " e o tipo " + c.TipoAutorizador), null);
            }

            return SefazRegistros.Travado(delegate
            {
                XElement lote = SefazRegistros.Ler(SefazRegistros.ArquivoLote(tpAmb, m.Nome, nRec));
                if (lote == null)
                {
                    return resposta(106, m.Lote + " nao localizado", null);
                }
                return resposta(104, m.Lote + " processado", lote.Elements(m.N + "prot" + m.Nome));
            });
        }

        // =====================================================================================
        // Consulta: consSitCTe / consSitMDFe -> retConsSitCTe / retConsSitMDFe
        // =====================================================================================

        public static XElement Consulta(SefazModelo m, SefazChamada c, XmlDocument documento)
        {
            string raiz = "consSit" + m.Nome;
            XmlElement cons = documento == null ? null : documento.DocumentElement;
            string tpAmbPedido = m.Texto(cons, "tpAmb");
            string tpAmb = Ambiente(m, tpAmbPedido, documento);
            string chave = m.Texto(cons, m.Chave);
            string chaveValida = SefazValidacao.Digitos(chave, 44, 44) ? chave : null;
            string cUF = Uf(c, chaveValida == null ? null : chaveValida.Substring(0, 2));
            const string falha = "Rejeicao: Falha no schema XML";

            Func<int, string, object[], XElement> resposta = delegate (int cStat, string xMotivo, object[] resto)
            {
                return m.E("retConsSit" + m.Nome, new XAttribute("versao", m.Versao),
                    m.E("tpAmb", tpAmb),
                    m.E("verAplic", c.VerAplic(m.Versao)),
                    m.E("cStat", cStat),
                    m.E("xMotivo", xMotivo),
                    cUF == null ? null : m.E("cUF", cUF),
                    resto);
            };

            Verificacao area = AreaDeDados(m, c, documento, raiz, 215, falha);
            if (!area.Ok)
            {
                return resposta(area.CStat, area.XMotivo, null);
            }
            if (tpAmbPedido != "1" && tpAmbPedido != "2")
            {
                return resposta(215, Motivo(falha, "tpAmb ausente ou invalido"), null);
            }
            if (m.Texto(cons, "xServ") != "CONSULTAR")
            {
                return resposta(215, Motivo(falha, "xServ diferente de CONSULTAR"), null);
            }
            if (chaveValida == null)
            {
                return resposta(215, Motivo(falha, m.Chave + " ausente ou diferente de 44 digitos"), null);
            }
            if (!SefazValidacao.DigitoChaveConfere(chave))
            {
                return resposta(236, m.ChaveInvalida, null);
            }

            return SefazRegistros.Travado(delegate
            {
                XElement registro = SefazRegistros.Ler(SefazRegistros.ArquivoDocumento(tpAmb, m.Nome, chave));
                if (registro == null)
                {
                    return resposta(217, "Rejeicao: " + m.Sigla + " nao consta na base de dados da SEFAZ", null);
                }
                XElement protocolo = registro.Element(m.N + (m.Nome.ToLowerInvariant() + "Proc")).Element(m.N + ("prot" + m.Nome));
                List<XElement> eventos = new List<XElement>();
                bool cancelado = false, encerrado = false;
                foreach (XElement evento in SefazRegistros.Eventos(tpAmb, m.Nome, chave))
                {
                    eventos.Add(evento.Element(m.N + ("procEvento" + m.Nome)));
                    cancelado |= (string)evento.Attribute("tpEvento") == "110111";
                    encerrado |= (string)evento.Attribute("tpEvento") == "110112";
                }
                object[] resto = { protocolo, eventos };
                if (cancelado)
                {
                    return resposta(101, "Cancelamento de " + m.Sigla + " homologado", resto);
                }
                if (encerrado)
                {
                    return resposta(132, "Encerramento de " + m.Sigla + " homologado", resto);
                }
                return resposta(100, "Autorizado o uso do " + m.Sigla, resto);
            });
        }

        // =====================================================================================
        // RecepcaoEvento: eventoCTe / eventoMDFe -> retEventoCTe / retEventoMDFe
        // =====================================================================================

        public static XElement RetEvento(SefazModelo m, SefazChamada c, string tpAmb, string cOrgao, int cStat, string xMotivo, string chave,
            string tpEvento, string xEvento, string nSeqEvento, string dhRegEvento, string nProt)
        {
            return m.E("retEvento" + m.Nome, new XAttribute("versao", m.Versao),
                m.E("infEvento", nProt == null ? null : new XAttribute("Id", "ID" + nProt),
                    m.E("tpAmb", tpAmb),
                    m.E("verAplic", c.VerAplic(m.Versao)),
                    m.E("cOrgao", cOrgao ?? "91"),
                    m.E("cStat", cStat),
                    m.E("xMotivo", xMotivo),
                    m.Opcional(m.Chave, chave),
                    m.Opcional("tpEvento", tpEvento),
                    m.Opcional("xEvento", xEvento),
                    m.Opcional("nSeqEvento", nSeqEvento),
                    m.E("dhRegEvento", dhRegEvento),
                    m.Opcional("nProt", nProt)));
        }

        /// <summary>Checks one event of the types <paramref name="tipos"/> and, when it can be registered, records it.</summary>
        public static XElement Evento(SefazModelo m, SefazChamada c, XmlDocument documento, bool cpfAutor, params SefazTipoEvento[] tipos)
        {
            string dh = SefazValidacao.Agora();
            string raiz = "evento" + m.Nome;
            XmlElement evento = documento == null ? null : documento.DocumentElement;
            XmlElement infEvento = m.Filho(evento, "infEvento");
            string cOrgao = m.Texto(infEvento, "cOrgao");
            string tpAmb = m.Texto(infEvento, "tpAmb");
            string cnpj = m.Texto(infEvento, "CNPJ");
            string cpf = cpfAutor ? m.Texto(infEvento, "CPF") : null;
            string chave = m.Texto(infEvento, m.Chave);
            string dhEvento = m.Texto(infEvento, "dhEvento");
            string tpEvento = m.Texto(infEvento, "tpEvento");
            string nSeqEvento = m.Texto(infEvento, "nSeqEvento");
            XmlElement detEvento = m.Filho(infEvento, "detEvento");
            string chaveValida = SefazValidacao.Digitos(chave, 44, 44) ? chave : null;
            string tipo = SefazValidacao.Digitos(tpEvento, 6, 6) ? tpEvento : null;
            string seq = SefazValidacao.Digitos(nSeqEvento, 1, 2) && !nSeqEvento.StartsWith("0") ? nSeqEvento : null;
            string orgao = SefazValidacao.Digitos(cOrgao, 2, 2) ? cOrgao : null;
            string ambiente = Ambiente(m, tpAmb, documento);
            const string falha = "Rejeicao: Falha no schema XML";

            Func<int, string, XElement> rejeicao = delegate (int cStat, string xMotivo)
            {
                return RetEvento(m, c, ambiente, orgao, cStat, xMotivo, chaveValida, tipo, null, seq, dh, null);
            };

            Verificacao area = AreaDeDados(m, c, documento, raiz, 215, falha);
            if (!area.Ok)
            {
                return rejeicao(area.CStat, area.XMotivo);
            }
            DateTimeOffset quando;
            bool dhValido = SefazValidacao.DataHora(dhEvento, out quando);
            string faltando = infEvento == null ? "infEvento"
                : orgao == null ? "cOrgao"
                : tpAmb != "1" && tpAmb != "2" ? "tpAmb"
                : (cnpj == null) == (cpf == null) ? (cpfAutor ? "CNPJ ou CPF" : "CNPJ")
                : cnpj != null && !SefazValidacao.Digitos(cnpj, 14, 14) ? "CNPJ"
                : cpf != null && !SefazValidacao.Digitos(cpf, 11, 11) ? "CPF"
                : chaveValida == null ? m.Chave
                : !dhValido ? "dhEvento (AAAA-MM-DDThh:mm:ss+hh:mm)"
                : tipo == null ? "tpEvento"
                : seq == null ? "nSeqEvento"
                : detEvento == null ? "detEvento"
                : !detEvento.HasAttribute("versaoEvento") ? "detEvento/@versaoEvento"
                : null;
            if (faltando != null)
            {
                return rejeicao(215, Motivo(falha, "campo ausente ou invalido: " + faltando));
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

            if (orgao != chave.Substring(0, 2))
            {
                return rejeicao(677, Motivo("Rejeicao: Orgao de recepcao do evento invalido", "cOrgao " + orgao + "; UF da chave " + chave.Substring(0, 2)));
            }
            if (cnpj != null && !SefazValidacao.Cnpj(cnpj))
            {
                return rejeicao(627, "Rejeicao: CNPJ do autor do evento invalido");
            }
            if (cpf != null && !SefazValidacao.Cpf(cpf))
            {
                return rejeicao(700, "Rejeicao: CPF do autor do evento invalido");
            }
            string id = "ID" + tipo + chave + seq.PadLeft(2, '0');
            if (infEvento.GetAttribute("Id") != id)
            {
                return rejeicao(628, Motivo("Rejeicao: Erro Atributo ID do evento nao corresponde a concatenacao dos campos (\"ID\" + tpEvento + " + m.Chave + " + nSeqEvento)", "esperado " + id));
            }
            if (!SefazValidacao.DigitoChaveConfere(chave))
            {
                return rejeicao(236, m.ChaveInvalida);
            }
            SefazTipoEvento tipoEvento = null;
            foreach (SefazTipoEvento t in tipos)
            {
                if (t.TpEvento == tipo)
                {
                    tipoEvento = t;
                }
            }
            if (tipoEvento == null)
            {
                List<string> atendidos = new List<string>();
                foreach (SefazTipoEvento t in tipos)
                {
                    atendidos.Add(t.TpEvento + " " + t.DescEvento);
                }
                return rejeicao(629, Motivo("Rejeicao: O tpEvento informado invalido", "este servico registra " + string.Join(", ", atendidos.ToArray())));
            }
            XmlElement detalhe = m.Filho(detEvento, tipoEvento.Elemento);
            // The event's schema check (630) covers only versaoEvento, the presence of the detail
            // element, descEvento and what the type's Esquema delegate reports. SEFAZ validates
            // the event and its detail against their XSDs.
            string esquema = detEvento.GetAttribute("versaoEvento") != m.Versao ? "detEvento versaoEvento " + m.Versao
                : detalhe == null ? "detEvento sem " + tipoEvento.Elemento
                : m.Texto(detalhe, "descEvento") != tipoEvento.DescEvento ? "descEvento " + tipoEvento.DescEvento
                : tipoEvento.Esquema(detalhe);
            if (esquema != null)
            {
                return rejeicao(630, Motivo("Rejeicao: Falha no Schema XML especifico para o evento", esquema));
            }
            if (int.Parse(seq, CultureInfo.InvariantCulture) > tipoEvento.SequenciaMaxima)
            {
                return rejeicao(636, Motivo("Rejeicao: O numero sequencial do evento e maior que o permitido", tipoEvento.DescEvento + ": ate " + tipoEvento.SequenciaMaxima));
            }
            string autor = cnpj ?? "000" + cpf;
            if (autor != chave.Substring(6, 14))
            {
                return rejeicao(632, "Rejeicao: O autor do evento diverge do emissor do " + m.Sigla);
            }
            if (quando > DateTimeOffset.Now + Tolerancia)
            {
                return rejeicao(635, "Rejeicao: A data do evento nao pode ser maior que a data do processamento");
            }

            return SefazRegistros.Travado(delegate
            {
                // What SEFAZ already holds of the key.
                XElement registro = SefazRegistros.Ler(SefazRegistros.ArquivoDocumento(tpAmb, m.Nome, chave));
                if (registro == null)
                {
                    return rejeicao(217, "Rejeicao: " + m.Sigla + " nao consta na base de dados da SEFAZ");
                }
                DateTimeOffset emissao;
                if (SefazValidacao.DataHora((string)registro.Attribute("dhEmi"), out emissao) && quando < emissao)
                {
                    return rejeicao(634, "Rejeicao: A data do evento nao pode ser menor que a data de emissao do " + m.Sigla);
                }
                List<XElement> anteriores = SefazRegistros.Eventos(tpAmb, m.Nome, chave);
                foreach (XElement anterior in anteriores)
                {
                    if ((string)anterior.Attribute("Id") == id)
                    {
                        return rejeicao(631, "Rejeicao: Duplicidade de evento [nProt:" + (string)anterior.Attribute("nProt")
                            + "][dhRegEvento:" + (string)anterior.Attribute("dhRegEvento") + "]");
                    }
                }
                foreach (XElement anterior in anteriores)
                {
                    if ((string)anterior.Attribute("tpEvento") == "110111")
                    {
                        return rejeicao(218, "Rejeicao: " + m.Sigla + " ja esta cancelado na base de dados da SEFAZ [nProt:" + (string)anterior.Attribute("nProt")
                            + "][dhCanc:" + (string)anterior.Attribute("dhRegEvento") + "]");
                    }
                }
                foreach (XElement anterior in anteriores)
                {
                    if ((string)anterior.Attribute("tpEvento") == "110112")
                    {
                        return rejeicao(609, "Rejeicao: " + m.Sigla + " ja esta encerrado na base de dados da SEFAZ [nProt:" + (string)anterior.Attribute("nProt")
                            + "][dhEnc:" + (string)anterior.Attribute("dhRegEvento") + "]");
                    }
                }
                string nProtDetalhe = m.Texto(detalhe, "nProt");
                if (nProtDetalhe != null && nProtDetalhe != (string)registro.Attribute("nProt"))
                {
                    return rejeicao(222, "Rejeicao: Protocolo de Autorizacao de Uso difere do cadastrado");
                }
                Verificacao propria = tipoEvento.Regras(detalhe, registro, quando);
                if (propria != null)
                {
                    return rejeicao(propria.CStat, propria.XMotivo);
                }

                string nProt = SefazRegistros.NovoProtocolo(tpAmb, chave.Substring(0, 2), c.TipoAutorizador);
                XElement retEvento = RetEvento(m, c, tpAmb, orgao, 135, "Evento registrado e vinculado a " + m.Sigla, chave, tipo, tipoEvento.XEvento, seq, dh, nProt);
                SefazRegistros.Gravar(Path.Combine(SefazRegistros.PastaEventos(tpAmb, m.Nome, chave), tipo + "-" + seq.PadLeft(2, '0') + ".xml"),
                    new XElement("registro",
                        new XAttribute("Id", id), new XAttribute("tpEvento", tipo), new XAttribute("nSeqEvento", seq),
                        new XAttribute("nProt", nProt), new XAttribute("dhRegEvento", dh), new XAttribute("autorizador", c.Autorizador),
                        m.E("procEvento" + m.Nome, new XAttribute("versao", m.Versao),
                            XElement.Parse(evento.OuterXml, LoadOptions.PreserveWhitespace), retEvento)));
                return retEvento;
            });
        }

        /// <summary>The date and time of the authorisation of a registro (its dhRecbto).</summary>
        public static DateTimeOffset Autorizacao(XElement registro)
        {
            DateTimeOffset quando;
            return SefazValidacao.DataHora((string)registro.Attribute("dhRecbto"), out quando) ? quando : DateTimeOffset.Now;
        }
    }
}
