using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Types.NFSe.Enums;
using DrateVio.Virtual.Util;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.Services.NFSe
{
    /// <summary>
    /// What G2KA keeps of an invoice's NFS-e, asked with a query file: the query of the RPS
    /// (InvoiCy's Consulta layout) is written to the stage folder SolicitacaoConsulta as
    /// cons-{RPS key}.xml and kept with the invoice; G2KA answers with a file of the same name in
    /// RetornoConsulta (the RPS's Documento with the DANFSe and the city hall's XML), awaited for the
    /// setup's time. Also the request the invoice's issue wrote, as it was kept.
    /// </summary>
    public class G2KA_Consulta
    {
        private PelvivioConnection conexao;
        private Configuracao configuracao;

        public G2KA_Consulta(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            conexao = pConexao;
            configuracao = new Configuracao(pConexao);
            configuracao.Carregar(pGrupo, pEmpresa, pFilial, pUnidade, Integradora.G2KA);
        }

        public RetornoNFSe ExportarDANFSe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return MIGRATE_Consulta.Exportar(configuracao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero,
                () => Consultar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero));
        }

        /// <summary>The DANFSe (PDF) as Base64 text, to be kept in a text field.</summary>
        public string GerarDANFSeMemo(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return Convert.ToBase64String(GerarDANFSe(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero));
        }

        public byte[] GerarDANFSe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return MIGRATE_Consulta.DANFSe(Consultar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero), pNumero);
        }

        /// <summary>The XML G2KA sent the city hall for the RPS.</summary>
        public string PegarXmlEnvioPrefeitura(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            DocumentoEnvio documento = Consultar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            if (string.IsNullOrEmpty(documento.DocXML))
                throw new Exception(string.Format("A integradora não enviou o XML da prefeitura do RPS {0}.", pNumero));
            return documento.DocXML;
        }

        /// <summary>As PegarXmlEnvioPrefeitura, for the RPS of the key its files are named by (unit, differentiator, series and number: 17 digits).</summary>
        public string PegarXmlEnvioPrefeituraPorChaveRPS(int pGrupo, int pEmpresa, int pFilial, string pChaveRPS)
        {
            Match chave = Regex.Match(pChaveRPS ?? "", @"^(\d{2})(\d{2})(\d{3})(\d{10})$");
            if (!chave.Success)
                throw new Exception(string.Format("Chave do RPS inválida: {0}.", pChaveRPS));
            return PegarXmlEnvioPrefeitura(pGrupo, pEmpresa, pFilial, int.Parse(chave.Groups[1].Value), int.Parse(chave.Groups[2].Value), int.Parse(chave.Groups[3].Value), int.Parse(chave.Groups[4].Value));
        }

        /// <summary>The request the invoice's issue wrote for G2KA (the RPS), as kept.</summary>
        public string PegarXmlEnvioIntegracao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            MIGRATE_Consulta.Localizar(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            return new BLL.NotaFiscalServico_ArquivoNFSe(conexao).PegarXmlEnvio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>G2KA's document of the invoice's RPS, from the reply to a query file; no reply in time, or one without the RPS, is refused.</summary>
        private DocumentoEnvio Consultar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            Types.NotaFiscalServico nfs = MIGRATE_Consulta.Localizar(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            Types.Enums.Ambiente ambiente = nfs.AmbienteEmissaoNFSe != 0 ? (Types.Enums.Ambiente)nfs.AmbienteEmissaoNFSe : configuracao.AmbienteEmissao;
            string sigla = new BLL.Serie(conexao).AddColumn(Columns.Serie.Sigla).Select(pGrupo, pEmpresa, pSerie).Sigla;
            string consulta = MIGRATE.GeraArquivo_Consulta(configuracao, ambiente, sigla, pNumero, pNumero), resposta;
            string nome = "cons-" + MIGRATE.ChaveRPS(pUnidade, pDiferenciadorNumero, pSerie, pNumero) + ".xml";
            Xml.SaveAtFileSystem(consulta, Path.Combine(configuracao.DiretorioExportacao.SolicitacaoConsulta, nome), true);
            NotaFiscalServico_ArquivoNFSe.GravarArquivoEnvio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, consulta, TipoArquivoNFSe.Consulta);

            List<DocumentoEnvio> documentos = G2KA_Retorno.AguardarDocumentos(configuracao.DiretorioExportacao.RetornoConsulta, nome, configuracao.TempoEsperaRetorno, out resposta);
            if (documentos == null)
                throw new Exception(string.Format("A integradora não respondeu à consulta {0} em {1} segundos.", nome, configuracao.TempoEsperaRetorno));
            NotaFiscalServico_ArquivoNFSe.GravarArquivoRetorno(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, resposta, TipoArquivoNFSe.Consulta);
            DocumentoEnvio documento = documentos.FirstOrDefault(d => d.DocNumero == pNumero.ToString());
            if (documento == null)
                throw new Exception(string.Format("A integradora não respondeu com o RPS {0}.", pNumero));
            return documento;
        }
    }
}
