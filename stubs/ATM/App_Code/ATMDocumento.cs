// The document an AT&M call sends in xmlCTe, as the stand-in (stubs/ATM) reads it. Written from the callers
// (004_DrateVioVirtualServices/src/Averbacao/ATM/Documento.cs, which sends the authorised CT-e or the generated file of
// 006_DrateVioVirtualBLL/src/Averbacao/Documento.cs GeraArquivo_Averbacao):
//   cteProc            an authorised CT-e (namespace http://www.portalfiscal.inf.br/cte): the key (infCte/@Id, which must be
//                      protCTe/infProt/chCTe, cStat 100), the emitter's CNPJ, the series and number (the key's own), the
//                      issue (ide/dhEmi), the route (ide/UFIni, UFFim) and the value of the goods (infCarga/vCarga) when
//                      present; a CT-e without its protocol (CTe alone, or cStat other than 100) is not authorised (203);
//   Averbacao layout   the generated file: layout 274 (CT-e), 276 (CT-e of annulment), 278 (NFS), 279 (NFS-e), whose
//                      TipoDocumento must be 3, 4, 5, 6 and Evento 1; or 280, the cancellation of an endorsement (Evento 2,
//                      Protocolo or NumeroAverbacao of the endorsement). Needs CNPJEmitente (with its check digits),
//                      UFEmitente, Serie, Numero and, to endorse, DataEmissao; ChaveAcesso for a CT-e (3, 4), which must be
//                      the key of that CNPJ, series and number; UFOrigem, UFDestino and ValorMercadoria are read when present.
// Each missing or wrong field is an entry of the refusal (202).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace DrateVio.Stubs.ATM
{
    public class DocumentoAverbacao
    {
        static readonly Dictionary<int, int> TipoDoLayout = new Dictionary<int, int> { { 274, 3 }, { 276, 4 }, { 278, 5 }, { 279, 6 } };
        static readonly Dictionary<int, string> Tipos = new Dictionary<int, string>
        {
            { 3, "CT-e" }, { 4, "CT-e de anulação" }, { 5, "NFS" }, { 6, "NFS-e" }
        };

        /// <summary>cteProc, or "Averbacao {layout}".</summary>
        public string Origem;
        public bool Cancelamento;
        public int TipoDocumento;
        public string CnpjEmitente, UfEmitente, Filial, Unidade, Serie, ChaveAcesso, UfOrigem, UfDestino;
        public long Numero;
        public DateTime? DataEmissao;
        public decimal? ValorMercadoria;
        /// <summary>The CT-e's authorisation protocol (cteProc).</summary>
        public string ProtocoloAutorizacao;
        /// <summary>The endorsement a cancellation (280) names.</summary>
        public string Protocolo, NumeroAverbacao;

        /// <summary>What identifies the document: a CT-e by its key, a service invoice by its kind, CNPJ, series and number.</summary>
        public string Identificacao
        {
            get
            {
                return ChaveAcesso != null && (TipoDocumento == 3 || TipoDocumento == 4)
                    ? "CTe" + ChaveAcesso
                    : "Tipo" + TipoDocumento + "/" + CnpjEmitente + "/" + Serie + "/" + Numero;
            }
        }

        public string Descricao
        {
            get
            {
                string tipo;
                Tipos.TryGetValue(TipoDocumento, out tipo);
                return (tipo ?? "Documento " + TipoDocumento) + " nº " + Numero + " série " + Serie + " de " + CnpjEmitente +
                       (ChaveAcesso == null ? "" : " (chave " + ChaveAcesso + ")");
            }
        }

        /// <summary>The document of the text sent, or the refusal that says why it is not one.</summary>
        public static DocumentoAverbacao Ler(string xml)
        {
            if (string.IsNullOrWhiteSpace(xml))
                throw new ATMErro(Codigo.Xml, "XML do documento não informado (xmlCTe).");
            XElement raiz;
            try
            {
                raiz = XElement.Parse(xml.Trim());
            }
            catch (XmlException e)
            {
                throw new ATMErro(Codigo.Xml, "XML do documento inválido: " + e.Message);
            }
            switch (raiz.Name.LocalName)
            {
                case "cteProc":
                    return LerCteProc(raiz);
                case "CTe":
                    throw new ATMErro(Codigo.NaoAutorizado, "CT-e sem o protocolo de autorização: envie o cteProc (CT-e autorizado).");
                case "Averbacao":
                    return LerArquivo(raiz);
                default:
                    throw new ATMErro(Codigo.Documento, "Documento não reconhecido: " + raiz.Name.LocalName + " (esperado cteProc ou Averbacao).");
            }
        }

        /// <summary>The first descendant of the local name, whatever its namespace.</summary>
        static XElement Filho(XElement pai, params string[] caminho)
        {
            XElement e = pai;
            foreach (string nome in caminho)
                e = e == null ? null : e.Elements().FirstOrDefault(x => x.Name.LocalName == nome);
            return e;
        }

        static string Texto(XElement pai, params string[] caminho)
        {
            XElement e = Filho(pai, caminho);
            return e == null ? null : e.Value;
        }

        static DocumentoAverbacao LerCteProc(XElement raiz)
        {
            var erros = new List<KeyValuePair<string, string>>();
            XElement info = Filho(raiz, "CTe", "infCte");
            if (info == null)
                throw new ATMErro(Codigo.Documento, "cteProc sem o CT-e (CTe/infCte).");
            string id = (string)info.Attribute("Id") ?? "";
            string chave = Verificar.Chave(id.StartsWith("CTe") ? id.Substring(3) : id, "Chave de acesso do CT-e (infCte/@Id)", erros);
            XElement protocolo = Filho(raiz, "protCTe", "infProt");
            if (protocolo == null)
                throw new ATMErro(Codigo.NaoAutorizado, "CT-e " + (chave ?? id) + " sem o protocolo de autorização (protCTe).");
            string cStat = Texto(protocolo, "cStat");
            if (cStat != "100")
                throw new ATMErro(Codigo.NaoAutorizado, "CT-e " + (chave ?? id) + " não autorizado: cStat " + cStat + " " + Texto(protocolo, "xMotivo") + ".");
            if (chave != null && Texto(protocolo, "chCTe") != chave)
                Verificar.Erro(erros, "Protocolo de autorização (protCTe/infProt/chCTe " + Texto(protocolo, "chCTe") + ") de outro CT-e que " + chave + ".");

            var d = new DocumentoAverbacao { Origem = "cteProc", ChaveAcesso = chave, ProtocoloAutorizacao = Verificar.Obrigatorio(Texto(protocolo, "nProt"), "protCTe/infProt/nProt", erros) };
            XElement ide = Filho(info, "ide");
            d.TipoDocumento = Texto(ide, "tpCTe") == "2" ? 4 : 3;
            d.CnpjEmitente = Verificar.Cnpj(Texto(info, "emit", "CNPJ"), "CNPJ do emitente (emit/CNPJ)", erros);
            long? serie = Verificar.Inteiro(Texto(ide, "serie"), "Série (ide/serie)", 0, erros);
            d.Serie = serie.HasValue ? serie.ToString() : null;
            d.Numero = Verificar.Inteiro(Texto(ide, "nCT"), "Número (ide/nCT)", 1, erros) ?? 0;
            d.DataEmissao = Verificar.Data(Texto(ide, "dhEmi"), "Emissão (ide/dhEmi)", true, erros);
            d.UfEmitente = Verificar.Uf(Texto(info, "emit", "enderEmit", "UF"), "UF do emitente (emit/enderEmit/UF)", false, erros);
            if (d.UfEmitente == null && chave != null)
                d.UfEmitente = Verificar.Ufs[chave.Substring(0, 2)];
            d.UfOrigem = Verificar.Uf(Texto(ide, "UFIni"), "UF de início (ide/UFIni)", false, erros);
            d.UfDestino = Verificar.Uf(Texto(ide, "UFFim"), "UF de fim (ide/UFFim)", false, erros);
            d.ValorMercadoria = Verificar.Valor(Texto(info, "infCTeNorm", "infCarga", "vCarga"), "Valor da carga (infCarga/vCarga)", erros);
            ConferirChave(d, erros);
            if (erros.Count > 0)
                throw new ATMErro(erros);
            return d;
        }

        static DocumentoAverbacao LerArquivo(XElement raiz)
        {
            var erros = new List<KeyValuePair<string, string>>();
            int layout;
            if (!int.TryParse((string)raiz.Attribute("layout"), out layout) || (layout != 280 && !TipoDoLayout.ContainsKey(layout)))
                throw new ATMErro(Codigo.Documento, "Layout de averbação não reconhecido: " + ((string)raiz.Attribute("layout") ?? "(não informado)") +
                                                    " (274, 276, 278, 279 ou 280).");
            var d = new DocumentoAverbacao { Origem = "Averbacao " + layout, Cancelamento = layout == 280 };
            Func<string, string> texto = nome => Texto(raiz, nome);

            long? evento = Verificar.Inteiro(texto("Evento"), "Evento", 1, erros);
            if (evento.HasValue && evento != (d.Cancelamento ? 2 : 1))
                Verificar.Erro(erros, "Evento " + evento + " não corresponde ao layout " + layout + " (evento " + (d.Cancelamento ? 2 : 1) + ").");
            long? tipo = Verificar.Inteiro(texto("TipoDocumento"), "TipoDocumento", 1, erros);
            if (tipo.HasValue)
            {
                d.TipoDocumento = (int)tipo.Value;
                if (!d.Cancelamento && TipoDoLayout[layout] != tipo)
                    Verificar.Erro(erros, "TipoDocumento " + tipo + " não corresponde ao layout " + layout + " (tipo " + TipoDoLayout[layout] + ").");
                else if (!Tipos.ContainsKey(d.TipoDocumento))
                    Verificar.Erro(erros, "TipoDocumento " + tipo + " não averbável (3 CT-e, 4 CT-e de anulação, 5 NFS, 6 NFS-e).");
            }
            d.CnpjEmitente = Verificar.Cnpj(texto("CNPJEmitente"), "CNPJEmitente", erros);
            d.UfEmitente = Verificar.Uf(texto("UFEmitente"), "UFEmitente", true, erros);
            d.Filial = texto("Filial");
            d.Unidade = texto("Unidade");
            long? serie = Verificar.Inteiro(texto("Serie"), "Serie", 0, erros);
            d.Serie = serie.HasValue ? serie.ToString() : null;
            d.Numero = Verificar.Inteiro(texto("Numero"), "Numero", 1, erros) ?? 0;
            if (d.TipoDocumento == 3 || d.TipoDocumento == 4)
                d.ChaveAcesso = Verificar.Chave(texto("ChaveAcesso"), "ChaveAcesso", erros);
            d.DataEmissao = Verificar.Data(texto("DataEmissao"), "DataEmissao", !d.Cancelamento, erros);
            d.UfOrigem = Verificar.Uf(texto("UFOrigem"), "UFOrigem", false, erros);
            d.UfDestino = Verificar.Uf(texto("UFDestino"), "UFDestino", false, erros);
            d.ValorMercadoria = Verificar.Valor(texto("ValorMercadoria"), "ValorMercadoria", erros);
            if (d.Cancelamento)
            {
                d.Protocolo = string.IsNullOrWhiteSpace(texto("Protocolo")) ? null : texto("Protocolo").Trim();
                d.NumeroAverbacao = string.IsNullOrWhiteSpace(texto("NumeroAverbacao")) ? null : texto("NumeroAverbacao").Trim();
                if (d.Protocolo == null && d.NumeroAverbacao == null)
                    Verificar.Erro(erros, "Campo Protocolo ou NumeroAverbacao da averbação a cancelar não informado.");
            }
            ConferirChave(d, erros);
            if (erros.Count > 0)
                throw new ATMErro(erros);
            return d;
        }

        /// <summary>A CT-e's key must be the one of its emitter's CNPJ, series and number.</summary>
        static void ConferirChave(DocumentoAverbacao d, List<KeyValuePair<string, string>> erros)
        {
            string c = d.ChaveAcesso;
            if (c == null)
                return;
            if (d.CnpjEmitente != null && c.Substring(6, 14) != d.CnpjEmitente)
                Verificar.Erro(erros, "Chave de acesso " + c + " de outro emitente que " + d.CnpjEmitente + ".");
            if (d.Serie != null && long.Parse(c.Substring(22, 3), CultureInfo.InvariantCulture).ToString() != d.Serie)
                Verificar.Erro(erros, "Chave de acesso " + c + " de outra série que " + d.Serie + ".");
            if (d.Numero > 0 && long.Parse(c.Substring(25, 9), CultureInfo.InvariantCulture) != d.Numero)
                Verificar.Erro(erros, "Chave de acesso " + c + " de outro número que " + d.Numero + ".");
        }
    }
}
