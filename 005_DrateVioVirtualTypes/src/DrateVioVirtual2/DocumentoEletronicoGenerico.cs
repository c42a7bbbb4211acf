using System;

namespace DrateVio.Virtual.Types
{
    /// <summary>
    /// The key and access key of one electronic document (CT-e, NF-e, MDF-e, ...), whatever its own
    /// table, as the lots list it (documentoeletronicolote_documento).
    /// </summary>
    public class DocumentoEletronicoGenerico
    {
        /// <summary>True when the document was found.</summary>
        public bool HasRow { get; set; }

        public Types.Enums.TipoDocumento TipoDocumento { get; set; }

        public int Grupo { get; set; }

        public int Empresa { get; set; }

        public int Filial { get; set; }

        public int Unidade { get; set; }

        public string CnpjCpfCodigoEmissor { get; set; }

        public int? DiferenciadorNumero { get; set; }

        public int Serie { get; set; }

        public int NumeroSequencia { get; set; }

        public DateTime DtEmissao { get; set; }

        /// <summary>The user who issued it.</summary>
        public int UsuarioEmissor { get; set; }

        public string ChaveAcesso { get; set; }
    }
}
