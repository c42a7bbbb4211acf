// The record layout that the SEF/SC DIME validator stand-in (stubs/SefSc) checks a DIME file against: the stand-in's own
// plain rule set, not SEF/SC's full layout. The file is text, one record a line (CR LF or LF), its fields separated by
// TAB; every record starts with its type and its quadro (two digits each):
//   21  Contribuinte (line 1, once):        21 | 00 | inscrição estadual (9 digits, check digit mod 11) | CNPJ (14 digits,
//                                            check digits) | período de referência (AAAAMM, a month not after this one) |
//                                            tipo de declaração (1 normal, 2 retificadora) | razão social
//   22  Contabilista (line 2, once):         22 | 00 | CPF (11 digits, check digits) | nome
//   23  Item de quadro (any number):         23 | quadro (01 to 97) | item (3 digits, once per quadro) | valor (digits,
//                                            a comma and 2 decimals: 1234,56)
//   98  Totalizador da declaração (once,     98 | 00 | quantidade de registros 23 | soma dos valores dos registros 23
//       the line before the last)
//   99  Totalizador do arquivo (last line):  99 | 00 | quantidade de linhas do arquivo (this one included)
// Each error names its line (0 for the whole file); a blank line, an unknown type or a record with another number of
// fields is an error of its own and its fields are not checked further (the 98's sum is then not compared).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace DrateVio.Stubs.SefSc
{
    public class ErroDime
    {
        public int Linha;
        public string Mensagem;
    }

    /// <summary>What the validation of one file found: the errors and what the file declares.</summary>
    public class ValidacaoDime
    {
        public List<ErroDime> Erros = new List<ErroDime>();
        public string InscricaoEstadual, Cnpj, Periodo;
        public int Linhas;

        void Erro(int linha, string mensagem, params object[] args)
        {
            Erros.Add(new ErroDime { Linha = linha, Mensagem = string.Format(mensagem, args) });
        }

        static readonly Dictionary<string, int> Campos = new Dictionary<string, int> { { "21", 7 }, { "22", 4 }, { "23", 4 }, { "98", 4 }, { "99", 3 } };
        static readonly Dictionary<string, string> Nomes = new Dictionary<string, string>
        {
            { "21", "Contribuinte" }, { "22", "Contabilista" }, { "23", "Item de quadro" }, { "98", "Totalizador da declaração" }, { "99", "Totalizador do arquivo" }
        };

        public static ValidacaoDime Validar(string conteudo)
        {
            var v = new ValidacaoDime();
            string[] linhas = (conteudo ?? "").Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            if (linhas.Length == 1 && linhas[0].Trim() == "")
            {
                v.Erro(0, "Arquivo vazio.");
                return v;
            }
            v.Linhas = linhas.Length;
            int itens = 0;
            decimal soma = 0;
            bool somaValida = true;
            var itensVistos = new Dictionary<string, int>();
            for (int i = 0; i < linhas.Length; i++)
            {
                int n = i + 1;
                if (linhas[i].Trim() == "")
                {
                    v.Erro(n, "Linha em branco.");
                    continue;
                }
                string[] c = linhas[i].Split('\t');
                string tipo = c[0].Trim();
                if (!Campos.ContainsKey(tipo))
                {
                    v.Erro(n, "Tipo de registro desconhecido: \"{0}\" (21, 22, 23, 98 ou 99).", tipo);
                    continue;
                }
                if (tipo == "23")
                    itens++;
                if (c.Length != Campos[tipo])
                {
                    somaValida &= tipo != "23";
                    v.Erro(n, "Registro {0} ({1}) com {2} campo(s); o leiaute tem {3}.", tipo, Nomes[tipo], c.Length, Campos[tipo]);
                    continue;
                }
                string esperado = n == 1 ? "21" : n == 2 ? "22" : n == linhas.Length ? "99" : n == linhas.Length - 1 ? "98" : "23";
                if (tipo != esperado)
                    v.Erro(n, "Registro {0} ({1}) fora de ordem: nesta linha o leiaute pede o registro {2} ({3}).", tipo, Nomes[tipo], esperado, Nomes[esperado]);
                if (tipo != "23" && c[1] != "00")
                    v.Erro(n, "Quadro do registro {0} deve ser 00: \"{1}\".", tipo, c[1]);
                switch (tipo)
                {
                    case "21":
                        v.InscricaoEstadual = c[2];
                        v.Cnpj = c[3];
                        v.Periodo = c[4];
                        if (!InscricaoEstadualValida(c[2]))
                            v.Erro(n, "Inscrição estadual inválida: \"{0}\".", c[2]);
                        if (!CnpjValido(c[3]))
                            v.Erro(n, "CNPJ inválido: \"{0}\".", c[3]);
                        DateTime periodo;
                        if (!DateTime.TryParseExact(c[4], "yyyyMM", CultureInfo.InvariantCulture, DateTimeStyles.None, out periodo))
                            v.Erro(n, "Período de referência inválido: \"{0}\" (AAAAMM).", c[4]);
                        else if (periodo > DateTime.Today)
                            v.Erro(n, "Período de referência {0} posterior ao mês corrente.", c[4]);
                        if (c[5] != "1" && c[5] != "2")
                            v.Erro(n, "Tipo de declaração inválido: \"{0}\" (1 normal, 2 retificadora).", c[5]);
                        if (c[6].Trim() == "")
                            v.Erro(n, "Razão social não informada.");
                        break;
                    case "22":
                        if (!CpfValido(c[2]))
                            v.Erro(n, "CPF do contabilista inválido: \"{0}\".", c[2]);
                        if (c[3].Trim() == "")
                            v.Erro(n, "Nome do contabilista não informado.");
                        break;
                    case "23":
                        int quadro;
                        if (!Regex.IsMatch(c[1], @"^\d{2}$") || (quadro = int.Parse(c[1])) < 1 || quadro > 97)
                            v.Erro(n, "Quadro inválido: \"{0}\" (01 a 97).", c[1]);
                        if (!Regex.IsMatch(c[2], @"^\d{3}$"))
                            v.Erro(n, "Item inválido: \"{0}\" (3 dígitos).", c[2]);
                        else if (itensVistos.ContainsKey(c[1] + "/" + c[2]))
                            v.Erro(n, "Item {0} do quadro {1} repetido (linha {2}).", c[2], c[1], itensVistos[c[1] + "/" + c[2]]);
                        else
                            itensVistos[c[1] + "/" + c[2]] = n;
                        decimal valor;
                        if (!Valor(c[3], out valor))
                        {
                            v.Erro(n, "Valor inválido: \"{0}\" (dígitos, vírgula e 2 decimais).", c[3]);
                            somaValida = false;
                        }
                        soma += valor;
                        break;
                    case "98":
                        decimal total;
                        if (c[2] != itens.ToString())
                            v.Erro(n, "Quantidade de registros 23 informada ({0}) difere da do arquivo ({1}).", c[2], itens);
                        if (!Valor(c[3], out total))
                            v.Erro(n, "Soma dos valores inválida: \"{0}\" (dígitos, vírgula e 2 decimais).", c[3]);
                        else if (somaValida && total != soma)
                            v.Erro(n, "Soma dos valores informada ({0}) difere da dos registros 23 ({1}).", c[3], soma.ToString("0.00", CultureInfo.GetCultureInfo("pt-BR")));
                        break;
                    case "99":
                        if (c[2] != linhas.Length.ToString())
                            v.Erro(n, "Quantidade de linhas informada ({0}) difere da do arquivo ({1}).", c[2], linhas.Length);
                        break;
                }
            }
            foreach (string tipo in new[] { "21", "22", "98", "99" })
                if (!linhas.Any(l => l.Split('\t')[0].Trim() == tipo))
                    v.Erro(0, "Registro {0} ({1}) não encontrado.", tipo, Nomes[tipo]);
            return v;
        }

        static bool Valor(string texto, out decimal valor)
        {
            valor = 0;
            return Regex.IsMatch(texto, @"^\d+,\d{2}$") && decimal.TryParse(texto, NumberStyles.AllowDecimalPoint, CultureInfo.GetCultureInfo("pt-BR"), out valor);
        }

        /// <summary>Nine digits, the last the mod 11 check digit of the first eight (weights 9 to 2; a rest of 0 or 1 gives 0).</summary>
        public static bool InscricaoEstadualValida(string ie)
        {
            if (!Regex.IsMatch(ie, @"^\d{9}$"))
                return false;
            int soma = 0;
            for (int i = 0; i < 8; i++)
                soma += (ie[i] - '0') * (9 - i);
            int resto = soma % 11;
            return ie[8] - '0' == (resto < 2 ? 0 : 11 - resto);
        }

        public static bool CnpjValido(string cnpj)
        {
            return Regex.IsMatch(cnpj, @"^\d{14}$") && cnpj.Distinct().Count() > 1 && Digito(cnpj, 12, new[] { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 })
                   && Digito(cnpj, 13, new[] { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 });
        }

        public static bool CpfValido(string cpf)
        {
            return Regex.IsMatch(cpf, @"^\d{11}$") && cpf.Distinct().Count() > 1 && Digito(cpf, 9, new[] { 10, 9, 8, 7, 6, 5, 4, 3, 2 })
                   && Digito(cpf, 10, new[] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 });
        }

        /// <summary>The digit at <paramref name="posicao"/> is the mod 11 check digit of those before it, with the weights.</summary>
        static bool Digito(string numero, int posicao, int[] pesos)
        {
            int soma = 0;
            for (int i = 0; i < posicao; i++)
                soma += (numero[i] - '0') * pesos[i];
            int resto = soma % 11;
            return numero[posicao] - '0' == (resto < 2 ? 0 : 11 - resto);
        }
    }
}
