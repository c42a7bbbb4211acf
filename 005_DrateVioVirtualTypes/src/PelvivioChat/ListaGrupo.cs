namespace DrateVio.Virtual.Types.PelvivioChat
{
    using System;

    /// <summary>One message group (a row of avamobile_grupomensagem).</summary>
    [Serializable]
    public class ListaGrupo
    {
        public int codigo { get; set; }

        public string nome { get; set; }
    }
}
