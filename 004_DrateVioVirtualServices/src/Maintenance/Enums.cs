/*
 * Holds the numeric codes stored in the database for log types, parameter formats and service
 * codes; the Maintenance classes inherit it to use these nested enums unqualified and cast them to
 * int when saving.
 */
using System;

namespace DrateVio.Virtual.Services.Maintenance
{
    public class Enums
    {
        public enum enuTipoLog
        {
            Debug = 1,
            Error = 2,
            Warning = 3,
            SQL = 4,
        }

        public enum enuFormatoCampo
        {
            Varchar = 1,
            Integer = 2,
            Boolean = 3,
            Numeric = 4,
            DateTime = 5,
        }

        public enum enuCodigoServico
        {
            MDService = 1,
            CleanService = 2,
            AverbacaoService = 3,
            APDAService = 4,
            IDEEService = 5,
            Pelvivio_DFE4Service = 6,
            EDIWS = 7
        }
    }
}
