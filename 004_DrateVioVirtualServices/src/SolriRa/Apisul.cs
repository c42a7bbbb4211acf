/*
 * Sends trip documents, trip cancellations, tracker technology data and vehicle data to a remote
 * risk-management web service through ApisulIntegracaoOBJ, and turns each response into
 * RetornoWSDrateVio results. Trip sends go from EnviarViagens (or EnviarManifestoXML) through
 * configuration lookup and XML generation into TransmitirDUV, which deserializes the XML, calls
 * SetSMPNovo, stores both sides of the exchange and records the outcome. CancelarViagem follows
 * the same path with CancelSMP. Stored exchanges are keyed by the document key plus an operation
 * code: 1 for trips, 2 for technology, 3 for vehicles and 5 for cancellations. Each store first
 * deletes any earlier row with the same key and code. The only shared state is the database
 * connection given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using SolriRaBLL = DrateVio.Virtual.BLL.SolriRa.SolriRa;
using ApisulConsulta = DrateVio.Virtual.Services.WS.SolriRa.ApisulConsultas;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using static DrateVio.Virtual.Services.Shared.Enums;
using DrateVio.Virtual.Services.WS.SolriRa.Apisul;
using DrateVio.Virtual.Util.Helpers;
using System.Xml;
using System.IO;
using DrateVio.Virtual.Types;
using DUV = DrateVio.Virtual.Types.SolriRa.DUV;
using Veiculo = DrateVio.Virtual.Types.SolriRa.Veiculo;

namespace DrateVio.Virtual.Services.SolriRa
{
    /// <summary>
    /// Classe utilizada para integração com a Apisul
    /// </summary>
    public class Apisul
    {
        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="pConexao">conexão com o banco de dados</param>        
        public Apisul(PelvivioConnection pConexao)
        {
            // The connection is kept for the life of the instance and passed to every BLL call
            // below, including the configuration lookups and the file storage.
            conexao = pConexao;
        }

        #region Propriedades
        /// <summary>
        /// This is the class's only state, so one instance can serve several sends as long as the
        /// connection stays open.
        /// </summary>
        private PelvivioConnection conexao;
        #endregion

        #region Métodos

        /// <summary>
        /// Envia Menssagem DUV para a Apisul
        /// </summary>
        /// <param name="pDUVList">Lista de viagens</param>
        /// <returns>Resultado</returns>
        public List<RetornoWSDrateVio> EnviarViagens(List<DUVResumido> pDUVList)
        {
            // Results from every DUV build up in this one list, so one call can return several
            // entries per DUV.
            var resultado = new List<RetornoWSDrateVio>();

            // An empty list skips the loop and returns an empty result without touching the
            // database or the web service.
            if (pDUVList.Count > 0)
            {
                foreach (var duv in pDUVList)
                {
                    // Each DUV has its own try block, so a failure on one becomes a single Erro
                    // entry and the remaining DUVs are still processed.
                    try
                    {
                        Configuracao configuracao = null;
                        // A zero SequenciaGR means the configuration is found from the document
                        // key. Any other value looks it up directly by that risk-management
                        // sequence.
                        if (duv.SequenciaGR == 0)
                        {
                            configuracao = SolriRaBLL.ObterConfiguracao(conexao, duv.TipoDocumento, duv.Grupo, duv.Empresa, duv.Filial, duv.Unidade,
                                                                    duv.DiferenciadorNumero, duv.Serie, duv.NumeroSequencia);
                        }
                        else
                        {
                            configuracao = SolriRaBLL.ObterConfiguracao(conexao, duv.SequenciaGR);
                        }

                        string xml;
                        // The trip XML is generated with document type CKO and the client code
                        // from the configuration. The text comes back through the out parameter,
                        // and problems found during generation come back in the batch's ChildLog.
                        LoteExportacaoEdi exportacao = BLL.SolriRa.SolriRa.GeraArquivoViagem(conexao, 1, out xml, Types.SolriRa.Enums.GerenciadoraRisco.Apisul, Types.Enums.TipoDocumento.CKO,
                            duv.Grupo, duv.Empresa, duv.Filial, duv.Unidade, duv.DiferenciadorNumero, duv.Serie, duv.NumeroSequencia, configuracao.LoginWS.CodigoCliente);

                        // Log entries mean generation failed. Each entry becomes an Erro result,
                        // the generated XML is stored under operation 1 with no response, and
                        // nothing is transmitted.
                        if (exportacao.ChildLog.Count > 0)
                        {
                            resultado.AddRange(GeraRetornoWSDrateVioLoteExportacaoEDI(exportacao, duv));
                            // The response argument is null, so the stored response is the
                            // OuterXml of an empty XmlDocument, which is an empty string. If the
                            // generated text is not valid XML, parsing throws here. The catch then
                            // adds an exception entry after the log entries that were already
                            // added.
                            GravaArquivosDB(duv, xml, null, 1);
                        }
                        else
                        {
                            // Transmission catches its own exceptions, so errors from here come
                            // back as result entries rather than reaching the catch below.
                            resultado.AddRange(TransmitirDUV(duv, configuracao, xml));
                        }

                    }
                    catch (Exception ex)
                    {
                        // The exception entry carries the DUV key, so callers can match every
                        // result to its document.
                        resultado.Add(GeraRetornoWSDrateVioException(ex, duv));
                    }
                }
            }

            return resultado;
        }

        /// <summary>
        /// Envia DUV (em arquivo XML) para a Apisul
        /// </summary>
        /// <param name="pGrupo">código do grupo</param>
        /// <param name="pEmpresa">código da empresa</param>
        /// <param name="pFilial">código da filial</param>
        /// <param name="pUnidade">código da unidade</param>
        /// <param name="pDiferenciadorNumero">diferenciador do número</param>
        /// <param name="pSerie">código da série</param>
        /// <param name="pNumero">número do CKO (CTRC)</param>
        /// <param name="pCaminhoArquivo">caminho do arquivo XML</param>
        /// <returns>resultado do processo</returns>
        public List<RetornoWSDrateVio> EnviarManifestoXML(int pGrupo,
            int pEmpresa,
            int pFilial,
            int pUnidade,
            int pDiferenciadorNumero,
            int pSerie,
            int pNumero,
            string pCaminhoArquivo)
        {
            // This check runs before any database access. Its IOException is not caught in this
            // method, unlike the other failures, which become result entries.
            if (!File.Exists(pCaminhoArquivo))
                throw new IOException(string.Format("Arquivo {0} não existe.", pCaminhoArquivo));

            // A minimal key for a CKO document. SequenciaGR is not assigned, so TransmitirDUV
            // chooses its branch from DUVResumido's default for that property.
            var duv = new DUVResumido
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorNumero = pDiferenciadorNumero,
                Serie = pSerie,
                NumeroSequencia = pNumero,
                TipoDocumento = Types.Enums.TipoDocumento.CKO
            };

            // The configuration is always found by document key here, never by risk-management
            // sequence.
            Configuracao configuracaoWS = SolriRaBLL.ObterConfiguracao(conexao, duv.TipoDocumento, duv.Grupo,
                                                                                             duv.Empresa, duv.Filial, duv.Unidade, duv.DiferenciadorNumero,
                                                                                             duv.Serie, duv.NumeroSequencia);
            String XML = "";
            // The file is read whole as text. It is not checked here; TransmitirDUV parses it, and
            // a parse failure becomes an Erro entry.
            using (StreamReader sr = new StreamReader(pCaminhoArquivo))
            {
                XML = sr.ReadToEnd();
                sr.Close();
            }

            // The file contents are sent exactly as read, without the generation step that
            // EnviarViagens runs.
            return TransmitirDUV(duv, configuracaoWS, XML);

        }

        /// <summary>
        /// Envia cancelamento de viagem
        /// </summary>
        /// <param name="pTipoDocumento">Tipo de documento</param>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pFilial">Filial</param>
        /// <param name="pUnidade">Unidade</param>
        /// <param name="pDiferenciadorNumero">Diferenciador do Número</param>
        /// <param name="pSerie">Série</param>
        /// <param name="pNumeroSequencia">Número sequência</param>
        /// <param name="pSequenciaGR">Sequência da gerenciadora de risco</param>
        /// <param name="pJustificativa">Justificativa para cancelamento no sistema (não enviado para a gerenciadora de risco)</param>
        /// <returns>Resultado da transmissão</returns>
        public RetornoWSDrateVio CancelarViagem(Types.Enums.TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumeroSequencia, long pSequenciaGR = 0, string pJustificativa = "")
        {
            // This result is filled in step by step and also passed wherever a DUVResumido is
            // expected: for storage and for the cancellation mapper. Its SequenciaGR is set only
            // after the web-service call.
            var retorno = new RetornoWSDrateVio
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorNumero = pDiferenciadorNumero,
                Serie = pSerie,
                NumeroSequencia = pNumeroSequencia,
            };
            try
            {
                Configuracao configuracao;
                // The configuration is chosen the same way as in EnviarViagens: by document key
                // when the sequence is zero, otherwise by the sequence.
                if (pSequenciaGR == 0)
                {
                    configuracao = SolriRaBLL.ObterConfiguracao(conexao, pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumeroSequencia);
                }
                else
                {
                    configuracao = SolriRaBLL.ObterConfiguracao(conexao, pSequenciaGR);
                }

                string xml;
                // Cancellation XML is generated with the caller's document type and the configured
                // client code. Generation problems are reported in ChildLog.
                LoteExportacaoEdi exportacao = BLL.SolriRa.SolriRa.GeraArquivoCancelamento(conexao, 1, out xml,
                    Types.SolriRa.Enums.GerenciadoraRisco.Apisul, pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumeroSequencia, configuracao.LoginWS.CodigoCliente);
                if (exportacao.ChildLog.Count > 0)
                {
                    // A failed file generation only fills the message and stores the generated XML
                    // under operation 5. Execution then stops without transmitting.
                    retorno.Mensagem = BLL.LoteExportacaoEdi.GeraMsgLote(exportacao);
                    retorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Erro;
                    GravaArquivosDB(retorno, xml, null, 5);
                    return retorno;
                }

                // The generated text is parsed and deserialized into the request object. Malformed
                // XML or a shape mismatch throws here and ends up in the catch.
                var arquivo = new XmlDocument();
                arquivo.LoadXml(xml);
                var objeto = Serializacao.DeSerialize<objCancel>(arquivo);


                // CodigoCliente goes through Convert.ToDecimal. A non-numeric value throws a
                // FormatException, which is returned as an Erro result.
                var login = new LOGIN
                {
                    CD_CLIENTE = Convert.ToDecimal(configuracao.LoginWS.CodigoCliente),
                    DS_USUARIO = configuracao.LoginWS.Usuario,
                    DS_SENHA = configuracao.LoginWS.Senha
                };

                // Every call builds a new client carrying its own login and endpoint URL from the
                // configuration, so different documents can go to different endpoints.
                var apiClient = new ApisulIntegracaoOBJ
                {
                    LOGINValue = login,
                    Url = configuracao.LoginWS.URL
                };

                // The client code is sent again as a string built from the decimal value,
                // alongside the login header.
                var resultado = apiClient.CancelSMP(login.CD_CLIENTE.ToString(), objeto);
                var arquivoRetorno = Serializacao.Serialize(resultado);
                // The database gets a fresh serialization of the request object plus the response,
                // under operation 5. This replaces any earlier cancellation row for the same
                // document.
                GravaArquivos(retorno, Serializacao.Serialize(objeto), arquivoRetorno, 5);
                // The disk copy uses the parsed generated document, not the re-serialized object.
                // The file name is completed with the document number.
                SaveXml("CancelSMP", pNumeroSequencia.ToString(), arquivo, arquivoRetorno);

                // SequenciaGR must be set before mapping, because the mapper records
                // CancelamentoAceito only when this value is greater than zero.
                retorno.SequenciaGR = pSequenciaGR;
                // The mapper returns a new object with the same key, replacing the working result.
                retorno = GeraRetornoWSDrateVio(resultado, retorno, pJustificativa);
            }
            catch (Exception ex)
            {
                // Any failure after the key was filled in is reported with that key and the
                // exception text. Nothing is stored in this case.
                retorno = GeraRetornoWSDrateVioException(ex, retorno);
            }
            return retorno;
        }

        /// <summary>
        /// Envia dados de tecnologia para a Apisul
        /// </summary>
        /// <param name="pLoginWS">Dados de acesso ao web-service</param>
        /// <param name="pCodigoFabricante">Código do fabricante</param>
        /// <param name="pNumeroIdentificacao">Número de identificação</param>
        /// <returns>uma lista de retornos indicando sucesso ou fracasso na operação</returns>
        public List<RetornoWSDrateVio> EnviarTecnologia(LoginWS pLoginWS, int pCodigoFabricante, string pNumeroIdentificacao)
        {
            // Passing a null DUV means the exchange is sent but not stored in the database.
            return EnviarTecnologia(pLoginWS, pCodigoFabricante, pNumeroIdentificacao, null);
        }

        /// <summary>
        /// Envia dados de tecnologia para a Apisul
        /// </summary>
        /// <param name="pLoginWS">Dados de acesso ao web-service</param>
        /// <param name="pCodigoFabricante">Código do fabricante</param>
        /// <param name="pNumeroIdentificacao">Número de identificação</param>
        /// <param name="pDUV">duv a qual esse rastreador pertence (opcional)</param>
        /// <returns>uma lista de retornos indicando sucesso ou fracasso na operação</returns>
        public List<RetornoWSDrateVio> EnviarTecnologia(LoginWS pLoginWS, int pCodigoFabricante, string pNumeroIdentificacao, DUV pDUV)
        {
            var resultados = new List<RetornoWSDrateVio>();

            #region Envio Tecnologia da DUV
            // The payload carries only the manufacturer code and the identifier.
            var tecnologia = new objSetTecnologiaTECNOLOGIA
            {
                CD_FABRICANTE = pCodigoFabricante,
                NU_IDENTIFICADOR = pNumeroIdentificacao,
            };
            var setTecnologia = new objSetTecnologia { TECNOLOGIA = tecnologia };

            // The login comes straight from the caller's LoginWS, not from a stored configuration,
            // so no database lookup happens here.
            var login = new LOGIN();
            login.CD_CLIENTE = Convert.ToDecimal(pLoginWS.CodigoCliente);
            login.DS_USUARIO = pLoginWS.Usuario;
            login.DS_SENHA = pLoginWS.Senha;

            var apiClient = new ApisulIntegracaoOBJ();
            apiClient.Url = pLoginWS.URL;
            apiClient.LOGINValue = login;

            // Exceptions from this call are not caught in this method and reach the caller
            // directly.
            var tecnologiaResult = apiClient.SetTecnologia(setTecnologia);
            if (pDUV != null)
            {
                // The stored request is the inner TECNOLOGIA element rather than the
                // objSetTecnologia wrapper. It goes under operation 2, replacing the DUV's earlier
                // row for that code.
                GravaArquivosOld(pDUV, Serializacao.Serialize(tecnologia), Serializacao.Serialize(tecnologiaResult), 2);
            }
            #endregion
            // The result entries identify the tracker by manufacturer code and identifier, not by
            // the DUV.
            return GeraRetornoWSDrateVio(tecnologiaResult, pCodigoFabricante, pNumeroIdentificacao);
        }

        /// <summary>
        /// Envia dados do veículo para a Apisul
        /// </summary>
        /// <param name="pLoginWS">Dados de acesso ao webservice</param>
        /// <param name="pPlacaVeiculo">Placa do veículo</param>
        /// <param name="pDUV">Duv a qual o veículo pertence</param>
        /// <returns>uma lista de retornos indicando sucesso ou fracasso na operação</returns>
        public List<RetornoWSDrateVio> EnviarVeiculo(LoginWS pLoginWS, string pPlacaVeiculo, DUV pDUV)
        {
            var resultados = new List<RetornoWSDrateVio>();
            // A BLL instance over the same connection is used only to load the vehicle record.
            var veiculoSolrira = new SolriRaBLL(conexao);

            #region Envio Veículo da DUV

            // The plate is the lookup key. The record supplies the registration country, state and
            // city used below.
            Veiculo veiculo = veiculoSolrira.CarregaVeiculo(pPlacaVeiculo);

            // Only the city code is sent. It is first obtained through a separate lookup call on
            // the same web service with the caller's login.
            var veiculoSolriraSend= new objSetVeiculoVEICULO
            {
                CD_CIDADE = ApisulConsulta.BuscaCodigoCidadeWS(pLoginWS, veiculo.PaisEmplacamento, veiculo.UfEmplacamento, veiculo.CidadeEmplacamento)
            };

            var setVeiculo = new objSetVeiculo { VEICULO = veiculoSolriraSend };
            var login = new LOGIN();
            login.CD_CLIENTE = Convert.ToDecimal(pLoginWS.CodigoCliente);
            login.DS_USUARIO = pLoginWS.Usuario;
            login.DS_SENHA = pLoginWS.Senha;

            var apiClient = new ApisulIntegracaoOBJ();
            apiClient.Url = pLoginWS.URL;
            apiClient.LOGINValue = login;

            // As with technology, exceptions from the call or from the city lookup reach the
            // caller uncaught.
            var veiculoResult = apiClient.SetVeiculo(setVeiculo);
            if (pDUV != null)
            {
                // The vehicle exchange is stored under operation 3, and only when a DUV was
                // supplied.
                GravaArquivosOld(pDUV, Serializacao.Serialize(veiculoSolriraSend), Serializacao.Serialize(veiculoResult), 3);
            }
            #endregion
            // The result entries identify the vehicle only by plate.
            return GeraRetornoWSDrateVio(veiculoResult, pPlacaVeiculo);
        }

        /// <summary>
        /// Grava arquivo de envio e retorno da operação com a gerenciadora de risco
        /// </summary>
        /// <param name="pDUVResumido">código definidor da viagem a ser utilizada</param>
        /// <param name="pArquivoEnvio">Arquivo de envio</param>
        /// <param name="pArquivoRetorno">Arquivo de retorno</param>
        /// <param name="pOperacao">Operação realizada</param>
        private void GravaArquivos(DUVResumido pDUVResumido, XmlDocument pArquivoEnvio, XmlDocument pArquivoRetorno, int pOperacao)
        {
            // Delete comes before insert, so each document keeps at most one row per operation
            // code. Both steps use the same connection.
            DrateVio.Virtual.BLL.ArquivoGerenciadoraRisco.Delete(conexao, pDUVResumido.Grupo, pDUVResumido.Empresa, pDUVResumido.Filial,
                                                         pDUVResumido.Unidade, pDUVResumido.DiferenciadorNumero, pDUVResumido.Serie,
                                                         pDUVResumido.NumeroSequencia, pOperacao);
            var arquivo = new ArquivoGerenciadoraRisco();

            // The new row's key is generated by the BLL before insertion.
            arquivo.Sequencia = BLL.ArquivoGerenciadoraRisco.GeraSequencia(conexao);
            arquivo.GrupoDocumentoOrigem = pDUVResumido.Grupo;
            arquivo.EmpresaDocumentoOrigem = pDUVResumido.Empresa;
            arquivo.FilialDocumentoOrigem = pDUVResumido.Filial;
            arquivo.UnidadeDocumentoOrigem = pDUVResumido.Unidade;
            arquivo.DiferenciadorNumeroDocumentoOrigem = pDUVResumido.DiferenciadorNumero;
            arquivo.SerieDocumentoOrigem = pDUVResumido.Serie;
            arquivo.NumeroSequenciaDocumentoOrigem = pDUVResumido.NumeroSequencia;
            // TipoArquivo is always 1 for rows written here.
            arquivo.TipoArquivo = 1;
            arquivo.DtInc = DateTime.Now;
            // Both documents are stored as their OuterXml text, so the caller must pass non-null
            // documents. An empty response document is stored as an empty string.
            arquivo.ArquivoEnvio = pArquivoEnvio.OuterXml;
            arquivo.ArquivoRetorno = pArquivoRetorno.OuterXml;
            arquivo.Operacao = pOperacao;
            BLL.ArquivoGerenciadoraRisco.Insert(conexao, arquivo);
        }


        /// <summary>
        /// Turns raw XML strings into documents for GravaArquivos. A null response leaves the
        /// second document empty, and invalid XML in either string throws XmlException before
        /// anything is deleted.
        /// </summary>
        private void GravaArquivosDB(DUVResumido pDUVResumido, string pArquivoEnvio, string pArquivoRetorno, int pOperacao)
        {
            var arquivoEnvio = new XmlDocument();
            var arquivoRetorno = new XmlDocument();
            arquivoEnvio.LoadXml(pArquivoEnvio);

            if (pArquivoRetorno != null)
            {
                arquivoRetorno.LoadXml(pArquivoRetorno);
            }

            GravaArquivos(pDUVResumido, arquivoEnvio, arquivoRetorno, pOperacao);
        }

        /// <summary>
        /// Same delete-then-insert storage as GravaArquivos, but keyed from a full DUV. The
        /// technology and vehicle sends use it.
        /// </summary>
        [Obsolete("Use o metodo GravaArquivos")]
        private void GravaArquivosOld(DUV pDUV, XmlDocument pArquivoEnvio, XmlDocument pArquivoRetorno, int pOperacao)
        {
            DrateVio.Virtual.BLL.ArquivoGerenciadoraRisco.Delete(conexao, pDUV.Grupo, pDUV.Empresa, pDUV.Filial,
                                                         pDUV.Unidade, pDUV.DiferenciadorNumero, pDUV.Serie,
                                                         pDUV.NumeroSequencia, pOperacao);
            var arquivo = new ArquivoGerenciadoraRisco();

            arquivo.Sequencia = BLL.ArquivoGerenciadoraRisco.GeraSequencia(conexao);
            arquivo.GrupoDocumentoOrigem = pDUV.Grupo;
            arquivo.EmpresaDocumentoOrigem = pDUV.Empresa;
            arquivo.FilialDocumentoOrigem = pDUV.Filial;
            arquivo.UnidadeDocumentoOrigem = pDUV.Unidade;
            arquivo.DiferenciadorNumeroDocumentoOrigem = pDUV.DiferenciadorNumero;
            arquivo.SerieDocumentoOrigem = pDUV.Serie;
            arquivo.NumeroSequenciaDocumentoOrigem = pDUV.NumeroSequencia;
            arquivo.TipoArquivo = 1;
            arquivo.DtInc = DateTime.Now;
            arquivo.ArquivoEnvio = pArquivoEnvio.OuterXml;
            arquivo.ArquivoRetorno = pArquivoRetorno.OuterXml;
            arquivo.Operacao = pOperacao;
            BLL.ArquivoGerenciadoraRisco.Insert(conexao, arquivo);
        }

        /// <summary>
        /// Gera resultado para retorno de web-service relativo à transmissão da SMP
        /// </summary>
        /// <param name="pSmpResult">Resultado da SMP</param>
        /// <param name="pDuv">Duv</param>
        /// <returns>mensagem do processamento</returns>
        private List<RetornoWSDrateVio> GeraRetornoWSDrateVio(SetSMPNovoResult pSmpResult, DUVResumido pDuv)
        {
            // Entries come first from every RETORNOS item of every trip, then from every error
            // event. For example, one trip with returns flagged "S" and "N" plus one error event
            // gives three entries: Ok, Erro and Erro. With neither section present, the list is
            // empty.
            var result = new List<RetornoWSDrateVio>();
            if (pSmpResult.VIAGENS != null)
            {
                foreach (var viagem in pSmpResult.VIAGENS)
                {
                    foreach (var retorno in viagem.RETORNOS)
                    {
                        var resultado = new RetornoWSDrateVio
                        {
                            Grupo = pDuv.Grupo,
                            Empresa = pDuv.Empresa,
                            Filial = pDuv.Filial,
                            Unidade = pDuv.Unidade,
                            DiferenciadorNumero = pDuv.DiferenciadorNumero,
                            Serie = pDuv.Serie,
                            NumeroSequencia = pDuv.NumeroSequencia,
                        };
                        resultado.Mensagem = retorno.DS_MENSAGEM;
                        // CD_RESULTADO is converted to an integer. A non-numeric value throws, and
                        // the caller's catch reports it.
                        resultado.CodigoSituacaoGerenciadora = Convert.ToInt32(retorno.CD_RESULTADO);
                        // Only the exact value "S" counts as saved. Only saved entries get the
                        // trip's SMP number, which TransmitirDUV later relies on.
                        if (retorno.DS_SALVO.Equals("S"))
                        {
                            resultado.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Ok;
                            resultado.NumeroSMP = viagem.NU_SMP;
                        }
                        else
                        {
                            resultado.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Erro;
                        }
                        result.Add(resultado);
                        // Each message is also echoed to the console as it is produced.
                        Console.WriteLine(resultado.Mensagem);
                    }
                }
            }

            if (pSmpResult.ERROS != null)
            {
                foreach (var erro in pSmpResult.ERROS.EVENTO)
                {
                    var resultado = new RetornoWSDrateVio
                    {
                        Grupo = pDuv.Grupo,
                        Empresa = pDuv.Empresa,
                        Filial = pDuv.Filial,
                        Unidade = pDuv.Unidade,
                        DiferenciadorNumero = pDuv.DiferenciadorNumero,
                        Serie = pDuv.Serie,
                        NumeroSequencia = pDuv.NumeroSequencia,
                    };
                    // Error events carry no SMP number and no result code, only the prefixed
                    // message text.
                    resultado.Mensagem = "Rejeitado pela gerenciadora de risco: " + erro.Value;
                    resultado.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Erro;
                    result.Add(resultado);
                    Console.WriteLine(resultado.Mensagem);
                }
            }

            return result;
        }

        /// <summary>
        /// The message joins the exception text and the inner exception with a tab. When there is
        /// no inner exception, the part after the tab is empty.
        /// </summary>
        private RetornoWSDrateVio GeraRetornoWSDrateVioException(Exception pEx, DUVResumido pDuv)
        {
            var resultado = new RetornoWSDrateVio
            {
                Grupo = pDuv.Grupo,
                Empresa = pDuv.Empresa,
                Filial = pDuv.Filial,
                Unidade = pDuv.Unidade,
                DiferenciadorNumero = pDuv.DiferenciadorNumero,
                Serie = pDuv.Serie,
                NumeroSequencia = pDuv.NumeroSequencia,
                SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Erro,
                Mensagem = string.Format("{0}\t{1}", pEx.Message, pEx.InnerException),
            };
            return resultado;
        }

        /// <summary>
        /// Each generation log entry becomes one Erro result, with its description and complement
        /// joined by a space.
        /// </summary>
        private List<RetornoWSDrateVio> GeraRetornoWSDrateVioLoteExportacaoEDI(LoteExportacaoEdi pLote, DUVResumido pDuv)
        {
            var resultado = new List<RetornoWSDrateVio>();

            foreach (var log in pLote.ChildLog)
            {
                var result = new RetornoWSDrateVio
                {
                    Grupo = pDuv.Grupo,
                    Empresa = pDuv.Empresa,
                    Filial = pDuv.Filial,
                    Unidade = pDuv.Unidade,
                    DiferenciadorNumero = pDuv.DiferenciadorNumero,
                    Serie = pDuv.Serie,
                    NumeroSequencia = pDuv.NumeroSequencia,
                    SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Erro,
                    Mensagem = string.Format("{0} {1}", log.Descricao, log.Complemento),
                };
                resultado.Add(result);
            }

            return resultado;
        }

        /// <summary>
        /// Gera resultado para retorno de web-service relativo à transmissão de informações de tecnologia
        /// </summary>
        /// <param name="pTecnologiaResult">Resultado da tecnologia</param>
        /// <param name="pCodigoTecnologia">código do fabricante</param>
        /// <param name="pNumeroIdentificacaoRastreador">Número de identificação do rastreador</param>
        /// <returns>mensagem do processamento</returns>
        private List<RetornoWSDrateVio> GeraRetornoWSDrateVio(SetTecnologiaResult pTecnologiaResult, int pCodigoTecnologia, string pNumeroIdentificacaoRastreador)
        {
            // Errors are mapped first so the flag is set before any warning is mapped. The flag
            // decides whether warnings count as Erro or Ok.
            var result = new List<RetornoWSDrateVio>();
            var notificouErro = false;

            if (pTecnologiaResult.ERROS != null)
            {
                // For example, one error and one warning give two Erro entries, while two warnings
                // alone give two Ok entries. A response with neither section yields an empty list.
                foreach (var error in pTecnologiaResult.ERROS.EVENTO)
                {
                    var resultado = new RetornoWSDrateVio
                    {
                        CodigoTecnologia = pCodigoTecnologia,
                        NumeroIdenticacaoRastreador = pNumeroIdentificacaoRastreador,
                        Mensagem = error.Value,
                        SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Erro
                    };
                    result.Add(resultado);
                    Console.WriteLine(resultado.Mensagem);
                    notificouErro = true;

                }
            }

            if (pTecnologiaResult.AVISOS != null)
            {
                foreach (var aviso in pTecnologiaResult.AVISOS.EVENTO)
                {
                    var resultado = new RetornoWSDrateVio
                    {
                        Mensagem = aviso.Value,
                        CodigoTecnologia = pCodigoTecnologia,
                        NumeroIdenticacaoRastreador = pNumeroIdentificacaoRastreador,
                        SituacaoEnvio = notificouErro
                                            ? DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Erro
                                            : DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Ok
                    };

                    result.Add(resultado);
                    Console.WriteLine(resultado.Mensagem);
                }
            }

            return result;
        }

        /// <summary>
        /// Gera resultado para retorno de web-service relativo à transmissão de veiculos
        /// </summary>
        /// <param name="pVeiculoResult">Resultado do veiculo</param>
        /// <param name="pPlacaVeiculo">Placa do veiculo</param>
        /// <returns>mensagem do processamento</returns>
        private List<RetornoWSDrateVio> GeraRetornoWSDrateVio(SetVeiculoResult pVeiculoResult, string pPlacaVeiculo)
        {
            // Same rule as the technology mapper: warnings are Ok only if no error event was
            // present, and the entries are identified by plate.
            var result = new List<RetornoWSDrateVio>();
            var teveErro = false;

            if (pVeiculoResult.ERROS != null)
            {
                foreach (var error in pVeiculoResult.ERROS.EVENTO)
                {
                    var resultado = new RetornoWSDrateVio
                    {
                        PlacaVeiculo = pPlacaVeiculo,
                        Mensagem = error.Value,
                        SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Erro
                    };
                    result.Add(resultado);
                    Console.WriteLine(resultado.Mensagem);
                    teveErro = true;

                }
            }

            if (pVeiculoResult.AVISOS != null)
            {
                foreach (var aviso in pVeiculoResult.AVISOS.EVENTO)
                {
                    var resultado = new RetornoWSDrateVio
                    {
                        Mensagem = aviso.Value,
                        PlacaVeiculo = pPlacaVeiculo,
                        SituacaoEnvio = teveErro
                                            ? DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Erro
                                            : DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Ok
                    };

                    result.Add(resultado);
                    Console.WriteLine(resultado.Mensagem);
                }
            }

            return result;
        }

        private RetornoWSDrateVio GeraRetornoWSDrateVio(CancelSMPResult pCancelResult, DUVResumido pDuvCancelamento, String pJustificativa)
        {
            // Unlike the other mappers, a cancellation produces a single result whose message
            // collects every line. It starts empty so the final length check can detect a response
            // with no content.
            var retorno = new RetornoWSDrateVio
            {
                Grupo = pDuvCancelamento.Grupo,
                Empresa = pDuvCancelamento.Empresa,
                Filial = pDuvCancelamento.Filial,
                Unidade = pDuvCancelamento.Unidade,
                DiferenciadorNumero = pDuvCancelamento.DiferenciadorNumero,
                Serie = pDuvCancelamento.Serie,
                NumeroSequencia = pDuvCancelamento.NumeroSequencia,
                Mensagem = "",
            };

            var teveErro = false;

            if (pCancelResult.ERROS != null)
            {
                foreach (var erro in pCancelResult.ERROS.EVENTO)
                {
                    // Each error event appends a line ending in a newline. The console gets the
                    // whole accumulated message each time.
                    retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Erro;
                    retorno.Mensagem += "[ERRO] " + erro.Value + Environment.NewLine;
                    Console.WriteLine(retorno.Mensagem);

                    teveErro = true;
                }
            }

            if (pCancelResult.AVISOS != null)
            {
                foreach (var aviso in pCancelResult.AVISOS.EVENTO)
                {
                    retorno.Mensagem += "[AVISO] " + aviso.Value + Environment.NewLine;
                    // A warning after any error keeps the status at Erro. With no earlier error,
                    // the status becomes Ok.
                    retorno.SituacaoEnvio = teveErro
                                       ? DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Erro
                                       : DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Ok;
                    Console.WriteLine(retorno.Mensagem);
                }
            }

            // Only the first trip's returns are read. A return flagged "S" sets Ok, and that holds
            // even when earlier errors had set Erro.
            if (pCancelResult.VIAGENS != null && pCancelResult.VIAGENS[0].RETORNOS != null)
            {
                foreach (var viRetorno in pCancelResult.VIAGENS[0].RETORNOS)
                {
                    if (viRetorno.DS_SALVO == "S")
                    {
                        retorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Ok;
                    }
                    retorno.Mensagem += viRetorno.DS_MENSAGEM + Environment.NewLine;
                    Console.WriteLine(retorno.Mensagem);
                }
            }

            // Acceptance is assumed only when the response added no error, warning or return text.
            // Only then is CancelamentoAceito recorded with the caller's justification, and only
            // for a sequence greater than zero.
            if (retorno.Mensagem.Length == 0)
            {
                retorno.Mensagem = "SMP cancelada com sucesso!";
                retorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Ok;
                if (pDuvCancelamento.SequenciaGR > 0)
                {
                    SolriRaBLL.GravarRetornoGerenciadoraRisco(conexao, pDuvCancelamento.SequenciaGR,
                        "", 0, DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.CancelamentoAceito, pJustificativa, "", "");
                }
            }
            return retorno;
        }

        /// <summary>
        /// Loading happens outside the try, so a missing file or malformed XML throws. Only a
        /// failure to deserialize into objSMP yields false.
        /// </summary>
        public bool TesteDeserializacao(string pCaminhoArquivo)
        {
            var arquivo = new XmlDocument();
            arquivo.Load(pCaminhoArquivo);
            try
            {
                var objeto = Serializacao.DeSerialize<objSMP>(arquivo);
                return true;
            }
            catch (Exception)
            {

                return false;
            }

        }

        /// <summary>
        /// Shared by EnviarViagens and EnviarManifestoXML. Any failure inside becomes one Erro
        /// entry, so callers always get a list back.
        /// </summary>
        public List<RetornoWSDrateVio> TransmitirDUV(DUVResumido duv, DrateVio.Virtual.Types.SolriRa.Configuracao configuracaoWS, string arquivo)
        {
            var retorno = new List<RetornoWSDrateVio>();
            try
            {
                var arquivoEnvio = new XmlDocument();
                arquivoEnvio.LoadXml(arquivo);
                // The text must match the objSMP shape. A mismatch throws and is reported as an
                // exception entry, with nothing stored.
                var objetoEnvio = Serializacao.DeSerialize<objSMP>(arquivoEnvio);

                var login = new LOGIN();
                login.CD_CLIENTE = Convert.ToDecimal(configuracaoWS.LoginWS.CodigoCliente);
                login.DS_USUARIO = configuracaoWS.LoginWS.Usuario;
                login.DS_SENHA = configuracaoWS.LoginWS.Senha;

                var apiClient = new ApisulIntegracaoOBJ();
                apiClient.LOGINValue = login;
                apiClient.Url = configuracaoWS.LoginWS.URL;

                // The client code is sent both in the login header and as the first argument.
                var resultado = apiClient.SetSMPNovo(login.CD_CLIENTE.ToString(), objetoEnvio);
                var arquivoRetorno = Serializacao.Serialize(resultado);

                // The database gets the re-serialized request object and the response under
                // operation 1. The disk copy below keeps the parsed original text.
                GravaArquivos(duv, Serializacao.Serialize(objetoEnvio), arquivoRetorno, 1);
                SaveXml("SetSMPNovo", duv.NumeroSequencia.ToString(), arquivoEnvio, arquivoRetorno);

                var resultadoRetorno = GeraRetornoWSDrateVio(resultado, duv);

                // Without a risk-management sequence, one Ok entry is enough to confirm the
                // document with the first trip's SMP number. When no entry is Ok, nothing is
                // recorded.
                if (duv.SequenciaGR == 0)
                {
                    if (resultadoRetorno.Exists(x => x.SituacaoEnvio == DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Ok))
                    {
                        SolriRaBLL.ConfirmarEnvioArquivo(conexao, duv.TipoDocumento, duv.Grupo, duv.Empresa, duv.Filial,
                            duv.Unidade, duv.DiferenciadorNumero, duv.Serie, duv.NumeroSequencia, resultado.VIAGENS[0].NU_SMP);
                    }
                }
                else
                {
                    if (resultadoRetorno.Exists(x => x.SituacaoEnvio == DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Ok))
                    {
                        // The SMP year falls back to zero when the first trip's value cannot be
                        // converted.
                        int NU_ANO_SMP = 0;
                        try
                        {
                            NU_ANO_SMP = Convert.ToInt32(resultado.VIAGENS[0].NU_ANO_SMP);
                        }
                        catch
                        {
                            NU_ANO_SMP = 0;
                        }
                        SolriRaBLL.GravarRetornoGerenciadoraRisco(conexao, duv.SequenciaGR, resultado.VIAGENS[0].NU_SMP, NU_ANO_SMP,
                                                                  DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.Autorizado,
                                                                  "Autorizado com sucesso.", "",
                                                                  "");
                    }
                    else
                    {
                        // The refusal text joins every result message with commas. For example,
                        // messages "A" and "B" are recorded as "A,B".
                        SolriRaBLL.GravarRetornoGerenciadoraRisco(conexao, duv.SequenciaGR, "", 0,
                                         DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.Negado, String.Join(",", resultadoRetorno.Select(x => x.Mensagem)), "",
                                                                  "");
                    }
                }

                retorno.AddRange(resultadoRetorno);
            }
            catch (Exception ex)
            {
                // If storage or confirmation throws after the call succeeded, any entries not yet
                // added are lost and only this exception entry is returned.
                retorno.Add(GeraRetornoWSDrateVioException(ex, duv));
            }
            return retorno;
        }

        /// <summary>
        /// Writes the request and response documents to disk through FileSystemHelper, in a
        /// date-based directory layout named by integration type and service name, with the file
        /// name completed by the given text.
        /// </summary>
        private void SaveXml(String pNomeServicoApisul, String pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            var xmlProcessor = new FileSystemHelper
            {
                DirectoryStyle = DirectoryStyle.YYYMMDD,
                ServiceName = TipoIntegracao.SolriRa.ToString(),
                PartnerName = "APISUL",
                PartnerServiceName = pNomeServicoApisul
            };            
            xmlProcessor.SaveXml(pComplementoNome,pXmlEnvio,pXmlRetorno);
            // The helper is disposed as soon as the save returns.
            xmlProcessor.Dispose();
        }
        #endregion
    }
}
