namespace DrateVio.Virtual.Types.PelvivioChat
{
    using System;
    using System.Collections.Generic;

    /// <summary>The driver's unread messages (DAL PelvivioChat.BuscarMensagem).</summary>
    [Serializable]
    public class RetornoBuscaMensagem
    {
        /// <summary>True when at least one message was found.</summary>
        public bool sucesso { get; set; }

        public List<ListaMensagem> Mensagem { get; set; } = new List<ListaMensagem>();
    }
}
