/*
 * Converts a stored freight payment contract (PEF) into request objects for the eFrete web service
 * and sends a payment-add operation. AdicionarPagamento loads the contract, loads the
 * configuration, logs in, builds the request through GerarXmlAdicionarPagamento, calls PefService,
 * processes the response, then saves the exchanged files to disk and to the database. The other
 * private methods each build one part of an eFrete operation from the same PEF record: driver,
 * payments, bank details, service taker and address, vehicles, trip, trip values and invoices.
 * They share the partial class's connection, token, integrator hash, proxy and Configuracao
 * fields.
 */
namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Helpers;
    using OpenAccess;
    using Types;
    using Types.PEF;
    using Types.PEF.Enums;
    using Util;
    using Util.Structs;
    using WS.PEF.efrete;
    using NotaFiscal = WS.PEF.efrete.NotaFiscal;
    using Veiculo = WS.PEF.efrete.Veiculo;
    using Convert = System.Convert;
    using Enumerable = System.Linq.Enumerable;

    public partial class EFrete : BaseObject
    {
        /// <summary>
        /// Builds the driver block from three sources: CpfOuCnpj from the driver code, CNH from the
        /// registration record looked up by that code, and the mobile phone from the PEF. Each
        /// problem becomes an exception with a Portuguese message, so no partly filled driver is
        /// returned.
        /// </summary>
        private Motorista Motorista(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            var retorno = new Motorista();

            // The registration record is looked up by the same driver code that becomes CpfOuCnpj
            // on the next line. Its licence number feeds CNH below.
            var cad = new BLL.Cadastro_Continua(pelvivioConnection).Select(pef.Motorista.Codigo);

            // A conversion failure here is not wrapped in a friendly message, unlike the licence
            // and phone conversions below.
            retorno.CpfOuCnpj = Convert.ToInt64(pef.Motorista.Codigo);

            try
            {
                // Any conversion error, such as non-digit characters or a value beyond the Int64
                // range, is replaced by the single invalid-licence message.
                retorno.CNH = Convert.ToInt64(cad.NumeroRegistroCarteiraHabilitacao);
            }
            catch (Exception)
            {
                throw new Exception("Carteira de habilitação do Motorista está em um formato inválido.");
            }

            var telefone = new Telefone();
            // The phone is checked twice, once on the raw input and again at 49 after non-digits
            // are stripped. A value like "( )" passes this check but fails the second one.
            if(string.IsNullOrEmpty(pef.Motorista.DddCelular))
                throw new Exception("Motorista não possui DDD do celular informado.");
            if (string.IsNullOrEmpty(pef.Motorista.CelularSemDdd))
                throw new Exception("Motorista não possui celular informado.");

            // The pattern matches any non-digit, so "(11)" becomes "11" and "98765-4321" becomes
            // "987654321".
            System.Text.RegularExpressions.Regex REGEX = new System.Text.RegularExpressions.Regex("[^\\d]");
            var dddCelular = REGEX.Replace(pef.Motorista.DddCelular, "");
            var celular = REGEX.Replace(pef.Motorista.CelularSemDdd, "");

            if (string.IsNullOrEmpty(dddCelular))
                throw new Exception("Motorista não possui DDD do celular informado.");
            if (string.IsNullOrEmpty(celular))
                throw new Exception("Motorista não possui celular informado.");

            // Both parts become Int32, whose maximum is 2147483647. A nine-digit mobile such as
            // 987654321 fits, but any eleven-digit string overflows and gets the invalid-format
            // message.
            try {
                telefone.DDD = Convert.ToInt32(dddCelular);
                telefone.Numero = Convert.ToInt32(celular);
            }
            catch (Exception){
                throw new Exception("Telefone do Motorista está em um formato inválido.");
            }

            retorno.Celular = telefone;

            return retorno;
        }

        /// <summary>
        /// Produces one Pagamento per installment. The list is created lazily on the first
        /// installment, so a PEF with no installments returns null rather than an empty list.
        /// </summary>
        private List<Pagamento> Pagamentos(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            List<Pagamento> retorno = null;

            foreach (var parcela in pef.Parcelas)
            {
                if (retorno == null)
                    retorno = new List<Pagamento>();

                var pagamento = new Pagamento();

                //INFORMACOES DO PAGAMENTO
                pagamento.IdPagamentoCliente = parcela.IDParcelaPEF.ToString();
                // The release date sent for each payment is the installment's due date.
                pagamento.DataDeLiberacao = parcela.DtVencimento;
                pagamento.Valor = parcela.Valor;

                // A free-emission flag equal to 1 selects bank transfer, and any other value
                // selects eFRETE. Viagens applies the same rule at 237, and the choice decides at
                // 110 whether bank details are attached.
                if (pef.EfreteEmissaoGratuita == 1)
                    pagamento.TipoPagamento = TipoPagamento.TransferenciaBancaria;
                else
                    pagamento.TipoPagamento = TipoPagamento.eFRETE; 

                //DEFINICAO DA CATEGORIA DO PAGAMENTO
                switch (parcela.TipoCalculo)
                {
                    // A TipoCalculo not listed in this switch leaves Categoria at its default
                    // value. Two of the listed types map to SemCategoria, and DescontoPorEspecie
                    // maps to Adiantamento.
                    case Types.Enums.TipoCalculo.QuitarPorEspecie:
                        pagamento.Categoria = CategoriaPagamento.Quitacao;
                        break;
                    case Types.Enums.TipoCalculo.AdiantamentoPorCiotSaldoBalanca:
                        pagamento.Categoria = CategoriaPagamento.SemCategoria;
                        break;
                    case Types.Enums.TipoCalculo.DescontoPorEspecie:
                        pagamento.Categoria = CategoriaPagamento.Adiantamento;
                        break;
                    case Types.Enums.TipoCalculo.AdiantarPorEspecie:
                        pagamento.Categoria = CategoriaPagamento.SemCategoria;
                        break;
                }

                // Every installment carries the key of the first manifesto, so all payments share
                // one Documento string, and the method expects at least one manifesto. For
                // example, Grupo 1, Empresa 2, Filial 3, Unidade 4, DiferenciadorNumero 0, Serie 1
                // and NumeroSequencia 55 give "1-2-3-4-0-1-55".
                var documentoPrimario = Enumerable.FirstOrDefault(pef.Manifestos);
                pagamento.Documento = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", documentoPrimario.Grupo, documentoPrimario.Empresa,
                                                    documentoPrimario.Filial, documentoPrimario.Unidade, documentoPrimario.DiferenciadorNumero,
                                                    documentoPrimario.Serie, documentoPrimario.NumeroSequencia);

                if (pagamento.TipoPagamento == TipoPagamento.TransferenciaBancaria)
                    pagamento.InformacoesBancarias = informacoesbancarias(parcela);

                retorno.Add(pagamento);
            }
            return retorno;
        }

        /// <summary>
        /// Branch and account are each written as number and check digit when a digit is present.
        /// For example, AgenciaSemDigito "1234" with DigitoAgencia "5" gives "1234-5". Without a
        /// digit, the full stored Agencia or Conta value is used.
        /// </summary>
        private InformacoesBancarias informacoesbancarias(Parcela parcela)
        {
            var retorno = new InformacoesBancarias();
            // The bank code is sent as the string form of the stored value, with no padding.
            retorno.InstituicaoBancaria = parcela.InformacoesPagto.Banco.ToString();

            if (!string.IsNullOrEmpty(parcela.InformacoesPagto.DigitoAgencia))
                retorno.Agencia = string.Format("{0}-{1}", parcela.InformacoesPagto.AgenciaSemDigito, parcela.InformacoesPagto.DigitoAgencia);
            else
                retorno.Agencia = parcela.InformacoesPagto.Agencia;

            if (!string.IsNullOrEmpty(parcela.InformacoesPagto.DigitoConta))
                retorno.Conta = string.Format("{0}-{1}", parcela.InformacoesPagto.ContaSemDigito, parcela.InformacoesPagto.DigitoConta);
            else
                retorno.Conta = parcela.InformacoesPagto.Conta;

            return retorno;
        }

        private Subcontratante Subcontratante(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            var retorno = new Subcontratante();

            return null;
        }

        /// <summary>
        /// The document number always comes from the contracting branch's CNPJ, not from the
        /// contratante. Name, e-mail and address are added only when the contratante has a code, so
        /// otherwise only the CNPJ is sent.
        /// </summary>
        private DrateVio.Virtual.Services.WS.PEF.efrete.TomadorServico TomadorServico(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            var retorno = new TomadorServico();
            retorno.CpfOuCnpj = Convert.ToInt64(pef.CnpjFilialContratante);

            if (!string.IsNullOrEmpty(pef.Contratante.Codigo))
            {
                retorno.NomeOuRazaoSocial = pef.Contratante.RazaoSocial;

                if (!string.IsNullOrEmpty(pef.Contratante.Email))
                    retorno.EMail = pef.Contratante.Email;

                retorno.Endereco = EnderecoTomadorServico(pef);
                // No phone numbers are sent for the service taker.
                retorno.Telefones = null;
            }

            return retorno;
        }

        /// <summary>
        /// Builds the service taker's address from the contratante. A missing street number becomes
        /// "S/N", while a missing CEP or a city with no IBGE code aborts with an exception.
        /// </summary>
        private Endereco EnderecoTomadorServico(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            var retorno = new Endereco();
            retorno.Bairro = pef.Contratante.Bairro;
            retorno.Rua = pef.Contratante.Endereco;

            if (!pef.Contratante.Numero.HasValue)
                retorno.Numero = "S/N";
            else
                retorno.Numero = pef.Contratante.Numero.ToString();

            // A missing CEP stops the whole operation with an exception.
            if (!pef.Contratante.Cep.HasValue)
                throw new Exception("Não foi possível determinar o CEP do tomador de serviço.");
            else
                retorno.CEP = string.Format(pef.Contratante.Cep.ToString().LPad(8, '0'), "{0:0000-000");

            // The city is resolved from the contratante's country, state and city fields. Its IBGE
            // code becomes the municipality code and must be present.
            var cidade = new BLL.Cidade_Parametro(pelvivioConnection).Select(pef.Contratante.Pais, pef.Contratante.Uf, pef.Contratante.Cidade);
            if (!cidade.CodigoIBGE.HasValue)
                throw new Exception("Não foi possível determinar o código do IBGE do município do tomador de serviço.");
            else
                retorno.CodigoMunicipio = cidade.CodigoIBGE.Value;

            return retorno;
        }

        /// <summary>
        /// Returns null when there is no tractor plate, and trailer plates are ignored in that
        /// case. Otherwise the tractor comes first and the filled trailer slots follow in order,
        /// skipping empty ones. For example, trailers 1 and 3 filled give [tractor, carreta1,
        /// carreta3].
        /// </summary>
        private List<Veiculo> Veiculos(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            List<Veiculo> retorno = null;

            if (!string.IsNullOrEmpty(pef.PlacaVeiculo))
            {
                retorno = new List<Veiculo>();

                Veiculo veiculoTracao = new Veiculo();
                veiculoTracao.Placa = pef.PlacaVeiculo;
                retorno.Add(veiculoTracao);

                if (!string.IsNullOrEmpty(pef.PlacaCarreta1))
                {
                    var carreta = new Veiculo();
                    carreta.Placa = pef.PlacaCarreta1;
                    retorno.Add(carreta);
                }

                if (!string.IsNullOrEmpty(pef.PlacaCarreta2))
                {
                    var carreta = new Veiculo();
                    carreta.Placa = pef.PlacaCarreta2;
                    retorno.Add(carreta);
                }

                if (!string.IsNullOrEmpty(pef.PlacaCarreta3))
                {
                    var carreta = new Veiculo();
                    carreta.Placa = pef.PlacaCarreta3;
                    retorno.Add(carreta);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Always returns a list with exactly one trip, keyed by the first manifesto in the same
        /// format that Pagamentos uses for Documento.
        /// </summary>
        private List<Viagem> Viagens(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            Viagem retorno = new Viagem();
            var documentoPrimario = Enumerable.FirstOrDefault(pef.Manifestos);
            retorno.DocumentoViagem = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", documentoPrimario.Grupo, documentoPrimario.Empresa, documentoPrimario.Filial, documentoPrimario.Unidade, documentoPrimario.DiferenciadorNumero, documentoPrimario.Serie, documentoPrimario.NumeroSequencia);

            // Origin and destination municipality codes are set only when the address has an IBGE
            // code. Otherwise they keep their default value.
            if (pef.EnderecoOrigem.CodigoIbgeCidade.HasValue)
                retorno.CodigoMunicipioOrigem = pef.EnderecoOrigem.CodigoIbgeCidade.Value;
            if (pef.EnderecoDestino.CodigoIbgeCidade.HasValue)
                retorno.CodigoMunicipioDestino = pef.EnderecoDestino.CodigoIbgeCidade.Value;

            retorno.Valores = ViagemValores(pef);

            if (pef.EfreteEmissaoGratuita == 1)
                retorno.TipoPagamento = TipoPagamento.TransferenciaBancaria;
            else
                retorno.TipoPagamento = TipoPagamento.eFRETE;

            // NotasFiscais returns null when no document has invoices. In that case the trip's
            // invoice array stays unset.
            var notasfiscais = NotasFiscais(pef);
            if (notasfiscais != null)
                retorno.NotasFiscais = notasfiscais.ToArray();

            return new List<Viagem> { retorno };
        }

        /// <summary>
        /// Sums the trip totals. TotalOperacao is freight plus INSS, IRRF and SEST/SENAT, plus
        /// credit items minus debit items. For example, 1000+0+15+25 = 1040, and with credits of
        /// 100 and debits of 40 the total is 1100. TotalViagem counts only DescontoPorEspecie and
        /// QuitarPorEspecie installments, such as 700 + 300 = 1000, and leaves out the other
        /// calculation types.
        /// </summary>
        private ViagemValores ViagemValores(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            var retorno = new ViagemValores();
            retorno.TotalOperacao = pef.ValorTotalFrete + pef.ValorTotalINSS + pef.ValorTotalIRRF + pef.ValorTotalSestSenat;

            decimal creditos = pef.FreteItem.Where(i => i.Tipo == (int)TipoFreteItem.Credito).Sum(i => i.Valor);
            decimal debitos = pef.FreteItem.Where(i => i.Tipo == (int)TipoFreteItem.Debito).Sum(i => i.Valor);
            retorno.TotalOperacao += (creditos - debitos);

            retorno.TotalDeAdiantamento = pef.Parcelas.Where(x => x.TipoCalculo == Types.Enums.TipoCalculo.DescontoPorEspecie).Sum(x => x.Valor);
            retorno.TotalDeQuitacao = pef.Parcelas.Where(x => x.TipoCalculo == Types.Enums.TipoCalculo.QuitarPorEspecie).Sum(x => x.Valor);
            retorno.TotalViagem = retorno.TotalDeAdiantamento + retorno.TotalDeQuitacao;
            // A zero or negative toll total is sent as 0.
            if (pef.ValorTotalPedagio > 0)
                retorno.Pedagio = pef.ValorTotalPedagio;
            else
                retorno.Pedagio = 0;
            // Fuel, other credits, insurance and other debits are always sent as zero, with null
            // justifications.
            retorno.Combustivel = 0;
            retorno.OutrosCreditos = 0; retorno.JustificativaOutrosCreditos = null;
            retorno.Seguro = 0;
            retorno.OutrosDebitos = 0; retorno.JustificativaOutrosDebitos = null;

            return retorno;
        }

        /// <summary>
        /// Flattens the invoices of every document, in document order, into one list. The list is
        /// created only when the first invoice is found, so it is null if there are none.
        /// </summary>
        private List<NotaFiscal> NotasFiscais(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            List<NotaFiscal> retorno = null;
            try
            {
                foreach (DrateVio.Virtual.Types.PEF.Documento doc in pef.Documentos)
                {
                    foreach (DrateVio.Virtual.Types.PEF.NotaFiscal notafiscal in doc.NotasFiscais)
                    {
                        NotaFiscal nf = new NotaFiscal();

                        //INFORMACOES DA NOTA FISCAL
                        nf.Numero = notafiscal.NumeroNotaFiscal.ToString();
                        nf.Serie = notafiscal.SerieNotaFiscal;
                        nf.Data = notafiscal.DtEmissaoNotaFiscal;
                        nf.ValorTotal = notafiscal.ValorTotal;
                        nf.ValorDaMercadoriaPorUnidade = notafiscal.ValorMercadoriaPorUnidade;
                        nf.QuantidadeDaMercadoriaNoEmbarque = notafiscal.QuantidadeMercadoriaEmbarque;
                        // An empty code leaves the NCM field unset. A code with non-digits throws,
                        // which stops the trip in the same way.
                        if (!string.IsNullOrEmpty(notafiscal.CodigoOmaNaturezaMercadoria))
                            nf.CodigoNCMNaturezaCarga = Convert.ToInt32(notafiscal.CodigoOmaNaturezaMercadoria);

                        // Unknown unit codes become Indefinido instead of throwing, unlike the
                        // calculation type below.
                        switch (notafiscal.UnidadeMedidaMercadoria)
                        {
                            case 1:
                                nf.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria.Tonelada;
                                break;
                            case 2:
                                nf.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria.Kg;
                                break;
                            default:
                                nf.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria.Indefinido;
                                break;
                        }

                        switch (notafiscal.TipoCalculo)
                        {
                            case 1:
                                nf.TipoDeCalculo = ViagemTipoDeCalculo.SemQuebra;
                                break;
                            case 2:
                                nf.TipoDeCalculo = ViagemTipoDeCalculo.QuebraSomenteUltrapassado;
                                break;
                            case 3:
                                nf.TipoDeCalculo = ViagemTipoDeCalculo.QuebraIntegral;
                                break;
                            default:
                                // Only types 1 to 3 are mapped. Any other value throws, and the
                                // trip is not sent.
                                throw new NotImplementedException(string.Format("Tipo de Calculo {0} não está implementado. ", notafiscal.TipoCalculo));
                        }

                        // The tolerance is always the fixed value returned by the helper.
                        nf.ToleranciaDePerdaDeMercadoria = toleranciadeperdademercadoria(notafiscal);

                        if (retorno == null)
                            retorno = new List<NotaFiscal>();
                        retorno.Add(nf);
                    }
                }
            }
            catch (Exception)
            {
                // Any error, including the NotImplementedException for an unknown calculation
                // type, goes to the caller, which reports it instead of sending the trip.
                throw;
            }
            return retorno;
        }

        /// <summary>
        /// Método responsável por montar a tolerancia de perda da mercadoria, que por sua vez é 
        /// usado para verificar possíveis quebras/sobras da mercadoria.
        /// </summary>
        /// <returns>Informações da tolerancia da mercadoria</returns>
        private ToleranciaDePerdaDeMercadoria toleranciadeperdademercadoria(DrateVio.Virtual.Types.PEF.NotaFiscal notafiscal)
        {
            // The invoice argument is not read, so every invoice gets tolerance type Nenhum with
            // value 0.
            return new ToleranciaDePerdaDeMercadoria
            {
                Tipo = TipoToleranciaDePerdaDeMercadoria.Nenhum,
                Valor = 0
            };
        }

        /// <summary>
        /// Runs the payment-add exchange and reports the outcome in RetornoWSDrateVio. Errors after
        /// loading are caught and become EnviadoComErro with CodigoSituacaoDrateVio 1 and the error
        /// text. The load at 359 sits outside the try block, so its failures reach the caller.
        /// </summary>
        public RetornoWSDrateVio AdicionarPagamento(long pSequenciaPEF)
        {
            DrateVio.Virtual.Types.PEF.PEF pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);
            DrateVio.Virtual.Types.PEF.RetornoWSDrateVio retornoWSDrateVio = new DrateVio.Virtual.Types.PEF.RetornoWSDrateVio(true);
            retornoWSDrateVio.GrupoPEF = pef.Grupo;
            retornoWSDrateVio.EmpresaPEF = pef.Empresa;
            retornoWSDrateVio.SequenciaPEF = pef.SequenciaPEF;

            try
            {
                //obtem as configuracoes de acesso à administradora deste manifesto
                CarregarConfiguracao(pef);

                //login
                Login(pef.SequenciaPEF, (int)pef.Administradora);

                //gera o xml da requisição
                AdicionarPagamentoRequest request = this.GerarXmlAdicionarPagamento(pef);

                //envia o arquivo
                using (PefService ws = new PefService())
                {
                    //implementa o certificado que deve ser usado para autenticar
                    if (string.IsNullOrEmpty(efretetoken))
                        ws.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));

                    //implementa o proxysettings
                    ws.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);

                    //obtem a url do serviço web
                    ws.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, DrateVio.Virtual.Types.PEF.Enums.Adiministradora.EFrete, Configuracao.AmbienteEmissao, DrateVio.Virtual.Types.PEF.Enums.Operacao.AdicionarPagamento);
                    // The URL actually used for this call is kept in Configuracao along with the
                    // other settings.
                    Configuracao.UrlWebService = ws.Url;

                    //envia o xml
                    AdicionarPagamentoResponse response = ws.AdicionarPagamento(request);

                    //processa o retorno
                    Types.PEF.RetornoWSAdministradora retornoWSAdministradora = this.ProcessarRetornoAdicionarPagamento(request, response);

                    //grava o arquivo de retorno
                    SaveXml("AdicionarPagamento", pSequenciaPEF.ToString(), retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno);

                    //grava o arquivo de retorno no banco de dados
                    try
                    {
                        // The exchange is stored in the database only when a response file exists.
                        // The disk copy above is written in either case.
                        if (retornoWSAdministradora.ArquivoRetorno != null)
                            DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pef.Grupo, pef.Empresa, (long)pef.SequenciaPEF, retornoWSAdministradora.AdministradoraPEF, TipoProcessamento.AdicionarPagamento, retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno, true);
                    }
                    catch { }

                    //mensagens de retorno
                    retornoWSAdministradora.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);

                    // Before this point the administrator's messages are appended to
                    // MensagemCompleta with no separator, so "A" and "B" give "AB". The send
                    // status depends only on response.Sucesso.
                    if (response.Sucesso)
                        retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.EnviadoSucesso;
                    else
                        retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.EnviadoComErro;
                }

            }
            catch (Exception err)
            {
                // The error message replaces MensagemCompleta, dropping any messages appended
                // before the failure.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.EnviadoComErro;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = err.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                // This waits for console input only when running interactively.
                if (Environment.UserInteractive)
                    Console.Read();
                // The message and the stack trace are logged as two separate error lines.
                pelvivioConnection.WriteLineLog(err.Message, TipoMensagemLog.Error);
                pelvivioConnection.WriteLineLog(err.StackTrace, TipoMensagemLog.Error);
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the request with version 2 and the integrator hash. The token is included only
        /// when one is configured, which mirrors the certificate being attached only when there is
        /// no token. The operation is identified by the contract's CIOT number, and the payments
        /// array stays unset when the payment builder returns null.
        /// </summary>
        private AdicionarPagamentoRequest GerarXmlAdicionarPagamento(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            AdicionarPagamentoRequest request = new AdicionarPagamentoRequest();
            if (!string.IsNullOrEmpty(efretetoken))
                request.Token = efretetoken;

            request.Integrador = efreteHash;
            request.Versao = 2;
            request.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;

            var lPagamentos = Pagamentos3(pef);
            if (lPagamentos != null)
                request.Pagamentos = lPagamentos.ToArray();

            return request;
        }
    }
}
