namespace DrateVio.Virtual.Types.PEF
{
    /// <summary>
    /// A toll tag as the administrator (Pamcard) reports it: its number, the plate it is on, its
    /// status, its enrolment (date and status) and whether it takes toll vouchers. A value the
    /// answer left empty is null.
    /// </summary>
    public class Tag
    {
        public string TagNumero { get; set; }
        public string TagPlaca { get; set; }
        public string TagStatus { get; set; }
        public string AdesaoData { get; set; }
        public string AdesaoStatus { get; set; }
        public string ValepedagioIndicador { get; set; }
    }
}
