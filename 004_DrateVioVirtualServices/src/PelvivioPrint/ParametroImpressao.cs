/*
 * Holds the printer, form and paper orientation for one print job, plus size, report-version,
 * report-binary and PDF-storage fields. Convert fills only the first three from a unit settings
 * record, choosing the columns by that record's TipoDocumento, and a null record leaves every
 * property at its default.
 */
using DrateVio.Virtual.Types;
using System;
namespace DrateVio.Virtual.Services.PelvivioPrint
{
    public class ParametroImpressao
    {
        public string impressora { get; set; }
        public string formulario { get; set; }
        public int orientacaoPapel { get; set; }

        public int altura { get; set; }
        public int largura { get; set; }

        /// <summary>
        /// Convert does not set the remaining properties, so they stay at 0, null or false unless
        /// assigned directly.
        /// </summary>
        public int versaoRPTDocumentoEletronico { get; set; }
        public Byte[] rPTDocumentoEletronicoBinario { get; set; }
        public Boolean armazenarPDF { get; set; }

        public void Convert(Unidade_Parametro uniPar)
        {
            if (uniPar != null)
            {
                // Types 10 and 23 read the same three columns, so the two branches give identical
                // results.
                if (uniPar.TipoDocumento == 10)
                {
                    impressora = uniPar.NomeImpressoraDocumento;
                    formulario = uniPar.NomeFormulario;
                    orientacaoPapel = uniPar.OrientacaoPapel;
                }
                else if (uniPar.TipoDocumento == 23)
                {
                    impressora = uniPar.NomeImpressoraDocumento;
                    formulario = uniPar.NomeFormulario;
                    orientacaoPapel = uniPar.OrientacaoPapel;
                }
                else if (uniPar.TipoDocumento == 133)
                {
                    impressora = uniPar.NomeImpressoraDocumento;
                    formulario = uniPar.NomeFormularioPEF;
                    // OrientacaoPapelPEF is nullable; a unit without it set falls back to the
                    // ordinary document orientation for type 133.
                    orientacaoPapel = uniPar.OrientacaoPapelPEF ?? uniPar.OrientacaoPapel;
                }
                else
                {
                    // Every type other than 10, 23 and 133 lands here; for example, type 12 reads
                    // the electronic-document printer, form and orientation columns.
                    impressora = uniPar.NomeImpressoraDocumentoEletronico;
                    formulario = uniPar.NomeFormularioDocumentoEletronico;
                    orientacaoPapel = uniPar.OrientacaoFormularioDocumentoEletronico;
                }
            }
        }
    }
}
