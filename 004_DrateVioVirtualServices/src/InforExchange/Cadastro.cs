/*
 * Copies pending storer records from the main database into the CHPSTORER table of the integration
 * database, one record per transaction. The constructor binds a connection, group and company and
 * creates a Configuracao, whose InforConnection is the integration-side connection. Sincronizar
 * loads a capped batch of pending records and acts on each by its Flag: insert, update or mark for
 * deletion. It then confirms the record on the main connection and commits. Failures are counted
 * and described in the returned RetornoIntegracaoInfor rather than thrown, so one bad record does
 * not stop the batch.
 */
namespace DrateVio.Virtual.Services.InforExchange
{
    using System;
    using System.Linq;
    using System.Text;
    using DrateVio.Virtual.BLL.InforExchange;
    using DrateVio.Virtual.OpenAccess;
    using DrateVio.Virtual.OpenAccess.Exceptions;
    using DrateVio.Virtual.Types.InforExchange;

    /// <summary>
    /// Classe com as operações de cadastros (Fornecedor e Estoque).
    /// </summary>
    public class Cadastro
    {
        #region Fields (4)

        /// <summary>
        /// Created per Cadastro instance; its InforConnection is the one integration connection
        /// every record in Sincronizar goes through.
        /// </summary>
        private Configuracao configuracao;
        private PelvivioConnection connection;
        private int grupo;
        private int empresa;

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Construtos da classe Cadastro
        /// </summary>
        /// <param name="pConnection">Conexão ativa</param>
        /// <param name="pGrupo">Grupo de trabalho</param>
        /// <param name="pEmpresa">Empresa de trabalho</param>
        public Cadastro(PelvivioConnection pConnection, int pGrupo, int pEmpresa)
        {
            this.connection = pConnection;
            this.grupo = pGrupo;
            this.empresa = pEmpresa;
            // Configuracao must exist before Sincronizar, which reads InforConnection from it;
            // Carregar here only marks it as loaded.
            this.configuracao = new Configuracao(pConnection);
            this.configuracao.Carregar(pGrupo, pEmpresa);
        }

        #endregion Constructors

        #region Methods (1)

