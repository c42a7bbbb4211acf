using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.NFSe.Migrate.InvoiCyRecepcao;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Types.NFSe.Enums;
using DrateVio.Virtual.Util;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.Services.NFSe
{
    /// <summary>
    /// InvoiCy's replies: the situation of issued RPS, asked with a query (Consulta) to its reception
    /// service, applied to their invoices. Each query and its reply are kept in the stage folders
    /// SolicitacaoConsulta and RetornoConsulta and with each invoice of the reply (operation Consulta).
    /// </summary>
    public class MIGRATE_Retorno
    {
        private PelvivioConnection conexao;
        private Configuracao configuracao;
        /// <summary>The user recorded when a reply reports an NFS-e cancelled; BuscarRetornoDiretorio sets the caller's.</summary>
        private int codigoUsuario = 1;

        public MIGRATE_Retorno(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            conexao = pConexao;
            configuracao = new Configuracao(pConexao);
            configuracao.Carregar(pGrupo, pEmpresa, pFilial, pUnidade, Integradora.MIGRATE);
        }

        /// <summary>
        /// The replies of the unit's InvoiCy invoices that wait for the city hall: each one's RPS is
        /// queried and its situation applied; a query that fails gives that invoice's error.
        /// </summary>
        public List<RetornoNFSe> BuscarRetornoDiretorio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario)
        {
            codigoUsuario = pCodigoUsuario;
            List<RetornoNFSe> retornos = new List<RetornoNFSe>();
            foreach (Types.NotaFiscalServico nfs in new BLL.NFSe.NotaFiscalServico(conexao).AguardandoProcessamento(pGrupo, pEmpresa, pFilial, pUnidade, (int)Integradora.MIGRATE))
            {
                try
                {
                    retornos.AddRange(ProcessarRetorno(pGrupo, pEmpresa, pFilial, pUnidade, nfs.Numero, nfs.Numero, nfs.Serie));
                }
                catch (Exception ex)
                {
                    RetornoNFSe erro = Retorno(nfs.Grupo, nfs.Empresa, nfs.Filial, nfs.Unidade, nfs.DiferenciadorNumero, nfs.Serie, nfs.Numero, SituacaoArquivo.Gerado);
                    erro.Mensagem = string.Format("Ocorreu um erro ao tentar consultar o retorno:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                    retornos.Add(erro);
                }
            }
            return retornos;
        }

        /// <summary>
        /// Queries the unit's RPS of the series from one number to the other and applies to each of
        /// its invoices the situation InvoiCy gives. A refused query gives one error, for the first
        /// number; a transmission failure is thrown.
        /// </summary>
        public List<RetornoNFSe> ProcessarRetorno(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pNumeroInicial, int pNumeroFinal, int pSerie)
        {
            BLL.NFSe.NotaFiscalServico nfsBLL = new BLL.NFSe.NotaFiscalServico(conexao);
            Types.NotaFiscalServico primeira = nfsBLL.SelectPorNumero(pGrupo, pEmpresa, pFilial, pUnidade, pSerie, pNumeroInicial);
            Types.Enums.Ambiente ambiente = primeira.AmbienteEmissaoNFSe != 0 ? (Types.Enums.Ambiente)primeira.AmbienteEmissaoNFSe : configuracao.AmbienteEmissao;

            string consulta, resposta;
            Invoicyretorno retorno = Consultar(ambiente, pSerie, pNumeroInicial, pNumeroFinal, out consulta, out resposta);

            string erro;
            List<DocumentoEnvio> documentos = MIGRATE.Documentos(retorno, out erro);
            List<RetornoNFSe> retornos = new List<RetornoNFSe>();
            if (erro != null)
            {
                RetornoNFSe retornoErro = Retorno(pGrupo, pEmpresa, pFilial, pUnidade, primeira.DiferenciadorNumero, pSerie, pNumeroInicial, (SituacaoArquivo)primeira.SituacaoNFSe);
                retornoErro.Mensagem = erro;
                retornos.Add(retornoErro);
                return retornos;
            }
            foreach (DocumentoEnvio documento in documentos)
            {
                int numero;
                if (!int.TryParse(documento.DocNumero, out numero) || numero < pNumeroInicial || numero > pNumeroFinal)
                    continue;
                Types.NotaFiscalServico nfs = nfsBLL.SelectPorNumero(pGrupo, pEmpresa, pFilial, pUnidade, pSerie, numero);
                if (nfs.Numero == 0)
                    continue;
                NotaFiscalServico_ArquivoNFSe.GravarArquivoEnvio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, nfs.DiferenciadorNumero, pSerie, numero, consulta, TipoArquivoNFSe.Consulta);
                NotaFiscalServico_ArquivoNFSe.GravarArquivoRetorno(conexao, pGrupo, pEmpresa, pFilial, pUnidade, nfs.DiferenciadorNumero, pSerie, numero, resposta, TipoArquivoNFSe.Consulta);
                retornos.Add(SituacaoNFSe.ProcessarDocumento(conexao, nfs, documento, codigoUsuario, false, null));
            }
            return retornos;
        }

        /// <summary>
        /// Sends InvoiCy the query of the unit's RPS of the series (by its code) in the environment,
        /// keeping the query and the reply (<paramref name="pConsulta"/>, <paramref name="pRetorno"/>)
        /// in the stage folders as cons-{unit}{series}{first}-{last}.xml.
        /// </summary>
        internal Invoicyretorno Consultar(Types.Enums.Ambiente pAmbiente, int pSerie, int pNumeroInicial, int pNumeroFinal, out string pConsulta, out string pRetorno)
        {
            string sigla = new BLL.Serie(conexao).AddColumn(Columns.Serie.Sigla).Select(configuracao.Grupo, configuracao.Empresa, pSerie).Sigla;
            InvoiCy envelope = MIGRATE.GeraEnvelope(configuracao, MIGRATE.GeraArquivo_Consulta(configuracao, pAmbiente, sigla, pNumeroInicial, pNumeroFinal));
            string nome = string.Format("cons-{0}{1}{2}-{3}.xml", configuracao.Unidade.ToString().LPad(2, '0'), pSerie.ToString().LPad(3, '0'),
                pNumeroInicial.ToString().LPad(10, '0'), pNumeroFinal.ToString().LPad(10, '0'));
            pConsulta = Configuracao.Serialize(envelope);
            Xml.SaveAtFileSystem(pConsulta, Path.Combine(configuracao.DiretorioExportacao.SolicitacaoConsulta, nome), true);
            Invoicyretorno retorno = MIGRATE.Transmitir(configuracao, pAmbiente, envelope);
            pRetorno = Configuracao.Serialize(retorno);
            Xml.SaveAtFileSystem(pRetorno, Path.Combine(configuracao.DiretorioExportacao.RetornoConsulta, nome), true);
            return retorno;
        }

        private static RetornoNFSe Retorno(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, SituacaoArquivo pSituacao)
        {
            return new RetornoNFSe
            {
                TipoDocumento = Types.Enums.TipoDocumento.NotaFiscalServico,
                Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade,
                DiferenciadorNumero = pDiferenciadorNumero, Serie = pSerie, NumeroSequencia = pNumero,
                SituacaoProcessamento = SituacaoProcessamento.Erro, SituacaoNFSe = pSituacao
            };
        }
    }
}
