using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for arquivo.arquivobinario, the binary files attached to documents. Callers
    /// only insert rows, through the inherited Insert.
    /// </summary>
    public class ArquivoBinario : BaseDALFactory
    {
        public ArquivoBinario(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "arquivo";
            Tabela = "arquivobinario";
        }
    }
}
