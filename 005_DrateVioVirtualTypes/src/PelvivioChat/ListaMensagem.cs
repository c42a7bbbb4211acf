namespace DrateVio.Virtual.Types.PelvivioChat
{
    using System;

    /// <summary>One message to a driver (a row of avamobile_mensagem).</summary>
    [Serializable]
    public class ListaMensagem
    {
        public int id { get; set; }

        public string mensagem { get; set; }

        /// <summary>The message group's code (avamobile_grupomensagem.codigo).</summary>
        public int grupomensagem { get; set; }

        public DateTime data { get; set; }
    }
}
