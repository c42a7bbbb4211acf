// Stand-in for eFrete's PefService.asmx (the electronic freight payment: transport operations and their CIOT), which
// cannot be had here. Written from the project's proxy (004_DrateVioVirtualServices/src/WS/PEF/efrete/PefService*.cs)
// and its callers (PEF/Administradoras/EFrete*.cs): SOAP 1.1 document/literal wrapped, namespace
// http://schemas.ipc.adm.br/efrete/pef (actions {namespace}/{operation}), messages in .../pef/objects. Every call needs
// the integrator hash and a token that LogonService issued to it. It does the work from the request and its records
// (EFreteRegistros.cs):
//   AdicionarOperacaoTransporte   checks the operation (documents, registered driver, contracted party and vehicles,
//                                 trips, payments) and registers it, issuing its CIOT; the client's IdOperacaoCliente is
//                                 kept (one open operation per head office and id);
//   AdicionarViagem, AdicionarPagamento   add trips and payments to an open operation;
//   CancelarOperacaoTransporte, EncerrarOperacaoTransporte   cancel or close an open operation, issuing a protocol;
//   RetificarOperacaoTransporte   changes an open operation's vehicles, places, dates, cargo and fees;
//   ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente   finds the CIOT, state and protocol by client id;
//   ObterTransacoes               lists the payments of the CIOTs (or of the head offices) with their state;
//   ObterOperacaoTransportePdf    a PDF listing what was recorded of the operation (or of one of its trips);
//   ObterVinculoParaTransporte    whether a vehicle is registered under an RNTRC, and its recorded owner.
// The proxy's other operations (CancelarPagamento, RegistrarPagamento, ...) carry no data the callers fill in; they are
// answered, once authenticated, with the service's error form (code 900). A request that cannot be served gets
// Sucesso=false and Excecao{Codigo, Mensagem} (EFreteErro.cs lists the codes); a success carries Excecao with code 0
// and a message that says what was done, since the callers read Excecao.Mensagem in both cases.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using DrateVio.Stubs.EFrete.Pef;

namespace DrateVio.Stubs.EFrete
{
    [WebService(Namespace = Ns.Servico, Name = "PefService", Description = "eFrete PefService (stand-in)")]
    [WebServiceBinding(Name = "PefServiceSoap", Namespace = Ns.Servico)]
    public class PefService : WebService
    {
        const string A = Ns.Servico + "/";
        const SoapBindingUse Literal = SoapBindingUse.Literal;
        const SoapParameterStyle Wrapped = SoapParameterStyle.Wrapped;

        static R Responder<R>(Func<R> acao) where R : Response, new()
        {
            try
            {
                return acao();
            }
            catch (EFreteErro e)
            {
                return new R { Sucesso = false, Excecao = new Excecao { Codigo = e.Codigo, Mensagem = e.Message } };
            }
            catch (Exception e)
            {
                return new R { Sucesso = false, Excecao = new Excecao { Codigo = Codigos.ErroInterno, Mensagem = "Erro interno: " + e.Message } };
            }
        }

        static Excecao Ok(string mensagem)
        {
            return new Excecao { Codigo = Codigos.Sucesso, Mensagem = mensagem };
        }

        static string Plural(int n, string um, string varios)
        {
            return n + " " + (n == 1 ? um : varios);
        }

        // ---------------------------------------------------------------- AdicionarOperacaoTransporte

