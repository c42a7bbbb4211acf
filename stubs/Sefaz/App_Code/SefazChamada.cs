// Stand-in for SEFAZ's web services (NF-e 4.00, CT-e 3.00, MDF-e 3.00): what one call to them carries
// besides its document, as SEFAZ's manuals (Manual de Orientacao do Contribuinte) describe it: the
// authoriser that the address names (the state's SEFAZ under /NFe/, /CTe/, /MDFe/; a virtual contingency
// service, SVC, under /SVC-AN/, /SVC-RS/, /SVC-SP/ before them) and the SOAP header of the call
// (nfeCabecMsg / cteCabecMsg / mdfeCabecMsg: cUF and versaoDados). The authoriser is what the answers
// name in verAplic ("SEFAZ_STANDIN_3.00", "SVC-SP_STANDIN_3.00", ...) and in the type digit of the
// receipt and protocol numbers it issues (1 = state SEFAZ; a SVC its tpEmis code: 6 SVC-AN, 7 SVC-RS,
// 8 SVC-SP). All authorisers keep the same records (SefazRegistros), as SEFAZ synchronises them.
namespace DrateVio.Stubs.Sefaz
{
    public class SefazChamada
    {
        /// <summary>The virtual contingency service of the address (SVC-AN, SVC-RS, SVC-SP), null for the state's SEFAZ.</summary>
        public string Svc;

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
            get { return Svc ?? "SEFAZ"; }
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
