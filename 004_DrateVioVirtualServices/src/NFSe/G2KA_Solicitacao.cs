/*
 * Each public method follows the same path: it seeds a RetornoNFSe with the invoice keys,
 * validates the invoice, writes the request file to G2KA's folder, records the request with the
 * invoice, and then hands the result to Aplicar. Aplicar waits for the reply through G2KA_Retorno,
 * or returns the provisional result if none arrives. The constructor loads the G2KA configuration
 * once, and every later call reads its folders, wait time, CNPJ and keys from it. Erro turns any
 * result into a failure in place, so every early return still carries the invoice identity.
 */
using System;
using System.IO;
using System.Xml.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Types.NFSe.Enums;
using DrateVio.Virtual.Util;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.Services.NFSe
{
    /// <summary>
    /// Requests to G2KA, which takes them as files: the request is written to its stage folder
    /// (SolicitacaoEmissao: envio-{RPS key}.xml, the RPS in InvoiCy's layout; SolicitacaoCancelamento:
    /// canc-{RPS key}.xml) and kept with the invoice; G2KA answers with a file of the same name in the
    /// reply folder (G2KA_Retorno), which is awaited for the setup's time and applied. A reply that
    /// comes later is applied by G2KA_Retorno.BuscarRetornoDiretorio.
    /// </summary>
    public class G2KA_Solicitacao
    {
        /// <summary>
        /// The connection is shared by every BLL lookup and helper call here, and is handed on to
        /// G2KA_Retorno and G2KA_Consulta.
        /// </summary>
        private PelvivioConnection conexao;
        /// <summary>
        /// Loaded once for the G2KA integrator. Aplicar takes its keys (Grupo, Empresa, Filial,
        /// Unidade) from here rather than from the per-call parameters, so replies are processed
        /// under the setup given to the constructor.
        /// </summary>
        private Configuracao configuracao;
        /// <summary>The user recorded when a cancellation's reply cancels the invoice.</summary>
        private int codigoUsuario = 1;

        public G2KA_Solicitacao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            conexao = pConexao;
            configuracao = new Configuracao(pConexao);
            configuracao.Carregar(pGrupo, pEmpresa, pFilial, pUnidade, Integradora.G2KA);
        }

        /// <summary>Writes the invoice's RPS for G2KA (an electronic invoice not sent yet) and applies its reply.</summary>
        public RetornoNFSe Emissao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // Built before validation so that every error result returned below still identifies
            // the invoice.
            RetornoNFSe retornoNFSe = Retorno(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            // The checks form a chain: each later check runs only while the message is still
            // empty, so the first failure wins. For example, an electronic invoice whose status is
            // already past Pendente stops at "Documento já foi enviado."
            string mensagemValidacao = new BLL.NFSe.NotaFiscalServico(conexao).ValidarSolicitacaoEmissao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            Types.NotaFiscalServico nfs = new BLL.NotaFiscalServico(conexao).Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            if (string.IsNullOrEmpty(mensagemValidacao) && nfs.EmissaoEletronica != EmissaoEletronica.Sim)
                mensagemValidacao = "Documento não é eletrônico.";
            if (string.IsNullOrEmpty(mensagemValidacao) && nfs.SituacaoNFSe != (int)SituacaoArquivo.Pendente)
                mensagemValidacao = "Documento já foi enviado.";
            if (!string.IsNullOrEmpty(mensagemValidacao))
                return Erro(retornoNFSe, mensagemValidacao);

            string documento;
            // The same name is used to look for the reply in the RetornoEmissao folder.
            string nome = "envio-" + MIGRATE.ChaveRPS(pUnidade, pDiferenciadorNumero, pSerie, pNumero) + ".xml";
            try
            {
                // If the export lot logged anything, those messages become the error and nothing
                // is written or recorded.
                Types.LoteExportacaoEdi lote = MIGRATE.GeraArquivo_Envio(conexao, out documento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                if (lote.ChildLog.Count > 0)
                    return Erro(retornoNFSe, BLL.LoteExportacaoEdi.GeraMsgLote(lote));
                // The file is written first, so a failed save records nothing and the invoice
                // stays Pendente. A failure in the two steps after it leaves the file in G2KA's
                // folder while the result reports an error.
                Xml.SaveAtFileSystem(documento, Path.Combine(configuracao.DiretorioExportacao.SolicitacaoEmissao, nome), true);
                NotaFiscalServico_ArquivoNFSe.GravarArquivoEnvio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, documento, TipoArquivoNFSe.Envio);
                // The status change comes last, after both the file and the stored request exist.
                SituacaoNFSe.AguardandoProcessamento(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pNumero.ToString(), null, null, null, null, null, null, true);
            }
            catch (Exception ex)
            {
                return Erro(retornoNFSe, string.Format("Ocorreu um erro ao tentar gravar a solicitação de emissão:\r\n{0}\t{1}", ex.Message, ex.InnerException));
            }

            // This is the provisional result (no error, status Gerado). It is what the caller gets
            // when no reply arrives within TempoEsperaRetorno.
            retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.SemErro;
            retornoNFSe.SituacaoNFSe = SituacaoArquivo.Gerado;
            retornoNFSe.Mensagem = "Solicitação de Emissão gravada para a integradora. Aguardando o retorno.";
            // Emission has no reason, so pMotivo is null.
            return Aplicar(retornoNFSe, configuracao.DiretorioExportacao.RetornoEmissao, nome, null);
        }

        /// <summary>Writes the request to cancel the invoice's authorised NFS-e, for the reason, and applies its reply.</summary>
        public RetornoNFSe Cancelamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, string pMotivo)
        {
            RetornoNFSe retornoNFSe = Retorno(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            string mensagemValidacao = new BLL.NFSe.NotaFiscalServico(conexao).ValidarSolicitacaoCancelamento(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            Types.NotaFiscalServico nfs = new BLL.NotaFiscalServico(conexao).Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            if (string.IsNullOrEmpty(mensagemValidacao) && nfs.EmissaoEletronica != EmissaoEletronica.Sim)
                mensagemValidacao = "Documento não é eletrônico.";
            // Only an invoice in status Autorizado gets past this point. Pendente, Gerado or any
            // other status yields this message.
            if (string.IsNullOrEmpty(mensagemValidacao) && nfs.SituacaoNFSe != (int)SituacaoArquivo.Autorizado)
                mensagemValidacao = "Documento não pode ser cancelado, pois não está autorizado.";
            if (!string.IsNullOrEmpty(mensagemValidacao))
                return Erro(retornoNFSe, mensagemValidacao);

            // The reply is looked for under this same name in the RetornoCancelamento folder.
            string nome = "canc-" + MIGRATE.ChaveRPS(pUnidade, pDiferenciadorNumero, pSerie, pNumero) + ".xml";
            try
            {
                // The event carries the emitter CNPJ from the configuration, the NFS-e and RPS
                // numbers, the series' Sigla looked up by group, company and series, the invoice's
                // environment and the caller's reason. DisableFormatting writes it as a single
                // line.
                string documento = new XElement("EnvioEvento",
                    new XElement("ModeloDocumento", "NFSe"),
                    new XElement("Versao", "1.00"),
                    new XElement("Evento",
                        new XElement("CNPJ", configuracao.CNPJ_Emissor),
                        new XElement("NFSeNumero", nfs.NumeroNFSe),
                        new XElement("RPSNumero", pNumero),
                        new XElement("RPSSerie", new BLL.Serie(conexao).AddColumn(Columns.Serie.Sigla).Select(pGrupo, pEmpresa, pSerie).Sigla),
                        new XElement("EveTp", 110111),
                        new XElement("tpAmb", nfs.AmbienteEmissaoNFSe),
                        new XElement("Motivo", pMotivo))).ToString(SaveOptions.DisableFormatting);
                Xml.SaveAtFileSystem(documento, Path.Combine(configuracao.DiretorioExportacao.SolicitacaoCancelamento, nome), true);
                // Unlike emission, no status change is made here, so the invoice stays Autorizado
                // until a reply cancels it.
                NotaFiscalServico_ArquivoNFSe.GravarArquivoEnvio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, documento, TipoArquivoNFSe.Cancelamento);
            }
            catch (Exception ex)
            {
                return Erro(retornoNFSe, string.Format("Ocorreu um erro ao tentar gravar a solicitação de cancelamento:\r\n{0}\t{1}", ex.Message, ex.InnerException));
            }

            retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.SemErro;
            // Kept Autorizado because cancellation only takes effect when G2KA's reply is applied.
            retornoNFSe.SituacaoNFSe = SituacaoArquivo.Autorizado;
            retornoNFSe.Mensagem = "Solicitação de Cancelamento gravada para a integradora. Aguardando o retorno.";
            return Aplicar(retornoNFSe, configuracao.DiretorioExportacao.RetornoCancelamento, nome, pMotivo);
        }

        /// <summary>Reprints: the DANFSe asked of G2KA again and exported (G2KA_Consulta.ExportarDANFSe).</summary>
        public RetornoNFSe Reimpressao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // The configuration loaded by this instance is not used here; G2KA_Consulta is built
            // from the call's own keys.
            return new G2KA_Consulta(conexao, pGrupo, pEmpresa, pFilial, pUnidade).ExportarDANFSe(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>The reply to the request, applied, when it comes in time; else what was sent (or the error of a reply that cannot be applied).</summary>
        private RetornoNFSe Aplicar(RetornoNFSe pEnviado, string pDiretorio, string pNome, string pMotivo)
        {
            try
            {
                // A null from AguardarRetorno means no reply arrived within the wait time, and the
                // provisional result pEnviado is returned. codigoUsuario and pMotivo are passed
                // through for the reply to use.
                return new G2KA_Retorno(conexao, configuracao.Grupo, configuracao.Empresa, configuracao.Filial, configuracao.Unidade)
                    .AguardarRetorno(pDiretorio, pNome, configuracao.TempoEsperaRetorno, codigoUsuario, pMotivo) ?? pEnviado;
            }
            catch (Exception ex)
            {
                // The provisional result is turned into an error naming the reply file. Its
                // SituacaoNFSe keeps the value the caller set (Gerado or Autorizado).
                return Erro(pEnviado, string.Format("Ocorreu um erro ao tentar processar o retorno {0}:\r\n{1}", pNome, ex.Message));
            }
        }

        private static RetornoNFSe Retorno(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return new RetornoNFSe
            {
                TipoDocumento = Types.Enums.TipoDocumento.NotaFiscalServico,
                Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade,
                DiferenciadorNumero = pDiferenciadorNumero, Serie = pSerie, NumeroSequencia = pNumero
            };
        }

        /// <summary>
        /// Mutates and returns the same instance and leaves SituacaoNFSe untouched, so callers see
        /// whatever status was set before the failure.
        /// </summary>
        private static RetornoNFSe Erro(RetornoNFSe pRetorno, string pMensagem)
        {
            pRetorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
            pRetorno.Mensagem = pMensagem;
            return pRetorno;
        }
    }
}
