namespace DrateVio.Virtual.Types
{
    using System;

    /// <summary>
    /// Results of the driver journey calls of the mobile app (DAL Jornada): vehicle lookup, login,
    /// journey synchronisation and the button captions. The DAL names them as
    /// PelvivioJornada.X through "using DrateVio.Virtual.Types", which imports types but not
    /// nested namespaces, so this is a class holding them rather than a namespace. The occurrence
    /// results live apart, in DrateVio.Virtual.Types.PelvivioMobile.PelvivioJornada.
    /// </summary>
    public static class PelvivioJornada
    {
        /// <summary>Whether a vehicle plate exists.</summary>
        [Serializable]
        public class RetornoRetornarVeiculo
        {
            /// <summary>True when the call ran; the lookup result is in encontrado.</summary>
            public bool sucesso { get; set; }

            public bool encontrado { get; set; }

            public string mensagem { get; set; }
        }

        /// <summary>
        /// Login of a mobile user by login name or CPF. The identifying fields are null when the
        /// user or the password is wrong.
        /// </summary>
        [Serializable]
        public class RetornoVerificarLogin
        {
            public bool sucesso { get; set; }

            public bool encontrado { get; set; }

            public string mensagem { get; set; }

            public int? grupo { get; set; }

            public int? empresa { get; set; }

            /// <summary>The user's code (usuario.codigo).</summary>
            public int? codigo { get; set; }

            public int? filial { get; set; }

            public int? unidade { get; set; }

            public string nome { get; set; }

            public string cnpjcpfcodigo { get; set; }

            /// <summary>The app modules enabled for the user (usuario_configuracao), 1 for yes.</summary>
            public int avamobileutilizadistribuicao { get; set; }

            public int avamobileutilizajornada { get; set; }

            public int avamobileutilizachecklist { get; set; }

            public int avamobileutilizachat { get; set; }

            public int avamobileutilizaagendamento { get; set; }

            /// <summary>The web service version, from the "versao" application setting.</summary>
            public string versaows { get; set; }
        }

        /// <summary>Result of a synchronisation call (journey event or occurrence).</summary>
        [Serializable]
        public class RetornoSincronizar
        {
            public bool sucesso { get; set; }

            public string mensagem { get; set; }
        }

        /// <summary>
        /// The company's captions for the journey buttons and, per button, whether a vehicle is
        /// required (empresa_configuracao).
        /// </summary>
        [Serializable]
        public class RetornoVerificarNomenclaturaBotoes
        {
            public bool sucesso { get; set; }

            public string descricaoInicioDeDirecao { get; set; }

            public string descricaoParadaParaDescanso { get; set; }

            public string descricaoParadaparaIntervalo { get; set; }

            public string descricaoParadaParaEspera { get; set; }

            public string descricaoReinicioDeViagem { get; set; }

            public string descricaoFimdeJornada { get; set; }

            public string descricaoInicioDeJornada { get; set; }

            public string descricaoFimDeDirecao { get; set; }

            public string descricaoParadaAbastecimento { get; set; }

            public int obrigatorioveiculojornadainiciodedirecao { get; set; }

            public int obrigatorioveiculojornadaparadaparadescanso { get; set; }

            public int obrigatorioveiculojornadaparadaparaintervalo { get; set; }

            public int obrigatorioveiculojornadaparadaparaespera { get; set; }

            public int obrigatorioveiculojornadareiniciodeviagem { get; set; }

            public int obrigatorioveiculojornadafimdejornada { get; set; }

            public int obrigatorioveiculojornadainiciodejornada { get; set; }

            public int obrigatorioveiculojornadafimdedirecao { get; set; }

            public int obrigatorioveiculojornadaparadaparaabastecimento { get; set; }
        }
    }
}
