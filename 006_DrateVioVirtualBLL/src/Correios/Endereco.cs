using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Correios;

namespace DrateVio.Virtual.BLL.Correios
{
    /// <summary>
    /// Address and CEP lookups in this system's copy of the postal address base (DAL.Correios.Endereco).
    /// Every answer carries the lookup's status; a lookup that finds nothing answers one address with
    /// the status and why.
    /// </summary>
    public class Endereco : BaseBLL
    {
        public Endereco()
        {
        }

        public Endereco(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// By CEP (eight digits, with or without its dash and dot), else by the text: "street, number"
        /// (the number, after the comma, only picks the stretch that holds it); each word of the street
        /// part is looked for in the street's type and name, district, city and UF.
        /// </summary>
        public List<RetornoEndereco> Procurar(string pEnderecoOuCEP)
        {
            string texto = (pEnderecoOuCEP ?? "").Trim();
            if (Regex.IsMatch(texto, @"^\d{2}\.?\d{3}-?\d{3}$"))
                return Encontrados(new DAL.Correios.Endereco(Conexao).PorCEP(Regex.Replace(texto, @"\D", "")), "CEP " + texto);
            int virgula = texto.IndexOf(',');
            int numero;
            int? numeroEndereco = virgula >= 0 && int.TryParse(texto.Substring(virgula + 1).Trim(), out numero) ? numero : (int?)null;
            List<string> palavras = Palavras(virgula >= 0 ? texto.Substring(0, virgula) : texto);
            if (palavras.Count == 0)
                return new List<RetornoEndereco> { Nenhum(StatusPesquisa.NaoEncontrado, "Informe o endereço ou o CEP.") };
            return Encontrados(new DAL.Correios.Endereco(Conexao).Procurar(null, null, null, palavras, true, numeroEndereco), "\"" + texto + "\"");
        }

        /// <summary>
        /// By the address's parts: UF, city (its whole name), district and street (parts of their names),
        /// each left out when empty, and the number, which picks the stretch that holds it.
        /// </summary>
        public List<RetornoEndereco> Procurar(string pUF, string pCidade, string pBairro, string pEndereco, int? pNumeroEndereco)
        {
            List<string> palavras = Palavras(pEndereco);
            if (string.IsNullOrWhiteSpace(pUF) && string.IsNullOrWhiteSpace(pCidade) && string.IsNullOrWhiteSpace(pBairro) && palavras.Count == 0)
                return new List<RetornoEndereco> { Nenhum(StatusPesquisa.NaoEncontrado, "Informe a UF, a cidade, o bairro ou o endereço.") };
            string pesquisa = string.Join(", ", new[] { pEndereco, pNumeroEndereco.HasValue ? pNumeroEndereco.ToString() : null, pBairro, pCidade, pUF }
                                                  .Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => p.Trim()));
            return Encontrados(new DAL.Correios.Endereco(Conexao).Procurar(pUF, pCidade, pBairro, palavras, false, pNumeroEndereco), "\"" + pesquisa + "\"");
        }

        /// <summary>The address of the CEP: its street stretch, else the city whose own CEP it is.</summary>
        public RetornoEndereco BuscarPorCEP(string pCEP)
        {
            string cep = Regex.Replace(pCEP ?? "", @"[\s.-]", "");
            if (!Regex.IsMatch(cep, @"^\d{8}$"))
                return Nenhum(StatusPesquisa.CEPInvalido, string.Format("CEP inválido: \"{0}\" (oito dígitos).", pCEP));
            return Encontrados(new DAL.Correios.Endereco(Conexao).PorCEP(cep), "CEP " + pCEP.Trim())[0];
        }

        private static List<RetornoEndereco> Encontrados(List<RetornoEndereco> pEnderecos, string pPesquisa)
        {
            if (pEnderecos.Count == 0)
                return new List<RetornoEndereco> { Nenhum(StatusPesquisa.NaoEncontrado, string.Format("Nenhum endereço encontrado para {0}.", pPesquisa)) };
            pEnderecos.ForEach(e => e.Status = StatusPesquisa.Encontrado);
            return pEnderecos;
        }

        private static RetornoEndereco Nenhum(StatusPesquisa pStatus, string pMensagem)
        {
            return new RetornoEndereco { Status = pStatus, Mensagem = pMensagem };
        }

        private static List<string> Palavras(string pTexto)
        {
            return Regex.Split(pTexto ?? "", @"[\s,.]+").Where(p => p.Length > 0).ToList();
        }
    }
}
