using System.Collections.Generic;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Types.NFSe
{
    /// <summary>
    /// The documents of an integrator's reply: the Documento elements InvoiCy answers in each
    /// DocumentosItem (and G2KA writes in its reply files), read under a RetornoMigrate root that
    /// the reader adds around them.
    /// </summary>
    [XmlRoot("RetornoMigrate")]
    public class RetornoMigrateEnvio
    {
        [XmlElement("Documento")]
        public List<DocumentoEnvio> Documento { get; set; } = new List<DocumentoEnvio>();
    }

    /// <summary>
    /// One RPS in a reply: its number, series and the protocol of the exchange, its situation
    /// (SitCodigo 100 authorised, 104/105 received and waiting, 111 already received, 101 or 999
    /// cancelled, another code a rejection), the NFS-e issued for it and, in a query's reply, the
    /// XML sent to the city hall and the DANFSe (PDF in Base64).
    /// </summary>
    public class DocumentoEnvio
    {
        public string DocModelo { get; set; }

        public string DocNumero { get; set; }

        public string DocSerie { get; set; }

        public string DocProtocolo { get; set; }

        public DocumentoEnvioSituacao Situacao { get; set; } = new DocumentoEnvioSituacao();

        public DocumentoEnvioNFSe NFSe { get; set; } = new DocumentoEnvioNFSe();

        public string DocXML { get; set; }

        public string DocPDF { get; set; }
    }

    public class DocumentoEnvioSituacao
    {
        public string SitCodigo { get; set; }

        public string SitDescricao { get; set; }
    }

    public class DocumentoEnvioNFSe
    {
        public string NFSeNumero { get; set; }

        public string NFSeCodVerificacao { get; set; }
    }
}
