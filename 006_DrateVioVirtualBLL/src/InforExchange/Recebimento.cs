using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The receipts (WMS checks) waiting to go to the warehouse system.</summary>
    public class Recebimento : BaseBLL
    {
        public Recebimento(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The unit's receipts waiting to be sent whose date falls in the days of the period, with their lines.</summary>
        public List<PelvivioReceipt> CarregarDadosParaEnvio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pDtInicio, DateTime pDtFinal)
        {
            return new DAL.InforExchange.Recebimento(Conexao).CarregarDadosParaEnvio(pGrupo, pEmpresa, pFilial, pUnidade, pDtInicio, pDtFinal);
        }
    }
}
