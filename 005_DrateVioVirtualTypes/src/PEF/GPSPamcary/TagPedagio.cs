using System;

namespace DrateVio.Virtual.Types.PEF.GPSPamcary
{
    /// <summary>
    /// The fields of a toll tag request to Pamcard, sent without the "viagem" root: the tag, the
    /// plate it is (to be) on and the vehicle's category, its holder, and the hiring company.
    /// </summary>
    [Serializable]
    public class TagPedagio : BaseCampos
    {
        [AtributoCampoPEF("contratante.documento.numero", ValidadorRegex = @"^\d{14}$")]
        public string ContratanteDocumento { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("tag.numero")]
        public string Numero { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("tag.placa", Tamanho = 7)]
        public string Placa { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("tag.veiculo.categoria")]
        public string VeiculoCategoria { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("tag.favorecido.documento.numero")]
        public string FavorecidoDocumento { get { return Get<string>(); } set { Set(value); } }

        [AtributoCampoPEF("tag.favorecido.nome", Tamanho = 100)]
        public string FavorecidoNome { get { return Get<string>(); } set { Set(value); } }
    }
}
