// What the Pamcard stand-in (stubs/Pamcard) records of the requests it served, so that later requests and restarts
// see it: the trips it registered (freight contracts, trips paid by trip, toll vouchers' trips) with their id, CIOT,
// protocol, situation, instalments and tolls; the routes it registered; the toll tags enrolled. One XML file,
// App_Data/registros.xml (written at run time, git-ignored), read and written under one lock per request; a request
// that is refused leaves it as it was. Also the service's error form (PamcardErro: mensagem.codigo and
// mensagem.descricao) and the request's fields (Requisicao) with the checks of documents, plates, numbers and dates.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Hosting;
using System.Xml.Serialization;

namespace DrateVio.Stubs.Pamcard
{
    /// <summary>The codes of mensagem.codigo: 0 when the transaction was done, else why it was refused.</summary>
    public static class Codigos
    {
        public const int Ok = 0, Campo = 1, Contexto = 2, ViagemNaoEncontrada = 3, ViagemDuplicada = 4, Situacao = 5,
                         ParcelaNaoEncontrada = 6, ParcelaPaga = 7, Rota = 8, Rntrc = 9, Tag = 10, Certificado = 11, ErroInterno = 99;
    }

    /// <summary>A request the service refuses: its mensagem.codigo (not 0) and mensagem.descricao.</summary>
    public class PamcardErro : Exception
    {
        public int Codigo { get; private set; }

        public PamcardErro(int codigo, string mensagem) : base(mensagem)
        {
            Codigo = codigo;
        }
    }

    /// <summary>Situations of a trip and of an instalment (one list): 1 pending, 2 issued (instalment: in processing), 3 closed (paid), 4 cancelled, 5 on its way.</summary>
    public static class Situacao
    {
        public const string Pendente = "1", Emitida = "2", Encerrada = "3", Cancelada = "4", EmTransito = "5";
        public const string ParcelaAguardando = "1", ParcelaEmProcessamento = "2", ParcelaPaga = "3", ParcelaCancelada = "4";
    }

    /// <summary>Situations of a voucher's tolls: 1 waiting to be released, 2 released, 3 cancelled, 5 loaded (card or tag).</summary>
    public static class SituacaoPedagio
    {
        public const string AguardandoLiberacao = "1", Liberado = "2", Cancelado = "3", Carregado = "5";
    }

    public class ParcelaRegistrada
    {
        public string Numero;
        public int Tipo;
        public decimal Valor;
        public DateTime? Vencimento, Pagamento;
        public string Status;
    }

    /// <summary>A trip it registered: a freight contract (CONTRATO_FRETE), a trip paid by trip (VIAGEM) or a toll voucher's trip (VALE_PEDAGIO).</summary>
    public class ViagemRegistrada
    {
        public const string Contrato = "CONTRATO_FRETE", Viagem = "VIAGEM", Vale = "VALE_PEDAGIO";

        public string Id, Tipo, Contratante, Unidade, IdCliente, Ciot, Protocolo, Status, MotivoCancelamento;
        public string Contratado, ContratadoNome, ContratadoRntrc, Motorista, Placa;
        public decimal Frete;
        public List<ParcelaRegistrada> Parcelas = new List<ParcelaRegistrada>();
        /// <summary>The voucher's tolls: route, payment, value, distance and situation.</summary>
        public string RotaId, PedagioStatus, CartaoNumero, TagNumero;
        public decimal PedagioValor, PedagioKm;
        public DateTime Registro, DataSituacao;

        public bool EhVale { get { return Tipo == Vale; } }
    }

    public class RotaRegistrada
    {
        public string Id, Contratante, Nome;
        public List<int> Pontos = new List<int>();
        public DateTime Registro;
    }

    public class TagRegistrada
    {
        public string Contratante, Numero, Placa, Categoria, FavorecidoDocumento, FavorecidoNome, Status;
        public DateTime Adesao;
    }

