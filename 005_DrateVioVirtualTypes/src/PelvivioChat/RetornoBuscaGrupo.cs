namespace DrateVio.Virtual.Types.PelvivioChat
{
    using System;
    using System.Collections.Generic;

    /// <summary>The message groups a driver belongs to (DAL PelvivioChat.BuscarGrupo).</summary>
    [Serializable]
    public class RetornoBuscaGrupo
    {
        /// <summary>True when at least one group was found.</summary>
        public bool sucesso { get; set; }

        public List<ListaGrupo> Grupo { get; set; } = new List<ListaGrupo>();
    }
}
