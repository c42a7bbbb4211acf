// Stand-in for SEFAZ's pre-4.00 NF-e event service RecepcaoEvento (event layout 1.00, binding namespace
// http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento, SOAP header nfeCabecMsg with cUF and versaoDados,
// answer in nfeRecepcaoEventoResult), as the NF-e manual (Manual de Orientacao do Contribuinte, events) and
// NT 2012/002 (Manifestacao do Destinatario) describe it. It answers at two addresses:
//   /Sefaz/NFe/RecepcaoEvento.asmx   the state's SEFAZ: the emitter's cancellation (110111) and correction
//                                    letter (110110), cOrgao = the state of the key, as NFeRecepcaoEvento4
//   /Sefaz/AN/RecepcaoEvento.asmx    the Ambiente Nacional (cOrgao 91): the recipient's manifestation,
//                                    210200 Confirmacao da Operacao, 210210 Ciencia da Operacao,
//                                    210220 Desconhecimento da Operacao, 210240 Operacao nao Realizada (+ xJust)
// The call's header is checked first (242, 409, 410, 411, 238, 239: the whole lot is rejected); then each event
// goes through the event logic of SefazNFe (schema 215, 252, signature 290-298, Id 572, key 236, cOrgao 250,
// an event type this address does not register 491, its detail 493, sequence 594, author 574 / 575, NF-e unknown
// 217, duplicate 573, cancelled NF-e 580, nProt 222) and, registered (135), lands in the same records
// (eventos/{chNFe}/) as the events of NFeRecepcaoEvento4. The manifestations feed the recipient's services of the
// Ambiente Nacional (SefazAN: cSitConf, download, distribution). Texts without accents.
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Linq;

namespace DrateVio.Stubs.Sefaz
{
    public static class SefazRecepcaoEvento
    {
        /// <summary>The version of the event layout: the versaoDados the header must carry.</summary>
        public const string Versao = SefazNFe.VersaoEvento;

        private static SefazTipoEventoNFe Manifestacao(string tpEvento, string descEvento, string descEventoAcentos, string xEvento, bool justificativa)
        {
            return new SefazTipoEventoNFe
            {
                TpEvento = tpEvento,
                DescEvento = new[] { descEvento, descEventoAcentos },
                XEvento = xEvento,
                SequenciaMaxima = 1,
                SequenciaTexto = "manifestacao do destinatario: nSeqEvento 1",
                DoDestinatario = true,
                EsquemaTexto = "detEvento da manifestacao: versao 1.00, descEvento " + descEvento
                    + (justificativa ? ", xJust de 15 a 255 caracteres" : ", sem xJust"),
                Esquema = delegate (XmlElement detEvento)
                {
                    string xJust = SefazValidacao.Texto(detEvento, "xJust");
                    if (!justificativa)
                    {
                        return xJust == null;
                    }
                    return xJust != null && xJust.Trim().Length >= 15 && xJust.Length <= 255;
                },
            };
        }

        public static readonly SefazTipoEventoNFe Confirmacao = Manifestacao("210200", "Confirmacao da Operacao", "Confirmação da Operação", "Confirmacao da Operacao registrada", false);
        public static readonly SefazTipoEventoNFe Ciencia = Manifestacao("210210", "Ciencia da Operacao", "Ciência da Operação", "Ciencia da Operacao registrada", false);
        public static readonly SefazTipoEventoNFe Desconhecimento = Manifestacao("210220", "Desconhecimento da Operacao", "Desconhecimento da Operação", "Desconhecimento da Operacao registrado", false);
        public static readonly SefazTipoEventoNFe NaoRealizada = Manifestacao("210240", "Operacao nao Realizada", "Operação não Realizada", "Operacao nao Realizada registrada", true);

        /// <summary>The Ambiente Nacional's event service: the recipient's manifestation, cOrgao 91.</summary>
        public static readonly SefazServicoEventoNFe Nacional = new SefazServicoEventoNFe
        {
            Tipos = new[] { Confirmacao, Ciencia, Desconhecimento, NaoRealizada },
            Descricao = "o Ambiente Nacional registra a manifestacao do destinatario: 210200, 210210, 210220 e 210240",
            Orgao = delegate (string chave) { return "91"; },
        };

        /// <summary>The state's pre-4.00 event service: the emitter's cancellation and correction letter, cOrgao the state of the key.</summary>
        public static readonly SefazServicoEventoNFe Estadual = new SefazServicoEventoNFe
        {
            Tipos = new[] { SefazNFe.Cancelamento, SefazNFe.CartaCorrecao },
            Descricao = "este servico registra 110111 Cancelamento e 110110 Carta de Correcao; a manifestacao do destinatario e do Ambiente Nacional (cOrgao 91)",
            Orgao = delegate (string chave) { return chave.Substring(0, 2); },
        };

        /// <summary>
        /// Serves nfeRecepcaoEvento (called by SefazNFe with its call set): the header, then the lot with the event
        /// types of the address (the Ambiente Nacional's when the call came to /AN/).
        /// </summary>
        public static XElement Atender(XmlDocument documento, SefazChamada chamada)
        {
            chamada.VersaoServico = Versao;
            Verificacao cabecalho = Cabecalho(chamada, Versao);
            if (!cabecalho.Ok)
            {
                return SefazNFe.RejeitarLoteEvento(documento, cabecalho.CStat, cabecalho.XMotivo);
            }
            return SefazNFe.RecepcaoEvento(documento, chamada.Nacional ? Nacional : Estadual);
        }

        /// <summary>
        /// The checks of the SOAP header nfeCabecMsg of the pre-4.00 NF-e services (the manual's "validacao das
        /// informacoes de controle da chamada"): present (242), cUF present (409) and a state's code, or 91 at the
        /// Ambiente Nacional (410), versaoDados present (411) and the version of the message (238 higher, 239 other).
        /// </summary>
        public static Verificacao Cabecalho(SefazChamada c, string versao)
        {
            if (!c.Cabecalho)
            {
                return SefazDFe.Rejeicao(242, "Rejeicao: Elemento nfeCabecMsg inexistente no SOAP Header");
            }
            if (c.CabecalhoCUF == null)
            {
                return SefazDFe.Rejeicao(409, "Rejeicao: Campo cUF inexistente no elemento nfeCabecMsg do SOAP Header");
            }
            if (!SefazValidacao.Uf(c.CabecalhoCUF) && !(c.Nacional && c.CabecalhoCUF == "91"))
            {
                return SefazDFe.Rejeicao(410, SefazDFe.Motivo("Rejeicao: UF informada no campo cUF nao e atendida pelo Web Service", "cUF " + c.CabecalhoCUF));
            }
            if (c.CabecalhoVersao == null)
            {
                return SefazDFe.Rejeicao(411, "Rejeicao: Campo versaoDados inexistente no elemento nfeCabecMsg do SOAP Header");
            }
            if (c.CabecalhoVersao != versao)
            {
                decimal informada;
                if (decimal.TryParse(c.CabecalhoVersao, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out informada)
                    && informada > decimal.Parse(versao, CultureInfo.InvariantCulture))
                {
                    return SefazDFe.Rejeicao(238, SefazDFe.Motivo("Rejeicao: Cabecalho - Versao do arquivo XML superior a Versao vigente", "versaoDados " + c.CabecalhoVersao));
                }
                return SefazDFe.Rejeicao(239, SefazDFe.Motivo("Rejeicao: Cabecalho - Versao do arquivo XML nao suportada", "versaoDados " + c.CabecalhoVersao + "; este servico atende a versao " + versao));
            }
            return new Verificacao();
        }
    }
}
