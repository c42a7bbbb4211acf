using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Types.SolriRa.Enums;
namespace DrateVio.Virtual.BLL.SolriRa
{
    // Inside the namespace: the business classes BLL.TipoDocumento and BLL.Veiculo would otherwise
    // hide these types.
    using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;
    using Veiculo = DrateVio.Virtual.Types.SolriRa.Veiculo;

    /// <summary>
    /// Risk management: the trip documents to send to the risk managers (the manifests a user
    /// marked or one by its key, or a risk record), their integration settings, the trip and
    /// cancellation files of Apisul's SMP service built from the database, and what the managers'
    /// answers write back (the manifest's or the record's SMP number and status).
    /// </summary>
    public class SolriRa : BaseBLL
    {
        public SolriRa(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The manifests the user marked to send to their risk manager, by key, with the manager and layout.</summary>
        public List<DUVResumido> CarregaManifestosMarcadosPK(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario)
        {
            return new DAL.SolriRa.SolriRa(Conexao).CarregaDocumentosMarcadosPK(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario);
        }

        /// <summary>The manifest of the key, when it has a risk manager and documents to send (else an empty list).</summary>
        public List<DUVResumido> CarregaManifestoPK(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return new DAL.SolriRa.SolriRa(Conexao).CarregaDocumentoPK(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>The risk record: its origin document, manager, layout and send status.</summary>
        public DUVResumido CarregarGerenciamentoRisco(long pSequenciaGR)
        {
            return new DAL.SolriRa.SolriRa(Conexao).CarregarGerenciamentoRisco(pSequenciaGR);
        }

        /// <summary>
        /// The trip of the manifest: with <paramref name="pModeloIntegracao"/>, as Apisul's SMP 2.0
        /// request (its SMP, with points, drivers and vehicles); else the manifest as its trip file
        /// is built from it (null when the key names none).
        /// </summary>
        public DUV CarregaViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, bool pModeloIntegracao)
        {
            DAL.SolriRa.SolriRa dal = new DAL.SolriRa.SolriRa(Conexao);
            return pModeloIntegracao
                ? dal.CarregaDocViagem200(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero)
                : dal.CarregarDocumento(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>The SMP number and year the manifest's trip got (SMP 2.0), to cancel it.</summary>
        public CancelaSMPModeloIntegracao CarregaDocCancelamento200(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return new DAL.SolriRa.SolriRa(Conexao).CarregaDocCancelamento200(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>The SMP number and year the risk record's trip got (SMP 2.0), to cancel it.</summary>
        public CancelaSMPModeloIntegracao CarregaDocCancelamento200(long pSequenciaGR)
        {
            return new DAL.SolriRa.SolriRa(Conexao).CarregaDocCancelamento200(pSequenciaGR);
        }

        /// <summary>The vehicle of the plate as it is registered with the risk manager (HasRow false when unknown).</summary>
        public Veiculo CarregaVeiculo(string pPlacaVeiculo)
        {
            return new DAL.SolriRa.SolriRa(Conexao).CarregaVeiculo(pPlacaVeiculo);
        }

        /// <summary>The integration settings (manager, layout, environment, login and URL) of the trip document of the key.</summary>
        public static Configuracao ObterConfiguracao(PelvivioConnection pConexao, TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade,
                                                     int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return new DAL.SolriRa.SolriRa(pConexao).ObterConfiguracao(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>The integration settings of the risk record.</summary>
        public static Configuracao ObterConfiguracao(PelvivioConnection pConexao, long pSequenciaGR)
        {
            return new DAL.SolriRa.SolriRa(pConexao).ObterConfiguracao(pSequenciaGR);
        }

        /// <summary>Keeps the SMP number the manager gave the document's trip and takes off the user's mark.</summary>
        public static void ConfirmarEnvioArquivo(PelvivioConnection pConexao, TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade,
                                                 int pDiferenciadorNumero, int pSerie, int pNumero, string pNumeroGerenciadoraRisco)
        {
            new DAL.SolriRa.SolriRa(pConexao).ConfirmarEnvioArquivo(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pNumeroGerenciadoraRisco);
        }

        /// <summary>Keeps the SMP number and year (SMP 2.0) on the manifest and takes off the user's mark.</summary>
        public static void RetornoInsereSMP200(PelvivioConnection pConexao, int pNumeroSMP, int pAnoSMP, int pGrupo, int pEmpresa, int pFilial, int pUnidade,
                                               int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            new DAL.SolriRa.SolriRa(pConexao).RetornoInsereSMP200(pNumeroSMP, pAnoSMP, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>Writes the manager's answer on the risk record: its status, message and what the manager gave it.</summary>
        public static void GravarRetornoGerenciadoraRisco(PelvivioConnection pConexao, long pSequenciaGR, string pNumeroGerenciadoraRisco, int pAnoSMP,
                                                          SituacaoEnvioGR pSituacaoEnvioGR, string pMensagem, string pCodigoProcedimentoEmbarque = "", string pNumeroControleInterno = "")
        {
            new DAL.SolriRa.SolriRa(pConexao).GravarRetornoGerenciadoraRisco(pSequenciaGR, pNumeroGerenciadoraRisco, pAnoSMP, pSituacaoEnvioGR, pMensagem ?? "",
                                                                             pCodigoProcedimentoEmbarque, pNumeroControleInterno);
        }

        #region Arquivos da Apisul

        /// <summary>
        /// The trip file of Apisul's SMP service (objSMP, one VIAGEM) for the manifest of the key:
        /// services, carrier, truck, trailers and tracker, where it leaves from and goes to, dates,
        /// driver and, one CARGA each, the documents it carries. The batch's log lists what is
        /// missing (empty when the file is complete); the file is built as far as the data go.
        /// </summary>
        public static Types.LoteExportacaoEdi GeraArquivoViagem(PelvivioConnection pConexao, int pEdiExportacao, out string pXml, GerenciadoraRisco pGerenciadoraRisco,
                                                                TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero,
                                                                int pSerie, int pNumero, int pCodigoCliente)
        {
            Types.LoteExportacaoEdi lote = NovoLote(pGrupo, pEmpresa, pEdiExportacao);
            pXml = null;
            string documento = Complemento(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            if (pGerenciadoraRisco != GerenciadoraRisco.Apisul)
            {
                Registrar(lote, string.Format("Gerenciadora de risco {0} não possui arquivo de viagem.", pGerenciadoraRisco), documento);
                return lote;
            }

            DUV duv = new SolriRa(pConexao).CarregaViagem(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, false);
            if (duv == null)
            {
                Registrar(lote, "Documento não encontrado.", documento);
                return lote;
            }

            if (pCodigoCliente <= 0)
                Registrar(lote, "Código do cliente na Apisul não informado na configuração da empresa.", documento);
            if (string.IsNullOrWhiteSpace(duv.PlacaVeiculo))
                Registrar(lote, "Placa do veículo (cavalo) não informada no manifesto.", documento);
            if (duv.Motorista == null || string.IsNullOrWhiteSpace(duv.Motorista.Codigo))
                Registrar(lote, "Motorista não informado ou não cadastrado no manifesto.", documento);
            if (string.IsNullOrWhiteSpace(duv.CidadeOrigem) || string.IsNullOrWhiteSpace(duv.UfOrigem))
                Registrar(lote, "Cidade de origem da viagem não informada no manifesto.", documento);
            if (string.IsNullOrWhiteSpace(duv.CidadeDestino) || string.IsNullOrWhiteSpace(duv.UfDestino))
                Registrar(lote, "Cidade de destino da viagem não informada no manifesto.", documento);
            if (!duv.DtSaida.HasValue)
                Registrar(lote, "Data de saída não informada no manifesto.", documento);
            if (duv.Composicao.Count == 0)
                Registrar(lote, "O manifesto não possui conhecimentos ou coletas a enviar.", documento);

            Types.Cadastro motorista = duv.Motorista ?? new Types.Cadastro();
            List<XElement> cargas = new List<XElement>();
            foreach (DUVComposicao item in duv.Composicao)
            {
                string complemento = Complemento(item.TipoDocumento, item.GrupoDocumento, item.EmpresaDocumento, item.FilialDocumento, item.UnidadeDocumento,
                                                 item.DiferenciadorNumeroDocumento, item.SerieDocumento, item.NumeroSequenciaDocumento);
                Types.Cadastro remetente = item.Remetente ?? new Types.Cadastro();
                if (string.IsNullOrWhiteSpace(remetente.Codigo))
                    Registrar(lote, "Remetente não informado ou não cadastrado.", complemento);
                if (item.ValorMercadoria <= 0)
                    Registrar(lote, "Valor da mercadoria não informado.", complemento);
                if (string.IsNullOrWhiteSpace(item.EnderecoDestino.Cidade))
                    Registrar(lote, "Cidade de entrega não informada.", complemento);

                cargas.Add(Elemento("CARGA",
                    item.CodigoProjetoApisul > 0 ? Elemento("CD_PROJETO_CARGA", item.CodigoProjetoApisul) : null,
                    Elemento("DS_MERCADORIA_CARGA", item.NomeMercadoriaApisul),
                    Elemento("DS_DOCUMENTO_CARGA", item.NumeroSequenciaDocumento.ToString()),
                    Elemento("NU_VALOR_CARGA", XmlConvert.ToString(item.ValorMercadoria)),
                    Elemento("NU_PESO_CARGA", "0"),
                    Elemento("DS_REMETENTE", remetente.RazaoSocial),
                    Elemento("NU_CNPJ_REMETENTE", remetente.Codigo),
                    Elemento("DS_CIDADE_CARGA", item.EnderecoOrigem.Cidade),
                    Elemento("DS_UF_CIDADE_CARGA", item.EnderecoOrigem.UF),
                    Elemento("DS_PAIS_CIDADE_CARGA", item.EnderecoOrigem.Pais),
                    Elemento("NU_CNPJ_CARGA", item.FilialCnpj),
                    Elemento("DS_APELIDO_LOCAL_CARGA", item.FilialApelido),
                    Elemento("DS_CIDADE_DESCARGA", item.EnderecoDestino.Cidade),
                    Elemento("DS_UF_CIDADE_DESCARGA", item.EnderecoDestino.UF),
                    Elemento("DS_PAIS_CIDADE_DESCARGA", item.EnderecoDestino.Pais),
                    Elemento("DS_CEP_DESCARGA", item.EnderecoDestino.CEP),
                    Elemento("DS_LOCAL_DESCARGA", item.EnderecoDestino.Nome),
                    Elemento("NU_CNPJ_DESCARGA", item.FilialDestinoCnpj),
                    Elemento("DS_ENDERECO_DESCARGA", item.EnderecoDestino.Endereco),
                    item.EnderecoDestino.Numero > 0 ? Elemento("DS_ENDERECONUM_DESCARGA", item.EnderecoDestino.Numero.ToString()) : null));
            }

            XElement viagem = Elemento("VIAGEM",
                Elemento("FL_OPERACAO", "I"),
                Elemento("NU_SMP", "0"),
                Elemento("NU_ANO", "0"),
                Elemento("CD_CLIENTE", pCodigoCliente),
                Elemento("DS_SOLICITANTE", duv.NomeUsuarioSolicitante),
                Elemento("CD_TRANSPORTADORA", duv.Apisul.CodigoTransportadora.GetValueOrDefault()),
                Elemento("NU_CNPJ_TRANSPORTADORA", duv.CnpjTransportadora),
                Elemento("FL_SERVICO_MONITORAMENTO", SimNao(duv.Apisul.UtilizaServicoMonitoramento == 1)),
                Elemento("FL_SERVICO_MULTIROTAS", SimNao(false)),
                Elemento("FL_SERVICO_TRANSPONDER", SimNao(duv.Apisul.UtilizaServicoTransponder == 1)),
                Elemento("FL_SERVICO_TELEMONITORAMENTO", SimNao(duv.Apisul.UtilizaServicoTeleMonitoramento == 1)),
                Elemento("MINUTO_TELEMONITORAMENTO", duv.Apisul.QuantidadeMinutosTeleMonitoramento),
                Elemento("DS_DOC_CONTROLE", DocumentoControle(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero)),
                Elemento("DS_MANIFESTO", pNumero.ToString()),
                Elemento("DS_OBSERVACAO", duv.Observacao),
                Elemento("DS_PLACA_CAVALO", duv.PlacaVeiculo),
                Elemento("FL_ENVIO_ALVOS", SimNao(duv.Apisul.UtilizaInbound)),
                Elemento("DS_PERFIL_CAVALO", PerfilCavalo(lote, duv, documento)),
                Elemento("DS_PLACA_CARRETA", duv.PlacaCarreta1),
                Elemento("DS_PLACA_BITREM", duv.PlacaCarreta2),
                Elemento("CD_FABRICANTE_RASTREADOR", duv.Apisul.CodigoFabricanteRastreador),
                Elemento("DS_NU_RASTREADOR", Convert.ToString(duv.NumeroRastreador)),
                Elemento("DS_CIDADE_SAIDA", duv.CidadeOrigem),
                Elemento("DS_UF_CIDADE_SAIDA", duv.UfOrigem),
                Elemento("DS_PAIS_CIDADE_SAIDA", duv.PaisOrigem),
                Elemento("DS_CEP_SAIDA", duv.UnidadeCEP),
                Elemento("DS_LOCAL_SAIDA", duv.UnidadeDescricao),
                Elemento("NU_CNPJ_SAIDA", duv.FilialCnpj),
                Elemento("DS_APELIDO_LOCAL_SAIDA", duv.FilialApelido),
                Elemento("DS_ENDERECO_SAIDA", duv.UnidadeEndereco),
                duv.UnidadeNumeroEndereco > 0 ? Elemento("DS_ENDERECONUM_SAIDA", duv.UnidadeNumeroEndereco.ToString()) : null,
                duv.UnidadeLatitude != 0 ? Elemento("NUM_LATITUDE_LOCAL_SAIDA", XmlConvert.ToString(duv.UnidadeLatitude)) : null,
                duv.UnidadeLongitude != 0 ? Elemento("NUM_LONGITUDE_LOCAL_SAIDA", XmlConvert.ToString(duv.UnidadeLongitude)) : null,
                Elemento("DS_CIDADE_CHEGADA", duv.CidadeDestino),
                Elemento("DS_UF_CIDADE_CHEGADA", duv.UfDestino),
                Elemento("DS_PAIS_CIDADE_CHEGADA", duv.PaisDestino),
                Elemento("NU_CNPJ_CHEGADA", duv.FilialDestinoCnpj),
                Elemento("DS_TIPO_ROTA", ((int)duv.Apisul.TipoRota).ToString()),
                duv.DtSaida.HasValue ? Elemento("DS_DATA_VIAGEM", duv.DtSaida.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)) : null,
                duv.DtSaida.HasValue ? Elemento("DS_HORA_VIAGEM", duv.DtSaida.Value.ToString("HH:mm", CultureInfo.InvariantCulture)) : null,
                duv.DtPrevisaoChegada.HasValue ? Elemento("DS_DATA_FIM_VIAGEM", duv.DtPrevisaoChegada.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)) : null,
                duv.DtPrevisaoChegada.HasValue ? Elemento("DS_HORA_FIM_VIAGEM", duv.DtPrevisaoChegada.Value.ToString("HH:mm", CultureInfo.InvariantCulture)) : null,
                Elemento("MOTORISTAS", Elemento("MOTORISTA",
                    Elemento("NU_CPF_MOTORISTA", motorista.Codigo),
                    Elemento("NU_TELEFONE_MOTORISTA", (motorista.DddCelular ?? "") + (motorista.CelularSemDdd ?? "")),
                    Elemento("DS_NOME_MOTORISTA", motorista.RazaoSocial),
                    Elemento("DS_PAIS_MOTORISTA", motorista.Pais))),
                Elemento("CARGAS", cargas.ToArray()));

            pXml = new XElement("objSMP", Elemento("VIAGENS", viagem)).ToString();
            return lote;
        }

        /// <summary>
        /// The cancellation file of Apisul's SMP service (objCancel, one VIAGEM) for the trip of the
        /// document of the key: the SMP number and year the manager gave it (the manifest's, else
        /// its risk record's) and its control document.
        /// </summary>
        public static Types.LoteExportacaoEdi GeraArquivoCancelamento(PelvivioConnection pConexao, int pEdiExportacao, out string pXml, GerenciadoraRisco pGerenciadoraRisco,
                                                                      TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero,
                                                                      int pSerie, int pNumero, int pCodigoCliente)
        {
            Types.LoteExportacaoEdi lote = NovoLote(pGrupo, pEmpresa, pEdiExportacao);
            pXml = null;
            string documento = Complemento(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            if (pGerenciadoraRisco != GerenciadoraRisco.Apisul)
            {
                Registrar(lote, string.Format("Gerenciadora de risco {0} não possui arquivo de cancelamento.", pGerenciadoraRisco), documento);
                return lote;
            }

            CancelaSMPModeloIntegracao smp = new DAL.SolriRa.SolriRa(pConexao).CarregarNumeroGerenciadoraRisco(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            if (smp.NumeroSMP <= 0)
                Registrar(lote, "Número da SMP da gerenciadora de risco não encontrado para o documento.", documento);
            if (pCodigoCliente <= 0)
                Registrar(lote, "Código do cliente na Apisul não informado na configuração da empresa.", documento);

            pXml = new XElement("objCancel", Elemento("VIAGENS", Elemento("VIAGEM",
                Elemento("NU_SMP", smp.NumeroSMP),
                Elemento("NU_ANO", smp.AnoSMP),
                Elemento("DS_DOC_CONTROLE", DocumentoControle(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero))))).ToString();
            return lote;
        }

        /// <summary>The trip's control document at the manager: the manifest's key, its parts side by side (as the SMP 2.0 request has it).</summary>
        private static string DocumentoControle(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return string.Concat(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>The truck's profile: own fleet (tipofrota 1), aggregated (2) or third party's (3).</summary>
        private static string PerfilCavalo(Types.LoteExportacaoEdi pLote, DUV pDUV, string pDocumento)
        {
            switch ((int)pDUV.TipoFrotaVeiculo)
            {
                case 1: return "FROTA";
                case 2: return "AGREGADO";
                case 3: return "TERCEIRO";
            }
            if (!string.IsNullOrWhiteSpace(pDUV.PlacaVeiculo))
                Registrar(pLote, "Tipo de frota do veículo (cavalo) não informado no cadastro.", string.Format("{0}, placa {1}", pDocumento, pDUV.PlacaVeiculo));
            return "FROTA";
        }

        private static string SimNao(bool pValor)
        {
            return pValor ? "S" : "N";
        }

        private static Types.LoteExportacaoEdi NovoLote(int pGrupo, int pEmpresa, int pEdiExportacao)
        {
            return new Types.LoteExportacaoEdi { Grupo = pGrupo, Empresa = pEmpresa, EdiExportacao = pEdiExportacao, DtInc = DateTime.Now };
        }

        /// <summary>Adds a line to the batch's log: what is missing and about which document.</summary>
        private static void Registrar(Types.LoteExportacaoEdi pLote, string pDescricao, string pComplemento)
        {
            pLote.ChildLog.Add(new Types.LoteExportacaoEdi_Log
            {
                Grupo = pLote.Grupo,
                Empresa = pLote.Empresa,
                SequenciaLog = pLote.ChildLog.Count + 1,
                Descricao = pDescricao,
                Complemento = pComplemento,
                Mensagem = pDescricao + " " + pComplemento
            });
        }

        private static string Complemento(TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return string.Format("({0} {1}/{2}/{3}/{4}/{5}/{6}/{7})", (int)pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>An element with its content, or null (left out) when it has none.</summary>
        private static XElement Elemento(string pNome, params object[] pConteudo)
        {
            object[] conteudo = pConteudo.Where(c => c != null && !(c is string && string.IsNullOrWhiteSpace((string)c))).ToArray();
            if (conteudo.Length == 0)
                return null;
            return new XElement(pNome, conteudo.Select(c => c is string ? ((string)c).Trim() : c).ToArray());
        }

        #endregion
    }
}
