using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.Util;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Types.NFSe.Enums;
using DrateVio.Virtual.BLL.NFSe;
using DrateVio.Virtual.Services.WS.NFSe.Migrate.InvoiCyRecepcao;
using System.Xml.Serialization;
using DrateVio.Virtual.OpenAccess;
using InvoiCyRecepcao = DrateVio.Virtual.Services.WS.NFSe.Migrate.InvoiCyRecepcao;

namespace DrateVio.Virtual.Services.NFSe
{
    public class MIGRATE_Solicitacao
    {
        /// <summary>
        /// Shared connection passed to the BLL and state calls and used for BeginTransaction,
        /// CommitTransaction and RollbackTransaction, so state writes made through it during a send
        /// join the transaction opened in Emissao or Cancelamento.
        /// </summary>
        private PelvivioConnection conexao;
        /// <summary>
        /// Loaded once in the constructor; Emissao and Cancelamento overwrite its AmbienteEmissao
        /// on each call from the note, and that value then picks the production or homologation
        /// URL, including for a later Reimpressao on the same instance.
        /// </summary>
        private Configuracao configuracao;
        /// <summary>
        /// User code passed to Cancelar when Emissao stops after a generation failure or a
        /// generation log with entries; it is fixed at 1 here and never taken from a caller.
        /// </summary>
        private int codigoUsuario = 1;

        /// <summary>
        /// The unit keys given here load the MIGRATE configuration; the operations take the same
        /// keys again as parameters, and the copies held in configuracao are what
        /// ProcessaRetornoNFSeEnvio uses to build a MIGRATE_Retorno.
        /// </summary>
        public MIGRATE_Solicitacao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            conexao = pConexao;
            configuracao = new Configuracao(pConexao);
            configuracao.Carregar(pGrupo, pEmpresa, pFilial, pUnidade, Integradora.MIGRATE);
        }

