namespace DrateVio.Virtual.Types.PEF.Enums
{
    /// <summary>
    /// Electronic freight payment (PEF) administrators. The number of a member is the
    /// administrator's code: the DAL casts it to int as the administradorapef key of
    /// administradorapef_configuracao and administradorapef_situacao, and shows its description
    /// in error messages. DbTrans is also called Rodocred, Apisul ExpressoAzul and GPS Pamcary
    /// Pamcard. The insurers that cargo endorsements (averbações) go to are administrators too:
    /// AT&amp;M (its Averba service) and Porto Seguro.
    /// </summary>
    public enum Adiministradora
    {
        GPSPamcary = 1,
        DBTrans = 2,
        ExpressoAzul = 3,
        EFrete = 4,
        ATMAverbaCTE = 5,
        PortoSeguro = 6,
        GPS_PAMCARY = GPSPamcary,
        PAMCARD = GPSPamcary,
        DBTRANS = DBTrans,
        Rodocred = DBTrans,
        Apisul = ExpressoAzul,
    }
}
