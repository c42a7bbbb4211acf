using System.ComponentModel;

namespace DrateVio.Virtual.Types.NFSe.Enums
{
    /// <summary>
    /// The integrator an invoice's NFS-e goes through (notafiscalservico.integradora,
    /// integradoranfse_configuracao.integradora).
    /// </summary>
    public enum Integradora
    {
        /// <summary>Migrate's InvoiCy, through its web service (MIGRATE_Solicitacao, MIGRATE_Retorno, MIGRATE_Consulta).</summary>
        [Description("InvoiCy (Migrate)")]
        MIGRATE = 1,

        /// <summary>G2KA, through request and reply files in the stage folders (G2KA_Solicitacao, G2KA_Retorno, G2KA_Consulta).</summary>
        [Description("G2KA")]
        G2KA = 2,
    }
}
