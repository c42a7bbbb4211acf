// Stand-in for SEFAZ's web services (NF-e 4.00, CT-e 3.00, MDF-e 3.00, and the NF-e services of the
// Ambiente Nacional): what one call to them carries besides its document, as SEFAZ's manuals (Manual de
// Orientacao do Contribuinte) describe it: the authoriser that the address names (the state's SEFAZ under
// /NFe/, /CTe/, /MDFe/; a virtual contingency service, SVC, under /SVC-AN/, /SVC-RS/, /SVC-SP/ before them;
// the Ambiente Nacional, cOrgao 91, under /AN/) and the SOAP header of the call (nfeCabecMsg / cteCabecMsg /
// mdfeCabecMsg: cUF and versaoDados). The authoriser is what the answers name in verAplic
// ("SEFAZ_STANDIN_3.00", "SVC-SP_STANDIN_3.00", "AN_STANDIN_1.01", ...) and in the type digit of the
// receipt and protocol numbers it issues (1 = state SEFAZ; a SVC its tpEmis code: 6 SVC-AN, 7 SVC-RS,
// 8 SVC-SP; the Ambiente Nacional 8, with its code 91 after it). All authorisers keep the same records
// (SefazRegistros), as SEFAZ synchronises them.
namespace DrateVio.Stubs.Sefaz
{
    public class SefazChamada
    {
        /// <summary>The virtual contingency service of the address (SVC-AN, SVC-RS, SVC-SP), null for the state's SEFAZ.</summary>
        public string Svc;

        /// <summary>The call came to the Ambiente Nacional (/AN/): the receiving body is cOrgao 91.</summary>
        public bool Nacional;

        /// <summary>The version of the service's layout when it is not the family's (1.00 for the pre-4.00 events), named in verAplic.</summary>
        public string VersaoServico;

        /// <summary>Whether the call had the SOAP header of its layout (cteCabecMsg, mdfeCabecMsg).</summary>
        public bool Cabecalho;

        /// <summary>cUF of the SOAP header (null when missing).</summary>
        public string CabecalhoCUF;

        /// <summary>versaoDados of the SOAP header (null when missing).</summary>
        public string CabecalhoVersao;

        public SefazChamada(string svc)
        {
            Svc = svc;
        }

        /// <summary>The authoriser's name: the SVC, or SEFAZ for the state's own.</summary>
        public string Autorizador
        {
            get { return Nacional ? "AN" : Svc ?? "SEFAZ"; }
        }

        public bool Contingencia
        {
            get { return Svc != null; }
        }

        /// <summary>verAplic of the answers: the authoriser and the layout version (SVC-SP_STANDIN_3.00).</summary>
        public string VerAplic(string versao)
        {
            return Autorizador + "_STANDIN_" + versao;
        }

        /// <summary>The type digit of the authoriser in receipt and protocol numbers.</summary>
        public string TipoAutorizador
        {
            get
            {
                if (Nacional)
                {
                    return "8";
                }
                switch (Svc)
                {
                    case "SVC-AN":
                        return "6";
                    case "SVC-RS":
                        return "7";
                    case "SVC-SP":
                        return "8";
                }
                return "1";
            }
        }
    }
}
