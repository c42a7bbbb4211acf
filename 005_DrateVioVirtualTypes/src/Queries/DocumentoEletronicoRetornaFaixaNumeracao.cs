using System;

namespace DrateVio.Virtual.Types.Queries
{
    /// <summary>
    /// One numbering range of a batch, as returned by
    /// fnc_documentoeletronico_retorna_faixanumeracao (columns filial, unidade, ano, serie,
    /// numeroinicial and numerofinal). Filled by hand by
    /// DAL.DocumentoEletronicoLote.RetornaFaixaNumeracao.
    /// </summary>
    [Serializable]
    public class DocumentoEletronicoRetornaFaixaNumeracao
    {
        public int Filial { get; set; }

        public int Unidade { get; set; }

        public int Ano { get; set; }

        public int Serie { get; set; }

        public int NumeroInicial { get; set; }

        public int NumeroFinal { get; set; }
    }
}
