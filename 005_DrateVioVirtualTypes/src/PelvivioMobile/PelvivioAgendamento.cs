namespace DrateVio.Virtual.Types.PelvivioMobile
{
    using System;
    using System.Collections.Generic;

    /// <summary>Workshop appointments and days off of the mobile app (DAL PelvivioAgendamento).</summary>
    public static class PelvivioAgendamento
    {
        /// <summary>The vehicle's open workshop appointments.</summary>
        [Serializable]
        public class RetornoOficinaCentral
        {
            public bool encontrado { get; set; }

            public List<listaOficina> Oficinas { get; set; } = new List<listaOficina>();
        }

        /// <summary>One workshop appointment (a row of agendamentooficina).</summary>
        [Serializable]
        public class listaOficina
        {
            /// <summary>Inclusion date as DD/MM/YYYY hh24:MI text.</summary>
            public string dtinc { get; set; }

            public string veiculo { get; set; }

            /// <summary>The appointment's situacao.</summary>
            public int status { get; set; }

            public string motorista { get; set; }

            public int manutencaoveiculo { get; set; }

            public string carreta1 { get; set; }

            public int manutencaocarreta1 { get; set; }

            public string carreta2 { get; set; }

            public int manutencaocarreta2 { get; set; }

            public string carreta3 { get; set; }

            public int manutencaocarreta3 { get; set; }

            public int filial { get; set; }

            public int unidade { get; set; }

            public int diferenciadornumero { get; set; }

            public int numero { get; set; }

            /// <summary>Scheduled date as DD/MM/YYYY hh24:MI text.</summary>
            public string dtagendamento { get; set; }
        }

        /// <summary>The driver's future days off that were not cancelled.</summary>
        [Serializable]
        public class RetornoFolgaCentral
        {
            public bool encontrado { get; set; }

            public List<listaFolga> Folgas { get; set; } = new List<listaFolga>();
        }

        /// <summary>One day off (a row of jornada_registrofolga).</summary>
        [Serializable]
        public class listaFolga
        {
            public string datainicial { get; set; }

            public string datafinal { get; set; }

            /// <summary>3 when the exit was approved, 2 otherwise.</summary>
            public int status { get; set; }

            public int sequencia { get; set; }
        }

        /// <summary>A workshop appointment requested from the app.</summary>
        [Serializable]
        public class InserirOficina
        {
            public int grupo { get; set; }

            public int empresa { get; set; }

            public string cpf { get; set; }

            public string veiculo { get; set; }

            public int manutencaoveiculo { get; set; }

            public string carreta1 { get; set; }

            public int manutencaocarreta1 { get; set; }

            public string carreta2 { get; set; }

            public int manutencaocarreta2 { get; set; }

            public string carreta3 { get; set; }

            public int manutencaocarreta3 { get; set; }

            /// <summary>The requested date as text; the database function interprets its format.</summary>
            public string dataemissao { get; set; }

            /// <summary>The note, URL-encoded by the app.</summary>
            public string observacao { get; set; }
        }
    }
}
