using System;

namespace DrateVio.Virtual.Types.UpperGR
{
    /// <summary>
    /// A position of a vehicle as the UpperGR service returns it (field names as in its answer).
    /// </summary>
    [Serializable]
    public class RetornoSMInfoHistoricoPosicao
    {
        public int id_status_posicao { get; set; }

        public string status_posicao { get; set; }

        public DateTime data_hora { get; set; }

        public string observacoes_posicao { get; set; }

        public string cidade_posicao { get; set; }

        public string uf_posicao { get; set; }

        public string local_posicao { get; set; }
    }
}
