using System;
using System.Configuration;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util;
using LoteExportacaoEdi = DrateVio.Virtual.Types.LoteExportacaoEdi;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// Base for the batch receipt query: both events must be wired before Consultar runs, and the
    /// file suffixes apply only when NomeArquivoEnvio or NomeArquivoRetorno is left empty.
    /// </summary>
    public abstract class ConsultaReciboBase : ServiceBase
    {
        /// <summary>
        /// Delegate para o evento Processar Retorno
        /// </summary>
        /// <param name="e"></param>
        public delegate void ProcessarRetornoAddHandler(ProcessarRetornoLoteSefazEventArgs e);

        /// <summary>
        /// Evento para a Transmissão do Lote ao SEFAZ
        /// </summary>
        [field: NonSerialized]
        public event ServiceBase.TransmitirXmlLoteAddHandler Transmitir;

        /// <summary>
        /// Evento para tratamento do Processamento do Retorno da SEFAZ
        /// </summary>
        [field: NonSerialized]
        public event ProcessarRetornoAddHandler ProcessarRetorno;

        /// <summary>
        /// Quantidade de Tentativas para reprocessar o retorno da Sefaz
        /// </summary>
        private int numeroTentativasReprocessamento = 0;

        /// <summary>
        /// Sufixo do Arquivo de envio. Ex: '-ped-rec.xml'
        /// </summary>
        public string SufixoArquivoEnvio { get; set; }

        /// <summary>
        /// Sufixo do Arquivo de Processamento. Ex: '-pro-rec.xml'
        /// </summary>
        public string SufixoArquivoRetorno { get; set; }

        /// <summary>
        /// Propriedade sobreescrita, caso não seja informado será utilizado o suxifo informado
        /// </summary>
        public string NomeArquivoEnvio { get; set; }

        /// <summary>
        /// Propriedade sobreescrita, caso não seja informado será utilizado o suxifo informado
        /// </summary>
        public string NomeArquivoRetorno { get; set; }

        /// <summary>
        /// Construtor da Classe ConsultaReciboBase
        /// </summary>
        /// <param name="pConexao">Conexão com o Banco de Dados</param>
        public ConsultaReciboBase(PelvivioConnection pConexao)
            : base(pConexao)
        {
            // Defaults give names such as "00001234-ped-rec.xml" and "00001234-pro-rec.xml" for
            // batch 1234, and a derived class may replace them after construction.
            this.SufixoArquivoEnvio = "-ped-rec";
            this.SufixoArquivoRetorno = "-pro-rec";
        }

        /// <summary>
        /// Validação dos Dados
        /// Valida se o Transmitir foi preenchido por exemplo
        /// </summary>
        /// <returns></returns>
        public string ValidaDados()
        {
            StringBuilder erro = new StringBuilder();

            // Checked here so that Consultar can return a rejection instead of failing later on a
            // null delegate when ProcessarRetorno is invoked.
            if (this.Transmitir == null)
            {
                erro.AppendLine("O evento \"Transmitir\" precisa ser informado.");
            }
            if (this.ProcessarRetorno == null)
            {
                erro.AppendLine("O evento \"ProcessarRetorno\" precisa ser informado.");
            }

            return erro.ToString();
        }

        /// <summary>
        /// Consulta o Status Atual de um Lote de Documento Eletrônico no SEFAZ
        /// SE Retorno true Ler XmlRetorno, SE FALSE = ERRO
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pUF"></param>
        /// <param name="pNumeroLote"></param>
        /// <returns></returns>
        public RetornoDrateVioVirtual2 Consultar(int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            LoteExportacaoEdi lote = new LoteExportacaoEdi();
            XmlDocument xmlResultado;
            XmlDocument xmlRecepcaoLote;

            RetornoDrateVioVirtual2 retorno =
                new RetornoDrateVioVirtual2
                {
                    TipoDocumento = this.TipoDocumento,
                    Grupo = pGrupo,
                    Empresa = pEmpresa,
                    UF = pUF,
                    NumeroLote = pNumeroLote
                };

            //Valida antes de qualquer processamento se os parâmetros nécessarios foram informados
            string erros = this.ValidaDados();
            // Rejects before any configuration or database access, so nothing is written for a
            // call with missing events.
            if (!string.IsNullOrEmpty(erros))
            {
                retorno.SituacaoProcessamento = SituacaoProcessamento.Rejeitado;
                retorno.Mensagem = erros;
                return retorno;
            }

            //Tenta carregar as Configurações para conexão com o WebService
            try
            {
                // Loads certificate, environment, version and URL; GerarXmlConsultaRecibo and
                // TransmitirDocumentoSEFAZ both read Configuracao, so this must run first.
                this.Configuracao.Carregar(pGrupo, pEmpresa, pUF, this.TipoDocumento, pNumeroLote, this.ServicoEnvio);
                retorno.AmbienteEmissao = this.Configuracao.AmbienteEmissao;
            }
            catch (Exception ex)
            {
                retorno.SituacaoProcessamento = SituacaoProcessamento.Rejeitado;
                retorno.SetMensagem("Ocorreu um erro ao Carregar as Configurações", ex);
                return retorno;
            }

            //Consulta o Banco de Dados do DrateVio para obter o número do recibo de entrega do Lote
            Types.DocumentoEletronicoLote loteExportacao = new BLL.DocumentoEletronicoLote(this.Conexao)
                .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.NumeroReciboEntrega)
                .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.LoteFechado)
                .Select(pGrupo, pEmpresa, pUF, (int)this.TipoDocumento, pNumeroLote);
            if (!loteExportacao.HasRow)
            {
                retorno.SituacaoProcessamento = SituacaoProcessamento.Rejeitado;
                retorno.Mensagem = "Lote de Documentos Eletrônicos não localizado.";
                return retorno;
            }
            // A batch that was never accepted has no delivery receipt, and the query cannot be
            // built without one.
            if (!loteExportacao.NumeroReciboEntrega.HasValue)
            {
                retorno.SituacaoProcessamento = SituacaoProcessamento.Rejeitado;
                retorno.Mensagem = "Número de recibo de entrega não localizado.";
                return retorno;
            }

            //Consulta o status do Lote do SEFAZ
            try
            {
                xmlRecepcaoLote = this.GerarXmlConsultaRecibo(loteExportacao.NumeroReciboEntrega.Value);
                xmlResultado = this.TransmitirDocumentoSEFAZ(pGrupo, pEmpresa, pUF, pNumeroLote, xmlRecepcaoLote);
            }
            catch (XmlException ex)
            {
                retorno.SituacaoProcessamento = SituacaoProcessamento.Rejeitado;
                retorno.SetMensagem("Ocorreu um erro na transmissão do arquivo", ex);
                using (BLL.DocumentoEletronicoLote loteDocumento = new BLL.DocumentoEletronicoLote(this.Conexao))
                {
                    loteDocumento.UpdateFalhaSchemaEnvio(pGrupo, pEmpresa, pUF, (int)TipoDocumento, pNumeroLote, ex.Message);
                }

                return retorno;
            }
            catch (Exception ex)
            {
                retorno.SituacaoProcessamento = SituacaoProcessamento.Rejeitado;
                retorno.SetMensagem("Ocorreu um erro na transmissão do arquivo", ex);
                return retorno;
            }

            //Processar Retorno
            try
            {
                ProcessarRetornoLoteSefazEventArgs eventoProcessarRetornoSefaz =
                        new ProcessarRetornoLoteSefazEventArgs(pGrupo, pEmpresa, pUF, TipoDocumento, pNumeroLote, xmlRecepcaoLote, xmlResultado, this.Configuracao)
                        {
                            RetornoProcessamento = retorno
                        };

                this.ProcessarRetorno(eventoProcessarRetornoSefaz);
                // The handler may replace RetornoProcessamento, so the result is read back from
                // the event arguments rather than kept from before.
                retorno = eventoProcessarRetornoSefaz.RetornoProcessamento;

                if (eventoProcessarRetornoSefaz.Rejeitar)
                {
                    using (BLL.DocumentoEletronicoLote loteDocumento = new BLL.DocumentoEletronicoLote(this.Conexao))
                    {
                        loteDocumento.RejeicaoForcada(pGrupo, pEmpresa, pUF, (int)this.TipoDocumento, pNumeroLote, eventoProcessarRetornoSefaz.MotivoRejeicao);
                    }

                    eventoProcessarRetornoSefaz.RetornoProcessamento.SituacaoProcessamento = SituacaoProcessamento.Rejeitado;
                }
                // Allows only one re-query per call, and the counter is reset afterwards; the
                // recursive call's result is returned.
                if (eventoProcessarRetornoSefaz.Reprocessar && this.numeroTentativasReprocessamento == 0)
                {
                    this.numeroTentativasReprocessamento += 1;
                    try
                    {
                        retorno = this.Consultar(pGrupo, pEmpresa, pUF, pNumeroLote);
                    }
                    finally
                    {
                        this.numeroTentativasReprocessamento = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoProcessamento = SituacaoProcessamento.Rejeitado;
                retorno.SetMensagem("Ocorreu um erro ao tentar processar o retorno do documento eletrônico", ex);

                using (BLL.DocumentoEletronicoLote loteDocumento = new BLL.DocumentoEletronicoLote(this.Conexao))
                {
                    loteDocumento.RejeicaoForcada(
                        pGrupo,
                        pEmpresa,
                        pUF,
                        (int)this.TipoDocumento,
                        pNumeroLote,
                        "Erro no processamento do retorno do SEFAZ: " + ex.Message);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Monta o XML de Consulta de Recibo
        /// </summary>
        /// <param name="pNumeroReciboEntrega"></param>
        /// <returns></returns>
        private XmlDocument GerarXmlConsultaRecibo(long pNumeroReciboEntrega)
        {
            string sigla = BLL.DocumentoEletronicoLote.SiglaDocumento(this.TipoDocumento);

            //Gera o XML
            System.Text.StringBuilder sbXML = new System.Text.StringBuilder();
            sbXML.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sbXML.AppendFormat("<consReci{0} xmlns=\"http://www.portalfiscal.inf.br/{1}\" versao=\"{2}\">", sigla, sigla.ToLower(), this.Configuracao.Versao);
            sbXML.AppendFormat("<tpAmb>{0}</tpAmb>", this.Configuracao.AmbienteEmissao.GetXmlEnumValue());
            sbXML.AppendFormat("<nRec>{0}</nRec>", pNumeroReciboEntrega);
            sbXML.AppendFormat("</consReci{0}>", sigla);

            XmlDocument xml = new XmlDocument();
            xml.LoadXml(sbXML.ToString());

            return xml;
        }

        /// <summary>
        /// Método Responsável por Realizar a Transmissão do XML para o SEFAZ
        /// Roda as Validações / Schemas e Carrega os Certificados
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pUF"></param>
        /// <param name="pNumeroLote"></param>
        /// <param name="xmlRecepcaoLote"></param>
        /// <returns></returns>
        private XmlDocument TransmitirDocumentoSEFAZ(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument xmlRecepcaoLote)
        {
            // Batch number padded to eight digits: batch 1234 becomes "00001234" plus the suffix
            // and ".xml".
            string nomeArquivoEnvio = !string.IsNullOrEmpty(NomeArquivoEnvio) ? NomeArquivoEnvio :
                                          string.Concat(pNumeroLote.ToString().PadLeft(8, '0'), this.SufixoArquivoEnvio, ".xml");

            string nomeArquivoRetorno = !string.IsNullOrEmpty(NomeArquivoRetorno) ? NomeArquivoRetorno :
                                          string.Concat(pNumeroLote.ToString().PadLeft(8, '0'), this.SufixoArquivoRetorno, ".xml");

            FileSystem fileSystem = new FileSystem(pGrupo, pEmpresa);

            //Valida o Schema
            using (ValidaDocumento validaDocumento = new ValidaDocumento(this.Conexao))
            {
                string erroMensagem = validaDocumento.ValidarSchema(xmlRecepcaoLote, TipoDocumento, this.Configuracao);

                // On schema failure only the request is saved; the thrown XmlException is what
                // makes Consultar record UpdateFalhaSchemaEnvio.
                if (!string.IsNullOrEmpty(erroMensagem))
                {
                    //SE NÃO INFORMA O NOME DE ARQUIVO DE RETORNO
                    if (string.IsNullOrEmpty(NomeArquivoRetorno))
                    {
                        //PEGA O NUMERO DO RECIBO E SALVA OS ARQUIVOS DE RETORNO = ENTRADA COM RECIBO_SUFIXO
                        long retorno = BLL.DocumentoEletronicoLote.PegarNumeroRecibo(this.Conexao, pGrupo, pEmpresa, pUF, (int)this.TipoDocumento, pNumeroLote);
                        // The reply name computed here is never used, because the method throws
                        // right after saving the request file.
                        if (retorno > 0)
                            nomeArquivoRetorno = string.Concat(retorno, this.SufixoArquivoRetorno, ".xml");
                    }

                    fileSystem.Save(this.ServicoEnvio, nomeArquivoEnvio, xmlRecepcaoLote);
                    fileSystem.Dispose();

                    throw new XmlException(erroMensagem);
                }
            }

            //Valida os Dados
            TransmitirLoteSefazEventArgs eventoTransmitirLote
                = new TransmitirLoteSefazEventArgs(CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital), xmlRecepcaoLote, this.Configuracao);
            //CHAMA EVENTO PARA FAZER A CONEXAO COM O SEFAZ
            TentarTransmitir(Transmitir, eventoTransmitirLote);
            // The Transmitir handler is expected to set XmlResposta; the file saves and logging
            // below dereference it.
            XmlDocument xmlResultado = eventoTransmitirLote.XmlResposta;

            //Salva os Arquivos de Envio e Retorno
            fileSystem.Save(this.ServicoEnvio, nomeArquivoEnvio, xmlRecepcaoLote);
            // Files are saved only after a reply arrives, so a transmission failure leaves no
            // request file on disk.
            fileSystem.Save(this.ServicoRetorno, nomeArquivoRetorno, xmlResultado);
            fileSystem.Dispose();

            //Salva o XML na tabela XML_DOCUMENTO_ELETRONICO_LOTE
            this.GravarXmlBanco(pGrupo, pEmpresa, pUF, pNumeroLote, xmlResultado);

            //Grava Log de Acesso a Consumo de Servicos SEFAZ
            string workStrarCStat = Regex.Match(xmlResultado.OuterXml, @"<cStat>(?<cStat>\d{3})</cStat>.*?<xMotivo>(?<xMotivo>.*?)</xMotivo>", RegexOptions.IgnoreCase).Groups["cStat"].Value;
            // A status of 678 is logged as improper use, in addition to the general usage log
            // below, and only when the LogarUtilizacaoServicosSefaz setting is true.
            if ((workStrarCStat == "678") && (Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"])))
            {
                // Stack depth 1 names the direct caller, which is Consultar.
                string metodo = (new System.Diagnostics.StackFrame(1)).GetMethod().ToString();
                string TipoConsumoId = new BLL.LogSistema().ConsultaLogSistema(Conexao, "Consulta de recibo de um lote na SEFAZ");
                string Mensagem = "Consulta de recibo de um lote na SEFAZ - Uso Indevido";
                BLL.LogSistema.GeraLogConsultas(Conexao, 1, metodo, TipoConsumoId.ToString(), Mensagem, false);
            }
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
            {
                // Stack depth 3 reaches past Consultar to its caller's caller, so the logged
                // method depends on the call chain.
                string metodo = (new System.Diagnostics.StackFrame(3)).GetMethod().ToString();
                StringBuilder Parametros = new StringBuilder();
                Parametros.AppendFormat(string.Format("Grupo: {0} ", pGrupo));
                Parametros.AppendFormat(string.Format("Empresa: {0} ", pEmpresa));
                Parametros.AppendFormat(string.Format("UF: {0} ", pUF));
                Parametros.AppendFormat(string.Format("Número Lote: {0} ", pNumeroLote));
                string Mensagem = "Consulta de recibo de um lote na SEFAZ";
                BLL.LogSistema.GeraLogConsultas(Conexao, 1, metodo, Parametros.ToString(), Mensagem, false);
            }
            return xmlResultado;
        }

        /// <summary>
        /// Grava o XML no Banco de Dados
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pUF"></param>
        /// <param name="pNumeroLote"></param>
        /// <param name="pXmlRetornoProcessamento"></param>
        private void GravarXmlBanco(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlRetornoProcessamento)
        {
            try
            {
                Types.XmlDocumentoEletronicoLote xmlDocumentoEletronicoLote = new Types.XmlDocumentoEletronicoLote()
                {
                    Grupo = pGrupo,
                    Empresa = pEmpresa,
                    TipoDocumento = (int)this.TipoDocumento,
                    Uf = pUF,
                    NumeroLote = pNumeroLote
                };

                xmlDocumentoEletronicoLote.XmlRetornoProcessamento = pXmlRetornoProcessamento.OuterXml;
                xmlDocumentoEletronicoLote.AddSpecialValues("DtInc", Types.Enums.BancoDados.SpecialValues.Now);

                BLL.XmlDocumentoEletronicoLote XmlBLL = new BLL.XmlDocumentoEletronicoLote(this.Conexao);
                if (!XmlBLL.Exists(pGrupo, pEmpresa, pUF, this.TipoDocumento, pNumeroLote))
                {
                    XmlBLL.Insert(xmlDocumentoEletronicoLote);
                }
                else
                {
                    XmlBLL.Update(xmlDocumentoEletronicoLote);
                }
            }
            catch (Exception ex)
            {
                // Rewrapped as a plain Exception, so Consultar reports it through its general
                // catch and does not record a schema failure.
                throw new Exception(String.Format("Ocorreu um erro ao tentar gravar o XML no Banco de Dados: {0}\t{1}", ex.Message, ex.InnerException));
            }
        }
    }
}
