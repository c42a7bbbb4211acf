using System;

namespace DrateVio.Virtual.Types.UpperGR
{
    /// <summary>
    /// Key and tractor plate of an open manifest tracked by the UpperGR risk manager.
    /// </summary>
    [Serializable]
    public class ManifestoUpperGR
    {
        public int Grupo { get; set; }

        public int Empresa { get; set; }

        public int Filial { get; set; }

        public int Unidade { get; set; }

        public int DiferenciadorNumero { get; set; }

        public int Serie { get; set; }

        public int Numero { get; set; }

        public string PlacaVeiculo { get; set; }
    }
}
