/*
 * Sends freight documents issued in a period to the partner web service and returns a text report
 * of the outcome. The constructor stores the connection and loads the static Configuracao
 * settings, so the URL and credentials are ready before any send. EnviarPeriodo queries the
 * documents, generates one XML per document, and passes each to Trasmitir, which deserializes it
 * into the proxy's request type and calls the service. Because the settings are static, each new
 * instance reloads them for its own group and company, and every instance then uses whichever
 * settings were loaded last.
 */
using System;
using System.Net;
using System.Text;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Services.WS.BelreRen.Ctrc;

namespace DrateVio.Virtual.Services.BelreRen
{
    public class Conhecimento
    {
        #region Declarações

        /// <summary>
        /// Used only by the BLL calls in EnviarPeriodo; Trasmitir reads its settings from
        /// Configuracao instead.
        /// </summary>
        private PelvivioConnection conexao;

        #endregion

        #region Construtores

        /// <summary>
        /// Inicializa uma nova instância de <c>Conhecimento</c>
        /// </summary>
        /// <param name="pConexao">Uma instância <see cref="PelvivioConnection "/> com a conexão ativa.</param>
        public Conhecimento(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            // Carregar throws when the app settings or the company parameters are missing, so
            // construction fails before an unusable instance exists.
            this.conexao = pConexao;
            // Carrega as configurações.
            Configuracao.Carregar(pConexao, pGrupo, pEmpresa);
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// A new proxy is built for each call, with the URL and credentials read from Configuracao
        /// at that moment; errors from deserialization or from the service are not caught here and
        /// reach EnviarPeriodo.
        /// </summary>
        private void Trasmitir(string arquivo)
        {
            var XML = Serializacao.DeSerialize<DT_ErpSD_VendorTruck>(arquivo);
            MI_OB_VendorSystems_VendorTruckService Service = new MI_OB_VendorSystems_VendorTruckService();
            Service.Url = Configuracao.UrlWS;
            Service.Credentials = new NetworkCredential(Configuracao.UsuarioWS, Configuracao.SenhaWS);
            Console.WriteLine("Transmitindo Arquivo BelreRen...");
            Service.MI_OB_VendorSystems_VendorTruck(XML);
        }
        #endregion
        #region Métodos Públicos

        public string EnviarPeriodo(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pDataInicial, DateTime pDataFinal, string pCnpjCliente, Types.Enums.FiltroCnpj pFiltroCliente, Int64 pSequenciaFatura, bool pListarCancelados = false)
        {
            var lStrSaida = new StringBuilder();
            var lRegistrosTransmitidos = 0;
            var lRegistrosComFalha = 0;
            // Lista dos conhecimentos da competência.
            var listaConhecimento = BLL.Conhecimento.BuscaDocumentosEmitidosPeriodo(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDataInicial, pDataFinal, pCnpjCliente,pFiltroCliente, pSequenciaFatura, pListarCancelados, false);
            // Para cada conhecimento da lista
            string lXml;
            foreach (Types.Conhecimento conhecimento in listaConhecimento)
            {

                // The XML comes back through the out parameter, and the returned lote carries the
                // generation log. Generation uses each document's own keys, not the method's
                // filter arguments.
                var lote = BLL.Conhecimento.GerarBelreRenEDI(conexao, out lXml, conhecimento.Grupo, conhecimento.Empresa, conhecimento.Filial, conhecimento.Unidade, conhecimento.DiferenciadorNumero, conhecimento.Serie, conhecimento.Numero);
                // Any log entry counts as a generation failure, and the document is skipped
                // without being sent; the message points to the lote sequence for details.
                if (lote.ChildLog.Count > 0)
                {
                    lRegistrosComFalha++;
                    lStrSaida.AppendLine(String.Format("Ocorrem erros durante a geração do arquivo do conhecimento {0}. Consulte o Lote {1} no Relatório de Log de Exportação.", conhecimento.Numero, lote.Sequencia));

                    continue;
                }

                #region Serializa e Transmite
                // Each document is caught on its own, so one failed send does not stop the rest of
                // the list.
                try
                {
                    Trasmitir(lXml);
                    lStrSaida.AppendLine(string.Format("Conhecimento {0} Enviado com Sucesso!", conhecimento.Numero));
                    lRegistrosTransmitidos++;
                }
                catch (Exception ex)
                {
                    lRegistrosComFalha++;
                    lStrSaida.AppendLine(string.Format("Não foi possível transmitir o conhecimento {0}: {1}\t{2}", conhecimento.Numero, ex.Message, ex.InnerException));
                    continue;
                }
                #endregion
            }
            // Every document adds to exactly one counter, so the total is zero only when the query
            // returned nothing. For example, with three documents, one of them with log entries
            // and two sent, the summary reads 1 with errors and 2 sent.
            if ((lRegistrosTransmitidos + lRegistrosComFalha) > 0)
            {
                lStrSaida.AppendLine();
                lStrSaida.AppendLine(String.Format("{0} Conhecimento(s) gerado(s) com Erro(s). {1} Conhecimento(s) transmitido(s) com Sucesso.", lRegistrosComFalha, lRegistrosTransmitidos));
            }
            else
            {
                lStrSaida.AppendLine();
                lStrSaida.AppendLine("Nenhum Conhecimento Gerado.");
            }
            return lStrSaida.ToString().RemoveDiacritics();
        }
        #endregion

    }

}
