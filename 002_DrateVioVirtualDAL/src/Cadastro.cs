using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for rows of public.cadastro keyed by codigo (CNPJ, CPF or code). Callers
    /// select through the base Select with their own condition and field list.
    /// </summary>
    public class Cadastro : BaseDALFactory
    {
        public Cadastro(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "cadastro";
        }

        /// <summary>
        /// The party paid by a freight payment (PEF), looked up by its document (CNPJ/CPF, digits
        /// only) in codigo. With no row it comes back new, with HasRow false.
        /// </summary>
        public Types.Cadastro SelectFavorecidoPEF(string pCnpjCpf)
        {
            return Select(pCnpjCpf);
        }

        /// <summary>The party with the code; with no row it comes back new, with HasRow false.</summary>
        public new Types.Cadastro Select(string pCodigo)
        {
            return Select<Types.Cadastro>(ComandoSql.Where.Format("codigo", "varchar", ComandoSql.OperadorRelacional.Igual, pCodigo));
        }
    }
}