        [WebMethod]
        [SoapDocumentMethod(A + "AdicionarOperacaoTransporte", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public AdicionarOperacaoTransporteResponse AdicionarOperacaoTransporte([XmlElement(Namespace = Ns.Objetos)] AdicionarOperacaoTransporteRequest AdicionarOperacaoTransporteRequest)
        {
            return Responder(() => Registros.Alterar(reg => Adicionar(reg, AdicionarOperacaoTransporteRequest)));
        }

        static AdicionarOperacaoTransporteResponse Adicionar(Registros reg, AdicionarOperacaoTransporteRequest p)
        {
            Verificar.Obrigatorio(p, "AdicionarOperacaoTransporteRequest");
            Sessao s = reg.Autenticar(p.Token, p.Integrador, p.Versao, 4, "AdicionarOperacaoTransporte");
            string matriz = Verificar.CpfOuCnpj(p.MatrizCNPJ, "MatrizCNPJ", aceitaCpf: false);
            if (p.FilialCNPJ != null)
            {
                Verificar.CpfOuCnpj(p.FilialCNPJ, "FilialCNPJ", aceitaCpf: false);
                if (p.FilialCNPJ.Value / 1000000 != p.MatrizCNPJ / 1000000)
                    throw new EFreteErro(Codigos.DocumentoInvalido, "FilialCNPJ " + Verificar.FormatarCpfOuCnpj(p.FilialCNPJ) + " não é estabelecimento da matriz " + matriz + ".");
            }
            string id = Verificar.Obrigatorio(p.IdOperacaoCliente, "IdOperacaoCliente");
            OperacaoRegistrada existente = reg.Operacoes.LastOrDefault(o => o.Integrador == s.Integrador && o.MatrizCNPJ == p.MatrizCNPJ && o.IdOperacaoCliente == id && o.Estado != EstadoCiot.Cancelado);
            if (existente != null)
                throw new EFreteErro(Codigos.OperacaoJaRegistrada, "Já existe a operação de transporte " + existente.Codigo + " (" + existente.Estado + ") para o IdOperacaoCliente " + id + " da matriz " + matriz + ".");

            Contratante contratante = Verificar.Obrigatorio(p.Contratante, "Contratante");
            Verificar.CpfOuCnpj(contratante.CpfOuCnpj, "CPF/CNPJ do contratante");
            if (contratante.RNTRC != null && contratante.RNTRC.Value != 0)
                Verificar.Rntrc(contratante.RNTRC, "do contratante");
            Contratado contratado = Verificar.Obrigatorio(p.Contratado, "Contratado");
            string docContratado = Verificar.CpfOuCnpj(contratado.CpfOuCnpj, "CPF/CNPJ do contratado");
            Verificar.Rntrc(contratado.RNTRC, "do contratado");
            ProprietarioRegistrado tac = reg.Proprietario(s.Integrador, contratado.CpfOuCnpj);
            if (tac == null)
                throw new EFreteErro(Codigos.ProprietarioNaoCadastrado, "Contratado " + docContratado + " não cadastrado: grave-o no ProprietariosService.");
            if (tac.Dados.RNTRC != contratado.RNTRC)
                throw new EFreteErro(Codigos.CadastroNaoConfere, "O RNTRC " + contratado.RNTRC + " do contratado não confere com o cadastrado (" + tac.Dados.RNTRC + ").");
            Motorista motorista = Verificar.Obrigatorio(p.Motorista, "Motorista");
            string cpf = Verificar.CpfOuCnpj(motorista.CpfOuCnpj, "CPF do motorista", aceitaCnpj: false);
            MotoristaRegistrado condutor = reg.Motorista(s.Integrador, motorista.CpfOuCnpj);
            if (condutor == null)
                throw new EFreteErro(Codigos.MotoristaNaoCadastrado, "Motorista " + cpf + " não cadastrado: grave-o no MotoristasService.");
            if (motorista.CNH != null && motorista.CNH.Value != 0 && condutor.Dados.CNH != null && condutor.Dados.CNH != motorista.CNH)
                throw new EFreteErro(Codigos.CadastroNaoConfere, "A CNH " + motorista.CNH + " do motorista " + cpf + " não confere com a cadastrada.");
            OutraPessoa(p.Destinatario, "destinatário");
            OutraPessoa(p.TomadorServico, "tomador do serviço");
            OutraPessoa(p.Subcontratante, "subcontratante");
            OutraPessoa(p.Consignatario, "consignatário");
            List<string> placas = Placas(reg, s, p.Veiculos == null ? null : p.Veiculos.Select(v => v.Placa));

            if (p.TipoViagem == TipoViagem.Padrao)
            {
                if (p.DataInicioViagem == null)
                    throw new EFreteErro(Codigos.DataInvalida, "DataInicioViagem não informada (obrigatória na viagem padrão).");
                if (p.DataFimViagem == null)
                    throw new EFreteErro(Codigos.DataInvalida, "DataFimViagem não informada (obrigatória na viagem padrão).");
                if (p.Viagens == null || p.Viagens.Length == 0)
                    throw new EFreteErro(Codigos.CampoObrigatorio, "Viagens não informadas (obrigatórias na viagem padrão).");
            }
            Datas(p.DataInicioViagem, p.DataFimViagem);
            Verificar.NaoNegativo(p.PesoCarga, "PesoCarga");
            Impostos(p.Impostos);
            Verificar.NaoNegativo(p.QuantidadeSaques, "QuantidadeSaques");
            Verificar.NaoNegativo(p.ValorSaques, "ValorSaques");
            Verificar.NaoNegativo(p.QuantidadeTransferencias, "QuantidadeTransferencias");
            Verificar.NaoNegativo(p.ValorTransferencias, "ValorTransferencias");

            var op = new OperacaoRegistrada
            {
                Integrador = s.Integrador, Usuario = s.Usuario, Estado = EstadoCiot.Aberto, Registro = DateTime.Now,
                MatrizCNPJ = p.MatrizCNPJ, FilialCNPJ = p.FilialCNPJ, IdOperacaoCliente = id, TipoViagem = p.TipoViagem,
                EmissaoGratuita = p.EmissaoGratuita, BloquearNaoEquiparado = p.BloquearNaoEquiparado,
                DataInicioViagem = p.DataInicioViagem, DataFimViagem = p.DataFimViagem,
                CodigoNCMNaturezaCarga = p.CodigoNCMNaturezaCarga, PesoCarga = p.PesoCarga, Impostos = p.Impostos,
                Contratante = contratante, Contratado = contratado, Motorista = motorista, Subcontratante = p.Subcontratante,
                Consignatario = p.Consignatario, Destinatario = p.Destinatario, TomadorServico = p.TomadorServico,
                Veiculos = placas, ObservacoesAoTransportador = p.ObservacoesAoTransportador,
                ObservacoesAoCredenciado = p.ObservacoesAoCredenciado, QuantidadeSaques = p.QuantidadeSaques,
                ValorSaques = p.ValorSaques, QuantidadeTransferencias = p.QuantidadeTransferencias,
                ValorTransferencias = p.ValorTransferencias,
            };
            foreach (Viagem v in p.Viagens ?? new Viagem[0])
            {
                ViagemRegistrada viagem = NovaViagem(v.DocumentoViagem, v.CodigoMunicipioOrigem, v.CodigoMunicipioDestino, v.Valores, v.TipoPagamento,
                    (v.NotasFiscais ?? new NotaFiscal[0]).Select(n => NovaNota(n.Numero, n.Serie, n.Data, n.ValorTotal, n.ValorDaMercadoriaPorUnidade,
                        n.QuantidadeDaMercadoriaNoEmbarque, n.CodigoNCMNaturezaCarga, n.UnidadeDeMedidaDaMercadoria.ToString(), n.TipoDeCalculo.ToString(),
                        n.ToleranciaDePerdaDeMercadoria == null ? null : n.ToleranciaDePerdaDeMercadoria.Tipo + " " + Verificar.Valor(n.ToleranciaDePerdaDeMercadoria.Valor))),
                    "AdicionarOperacaoTransporte");
                if (op.Viagens.Any(x => x.DocumentoViagem == viagem.DocumentoViagem))
                    throw new EFreteErro(Codigos.ItemRepetido, "Viagem " + viagem.DocumentoViagem + " repetida na requisição.");
                op.Viagens.Add(viagem);
            }
            foreach (Pagamento g in p.Pagamentos ?? new Pagamento[0])
            {
                PagamentoRegistrado pagamento = NovoPagamento(g.IdPagamentoCliente, g.DataDeLiberacao, g.Valor, g.TipoPagamento, g.Categoria, g.Documento, g.InformacoesBancarias, "AdicionarOperacaoTransporte");
                if (op.Pagamentos.Any(x => x.IdPagamentoCliente == pagamento.IdPagamentoCliente))
                    throw new EFreteErro(Codigos.ItemRepetido, "Pagamento " + pagamento.IdPagamentoCliente + " repetido na requisição.");
                DocumentoDoPagamento(op, pagamento);
                op.Pagamentos.Add(pagamento);
            }

            op.Codigo = reg.NovoCiot(p.MatrizCNPJ);
            reg.Operacoes.Add(op);
            string resumo = (op.TipoViagem == TipoViagem.TAC_Agregado ? "TAC agregado" : "viagem padrão") + ", " + Plural(op.Viagens.Count, "viagem", "viagens") + ", " + Plural(op.Pagamentos.Count, "pagamento", "pagamentos");
            op.Registrar("Registrada por " + s.Usuario + " (IdOperacaoCliente " + id + "; " + resumo + ").");
            return new AdicionarOperacaoTransporteResponse
            {
                Sucesso = true,
                CodigoIdentificacaoOperacao = op.Codigo,
                Excecao = Ok("Operação de transporte registrada: CIOT " + op.Codigo + " (" + resumo + ")."),
            };
        }

        static void OutraPessoa(Pessoa pessoa, string papel)
        {
            if (pessoa != null)
                Verificar.CpfOuCnpj(pessoa.CpfOuCnpj, "CPF/CNPJ do " + papel);
        }

        /// <summary>The plates, each valid, once, and recorded in VeiculosService.</summary>
        static List<string> Placas(Registros reg, Sessao s, IEnumerable<string> informadas)
        {
            var placas = new List<string>();
            foreach (string informada in informadas ?? new string[0])
            {
                string placa = Verificar.Placa(informada, "do veículo " + (placas.Count + 1));
                if (placas.Contains(placa))
                    throw new EFreteErro(Codigos.ItemRepetido, "Veículo " + placa + " repetido na requisição.");
                if (reg.Veiculo(s.Integrador, placa) == null)
                    throw new EFreteErro(Codigos.VeiculoNaoCadastrado, "Veículo " + placa + " não cadastrado: grave-o no VeiculosService.");
                placas.Add(placa);
            }
            if (placas.Count == 0)
                throw new EFreteErro(Codigos.CampoObrigatorio, "Veículos não informados.");
            return placas;
        }

        static void Datas(DateTime? inicio, DateTime? fim)
        {
            if (inicio != null && fim != null && fim.Value < inicio.Value)
                throw new EFreteErro(Codigos.DataInvalida, "DataFimViagem " + Verificar.DataHora(fim) + " anterior a DataInicioViagem " + Verificar.DataHora(inicio) + ".");
        }

        static void Impostos(Impostos impostos)
        {
            if (impostos == null)
                return;
            Verificar.NaoNegativo(impostos.IRRF, "IRRF");
            Verificar.NaoNegativo(impostos.INSS, "INSS");
            Verificar.NaoNegativo(impostos.SestSenat, "SestSenat");
            Verificar.NaoNegativo(impostos.ISSQN, "ISSQN");
        }

        static NotaFiscalRegistrada NovaNota(string numero, string serie, DateTime? data, decimal valorTotal, decimal valorPorUnidade, decimal quantidade,
            int? ncm, string unidade, string tipoDeCalculo, string tolerancia)
        {
            string n = Verificar.Obrigatorio(numero, "Número da nota fiscal");
            Verificar.NaoNegativo(valorTotal, "ValorTotal da nota fiscal " + n);
            Verificar.NaoNegativo(valorPorUnidade, "ValorDaMercadoriaPorUnidade da nota fiscal " + n);
            Verificar.NaoNegativo(quantidade, "QuantidadeDaMercadoriaNoEmbarque da nota fiscal " + n);
            return new NotaFiscalRegistrada
            {
                Numero = n, Serie = serie, Data = data, ValorTotal = valorTotal, ValorDaMercadoriaPorUnidade = valorPorUnidade,
                QuantidadeDaMercadoriaNoEmbarque = quantidade, CodigoNCMNaturezaCarga = ncm, UnidadeDeMedidaDaMercadoria = unidade,
                TipoDeCalculo = tipoDeCalculo, ToleranciaDePerdaDeMercadoria = tolerancia,
            };
        }

        static ViagemRegistrada NovaViagem(string documento, int origem, int destino, ViagemValores valores, TipoPagamento tipo,
            IEnumerable<NotaFiscalRegistrada> notas, string operacao)
        {
            string doc = Verificar.Obrigatorio(documento, "DocumentoViagem");
            Verificar.Municipio(origem, "de origem da viagem " + doc);
            Verificar.Municipio(destino, "de destino da viagem " + doc);
            ViagemValores v = Verificar.Obrigatorio(valores, "Valores da viagem " + doc);
            foreach (var campo in new[] {
                Tuple.Create("TotalOperacao", v.TotalOperacao), Tuple.Create("TotalViagem", v.TotalViagem),
                Tuple.Create("TotalDeAdiantamento", v.TotalDeAdiantamento), Tuple.Create("TotalDeQuitacao", v.TotalDeQuitacao),
                Tuple.Create("Combustivel", v.Combustivel), Tuple.Create("Pedagio", v.Pedagio), Tuple.Create("OutrosCreditos", v.OutrosCreditos),
                Tuple.Create("Seguro", v.Seguro), Tuple.Create("OutrosDebitos", v.OutrosDebitos) })
                Verificar.NaoNegativo(campo.Item2, campo.Item1 + " da viagem " + doc);
            return new ViagemRegistrada
            {
                DocumentoViagem = doc, CodigoMunicipioOrigem = origem, CodigoMunicipioDestino = destino, Valores = v,
                TipoPagamento = tipo, NotasFiscais = notas.ToList(), Registro = DateTime.Now, Origem = operacao,
            };
        }

        static PagamentoRegistrado NovoPagamento(string idCliente, DateTime liberacao, decimal valor, TipoPagamento tipo, CategoriaPagamento categoria,
            string documento, InformacoesBancarias banco, string operacao)
        {
            string id = Verificar.Obrigatorio(idCliente, "IdPagamentoCliente");
            if (valor <= 0)
                throw new EFreteErro(Codigos.ValorInvalido, "Valor do pagamento " + id + " deve ser positivo: " + Verificar.Valor(valor) + ".");
            if (liberacao.Year < 2000)
                throw new EFreteErro(Codigos.DataInvalida, "DataDeLiberacao do pagamento " + id + " não informada.");
            if (tipo == TipoPagamento.TransferenciaBancaria)
            {
                Verificar.Obrigatorio(banco, "InformacoesBancarias do pagamento " + id + " (transferência bancária)");
                Verificar.Obrigatorio(banco.InstituicaoBancaria, "InstituicaoBancaria do pagamento " + id);
                Verificar.Obrigatorio(banco.Agencia, "Agencia do pagamento " + id);
                Verificar.Obrigatorio(banco.Conta, "Conta do pagamento " + id);
            }
            return new PagamentoRegistrado
            {
                IdPagamentoCliente = id, DataDeLiberacao = liberacao, Valor = valor, TipoPagamento = tipo, Categoria = categoria,
                Documento = string.IsNullOrWhiteSpace(documento) ? null : documento.Trim(), InformacoesBancarias = banco,
                Registro = DateTime.Now, Origem = operacao,
            };
        }

        /// <summary>A payment's document names one of the operation's trips.</summary>
        static void DocumentoDoPagamento(OperacaoRegistrada op, PagamentoRegistrado pagamento)
        {
            if (pagamento.Documento != null && !op.Viagens.Any(v => v.DocumentoViagem == pagamento.Documento))
                throw new EFreteErro(Codigos.DocumentoSemViagem, "O documento " + pagamento.Documento + " do pagamento " + pagamento.IdPagamentoCliente + " não é de uma viagem da operação" + (op.Codigo == null ? "" : " " + op.Codigo) + ".");
        }

        // ---------------------------------------------------------------- AdicionarViagem

        [WebMethod]
        [SoapDocumentMethod(A + "AdicionarViagem", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public AdicionarViagemResponse AdicionarViagem([XmlElement(Namespace = Ns.Objetos)] AdicionarViagemRequest AdicionarViagemRequest)
        {
            return Responder(() => Registros.Alterar(reg =>
            {
                AdicionarViagemRequest p = Verificar.Obrigatorio(AdicionarViagemRequest, "AdicionarViagemRequest");
                Sessao s = reg.Autenticar(p.Token, p.Integrador, p.Versao, 2, "AdicionarViagem");
                OperacaoRegistrada op = reg.Operacao(s, p.CodigoIdentificacaoOperacao);
                op.ExigirAberta("adicionar viagens");
                if (p.Viagens == null || p.Viagens.Length == 0)
                    throw new EFreteErro(Codigos.CampoObrigatorio, "Viagens não informadas.");

                var novas = new List<ViagemRegistrada>();
                var recusadas = new List<EFreteErro>();
                int jaRegistradas = 0;
                foreach (Viagem2 v in p.Viagens)
                {
                    try
                    {
                        ViagemRegistrada viagem = NovaViagem(v.DocumentoViagem, v.CodigoMunicipioOrigem, v.CodigoMunicipioDestino, v.Valores, v.TipoPagamento,
                            (v.NotasFiscais ?? new NotaFiscal2[0]).Select(n => NovaNota(n.Numero, n.Serie, n.Data, n.ValorTotal, n.ValorDaMercadoriaPorUnidade,
                                n.QuantidadeDaMercadoriaNoEmbarque, n.CodigoNCMNaturezaCarga, n.UnidadeDeMedidaDaMercadoria.ToString(), n.TipoDeCalculo.ToString(),
                                n.ToleranciaDePerdaDeMercadoria == null ? null : n.ToleranciaDePerdaDeMercadoria.Tipo + " " + Verificar.Valor(n.ToleranciaDePerdaDeMercadoria.Valor))).ToList(),
                            "AdicionarViagem");
                        if (novas.Any(x => x.DocumentoViagem == viagem.DocumentoViagem))
                            throw new EFreteErro(Codigos.ItemRepetido, "Viagem " + viagem.DocumentoViagem + " repetida na requisição.");
                        ViagemRegistrada registrada = op.Viagens.FirstOrDefault(x => x.DocumentoViagem == viagem.DocumentoViagem);
                        if (registrada != null)
                        {
                            if (registrada.CodigoMunicipioOrigem != viagem.CodigoMunicipioOrigem || registrada.CodigoMunicipioDestino != viagem.CodigoMunicipioDestino)
                                throw new EFreteErro(Codigos.ItemJaRegistradoComOutrosDados, "Viagem " + viagem.DocumentoViagem + " já registrada na operação com outra origem ou destino.");
                            jaRegistradas++;
                            continue;
                        }
                        novas.Add(viagem);
                    }
                    catch (EFreteErro e)
                    {
                        recusadas.Add(e);
                    }
                }
                string motivos = string.Join(" ", recusadas.Select(e => e.Message));
                if (recusadas.Count > 0 && p.NaoAdicionarParcialmente)
                    throw new EFreteErro(recusadas[0].Codigo, "Nenhuma viagem adicionada (NaoAdicionarParcialmente): " + motivos);
                if (recusadas.Count > 0 && novas.Count == 0)
                    throw new EFreteErro(recusadas.Count == 1 ? recusadas[0].Codigo : Codigos.NenhumaViagemAdicionada, "Nenhuma viagem adicionada: " + motivos);
                op.Viagens.AddRange(novas);
                string texto = Plural(novas.Count, "viagem adicionada", "viagens adicionadas") + " à operação " + op.Codigo
                    + (jaRegistradas > 0 ? "; " + Plural(jaRegistradas, "já registrada", "já registradas") : "")
                    + (recusadas.Count > 0 ? "; " + Plural(recusadas.Count, "recusada", "recusadas") + ": " + motivos : ".");
                if (novas.Count > 0)
                    op.Registrar("Viagens adicionadas: " + string.Join(", ", novas.Select(v => v.DocumentoViagem)) + ".");
                return new AdicionarViagemResponse { Sucesso = true, Excecao = Ok(texto) };
            }));
        }

        // ---------------------------------------------------------------- AdicionarPagamento

        [WebMethod]
        [SoapDocumentMethod(A + "AdicionarPagamento", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public AdicionarPagamentoResponse AdicionarPagamento([XmlElement(Namespace = Ns.Objetos)] AdicionarPagamentoRequest AdicionarPagamentoRequest)
        {
            return Responder(() => Registros.Alterar(reg =>
            {
                AdicionarPagamentoRequest p = Verificar.Obrigatorio(AdicionarPagamentoRequest, "AdicionarPagamentoRequest");
                Sessao s = reg.Autenticar(p.Token, p.Integrador, p.Versao, 2, "AdicionarPagamento");
                OperacaoRegistrada op = reg.Operacao(s, p.CodigoIdentificacaoOperacao);
                op.ExigirAberta("adicionar pagamentos");
                if (p.Pagamentos == null || p.Pagamentos.Length == 0)
                    throw new EFreteErro(Codigos.CampoObrigatorio, "Pagamentos não informados.");

                // All or nothing: one payment that cannot be added refuses the request. A payment sent again with the
                // same id and the same data is already registered and is not an error.
                var novos = new List<PagamentoRegistrado>();
                int jaRegistrados = 0;
                foreach (Pagamento3 g in p.Pagamentos)
                {
                    PagamentoRegistrado pagamento = NovoPagamento(g.IdPagamentoCliente, g.DataDeLiberacao, g.Valor, g.TipoPagamento, g.Categoria, g.Documento, g.InformacoesBancarias, "AdicionarPagamento");
                    if (novos.Any(x => x.IdPagamentoCliente == pagamento.IdPagamentoCliente))
                        throw new EFreteErro(Codigos.ItemRepetido, "Pagamento " + pagamento.IdPagamentoCliente + " repetido na requisição.");
                    DocumentoDoPagamento(op, pagamento);
                    PagamentoRegistrado registrado = op.Pagamentos.FirstOrDefault(x => x.IdPagamentoCliente == pagamento.IdPagamentoCliente);
                    if (registrado != null)
                    {
                        if (registrado.Valor != pagamento.Valor || registrado.DataDeLiberacao.Date != pagamento.DataDeLiberacao.Date
                            || registrado.Categoria != pagamento.Categoria || registrado.TipoPagamento != pagamento.TipoPagamento)
                            throw new EFreteErro(Codigos.ItemJaRegistradoComOutrosDados, "Pagamento " + pagamento.IdPagamentoCliente + " já registrado na operação com outros dados (valor "
                                + Verificar.Valor(registrado.Valor) + ", liberação " + Verificar.Data(registrado.DataDeLiberacao) + ", " + registrado.Categoria + ", " + registrado.TipoPagamento + ").");
                        jaRegistrados++;
                        continue;
                    }
                    novos.Add(pagamento);
                }
                op.Pagamentos.AddRange(novos);
                if (novos.Count > 0)
                    op.Registrar("Pagamentos adicionados: " + string.Join(", ", novos.Select(g => g.IdPagamentoCliente + " (" + Verificar.Valor(g.Valor) + ")")) + ".");
                string texto = Plural(novos.Count, "pagamento adicionado", "pagamentos adicionados") + " à operação " + op.Codigo
                    + (novos.Count > 0 ? " (total " + Verificar.Valor(novos.Sum(g => g.Valor)) + ")" : "")
                    + (jaRegistrados > 0 ? "; " + Plural(jaRegistrados, "já registrado", "já registrados") : "") + ".";
                return new AdicionarPagamentoResponse { Sucesso = true, Excecao = Ok(texto) };
            }));
        }

        // ---------------------------------------------------------------- CancelarOperacaoTransporte

        [WebMethod]
        [SoapDocumentMethod(A + "CancelarOperacaoTransporte", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public CancelarOperacaoTransporteResponse CancelarOperacaoTransporte([XmlElement(Namespace = Ns.Objetos)] CancelarOperacaoTransporteRequest CancelarOperacaoTransporteRequest)
        {
            return Responder(() => Registros.Alterar(reg =>
            {
                CancelarOperacaoTransporteRequest p = Verificar.Obrigatorio(CancelarOperacaoTransporteRequest, "CancelarOperacaoTransporteRequest");
                Sessao s = reg.Autenticar(p.Token, p.Integrador, p.Versao, 1, "CancelarOperacaoTransporte");
                OperacaoRegistrada op = reg.Operacao(s, p.CodigoIdentificacaoOperacao);
                op.ExigirAberta("o cancelamento");
                if (string.IsNullOrWhiteSpace(p.Motivo))
                    throw new EFreteErro(Codigos.MotivoAusente, "Motivo do cancelamento não informado.");
                op.Estado = EstadoCiot.Cancelado;
                op.ProtocoloCancelamento = reg.NovoProtocolo();
                op.MotivoCancelamento = p.Motivo.Trim();
                op.DataCancelamento = DateTime.Now;
                op.Registrar("Cancelada por " + s.Usuario + ", protocolo " + op.ProtocoloCancelamento + ": " + op.MotivoCancelamento);
                return new CancelarOperacaoTransporteResponse
                {
                    Sucesso = true,
                    Protocolo = op.ProtocoloCancelamento,
                    Excecao = Ok("Operação de transporte " + op.Codigo + " cancelada: protocolo " + op.ProtocoloCancelamento + "."),
                };
            }));
        }

        // ---------------------------------------------------------------- EncerrarOperacaoTransporte

        [WebMethod]
        [SoapDocumentMethod(A + "EncerrarOperacaoTransporte", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public EncerrarOperacaoTransporteResponse EncerrarOperacaoTransporte([XmlElement(Namespace = Ns.Objetos)] EncerrarOperacaoTransporteRequest EncerrarOperacaoTransporteRequest)
        {
            return Responder(() => Registros.Alterar(reg =>
            {
                EncerrarOperacaoTransporteRequest p = Verificar.Obrigatorio(EncerrarOperacaoTransporteRequest, "EncerrarOperacaoTransporteRequest");
                Sessao s = reg.Autenticar(p.Token, p.Integrador, p.Versao, 1, "EncerrarOperacaoTransporte");
                OperacaoRegistrada op = reg.Operacao(s, p.CodigoIdentificacaoOperacao);
                op.ExigirAberta("o encerramento");
                Verificar.NaoNegativo(p.PesoCarga, "PesoCarga");
                Impostos(p.Impostos);
                Verificar.NaoNegativo(p.QuantidadeSaques, "QuantidadeSaques");
                Verificar.NaoNegativo(p.QuantidadeTransferencias, "QuantidadeTransferencias");
                op.Estado = EstadoCiot.Encerrado;
                op.ProtocoloEncerramento = reg.NovoProtocolo();
                op.DataEncerramento = DateTime.Now;
                op.PesoCargaEncerramento = p.PesoCarga;
                op.ImpostosEncerramento = p.Impostos;
                op.QuantidadeSaquesEncerramento = p.QuantidadeSaques;
                op.QuantidadeTransferenciasEncerramento = p.QuantidadeTransferencias;
                op.Registrar("Encerrada por " + s.Usuario + ", protocolo " + op.ProtocoloEncerramento + ".");
                return new EncerrarOperacaoTransporteResponse
                {
                    Sucesso = true,
                    CodigoIdentificacaoOperacao = op.Codigo,
                    Protocolo = op.ProtocoloEncerramento,
                    Excecao = Ok("Operação de transporte " + op.Codigo + " encerrada: protocolo " + op.ProtocoloEncerramento + "."),
                };
            }));
        }

        // ---------------------------------------------------------------- RetificarOperacaoTransporte

        [WebMethod]
        [SoapDocumentMethod(A + "RetificarOperacaoTransporte", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public RetificarOperacaoTransporteResponse RetificarOperacaoTransporte([XmlElement(Namespace = Ns.Objetos)] RetificarOperacaoTransporteRequest RetificarOperacaoTransporteRequest)
        {
            return Responder(() => Registros.Alterar(reg =>
            {
                RetificarOperacaoTransporteRequest p = Verificar.Obrigatorio(RetificarOperacaoTransporteRequest, "RetificarOperacaoTransporteRequest");
                Sessao s = reg.Autenticar(p.Token, p.Integrador, p.Versao, 1, "RetificarOperacaoTransporte");
                OperacaoRegistrada op = reg.Operacao(s, p.CodigoIdentificacaoOperacao);
                op.ExigirAberta("a retificação");

                // Each field sent replaces the recorded one; a field left out (nil) stays as it was.
                var alterados = new List<string>();
                if (p.Veiculos != null && p.Veiculos.Length > 0)
                {
                    List<string> placas = Placas(reg, s, p.Veiculos.Select(v => v.Placa));
                    if (!placas.SequenceEqual(op.Veiculos))
                        alterados.Add("veículos " + string.Join(", ", op.Veiculos) + " -> " + string.Join(", ", placas));
                    op.Veiculos = placas;
                }
                if (p.CodigoMunicipioOrigem != null)
                {
                    alterados.Add("município de origem " + Verificar.Municipio(p.CodigoMunicipioOrigem, "de origem"));
                    op.CodigoMunicipioOrigem = p.CodigoMunicipioOrigem;
                }
                if (p.CodigoMunicipioDestino != null)
                {
                    alterados.Add("município de destino " + Verificar.Municipio(p.CodigoMunicipioDestino, "de destino"));
                    op.CodigoMunicipioDestino = p.CodigoMunicipioDestino;
                }
                Datas(p.DataInicioViagem ?? op.DataInicioViagem, p.DataFimViagem ?? op.DataFimViagem);
                if (p.DataInicioViagem != null)
                {
                    alterados.Add("início da viagem " + Verificar.DataHora(p.DataInicioViagem));
                    op.DataInicioViagem = p.DataInicioViagem;
                }
                if (p.DataFimViagem != null)
                {
                    alterados.Add("fim da viagem " + Verificar.DataHora(p.DataFimViagem));
                    op.DataFimViagem = p.DataFimViagem;
                }
                if (p.CodigoNCMNaturezaCarga != null)
                {
                    if (p.CodigoNCMNaturezaCarga.Value <= 0)
                        throw new EFreteErro(Codigos.ValorInvalido, "CodigoNCMNaturezaCarga inválido: " + p.CodigoNCMNaturezaCarga + ".");
                    alterados.Add("NCM da natureza da carga " + p.CodigoNCMNaturezaCarga);
                    op.CodigoNCMNaturezaCarga = p.CodigoNCMNaturezaCarga;
                }
                if (p.PesoCarga != null)
                {
                    Verificar.NaoNegativo(p.PesoCarga, "PesoCarga");
                    alterados.Add("peso da carga " + Verificar.Valor(p.PesoCarga));
                    op.PesoCarga = p.PesoCarga;
                }
                if (p.QuantidadeSaques != null || p.ValorSaques != null)
                {
                    Verificar.NaoNegativo(p.QuantidadeSaques, "QuantidadeSaques");
                    Verificar.NaoNegativo(p.ValorSaques, "ValorSaques");
                    op.QuantidadeSaques = p.QuantidadeSaques ?? op.QuantidadeSaques;
                    op.ValorSaques = p.ValorSaques ?? op.ValorSaques;
                    alterados.Add("saques " + op.QuantidadeSaques + " (" + Verificar.Valor(op.ValorSaques) + ")");
                }
                if (p.QuantidadeTransferencias != null || p.ValorTransferencias != null)
                {
                    Verificar.NaoNegativo(p.QuantidadeTransferencias, "QuantidadeTransferencias");
                    Verificar.NaoNegativo(p.ValorTransferencias, "ValorTransferencias");
                    op.QuantidadeTransferencias = p.QuantidadeTransferencias ?? op.QuantidadeTransferencias;
                    op.ValorTransferencias = p.ValorTransferencias ?? op.ValorTransferencias;
                    alterados.Add("transferências " + op.QuantidadeTransferencias + " (" + Verificar.Valor(op.ValorTransferencias) + ")");
                }
                if (alterados.Count == 0)
                    throw new EFreteErro(Codigos.NadaARetificar, "Nenhum dado a retificar na operação " + op.Codigo + ".");
                op.Registrar("Retificada por " + s.Usuario + ": " + string.Join("; ", alterados) + ".");
                return new RetificarOperacaoTransporteResponse { Sucesso = true, Excecao = Ok("Operação de transporte " + op.Codigo + " retificada: " + string.Join("; ", alterados) + ".") };
            }));
        }

        // ---------------------------------------------------------------- ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente

        [WebMethod]
        [SoapDocumentMethod(A + "ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteResponse ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente([XmlElement(Namespace = Ns.Objetos, IsNullable = true)] ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest)
        {
            return Responder(() => Registros.Ler(reg =>
            {
                var p = Verificar.Obrigatorio(ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest, "ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest");
                Sessao s = reg.Autenticar(p.Token, p.Integrador, p.Versao, 1, "ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente");
                string matriz = Verificar.CpfOuCnpj(p.MatrizCNPJ, "MatrizCNPJ", aceitaCpf: false);
                string id = Verificar.Obrigatorio(p.IdOperacaoCliente, "IdOperacaoCliente");
                OperacaoRegistrada op = reg.Operacoes.Where(o => o.Integrador == s.Integrador && o.MatrizCNPJ == p.MatrizCNPJ && o.IdOperacaoCliente == id)
                                                     .OrderBy(o => o.Registro).LastOrDefault();
                if (op == null)
                    throw new EFreteErro(Codigos.OperacaoNaoEncontrada, "Nenhuma operação de transporte com IdOperacaoCliente " + id + " para a matriz " + matriz + ".");
                return new ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteResponse
                {
                    Sucesso = true,
                    CodigoIdentificacaoOperacao = op.Codigo,
                    EstadoCiot = op.Estado,
                    Protocolo = op.ProtocoloDoEstado,
                    Excecao = Ok("Operação de transporte " + op.Codigo + " (IdOperacaoCliente " + id + "): " + op.Estado
                        + (op.ProtocoloDoEstado == null ? "" : ", protocolo " + op.ProtocoloDoEstado) + ", registrada em " + Verificar.DataHora(op.Registro) + "."),
                };
            }));
        }

        // ---------------------------------------------------------------- ObterTransacoes

        [WebMethod]
        [SoapDocumentMethod(A + "ObterTransacoes", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public ObterTransacoesResponse ObterTransacoes([XmlElement(Namespace = Ns.Objetos, IsNullable = true)] ObterTransacoesRequest ObterTransacoesRequest)
        {
            return Responder(() => Registros.Ler(reg =>
            {
                ObterTransacoesRequest p = Verificar.Obrigatorio(ObterTransacoesRequest, "ObterTransacoesRequest");
                Sessao s = reg.Autenticar(p.Token, p.Integrador, p.Versao, 1, "ObterTransacoes");
                long[] matrizes = p.MatrizCNPJ ?? new long[0];
                foreach (long m in matrizes)
                    Verificar.CpfOuCnpj(m, "MatrizCNPJ", aceitaCpf: false);
                string[] ciots = (p.CIOTs ?? new string[0]).Where(c => !string.IsNullOrWhiteSpace(c)).Select(c => c.Trim()).Distinct().ToArray();
                if (ciots.Length == 0 && matrizes.Length == 0)
                    throw new EFreteErro(Codigos.CampoObrigatorio, "Informe os CIOTs ou as matrizes (MatrizCNPJ) das transações.");

                // By CIOT: all the payments of those operations, whatever their date. By head office only: the payments
                // released from DataInicial on.
                List<OperacaoRegistrada> operacoes;
                if (ciots.Length > 0)
                {
                    operacoes = ciots.Select(c => reg.Operacao(s, c)).ToList();
                    OperacaoRegistrada outra = operacoes.FirstOrDefault(o => matrizes.Length > 0 && !matrizes.Contains(o.MatrizCNPJ));
                    if (outra != null)
                        throw new EFreteErro(Codigos.OperacaoNaoEncontrada, "Operação de transporte " + outra.Codigo + " não encontrada para as matrizes informadas.");
                }
                else
                    operacoes = reg.Operacoes.Where(o => o.Integrador == s.Integrador && matrizes.Contains(o.MatrizCNPJ)).ToList();
                var transacoes = new List<Transacao>();
                foreach (OperacaoRegistrada op in operacoes)
                    foreach (PagamentoRegistrado g in op.Pagamentos.OrderBy(x => x.DataDeLiberacao))
                        if (ciots.Length > 0 || p.DataInicial == null || g.DataDeLiberacao >= p.DataInicial.Value)
                            transacoes.Add(new Transacao
                            {
                                CodigoIdentificacaoOperacao = op.Codigo, IdPagamentoCliente = g.IdPagamentoCliente, Documento = g.Documento,
                                Categoria = g.Categoria, TipoPagamento = g.TipoPagamento, Valor = g.Valor, DataDeLiberacao = g.DataDeLiberacao,
                                Estado = g.Estado(op),
                            });
                string resumo = Plural(transacoes.Count, "transação", "transações") + " de " + Plural(operacoes.Count, "operação", "operações");
                if (transacoes.Count > 0)
                    resumo += ": " + string.Join(", ", transacoes.GroupBy(t => t.Estado).Select(g => g.Count() + " " + g.Key));
                return new ObterTransacoesResponse { Sucesso = true, Transacoes = transacoes.ToArray(), Excecao = Ok(resumo + ".") };
            }));
        }

        // ---------------------------------------------------------------- ObterOperacaoTransportePdf

        [WebMethod]
        [SoapDocumentMethod(A + "ObterOperacaoTransportePdf", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public ObterOperacaoTransportePdfResponse ObterOperacaoTransportePdf([XmlElement(Namespace = Ns.Objetos)] ObterOperacaoTransportePdfRequest ObterOperacaoTransportePdfRequest)
        {
            return Responder(() => Registros.Ler(reg =>
            {
                ObterOperacaoTransportePdfRequest p = Verificar.Obrigatorio(ObterOperacaoTransportePdfRequest, "ObterOperacaoTransportePdfRequest");
                Sessao s = reg.Autenticar(p.Token, p.Integrador, p.Versao, 1, "ObterOperacaoTransportePdf");
                OperacaoRegistrada op = reg.Operacao(s, p.CodigoIdentificacaoOperacao);
                ViagemRegistrada viagem = null;
                if (!string.IsNullOrWhiteSpace(p.DocumentoViagem))
                {
                    viagem = op.Viagens.FirstOrDefault(v => v.DocumentoViagem == p.DocumentoViagem.Trim());
                    if (viagem == null)
                        throw new EFreteErro(Codigos.ViagemNaoEncontrada, "Viagem " + p.DocumentoViagem.Trim() + " não encontrada na operação de transporte " + op.Codigo + ".");
                }
                string titulo = "Operação de transporte " + op.Codigo + (viagem == null ? "" : " - viagem " + viagem.DocumentoViagem);
                byte[] pdf = EFretePdf.Gerar(titulo, LinhasDoPdf(reg, op, viagem));
                return new ObterOperacaoTransportePdfResponse { Sucesso = true, Pdf = pdf, Excecao = Ok("PDF da " + titulo.Substring(0, 1).ToLowerInvariant() + titulo.Substring(1) + " (" + pdf.Length + " bytes).") };
            }));
        }

        static string Descrever(Pessoa p)
        {
            return p == null ? "(não informado)" : Verificar.FormatarCpfOuCnpj(p.CpfOuCnpj) + (string.IsNullOrEmpty(p.NomeOuRazaoSocial) ? "" : " - " + p.NomeOuRazaoSocial);
        }

        static IEnumerable<string> LinhasDoPdf(Registros reg, OperacaoRegistrada op, ViagemRegistrada soViagem)
        {
            var l = new List<string>();
            l.Add("# eFrete (stand-in) - Operação de Transporte - CIOT " + op.Codigo);
            l.Add("Situação: " + op.Estado + (op.ProtocoloDoEstado == null ? "" : " (protocolo " + op.ProtocoloDoEstado + ")") + "    Registrada em " + Verificar.DataHora(op.Registro) + " por " + op.Usuario);
            l.Add("Tipo de viagem: " + (op.TipoViagem == TipoViagem.TAC_Agregado ? "TAC agregado" : "padrão") + "    Emissão gratuita: " + (op.EmissaoGratuita ? "sim" : "não")
                + "    Bloquear não equiparado: " + (op.BloquearNaoEquiparado ? "sim" : "não"));
            l.Add("Matriz: " + Verificar.FormatarCpfOuCnpj(op.MatrizCNPJ) + (op.FilialCNPJ == null ? "" : "    Filial: " + Verificar.FormatarCpfOuCnpj(op.FilialCNPJ)) + "    IdOperacaoCliente: " + op.IdOperacaoCliente);
            l.Add("");
            l.Add("# Partes");
            l.Add("Contratante: " + Descrever(op.Contratante) + (op.Contratante != null && op.Contratante.RNTRC != null ? "    RNTRC " + op.Contratante.RNTRC : ""));
            ProprietarioRegistrado tac = op.Contratado == null ? null : reg.Proprietario(op.Integrador, op.Contratado.CpfOuCnpj);
            l.Add("Contratado: " + (op.Contratado == null ? "(não informado)" : Verificar.FormatarCpfOuCnpj(op.Contratado.CpfOuCnpj) + (tac == null ? "" : " - " + tac.Dados.RazaoSocial) + "    RNTRC " + op.Contratado.RNTRC));
            MotoristaRegistrado condutor = op.Motorista == null ? null : reg.Motorista(op.Integrador, op.Motorista.CpfOuCnpj);
            l.Add("Motorista: " + (op.Motorista == null ? "(não informado)" : Verificar.FormatarCpfOuCnpj(op.Motorista.CpfOuCnpj) + (condutor == null ? "" : " - " + condutor.Dados.Nome)
                + (op.Motorista.CNH == null ? "" : "    CNH " + op.Motorista.CNH)
                + (op.Motorista.Celular == null ? "" : "    Celular (" + op.Motorista.Celular.DDD + ") " + op.Motorista.Celular.Numero)));
            if (op.Destinatario != null) l.Add("Destinatário: " + Descrever(op.Destinatario));
            if (op.TomadorServico != null) l.Add("Tomador do serviço: " + Descrever(op.TomadorServico));
            if (op.Subcontratante != null) l.Add("Subcontratante: " + Descrever(op.Subcontratante));
            if (op.Consignatario != null) l.Add("Consignatário: " + Descrever(op.Consignatario));
            l.Add("");
            l.Add("# Veículos");
            foreach (string placa in op.Veiculos)
            {
                VeiculoRegistrado v = reg.Veiculo(op.Integrador, placa);
                l.Add(placa + (v == null ? "" : "    RENAVAM " + v.Dados.Renavam + "    RNTRC " + v.Dados.RNTRC
                    + (string.IsNullOrEmpty(v.Dados.Marca) ? "" : "    " + v.Dados.Marca + " " + v.Dados.Modelo)
                    + (v.Dados.NumeroDeEixos == null ? "" : "    " + v.Dados.NumeroDeEixos + " eixos")));
            }
            l.Add("");
            l.Add("# Carga e período");
            l.Add("Início: " + Verificar.DataHora(op.DataInicioViagem) + "    Fim: " + Verificar.DataHora(op.DataFimViagem)
                + (op.CodigoMunicipioOrigem == null ? "" : "    Origem (retificada): " + op.CodigoMunicipioOrigem)
                + (op.CodigoMunicipioDestino == null ? "" : "    Destino (retificado): " + op.CodigoMunicipioDestino));
            l.Add("NCM da natureza da carga: " + (op.CodigoNCMNaturezaCarga == null ? "-" : op.CodigoNCMNaturezaCarga.ToString()) + "    Peso da carga: " + Verificar.Valor(op.PesoCarga));
            l.Add("");
            var viagens = soViagem == null ? op.Viagens : new List<ViagemRegistrada> { soViagem };
            l.Add("# Viagens (" + viagens.Count + (soViagem == null ? "" : " de " + op.Viagens.Count) + ")");
            foreach (ViagemRegistrada v in viagens)
            {
                l.Add("Documento " + v.DocumentoViagem + ": município " + v.CodigoMunicipioOrigem + " -> " + v.CodigoMunicipioDestino + "    pagamento " + v.TipoPagamento
                    + "    registrada em " + Verificar.DataHora(v.Registro) + " (" + v.Origem + ")");
                ViagemValores x = v.Valores;
                if (x != null)
                    l.Add("    Total da operação " + Verificar.Valor(x.TotalOperacao) + ", da viagem " + Verificar.Valor(x.TotalViagem) + ", adiantamento " + Verificar.Valor(x.TotalDeAdiantamento)
                        + ", quitação " + Verificar.Valor(x.TotalDeQuitacao) + ", pedágio " + Verificar.Valor(x.Pedagio) + ", combustível " + Verificar.Valor(x.Combustivel)
                        + ", seguro " + Verificar.Valor(x.Seguro) + ", outros créditos " + Verificar.Valor(x.OutrosCreditos) + ", outros débitos " + Verificar.Valor(x.OutrosDebitos));
                foreach (NotaFiscalRegistrada n in v.NotasFiscais)
                    l.Add("    NF " + n.Numero + (string.IsNullOrEmpty(n.Serie) ? "" : "/" + n.Serie) + " de " + Verificar.Data(n.Data) + ": valor " + Verificar.Valor(n.ValorTotal)
                        + ", " + Verificar.Valor(n.QuantidadeDaMercadoriaNoEmbarque) + " " + n.UnidadeDeMedidaDaMercadoria + " a " + Verificar.Valor(n.ValorDaMercadoriaPorUnidade)
                        + (n.CodigoNCMNaturezaCarga == null ? "" : ", NCM " + n.CodigoNCMNaturezaCarga) + ", cálculo " + n.TipoDeCalculo
                        + (n.ToleranciaDePerdaDeMercadoria == null ? "" : ", tolerância " + n.ToleranciaDePerdaDeMercadoria));
            }
            var pagamentos = soViagem == null ? op.Pagamentos : op.Pagamentos.Where(g => g.Documento == soViagem.DocumentoViagem).ToList();
            l.Add("");
            l.Add("# Pagamentos (" + pagamentos.Count + ", total " + Verificar.Valor(pagamentos.Sum(g => g.Valor)) + ")");
            foreach (PagamentoRegistrado g in pagamentos.OrderBy(g => g.DataDeLiberacao))
                l.Add(g.IdPagamentoCliente + ": " + g.Categoria + ", " + g.TipoPagamento + ", valor " + Verificar.Valor(g.Valor) + ", liberação " + Verificar.Data(g.DataDeLiberacao)
                    + ", " + g.Estado(op) + (g.Documento == null ? "" : ", documento " + g.Documento)
                    + (g.InformacoesBancarias == null ? "" : ", banco " + g.InformacoesBancarias.InstituicaoBancaria + " ag. " + g.InformacoesBancarias.Agencia + " c/c " + g.InformacoesBancarias.Conta));
            l.Add("");
            l.Add("# Impostos e tarifas");
            if (op.Impostos != null)
                l.Add("IRRF " + Verificar.Valor(op.Impostos.IRRF) + "    INSS " + Verificar.Valor(op.Impostos.INSS) + "    SEST/SENAT " + Verificar.Valor(op.Impostos.SestSenat) + "    ISSQN " + Verificar.Valor(op.Impostos.ISSQN));
            l.Add("Saques: " + (op.QuantidadeSaques == null ? "-" : op.QuantidadeSaques.ToString()) + " (" + Verificar.Valor(op.ValorSaques) + ")    Transferências: "
                + (op.QuantidadeTransferencias == null ? "-" : op.QuantidadeTransferencias.ToString()) + " (" + Verificar.Valor(op.ValorTransferencias) + ")");
            if (!string.IsNullOrEmpty(op.ObservacoesAoTransportador)) l.Add("Observações ao transportador: " + op.ObservacoesAoTransportador);
            if (!string.IsNullOrEmpty(op.ObservacoesAoCredenciado)) l.Add("Observações ao credenciado: " + op.ObservacoesAoCredenciado);
            if (op.Estado == EstadoCiot.Encerrado)
            {
                l.Add("");
                l.Add("# Encerramento");
                l.Add("Protocolo " + op.ProtocoloEncerramento + " em " + Verificar.DataHora(op.DataEncerramento) + "    peso " + Verificar.Valor(op.PesoCargaEncerramento)
                    + "    saques " + op.QuantidadeSaquesEncerramento + "    transferências " + op.QuantidadeTransferenciasEncerramento
                    + (op.ImpostosEncerramento == null ? "" : "    IRRF " + Verificar.Valor(op.ImpostosEncerramento.IRRF) + ", INSS " + Verificar.Valor(op.ImpostosEncerramento.INSS)
                        + ", SEST/SENAT " + Verificar.Valor(op.ImpostosEncerramento.SestSenat) + ", ISSQN " + Verificar.Valor(op.ImpostosEncerramento.ISSQN)));
            }
            if (op.Estado == EstadoCiot.Cancelado)
            {
                l.Add("");
                l.Add("# Cancelamento");
                l.Add("Protocolo " + op.ProtocoloCancelamento + " em " + Verificar.DataHora(op.DataCancelamento) + ": " + op.MotivoCancelamento);
            }
            l.Add("");
            l.Add("# Histórico");
            l.AddRange(op.Historico);
            return l;
        }

        // ---------------------------------------------------------------- ObterVinculoParaTransporte

        [WebMethod]
        [SoapDocumentMethod(A + "ObterVinculoParaTransporte", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public ObterVinculoParaTransporteResponse ObterVinculoParaTransporte([XmlElement(Namespace = Ns.Objetos, IsNullable = true)] ObterVinculoParaTransporteRequest ObterVinculoParaTransporteRequest)
        {
            return Responder(() => Registros.Ler(reg =>
            {
                ObterVinculoParaTransporteRequest p = Verificar.Obrigatorio(ObterVinculoParaTransporteRequest, "ObterVinculoParaTransporteRequest");
                Sessao s = reg.Autenticar(p.Token, p.Integrador, p.Versao, 1, "ObterVinculoParaTransporte");
                bool temRntrc = p.RNTRC != null && p.RNTRC.Value != 0;
                if (string.IsNullOrWhiteSpace(p.Placa) && !temRntrc)
                    throw new EFreteErro(Codigos.CampoObrigatorio, "Informe a placa ou o RNTRC do vínculo.");
                if (temRntrc)
                    Verificar.Rntrc(p.RNTRC, "informado");

                if (!string.IsNullOrWhiteSpace(p.Placa))
                {
                    // The vehicle's link: the RNTRC it was registered under (which must be the one sent, if one was) and
                    // the owner recorded with that RNTRC.
                    string placa = Verificar.Placa(p.Placa, "informada");
                    VeiculoRegistrado v = reg.Veiculo(s.Integrador, placa);
                    if (v == null)
                        throw new EFreteErro(Codigos.VeiculoNaoCadastrado, "Veículo " + placa + " não cadastrado.");
                    if (temRntrc && v.Dados.RNTRC != p.RNTRC.Value)
                        throw new EFreteErro(Codigos.VinculoInexistente, "O veículo " + placa + " não está vinculado ao RNTRC " + p.RNTRC + " (está ao RNTRC " + v.Dados.RNTRC + ").");
                    ProprietarioRegistrado dono = reg.Proprietarios.FirstOrDefault(x => x.Integrador == s.Integrador && x.Dados.RNTRC == v.Dados.RNTRC);
                    return new ObterVinculoParaTransporteResponse
                    {
                        Sucesso = true, Placa = placa, RNTRC = v.Dados.RNTRC,
                        CpfOuCnpj = dono == null ? (long?)null : dono.Dados.CNPJ, NomeOuRazaoSocial = dono == null ? null : dono.Dados.RazaoSocial,
                        Excecao = Ok("Veículo " + placa + " vinculado ao RNTRC " + v.Dados.RNTRC
                            + (dono == null ? " (proprietário não cadastrado)." : " de " + Verificar.FormatarCpfOuCnpj(dono.Dados.CNPJ) + " - " + dono.Dados.RazaoSocial + ".")),
                    };
                }
                ProprietarioRegistrado proprietario = reg.Proprietarios.FirstOrDefault(x => x.Integrador == s.Integrador && x.Dados.RNTRC == p.RNTRC.Value);
                if (proprietario == null)
                    throw new EFreteErro(Codigos.ProprietarioNaoCadastrado, "Nenhum proprietário cadastrado com o RNTRC " + p.RNTRC + ".");
                var placas = reg.Veiculos.Where(x => x.Integrador == s.Integrador && x.Dados.RNTRC == p.RNTRC.Value).Select(x => x.Dados.Placa).ToList();
                return new ObterVinculoParaTransporteResponse
                {
                    Sucesso = true, RNTRC = p.RNTRC, CpfOuCnpj = proprietario.Dados.CNPJ, NomeOuRazaoSocial = proprietario.Dados.RazaoSocial,
                    Excecao = Ok("RNTRC " + p.RNTRC + " de " + Verificar.FormatarCpfOuCnpj(proprietario.Dados.CNPJ) + " - " + proprietario.Dados.RazaoSocial + "; "
                        + (placas.Count == 0 ? "nenhum veículo cadastrado." : "veículos: " + string.Join(", ", placas) + ".")),
                };
            }));
        }

        // ---------------------------------------------------------------- operations without data from the callers

        static R NaoAtendida<R>(Request p, string operacao) where R : Response, new()
        {
            return Responder<R>(() => Registros.Ler<R>(reg =>
            {
                Verificar.Obrigatorio(p, operacao + "Request");
                // Versions 1 to 9 pass here for each of these operations alike. After that the
                // call always fails with OperacaoNaoAtendida and changes nothing, whereas the real
                // PefService carries the operation out.
                reg.Autenticar(p.Token, p.Integrador, p.Versao, 9, operacao);
                throw new EFreteErro(Codigos.OperacaoNaoAtendida, operacao + " não é atendida por este ambiente (stand-in).");
            }));
        }

        [WebMethod]
        [SoapDocumentMethod(A + "CancelarPagamento", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public CancelarPagamentoResponse CancelarPagamento([XmlElement(Namespace = Ns.Objetos)] CancelarPagamentoRequest CancelarPagamentoRequest)
        {
            return NaoAtendida<CancelarPagamentoResponse>(CancelarPagamentoRequest, "CancelarPagamento");
        }

        [WebMethod]
        [SoapDocumentMethod(A + "AlterarDataLiberacaoPagamento", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public AlterarDataLiberacaoPagamentoResponse AlterarDataLiberacaoPagamento([XmlElement(Namespace = Ns.Objetos)] AlterarDataLiberacaoPagamentoRequest EditarPagamentoRequest)
        {
            return NaoAtendida<AlterarDataLiberacaoPagamentoResponse>(EditarPagamentoRequest, "AlterarDataLiberacaoPagamento");
        }

        [WebMethod]
        [SoapDocumentMethod(A + "ObterOperacaoTransporteParaImpressao", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public ObterOperacaoTransporteParaImpressaoResponse ObterOperacaoTransporteParaImpressao([XmlElement(Namespace = Ns.Objetos)] ObterOperacaoTransporteParaImpressaoRequest ObterOperacaoTransporteParaImpressaoRequest)
        {
            return NaoAtendida<ObterOperacaoTransporteParaImpressaoResponse>(ObterOperacaoTransporteParaImpressaoRequest, "ObterOperacaoTransporteParaImpressao");
        }

        [WebMethod]
        [SoapDocumentMethod(A + "ConsultarDownloadDocumento", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public ConsultarDownloadDocumentoResponse ConsultarDownloadDocumento([XmlElement(Namespace = Ns.Objetos)] ConsultarDownloadDocumentoRequest ConsultarDownloadDocumentoRequest)
        {
            return NaoAtendida<ConsultarDownloadDocumentoResponse>(ConsultarDownloadDocumentoRequest, "ConsultarDownloadDocumento");
        }

        [WebMethod]
        [SoapDocumentMethod(A + "DownloadDocumento", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public DownloadDocumentoResponse DownloadDocumento([XmlElement(Namespace = Ns.Objetos)] DownloadDocumentoRequest DownloadDocumentoRequest)
        {
            return NaoAtendida<DownloadDocumentoResponse>(DownloadDocumentoRequest, "DownloadDocumento");
        }

        [WebMethod]
        [SoapDocumentMethod(A + "ObterOperacoesTransporteAgrupadasPdf", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        public ObterOperacoesTransporteAgrupadasPdfResponse ObterOperacoesTransporteAgrupadasPdf([XmlElement(Namespace = Ns.Objetos)] ObterOperacoesTransporteAgrupadasPdfRequest ObterOperacoesTransporteAgrupadasPdfRequest)
        {
            return NaoAtendida<ObterOperacoesTransporteAgrupadasPdfResponse>(ObterOperacoesTransporteAgrupadasPdfRequest, "ObterOperacoesTransporteAgrupadasPdf");
        }

        [WebMethod]
        [SoapDocumentMethod(A + "ObterOperacaoTransporte", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public ObterOperacaoTransporteResponse ObterOperacaoTransporte([XmlElement(Namespace = Ns.Objetos)] ObterOperacaoTransporteRequest ObterOperacaoTransporteRequest)
        {
            return NaoAtendida<ObterOperacaoTransporteResponse>(ObterOperacaoTransporteRequest, "ObterOperacaoTransporte");
        }

        [WebMethod]
        [SoapDocumentMethod(A + "AbonarQuebraDeFrete", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public AbonarQuebraDeFreteResponse AbonarQuebraDeFrete([XmlElement(Namespace = Ns.Objetos, IsNullable = true)] AbonarQuebraDeFreteRequest AbonarQuebraDeFreteRequest)
        {
            return NaoAtendida<AbonarQuebraDeFreteResponse>(AbonarQuebraDeFreteRequest, "AbonarQuebraDeFrete");
        }

        [WebMethod]
        [SoapDocumentMethod(A + "RegistrarQuantidadeDaMercadoriaNoDesembarque", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public RegistrarQuantidadeDaMercadoriaNoDesembarqueResponse RegistrarQuantidadeDaMercadoriaNoDesembarque([XmlElement(Namespace = Ns.Objetos)] RegistrarQuantidadeDaMercadoriaNoDesembarqueRequest RegistrarQuantidadeDaMercadoriaNoDesembarqueRequest)
        {
            return NaoAtendida<RegistrarQuantidadeDaMercadoriaNoDesembarqueResponse>(RegistrarQuantidadeDaMercadoriaNoDesembarqueRequest, "RegistrarQuantidadeDaMercadoriaNoDesembarque");
        }

        [WebMethod]
        [SoapDocumentMethod(A + "RegistrarPagamento", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public RegistrarPagamentoResponse RegistrarPagamento([XmlElement(Namespace = Ns.Objetos)] RegistrarPagamentoRequest RegistrarPagamentoRequest)
        {
            return NaoAtendida<RegistrarPagamentoResponse>(RegistrarPagamentoRequest, "RegistrarPagamento");
        }

        [WebMethod]
        [SoapDocumentMethod(A + "RegistrarPagamentoQuitacao", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public RegistrarPagamentoQuitacaoResponse RegistrarPagamentoQuitacao([XmlElement(Namespace = Ns.Objetos)] RegistrarPagamentoQuitacaoRequest RegistrarPagamentoQuitacaoRequest)
        {
            return NaoAtendida<RegistrarPagamentoQuitacaoResponse>(RegistrarPagamentoQuitacaoRequest, "RegistrarPagamentoQuitacao");
        }

        [WebMethod]
        [SoapDocumentMethod(A + "AlterarEntregaDocumentacao", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public AlterarEntregaDocumentacaoResponse AlterarEntregaDocumentacao([XmlElement(Namespace = Ns.Objetos)] AlterarEntregaDocumentacaoRequest AlterarEntregaDocumentacaoRequest)
        {
            return NaoAtendida<AlterarEntregaDocumentacaoResponse>(AlterarEntregaDocumentacaoRequest, "AlterarEntregaDocumentacao");
        }

        [WebMethod]
        [SoapDocumentMethod(A + "AdicionarValeFrete", RequestNamespace = Ns.Servico, ResponseNamespace = Ns.Servico, Use = Literal, ParameterStyle = Wrapped)]
        [return: XmlElement(Namespace = Ns.Objetos, IsNullable = true)]
        public AdicionarValeFreteResponse AdicionarValeFrete([XmlElement(Namespace = Ns.Objetos)] AdicionarValeFreteRequest AdicionarValeFreteRequest)
        {
            return NaoAtendida<AdicionarValeFreteResponse>(AdicionarValeFreteRequest, "AdicionarValeFrete");
        }
    }
}
