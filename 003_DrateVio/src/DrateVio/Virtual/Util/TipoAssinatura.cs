namespace DrateVio.Virtual.Util
{
    /// <summary>
    /// How <see cref="AssinaturaDigital.AssinaDocumento"/> is called by each electronic-document
    /// service. Every kind signs in the SEFAZ XML-DSig profile with RSA-SHA1 and a SHA1 digest,
    /// which the NF-e, CT-e and MDF-e layouts, their events and their voiding all require; the kind
    /// tells what is signed.
    /// </summary>
    public enum TipoAssinatura
    {
        /// <summary>A lot of documents (enviNFe, enviCTe, enviMDFe): each NFe, CTe or MDFe of the lot is signed.</summary>
        Basica,

        /// <summary>A lot of events (envEvento of the CC-e): each evento of the lot is signed.</summary>
        Comum,

        /// <summary>A single node that is the document itself (inutNFe, inutCTe of the voiding of numbers).</summary>
        Node,

        /// <summary>Events sent by the event services (evento, eventoCTe, eventoMDFe), RSA-SHA1.</summary>
        SHA1
    }
}
