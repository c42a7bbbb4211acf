namespace DrateVio.Virtual.Util.Helpers
{
    /// <summary>How RestCliente makes its request: http is System.Net's HttpWebRequest.</summary>
    public enum TipoClient
    {
        http
    }
}
