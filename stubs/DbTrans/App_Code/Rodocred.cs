// Stand-in for Rodocred's web service (the freight payment administrator DbTrans, administradorapef 2), which cannot be
// had here. Written from the project's proxy (004_DrateVioVirtualServices/src/WS/PEF/DbTrans/Rodocred.cs and the types
// it names) and its caller (PEF/Administradoras/DbTrans.cs, with the request files of BLL.PEF.DbTrans.DbTrans): SOAP 1.1
// document/literal bare, namespace https://ws.rodocred.com.br/, actions {namespace}{operation}. It serves what the
// adapter calls, from the request and its records (RodocredRegistros.cs):
//   AutenticarCliente        a session: token, transaction number and the service's layout version (1.0) for the
//                            client id, login and key (a client's first login records its key);
//   ManterTransportador, ManterMotorista, ManterVeiculo   register carriers, drivers and vehicles of the client
//                            (Inclusao, Alteracao, Exclusao, Consulta), checking CNPJ/CPF digits, RNTRC, CNH, plate;
//   ManterViagem (Inclusao)  a trip for the contract (DocumentoRef, one open trip per reference) with its carrier,
//                            vehicles and drivers registered before, positive freight and operations (the instalments)
//                            within it; it issues the trip number and the CIOT (situation EmAberto);
//   CancelarViagem           cancels an open trip (EmAberto) with its reason; its waiting operations are cancelled too;
//   ConsultarViagens         the client's trips by number or by DocumentoRef (an empty list when there is none);
//   RegistrarOperacaoViagem  pays programmed operations of an open or started trip, once each, at most their value:
//                            the operation is Realizada, the trip EmAndamento, or Encerrada when all were paid;
//   ManterOperacaoViagem (Consulta)   the operations' situations: Pendente, Liberada (from their date on),
//                            Realizada or Cancelada.
// Every call but AutenticarCliente needs a session it issued (else GENEXC002, which makes the adapter log in again).
// A request it cannot serve is answered in the service's error form: RetornoMensagem with StatusRetorno ERRO and
// Excecao{CodigoExcecao, TipoExcecao, MensagemExcecao}, and nothing recorded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace DrateVio.Stubs.DbTrans
{
    [WebService(Namespace = Ns.Rodocred, Name = "Rodocred", Description = "Rodocred (stand-in)")]
    [WebServiceBinding(Name = "RodocredSoap", Namespace = Ns.Rodocred)]
    [SoapDocumentService(Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    public class Rodocred : WebService
    {
        const string A = Ns.Rodocred;

        static R Erro<R>(RodocredErro e) where R : Resposta, new()
        {
            return new R { RetornoMensagem = new RetornoMensagem { StatusRetorno = "ERRO", Excecao = new ExcecaoType { CodigoExcecao = e.Codigo, TipoExcecao = e.Tipo, MensagemExcecao = e.Message } } };
        }

        static IdentificacaoIntegracaoType Identificacao(Sessao s)
        {
            return new IdentificacaoIntegracaoType { IdClienteRodocred = s.IdCliente, TokenAutenticacao = s.Token, NumeroTransacao = s.NumeroTransacao, VersaoServico = Registros.Versao };
        }

        /// <summary>Runs a request of a session on the records: its answer with RetornoMensagem OK, or the error form.</summary>
        static R Responder<R>(Requisicao p, bool altera, Func<Registros, Sessao, R> acao) where R : Resposta, new()
        {
            try
            {
                return Registros.Executar(altera, reg =>
                {
                    Sessao s = reg.Sessao(p);
                    R r = acao(reg, s);
                    r.RetornoMensagem = new RetornoMensagem { IdentificacaoIntegracao = Identificacao(s), StatusRetorno = "OK" };
                    return r;
                });
            }
            catch (RodocredErro e)
            {
                return Erro<R>(e);
            }
            catch (Exception e)
            {
                return Erro<R>(new RodocredErro("GENEXC999", "Sistema", "Erro interno: " + e.Message));
            }
        }

        [WebMethod]
        [SoapDocumentMethod(A + "AutenticarCliente")]
        [return: XmlElement("AutenticarClienteResponse", Namespace = Ns.Rodocred)]
        public AutenticarClienteResponse AutenticarCliente([XmlElement("AutenticarClienteRequest", Namespace = Ns.Rodocred)] AutenticarClienteRequest p)
        {
            try
            {
                return Registros.Executar(true, reg =>
                {
                    Verificar.Obrigatorio(p, "AutenticarClienteRequest");
                    if (p.IdClienteRodocred <= 0)
                        throw RodocredErro.Validacao("GENEXC003", "IdClienteRodocred não informado.");
                    string login = Verificar.Obrigatorio(p.LoginIntegracao, "LoginIntegracao").Trim();
                    string chave = Verificar.Obrigatorio(p.ChaveAutenticacao, "ChaveAutenticacao");
                    Cliente cliente = reg.Clientes.FirstOrDefault(c => c.IdCliente == p.IdClienteRodocred && c.Login == login);
                    if (cliente == null)
                        reg.Clientes.Add(cliente = new Cliente { IdCliente = p.IdClienteRodocred, Login = login, Chave = chave });
                    else if (cliente.Chave != chave)
                        throw RodocredErro.Negocio("GENEXC001", "Chave de autenticação inválida para o login " + login + " do cliente " + p.IdClienteRodocred + ".");
                    reg.Sessoes.RemoveAll(s => s.Validade < DateTime.Now);
                    var sessao = new Sessao { IdCliente = cliente.IdCliente, Token = Guid.NewGuid().ToString("N"), NumeroTransacao = ++reg.UltimaTransacao, Validade = DateTime.Now + Registros.ValidadeSessao };
                    reg.Sessoes.Add(sessao);
                    return new AutenticarClienteResponse { RetornoMensagem = new RetornoMensagem { IdentificacaoIntegracao = Identificacao(sessao), StatusRetorno = "OK" } };
                });
            }
            catch (RodocredErro e)
            {
                return Erro<AutenticarClienteResponse>(e);
            }
            catch (Exception e)
            {
                return Erro<AutenticarClienteResponse>(new RodocredErro("GENEXC999", "Sistema", "Erro interno: " + e.Message));
            }
        }

        // ---------------------------------------------------------------- registers

        /// <summary>Does the register's operation on the client's record under the key; the data are checked by the caller.</summary>
        static void Manter<T>(List<Cadastrado<T>> lista, Sessao s, string operacao, string chave, T dados, string nome)
        {
            Cadastrado<T> existente = lista.FirstOrDefault(x => x.IdCliente == s.IdCliente && x.Chave == chave);
            if (operacao == "Inclusao" && existente != null)
                throw RodocredErro.Negocio("CADEXC002", nome + " já cadastrado em " + existente.Cadastro.ToString("dd/MM/yyyy HH:mm:ss") + ".");
            if (operacao != "Inclusao" && existente == null)
                throw RodocredErro.Negocio("CADEXC003", nome + " não cadastrado.");
            if (operacao == "Inclusao")
                lista.Add(new Cadastrado<T> { IdCliente = s.IdCliente, Chave = chave, Cadastro = DateTime.Now, Dados = dados });
            else if (operacao == "Alteracao")
                existente.Dados = dados;
            else if (operacao == "Exclusao")
                lista.Remove(existente);
        }

        static bool Grava(string operacao)
        {
            if (!new[] { "Inclusao", "Alteracao", "Exclusao", "Consulta" }.Contains(operacao))
                throw RodocredErro.Validacao("GENEXC003", "Operacao inválida: " + operacao + ".");
            return operacao == "Inclusao" || operacao == "Alteracao";
        }

        [WebMethod]
        [SoapDocumentMethod(A + "ManterTransportador")]
        [return: XmlElement("ManterTransportadorResponse", Namespace = Ns.Rodocred)]
        public ManterTransportadorResponse ManterTransportador([XmlElement("ManterTransportadorRequest", Namespace = Ns.Rodocred)] ManterTransportadorRequest p)
        {
            return Responder(p, true, (reg, s) => new ManterTransportadorResponse
            {
                TranportadorRetorno = Verificar.Obrigatorio(p.Transportador, "Transportador").Select(t =>
                {
                    string doc = Verificar.Documento(t.CNPJCPFTransportador, "CNPJ/CPF do transportador");
                    if (Grava(p.Operacao))
                    {
                        t.RNTRC = Verificar.Rntrc(t.RNTRC, "do transportador " + doc);
                        Verificar.Obrigatorio(t.NomeTransportador, "Nome do transportador " + doc);
                    }
                    Manter(reg.Transportadores, s, p.Operacao, doc, t, "Transportador " + doc);
                    return new CadastroRetorno { CNPJCPF = doc, StatusRetorno = "OK" };
                }).ToArray()
            });
        }

        [WebMethod]
        [SoapDocumentMethod(A + "ManterMotorista")]
        [return: XmlElement("ManterMotoristaResponse", Namespace = Ns.Rodocred)]
        public ManterMotoristaResponse ManterMotorista([XmlElement("ManterMotoristaRequest", Namespace = Ns.Rodocred)] ManterMotoristaRequest p)
        {
            return Responder(p, true, (reg, s) => new ManterMotoristaResponse
            {
                Motoristas = Verificar.Obrigatorio(p.Motorista, "Motorista").Select(m =>
                {
                    string cpf = Verificar.Documento(m.CPFMotorista, "CPF do motorista");
                    if (cpf.Length != 11)
                        throw RodocredErro.Validacao("CADEXC001", "CPF do motorista inválido: " + cpf + " (um CNPJ).");
                    if (Grava(p.Operacao))
                    {
                        Verificar.Obrigatorio(m.NomeMotorista, "Nome do motorista " + cpf);
                        m.NumeroCNH = Verificar.Formato(m.NumeroCNH, @"^\d{9,11}$", "Número da CNH do motorista " + cpf, "CADEXC006");
                    }
                    Manter(reg.Motoristas, s, p.Operacao, cpf, m, "Motorista " + cpf);
                    return new CadastroRetorno { CPFMotorista = cpf, StatusRetorno = "OK" };
                }).ToArray()
            });
        }

        [WebMethod]
        [SoapDocumentMethod(A + "ManterVeiculo")]
        [return: XmlElement("ManterVeiculoResponse", Namespace = Ns.Rodocred)]
        public ManterVeiculoResponse ManterVeiculo([XmlElement("ManterVeiculoRequest", Namespace = Ns.Rodocred)] ManterVeiculoRequest p)
        {
            return Responder(p, true, (reg, s) => new ManterVeiculoResponse
            {
                Veiculos = Verificar.Obrigatorio(p.Veiculo, "Veiculo").Select(v =>
                {
                    string placa = Verificar.Placa(v.PlacaVeiculo);
                    if (Grava(p.Operacao))
                    {
                        int eixos;
                        if (v.TipoVeiculo <= 0 || !int.TryParse(v.QtdeEixos, out eixos) || eixos < 2 || eixos > 9)
                            throw RodocredErro.Validacao("CADEXC007", "Tipo (" + v.TipoVeiculo + ") ou eixos (" + v.QtdeEixos + ") do veículo " + placa + " inválidos.");
                        if (v.TipoRodagem != "Simples" && v.TipoRodagem != "Dupla")
                            throw RodocredErro.Validacao("CADEXC007", "Tipo de rodagem do veículo " + placa + " inválido: " + v.TipoRodagem + ".");
                        v.RNTRC = Verificar.Rntrc(v.RNTRC, "do proprietário do veículo " + placa);
                        v.CNPJCPF = Verificar.Documento(v.CNPJCPF, "CNPJ/CPF do proprietário do veículo " + placa);
                    }
                    Manter(reg.Veiculos, s, p.Operacao, placa, v, "Veículo " + placa);
                    return new CadastroRetorno { PlacaVeiculo = placa, StatusRetorno = "OK" };
                }).ToArray()
            });
        }

        // ---------------------------------------------------------------- trips

        [WebMethod]
        [SoapDocumentMethod(A + "ManterViagem")]
        [return: XmlElement("ManterViagemResponse", Namespace = Ns.Rodocred)]
        public ManterViagemResponse ManterViagem([XmlElement("ManterViagemRequest", Namespace = Ns.Rodocred)] ManterViagemRequest p)
        {
            return Responder(p, true, (reg, s) =>
            {
                if (p.Operacao != "Inclusao")
                    throw RodocredErro.Validacao("GENEXC004", "Operacao " + p.Operacao + " de ManterViagem não atendida (só Inclusao).");
                DadosViagem dados = Verificar.Obrigatorio(p.DadosViagem, "DadosViagem");
                string documento = Verificar.Obrigatorio(dados.DocumentoRef, "DocumentoRef").Trim();
                if (dados.PrevisaoEntrega < dados.Embarque)
                    throw RodocredErro.Validacao("VIAEXC005", "Previsão de entrega anterior ao embarque.");
                decimal frete = Verificar.Positivo(Verificar.Obrigatorio(p.ValoresViagem, "ValoresViagem").ValorFrete, "Valor do frete", "VIAEXC004");
                var operacoes = (p.ProgramacaoViagem ?? new OperacaoViagem[0]).Select(o => new OperacaoRegistrada
                {
                    Id = o.IDOperacaoViagem, Codigo = o.CodigoOperacao, Data = o.DataOperacao,
                    Valor = Verificar.Positivo((o.EventoOperacao ?? new EventoOperacao[0]).Sum(e => e.ValorEvento), "Valor da operação " + o.IDOperacaoViagem, "VIAEXC006")
                }).ToList();
                if (operacoes.Select(o => o.Id).Distinct().Count() < operacoes.Count || operacoes.Any(o => o.Id <= 0))
                    throw RodocredErro.Validacao("VIAEXC006", "IDOperacaoViagem ausente ou repetido na programação da viagem.");
                if (operacoes.Sum(o => o.Valor) > frete)
                    throw RodocredErro.Validacao("VIAEXC007", "As operações programadas (" + Verificar.Valor(operacoes.Sum(o => o.Valor)) + ") excedem o valor do frete (" + Verificar.Valor(frete) + ").");
                string transportador = Verificar.Documento(Verificar.Obrigatorio(p.Transportador, "Transportador").CNPJCPFTransportador, "CNPJ/CPF do transportador");
                List<string> placas = Verificar.Obrigatorio(p.VeiculosViagem, "VeiculosViagem").Select(v => Verificar.Placa(v.PlacaVeiculo)).ToList();
                List<string> cpfs = Verificar.Obrigatorio(p.MotoristaViagem, "MotoristaViagem").Select(m => Verificar.Documento(m.CPFMotorista, "CPF do motorista")).ToList();

                ViagemRegistrada aberta = reg.Viagens.FirstOrDefault(v => v.IdCliente == s.IdCliente && v.DocumentoRef == documento && v.Situacao != "Cancelada");
                if (aberta != null)
                    throw RodocredErro.Negocio("VIAEXC003", "O documento " + documento + " já tem a viagem " + aberta.NumeroViagem + " (" + aberta.Situacao + ").");
                if (!reg.Transportadores.Any(t => t.IdCliente == s.IdCliente && t.Chave == transportador))
                    throw RodocredErro.Negocio("VIAEXC049", "Transportador " + transportador + " não cadastrado.");
                string placa = placas.FirstOrDefault(x => !reg.Veiculos.Any(v => v.IdCliente == s.IdCliente && v.Chave == x));
                if (placa != null)
                    throw RodocredErro.Negocio("VIAEXC037", "Veículo " + placa + " não cadastrado.");
                string cpf = cpfs.FirstOrDefault(x => !reg.Motoristas.Any(m => m.IdCliente == s.IdCliente && m.Chave == x));
                if (cpf != null)
                    throw RodocredErro.Negocio("VIAEXC053", "Motorista " + cpf + " não cadastrado.");

                long numero = ++reg.UltimaViagem;
                string[] ciot = Registros.NovoCiot(s.IdCliente, numero);
                var viagem = new ViagemRegistrada
                {
                    IdCliente = s.IdCliente, NumeroViagem = numero.ToString(), DocumentoRef = documento, Ciot = ciot[0], CiotDV = ciot[1],
                    Situacao = "EmAberto", Transportador = transportador, Placa = placas[0], ValorFrete = frete,
                    Registro = DateTime.Now, DataSituacao = DateTime.Now, Operacoes = operacoes
                };
                reg.Viagens.Add(viagem);
                return new ManterViagemResponse { NumeroViagem = viagem.NumeroViagem, CIOT = Ciot(viagem), SituacaoViagem = viagem.Situacao };
            });
        }

        static CIOT Ciot(ViagemRegistrada v)
        {
            return new CIOT { CodigoOperacaoTransporte = v.Ciot, CodigoOperacaoTransporteDV = v.CiotDV };
        }

        [WebMethod]
        [SoapDocumentMethod(A + "CancelarViagem")]
        [return: XmlElement("CancelarViagemResponse", Namespace = Ns.Rodocred)]
        public CancelarViagemResponse CancelarViagem([XmlElement("CancelarViagemRequest", Namespace = Ns.Rodocred)] CancelarViagemRequest p)
        {
            return Responder(p, true, (reg, s) =>
            {
                ViagemRegistrada v = reg.Viagem(s, Verificar.Obrigatorio(p.NumeroViagem, "NumeroViagem"));
                string motivo = Verificar.Obrigatorio(p.MotivoCancelamento, "MotivoCancelamento").Trim();
                if (v.Situacao != "EmAberto")
                    throw RodocredErro.Negocio("VIAEXC002", "A viagem " + v.NumeroViagem + " está " + v.Situacao + ": só uma viagem em aberto pode ser cancelada.");
                v.Situacao = "Cancelada";
                v.MotivoCancelamento = motivo;
                v.DataSituacao = DateTime.Now;
                v.Operacoes.ForEach(o => o.Situacao = "Cancelada");
                return new CancelarViagemResponse { NumeroViagem = v.NumeroViagem, SituacaoViagem = v.Situacao };
            });
        }

        [WebMethod]
        [SoapDocumentMethod(A + "ConsultarViagens")]
        [return: XmlElement("ConsultarViagensResponse", Namespace = Ns.Rodocred)]
        public ConsultarViagensResponse ConsultarViagens([XmlElement("ConsultarViagensRequest", Namespace = Ns.Rodocred)] ConsultarViagensRequest p)
        {
            return Responder(p, false, (reg, s) =>
            {
                string numero = (p.NumeroViagem ?? "").Trim(), documento = (p.DocumentoRef ?? "").Trim();
                if (numero == "" && documento == "")
                    throw RodocredErro.Validacao("GENEXC003", "NumeroViagem ou DocumentoRef não informado.");
                return new ConsultarViagensResponse
                {
                    ListaViagens = reg.Viagens.Where(v => v.IdCliente == s.IdCliente && (numero != "" ? v.NumeroViagem == numero : v.DocumentoRef == documento))
                        .OrderByDescending(v => v.Registro)
                        .Select(v => new ViagemListada { NumeroViagem = v.NumeroViagem, CIOT = Ciot(v), PlacaVeiculo = v.Placa, DataSituacaoViagem = v.DataSituacao, SituacaoViagem = v.Situacao, ValorFrete = v.ValorFrete })
                        .ToArray()
                };
            });
        }

        // ---------------------------------------------------------------- trip operations (instalments)

        static OperacaoRegistrada Operacao(ViagemRegistrada v, int id)
        {
            OperacaoRegistrada o = v.Operacoes.FirstOrDefault(x => x.Id == id);
            if (o == null)
                throw RodocredErro.Negocio("OPEEXC001", "Operação " + id + " não programada na viagem " + v.NumeroViagem + ".");
            return o;
        }

        [WebMethod]
        [SoapDocumentMethod(A + "RegistrarOperacaoViagem")]
        [return: XmlElement("RegistrarOperacaoViagemResponse", Namespace = Ns.Rodocred)]
        public RegistrarOperacaoViagemResponse RegistrarOperacaoViagem([XmlElement("RegistrarOperacaoViagemRequest", Namespace = Ns.Rodocred)] RegistrarOperacaoViagemRequest p)
        {
            return Responder(p, true, (reg, s) =>
            {
                ViagemRegistrada v = reg.Viagem(s, Verificar.Obrigatorio(p.NumeroViagem, "NumeroViagem"));
                if (v.Situacao != "EmAberto" && v.Situacao != "EmAndamento")
                    throw RodocredErro.Negocio("VIAEXC002", "A viagem " + v.NumeroViagem + " está " + v.Situacao + ": não aceita registro de operações.");
                var retornos = Verificar.Obrigatorio(p.RegistroOperacao, "RegistroOperacao").Select(r =>
                {
                    OperacaoRegistrada o = Operacao(v, r.IDOperacaoViagem);
                    if (o.Situacao == "Realizada")
                        throw RodocredErro.Negocio("OPEEXC002", "Operação " + o.Id + " da viagem " + v.NumeroViagem + " já realizada em " + o.DataRealizacao.ToString("dd/MM/yyyy") + ".");
                    Verificar.Positivo(r.ValorOperacao, "Valor da operação " + o.Id, "OPEEXC003");
                    if (r.ValorOperacao > o.Valor)
                        throw RodocredErro.Negocio("OPEEXC004", "Valor da operação " + o.Id + " (" + Verificar.Valor(r.ValorOperacao) + ") maior que o programado (" + Verificar.Valor(o.Valor) + ").");
                    o.Situacao = "Realizada";
                    o.ValorRealizado = r.ValorOperacao;
                    o.DataRealizacao = r.DataRegistro == default(DateTime) ? DateTime.Today : r.DataRegistro;
                    return new OperacaoRetorno { IDOperacaoViagem = o.Id, StatusRetorno = "OK" };
                }).ToArray();
                v.Situacao = v.Operacoes.All(o => o.Situacao == "Realizada") ? "Encerrada" : "EmAndamento";
                v.DataSituacao = DateTime.Now;
                return new RegistrarOperacaoViagemResponse { RegistroOperacaoRetorno = retornos };
            });
        }

        [WebMethod]
        [SoapDocumentMethod(A + "ManterOperacaoViagem")]
        [return: XmlElement("ManterOperacaoViagemResponse", Namespace = Ns.Rodocred)]
        public ManterOperacaoViagemResponse ManterOperacaoViagem([XmlElement("ManterOperacaoViagemRequest", Namespace = Ns.Rodocred)] ManterOperacaoViagemRequest p)
        {
            return Responder(p, false, (reg, s) =>
            {
                if (p.Operacao != "Consulta")
                    throw RodocredErro.Validacao("GENEXC004", "Operacao " + p.Operacao + " de ManterOperacaoViagem não atendida (só Consulta).");
                ViagemRegistrada v = reg.Viagem(s, Verificar.Obrigatorio(p.NumeroViagem, "NumeroViagem"));
                return new ManterOperacaoViagemResponse
                {
                    OperacaoViagemRetorno = Verificar.Obrigatorio(p.OperacaoViagem, "OperacaoViagem")
                        .Select(o => new OperacaoRetorno { IDOperacaoViagem = o.IDOperacaoViagem, SituacaoOperacaoViagem = Operacao(v, o.IDOperacaoViagem).SituacaoEm(DateTime.Today), StatusRetorno = "OK" })
                        .ToArray()
                };
            });
        }
    }
}
