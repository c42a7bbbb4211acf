using System.ComponentModel;

namespace DrateVio.Virtual.Types.Averbacao.Enums
{
    /// <summary>
    /// The kind of document an endorsement record is about (averbacaoseguro.tipodocumento), in the
    /// order the insurers' workers list them: manifests (not endorsed), CT-e (and CT-e of
    /// annulment), the freight bills of conhecimento, and service invoices (NFS, NFS-e) of
    /// notafiscalservico. The AT&amp;M worker names the same members by older names, in the same
    /// order and with the same export layouts (274 CT-e, 276, 278, 279).
    /// </summary>
    public enum TipoDocumento
    {
        [Description("Manifesto")]
        Manifesto = 1,
        [Description("Manifesto Eletrônico (MDF-e)")]
        ManifestoEletronico = 2,
        [Description("CT-e")]
        Cte = 3,
        [Description("CT-e de Anulação")]
        CTeAnulacao = 4,
        [Description("Nota Fiscal de Serviço")]
        Nfs = 5,
        [Description("NFS-e")]
        Nfse = 6,

        [Description("Manifesto")]
        ConhecimentoTransporte = Manifesto,
        [Description("Manifesto Eletrônico (MDF-e)")]
        ConhecimentoTransporteAvulso = ManifestoEletronico,
        [Description("CT-e")]
        ConhecimentoTransporteEletronico = Cte,
        [Description("CT-e de Anulação")]
        ConhecimentoTransporteInternacional = CTeAnulacao,
        [Description("Nota Fiscal de Serviço")]
        SubstitutoTributarioTransporte = Nfs,
        [Description("NFS-e")]
        SubstitutoTributarioTransporteAvulso = Nfse,
    }
}