        /// <summary>
        /// Método para processar todos os eventos pendentes de Cadastro para o WMS.
        /// Estoque e Fornecedor
        /// </summary>
        /// <param name="pLimiteDados">Quantidade de registros a ser processada</param>
        /// <returns>Retorno da integração</returns>
        public RetornoIntegracaoInfor Sincronizar(int pLimiteDados)
        {
            RetornoIntegracaoInfor retorno = new RetornoIntegracaoInfor();
            // Operacao is always Ajuste; both counters start at zero and are only incremented once
            // per record below.
            retorno.Operacao = TipoIntegracaoInfor.Ajuste;
            DrateVio.Virtual.BLL.InforExchange.Cadastro cadBLL = new DrateVio.Virtual.BLL.InforExchange.Cadastro(this.connection);
            // Built on InforConnection, the same connection whose transaction is opened, committed
            // or rolled back per record below.
            DrateVio.Virtual.BLL.InforExchange.CHPSTORER bllStorerInfor = new DrateVio.Virtual.BLL.InforExchange.CHPSTORER(this.configuracao.InforConnection);
            DrateVio.Virtual.BLL.IntegracaoInfor bllInfor = new DrateVio.Virtual.BLL.IntegracaoInfor(this.connection);
            // pLimiteDados is passed to CarregarDadosParaEnvio to cap the batch; an empty result
            // returns with both counters at zero.
            foreach (PelvivioStorer registro in cadBLL.CarregarDadosParaEnvio(this.grupo, this.empresa, pLimiteDados))
            {
                // Each record gets its own try and transaction, so a failure rolls back only that
                // record and the loop continues; e.g. 5 records with the third throwing end with
                // QtdIntegrados 4 and QtdNaoIntegrados 1.
                try
                {
                    this.configuracao.InforConnection.BeginTransaction();
                    // Flag "3" marks the storer for deletion by Storer and WhseID; a null Flag
                    // throws here, after the transaction is open, and lands in the general catch.
                    if (registro.Flag.Equals("3"))
                    {
                        bllStorerInfor.UpdateFlagExclusao(registro.Storer, registro.WhseID);
                    }
                    else
                    {
                        DrateVio.Virtual.Types.InforExchange.CHPSTORER storer = new DrateVio.Virtual.Types.InforExchange.CHPSTORER();
                        storer.STSTORER = registro.Storer;
                        storer.STWHSEID = registro.WhseID;
                        storer.STTYPE = registro.Type;
                        storer.STCOMPANY = registro.Company;
                        storer.STADDRESS1 = registro.Address1;
                        storer.STADDRESS2 = registro.Address2;
                        storer.STADDRESS3 = registro.Address3;
                        storer.STADDRESS4 = registro.Address4;
                        storer.STCITY = registro.City;
                        storer.STSTATE = registro.State;
                        storer.STZIP = registro.Zip;
                        storer.STCOUNTRY = registro.Country;
                        storer.STCONTACT1 = registro.Contact1;
                        storer.STCONTACT2 = registro.Contact2;
                        storer.STPHONE1 = registro.Phone1;
                        storer.STPHONE2 = registro.Phone2;
                        storer.STFAX1 = registro.Fax1;
                        storer.STFAX2 = registro.Fax2;
                        storer.STEMAIL1 = registro.Email1;
                        storer.STEMAIL2 = registro.Email2;
                        storer.STSUSR1 = registro.SUsr1;
                        storer.STSUSR2 = registro.SUsr2;
                        storer.STSUSR3 = registro.SUsr3;
                        storer.STSUSR4 = registro.SUsr4;
                        storer.STSUSR5 = registro.SUsr5;
                        storer.STSUSR6 = registro.SUsr6;
                        storer.STNOTES1 = registro.Notes1;
                        storer.STNOTES2 = registro.Notes2;
                        storer.STFLAG = registro.Flag;
                        storer.STAG = registro.stag; ////Características de processamento da função contínua.
                        // A flag other than "0", "2" or "3" writes nothing, yet the record is
                        // still confirmed and counted as integrated below.
                        if (registro.Flag.Equals("0"))
                        {
                            bllStorerInfor.Insert(storer);
                        }
                        else if (registro.Flag.Equals("2"))
                        {
                            bllStorerInfor.Update(storer);
                        }
                    }

                    // Confirmation goes through the main connection, not InforConnection, so the
                    // rollbacks below undo only integration-side work; because it runs before the
                    // commit, a failure here still rolls back the storer write.
                    bllInfor.ConfirmarIntegracaoRegistro(registro.IdIntegracao, 3);
                    this.configuracao.InforConnection.CommitTransaction();
                    retorno.QtdIntegrados++;
                }
                catch (PelvivioConnectionException acEx)
                {
                    // This catch must stay above the general Exception catch to be reached; its
                    // message carries the failing connection string, and unlike the general catch
                    // it writes no log line.
                    this.configuracao.InforConnection.RollbackTransaction();
                    StringBuilder msgBuilder = new StringBuilder();
                    msgBuilder.AppendFormat("Erro ao conectar o banco de dados utilizando a connectionString \"{0}\".\r\n", acEx.ConnectionString);
                    msgBuilder.Append(acEx.Message);
                    if (acEx.InnerException != null)
                    {
                        msgBuilder.AppendFormat(". {0}", acEx.InnerException.Message);
                    }

                    retorno.AddMsgErro(msgBuilder.ToString());
                    retorno.QtdNaoIntegrados++;
                }
                catch (Exception ex)
                {
                    this.configuracao.InforConnection.RollbackTransaction();
                    StringBuilder msgBuilder = new StringBuilder();
                    msgBuilder.AppendFormat(@"Erro ao gravar os cadastros no banco de integração: ", new object[0]);
                    msgBuilder.Append(ex.Message);
                    if (ex.InnerException != null)
                    {
                        msgBuilder.AppendFormat(@". {0}", ex.InnerException.Message);
                    }

                    retorno.AddMsgErro(msgBuilder.ToString());
                    retorno.QtdNaoIntegrados++;
                    // Writes the full exception and its inner exception to the integration
                    // connection's log, after the rollback has run.
                    this.configuracao.InforConnection.WriteLineLog(ex + "\t" + ex.InnerException, TipoMensagemLog.Erro);
                }
            }

            // Errors reach the caller only through this object; nothing is rethrown.
            return retorno;
        }

        #endregion Methods
    }
}
