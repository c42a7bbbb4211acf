using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.PelvivioEdi
{
    /// <summary>
    /// Reads an EDI file by the layout of <see cref="CodigoEdiTipo"/> (public.padraoedi and its fields in
    /// padraoedi_campo: each field at its position, of its size, in every line) into an import lot
    /// (public.loteimportacaoedi, numbered per grupo and empresa, of the user's filial and unidade, waiting
    /// to be moved on: situation 1): each line's fields into loteimportacaoedi_registro, and each line
    /// it refuses (a required field empty) into the lot's log (loteimportacaoedi_log). The code that
    /// imports the layout's data then takes the user's pending lots of the layout (e.g.
    /// BLL.Pais.ImportarCodigosEDI).
    /// </summary>
    public class ImportarEdi : BaseBLL
    {
        public ImportarEdi(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public int Grupo { get; set; }
        public int Empresa { get; set; }
        public int Filial { get; set; }
        public int Unidade { get; set; }
        public int Usuario { get; set; }

        /// <summary>The layout (padraoedi.sequencia): 50 countries, 51 states, 52 cities.</summary>
        public int CodigoEdiTipo { get; set; }

        /// <summary>
        /// Whether the business lot of a layout that makes one is generated from the file; the code
        /// tables' layouts (50-52) make none, and their callers set it false.
        /// </summary>
        public bool GerarLote { get; set; }

        public FileInfo Arquivo { get; set; }

        /// <summary>Whether the fields lose their accents and every character but letters, digits, space and . , - /.</summary>
        public bool RemoverAcentosCaracteresEspeciais { get; set; }

        /// <summary>
        /// Records the file as an import lot of the layout. The file is read as UTF-8, or as ISO-8859-1
        /// when it is not valid UTF-8; blank lines are skipped; fields are trimmed.
        /// </summary>
        public void Importar()
        {
            if (!new DAL.PadraoEdi(Conexao).Select(CodigoEdiTipo).HasRow)
                throw new Exception(string.Format("Padrão EDI {0} não cadastrado.", CodigoEdiTipo));
            List<Types.PadraoEdi_Campo> campos = new DAL.PadraoEdi(Conexao).SelectCampos(CodigoEdiTipo);
            if (campos.Count == 0)
                throw new Exception(string.Format("Padrão EDI {0} sem campos cadastrados.", CodigoEdiTipo));

            byte[] bytes = File.ReadAllBytes(Arquivo.FullName);
            string texto;
            try
            {
                texto = new UTF8Encoding(false, true).GetString(bytes);
            }
            catch (DecoderFallbackException)
            {
                texto = Encoding.GetEncoding("ISO-8859-1").GetString(bytes);
            }
            string[] linhas = texto.TrimStart('\uFEFF').Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);

            DAL.LoteImportacaoEdi dal = new DAL.LoteImportacaoEdi(Conexao);
            Types.LoteImportacaoEdi lote = new Types.LoteImportacaoEdi
            {
                Grupo = Grupo, Empresa = Empresa, Sequencia = dal.GeraSequencia(Grupo, Empresa), PadraoEdi = CodigoEdiTipo, Filial = Filial,
                Unidade = Unidade, Usuario = Usuario, Arquivo = Arquivo.Name, DtInc = DateTime.Now, Situacao = 1
            };
            dal.Insert(lote);

            DAL.LoteImportacaoEdi_Log dalLog = new DAL.LoteImportacaoEdi_Log(Conexao);
            int registros = 0, log = 0;
            string[] nomes = campos.Select(c => c.Nome).ToArray();
            for (int i = 0; i < linhas.Length; i++)
            {
                if (linhas[i].Trim().Length == 0)
                    continue;
                string[] valores = campos.Select(c => Campo(linhas[i], c)).ToArray();
                Types.PadraoEdi_Campo faltando = campos.FirstOrDefault(c => c.Obrigatorio == 1 && valores[campos.IndexOf(c)].Length == 0);
                if (faltando != null)
                {
                    dalLog.Insert(new Types.LoteImportacaoEdi_Log
                    {
                        Grupo = Grupo, Empresa = Empresa, Sequencia = lote.Sequencia, SequenciaLog = ++log, Linha = i + 1,
                        Mensagem = string.Format("Linha {0}: campo {1} (posição {2}, tamanho {3}) não informado.", i + 1, faltando.Nome, faltando.Posicao, faltando.Tamanho)
                    });
                    continue;
                }
                dal.InsertRegistro(Grupo, Empresa, lote.Sequencia, i + 1, nomes, valores);
                registros++;
            }
            lote.QuantidadeRegistros = registros;
            dal.Update(lote);
        }

        /// <summary>The field's characters in the line (as many as the line has), trimmed.</summary>
        private string Campo(string pLinha, Types.PadraoEdi_Campo pCampo)
        {
            int inicio = pCampo.Posicao - 1;
            string valor = inicio >= pLinha.Length ? "" : pLinha.Substring(inicio, Math.Min(pCampo.Tamanho, pLinha.Length - inicio)).Trim();
            if (RemoverAcentosCaracteresEspeciais)
                valor = Regex.Replace(valor.RemoveDiacritics(), @"[^A-Za-z0-9 .,\-/]", "");
            return valor;
        }
    }
}
