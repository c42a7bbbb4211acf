// Stand-in for SEFAZ's CT-e 3.00 web services (layout 3.00, namespace http://www.portalfiscal.inf.br/cte): the
// work of each service, as SEFAZ's manual (Manual de Orientacao do Contribuinte do CT-e) describes it, done from
// the request and from the records of earlier requests (SefazRegistros), never with a fixed answer:
//   CteRecepcao        enviCTe         -> retEnviCte          103 + receipt; 214 / 225 / 457 / 589 / 242 / 239 ...
//   CteRetRecepcao     consReciCTe     -> retConsReciCTe      104 + one protCTe per CT-e of the lot (100, or the
//                                                             rejection: 225, 290-298, 252, 226, 515/516/517, 227, 253,
//                                                             207, 469/470, 415/416 sender, 208/237 recipient, 212,
//                                                             204, 539, 206); 106 unknown; 248 / 473
//   CteConsulta        consSitCTe      -> retConsSitCTe       100 / 101 (+ procEventoCTe) / 217 / 236
//   CteStatusServico   consStatServCte -> retConsStatServCte  107 (cUF of the cteCabecMsg header)
//   CteInutilizacao    inutCTe         -> retInutCTe          102 / 682 / 256 / 241 / 224 / 471 / 472 / 207 / 227 ...
//   CteRecepcaoEvento  eventoCTe       -> retEventoCTe        135 (110111 cancellation) / 631 / 218 / 217 / 220 / 222 ...
// Every call must carry the SOAP header cteCabecMsg (cUF, versaoDados 3.00). The services answer also under the
// virtual contingency addresses (/SVC-SP/CTe/, /SVC-RS/CTe/) from the same records; there a CT-e must have the
// tpEmis of that SVC (8 SVC-SP, 7 SVC-RS) and be normal (tpCTe 0), and verAplic names the SVC. The lot is
// processed when it is received; its receipt query then answers 104. The common work is SefazDFe's.
// Texts are SEFAZ's, without accents, as the NF-e part writes them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace DrateVio.Stubs.Sefaz
{
    public static class SefazCTe
    {
        public static readonly SefazModelo Modelo = new SefazModelo
        {
            Nome = "CTe", Sigla = "CT-e", Mod = "57", Ns = SefazValidacao.Cte, Cabecalho = "cteCabecMsg", Chave = "chCTe",
            Info = "infCte", Codigo = "cCT", Numero = "nCT", Lote = "Lote",
            ChaveInvalida = "Rejeicao: Chave de Acesso com digito verificador invalido",
        };

        /// <summary>The cancellation (110111), the event the CT-e services register.</summary>
        public static readonly SefazTipoEvento Cancelamento = new SefazTipoEvento
        {
            TpEvento = "110111", Elemento = "evCancCTe", DescEvento = "Cancelamento", XEvento = "Cancelamento",
            Esquema = delegate (XmlElement detalhe)
            {
                string xJust = Modelo.Texto(detalhe, "xJust");
                return !SefazValidacao.Digitos(Modelo.Texto(detalhe, "nProt"), 15, 15) ? "evCancCTe/nProt (15 digitos)"
                    : xJust == null || xJust.Trim().Length < 15 || xJust.Length > 255 ? "evCancCTe/xJust (15 a 255 caracteres)"
                    : null;
            },
            Regras = delegate (XmlElement detalhe, XElement registro, DateTimeOffset dhEvento)
            {
                return SefazDFe.Autorizacao(registro).AddHours(168) < DateTimeOffset.Now
                    ? SefazDFe.Rejeicao(220, "Rejeicao: CT-e autorizado ha mais de 7 dias (168 horas)")
                    : null;
            },
        };

        /// <summary>
        /// Serves one operation. <paramref name="mensagem"/> is the body element of the SOAP request (cteDadosMsg
        /// with the document); the result is the document that goes inside {operation}Result.
        /// </summary>
        public static XElement Atender(string servico, XmlElement mensagem, int tamanho, SefazChamada chamada)
        {
            XmlDocument documento = SefazDFe.Documento(mensagem);
            switch (servico)
            {
                case "CteRecepcao":
                    return Recepcao(chamada, documento, tamanho);
                case "CteRetRecepcao":
                    return SefazDFe.RetRecepcao(Modelo, chamada, documento);
                case "CteConsulta":
                    return SefazDFe.Consulta(Modelo, chamada, documento);
                case "CteStatusServico":
                    return StatusServico(chamada, documento);
                case "CteInutilizacao":
                    return Inutilizacao(chamada, documento);
                case "CteRecepcaoEvento":
                    return SefazDFe.Evento(Modelo, chamada, documento, false, Cancelamento);
            }
            throw new ArgumentException("Servico desconhecido: " + servico);
        }

        // =====================================================================================
        // CteRecepcao: enviCTe -> retEnviCte
        // =====================================================================================

        private static XElement Recepcao(SefazChamada c, XmlDocument documento, int tamanho)
        {
            SefazModelo m = Modelo;
            XmlElement enviCTe = documento == null ? null : documento.DocumentElement;
            List<XmlElement> ctes = SefazValidacao.Filhos(enviCTe, "CTe", m.Ns);
            XmlElement ide = m.Filho(m.Filho(ctes.Count > 0 ? ctes[0] : null, m.Info), "ide");
            string tpAmb = SefazDFe.Ambiente(m, m.Texto(ide, "tpAmb"), documento);
            string cUF = SefazDFe.Uf(c, m.Texto(ide, "cUF"));
            const string falha = "Rejeicao: Falha no Schema XML do CT-e";

            Func<int, string, XElement> rejeicao = delegate (int cStat, string xMotivo)
            {
                return SefazDFe.RetEnvi(m, c, "retEnviCte", tpAmb, cUF, cStat, xMotivo, null);
            };

            Verificacao area = SefazDFe.AreaDeDados(m, c, documento, "enviCTe", 225, falha);
            if (!area.Ok)
            {
                return rejeicao(area.CStat, area.XMotivo);
            }
            if (tamanho > m.TamanhoMaximo)
            {
                return rejeicao(214, "Rejeicao: Tamanho da mensagem excedeu o limite estabelecido");
            }
            string idLote = m.Texto(enviCTe, "idLote");
            if (!SefazValidacao.Digitos(idLote, 1, 15))
            {
                return rejeicao(225, SefazDFe.Motivo(falha, "idLote ausente ou invalido"));
            }
            if (ctes.Count == 0 || ctes.Count > 50)
            {
                return rejeicao(225, SefazDFe.Motivo(falha, "o lote deve ter de 1 a 50 CTe"));
            }
            // The lot's form: one issuing establishment and one modal.
            HashSet<string> emitentes = new HashSet<string>();
            HashSet<string> modais = new HashSet<string>();
            foreach (XmlElement cte in ctes)
            {
                XmlElement info = m.Filho(cte, m.Info);
                emitentes.Add(m.Texto(m.Filho(info, "emit"), "CNPJ") + "/" + m.Texto(m.Filho(info, "emit"), "IE"));
                modais.Add(m.Texto(m.Filho(info, "ide"), "modal"));
            }
            if (emitentes.Count > 1)
            {
                return rejeicao(457, "Rejeicao: O lote contem CT-e de mais de um estabelecimento emissor");
            }
            if (modais.Count > 1)
            {
                return rejeicao(589, "Rejeicao: O lote contem CT-e de mais de um modal");
            }

            // The lot's CT-e are processed through the delegate handed to Receber, so the receipt
            // query is meant to answer 104 at once; the SEFAZ service processes lots
            // asynchronously, and its receipt query can first answer 105 (Lote em processamento).
            return SefazDFe.Receber(m, c, "retEnviCte", tpAmb, idLote, ctes, delegate (XmlElement cte, string nRec, string dhRecbto)
            {
                return SefazDFe.Processar(m, c, cte, tpAmb, nRec, dhRecbto, Campos,
                    delegate (XmlElement info, SefazDFe.Ide campo) { return RegrasContingencia(c, info, campo); },
                    Participantes);
            });
        }

        /// <summary>What the CT-e schema finds missing or wrong besides the fields of the access key (null when nothing).</summary>
        private static string Campos(XmlElement info)
        {
            SefazModelo m = Modelo;
            XmlElement ide = m.Filho(info, "ide");
            XmlElement emit = m.Filho(info, "emit");
            string tpCTe = m.Texto(ide, "tpCTe");
            string procEmi = m.Texto(ide, "procEmi");
            string verProc = m.Texto(ide, "verProc");
            string modal = m.Texto(ide, "modal");
            string tpServ = m.Texto(ide, "tpServ");
            string tpEmis = m.Texto(ide, "tpEmis");
            return tpEmis != "1" && tpEmis != "4" && tpEmis != "5" && tpEmis != "7" && tpEmis != "8" ? "ide/tpEmis (1, 4, 5, 7 ou 8)"
                : tpCTe == null || tpCTe.Length != 1 || "0123".IndexOf(tpCTe[0]) < 0 ? "ide/tpCTe (0 a 3)"
                : procEmi != "0" && procEmi != "3" ? "ide/procEmi (0 ou 3)"
                : verProc == null || verProc.Length < 1 || verProc.Length > 20 ? "ide/verProc (1 a 20 caracteres)"
                : modal == null || modal.Length != 2 || modal[0] != '0' || "123456".IndexOf(modal[1]) < 0 ? "ide/modal (01 a 06)"
                : tpServ == null || tpServ.Length != 1 || "01234".IndexOf(tpServ[0]) < 0 ? "ide/tpServ (0 a 4)"
                : m.Filho(emit, "CPF") != null ? "emit/CPF (o emitente do CT-e e identificado pelo CNPJ)"
                : Parte(info, "rem") ?? Parte(info, "dest");
        }

        /// <summary>What the schema finds wrong in a party (rem, dest): when given, exactly one CNPJ (14 digits) or CPF (11).</summary>
        private static string Parte(XmlElement info, string nome)
        {
            XmlElement parte = Modelo.Filho(info, nome);
            if (parte == null)
            {
                return null;
            }
            string cnpj = Modelo.Texto(parte, "CNPJ");
            string cpf = Modelo.Texto(parte, "CPF");
            return (cnpj == null) == (cpf == null) ? nome + "/CNPJ ou " + nome + "/CPF"
                : cnpj != null && !SefazValidacao.Digitos(cnpj, 14, 14) ? nome + "/CNPJ (14 digitos)"
                : cpf != null && !SefazValidacao.Digitos(cpf, 11, 11) ? nome + "/CPF (11 digitos)"
                : null;
        }

        /// <summary>The rules of the type of issue: the SVC takes only its own tpEmis and normal CT-e; the state no SVC tpEmis.</summary>
        private static Verificacao RegrasContingencia(SefazChamada c, XmlElement info, SefazDFe.Ide campo)
        {
            if (!c.Contingencia)
            {
                return campo.TpEmis == "7" || campo.TpEmis == "8"
                    ? SefazDFe.Rejeicao(515, SefazDFe.Motivo("Rejeicao: O tpEmis informado so e valido na contingencia SVC", "tpEmis " + campo.TpEmis))
                    : null;
            }
            string tpEmisSvc = c.Svc == "SVC-SP" ? "8" : "7";
            if (campo.TpEmis != tpEmisSvc)
            {
                return SefazDFe.Rejeicao(516, SefazDFe.Motivo("Rejeicao: O tpEmis informado e incompativel com " + c.Svc, "tpEmis " + campo.TpEmis + "; a " + c.Svc + " autoriza tpEmis " + tpEmisSvc));
            }
            if (Modelo.Texto(Modelo.Filho(info, "ide"), "tpCTe") != "0")
            {
                return SefazDFe.Rejeicao(517, "Rejeicao: CT-e informado em SVC deve ser Normal");
            }
            return null;
        }

        /// <summary>The rules of the sender and the recipient: given unless the service is intermediate redispatch or multimodal; valid CNPJ / CPF.</summary>
        private static Verificacao Participantes(XmlElement info, SefazDFe.Ide campo)
        {
            SefazModelo m = Modelo;
            string tpServ = m.Texto(m.Filho(info, "ide"), "tpServ");
            XmlElement rem = m.Filho(info, "rem");
            XmlElement dest = m.Filho(info, "dest");
            if (tpServ != "3" && tpServ != "4")
            {
                if (rem == null)
                {
                    return SefazDFe.Rejeicao(469, "Rejeicao: Remetente deve ser informado para tipo de servico diferente de redespacho intermediario ou Servico vinculado a multimodal");
                }
                if (dest == null)
                {
                    return SefazDFe.Rejeicao(470, "Rejeicao: Destinatario deve ser informado para tipo de servico diferente de redespacho intermediario ou servico vinculado a multimodal");
                }
            }
            return Documento(m.Texto(rem, "CNPJ"), m.Texto(rem, "CPF"), 415, "Rejeicao: CNPJ do remetente invalido", 416, "Rejeicao: CPF do remetente invalido")
                ?? Documento(m.Texto(dest, "CNPJ"), m.Texto(dest, "CPF"), 208, "Rejeicao: CNPJ do destinatario invalido", 237, "Rejeicao: CPF do destinatario invalido");
        }

        /// <summary>The check digits of a party's CNPJ (all zeros: abroad, as the layout allows) or CPF.</summary>
        private static Verificacao Documento(string cnpj, string cpf, int cStatCnpj, string xMotivoCnpj, int cStatCpf, string xMotivoCpf)
        {
            if (cnpj != null && cnpj != new string('0', 14) && !SefazValidacao.Cnpj(cnpj))
            {
                return SefazDFe.Rejeicao(cStatCnpj, xMotivoCnpj);
            }
            if (cpf != null && !SefazValidacao.Cpf(cpf))
            {
                return SefazDFe.Rejeicao(cStatCpf, xMotivoCpf);
            }
            return null;
        }

        // =====================================================================================
        // CteStatusServico: consStatServCte -> retConsStatServCte
        // =====================================================================================

        private static XElement StatusServico(SefazChamada c, XmlDocument documento)
        {
            SefazModelo m = Modelo;
            string dhRecbto = SefazValidacao.Agora();
            XmlElement cons = documento == null ? null : documento.DocumentElement;
            string tpAmbPedido = m.Texto(cons, "tpAmb");
            string tpAmb = SefazDFe.Ambiente(m, tpAmbPedido, documento);
            string cUF = SefazDFe.Uf(c, null);
            const string falha = "Rejeicao: Falha no schema XML";

            Verificacao v = SefazDFe.AreaDeDados(m, c, documento, "consStatServCte", 215, falha);
            if (v.Ok && tpAmbPedido != "1" && tpAmbPedido != "2")
            {
                v = SefazDFe.Rejeicao(215, SefazDFe.Motivo(falha, "tpAmb ausente ou invalido"));
            }
            if (v.Ok && m.Texto(cons, "xServ") != "STATUS")
            {
                v = SefazDFe.Rejeicao(215, SefazDFe.Motivo(falha, "xServ diferente de STATUS"));
            }
            if (v.Ok)
            {
                v = SefazDFe.Rejeicao(107, "Servico em Operacao");
            }

            int tMed = v.CStat == 107 ? SefazRegistros.Travado(delegate { return SefazRegistros.TempoMedio(tpAmb, m.Nome); }) : 0;
            return m.E("retConsStatServCte", new XAttribute("versao", m.Versao),
                m.E("tpAmb", tpAmb),
                m.E("verAplic", c.VerAplic(m.Versao)),
                m.E("cStat", v.CStat),
                m.E("xMotivo", v.XMotivo),
                cUF == null ? null : m.E("cUF", cUF),
                m.E("dhRecbto", dhRecbto),
                v.CStat == 107 ? m.E("tMed", tMed) : null);
        }

        // =====================================================================================
        // CteInutilizacao: inutCTe -> retInutCTe
        // =====================================================================================

        private static XElement Inutilizacao(SefazChamada c, XmlDocument documento)
        {
            SefazModelo m = Modelo;
            string dhRecbto = SefazValidacao.Agora();
            XmlElement inutCTe = documento == null ? null : documento.DocumentElement;
            XmlElement infInut = m.Filho(inutCTe, "infInut");
            string tpAmbPedido = m.Texto(infInut, "tpAmb");
            string tpAmb = SefazDFe.Ambiente(m, tpAmbPedido, documento);
            string cUF = m.Texto(infInut, "cUF");
            string ano = m.Texto(infInut, "ano");
            string cnpj = m.Texto(infInut, "CNPJ");
            string mod = m.Texto(infInut, "mod");
            string serie = m.Texto(infInut, "serie");
            string nCTIni = m.Texto(infInut, "nCTIni");
            string nCTFin = m.Texto(infInut, "nCTFin");
            string xJust = m.Texto(infInut, "xJust");
            const string falha = "Rejeicao: Falha no schema XML";

            Func<int, string, string, XElement> resposta = delegate (int cStat, string xMotivo, string nProt)
            {
                return m.E("retInutCTe", new XAttribute("versao", m.Versao),
                    m.E("infInut", nProt == null ? null : new XAttribute("Id", "ID" + nProt),
                        m.E("tpAmb", tpAmb),
                        m.E("verAplic", c.VerAplic(m.Versao)),
                        m.E("cStat", cStat),
                        m.E("xMotivo", xMotivo),
                        m.E("cUF", SefazDFe.Uf(c, cUF) ?? "91"),
                        m.Opcional("ano", ano),
                        m.Opcional("CNPJ", cnpj),
                        m.Opcional("mod", mod),
                        m.Opcional("serie", serie),
                        m.Opcional("nCTIni", nCTIni),
                        m.Opcional("nCTFin", nCTFin),
                        m.E("dhRecbto", dhRecbto),
                        m.Opcional("nProt", nProt)));
            };

            Verificacao area = SefazDFe.AreaDeDados(m, c, documento, "inutCTe", 215, falha);
            if (!area.Ok)
            {
                return resposta(area.CStat, area.XMotivo, null);
            }
            string faltando = infInut == null ? "infInut"
                : tpAmbPedido != "1" && tpAmbPedido != "2" ? "tpAmb"
                : m.Texto(infInut, "xServ") != "INUTILIZAR" ? "xServ (INUTILIZAR)"
                : !SefazValidacao.Uf(cUF) ? "cUF"
                : !SefazValidacao.Digitos(ano, 2, 2) ? "ano (2 digitos)"
                : !SefazValidacao.Digitos(cnpj, 14, 14) ? "CNPJ"
                : mod != m.Mod ? "mod (" + m.Mod + ")"
                : !SefazValidacao.Digitos(serie, 1, 3) || (serie.Length > 1 && serie.StartsWith("0")) ? "serie"
                : !SefazValidacao.Digitos(nCTIni, 1, 9) || nCTIni.StartsWith("0") ? "nCTIni"
                : !SefazValidacao.Digitos(nCTFin, 1, 9) || nCTFin.StartsWith("0") ? "nCTFin"
                : xJust == null || xJust.Trim().Length < 15 || xJust.Length > 255 ? "xJust (15 a 255 caracteres)"
                : null;
            if (faltando != null)
            {
                return resposta(215, SefazDFe.Motivo(falha, "campo ausente ou invalido: " + faltando), null);
            }

            Verificacao assinada = SefazValidacao.Assinatura(inutCTe, infInut);
            if (assinada.CStat == -1)
            {
                return resposta(215, SefazDFe.Motivo(falha, assinada.XMotivo), null);
            }
            if (!assinada.Ok)
            {
                return resposta(assinada.CStat, assinada.XMotivo, null);
            }

            string serie3 = serie.PadLeft(3, '0');
            string id = "ID" + cUF + cnpj + mod + serie3 + nCTIni.PadLeft(9, '0') + nCTFin.PadLeft(9, '0');
            if (infInut.GetAttribute("Id") != id)
            {
                return resposta(227, SefazDFe.Motivo("Rejeicao: Erro na composicao do Campo ID", "Id " + infInut.GetAttribute("Id") + "; ID+cUF+CNPJ+mod+serie+nCTIni+nCTFin e " + id), null);
            }
            if (cUF != c.CabecalhoCUF)
            {
                return resposta(226, SefazDFe.Motivo("Rejeicao: Codigo da UF do Emitente diverge da UF autorizadora", "cUF " + cUF + "; UF autorizadora " + c.CabecalhoCUF), null);
            }
            int anoAtual = DateTime.Now.Year % 100;
            int anoPedido = int.Parse(ano, CultureInfo.InvariantCulture);
            if (anoPedido > anoAtual)
            {
                return resposta(471, "Rejeicao: Ano de inutilizacao nao pode ser superior ao Ano atual", null);
            }
            if (anoPedido < 8)
            {
                return resposta(472, "Rejeicao: Ano de inutilizacao nao pode ser inferior a 2008", null);
            }
            long inicio = long.Parse(nCTIni, CultureInfo.InvariantCulture);
            long fim = long.Parse(nCTFin, CultureInfo.InvariantCulture);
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
                List<string[]> faixas = SefazRegistros.FaixasInutilizadas(tpAmb, m.Nome, cUF, cnpj, mod, serie3);
                foreach (string[] faixa in faixas)
                {
                    if (faixa[2] == id)
                    {
                        XElement anterior = SefazRegistros.Ler(SefazRegistros.ArquivoInutilizacao(tpAmb, m.Nome, id));
                        return resposta(682, "Rejeicao: Ja existe pedido de inutilizacao com a mesma faixa de inutilizacao [nProt:"
                            + (anterior == null ? "" : (string)anterior.Attribute("nProt")) + "]", null);
                    }
                }
                foreach (string[] faixa in faixas)
                {
                    if (inicio <= long.Parse(faixa[1], CultureInfo.InvariantCulture) && fim >= long.Parse(faixa[0], CultureInfo.InvariantCulture))
                    {
                        return resposta(256, "Rejeicao: Um numero de CT-e da faixa esta inutilizado na Base de dados da SEFAZ [" + faixa[2] + "]", null);
                    }
                }
                foreach (string arquivo in SefazRegistros.Arquivos(tpAmb, "numeracao", cUF + cnpj + mod + serie3 + "*.txt"))
                {
                    string nome = Path.GetFileNameWithoutExtension(arquivo);
                    long numero;
                    if (nome.Length == 30 && long.TryParse(nome.Substring(21), NumberStyles.None, CultureInfo.InvariantCulture, out numero)
                        && numero >= inicio && numero <= fim)
                    {
                        return resposta(241, "Rejeicao: Um numero da faixa ja foi utilizado [nCT:" + numero + "][chCTe:" + File.ReadAllText(arquivo).Trim() + "]", null);
                    }
                }

                string nProt = SefazRegistros.NovoProtocolo(tpAmb, cUF, c.TipoAutorizador);
                XElement retInutCTe = resposta(102, "Inutilizacao de numero homologado", nProt);
                SefazRegistros.Gravar(SefazRegistros.ArquivoInutilizacao(tpAmb, m.Nome, id), new XElement("registro",
                    new XAttribute("Id", id), new XAttribute("nProt", nProt), new XAttribute("dhRecbto", dhRecbto), new XAttribute("autorizador", c.Autorizador),
                    m.E("procInutCTe", new XAttribute("versao", m.Versao),
                        XElement.Parse(inutCTe.OuterXml, LoadOptions.PreserveWhitespace), retInutCTe)));
                return retInutCTe;
            });
        }
    }
}
