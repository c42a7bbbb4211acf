/*
 * Pulls sales orders left pending in the Infor exchange tables CHPORDERS and CHPORDERDETAIL and
 * turns each one into outbound records through the application's Saida business layer. The
 * constructor loads the Configuracao with no group or company, and that load supplies the
 * InforConnection the pending orders are read from. GerarSaidas reads the list of pending order
 * headers first. Then, for each order, it opens a transaction on the application connection and
 * reads that order's detail lines. It generates the outputs, marks the order as imported with the
 * billing code obtained, and commits. Per-order errors are collected in a RetornoIntegracaoInfor,
 * and processing continues with the next order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DrateVio.Virtual.Types.InforExchange;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.InforExchange;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.OpenAccess.Exceptions;
using DrateVio.Virtual.Types;

namespace DrateVio.Virtual.Services.InforExchange
{
    /// <summary>
    /// Only the connection and the loaded configuration are kept; nothing here filters orders by
    /// group or company.
    /// </summary>
    public class Saida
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
        public Saida(PelvivioConnection pConnection)
        {
            this.connection = pConnection;

            this.configuracao = new Configuracao(pConnection);
            // Carregar is called without codes; GerarSaidas reads and confirms orders through the
            // InforConnection it sets up.
            this.configuracao.Carregar();
        }

        /// <summary>
        /// Efetua a geração das saídas dos pedidos importados do WMS.
        /// </summary>
        /// <returns>Objeto que descreve os resultados da integração dos dados referente a conferência (saída) dos pedidos.</returns>
        public RetornoIntegracaoInfor GerarSaidas()
        {
            RetornoIntegracaoInfor lRetorno = new RetornoIntegracaoInfor() { Operacao = TipoIntegracaoInfor.Saida };

            DrateVio.Virtual.BLL.InforExchange.Saida lBLL = new DrateVio.Virtual.BLL.InforExchange.Saida(this.connection);

            CHPORDERS lBLLChpOrders = new CHPORDERS(this.configuracao.InforConnection);
            CHPORDERDETAIL lBLLChpOrderDetail = new CHPORDERDETAIL(this.configuracao.InforConnection);

            // Tracks whether lBLL.GerarSaidas has returned for the current order; the catch blocks
            // use it to choose which connection's log receives the exception.
            bool lIntegrado = false;

            List<HStoreItemCollection> lOrdersHStoreDataList;
            // Reading the pending headers is guarded on its own. On failure the error is added and
            // the method returns at once, leaving both counters at zero and no transaction open.
            try
            {
                lOrdersHStoreDataList = lBLLChpOrders.SelectPendentesHStore();
            }
            catch (PelvivioConnectionException acEx)
            {
                StringBuilder lMsgErroBuilder = new StringBuilder();
                lMsgErroBuilder.AppendFormat("Erro ao conectar o banco de dados utilizando a connectionString \"{0}\".\r\n", acEx.ConnectionString);
                lMsgErroBuilder.Append(acEx.Message);
                if (acEx.InnerException != null)
                    lMsgErroBuilder.AppendFormat(". {0}", acEx.InnerException.Message);
                lRetorno.AddMsgErro(lMsgErroBuilder.ToString());
                return lRetorno;
            }
            catch (Exception ex)
            {
                StringBuilder lMsgErroBuilder = new StringBuilder();
                lMsgErroBuilder.AppendFormat("Erro ao tentar buscar os dados dos pedidos de venda: ", new object[0]);
                lMsgErroBuilder.Append(ex.Message);
                if (ex.InnerException != null)
                    lMsgErroBuilder.AppendFormat(". {0}", ex.InnerException.Message);
                lRetorno.AddMsgErro(lMsgErroBuilder.ToString());

                this.configuracao.InforConnection.WriteLineLog(ex + "\t" + ex.InnerException, TipoMensagemLog.Erro);
                return lRetorno;
            }

            try
            {
                foreach (HStoreItemCollection lOrderItem in lOrdersHStoreDataList)
                {
                    lIntegrado = false;

                    // Each order gets its own transaction on the application connection, which a
                    // failure for that order rolls back.
                    this.connection.BeginTransaction();

                    // The "ohorder" value is the key used both to fetch the order's lines and to
                    // confirm the import; Convert.ToString turns a null value into an empty
                    // string.
                    string lGroup = Convert.ToString(lOrderItem.Item("ohorder").Value);

                    // This read sits outside the inner try, so an exception here reaches the outer
                    // catch, which ends the loop and leaves the remaining orders unprocessed in
                    // this call.
                    List<HStoreItemCollection> lOrdersDetailHStoreDataList = lBLLChpOrderDetail.SelectPendentesHStore(lGroup);

                    try
                    {
                        int iCodigoFaturamento;
                        int iCodigoRetorno;
                        //Gera as saídas do Pedido, baseado no CHPORDERS e no CHPORDERDETAIL
                        string lMsg = lBLL.GerarSaidas(lOrderItem, lOrdersDetailHStoreDataList, out iCodigoFaturamento, out iCodigoRetorno);
                        // A message starting with "ERRO", in any case, is only logged as an error;
                        // the order is still confirmed, committed and counted as integrated.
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
                        lBLLChpOrders.ConfirmarImportacao(lGroup, iCodigoFaturamento);

                        //Confirma a transação.
                        this.connection.CommitTransaction();

                        lRetorno.QtdIntegrados++;
                    }
                    catch (Exception ex)
                    {
                        // Any failure inside the inner try rolls back this order's transaction and
                        // records the error, and the loop continues with the next order.
                        this.connection.RollbackTransaction();
                        StringBuilder lMsgErroBuilder = new StringBuilder();
                        lMsgErroBuilder.AppendFormat("Erro ao processar os dados dos pedidos de venda: ", new object[0]);
                        lMsgErroBuilder.Append(ex.Message);
                        if (ex.InnerException != null)
                            lMsgErroBuilder.AppendFormat(". {0}", ex.InnerException.Message);
                        lRetorno.AddMsgErro(lMsgErroBuilder.ToString());
                        lRetorno.QtdNaoIntegrados++;

                        // Once GerarSaidas has returned, the exception is logged on the
                        // application connection; before that, it is logged on the Infor
                        // connection.
                        if (lIntegrado)
                            this.connection.WriteLineLog(ex + "\t" + ex.InnerException, TipoMensagemLog.Erro);
                        else
                            this.configuracao.InforConnection.WriteLineLog(ex + "\t" + ex.InnerException, TipoMensagemLog.Erro);
                    }
                }
            }
            catch (PelvivioConnectionException acEx)
            {
                // Reaching this outer handler means the loop has stopped; a connection failure is
                // added to the result but not logged.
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
                lMsgErroBuilder.AppendFormat("Erro ao processar os dados dos pedidos de venda: ", new object[0]);
                lMsgErroBuilder.Append(ex.Message);
                if (ex.InnerException != null)
                    lMsgErroBuilder.AppendFormat(". {0}", ex.InnerException.Message);
                lRetorno.AddMsgErro(lMsgErroBuilder.ToString());
                lRetorno.QtdNaoIntegrados++;

                // lIntegrado is reset to false at the top of every iteration, so exceptions raised
                // before the inner try are logged on the Infor connection.
                if (lIntegrado)
                    this.connection.WriteLineLog(ex + "\t" + ex.InnerException, TipoMensagemLog.Erro);
                else
                    this.configuracao.InforConnection.WriteLineLog(ex + "\t" + ex.InnerException, TipoMensagemLog.Erro);
            }

            return lRetorno;
        }
    }
}
