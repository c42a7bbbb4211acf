// Stand-in for SEFAZ's MDF-e 3.00 web services (layout 3.00, namespace http://www.portalfiscal.inf.br/mdfe): the
// work of each service, as SEFAZ's manual (Manual de Orientacao do Contribuinte do MDF-e) describes it, done from
// the request and from the records of earlier requests (SefazRegistros), never with a fixed answer:
//   MDFeRecepcao        enviMDFe      -> retEnviMDFe      103 "Arquivo recebido com sucesso" + receipt; 214 / 225 / 242 ...
//   MDFeRetRecepcao     consReciMDFe  -> retConsReciMDFe  104 + the protMDFe of the MDF-e (100, or the rejection: 225,
//                                                         290-298, 252, 226, 227, 253, 207 / 210, 212, 204, 539); 106
//   MDFeConsulta        consSitMDFe   -> retConsSitMDFe   100 / 101 cancelled / 132 closed (+ procEventoMDFe) / 217 / 236
//   MDFeRecepcaoEvento  eventoMDFe    -> retEventoMDFe    135 (110111 cancellation, 110112 closing) / 631 / 218 / 609 /
//                                                         220 (cancellation after 24 hours) / 615 / 614 / 222 / 217 ...
// Every call must carry the SOAP header mdfeCabecMsg (cUF, versaoDados 3.00). The MDF-e is processed when it is
// received; its receipt query then answers 104. The common work is SefazDFe's.
// Texts are SEFAZ's, without accents, as the NF-e part writes them.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace DrateVio.Stubs.Sefaz
{
    public static class SefazMDFe
    {
        public static readonly SefazModelo Modelo = new SefazModelo
        {
            Nome = "MDFe", Sigla = "MDF-e", Mod = "58", Ns = SefazValidacao.Mdfe, Cabecalho = "mdfeCabecMsg", Chave = "chMDFe",
            Info = "infMDFe", Codigo = "cMDF", Numero = "nMDF", Lote = "Arquivo",
            ChaveInvalida = "Rejeicao: Chave de Acesso invalida [Motivo: digito verificador invalido]",
        };

        /// <summary>The cancellation (110111): within 24 hours of the authorisation.</summary>
        public static readonly SefazTipoEvento Cancelamento = new SefazTipoEvento
        {
            TpEvento = "110111", Elemento = "evCancMDFe", DescEvento = "Cancelamento", XEvento = "Cancelamento",
            Esquema = delegate (XmlElement detalhe)
            {
                string xJust = Modelo.Texto(detalhe, "xJust");
                return !SefazValidacao.Digitos(Modelo.Texto(detalhe, "nProt"), 15, 15) ? "evCancMDFe/nProt (15 digitos)"
                    : xJust == null || xJust.Trim().Length < 15 || xJust.Length > 255 ? "evCancMDFe/xJust (15 a 255 caracteres)"
                    : null;
            },
            Regras = delegate (XmlElement detalhe, XElement registro, DateTimeOffset dhEvento)
            {
                return SefazDFe.Autorizacao(registro).AddHours(24) < DateTimeOffset.Now
                    ? SefazDFe.Rejeicao(220, "Rejeicao: MDF-e autorizado ha mais de 24 horas")
                    : null;
            },
        };

        /// <summary>The closing (110112): on a date from the authorisation on, in a municipality of the state given.</summary>
        public static readonly SefazTipoEvento Encerramento = new SefazTipoEvento
        {
            TpEvento = "110112", Elemento = "evEncMDFe", DescEvento = "Encerramento", XEvento = "Encerramento",
            Esquema = delegate (XmlElement detalhe)
            {
                DateTime dtEnc;
                return !SefazValidacao.Digitos(Modelo.Texto(detalhe, "nProt"), 15, 15) ? "evEncMDFe/nProt (15 digitos)"
                    : !SefazValidacao.Data(Modelo.Texto(detalhe, "dtEnc"), out dtEnc) ? "evEncMDFe/dtEnc (AAAA-MM-DD)"
                    : !SefazValidacao.Uf(Modelo.Texto(detalhe, "cUF")) ? "evEncMDFe/cUF"
                    : !SefazValidacao.Digitos(Modelo.Texto(detalhe, "cMun"), 7, 7) ? "evEncMDFe/cMun (7 digitos)"
                    : null;
            },
            Regras = delegate (XmlElement detalhe, XElement registro, DateTimeOffset dhEvento)
            {
                DateTime dtEnc;
                SefazValidacao.Data(Modelo.Texto(detalhe, "dtEnc"), out dtEnc);
                string cMun = Modelo.Texto(detalhe, "cMun");
                if (dtEnc < SefazDFe.Autorizacao(registro).Date)
                {
                    return SefazDFe.Rejeicao(615, "Rejeicao: Data de encerramento anterior a data de autorizacao do MDF-e");
                }
                if (cMun.Substring(0, 2) != Modelo.Texto(detalhe, "cUF"))
                {
                    return SefazDFe.Rejeicao(614, "Rejeicao: Codigo de Municipio diverge da UF de encerramento do MDF-e");
                }
                return null;
            },
        };

        /// <summary>
        /// Serves one operation. <paramref name="mensagem"/> is the body element of the SOAP request (mdfeDadosMsg
        /// with the document); the result is the document that goes inside {operation}Result.
        /// </summary>
        public static XElement Atender(string servico, XmlElement mensagem, int tamanho, SefazChamada chamada)
        {
            XmlDocument documento = SefazDFe.Documento(mensagem);
            switch (servico)
            {
                case "MDFeRecepcao":
                    return Recepcao(chamada, documento, tamanho);
                case "MDFeRetRecepcao":
                    return SefazDFe.RetRecepcao(Modelo, chamada, documento);
                case "MDFeConsulta":
                    return SefazDFe.Consulta(Modelo, chamada, documento);
                case "MDFeRecepcaoEvento":
                    return SefazDFe.Evento(Modelo, chamada, documento, true, Cancelamento, Encerramento);
            }
            throw new ArgumentException("Servico desconhecido: " + servico);
        }

        // =====================================================================================
        // MDFeRecepcao: enviMDFe -> retEnviMDFe
        // =====================================================================================

        private static XElement Recepcao(SefazChamada c, XmlDocument documento, int tamanho)
        {
            SefazModelo m = Modelo;
            XmlElement enviMDFe = documento == null ? null : documento.DocumentElement;
            List<XmlElement> mdfes = SefazValidacao.Filhos(enviMDFe, "MDFe", m.Ns);
            XmlElement ide = m.Filho(m.Filho(mdfes.Count > 0 ? mdfes[0] : null, m.Info), "ide");
            string tpAmb = SefazDFe.Ambiente(m, m.Texto(ide, "tpAmb"), documento);
            string cUF = SefazDFe.Uf(c, m.Texto(ide, "cUF"));
            const string falha = "Rejeicao: Falha no Schema XML do MDF-e";

            Func<int, string, XElement> rejeicao = delegate (int cStat, string xMotivo)
            {
                return SefazDFe.RetEnvi(m, c, "retEnviMDFe", tpAmb, cUF, cStat, xMotivo, null);
            };

            Verificacao area = SefazDFe.AreaDeDados(m, c, documento, "enviMDFe", 225, falha);
            if (!area.Ok)
            {
                return rejeicao(area.CStat, area.XMotivo);
            }
            if (tamanho > m.TamanhoMaximo)
            {
                return rejeicao(214, "Rejeicao: Tamanho da mensagem excedeu o limite estabelecido");
            }
            string idLote = m.Texto(enviMDFe, "idLote");
            if (!SefazValidacao.Digitos(idLote, 1, 15))
            {
                return rejeicao(225, SefazDFe.Motivo(falha, "idLote ausente ou invalido"));
            }
            if (mdfes.Count != 1)
            {
                return rejeicao(225, SefazDFe.Motivo(falha, "enviMDFe leva um MDFe"));
            }

            return SefazDFe.Receber(m, c, "retEnviMDFe", tpAmb, idLote, mdfes, delegate (XmlElement mdfe, string nRec, string dhRecbto)
            {
                return SefazDFe.Processar(m, c, mdfe, tpAmb, nRec, dhRecbto, Campos, SemRegras, SemRegras);
            });
        }

        /// <summary>What the MDF-e schema finds missing or wrong besides the fields of the access key (null when nothing).</summary>
        private static string Campos(XmlElement info)
        {
            SefazModelo m = Modelo;
            XmlElement ide = m.Filho(info, "ide");
            string tpEmit = m.Texto(ide, "tpEmit");
            string tpEmis = m.Texto(ide, "tpEmis");
            string procEmi = m.Texto(ide, "procEmi");
            string verProc = m.Texto(ide, "verProc");
            string modal = m.Texto(ide, "modal");
            return tpEmit != "1" && tpEmit != "2" && tpEmit != "3" ? "ide/tpEmit (1, 2 ou 3)"
                : tpEmis != "1" && tpEmis != "2" ? "ide/tpEmis (1 ou 2)"
                : procEmi != "0" && procEmi != "3" ? "ide/procEmi (0 ou 3)"
                : verProc == null || verProc.Length < 1 || verProc.Length > 20 ? "ide/verProc (1 a 20 caracteres)"
                : modal != "1" && modal != "2" && modal != "3" && modal != "4" ? "ide/modal (1 a 4)"
                : !SefazValidacao.SiglaUf(m.Texto(ide, "UFIni")) ? "ide/UFIni"
                : !SefazValidacao.SiglaUf(m.Texto(ide, "UFFim")) ? "ide/UFFim"
                : null;
        }

        private static Verificacao SemRegras(XmlElement info, SefazDFe.Ide campo)
        {
            return null;
        }
    }
}
