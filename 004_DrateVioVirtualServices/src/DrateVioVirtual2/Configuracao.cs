/*
 * Loads the settings needed to send one electronic fiscal document or batch, reading them from
 * database rows through the shared PelvivioConnection and storing them in the inherited
 * integration configuration. Each public load path follows the same sequence. It resolves the
 * state and its IBGE code, then reads the state's document parameters for layout version and web
 * service URLs, and builds the schema folder. It then applies company settings (certificate
 * serial, proxy), unit settings (contingency, fallback emission environment) and the state's batch
 * compression flag. Finally it picks the web service URL: a virtual contingency (SVC) URL for CT-e
 * and NF-e when contingency applies, otherwise the state's production or homologation URL. The two
 * static factories build an instance and route it into one of these paths.
 */
using System;

using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util.Structs;
using DrateVio.Virtual.Types.Enums;
using System.Runtime.InteropServices;
using System.IO;
using System.Web;
using Ambiente = DrateVio.Virtual.Types.Enums.Ambiente;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// Settings holder that fills inherited members (AmbienteEmissao, UrlWebService, Versao,
    /// SerialCertificadoDigital, Proxy) and its own fields from several tables. Callers should
    /// check Carregado before relying on the values.
    /// </summary>
    public class Configuracao : Types.ConfiguracaoIntegracao, IConfiguracao
    {
        /// <summary>
        /// Connection passed in by the creator and used for every Select and for log writes. The
        /// class never disposes it, so the caller keeps ownership.
        /// </summary>
        private PelvivioConnection conexao;
        public Configuracao(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        /// <summary>
        /// Set to true only as the last statement of each load method, so any exception thrown
        /// during a load leaves it unchanged.
        /// </summary>
        private bool carregado;
        public bool Carregado { get { return carregado; } }

        public int Grupo { get; set; }

        public int Empresa { get; set; }

        public int Filial { get; set; }

        public int Unidade { get; set; }

        public int CodigoIBGEEstado { get; set; }

        public string UF { get; set; }

        public string VersaoProjeto { get; set; }

        public ServicoDocumentoEletronico ServicoDocumentoEletronico { get; set; }

        public string DiretorioSchema { get; set; }

        public TipoDocumento TipoDocumento { get; set; }

        /// <summary>
        /// Filled from the unit parameters. A null column value becomes 0 through
        /// GetValueOrDefault.
        /// </summary>
        public int DiferenciadorNumeroPadrao { get; set; }

        public string CnpjEmissor { get; set; }

        /// <summary>
        /// True only when a proxy object exists, its address is not blank and its port is above
        /// zero. A proxy stored with port 0 therefore counts as not configured.
        /// </summary>
        public bool PossuiConfiguracaoProxy
        {
            get
            {
                return
                    this.Proxy != null &&
                    !string.IsNullOrWhiteSpace(Proxy.Endereco) &&
                    Proxy.Porta > 0;
            }
        }

        /// <summary>
        /// Fixed at 2 regardless of any loaded row.
        /// </summary>
        public int NumeroTentativasTransmissao { get { return 2; } }

        public bool RegistroEvento { get; set; }

        /// <summary>
        /// Raw contingency code from the unit parameters. It is compared with
        /// ContingenciaDocumentoEletronico.SERVICO_VIRTUAL_CONTINGENCIA to decide whether the SVC
        /// URL lookup runs.
        /// </summary>
        public int Contingencia { get; set; }
        /// <summary>
        /// Set to 0 instead of null when the unit column is empty, so the SVC check compares
        /// against 0 and fails unless the stored value matches ModalidadeContingenciaDocumento.SVC.
        /// </summary>
        public int? ModalidadeContingencia { get; set; }
        /// <summary>
        /// Copied from the state configuration. When the state has no configuration row it is set
        /// to 2.
        /// </summary>
        public int compactararquivolotenfe { get; set; }

        /// <summary>
        /// Only set by the branch-and-type Carregar when an explicit contingency service other than
        /// "00" is passed.
        /// </summary>
        public string ServicoVirtualContigencia { get; set; }

        /// <summary>
        /// Reads the certificate serial and proxy columns of the company row. It throws when the
        /// company has no row. A proxy is created only when both an address and a port value exist.
        /// Otherwise Proxy is left as it was before the call.
        /// </summary>
        private void CarregarConfiguracaoEmpresa(int pGrupo, int pEmpresa)
        {
            Types.Empresa_Configuracao oEmpresa_Configuracao = new Empresa_Configuracao(conexao)
                .AddColumn(Columns.Empresa_Configuracao.NumeroSerialCertificadoDigital)
                .AddColumn(Columns.Empresa_Configuracao.EnderecoServidorProxy)
                .AddColumn(Columns.Empresa_Configuracao.PortaServidorProxy)
                .AddColumn(Columns.Empresa_Configuracao.UsuarioServidorProxy)
                .AddColumn(Columns.Empresa_Configuracao.SenhaServidorProxy).Select(pGrupo, pEmpresa);
            if (!oEmpresa_Configuracao.HasRow)
            {
                throw new Exception("Não foi possível localizar as configurações da empresa " + pEmpresa + ".");
            }
            // The serial is copied even when null or empty. The company row only has to exist.
            this.SerialCertificadoDigital = oEmpresa_Configuracao.NumeroSerialCertificadoDigital;
            // A blank address skips the proxy entirely, even if port, user and password are
            // filled.
            if (!string.IsNullOrWhiteSpace(oEmpresa_Configuracao.EnderecoServidorProxy))
            {
                if (oEmpresa_Configuracao.PortaServidorProxy.HasValue)
                {
                    Proxy = new ProxySettings(oEmpresa_Configuracao.EnderecoServidorProxy, oEmpresa_Configuracao.PortaServidorProxy.Value, oEmpresa_Configuracao.UsuarioServidorProxy, oEmpresa_Configuracao.SenhaServidorProxy);
                }
            }
        }

        /// <summary>
        /// Reads the unit's parameters for the given document type. It sets contingency code,
        /// contingency modality and number differentiator. The unit's EmitirDocumentoEletronico
        /// value is used only as a fallback: it sets AmbienteEmissao to production when it equals 1
        /// and to homologation otherwise, but only while AmbienteEmissao is still Indefinido.
        /// Callers that set the environment beforehand therefore keep their value.
        /// </summary>
        private void CarregarConfiguracaoUnidade(int pGrupo, int pEmpresa, int pFilial, int pUnidade, TipoDocumento pTipoDocumento)
        {
            Types.Unidade_Parametro oUnidade_Parametro = new Unidade_Parametro(conexao)
                .AddColumn(Columns.Unidade_Parametro.DiferenciadorNumeroPadrao)
                .AddColumn(Columns.Unidade_Parametro.ContingenciaDocumentoEletronico)
                .AddColumn(Columns.Unidade_Parametro.ModalidadeContingencia)
                .AddColumn(Columns.Unidade_Parametro.EmitirDocumentoEletronico).Select(pGrupo, pEmpresa, pFilial, pUnidade, (int)pTipoDocumento);
            // A missing parameter row for this unit and document type stops the whole load.
            if (!oUnidade_Parametro.HasRow)
                throw new Exception("Não foi possível localizar os parâmetros da unidade " + pUnidade + ".");
            this.Contingencia = oUnidade_Parametro.ContingenciaDocumentoEletronico;
            // Example: a null modality becomes 0, while a stored 2 stays 2.
            this.ModalidadeContingencia = oUnidade_Parametro.ModalidadeContingencia == null ? 0 : oUnidade_Parametro.ModalidadeContingencia;
            this.DiferenciadorNumeroPadrao = oUnidade_Parametro.DiferenciadorNumeroPadrao.GetValueOrDefault();

            //SÓ FAZ ESSA VERIFICAÇÃO CASO O AMBIENTE DE EMISSÃO AINDA NÃO TENHA SIDO CARREGADO.
            if (this.AmbienteEmissao == Ambiente.Indefinido)
                this.AmbienteEmissao = (oUnidade_Parametro.EmitirDocumentoEletronico == 1) ? Ambiente.Producao : Ambiente.Homologacao;
        }

        /// <summary>
        /// Reads the state's batch compression flag for the given country and state abbreviation. A
        /// missing row is not an error and yields 2.
        /// </summary>
        void CarregarEstadoConfiguracao(string pPais, string pSigla)
        {

            Types.Estado_Configuracao _Estado_Configuracao = new Estado_Configuracao(conexao).AddColumn(Columns.Estado_Configuracao.CompacTarArquivoLoteNFe)
                .Select(pPais, pSigla);
            if (!_Estado_Configuracao.HasRow)
            {
                compactararquivolotenfe = 2;
            }
            else
            {
                compactararquivolotenfe = _Estado_Configuracao.CompacTarArquivoLoteNFe;
            }
        }

        /// <summary>
        /// Loads settings for an existing batch identified by group, company, state and batch
        /// number. Event batches are resolved to the type of their original document, which drives
        /// the state parameters and the schema folder. Branch, unit and emission environment come
        /// from the batch row, and the contingency data then selects the URL.
        /// </summary>
        public void Carregar(int pGrupo, int pEmpresa, string pUF, TipoDocumento pTipoDocumento, long pNumeroLote, ServicoDocumentoEletronico pServicoDocumentoEletronico)
        {
            TipoDocumento oTipoDocumentoOriginal;
            // For an event, RegistroEvento is flagged and the original document type is read from
            // the registered event for this batch. Any other type is used as given.
            if (pTipoDocumento == TipoDocumento.RegistroEvento)
            {
                RegistroEvento = true;
                oTipoDocumentoOriginal = DocumentoEletronicoEventoRegistrado.TipoDocumentoOriginal(conexao, pGrupo, pEmpresa, pUF, pNumeroLote);
            }
            else
            {
                oTipoDocumentoOriginal = pTipoDocumento;
            }

            // State lookup uses the country code "BRA" with the given abbreviation. A missing or
            // zero IBGE code throws before any field of this object is assigned, except
            // RegistroEvento.
            Types.Estado oEstado = Estado.Select(conexao, "BRA", pUF);
            if (oEstado.CodigoIBGE == null || oEstado.CodigoIBGE == 0)
                throw new Exception(string.Format("Código do IBGE da Estado {0} não informado.", pUF));
            // The parameter row is keyed by the original document type and the requested service,
            // and it holds both web service URLs and the layout version.
            Types.Estado_ParametroDocumentoEletronico oEstado_ParametroDocumentoEletronico = Estado_ParametroDocumentoEletronico.Select(
                conexao, "BRA", pUF, (int)oTipoDocumentoOriginal, (int)pServicoDocumentoEletronico);
            if (!oEstado_ParametroDocumentoEletronico.HasRow)
                throw new Exception(string.Format("Não foi possível obter a URL do WebService pois os Parâmetros de Documento Eletrônico da UF {0} não estão preenchidos.", pUF));
            // The document abbreviation becomes the folder segment of DiretorioSchema that is
            // built further down.
            string sPastaTipoDocumentoEletronico = DocumentoEletronicoLote.SiglaDocumento(oTipoDocumentoOriginal);
            this.Grupo = pGrupo;
            this.Empresa = pEmpresa;
            this.CodigoIBGEEstado = oEstado.CodigoIBGE.Value;
            this.UF = oEstado.Sigla;
            this.ServicoDocumentoEletronico = pServicoDocumentoEletronico;
            this.TipoDocumento = oTipoDocumentoOriginal;
            // Versao takes the layout version of the service-specific parameter row.
            this.Versao = oEstado_ParametroDocumentoEletronico.VersaoLayout;
            this.Versao = oEstado_ParametroDocumentoEletronico.VersaoLayout;
            // VersaoProjeto comes from a separate lookup by state and document type only, so it
            // can differ from Versao.
            this.VersaoProjeto = Estado_ParametroDocumentoEletronico.VersaoLayout(conexao, this.UF, oTipoDocumentoOriginal);
            // Company settings load after the state checks, so a bad state fails before the
            // company row is read.
            this.CarregarConfiguracaoEmpresa(pGrupo, pEmpresa);

            this.CarregarEstadoConfiguracao("BRA", this.UF);

            // The using block disposes the batch accessor once the URL has been chosen.
            using (DocumentoEletronicoLote oDocumentoEletronicoLote = new DocumentoEletronicoLote(conexao))
            {
                // The batch row is read with the type as passed (RegistroEvento for events), not
                // the original type. DtInc is fetched because it picks the contingency record
                // below.
                Types.DocumentoEletronicoLote oDocLote = oDocumentoEletronicoLote
                    .AddColumn(Columns.DocumentoEletronicoLote.Filial)
                    .AddColumn(Columns.DocumentoEletronicoLote.Unidade)
                    .AddColumn(Columns.DocumentoEletronicoLote.AmbienteEmissao)
                    .AddColumn(Columns.DocumentoEletronicoLote.ContingenciaDocumentoEletronico)
                    .AddColumn(Columns.DocumentoEletronicoLote.ModalidadeContingencia)
                    .AddColumn(Columns.DocumentoEletronicoLote.DtInc).Select(pGrupo, pEmpresa, pUF, (int)pTipoDocumento, pNumeroLote);
                this.Filial = oDocLote.Filial;
                this.Unidade = oDocLote.Unidade;
                #region "Ambiente de Emissão"
                // The batch's stored environment is converted with EnumHelper and assigned before
                // the unit settings load. The unit fallback therefore applies only when this
                // conversion yields Indefinido.
                this.AmbienteEmissao = (Ambiente)EnumHelper.EnumValueOf<Ambiente>(oDocLote.AmbienteEmissao);
                #endregion

                // Branch and unit were only just read from the batch, so the unit parameters must
                // load after them.
                CarregarConfiguracaoUnidade(this.Grupo, this.Empresa, this.Filial, this.Unidade, this.TipoDocumento);

                //Se for contingência SVC irá pegar url do webservice ref ao svc correspondente do doc. eletrônico.
                if (Contingencia == (int)ContingenciaDocumentoEletronico.SERVICO_VIRTUAL_CONTINGENCIA && ModalidadeContingencia == (int)ModalidadeContingenciaDocumento.SVC)
                {
                    // The check uses the original document type, while the contingency and URL
                    // lookups inside use the type as passed in.
                    if (TipoDocumento == TipoDocumento.ConhecimentoEletronico || TipoDocumento == TipoDocumento.NotaFiscalEletronicaSaida)
                    {
                        using (DocumentoEletronicoContingencia oDocumentoEletronicoContingencia = new DocumentoEletronicoContingencia(conexao))
                        {
                            // The contingency record is chosen by group, company, branch, type and
                            // the batch's creation date. That record names the virtual contingency
                            // service to use.
                            Types.DocumentoEletronicoContingencia oParametrosContingencia = oDocumentoEletronicoContingencia
                                .AddColumn(Columns.DocumentoEletronicoContingencia.ServicoVirtualContingencia)
                                .Select(pGrupo, pEmpresa, Filial, (int)pTipoDocumento, Convert.ToDateTime(oDocLote.DtInc));
                            using (ServicoVirtualContingencia_Servico oServicoContingencia = new ServicoVirtualContingencia_Servico(conexao))
                            {
                                // Both URLs of the named contingency service are fetched, and
                                // AmbienteEmissao then decides which one is kept.
                                Types.ServicoVirtualContingencia_Servico oUrlServico = oServicoContingencia.AddColumn(Columns.ServicoVirtualContingencia_Servico.URLWebServiceDocumentoEletronicoHomologacao)
                                                                                                            .AddColumn(Columns.ServicoVirtualContingencia_Servico.URLWebServiceDocumentoEletronicoProducao)
                                                                                                            .Select(oParametrosContingencia.ServicoVirtualContingencia, (int)pTipoDocumento, (int)pServicoDocumentoEletronico);
                                // Example: with AmbienteEmissao equal to Producao the production
                                // URL is taken, and any other value, including Indefinido, takes
                                // the homologation URL.
                                this.UrlWebService = this.AmbienteEmissao == Ambiente.Producao ? oUrlServico.URLWebServiceDocumentoEletronicoProducao : oUrlServico.URLWebServiceDocumentoEletronicoHomologacao;
                            }
                        }
                        // An empty SVC URL is logged and raised as an error instead of falling
                        // back to the state URL.
                        if (string.IsNullOrEmpty(this.UrlWebService))
                        {
                            conexao.WriteLineLog("Não foi possível obter, url do webservice de contingência SVC.", TipoMensagemLog.Informacao);
                            throw new Exception("Não foi possível obter, url do webservice de contingência SVC.");
                        }
                    }
                    else
                    {
                        // Types other than CT-e and NF-e always use the state URL, even under SVC
                        // contingency.
                        this.UrlWebService = this.AmbienteEmissao == Ambiente.Producao ? oEstado_ParametroDocumentoEletronico.URLWebServiceDocumentoEletronicoProducao : oEstado_ParametroDocumentoEletronico.URLWebServiceDocumentoEletronicoHomologacao;
                    }
                }
                else
                {
                    // Without SVC contingency the state parameter row supplies the URL.
                    this.UrlWebService = this.AmbienteEmissao == Ambiente.Producao ? oEstado_ParametroDocumentoEletronico.URLWebServiceDocumentoEletronicoProducao : oEstado_ParametroDocumentoEletronico.URLWebServiceDocumentoEletronicoHomologacao;
                }
            }


            // Example: with an abbreviation "X" the path is
            // AppDirectory/DrateVioVirtual2/X/Schema.
            this.DiretorioSchema = Path.Combine(OpenAccess.Ambiente.AppDirectory.FullName, "DrateVioVirtual2", sPastaTipoDocumentoEletronico, "Schema");

            // The log records the batch, the original type and the final environment, which is
            // useful when the environment came from the unit fallback.
            conexao.WriteLineLog(string.Format("Carrega Informações do Lote: {0} - Tipo documento: {1} - Ambiente: {2}", pNumeroLote, oTipoDocumentoOriginal, AmbienteEmissao), TipoMensagemLog.Informacao);

            // Production sends are refused when running in the DrateVio environment. This check
            // runs after the URL is already chosen, so the object is left unloaded.
            if (this.AmbienteEmissao == Ambiente.Producao && OpenAccess.Ambiente.RunInDrateVio())
            {
                conexao.WriteLineLog("Emissão em ambiente de produção não é permitido na DrateVio. Utilize o ambiente de homologação.", TipoMensagemLog.Informacao);
                throw new Exception("Emissão em ambiente de produção não é permitido na DrateVio. Utilize o ambiente de homologação.");
            }

            // The issuer CNPJ comes from the branch read out of the batch row.
            var filialCnpj = new Filial(conexao).AddColumn(Columns.Filial.Cnpj)
                                                .Select(Grupo, Empresa, Filial);

            this.CnpjEmissor = filialCnpj.Cnpj;
            // Reached only after every lookup and the production guard above succeeded.
            this.carregado = true;
        }

        /// <summary>
        /// Loads settings from a single document (CT-e, NF-e, MDF-e) or from a registered event. It
        /// reads the state abbreviation, batch number and emission environment from the document
        /// row, then applies the same state, company, unit and URL steps as the batch path. For
        /// events, pNumero is the event sequence.
        /// </summary>
        public void CarregarPorDocumento(TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade
            , string pCnpjCpfCodigoEmissor, int pDiferenciadorNumero, int pSerie, long pNumero, ServicoDocumentoEletronico pServicoDocumentoEletronico)
        {
            string sUF = "";
            long nLote = 0;
            // Keeps the type as it was passed in. For events it stays RegistroEvento and is used
            // for the contingency lookups, while pTipoDocumento is replaced below.
            TipoDocumento oTipoDocumentoInformado = pTipoDocumento;
            switch (pTipoDocumento)
            {
                case TipoDocumento.ConhecimentoEletronico:
                    // The number is narrowed with Convert.ToInt32, which throws OverflowException
                    // for values beyond the Int32 range.
                    Types.Conhecimento oConhecimento = new Conhecimento(conexao)
                        .AddColumn(Columns.Conhecimento.AmbienteEmissaoCTe)
                        .AddColumn(Columns.Conhecimento.UfEmissorCTe)
                        .AddColumn(Columns.Conhecimento.NumeroLoteCTe)
                        .Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, Convert.ToInt32(pNumero));
                    if (!oConhecimento.HasRow)
                    {
                        throw new Exception("CTe de número " + pNumero.ToString() + " não encontrado." );
                    }
                    sUF = oConhecimento.UfEmissorCTe;
                    // A document without a batch gives batch 0. That value is only used in the SVC
                    // lookup further down.
                    nLote = oConhecimento.NumeroLoteCTe == null ? 0 : oConhecimento.NumeroLoteCTe.Value;
                    // The environment stored on the document is set before the unit settings load,
                    // so it takes precedence over the unit fallback.
                    this.AmbienteEmissao = EnumHelper.EnumValueOf<Ambiente>(oConhecimento.AmbienteEmissaoCTe.Value);
                    break;
                case TipoDocumento.NotaFiscalEletronicaSaida:
                    Types.NotaFiscalSaida oNotaFiscalSaida = new NotaFiscalSaida(conexao)
                        .AddColumn(Columns.NotaFiscalSaida.AmbienteEmissaoNFe)
                        .AddColumn(Columns.NotaFiscalSaida.NumeroLoteNFe)
                        .AddColumn(Columns.NotaFiscalSaida.UfEmissorNFe)
                        .Select(pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, Convert.ToInt32(pNumero));
                    if (!oNotaFiscalSaida.HasRow)
                    {
                        throw new Exception("NFe de número " + pNumero.ToString() + " não encontrado.");
                    }
                    sUF = oNotaFiscalSaida.UfEmissorNFe;
                    nLote = oNotaFiscalSaida.NumeroLoteNFe == null ? 0 : oNotaFiscalSaida.NumeroLoteNFe.Value;
                    this.AmbienteEmissao = EnumHelper.EnumValueOf<Ambiente>(oNotaFiscalSaida.AmbienteEmissaoNFe.Value);
                    break;
                // No batch is read for MDF-e, so nLote stays 0. The SVC branch below only runs for
                // CT-e and NF-e.
                case TipoDocumento.ManifestoEletronico:
                    Types.ManifestoEletronico oManifesto = new ManifestoEletronico(conexao)
                        .AddColumn(Columns.ManifestoEletronico.UfEmissorMDFe)
                        .AddColumn(Columns.ManifestoEletronico.AmbienteEmissaoMDFe)
                        .Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, Convert.ToInt32(pNumero));
                    if (!oManifesto.HasRow)
                    {
                        throw new Exception("MDFe de número " + pNumero.ToString() + " não encontrado.");
                    }
                    sUF = oManifesto.UfEmissorMDFe;
                    this.AmbienteEmissao = EnumHelper.EnumValueOf<Ambiente>(oManifesto.AmbienteEmissaoMDFe.Value);
                    break;
                // The event row supplies the state, the environment and the original document
                // type, so the rest of the method works on the original type.
                case TipoDocumento.RegistroEvento:
                    Types.DocumentoEletronicoEventoRegistrado oEvento = new DocumentoEletronicoEventoRegistrado(conexao)
                        .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.GrupoDocumento)
                        .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.EmpresaDocumento)
                        .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.FilialDocumento)
                        .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.UnidadeDocumento)
                        .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.TipoDocumento)
                        .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.UfEmissorDocumento)
                        .AddColumn(Columns.DocumentoEletronicoEventoRegistrado.AmbienteEmissao)
                        .Select(pNumero);
                    if (!oEvento.HasRow)
                    {
                        throw new Exception("Evento de sequência " + pNumero.ToString() + " não encontrado.");
                    }
                    sUF = oEvento.UfEmissorDocumento;
                    this.AmbienteEmissao = EnumHelper.EnumValueOf<Ambiente>(oEvento.AmbienteEmissao);

                    RegistroEvento = true;
                    // From here on pTipoDocumento is the event's original type. That type drives
                    // the state parameters, the schema folder and the unit parameters.
                    pTipoDocumento = EnumHelper.EnumValueOf<TipoDocumento>(oEvento.TipoDocumento.Value);

                    // Zero identifiers, which the argument-based Carregar always passes for
                    // events, are replaced with those stored on the event. Non-zero values from
                    // the caller are kept.
                    if (pGrupo == 0)
                        pGrupo = oEvento.GrupoDocumento.Value;
                    if (pEmpresa == 0)
                        pEmpresa = oEvento.EmpresaDocumento.Value;
                    if (pFilial == 0)
                        pFilial = oEvento.FilialDocumento.Value;
                    if (pUnidade == 0)
                        pUnidade = oEvento.UnidadeDocumento.Value;
                    break;
                default:
                    throw new Exception("Não foi possível Carregar as Configurações. Tipo de documento não implementado.");
            }


            // The state is resolved from the abbreviation taken from the document or event row.
            Types.Estado oEstado = Estado.Select(conexao, "BRA", sUF);
            if (oEstado.CodigoIBGE == null || oEstado.CodigoIBGE == 0)
                throw new Exception(string.Format("Código do IBGE da Estado {0} não informado.", sUF));
            Types.Estado_ParametroDocumentoEletronico oEstado_ParametroDocumentoEletronico = Estado_ParametroDocumentoEletronico.Select(
                    conexao, "BRA", sUF, (int)pTipoDocumento, (int)pServicoDocumentoEletronico);
            if (!oEstado_ParametroDocumentoEletronico.HasRow)
                throw new Exception(string.Format("Não foi possível obter a URL do WebService pois os Parâmetros de Documento Eletrônico da UF {0}", sUF));
            // The folder name comes from the resolved type, so events use the original document's
            // schema folder.
            string sPastaTipoDocumentoEletronico = DocumentoEletronicoLote.SiglaDocumento(pTipoDocumento);
            this.Grupo = pGrupo;
            this.Empresa = pEmpresa;
            this.Filial = pFilial;
            this.Unidade = pUnidade;
            this.CodigoIBGEEstado = oEstado.CodigoIBGE.Value;
            this.UF = oEstado.Sigla;
            this.Versao = oEstado_ParametroDocumentoEletronico.VersaoLayout;
            this.VersaoProjeto = Estado_ParametroDocumentoEletronico.VersaoLayout(conexao, this.UF, pTipoDocumento);
            this.ServicoDocumentoEletronico = pServicoDocumentoEletronico;
            this.TipoDocumento = pTipoDocumento;

            this.DiretorioSchema = Path.Combine(OpenAccess.Ambiente.AppDirectory.FullName, "DrateVioVirtual2", sPastaTipoDocumentoEletronico, "Schema");

            // The branch row provides the issuer CNPJ and also its own state abbreviation, which
            // keys the batch lookup in the SVC branch.
            Types.Filial oFilial = new Filial(conexao)
                .AddColumn(Columns.Filial.Cnpj)
                .AddColumn(Columns.Filial.Uf)
                .Select(Grupo, Empresa, Filial);
            this.CnpjEmissor = oFilial.Cnpj;

            // Order matters: AmbienteEmissao was already set from the document, so the unit step
            // can only fill it if it is still Indefinido. The unit step also needs Filial and
            // Unidade assigned above.
            CarregarConfiguracaoEmpresa(pGrupo, pEmpresa);
            CarregarConfiguracaoUnidade(this.Grupo, this.Empresa, this.Filial, this.Unidade, this.TipoDocumento);
            CarregarEstadoConfiguracao("BRA", this.UF);

            //Se for contingência SVC irá pegar url do webservice ref ao svc correspondente do doc. eletrônico.
            if (Contingencia == (int)ContingenciaDocumentoEletronico.SERVICO_VIRTUAL_CONTINGENCIA && ModalidadeContingencia == (int)ModalidadeContingenciaDocumento.SVC)
            {
                if (TipoDocumento == TipoDocumento.ConhecimentoEletronico || TipoDocumento == TipoDocumento.NotaFiscalEletronicaSaida)
                {
                    using (DocumentoEletronicoLote oDocumentoEletronicoLote = new DocumentoEletronicoLote(conexao))
                    {
                        // The batch is read with the branch's state abbreviation and the batch
                        // number from the document, only to get DtInc for the contingency record.
                        Types.DocumentoEletronicoLote oDocLote = oDocumentoEletronicoLote
                            .AddColumn(Columns.DocumentoEletronicoLote.Filial)
                            .AddColumn(Columns.DocumentoEletronicoLote.Unidade)
                            .AddColumn(Columns.DocumentoEletronicoLote.AmbienteEmissao)
                            .AddColumn(Columns.DocumentoEletronicoLote.ContingenciaDocumentoEletronico)
                            .AddColumn(Columns.DocumentoEletronicoLote.ModalidadeContingencia)
                            .AddColumn(Columns.DocumentoEletronicoLote.DtInc).Select(pGrupo, pEmpresa, oFilial.Uf, (int)pTipoDocumento, nLote);
                        using (DocumentoEletronicoContingencia oDocumentoEletronicoContingencia = new DocumentoEletronicoContingencia(conexao))
                        {
                            // The contingency record and service URLs are looked up with the type
                            // as informed (RegistroEvento for events), not the resolved original
                            // type.
                            Types.DocumentoEletronicoContingencia oParametrosContingencia = oDocumentoEletronicoContingencia
                                .AddColumn(Columns.DocumentoEletronicoContingencia.ServicoVirtualContingencia)
                                .Select(pGrupo, pEmpresa, Filial, (int)oTipoDocumentoInformado, Convert.ToDateTime(oDocLote.DtInc));
                            using (ServicoVirtualContingencia_Servico oServicoContingencia = new ServicoVirtualContingencia_Servico(conexao))
                            {
                                Types.ServicoVirtualContingencia_Servico oUrlServico = oServicoContingencia.AddColumn(Columns.ServicoVirtualContingencia_Servico.URLWebServiceDocumentoEletronicoHomologacao)
                                                                                                            .AddColumn(Columns.ServicoVirtualContingencia_Servico.URLWebServiceDocumentoEletronicoProducao)
                                                                                                            .Select(oParametrosContingencia.ServicoVirtualContingencia, (int)oTipoDocumentoInformado, (int)pServicoDocumentoEletronico);
                                // The production or homologation URL of the contingency service is
                                // chosen by the environment read from the document.
                                this.UrlWebService = this.AmbienteEmissao == Ambiente.Producao ? oUrlServico.URLWebServiceDocumentoEletronicoProducao : oUrlServico.URLWebServiceDocumentoEletronicoHomologacao;
                            }
                        }
                        // The error is raised only when the selected URL is null or empty.
                        if (string.IsNullOrEmpty(this.UrlWebService))
                        {
                            conexao.WriteLineLog("Não foi possível obter, url do webservice de contingência SVC.", TipoMensagemLog.Informacao);
                            throw new Exception("Não foi possível obter, url do webservice de contingência SVC.");
                        }
                    }
                }
                else
                {
                    // Under SVC contingency, document types other than CT-e and NF-e keep the
                    // state URL.
                    this.UrlWebService = this.AmbienteEmissao == Ambiente.Producao ? oEstado_ParametroDocumentoEletronico.URLWebServiceDocumentoEletronicoProducao : oEstado_ParametroDocumentoEletronico.URLWebServiceDocumentoEletronicoHomologacao;
                }
            }
            else
            {
                // No SVC contingency: the state parameter row supplies the URL for the document's
                // environment.
                this.UrlWebService = this.AmbienteEmissao == Ambiente.Producao ? oEstado_ParametroDocumentoEletronico.URLWebServiceDocumentoEletronicoProducao : oEstado_ParametroDocumentoEletronico.URLWebServiceDocumentoEletronicoHomologacao;
            }

            // Reached only when every lookup succeeded.
            this.carregado = true;
        }

        /// <summary>
        /// Dispatches on what the arguments specify, checked in this order: batch, then document,
        /// then event. The first match wins and returns. When none is set, NotImplementedException
        /// is thrown.
        /// </summary>
        public void Carregar(ArgumentContainter args, ServicoDocumentoEletronico pServicoDocumentoEletronico)
        {
            if (args.LoteEspecificado)
            {
                this.Carregar(args.Lote.Grupo, args.Lote.Empresa, args.Lote.UF, args.TipoDocumento, args.Lote.NumeroLote, pServicoDocumentoEletronico);
                return;
            }

            if (args.DocumentoEspecificado)
            {
                this.CarregarPorDocumento(args.TipoDocumento, args.Documento.Grupo, args.Documento.Empresa, args.Documento.Filial, args.Documento.Unidade, args.Documento.CnpjEmissor, args.Documento.DiferenciadorNumero, args.Documento.Serie, args.Documento.Numero, pServicoDocumentoEletronico);
                return;
            }

            // Events pass zero identifiers and a null CNPJ. The RegistroEvento case fills the
            // identifiers from the event row and never uses the CNPJ.
            if (args.EventoEspecificado)
            {
                this.CarregarPorDocumento(TipoDocumento.RegistroEvento, 0, 0, 0, 0, null, 0, 0, args.Evento.Sequencia, pServicoDocumentoEletronico);
                return;
            }

            throw new NotImplementedException("Não foi possível encontrar um forma de carregar as configurações.");
        }

        /// <summary>
        /// Shortcut that loads with unit 1 and with neither a contingency service nor an access
        /// key.
        /// </summary>
        public void Carregar(TipoDocumento pTipodocumento, int pGrupo, int pEmpresa, int pFilial, ServicoDocumentoEletronico pServicoDocumentoEletronico)
        {
            Carregar(pTipodocumento, pGrupo, pEmpresa, pFilial, 1, pServicoDocumentoEletronico);
        }

        /// <summary>
        /// Loads settings for a document type and branch without an existing document or batch. The
        /// state comes either from the branch or from the first two characters of an access key. An
        /// explicit contingency service code, when given, replaces the unit's contingency settings
        /// for choosing the URL. Without one, today's contingency record is used.
        /// </summary>
        public void Carregar(TipoDocumento pTipodocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, ServicoDocumentoEletronico pServicoDocumentoEletronico, string pServicoVirtualContingencia = "", string pChaveAcesso = "")
        {
            Types.Estado oEstado = null;
            string sUf = string.Empty;

            //Pega parametros a partir da emitente
            if (string.IsNullOrEmpty(pChaveAcesso))
            {
                // Without an access key the branch supplies both the issuer CNPJ and the state
                // abbreviation. The access key path leaves CnpjEmissor untouched.
                Types.Filial oFilial = new Filial(conexao).AddColumn(Columns.Filial.Cnpj)
                       .AddColumn(Columns.Filial.Uf)
                       .Select(pGrupo, pEmpresa, pFilial);
                CnpjEmissor = oFilial.Cnpj;
                sUf = oFilial.Uf;

                oEstado = Estado.Select(conexao, "BRA", sUf);
            }
            else
            {
                //Pega parametros a partir da chave de acesso
                oEstado = Estado.Select(conexao, Convert.ToInt32(pChaveAcesso.Substring(0, 2)));
                // The abbreviation comes from the state found by numeric code. The key's first two
                // characters must be digits, or Convert.ToInt32 throws.
                sUf = oEstado.Sigla;
                // The access key path forces production. The unit fallback then leaves the
                // environment alone, and only the recipient manifestation branch below can still
                // change it.
                this.AmbienteEmissao = Ambiente.Producao;
            }

            // The same IBGE check as the other paths. sUf is only used in the message here.
            if (oEstado.CodigoIBGE == null || oEstado.CodigoIBGE == 0)
                throw new Exception(string.Format("Código do IBGE da Estado {0} não informado.", sUf));

            #region "Parâmetros da Manifestação do Destinatário têm prioridade no Ambiente de Emissão"
            // For recipient manifestation the branch parameter decides the environment, overriding
            // both the access key default and the unit fallback.
            if (pTipodocumento == TipoDocumento.ManifestacaoDestinatario)
            {
                Types.Filial_Parametro _filial_Parametro = Filial_Parametro.Select(conexao, pGrupo, pEmpresa, pFilial, (int)pTipodocumento);

                if (!_filial_Parametro.HasRow)
                    throw new Exception(string.Format("Parâmetros da Filial {0} não foram informados.", pFilial));

                if (!_filial_Parametro.EmitirManifestacaoDestinatario.HasValue)
                    throw new Exception(string.Format("Tipo de documento {0} não configurado para Manifestação de Destinatário .", TipoDocumento));

                // Only the values 1 and 2 are accepted. Anything else throws before the value is
                // converted with EnumHelper.
                if (!_filial_Parametro.EmitirManifestacaoDestinatario.Value.In(1, 2))
                    throw new Exception(string.Format("Valor \"{0}\" é inválido para o campo Ambiente de Emissão, dos Parâmetros de Filial.", _filial_Parametro.EmitirManifestacaoDestinatario.Value));

                this.AmbienteEmissao = (Ambiente)EnumHelper.EnumValueOf<Ambiente>(_filial_Parametro.EmitirManifestacaoDestinatario.Value);
            }

            #endregion

            // The parameter row is keyed by the abbreviation resolved above, the document type and
            // the service.
            Types.Estado_ParametroDocumentoEletronico oEstado_ParametroDocumentoEletronico = Estado_ParametroDocumentoEletronico.Select(
                conexao, "BRA", sUf, (int)pTipodocumento, (int)pServicoDocumentoEletronico);
            if (!oEstado_ParametroDocumentoEletronico.HasRow)
                throw new Exception(string.Format("Não foi possível obter a URL do WebService pois os Parâmetros de Documento Eletrônico da UF {0} ", sUf));
            string sPastaTipoDocumentoEletronico = DocumentoEletronicoLote.SiglaDocumento(pTipodocumento);
            this.Grupo = pGrupo;
            this.Empresa = pEmpresa;
            this.Filial = pFilial;
            this.Unidade = pUnidade;
            this.CodigoIBGEEstado = oEstado.CodigoIBGE.Value;
            this.UF = oEstado.Sigla;
            this.Versao = oEstado_ParametroDocumentoEletronico.VersaoLayout;
            this.VersaoProjeto = Estado_ParametroDocumentoEletronico.VersaoLayout(conexao, sUf, pTipodocumento);
            this.ServicoDocumentoEletronico = pServicoDocumentoEletronico;
            this.TipoDocumento = pTipodocumento;

            this.DiretorioSchema = Path.Combine(OpenAccess.Ambiente.AppDirectory.FullName, "DrateVioVirtual2", sPastaTipoDocumentoEletronico, "Schema");

            // AmbienteEmissao has been set by now if an access key or manifestation applied.
            // Otherwise the unit parameters may fill it.
            CarregarConfiguracaoEmpresa(pGrupo, pEmpresa);
            CarregarConfiguracaoUnidade(this.Grupo, this.Empresa, this.Filial, this.Unidade, this.TipoDocumento);
            CarregarEstadoConfiguracao("BRA", this.UF);

            // A non-empty contingency service argument overrides the unit's contingency code and
            // modality when choosing the URL.
            if (!string.IsNullOrEmpty(pServicoVirtualContingencia))
            {
                if (TipoDocumento == TipoDocumento.ConhecimentoEletronico || TipoDocumento == TipoDocumento.NotaFiscalEletronicaSaida)
                {
                    // The value "00" keeps the state URL instead of querying a contingency
                    // service.
                    if (pServicoVirtualContingencia == "00")
                    {
                        this.UrlWebService = this.AmbienteEmissao == Ambiente.Producao ? oEstado_ParametroDocumentoEletronico.URLWebServiceDocumentoEletronicoProducao : oEstado_ParametroDocumentoEletronico.URLWebServiceDocumentoEletronicoHomologacao;
                    }
                    else
                    {
                        // Any other code is stored and used directly as the contingency service
                        // key, without reading a contingency record.
                        this.ServicoVirtualContigencia = pServicoVirtualContingencia;
                        using (ServicoVirtualContingencia_Servico oServicoContingencia = new ServicoVirtualContingencia_Servico(conexao))
                        {
                            Types.ServicoVirtualContingencia_Servico oUrlServico = oServicoContingencia.AddColumn(Columns.ServicoVirtualContingencia_Servico.URLWebServiceDocumentoEletronicoHomologacao)
                                                                                                        .AddColumn(Columns.ServicoVirtualContingencia_Servico.URLWebServiceDocumentoEletronicoProducao)
                                                                                                        .Select(pServicoVirtualContingencia, (int)pTipodocumento, (int)pServicoDocumentoEletronico);
                            // Example: code "A" in homologation reads service A's URL row for this
                            // type and service and keeps its homologation URL.
                            this.UrlWebService = this.AmbienteEmissao == Ambiente.Producao ? oUrlServico.URLWebServiceDocumentoEletronicoProducao : oUrlServico.URLWebServiceDocumentoEletronicoHomologacao;
                        }
                        if (string.IsNullOrEmpty(this.UrlWebService))
                        {
                            conexao.WriteLineLog("Não foi possível obter, url do webservice de contingência SVC.", TipoMensagemLog.Informacao);
                            throw new Exception("Não foi possível obter, url do webservice de contingência SVC.");
                        }
                    }
                }
                else
                {
                    this.UrlWebService = this.AmbienteEmissao == Ambiente.Producao ? oEstado_ParametroDocumentoEletronico.URLWebServiceDocumentoEletronicoProducao : oEstado_ParametroDocumentoEletronico.URLWebServiceDocumentoEletronicoHomologacao;
                }
            }
            else
            {
                //Se for contingência SVC irá pegar url do webservice ref ao svc correspondente do doc. eletrônico.
                if (Contingencia == (int)ContingenciaDocumentoEletronico.SERVICO_VIRTUAL_CONTINGENCIA && ModalidadeContingencia == (int)ModalidadeContingenciaDocumento.SVC)
                {
                    if (TipoDocumento == TipoDocumento.ConhecimentoEletronico || TipoDocumento == TipoDocumento.NotaFiscalEletronicaSaida)
                    {
                        using (DocumentoEletronicoContingencia oDocumentoEletronicoContingencia = new DocumentoEletronicoContingencia(conexao))
                        {
                            // Without an explicit service, the contingency record is matched
                            // against today's date, because there is no batch creation date on
                            // this path.
                            Types.DocumentoEletronicoContingencia oParametrosContingencia = oDocumentoEletronicoContingencia
                                .AddColumn(Columns.DocumentoEletronicoContingencia.ServicoVirtualContingencia)
                                .Select(pGrupo, pEmpresa, Filial, (int)pTipodocumento, Convert.ToDateTime(DateTime.Today));
                            using (ServicoVirtualContingencia_Servico oServicoContingencia = new ServicoVirtualContingencia_Servico(conexao))
                            {
                                Types.ServicoVirtualContingencia_Servico oUrlServico = oServicoContingencia.AddColumn(Columns.ServicoVirtualContingencia_Servico.URLWebServiceDocumentoEletronicoHomologacao)
                                                                                                            .AddColumn(Columns.ServicoVirtualContingencia_Servico.URLWebServiceDocumentoEletronicoProducao)
                                                                                                            .Select(oParametrosContingencia.ServicoVirtualContingencia, (int)pTipodocumento, (int)pServicoDocumentoEletronico);
                                this.UrlWebService = this.AmbienteEmissao == Ambiente.Producao ? oUrlServico.URLWebServiceDocumentoEletronicoProducao : oUrlServico.URLWebServiceDocumentoEletronicoHomologacao;
                            }
                        }
                        if (string.IsNullOrEmpty(this.UrlWebService))
                        {
                            conexao.WriteLineLog("Não foi possível obter, url do webservice de contingência SVC.", TipoMensagemLog.Informacao);
                            throw new Exception("Não foi possível obter, url do webservice de contingência SVC.");
                        }
                    }
                    else
                    {
                        this.UrlWebService = this.AmbienteEmissao == Ambiente.Producao ? oEstado_ParametroDocumentoEletronico.URLWebServiceDocumentoEletronicoProducao : oEstado_ParametroDocumentoEletronico.URLWebServiceDocumentoEletronicoHomologacao;
                    }
                }
                else
                {
                    this.UrlWebService = this.AmbienteEmissao == Ambiente.Producao ? oEstado_ParametroDocumentoEletronico.URLWebServiceDocumentoEletronicoProducao : oEstado_ParametroDocumentoEletronico.URLWebServiceDocumentoEletronicoHomologacao;
                }
            }

            this.carregado = true;
        }

        #region IConfiguracao Members

        /// <summary>
        /// Explicit interface members that read and write the same inherited values the load
        /// methods assign through this. Values seen through IConfiguracao and through the class
        /// therefore always agree.
        /// </summary>
        DrateVio.Virtual.Types.Enums.Ambiente IConfiguracao.AmbienteEmissao
        {
            get
            {
                return base.AmbienteEmissao;
            }
            set
            {
                base.AmbienteEmissao = value;
            }
        }

        /// <summary>
        /// Returns whatever URL the last load selected. It is null or empty until a load sets it.
        /// </summary>
        string IConfiguracao.UrlWebService
        {
            get
            {
                return base.UrlWebService;
            }
            set
            {
                base.UrlWebService = value;
            }
        }

        /// <summary>
        /// Exposes the layout version taken from the state parameter row, not VersaoProjeto.
        /// </summary>
        string IConfiguracao.Versao
        {
            get
            {
                return base.Versao;
            }
            set
            {
                base.Versao = value;
            }
        }

        /// <summary>
        /// Exposes the serial read from the company configuration.
        /// </summary>
        string IConfiguracao.SerialCertificadoDigital
        {
            get
            {
                return base.SerialCertificadoDigital;
            }
            set
            {
                base.SerialCertificadoDigital = value;
            }
        }

        /// <summary>
        /// Builds a configuration from an access key. The two characters at offset 20 pick which
        /// table the key is searched in, and the matching record supplies group, company and
        /// branch. Loading then uses the five-argument Carregar with the distribution service for
        /// that type. Keys shorter than 22 characters make Substring throw.
        /// </summary>
        public static IConfiguracao CriarConfiguracaoPadrao(PelvivioConnection pConexao, string pChaveAcesso)
        {
            Configuracao oConfiguracao = new Configuracao(pConexao);

            // Example: for a key whose characters 20 and 21 are "57", the Conhecimento table is
            // searched and the CT-e distribution service is used.
            string modelo = pChaveAcesso.Substring(20, 2);

            switch (modelo)
            {
                case "55":
                    // The branch-based load uses unit 1 and takes the state from that branch, not
                    // from the key.
                    Types.NotaFiscalSaida oNotaFiscalSaida = new NotaFiscalSaida(pConexao).AddColumn(Columns.NotaFiscalSaida.Grupo)
                                                                                          .AddColumn(Columns.NotaFiscalSaida.Empresa)
                                                                                          .AddColumn(Columns.NotaFiscalSaida.Filial)
                                                                                          .SelectByChaveAcesso(pChaveAcesso);
                    oConfiguracao.Carregar(TipoDocumento.NotaFiscalEletronicaSaida, oNotaFiscalSaida.Grupo, oNotaFiscalSaida.Empresa, oNotaFiscalSaida.Filial, ServicoDocumentoEletronico.DrateVio_Virtual_NFe_Distribuicao);
                    break;

                case "57":
                    Types.Conhecimento oConhecimento = new Conhecimento(pConexao).AddColumn(Columns.Conhecimento.Grupo)
                                                                                 .AddColumn(Columns.Conhecimento.Empresa)
                                                                                 .AddColumn(Columns.Conhecimento.Filial)
                                                                                 .SelectByChaveAcesso(pChaveAcesso);
                    oConfiguracao.Carregar(TipoDocumento.ConhecimentoEletronico, oConhecimento.Grupo, oConhecimento.Empresa, oConhecimento.Filial, ServicoDocumentoEletronico.DrateVio_Virtual_CTe_Distribuicao);
                    break;

                case "58":
                    Types.ManifestoEletronico oManifesto = new ManifestoEletronico(pConexao).AddColumn(Columns.ManifestoEletronico.Grupo)
                                                                                            .AddColumn(Columns.ManifestoEletronico.Empresa)
                                                                                            .AddColumn(Columns.ManifestoEletronico.Filial)
                                                                                            .SelectByChaveAcesso(pChaveAcesso);
                    oConfiguracao.Carregar(TipoDocumento.ManifestoEletronico, oManifesto.Grupo, oManifesto.Empresa, oManifesto.Filial, ServicoDocumentoEletronico.DrateVio_Virtual_MDFe_Distribuicao);
                    break;

                // Any other value is rejected before any load runs.
                default:
                    throw new NotImplementedException(string.Format("Modelo de Documento {0} não homologado no metodo [PegarConfiguracao] da Classe [Services.DrateVioVirtual2.Configuracao].", modelo));
            }

            return oConfiguracao;
        }

        /// <summary>
        /// Builds a configuration for an existing batch. It maps NF-e, CT-e and MDF-e to their
        /// distribution service and delegates to the batch-based Carregar. Other types, including
        /// RegistroEvento, throw NotImplementedException before any query runs.
        /// </summary>
        public static IConfiguracao CriarConfiguracaoPadrao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pUF, TipoDocumento pTipoDocumento, long pNumeroLote)
        {
            Configuracao oConfiguracao = new Configuracao(pConexao);

            ServicoDocumentoEletronico oServicoDocEletronico;

            switch (pTipoDocumento)
            {
                case TipoDocumento.NotaFiscalEletronicaSaida:
                    oServicoDocEletronico = ServicoDocumentoEletronico.DrateVio_Virtual_NFe_Distribuicao;
                    break;

                case TipoDocumento.ConhecimentoEletronico:
                    oServicoDocEletronico = ServicoDocumentoEletronico.DrateVio_Virtual_CTe_Distribuicao;
                    break;

                case TipoDocumento.ManifestoEletronico:
                    oServicoDocEletronico = ServicoDocumentoEletronico.DrateVio_Virtual_MDFe_Distribuicao;
                    break;

                // The message shows the numeric value of the type because of the int cast.
                default:
                    throw new NotImplementedException(string.Format("Tipo de Documento {0} não homologado no metodo [PegarConfiguracao] da Classe [Services.DrateVioVirtual2.Configuracao].", (int)pTipoDocumento));
            }

            // Exceptions from the batch load propagate to the caller, so a factory result is only
            // returned after a complete load.
            oConfiguracao.Carregar(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, oServicoDocEletronico);
            return oConfiguracao;
        }

        #endregion
        
    }
}
