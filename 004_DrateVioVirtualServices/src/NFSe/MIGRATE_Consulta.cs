using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Types.NFSe.Enums;

namespace DrateVio.Virtual.Services.NFSe
{
    /// <summary>
    /// What InvoiCy keeps of an invoice's NFS-e, asked with a query of its RPS (MIGRATE_Retorno):
    /// the DANFSe (a PDF) and the XML it sent to the city hall; and the request the invoice's issue
    /// sent InvoiCy, as it was kept.
    /// </summary>
    public class MIGRATE_Consulta
    {
        private PelvivioConnection conexao;
        private Configuracao configuracao;

        public MIGRATE_Consulta(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            conexao = pConexao;
            configuracao = new Configuracao(pConexao);
            configuracao.Carregar(pGrupo, pEmpresa, pFilial, pUnidade, Integradora.MIGRATE);
        }

        /// <summary>Exports the DANFSe to the stage folder DANFSe (danfse-{RPS key}.pdf); a failure is the result's error.</summary>
        public RetornoNFSe ExportarDANFSe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return Exportar(configuracao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero,
                () => Consultar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero));
        }

        /// <summary>Exports the DANFSe of the document <paramref name="pConsultar"/> gives (the integrator's of the RPS) to the stage folder DANFSe.</summary>
        internal static RetornoNFSe Exportar(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero,
            Func<DocumentoEnvio> pConsultar)
        {
            RetornoNFSe retorno = new RetornoNFSe
            {
                TipoDocumento = Types.Enums.TipoDocumento.NotaFiscalServico,
                Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade,
                DiferenciadorNumero = pDiferenciadorNumero, Serie = pSerie, NumeroSequencia = pNumero
            };
            try
            {
                DocumentoEnvio documento = pConsultar();
                byte[] pdf = DANFSe(documento, pNumero);
                retorno.ArquivoDANFSe = Path.Combine(pConfiguracao.DiretorioExportacao.DANFSe, "danfse-" + MIGRATE.ChaveRPS(pUnidade, pDiferenciadorNumero, pSerie, pNumero) + ".pdf");
                Directory.CreateDirectory(pConfiguracao.DiretorioExportacao.DANFSe);
                File.WriteAllBytes(retorno.ArquivoDANFSe, pdf);
                retorno.SituacaoProcessamento = SituacaoProcessamento.SemErro;
                retorno.SituacaoNFSe = documento.Situacao.SitCodigo == "100" ? SituacaoArquivo.Autorizado : SituacaoArquivo.Cancelado;
                retorno.Mensagem = string.Format("DANFSe da NFS-e {0} exportado para {1}.", documento.NFSe.NFSeNumero, retorno.ArquivoDANFSe);
            }
            catch (Exception ex)
            {
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retorno.Mensagem = ex.Message;
            }
            return retorno;
        }

        /// <summary>The DANFSe (PDF) as Base64 text, to be kept in a text field.</summary>
        public string GerarDANFSeMemo(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return Convert.ToBase64String(GerarDANFSe(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero));
        }

        /// <summary>The DANFSe (PDF).</summary>
        public byte[] GerarDANFSe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return DANFSe(Consultar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero), pNumero);
        }

        /// <summary>The XML InvoiCy sent the city hall for the RPS.</summary>
        public string PegarXmlEnvioPrefeitura(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            DocumentoEnvio documento = Consultar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            if (string.IsNullOrEmpty(documento.DocXML))
                throw new Exception(string.Format("A integradora não enviou o XML da prefeitura do RPS {0}.", pNumero));
            return documento.DocXML;
        }

        /// <summary>The request the invoice's issue sent InvoiCy (its envelope, as kept).</summary>
        public string PegarXmlEnvioIntegracao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            Localizar(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            return new BLL.NotaFiscalServico_ArquivoNFSe(conexao).PegarXmlEnvio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>The DANFSe of a query's document.</summary>
        internal static byte[] DANFSe(DocumentoEnvio pDocumento, int pNumero)
        {
            if (string.IsNullOrEmpty(pDocumento.DocPDF))
                throw new Exception(string.Format("A integradora não enviou o DANFSe do RPS {0}: {1}-{2}.", pNumero, pDocumento.Situacao.SitCodigo, pDocumento.Situacao.SitDescricao));
            return Convert.FromBase64String(pDocumento.DocPDF);
        }

        /// <summary>The invoice; a missing one is refused.</summary>
        internal static Types.NotaFiscalServico Localizar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            Types.NotaFiscalServico nfs = new BLL.NotaFiscalServico(pConexao).Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            if (nfs.Numero == 0)
                throw new Exception(string.Format("Nota fiscal de serviço: {0}, não foi encontrada.", pNumero));
            return nfs;
        }

        /// <summary>InvoiCy's document of the invoice's RPS (a query of it); a refused query or an RPS it does not have is refused.</summary>
        private DocumentoEnvio Consultar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            Types.NotaFiscalServico nfs = Localizar(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            Types.Enums.Ambiente ambiente = nfs.AmbienteEmissaoNFSe != 0 ? (Types.Enums.Ambiente)nfs.AmbienteEmissaoNFSe : configuracao.AmbienteEmissao;
            string consulta, resposta, erro;
            List<DocumentoEnvio> documentos = MIGRATE.Documentos(new MIGRATE_Retorno(conexao, pGrupo, pEmpresa, pFilial, pUnidade)
                .Consultar(ambiente, pSerie, pNumero, pNumero, out consulta, out resposta), out erro);
            NotaFiscalServico_ArquivoNFSe.GravarArquivoEnvio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, consulta, TipoArquivoNFSe.Consulta);
            NotaFiscalServico_ArquivoNFSe.GravarArquivoRetorno(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, resposta, TipoArquivoNFSe.Consulta);
            if (erro != null)
                throw new Exception(erro);
            DocumentoEnvio documento = documentos.FirstOrDefault(d => d.DocNumero == pNumero.ToString());
            if (documento == null)
                throw new Exception(string.Format("A integradora não respondeu com o RPS {0}.", pNumero));
            return documento;
        }
    }
}
