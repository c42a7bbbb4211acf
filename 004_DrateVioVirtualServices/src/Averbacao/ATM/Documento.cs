/*
 * Sends a transport document's insurance averbação to the ATM administrator's web service and
 * records the outcome. Averbar first picks the XML to send: it either reuses the stored XML of an
 * authorised electronic document through the DAL, or builds the XML through the EDI export BLL.
 * When that generation reports errors, the rejection is stored and the service is never called.
 * Otherwise the configured version selects one of two service proxies, SaveXml writes the sent and
 * returned XML to disk, and the reply's protocol and codes decide Aceita or Rejeitada. The outcome
 * is persisted through BLLAverbacao.Documento.Gravar. One connection from the constructor serves
 * all logging, DAL and BLL calls.
 */
using System;
using System.Xml;
using System.Linq;

// Virtual using(s)
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.Shared;
using static DrateVio.Virtual.Services.Shared.Enums;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Averbacao;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.Averbacao.Enums;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using BLLAverbacao = DrateVio.Virtual.BLL.Averbacao;
using BLLLoteExportacaoEdi = DrateVio.Virtual.BLL.LoteExportacaoEdi;
using TipoDocumento = DrateVio.Virtual.Types.Averbacao.Enums.TipoDocumento;
using LoteExportacaoEdi = DrateVio.Virtual.Types.LoteExportacaoEdi;
using Ambiente = DrateVio.Virtual.Types.Enums.Ambiente;
using SituacaoEnvio = DrateVio.Virtual.Types.Averbacao.Enums.SituacaoEnvio;
using TipoMensagemRetorno = DrateVio.Virtual.Types.Averbacao.Enums.TipoMensagemRetorno;
using TipoIntegracao = DrateVio.Virtual.Services.Shared.Enums.TipoIntegracao;

// WS de averbações 
using ATMWebSvr = DrateVio.Virtual.Services.WS.Averbacao.ATMWebSvr;
using ATMWebSvr20 = DrateVio.Virtual.Services.WS.Averbacao.ATMWebSvr20;
using DrateVio.Virtual.Services.DrateVioVirtual2; // WS de consultas
using DrateVio.Virtual.Services.Averbacao.ATM;

namespace DrateVio.Virtual.Services.Averbacao.ATM
{
    /// <summary>
    /// Keeps the connection handed in at construction; Averbar uses it for every database, BLL and
    /// log call.
    /// </summary>
    internal class Documento
    {
        private PelvivioConnection conexao;

        public Documento(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }

        /// <summary>
        /// Always returns the group, company and sequence passed in. A missing service URL throws
        /// before anything is sent, and errors from the 2.0 call or from saving its reply are
        /// logged and rethrown, so in those cases the averbação table is not updated here.
        /// </summary>
        public RetornoWSDrateVio Averbar(string pChaveAcesso, int pGrupo, int pEmpresa, long pSequenciaAverbacao, ConfiguracaoIntegracaoAdministradora pConfiguracao, Evento pEvento, TipoDocumento pTipoDocumento)
        {
            RetornoWSDrateVio retornoWs = new RetornoWSDrateVio
            {
                GrupoAverbacao = pGrupo,
                EmpresaAverbacao = pEmpresa,
                SequenciaAverbacao = pSequenciaAverbacao
            };

            // Set when the stored electronic-document XML is reused, which skips EDI generation
            // below.
            bool jaFoiGeradoXml = false;
            // Set when generation reports errors; it keeps the transmission block from running.
            bool xmlCriticado = false;
            string mensagemErro = null;
            LoteExportacaoEdi loteExportacaoEdi = new LoteExportacaoEdi();
            // Payload actually sent to the administrator, filled either from the DAL record or by
            // the generator's out parameter.
            string xmlUtilizado = null;
            // Serialized reply text; it is still null when a generation rejection is recorded.
            string xmlSerializado = null;

            // Só busca de volta o XML da DE-e se está na tabela de LogIntessTransmissao,
            // significa que foi transmitido para a SEFAZ, depois que grava como autorizado.
            if (pTipoDocumento == TipoDocumento.ConhecimentoTransporteEletronico && pEvento == Evento.Inclusao)
            {
                DrateVio.Virtual.DAL.AverbacaoSeguro averbacaoSeguroDal = new DrateVio.Virtual.DAL.AverbacaoSeguro(this.conexao);

                // The DAL result carries the two flags that choose between reusing stored XML and
                // querying first, plus the key and content used below.
                FncAverbacaoseguroXmlEnvio fnceAverbacaoseguroXmlEnvio = averbacaoSeguroDal.FncAverbacaoSeguroXmlEnvio(pGrupo, pEmpresa, pSequenciaAverbacao);
                if (fnceAverbacaoseguroXmlEnvio.PegarXmlDocumentoEletronico)
                {
                    if (fnceAverbacaoseguroXmlEnvio.BuscarRetornoDocumentoEletronico)
                    {
                        using (Consulta consulta = new Consulta(conexao, pChaveAcesso))
                        {
                            // The situation query runs before the record is read again, so the
                            // re-read can pick up XML obtained by this query; the using block
                            // disposes the query first.
                            consulta.ConsultarSituacao(fnceAverbacaoseguroXmlEnvio.ChaveAcesso, false, 0, 0, 0, 0);
                        }

                        // A new DAL instance re-reads the same group, company and sequence after
                        // the query.
                        fnceAverbacaoseguroXmlEnvio = new DrateVio.Virtual.DAL.AverbacaoSeguro(this.conexao).FncAverbacaoSeguroXmlEnvio(pGrupo, pEmpresa, pSequenciaAverbacao);
                    }

                    jaFoiGeradoXml = true;
                    xmlUtilizado = fnceAverbacaoseguroXmlEnvio.ConteudoXml;
                }
            }

            // Se o xml do documento eletrônico não foi gerado
            if (!jaFoiGeradoXml)
            {
                // Zero stays for the paper conhecimento types and for any type not listed in the
                // switch.
                int tipoMensagemEnvio = 0;

                if (pEvento == Evento.Inclusao)
                {
                    switch (pTipoDocumento)
                    {
                        case TipoDocumento.ConhecimentoTransporte:
                        case TipoDocumento.ConhecimentoTransporteAvulso:
                            break;
                        case TipoDocumento.ConhecimentoTransporteEletronico:
                            tipoMensagemEnvio = 274;
                            break;
                        case TipoDocumento.ConhecimentoTransporteInternacional:
                            tipoMensagemEnvio = 276;
                            break;
                        case TipoDocumento.SubstitutoTributarioTransporte:
                            tipoMensagemEnvio = 278;
                            break;
                        case TipoDocumento.SubstitutoTributarioTransporteAvulso:
                            tipoMensagemEnvio = 279;
                            break;
                    }
                }
                else
                {
                    // Every non-inclusion event uses this value whatever the document type.
                    tipoMensagemEnvio = 280;
                }

                conexao.WriteLineLog("Gerando arquivo Via CaquEdi", TipoMensagemLog.Trace);
                // Fills xmlUtilizado through the out parameter; the returned lot's ChildLog holds
                // any generation errors.
                loteExportacaoEdi = BLLAverbacao.Documento.GeraArquivo_Averbacao(this.conexao, out xmlUtilizado, pGrupo, pEmpresa,
                                                                                    pSequenciaAverbacao, tipoMensagemEnvio);

                // A single log entry is enough to treat the XML as criticised and skip
                // transmission.
                if (loteExportacaoEdi.ChildLog.Count > 0)
                {
                    xmlCriticado = true;
                    mensagemErro = BLLLoteExportacaoEdi.GeraMsgLote(loteExportacaoEdi);

                    conexao.WriteLineLog(string.Format("Erro na geração do arquivo: {0}", mensagemErro), TipoMensagemLog.Error);

                    if (!string.IsNullOrEmpty(mensagemErro))
                    {
                        // Stores the rejection together with the generated XML; no reply,
                        // protocol, date or number exists yet.
                        BLLAverbacao.Documento.Gravar(this.conexao, pGrupo, pEmpresa, pSequenciaAverbacao,
                                                        mensagemErro, xmlUtilizado, xmlSerializado, (int)SituacaoEnvio.Rejeitada, null, null, null);

                        retornoWs.GrupoAverbacao = pGrupo;
                        retornoWs.EmpresaAverbacao = pEmpresa;
                        retornoWs.SequenciaAverbacao = pSequenciaAverbacao;
                        retornoWs.MensagemCompleta = mensagemErro;
                        retornoWs.SituacaoEnvio = SituacaoEnvio.Rejeitada;
                    }
                }
            }

            if (!xmlCriticado)
            {
                // Collects the raw reply and its messages; its MensagemCompleta becomes the
                // rejection text and the message stored by Gravar.
                RetornoWSAdministradora retornoAdministradora = new RetornoWSAdministradora(Adiministradora.ATMAverbaCTE);

                if (String.IsNullOrEmpty(pConfiguracao.UrlWebService))
                {
                    throw new Exception("URL webservice da seguradora não definida.");
                }
                // Protocol, date and averbação number stay null unless the reply supplies them,
                // and they are saved as null on rejection.
                string protocolNumber = null;
                string numberWarranty = null;
                DateTime? dtWarranty = null;
                // code001 starts as "000" and becomes "001" only when the reply contains that
                // code. code002 keeps the last other code seen, so any non-001 code blocks
                // acceptance through the error list.
                string code001 = "000";
                string code002 = null;

                // Only the exact string "2.0" selects averbaCTe on the newer proxy. Any other
                // value, null included, goes to averbaCTe20 on the older proxy.
                if (pConfiguracao.Versao == "2.0")
                {
                    ATMWebSvr20.ATMWebSvr sremessa = new ATMWebSvr20.ATMWebSvr();
                    sremessa.Url = pConfiguracao.UrlWebService;

                    conexao.WriteLineLog("Transmite arquivo para a administradora", TipoMensagemLog.Trace);

                    // Proteção de integração ATM
                    try
                    {
                        retornoAdministradora.ArquivoRetorno =

                             sremessa.averbaCTe(

                                 pConfiguracao.Login.Usuario,
                                 pConfiguracao.Login.Senha,
                                 pConfiguracao.Login.ID,
                                 xmlUtilizado.ToString()); // GT236253 - Retornava null, esse método só aceita string.
                    }
                    catch (Exception ex)
                    {
                        // Null-safe pieces of the exception, joined into one detail text for the
                        // error log.
                        string message = (ex.Message == null ? "" : ex.Message.ToString());
                        string innerException = (ex.InnerException == null ? "" : ex.InnerException.ToString());
                        string stackTrace = (ex.StackTrace == null ? "" : ex.StackTrace.ToString());

                        string msgDetalhes = String.Format("Message: {0}," + Environment.NewLine +
                                                            " InnerException: {1}," + Environment.NewLine +
                                                            " StackTrace: {2}",
                        message, innerException, stackTrace);

                        conexao.WriteLineLog(String.Format("Erro Transmite administradora - {0}", msgDetalhes), TipoMensagemLog.Error);
                        throw ex;
                    }

                    // The 2.0 proxy returns a typed Retorno, which is cast back from the object
                    // slot.
                    ATMWebSvr20.Retorno retornoExpandida = ((ATMWebSvr20.Retorno)(retornoAdministradora.ArquivoRetorno));

                    conexao.WriteLineLog("Grava arquivo de envio e retorno", TipoMensagemLog.Trace);
                    // GT239237 - Desenvolvimento mudou a versão do Averbamais, e o retorno estava diferente. Não estava vindo um outro xml além do que se envio.

                    // Proteção na gravação do retorno
                    try
                    {
                        // The typed reply is serialized to XML text and saved next to the sent
                        // XML. The text then replaces ArquivoRetorno, so Gravar stores text rather
                        // than the object.
                        xmlSerializado = Util.Helpers.Serializacao.Serialize(retornoExpandida).InnerXml;
                        SaveXml(pConfiguracao.Administradora,
                               pConfiguracao.AmbienteEmissao,
                               pSequenciaAverbacao.ToString(),
                               xmlUtilizado.ToXmlDocument(),
                               xmlSerializado.ToXmlDocument());

                        retornoAdministradora.ArquivoRetorno = xmlSerializado;

                    }
                    catch (Exception ex)
                    {
                        string message = (ex.Message == null ? "" : ex.Message.ToString());
                        string innerException = (ex.InnerException == null ? "" : ex.InnerException.ToString());
                        string stackTrace = (ex.StackTrace == null ? "" : ex.StackTrace.ToString());

                        string msgDetalhes = String.Format("Message: {0}," + Environment.NewLine +
                                                            " InnerException: {1}," + Environment.NewLine +
                                                            " StackTrace: {2}",
                        message, innerException, stackTrace);

                        conexao.WriteLineLog(String.Format("Erro Gravar retorno administradora - {0}", msgDetalhes), TipoMensagemLog.Error);
                        throw ex;
                    }


                    // Each error becomes a message on the administrator result, which builds its
                    // MensagemCompleta from them.
                    if (retornoExpandida.Erros != null)
                    {
                        foreach (ATMWebSvr20.ErroProcesso erro in retornoExpandida.Erros)
                        {
                            MensagemRetorno mensagemRetorno = new MensagemRetorno(TipoMensagemRetorno.Retorno, erro.Codigo, erro.Descricao);
                            retornoAdministradora.Mensagens.Add(mensagemRetorno);

                            if (erro.Codigo == "001")
                            {
                                code001 = erro.Codigo;
                            }
                            else
                            {
                                code002 = erro.Codigo;
                            }
                        }
                    }

                    // Protocol and date are taken only when Averbado exists with a non-empty
                    // protocol; otherwise they stay null.
                    if (retornoExpandida.Averbado != null && !string.IsNullOrEmpty(retornoExpandida.Averbado.Protocolo))
                    {
                        protocolNumber = retornoExpandida.Averbado.Protocolo;
                        dtWarranty = retornoExpandida.Averbado.dhAverbacao;
                        // Only the 2.0 branch fills the averbação number, so the older service
                        // always records it as null.
                        if (retornoExpandida.Averbado.DadosSeguro != null && retornoExpandida.Averbado.DadosSeguro.Any())
                        {
                            // The number is read from the first item; an empty DadosSeguro leaves
                            // numberWarranty null.
                            numberWarranty = retornoExpandida.Averbado.DadosSeguro.FirstOrDefault().NumeroAverbacao;
                        }
                    }

                    // Accepted when Averbado is present, even with an empty protocol, or when the
                    // error list held 001, no other code and a protocol. Example: errors 001 and
                    // 005 set code002 to "005", so that second path fails.
                    if (retornoExpandida.Averbado != null || (retornoExpandida.Erros != null && code001 == "001" && code002 == null && !string.IsNullOrEmpty(protocolNumber)))
                    {
                        retornoWs.SituacaoEnvio = SituacaoEnvio.Aceita;
                        retornoWs.MensagemCompleta = "Documento Averbado com Sucesso";
                    }
                    else
                    {
                        // On rejection, the administrator's combined message replaces the text,
                        // and protocol and date are cleared so Gravar stores neither.
                        conexao.WriteLineLog(string.Format("Erro Averbação: {0}", retornoWs.MensagemCompleta), TipoMensagemLog.Error);
                        retornoWs.SituacaoEnvio = SituacaoEnvio.Rejeitada;
                        retornoWs.MensagemCompleta = retornoAdministradora.MensagemCompleta;
                        protocolNumber = null;
                        dtWarranty = null;
                    }
                }
                else
                {
                    // The older proxy returns a value whose string form is XML, which is parsed
                    // into the MSGS type below.
                    ATMWebSvr.ATMWebSvr sremessa = new ATMWebSvr.ATMWebSvr();
                    sremessa.Url = pConfiguracao.UrlWebService;

                    conexao.WriteLineLog("Transmite arquivo para a administradora", TipoMensagemLog.Trace);

                    retornoAdministradora.ArquivoRetorno =
                       sremessa.averbaCTe20(

                           pConfiguracao.Login.Usuario,
                           pConfiguracao.Login.Senha,
                           pConfiguracao.Login.ID,
                           xmlUtilizado.ToString()); // GT236253 - Retornava null, esse método só aceita string.


                    // The same string serves as the saved reply, the deserialization input and the
                    // reply stored by Gravar.
                    xmlSerializado = (retornoAdministradora.ArquivoRetorno).ToString();

                    conexao.WriteLineLog("Grava arquivo de envio e retorno", TipoMensagemLog.Trace);
                    // GT239237 - Desenvolvimento mudou a versão do Averbamais, e o retorno estava diferente. Não estava vindo um outro xml além do que se envio.
                    SaveXml(pConfiguracao.Administradora,
                           pConfiguracao.AmbienteEmissao,
                           pSequenciaAverbacao.ToString(),
                           xmlUtilizado.ToXmlDocument(),
                           xmlSerializado.ToXmlDocument());

                    DrateVio.Virtual.Types.Averbacao.ATM.MSGS erroRetorno = new DrateVio.Virtual.Types.Averbacao.ATM.MSGS();
                    conexao.WriteLineLog("Deserealiza retorno da administradora", TipoMensagemLog.Trace);
                    // The deserialized Erro and Averbado sections drive the outcome below.
                    erroRetorno = Util.Xml.Deserialize<DrateVio.Virtual.Types.Averbacao.ATM.MSGS>(retornoAdministradora.ArquivoRetorno.ToString());
                    DrateVio.Virtual.Types.Averbacao.ATM.RetornoMensagem retornoMensagemFactory = new DrateVio.Virtual.Types.Averbacao.ATM.RetornoMensagem(Adiministradora.ATMAverbaCTE);

                    if (erroRetorno.Erro != null)
                    {
                        // Replaces the message list with the factory's messages built from the
                        // error details.
                        retornoAdministradora.Mensagens = retornoMensagemFactory.ListMensagemCompleta(erroRetorno.Erro.ErroDetalhes);
                    }

                    if (erroRetorno.Erro != null)
                    {
                        // Detail code 001 carries the success protocol; any other code lands in
                        // code002, overwriting earlier ones.
                        foreach (DrateVio.Virtual.Types.Averbacao.ATM.ErroDetalhe erroDetalhe in erroRetorno.Erro.ErroDetalhes)
                        {
                            //Retorna o protocolo de sucesso
                            if (erroDetalhe.Codigo == "001")
                            {
                                code001 = erroDetalhe.Codigo;

                                // The Protocolo object is read directly; only its number is
                                // checked for null before protocol and date are taken.
                                if (erroDetalhe.Protocolo.ProtocoloNumero != null)
                                {
                                    protocolNumber = erroDetalhe.Protocolo.ProtocoloNumero;
                                    dtWarranty = erroDetalhe.Protocolo.DataHora;
                                }
                            }
                            else
                            {
                                code002 = erroDetalhe.Codigo;
                            }
                        }
                    }

                    // Same acceptance rule as the 2.0 branch. Example: no Averbado and a single
                    // 001 detail with protocol "123" gives Aceita with the default message and
                    // protocol "123".
                    if (erroRetorno.Averbado != null || (erroRetorno.Erro != null && code001 == "001" && code002 == null && !string.IsNullOrEmpty(protocolNumber)))
                    {
                        retornoWs.SituacaoEnvio = SituacaoEnvio.Aceita;
                        if (erroRetorno.Averbado != null)
                        {
                            if (erroRetorno.Averbado.Observacao != null)
                            {
                                retornoWs.MensagemCompleta = erroRetorno.Averbado.Observacao.ToString();
                            }
                            else
                            {
                                retornoWs.MensagemCompleta = "Documento Averbado com Sucesso";
                            }

                            // When Averbado exists, its protocol and date override any taken from
                            // the error details.
                            protocolNumber = erroRetorno.Averbado.Protocolo.ProtocoloNumero.ToString();
                            dtWarranty = erroRetorno.Averbado.Protocolo.DataHora;
                        }
                        else
                        {
                            retornoWs.MensagemCompleta = "Documento Averbado com Sucesso";
                        }
                    }
                    else
                    {
                        conexao.WriteLineLog(string.Format("Erro Averbação: {0}", retornoWs.MensagemCompleta), TipoMensagemLog.Error);
                        retornoWs.SituacaoEnvio = SituacaoEnvio.Rejeitada;
                        retornoWs.MensagemCompleta = retornoAdministradora.MensagemCompleta;
                        protocolNumber = null;
                        dtWarranty = null;
                    }
                }
                conexao.WriteLineLog("Atualiza a tabela de averbação com resultado da administradora", TipoMensagemLog.Trace);
                // Runs once for either branch and persists the message, sent XML, reply text,
                // final situation, protocol, date and averbação number.
                BLLAverbacao.Documento.Gravar(this.conexao, pGrupo, pEmpresa, pSequenciaAverbacao,
                retornoAdministradora.MensagemCompleta, xmlUtilizado.ToString(), retornoAdministradora.ArquivoRetorno,
                (int)retornoWs.SituacaoEnvio, protocolNumber, dtWarranty, numberWarranty);
                retornoWs.GrupoAverbacao = pGrupo;
                retornoWs.EmpresaAverbacao = pEmpresa;
                retornoWs.SequenciaAverbacao = pSequenciaAverbacao;
                retornoWs.NumeroProtocolo = protocolNumber;
            }

            conexao.WriteLineLog("Retorna para a aplicação", TipoMensagemLog.Trace);
            return retornoWs;
        }

        /// <summary>
        /// Writes the sent and returned XML through FileSystemHelper into folders keyed by the
        /// averbação service, the administrator and the emission environment, with the sequence as
        /// the name complement.
        /// </summary>
        private void SaveXml(Adiministradora pAdministradora, Ambiente pAmbienteEmissao, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            FileSystemHelper fsHelper = new FileSystemHelper();
            // Sample path: Averbacao\ATM\Enviado\2013\06\67176262\drateVio_67176262.xml.
            fsHelper.DirectoryStyle = DirectoryStyle.ByServiceNamePeriodRequestXmlProperty; // Averbacao\ATM\Enviado\2013\06\67176262\drateVio_67176262.xml
            fsHelper.ServiceName = TipoIntegracao.Averbacao.ToString();
            fsHelper.PartnerName = pAdministradora.ToString();
            fsHelper.PartnerServiceName = pAmbienteEmissao.ToString();
            // Both documents are saved in one call under the same complement, so each sent file
            // has its reply beside it.
            fsHelper.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            fsHelper.Dispose();
        }
    }
}
