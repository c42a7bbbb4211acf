/*
 * Sends product (SKU) records that the application has queued for integration into the CHPSKU
 * table of the Infor exchange database, one record at a time. The constructor loads the
 * Configuracao for the given group and company, and that load supplies the InforConnection every
 * write goes through, so Sincronizar depends on construction having finished. Each SKU is written
 * inside its own transaction on that connection and then confirmed in the application's
 * integration queue. Outcomes are tallied in a RetornoIntegracaoInfor. A failing SKU is rolled
 * back and recorded as an error message, and the loop moves on to the next one.
 */
using System;
using System.Linq;
using System.Text;
using System.ServiceModel;
using DrateVio.Virtual.Types.InforExchange;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.InforExchange;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.OpenAccess.Exceptions;

namespace DrateVio.Virtual.Services.InforExchange
{
    /// <summary>
    /// The group, company and configuration are fixed in the constructor, so synchronizing another
    /// company needs a new instance.
    /// </summary>
    public class Produto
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
        /// Grupo vigente.
        /// </summary>
        private int grupo;
        /// <summary>
        /// Empresa vigente.
        /// </summary>
        private int empresa;

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="pConnection">Conexão com o banco da aplicação.</param>
        /// <param name="pGrupo">Código do grupo vigente.</param>
        /// <param name="pEmpresa">Código da empresa vigente.</param>
        public Produto(PelvivioConnection pConnection, int pGrupo, int pEmpresa)
        {
            this.connection = pConnection;
            this.grupo = pGrupo;
            this.empresa = pEmpresa;

            // Carregar reads the settings for this group and company; Sincronizar uses the
            // InforConnection it sets up, so the load must happen here before any call to it.
            this.configuracao = new Configuracao(pConnection);
            this.configuracao.Carregar(pGrupo, pEmpresa);
        }

        /// <summary>
        /// Efetua a sincronização dos produtos.
        /// </summary>
        /// <param name="pLimiteDados">Limite de dados a serem processados.</param>
        /// <returns>Objeto que descreve os resultados da integração.</returns>
        public RetornoIntegracaoInfor Sincronizar(int pLimiteDados)
        {
            RetornoIntegracaoInfor lRetorno = new RetornoIntegracaoInfor() { Operacao = TipoIntegracaoInfor.Produto };

            // lBLL reads the queued SKUs and lBLLIntegracao confirms them, both on the application
            // connection, while lBLLChpsku writes CHPSKU rows through the Infor connection.
            DrateVio.Virtual.BLL.InforExchange.Produto lBLL = new DrateVio.Virtual.BLL.InforExchange.Produto(this.connection);
            DrateVio.Virtual.BLL.InforExchange.CHPSKU lBLLChpsku = new DrateVio.Virtual.BLL.InforExchange.CHPSKU(this.configuracao.InforConnection);
            IntegracaoInfor lBLLIntegracao = new IntegracaoInfor(this.connection);

            // CarregarDadosParaEnvio is called once, outside the try, so an exception while
            // loading the batch is not caught here and reaches the caller; pLimiteDados is passed
            // through to cap the batch size.
            foreach (PelvivioSku lSku in lBLL.CarregarDadosParaEnvio(this.grupo, this.empresa, pLimiteDados))
            {
                try
                {
                    // Only the Infor connection's transaction is opened, so a rollback undoes the
                    // CHPSKU write, while the queue confirmation goes through the application
                    // connection.
                    this.configuracao.InforConnection.BeginTransaction();

                    // Flag "3" only marks the existing CHPSKU row for exclusion by storer and SKU;
                    // no other column is sent.
                    if (lSku.Flag.Equals("3"))
                    {
                        lBLLChpsku.UpdateFlagExclusao(lSku.Storer, lSku.Sku);
                    }
                    else
                    {
                        DrateVio.Virtual.Types.InforExchange.CHPSKU lChpsku = new DrateVio.Virtual.Types.InforExchange.CHPSKU();
                        lChpsku.SKSTORER = lSku.Storer;
                        lChpsku.SKSKU = lSku.Sku;
                        lChpsku.SKDESCR = lSku.Decr;
                        lChpsku.SKSUSR1 = lSku.SUsr1;
                        lChpsku.SKSUSR2 = lSku.SUsr2;
                        lChpsku.SKSUSR3 = lSku.SUsr3;
                        lChpsku.SKSUSR4 = lSku.SUsr4;
                        lChpsku.SKSUSR5 = lSku.SUsr5;
                        lChpsku.SKSUSR6 = lSku.SUsr6;
                        lChpsku.SKSUSR7 = lSku.SUsr7;
                        lChpsku.SKSUSR8 = lSku.SUsr8;
                        lChpsku.SKSUSR9 = lSku.SUsr9;
                        lChpsku.SKSUSR10 = lSku.SUsr10;
                        lChpsku.SKPACKKEY = lSku.Packkey;
                        lChpsku.SKSTDGROSSWGT = lSku.StdGrossWgt;
                        lChpsku.SKSTDNETWGT = lSku.StdNetWgt;
                        lChpsku.SKSTDCUBE = lSku.StdCube;
                        lChpsku.SKTARE = lSku.Tare;
                        lChpsku.SKPRICE = lSku.Price;
                        lChpsku.SKCOST = lSku.Cost;
                        lChpsku.SKNOTES1 = lSku.Notes1;
                        lChpsku.SKNOTES2 = lSku.Notes2;
                        lChpsku.SKFLAG = lSku.Flag;
                        // Flag "0" inserts and "2" updates; any other flag writes no CHPSKU row,
                        // yet it still falls through to the confirmation and is counted as
                        // integrated.
                        if (lSku.Flag.Equals("0"))
                        {
                            lBLLChpsku.Insert(lChpsku);
                        }
                        else if (lSku.Flag.Equals("2"))
                        {
                            lBLLChpsku.Update(lChpsku);
                        }
                    }
                    // The confirmation comes before the commit, so an exception thrown by
                    // ConfirmarIntegracaoRegistro also rolls back the CHPSKU write for this SKU.
                    lBLLIntegracao.ConfirmarIntegracaoRegistro(lSku.IdIntegracao, (short)3);

                    this.configuracao.InforConnection.CommitTransaction();

                    // Counted per SKU, and only after both the write and the commit have
                    // succeeded.
                    lRetorno.QtdIntegrados++;
                }
                catch (PelvivioConnectionException acEx)
                {
                    // The message carries the connection string reported by the exception, plus
                    // the inner exception's message when there is one; unlike the general branch
                    // below, nothing is written to the log here.
                    this.configuracao.InforConnection.RollbackTransaction();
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
                    this.configuracao.InforConnection.RollbackTransaction();
                    StringBuilder lMsgErroBuilder = new StringBuilder();
                    // The format string has no placeholders, so the empty argument array leaves
                    // the prefix exactly as written.
                    lMsgErroBuilder.AppendFormat("Erro ao gravar os Produtos no banco de integração: ", new object[0]);
                    lMsgErroBuilder.Append(ex.Message);
                    if (ex.InnerException != null)
                        lMsgErroBuilder.AppendFormat(". {0}", ex.InnerException.Message);
                    lRetorno.AddMsgErro(lMsgErroBuilder.ToString());
                    lRetorno.QtdNaoIntegrados++;

                    // The full exception text goes to the Infor connection's log, followed by a
                    // tab and the inner exception, which concatenates as empty when there is none.
                    this.configuracao.InforConnection.WriteLineLog(ex + "\t" + ex.InnerException, TipoMensagemLog.Erro);
                }
            }

            return lRetorno;
        }
    }
}
