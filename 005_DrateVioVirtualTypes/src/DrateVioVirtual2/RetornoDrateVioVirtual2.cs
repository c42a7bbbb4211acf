namespace DrateVio.Virtual.Types.DrateVioVirtual2
{
    /// <summary>
    /// Result of processing a batch of electronic documents: which batch it is, the environment it
    /// was sent to, and the processing status and message.
    /// </summary>
    public class RetornoDrateVioVirtual2
    {
        /// <param name="pTipoDocumento">Code of the document type of the batch (tipodocumento).</param>
        public RetornoDrateVioVirtual2(int pTipoDocumento)
        {
            TipoDocumento = pTipoDocumento;
        }

        /// <summary>Code of the document type of the batch, as given to the constructor.</summary>
        public int TipoDocumento { get; private set; }

        public int Grupo { get; set; }

        public int Empresa { get; set; }

        public string UF { get; set; }

        public long NumeroLote { get; set; }

        public global::DrateVio.Virtual.Types.Enums.Ambiente AmbienteEmissao { get; set; }

        /// <summary>Processing status code, as the database routine returns it; set with SetSituacaoProcessamento.</summary>
        public int SituacaoProcessamento { get; private set; }

        public string Mensagem { get; set; }

        /// <summary>Records the processing status code returned by the database.</summary>
        public void SetSituacaoProcessamento(int pSituacao)
        {
            SituacaoProcessamento = pSituacao;
        }
    }
}