        public RetornoNFSe Emissao(int pGrupo, int pEmpresa, int pFilial, int pUnidade,
            int pDiferenciadorNumero, int pSerie, int pNumero, Types.NotaFiscalServico nfs)
        {
            InvoiCyRecepcao.InvoiCy arquivoEnvio = new InvoiCyRecepcao.InvoiCy();
            InvoiCyRecepcao.Invoicyretorno arquivoRetorno = new InvoiCyRecepcao.Invoicyretorno();

            // Converts the note's environment to Types.Enums.Ambiente through its text form; this
            // sits outside any try, so text that Enum.Parse can't read throws ArgumentException to
            // the caller. The parsed value chooses the service URL below.
            configuracao.AmbienteEmissao = (Types.Enums.Ambiente)Enum.Parse(typeof(Types.Enums.Ambiente), nfs.AmbienteEmissaoNFSe.ToString());

            // Created first so every early error return still carries the full document key.
            RetornoNFSe retornoNFSe = new RetornoNFSe
            {
                TipoDocumento = Types.Enums.TipoDocumento.NotaFiscalServico,
                Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade,
                DiferenciadorNumero = pDiferenciadorNumero, Serie = pSerie, NumeroSequencia = pNumero
            };

            using (BLL.NFSe.NotaFiscalServico nfsBLL = new BLL.NFSe.NotaFiscalServico(conexao))
            {
                // A null or empty message means the request may go on; any other text is returned
                // unchanged as the error.
                string mensagemValidacao = nfsBLL.ValidarSolicitacaoEmissao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                if (!String.IsNullOrEmpty(mensagemValidacao))
                {
                    retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                    retornoNFSe.Mensagem = mensagemValidacao;
                    return retornoNFSe;
                }
            }

            // Only notes marked EmissaoEletronica.Sim are sent; this check runs after the BLL
            // validation and before any file is built.
            if (nfs.EmissaoEletronica != EmissaoEletronica.Sim)
            {
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = String.Format("Documento não é eletrônico.");
                return retornoNFSe;
            }
            // Only a note whose SituacaoNFSe is 5 is sent; any other value returns the message
            // below before any file or service work.
            if (nfs.SituacaoNFSe != 5)
            {
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = string.Format("Documento já foi enviado.");
                return retornoNFSe;
            }

            string mensagemEnvio;
            Types.LoteExportacaoEdi logEmissao;

            //Gera o txt de envio do arquivo
            try
            {
                // GeraArquivo_Envio writes the document text to mensagemEnvio and returns a log
                // whose ChildLog entries are checked next.
                logEmissao = MIGRATE.GeraArquivo_Envio(conexao, out mensagemEnvio, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            }
            catch (Exception ex)
            {
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = String.Format("Ocorreu um erro ao tentar gerar o arquivo:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                // When generation throws, Cancelar is called on the note with the error text and
                // the fixed codigoUsuario before returning; nothing has been sent to the service
                // yet.
                using (BLL.NotaFiscalServico nfsBLL = new BLL.NotaFiscalServico(conexao))
                    nfsBLL.Cancelar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, codigoUsuario, retornoNFSe.Mensagem);
                return retornoNFSe;
            }

            // Any ChildLog entry counts as a failure: GeraMsgLote builds the message from the log,
            // and Cancelar gets an extra true argument that the exception path above does not
            // pass.
            if (logEmissao.ChildLog.Count > 0)
            {
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = BLL.LoteExportacaoEdi.GeraMsgLote(logEmissao);
                using (BLL.NotaFiscalServico nfsBLL = new BLL.NotaFiscalServico(conexao))
                    nfsBLL.Cancelar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, codigoUsuario, retornoNFSe.Mensagem, true);
                return retornoNFSe;
            }

            // Wraps the document text in the InvoiCy envelope; this call and the Serialize below
            // are outside a try, so their exceptions reach the caller.
            arquivoEnvio = GerarArquivoEnvio(mensagemEnvio);

            // Serialized once and reused for both the disk file and the database record below.
            string arquivoSerializado = Configuracao.Serialize(arquivoEnvio);

            try
            {
                // The file name joins the four keys after LPad with '0' to widths 2, 2, 3 and 10,
                // in unit, differentiator, series, number order; the final true argument is passed
                // to SaveAtFileSystem along with the path.
                Xml.SaveAtFileSystem(arquivoSerializado, Path.Combine(configuracao.DiretorioExportacao.SolicitacaoEmissao,
                    String.Format("envio-{0}{1}{2}{3}.xml"
                        , pUnidade.ToString().LPad(2, '0')
                        , pDiferenciadorNumero.ToString().LPad(2, '0')
                        , pSerie.ToString().LPad(3, '0')
                        , pNumero.ToString().LPad(10, '0'))), true);

                // Stores the serialized envelope as this note's Envio file; this and the disk save
                // run before BeginTransaction, so a failure here returns with no rollback.
                NotaFiscalServico_ArquivoNFSe.GravarArquivoEnvio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, arquivoSerializado, TipoArquivoNFSe.Envio);
            }
            catch (Exception ex)
            {
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = String.Format("Ocorreu um erro ao tentar gravar o xml de Envio:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retornoNFSe;
            }

            // From here every return either rolls back or commits, so the reply record and the
            // state writes from ProcessaRetornoNFSeEnvio land or fail together.
            conexao.BeginTransaction();

            try
            {
                recepcao recepcaoNFSe = new recepcao();

                // Producao selects UrlProducaoMigrate; any other environment value selects
                // UrlHomologacaoMigrate.
                string urlWS = (configuracao.AmbienteEmissao == Types.Enums.Ambiente.Producao) ? configuracao.UrlProducaoMigrate : configuracao.UrlHomologacaoMigrate;

                recepcaoNFSe.Url = urlWS;

                // Synchronous SOAP call; its reply replaces the empty Invoicyretorno created at
                // the top of the method.
                arquivoRetorno = recepcaoNFSe.Execute(arquivoEnvio);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                // SoapException is caught before the general Exception so that its message can add
                // the hint about network and proxy settings.
                conexao.RollbackTransaction();
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = string.Format("Ocorreu um erro ao tentar transmitir o arquivo. Verifique as consigurações de Rede e Proxy:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retornoNFSe;
            }
            catch (Exception ex)
            {
                conexao.RollbackTransaction();
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = String.Format("Ocorreu um erro ao tentar transmitir o arquivo:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retornoNFSe;
            }

            try
            {
                // The reply is saved exactly as received, before it is interpreted; the disk copy
                // stays even if the transaction later rolls back, while the GravarArquivoRetorno
                // record goes through conexao inside the transaction.
                string arquivoRetornoSerializado = Configuracao.Serialize(arquivoRetorno);

                // Same fixed-width key as the request file, with a ret- prefix and written to the
                // RetornoEnvio directory.
                Xml.SaveAtFileSystem(arquivoRetornoSerializado, Path.Combine(configuracao.DiretorioExportacao.RetornoEnvio,
                    String.Format("ret-{0}{1}{2}{3}.xml"
                        , pUnidade.ToString().LPad(2, '0')
                        , pDiferenciadorNumero.ToString().LPad(2, '0')
                        , pSerie.ToString().LPad(3, '0')
                        , pNumero.ToString().LPad(10, '0'))), true);

                NotaFiscalServico_ArquivoNFSe.GravarArquivoRetorno(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, arquivoRetornoSerializado, TipoArquivoNFSe.Envio);
            }
            catch (Exception ex)
            {
                conexao.RollbackTransaction();
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = String.Format("Ocorreu um erro ao tentar gravar o xml de Retorno:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retornoNFSe;
            }

            try
            {
                // If processing throws, retornoNFSe is not reassigned, so the catch below fills in
                // the original object that already carries the document key.
                retornoNFSe = ProcessaRetornoNFSeEnvio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, arquivoRetorno);
            }
            catch (Exception ex)
            {
                conexao.RollbackTransaction();
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = string.Format("Ocorreu um erro ao tentar trocar a situação do documento:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retornoNFSe;
            }

            // Commits only on SemErro; Erro, or whatever state the result keeps when no returned
            // document matched pNumero, rolls back the writes made since BeginTransaction.
            if (retornoNFSe.SituacaoProcessamento == SituacaoProcessamento.SemErro)
                conexao.CommitTransaction();
            else
                conexao.RollbackTransaction();

            return retornoNFSe;
        }

        /// <summary>
        /// Follows the Emissao path for a cancellation event, with these differences:
        /// ValidarSolicitacaoCancelamento, a required SituacaoNFSe of 3, envelope built by
        /// GerarArquivoCancelamento inside a try, no Cancelar call when generation fails, canc-
        /// file names with TipoArquivoNFSe.Cancelamento, and pMotivo and pCodigoUsuario passed on
        /// to ProcessaRetornoNFSeCancelamento.
        /// </summary>
        public RetornoNFSe Cancelamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, string pMotivo, Types.NotaFiscalServico nfs, int pCodigoUsuario)
        {
            InvoiCyRecepcao.InvoiCy arquivoEnvio = new InvoiCyRecepcao.InvoiCy();
            InvoiCyRecepcao.Invoicyretorno arquivoRetorno = new InvoiCyRecepcao.Invoicyretorno();

            // Parsed outside any try as in Emissao; a value that can't be read throws to the
            // caller before any check runs.
            configuracao.AmbienteEmissao = (Types.Enums.Ambiente)Enum.Parse(typeof(Types.Enums.Ambiente), nfs.AmbienteEmissaoNFSe.ToString());

            RetornoNFSe retornoNFSe = new RetornoNFSe
            {
                TipoDocumento = Types.Enums.TipoDocumento.NotaFiscalServico,
                Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade,
                DiferenciadorNumero = pDiferenciadorNumero, Serie = pSerie, NumeroSequencia = pNumero
            };

            using (BLL.NFSe.NotaFiscalServico nfsBLL = new BLL.NFSe.NotaFiscalServico(conexao))
            {
                string mensagemValidacao = nfsBLL.ValidarSolicitacaoCancelamento(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                if (!String.IsNullOrEmpty(mensagemValidacao))
                {
                    retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                    retornoNFSe.Mensagem = mensagemValidacao;
                    return retornoNFSe;
                }
            }

            if (nfs.EmissaoEletronica != EmissaoEletronica.Sim)
            {
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = String.Format("Documento não é eletrônico.");
                return retornoNFSe;
            }
            // Only a note whose SituacaoNFSe is 3 can be cancelled; the check runs before the
            // envelope is built or any file is written.
            if (nfs.SituacaoNFSe != 3)
            {
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = string.Format("Documento não pode ser cancelado, pois não está autorizado.");
                return retornoNFSe;
            }

            string arquivoSerializado = "";

            try
            {
                // Generation and serialization share one try, so a failed database read inside
                // GerarArquivoCancelamento is reported as a generation error without changing the
                // note.
                arquivoEnvio = GerarArquivoCancelamento(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                arquivoSerializado = Configuracao.Serialize(arquivoEnvio);
            }
            catch (Exception ex)
            {
                retornoNFSe.Mensagem = String.Format("Ocorreu um erro ao tentar gerar o arquivo de Cancelamento:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                return retornoNFSe;
            }

            try
            {
                // The request goes to SolicitacaoCancelamento using the same LPad widths as the
                // emission files; it is saved and recorded before BeginTransaction, so no rollback
                // covers it.
                Xml.SaveAtFileSystem(arquivoSerializado, Path.Combine(configuracao.DiretorioExportacao.SolicitacaoCancelamento,
                    String.Format("canc-{0}{1}{2}{3}.xml"
                        , pUnidade.ToString().LPad(2, '0')
                        , pDiferenciadorNumero.ToString().LPad(2, '0')
                        , pSerie.ToString().LPad(3, '0')
                        , pNumero.ToString().LPad(10, '0'))), true);
                NotaFiscalServico_ArquivoNFSe.GravarArquivoEnvio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, arquivoSerializado, TipoArquivoNFSe.Cancelamento);
            }
            catch (Exception ex)
            {
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = String.Format("Ocorreu um erro ao tentar gravar o xml em disco:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retornoNFSe;
            }

            // The transaction covers the reply record and the three state writes that a successful
            // cancellation makes.
            conexao.BeginTransaction();

            try
            {
                recepcao recepcaoNFSe = new recepcao();

                string urlWS = (configuracao.AmbienteEmissao == Types.Enums.Ambiente.Producao) ? configuracao.UrlProducaoMigrate : configuracao.UrlHomologacaoMigrate;

                recepcaoNFSe.Url = urlWS;

                arquivoRetorno = recepcaoNFSe.Execute(arquivoEnvio);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                conexao.RollbackTransaction();
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = string.Format("Ocorreu um erro ao tentar transmitir o arquivo de Cancelamento. Verifique as consigurações de Rede e Proxy:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retornoNFSe;
            }
            catch (Exception ex)
            {
                conexao.RollbackTransaction();
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = String.Format("Ocorreu um erro ao tentar transmitir o arquivo de Cancelamento:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retornoNFSe;
            }

            try
            {
                string arquivoRetornoSerializado = Configuracao.Serialize(arquivoRetorno);
                // The reply uses the same canc- name as the request but is written to
                // RetornoCancelamento, so the two files stay apart only while the two configured
                // directories differ.
                Xml.SaveAtFileSystem(arquivoRetornoSerializado, Path.Combine(configuracao.DiretorioExportacao.RetornoCancelamento,
                    String.Format("canc-{0}{1}{2}{3}.xml"
                        , pUnidade.ToString().LPad(2, '0')
                        , pDiferenciadorNumero.ToString().LPad(2, '0')
                        , pSerie.ToString().LPad(3, '0')
                        , pNumero.ToString().LPad(10, '0'))), true);
                NotaFiscalServico_ArquivoNFSe.GravarArquivoRetorno(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, arquivoRetornoSerializado, TipoArquivoNFSe.Cancelamento);
            }
            catch (Exception ex)
            {
                conexao.RollbackTransaction();
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = String.Format("Ocorreu um erro ao tentar gravar o xml de Retorno:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retornoNFSe;
            }

            try
            {
                // pMotivo and pCodigoUsuario reach the database only through this call, and only
                // when the matching document returns code 101.
                retornoNFSe = ProcessaRetornoNFSeCancelamento(pGrupo, pEmpresa, pFilial, pUnidade,
                    pDiferenciadorNumero, pSerie, pNumero, pMotivo, arquivoRetorno, pCodigoUsuario);
            }
            catch (Exception ex)
            {
                conexao.RollbackTransaction();
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = string.Format("Ocorreu um erro ao tentar trocar a situação do documento:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retornoNFSe;
            }

            // As in Emissao, the writes made inside the transaction are committed only when the
            // processed result is SemErro.
            if (retornoNFSe.SituacaoProcessamento == SituacaoProcessamento.SemErro)
                conexao.CommitTransaction();
            else
                conexao.RollbackTransaction();

            return retornoNFSe;
        }

        /// <summary>
        /// Resends the emission document for a note: it skips the validation, electronic and state
        /// checks, opens no transaction and does not read the reply. Success is reported whenever
        /// Execute returns without throwing, whatever the reply holds.
        /// </summary>
        public RetornoNFSe Reimpressao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            InvoiCyRecepcao.InvoiCy arquivoEnvio = new InvoiCyRecepcao.InvoiCy();
            InvoiCyRecepcao.Invoicyretorno arquivoRetorno = new InvoiCyRecepcao.Invoicyretorno();

            RetornoNFSe retornoNFSe = new RetornoNFSe
            {
                TipoDocumento = Types.Enums.TipoDocumento.NotaFiscalServico,
                Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade,
                DiferenciadorNumero = pDiferenciadorNumero, Serie = pSerie, NumeroSequencia = pNumero
            };

            string mensagemEnvio;
            Types.LoteExportacaoEdi logEmissao;

            try
            {
                // Rebuilds the document with the same generator as Emissao; failures here return
                // an error but, unlike Emissao, call no Cancelar on the note.
                logEmissao = MIGRATE.GeraArquivo_Envio(conexao, out mensagemEnvio, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            }
            catch (Exception ex)
            {
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = String.Format("Ocorreu um erro ao tentar gerar o arquivo de Reimpressão:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retornoNFSe;
            }

            // Any ChildLog entry stops the reprint with the GeraMsgLote text, again without
            // changing the note.
            if (logEmissao.ChildLog.Count > 0)
            {
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = BLL.LoteExportacaoEdi.GeraMsgLote(logEmissao);
                return retornoNFSe;
            }

            arquivoEnvio = GerarArquivoEnvio(mensagemEnvio);

            string arquivoSerializado = Configuracao.Serialize(arquivoEnvio);

            try
            {
                recepcao recepcaoNFSe = new recepcao();

                // AmbienteEmissao is not set in this method, so the URL comes from the loaded
                // configuration or from the last Emissao or Cancelamento on this instance.
                string urlWS = (configuracao.AmbienteEmissao == Types.Enums.Ambiente.Producao) ? configuracao.UrlProducaoMigrate : configuracao.UrlHomologacaoMigrate;

                recepcaoNFSe.Url = urlWS;

                arquivoRetorno = recepcaoNFSe.Execute(arquivoEnvio);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = string.Format("Ocorreu um erro ao tentar transmitir o arquivo de Reimpressão. Verifique as consigurações de Rede e Proxy:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retornoNFSe;
            }
            catch (Exception ex)
            {
                retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoNFSe.Mensagem = String.Format("Ocorreu um erro ao tentar transmitir o arquivo de Reimpressão:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retornoNFSe;
            }

            // Records the raw document text, not the serialized envelope, as a Reimpressao file;
            // it sits outside any try, so a failure here throws to the caller after the service
            // has already been called.
            NotaFiscalServico_ArquivoNFSe.GravarArquivoEnvio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, mensagemEnvio, TipoArquivoNFSe.Reimpressao);

            retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.SemErro;
            retornoNFSe.Mensagem = "Solicitação de Reimpressão Enviada com Sucesso.";

            return retornoNFSe;
        }

        /// <summary>
        /// Wraps one document string in an InvoiCy envelope holding a single Dados item, with empty
        /// Parametros, Informacoes.Texto and EmpCO.
        /// </summary>
        private InvoiCyRecepcao.InvoiCy GerarArquivoEnvio(string pDocumento)
        {
            List<InvoiCyRecepcao.InvoiCyRecepcaoDadosItem> dados = new List<InvoiCyRecepcao.InvoiCyRecepcaoDadosItem>();

            // EmpCK is GeraHashMD5 of the exact text placed in Documento below, so the header
            // stays in step only if the document is not changed after this point.
            InvoiCyRecepcao.InvoiCyRecepcaoCabecalho arquivoEnvioCabecalho = new InvoiCyRecepcao.InvoiCyRecepcaoCabecalho()
            {
                EmpPK = configuracao.ChaveParceiro_PK,
                EmpCK = configuracao.GeraHashMD5(pDocumento),
                EmpCO = "",
            };

            InvoiCyRecepcao.InvoiCyRecepcaoDadosItem dadosItem = new InvoiCyRecepcao.InvoiCyRecepcaoDadosItem();
            dadosItem.Documento = pDocumento;
            dadosItem.Parametros = "";
            dados.Add(dadosItem);

            InvoiCyRecepcao.InvoiCyRecepcaoInformacoes arquivoEnvioInformacoes = new InvoiCyRecepcao.InvoiCyRecepcaoInformacoes()
            {
                Texto = "",
            };

            InvoiCyRecepcao.InvoiCy invoiCyRecepcaoEnvio = new InvoiCyRecepcao.InvoiCy()
            {
                Cabecalho = arquivoEnvioCabecalho,
                Informacoes = arquivoEnvioInformacoes,
                Dados = dados.ToArray(),
            };

            return invoiCyRecepcaoEnvio;
        }

        /// <summary>
        /// Builds the cancellation event XML by string concatenation from stored note and series
        /// data, then wraps it the same way as GerarArquivoEnvio, with EmpCK computed from the
        /// event text.
        /// </summary>
        private InvoiCyRecepcao.InvoiCy GerarArquivoCancelamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade,
            int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            List<InvoiCyRecepcao.InvoiCyRecepcaoDadosItem> dados = new List<InvoiCyRecepcao.InvoiCyRecepcaoDadosItem>();

            // Reads only the environment, NFSe number and verification code columns of the note,
            // selected by its full key.
            Types.NotaFiscalServico nfs = new BLL.NotaFiscalServico()
                .AddColumn(Types.Enums.Columns.NotaFiscalServico.AmbienteEmissaoNFSe)
                .AddColumn(Types.Enums.Columns.NotaFiscalServico.NumeroNFSe)
                .AddColumn(Types.Enums.Columns.NotaFiscalServico.CodigoVerificacaoNFSe)
                .Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);

            // The series is looked up by group, company and series number only, and its Sigla
            // becomes RPSSerie.
            Types.Serie serie = new BLL.Serie().AddColumn(Types.Enums.Columns.Serie.Sigla).Select(pGrupo, pEmpresa, pSerie);

            string arquivoDocumento = "";
            arquivoDocumento += "<EnvioEvento>";
            arquivoDocumento += "<ModeloDocumento>NFSe</ModeloDocumento>";
            arquivoDocumento += "<Versao>1.00</Versao>";
            arquivoDocumento += "<Evento>";
            // Values are placed in the elements as their plain text form; RPSNumero is the
            // caller's pNumero, while NFSeNumero is the number stored on the note. The model,
            // version and event type are fixed strings.
            arquivoDocumento += "<CNPJ>" + configuracao.CNPJ_Emissor + "</CNPJ>";
            arquivoDocumento += "<NFSeNumero>" + nfs.NumeroNFSe + "</NFSeNumero>";
            arquivoDocumento += "<RPSNumero>" + pNumero + "</RPSNumero>";
            arquivoDocumento += "<RPSSerie>" + serie.Sigla + "</RPSSerie>";
            arquivoDocumento += "<EveTp>110111</EveTp>";
            // tpAmb carries the note's stored environment as text, the same value that
            // Cancelamento parsed into AmbienteEmissao to choose the URL.
            arquivoDocumento += "<tpAmb>" + nfs.AmbienteEmissaoNFSe + "</tpAmb>";
            arquivoDocumento += "</Evento>";
            arquivoDocumento += "</EnvioEvento>";

            // The hash is computed after the closing EnvioEvento tag is appended, so it covers the
            // complete event text.
            InvoiCyRecepcao.InvoiCyRecepcaoCabecalho arquivoEnvioCabecalho = new InvoiCyRecepcao.InvoiCyRecepcaoCabecalho
            {
                EmpPK = configuracao.ChaveParceiro_PK,
                EmpCK = configuracao.GeraHashMD5(arquivoDocumento),
                EmpCO = "",
            };

            InvoiCyRecepcao.InvoiCyRecepcaoDadosItem dadosItem = new InvoiCyRecepcao.InvoiCyRecepcaoDadosItem();
            dadosItem.Documento = arquivoDocumento;
            dadosItem.Parametros = "";
            dados.Add(dadosItem);

            InvoiCyRecepcao.InvoiCyRecepcaoInformacoes arquivoEnvioInformacoes = new InvoiCyRecepcao.InvoiCyRecepcaoInformacoes()
            {
                Texto = "",
            };

            InvoiCyRecepcao.InvoiCy invoiCyRecepcaoEnvio = new InvoiCyRecepcao.InvoiCy()
            {
                Cabecalho = arquivoEnvioCabecalho,
                Informacoes = arquivoEnvioInformacoes,
                Dados = dados.ToArray(),
            };

            return invoiCyRecepcaoEnvio;
        }

        /// <summary>
        /// Walks every message in the reply: a message with code 100 is opened document by
        /// document, and any other code makes the result Erro with "codigo - descricao". Later
        /// messages overwrite what earlier ones set, so when there are several, the last one that
        /// touches the result decides it.
        /// </summary>
        public RetornoNFSe ProcessaRetornoNFSeEnvio(int pGrupo, int pEmpresa, int pFilial,
            int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, Invoicyretorno pRetorno)
        {
            RetornoNFSe retornoNFSe = new RetornoNFSe
            {
                TipoDocumento = Types.Enums.TipoDocumento.NotaFiscalServico,
                Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade,
                DiferenciadorNumero = pDiferenciadorNumero, Serie = pSerie, NumeroSequencia = pNumero
            };

            foreach (InvoiCyRetornoMensagemItem mensagem in pRetorno.Mensagem)
            {
                if (mensagem.Codigo == 100)
                {
                    foreach (InvoiCyRetornoMensagemItemDocumentosItem documento in mensagem.Documentos)
                    {
                        RetornoMigrateEnvio REnvio = new RetornoMigrateEnvio();
                        // Each returned Documento is an XML fragment; wrapping it in a
                        // RetornoMigrate root lets DeSerialize read it, with any number of
                        // DocumentoEnvio siblings, as one RetornoMigrateEnvio.
                        REnvio = Configuracao.DeSerialize<RetornoMigrateEnvio>("<RetornoMigrate>" + documento.Documento + "</RetornoMigrate>");

                        foreach (DocumentoEnvio docNFSe in REnvio.Documento)
                        {
                            // Only entries whose DocNumero converts to pNumero are handled; a
                            // DocNumero that can't be converted throws, and Emissao reports that
                            // and rolls back.
                            if (pNumero == Convert.ToInt32(docNFSe.DocNumero))
                            {
                                //cancelamento
                                if (docNFSe.Situacao.SitCodigo == "999")
                                {
                                    // The result is SemErro with state Cancelado, and Cancelar
                                    // runs through conexao with user 1 and the code-description
                                    // text, so its write joins Emissao's open transaction and is
                                    // committed with it.
                                    retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.SemErro;
                                    // Converting the enum to int and casting back gives the same
                                    // SituacaoArquivo value.
                                    retornoNFSe.SituacaoNFSe = (SituacaoArquivo)Convert.ToInt32(SituacaoArquivo.Cancelado);
                                    retornoNFSe.Mensagem = docNFSe.Situacao.SitCodigo + "-" + docNFSe.Situacao.SitDescricao;
                                    //cancela
                                    new BLL.NotaFiscalServico(conexao).Cancelar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, 1, docNFSe.Situacao.SitCodigo + "-" + docNFSe.Situacao.SitDescricao, true, null, null, null, null, null, null, null, true);
                                }
                                else if (docNFSe.Situacao.SitCodigo == "104" || docNFSe.Situacao.SitCodigo == "105")
                                {
                                    // Codes 104 and 105 leave the note waiting: state Gerado, and
                                    // AguardandoProcessamento stores the returned DocProtocolo.
                                    retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.SemErro;
                                    retornoNFSe.SituacaoNFSe = (SituacaoArquivo)Convert.ToInt32(SituacaoArquivo.Gerado);
                                    retornoNFSe.Mensagem = "Solicitação de Emissão Enviada com Sucesso. Aguardando Autorização da Prefeitura.";
                                    SituacaoNFSe.AguardandoProcessamento(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, null, null, docNFSe.DocProtocolo, null, null, null, null, true);
                                }
                                else if (docNFSe.Situacao.SitCodigo == "111")
                                {
                                    // MIGRATE_Retorno is built from the unit keys held in
                                    // configuracao, not from this method's parameters.
                                    MIGRATE_Retorno retorno = new MIGRATE_Retorno(conexao, configuracao.Grupo, configuracao.Empresa, configuracao.Filial, configuracao.Unidade);
                                    // Code 111 hands the whole result to MIGRATE_Retorno, passing
                                    // pNumero as both range bounds so only this one document is
                                    // queried. FirstOrDefault gives null when nothing comes back,
                                    // and that case is reported as an error.
                                    RetornoNFSe retornoConsulta = retorno.ProcessarRetorno(pGrupo, pEmpresa, pFilial, pUnidade, pNumero, pNumero, pSerie).FirstOrDefault();
                                    if (retornoConsulta != null)
                                        retornoNFSe = retornoConsulta;
                                    else
                                    {
                                        retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                                        retornoNFSe.Mensagem = "Não foi possível obter o retorno da consulta do documento.";
                                    }
                                }
                                else if (docNFSe.Situacao.SitCodigo == "100")
                                {
                                    // Code 100 is treated as authorized only when NFSeNumero is
                                    // filled; Autorizado then stores DocNumero, NFSeNumero, the
                                    // protocol twice, the code, the description and the
                                    // verification code.
                                    retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.SemErro;
                                    if (!String.IsNullOrEmpty(docNFSe.NFSe.NFSeNumero))
                                    {
                                        retornoNFSe.SituacaoNFSe = (SituacaoArquivo)Convert.ToInt32(SituacaoArquivo.Autorizado);
                                        retornoNFSe.Mensagem = docNFSe.Situacao.SitCodigo + "-" + docNFSe.Situacao.SitDescricao;
                                        SituacaoNFSe.Autorizado(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, docNFSe.DocNumero, docNFSe.NFSe.NFSeNumero, docNFSe.DocProtocolo, docNFSe.DocProtocolo, null, docNFSe.Situacao.SitCodigo, docNFSe.Situacao.SitDescricao, docNFSe.NFSe.NFSeCodVerificacao);
                                    }
                                    else
                                    {
                                        // Without an NFSe number the note is kept waiting with its
                                        // protocol and is still reported as SemErro, so Emissao
                                        // commits.
                                        retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.SemErro;
                                        retornoNFSe.SituacaoNFSe = (SituacaoArquivo)Convert.ToInt32(SituacaoArquivo.Gerado);
                                        retornoNFSe.Mensagem = "Solicitação de Emissão Enviada com Sucesso. Porém ao receber o retorno não foi possível identificar o número da NFSe.";
                                        SituacaoNFSe.AguardandoProcessamento(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, null, null, docNFSe.DocProtocolo, null, null, null, null, true);
                                    }
                                }
                                else
                                {
                                    // Any other code is reported as SemErro with state Gerado and
                                    // the code text but makes no state write, so Emissao commits
                                    // only the reply record.
                                    retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.SemErro;
                                    retornoNFSe.SituacaoNFSe = (SituacaoArquivo)Convert.ToInt32(SituacaoArquivo.Gerado);
                                    retornoNFSe.Mensagem = docNFSe.Situacao.SitCodigo + "-" + docNFSe.Situacao.SitDescricao;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A message code other than 100 makes the result Erro, so Emissao rolls back
                    // whenever this message is the last one processed.
                    retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                    retornoNFSe.SituacaoNFSe = (SituacaoArquivo)Convert.ToInt32(SituacaoArquivo.Gerado);
                    retornoNFSe.Mensagem = mensagem.Codigo + " - " + mensagem.Descricao;
                }
            }

            return retornoNFSe;
        }

        /// <summary>
        /// Uses the same message and document walk as ProcessaRetornoNFSeEnvio, but only SitCodigo
        /// 101 on the matching document counts as success; any other code on it gives Erro, and
        /// Cancelamento then rolls back.
        /// </summary>
        public RetornoNFSe ProcessaRetornoNFSeCancelamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade,
            int pDiferenciadorNumero, int pSerie, int pNumero, string pMotivo, Invoicyretorno pRetorno, int pCodigoUsuario)
        {
            RetornoNFSe retornoNFSe = new RetornoNFSe
            {
                TipoDocumento = Types.Enums.TipoDocumento.NotaFiscalServico,
                Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade,
                DiferenciadorNumero = pDiferenciadorNumero, Serie = pSerie, NumeroSequencia = pNumero
            };

            foreach (InvoiCyRetornoMensagemItem mensagem in pRetorno.Mensagem)
            {
                if (mensagem.Codigo == 100)
                {
                    foreach (InvoiCyRetornoMensagemItemDocumentosItem documento in mensagem.Documentos)
                    {
                        RetornoMigrateEnvio REnvio = new RetornoMigrateEnvio();
                        // Wrapped in a RetornoMigrate root for the same reason as in the emission
                        // reply, so several returned documents can be read at once.
                        REnvio = Configuracao.DeSerialize<RetornoMigrateEnvio>("<RetornoMigrate>" + documento.Documento + "</RetornoMigrate>");

                        foreach (DocumentoEnvio docNFSe in REnvio.Documento)
                        {
                            if (pNumero == Convert.ToInt32(docNFSe.DocNumero))
                            {
                                if (docNFSe.Situacao.SitCodigo == "101")
                                {
                                    retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.SemErro;
                                    retornoNFSe.Mensagem = docNFSe.Situacao.SitCodigo + "-" + docNFSe.Situacao.SitDescricao;
                                    // On 101 three writes run in this order through conexao:
                                    // Autorizado stores only the returned protocol, Cancelada sets
                                    // the cancelled state, and Cancelar records pMotivo under
                                    // pCodigoUsuario; Cancelamento commits all three together.
                                    SituacaoNFSe.Autorizado(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, null, null, docNFSe.DocProtocolo, null, null, null, null, null);
                                    SituacaoNFSe.Cancelada(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                                    new BLL.NotaFiscalServico(conexao).Cancelar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pCodigoUsuario, pMotivo);
                                }
                                else
                                {
                                    // Any code other than 101 on the matching document reports
                                    // Erro with its code and description, and no state write is
                                    // made.
                                    retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                                    retornoNFSe.SituacaoNFSe = (SituacaoArquivo)Convert.ToInt32(SituacaoArquivo.Cancelado);
                                    retornoNFSe.Mensagem = docNFSe.Situacao.SitCodigo + "-" + docNFSe.Situacao.SitDescricao;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A message code other than 100 gives Erro with "codigo - descricao" and
                    // overwrites any result set by earlier messages in the loop.
                    retornoNFSe.SituacaoProcessamento = SituacaoProcessamento.Erro;
                    retornoNFSe.Mensagem = mensagem.Codigo + " - " + mensagem.Descricao;
                }
            }

            return retornoNFSe;
        }
    }
}
