/*
 * Builds email attachments for CT-e and NF-e fiscal documents and queries service status for
 * either document type. LogEmailEnviado.GerarAnexo loads a sent-email log row and fetches the
 * matching document by its identifier. It exports the document's XML and calls GerarDACTeDANFe to
 * get a PDF rendering from the WebRPT report service. Inside a transaction it then deletes the log
 * row and inserts the XML and PDF as attachment rows. StatusServico.Consultar dispatches by
 * document type to the CT-e or NF-e status query and turns any exception into a failure result
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Configuration;
using System.Text;
using DrateVio.Virtual.Services.DrateVioVirtual2.CTe;
using DrateVio.Virtual.Services.DrateVioVirtual2.CTe.Eventos;
using DrateVio.Virtual.Services.DrateVioVirtual2.NFe;
using DrateVio.Virtual.Util;
using DrateVio.Helpers;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// Generates the attachments for one logged email; the connection given to the constructor is
    /// passed to the log, document and XML export classes it creates.
    /// </summary>
    public class LogEmailEnviado : DrateVio.Virtual.BLL.BaseBLL
    {
        private String chaveAcessoWS;
        public LogEmailEnviado(OpenAccess.PelvivioConnection pConexao, String pChaveAcessoWS)
            : base(pConexao)
        {
            this.chaveAcessoWS = pChaveAcessoWS;
        }
        /// <summary>
        /// pSequencia identifies the log row. This throws if the row is missing, its identifier is
        /// empty, or its type is neither CT-e nor NF-e. Every lookup, the XML export and the PDF
        /// request happen before the transaction opens, so a failed export or report leaves the
        /// database untouched.
        /// </summary>
        public Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples GerarAnexo(Int32 pSequencia)
        {
            using (var vClasse = new DrateVio.Virtual.BLL.LogEmailEnviado(Conexao))
            {
                var vLogEmailEnviado = vClasse.Select(pSequencia);

                // Select signals a missing row by returning a record whose Sequencia is 0 rather
                // than null, so the check compares against zero.
                if (vLogEmailEnviado.Sequencia == 0)
                {
                    throw new Exception("Registro na tabela \"LogEmailEnviado\" não encontrado.");
                }
                // IdentificadorDocumento serves as the access key for the document lookup and the
                // XML export, and as the prefix of the XML file name.
                if (String.IsNullOrEmpty(vLogEmailEnviado.IdentificadorDocumento))
                {
                    throw new Exception("Campo \"IdentificadorDocumento\" não definido.");
                }

                // TipoDocumento is nullable; .Value throws InvalidOperationException when it is
                // null, before any type check runs.
                var vEnumTipoDocumento = default(Types.Enums.TipoDocumento).EnumValueOf<Types.Enums.TipoDocumento>(vLogEmailEnviado.TipoDocumento.Value);

                // Holds a Conhecimento for CT-e or a NotaFiscalSaida for NF-e. GerarDACTeDANFe
                // casts it back using the same enum value, so this switch and that method must
                // stay in step.
                Object vRetornoQueryDocumento = null;

                #region Preenchendo o retorno da Query.
                switch (vEnumTipoDocumento)
                {
                    case Types.Enums.TipoDocumento.CTe:
                        using (var vBLL = new DrateVio.Virtual.BLL.Conhecimento(this.Conexao))
                        {
                            vRetornoQueryDocumento = vBLL.SelectByChaveAcesso(vLogEmailEnviado.IdentificadorDocumento);
                        }
                        break;

                    case Types.Enums.TipoDocumento.NFe:
                        using (var vBLL = new DrateVio.Virtual.BLL.NotaFiscalSaida(this.Conexao))
                        {
                            vRetornoQueryDocumento = vBLL.SelectByChaveAcesso(vLogEmailEnviado.IdentificadorDocumento);
                        }
                        break;

                    // Any other type stops here, which is why the XML switch below needs no
                    // default branch.
                    default:
                        throw new Exception("Tipo de documento não disponível para gerar os anexos.");
                }
                #endregion


                // Example: identifier "ABC" on an NF-e gives "ABC-nfe.xml". Any other type
                // reaching this point, which can only be CT-e, gives "ABC-cte.xml".
                var vNomeArquivoXML = String.Format("{0}-{1}.xml", vLogEmailEnviado.IdentificadorDocumento, vLogEmailEnviado.TipoDocumento == (Int32)Types.Enums.TipoDocumento.NFe ? "nfe" : "cte");
                String vConteudoXmlString = null;

                #region Preenchendo o arquivo XML
                switch (vEnumTipoDocumento)
                {
                    case Types.Enums.TipoDocumento.CTe:
                        using (var vArquivoXml = new Virtual.Services.DrateVioVirtual2.CTe.ArquivoXml(this.Conexao))
                        {
                            vConteudoXmlString = vArquivoXml.ExportXml(vLogEmailEnviado.IdentificadorDocumento);
                        }
                        break;

                    case Types.Enums.TipoDocumento.NFe:
                        using (var vArquivoXml = new Virtual.Services.DrateVioVirtual2.NFe.ArquivoXml(this.Conexao))
                        {
                            vConteudoXmlString = vArquivoXml.ExportXml(vLogEmailEnviado.IdentificadorDocumento);
                        }
                        break;
                }

                // The exported XML string is converted to bytes by EncodingHelper because
                // attachment content is stored as a byte array.
                var vConteudoXmlBytes = EncodingHelper.StrToByteArray(vConteudoXmlString);
                #endregion

                // The PDF is requested outside the transaction; if the report service fails, this
                // throws and the log row is not deleted.
                var vArquivoDaCTeDaNFe = GerarDACTeDANFe(vEnumTipoDocumento, vRetornoQueryDocumento);
                
                try
                {
                    // The delete and both attachment inserts are issued between BeginTransaction
                    // and CommitTransaction on the log class's connection.
                    vClasse.Conexao.BeginTransaction();

                    vClasse.Delete(pSequencia);

                    using (var vClasseAnexo = new DrateVio.Virtual.BLL.LogEmailEnviado_Anexo())
                    {

                        // Each new attachment row is given Sequencia 0; the XML attachment is
                        // inserted first, then the PDF.
                        vClasseAnexo.Insert(new DrateVio.Virtual.Types.LogEmailEnviado_Anexo
                        {
                            Sequencia = 0,
                            NomeArquivo = vNomeArquivoXML,
                            ConteudoArquivo = vConteudoXmlBytes
                        });

                        vClasseAnexo.Insert(new DrateVio.Virtual.Types.LogEmailEnviado_Anexo
                        {
                            Sequencia = 0,
                            NomeArquivo = vArquivoDaCTeDaNFe.NomeArquivoGerado,
                            ConteudoArquivo = vArquivoDaCTeDaNFe.ArquivoGerado
                        });
                    }

                    vClasse.Conexao.CommitTransaction();
                }
                catch (Exception ex)
                {
                    // A failure in the delete or either insert rolls back the log connection's
                    // transaction and rethrows to the caller.
                    vClasse.Conexao.RollbackTransaction();
                    throw ex;
                }
            }
           
            // On success the method returns null, so callers receive no result object.
            return null;
        }

        /// <summary>
        /// pDocumento must match pEnumTipoDocumento: a Conhecimento for CT-e or a NotaFiscalSaida
        /// for NF-e, or the cast throws InvalidCastException. The method builds one report request
        /// with one print item, sends it to WebRPT and returns the first item that comes back.
        /// </summary>
        public Util.Structs.WebRPT.RetImpList GerarDACTeDANFe(DrateVio.Virtual.Types.Enums.TipoDocumento pEnumTipoDocumento, Object pDocumento)
        {
            var vParList = new List<DrateVio.Virtual.Util.Structs.WebRPT.Param>();
            var vChaveAcesso = "";
            var vNumNota = 0;
            var vUnidade_Parametro = new DrateVio.Virtual.BLL.Unidade_Parametro();
            var vFormularios = new DrateVio.Virtual.Types.Unidade_Parametro();
            #region Preenchendo Variaveis

            // For either type, the unit's parameters supply the report form name and the
            // document's key fields become report parameters. NumeroInicial and NumeroFinal both
            // receive the same number, so the report covers only this document.
            switch (pEnumTipoDocumento)
            {
                case Types.Enums.TipoDocumento.CTe:
                    var vConhecimento_Simples = (DrateVio.Virtual.Types.Conhecimento)pDocumento;
                    vFormularios = vUnidade_Parametro.Select(vConhecimento_Simples.Grupo, vConhecimento_Simples.Empresa, vConhecimento_Simples.Filial, vConhecimento_Simples.Unidade, (Int32)pEnumTipoDocumento);
                    vChaveAcesso = vConhecimento_Simples.ChaveAcessoCTe;
                    vNumNota = vConhecimento_Simples.Numero;

                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "Grupo", Value = Convert.ToString(vConhecimento_Simples.Grupo) });
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "Empresa", Value = Convert.ToString(vConhecimento_Simples.Empresa) });
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "Filial", Value = Convert.ToString(vConhecimento_Simples.Filial) });
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "Unidade", Value = Convert.ToString(vConhecimento_Simples.Unidade) });
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "Diferenciador", Value = Convert.ToString(vConhecimento_Simples.DiferenciadorNumero) });
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "Serie", Value = Convert.ToString(vConhecimento_Simples.Serie) });
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "NumeroInicial", Value = Convert.ToString(vConhecimento_Simples.Numero) });
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "NumeroFinal", Value = Convert.ToString(vConhecimento_Simples.Numero) });
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "Usuario", Value = Convert.ToString(vConhecimento_Simples.CodigoUsuario) });
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "DacteImpressa", Value = "Todos" });
                    break;
                case Types.Enums.TipoDocumento.NFe:
                    var vNfeSaida = (DrateVio.Virtual.Types.NotaFiscalSaida)pDocumento;
                    vFormularios = vUnidade_Parametro.Select(vNfeSaida.Grupo, vNfeSaida.Empresa, vNfeSaida.Filial, vNfeSaida.Unidade, (Int32)pEnumTipoDocumento);
                    vChaveAcesso = vNfeSaida.ChaveAcessoNFe;
                    vNumNota = vNfeSaida.Numero;

                    // The NF-e parameter names differ from the CT-e ones (Diferenciadornumero,
                    // Codigousuario) and add Cnpjcpfcodigoemissor. They are sent to the report
                    // service exactly as written.
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "Grupo", Value = Convert.ToString(vNfeSaida.Grupo) });
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "Empresa", Value = Convert.ToString(vNfeSaida.Empresa) });
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "Filial", Value = Convert.ToString(vNfeSaida.Filial) });
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "Unidade", Value = Convert.ToString(vNfeSaida.Unidade) });
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "Diferenciadornumero", Value = Convert.ToString(vNfeSaida.DiferenciadorNumero) });
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "Serie", Value = Convert.ToString(vNfeSaida.Serie) });
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "NumeroInicial", Value = Convert.ToString(vNfeSaida.Numero) });
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "NumeroFinal", Value = Convert.ToString(vNfeSaida.Numero) });
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "Codigousuario", Value = Convert.ToString(vNfeSaida.CodigoUsuario) });
                    vParList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Param { Nome = "Cnpjcpfcodigoemissor", Value = Convert.ToString(vNfeSaida.CnpjCpfCodigoEmissor) });

                    break;
                // For any other type the parameter list stays empty, the key stays "" and the
                // number stays 0.
                default:
                    break;
            }
            #endregion

            var vImpList = new List<DrateVio.Virtual.Util.Structs.WebRPT.ImpItem>();
            // Example: an NF-e numbered 123 with key "ABC" gives "NF-e_123-ABC.pdf". Every other
            // type gets the "CT-e" prefix, so the default case yields "CT-e_0-.pdf".
            var vNomeArquivoPDF = String.Format("{0}_{1}-{2}.pdf", pEnumTipoDocumento == Virtual.Types.Enums.TipoDocumento.NFe ? "NF-e" : "CT-e", vNumNota, vChaveAcesso);
            vImpList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.ImpItem { NomePDF = vNomeArquivoPDF, ParamList = vParList });

            var vConecaoBD = new DrateVio.Virtual.Util.Structs.WebRPT.ConexaoBD();
            // The report service's database details come from parsing this connection's provider
            // and connection string, so the report reads the same database. The port is sent as a
            // string.
            var vConexaoHelper = new hConnectionString(this.Conexao.ProviderName, this.Conexao.ConnectionString);

            vConecaoBD.Servidor = vConexaoHelper.Servidor;
            vConecaoBD.Porta = Convert.ToString(vConexaoHelper.Porta);
            vConecaoBD.Banco = vConexaoHelper.NomeBanco;
            vConecaoBD.Usuario = vConexaoHelper.Usuario;
            vConecaoBD.Senha = vConexaoHelper.Senha;

            var vRptList = new List<DrateVio.Virtual.Util.Structs.WebRPT.Rpt>();
            // The form name is relative to the DrateVio.CaminhoSistema app setting; the template
            // is read from disk and sent as bytes along with that same full path.
            var vArquivoRPT = System.IO.File.ReadAllBytes(Path.Combine(ConfigurationManager.AppSettings["DrateVio.CaminhoSistema"], vFormularios.NomeFormularioDocumentoEletronico));
            var vNomeArquivoRPT = Path.GetFileName(vFormularios.NomeFormularioDocumentoEletronico);

            vRptList.Add(new DrateVio.Virtual.Util.Structs.WebRPT.Rpt
            {
                Nome = vNomeArquivoRPT,
                arquivoRPT = vArquivoRPT,
                caminhoRPT = Path.Combine(ConfigurationManager.AppSettings["DrateVio.CaminhoSistema"], vFormularios.NomeFormularioDocumentoEletronico),
                conexaoBD = vConecaoBD,
                ImpList = vImpList
            });

            var vSolicImp = new DrateVio.Virtual.Util.Structs.WebRPT.SolicImp();
            // The request version is fixed at "1.00".
            vSolicImp.Versao = "1.00";
            vSolicImp.RptList = vRptList;

            var vWebRPT_ImpRPT = new Services.WebRPT.ImpRPT();
            var vRetorno = new DrateVio.Virtual.Util.Structs.WebRPT.RetSolicImp();
            vRetorno = vWebRPT_ImpRPT.SolicitarRPT(vSolicImp);

            // On success only the first entry of retimplist is returned. Otherwise the exception
            // message combines the RPT file name with the service's MensagemResposta.
            if (vRetorno.SituacaoProcessamento == DrateVio.Virtual.Util.Structs.WebRPT.Situacaoprocessamento.Sucesso)
            {
                foreach (var vRetImpList in vRetorno.retimplist)
                {
                    return vRetImpList;
                }
            }
            else
            {
                var vMsgErro = new StringBuilder();
                vMsgErro.Append(String.Format("erro ao gerar PDF a partir do RPT: {0}, ", vNomeArquivoRPT));
                vMsgErro.Append(String.Format("{0}", vRetorno.MensagemResposta));
                throw new Exception(vMsgErro.ToString());
            }
            
            // This is reached only when the service reports success but retimplist is empty.
            return null;
        }

    }

    /// <summary>
    /// Queries whether the fiscal document service is available for a group, company, branch and
    /// unit, using the connection passed to the constructor.
    /// </summary>
    public class StatusServico : DrateVio.Virtual.BLL.BaseBLL
    {
        private String chaveAcessoWS;

        public StatusServico(OpenAccess.PelvivioConnection pConexao, String pChaveAcessoWS)
            : base(pConexao)
        {
            this.chaveAcessoWS = pChaveAcessoWS;
        }

        /// <summary>
        /// pTipoDocumento is the integer value of TipoDocumento, and pServicoVirtualContingencia is
        /// passed unchanged to the type-specific query. The method never throws: any error ends up
        /// in the returned object with Sucesso set to false.
        /// </summary>
        public Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples Consultar(Int32 pTipoDocumento, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, String pServicoVirtualContingencia = "")
        {
            var vRetorno = new Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples();

            try
            {
                var vTipoDocumento = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<Types.Enums.TipoDocumento>(pTipoDocumento);

                switch (vTipoDocumento)
                {
                    case Types.Enums.TipoDocumento.CTe:
                        using (var vConsultaStatusServico = new DrateVio.Virtual.Services.DrateVioVirtual2.CTe.ConsultaStatusServico(this.Conexao)) 
                        {
                            vRetorno = vConsultaStatusServico.Consultar(pGrupo, pEmpresa, pFilial, pUnidade, pServicoVirtualContingencia);
                            // Usage logging applies only to the CT-e branch and only on success. A
                            // missing LogarUtilizacaoServicosSefaz setting converts to false. A
                            // value other than true or false makes Convert.ToBoolean throw, which
                            // the catch below turns into a failure result even though the query
                            // itself succeeded.
                            var log = Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]);
                            
                            if (vRetorno.Sucesso && log)
                            {
                                // StackFrame(1) resolves to the method that called Consultar,
                                // which is recorded as the origin of the log entry.
                                var methodBase = new StackFrame(1).GetMethod().ToString();
                                var parametros = new StringBuilder();

                                // The parameters are joined into one line, for example "Tipo
                                // Documento: 1 Grupo: 2 Empresa: 5 Filial: 1 Unidade: 3 ".
                                parametros.AppendFormat(String.Format("Tipo Documento: {0} ", pTipoDocumento));
                                parametros.AppendFormat(String.Format("Grupo: {0} ", pGrupo));
                                parametros.AppendFormat(String.Format("Empresa: {0} ", pEmpresa));
                                parametros.AppendFormat(String.Format("Filial: {0} ", pFilial));
                                parametros.AppendFormat(String.Format("Unidade: {0} ", pUnidade));

                                var operacao = "Consultar Status Servico";
                                DrateVio.Virtual.BLL.LogSistema.GeraLogConsultas(this.Conexao, Types.Enums.Processo.DrateVioVirtual2Services, methodBase, parametros.ToString(), operacao, false);
                            }
                        }
                        break;

                    case Types.Enums.TipoDocumento.NFe:
                        using (var vConsultaStatusServico = new DrateVio.Virtual.Services.DrateVioVirtual2.NFe.ConsultaStatusServico(this.Conexao))
                        {
                            vRetorno = vConsultaStatusServico.Consultar(pGrupo, pEmpresa, pFilial, pUnidade, pServicoVirtualContingencia);
                        }
                        break;

                    default:
                        vRetorno.Sucesso = false;
                        // An unsupported type returns a failure that names the enum's description
                        // instead of throwing.
                        vRetorno.DescricaoRetorno = String.Format("Tipo de documento {0} não homologado para Consulta de Status de Serviço.", DrateVio.Virtual.OpenAccess.EnumHelper.DescriptionOf(vTipoDocumento));
                        break;
                }


            }
            catch (Exception ex)
            {
                // SetMensagem records the context text together with the caught exception on the
                // returned result.
                vRetorno.Sucesso = false;
                vRetorno.SetMensagem("Ao tentar consulta o status de serviço.", ex);
            }

            return vRetorno;
        }
    }
}
