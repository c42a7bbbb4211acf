namespace DrateVio.Virtual.Types.PelvivioMobile
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Journey occurrences offered to the mobile app (DAL Jornada.buscaOcorrenciaJornada). The
    /// other journey results are in DrateVio.Virtual.Types.PelvivioJornada.
    /// </summary>
    public static class PelvivioJornada
    {
        /// <summary>The occurrences of a company that can be registered as journey events.</summary>
        [Serializable]
        public class RetornoBuscaOcorrenciaJornada
        {
            /// <summary>True when at least one occurrence was found.</summary>
            public bool sucesso { get; set; }

            public List<ListaOcorrencia> Ocorrencia { get; set; } = new List<ListaOcorrencia>();
        }

        /// <summary>One occurrence (a row of ocorrencia) and its image rules in the app.</summary>
        [Serializable]
        public class ListaOcorrencia
        {
            public int grupo { get; set; }

            public int empresa { get; set; }

            public int codigo { get; set; }

            public string descricao { get; set; }

            public int realizareentrega { get; set; }

            public int ocorrenciapadraoentregamobile { get; set; }

            public int avamobileenviaimagem { get; set; }

            /// <summary>Maximum number of images; 0 when the column is null.</summary>
            public int avamobilemaximoimagem { get; set; }

            public int avamobileobrigatorioimagem { get; set; }

            public string avamobiledescricaoocorrenciaeventojornada { get; set; }
        }
    }
}
