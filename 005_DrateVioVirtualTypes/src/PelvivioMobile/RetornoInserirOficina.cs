namespace DrateVio.Virtual.Types.PelvivioMobile
{
    using System;

    /// <summary>
    /// Result of booking a workshop appointment (fnc_agendamentooficina_incluiregistro): the key
    /// of the new agendamentooficina row.
    /// </summary>
    [Serializable]
    public class RetornoInserirOficina
    {
        public bool inserido { get; set; }

        public int filial { get; set; }

        public int unidade { get; set; }

        public int diferenciadornumero { get; set; }

        public int numero { get; set; }
    }
}
