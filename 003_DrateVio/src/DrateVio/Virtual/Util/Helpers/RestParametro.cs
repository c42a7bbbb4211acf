namespace DrateVio.Virtual.Util.Helpers
{
    /// <summary>A parameter of a RestCliente request: its name, its value (a file's content, for a file) and where it goes.</summary>
    public class RestParametro
    {
        public RestParametro(string pNome, string pValor, TipoParametro pTipo)
        {
            Nome = pNome;
            Valor = pValor;
            Tipo = pTipo;
        }

        public string Nome { get; set; }
        public string Valor { get; set; }
        public TipoParametro Tipo { get; set; }
    }
}
