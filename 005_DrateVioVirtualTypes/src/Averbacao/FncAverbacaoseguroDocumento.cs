using System;

namespace DrateVio.Virtual.Types.Averbacao
{
    /// <summary>
    /// The document of an endorsement record as its file is generated from it
    /// (fnc_averbacaoseguro_documento): the record's event and document kind, whether the document
    /// was found, its issuer (the branch's CNPJ and state), key, number, issue, route and value of
    /// the goods, and for a cancellation the endorsement it cancels (the protocol and number the
    /// insurer gave the document's endorsement).
    /// </summary>
    public class FncAverbacaoseguroDocumento
    {
        public int EventoSeguro { get; set; }
        public int TipoDocumento { get; set; }
        public bool DocumentoEncontrado { get; set; }
        public string CnpjEmitente { get; set; }
        public string UfEmitente { get; set; }
        public int Filial { get; set; }
        public int Unidade { get; set; }
        public int DiferenciadorNumero { get; set; }
        public int Serie { get; set; }
        public int Numero { get; set; }
        public string ChaveAcesso { get; set; }
        public DateTime? DtEmissao { get; set; }
        public string UfOrigem { get; set; }
        public string UfDestino { get; set; }
        public decimal? ValorMercadoria { get; set; }
        public string ProtocoloAverbacao { get; set; }
        public string NumeroAverbacao { get; set; }
        public DateTime? DtAverbacao { get; set; }
    }
}
