// What the Rodocred stand-in (stubs/DbTrans) records of the requests it served, so that later requests and restarts
// see it: each client's login, the sessions (tokens) it issued, the carriers, drivers and vehicles registered, and the
// trips with their CIOT, situation and operations (the contract's instalments). One XML file, App_Data/registros.xml
// (written at run time, git-ignored), read and written under one lock per request; a request that is refused leaves it
// as it was. Also the service's error form (RodocredErro) and the checks of documents, plates and values.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Hosting;
using System.Xml.Serialization;

namespace DrateVio.Stubs.DbTrans
{
    /// <summary>A request the service refuses: the code, kind (Validacao, Negocio, Sistema) and message of its Excecao.</summary>
    public class RodocredErro : Exception
    {
        public string Codigo { get; private set; }
        public string Tipo { get; private set; }

        public RodocredErro(string codigo, string tipo, string mensagem) : base(mensagem)
        {
            Codigo = codigo;
            Tipo = tipo;
        }

        public static RodocredErro Validacao(string codigo, string mensagem) { return new RodocredErro(codigo, "Validacao", mensagem); }
        public static RodocredErro Negocio(string codigo, string mensagem) { return new RodocredErro(codigo, "Negocio", mensagem); }
    }

    public class Cliente
    {
        public int IdCliente;
        public string Login, Chave;
    }

    public class Sessao
    {
        public int IdCliente;
        public string Token;
        public long NumeroTransacao;
        public DateTime Validade;
    }

    /// <summary>A carrier, driver or vehicle a client registered, under its key (CNPJ/CPF or plate).</summary>
    public class Cadastrado<T>
    {
        public int IdCliente;
        public string Chave;
        public DateTime Cadastro;
        public T Dados;
    }

    public class OperacaoRegistrada
    {
        public int Id;
        public string Codigo;
        public DateTime Data;
        public decimal Valor, ValorRealizado;
        /// <summary>Realizada (paid) or Cancelada; empty while it waits: Pendente, or Liberada from its date on.</summary>
        public string Situacao;
        public DateTime DataRealizacao;

        public string SituacaoEm(DateTime dia)
        {
            return !string.IsNullOrEmpty(Situacao) ? Situacao : Data.Date <= dia.Date ? "Liberada" : "Pendente";
        }
    }

    /// <summary>A trip: EmAberto when included, EmAndamento once an operation was performed, Encerrada when all were, or Cancelada.</summary>
    public class ViagemRegistrada
    {
        public int IdCliente;
        public string NumeroViagem, DocumentoRef, Ciot, CiotDV, Situacao, Transportador, Placa, MotivoCancelamento;
        public decimal ValorFrete;
        public DateTime Registro, DataSituacao;
        public List<OperacaoRegistrada> Operacoes = new List<OperacaoRegistrada>();
    }

    [XmlRoot("RegistrosRodocred")]
    public class Registros
    {
        public const string Versao = "1.0";
        public static readonly TimeSpan ValidadeSessao = TimeSpan.FromHours(1);

        public long UltimaTransacao, UltimaViagem;
        public List<Cliente> Clientes = new List<Cliente>();
        public List<Sessao> Sessoes = new List<Sessao>();
        public List<Cadastrado<Transportador>> Transportadores = new List<Cadastrado<Transportador>>();
        public List<Cadastrado<Motorista>> Motoristas = new List<Cadastrado<Motorista>>();
        public List<Cadastrado<Veiculo>> Veiculos = new List<Cadastrado<Veiculo>>();
        public List<ViagemRegistrada> Viagens = new List<ViagemRegistrada>();

        static readonly object Trava = new object();
        static readonly XmlSerializer Serializador = new XmlSerializer(typeof(Registros));

        static string Arquivo
        {
            get
            {
                string pasta = HostingEnvironment.MapPath("~/App_Data") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");
                Directory.CreateDirectory(pasta);
                return Path.Combine(pasta, "registros.xml");
            }
        }

        /// <summary>Runs a request on the records; they are written only when it changes them and is not refused.</summary>
        public static T Executar<T>(bool altera, Func<Registros, T> acao)
        {
            lock (Trava)
            {
                string arquivo = Arquivo;
                Registros registros;
                if (File.Exists(arquivo))
                    using (var leitor = File.OpenRead(arquivo))
                        registros = (Registros)Serializador.Deserialize(leitor);
                else
                    registros = new Registros();
                T resultado = acao(registros);
                if (altera)
                {
                    using (var escritor = File.Create(arquivo + ".tmp"))
                        Serializador.Serialize(escritor, registros);
                    if (File.Exists(arquivo))
                        File.Delete(arquivo);
                    File.Move(arquivo + ".tmp", arquivo);
                }
                return resultado;
            }
        }

