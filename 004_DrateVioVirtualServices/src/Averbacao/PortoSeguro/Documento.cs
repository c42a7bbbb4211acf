/*
 * Sends one averbação to an insurer's portal over HTTP and records the outcome. The payload is
 * either a ready-made XML returned by a stored function (CT-e only) or a file generated from an
 * EDI layout chosen by event and document type. When generation fails, the error is recorded and
 * nothing is sent. Otherwise Login obtains a session cookie, and EnviaDocumento uses that cookie
 * to upload the file, so the two must run in that order. The JSON answer is parsed into Retorno
 * and mapped to a send status and messages. Both the sent and the received documents are saved to
 * disk and persisted through Gravar.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.Averbacao.Shared;
using static DrateVio.Virtual.Services.Shared.Enums;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Averbacao;
using DrateVio.Virtual.Types.Averbacao.Enums;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Linq;
using TipoDocumento = DrateVio.Virtual.Types.Averbacao.Enums.TipoDocumento;
using LoteExportacaoEdi = DrateVio.Virtual.Types.LoteExportacaoEdi;
using Ambiente = DrateVio.Virtual.Types.Enums.Ambiente;
using Adiministradora = DrateVio.Virtual.Types.PEF.Enums.Adiministradora;

namespace DrateVio.Virtual.Services.Averbacao.PortoSeguro
{
    class Documento
    {
        private PelvivioConnection conexao;


        public Documento(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }

        public RetornoWSDrateVio Averbar(int pGrupo, int pEmpresa, Int64 pSequenciaAverbacao, ConfiguracaoIntegracaoAdministradora pConfiguracao, Evento pEvento, TipoDocumento pTipoDocumento)
        {

            RetornoWSDrateVio r = new RetornoWSDrateVio()
            {
                GrupoAverbacao = pGrupo,
                EmpresaAverbacao = pEmpresa,
                SequenciaAverbacao = pSequenciaAverbacao
            };

            // manual means the XML is already in hand and no layout generation is needed; error
            // means generation failed, so the transmission block is skipped.
            bool manual = false;
            bool error = false;
            LoteExportacaoEdi loteExportacao = new LoteExportacaoEdi();
            string conteudoXML = null;
            string mensagemRetorno = null;
            string arquivoRetorno = null;

            //Somente Cte vai ter xml

            if (pTipoDocumento == TipoDocumento.Cte)
            {
                // Only the Averbacao and Cancelamento events query a ready XML; any other event
                // leaves manual false and falls through to generation.
                if (pEvento == Evento.Averbacao)
                {
                  FncAverbacaoseguroXmlEnvio t = new DrateVio.Virtual.DAL.AverbacaoSeguro(conexao).FncAverbacaoSeguroXmlEnvio(pGrupo, pEmpresa, pSequenciaAverbacao);
                  if(t.PegarXmlDocumentoEletronico) //Se a procedure retornar da tabela CteCte ou NFSe ja posso enviar o xml direto
                  {
                      manual = true;
                      conteudoXML = t.ConteudoXml;
                  }
                  
                }
                else if (pEvento == Evento.Cancelamento)
                {
                    FncAverbacaoseguroXmlEnvio t = new DrateVio.Virtual.DAL.AverbacaoSeguro(conexao).FncAverbacaoSeguroXmlEnvioCancelamento(pGrupo, pEmpresa, pSequenciaAverbacao);
                    if (t.PegarXmlDocumentoEletronico) //Se a procedure retornar da tabela CteCte ou NFSe ja posso enviar o xml direto
                    {
                        manual = true;
                        conteudoXML = t.ConteudoXml;
                    }
                }
              
            }

            if(!manual)
            {
                // Remains 0 for Manifesto, ManifestoEletronico and any unlisted type; that 0 is
                // passed to generation as is.
                int layout = 0;
         
                #region Busca o Layout de acordo com o tipo do evento e tipo de documento
            
                // Every event other than Averbacao takes the cancellation layout regardless of
                // document type; for example, cancelling a Cte with no ready XML uses 280.
                if (pEvento == Evento.Averbacao)
                {
                    switch (pTipoDocumento)
                    {
                        case TipoDocumento.Manifesto:
                        case TipoDocumento.ManifestoEletronico:
                            break;
                        case TipoDocumento.Cte:
                            layout = 274; /* lAverbAcao_Arquivo_Cte*/
                            break;
                        case TipoDocumento.CTeAnulacao:
                            layout = 276; /* lAverbacao_Arquivo_CteAnulacao*/
                            break;
                        case TipoDocumento.Nfs:
                            layout = 278; /* lAverbAcao_Arquivo_NfsAverbacao*/
                            break;
                        case TipoDocumento.Nfse:
                            layout = 279; /* lAverbacao_Arquivo_NfseCancelamento*/
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    layout = 280; /*'lAverbAcao_Arquivo_Cancelamento'*/
                }
            
                #endregion
            
                conexao.WriteLineLog("Gerando arquivo Via CaquEdi",TipoMensagemLog.Trace);
                // The out parameter replaces conteudoXML with the generated content, which is what
                // is later sent and stored.
                loteExportacao = DrateVio.Virtual.BLL.Averbacao.Documento.GeraArquivo_Averbacao(conexao, out conteudoXML, pGrupo, pEmpresa, pSequenciaAverbacao, layout); //retorna arquivo pronto ou lote para ver o que deu errado
                if(loteExportacao.ChildLog.Count > 0) //se tem alguma coisa aqui deu ruim na geracao do arquivo
                {
                    error = true;
                    mensagemRetorno = DrateVio.Virtual.BLL.LoteExportacaoEdi.GeraMsgLote(loteExportacao );
                    conexao.WriteLineLog(String.Format( "Erro na geração do arquivo: {0}",mensagemRetorno),TipoMensagemLog.Erro);
                    // The error record is written and the status set only when the lote produced a
                    // non-empty message. With an empty message, r goes back carrying only its
                    // keys, and still nothing is sent.
                    if (!String.IsNullOrEmpty(mensagemRetorno))
                    {
                        DrateVio.Virtual.BLL.Averbacao.Documento.Gravar(conexao, pGrupo, pEmpresa, pSequenciaAverbacao, mensagemRetorno, conteudoXML, arquivoRetorno, (int)SituacaoEnvio.Erro, null, null,null);
                        r.GrupoAverbacao = pGrupo;
                        r.EmpresaAverbacao = pEmpresa;
                        r.SequenciaAverbacao = pSequenciaAverbacao;
                        r.MensagemCompleta = mensagemRetorno;
                        r.SituacaoEnvio = SituacaoEnvio.Erro;
                    }
                }
            
            }
            
            // Reached both with a ready XML and with a successfully generated file.
            if (!error)
            {
                RetornoWSAdministradora retornoAdiministradora = new RetornoWSAdministradora(Adiministradora.PortoSeguro);

                // Checked before login, so a missing URL throws without any HTTP call and without
                // writing a record.
                if(String.IsNullOrEmpty(pConfiguracao.UrlWebService))
                {
                    throw new Exception("URL webservice da seguradora não definida.");
                }


                // Nova regra de envio:

                string Protocolo = null;
                // Receives the "prot" value from the portal answer; it is persisted through Gravar
                // but is not placed on r.
                string PortoProtocolo = null;
                #region Login


                string portal = null;

                // Set to the current time only on the accepted path traced below; it is cleared on
                // every error path.
                DateTime? dtTransmissao;
                dtTransmissao = null;


                conexao.WriteLineLog("Login na porto seguro",TipoMensagemLog.Trace);
                // Login's response body is not used here; only the session cookie comes back,
                // through the ref argument, and EnviaDocumento needs it.
                Login(pConfiguracao.UrlWebService, pConfiguracao.Login.Usuario, pConfiguracao.Login.Senha, ref portal);
                #endregion
                #region Enviar documento para a administradora :
                conexao.WriteLineLog("Transmite arquivo para a administradora",TipoMensagemLog.Trace);
                try
                {
                    // A failure is logged with its message, inner exception and stack trace and
                    // then rethrown, so no record is written and r is not returned.
                    retornoAdiministradora.ArquivoRetorno = EnviaDocumento(pConfiguracao.UrlWebService, portal, conteudoXML.ToString());
                }
                catch (Exception e)
                {
                    string mensagem = e.Message == null ? "" : e.Message.ToString();
                    string innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                    string trace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                    var erro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}",
                                                    mensagem, innerException, trace);
                    conexao.WriteLineLog(String.Format("Erro Transmite administradora - {0}", erro), TipoMensagemLog.Erro);
                    throw e;
                }
                // The raw JSON is parsed here; ArquivoRetorno is overwritten below with the XML
                // serialization of the parsed object, so the stored response is XML rather than
                // the original JSON.
                Retorno ret = Retorno.FromJson(retornoAdiministradora.ArquivoRetorno.ToString());
                
                #endregion
                #region Grava retorno de quem processou os dados
                conexao.WriteLineLog("Grava arquivo de envio e retorno",TipoMensagemLog.Trace);
                try
                {
                    arquivoRetorno = Serializacao.Serialize(ret).InnerXml;
                    // Both documents are written to disk under a folder built from the
                    // administrator and environment, with the sequence added to the name. Any
                    // failure is logged and rethrown in the same way as the upload.
                    SaveXml(pConfiguracao.Administradora, pConfiguracao.AmbienteEmissao, pSequenciaAverbacao.ToString(), conteudoXML.ToXmlDocument(), arquivoRetorno.ToXmlDocument());
                    retornoAdiministradora.ArquivoRetorno = arquivoRetorno;
                }
                catch (Exception e)
                {
                    string mensagem = e.Message == null ? "" : e.Message.ToString();
                    string innerException = e.InnerException == null ? "" : e.InnerException.ToString();
                    string trace = e.StackTrace == null ? "" : e.StackTrace.ToString();

                    var erro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}",
                                                    mensagem, innerException, trace);
                                        
                    conexao.WriteLineLog(String.Format("Erro Gravar retorno administradora - {0}", erro), TipoMensagemLog.Erro);
                    throw e;
                }
                // A success flag of 1 alone is not enough; the flags inside S decide between
                // acceptance and rule errors.
                if (ret.Success == 1)
                {
                    //se veio limpo, quer dizer que foi embora
                    if (ret.S != null)
                    {
                        // Example: D=0, P=1 with a non-empty prot sets the transmission time to
                        // now and keeps prot. D=1 with prot keeps prot but leaves the time null.
                        if (ret.S.D == 1 || ret.S.P == 1) //a porto preenche o acompanhamento
                        {
                            if (!String.IsNullOrEmpty(ret.Prot)) //protocolo so vai noa caso de documento passar na validacao da seguradora e estar ok
                            {
                                if (ret.S.D == 0)
                                {
                                    Protocolo = null;
                                    dtTransmissao = System.DateTime.Now;
                                }
                                PortoProtocolo = ret.Prot;
                            }

                        }
                        else if (ret.S.R == 1 || ret.S.N == 1) //a porto preenche S->R OU S->N e preenche o ERROR
                        {
                            // When R or N is 1, each returned error becomes a rule message; if the
                            // error list is absent, a single fallback message with code 999 is
                            // added. The status is then forced to Erro.
                            if (ret.Error != null)
                            {

                                foreach (var item in ret.Error)
                                {
                                    MensagemRetorno mr = new MensagemRetorno(TipoMensagemRetorno.Regra, item.Code, item.Msg);
                                    retornoAdiministradora.Mensagens.Add(mr);
                                }
                            }
                            else //nao veio a mensagem da porto.
                            {
                                MensagemRetorno mr = new MensagemRetorno(TipoMensagemRetorno.Regra, 999, "Ocorreu um erro desconhecido na seguradora");
                                retornoAdiministradora.Mensagens.Add(mr);

                            }
                            r.SituacaoEnvio = SituacaoEnvio.Erro;
                        }

                    }
                    
                    // Only a status still at EnviadoAdministrador or Sucesso becomes Sucesso. A
                    // status set to Erro above, or any other value, takes the error branch and
                    // uses the collected messages.
                    if (r.SituacaoEnvio == SituacaoEnvio.EnviadoAdministrador || r.SituacaoEnvio == SituacaoEnvio.Sucesso)
                    {
                        r.SituacaoEnvio = SituacaoEnvio.Sucesso;
                        r.MensagemCompleta = "Documento Averbado com Sucesso";
                    }
                    else 
                    {
                        r.SituacaoEnvio = SituacaoEnvio.Erro;
                        r.MensagemCompleta = retornoAdiministradora.MensagemCompleta;
                        Protocolo = null;
                        dtTransmissao = null;
                    }
                }
                else
                {
                    // Any success value other than 1 is an error, but error messages are collected
                    // only when the value is 0.
                    if (ret.Success == 0)
                    {
                        foreach (var item in ret.Error)
                        {
                            MensagemRetorno mr = new MensagemRetorno(TipoMensagemRetorno.Regra, item.Code, item.Msg);
                            retornoAdiministradora.Mensagens.Add(mr);
                        }
                    }

                    conexao.WriteLineLog(String.Format("Erro Averbação: {0}",r.MensagemCompleta),TipoMensagemLog.Erro);
                    r.SituacaoEnvio = SituacaoEnvio.Erro;
                    r.MensagemCompleta = retornoAdiministradora.MensagemCompleta;
                    Protocolo = null;
                    dtTransmissao = null;
                }
                #endregion

                conexao.WriteLineLog("Atualiza a tabela de averbação com resultado da administradora",TipoMensagemLog.Trace);
                // Persists the collected message, the sent XML, the serialized response, the
                // numeric status and the protocol fields in one call, on both the success and the
                // error outcomes.
                DrateVio.Virtual.BLL.Averbacao.Documento.Gravar(conexao, pGrupo, pEmpresa, pSequenciaAverbacao, retornoAdiministradora.MensagemCompleta, conteudoXML.ToString(), retornoAdiministradora.ArquivoRetorno, (int)r.SituacaoEnvio, Protocolo, dtTransmissao, PortoProtocolo);

                r.GrupoAverbacao = pGrupo;
                r.EmpresaAverbacao = pEmpresa;
                r.SequenciaAverbacao = pSequenciaAverbacao;
                // The keys are stamped again so the caller can match the result to the record it
                // asked for.
                r.NumeroProtocolo = Protocolo;
            }

            conexao.WriteLineLog("Retorna para a aplicação",TipoMensagemLog.Trace);
            return r;
        }


        
        #region Webservice Porto

        private void SaveXml(Adiministradora pAdministradora, Ambiente pAmbienteEmissao, string pComplementoNome,System.Xml.XmlDocument pXmlEnvio ,System.Xml.XmlDocument pXmlRetorno)
        {
                // The helper builds the target directory from the service, partner and environment
                // names; it is disposed right after the single save.
                FileSystemHelper h = new FileSystemHelper()
                {
                    DirectoryStyle = DirectoryStyle.Reference,
                    ServiceName = TipoIntegracao.Averbacao.ToString(),
                    PartnerName = pAdministradora.ToString(),
                    PartnerServiceName = pAmbienteEmissao.ToString()
                };

                h.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
                h.Dispose();
            
        }

        /// <summary>
        /// metodo para realizar login na administradora.
        /// </summary>
        /// <param name="pURL">url da administradora</param>
        /// <param name="pUsuario">nome do usuario para login</param>
        /// <param name="pSenha">senha do usuario para login</param>
        /// <param name="pPortal">objeto passado por referencia para retornar dados para a chamada do metodo que antecede esse</param>
        private string Login(string pURL, string pUsuario, string pSenha, ref string pPortal)
        {
            RestCliente c = new RestCliente(pURL);

            // Credentials are sent as form fields; the portal answers with the session in a
            // cookie.
            c.parametros.Add(new RestParametro("mod", "login", TipoParametro.GetOrPost));
            c.parametros.Add(new RestParametro("comp", "5", TipoParametro.GetOrPost));
            c.parametros.Add(new RestParametro("user", pUsuario, TipoParametro.GetOrPost));
            c.parametros.Add(new RestParametro("pass", pSenha, TipoParametro.GetOrPost));
            c.contentType = "x-www-form-urlencoded";
            c.method = HttpVerb.POST;
            string respostaMetodo = c.MakeRequest(TipoClient.http);

            // Takes the value of the "portal[ses]" cookie set by the login response; this is the
            // only thing the caller keeps from this call.
            pPortal = c.cookies.Where(x => x.Key == "portal[ses]").FirstOrDefault().Value;

            return respostaMetodo;
        }

        /// <summary>
        /// metodo que realiza o envio do documento no padrao xml para seguradora
        /// </summary>
        /// <param name="pURL">url da seguradora</param>
        /// <param name="portal">retorno do metodo login</param>
        /// <param name="arquivo">documento/averbacao que sera enviada para a seguradora</param>
        private string EnviaDocumento(string pURL, string portal, string arquivo)
        {

            RestCliente c = new RestCliente(pURL);


            // Here the fields are URL segments and the session goes back as the same "portal[ses]"
            // cookie; the document travels as a file part of a multipart POST.
            c.parametros.Add(new RestParametro("mod", "Upload", TipoParametro.UrlSegment));
            c.parametros.Add(new RestParametro("comp", "5", TipoParametro.UrlSegment));
            c.parametros.Add(new RestParametro("path", "eguarda/php/", TipoParametro.UrlSegment));
            c.parametros.Add(new RestParametro("portal[ses]", portal, TipoParametro.Cookie));
            c.parametros.Add(new RestParametro("file", arquivo, TipoParametro.File));


            c.contentType = "multipart/form-data";
            c.method = HttpVerb.POST;
            string respostaMetodo = c.MakeRequest(TipoClient.http);

            return respostaMetodo;
        }

        /// <summary>
        /// Com esse metodo conseguimos o numero do protocolo (va enviado por xml) correspondente ao documento enviado
        /// </summary>
        /// <param name="pURL">url da seguradora</param>
        /// <param name="portal">retorno do metodo login</param>
        /// <param name="arquivo">documento/averbacao que foi enviada para a seguradora</param>
        private string BuscaProtocoloDocumento(string pURL, string portal, string arquivo)
        {
            RestCliente c = new RestCliente(pURL);


            // Same session cookie as the upload, but the document is sent as the raw post body and
            // the request uses the client's default call instead of an explicit POST.
            c.parametros.Add(new RestParametro("mod", "Protocolo", TipoParametro.UrlSegment));
            c.parametros.Add(new RestParametro("comp", "5", TipoParametro.UrlSegment));
            c.parametros.Add(new RestParametro("path", "atwe/php/", TipoParametro.UrlSegment));
            c.parametros.Add(new RestParametro("portal[ses]", portal, TipoParametro.Cookie));
            c.postDados = arquivo;

            string respostaMetodo = c.MakeRequest();

            return respostaMetodo;
        }

        #endregion
    }

    /// <summary>
    /// Auxiliar para converter o arquino retorno Json
    /// </summary>
    public class Retorno
    {
        /// <summary>
        /// Maps the portal's JSON keys error, S, prot and success onto these properties.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("error")]
        public Error[] Error { get; set; }

        [Newtonsoft.Json.JsonProperty("S")]
        public Situacao S { get; set; }

        [Newtonsoft.Json.JsonProperty("prot")]
        public string Prot { get; set; }

        [Newtonsoft.Json.JsonProperty("success")]
        public long Success { get; set; }

        /// <summary>
        /// Deserializes with the shared settings held by Converter in this namespace, so any custom
        /// conversions apply to every answer parsed here.
        /// </summary>
        public static Retorno FromJson(string json) { return Newtonsoft.Json.JsonConvert.DeserializeObject<Retorno>(json, DrateVio.Virtual.Services.Averbacao.PortoSeguro.Converter.Settings); }
    }
}