    [XmlRoot("RegistrosPamcard")]
    public class Registros
    {
        public long UltimaViagem, UltimoCiot, UltimoProtocolo, UltimaRota;
        public List<ViagemRegistrada> Viagens = new List<ViagemRegistrada>();
        public List<RotaRegistrada> Rotas = new List<RotaRegistrada>();
        public List<TagRegistrada> Tags = new List<TagRegistrada>();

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

        /// <summary>A new protocol: the day and a running number.</summary>
        public string NovoProtocolo()
        {
            return DateTime.Today.ToString("yyyyMMdd") + (++UltimoProtocolo % 10000000).ToString("D7");
        }

        /// <summary>
        /// The trip a request names: by viagem.id, else by the hiring company's viagem.id.cliente (its latest trip); it
        /// must be the company's, and a CIOT sent must be its own.
        /// </summary>
        public ViagemRegistrada Viagem(Requisicao r)
        {
            string contratante = r.Documento("contratante.documento.numero", "Documento do contratante", true, 14);
            string id = r.Valor("id"), idCliente = r.Valor("id.cliente");
            if (id == null && idCliente == null)
                throw new PamcardErro(Codigos.Campo, "Viagem não informada (viagem.id ou viagem.id.cliente).");
            ViagemRegistrada v = id != null
                ? Viagens.FirstOrDefault(x => x.Id == id)
                : Viagens.Where(x => x.Contratante == contratante && x.IdCliente == idCliente).OrderByDescending(x => x.Registro).FirstOrDefault();
            if (v == null)
                throw new PamcardErro(Codigos.ViagemNaoEncontrada, id != null ? "Viagem " + id + " não encontrada." : "Nenhuma viagem com id.cliente " + idCliente + " do contratante " + contratante + ".");
            if (v.Contratante != contratante)
                throw new PamcardErro(Codigos.ViagemNaoEncontrada, "Viagem " + v.Id + " não pertence ao contratante " + contratante + ".");
            string ciot = r.Valor("antt.ciot.numero");
            if (ciot != null && v.Ciot != null && ciot != v.Ciot)
                throw new PamcardErro(Codigos.Campo, "CIOT " + ciot + " não é o da viagem " + v.Id + " (" + v.Ciot + ").");
            return v;
        }
    }

    /// <summary>
    /// The fields of a request by key, without the "viagem." root (the tag requests have none; the former service sends
    /// them with it): "id", "parcela1.valor", "tag.numero", ... Values are text: numbers with ".", dates dd/MM/yyyy.
    /// </summary>
    public class Requisicao
    {
        readonly Dictionary<string, string> campos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Requisicao(IEnumerable<KeyValuePair<string, string>> pCampos)
        {
            foreach (KeyValuePair<string, string> campo in pCampos ?? new KeyValuePair<string, string>[0])
            {
                string chave = (campo.Key ?? "").Trim();
                if (chave == "")
                    throw new PamcardErro(Codigos.Campo, "Campo sem chave (key) na requisição.");
                if (chave.StartsWith("viagem.", StringComparison.OrdinalIgnoreCase))
                    chave = chave.Substring("viagem.".Length);
                if (campos.ContainsKey(chave))
                    throw new PamcardErro(Codigos.Campo, "Campo " + campo.Key + " repetido na requisição.");
                campos[chave] = campo.Value;
            }
        }

        /// <summary>The value of the key, trimmed; null when it was not sent or is empty.</summary>
        public string Valor(string chave)
        {
            string valor;
            return campos.TryGetValue(chave, out valor) && !string.IsNullOrWhiteSpace(valor) ? valor.Trim() : null;
        }

        public string Obrigatorio(string chave, string nome)
        {
            string valor = Valor(chave);
            if (valor == null)
                throw new PamcardErro(Codigos.Campo, nome + ": campo " + chave + " não informado.");
            return valor;
        }

