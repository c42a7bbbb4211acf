namespace DrateVio.Virtual.Types.Averbacao
{
    /// <summary>
    /// The electronic document's own XML for an endorsement record, as fnc_averbacaoseguro_xmlenvio
    /// (the endorsement: the CT-e with its protocol) and fnc_averbacaoseguro_xmlenviocancelamento
    /// (the cancellation: the CT-e's cancellation event with SEFAZ's answer) return it. When
    /// PegarXmlDocumentoEletronico is false the document has no such XML and its file is generated;
    /// BuscarRetornoDocumentoEletronico says the CT-e went to SEFAZ but its authorisation is not
    /// recorded yet (a query of its situation records it).
    /// </summary>
    public class FncAverbacaoseguroXmlEnvio
    {
        public bool PegarXmlDocumentoEletronico { get; set; }
        public bool BuscarRetornoDocumentoEletronico { get; set; }
        public string ChaveAcesso { get; set; }
        public string ConteudoXml { get; set; }
    }
}
