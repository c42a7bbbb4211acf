namespace DrateVio.Virtual.Types.DrateVioVirtual2
{
    /// <summary>
    /// The transmission settings of a document, lot or event that the business layer reads
    /// (environment, state, layout version, web service, certificate, schema folder, issuer).
    /// </summary>
    public interface IConfiguracao
    {
        Types.Enums.Ambiente AmbienteEmissao { get; set; }

        string UrlWebService { get; set; }

        string Versao { get; set; }

        string SerialCertificadoDigital { get; set; }

        int Grupo { get; set; }

        int Empresa { get; set; }

        int Filial { get; set; }

        int Unidade { get; set; }

        /// <summary>The IBGE code of the state (cUF).</summary>
        int CodigoIBGEEstado { get; set; }

        string UF { get; set; }

        Types.Enums.TipoDocumento TipoDocumento { get; set; }

        /// <summary>The folder of the XSD files the XML is checked against.</summary>
        string DiretorioSchema { get; set; }

        /// <summary>The CNPJ of the issuing branch.</summary>
        string CnpjEmissor { get; set; }

        /// <summary>Whether the lot is one of events, read as the lot of its document type.</summary>
        bool RegistroEvento { get; set; }
    }
}
