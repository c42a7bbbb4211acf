/*
 * Print outcome of a document: printed (1) or print error (2).
 */
using System.ComponentModel.DataAnnotations;

namespace DrateVio.Virtual.Services.PelvivioPrint
{
    public enum SituacaoDocumento
    {
        Impresso = 1,
        ErroImprimir = 2
    }
}
