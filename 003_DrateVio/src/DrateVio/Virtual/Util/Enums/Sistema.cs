/*
 * Explicit values one to seven leave zero unnamed, so default(Sistema) matches no member.
 */
namespace DrateVio.Virtual.Util.Enums
{
    public enum Sistema
    {
        JetClass = 1, 
        IntegradorBroker = 2, 
        PelvivioMail = 3, 
        CTe = 4, 
        NFe = 5, 
        Fate = 6, 
        PelvivioProc = 7
    }
}
