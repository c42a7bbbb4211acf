// Stand-in for CrystalDecisions.Shared (Crystal Reports, a report renderer that no registry
// serves): the connection-info interface and the paper enums, with only what this project uses.
// The enum values are those of Crystal Reports (PaperSize follows the Windows DMPAPER numbers,
// which is why callers cast a System.Drawing PaperSize's RawKind to it).
namespace CrystalDecisions.Shared
{
    /// <summary>The logon of one data source of a report.</summary>
    public interface IConnectionInfo
    {
        string ServerName { get; }
        string DatabaseName { get; }
        string UserID { get; }
        string Password { get; }

        void SetConnection(string server, string database, string user, string password);
    }

    public enum PaperOrientation
    {
        DefaultPaperOrientation = 0,
        Portrait = 1,
        Landscape = 2,
    }

    public enum PaperSize
    {
        DefaultPaperSize = 0,
        PaperLetter = 1,
        PaperLetterSmall = 2,
        PaperTabloid = 3,
        PaperLedger = 4,
        PaperLegal = 5,
        PaperStatement = 6,
        PaperExecutive = 7,
        PaperA3 = 8,
        PaperA4 = 9,
        PaperA4Small = 10,
        PaperA5 = 11,
        PaperB4 = 12,
        PaperB5 = 13,
        PaperFolio = 14,
        PaperQuarto = 15,
        Paper10x14 = 16,
        Paper11x17 = 17,
        PaperNote = 18,
        PaperEnvelope9 = 19,
        PaperEnvelope10 = 20,
        PaperEnvelope11 = 21,
        PaperEnvelope12 = 22,
        PaperEnvelope14 = 23,
        PaperCsheet = 24,
        PaperDsheet = 25,
        PaperEsheet = 26,
        PaperEnvelopeDL = 27,
        PaperEnvelopeC5 = 28,
        PaperEnvelopeC3 = 29,
        PaperEnvelopeC4 = 30,
        PaperEnvelopeC6 = 31,
        PaperEnvelopeC65 = 32,
        PaperEnvelopeB4 = 33,
        PaperEnvelopeB5 = 34,
        PaperEnvelopeB6 = 35,
        PaperEnvelopeItaly = 36,
        PaperEnvelopeMonarch = 37,
        PaperEnvelopePersonal = 38,
        PaperFanfoldUS = 39,
        PaperFanfoldStdGerman = 40,
        PaperFanfoldLegalGerman = 41,
    }
}
