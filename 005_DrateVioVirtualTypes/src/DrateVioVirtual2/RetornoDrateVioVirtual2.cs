using System;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;

namespace DrateVio.Virtual.Types.DrateVioVirtual2
{
    /// <summary>
    /// Result of processing a batch of electronic documents: which batch it is, the environment it
    /// was sent to, and the processing status and message.
    /// </summary>
    public class RetornoDrateVioVirtual2
    {
        public RetornoDrateVioVirtual2()
        {
        }

        /// <param name="pTipoDocumento">Code of the document type of the batch (tipodocumento).</param>
        public RetornoDrateVioVirtual2(int pTipoDocumento)
        {
            TipoDocumento = (Types.Enums.TipoDocumento)pTipoDocumento;
        }

        /// <summary>The document type of the batch.</summary>
        public Types.Enums.TipoDocumento TipoDocumento { get; set; }

        public int Grupo { get; set; }

        public int Empresa { get; set; }

        public string UF { get; set; }

        public long NumeroLote { get; set; }

        public global::DrateVio.Virtual.Types.Enums.Ambiente AmbienteEmissao { get; set; }

        public SituacaoProcessamento SituacaoProcessamento { get; set; }

        public string Mensagem { get; set; }

        /// <summary>
        /// The receipt the lot had before SEFAZ answered that it was processed under another one,
        /// when that happened (0 otherwise): the caller then queries the lot again.
        /// </summary>
        public long NumeroReciboEntregaOriginal { get; set; }

        /// <summary>Records the processing status code returned by the database.</summary>
        public void SetSituacaoProcessamento(int pSituacao)
        {
            SituacaoProcessamento = (SituacaoProcessamento)pSituacao;
        }

        /// <summary>The message, followed by what the exception says (and its inner ones).</summary>
        public void SetMensagem(string pMensagem, Exception pErro)
        {
            Mensagem = RetornoDrateVioVirtual2Simples.Descreve(pMensagem, pErro);
        }
    }
}
