// The documents the InvoiCy stand-in (stubs/InvoiCy) takes, in InvoiCy's layout (ModeloDocumento NFSe, Versao 1.00), as
// Services.NFSe.MIGRATE builds them, and what it answers from them and from its records (InvoiCyRegistros.cs):
//   Envio        the RPS of an issue: RPSNumero, RPSSerie, RPSTipo, dEmis, tpAmb, Prestador {CNPJ_prest, IM, cMun},
//                Tomador {TomaCNPJ or TomaCPF, TomaRazaoSocial}, Servico {IteListServico, Discriminacao, Valores
//                {ValServicos, ValAliqISS, ValISS}}. A new RPS (or one rejected before) is given a protocol and handed to
//                the city hall: processed at once (100 with the NFS-e's number and verification code, or its rejection),
//                or, for a city that processes in lots (Web.config MunicipiosProcessamentoLote), answered 105 and
//                processed when first queried. An RPS sent again: 111 when its NFS-e was issued (query it), 999 when
//                it was cancelled, 105 while it waits.
//   EnvioEvento  the cancellation (EveTp 110111) of an issued NFS-e: Evento {CNPJ, NFSeNumero, RPSNumero, RPSSerie, tpAmb};
//                101 with the cancellation's protocol, or its rejection (310 unknown NFS-e, 311 already cancelled,
//                312 another RPS's).
//   Consulta     the emitter's RPS of a series from NumeroInicial to NumeroFinal (tpAmb, CnpjEmissor, Serie): one
//                Documento each with its situation (100, 105, 999 cancelled, or the rejection), and for an issued
//                NFS-e the XML sent to the city hall (DocXML) and the DANFSe (DocPDF, a PDF in Base64); none: 217.
// The city hall's checks (a rejection is the RPS's SitCodigo): 301 ISS rate outside 2% to 5%, 302 service item not in
// the list (01.01 to 40.99), 303 issued after it was received, 304 no value or an ISS other than value x rate, 305
// a municipal registration other than the one of the emitter's first NFS-e. InvoiCy's own checks refuse the document
// (its error form): a missing field (210), CNPJ/CPF check digits (211), tpAmb (212), a number or value (213), a date
// (214), the layout (204).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace DrateVio.Stubs.InvoiCy
{
    public static class Documentos
    {
        static readonly CultureInfo Invariante = CultureInfo.InvariantCulture;

        /// <summary>The Documento elements that answer the document (text, without declaration).</summary>
        public static List<string> Processar(Registros reg, string empPK, string documento)
        {
            XElement raiz;
            try
            {
                raiz = XDocument.Parse(documento).Root;
            }
            catch (XmlException ex)
            {
                throw new InvoiCyErro(Codigos.Documento, "XML do documento inválido: " + ex.Message);
            }
            if (Texto(raiz, "ModeloDocumento") != "NFSe" || Texto(raiz, "Versao") != "1.00")
                throw new InvoiCyErro(Codigos.Documento, "Documento fora do layout: ModeloDocumento NFSe, Versao 1.00.");
            switch (raiz.Name.LocalName)
            {
                case "Envio":
                    return Envio(reg, empPK, Obrigatorio(raiz, "RPS"));
                case "EnvioEvento":
                    return Evento(reg, empPK, Obrigatorio(raiz, "Evento"));
                case "Consulta":
                    return Consulta(reg, empPK, raiz);
                default:
                    throw new InvoiCyErro(Codigos.Documento, "Documento não reconhecido: " + raiz.Name.LocalName + ".");
            }
        }

        static List<string> Envio(Registros reg, string empPK, XElement rps)
        {
            XElement prestador = Obrigatorio(rps, "Prestador"), tomador = Obrigatorio(rps, "Tomador"), servico = Obrigatorio(rps, "Servico");
            XElement valores = Obrigatorio(servico, "Valores");
            string cnpj = CnpjCpf(Obrigatorio(prestador, "CNPJ_prest").Value, "CNPJ do prestador");
            int tpAmb = Ambiente(rps);
            reg.Parceiro(empPK, cnpj);
            var novo = new RpsRegistrado
            {
                Cnpj = cnpj,
                TpAmb = tpAmb,
                Numero = Numero(rps, "RPSNumero"),
                Serie = Obrigatorio(rps, "RPSSerie").Value.Trim(),
                Tipo = (int)Numero(rps, "RPSTipo"),
                Emissao = Data(rps, "dEmis"),
                IM = Obrigatorio(prestador, "IM").Value.Trim(),
                CMun = (int)Numero(prestador, "cMun"),
                Tomador = CnpjCpf((tomador.Element("TomaCNPJ") ?? tomador.Element("TomaCPF") ?? Obrigatorio(tomador, "TomaCNPJ")).Value, "CNPJ/CPF do tomador"),
                NomeTomador = Obrigatorio(tomador, "TomaRazaoSocial").Value.Trim(),
                ItemServico = Obrigatorio(servico, "IteListServico").Value.Trim(),
                Discriminacao = Obrigatorio(servico, "Discriminacao").Value.Trim(),
                Valor = Valor(valores, "ValServicos"),
                Aliquota = Valor(valores, "ValAliqISS"),
                Iss = Valor(valores, "ValISS"),
            };

            RpsRegistrado rec = reg.BuscarRps(cnpj, tpAmb, novo.Serie, novo.Numero);
            if (rec != null && rec.Situacao == RpsRegistrado.Autorizado)
                return new List<string> { Documento(rec, "111", "RPS já processado anteriormente: NFS-e " + rec.NFSeNumero + ". Consulte o RPS.", false) };
            if (rec != null && rec.Situacao == RpsRegistrado.Cancelado)
                return new List<string> { Documento(rec, "999", "NFS-e " + rec.NFSeNumero + " cancelada em " + rec.Cancelamento.ToString("dd/MM/yyyy HH:mm") + ".", false) };
            if (rec != null && rec.Situacao == RpsRegistrado.EmProcessamento)
                return new List<string> { Documento(rec, rec.SitCodigo, rec.SitDescricao, false) };
            if (rec != null)
                reg.Rps.Remove(rec);

            novo.Protocolo = reg.NovoProtocolo();
            novo.Recebimento = DateTime.Now;
            reg.Rps.Add(novo);
            string lote = ConfigurationManager.AppSettings["MunicipiosProcessamentoLote"] ?? "";
            if (lote.Split(',').Select(m => m.Trim()).Contains(novo.CMun.ToString()))
            {
                novo.Situacao = RpsRegistrado.EmProcessamento;
                novo.SitCodigo = "105";
                novo.SitDescricao = "RPS recebido; aguardando o processamento do lote pela prefeitura (protocolo " + novo.Protocolo + ").";
            }
            else
                Prefeitura(reg, novo);
            return new List<string> { Documento(novo, novo.SitCodigo, novo.SitDescricao, false) };
        }

        /// <summary>The city hall processes the RPS: issues its NFS-e or rejects it.</summary>
        static void Prefeitura(Registros reg, RpsRegistrado rps)
        {
            Match item = Regex.Match(rps.ItemServico, @"^(\d{1,2})\.(\d{2})$");
            RpsRegistrado primeira = reg.Rps.Where(r => r.Cnpj == rps.Cnpj && r.TpAmb == rps.TpAmb && r.NFSeNumero > 0).OrderBy(r => r.NFSeNumero).FirstOrDefault();
            string codigo = null, descricao = null;
            if (rps.Aliquota < 2 || rps.Aliquota > 5)
                { codigo = "301"; descricao = "Alíquota do ISS fora dos limites de 2% a 5%: " + rps.Aliquota.ToString("0.00", Invariante) + "."; }
            else if (!item.Success || int.Parse(item.Groups[1].Value) < 1 || int.Parse(item.Groups[1].Value) > 40)
                { codigo = "302"; descricao = "Item da lista de serviço inexistente: " + rps.ItemServico + "."; }
            else if (rps.Emissao > rps.Recebimento.AddMinutes(5))
                { codigo = "303"; descricao = "Data de emissão do RPS (" + rps.Emissao.ToString("dd/MM/yyyy HH:mm") + ") posterior à do seu recebimento."; }
            else if (rps.Valor <= 0)
                { codigo = "304"; descricao = "Valor dos serviços deve ser maior que zero."; }
            else if (Math.Abs(rps.Iss - Math.Round(rps.Valor * rps.Aliquota / 100, 2, MidpointRounding.AwayFromZero)) > 0.01m)
                { codigo = "304"; descricao = "Valor do ISS (" + rps.Iss.ToString("0.00", Invariante) + ") não confere com o valor dos serviços e a alíquota."; }
            else if (primeira != null && primeira.IM != rps.IM)
                { codigo = "305"; descricao = "Inscrição municipal " + rps.IM + " não é a do prestador " + rps.Cnpj + " (" + primeira.IM + ")."; }
            if (codigo != null)
            {
                rps.Situacao = RpsRegistrado.Rejeitado;
                rps.SitCodigo = codigo;
                rps.SitDescricao = "Rejeição: " + descricao;
                return;
            }
            rps.Situacao = RpsRegistrado.Autorizado;
            rps.NFSeNumero = reg.NovaNFSe(rps.Cnpj, rps.TpAmb);
            rps.Autorizacao = DateTime.Now;
            using (MD5 md5 = MD5.Create())
                rps.CodVerificacao = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(rps.Cnpj + "|" + rps.TpAmb + "|" + rps.NFSeNumero + "|" + rps.Protocolo))
                    .Take(4).Select(b => b.ToString("X2")));
            rps.SitCodigo = "100";
            rps.SitDescricao = "Autorizado o uso da NFS-e " + rps.NFSeNumero + ".";
            rps.XmlPrefeitura = XmlPrefeitura(rps);
        }

        static List<string> Evento(Registros reg, string empPK, XElement evento)
        {
            string cnpj = CnpjCpf(Obrigatorio(evento, "CNPJ").Value, "CNPJ do emitente");
            int tpAmb = Ambiente(evento);
            reg.Parceiro(empPK, cnpj);
            if (Obrigatorio(evento, "EveTp").Value.Trim() != "110111")
                throw new InvoiCyErro(Codigos.Documento, "Tipo de evento não suportado: " + evento.Element("EveTp").Value + " (cancelamento: 110111).");
            long nfse = Numero(evento, "NFSeNumero"), numero = Numero(evento, "RPSNumero");
            string serie = Obrigatorio(evento, "RPSSerie").Value.Trim();
            RpsRegistrado rec = reg.Rps.FirstOrDefault(r => r.Cnpj == cnpj && r.TpAmb == tpAmb && r.NFSeNumero == nfse && nfse > 0);
            var pedido = new RpsRegistrado { Numero = numero, Serie = serie };
            if (rec == null)
                return new List<string> { Documento(pedido, "310", "Rejeição: NFS-e " + nfse + " não encontrada para o emitente " + cnpj + ".", false) };
            if (rec.Numero != numero || rec.Serie != serie)
                return new List<string> { Documento(pedido, "312", "Rejeição: a NFS-e " + nfse + " é do RPS " + rec.Serie + "/" + rec.Numero + ".", false) };
            if (rec.Situacao == RpsRegistrado.Cancelado)
                return new List<string> { Documento(rec, "311", "Rejeição: NFS-e " + nfse + " já cancelada em " + rec.Cancelamento.ToString("dd/MM/yyyy HH:mm") + ".", false) };
            rec.Situacao = RpsRegistrado.Cancelado;
            rec.Cancelamento = DateTime.Now;
            rec.ProtocoloCancelamento = reg.NovoProtocolo();
            rec.SitCodigo = "999";
            rec.SitDescricao = "NFS-e " + nfse + " cancelada em " + rec.Cancelamento.ToString("dd/MM/yyyy HH:mm") + " (protocolo " + rec.ProtocoloCancelamento + ").";
            return new List<string> { Documento(rec, "101", "Cancelamento da NFS-e " + nfse + " homologado.", false, rec.ProtocoloCancelamento) };
        }

        static List<string> Consulta(Registros reg, string empPK, XElement consulta)
        {
            string cnpj = CnpjCpf(Obrigatorio(consulta, "CnpjEmissor").Value, "CNPJ do emitente");
            int tpAmb = Ambiente(consulta);
            reg.Parceiro(empPK, cnpj);
            string serie = Obrigatorio(consulta, "Serie").Value.Trim();
            long inicial = Numero(consulta, "NumeroInicial"), final = Numero(consulta, "NumeroFinal");
            if (final < inicial)
                throw new InvoiCyErro(Codigos.Valor, "NumeroFinal (" + final + ") menor que NumeroInicial (" + inicial + ").");
            List<RpsRegistrado> encontrados = reg.Rps.Where(r => r.Cnpj == cnpj && r.TpAmb == tpAmb && r.Serie == serie && r.Numero >= inicial && r.Numero <= final)
                .OrderBy(r => r.Numero).ToList();
            if (encontrados.Count == 0)
                throw new InvoiCyErro(Codigos.NenhumDocumento, "Nenhum RPS da série " + serie + " de " + inicial + " a " + final + " encontrado para o emitente " + cnpj + ".");
            foreach (RpsRegistrado rps in encontrados.Where(r => r.Situacao == RpsRegistrado.EmProcessamento))
                Prefeitura(reg, rps);
            return encontrados.Select(r => Documento(r, r.SitCodigo, r.SitDescricao, r.NFSeNumero > 0)).ToList();
        }

        /// <summary>
        /// The Documento of an RPS: the protocol (its reception's unless another is given), its situation, its NFS-e when
        /// issued and, with the files, the city hall's XML and the DANFSe.
        /// </summary>
        static string Documento(RpsRegistrado rps, string codigo, string descricao, bool arquivos, string protocolo = null)
        {
            var doc = new XElement("Documento",
                new XElement("DocModelo", "NFSe"),
                new XElement("DocNumero", rps.Numero),
                new XElement("DocSerie", rps.Serie),
                new XElement("DocProtocolo", protocolo ?? rps.Protocolo),
                new XElement("Situacao", new XElement("SitCodigo", codigo), new XElement("SitDescricao", descricao)));
            if (rps.NFSeNumero > 0)
                doc.Add(new XElement("NFSe", new XElement("NFSeNumero", rps.NFSeNumero), new XElement("NFSeCodVerificacao", rps.CodVerificacao)));
            if (arquivos)
            {
                doc.Add(new XElement("DocXML", rps.XmlPrefeitura));
                doc.Add(new XElement("DocPDF", Convert.ToBase64String(Danfse(rps))));
            }
            return doc.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>The RPS as InvoiCy sends it to the city hall (ABRASF's GerarNfseEnvio), with the NFS-e it gave.</summary>
        static string XmlPrefeitura(RpsRegistrado rps)
        {
            XNamespace ns = "http://www.abrasf.org.br/nfse.xsd";
            return new XElement(ns + "GerarNfseEnvio",
                new XElement(ns + "Rps",
                    new XElement(ns + "InfDeclaracaoPrestacaoServico",
                        new XElement(ns + "Rps",
                            new XElement(ns + "IdentificacaoRps", new XElement(ns + "Numero", rps.Numero), new XElement(ns + "Serie", rps.Serie), new XElement(ns + "Tipo", rps.Tipo)),
                            new XElement(ns + "DataEmissao", rps.Emissao.ToString("yyyy-MM-dd")),
                            new XElement(ns + "Status", 1)),
                        new XElement(ns + "Competencia", rps.Emissao.ToString("yyyy-MM-dd")),
                        new XElement(ns + "Servico",
                            new XElement(ns + "Valores",
                                new XElement(ns + "ValorServicos", rps.Valor.ToString("0.00", Invariante)),
                                new XElement(ns + "ValorIss", rps.Iss.ToString("0.00", Invariante)),
                                new XElement(ns + "Aliquota", rps.Aliquota.ToString("0.00", Invariante))),
                            new XElement(ns + "ItemListaServico", rps.ItemServico),
                            new XElement(ns + "Discriminacao", rps.Discriminacao),
                            new XElement(ns + "CodigoMunicipio", rps.CMun)),
                        new XElement(ns + "Prestador",
                            new XElement(ns + "CpfCnpj", new XElement(ns + "Cnpj", rps.Cnpj)),
                            new XElement(ns + "InscricaoMunicipal", rps.IM)),
                        new XElement(ns + "Tomador",
                            new XElement(ns + "IdentificacaoTomador", new XElement(ns + "CpfCnpj", new XElement(ns + (rps.Tomador.Length == 14 ? "Cnpj" : "Cpf"), rps.Tomador))),
                            new XElement(ns + "RazaoSocial", rps.NomeTomador))))).ToString(SaveOptions.DisableFormatting);
        }

        static byte[] Danfse(RpsRegistrado rps)
        {
            var linhas = new List<string>
            {
                "# NFS-e - Nota Fiscal de Serviços Eletrônica",
                "Número da NFS-e: " + rps.NFSeNumero + "    Código de verificação: " + rps.CodVerificacao,
                "Autorizada em " + rps.Autorizacao.ToString("dd/MM/yyyy HH:mm") + "    RPS " + rps.Serie + "/" + rps.Numero + " de " + rps.Emissao.ToString("dd/MM/yyyy") + "    Protocolo " + rps.Protocolo,
                "Ambiente: " + (rps.TpAmb == 1 ? "produção" : "homologação (sem valor fiscal)"),
                "# Prestador",
                "CNPJ " + rps.Cnpj + "    Inscrição municipal " + rps.IM + "    Município (IBGE) " + rps.CMun,
                "# Tomador",
                (rps.Tomador.Length == 14 ? "CNPJ " : "CPF ") + rps.Tomador + "    " + rps.NomeTomador,
                "# Serviço",
                "Item da lista de serviço " + rps.ItemServico,
                "Discriminação: " + rps.Discriminacao,
                "# Valores",
                "Valor dos serviços R$ " + rps.Valor.ToString("#,##0.00", CultureInfo.GetCultureInfo("pt-BR")) + "    Alíquota " + rps.Aliquota.ToString("0.00", CultureInfo.GetCultureInfo("pt-BR")) + "%    ISS R$ " + rps.Iss.ToString("#,##0.00", CultureInfo.GetCultureInfo("pt-BR")),
            };
            if (rps.Situacao == RpsRegistrado.Cancelado)
                linhas.Add("# NFS-e CANCELADA em " + rps.Cancelamento.ToString("dd/MM/yyyy HH:mm") + " (protocolo " + rps.ProtocoloCancelamento + ")");
            return InvoiCyPdf.Gerar("NFS-e " + rps.NFSeNumero, linhas);
        }

        static XElement Obrigatorio(XElement pai, string nome)
        {
            XElement e = pai.Element(nome);
            if (e == null || (!e.HasElements && string.IsNullOrWhiteSpace(e.Value)))
                throw new InvoiCyErro(Codigos.Obrigatorio, "Campo obrigatório não informado: " + pai.Name.LocalName + "/" + nome + ".");
            return e;
        }

        static string Texto(XElement pai, string nome)
        {
            XElement e = pai.Element(nome);
            return e == null ? null : e.Value.Trim();
        }

        static int Ambiente(XElement pai)
        {
            string tpAmb = Obrigatorio(pai, "tpAmb").Value.Trim();
            if (tpAmb != "1" && tpAmb != "2")
                throw new InvoiCyErro(Codigos.Ambiente, "tpAmb inválido: " + tpAmb + " (1 produção, 2 homologação).");
            return int.Parse(tpAmb);
        }

        static long Numero(XElement pai, string nome)
        {
            string v = Obrigatorio(pai, nome).Value.Trim();
            long n;
            if (!Regex.IsMatch(v, @"^\d{1,15}$") || !long.TryParse(v, out n))
                throw new InvoiCyErro(Codigos.Valor, pai.Name.LocalName + "/" + nome + " não é um número: " + v + ".");
            return n;
        }

        static decimal Valor(XElement pai, string nome)
        {
            string v = Obrigatorio(pai, nome).Value.Trim();
            decimal d;
            if (!Regex.IsMatch(v, @"^-?\d{1,13}(\.\d{1,4})?$") || !decimal.TryParse(v, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, Invariante, out d))
                throw new InvoiCyErro(Codigos.Valor, pai.Name.LocalName + "/" + nome + " não é um valor (0.00): " + v + ".");
            return d;
        }

        static DateTime Data(XElement pai, string nome)
        {
            string v = Obrigatorio(pai, nome).Value.Trim();
            DateTime d;
            if (!DateTime.TryParseExact(v, new[] { "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd" }, Invariante, DateTimeStyles.None, out d))
                throw new InvoiCyErro(Codigos.Data, pai.Name.LocalName + "/" + nome + " não é uma data (AAAA-MM-DDThh:mm:ss): " + v + ".");
            return d;
        }

        /// <summary>A CPF (11 digits) or CNPJ (14) with its check digits; punctuation is dropped.</summary>
        static string CnpjCpf(string valor, string nome)
        {
            string d = Regex.Replace(valor ?? "", @"\D", "");
            bool valido = (d.Length == 11 || d.Length == 14) && d.Distinct().Count() > 1;
            for (int n = d.Length - 2; valido && n < d.Length; n++)
            {
                int soma = 0;
                for (int i = 0; i < n; i++)
                    soma += (d[i] - '0') * (d.Length == 11 ? n + 1 - i : (n - 1 - i) % 8 + 2);
                valido = d[n] - '0' == (soma % 11 < 2 ? 0 : 11 - soma % 11);
            }
            if (!valido)
                throw new InvoiCyErro(Codigos.CnpjCpf, nome + " inválido: " + valor + ".");
            return d;
        }
    }
}
