/*
 * Imports a state... no, a city code file. ImportarEDI first checks the settings, then loads the
 * file through ImportarEdi under EDI type CodigoEDI, and then has BLL.Cidade.ImportarCodigosEDI
 * process the imported data for the same group, company, branch, unit and user. No constructor
 * takes CaminhoArquivo, so it must be set before ImportarEDI runs. Every outcome, success or
 * failure, comes back to the caller as a string rather than as an exception.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.PelvivioEdi;
using System.IO;

namespace DrateVio.Virtual.Services.Interno.ImpCodigos
{
    public class Cidade:BaseBLL
    {
        /// <summary>
        /// Código EDI da tabela PELVIVIO_EDI_HEADER.EDI_TIPO 52 = Cidades
        /// </summary>
        public const int CodigoEDI = 52;

        public int Grupo { get; set; }
        public int Empresa { get; set; }
        public int Filial { get; set; }
        public int Unidade { get; set; }
        public int CodigoUsuario { get; set; }
        public string CaminhoArquivo { get; set; }

        public Cidade(PelvivioConnection pConexao)
            : base(pConexao)
        {

        }

        /// <summary>
        /// Copies the ids into the properties but leaves CaminhoArquivo unset; a 0 passed here is
        /// replaced later by ValidaParametros.
        /// </summary>
        public Cidade(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario)
            : this(pConexao)
        {
            Grupo = pGrupo;
            Empresa = pEmpresa;
            Filial = pFilial;
            Unidade = pUnidade;
            CodigoUsuario = pCodigoUsuario;
        }

        /// <summary>
        /// Fills in defaults before importing: any id left at 0 becomes 1. For example, a Cidade
        /// built with only a connection imports as group 1, company 1, branch 1, unit 1 and user 1.
        /// It throws when the path is null or empty, or when it names no existing file.
        /// </summary>
        private void ValidaParametros()
        {
            if (this.Grupo == 0) this.Grupo = 1;
            if (this.Empresa == 0) this.Empresa = 1;
            if (this.Filial == 0) this.Filial = 1;
            if (this.Unidade == 0) this.Unidade = 1;
            if (this.CodigoUsuario == 0) this.CodigoUsuario = 1;
            if (String.IsNullOrEmpty(this.CaminhoArquivo)) throw new Exception("Propriedade \"CaminhoArquivo\" não informada.");
            if (!File.Exists(this.CaminhoArquivo)) throw new Exception(String.Format("Arquivo \"{0}\" não existe.", CaminhoArquivo));
        }

        public string ImportarEDI()
        {
            try
            {
                ValidaParametros();
            }
            catch (Exception ex)
            {
                // A validation error becomes the returned text: the message, a tab, then the inner
                // exception, which is empty when there is none.
                return String.Format("{0}\t{1}", ex.Message, ex.InnerException);
            }
            try
            {
                ImportarEdi impCodEDI = new ImportarEdi(this.Conexao);

                impCodEDI.Grupo = this.Grupo;
                impCodEDI.Empresa = this.Empresa;
                impCodEDI.Filial = this.Filial;
                impCodEDI.Unidade = this.Unidade;
                impCodEDI.Usuario = this.CodigoUsuario;

                impCodEDI.CodigoEdiTipo = CodigoEDI;
                impCodEDI.GerarLote = false;
                impCodEDI.Arquivo = new FileInfo(this.CaminhoArquivo);
                impCodEDI.RemoverAcentosCaracteresEspeciais = false;

                impCodEDI.Importar();

                // Runs only after Importar has returned, and its string result goes straight back
                // to the caller. An exception from either step is caught below and returned with a
                // fixed prefix.
                return DrateVio.Virtual.BLL.Cidade.ImportarCodigosEDI(this.Conexao, this.Grupo, this.Empresa, this.Filial,
                    this.Unidade, this.CodigoUsuario, CodigoEDI);
            }
            catch (Exception ex)
            {
                return string.Format("Não foi possível Importar o Arquivo: {0}\t{1}", ex.Message, ex.InnerException);
            }
        }
    }
}
