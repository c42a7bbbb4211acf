// The eFrete services' error form and the checks the stand-in (stubs/EFrete) makes on what it is sent. The eFrete
// services answer a request they cannot serve with their normal response, Sucesso=false and Excecao{Codigo, Mensagem};
// a check that fails throws EFreteErro, which each service turns into that answer. Every code the stand-in gives is
// one of the constants below.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace DrateVio.Stubs.EFrete
{
    /// <summary>A request the service does not serve: its Excecao code and message.</summary>
    public class EFreteErro : Exception
    {
        public int Codigo { get; private set; }

        public EFreteErro(int codigo, string mensagem) : base(mensagem)
        {
            Codigo = codigo;
        }
    }

    /// <summary>The codes of Excecao. 0 goes with Sucesso=true.</summary>
    public static class Codigos
    {
        public const int Sucesso = 0;
        public const int IntegradorAusente = 1;
        public const int TokenAusente = 2;
        public const int TokenInvalido = 3;
        public const int TokenExpirado = 4;
        public const int TokenDeOutroIntegrador = 5;
        public const int VersaoNaoAtendida = 6;
        public const int UsuarioAusente = 10;
        public const int SenhaAusente = 11;
        public const int UsuarioOuSenhaInvalidos = 12;
        public const int DocumentoInvalido = 101;
        public const int RntrcInvalido = 102;
        public const int CampoObrigatorio = 103;
        public const int MunicipioInvalido = 104;
        public const int PlacaInvalida = 105;
        public const int DataInvalida = 106;
        public const int ValorInvalido = 107;
        public const int CepInvalido = 108;
        public const int MotoristaNaoCadastrado = 110;
        public const int ProprietarioNaoCadastrado = 111;
        public const int VeiculoNaoCadastrado = 112;
        public const int VinculoInexistente = 113;
        public const int CadastroNaoConfere = 114;
        public const int OperacaoJaRegistrada = 120;
        public const int ItemRepetido = 121;
        public const int ItemJaRegistradoComOutrosDados = 122;
        public const int DocumentoSemViagem = 123;
        public const int NenhumaViagemAdicionada = 124;
        public const int OperacaoNaoEncontrada = 200;
        public const int OperacaoCancelada = 201;
        public const int OperacaoEncerrada = 202;
        public const int MotivoAusente = 203;
        public const int ViagemNaoEncontrada = 204;
        public const int NadaARetificar = 205;
        public const int OperacaoNaoAtendida = 900;
        public const int ErroInterno = 999;
    }

    /// <summary>The checks of the fields that the services read.</summary>
    public static class Verificar
    {
        public static readonly CultureInfo Br = CultureInfo.GetCultureInfo("pt-BR");

        /// <summary>The IBGE codes of the states: the first two digits of a municipality's code.</summary>
        static readonly int[] Ufs = { 11, 12, 13, 14, 15, 16, 17, 21, 22, 23, 24, 25, 26, 27, 28, 29, 31, 32, 33, 35, 41, 42, 43, 50, 51, 52, 53 };

        public static string Obrigatorio(string valor, string campo)
        {
            if (string.IsNullOrWhiteSpace(valor))
                throw new EFreteErro(Codigos.CampoObrigatorio, campo + " não informado.");
            return valor.Trim();
        }

        public static T Obrigatorio<T>(T valor, string campo) where T : class
        {
            if (valor == null)
                throw new EFreteErro(Codigos.CampoObrigatorio, campo + " não informado.");
            return valor;
        }

        static bool Digitos(string d, int[] pesos, int posicao)
        {
            int soma = 0;
            for (int i = 0; i < pesos.Length; i++)
                soma += (d[i] - '0') * pesos[i];
            int resto = soma % 11;
            int dv = resto < 2 ? 0 : 11 - resto;
            return d[posicao] - '0' == dv;
        }

        public static bool CpfValido(string d)
        {
            if (d.Length != 11 || d.Distinct().Count() == 1)
                return false;
            return Digitos(d, new[] { 10, 9, 8, 7, 6, 5, 4, 3, 2 }, 9) && Digitos(d, new[] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 }, 10);
        }

        public static bool CnpjValido(string d)
        {
            if (d.Length != 14 || d.Distinct().Count() == 1)
                return false;
            return Digitos(d, new[] { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 }, 12) && Digitos(d, new[] { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 }, 13);
        }

        /// <summary>A CPF (11 digits) or CNPJ (14 digits) sent as a number, leading zeros lost: the valid one, formatted.</summary>
        public static string CpfOuCnpj(long? numero, string campo, bool aceitaCpf = true, bool aceitaCnpj = true)
        {
            if (numero == null || numero.Value <= 0)
                throw new EFreteErro(Codigos.DocumentoInvalido, campo + " não informado.");
            string cpf = numero.Value.ToString("D11"), cnpj = numero.Value.ToString("D14");
            if (aceitaCpf && cpf.Length == 11 && CpfValido(cpf))
                return FormatarCpfOuCnpj(numero.Value);
            if (aceitaCnpj && cnpj.Length == 14 && CnpjValido(cnpj))
                return FormatarCpfOuCnpj(numero.Value);
            string qual = aceitaCpf && aceitaCnpj ? "CPF/CNPJ" : aceitaCpf ? "CPF" : "CNPJ";
            throw new EFreteErro(Codigos.DocumentoInvalido, campo + " " + numero.Value + " não é um " + qual + " válido (dígitos verificadores).");
        }

        /// <summary>A CPF as 000.000.000-00, a CNPJ as 00.000.000/0000-00 (a number that is a valid CPF is a CPF).</summary>
        public static string FormatarCpfOuCnpj(long? numero)
        {
            if (numero == null)
                return "(não informado)";
            string cpf = numero.Value.ToString("D11");
            if (cpf.Length == 11 && CpfValido(cpf))
                return cpf.Substring(0, 3) + "." + cpf.Substring(3, 3) + "." + cpf.Substring(6, 3) + "-" + cpf.Substring(9);
            string c = numero.Value.ToString("D14");
            if (c.Length != 14)
                return numero.Value.ToString();
            return c.Substring(0, 2) + "." + c.Substring(2, 3) + "." + c.Substring(5, 3) + "/" + c.Substring(8, 4) + "-" + c.Substring(12);
        }

        public static long Rntrc(long? rntrc, string campo)
        {
            if (rntrc == null || rntrc.Value <= 0 || rntrc.Value > 999999999L)
                throw new EFreteErro(Codigos.RntrcInvalido, "RNTRC " + campo + (rntrc == null || rntrc.Value == 0 ? " não informado." : " inválido: " + rntrc.Value + " (até 9 dígitos)."));
            return rntrc.Value;
        }

        /// <summary>A plate in capitals without separators: AAA9999 or Mercosul AAA9A99.</summary>
        public static string Placa(string placa, string campo)
        {
            string p = Regex.Replace((placa ?? "").ToUpperInvariant(), "[^A-Z0-9]", "");
            if (p.Length == 0)
                throw new EFreteErro(Codigos.PlacaInvalida, "Placa " + campo + " não informada.");
            if (!Regex.IsMatch(p, "^[A-Z]{3}[0-9][A-Z0-9][0-9]{2}$"))
                throw new EFreteErro(Codigos.PlacaInvalida, "Placa " + campo + " inválida: " + placa + " (AAA9999 ou AAA9A99).");
            return p;
        }

        /// <summary>A municipality's IBGE code: 7 digits, the first two a state's.</summary>
        public static int Municipio(int? codigo, string campo)
        {
            // Only the range and the first two digits are checked here. The seventh digit of an
            // IBGE municipality code is a check digit, which this stub does not verify, so a code
            // whose last digit is wrong still passes.
            if (codigo == null || codigo.Value < 1000000 || codigo.Value > 9999999 || Array.IndexOf(Ufs, codigo.Value / 100000) < 0)
                throw new EFreteErro(Codigos.MunicipioInvalido, "Código IBGE do município " + campo + (codigo == null || codigo.Value == 0 ? " não informado." : " inválido: " + codigo.Value + "."));
            return codigo.Value;
        }

        public static string Cep(string cep, string campo)
        {
            string d = Regex.Replace(cep ?? "", "[^0-9]", "");
            if (d.Length != 8)
                throw new EFreteErro(Codigos.CepInvalido, "CEP " + campo + (d.Length == 0 ? " não informado." : " inválido: " + cep + " (8 dígitos)."));
            return d;
        }

        public static void NaoNegativo(decimal? valor, string campo)
        {
            if (valor != null && valor.Value < 0)
                throw new EFreteErro(Codigos.ValorInvalido, campo + " não pode ser negativo: " + Valor(valor) + ".");
        }

        public static void NaoNegativo(int? valor, string campo)
        {
            if (valor != null && valor.Value < 0)
                throw new EFreteErro(Codigos.ValorInvalido, campo + " não pode ser negativo: " + valor.Value + ".");
        }

        public static string Valor(decimal? valor)
        {
            return valor == null ? "-" : valor.Value.ToString("N2", Br);
        }

        public static string Data(DateTime? data)
        {
            return data == null ? "-" : data.Value.ToString("dd/MM/yyyy", Br);
        }

        public static string DataHora(DateTime? data)
        {
            return data == null ? "-" : data.Value.ToString("dd/MM/yyyy HH:mm:ss", Br);
        }
    }
}
