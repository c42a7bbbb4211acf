using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The system log (public.logsistema): which routine used which outside service, with what.</summary>
    public class LogSistema : BaseBLL
    {
        public LogSistema()
        {
        }

        public LogSistema(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The text of the latest entry of the operation ("" when it has none).</summary>
        public string ConsultaLogSistema(PelvivioConnection pConexao, string pOperacao)
        {
            return new DAL.LogSistema(pConexao).UltimoTexto(pOperacao) ?? "";
        }

        /// <summary>Writes an entry: the process, the routine that used the service, what it sent, and the operation.</summary>
        public static void GeraLogConsultas(PelvivioConnection pConexao, int pProcesso, string pRotinaOrigem, string pTexto, string pOperacao, bool pErro)
        {
            new DAL.LogSistema(pConexao).Insert(pProcesso, pRotinaOrigem, pTexto, pOperacao, pErro);
        }

        public static void GeraLogConsultas(PelvivioConnection pConexao, Types.Enums.Processo pProcesso, string pRotinaOrigem, string pTexto, string pOperacao, bool pErro)
        {
            GeraLogConsultas(pConexao, (int)pProcesso, pRotinaOrigem, pTexto, pOperacao, pErro);
        }
    }
}
