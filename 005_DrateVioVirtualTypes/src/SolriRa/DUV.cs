using System;
using System.Collections.Generic;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.SolriRa.Enums;

namespace DrateVio.Virtual.Types.SolriRa
{
    /// <summary>
    /// Trip document (manifest) with everything sent to the risk manager: route, vehicle, driver,
    /// Apisul settings, login and the documents it carries.
    /// </summary>
    [Serializable]
    public class DUV : DUVResumido
    {
        public Ambiente AmbienteIntegracaoGerenciadoraRisco { get; set; }

        public int? NumeroGerenciadoraRisco { get; set; }

        /// <summary>
        /// Apisul-specific settings and login; never null.
        /// </summary>
        public DUVApisul Apisul { get; set; } = new DUVApisul();

        public string NomeUsuarioSolicitante { get; set; }

        public string CnpjTransportadora { get; set; }

        public string Observacao { get; set; }

        public string PlacaVeiculo { get; set; }

        public string PlacaCarreta1 { get; set; }

        public string PlacaCarreta2 { get; set; }

        public TipoFrota TipoFrotaVeiculo { get; set; }

        public int? NumeroRastreador { get; set; }

        public string CidadeOrigem { get; set; }

        public string UfOrigem { get; set; }

        public string PaisOrigem { get; set; }

        public string FilialApelido { get; set; }

        public string FilialCnpj { get; set; }

        public string UnidadeDescricao { get; set; }

        public string UnidadeEndereco { get; set; }

        public int UnidadeNumeroEndereco { get; set; }

        public string UnidadeBairro { get; set; }

        public string UnidadeCEP { get; set; }

        public double UnidadeLatitude { get; set; }

        public double UnidadeLongitude { get; set; }

        public string CidadeDestino { get; set; }

        public string UfDestino { get; set; }

        public string PaisDestino { get; set; }

        public int FilialDestino { get; set; }

        public string FilialDestinoApelido { get; set; }

        public string FilialDestinoCnpj { get; set; }

        public DateTime DtEmissao { get; set; }

        public DateTime? DtSaida { get; set; }

        public DateTime? DtPrevisaoChegada { get; set; }

        public Cadastro Motorista { get; set; }

        /// <summary>
        /// Documents carried on the trip; never null.
        /// </summary>
        public List<DUVComposicao> Composicao { get; set; } = new List<DUVComposicao>();

        /// <summary>
        /// The trip request in the Apisul 2.0 integration model.
        /// </summary>
        public SMPModeloIntegracao SMP { get; set; }
    }
}
