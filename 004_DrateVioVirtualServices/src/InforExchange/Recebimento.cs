/*
 * Copies receipts and their detail lines from the application database into the CHPRECEIPT and
 * CHPRECEIPTDETAIL tables of the Infor exchange database. Receipts are selected by group, company,
 * branch, unit and a date range. The constructor loads the Configuracao for those four codes, and
 * that load provides the InforConnection used for every write. Enviar loads the whole set first,
 * then handles each receipt as one unit: the header and all its detail lines are upserted inside
 * one transaction on the Infor connection. Only after the commit is the receipt confirmed in the
 * application's integration queue. Results are counted in a RetornoIntegracaoInfor: detail lines
 * are counted on success, and whole receipts are counted on failure.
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

namespace DrateVio.Virtual.Services.InforExchange
{
    /// <summary>
    /// All six fields are set only in the constructor and fix the context Enviar reads from, so a
    /// different branch or unit needs a new instance.
    /// </summary>
    public class Recebimento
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
        /// Filial vigente.
        /// </summary>
        private int filial;
        /// <summary>
        /// Unidade vigente.
        /// </summary>
        private int unidade;

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="pConnection">Conexão com o banco da aplicação.</param>
        /// <param name="pGrupo">Código do grupo vigente.</param>
        /// <param name="pEmpresa">Código da empresa vigente.</param>
        /// <param name="pFilial">Código da filial vigente.</param>
        /// <param name="pUnidade">Código da unidade vigente.</param>
        public Recebimento(PelvivioConnection pConnection, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            //Salva os valores.
            this.connection = pConnection;
            this.grupo = pGrupo;
            this.empresa = pEmpresa;
            this.filial = pFilial;
            this.unidade = pUnidade;

            this.configuracao = new Configuracao(pConnection);
            // Carregar receives all four codes; Enviar relies on the InforConnection it sets up,
            // so this must complete before any call to Enviar.
            this.configuracao.Carregar(pGrupo, pEmpresa, pFilial, pUnidade);
        }

        /// <summary>
        /// Efetua a integração dos registros de recebimentos.
        /// </summary>
        /// <param name="pDtInicio">Data de inicio</param>
        /// <param name="pDtFinal">Data final.</param>
        /// <returns>Objeto que descreve os resultados da integração.</returns>
        public RetornoIntegracaoInfor Enviar(DateTime pDtInicio, DateTime pDtFinal)
        {
            RetornoIntegracaoInfor lRetorno = new RetornoIntegracaoInfor() { Operacao = TipoIntegracaoInfor.Recebimento };

            // The whole list for the date range is loaded in one call outside any try, so a
            // failure here reaches the caller and no receipt is sent; unlike product
            // synchronization, no batch limit is applied.
            List<PelvivioReceipt> lDados = new DrateVio.Virtual.BLL.InforExchange.Recebimento(this.connection).CarregarDadosParaEnvio(this.grupo, this.empresa, this.filial, this.unidade, pDtInicio, pDtFinal);

            // Both helpers use the same Infor connection, so the header and its lines join the
            // single transaction opened for each receipt.
            DrateVio.Virtual.BLL.InforExchange.CHPRECEIPT lBLLReceipt = new DrateVio.Virtual.BLL.InforExchange.CHPRECEIPT(this.configuracao.InforConnection);
            DrateVio.Virtual.BLL.InforExchange.CHPRECEIPTDETAIL lBLLReceiptDetail = new DrateVio.Virtual.BLL.InforExchange.CHPRECEIPTDETAIL(this.configuracao.InforConnection);

            foreach (PelvivioReceipt lPelvivioReceipt in lDados)
            {
                // Reset for each receipt, so the amount added to QtdIntegrados covers only this
                // receipt's lines.
                int lQtdNotasIntegradas = 0;
                try
                {
                    //Inicia uma transação.
                    this.configuracao.InforConnection.BeginTransaction();

                    DrateVio.Virtual.Types.InforExchange.CHPRECEIPT lReceipt = new DrateVio.Virtual.Types.InforExchange.CHPRECEIPT();
                    lReceipt.RCWHSEID = lPelvivioReceipt.WhseID;
                    lReceipt.RCRECEIPT = lPelvivioReceipt.Receipt;
                    lReceipt.RCEXTERNRECEIPT = lPelvivioReceipt.ExternReceipt;
                    lReceipt.RCSTORER = lPelvivioReceipt.Storer;
                    lReceipt.RCRECEIPTDATE = lPelvivioReceipt.ReceiptDate;
                    lReceipt.RCCARRIER = lPelvivioReceipt.Carrier;
                    lReceipt.RCOPENQTY = lPelvivioReceipt.OpenQty;
                    lReceipt.RCSTATUS = lPelvivioReceipt.Status;
                    lReceipt.RCGROSSWEIG = lPelvivioReceipt.GrossWeig;
                    lReceipt.RCTOTALVOL = lPelvivioReceipt.TotalVol;
                    lReceipt.RCTYPE = lPelvivioReceipt.Type;
                    lReceipt.RCNOTES = lPelvivioReceipt.Notes;
                    lReceipt.RCFLAG = lPelvivioReceipt.Flag;
                    // The header upsert is keyed by receipt number alone. A new receipt keeps the
                    // source flag, while an existing one is rewritten with flag "2" whatever flag
                    // the source carried.
                    if (!lBLLReceipt.Exists(lPelvivioReceipt.Receipt))
                    {
                        lBLLReceipt.Insert(lReceipt);
                    }
                    else
                    {
                        lReceipt.RCFLAG = "2";
                        lBLLReceipt.Update(lReceipt);
                    }

                    // A receipt with an empty Details list writes only its header, is still
                    // committed and confirmed, and adds 0 to QtdIntegrados.
                    foreach (PelvivioReceipDetail lPelvivioReceiptDetail in lPelvivioReceipt.Details)
                    {
                        DrateVio.Virtual.Types.InforExchange.CHPRECEIPTDETAIL lReceiptDetail = new DrateVio.Virtual.Types.InforExchange.CHPRECEIPTDETAIL();
                        // Warehouse, receipt number, external receipt and storer are taken from
                        // the parent receipt, so every line carries its header's keys.
                        lReceiptDetail.RDWHSEID = lPelvivioReceipt.WhseID;
                        lReceiptDetail.RDRECEIPT = lPelvivioReceipt.Receipt;
                        lReceiptDetail.RDRECEIPTLINENO = lPelvivioReceiptDetail.ReceiptLineNo;
                        lReceiptDetail.RDEXTRECEIPT = lPelvivioReceipt.ExternReceipt;
                        // The external line number is filled with the same ReceiptLineNo used for
                        // the internal line number.
                        lReceiptDetail.RDEXTRLINENO = lPelvivioReceiptDetail.ReceiptLineNo;
                        lReceiptDetail.RDSTORER = lPelvivioReceipt.Storer;
                        lReceiptDetail.RDSKU = lPelvivioReceiptDetail.Sku;
                        lReceiptDetail.RDSTATUS = lPelvivioReceiptDetail.Status;
                        lReceiptDetail.RDDATERECEIVED = lPelvivioReceiptDetail.DateReceived;
                        lReceiptDetail.RDQTYEXPECTED = lPelvivioReceiptDetail.QtyExpected;
                        lReceiptDetail.UOM = lPelvivioReceiptDetail.UOM;
                        lReceiptDetail.LOTTABLE01 = lPelvivioReceiptDetail.LotTable01;
                        lReceiptDetail.LOTTABLE02 = lPelvivioReceiptDetail.LotTable02;
                        lReceiptDetail.LOTTABLE03 = lPelvivioReceiptDetail.LotTable03;
                        lReceiptDetail.LOTTABLE04 = lPelvivioReceiptDetail.LotTable04;
                        lReceiptDetail.LOTTABLE05 = lPelvivioReceiptDetail.LotTable05;
                        lReceiptDetail.LOTTABLE06 = lPelvivioReceiptDetail.LotTable06;
                        lReceiptDetail.LOTTABLE07 = lPelvivioReceiptDetail.LotTable07;
                        lReceiptDetail.LOTTABLE08 = lPelvivioReceiptDetail.LotTable08;
                        lReceiptDetail.LOTTABLE09 = lPelvivioReceiptDetail.LotTable09;
                        lReceiptDetail.LOTTABLE10 = lPelvivioReceiptDetail.LotTable10;
                        lReceiptDetail.CUBE = lPelvivioReceiptDetail.Cube;
                        lReceiptDetail.GROSSWGT = lPelvivioReceiptDetail.GrossWgt;
                        lReceiptDetail.NETWGT = lPelvivioReceiptDetail.NetWgt;
                        lReceiptDetail.UNITPRICE = lPelvivioReceiptDetail.UnitPrice;
                        lReceiptDetail.RDFLAG = lPelvivioReceiptDetail.Flag;
                        // Lines are matched by receipt number plus line number; as with the
                        // header, an existing line is updated with flag "2" in place of the source
                        // flag.
                        if (!lBLLReceiptDetail.Exists(lPelvivioReceipt.Receipt, lPelvivioReceiptDetail.ReceiptLineNo))
                        {
                            lBLLReceiptDetail.Insert(lReceiptDetail);
                        }
                        else
                        {
                            lReceiptDetail.RDFLAG = "2";
                            lBLLReceiptDetail.Update(lReceiptDetail);
                        }

                        lQtdNotasIntegradas++;
                    }

                    //Confirma a transação.
                    this.configuracao.InforConnection.CommitTransaction();

                    //Confirma a integração do registro.
                    DrateVio.Virtual.BLL.IntegracaoInfor.ConfirmarIntegracaoRegistro(this.connection, lPelvivioReceipt.IdIntegracao, (short)2);

                    // QtdIntegrados grows by lines, not receipts. A receipt with 4 detail lines
                    // adds 4 on success, while a failed receipt adds only 1 to QtdNaoIntegrados
                    // regardless of its line count.
                    lRetorno.QtdIntegrados += lQtdNotasIntegradas;
                    // The success message identifies the receipt by its ID rather than by its
                    // receipt number.
                    configuracao.InforConnection.WriteLineLog("Conferência de WMS " + lPelvivioReceipt.ID.ToString() + " integrada com sucesso.", TipoMensagemLog.Informacao);
                }
                catch (PelvivioConnectionException acEx)
                {
                    // Any exception before the commit rolls back every line of that receipt; one in
                    // the confirmation leaves them written, and the receipt, still waiting, is
                    // updated when it is sent again.
                    this.configuracao.InforConnection.RollbackTransaction();
                    // Unlike the general branch below, a connection failure is reported only in
                    // the result and is not written to the log.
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
                    // No placeholders appear in the format string, so the empty argument array
                    // leaves the prefix unchanged.
                    lMsgErroBuilder.AppendFormat("Erro ao gravar os dados de recebimento no banco de integração: ", new object[0]);
                    lMsgErroBuilder.Append(ex.Message);
                    if (ex.InnerException != null)
                        lMsgErroBuilder.AppendFormat(". {0}", ex.InnerException.Message);
                    lRetorno.AddMsgErro(lMsgErroBuilder.ToString());
                    lRetorno.QtdNaoIntegrados++;

                    // Logged on the Infor connection with the exception text, a tab, and the inner
                    // exception, which is empty when absent.
                    this.configuracao.InforConnection.WriteLineLog(ex + "\t" + ex.InnerException, TipoMensagemLog.Erro);
                }
            }

            return lRetorno;
        }
    }
}
