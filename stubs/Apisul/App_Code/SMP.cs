// Stand-in for Apisul's SMP 2.0 service (the WCF service ISMP, basicHttpBinding), which cannot be had here. Written from
// the project's WCF client (004_DrateVioVirtualServices/src/IntegracaoSMP/SMPClient.cs, ISMP.cs and the DataContract
// models it names) and its caller (SolriRa/Apisul200.cs): an asmx that speaks the same SOAP 1.1 (document/literal
// wrapped, namespace http://tempuri.org/, actions http://tempuri.org/ISMP/{operation}; ApisulMensagens.cs writes the
// models as the DataContractSerializer does). Every call carries a token (the manager's user as an integer); an SMP is
// the token's own. It serves what the caller calls, from the request and its records (ApisulRegistros.cs):
//   InsereSMP   an SMP (number, year and id; one count with the SMP service) for the control document: the trip needs
//               the carrier's and the shipper's CNPJ, the operation type, the start date, the drivers (name, CPF), the
//               vehicles (plate) and at least two points (origin and destination: city and UF, or the IBGE code);
//               answered TransacaoOk with MensagensSucesso, or with each problem in MensagensErro and nothing recorded;
//   CancelaSMP  cancels an SMP of the token: TransacaoOk and SMPCancelada; an SMP cancelled before is error 1007, an
//               unknown one 1006.
// The messages' lists are always written (empty when there is none), as the caller reads them without a check.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace DrateVio.Stubs.Apisul
{
    [WebService(Namespace = Ns.Tempuri, Name = "SMP", Description = "Apisul SMP 2.0, ISMP (stand-in)")]
    [WebServiceBinding(Name = "BasicHttpBinding_ISMP", Namespace = Ns.Tempuri)]
    public class SMP : WebService
    {
        const string A = Ns.Tempuri + "ISMP/";

        static RetornoMensagem[] Mensagens(IEnumerable<ApisulErro> erros)
        {
            return erros.Select(e => new RetornoMensagem { Codigo = e.Codigo, Mensagem = e.Message }).ToArray();
        }

        static string Token(int token)
        {
            if (token <= 0)
                throw new ApisulErro(Codigos.Token, "Token inválido: " + token + ".");
            return token.ToString(CultureInfo.InvariantCulture);
        }

        [WebMethod]
        [SoapDocumentMethod(A + "InsereSMP", RequestNamespace = Ns.Tempuri, ResponseNamespace = Ns.Tempuri, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public RetornoInsereSMP InsereSMP(int token, SMPModeloIntegracao smp)
        {
            try
            {
                return Registros.Executar(true, reg =>
                {
                    string cliente = Token(token);
                    if (smp == null)
                        throw new ApisulErro(Codigos.Campo, "SMP não informada (smp).");
                    var erros = new List<ApisulErro>();
                    Verificar.Documento(smp.CNPJTransportadora, "CNPJ da transportadora (CNPJTransportadora)", 14, erros);
                    Verificar.Documento(smp.CNPJEmbarcador, "CNPJ/CPF do embarcador (CNPJEmbarcador)", 0, erros);
                    string documento = Verificar.Obrigatorio(smp.DocumentoControle, "Documento de controle (DocumentoControle)", erros);
                    int tipoOperacao;
                    if (!int.TryParse((smp.IdTipoOperacao ?? "").Trim(), out tipoOperacao) || tipoOperacao <= 0)
                        erros.Add(new ApisulErro(Codigos.Campo, "Tipo de operação (IdTipoOperacao) inválido: \"" + smp.IdTipoOperacao + "\"."));
                    DateTime inicio = default(DateTime);
                    try
                    {
                        inicio = XmlConvert.ToDateTime(Verificar.Obrigatorio(smp.DataInicioViagem, "Início da viagem (DataInicioViagem)", erros) ?? "", XmlDateTimeSerializationMode.Unspecified);
                        if (inicio.Year < 2000)
                            erros.Add(new ApisulErro(Codigos.Campo, "Início da viagem (DataInicioViagem) não informado: " + smp.DataInicioViagem + "."));
                    }
                    catch (FormatException)
                    {
                        if (!string.IsNullOrWhiteSpace(smp.DataInicioViagem))
                            erros.Add(new ApisulErro(Codigos.Formato, "Início da viagem (DataInicioViagem) inválido: " + smp.DataInicioViagem + "."));
                    }

                    var motoristas = (smp.Motoristas ?? new MotoristaModeloIntegracao[0]).ToList();
                    if (motoristas.Count == 0)
                        erros.Add(new ApisulErro(Codigos.Campo, "Nenhum motorista informado (Motoristas)."));
                    List<string> cpfs = motoristas.Select((m, i) =>
                    {
                        Verificar.Obrigatorio(m.Nome, "Nome do motorista " + (i + 1), erros);
                        return Verificar.Documento(m.NumeroDocumento, "CPF do motorista " + (i + 1) + " (NumeroDocumento)", 11, erros);
                    }).ToList();
                    var veiculos = (smp.Veiculos ?? new VeiculoModeloIntegracao[0]).ToList();
                    if (veiculos.Count == 0)
                        erros.Add(new ApisulErro(Codigos.Campo, "Nenhum veículo informado (Veiculos)."));
                    List<string> placas = veiculos.Select((v, i) => Verificar.Placa(v.Placa, "Placa do veículo " + (i + 1), true, erros)).ToList();
                    var pontos = (smp.Pontos ?? new SMPPontoModeloIntegracao[0]).ToList();
                    if (pontos.Count < 2)
                        erros.Add(new ApisulErro(Codigos.Campo, "A SMP precisa de ao menos dois pontos, a origem e o destino (Pontos: " + pontos.Count + ")."));
                    List<string> locais = pontos.Select((p, i) => Local(p, i + 1, erros)).ToList();

                    if (erros.Count == 0)
                    {
                        SMPRegistrada ativa = reg.SMPAtiva(2, cliente, documento);
                        if (ativa != null)
                            erros.Add(new ApisulErro(Codigos.DocumentoComSMP, "O documento de controle " + documento + " já tem a SMP " + ativa.Chave + ", inserida em " +
                                                                             ativa.Registro.ToString("dd/MM/yyyy HH:mm:ss") + "."));
                    }
                    if (erros.Count > 0)
                        return new RetornoInsereSMP { TransacaoOk = false, MensagensErro = Mensagens(erros) };

                    SMPRegistrada s = reg.NovaSMP(2, cliente);
                    s.DocumentoControle = documento;
                    s.Manifesto = (smp.Manifesto ?? "").Trim();
                    s.Transportadora = smp.CNPJTransportadora.Trim();
                    s.Placa = placas[0];
                    s.Carreta = placas.Count > 1 ? placas[1] : null;
                    s.Bitrem = placas.Count > 2 ? placas[2] : null;
                    s.Motorista = cpfs[0];
                    s.MotoristaNome = motoristas[0].Nome.Trim();
                    s.Origem = locais[0];
                    s.Destino = locais[locais.Count - 1];
                    s.Viagem = inicio;
                    s.Documentos = pontos.Skip(1).Select(p => (p.Identificador ?? "").Trim()).ToList();
                    reg.SMPs.Add(s);
                    return new RetornoInsereSMP
                    {
                        TransacaoOk = true, AnoSMP = (short)s.Ano, IdSMP = s.Id, NumeroSMP = s.Numero,
                        MensagensSucesso = Mensagens(new[]
                        {
                            new ApisulErro(Codigos.SMPInserida, "SMP " + s.Chave + " inserida para o documento de controle " + documento + ": veículo(s) " + string.Join(", ", placas) +
                                                                ", motorista " + s.Motorista + ", de " + s.Origem + " a " + s.Destino + " (" + pontos.Count + " pontos), início em " +
                                                                inicio.ToString("dd/MM/yyyy HH:mm") + ".")
                        })
                    };
                });
            }
            catch (ApisulErro e)
            {
                return new RetornoInsereSMP { TransacaoOk = false, MensagensErro = Mensagens(new[] { e }) };
            }
            catch (Exception e)
            {
                return new RetornoInsereSMP { TransacaoOk = false, MensagensErro = Mensagens(new[] { new ApisulErro(Codigos.ErroInterno, "Erro interno: " + e.Message) }) };
            }
        }

        /// <summary>"CIDADE/UF" of a point: its city and a state of Brazil, or the IBGE code of its city (7 digits).</summary>
        static string Local(SMPPontoModeloIntegracao p, int n, List<ApisulErro> erros)
        {
            string ibge = (p.CodigoIBGECidade ?? "").Trim();
            string cidade = Verificar.Normalizado(p.Cidade), uf = Verificar.Normalizado(p.Estado);
            if (cidade != "" && Verificar.Ufs.Contains(uf))
                return cidade + "/" + uf;
            if (Regex.IsMatch(ibge, @"^\d{7}$"))
                return "IBGE " + ibge;
            erros.Add(new ApisulErro(Codigos.Campo, "Ponto " + n + (string.IsNullOrWhiteSpace(p.Identificador) ? "" : " (" + p.Identificador.Trim() + ")") +
                                                    " sem cidade e UF (Cidade \"" + p.Cidade + "\", Estado \"" + p.Estado + "\") nem código IBGE."));
            return null;
        }

        [WebMethod]
        [SoapDocumentMethod(A + "CancelaSMP", RequestNamespace = Ns.Tempuri, ResponseNamespace = Ns.Tempuri, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public RetornoCancelaSMP CancelaSMP(int token, CancelaSMPModeloIntegracao cancelaSMPModeloIntegracao)
        {
            try
            {
                return Registros.Executar(true, reg =>
                {
                    string cliente = Token(token);
                    CancelaSMPModeloIntegracao c = cancelaSMPModeloIntegracao;
                    if (c == null)
                        throw new ApisulErro(Codigos.Campo, "SMP a cancelar não informada (cancelaSMPModeloIntegracao).");
                    int numero = (int)Verificar.Inteiro(c.NumeroSMP, "Número da SMP (NumeroSMP)", Codigos.Campo);
                    int ano = (int)Verificar.Inteiro(c.AnoSMP, "Ano da SMP (AnoSMP)", Codigos.Campo);
                    SMPRegistrada s = reg.SMP(2, cliente, numero, ano);
                    if (s == null)
                        throw new ApisulErro(Codigos.SMP2NaoEncontrada, "SMP " + numero + "/" + ano + " não encontrada para o token " + cliente + ".");
                    if (s.Cancelada)
                        return new RetornoCancelaSMP
                        {
                            TransacaoOk = false, SMPCancelada = true,
                            MensagensErro = Mensagens(new[] { new ApisulErro(Codigos.SMPJaCancelada, "SMP " + s.Chave + " já cancelada em " + s.Cancelamento.Value.ToString("dd/MM/yyyy HH:mm:ss") + ".") })
                        };
                    s.Cancelada = true;
                    s.Cancelamento = DateTime.Now;
                    return new RetornoCancelaSMP
                    {
                        TransacaoOk = true, SMPCancelada = true,
                        MensagensSucesso = Mensagens(new[] { new ApisulErro(Codigos.SMPCanceladaAgora, "SMP " + s.Chave + " do documento de controle " + s.DocumentoControle + " cancelada.") })
                    };
                });
            }
            catch (ApisulErro e)
            {
                return new RetornoCancelaSMP { TransacaoOk = false, MensagensErro = Mensagens(new[] { e }) };
            }
            catch (Exception e)
            {
                return new RetornoCancelaSMP { TransacaoOk = false, MensagensErro = Mensagens(new[] { new ApisulErro(Codigos.ErroInterno, "Erro interno: " + e.Message) }) };
            }
        }
    }
}
