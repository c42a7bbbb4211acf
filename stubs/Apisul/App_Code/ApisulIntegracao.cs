// Stand-in for Apisul's risk-management SMP service (ApisulIntegracaoOBJ) and its lookups (ApisulConsultasOBJ), which
// cannot be had here. Written from the project's proxies (004_DrateVioVirtualServices/src/WS/SolriRa/Apisul/*.cs,
// ApisulConsultas/*.cs) and their callers (SolriRa/Apisul.cs, ApisulConsulta.cs, with the trip and cancellation files of
// BLL.SolriRa.SolriRa): SOAP 1.1 document/literal wrapped, namespace http://wseapisul.apisul.com.br, actions
// {namespace}/{operation}. It serves what the callers call, from the request and its records (ApisulRegistros.cs):
//   ApisulIntegracaoOBJ (every call with the header LOGIN: a user's first call records its password)
//     SetSMPNovo     each trip (VIAGEM) of objSMP: FL_OPERACAO I issues an SMP (number and year) for the control
//                    document, A changes the SMP it names; the trip needs the carrier's CNPJ, the control document, the
//                    truck's plate and profile (trailers' plates when given), where it leaves from and goes to (city
//                    and UF), the date and time, the drivers (CPF, name) and the documents (CARGA: document, value);
//                    answered per trip with RETORNOS (CD_RESULTADO 0 and DS_SALVO S with the SMP, else one RETORNO per
//                    problem with DS_SALVO N and nothing recorded); a tracker not registered with SetTecnologia is a
//                    warning (AVISOS);
//     CancelSMP      cancels each SMP of the client it names (number, year, and control document when given): the
//                    answer of a cancellation done is empty; an SMP unknown or cancelled before is an error (ERROS);
//     SetTecnologia  registers a tracker (manufacturer's code, identifier), answered with a warning that says so;
//     SetVeiculo     registers a vehicle by the code of the city where it is licensed, which GetCidade must have given;
//   ApisulConsultasOBJ (every call with the header LOGIN too)
//     GetCidade      the city's code: the one it gave the city before, else the next free one; a name that is not a
//                    city's, or a state that is not Brazil's, is not found (ERROS);
//     GetVeiculo     the vehicle of the plate as the SMPs recorded it (classification and latest SMP), else ERROS.
// A request it cannot serve (header, arguments) is answered with ERROS/EVENTO, the services' error form.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace DrateVio.Stubs.Apisul
{
    [WebService(Namespace = Ns.Apisul, Name = "ApisulIntegracaoOBJ", Description = "Apisul ApisulIntegracaoOBJ (stand-in)")]
    [WebServiceBinding(Name = "ApisulIntegracaoOBJSoap", Namespace = Ns.Apisul)]
    public class ApisulIntegracaoOBJ : WebService
    {
        const string A = Ns.Apisul + "/";

        public LOGIN LOGINValue;

        internal static Eventos Eventos(IEnumerable<string> mensagens)
        {
            Evento[] eventos = mensagens.Select(m => new Evento { Value = m }).ToArray();
            return eventos.Length == 0 ? null : new Eventos { EVENTO = eventos };
        }

        internal static Eventos Eventos(params string[] mensagens)
        {
            return Eventos((IEnumerable<string>)mensagens);
        }

        /// <summary>Runs a call on the records; a refusal, or a failure of its own, comes back as ERROS.</summary>
        static ResultadoEventos Responder(bool altera, Func<Registros, ResultadoEventos> acao)
        {
            try
            {
                return Registros.Executar(altera, acao);
            }
            catch (ApisulErro e)
            {
                return new ResultadoEventos { ERROS = Eventos(e.Message) };
            }
            catch (Exception e)
            {
                return new ResultadoEventos { ERROS = Eventos("Erro interno: " + e.Message) };
            }
        }

        [WebMethod]
        [SoapHeader("LOGINValue")]
        [SoapDocumentMethod(A + "SetSMPNovo", RequestNamespace = Ns.Apisul, ResponseNamespace = Ns.Apisul, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public SetSMPNovoResult SetSMPNovo(string pcd_cliente, objSMP objSMP)
        {
            try
            {
                return Registros.Executar(true, reg =>
                {
                    string cliente = reg.Autenticar(LOGINValue, pcd_cliente ?? "");
                    if (objSMP == null || objSMP.VIAGENS == null || objSMP.VIAGENS.Length == 0)
                        throw new ApisulErro(Codigos.Campo, "Nenhuma viagem informada (objSMP/VIAGENS/VIAGEM).");
                    var avisos = new List<string>();
                    ResultadoVIAGEM[] viagens = objSMP.VIAGENS.Select((v, i) => Viagem(reg, cliente, v, i + 1, avisos)).ToArray();
                    return new SetSMPNovoResult { VIAGENS = viagens, AVISOS = Eventos(avisos) };
                });
            }
            catch (ApisulErro e)
            {
                return new SetSMPNovoResult { ERROS = Eventos(e.Message) };
            }
            catch (Exception e)
            {
                return new SetSMPNovoResult { ERROS = Eventos("Erro interno: " + e.Message) };
            }
        }

        /// <summary>One trip of SetSMPNovo: its SMP issued (or changed), or each problem found; a refused trip records nothing.</summary>
        static ResultadoVIAGEM Viagem(Registros reg, string cliente, objSMPVIAGEM v, int posicao, List<string> avisos)
        {
            var erros = new List<ApisulErro>();
            var r = new ResultadoVIAGEM { NU_POSICAO_VIAGEM = posicao.ToString(), CD_CLIENTE = cliente, DS_DOC_CONTROLE = v.DS_DOC_CONTROLE };
            string operacao = (v.FL_OPERACAO ?? "").Trim().ToUpperInvariant();
            if (operacao != "I" && operacao != "A")
                erros.Add(new ApisulErro(Codigos.Formato, "Operação (FL_OPERACAO) inválida: \"" + v.FL_OPERACAO + "\" (I inclusão, A alteração)."));
            if (!string.IsNullOrWhiteSpace(v.CD_CLIENTE) && v.CD_CLIENTE.Trim() != cliente)
                erros.Add(new ApisulErro(Codigos.Login, "Cliente da viagem (CD_CLIENTE " + v.CD_CLIENTE.Trim() + ") difere do cliente do LOGIN (" + cliente + ")."));
            string transportadora = Verificar.Documento(v.NU_CNPJ_TRANSPORTADORA, "CNPJ da transportadora (NU_CNPJ_TRANSPORTADORA)", 14, erros);
            string documento = Verificar.Obrigatorio(v.DS_DOC_CONTROLE, "Documento de controle (DS_DOC_CONTROLE)", erros);
            string placa = Verificar.Placa(v.DS_PLACA_CAVALO, "Placa do cavalo (DS_PLACA_CAVALO)", true, erros);
            if (!new[] { "FROTA", "AGREGADO", "TERCEIRO" }.Contains((v.DS_PERFIL_CAVALO ?? "").Trim().ToUpperInvariant()))
                erros.Add(new ApisulErro(Codigos.Formato, "Perfil do cavalo (DS_PERFIL_CAVALO) inválido: \"" + v.DS_PERFIL_CAVALO + "\" (FROTA, AGREGADO ou TERCEIRO)."));
            string carreta = Verificar.Placa(v.DS_PLACA_CARRETA, "Placa da carreta (DS_PLACA_CARRETA)", false, erros);
            string bitrem = Verificar.Placa(v.DS_PLACA_BITREM, "Placa do bitrem (DS_PLACA_BITREM)", false, erros);
            if (bitrem != null && string.IsNullOrWhiteSpace(v.DS_PLACA_CARRETA))
                erros.Add(new ApisulErro(Codigos.Campo, "Bitrem " + bitrem + " informado sem a carreta (DS_PLACA_CARRETA)."));
            foreach (var s in new[] { new[] { "FL_SERVICO_MONITORAMENTO", v.FL_SERVICO_MONITORAMENTO }, new[] { "FL_SERVICO_TRANSPONDER", v.FL_SERVICO_TRANSPONDER },
                                      new[] { "FL_SERVICO_TELEMONITORAMENTO", v.FL_SERVICO_TELEMONITORAMENTO } })
                if (s[1] != null && s[1].Trim() != "S" && s[1].Trim() != "N")
                    erros.Add(new ApisulErro(Codigos.Formato, s[0] + " inválido: \"" + s[1] + "\" (S ou N)."));
            string origem = Local(v.DS_CIDADE_SAIDA, v.DS_UF_CIDADE_SAIDA, "saída", erros);
            string destino = Local(v.DS_CIDADE_CHEGADA, v.DS_UF_CIDADE_CHEGADA, "chegada", erros);
            DateTime data = default(DateTime);
            string dataHora = Verificar.Obrigatorio(v.DS_DATA_VIAGEM, "Data da viagem (DS_DATA_VIAGEM)", erros) + " " + Verificar.Obrigatorio(v.DS_HORA_VIAGEM, "Hora da viagem (DS_HORA_VIAGEM)", erros);
            if (!string.IsNullOrWhiteSpace(v.DS_DATA_VIAGEM) && !string.IsNullOrWhiteSpace(v.DS_HORA_VIAGEM) &&
                !DateTime.TryParseExact(dataHora, "dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out data))
                erros.Add(new ApisulErro(Codigos.Formato, "Data e hora da viagem inválidas: " + dataHora + " (dd/MM/yyyy e HH:mm)."));

            var motoristas = (v.MOTORISTAS ?? new objSMPMOTORISTA[0]).ToList();
            if (motoristas.Count == 0)
                erros.Add(new ApisulErro(Codigos.Campo, "Nenhum motorista informado (MOTORISTAS/MOTORISTA)."));
            List<string> cpfs = motoristas.Select((m, i) =>
            {
                Verificar.Obrigatorio(m.DS_NOME_MOTORISTA, "Nome do motorista " + (i + 1) + " (DS_NOME_MOTORISTA)", erros);
                return Verificar.Documento(m.NU_CPF_MOTORISTA, "CPF do motorista " + (i + 1) + " (NU_CPF_MOTORISTA)", 11, erros);
            }).ToList();
            var cargas = (v.CARGAS ?? new objSMPCARGA[0]).ToList();
            if (cargas.Count == 0)
                erros.Add(new ApisulErro(Codigos.Campo, "Nenhum documento transportado informado (CARGAS/CARGA)."));
            decimal valor = 0;
            List<string> documentos = cargas.Select((c, i) =>
            {
                valor += Verificar.Valor(c.NU_VALOR_CARGA, "Valor da carga " + (i + 1) + " (NU_VALOR_CARGA)", erros) ?? 0;
                return Verificar.Obrigatorio(c.DS_DOCUMENTO_CARGA, "Documento da carga " + (i + 1) + " (DS_DOCUMENTO_CARGA)", erros);
            }).ToList();

            SMPRegistrada smp = null;
            if (erros.Count == 0)
            {
                SMPRegistrada ativa = reg.SMPAtiva(1, cliente, documento);
                if (operacao == "A")
                {
                    int numero = 0, ano = 0;
                    int.TryParse((v.NU_SMP ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out numero);
                    int.TryParse((v.NU_ANO ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out ano);
                    smp = reg.SMP(1, cliente, numero, ano);
                    if (smp == null || smp.Cancelada)
                        erros.Add(new ApisulErro(Codigos.SMPNaoEncontrada, "SMP " + v.NU_SMP + "/" + v.NU_ANO + (smp == null ? " não encontrada" : " cancelada") + " para alteração (cliente " + cliente + ")."));
                    else if (ativa != null && ativa != smp)
                        erros.Add(new ApisulErro(Codigos.DocumentoComSMP, "O documento de controle " + documento + " já tem a SMP " + ativa.Chave + "."));
                }
                else if (ativa != null)
                    erros.Add(new ApisulErro(Codigos.DocumentoComSMP, "O documento de controle " + documento + " já tem a SMP " + ativa.Chave + ", registrada em " +
                                                                     ativa.Registro.ToString("dd/MM/yyyy HH:mm:ss") + " (cancele-a ou envie a alteração, FL_OPERACAO A)."));
            }
            if (erros.Count > 0)
            {
                r.RETORNOS = erros.Select(e => new RETORNO { CD_RESULTADO = e.Codigo.ToString(), DS_MENSAGEM = e.Message, DS_SALVO = "N" }).ToArray();
                return r;
            }

            if (smp == null)
                reg.SMPs.Add(smp = reg.NovaSMP(1, cliente));
            smp.DocumentoControle = documento;
            smp.Manifesto = (v.DS_MANIFESTO ?? "").Trim();
            smp.Transportadora = transportadora;
            smp.Placa = placa;
            smp.Carreta = carreta;
            smp.Bitrem = bitrem;
            smp.Motorista = cpfs[0];
            smp.MotoristaNome = motoristas[0].DS_NOME_MOTORISTA.Trim();
            smp.Origem = origem;
            smp.Destino = destino;
            smp.Viagem = data;
            smp.Documentos = documentos;
            smp.Valor = valor;

            if (!string.IsNullOrWhiteSpace(v.DS_NU_RASTREADOR))
            {
                int fabricante;
                int.TryParse((v.CD_FABRICANTE_RASTREADOR ?? "").Trim(), out fabricante);
                if (!reg.Tecnologias.Any(t => t.Cliente == cliente && t.Fabricante == fabricante && t.Identificador == v.DS_NU_RASTREADOR.Trim()))
                    avisos.Add("Viagem " + posicao + ": rastreador " + v.DS_NU_RASTREADOR.Trim() + " do fabricante " + fabricante + " não cadastrado (SetTecnologia).");
            }
            r.NU_SMP = smp.Numero.ToString();
            r.NU_ANO_SMP = smp.Ano.ToString();
            r.RETORNOS = new[]
            {
                new RETORNO
                {
                    CD_RESULTADO = Codigos.Ok.ToString(), DS_SALVO = "S",
                    DS_MENSAGEM = "SMP " + smp.Chave + (operacao == "A" ? " alterada" : " gerada") + " para o documento de controle " + documento + ": cavalo " + placa +
                                  (carreta != null ? ", carreta " + carreta : "") + (bitrem != null ? ", bitrem " + bitrem : "") + ", motorista " + smp.Motorista +
                                  ", de " + origem + " a " + destino + " em " + data.ToString("dd/MM/yyyy HH:mm") + ", " + documentos.Count + " documento(s), valor " +
                                  Verificar.Texto(valor) + "."
                }
            };
            return r;
        }

        /// <summary>"CIDADE/UF" of a trip's place; the city and a state of Brazil are needed.</summary>
        static string Local(string cidade, string uf, string nome, List<ApisulErro> erros)
        {
            string c = Verificar.Obrigatorio(cidade, "Cidade de " + nome, erros);
            string u = Verificar.Normalizado(uf);
            if (!Verificar.Ufs.Contains(u))
                erros.Add(new ApisulErro(Codigos.Formato, "UF da cidade de " + nome + " inválida: \"" + uf + "\"."));
            return Verificar.Normalizado(c) + "/" + u;
        }

        [WebMethod]
        [SoapHeader("LOGINValue")]
        [SoapDocumentMethod(A + "CancelSMP", RequestNamespace = Ns.Apisul, ResponseNamespace = Ns.Apisul, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ResultadoEventos CancelSMP(string pcd_cliente, objCancel objCancel)
        {
            return Responder(true, reg =>
            {
                string cliente = reg.Autenticar(LOGINValue, pcd_cliente ?? "");
                if (objCancel == null || objCancel.VIAGENS == null || objCancel.VIAGENS.Length == 0)
                    throw new ApisulErro(Codigos.Campo, "Nenhuma SMP a cancelar informada (objCancel/VIAGENS/VIAGEM).");
                var erros = new List<string>();
                foreach (objCancelVIAGEM v in objCancel.VIAGENS)
                {
                    try
                    {
                        int numero = (int)Verificar.Inteiro(v.NU_SMP, "Número da SMP (NU_SMP)", Codigos.Campo);
                        int ano = (int)Verificar.Inteiro(v.NU_ANO, "Ano da SMP (NU_ANO)", Codigos.Campo);
                        SMPRegistrada smp = reg.SMP(1, cliente, numero, ano);
                        if (smp == null)
                            throw new ApisulErro(Codigos.SMPNaoEncontrada, "SMP " + numero + "/" + ano + " não encontrada para o cliente " + cliente + ".");
                        if (!string.IsNullOrWhiteSpace(v.DS_DOC_CONTROLE) && v.DS_DOC_CONTROLE.Trim() != smp.DocumentoControle)
                            throw new ApisulErro(Codigos.SMPNaoEncontrada, "SMP " + smp.Chave + " não é do documento de controle " + v.DS_DOC_CONTROLE.Trim() + " (é do " + smp.DocumentoControle + ").");
                        if (smp.Cancelada)
                            throw new ApisulErro(Codigos.SMPNaoEncontrada, "SMP " + smp.Chave + " já cancelada em " + smp.Cancelamento.Value.ToString("dd/MM/yyyy HH:mm:ss") + ".");
                        smp.Cancelada = true;
                        smp.Cancelamento = DateTime.Now;
                    }
                    catch (ApisulErro e)
                    {
                        erros.Add(e.Message);
                    }
                }
                // A cancellation done is answered with nothing: neither errors nor warnings.
                return new ResultadoEventos { ERROS = Eventos(erros) };
            });
        }

        [WebMethod]
        [SoapHeader("LOGINValue")]
        [SoapDocumentMethod(A + "SetTecnologia", RequestNamespace = Ns.Apisul, ResponseNamespace = Ns.Apisul, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ResultadoEventos SetTecnologia(objSetTecnologia objSetTecnologia)
        {
            return Responder(true, reg =>
            {
                string cliente = reg.Autenticar(LOGINValue, null);
                objSetTecnologiaTECNOLOGIA t = objSetTecnologia == null ? null : objSetTecnologia.TECNOLOGIA;
                if (t == null)
                    throw new ApisulErro(Codigos.Campo, "Tecnologia não informada (objSetTecnologia/TECNOLOGIA).");
                int fabricante = (int)Verificar.Inteiro(t.CD_FABRICANTE, "Código do fabricante (CD_FABRICANTE)", Codigos.Campo);
                string identificador = (t.NU_IDENTIFICADOR ?? "").Trim();
                if (identificador == "")
                    throw new ApisulErro(Codigos.Campo, "Identificador do rastreador (NU_IDENTIFICADOR) não informado.");
                TecnologiaRegistrada existente = reg.Tecnologias.FirstOrDefault(x => x.Cliente == cliente && x.Fabricante == fabricante && x.Identificador == identificador);
                if (existente != null)
                    return new ResultadoEventos { AVISOS = Eventos("Rastreador " + identificador + " do fabricante " + fabricante + " já cadastrado em " + existente.Cadastro.ToString("dd/MM/yyyy HH:mm:ss") + ".") };
                reg.Tecnologias.Add(new TecnologiaRegistrada { Cliente = cliente, Fabricante = fabricante, Identificador = identificador, Cadastro = DateTime.Now });
                return new ResultadoEventos { AVISOS = Eventos("Rastreador " + identificador + " do fabricante " + fabricante + " cadastrado para o cliente " + cliente + ".") };
            });
        }

        [WebMethod]
        [SoapHeader("LOGINValue")]
        [SoapDocumentMethod(A + "SetVeiculo", RequestNamespace = Ns.Apisul, ResponseNamespace = Ns.Apisul, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ResultadoEventos SetVeiculo(objSetVeiculo objSetVeiculo)
        {
            return Responder(true, reg =>
            {
                string cliente = reg.Autenticar(LOGINValue, null);
                objSetVeiculoVEICULO v = objSetVeiculo == null ? null : objSetVeiculo.VEICULO;
                if (v == null)
                    throw new ApisulErro(Codigos.Campo, "Veículo não informado (objSetVeiculo/VEICULO).");
                int codigo = (int)Verificar.Inteiro(v.CD_CIDADE, "Cidade de emplacamento (CD_CIDADE)", Codigos.Cidade);
                CidadeRegistrada cidade = reg.Cidades.FirstOrDefault(c => c.Codigo == codigo);
                if (cidade == null)
                    throw new ApisulErro(Codigos.Cidade, "Cidade de emplacamento " + codigo + " não cadastrada (consulte o código em GetCidade).");
                reg.Veiculos.Add(new VeiculoRegistrado { Cliente = cliente, Cidade = codigo, Cadastro = DateTime.Now });
                return new ResultadoEventos { AVISOS = Eventos("Veículo cadastrado para o cliente " + cliente + " com a cidade de emplacamento " + cidade.Nome + "/" + cidade.Uf + " (" + codigo + ").") };
            });
        }
    }

    [WebService(Namespace = Ns.Apisul, Name = "ApisulConsultasOBJ", Description = "Apisul ApisulConsultasOBJ (stand-in)")]
    [WebServiceBinding(Name = "ApisulConsultasOBJSoap", Namespace = Ns.Apisul)]
    public class ApisulConsultasOBJ : WebService
    {
        const string A = Ns.Apisul + "/";

        static readonly string[] Classificacoes = { "CAVALO", "CARRETA", "BITREM", "TRITREM" };

        public LOGIN LOGINValue;

        [WebMethod]
        [SoapHeader("LOGINValue")]
        [SoapDocumentMethod(A + "GetCidade", RequestNamespace = Ns.Apisul, ResponseNamespace = Ns.Apisul, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("APISUL_CIDADES")]
        public APISUL_CIDADES GetCidade(string pds_cidade, string pds_uf, string pds_pais)
        {
            try
            {
                return Registros.Executar(true, reg =>
                {
                    reg.Autenticar(LOGINValue, null);
                    CidadeRegistrada c = reg.Cidade(pds_pais, pds_uf, pds_cidade);
                    return new APISUL_CIDADES
                    {
                        CIDADES = new CIDADES { CIDADE = new[] { new CIDADE { CD_CIDADE = c.Codigo.ToString(), DS_CIDADE = c.Nome, DS_UF = c.Uf, DS_PAIS = c.Pais } } },
                        ERROS = new Eventos()
                    };
                });
            }
            catch (ApisulErro e)
            {
                return new APISUL_CIDADES { ERROS = ApisulIntegracaoOBJ.Eventos(e.Message) };
            }
            catch (Exception e)
            {
                return new APISUL_CIDADES { ERROS = ApisulIntegracaoOBJ.Eventos("Erro interno: " + e.Message) };
            }
        }

        [WebMethod]
        [SoapHeader("LOGINValue")]
        [SoapDocumentMethod(A + "GetVeiculo", RequestNamespace = Ns.Apisul, ResponseNamespace = Ns.Apisul, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("APISUL_VEICULO")]
        public APISUL_VEICULO GetVeiculo(string dsPlacaVeiculo, string nuClassificacao)
        {
            try
            {
                return Registros.Executar(true, reg =>
                {
                    reg.Autenticar(LOGINValue, null);
                    var erros = new List<ApisulErro>();
                    string placa = Verificar.Placa(dsPlacaVeiculo, "Placa do veículo (dsPlacaVeiculo)", true, erros);
                    if (erros.Count > 0)
                        throw erros[0];
                    // The classification by its number (1 the truck ... 4) or its name (Cavalo, Carreta, Bitrem, Tritrem).
                    string c = Verificar.Normalizado(nuClassificacao);
                    int classificacao = Array.IndexOf(Classificacoes, c) + 1;
                    if (classificacao == 0 && c != "" && (!int.TryParse(c, out classificacao) || classificacao < 1 || classificacao > 4))
                        throw new ApisulErro(Codigos.Formato, "Classificação do veículo inválida: \"" + nuClassificacao + "\" (1 Cavalo, 2 Carreta, 3 Bitrem, 4 Tritrem).");
                    var usos = reg.SMPs.OrderByDescending(s => s.Registro)
                        .Select(s => new { s, n = s.Placa == placa ? 1 : s.Carreta == placa ? 2 : s.Bitrem == placa ? 3 : 0 })
                        .Where(x => x.n > 0).ToList();
                    if (usos.Count == 0)
                        throw new ApisulErro(Codigos.Veiculo, "Veículo " + placa + " não encontrado.");
                    var uso = classificacao == 0 ? usos[0] : usos.FirstOrDefault(x => x.n == classificacao);
                    if (uso == null)
                        throw new ApisulErro(Codigos.Veiculo, "Veículo " + placa + " não encontrado como " + Classificacoes[classificacao - 1] + " (consta como " + Classificacoes[usos[0].n - 1] + ").");
                    return new APISUL_VEICULO
                    {
                        VEICULOS = new[]
                        {
                            new VEICULO
                            {
                                DS_PLACA = placa, NU_CLASSIFICACAO = uso.n.ToString(), DS_CLASSIFICACAO = Classificacoes[uso.n - 1], NU_SMP = uso.s.Numero.ToString(),
                                NU_ANO_SMP = uso.s.Ano.ToString(), DS_DATA_VIAGEM = uso.s.Viagem.ToString("dd/MM/yyyy HH:mm")
                            }
                        },
                        ERROS = new Eventos()
                    };
                });
            }
            catch (ApisulErro e)
            {
                return new APISUL_VEICULO { ERROS = ApisulIntegracaoOBJ.Eventos(e.Message) };
            }
            catch (Exception e)
            {
                return new APISUL_VEICULO { ERROS = ApisulIntegracaoOBJ.Eventos("Erro interno: " + e.Message) };
            }
        }
    }
}
