/*
 * Sends an aggregated freight contract's manifests to the e-Frete service as additional trips and
 * turns the reply into a status object. AdicionarViagem loads the contract, stops early for
 * non-aggregated ones, then loads configuration and logs in. GerarXmlAdicionarViagem then builds
 * the request through Viagens2, which calls ViagemValores2 and NotasFiscais2 for each manifest,
 * and NotasFiscais2 calls ToleranciaDePerdaDeMercadoria1 for each note. The reply is processed by
 * ProcessarRetornoAdicionarViagem, stored and saved as XML. Pagamentos3 and
 * ProcessarRetornoAdicionarPagamento do the same mapping work for payment installments. The
 * methods share the partial class's connection, token, hash, proxy and Configuracao, whose
 * UrlWebService is set just before each reply is processed.
 */
#region Referências

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.BLL.PEF.Administradoras;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.efrete;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Util.Helpers;
using TipoCalculo = DrateVio.Virtual.Types.Enums.TipoCalculo;

#endregion

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class EFrete : BaseObject
    {

        #region Métodos privados
        /// <summary>
        /// Maps each installment (Parcela) of the contract to one Pagamento3. The list is created
        /// lazily inside the loop, so a contract with no installments returns null rather than an
        /// empty list.
        /// </summary>
        private List<Pagamento3> Pagamentos3(Types.PEF.PEF pef)
        {
            List<Pagamento3> pagamento = null;

            //pagamento3
            foreach (Types.PEF.Parcela parc in pef.Parcelas)
            {
                if (pagamento == null)
                { pagamento = new List<Pagamento3>(); };

                Pagamento3 pag = new Pagamento3();
                pag.IdPagamentoCliente = parc.IDParcelaPEF.ToString();
                pag.DataDeLiberacao = parc.DtVencimento;
                pag.Valor = parc.Valor;
                // EfreteEmissaoGratuita equal to 1 selects bank transfer; any other value selects
                // the eFRETE payment type. Viagens2 applies the same rule to trips.
                if (pef.EfreteEmissaoGratuita == 1)
                {
                    pag.TipoPagamento = TipoPagamento.TransferenciaBancaria;
                }
                else { pag.TipoPagamento = TipoPagamento.eFRETE; }

                // Aggregated contracts send every installment without a category. Otherwise the
                // category follows the installment's calculation type, and a type not listed in
                // the switch leaves Categoria at its default.
                if (pef.Agregado)
                {
                    pag.Categoria = CategoriaPagamento.SemCategoria;
                }
                else
                {
                    switch (parc.TipoCalculo)
                    {
                        case TipoCalculo.Quitacao:
                            pag.Categoria = CategoriaPagamento.Quitacao;
                            break;

                        case TipoCalculo.Ajuda:
                            pag.Categoria = CategoriaPagamento.SemCategoria;
                            break;

                        case TipoCalculo.Adiantamento:
                            pag.Categoria = CategoriaPagamento.Adiantamento;
                            break;

                        case TipoCalculo.Abastecimento:
                            pag.Categoria = CategoriaPagamento.SemCategoria;
                            break;
                    }
                }

                //Busca o manifesto de numero mais baixo
                int nManifesto = pef.Manifestos.Min(x => x.NumeroSequencia);
                // Every payment points at the same manifest, the one with the lowest
                // NumeroSequencia. Min throws InvalidOperationException when Manifestos is empty.
                Types.DUV manif = pef.Manifestos.Where(x => x.NumeroSequencia == nManifesto).FirstOrDefault();

                    // The document key joins seven manifest fields with dashes. For example, Grupo
                    // 1, Empresa 2, Filial 3, Unidade 4, DiferenciadorNumero 0, Serie A and number
                    // 15 give "1-2-3-4-0-A-15". This is the same format that Viagens2 uses for
                    // DocumentoViagem.
                    pag.Documento = String.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", manif.Grupo, manif.Empresa, manif.Filial, manif.Unidade, manif.DiferenciadorNumero, manif.Serie,
                                                   manif.NumeroSequencia);
                #region Dados Bancarios
                // Bank details are filled only for bank-transfer payments, so eFRETE payments
                // carry none.
                if (pag.TipoPagamento == TipoPagamento.TransferenciaBancaria)
                {
                    pag.InformacoesBancarias = this.informacoesbancarias(parc);
                }
                #endregion

                pagamento.Add(pag);
            }

            return pagamento;
        }
        /// <summary>
        /// Wraps the add-payment reply as a single message. Success maps to Sucesso, and anything
        /// else maps to ErroDeIntegracao. The description is always taken from the reply's
        /// Excecao.Mensagem.
        /// </summary>
        private DrateVio.Virtual.Types.PEF.RetornoWSAdministradora ProcessarRetornoAdicionarPagamento(AdicionarPagamentoRequest envio, AdicionarPagamentoResponse retorno)
        {
            Virtual.Types.PEF.RetornoWSAdministradora RetornoWSAdministradora = new Virtual.Types.PEF.RetornoWSAdministradora(Virtual.Types.PEF.Enums.Adiministradora.EFrete);


            Virtual.Types.PEF.MensagemRetorno MensagemRetorno = new Virtual.Types.PEF.MensagemRetorno();

            MensagemRetorno.Descricao = retorno.Excecao.Mensagem;

            if (retorno.Sucesso)
            {
                MensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso;

            }
            else
            {
                MensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.ErroDeIntegracao;
            }

            RetornoWSAdministradora.Mensagens.Add(MensagemRetorno);


            // Holds the certificate serial and the current service URL, and the same array is
            // passed to Serialize for both the request and the reply.
            string[] CamposRestritos = { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital, "URL Web Service: " + this.Configuracao.UrlWebService };

            RetornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(envio, CamposRestritos);
            RetornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(retorno, CamposRestritos);
            RetornoWSAdministradora.TagRetorno = null;

            return RetornoWSAdministradora;
        }
        #endregion

        /// <summary>
        /// Same mapping as ProcessarRetornoAdicionarPagamento, applied to the add-trip request and
        /// reply. Exactly one message is added, and it carries the reply's Excecao.Mensagem text
        /// and a type chosen by Sucesso.
        /// </summary>
        private DrateVio.Virtual.Types.PEF.RetornoWSAdministradora ProcessarRetornoAdicionarViagem(AdicionarViagemRequest envio, AdicionarViagemResponse retorno)
        {
            Virtual.Types.PEF.RetornoWSAdministradora RetornoWSAdministradora = new Virtual.Types.PEF.RetornoWSAdministradora(Virtual.Types.PEF.Enums.Adiministradora.EFrete);


            Virtual.Types.PEF.MensagemRetorno MensagemRetorno = new Virtual.Types.PEF.MensagemRetorno();

            MensagemRetorno.Descricao = retorno.Excecao.Mensagem;

            if (retorno.Sucesso)
            {
                MensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso;

            }
            else
            {
                MensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.ErroDeIntegracao;
            }

            RetornoWSAdministradora.Mensagens.Add(MensagemRetorno);


            // Configuracao.UrlWebService must already be set here; AdicionarViagem assigns it from
            // the service URL before calling this method.
            string[] CamposRestritos = { "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital, "URL Web Service: " + this.Configuracao.UrlWebService };

            RetornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(envio, CamposRestritos);
            RetornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(retorno, CamposRestritos);
            RetornoWSAdministradora.TagRetorno = null;

            return RetornoWSAdministradora;
        }
        #region Métodos privados

        /// <summary>
        /// Adicionar Viagem
        /// </summary>
        /// <param name="pSequenciaPEF"></param>
        /// <returns>Retorna o objeto <see cref="Types.PEF.RetornoWSDrateVio"/>.</returns>
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio AdicionarViagem(long pSequenciaPEF)
        {
            // Loading runs outside the try block, so an exception while loading the contract
            // propagates to the caller instead of being turned into an error status.
            Types.PEF.PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);
            Types.PEF.RetornoWSDrateVio RetornoWSDrateVio = new Virtual.Types.PEF.RetornoWSDrateVio(true)
            {
                GrupoPEF = pef.Grupo,
                EmpresaPEF = pef.Empresa,
                SequenciaPEF = pef.SequenciaPEF
            };
            try
            {
                // This sets a status and message for a non-aggregated contract and returns
                // without sending.
                if (!pef.Agregado)
                {
                    RetornoWSDrateVio.SituacaoEnvio = Virtual.Types.PEF.Enums.SituacaoEnvio.Sucesso;
                    RetornoWSDrateVio.MensagemCompleta = "CIOT terceiro não possui viagens adicionais.";
                    return RetornoWSDrateVio;
                }

                // Configuration and login run before the request is built. GerarXmlAdicionarViagem
                // reads efretetoken and efreteHash at that point, and the certificate choice below
                // also depends on efretetoken.
                CarregarConfiguracao(pef);
                this.Login(pef.SequenciaPEF, (int)pef.Administradora);

                AdicionarViagemRequest envio = this.GerarXmlAdicionarViagem(pef);
                using (PefService service = new PefService())
                {
                    #region Autenticação no Web Service e Geração do Certificado Digital
                    // A client certificate is attached only when no token is present. When a token
                    // exists, GerarXmlAdicionarViagem puts it in the request instead.
                    if (String.IsNullOrEmpty(this.efretetoken))
                    {
                        service.ClientCertificates.Add(Virtual.Util.CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital));
                    }
                    #endregion
                    service.Proxy = Virtual.Util.Helpers.Network.CreateWebProxy(this.proxy);
                    service.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Types.PEF.Enums.Adiministradora.EFrete, this.Configuracao.AmbienteEmissao, Types.PEF.Enums.Operacao.Emissao);
                    // Storing the resolved URL here feeds the string array that
                    // ProcessarRetornoAdicionarViagem builds, so it must happen before that call.
                    this.Configuracao.UrlWebService = service.Url;
                    AdicionarViagemResponse retorno = service.AdicionarViagem(envio);

                    Virtual.Types.PEF.RetornoWSAdministradora RetornoWSAdministradora = this.ProcessarRetornoAdicionarViagem(envio, retorno);
                    try
                    {
                        // The exchange is recorded only when a serialized reply exists. Any
                        // exception from Gravar is discarded, so a storage failure does not change
                        // the returned status.
                        if (RetornoWSAdministradora.ArquivoRetorno != null)
                        {
                            BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF, RetornoWSAdministradora.AdministradoraPEF, Types.PEF.Enums.TipoProcessamento.AdicionarViagem, RetornoWSAdministradora.ArquivoEnvio, RetornoWSAdministradora.ArquivoRetorno, true);
                        }
                    }
                    catch
                    {



                    }
                    SaveXml("AdicionarViagem", pSequenciaPEF.ToString(), (XmlDocument)RetornoWSAdministradora.ArquivoEnvio, (XmlDocument)RetornoWSAdministradora.ArquivoRetorno);


                    // Message descriptions are appended with no separator. Because only one
                    // message is added per reply, this currently yields just the service's message
                    // text.
                    RetornoWSAdministradora.Mensagens.ForEach(x =>
                    {
                        RetornoWSDrateVio.MensagemCompleta += x.Descricao;
                    });

                    // Success here means the call completed. The e-Frete reply's own Sucesso flag
                    // only affects the message type inside RetornoWSAdministradora, not this
                    // status.
                    RetornoWSDrateVio.SituacaoEnvio = Virtual.Types.PEF.Enums.SituacaoEnvio.Sucesso;
                }
            }
            catch (Exception ex)
            {
                // Any failure inside the try block ends here with code 1 and the exception text.
                // This includes an empty manifest list, an unsupported note calculation type, a
                // non-numeric goods code or a service error.
                RetornoWSDrateVio.SituacaoEnvio = Virtual.Types.PEF.Enums.SituacaoEnvio.ErroIntegracaoUsuario;
                RetornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                RetornoWSDrateVio.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(RetornoWSDrateVio.MensagemCompleta);
                // The method pauses for a key only when running in an interactive session with
                // console input that is not redirected, so service or piped runs do not block.
                if (Environment.UserInteractive && !Console.IsInputRedirected)
                {
                    Console.Read();
                }
                this.pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return RetornoWSDrateVio;
        }

        /// <summary>
        /// Gera Xml Adicionar Viagem.
        /// </summary>
        /// <param name="pef">Objeto <see cref="Types.PEF.PEF"/>.</param>
        /// <returns>Retorna o objeto <see cref="AdicionarViagemRequest"/>.</returns>
        private AdicionarViagemRequest GerarXmlAdicionarViagem(Types.PEF.PEF pef)
        {
            // Version 2 and NaoAdicionarParcialmente false are fixed for every request.
            // CodigoIdentificacaoOperacao ties the new trips to the contract's existing CIOT
            // number at the administrator.
            AdicionarViagemRequest envio = new AdicionarViagemRequest();

            if (!String.IsNullOrEmpty(this.efretetoken))
            {
                envio.Token = this.efretetoken;
            }
            envio.Integrador = this.efreteHash;
            envio.Versao = 2;
            envio.NaoAdicionarParcialmente = false;
            envio.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;

            envio.Viagens = this.Viagens2(pef).ToArray();

            return envio;
        }

        /// <summary>
        /// Viagem2
        /// </summary>
        /// <param name="pef"></param>
        /// <returns></returns>
        private List<Viagem2> Viagens2(Types.PEF.PEF pef)
        {
            // Produces one trip per manifest, in ascending NumeroSequencia order. The smallest
            // number is computed once so that ViagemValores2 can place all monetary totals on that
            // first trip only.
            List<Viagem2> viagens = new List<Viagem2>();

            //Busca o manifesto de numero mais baixo
            int numMani = pef.Manifestos.Min(x => x.NumeroSequencia);

            //Busca os manifestos, e ordena do mais baixo para o mais alto
            foreach (Types.DUV manif in pef.Manifestos.OrderBy(x => x.NumeroSequencia))
            {
                Viagem2 viag = new Viagem2();

                viag.DocumentoViagem = String.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", manif.Grupo, manif.Empresa, manif.Filial,
                                                           manif.Unidade, manif.DiferenciadorNumero, manif.Serie,
                                                           manif.NumeroSequencia);

                // When a city has no IBGE code, the corresponding municipality field keeps its
                // default value instead of failing.
                if (pef.EnderecoOrigem.CodigoIbgeCidade.HasValue)
                {
                    viag.CodigoMunicipioOrigem = pef.EnderecoOrigem.CodigoIbgeCidade.Value;
                }

                if (pef.EnderecoDestino.CodigoIbgeCidade.HasValue)
                {
                    viag.CodigoMunicipioDestino = pef.EnderecoDestino.CodigoIbgeCidade.Value;
                }


                viag.Valores = ViagemValores2(numMani, manif, pef);

                if (pef.EfreteEmissaoGratuita == 1)
                {
                    viag.TipoPagamento = TipoPagamento.TransferenciaBancaria;
                }
                else { viag.TipoPagamento = TipoPagamento.eFRETE; }




                // NotasFiscais2 returns null when no note belongs to this manifest. In that case
                // NotasFiscais is left unassigned rather than set to an empty array.
                List<NotaFiscal2> notasFiscais = NotasFiscais2(manif, pef);
                if (notasFiscais != null) viag.NotasFiscais = notasFiscais.ToArray();

                viagens.Add(viag);
            }


            return viagens;
        }

        /// <summary>
        /// ViagemValores.
        /// </summary>
        /// <param name="pNumeroManifestoValores"></param>
        /// <param name="manif"></param>
        /// <param name="pef"></param>
        /// <returns></returns>
        private ViagemValores ViagemValores2(int pNumeroManifestoValores, Types.DUV manif, Types.PEF.PEF pef)
        {
            // Returns full contract values for the lowest-numbered manifest and zeros for every
            // other manifest, so the contract totals appear once in the request.
            ViagemValores ViagemValores = new ViagemValores();

            // Manda os valores apenas para o número de manifesto mais baixo
            if (pNumeroManifestoValores == manif.NumeroSequencia)
            {
                // TotalOperacao is freight plus INSS, IRRF and SEST/SENAT, then FreteItem entries
                // of Tipo 1 are added and those of Tipo 2 are subtracted. For example, 1000 + 50 +
                // 20 + 10 = 1080, and with 30 in Tipo 1 and 10 in Tipo 2 the total becomes 1100.
                ViagemValores.TotalOperacao = pef.ValorTotalFrete +
                                            pef.ValorTotalINSS +
                                            pef.ValorTotalIRRF +
                                            pef.ValorTotalSestSenat;

                decimal outrosCreditos = pef.FreteItem.Where(i => i.Tipo == 1).Sum(i => i.Valor);
                decimal outrosDebitos = pef.FreteItem.Where(i => i.Tipo == 2).Sum(i => i.Valor);
                ViagemValores.TotalOperacao += outrosCreditos - outrosDebitos;

                // Only Adiantamento and Quitacao installments are counted, so Ajuda and
                // Abastecimento amounts are excluded. For example, 400 in advances and 600 in
                // settlement give a TotalViagem of 1000.
                ViagemValores.TotalDeAdiantamento =
                    pef.Parcelas.Where(x => x.TipoCalculo == TipoCalculo.Adiantamento).Sum(x => x.Valor);

                ViagemValores.TotalDeQuitacao =
                    pef.Parcelas.Where(x => x.TipoCalculo == TipoCalculo.Quitacao).Sum(x => x.Valor);

                ViagemValores.TotalViagem = ViagemValores.TotalDeAdiantamento + ViagemValores.TotalDeQuitacao;


                // A toll value of zero or below is sent as 0.
                if (pef.ValorTotalPedagio > 0)
                {
                    ViagemValores.Pedagio = pef.ValorTotalPedagio;
                }
                else
                {
                    ViagemValores.Pedagio = 0;
                }
                ViagemValores.Combustivel = 0;

                // The other credits and debits already enter TotalOperacao above, so their
                // separate fields are sent as zero with no justification.
                ViagemValores.OutrosCreditos = 0;
                ViagemValores.JustificativaOutrosCreditos = null;
                ViagemValores.Seguro = 0;

                ViagemValores.OutrosDebitos = 0;
                ViagemValores.JustificativaOutrosDebitos = null;
            }
            else
            {
                // Every field is set explicitly for the non-first manifests, so these trips carry
                // no values.
                ViagemValores.TotalOperacao = 0;
                ViagemValores.TotalDeAdiantamento = 0;
                ViagemValores.TotalDeQuitacao = 0;
                ViagemValores.TotalViagem = 0;
                ViagemValores.Pedagio = 0;
                ViagemValores.Combustivel = 0;
                ViagemValores.OutrosCreditos = 0;
                ViagemValores.JustificativaOutrosCreditos = null;
                ViagemValores.Seguro = 0;
                ViagemValores.OutrosDebitos = 0;
                ViagemValores.JustificativaOutrosDebitos = null;
            }

            return ViagemValores;
        }

        /// <summary>
        /// NotaFiscal2.
        /// </summary>
        /// <param name="manif"></param>
        /// <param name="pef"></param>
        /// <returns></returns>
        private List<NotaFiscal2> NotasFiscais2(Types.DUV manif, Types.PEF.PEF pef)
        {
            // Scans every note of every document and keeps those whose composition key matches all
            // seven manifest fields and whose TipoDocumentoComposicao is 23. As in Pagamentos3,
            // the list is created only on the first match, so no match returns null.
            List<NotaFiscal2> ListNotaFiscal = null;

            foreach (Types.PEF.Documento doc in pef.Documentos)
            {
                foreach (Types.PEF.NotaFiscal nf in doc.NotasFiscais)
                {
                    if (nf.TipoDocumentoComposicao == 23 &&
                       nf.GrupoComposicao == manif.Grupo &&
                       nf.EmpresaComposicao == manif.Empresa &&
                       nf.FilialComposicao == manif.Filial &&
                       nf.UnidadeComposicao == manif.Unidade &&
                       nf.DiferenciadorNumeroComposicao == manif.DiferenciadorNumero &&
                       nf.SerieComposicao == manif.Serie &&
                       nf.NumeroComposicao == manif.NumeroSequencia)
                    {
                        NotaFiscal2 NotaFiscal = new NotaFiscal2();

                        NotaFiscal.Numero = nf.NumeroNotaFiscal.ToString();
                        NotaFiscal.Serie = nf.SerieNotaFiscal;
                        NotaFiscal.Data = nf.DtEmissaoNotaFiscal;
                        NotaFiscal.ValorTotal = nf.ValorTotal;
                        NotaFiscal.ValorDaMercadoriaPorUnidade = nf.ValorMercadoriaPorUnidade;
                        NotaFiscal.QuantidadeDaMercadoriaNoEmbarque = nf.QuantidadeMercadoriaEmbarque;
                        if (!string.IsNullOrEmpty(nf.CodigoOmaNaturezaMercadoria))
                        {
                            // A non-empty code that is not a valid integer makes Convert.ToInt32
                            // throw, which aborts the whole request.
                            NotaFiscal.CodigoNCMNaturezaCarga = Convert.ToInt32(nf.CodigoOmaNaturezaMercadoria);
                        }

                        // Codes 1 and 2 map to tonne and kilogram, and any other unit code is sent
                        // as Indefinido.
                        switch (nf.UnidadeMedidaMercadoria)
                        {
                            case 1://Tonelada
                                NotaFiscal.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria1.Tonelada;
                                break;
                            case 2://Kilo
                                NotaFiscal.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria1.Kg;
                                break;
                            default:
                                NotaFiscal.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria1.Indefinido;
                                break;
                        }

                        // Unlike the unit of measure, an unknown calculation type has no fallback.
                        // It throws, and AdicionarViagem reports that as an integration error for
                        // the whole contract.
                        switch (nf.TipoCalculo)
                        {
                            case 1://Sem Quebra
                                NotaFiscal.TipoDeCalculo = ViagemTipoDeCalculo1.SemQuebra;
                                break;
                            case 2://Quebra somente ultrapassado
                                NotaFiscal.TipoDeCalculo = ViagemTipoDeCalculo1.QuebraSomenteUltrapassado;
                                break;
                            case 3://Quebra integral
                                NotaFiscal.TipoDeCalculo = ViagemTipoDeCalculo1.QuebraIntegral;
                                break;

                            default:
                                throw new NotImplementedException($"Tipo de Calculo {nf.TipoCalculo} não está implementado. ");
                        }

                        //Tolerância de Perda de Mercadoria.Valor
                        NotaFiscal.ToleranciaDePerdaDeMercadoria = ToleranciaDePerdaDeMercadoria1(nf);

                        if (ListNotaFiscal == null)
                        {
                            ListNotaFiscal = new List<NotaFiscal2>();
                        }

                        ListNotaFiscal.Add(NotaFiscal);
                    }
                }
            }

            return ListNotaFiscal;
        }

        /// <summary>
        /// ToleranciaDePerdaDeMercadoria1.
        /// </summary>
        /// <param name="notafiscal"></param>
        /// <returns></returns>
        private ToleranciaDePerdaDeMercadoria1 ToleranciaDePerdaDeMercadoria1(Types.PEF.NotaFiscal notafiscal)
        {
            // Ignores the note's own data and always returns tolerance type Nenhum with value 0.
            ToleranciaDePerdaDeMercadoria1 ConjuntoTolerancia = new ToleranciaDePerdaDeMercadoria1();
            ConjuntoTolerancia.Tipo = TipoToleranciaDePerdaDeMercadoria1.Nenhum;
            ConjuntoTolerancia.Valor = 0;

            return ConjuntoTolerancia;
        }
        #endregion

    }
}
