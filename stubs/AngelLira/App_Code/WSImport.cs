// Stand-in for AngelLira's web service WSImport (the risk manager AngelLira), which cannot be had here. Written from the
// project's proxy (004_DrateVioVirtualServices/src/WS/SolriRa/AngelLira/WSImport.cs) and its caller (SolriRa/AngelLira.cs,
// with the trip document of BLL.SolriRa.AngelLira.Agendamento): SOAP 1.1 document/literal wrapped, namespace
// http://tempuri.org/, actions http://tempuri.org/{operation}, the header ValidationSoapHeader on every call (a user's
// first call records its password; later calls must give the same). Clients and trips are kept per user and
// environment (the header's homologacao). It serves what the caller calls, from the request and its records
// (AngelLiraRegistros.cs):
//   AgendarViagem     schedules the trip of the document viagem: the load (carga) and its shipping procedure, origin and
//                     destination (CNPJ/CPF of clients registered before: else status 11 and 13, one answer each),
//                     carrier, truck and trailers, driver (CPF, name), planned start and end, value and the deliveries
//                     (entrega: document); answered with status 0 and the trip's code, else the status and why;
//   CadastrarCliente  registers each client (id: its CNPJ or CPF; name, city, UF), or updates one registered before;
//   CancelarViagem    cancels the trip of each load and shipping procedure (status 0 with its code).
// Each refusal is answered in the service's form (status not 0, motivo) and records nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Linq;

namespace DrateVio.Stubs.AngelLira
{
    [WebService(Namespace = Ns.Tempuri, Name = "WSImport", Description = "AngelLira WSImport (stand-in)")]
    [WebServiceBinding(Name = "WSImportSoap", Namespace = Ns.Tempuri)]
    public class WSImport : WebService
    {
        const string A = Ns.Tempuri;

        public ValidationSoapHeader ValidationSoapHeaderValue;

        bool Homologacao { get { return ValidationSoapHeaderValue != null && ValidationSoapHeaderValue.homologacao; } }

        /// <summary>Runs a call on the records; a refusal of the whole call (user, request) becomes the answer made from it.</summary>
        static T[] Responder<T>(Func<Registros, T[]> acao, Func<int, string, T> erro)
        {
            try
            {
                return Registros.Executar(true, acao);
            }
            catch (AngelLiraErro e)
            {
                return new[] { erro(e.Status, e.Message) };
            }
            catch (Exception e)
            {
                return new[] { erro(Status.ErroInterno, "Erro interno: " + e.Message) };
            }
        }

