namespace DrateVio.Virtual.Types.Correios
{
    /// <summary>How a lookup in the postal address base went.</summary>
    public enum StatusPesquisa
    {
        Encontrado = 1,
        NaoEncontrado = 2,
        CEPInvalido = 3
    }

    /// <summary>
    /// An address of the postal address base (correios.*): a street stretch with its CEP, district,
    /// city and UF, or a city with a CEP of its own (no street); with the lookup's status and, when
    /// nothing was found, why.
    /// </summary>
    public class RetornoEndereco
    {
        public StatusPesquisa Status { get; set; }
        public string Mensagem { get; set; }

        public string CEP { get; set; }
        public string UF { get; set; }
        public string Cidade { get; set; }
        public int? CodigoIBGE { get; set; }
        public string Bairro { get; set; }
        public string TipoLogradouro { get; set; }
        public string Logradouro { get; set; }

        /// <summary>The stretch the CEP covers (e.g. "de 1001 a 1999 - lado ímpar").</summary>
        public string Complemento { get; set; }
    }
}
