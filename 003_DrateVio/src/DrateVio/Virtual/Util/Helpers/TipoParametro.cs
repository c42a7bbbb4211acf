namespace DrateVio.Virtual.Util.Helpers
{
    /// <summary>
    /// Where RestCliente sends a parameter: a form field (or, for GET, the query string), a piece of
    /// the address (its {name} in the URL, else the query string), a cookie, or a file of a
    /// multipart form.
    /// </summary>
    public enum TipoParametro
    {
        GetOrPost, UrlSegment, Cookie, File
    }
}