        /// <summary>The session of a request: a token this service issued to the same client and transaction, not expired.</summary>
        public Sessao Sessao(Requisicao p)
        {
            IdentificacaoIntegracaoType id = p == null ? null : p.IdentificacaoIntegracao;
            if (id == null || string.IsNullOrWhiteSpace(id.TokenAutenticacao))
                throw RodocredErro.Validacao("GENEXC002", "Sessão não informada: autentique o cliente (AutenticarCliente).");
            Sessao s = Sessoes.FirstOrDefault(x => x.Token == id.TokenAutenticacao);
            if (s == null || s.IdCliente != id.IdClienteRodocred || s.NumeroTransacao != id.NumeroTransacao)
                throw RodocredErro.Validacao("GENEXC002", "Sessão inválida para o cliente " + id.IdClienteRodocred + " e a transação " + id.NumeroTransacao + ": autentique o cliente novamente.");
            if (s.Validade < DateTime.Now)
                throw RodocredErro.Validacao("GENEXC002", "Sessão expirada em " + s.Validade.ToString("dd/MM/yyyy HH:mm:ss") + ": autentique o cliente novamente.");
            return s;
        }

        public ViagemRegistrada Viagem(Sessao s, string numero)
        {
            ViagemRegistrada v = Viagens.FirstOrDefault(x => x.IdCliente == s.IdCliente && x.NumeroViagem == (numero ?? "").Trim());
            if (v == null)
                throw RodocredErro.Negocio("VIAEXC001", "Viagem " + numero + " não encontrada para o cliente " + s.IdCliente + ".");
            return v;
        }

        /// <summary>The CIOT's 12 digits (the client and the trip's number) and their check digit (modulus 11).</summary>
        public static string[] NovoCiot(int idCliente, long viagem)
        {
            string numero = (idCliente % 10000).ToString("D4") + (viagem % 100000000).ToString("D8");
            int soma = 0;
            for (int i = 0; i < numero.Length; i++)
                soma += (numero[i] - '0') * (i % 8 + 2);
            return new[] { numero, (soma % 11 < 2 ? 0 : 11 - soma % 11).ToString() };
        }
    }

    public static class Verificar
    {
        public static T Obrigatorio<T>(T valor, string nome) where T : class
        {
            if (valor == null || (valor is string && string.IsNullOrWhiteSpace(valor as string)) || (valor is Array && ((Array)(object)valor).Length == 0))
                throw RodocredErro.Validacao("GENEXC003", nome + " não informado.");
            return valor;
        }

        /// <summary>A CPF (11 digits) or CNPJ (14) with its check digits.</summary>
        public static string Documento(string documento, string nome)
        {
            string d = Obrigatorio(documento, nome).Trim();
            bool valido = Regex.IsMatch(d, @"^(\d{11}|\d{14})$") && d.Distinct().Count() > 1;
            for (int n = d.Length - 2; valido && n < d.Length; n++)
            {
                int soma = 0;
                for (int i = 0; i < n; i++)
                    soma += (d[i] - '0') * (d.Length == 11 ? n + 1 - i : (n - 1 - i) % 8 + 2);
                valido = d[n] - '0' == (soma % 11 < 2 ? 0 : 11 - soma % 11);
            }
            if (!valido)
                throw RodocredErro.Validacao("CADEXC001", nome + " inválido: " + d + ".");
            return d;
        }

        public static string Formato(string valor, string padrao, string nome, string codigo)
        {
            string v = Obrigatorio(valor, nome).Trim().ToUpperInvariant();
            if (!Regex.IsMatch(v, padrao))
                throw RodocredErro.Validacao(codigo, nome + " inválido: " + v + ".");
            return v;
        }

        public static string Placa(string placa) { return Formato(placa, "^[A-Z]{3}[0-9][A-Z0-9][0-9]{2}$", "Placa do veículo", "CADEXC004"); }

        public static string Rntrc(string rntrc, string de) { return Formato(rntrc, @"^\d{8,9}$", "RNTRC " + de, "CADEXC005"); }

        public static decimal Positivo(decimal valor, string nome, string codigo)
        {
            if (valor <= 0)
                throw RodocredErro.Validacao(codigo, nome + " deve ser maior que zero: " + valor.ToString("0.00") + ".");
            return valor;
        }

        public static string Valor(decimal valor)
        {
            return valor.ToString("#,##0.00", System.Globalization.CultureInfo.GetCultureInfo("pt-BR"));
        }
    }
}
