// Stand-in for Apisul's PEF integration service (Integracao.asmx; the freight payment administrator Apisul,
// administradorapef 3), which cannot be had here. Written from the project's WCF client
// (004_DrateVioVirtualServices/src/WS/PEF/Apisul/IntegracaoSoapClient.cs and the types it names) and its caller
// (PEF/Administradoras/Apisul.cs, with the request files of BLL.PEF.Apisul.Apisul): SOAP 1.1 document/literal
// wrapped, namespace http://tempuri.org/, actions http://tempuri.org/{operation}, the header Autenticacao on every call
// (a user's first call records its password; later calls must give the same). It serves what the adapter calls, from
// the request and its records (IntegracaoRegistros.cs):
//   DeclararOperacaoTransporte   checks the operation (carrier code, hiring and hired parties' CNPJ/CPF, RNTRC,
//                                driver's CPF, period, freight, vehicles, payee, routes) and declares it: trip id, CIOT
//                                and authorisation protocol (situation Declarada);
//   RetificarOperacaoTransporte  changes a declared operation's period, vehicles, values, payee and route;
//   EncerrarOperacaoTransporte   closes a declared operation with its final values, issuing the closing protocol;
//   CancelarOperacaoTransporte   cancels a declared operation with its reason, issuing the cancellation protocol,
//                                unless a payment of it was made (its payments not made are cancelled);
//   ConsultarCiot                the operation of a CIOT of the carrier: parties, trip, protocols, situation and the
//                                payments known;
//   ConsultarPagamento           a payment of the CIOT's operation by the carrier's id (all known ones without an id):
//                                Pendente until the trip starts, then Pago (by transfer to the payee, or onto the
//                                carrier's card), Recusado for an account the bank does not take, Cancelado with the
//                                operation.
// A request it cannot serve is answered in the service's error form: Sucesso=false and Excecao{Codigo, Mensagem} for
// the four operations, MensagemErro (and an empty trip) for ConsultarCiot, a SOAP fault (soap:Client, "code -
// message") for ConsultarPagamento, whose answer has no place for one; nothing is recorded then.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace DrateVio.Stubs.ApisulPef
{
    [WebService(Namespace = Ns.Apisul, Name = "Integracao", Description = "Apisul PEF Integracao (stand-in)")]
    [WebServiceBinding(Name = "IntegracaoSoap", Namespace = Ns.Apisul)]
    public class Integracao : WebService
    {
        const string A = Ns.Apisul;

        public Autenticacao Autenticacao;

        /// <summary>Runs an authenticated request on the records; a refusal comes back as the ApisulErro.</summary>
        T Executar<T>(bool altera, Func<Registros, T> acao)
        {
            try
            {
                return Registros.Executar(altera, reg =>
                {
                    reg.Autenticar(Autenticacao);
                    return acao(reg);
                });
            }
            catch (ApisulErro)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new ApisulErro(Codigos.ErroInterno, "Erro interno: " + e.Message);
            }
        }

        static Excecao Excecao(ApisulErro e)
        {
            return new Excecao { Codigo = e.Codigo, Mensagem = e.Message };
        }

        [WebMethod]
        [SoapHeader("Autenticacao")]
        [SoapDocumentMethod(A + "DeclararOperacaoTransporte")]
        public DeclararOperacaoTransporteRetorno DeclararOperacaoTransporte(DeclararOperacaoTransporteIntegrada declararCiot)
        {
            try
            {
                return Executar(true, reg =>
                {
                    DeclararOperacaoTransporteIntegrada d = Verificar.Obrigatorio(declararCiot, "declararCiot");
                    var o = new OperacaoRegistrada
                    {
                        Transportadora = Verificar.Obrigatorio(d.CodigoTransporadora, "CodigoTransporadora").Trim(),
                        Contratante = Verificar.Documento(d.CnpjCpfContratante, "CNPJ/CPF do contratante"),
                        Contratado = Verificar.Documento(d.CnpjCpfContratado, "CNPJ/CPF do contratado"),
                        RntrcContratado = Verificar.Rntrc(d.RntrcContratado, "do contratado"),
                        Motorista = Verificar.Cpf(d.CpfMotorista, "CPF do motorista"),
                        DataInicio = d.DataInicio, DataFim = d.DataFim,
                        Veiculos = Verificar.Veiculos(d.Veiculos),
                        Favorecido = Verificar.Favorecido(d.Favorecido),
                        Rotas = (d.Rotas ?? new RotaWs[0]).Select(Verificar.Rota).ToList()
                    };
                    Verificar.Periodo(o.DataInicio, o.DataFim);
                    o.Tomar(d);
                    o.Id = ++reg.UltimaOperacao;
                    o.Ciot = Registros.NovoCiot(o.Id);
                    o.ProtocoloAutorizacao = reg.NovoProtocolo();
                    o.Status = StatusViagem.Declarada;
                    o.Declaracao = DateTime.Now;
                    reg.Operacoes.Add(o);
                    return new DeclararOperacaoTransporteRetorno
                    {
                        IdentificacaoViagem = o.Id, Sucesso = true, NumeroCiot = o.Ciot,
                        AvisoTransportador = "CIOT " + o.Ciot + " (protocolo " + o.ProtocoloAutorizacao + ") declarado para o contratado " + o.Contratado +
                                             ", RNTRC " + o.RntrcContratado + ", de " + o.DataInicio.ToString("dd/MM/yyyy") + " a " + o.DataFim.ToString("dd/MM/yyyy") +
                                             ": frete " + Verificar.Valor(o.ValorFrete) + (o.Favorecido != null ? ", por transferência ao favorecido " + o.Favorecido.CpfCnpj : ", no cartão do contratado") + "."
                    };
                });
            }
            catch (ApisulErro e)
            {
                return new DeclararOperacaoTransporteRetorno { Sucesso = false, Excecao = Excecao(e) };
            }
        }

        [WebMethod]
        [SoapHeader("Autenticacao")]
        [SoapDocumentMethod(A + "RetificarOperacaoTransporte")]
        public RetificarOperacaoTransporteRetorno RetificarOperacaoTransporte(RetificarOperacaoTransporte retificarCiot)
        {
            try
            {
                return Executar(true, reg =>
                {
                    RetificarOperacaoTransporte r = Verificar.Obrigatorio(retificarCiot, "retificarCiot");
                    OperacaoRegistrada o = Registros.Aberta(reg.Operacao(r.CodigoTransporadora, r.NumeroCiot), "retificado");
                    Verificar.Periodo(r.DataInicio ?? o.DataInicio, r.DataFim ?? o.DataFim);
                    o.DataInicio = r.DataInicio ?? o.DataInicio;
                    o.DataFim = r.DataFim ?? o.DataFim;
                    if (r.Veiculos != null && r.Veiculos.Length > 0)
                        o.Veiculos = Verificar.Veiculos(r.Veiculos);
                    if (r.Favorecido != null)
                        o.Favorecido = Verificar.Favorecido(r.Favorecido);
                    if (r.Rota != null)
                        o.Rotas = new List<RotaWs> { Verificar.Rota(r.Rota) };
                    o.Tomar(r);
                    o.Retificacoes++;
                    o.Alteracao = DateTime.Now;
                    return new RetificarOperacaoTransporteRetorno { NumeroCiot = o.Ciot, Sucesso = true, DataRetificacao = o.Alteracao.Value };
                });
            }
            catch (ApisulErro e)
            {
                return new RetificarOperacaoTransporteRetorno { NumeroCiot = retificarCiot == null ? null : retificarCiot.NumeroCiot, Sucesso = false, Excecao = Excecao(e) };
            }
        }

        [WebMethod]
        [SoapHeader("Autenticacao")]
        [SoapDocumentMethod(A + "EncerrarOperacaoTransporte")]
        public EncerrarOperacaoTransporteRetorno EncerrarOperacaoTransporte(EncerrarOperacaoTransporte encerrarCiot)
        {
            try
            {
                return Executar(true, reg =>
                {
                    EncerrarOperacaoTransporte e = Verificar.Obrigatorio(encerrarCiot, "encerrarCiot");
                    OperacaoRegistrada o = Registros.Aberta(reg.Operacao(e.CodigoTransporadora, e.NumeroCiot), "encerrado");
                    Verificar.Parte(e.CnpjCpfContratado, o.Contratado, "Contratado", o.Ciot);
                    Verificar.Parte(e.CnpjCpfContratante, o.Contratante, "Contratante", o.Ciot);
                    o.Tomar(e);
                    if (e.Favorecido != null)
                        o.Favorecido = Verificar.Favorecido(e.Favorecido);
                    o.Status = StatusViagem.Encerrada;
                    o.Encerramento = DateTime.Now;
                    o.ProtocoloEncerramento = reg.NovoProtocolo();
                    return new EncerrarOperacaoTransporteRetorno { NumeroCiot = o.Ciot, Sucesso = true, ProtocoloEncerramento = o.ProtocoloEncerramento, DataEncerramento = o.Encerramento.Value };
                });
            }
            catch (ApisulErro e)
            {
                return new EncerrarOperacaoTransporteRetorno { NumeroCiot = encerrarCiot == null ? null : encerrarCiot.NumeroCiot, Sucesso = false, Excecao = Excecao(e) };
            }
        }

        [WebMethod]
        [SoapHeader("Autenticacao")]
        [SoapDocumentMethod(A + "CancelarOperacaoTransporte")]
        public CancelarOperacaoTransporteRetorno CancelarOperacaoTransporte(CancelarOperacaoTransporte cancelarCiot)
        {
            try
            {
                return Executar(true, reg =>
                {
                    CancelarOperacaoTransporte c = Verificar.Obrigatorio(cancelarCiot, "cancelarCiot");
                    OperacaoRegistrada o = Registros.Aberta(reg.Operacao(c.CodigoTransporadora, c.NumeroCiot), "cancelado");
                    Verificar.Parte(c.CnpjCpfContratado, o.Contratado, "Contratado", o.Ciot);
                    Verificar.Parte(c.CnpjCpfContratante, o.Contratante, "Contratante", o.Ciot);
                    string motivo = Verificar.Obrigatorio(c.MotivoCancelamento, "MotivoCancelamento").Trim();
                    o.Pagamentos.ForEach(p => Registros.Situacao(o, p));
                    PagamentoRegistrado pago = o.Pagamentos.FirstOrDefault(p => p.Status == StatusPagamento.Pago);
                    if (pago != null)
                        throw new ApisulErro(Codigos.PagamentoRealizado, "CIOT " + o.Ciot + " tem o pagamento " + pago.IdPagamento + " realizado em " +
                                                                         pago.DataFinal.Value.ToString("dd/MM/yyyy HH:mm") + ": não pode ser cancelado.");
                    o.Status = StatusViagem.Cancelada;
                    o.Cancelamento = DateTime.Now;
                    o.MotivoCancelamento = motivo;
                    o.ProtocoloCancelamento = reg.NovoProtocolo();
                    o.Pagamentos.ForEach(p => Registros.Situacao(o, p));
                    return new CancelarOperacaoTransporteRetorno { NumeroCiot = o.Ciot, Sucesso = true, ProtocoloCancelamento = o.ProtocoloCancelamento, DataCancelamento = o.Cancelamento.Value };
                });
            }
            catch (ApisulErro e)
            {
                return new CancelarOperacaoTransporteRetorno { NumeroCiot = cancelarCiot == null ? null : cancelarCiot.NumeroCiot, Sucesso = false, Excecao = Excecao(e) };
            }
        }

        [WebMethod]
        [SoapHeader("Autenticacao")]
        [SoapDocumentMethod(A + "ConsultarCiot")]
        public Ciot ConsultarCiot(string codigoTransporadora, string numeroCiot)
        {
            try
            {
                return Executar(true, reg =>
                {
                    OperacaoRegistrada o = reg.Operacao(codigoTransporadora, numeroCiot);
                    o.Pagamentos.ForEach(p => Registros.Situacao(o, p));
                    VeiculoWs cavalo = o.Veiculos.First();
                    return new Ciot
                    {
                        Contratante = new Contratante { IdViagem = o.Id, CnpjCpf = o.Contratante },
                        Tac = new Tac { IdViagem = o.Id, Rntrc = o.RntrcContratado, CnpjCpf = o.Contratado },
                        Viagem = new Viagem
                        {
                            Id = o.Id, CPFMotorista = o.Motorista, Status = o.Status, PesoTotal = o.Peso, NumeroCiot = o.Ciot,
                            ProtocoloAutorizacao = o.ProtocoloAutorizacao, ProtocoloEncerramento = o.ProtocoloEncerramento,
                            ProtocoloCancelamento = o.ProtocoloCancelamento, MotivoCancelamento = o.MotivoCancelamento,
                            RNTRC = cavalo.Rntc, PlacaVeiculo = cavalo.Placa, DataInicio = o.DataInicio, DataFim = o.DataFim,
                            DataInclusao = o.Declaracao, DataAlteracao = o.Alteracao, DataEncerramento = o.Encerramento, DataCancelamento = o.Cancelamento,
                            QuantidadeParcela = o.Pagamentos.Count, ValorFrete = o.ValorFrete, ValorPedagio = o.ValorPedagio,
                            ValorCombustivel = o.ValorCombustivel, ValorSestSenat = o.ValorSestSenat, ValorIrrf = o.ValorIrrf, ValorInss = o.ValorInss,
                            PagamentoFinalizado = o.Pagamentos.Count > 0 && o.Pagamentos.All(p => p.Status == StatusPagamento.Pago),
                            PagamentoCartao = o.Favorecido == null, PagamentoTransferencia = o.Favorecido != null
                        },
                        Pagamentos = o.Pagamentos.Select(p => Pagamento(o, p)).ToArray(),
                        DataDeclaracao = o.Declaracao
                    };
                });
            }
            catch (ApisulErro e)
            {
                return new Ciot { Viagem = new Viagem(), Pagamentos = new Pagamento[0], MensagemErro = e.ToString() };
            }
        }

        static Pagamento Pagamento(OperacaoRegistrada o, PagamentoRegistrado p)
        {
            return new Pagamento
            {
                Id = p.Id, NumeroViagem = o.Id.ToString(), Motivo = p.Motivo,
                NomeFavorecido = o.Favorecido != null ? o.Favorecido.Nome : null, CpfFavorecido = o.Favorecido != null ? o.Favorecido.CpfCnpj : o.Contratado,
                DataVencimento = o.DataInicio, DataInclusao = p.Inclusao, DataFinal = p.DataFinal, StatusPagamento = p.Status,
                FormaPagamento = o.Favorecido != null ? FormaPagamento.Transferencia : FormaPagamento.Cartao, IdPagamento = p.IdPagamento
            };
        }

        [WebMethod]
        [SoapHeader("Autenticacao")]
        [SoapDocumentMethod(A + "ConsultarPagamento")]
        public Pagamento[] ConsultarPagamento(ConsultarPagamentoWs consultarPagamento)
        {
            try
            {
                return Executar(true, reg =>
                {
                    ConsultarPagamentoWs c = Verificar.Obrigatorio(consultarPagamento, "consultarPagamento");
                    OperacaoRegistrada o = reg.Operacao(c.CodigoTransporadora, c.NumeroCiot);
                    List<PagamentoRegistrado> pagamentos = o.Pagamentos;
                    if (!string.IsNullOrWhiteSpace(c.IdPagamento))
                    {
                        string id = c.IdPagamento.Trim();
                        OperacaoRegistrada outra = reg.Operacoes.FirstOrDefault(x => x != o && x.Transportadora == o.Transportadora && x.Pagamentos.Any(p => p.IdPagamento == id));
                        if (outra != null)
                            throw new ApisulErro(Codigos.PagamentoDeOutraOperacao, "Pagamento " + id + " pertence ao CIOT " + outra.Ciot + ", não ao " + o.Ciot + ".");
                        PagamentoRegistrado pagamento = o.Pagamentos.FirstOrDefault(p => p.IdPagamento == id);
                        if (pagamento == null)
                            o.Pagamentos.Add(pagamento = new PagamentoRegistrado { Id = ++reg.UltimoPagamento, IdPagamento = id, Inclusao = DateTime.Now });
                        pagamentos = new List<PagamentoRegistrado> { pagamento };
                    }
                    pagamentos.ForEach(p => Registros.Situacao(o, p));
                    return pagamentos.Select(p => Pagamento(o, p)).ToArray();
                });
            }
            catch (ApisulErro e)
            {
                throw new SoapException(e.ToString(), SoapException.ClientFaultCode);
            }
        }
    }
}
