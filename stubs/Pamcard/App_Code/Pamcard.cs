// The transactions of the Pamcard stand-in (stubs/Pamcard), by context, as Shared/Pamcard.cs sends them (the context
// is the name of a member of Types.PEF.GPSPamcary.Enums.Context or Types.IntegracaoValePedagio.GPSPamcary.Enums.Context;
// the fields are those of GetFieldsTO2: "viagem.<attribute>", lists numbered from 1, tag requests without the root).
// Each answers from the request and the records (PamcardRegistros.cs):
//   INSERIR_CONTRATO_FRETE, INSERIR_VIAGEM   a freight contract / a trip paid by trip: the hiring company, id.cliente
//       (one not cancelled per company), the hired party (CPF/CNPJ, RNTRC of 8-9 digits), driver, vehicle plates,
//       freight, instalments (parcelaN: numero.cliente, valor; at most freight plus tolls); it issues viagem.id, the
//       CIOT (viagem.antt.ciot.numero) and a protocol (viagem.antt.protocolo); situation 2, instalments 1;
//   CONSULTAR_CONTRATO_FRETE, CONSULTAR_VIAGEM   the trip (by viagem.id, else id.cliente): viagem.status, CIOT and its
//       latest protocol (or, for a voucher's trip, its tolls' situation and value);
//   ALTERAR_CONTRATO_FRETE, ALTERAR_VIAGEM, ALTERAR_VALORES_CONTRATO_FRETE   the trip's data or values sent again, on an
//       issued trip (2 or 5); a paid instalment must stay as it was;
//   ENCERRAR_CONTRATO_FRETE   closes an issued trip (3) with a new protocol;
//   CANCELAR   a contract or trip (with cancelamento.motivo, none of its instalments paid; 4, new protocol, its
//       instalments cancelled) or a voucher's trip (its tolls not released nor loaded; tolls 3);
//   ALTERAR_SITUACAO_PARCELA, PAGAR_PARCELA, CONSULTAR_SITUACAO_PARCELA   the instalment parcela.numero.cliente of the
//       trip: its situation set (1-4), paid once (3, with the day, at most its value; the trip goes on its way, 5), or
//       read (parcela.status.id, parcela.pagamento.data);
//   CONSULTAR_VALOR_PEDAGIO   the tolls of a route (rota.id it registered, or pontoN.cidade.ibge) for veiculo.categoria;
//   INSERIR_ROTA   registers rota.nome with its cities (pontoN, at least 2) and gives viagem.rota.id (the same id for
//       the same name and cities of the company);
//   CONSULTAR_RNTRC   the hired party's RNTRC (sent, or the one of its latest trip): ATIVO when of 8-9 digits, else
//       INATIVO; TAC for a CPF, ETC for a CNPJ;
//   INSERIR_ADESAO_TAG, CONSULTAR_TAG   enrols a tag on a plate for its holder (one plate per tag), and lists the
//       company's tags by number, plate or holder (tag.qtde, tagN.*);
//   INSERIR   a toll voucher's trip: plate, route (rota.id, pontoN, or origem/destino), payment (a card of 16-19
//       digits when pedagio.efetivacao.tipo is 2; a tag sent must be enrolled on the plate); it issues viagem.id and
//       prices the tolls (pt-BR, "12,50"); tolls 1;
//   CONSULTAR_SITUACAO_PEDAGIO, ALTERAR_SITUACAO_PEDAGIO   the voucher's tolls read, or set: 1 -> 2 (released) -> 5
//       (loaded); on a cancelled trip they stay cancelled.
// The tolls' rule: between two cities, 50 km plus the difference of their IBGE codes modulo 451 (none within one
// city); a toll plaza per started 100 km of each leg; 4,90 per plaza and vehicle category (veiculo.categoria; for a
// voucher, which sends none, 2 plus 2 per trailer); twice that for a round trip (rota.idavolta 1).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DrateVio.Stubs.Pamcard
{
    /// <summary>The fields of an answer, in order; mensagem.codigo and mensagem.descricao come first.</summary>
    public class Resposta
    {
        public readonly List<KeyValuePair<string, string>> Campos = new List<KeyValuePair<string, string>>();

        public void Add(string chave, string valor)
        {
            if (valor != null)
                Campos.Add(new KeyValuePair<string, string>(chave, valor));
        }

        public void Mensagem(int codigo, string descricao)
        {
            Campos.Insert(0, new KeyValuePair<string, string>("mensagem.descricao", descricao));
            Campos.Insert(0, new KeyValuePair<string, string>("mensagem.codigo", codigo.ToString()));
        }
    }

    public static class Transacoes
    {
        delegate string Acao(Registros reg, Requisicao r, Resposta resposta);

        static readonly Dictionary<string, Acao> Acoes = new Dictionary<string, Acao>
        {
            { "INSERIR_CONTRATO_FRETE", (reg, r, a) => InserirPef(reg, r, a, ViagemRegistrada.Contrato) },
            { "INSERIR_VIAGEM", (reg, r, a) => InserirPef(reg, r, a, ViagemRegistrada.Viagem) },
            { "CONSULTAR_CONTRATO_FRETE", Consultar },
            { "CONSULTAR_VIAGEM", Consultar },
            { "ALTERAR_CONTRATO_FRETE", (reg, r, a) => Alterar(reg, r, a, false) },
            { "ALTERAR_VIAGEM", (reg, r, a) => Alterar(reg, r, a, false) },
            { "ALTERAR_VALORES_CONTRATO_FRETE", (reg, r, a) => Alterar(reg, r, a, true) },
            { "ENCERRAR_CONTRATO_FRETE", Encerrar },
            { "CANCELAR", Cancelar },
            { "ALTERAR_SITUACAO_PARCELA", AlterarSituacaoParcela },
            { "PAGAR_PARCELA", PagarParcela },
            { "CONSULTAR_SITUACAO_PARCELA", ConsultarSituacaoParcela },
            { "CONSULTAR_VALOR_PEDAGIO", ConsultarValorPedagio },
            { "INSERIR_ROTA", InserirRota },
            { "CONSULTAR_RNTRC", ConsultarRntrc },
            { "CONSULTAR_TAG", ConsultarTag },
            { "INSERIR_ADESAO_TAG", InserirAdesaoTag },
            { "INSERIR", InserirVale },
            { "CONSULTAR_SITUACAO_PEDAGIO", ConsultarSituacaoPedagio },
            { "ALTERAR_SITUACAO_PEDAGIO", AlterarSituacaoPedagio },
        };

        /// <summary>The contexts that only read the records.</summary>
        static readonly HashSet<string> Consultas = new HashSet<string>
        {
            "CONSULTAR_CONTRATO_FRETE", "CONSULTAR_VIAGEM", "CONSULTAR_SITUACAO_PARCELA", "CONSULTAR_VALOR_PEDAGIO", "CONSULTAR_RNTRC",
            "CONSULTAR_TAG", "CONSULTAR_SITUACAO_PEDAGIO"
        };

        /// <summary>
        /// Runs the transaction <paramref name="contexto"/> on the fields (after <paramref name="verificar"/>, the service's
        /// own check of the request) and gives the answer's fields: what it did with mensagem.codigo 0, or the refusal.
        /// </summary>
        public static List<KeyValuePair<string, string>> Executar(string contexto, IEnumerable<KeyValuePair<string, string>> campos, Action verificar)
        {
            Resposta resposta = new Resposta();
            try
            {
                if (verificar != null)
                    verificar();
                string nome = (contexto ?? "").Trim().ToUpperInvariant();
                Acao acao;
                if (nome == "")
                    throw new PamcardErro(Codigos.Contexto, "Contexto não informado (arg0.context).");
                if (!Acoes.TryGetValue(nome, out acao))
                    throw new PamcardErro(Codigos.Contexto, "Contexto " + contexto + " desconhecido.");
                Requisicao r = new Requisicao(campos);
                string descricao = Registros.Executar(!Consultas.Contains(nome), reg => acao(reg, r, resposta));
                resposta.Mensagem(Codigos.Ok, descricao);
            }
            catch (PamcardErro e)
            {
                resposta = new Resposta();
                resposta.Mensagem(e.Codigo, e.Message);
            }
            catch (Exception e)
            {
                resposta = new Resposta();
                resposta.Mensagem(Codigos.ErroInterno, "Erro interno: " + e.Message);
            }
            return resposta.Campos;
        }

        // ---------------------------------------------------------------- freight contracts and trips (PEF)

        static string Nome(ViagemRegistrada v)
        {
            return (v.Tipo == ViagemRegistrada.Contrato ? "Contrato de frete " : v.EhVale ? "Viagem de vale-pedágio " : "Viagem ") + v.Id;
        }

        /// <summary>The participle that agrees with the trip's name: a contract's is masculine.</summary>
        static string Ado(ViagemRegistrada v, string radical)
        {
            return radical + (v.Tipo == ViagemRegistrada.Contrato ? "o" : "a");
        }

        static string NomeSituacao(ViagemRegistrada v)
        {
            switch (v.Status)
            {
                case Situacao.Pendente: return "pendente";
                case Situacao.Emitida: return Ado(v, "emitid");
                case Situacao.Encerrada: return Ado(v, "encerrad");
                case Situacao.Cancelada: return Ado(v, "cancelad");
                case Situacao.EmTransito: return "em trânsito";
                default: return v.Status;
            }
        }

        /// <summary>What names the trip in an answer: its ids and situation; a contract's CIOT and latest protocol, or a voucher's tolls.</summary>
        static void Identificacao(Resposta a, ViagemRegistrada v)
        {
            a.Add("viagem.id", v.Id);
            a.Add("viagem.id.cliente", v.IdCliente);
            a.Add("viagem.status", v.Status);
            if (v.EhVale)
            {
                a.Add("viagem.pedagio.status.id", v.PedagioStatus);
                a.Add("viagem.pedagio.valor", Valores.Texto(v.PedagioValor));
                a.Add("viagem.pedagio.km", Valores.Texto(v.PedagioKm));
            }
            else
            {
                a.Add("viagem.antt.ciot.numero", v.Ciot);
                a.Add("viagem.antt.protocolo", v.Protocolo);
            }
        }

        /// <summary>A trip of a freight payment (not a voucher's), which the context is about.</summary>
        static ViagemRegistrada Pef(Registros reg, Requisicao r, string contexto)
        {
            ViagemRegistrada v = reg.Viagem(r);
            if (v.EhVale)
                throw new PamcardErro(Codigos.Situacao, Nome(v) + " é de vale-pedágio: " + contexto + " não se aplica.");
            return v;
        }

        /// <summary>Refuses an operation (its participle's stem, e.g. "cancelad") on a trip that is not issued nor on its way.</summary>
        static void Emitida(ViagemRegistrada v, string operacao)
        {
            if (v.Status != Situacao.Emitida && v.Status != Situacao.EmTransito)
                throw new PamcardErro(Codigos.Situacao, Nome(v) + " está " + NomeSituacao(v) + " desde " + Valores.Data(v.DataSituacao) + ": não pode ser " + Ado(v, operacao) + ".");
        }

        static string InserirPef(Registros reg, Requisicao r, Resposta a, string tipo)
        {
            string contratante = r.Documento("contratante.documento.numero", "Documento do contratante", true, 14);
            string idCliente = r.Obrigatorio("id.cliente", "Id do cliente");
            if (r.Valor("id") != null)
                throw new PamcardErro(Codigos.Campo, "viagem.id não cabe na inclusão: a Pamcard o atribui.");
            ViagemRegistrada aberta = reg.Viagens.FirstOrDefault(x => x.Contratante == contratante && x.IdCliente == idCliente && !x.EhVale && x.Status != Situacao.Cancelada);
            if (aberta != null)
                throw new PamcardErro(Codigos.ViagemDuplicada, "id.cliente " + idCliente + " já declarado: " + Nome(aberta) + " (CIOT " + aberta.Ciot + ", " + NomeSituacao(aberta) + ").");

            var v = new ViagemRegistrada { Tipo = tipo, Contratante = contratante, IdCliente = idCliente, Registro = DateTime.Now, DataSituacao = DateTime.Now };
            DadosPef(r, v);
            Parcelas(r, v);
            v.Id = (++reg.UltimaViagem).ToString();
            v.Ciot = (++reg.UltimoCiot % 1000000000000).ToString("D12");
            v.Protocolo = reg.NovoProtocolo();
            v.Status = Situacao.Emitida;
            reg.Viagens.Add(v);
            Identificacao(a, v);
            return Nome(v) + " " + Ado(v, "declarad") + " com o CIOT " + v.Ciot + " e o protocolo " + v.Protocolo + ".";
        }

        /// <summary>The parties, vehicles, dates, documents and freight of a contract or trip (checked, then recorded).</summary>
        static void DadosPef(Requisicao r, ViagemRegistrada v)
        {
            string unidade = r.Documento("unidade.documento.numero", "Documento da unidade", false, 14);
            string contratado = r.Documento("contratado.documento.numero", "Documento do contratado", true);
            string rntrc = r.Formato("contratado.rntrc", "RNTRC do contratado", @"^\d{8,9}$", true);
            string motorista = r.Documento("motorista.documento.numero", "CPF do motorista", true, 11);
            string placa = r.Placa("veiculo.placa", "Placa do veículo", true);
            int carretas = r.Lista("carreta", "carretas");
            for (int i = 1; i <= carretas; i++)
                r.Placa("carreta" + i + ".placa", "Placa da carreta " + i, true);
            r.Formato("origem.cidade.ibge", "Código IBGE da cidade de origem", @"^\d{7}$", false);
            r.Formato("destino.cidade.ibge", "Código IBGE da cidade de destino", @"^\d{7}$", false);
            DateTime? partida = r.Data("partida.data", "Data de partida"), termino = r.Data("termino.data", "Data de término");
            if (partida.HasValue && termino.HasValue && termino < partida)
                throw new PamcardErro(Codigos.Campo, "Data de término (" + Valores.Data(termino.Value) + ") anterior à de partida (" + Valores.Data(partida.Value) + ").");
            int documentos = r.Lista("documento", "documentos");
            for (int i = 1; i <= documentos; i++)
                r.Obrigatorio("documento" + i + ".numero", "Número do documento " + i);
            r.Numero("carga.peso", "Peso da carga", false);

            v.Unidade = unidade ?? v.Unidade;
            v.Contratado = contratado;
            v.ContratadoNome = r.Valor("contratado.nome");
            v.ContratadoRntrc = rntrc;
            v.Motorista = motorista;
            v.Placa = placa;
        }

        /// <summary>
        /// The freight and the instalments sent (parcelaN): each numbered once, of a positive value, together at most the
        /// freight plus the tolls; they replace the trip's, keeping the situation of those it had, and a paid one must be
        /// sent again as it was.
        /// </summary>
        static void Parcelas(Requisicao r, ViagemRegistrada v)
        {
            decimal frete = r.Positivo("frete.valor", "Valor do frete");
            decimal pedagio = r.Numero("pedagio.valor", "Valor do pedágio", false) ?? 0;
            foreach (string imposto in new[] { "inss", "irrf", "sestsenat" })
                r.Numero("frete." + imposto + ".valor", "Valor de " + imposto.ToUpperInvariant(), false);
            int n = r.Lista("parcela", "parcelas");
            var parcelas = new List<ParcelaRegistrada>();
            for (int i = 1; i <= n; i++)
            {
                string p = "parcela" + i + ".";
                string numero = r.Obrigatorio(p + "numero.cliente", "Número da parcela " + i);
                if (parcelas.Any(x => x.Numero == numero))
                    throw new PamcardErro(Codigos.Campo, "Parcela " + numero + " repetida.");
                ParcelaRegistrada anterior = v.Parcelas.FirstOrDefault(x => x.Numero == numero);
                parcelas.Add(new ParcelaRegistrada
                {
                    Numero = numero,
                    Tipo = (int)(r.Numero(p + "tipo", "Tipo da parcela " + numero, false) ?? 0),
                    Valor = r.Positivo(p + "valor", "Valor da parcela " + numero),
                    Vencimento = r.Data(p + "data", "Vencimento da parcela " + numero),
                    Status = anterior == null ? Situacao.ParcelaAguardando : anterior.Status,
                    Pagamento = anterior == null ? null : anterior.Pagamento
                });
                r.Documento(p + "favorecido.documento.numero", "Documento do favorecido da parcela " + numero, false);
            }
            if (parcelas.Sum(x => x.Valor) > frete + pedagio)
                throw new PamcardErro(Codigos.Campo, "As parcelas (" + Valores.Texto(parcelas.Sum(x => x.Valor)) + ") excedem o frete mais o pedágio (" + Valores.Texto(frete + pedagio) + ").");
            foreach (ParcelaRegistrada paga in v.Parcelas.Where(x => x.Status == Situacao.ParcelaPaga))
            {
                ParcelaRegistrada nova = parcelas.FirstOrDefault(x => x.Numero == paga.Numero);
                if (nova == null || nova.Valor != paga.Valor)
                    throw new PamcardErro(Codigos.ParcelaPaga, "Parcela " + paga.Numero + " paga em " + Valores.Data(paga.Pagamento.Value) + " (" + Valores.Texto(paga.Valor) + "): não pode ser alterada nem excluída.");
            }
            v.Frete = frete;
            v.PedagioValor = pedagio;
            v.Parcelas = parcelas;
        }

        static string Consultar(Registros reg, Requisicao r, Resposta a)
        {
            ViagemRegistrada v = reg.Viagem(r);
            Identificacao(a, v);
            return Nome(v) + " " + NomeSituacao(v) + (v.Status == Situacao.Cancelada && v.MotivoCancelamento != null ? " (" + v.MotivoCancelamento + ")" : "") + ".";
        }

        static string Alterar(Registros reg, Requisicao r, Resposta a, bool valores)
        {
            ViagemRegistrada v = Pef(reg, r, valores ? "ALTERAR_VALORES_CONTRATO_FRETE" : "ALTERAR");
            Emitida(v, "alterad");
            if (!valores)
                DadosPef(r, v);
            Parcelas(r, v);
            v.DataSituacao = DateTime.Now;
            Identificacao(a, v);
            return Nome(v) + (valores ? ": valores alterados." : " " + Ado(v, "alterad") + ".");
        }

        static string Encerrar(Registros reg, Requisicao r, Resposta a)
        {
            ViagemRegistrada v = Pef(reg, r, "ENCERRAR_CONTRATO_FRETE");
            Emitida(v, "encerrad");
            decimal? frete = r.Numero("frete.valor", "Valor do frete", false);
            if (frete.HasValue && frete.Value > 0)
                v.Frete = frete.Value;
            r.Numero("carga.peso", "Peso da carga", false);
            v.Status = Situacao.Encerrada;
            v.DataSituacao = DateTime.Now;
            v.Protocolo = reg.NovoProtocolo();
            Identificacao(a, v);
            return Nome(v) + " " + Ado(v, "encerrad") + " com o protocolo " + v.Protocolo + ".";
        }

        static string Cancelar(Registros reg, Requisicao r, Resposta a)
        {
            ViagemRegistrada v = reg.Viagem(r);
            if (v.Status == Situacao.Cancelada)
                throw new PamcardErro(Codigos.Situacao, Nome(v) + " já " + Ado(v, "cancelad") + " em " + Valores.Data(v.DataSituacao) + ".");
            if (v.EhVale)
            {
                if (v.PedagioStatus == SituacaoPedagio.Liberado || v.PedagioStatus == SituacaoPedagio.Carregado)
                    throw new PamcardErro(Codigos.Situacao, Nome(v) + ": pedágio " + (v.PedagioStatus == SituacaoPedagio.Liberado ? "liberado" : "carregado") + " não pode ser cancelado.");
                v.PedagioStatus = SituacaoPedagio.Cancelado;
            }
            else
            {
                string motivo = r.Obrigatorio("cancelamento.motivo", "Motivo do cancelamento");
                Emitida(v, "cancelad");
                ParcelaRegistrada paga = v.Parcelas.FirstOrDefault(x => x.Status == Situacao.ParcelaPaga);
                if (paga != null)
                    throw new PamcardErro(Codigos.ParcelaPaga, Nome(v) + " tem a parcela " + paga.Numero + " paga em " + Valores.Data(paga.Pagamento.Value) + ": não pode ser " + Ado(v, "cancelad") + ".");
                v.MotivoCancelamento = motivo;
                v.Protocolo = reg.NovoProtocolo();
                v.Parcelas.ForEach(x => x.Status = Situacao.ParcelaCancelada);
            }
            v.Status = Situacao.Cancelada;
            v.DataSituacao = DateTime.Now;
            Identificacao(a, v);
            return Nome(v) + " " + Ado(v, "cancelad") + (v.EhVale ? "." : " com o protocolo " + v.Protocolo + ".");
        }

        // ---------------------------------------------------------------- instalments

        static ParcelaRegistrada Parcela(Requisicao r, ViagemRegistrada v)
        {
            string numero = r.Obrigatorio("parcela.numero.cliente", "Número da parcela");
            ParcelaRegistrada p = v.Parcelas.FirstOrDefault(x => x.Numero == numero);
            if (p == null)
                throw new PamcardErro(Codigos.ParcelaNaoEncontrada, "Parcela " + numero + " não encontrada em " + Nome(v) + ".");
            return p;
        }

        static string RespostaParcela(Resposta a, ViagemRegistrada v, ParcelaRegistrada p)
        {
            a.Add("viagem.id", v.Id);
            a.Add("viagem.parcela.numero.cliente", p.Numero);
            a.Add("viagem.parcela.valor", Valores.Texto(p.Valor));
            a.Add("viagem.parcela.status.id", p.Status);
            if (p.Pagamento.HasValue)
                a.Add("viagem.parcela.pagamento.data", Valores.Data(p.Pagamento.Value));
            string[] nomes = { "aguardando", "em processamento", "paga", "cancelada" };
            int s;
            return "Parcela " + p.Numero + " de " + Nome(v) + ": " + (int.TryParse(p.Status, out s) && s >= 1 && s <= 4 ? nomes[s - 1] : p.Status) +
                   (p.Pagamento.HasValue ? " em " + Valores.Data(p.Pagamento.Value) : "") + ".";
        }

        static void Pagar(ViagemRegistrada v, ParcelaRegistrada p)
        {
            p.Status = Situacao.ParcelaPaga;
            p.Pagamento = DateTime.Today;
            if (v.Status == Situacao.Emitida)
            {
                v.Status = Situacao.EmTransito;
                v.DataSituacao = DateTime.Now;
            }
        }

        static void ParcelaEmAberto(ViagemRegistrada v, ParcelaRegistrada p)
        {
            if (p.Status == Situacao.ParcelaPaga)
                throw new PamcardErro(Codigos.ParcelaPaga, "Parcela " + p.Numero + " de " + Nome(v) + " já paga em " + Valores.Data(p.Pagamento.Value) + ".");
            if (p.Status == Situacao.ParcelaCancelada)
                throw new PamcardErro(Codigos.Situacao, "Parcela " + p.Numero + " de " + Nome(v) + " cancelada.");
            if (v.Status == Situacao.Cancelada)
                throw new PamcardErro(Codigos.Situacao, Nome(v) + " " + Ado(v, "cancelad") + ": a parcela " + p.Numero + " não pode ser movimentada.");
        }

        static string AlterarSituacaoParcela(Registros reg, Requisicao r, Resposta a)
        {
            ViagemRegistrada v = Pef(reg, r, "ALTERAR_SITUACAO_PARCELA");
            ParcelaRegistrada p = Parcela(r, v);
            string status = r.Formato("parcela.status.id", "Situação da parcela", "^[1-4]$", true);
            if (status != p.Status)
            {
                ParcelaEmAberto(v, p);
                if (status == Situacao.ParcelaPaga)
                    Pagar(v, p);
                else
                    p.Status = status;
            }
            return RespostaParcela(a, v, p);
        }

        static string PagarParcela(Registros reg, Requisicao r, Resposta a)
        {
            ViagemRegistrada v = Pef(reg, r, "PAGAR_PARCELA");
            ParcelaRegistrada p = Parcela(r, v);
            ParcelaEmAberto(v, p);
            decimal? valor = r.Numero("parcela.valor", "Valor da parcela", false);
            if (valor.HasValue && valor.Value > p.Valor)
                throw new PamcardErro(Codigos.Campo, "Valor a pagar da parcela " + p.Numero + " (" + Valores.Texto(valor.Value) + ") maior que o declarado (" + Valores.Texto(p.Valor) + ").");
            Pagar(v, p);
            return RespostaParcela(a, v, p);
        }

        static string ConsultarSituacaoParcela(Registros reg, Requisicao r, Resposta a)
        {
            ViagemRegistrada v = Pef(reg, r, "CONSULTAR_SITUACAO_PARCELA");
            return RespostaParcela(a, v, Parcela(r, v));
        }

        // ---------------------------------------------------------------- tolls and routes

        /// <summary>The cities of pontoN.cidade.ibge (at least two), or none when no point was sent.</summary>
        static List<int> Pontos(Requisicao r)
        {
            int n = r.Lista("ponto", "pontos da rota");
            if (n == 1)
                throw new PamcardErro(Codigos.Rota, "A rota precisa de ao menos dois pontos (origem e destino).");
            return Enumerable.Range(1, n).Select(i => int.Parse(r.Formato("ponto" + i + ".cidade.ibge", "Código IBGE do ponto " + i, @"^\d{7}$", true))).ToList();
        }

        /// <summary>The route of a request: the one of rota.id (registered by the company), else its points; null when it names none.</summary>
        static RotaRegistrada Rota(Registros reg, Requisicao r, string contratante)
        {
            string id = r.Valor("rota.id");
            if (id != null)
            {
                RotaRegistrada rota = reg.Rotas.FirstOrDefault(x => x.Id == id && x.Contratante == contratante);
                if (rota == null)
                    throw new PamcardErro(Codigos.Rota, "Rota " + id + " não encontrada para o contratante " + contratante + ".");
                return rota;
            }
            List<int> pontos = Pontos(r);
            return pontos.Count == 0 ? null : new RotaRegistrada { Contratante = contratante, Pontos = pontos };
        }

        /// <summary>The tolls of the route for the vehicle category: { value, km } (see the rule at the top).</summary>
        static decimal[] Pedagio(List<int> pontos, int categoria, bool idaVolta)
        {
            decimal km = 0, pracas = 0;
            for (int i = 1; i < pontos.Count; i++)
            {
                // This stub derives each leg's length from how far apart the two IBGE codes are.
                // Those codes only identify municipalities and say nothing about where they lie.
                // So the km and toll values come from this stub's own formula, not from real roads
                // and toll plazas as a real toll quote would.
                int trecho = pontos[i] == pontos[i - 1] ? 0 : 50 + Math.Abs(pontos[i] - pontos[i - 1]) % 451;
                km += trecho;
                pracas += (trecho + 99) / 100;
            }
            int vezes = idaVolta ? 2 : 1;
            return new[] { pracas * categoria * 4.90m * vezes, km * vezes };
        }

        static int Categoria(Requisicao r, bool obrigatorio)
        {
            string categoria = r.Formato("veiculo.categoria", "Categoria do veículo", "^[1-9][0-9]?$", obrigatorio);
            return categoria == null ? 0 : int.Parse(categoria);
        }

        static string ConsultarValorPedagio(Registros reg, Requisicao r, Resposta a)
        {
            string contratante = r.Documento("contratante.documento.numero", "Documento do contratante", true, 14);
            int categoria = Categoria(r, true);
            RotaRegistrada rota = Rota(reg, r, contratante);
            if (rota == null)
                throw new PamcardErro(Codigos.Rota, "Rota não informada (viagem.rota.id ou viagem.pontoN.cidade.ibge).");
            decimal[] pedagio = Pedagio(rota.Pontos, categoria, r.Valor("rota.idavolta") == "1");
            a.Add("viagem.rota.id", rota.Id);
            a.Add("viagem.pedagio.valor", Valores.Texto(pedagio[0]));
            a.Add("viagem.pedagio.km", Valores.Texto(pedagio[1]));
            return "Pedágio de " + (rota.Id != null ? "rota " + rota.Id : rota.Pontos.Count + " pontos") + " para a categoria " + categoria + ": " + Valores.Texto(pedagio[0]) + " em " + Valores.Texto(pedagio[1]) + " km.";
        }

        static string InserirRota(Registros reg, Requisicao r, Resposta a)
        {
            string contratante = r.Documento("contratante.documento.numero", "Documento do contratante", true, 14);
            string nome = r.Obrigatorio("rota.nome", "Nome da rota");
            List<int> pontos = Pontos(r);
            if (pontos.Count == 0)
                throw new PamcardErro(Codigos.Rota, "Pontos da rota não informados (viagem.pontoN.cidade.ibge).");
            RotaRegistrada rota = reg.Rotas.FirstOrDefault(x => x.Contratante == contratante && x.Nome == nome && x.Pontos.SequenceEqual(pontos));
            bool nova = rota == null;
            if (nova)
                reg.Rotas.Add(rota = new RotaRegistrada { Id = (++reg.UltimaRota).ToString(), Contratante = contratante, Nome = nome, Pontos = pontos, Registro = DateTime.Now });
            a.Add("viagem.rota.id", rota.Id);
            a.Add("viagem.rota.nome", rota.Nome);
            return "Rota " + rota.Id + " (" + nome + ", " + pontos.Count + " pontos) " + (nova ? "cadastrada." : "já cadastrada em " + Valores.Data(rota.Registro) + ".");
        }

        static string ConsultarRntrc(Registros reg, Requisicao r, Resposta a)
        {
            string documento = r.Documento("contratado.documento.numero", "Documento do contratado", true);
            ViagemRegistrada ultima = reg.Viagens.Where(x => x.Contratado == documento).OrderByDescending(x => x.Registro).FirstOrDefault();
            string rntrc = r.Valor("contratado.rntrc") ?? (ultima == null ? null : ultima.ContratadoRntrc);
            if (rntrc == null)
                throw new PamcardErro(Codigos.Rntrc, "RNTRC do transportador " + documento + " não encontrado.");
            // This stub calls an RNTRC active only because it has 8 or 9 digits, and it always
            // dates its validity to 31 December of the next year. It consults no registry, whereas
            // a real RNTRC query reflects the carrier's record at ANTT.
            bool ativo = Regex.IsMatch(rntrc, @"^\d{8,9}$");
            bool tac = documento.Length == 11;
            a.Add("viagem.antt.nome", r.Valor("contratado.nome") ?? (ultima == null ? null : ultima.ContratadoNome));
            a.Add("viagem.antt.rntrc.numero", rntrc);
            a.Add("viagem.antt.rntrc.situacao", ativo ? "ATIVO" : "INATIVO");
            if (ativo)
                a.Add("viagem.antt.rntrc.validade", Valores.Data(new DateTime(DateTime.Today.Year + 1, 12, 31)));
            a.Add("viagem.antt.rntrc.tipo", tac ? "TAC" : "ETC");
            a.Add("viagem.antt.rntrc.equiparado.tac", tac ? "S" : "N");
            return "RNTRC " + rntrc + " do transportador " + documento + ": " + (ativo ? "ativo." : "inativo (número inválido).");
        }

        // ---------------------------------------------------------------- toll tags

        static void RespostaTags(Resposta a, List<TagRegistrada> tags, string favorecido)
        {
            TagRegistrada primeira = tags.FirstOrDefault();
            a.Add("tag.favorecido.nome", primeira == null ? null : primeira.FavorecidoNome);
            a.Add("tag.favorecido.documento.numero", primeira == null ? favorecido : primeira.FavorecidoDocumento);
            a.Add("tag.qtde", tags.Count.ToString());
            for (int i = 1; i <= tags.Count; i++)
            {
                TagRegistrada t = tags[i - 1];
                a.Add("tag" + i + ".numero", t.Numero);
                a.Add("tag" + i + ".placa", t.Placa);
                a.Add("tag" + i + ".status", t.Status);
                a.Add("tag" + i + ".adesao.data", Valores.Data(t.Adesao));
                a.Add("tag" + i + ".adesao.status", t.Status);
                a.Add("tag" + i + ".valepedagio.indicador", t.Status == "ATIVA" ? "S" : "N");
            }
        }

        static string InserirAdesaoTag(Registros reg, Requisicao r, Resposta a)
        {
            string contratante = r.Documento("contratante.documento.numero", "Documento do contratante", true, 14);
            string numero = r.Formato("tag.numero", "Número da tag", @"^\d{6,20}$", true);
            string placa = r.Placa("tag.placa", "Placa da tag", true);
            string favorecido = r.Documento("tag.favorecido.documento.numero", "Documento do favorecido da tag", true);
            string categoria = r.Formato("tag.veiculo.categoria", "Categoria do veículo da tag", "^[1-9][0-9]?$", false);
            TagRegistrada tag = reg.Tags.FirstOrDefault(x => x.Numero == numero && x.Status == "ATIVA");
            if (tag != null && (tag.Placa != placa || tag.Contratante != contratante))
                throw new PamcardErro(Codigos.Tag, "Tag " + numero + " já aderida à placa " + tag.Placa + " em " + Valores.Data(tag.Adesao) + ".");
            bool nova = tag == null;
            if (nova)
                reg.Tags.Add(tag = new TagRegistrada { Contratante = contratante, Numero = numero, Placa = placa, Status = "ATIVA", Adesao = DateTime.Today });
            tag.Categoria = categoria ?? tag.Categoria;
            tag.FavorecidoDocumento = favorecido;
            tag.FavorecidoNome = r.Valor("tag.favorecido.nome") ?? tag.FavorecidoNome;
            RespostaTags(a, new List<TagRegistrada> { tag }, favorecido);
            return "Tag " + numero + (nova ? " aderida à placa " : " já aderida à placa ") + placa + ".";
        }

        static string ConsultarTag(Registros reg, Requisicao r, Resposta a)
        {
            string contratante = r.Documento("contratante.documento.numero", "Documento do contratante", true, 14);
            string numero = r.Valor("tag.numero"), placa = r.Placa("tag.placa", "Placa da tag", false);
            string favorecido = r.Documento("tag.favorecido.documento.numero", "Documento do favorecido da tag", false);
            if (numero == null && placa == null && favorecido == null)
                throw new PamcardErro(Codigos.Campo, "Informe o número da tag, a placa ou o documento do favorecido (tag.numero, tag.placa, tag.favorecido.documento.numero).");
            List<TagRegistrada> tags = reg.Tags.Where(t => t.Contratante == contratante && (numero == null || t.Numero == numero) && (placa == null || t.Placa == placa) &&
                                                           (favorecido == null || t.FavorecidoDocumento == favorecido)).OrderBy(t => t.Adesao).ThenBy(t => t.Numero).ToList();
            RespostaTags(a, tags, favorecido);
            return tags.Count == 0 ? "Nenhuma tag encontrada." : tags.Count + " tag(s) encontrada(s).";
        }

        // ---------------------------------------------------------------- toll vouchers

        static ViagemRegistrada Vale(Registros reg, Requisicao r, string contexto)
        {
            ViagemRegistrada v = reg.Viagem(r);
            if (!v.EhVale)
                throw new PamcardErro(Codigos.Situacao, Nome(v) + " não tem vale-pedágio: " + contexto + " não se aplica.");
            return v;
        }

        static string InserirVale(Registros reg, Requisicao r, Resposta a)
        {
            string contratante = r.Documento("contratante.documento.numero", "Documento do contratante", true, 14);
            string idCliente = r.Obrigatorio("id.cliente", "Id do cliente");
            if (r.Valor("id") != null)
                throw new PamcardErro(Codigos.Campo, "viagem.id não cabe na inclusão: a Pamcard o atribui.");
            ViagemRegistrada aberta = reg.Viagens.FirstOrDefault(x => x.Contratante == contratante && x.IdCliente == idCliente && x.EhVale && x.Status != Situacao.Cancelada);
            if (aberta != null)
                throw new PamcardErro(Codigos.ViagemDuplicada, "id.cliente " + idCliente + " já declarado: " + Nome(aberta) + " (" + NomeSituacao(aberta) + ").");
            string unidade = r.Documento("unidade.documento.numero", "Documento da unidade", false, 14);
            string placa = r.Placa("veiculo.placa", "Placa do veículo", true);
            int carretas = r.Lista("carreta", "carretas");
            for (int i = 1; i <= carretas; i++)
                r.Placa("carreta" + i + ".placa", "Placa da carreta " + i, true);
            r.Data("partida.data", "Data de partida");
            string origem = r.Formato("origem.cidade.ibge", "Código IBGE da cidade de origem", @"^\d{7}$", false);
            string destino = r.Formato("destino.cidade.ibge", "Código IBGE da cidade de destino", @"^\d{7}$", false);
            RotaRegistrada rota = Rota(reg, r, contratante);
            if (rota == null && origem != null && destino != null)
                rota = new RotaRegistrada { Pontos = new List<int> { int.Parse(origem), int.Parse(destino) } };
            if (rota == null)
                throw new PamcardErro(Codigos.Rota, "Rota não informada (viagem.rota.id, viagem.pontoN.cidade.ibge ou origem e destino).");

            string forma = r.Formato("pedagio.efetivacao.tipo", "Forma de efetivação do pedágio", @"^\d+$", true);
            string cartao = r.Formato("pedagio.cartao.numero", "Número do cartão", @"^\d{16,19}$", forma == "2");
            string numeroTag = r.Valor("pedagio.tag.numero");
            if (numeroTag != null)
            {
                TagRegistrada tag = reg.Tags.FirstOrDefault(t => t.Numero == numeroTag && t.Contratante == contratante && t.Status == "ATIVA");
                if (tag == null)
                    throw new PamcardErro(Codigos.Tag, "Tag " + numeroTag + " não aderida pelo contratante " + contratante + ".");
                if (tag.Placa != placa)
                    throw new PamcardErro(Codigos.Tag, "Tag " + numeroTag + " aderida à placa " + tag.Placa + ", não à " + placa + ".");
            }

            int categoria = Categoria(r, false);
            decimal[] pedagio = Pedagio(rota.Pontos, categoria > 0 ? categoria : 2 + 2 * carretas, r.Valor("rota.idavolta") == "1");
            var v = new ViagemRegistrada
            {
                Tipo = ViagemRegistrada.Vale, Id = (++reg.UltimaViagem).ToString(), Contratante = contratante, Unidade = unidade, IdCliente = idCliente,
                Placa = placa, RotaId = rota.Id, CartaoNumero = cartao, TagNumero = numeroTag, PedagioValor = pedagio[0], PedagioKm = pedagio[1],
                Status = Situacao.Emitida, PedagioStatus = SituacaoPedagio.AguardandoLiberacao, Registro = DateTime.Now, DataSituacao = DateTime.Now
            };
            reg.Viagens.Add(v);
            Identificacao(a, v);
            a.Add("viagem.rota.id", v.RotaId);
            return Nome(v) + " declarada: pedágio de " + Valores.Texto(v.PedagioValor) + " em " + Valores.Texto(v.PedagioKm) + " km, aguardando liberação.";
        }

        static string NomePedagio(string situacao)
        {
            switch (situacao)
            {
                case SituacaoPedagio.AguardandoLiberacao: return "aguardando liberação";
                case SituacaoPedagio.Liberado: return "liberado";
                case SituacaoPedagio.Cancelado: return "cancelado";
                case SituacaoPedagio.Carregado: return "carregado";
                default: return situacao;
            }
        }

        static string ConsultarSituacaoPedagio(Registros reg, Requisicao r, Resposta a)
        {
            ViagemRegistrada v = Vale(reg, r, "CONSULTAR_SITUACAO_PEDAGIO");
            a.Add("viagem.id", v.Id);
            a.Add("viagem.pedagio.status.id", v.PedagioStatus);
            a.Add("viagem.pedagio.valor", Valores.Texto(v.PedagioValor));
            return "Pedágio de " + Nome(v) + " " + NomePedagio(v.PedagioStatus) + ".";
        }

        static string AlterarSituacaoPedagio(Registros reg, Requisicao r, Resposta a)
        {
            ViagemRegistrada v = Vale(reg, r, "ALTERAR_SITUACAO_PEDAGIO");
            string status = r.Obrigatorio("pedagio.status.id", "Situação do pedágio");
            string descricao;
            if (v.Status == Situacao.Cancelada)
                descricao = Nome(v) + " cancelada em " + Valores.Data(v.DataSituacao) + ": o pedágio permanece cancelado.";
            else if (status == v.PedagioStatus)
                descricao = "Pedágio de " + Nome(v) + " já " + NomePedagio(status) + ".";
            else if ((v.PedagioStatus == SituacaoPedagio.AguardandoLiberacao && status == SituacaoPedagio.Liberado) ||
                     (v.PedagioStatus == SituacaoPedagio.Liberado && status == SituacaoPedagio.Carregado))
            {
                v.PedagioStatus = status;
                v.DataSituacao = DateTime.Now;
                descricao = "Pedágio de " + Nome(v) + " " + NomePedagio(status) + ".";
            }
            else
                throw new PamcardErro(Codigos.Situacao, "Pedágio de " + Nome(v) + " " + NomePedagio(v.PedagioStatus) + ": não pode passar à situação " + status +
                                                        (status == SituacaoPedagio.Cancelado ? " (cancele a viagem)." : "."));
            a.Add("viagem.id", v.Id);
            a.Add("viagem.pedagio.status.id", v.PedagioStatus);
            return descricao;
        }
    }
}
