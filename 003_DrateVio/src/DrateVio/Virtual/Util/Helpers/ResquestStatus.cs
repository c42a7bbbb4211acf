/*
 * Two request outcomes; Error is zero, so an unset value reads as Error.
 */
namespace DrateVio.Virtual.Util.Helpers
{
    public enum ResquestStatus
    {
        Error, Sucess
    }
}