        [WebMethod]
        [SoapHeader("ValidationSoapHeaderValue")]
        [SoapDocumentMethod(A + "AgendarViagem", RequestNamespace = Ns.Tempuri, ResponseNamespace = Ns.Tempuri, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public RetornoViagem[] AgendarViagem(XmlNode xml)
        {
            return Responder(reg =>
            {
                string usuario = reg.Autenticar(ValidationSoapHeaderValue);
                XElement v = Documento(xml);
                var erros = new List<string>();
                Func<string, string> texto = elemento => (string)v.Element(elemento);
                string carga = Verificar.Obrigatorio(texto("carga"), "Carga (carga)", erros);
                int? procedimento = Verificar.Inteiro(texto("procedimentoEmbarque"), "Procedimento de embarque (procedimentoEmbarque)", erros);
                string origem = Verificar.Documento(texto("origem"), "CNPJ/CPF da origem (origem)", 0, erros);
                string destino = Verificar.Documento(texto("destino"), "CNPJ/CPF do destino (destino)", 0, erros);
                string transportador = Verificar.Documento(texto("transportador"), "CNPJ/CPF do transportador (transportador)", 0, erros);
                DateTime? inicio = Verificar.Data(texto("inicioPrevisto"), "Início previsto (inicioPrevisto)", erros);
                DateTime? fim = Verificar.Data(texto("fimPrevisto"), "Fim previsto (fimPrevisto)", erros);
                if (inicio.HasValue && fim.HasValue && fim < inicio)
                    erros.Add("Fim previsto (" + fim.Value.ToString("dd/MM/yyyy HH:mm") + ") anterior ao início (" + inicio.Value.ToString("dd/MM/yyyy HH:mm") + ").");
                string veiculo = Verificar.Placa(texto("veiculo"), "Placa do veículo (veiculo)", erros);
                List<string> carretas = v.Elements("carreta").Select((c, i) => Verificar.Placa((string)c, "Placa da carreta " + (i + 1) + " (carreta)", erros)).ToList();
                XElement motorista = v.Element("motorista") ?? new XElement("motorista");
                string cpf = Verificar.Documento((string)motorista.Element("cpf"), "CPF do motorista (motorista/cpf)", 11, erros);
                string nome = Verificar.Obrigatorio((string)motorista.Element("nome"), "Nome do motorista (motorista/nome)", erros);
                decimal? valor = Verificar.Valor(texto("valor"), "Valor da carga (valor)", true, erros);
                List<XElement> entregas = (v.Element("entregas") ?? new XElement("entregas")).Elements("entrega").ToList();
                if (entregas.Count == 0)
                    erros.Add("Nenhuma entrega informada (entregas/entrega).");
                List<string> documentos = entregas.Select((e, i) =>
                {
                    Verificar.Valor((string)e.Element("valor") ?? "0", "Valor da entrega " + (i + 1) + " (entrega/valor)", false, erros);
                    if (e.Element("uf") != null)
                        Verificar.Uf((string)e.Element("uf"), "UF da entrega " + (i + 1) + " (entrega/uf)", erros);
                    return Verificar.Obrigatorio((string)e.Element("documento"), "Documento da entrega " + (i + 1) + " (entrega/documento)", erros);
                }).ToList();
                if (erros.Count > 0)
                    throw new AngelLiraErro(Status.Campo, string.Join(" ", erros));

                // The origin and destination must be registered clients: one answer each, so that the caller registers them.
                var retornos = new List<RetornoViagem>();
                if (reg.Cliente(usuario, Homologacao, origem) == null)
                    retornos.Add(new RetornoViagem { status = Status.OrigemNaoCadastrada, motivo = "ORIGEM NÃO EXISTE: cliente " + origem + " não cadastrado (CadastrarCliente). " });
                if (reg.Cliente(usuario, Homologacao, destino) == null)
                    retornos.Add(new RetornoViagem { status = Status.DestinoNaoCadastrado, motivo = "DESTINO NÃO EXISTE: cliente " + destino + " não cadastrado (CadastrarCliente). " });
                if (retornos.Count > 0)
                    return retornos.ToArray();

                ViagemRegistrada agendada = reg.Viagem(usuario, Homologacao, carga, procedimento.Value);
                if (agendada != null && !agendada.Cancelada)
                    throw new AngelLiraErro(Status.CargaAgendada, "Carga " + carga + " (procedimento " + procedimento + ") já agendada na viagem " + agendada.Codigo +
                                                                  " em " + agendada.Agendamento.ToString("dd/MM/yyyy HH:mm:ss") + ".");
                var viagem = new ViagemRegistrada
                {
                    Codigo = ++reg.UltimaViagem, Usuario = usuario, Homologacao = Homologacao, Carga = carga, Procedimento = procedimento.Value,
                    Referencia = texto("referencia"), Documento = texto("documento"), Origem = origem, Destino = destino, Transportador = transportador,
                    Veiculo = veiculo, Carretas = carretas, Motorista = cpf, MotoristaNome = nome, Inicio = inicio.Value, Fim = fim.Value, Valor = valor.Value,
                    Entregas = documentos, Agendamento = DateTime.Now
                };
                reg.Viagens.Add(viagem);
                return new[]
                {
                    new RetornoViagem
                    {
                        status = Status.Ok, codigo = viagem.Codigo,
                        motivo = "Viagem " + viagem.Codigo + " agendada" + (Homologacao ? " (homologação)" : "") + ": carga " + carga + ", procedimento " + procedimento +
                                 ", de " + origem + " a " + destino + ", veículo " + veiculo + (carretas.Count > 0 ? " + " + string.Join(" + ", carretas) : "") +
                                 ", motorista " + cpf + ", " + documentos.Count + " entrega(s), valor " + Verificar.Texto(valor.Value) + ", de " +
                                 inicio.Value.ToString("dd/MM/yyyy HH:mm") + " a " + fim.Value.ToString("dd/MM/yyyy HH:mm") + "."
                    }
                };
            }, (status, motivo) => new RetornoViagem { status = status, motivo = motivo });
        }

        /// <summary>The trip document (viagem) inside the element xml, however the serializer hands it over.</summary>
        static XElement Documento(XmlNode xml)
        {
            XmlNode no = xml;
            if (no != null && no.LocalName != "viagem")
                no = no.ChildNodes.Cast<XmlNode>().FirstOrDefault(n => n.NodeType == XmlNodeType.Element);
            if (no == null || no.LocalName != "viagem")
                throw new AngelLiraErro(Status.Campo, "Documento da viagem (xml/viagem) não informado.");
            return XElement.Parse(no.OuterXml);
        }

        [WebMethod]
        [SoapHeader("ValidationSoapHeaderValue")]
        [SoapDocumentMethod(A + "CadastrarCliente", RequestNamespace = Ns.Tempuri, ResponseNamespace = Ns.Tempuri, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public RetornoCliente[] CadastrarCliente(Cliente[] clientes)
        {
            return Responder(reg =>
            {
                string usuario = reg.Autenticar(ValidationSoapHeaderValue);
                if (clientes == null || clientes.Length == 0)
                    throw new AngelLiraErro(Status.Campo, "Nenhum cliente informado (clientes).");
                return clientes.Select(c =>
                {
                    var erros = new List<string>();
                    string id = Verificar.Obrigatorio(c.id, "Id do cliente (id)", erros);
                    bool temCnpj = !string.IsNullOrWhiteSpace(c.cnpj), temCpf = !string.IsNullOrWhiteSpace(c.cpf);
                    string documento = null;
                    if (temCnpj == temCpf)
                        erros.Add("Informe o CNPJ ou o CPF do cliente " + id + " (um dos dois).");
                    else
                        documento = temCnpj ? Verificar.Documento(c.cnpj, "CNPJ do cliente (cnpj)", 14, erros) : Verificar.Documento(c.cpf, "CPF do cliente (cpf)", 11, erros);
                    if (id != null && documento != null && id != documento)
                        erros.Add("Id do cliente (" + id + ") difere do seu CNPJ/CPF (" + documento + ").");
                    string nome = Verificar.Obrigatorio(c.nome, "Nome do cliente " + id + " (nome)", erros);
                    string cidade = Verificar.Obrigatorio(c.cidade, "Cidade do cliente " + id + " (cidade)", erros);
                    string uf = Verificar.Uf(c.uf, "UF do cliente " + id + " (uf)", erros);
                    if (erros.Count > 0)
                        return new RetornoCliente { status = Status.Campo, motivo = string.Join(" ", erros) };

                    ClienteRegistrado r = reg.Cliente(usuario, Homologacao, documento);
                    bool novo = r == null;
                    if (novo)
                        reg.Clientes.Add(r = new ClienteRegistrado { Usuario = usuario, Homologacao = Homologacao, Documento = documento, Cadastro = DateTime.Now });
                    r.Nome = nome;
                    r.Cidade = cidade;
                    r.Uf = uf;
                    r.Transportador = c.isTransportador;
                    r.Alteracao = DateTime.Now;
                    return new RetornoCliente
                    {
                        status = Status.Ok,
                        motivo = "Cliente " + documento + " (" + nome + ", " + cidade + "/" + uf + ") " +
                                 (novo ? "cadastrado." : "atualizado (cadastrado em " + r.Cadastro.ToString("dd/MM/yyyy HH:mm:ss") + ").")
                    };
                }).ToArray();
            }, (status, motivo) => new RetornoCliente { status = status, motivo = motivo });
        }

        [WebMethod]
        [SoapHeader("ValidationSoapHeaderValue")]
        [SoapDocumentMethod(A + "CancelarViagem", RequestNamespace = Ns.Tempuri, ResponseNamespace = Ns.Tempuri, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public RetornoViagem[] CancelarViagem(Cancelamento[] cancelamentos)
        {
            return Responder(reg =>
            {
                string usuario = reg.Autenticar(ValidationSoapHeaderValue);
                if (cancelamentos == null || cancelamentos.Length == 0)
                    throw new AngelLiraErro(Status.Campo, "Nenhum cancelamento informado (cancelamentos).");
                return cancelamentos.Select(c =>
                {
                    var erros = new List<string>();
                    string carga = Verificar.Obrigatorio(c.V_Carga, "Carga (V_Carga)", erros);
                    int? procedimento = Verificar.Inteiro(c.V_ProcedimentoEmbarque, "Procedimento de embarque (V_ProcedimentoEmbarque)", erros);
                    if (erros.Count > 0)
                        return new RetornoViagem { status = Status.Campo, motivo = string.Join(" ", erros) };
                    ViagemRegistrada v = reg.Viagem(usuario, Homologacao, carga, procedimento.Value);
                    if (v == null)
                        return new RetornoViagem { status = Status.ViagemNaoEncontrada, motivo = "Viagem da carga " + carga + " (procedimento " + procedimento + ") não encontrada." };
                    if (v.Cancelada)
                        return new RetornoViagem
                        {
                            status = Status.ViagemCancelada, codigo = v.Codigo,
                            motivo = "Viagem " + v.Codigo + " já cancelada em " + v.Cancelamento.Value.ToString("dd/MM/yyyy HH:mm:ss") + "."
                        };
                    v.Cancelada = true;
                    v.Cancelamento = DateTime.Now;
                    return new RetornoViagem { status = Status.Ok, codigo = v.Codigo, motivo = " Viagem " + v.Codigo + " (carga " + carga + ", procedimento " + procedimento + ") cancelada." };
                }).ToArray();
            }, (status, motivo) => new RetornoViagem { status = status, motivo = motivo });
        }
    }
}
