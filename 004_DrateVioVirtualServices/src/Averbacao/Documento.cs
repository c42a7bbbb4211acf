/*
 * Validates and sends insurance endorsement (averbação) records, one at a time or in a batch.
 * AverbarCTE loads the integration configuration once per instance and reads the stored averbação
 * record. It returns early for unsupported document types and for records already marked Sucesso,
 * and otherwise hands the work to an integration class chosen by the configured service. Averba
 * selects pending records using application settings and skips documents that belong to a
 * manifest. It sends each remaining record through the remote averbação web service, logging per
 * record. Both methods share the connection for queries and logging, and AverbarCTE also relies on
 * the cached configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.Exceptions;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Services.WS;
using DrateVio.Virtual.OpenAccess;
using System.Configuration;
using DrateVio.Virtual.Types.Averbacao.Enums;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Services.Shared;
using static DrateVio.Virtual.Services.Shared.Enums;
using DrateVio.Virtual.Services.Averbacao.Shared;
using DrateVio.Virtual.Exceptions.Services;
using DrateVio.Virtual.Services.Averbacao.SulAmerica;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.Types.Averbacao;

using DrateVio.Virtual.Services.Averbacao.ATM;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.PEF.Enums;
using TipoDocumento = DrateVio.Virtual.Types.Averbacao.Enums.TipoDocumento;
using SituacaoEnvio = DrateVio.Virtual.Types.Averbacao.Enums.SituacaoEnvio;

namespace DrateVio.Virtual.Services.Averbacao
{
    public class Documento : BaseObject
    {
        /// <summary>
        /// Used for every query and log line in this class; the parameterless constructor leaves it
        /// null, so instances built that way cannot run either method.
        /// </summary>
        private PelvivioConnection conexao;

        /// <summary>
        /// Cached by CarregarConfiguracao and reused for every later call on the same instance,
        /// even when a later call passes a different group, company or sequence.
        /// </summary>
        private ConfiguracaoIntegracaoAdministradora configuracao;


        /// <summary>
        /// Only the connection is kept; group and company are read again by each method from its
        /// own arguments.
        /// </summary>
        public Documento(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            this.conexao = pConexao;
        }

        public Documento(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }

        public Documento()
        {

        }

        public void CarregarConfiguracao(int pGrupo, int pEmpresa, long pSequenciaAverbacao)
        {
            // The first successful load wins; later calls return here without querying or
            // validating again.
            if (configuracao != null)
                return;

            conexao.WriteLineLog("Carregando as Configurações.", TipoMensagemLog.Trace);
            configuracao = DrateVio.Virtual.BLL.Averbacao.Configuracao.Carregar(conexao, pGrupo, pEmpresa, pSequenciaAverbacao);

            // The client ID, web service user and password are checked in that order. The first
            // empty one is logged as an error and thrown as a plain Exception, which stops
            // AverbarCTE before any record is read.
            if(String.IsNullOrEmpty(configuracao.Login.ID))
            {
                conexao.WriteLineLog("ID.Cliente não informado nas configurações da Seguradora.", TipoMensagemLog.Erro);
                throw new Exception("ID.Cliente não informado nas configurações da Seguradora");
            }
            if (String.IsNullOrEmpty(configuracao.Login.Usuario))
            {
                conexao.WriteLineLog("Usuário do Web Service não informado nas configurações da Seguradora.", TipoMensagemLog.Erro);
                throw new Exception("Usuário do Web Service não informado nas configurações da Seguradora");
            }
            if (String.IsNullOrEmpty(configuracao.Login.Senha))
            {
                conexao.WriteLineLog("Senha do Web Service não informado nas configurações da SeguradoraUsuário do Web Service não informado nas configurações da Seguradora.", TipoMensagemLog.Erro);
                throw new Exception("Senha do Web Service não informado nas configurações da SeguradoraUsuário do Web Service não informado nas configurações da Seguradora");
            }
        }

        public RetornoWSDrateVio AverbarCTE(string pChaveAcesso, int pGrupo, int pEmpresa, long pSequenciaAverbacao)
        {

            // The keys are pre-filled so every early return below carries the group, company and
            // sequence of the request.
            RetornoWSDrateVio r = new RetornoWSDrateVio()
            {
                GrupoAverbacao = pGrupo,
                EmpresaAverbacao = pEmpresa,
                SequenciaAverbacao = pSequenciaAverbacao
            };

            // Must run before configuracao is read below, because the administrator and service
            // values come from it.
            CarregarConfiguracao(pGrupo, pEmpresa, pSequenciaAverbacao);

            DrateVio.Virtual.BLL.AverbacaoSeguro bll = new DrateVio.Virtual.BLL.AverbacaoSeguro(conexao);

            // These columns are requested before Select so the event, send status and document
            // type used by the enum conversions below are loaded.
            bll.AddColumn(DrateVio.Virtual.Types.Enums.Columns.AverbacaoSeguro.EventoSeguro);
            bll.AddColumn(DrateVio.Virtual.Types.Enums.Columns.AverbacaoSeguro.SituacaoEnvio);
            bll.AddColumn(DrateVio.Virtual.Types.Enums.Columns.AverbacaoSeguro.TipoDocumento);

            conexao.WriteLineLog(String.Format("Busca averbação Grupo {0} Empresa {1} sequencia {2}", pGrupo, pEmpresa, pSequenciaAverbacao), TipoMensagemLog.Trace);
            DrateVio.Virtual.Types.AverbacaoSeguro averbacaoSeguro = bll.Select(pGrupo, pEmpresa, pSequenciaAverbacao);

            Adiministradora administradora = configuracao.Administradora;
            Evento evento = EnumHelper.EnumValueOf<Evento>(averbacaoSeguro.Evento);
            SituacaoEnvio situacaoEnvio = EnumHelper.EnumValueOf<SituacaoEnvio>(averbacaoSeguro.Situacao);
            // The document type is stored as a non-string value, so it is converted through
            // ToString before the enum lookup.
            TipoDocumento tipoDocumento = EnumHelper.EnumValueOf<TipoDocumento>(averbacaoSeguro.TipoDocumento.ToString());

            ServicoAverbacaoSeguro svcAverbacaoSeguro = configuracao.ServicoAverbacaoSeguro;

            conexao.WriteLineLog("Verifica se o tipo de documento a ser averbado já esta implementado", TipoMensagemLog.Trace);

            // Only Cte, CTeAnulacao, Nfs and Nfse continue. Any other type returns
            // EnviadoAdministrador with an explanatory message, and nothing is persisted and no
            // external call is made.
            if (!new TipoDocumento[] { TipoDocumento.Cte, TipoDocumento.CTeAnulacao, TipoDocumento.Nfs, TipoDocumento.Nfse }.Contains(tipoDocumento))
            {
                r.GrupoAverbacao = pGrupo;
                r.EmpresaAverbacao = pEmpresa;
                r.SequenciaAverbacao = pSequenciaAverbacao;
                r.SituacaoEnvio = SituacaoEnvio.EnviadoAdministrador;
                r.MensagemCompleta = String.Format("Averbação para {0} não implementada", tipoDocumento.DescriptionOf());
                conexao.WriteLineLog(r.MensagemCompleta, TipoMensagemLog.Erro);
                return r;
            }

            conexao.WriteLineLog("verifica se o documento ja não esta averbado", TipoMensagemLog.Trace);            
            // A record already at Sucesso is not sent again. The message depends on the event:
            // Averbacao reports the document as already endorsed, and every other event reports
            // the endorsement as already cancelled.
            if (situacaoEnvio == SituacaoEnvio.Sucesso)
            {
                r.GrupoAverbacao = pGrupo;
                r.EmpresaAverbacao = pEmpresa;
                r.SequenciaAverbacao = pSequenciaAverbacao;
                r.SituacaoEnvio = SituacaoEnvio.Sucesso;

                if (evento == Evento.Averbacao)
                    r.MensagemCompleta = String.Format("Documento já averbado");
                else
                    r.MensagemCompleta = String.Format("Averbação já cancelada");

                conexao.WriteLineLog(r.MensagemCompleta, TipoMensagemLog.Erro);
                return r;
            }

            // Each handled branch replaces r with the object returned by the integration class, so
            // the keys are stamped again on that new object.
            switch (svcAverbacaoSeguro)
            {
                case ServicoAverbacaoSeguro.Averbacao:
                    // Only this integration receives the access key; the other is given group,
                    // company and sequence only.
                    ATM.Documento documento = new Services.Averbacao.ATM.Documento(conexao);
                    r = documento.Averbar(pChaveAcesso, pGrupo, pEmpresa, pSequenciaAverbacao, configuracao, evento, tipoDocumento); 
                    r.GrupoAverbacao = pGrupo;
                    r.EmpresaAverbacao = pEmpresa;
                    r.SequenciaAverbacao = pSequenciaAverbacao;
                    break;

                case ServicoAverbacaoSeguro.AverbacaoSeguro:
                    
                    PortoSeguro.Documento documentoPortoSeguro = new PortoSeguro.Documento(conexao);

                    r = documentoPortoSeguro.Averbar(pGrupo, pEmpresa, pSequenciaAverbacao, configuracao, evento, tipoDocumento);
                    r.GrupoAverbacao = pGrupo;
                    r.EmpresaAverbacao = pEmpresa;
                    r.SequenciaAverbacao = pSequenciaAverbacao;
                    break;

                // An unrecognised service value yields Erro. The same message is also persisted
                // through Gravar with Erro status and null XML, response and protocol fields, so
                // the record shows why it was not sent.
                default:
                    r.SituacaoEnvio = SituacaoEnvio.Erro;
                    r.MensagemCompleta = String.Format("Método \"AverbaCTE\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf());
                    conexao.WriteLineLog(r.MensagemCompleta, TipoMensagemLog.Erro);
                    DrateVio.Virtual.BLL.Averbacao.Documento.Gravar(conexao, pGrupo, pEmpresa, pSequenciaAverbacao, String.Format("Método \"AverbaCTE\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf()), null, null, (int)SituacaoEnvio.Erro, null, null,null);
                    break;
            }

            return r;
        }

        /// <summary>
        /// Batch entry point; results are only logged and recorded by the remote service, and the
        /// method returns null.
        /// </summary>
        public DrateVio.Virtual.Services.WS.Averbacao.RetornoWSDrateVio Averba()
        {
            // DiasAnterior, MinutosInclusao and DebugLog must be present and parseable. A missing
            // or malformed value throws here, outside the per-record try, and aborts the whole
            // run.
            int diasRetroativos = int.Parse(System.Configuration.ConfigurationManager.AppSettings["DiasAnterior"]);
            int minutosInclusao = int.Parse(System.Configuration.ConfigurationManager.AppSettings["MinutosInclusao"]);
            if ( Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings["DebugLog"]))
            {
                conexao.WriteLineLog("Inicio processo", TipoMensagemLog.Trace);
            }
            // Pending records are selected by the retroactive-day and inclusion-minute values read
            // above.
            List<DrateVio.Virtual.Types.AverbacaoSeguro> lista = new DrateVio.Virtual.BLL.AverbacaoSeguro(conexao).Select(diasRetroativos, minutosInclusao);

            foreach (DrateVio.Virtual.Types.AverbacaoSeguro a in lista)
            {
                // Each record has its own try, so a failure is logged and the loop moves on to the
                // next record.
                try
                {
                    DrateVio.Virtual.BLL.Empresa_Configuracao bllEmpresaConfiguracao = new DrateVio.Virtual.BLL.Empresa_Configuracao(this.conexao);

                    // The web service key is looked up per group and company on every iteration,
                    // because records in one batch can belong to different companies.
                    string chave = bllEmpresaConfiguracao.GetChaveWebService(a.Grupo, a.Empresa);

                    // Each document field goes through ToString and int.Parse. A value that does
                    // not fit an int throws and is caught for that record only.
                    var manifestoComposicao = BLL.Manifesto.ManifestoComposicao(conexao, a.Grupo, a.Empresa, int.Parse(a.FilialDocumento.ToString()), int.Parse(a.UnidadeDocumento.ToString()), int.Parse(a.DiferenciadorNumeroDocumento.ToString()), int.Parse(a.SerieDocumento.ToString()), int.Parse(a.NumeroDocumento.ToString()));

                    // A composition with group 0 is treated as "not in a manifest"; any other
                    // group sends the record to the else branch, which only logs that it is
                    // skipped.
                    if (manifestoComposicao.Grupo == 0)
                    {
                        DrateVio.Virtual.Services.WS.Averbacao.Averbacao ws = new DrateVio.Virtual.Services.WS.Averbacao.Averbacao();

                        // The call goes through the web service proxy at UrlAverbacao rather than
                        // calling AverbarCTE in-process.
                        ws.Url = System.Configuration.ConfigurationManager.AppSettings["UrlAverbacao"];
                        DrateVio.Virtual.Services.WS.Averbacao.RetornoWSDrateVio retorno = ws.Averbar(chave, a.Grupo, a.Empresa, a.Sequencia);
                        if (Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings["DebugLog"]))
                        {
                            conexao.WriteLineLog(String.Format("Averbação seguro grupo: {0}, empresa: {1}, sequencia: {2}, Mensagem de retorno: {3}", a.Grupo, a.Empresa, a.Sequencia, retorno.MensagemCompleta), TipoMensagemLog.Trace);
                        }
                    }
                    else
                    {
                        if ( Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings["DebugLog"]))
                        {
                            conexao.WriteLineLog(String.Format("Documento manifestado não será averbado, Averbação seguro grupo: {0}, empresa: {1}, sequencia: {2}", a.Grupo, a.Empresa, a.Sequencia), TipoMensagemLog.Trace);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // The exception message is appended to a fixed prefix, and the loop continues
                    // with the next record.
                    conexao.WriteLineLog("Erro no processo de averbação" + ex.Message,TipoMensagemLog.Erro);
                }
            }

            if ( Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings["DebugLog"]))
            {
                conexao.WriteLineLog("Fim processo", TipoMensagemLog.Trace);
            }
            return null;
        }
    }
}
