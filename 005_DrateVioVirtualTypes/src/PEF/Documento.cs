using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.PEF
{
    /// <summary>
    /// A document composed in a PEF (one row of fnc_pef_select_documentos), with its parties and
    /// invoices.
    /// </summary>
    public class Documento
    {
        public Documento(PEF pPefPai)
        {
            PefPai = pPefPai;
        }

        /// <summary>The payment the document belongs to.</summary>
        public PEF PefPai { get; set; }

        public int GrupoDocumento { get; set; }

        public int EmpresaDocumento { get; set; }

        public int FilialDocumento { get; set; }

        public int UnidadeDocumento { get; set; }

        public int DiferenciadorNumeroDocumento { get; set; }

        public string CnpjCpfCodigoEmissorDocumento { get; set; }

        public DateTime DtEmissaoDocumento { get; set; }

        public int SerieDocumento { get; set; }

        public string SerieSigla { get; set; }

        public int NumeroSequenciaDocumento { get; set; }

        public global::DrateVio.Virtual.Types.Enums.TipoDocumento TipoDocumento { get; set; }

        public decimal Peso { get; set; }

        public decimal Quantidade { get; set; }

        public decimal ValorMercadoria { get; set; }

        public string EspecieMercadoria { get; set; }

        /// <summary>The goods' nature code (codigoomanaturezamercadoria).</summary>
        public string NaturezaMercadoria { get; set; }

        public Cadastro Remetente { get; set; }

        public Cadastro Destinatario { get; set; }

        public Cadastro Consignatario { get; set; }

        /// <summary>The document's invoices; null when it has none.</summary>
        public List<NotaFiscal> NotasFiscais { get; set; }
    }
}
