using System.Collections.Generic;
using DrateVio.Virtual.Types.Correios;
using DrateVio.Virtual.BLL.Correios;

namespace DrateVio.Virtual.Services.Correios
{
    /// <summary>
    /// Postal-code address lookup; each call delegates to a new business-layer instance, and this
    /// class keeps no state.
    /// </summary>
    public class Endereco
    {
        /// <summary>
        /// Procura os enderecos com base no endereco ou cep informado.
        /// </summary>
        /// <param name="pEnderecoOuCEP">Endereco ou CEP desejado.</param>
        /// <returns>Enderecos encontrados e o status da pesquisa.</returns>
        public List<RetornoEndereco> Procurar(string pEnderecoOuCEP)
        {
            return new DrateVio.Virtual.BLL.Correios.Endereco().Procurar(pEnderecoOuCEP);
        }

        /// <summary>
        /// Procura os enderecos com base nos dados passados.
        /// </summary>
        /// <param name="pUF">UF</param>
        /// <param name="pCidade">Cidade.</param>
        /// <param name="pBairro">Bairro.</param>
        /// <param name="pEndereco">Endereco.</param>
        /// <param name="pNumeroEndereco">Numero</param>
        /// <returns>Enderecos encontrados.</returns>
        public List<RetornoEndereco> Procurar(string pUF, string pCidade, string pBairro, string pEndereco, int? pNumeroEndereco)
        {
            // The house number is optional and is passed on as given, null included.
            return new DrateVio.Virtual.BLL.Correios.Endereco().Procurar(pUF, pCidade, pBairro, pEndereco, pNumeroEndereco);
        }

        /// <summary>
        /// Busca o cep da localidade e procura as ruas com base no cep encontrado.
        /// </summary>
        /// <param name="pCEP">Cep.</param>
        /// <returns>Endereco encontrado para o cep.</returns>
        public RetornoEndereco BuscarPorCEP(string pCEP)
        {
            return new DrateVio.Virtual.BLL.Correios.Endereco().BuscarPorCEP(pCEP);
        }
    }
}
