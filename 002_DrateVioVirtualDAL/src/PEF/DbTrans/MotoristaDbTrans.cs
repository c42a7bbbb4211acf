using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL.PEF.DbTrans
{
    /// <summary>
    /// Data access for the drivers (public.cadastro, keyed by the CPF in codigo) as Rodocred
    /// registers them: name and driving licence.
    /// </summary>
    public class MotoristaDbTrans : BaseDALFactory
    {
        public MotoristaDbTrans(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "cadastro";
        }

        /// <summary>The driver with the CPF; new, with HasRow false, when there is none.</summary>
        public Types.PEF.DbTrans.MotoristaDbTrans Select(string pCpf)
        {
            return SelectOnde<Types.PEF.DbTrans.MotoristaDbTrans>(new[] { "codigo", "razaosocial", "numerocnh" }, "codigo = @p0", pCpf);
        }
    }
}
