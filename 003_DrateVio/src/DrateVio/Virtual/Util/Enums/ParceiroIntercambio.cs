/*
 * Seven partner values, numbered zero through six in declared order, with Pamcary as zero.
 */
namespace DrateVio.Virtual.Util.Enums
{
    public enum ParceiroIntercambio
    {
        Pamcary,
        DbTrans,
        Apisul,
        BelreRen,
        PointSystem,
        G2KA,
        SEFAZ
    }
}
