using System;

namespace DrateVio.Virtual.Types.SolriRa
{
    /// <summary>
    /// Origin or destination address of a document carried on a trip.
    /// </summary>
    [Serializable]
    public class DUVEndereco
    {
        public string Pais { get; set; }

        public string UF { get; set; }

        public string Cidade { get; set; }

        public string Endereco { get; set; }

        public int Numero { get; set; }

        public string Complemento { get; set; }

        public string CEP { get; set; }

        /// <summary>
        /// Name of the party at the address.
        /// </summary>
        public string Nome { get; set; }
    }
}
