/*
 * Writes service log entries to a text file and to the LogServico table, each channel gated by
 * private flags per log type. The constructor records the connection and service code. For EDIWS
 * it also builds an EDIWS instance, whose construction creates the service row and parameters if
 * they are missing; the instance itself is not kept. GravaLog routes SQL text through GravarLog as
 * an SQL entry.
 */
using System;
using System.IO;
using System.Net;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.DAL.Manutencao;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util;
using Entidades = DrateVio.Virtual.Types;

namespace DrateVio.Virtual.Services.Maintenance
{
    public class LogIncluir : Enums
    {
        private bool bLogArquivo = false;
        private bool bLogServicoDebug = false;
        private bool bLogServicoError = false;
        private bool bLogServicoWarning = false;
        private bool bLogServicoSQL = false;
        private string cNomeArquivo;
        private string cCaminhoLog;
        private enuCodigoServico nCodigoServico;
        private PelvivioConnection conexao;


        #region Metodos

        public LogIncluir(PelvivioConnection pConexao, enuCodigoServico pCodigoServico, string pEventoWindowsLog, string pEventoWindowsFonte)
        {
            nCodigoServico = pCodigoServico;
            conexao = pConexao;
            switch (nCodigoServico)
            {
                case enuCodigoServico.EDIWS:
                    {
                        new EDIWS(conexao, pEventoWindowsLog, pEventoWindowsFonte);
                        break;
                    }
            }
            // The suffix has minute precision: a name N becomes N_yyyyMMdd_HHmm.txt, so instances
            // created within the same minute share a file. An empty name is left as it is.
            if (!string.IsNullOrEmpty(cNomeArquivo))
            {
                cNomeArquivo = cNomeArquivo + "_" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".txt";
            }
        }

        public void GravarLog(enuTipoLog pTipoLog, string pRotina, string pMensagem, int? pTipoDocumento, int? pGrupo, int? pEmpresa, int? pFilial, int? pUnidade, int? pDiferenciadorNumero, int? pSerie, int? pNumeroSequencia, string pCnpjCpfCodigoEmissor, DateTime? pDtEmissao)
        {
            // The file line carries only the time and pMensagem; the routine and document keys go
            // only to the table.
            if (bLogArquivo)
            {
                Util.FileHelper.SaveStringFile(Path.Combine(cCaminhoLog, cNomeArquivo),
                                               "Data: " + DateTime.Now.ToString("dd/MM/yyyy - HH:mm:ss") + " - " +
                                               pMensagem);
            }
            // A table row is written only when the flag matching pTipoLog is set; each of the four
            // enuTipoLog values has its own flag.
            if ((pTipoLog == enuTipoLog.Debug && bLogServicoDebug) ||
                (pTipoLog == enuTipoLog.Error && bLogServicoError) ||
                (pTipoLog == enuTipoLog.SQL && bLogServicoSQL) ||
                (pTipoLog == enuTipoLog.Warning && bLogServicoWarning))
            {
                // A failed host-name lookup is ignored, so the entry is still saved with an empty
                // Computador.
                string nomeComputador = "";
                try
                {
                    nomeComputador = Dns.GetHostName();
                }
                catch (Exception)
                {
                }

                using (LogServico dLogServico = new LogServico(conexao))
                {
                    Entidades.manutencao.LogServico TLogServico = new Entidades.manutencao.LogServico();

                    // The sequence comes from the same DAL object before Insert; Contexto repeats
                    // the message.
                    TLogServico.Sequencia = dLogServico.GeraSequencia();
                    TLogServico.CodigoServico = (int)nCodigoServico;
                    TLogServico.DataHora = DateTime.Now;
                    TLogServico.TipoLog = (int)pTipoLog;
                    TLogServico.Rotina = pRotina;
                    TLogServico.Mensagem = pMensagem;
                    TLogServico.Contexto = pMensagem;
                    TLogServico.TipoDocumento = pTipoDocumento;
                    TLogServico.Grupo = pGrupo;
                    TLogServico.Empresa = pEmpresa;
                    TLogServico.Filial = pFilial;
                    TLogServico.Unidade = pUnidade;
                    TLogServico.DiferenciadorNumero = pDiferenciadorNumero;
                    TLogServico.Serie = pSerie;
                    TLogServico.NumeroSequencia = pNumeroSequencia;
                    TLogServico.CnpjCpfCodigoEmissor = pCnpjCpfCodigoEmissor;
                    TLogServico.DtEmissao = pDtEmissao;
                    TLogServico.Computador = nomeComputador;
                    dLogServico.Insert(TLogServico);
                }
            }
        }

        /// <summary>
        /// Upper-cases the text and looks for SELECT, INSERT, DELETE or UPDATE anywhere in it, so
        /// "select 1" is logged while "exec p" is not, and a match inside a longer word also
        /// counts. The routine recorded is this.ToString(), which gives the full type name, and all
        /// document fields are null.
        /// </summary>
        public void GravaLog(string sql)
        {
            if (sql.ToUpper().IndexOf("SELECT", 0) >= 0 || sql.ToUpper().IndexOf("INSERT", 0) >= 0 || sql.ToUpper().IndexOf("DELETE", 0) >= 0 || sql.ToUpper().IndexOf("UPDATE", 0) >= 0)
            {
                GravarLog(enuTipoLog.SQL, this.ToString(), sql, null, null, null, null, null, null, null, null, null, null);
            }
        }

        #endregion
    }
}
