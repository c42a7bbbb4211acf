using DrateVio.Virtual.Services.br.gov.sc.sef.sathomologa.webservices;
using System.IO;
using DrateVio.Virtual.Types.Interno;

namespace DrateVio.Virtual.Services.Interno
{
    /// <summary>
    /// Sends a Santa Catarina Dime file to the state's online validator and turns its answer into
    /// the service's return type.
    /// </summary>
    public class DimeSC
    {
        public DimeSC()
        {
        }

        /// <summary>
        /// Valida um arquivo de Dime do estado de Santa Catarina
        /// </summary>
        /// <param name="pArquivo">Arquivo físico na rede com o caminho completo do arquivo</param>
        public RetornoWSDrateVio Validar(string pArquivo)
        {
            // Errors from the web service call or from reading the file are not caught here, so
            // they reach the caller.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();

            ValidadorDime webService = new ValidadorDime();

            // The whole file is read into memory and sent as one text.
            string conteudoArquivo = File.ReadAllText(pArquivo);

            // The second argument is passed empty.
            DtoRetorno dtoRetorno = webService.ValidarDime(conteudoArquivo, "");

            retorno.Status = dtoRetorno.Status.ToString();
            // Each validator error becomes one message that pairs the line number with the error
            // text.
            for (int i = 0; i < dtoRetorno.Erros.Length; i++)
            {
                MensagemRetorno msg = new MensagemRetorno(dtoRetorno.Erros[i].Linha.ToString(), dtoRetorno.Erros[i].Mensagem.ToString());
                retorno.Mensagens.Add(msg);
            }
            return retorno;
        }
    }
}
