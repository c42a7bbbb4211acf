/*
 * Applies stock balance rows left pending in the Infor exchange table CHPLOTXLOCXID to the
 * application's stock through the SaldoEstoque business layer. The constructor loads the
 * Configuracao with no codes, and that load supplies the InforConnection used to read and confirm
 * those rows. Sincronizar processes each pending row in its own transaction on the application
 * connection. For each row it updates the stock, marks the row as imported by its lot, location
 * and id, and commits. The outcome is counted in a RetornoIntegracaoInfor, and processing carries
 * on to the next row after a failure.
 */
using System;
using System.Linq;
using System.Text;
using DrateVio.Virtual.Types.InforExchange;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.InforExchange;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.OpenAccess.Exceptions;

namespace DrateVio.Virtual.Services.InforExchange
{
    public class SaldoEstoque
    {
        /// <summary>
        /// Configuração vigente.
        /// </summary>
        private Configuracao configuracao;
        /// <summary>
        /// Conexão com o banco da aplicação.
        /// </summary>
        private PelvivioConnection connection;

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="pConnection">Conexão com o banco da aplicação.</param>
        public SaldoEstoque(PelvivioConnection pConnection)
        {
            this.connection = pConnection;

            this.configuracao = new Configuracao(pConnection);
            // Carregar is called without codes; Sincronizar reads and confirms rows through the
            // InforConnection it sets up.
            this.configuracao.Carregar();
        }

        /// <summary>
        /// Efetua a sincronização do estoque que foi importado do WMS.
        /// </summary>
        /// <returns>Objeto que descreve os resultados da integração dos dados referente ao estoque.</returns>
        public RetornoIntegracaoInfor Sincronizar()
        {
            RetornoIntegracaoInfor lRetorno = new RetornoIntegracaoInfor() { Operacao = TipoIntegracaoInfor.SaldoEstoque };
            CHPLOTXLOCXID lBLLChpLotxlocxid = new CHPLOTXLOCXID(this.configuracao.InforConnection);
            DrateVio.Virtual.BLL.InforExchange.SaldoEstoque lBLL = new DrateVio.Virtual.BLL.InforExchange.SaldoEstoque(this.connection);

            bool lIntegrado;
            // SelectPendentesHStore runs in the foreach header, outside the try, so a failure
            // reading the pending rows is not caught here and propagates to the caller.
            foreach (HStoreItemCollection lEstoqueItem in lBLLChpLotxlocxid.SelectPendentesHStore())
            {
                lIntegrado = false;
                try
                {
                    //Inicia uma transação.
                    this.connection.BeginTransaction();

                    string lMsg = lBLL.AtualizarEstoque(lEstoqueItem);
                    // A message starting with "ERRO", in any case, is logged as an error, but the
                    // row is still confirmed, committed and counted as integrated.
                    if (lMsg.StartsWith("ERRO", StringComparison.InvariantCultureIgnoreCase))
                    {
                        this.connection.WriteLineLog(lMsg, TipoMensagemLog.Erro);
                    }
                    else
                    {
                        this.connection.WriteLineLog(lMsg, TipoMensagemLog.Informacao);
                    }

                    lIntegrado = true;

                    //Atualiza as informações de integração de origem
                    string lot = Convert.ToString(lEstoqueItem.Item("ltlot").Value);
                    // Lot, location and id, read from the ltlot, ltloc and ltid columns, together
                    // identify the row to confirm; Convert.ToString maps a null value to an empty
                    // string.
                    string loc = Convert.ToString(lEstoqueItem.Item("ltloc").Value);
                    string id = Convert.ToString(lEstoqueItem.Item("ltid").Value);
                    lBLLChpLotxlocxid.ConfirmarImportacao(lot, loc, id);

                    //Confirma a transação.
                    this.connection.CommitTransaction();

                    lRetorno.QtdIntegrados++;
                }
                catch (PelvivioConnectionException acEx)
                {
                    // A connection failure is added to the result but not logged, unlike the
                    // general branch below.
                    this.connection.RollbackTransaction();
                    StringBuilder lMsgErroBuilder = new StringBuilder();
                    lMsgErroBuilder.AppendFormat("Erro ao conectar o banco de dados utilizando a connectionString \"{0}\".\r\n", acEx.ConnectionString);
                    lMsgErroBuilder.Append(acEx.Message);
                    if (acEx.InnerException != null)
                        lMsgErroBuilder.AppendFormat(". {0}", acEx.InnerException.Message);
                    lRetorno.AddMsgErro(lMsgErroBuilder.ToString());
                    lRetorno.QtdNaoIntegrados++;
                }
                catch (Exception ex)
                {
                    this.connection.RollbackTransaction();
                    StringBuilder lMsgErroBuilder = new StringBuilder();
                    lMsgErroBuilder.AppendFormat("Erro ao processar os dados de atualização de saldo de estoque: ", new object[0]);
                    lMsgErroBuilder.Append(ex.Message);
                    if (ex.InnerException != null)
                        lMsgErroBuilder.AppendFormat(". {0}", ex.InnerException.Message);
                    lRetorno.AddMsgErro(lMsgErroBuilder.ToString());
                    lRetorno.QtdNaoIntegrados++;

                    // lIntegrado picks the log. Once AtualizarEstoque has returned, the exception
                    // goes to the application connection's log; otherwise it goes to the Infor
                    // connection's log.
                    if (lIntegrado)
                        this.connection.WriteLineLog(ex + "\t" + ex.InnerException, TipoMensagemLog.Erro);
                    else
                        this.configuracao.InforConnection.WriteLineLog(ex + "\t" + ex.InnerException, TipoMensagemLog.Erro);
                }
            }
            return lRetorno;
        }
    }
}
