namespace DrateVio.Virtual.Types.PelvivioChat
{
    using System;

    /// <summary>Plain success result of a mobile app call.</summary>
    [Serializable]
    public class RetornoPadrao
    {
        public bool sucesso { get; set; }
    }
}
