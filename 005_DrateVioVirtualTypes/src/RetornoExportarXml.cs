using System;

namespace DrateVio.Virtual.Types
{
    /// <summary>
    /// One document returned by fnc_documentoeletronico_exportarxml: its access key and its XML.
    /// Filled by hand by DAL.DocumentoEletronicoLote.ExportXml; ConteudoXml stays null when the
    /// function returns no XML for the key.
    /// </summary>
    [Serializable]
    public class RetornoExportarXml
    {
        public string ChaveAcesso { get; set; }

        public string ConteudoXml { get; set; }
    }
}
