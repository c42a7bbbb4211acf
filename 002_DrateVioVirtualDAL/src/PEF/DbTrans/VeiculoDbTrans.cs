using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL.PEF.DbTrans
{
    /// <summary>
    /// Data access for the vehicles (public.veiculo, keyed by plate) as Rodocred registers them:
    /// owner, Rodocred's type code, axles and wheels.
    /// </summary>
    public class VeiculoDbTrans : BaseDALFactory
    {
        public VeiculoDbTrans(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "veiculo";
        }

        /// <summary>The vehicle with the plate; new, with HasRow false, when there is none.</summary>
        public Types.PEF.DbTrans.VeiculoDbTrans Select(string pPlaca)
        {
            return SelectOnde<Types.PEF.DbTrans.VeiculoDbTrans>(null, "placa = @p0", pPlaca);
        }
    }
}