        public string Formato(string chave, string nome, string padrao, bool obrigatorio)
        {
            string valor = obrigatorio ? Obrigatorio(chave, nome) : Valor(chave);
            if (valor != null && !Regex.IsMatch(valor, padrao))
                throw new PamcardErro(Codigos.Campo, nome + ": campo " + chave + " inválido (" + valor + ").");
            return valor;
        }

        /// <summary>A CPF (11 digits) or CNPJ (14), or only one of them when <paramref name="digitos"/> says so.</summary>
        public string Documento(string chave, string nome, bool obrigatorio, int digitos = 0)
        {
            return Formato(chave, nome, digitos == 0 ? @"^(\d{11}|\d{14})$" : @"^\d{" + digitos + "}$", obrigatorio);
        }

        public string Placa(string chave, string nome, bool obrigatorio)
        {
            string placa = Formato(chave, nome, "^[A-Za-z]{3}[0-9][A-Za-z0-9][0-9]{2}$", obrigatorio);
            return placa == null ? null : placa.ToUpperInvariant();
        }

        public decimal? Numero(string chave, string nome, bool obrigatorio)
        {
            string valor = obrigatorio ? Obrigatorio(chave, nome) : Valor(chave);
            decimal numero;
            if (valor == null)
                return null;
            if (!decimal.TryParse(valor, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out numero))
                throw new PamcardErro(Codigos.Campo, nome + ": campo " + chave + " inválido (" + valor + "; um número com \".\" decimal).");
            return numero;
        }

        public decimal Positivo(string chave, string nome)
        {
            decimal numero = Numero(chave, nome, true).Value;
            if (numero <= 0)
                throw new PamcardErro(Codigos.Campo, nome + ": campo " + chave + " deve ser maior que zero (" + Valores.Texto(numero) + ").");
            return numero;
        }

        public DateTime? Data(string chave, string nome)
        {
            string valor = Valor(chave);
            DateTime data;
            if (valor == null)
                return null;
            if (!DateTime.TryParseExact(valor, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out data))
                throw new PamcardErro(Codigos.Campo, nome + ": campo " + chave + " inválido (" + valor + "; uma data dd/MM/yyyy).");
            return data;
        }

        /// <summary>
        /// How many items of the list <paramref name="prefixo"/>N were sent (N from 1, without gaps); "prefixo.qtde", when
        /// sent, must say the same.
        /// </summary>
        public int Lista(string prefixo, string nome)
        {
            int n = 0;
            while (campos.Keys.Any(k => k.StartsWith(prefixo + (n + 1) + ".", StringComparison.OrdinalIgnoreCase)))
                n++;
            if (campos.Keys.Any(k => Regex.IsMatch(k, "^" + Regex.Escape(prefixo) + @"(\d+)\.", RegexOptions.IgnoreCase) &&
                                     int.Parse(Regex.Match(k, "^" + Regex.Escape(prefixo) + @"(\d+)\.", RegexOptions.IgnoreCase).Groups[1].Value) > n))
                throw new PamcardErro(Codigos.Campo, nome + ": itens " + prefixo + "N fora de sequência (de 1 a " + n + ").");
            decimal? qtde = Numero(prefixo + ".qtde", "Quantidade de " + nome, false);
            if (qtde.HasValue && qtde.Value != n)
                throw new PamcardErro(Codigos.Campo, "Quantidade de " + nome + " (" + prefixo + ".qtde = " + qtde.Value + ") difere dos itens enviados (" + n + ").");
            return n;
        }
    }

    public static class Valores
    {
        static readonly CultureInfo PtBr = CultureInfo.GetCultureInfo("pt-BR");

        /// <summary>An amount as the answers write it: pt-BR, two decimals, no thousands separator ("1234,50").</summary>
        public static string Texto(decimal valor)
        {
            return valor.ToString("0.00", PtBr);
        }

        public static string Data(DateTime data)
        {
            return data.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }
    }
}
