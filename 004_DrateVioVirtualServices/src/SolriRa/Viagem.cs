/*
 * Sends freight documents and risk-management records, loaded through BLL.SolriRa.SolriRa, to an
 * integration chosen by GerenciadoraRisco. For ApisulRisk the choice also depends on VersaoLayout:
 * VersaoCarga goes to Apisul and VersaoAntiga to Apisul200. The Opentech value goes to a SOAP
 * service on the local machine or gets a not-homologated reply, depending on the method. AngelLira
 * is handled only on the sequence-based paths. Every send and cancel method catches exceptions and
 * reports them as NaoOK entries instead of throwing. All helper objects share the
 * PelvivioConnection given to the constructor.
 */
using DrateVio.Virtual.BLL.SolriRa;
using DrateVio.Virtual.OpenAccess;
using SolriRaOLD = DrateVio.Virtual.Services.WS.SolriRa.OpentechPelvivioOLD.SolriRa;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.SolriRa;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DrateVio.Virtual.Types.SolriRa.Enums;
using Enums = DrateVio.Virtual.Types.SolriRa.Enums;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.SolriRa
{
    /// <summary>
    /// Sends each document to a risk provider chosen by GerenciadoraRisco and VersaoLayout.
    /// Failures, including exceptions, come back as RetornoWSDrateVio entries and are not thrown to
    /// the caller.
    /// </summary>
    public class Viagem
    {
        /// <summary>
        /// Passed to every BLL and integration object these methods create; this class never opens
        /// or closes it.
        /// </summary>
        private PelvivioConnection pelvivioConnection;

        public Viagem(PelvivioConnection pConexao)
        {
            this.pelvivioConnection = pConexao;
        }

        /// <summary>
        /// Loads the manifests marked by the given user in this group, company, branch and unit,
        /// and sends them as one batch. The branches are exclusive and checked in a fixed order.
        /// Any Opentech record sends the whole call to the legacy service, even if ApisulRisk
        /// records are also marked. Otherwise VersaoCarga records take precedence, so a mix of
        /// VersaoCarga and VersaoAntiga sends only the VersaoCarga ones in this call.
        /// </summary>
        public List<RetornoWSDrateVio> EnviarDocumentosMarcados(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario)
        {
            List<RetornoWSDrateVio> retornoWS = new List<RetornoWSDrateVio>();
            List<DUVResumido> gerenciadorMarcado = new List<DUVResumido>();

            try
            {
                gerenciadorMarcado = new BLL.SolriRa.SolriRa(pelvivioConnection).CarregaManifestosMarcadosPK(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario);

                // Both ApisulRisk subsets are computed before branching. Records with any other
                // provider, such as AngelLira, or another layout fall into neither subset.
                List<DUVResumido> gerenciadorMarcadoNovaCarga = gerenciadorMarcado.Where(x => x.GerenciadoraRisco == Enums.GerenciadoraRisco.ApisulRisk && x.VersaoLayout == Enums.VersaoLayout.VersaoCarga).ToList();
                List<DUVResumido> gerenciadorMarcadoAntigoApisul = gerenciadorMarcado.Where(x => x.GerenciadoraRisco == Enums.GerenciadoraRisco.ApisulRisk && x.VersaoLayout == Enums.VersaoLayout.VersaoAntiga).ToList();

                if (gerenciadorMarcado.Where(x => x.GerenciadoraRisco == Enums.GerenciadoraRisco.Opentech).ToList().Count > 0)
                {
                    SolriRaOLD ws = new SolriRaOLD();
                    ws.Url = string.Format("http://{0}/SolriRa/SolriRa.asmx", System.Environment.MachineName);

                    // The legacy service receives the same user and location arguments and reloads
                    // the marked documents itself. Its returned text becomes Mensagem, with
                    // SituacaoEnvio set to NaoOK.
                    retornoWS.Add(new RetornoWSDrateVio()
                    {
                        Grupo = pGrupo,
                        Empresa = pEmpresa,
                        Filial = pFilial,
                        Unidade = pUnidade,
                        SituacaoEnvio = SituacaoEnvio.NaoOK,
                        Mensagem = ws.EnviarDocumentos(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario)
                    });

                    return retornoWS;
                }
                else if (gerenciadorMarcadoNovaCarga.Count > 0)
                {
                    Apisul ApisulRisk = new Apisul(pelvivioConnection);

                    List<RetornoWSDrateVio> apisulRiskWSDrateVio = ApisulRisk.EnviarViagens(gerenciadorMarcadoNovaCarga);

                    retornoWS.AddRange(apisulRiskWSDrateVio);
                }
                else if (gerenciadorMarcadoAntigoApisul.Count > 0)
                {
                    Apisul200 minerva = new Apisul200(pelvivioConnection);

                    List<RetornoWSDrateVio> minervaWSDrateVio = minerva.EnviarViagem(gerenciadorMarcadoAntigoApisul);

                    retornoWS.AddRange(minervaWSDrateVio);
                }
                else
                {
                    // Reached when no marked record is Opentech or ApisulRisk with a known layout,
                    // including an empty load. This entry has no location fields set.
                    RetornoWSDrateVio wsRetorno = new RetornoWSDrateVio()
                    {
                        SituacaoEnvio = SituacaoEnvio.NaoOK,
                        Mensagem = "Nenhum manifesto deste usuário encontrado para APISUL"
                    };

                    retornoWS.Add(wsRetorno);
                }
            }
            catch (Exception ex)
            {
                // Catches failures from loading and from the provider calls. Unlike the not-found
                // entry, it carries the location key.
                RetornoWSDrateVio wsCarregarGerenciamentoRisco = new RetornoWSDrateVio
                {
                    Grupo = pGrupo,
                    Empresa = pEmpresa,
                    Filial = pFilial,
                    Unidade = pUnidade,
                    SituacaoEnvio = SituacaoEnvio.NaoOK,
                    Mensagem = ex.Message
                };

                retornoWS.Add(wsCarregarGerenciamentoRisco);
            }

            return retornoWS;
        }

        /// <summary>
        /// Sends one manifest identified by its key: DiferenciadorNumero, Serie and Numero. Unlike
        /// the batch path, an Opentech record is not passed to the legacy service. It only adds a
        /// not-homologated entry, and processing continues to the ApisulRisk checks below.
        /// </summary>
        public List<RetornoWSDrateVio> EnviarDocumento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            List<RetornoWSDrateVio> retornoWS = new List<RetornoWSDrateVio>();
            List<DUVResumido> gerenciadorMarcado = new List<DUVResumido>();

            try
            {
                gerenciadorMarcado = new BLL.SolriRa.SolriRa(pelvivioConnection).CarregaManifestoPK(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);

                List<DUVResumido> gerenciadorMarcadoNovaCarga = gerenciadorMarcado.Where(x => x.GerenciadoraRisco == Enums.GerenciadoraRisco.ApisulRisk && x.VersaoLayout == Enums.VersaoLayout.VersaoCarga).ToList();
                List<DUVResumido> gerenciadorMarcadoAntigoApisul = gerenciadorMarcado.Where(x => x.GerenciadoraRisco == Enums.GerenciadoraRisco.ApisulRisk && x.VersaoLayout == Enums.VersaoLayout.VersaoAntiga).ToList();

                if (gerenciadorMarcado.Where(x => x.GerenciadoraRisco == Enums.GerenciadoraRisco.Opentech).ToList().Count > 0)
                {
                    RetornoWSDrateVio mensagem = new RetornoWSDrateVio
                    {
                        SituacaoEnvio = SituacaoEnvio.NaoOK,
                        Mensagem = "Gerenciadora não homologada."
                    };

                    retornoWS.Add(mensagem);
                }

                // This chain is independent of the Opentech check above. As in the batch path,
                // VersaoCarga takes precedence over VersaoAntiga.
                if (gerenciadorMarcadoNovaCarga.Count > 0)
                {
                    Apisul ApisulRisk = new Apisul(pelvivioConnection);

                    List<RetornoWSDrateVio> apisulWSDrateVio = ApisulRisk.EnviarViagens(gerenciadorMarcadoNovaCarga);

                    retornoWS.AddRange(apisulWSDrateVio);
                }
                else if (gerenciadorMarcadoAntigoApisul.Count > 0)
                {
                    Apisul200 minerva = new Apisul200(pelvivioConnection);

                    List<RetornoWSDrateVio> minervaWSDrateVio = minerva.EnviarViagem(gerenciadorMarcadoAntigoApisul);

                    retornoWS.AddRange(minervaWSDrateVio);
                }
                else
                {
                    RetornoWSDrateVio wsRetorno = new RetornoWSDrateVio()
                    {
                        SituacaoEnvio = SituacaoEnvio.NaoOK,
                        Mensagem = "Manifesto não encontrado"
                    };

                    retornoWS.Add(wsRetorno);
                }
            }
            catch (Exception ex)
            {
                // Entries already added before the failure, such as the Opentech entry, remain in
                // the list ahead of this one.
                RetornoWSDrateVio wsCarregarGerenciamentoRisco = new RetornoWSDrateVio
                {
                    Grupo = pGrupo,
                    Empresa = pEmpresa,
                    Filial = pFilial,
                    Unidade = pUnidade,
                    SituacaoEnvio = SituacaoEnvio.NaoOK,
                    Mensagem = ex.Message
                };

                retornoWS.Add(wsCarregarGerenciamentoRisco);
            }

            return retornoWS;
        }

        /// <summary>
        /// Sends a single risk-management record by sequence number. The entry built here carries
        /// pSequenciaGR, while results from Apisul, Apisul200 or AngelLira are returned as those
        /// classes produce them. The state is checked before the provider.
        /// </summary>
        public RetornoWSDrateVio EnviarGerenciamentoRisco(long pSequenciaGR)
        {
            RetornoWSDrateVio wsRetorno = new RetornoWSDrateVio();
            DUVResumido gerenciadorMarcado = new DUVResumido();

            wsRetorno.SequenciaGegerenciamentoRisco = pSequenciaGR;

            try
            {
                gerenciadorMarcado = new BLL.SolriRa.SolriRa(pelvivioConnection).CarregarGerenciamentoRisco(pSequenciaGR);

                // Only records in GRRetiradaAguardandoGeracao can be sent. An Opentech record in
                // another state therefore gets this state message, not the not-homologated one.
                if (gerenciadorMarcado.SituacaoEnvioGR != Enums.SituacaoEnvioGR.GRRetiradaAguardandoGeracao)
                {
                    wsRetorno.SituacaoEnvio = SituacaoEnvio.NaoOK;
                    wsRetorno.Mensagem = "Gerenciamento de risco não encontra-se em situação que possa ser enviado.";

                    return wsRetorno;
                }

                if (gerenciadorMarcado.GerenciadoraRisco == Enums.GerenciadoraRisco.Opentech)
                {
                    wsRetorno.SituacaoEnvio = SituacaoEnvio.NaoOK;
                    wsRetorno.Mensagem = "Gerenciadora não homologada.";

                    return wsRetorno;
                }

                if (gerenciadorMarcado.GerenciadoraRisco == Enums.GerenciadoraRisco.ApisulRisk && gerenciadorMarcado.VersaoLayout == Enums.VersaoLayout.VersaoCarga)
                {
                    Apisul ApisulRisk = new Apisul(pelvivioConnection);

                    List<DUVResumido> duvsResumido = new List<DUVResumido>();
                    // The record is wrapped in a one-item list because these providers take lists.
                    // Only the provider's first entry is returned.
                    duvsResumido.Add(gerenciadorMarcado);

                    return ApisulRisk.EnviarViagens(duvsResumido).FirstOrDefault();
                }
                else if (gerenciadorMarcado.GerenciadoraRisco == Enums.GerenciadoraRisco.ApisulRisk && gerenciadorMarcado.VersaoLayout == Enums.VersaoLayout.VersaoAntiga)
                {
                    Apisul200 minerva = new Apisul200(pelvivioConnection);

                    List<DUVResumido> duvsResumido = new List<DUVResumido>();
                    duvsResumido.Add(gerenciadorMarcado);

                    return minerva.EnviarViagem(duvsResumido).FirstOrDefault();
                }
                else if (gerenciadorMarcado.GerenciadoraRisco == Enums.GerenciadoraRisco.AngelLira)
                {
                    AngelLira angelLira = new AngelLira(pelvivioConnection);

                    List<DUVResumido> duvsResumido = new List<DUVResumido>();
                    duvsResumido.Add(gerenciadorMarcado);

                    // AngelLira.EnviarViagem returns a single RetornoWSDrateVio, so no element is
                    // picked.
                    return angelLira.EnviarViagem(duvsResumido);
                }

                // Reached for any provider value not matched above, including ApisulRisk with a
                // layout other than VersaoCarga or VersaoAntiga.
                wsRetorno.SituacaoEnvio = SituacaoEnvio.NaoOK;
                wsRetorno.Mensagem = "Gerenciadora não homologada.";
            }
            catch (Exception ex)
            {
                wsRetorno.SituacaoEnvio = SituacaoEnvio.NaoOK;
                wsRetorno.Mensagem = ex.Message;
            }

            return wsRetorno;
        }

        /// <summary>
        /// Cancels the trip for a CT-e key. The provider comes from the configuration that
        /// ObterConfiguracao returns for TipoDocumento.CTe and this key, not from a loaded record,
        /// and no GR state is checked.
        /// </summary>
        public RetornoWSDrateVio CancelarViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciador, int pSerie, int pNumero, string pJustificativa)
        {
            var retornoWS = new RetornoWSDrateVio
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorNumero = pDiferenciador,
                Serie = pSerie,
                NumeroSequencia = pNumero
            };

            try
            {
                Configuracao configuracao = BLL.SolriRa.SolriRa.ObterConfiguracao(pelvivioConnection, TipoDocumento.CTe, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciador, pSerie, pNumero);

                switch (configuracao.GerenciadoraRisco)
                {
                    case Enums.GerenciadoraRisco.Opentech:

                        SolriRaOLD ws = new SolriRaOLD();
                        ws.Url = string.Format("http://{0}/SolriRa/SolriRa.asmx", System.Environment.MachineName);

                        retornoWS.Mensagem = ws.CancelarViagem(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciador, pSerie, pNumero, pJustificativa);
                        // Marked OK whenever the legacy call returns without throwing; its
                        // returned text is passed on unchanged.
                        retornoWS.SituacaoEnvio = Enums.SituacaoEnvio.OK;

                        break;
                    case Enums.GerenciadoraRisco.ApisulRisk:

                        // Any ApisulRisk layout other than VersaoCarga goes to Apisul200, not only
                        // VersaoAntiga. Both calls pass 0 as the sequence and an empty string
                        // instead of pJustificativa.
                        if (configuracao.VersaoLayout == VersaoLayout.VersaoCarga)
                        {
                            Apisul ApisulRisk = new Apisul(pelvivioConnection);
                            return ApisulRisk.CancelarViagem(TipoDocumento.CTe, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciador, pSerie, pNumero, 0, "");
                        }
                        else
                        {
                            Apisul200 minerva = new Apisul200(pelvivioConnection);
                            return minerva.CancelarViagem(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciador, pSerie, pNumero, 0, "");
                        }

                    // For other providers, such as AngelLira, the entry returns with only the key
                    // fields set and SituacaoEnvio left at its default.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                retornoWS.SituacaoEnvio = Enums.SituacaoEnvio.NaoOK;
                // Message and inner exception are joined by a tab. A null InnerException formats
                // as an empty string, leaving the message followed by a trailing tab.
                retornoWS.Mensagem = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
            }

            return retornoWS;
        }

        /// <summary>
        /// Cancels by risk-management sequence. The record is loaded first so its key fields can be
        /// copied onto the result and its state checked. The provider then comes from the
        /// configuration stored for that sequence.
        /// </summary>
        public RetornoWSDrateVio CancelarGerenciamentoRisco(long pSequenciaGR, string pJustificativa)
        {
            RetornoWSDrateVio wsCancelar = new RetornoWSDrateVio();
            try
            {
                DUVResumido duv = new BLL.SolriRa.SolriRa(pelvivioConnection).CarregarGerenciamentoRisco(pSequenciaGR);

                wsCancelar.Grupo = duv.Grupo;
                wsCancelar.Empresa = duv.Empresa;
                wsCancelar.Filial = duv.Filial;
                wsCancelar.Unidade = duv.Unidade;
                wsCancelar.DiferenciadorNumero = duv.DiferenciadorNumero;
                wsCancelar.Serie = duv.Serie;
                // The record's NumeroSequencia is copied into NumeroDocumento on the result, while
                // the provider calls below receive it as the number argument.
                wsCancelar.NumeroDocumento = duv.NumeroSequencia;

                // Only GRGerada records can be cancelled. This check runs before the configuration
                // lookup, so a record in another state returns without contacting any provider.
                if (duv.SituacaoEnvioGR != Enums.SituacaoEnvioGR.GRGerada)
                {
                    wsCancelar.SituacaoEnvio = Enums.SituacaoEnvio.NaoOK;
                    wsCancelar.Mensagem = "Gerenciamento de risco não encontra-se em situação que possa ser cancelado.";

                    return wsCancelar;
                }

                Configuracao configuracao = BLL.SolriRa.SolriRa.ObterConfiguracao(pelvivioConnection, pSequenciaGR);

                switch (configuracao.GerenciadoraRisco)
                {
                    case Enums.GerenciadoraRisco.Opentech:

                        SolriRaOLD ws = new SolriRaOLD();
                        ws.Url = string.Format("http://{0}/SolriRa/SolriRa.asmx", System.Environment.MachineName);

                        wsCancelar.Mensagem = ws.CancelarViagem(duv.Grupo, duv.Empresa, duv.Filial, duv.Unidade, duv.DiferenciadorNumero, duv.Serie, duv.NumeroSequencia, pJustificativa);
                        wsCancelar.SituacaoEnvio = Enums.SituacaoEnvio.OK;

                        break;
                    case Enums.GerenciadoraRisco.ApisulRisk:

                        if (configuracao.VersaoLayout == VersaoLayout.VersaoCarga)
                        {
                            Apisul ApisulRisk = new Apisul(pelvivioConnection);
                            // Here the real pSequenciaGR is passed, whereas the document-key
                            // cancel passes 0. The ApisulRisk paths still get an empty string
                            // instead of pJustificativa.
                            return ApisulRisk.CancelarViagem(TipoDocumento.CTe, duv.Grupo, duv.Empresa, duv.Filial, duv.Unidade, duv.DiferenciadorNumero, duv.Serie, duv.NumeroSequencia, pSequenciaGR, "");
                        }
                        else
                        {
                            Apisul200 minerva = new Apisul200(pelvivioConnection);
                            return minerva.CancelarViagem(duv.Grupo, duv.Empresa, duv.Filial, duv.Unidade, duv.DiferenciadorNumero, duv.Serie, duv.NumeroSequencia, pSequenciaGR, "");
                        }

                    case Enums.GerenciadoraRisco.AngelLira:

                        AngelLira angelLira = new AngelLira(pelvivioConnection);
                        // AngelLira is the only provider here that receives the configuration
                        // object, and together with the legacy service the only one that receives
                        // the justification.
                        return angelLira.CancelarViagem(configuracao, pSequenciaGR, pJustificativa);

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                wsCancelar.SituacaoEnvio = Enums.SituacaoEnvio.NaoOK;
                // Same tab-joined format as the document-key cancel. The key fields copied above
                // stay on the result if the failure came after loading.
                wsCancelar.Mensagem = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
            }

            return wsCancelar;

        }

    }
}
