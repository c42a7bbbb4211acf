using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Types.NFSe.Enums;

namespace DrateVio.Virtual.Services.NFSe
{
    /// <summary>
    /// G2KA's replies: the files it writes to the stage folders RetornoEmissao and
    /// RetornoCancelamento under the name of the request they answer (envio-{RPS key}.xml,
    /// canc-{RPS key}.xml), each holding the Documento of the RPS in the layout of InvoiCy's replies.
    /// Each reply is applied to its invoice, kept with it, and moved to the folder's Processados.
    /// </summary>
    public class G2KA_Retorno
    {
        private PelvivioConnection conexao;
        private Configuracao configuracao;

        public G2KA_Retorno(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            conexao = pConexao;
            configuracao = new Configuracao(pConexao);
            configuracao.Carregar(pGrupo, pEmpresa, pFilial, pUnidade, Integradora.G2KA);
        }

        /// <summary>Applies the reply files waiting in the folders (issues, then cancellations, by name); a file that cannot be applied gives an error and stays.</summary>
        public List<RetornoNFSe> BuscarRetornoDiretorio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario)
        {
            List<RetornoNFSe> retornos = new List<RetornoNFSe>();
            foreach (string diretorio in new[] { configuracao.DiretorioExportacao.RetornoEmissao, configuracao.DiretorioExportacao.RetornoCancelamento })
            {
                if (!Directory.Exists(diretorio))
                    continue;
                foreach (string arquivo in Directory.GetFiles(diretorio, "*.xml").OrderBy(a => a, StringComparer.Ordinal))
                {
                    try
                    {
                        retornos.AddRange(ProcessarArquivo(arquivo, pCodigoUsuario, null));
                    }
                    catch (Exception ex)
                    {
                        retornos.Add(new RetornoNFSe
                        {
                            TipoDocumento = Types.Enums.TipoDocumento.NotaFiscalServico, Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade,
                            SituacaoProcessamento = SituacaoProcessamento.Erro,
                            Mensagem = string.Format("Ocorreu um erro ao tentar processar o retorno {0}:\r\n{1}", arquivo, ex.Message)
                        });
                    }
                }
            }
            return retornos;
        }

        /// <summary>
        /// Waits up to <paramref name="pSegundos"/> for the reply file of that name in the folder and
        /// applies it (a cancellation's for <paramref name="pMotivo"/>); null when none came.
        /// </summary>
        internal RetornoNFSe AguardarRetorno(string pDiretorio, string pNome, int pSegundos, int pCodigoUsuario, string pMotivo)
        {
            string arquivo = Path.Combine(pDiretorio, pNome);
            DateTime limite = DateTime.Now.AddSeconds(pSegundos);
            while (!File.Exists(arquivo) && DateTime.Now < limite)
                Thread.Sleep(250);
            return File.Exists(arquivo) ? ProcessarArquivo(arquivo, pCodigoUsuario, pMotivo).FirstOrDefault() : null;
        }

        /// <summary>
        /// Waits up to <paramref name="pSegundos"/> for the reply file of that name in the folder and
        /// gives its documents (the file moved to Processados); null when none came.
        /// </summary>
        internal static List<DocumentoEnvio> AguardarDocumentos(string pDiretorio, string pNome, int pSegundos, out string pTexto)
        {
            string arquivo = Path.Combine(pDiretorio, pNome);
            DateTime limite = DateTime.Now.AddSeconds(pSegundos);
            while (!File.Exists(arquivo) && DateTime.Now < limite)
                Thread.Sleep(250);
            pTexto = null;
            if (!File.Exists(arquivo))
                return null;
            pTexto = File.ReadAllText(arquivo);
            List<DocumentoEnvio> documentos = MIGRATE.LerDocumentos(pTexto);
            Arquivar(arquivo);
            return documentos;
        }

        /// <summary>
        /// Applies a reply file: its name gives the request it answers (issue or cancellation) and the RPS's keys; a
        /// cancellation without <paramref name="pMotivo"/> takes the reason of its stored request.
        /// </summary>
        private List<RetornoNFSe> ProcessarArquivo(string pArquivo, int pCodigoUsuario, string pMotivo)
        {
            Match nome = Regex.Match(Path.GetFileName(pArquivo), @"^(envio|canc)-(\d{2})(\d{2})(\d{3})(\d{10})\.xml$", RegexOptions.IgnoreCase);
            if (!nome.Success)
                throw new Exception("O nome do arquivo não é o de uma solicitação (envio-{chave do RPS}.xml ou canc-{chave do RPS}.xml).");
            bool cancelamento = nome.Groups[1].Value.ToLowerInvariant() == "canc";
            if (cancelamento && pMotivo == null)
                pMotivo = (string)XElement.Load(Path.Combine(configuracao.DiretorioExportacao.SolicitacaoCancelamento, Path.GetFileName(pArquivo))).Element("Evento").Element("Motivo");
            int unidade = int.Parse(nome.Groups[2].Value), diferenciador = int.Parse(nome.Groups[3].Value), serie = int.Parse(nome.Groups[4].Value), numero = int.Parse(nome.Groups[5].Value);

            Types.NotaFiscalServico nfs = new BLL.NotaFiscalServico(conexao).Select(configuracao.Grupo, configuracao.Empresa, configuracao.Filial, unidade, diferenciador, serie, numero);
            if (nfs.Numero == 0)
                throw new Exception(string.Format("Nota fiscal de serviço: {0}, não foi encontrada.", numero));
            string texto = File.ReadAllText(pArquivo);
            List<RetornoNFSe> retornos = new List<RetornoNFSe>();
            foreach (DocumentoEnvio documento in MIGRATE.LerDocumentos(texto).Where(d => d.DocNumero == numero.ToString()))
            {
                NotaFiscalServico_ArquivoNFSe.GravarArquivoRetorno(conexao, nfs.Grupo, nfs.Empresa, nfs.Filial, unidade, diferenciador, serie, numero, texto,
                    cancelamento ? TipoArquivoNFSe.Cancelamento : TipoArquivoNFSe.Envio);
                retornos.Add(SituacaoNFSe.ProcessarDocumento(conexao, nfs, documento, pCodigoUsuario, cancelamento, pMotivo));
            }
            Arquivar(pArquivo);
            return retornos;
        }

        /// <summary>Moves an applied reply file to the Processados folder beside it, replacing an earlier one of the same name.</summary>
        private static void Arquivar(string pArquivo)
        {
            string processados = Path.Combine(Path.GetDirectoryName(pArquivo), "Processados");
            Directory.CreateDirectory(processados);
            string destino = Path.Combine(processados, Path.GetFileName(pArquivo));
            if (File.Exists(destino))
                File.Delete(destino);
            File.Move(pArquivo, destino);
        }
    }
}
