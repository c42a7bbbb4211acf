using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Data access for public.cadastro_continua, keyed by codigo like Cadastro.</summary>
    public class Cadastro_Continua : BaseDALFactory
    {
        public Cadastro_Continua(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "cadastro_continua";
        }

        /// <summary>With no row it comes back new, with HasRow false.</summary>
        public new Types.Cadastro_Continua Select(string pCodigo)
        {
            return Select<Types.Cadastro_Continua>(ComandoSql.Where.Format("codigo", "varchar", ComandoSql.OperadorRelacional.Igual, pCodigo));
        }
    }
}
