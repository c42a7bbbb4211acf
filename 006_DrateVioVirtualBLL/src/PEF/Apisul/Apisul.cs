/*
 * Builds the XML requests for Apisul's PEF web service and returns them with an unsaved export
 * batch. Each public builder starts a batch with NovoLote, loads the contract (or just its CIOT or
 * the instalment), and runs checks that add one log line per missing item through Log. It then
 * fills the request object with Digitos-cleaned document numbers and, for integrated trips, the
 * payee and route, and hands it to Gerar. Gerar always serializes, so the caller gets a file even
 * when the log has messages; an empty ChildLog is the only sign the request can be sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.PEF.Apisul;
using DrateVio.Virtual.Types.PEF.Apisul.Enums;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util.Helpers;

namespace DrateVio.Virtual.BLL.PEF.Apisul
{
    /// <summary>
    /// The files of Apisul's PEF web service: each request is built from the database (the
    /// contract, its parties, vehicles and instalments), serialized as the service's XML and handed
    /// back with an export batch whose log lists what keeps it from being sent (nothing when it can
    /// be sent). The batch is not recorded: its log only carries the messages.
    /// </summary>
    public partial class Apisul : BaseBLL
    {
        public Apisul(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The declaration of the contract's transport operation (it gets the CIOT): parties,
        /// planned dates, weight and values, vehicles and, integrated, the payee and the route.
        /// </summary>
        public static Types.LoteExportacaoEdi GeraArquivo_DeclararOperacaoViagem(PelvivioConnection pConexao, out string pArquivo, int pGrupo, int pEmpresa,
                                                                                 long pSequenciaPEF, TipoViagem pTipoViagem, string pCodigoTransportadora)
        {
            Types.LoteExportacaoEdi lote = NovoLote(pGrupo, pEmpresa);
            Types.PEF.PEF pef = ContratoFrete.CarregarDadosGenericos(pConexao, pGrupo, pEmpresa, pSequenciaPEF);
            ValidarPartes(lote, pef);
            // Only the declaration requires the driver's CPF; the other requests do not send the
            // driver.
            if (string.IsNullOrEmpty(Digitos(pef.Motorista.Codigo)))
                Log(lote, "CPF do motorista não informado no Pagamento Eletrônico de Frete.");
            // Both dates are checked because the declaration below sends them with
            // GetValueOrDefault, which turns a missing date into DateTime.MinValue instead of
            // failing.
            if (!pef.DtPrevisaoSaida.HasValue || !pef.DtPrevisaoChegada.HasValue)
                Log(lote, "Datas previstas de saída e de chegada da viagem não informadas no Pagamento Eletrônico de Frete.");
            // Only an integrated trip sends a payee and a route; for other trip types both fields
            // stay null in the request.
            bool integrada = pTipoViagem == TipoViagem.Integrado;

            // The same request type is used for integrated and non-integrated trips; only
            // Favorecido and Rotas differ between them.
            DeclararOperacaoTransporteIntegrada declaracao = new DeclararOperacaoTransporteIntegrada
            {
                CodigoTransporadora = pCodigoTransportadora,
                CnpjCpfContratante = Digitos(pef.CnpjFilialContratante),
                CnpjCpfContratado = Digitos(pef.Contratado.Codigo),
                RntrcContratado = Digitos(pef.Contratado.NumeroRntrc),
                CpfMotorista = Digitos(pef.Motorista.Codigo),
                DataInicio = pef.DtPrevisaoSaida.GetValueOrDefault(),
                DataFim = pef.DtPrevisaoChegada.GetValueOrDefault(),
                PesoTotalViagem = pef.PesoTotalCarga,
                ValorFrete = pef.ValorTotalFrete,
                ValorPedagio = pef.ValorTotalPedagio,
                ValorSestSenat = pef.ValorTotalSestSenat,
                ValorIrrf = pef.ValorTotalIRRF,
                ValorInss = pef.ValorTotalINSS,
                Veiculos = Veiculos(lote, pef),
                Favorecido = integrada ? Favorecido(pef) : null,
                Rotas = integrada ? new[] { Rota(lote, pef) } : null
            };
            return Gerar(lote, declaracao, out pArquivo);
        }

        /// <summary>The closing of the declared operation (its CIOT) with the contract's final values.</summary>
        public static Types.LoteExportacaoEdi GeraArquivo_EncerrarOperacaoViagem(PelvivioConnection pConexao, out string pArquivo, int pGrupo, int pEmpresa,
                                                                                 long pSequenciaPEF, TipoViagem pTipoViagem, string pCodigoTransportadora)
        {
            Types.LoteExportacaoEdi lote = NovoLote(pGrupo, pEmpresa);
            Types.PEF.PEF pef = ContratoFrete.CarregarDadosGenericos(pConexao, pGrupo, pEmpresa, pSequenciaPEF);
            ValidarPartes(lote, pef);
            // The CIOT comes from the contract's record of an earlier declaration, so closing a
            // contract that was never declared only logs the missing CIOT here.
            ValidarCiot(lote, pef.NumeroCIOTAdministradoraPef);
            bool integrada = pTipoViagem == TipoViagem.Integrado;

            EncerrarOperacaoTransporte encerramento = new EncerrarOperacaoTransporte
            {
                CodigoTransporadora = pCodigoTransportadora,
                NumeroCiot = pef.NumeroCIOTAdministradoraPef,
                CnpjCpfContratado = Digitos(pef.Contratado.Codigo),
                RntrcContratado = Digitos(pef.Contratado.NumeroRntrc),
                CnpjCpfContratante = Digitos(pef.CnpjFilialContratante),
                PesoTotalViagem = pef.PesoTotalCarga,
                ValorFrete = pef.ValorTotalFrete,
                ValorPedagio = pef.ValorTotalPedagio,
                ValorSestSenat = pef.ValorTotalSestSenat,
                ValorIrrf = pef.ValorTotalIRRF,
                ValorInss = pef.ValorTotalINSS,
                Favorecido = integrada ? Favorecido(pef) : null,
                Rotas = integrada ? new[] { Rota(lote, pef) } : null
            };
            return Gerar(lote, encerramento, out pArquivo);
        }

        /// <summary>The rectification of the declared operation: the contract's dates, vehicles and values as they are now.</summary>
        public static Types.LoteExportacaoEdi GeraArquivo_RetificarOperacaoViagem(PelvivioConnection pConexao, out string pArquivo, int pGrupo, int pEmpresa,
                                                                                  long pSequenciaPEF, TipoViagem pTipoViagem, string pCodigoTransportadora)
        {
            Types.LoteExportacaoEdi lote = NovoLote(pGrupo, pEmpresa);
            Types.PEF.PEF pef = ContratoFrete.CarregarDadosGenericos(pConexao, pGrupo, pEmpresa, pSequenciaPEF);
            // Only the CIOT is checked here, because this request does not send the contracted
            // carrier's or the hiring branch's document numbers.
            ValidarCiot(lote, pef.NumeroCIOTAdministradoraPef);
            bool integrada = pTipoViagem == TipoViagem.Integrado;

            // Unlike the declaration, the dates are sent as nullable values, so a missing planned
            // date is left out rather than sent as DateTime.MinValue. The route is a single object
            // here, not an array.
            RetificarOperacaoTransporte retificacao = new RetificarOperacaoTransporte
            {
                CodigoTransporadora = pCodigoTransportadora,
                NumeroCiot = pef.NumeroCIOTAdministradoraPef,
                DataInicio = pef.DtPrevisaoSaida,
                DataFim = pef.DtPrevisaoChegada,
                Veiculos = Veiculos(lote, pef),
                ValorFrete = pef.ValorTotalFrete,
                ValorPedagio = pef.ValorTotalPedagio,
                ValorSestSenat = pef.ValorTotalSestSenat,
                ValorIrrf = pef.ValorTotalIRRF,
                ValorInss = pef.ValorTotalINSS,
                Favorecido = integrada ? Favorecido(pef) : null,
                Rota = integrada ? Rota(lote, pef) : null
            };
            return Gerar(lote, retificacao, out pArquivo);
        }

        /// <summary>The cancellation of the declared operation, with the reason the user gave.</summary>
        public static Types.LoteExportacaoEdi GeraArquivo_CancelarOperacaoViagem(PelvivioConnection pConexao, out string pArquivo, int pGrupo, int pEmpresa,
                                                                                 long pSequenciaPEF, string pCodigoTransportadora, string pMotivoCancelamento)
        {
            Types.LoteExportacaoEdi lote = NovoLote(pGrupo, pEmpresa);
            Types.PEF.PEF pef = ContratoFrete.CarregarDadosGenericos(pConexao, pGrupo, pEmpresa, pSequenciaPEF);
            ValidarPartes(lote, pef);
            ValidarCiot(lote, pef.NumeroCIOTAdministradoraPef);
            // A reason made only of spaces counts as missing, but the request still carries it
            // unchanged.
            if (string.IsNullOrWhiteSpace(pMotivoCancelamento))
                Log(lote, "Motivo do cancelamento não informado.");

            CancelarOperacaoTransporte cancelamento = new CancelarOperacaoTransporte
            {
                CodigoTransporadora = pCodigoTransportadora,
                NumeroCiot = pef.NumeroCIOTAdministradoraPef,
                CnpjCpfContratado = Digitos(pef.Contratado.Codigo),
                RntrcContratado = Digitos(pef.Contratado.NumeroRntrc),
                CnpjCpfContratante = Digitos(pef.CnpjFilialContratante),
                MotivoCancelamento = pMotivoCancelamento
            };
            return Gerar(lote, cancelamento, out pArquivo);
        }

        /// <summary>The query of the contract's operation by its CIOT.</summary>
        public static Types.LoteExportacaoEdi GeraArquivo_ConsultarCIOT(PelvivioConnection pConexao, out string pArquivo, int pGrupo, int pEmpresa,
                                                                        long pSequenciaPEF, string pCodigoTransportadora)
        {
            Types.LoteExportacaoEdi lote = NovoLote(pGrupo, pEmpresa);
            // Only the contract's CIOT is read here, through the narrow column query in
            // NumeroCiot, rather than loading the whole contract.
            string ciot = NumeroCiot(pConexao, pGrupo, pEmpresa, pSequenciaPEF);
            ValidarCiot(lote, ciot);
            return Gerar(lote, new ConsultarCiotRequest { codigoTransporadora = pCodigoTransportadora, numeroCiot = ciot }, out pArquivo);
        }

        /// <summary>
        /// The query of the payment of an instalment (payable) of the contract: by the payment's id
        /// at Apisul when the instalment has it, with the contract's CIOT.
        /// </summary>
        public static Types.LoteExportacaoEdi GeraArquivo_ConsultarPagamento(PelvivioConnection pConexao, out string pArquivo, int pGrupo, int pEmpresa, int pFilial,
                                                                             int pUnidade, int pSequencia, string pCodigoTransportadora)
        {
            // The instalment is a payable of the branch and unit. Its own sequence leads to the
            // contract, and through the contract to the CIOT.
            Types.LoteExportacaoEdi lote = NovoLote(pGrupo, pEmpresa);
            Types.ContaAPagar parcela = new DAL.ContaAPagar(pConexao).IdentificacaoParcelaPEF(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
            // The CIOT stays null when the payable is not part of a PEF contract; the query is
            // still serialized without one.
            string ciot = null;
            if (!parcela.HasRow || !parcela.SequenciaPEF.HasValue)
                Log(lote, string.Format("Parcela {0} não pertence a um Pagamento Eletrônico de Frete.", pSequencia));
            else
            {
                ciot = NumeroCiot(pConexao, pGrupo, pEmpresa, parcela.SequenciaPEF.Value);
                ValidarCiot(lote, ciot);
            }

            // IdPagamento is null when the instalment has no payment id at Apisul; then only the
            // CIOT identifies the payment.
            ConsultarPagamentoWs consulta = new ConsultarPagamentoWs
            {
                IdPagamento = parcela.IdParcelaPEF.HasValue ? parcela.IdParcelaPEF.Value.ToString() : null,
                NumeroCiot = ciot,
                CodigoTransporadora = pCodigoTransportadora
            };
            return Gerar(lote, consulta, out pArquivo);
        }

        private static Types.LoteExportacaoEdi NovoLote(int pGrupo, int pEmpresa)
        {
            // DtInc is the local clock time at which the batch was built.
            return new Types.LoteExportacaoEdi { Grupo = pGrupo, Empresa = pEmpresa, DtInc = DateTime.Now };
        }

        private static void Log(Types.LoteExportacaoEdi pLote, string pMensagem)
        {
            // The count is taken before the new entry is added, so the log numbers run 1, 2, 3 in
            // the order the checks fail.
            pLote.ChildLog.Add(new Types.LoteExportacaoEdi_Log
            {
                Grupo = pLote.Grupo,
                Empresa = pLote.Empresa,
                SequenciaLog = pLote.ChildLog.Count + 1,
                Mensagem = pMensagem
            });
        }

        /// <summary>The request as the service's XML; it is made even when the batch has errors, so that it can be recorded.</summary>
        private static Types.LoteExportacaoEdi Gerar(Types.LoteExportacaoEdi pLote, object pRequisicao, out string pArquivo)
        {
            // Serialization happens whatever the log holds. The caller must inspect ChildLog to
            // decide whether to send pArquivo.
            pArquivo = Serializacao.Serialize(pRequisicao).OuterXml;
            return pLote;
        }

        /// <summary>The hiring branch, and the hired carrier with its RNTRC.</summary>
        private static void ValidarPartes(Types.LoteExportacaoEdi pLote, Types.PEF.PEF pPef)
        {
            // Because Digitos keeps only digits, a field that holds only punctuation, such as
            // "./-", becomes empty and counts as not informed.
            if (string.IsNullOrEmpty(Digitos(pPef.CnpjFilialContratante)))
                Log(pLote, "CNPJ da filial contratante não informado.");
            // The else-if chain reports only the first problem with the contracted carrier: a
            // missing document number, then a missing registration, then a missing RNTRC.
            if (string.IsNullOrEmpty(Digitos(pPef.Contratado.Codigo)))
                Log(pLote, "CNPJ/CPF do contratado não informado no Pagamento Eletrônico de Frete.");
            else if (!pPef.Contratado.HasRow)
                Log(pLote, string.Format("Contratado {0} não cadastrado.", pPef.Contratado.Codigo));
            else if (string.IsNullOrEmpty(Digitos(pPef.Contratado.NumeroRntrc)))
                Log(pLote, string.Format("RNTRC do contratado {0} não informado no cadastro.", pPef.Contratado.Codigo));
        }

        private static void ValidarCiot(Types.LoteExportacaoEdi pLote, string pNumeroCiot)
        {
            // Null and empty are treated the same, because the CIOT is set only by an accepted
            // declaration.
            if (string.IsNullOrEmpty(pNumeroCiot))
                Log(pLote, "Número do CIOT não informado: a operação de transporte não foi declarada na Apisul.");
        }

        private static string NumeroCiot(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            // Only the key columns and the CIOT are selected, which is enough for the query
            // requests.
            return new DAL.PagamentoEletronicoFrete(pConexao).Select(pGrupo, pEmpresa, pSequenciaPEF, new[] { "grupo", "empresa", "sequencia", "numerociot" }).NumeroCIOT;
        }

        /// <summary>
        /// The truck and its trailers, each with the RNTRC of its owner (the hired carrier's when the
        /// vehicle has no owner registered).
        /// </summary>
        private static VeiculoWs[] Veiculos(Types.LoteExportacaoEdi pLote, Types.PEF.PEF pPef)
        {
            // A missing truck plate is logged, but the loop still adds any trailers that have
            // plates.
            if (string.IsNullOrEmpty(pPef.PlacaVeiculo))
                Log(pLote, "Placa do veículo não informada no Pagamento Eletrônico de Frete.");
            List<VeiculoWs> veiculos = new List<VeiculoWs>();
            // The plate and owner arrays are parallel: index 0 is the truck and indexes 1 to 3 are
            // the trailers, so placas[i] is owned by proprietarios[i].
            string[] placas = { pPef.PlacaVeiculo, pPef.PlacaCarreta1, pPef.PlacaCarreta2, pPef.PlacaCarreta3 };
            Types.Cadastro[] proprietarios = { pPef.ProprietarioVeiculo, pPef.ProprietarioCarreta1, pPef.ProprietarioCarreta2, pPef.ProprietarioCarreta3 };
            for (int i = 0; i < placas.Length; i++)
            {
                if (string.IsNullOrEmpty(placas[i]))
                    continue;
                // The owner's RNTRC comes first, and the contracted carrier's is the fallback. The
                // vehicle is logged only when both are missing, and it is still sent with an empty
                // RNTRC.
                string rntrc = Digitos(proprietarios[i].NumeroRntrc);
                if (string.IsNullOrEmpty(rntrc))
                    rntrc = Digitos(pPef.Contratado.NumeroRntrc);
                if (string.IsNullOrEmpty(rntrc))
                    Log(pLote, string.Format("RNTRC do proprietário do veículo {0} não informado no cadastro.", placas[i]));
                // Hyphens are removed and letters upper-cased, so "abc-1234" is sent as "ABC1234".
                veiculos.Add(new VeiculoWs { Placa = placas[i].Replace("-", "").ToUpperInvariant(), Rntc = rntrc });
            }
            return veiculos.ToArray();
        }

        /// <summary>
        /// The hired carrier as the payee, with the bank account of the first instalment paid by
        /// deposit; null when no instalment is paid by deposit.
        /// </summary>
        private static FavorecidoWs Favorecido(Types.PEF.PEF pPef)
        {
            // Instalments are scanned in the order the contract loaded them, and the first one
            // paid by deposit supplies the bank account.
            Types.PEF.InformacoesPagtoParcela conta = pPef.Parcelas.Select(p => p.InformacoesPagto)
                                                          .FirstOrDefault(i => i.FormaPagamento == FormaPagamento.ContaCorrente);
            if (conta == null)
                return null;
            // Banco is padded to three digits, so bank 1 is sent as "001". A savings account is
            // sent as Poupanca, and every other account type is sent as Corrente.
            return new FavorecidoWs
            {
                Nome = pPef.Contratado.RazaoSocial,
                CpfCnpj = Digitos(pPef.Contratado.Codigo),
                NumeroBanco = conta.Banco.ToString("000"),
                Agencia = conta.Agencia,
                AgenciaDv = conta.DigitoAgencia,
                Conta = conta.Conta,
                ContaDv = conta.DigitoConta,
                TipoConta = conta.TipoConta == TipoContaDepositoFrete.ContaPoupanca ? TipoConta.Poupanca : TipoConta.Corrente
            };
        }

        /// <summary>
        /// Where the trip starts (the contract's origin city, else its first document's sender's) and
        /// ends (the contract's destination city, else its recipient's or its last document's
        /// recipient's), by postcode and IBGE codes, with the cargo's weight.
        /// </summary>
        private static RotaWs Rota(Types.LoteExportacaoEdi pLote, Types.PEF.PEF pPef)
        {
            // Documents without a sender, or whose sender is not registered, are skipped. When
            // none is left, the hiring party stands in as the origin.
            Types.Cadastro remetente = pPef.Documentos.Select(d => d.Remetente).FirstOrDefault(c => c != null && c.HasRow) ?? pPef.Contratante;
            // Because ?? binds tighter than ?:, the contract's own recipient wins when registered.
            // Otherwise the last document's registered recipient is used, and otherwise an empty
            // Cadastro.
            Types.Cadastro destinatario = pPef.Destinatario.HasRow ? pPef.Destinatario
                                        : pPef.Documentos.Select(d => d.Destinatario).LastOrDefault(c => c != null && c.HasRow) ?? new Types.Cadastro();
            // The city recorded on the contract's origin address wins. The party's city code is
            // only the fallback, while the postcode always comes from the party.
            int? origem = pPef.EnderecoOrigem.CodigoIbgeCidade ?? CodigoIbge(remetente);
            int? destino = pPef.EnderecoDestino.CodigoIbgeCidade ?? CodigoIbge(destinatario);
            // A postcode is padded to eight digits, so 1310100 is sent as "01310100". The state id
            // is the city's IBGE code divided by 100000, so a seven-digit city code such as
            // 4314902 gives 43, and a null city gives a null state.
            RotaWs rota = new RotaWs
            {
                CepOrigem = remetente.Cep.HasValue ? remetente.Cep.Value.ToString("00000000") : null,
                IdCidadeOrigem = origem,
                IdEstadoOrigem = origem / 100000,
                CepDestino = destinatario.Cep.HasValue ? destinatario.Cep.Value.ToString("00000000") : null,
                IdCidadeDestino = destino,
                IdEstadoDestino = destino / 100000,
                PesoViagem = pPef.PesoTotalCarga
            };
            // Either a city or a postcode is enough for each end of the route; a log line is added
            // only when both are missing.
            if (!origem.HasValue && string.IsNullOrEmpty(rota.CepOrigem))
                Log(pLote, "Origem da viagem (cidade ou CEP) não informada.");
            if (!destino.HasValue && string.IsNullOrEmpty(rota.CepDestino))
                Log(pLote, "Destino da viagem (cidade ou CEP) não informado.");
            return rota;
        }

        /// <summary>The IBGE code of the party's city (kept by the contract's loading); null when unknown.</summary>
        private static int? CodigoIbge(Types.Cadastro pCadastro)
        {
            // Codes of zero or below are treated as unknown, so the caller can fall back or log.
            int codigo = pCadastro.GetCustomFieldValue<int>("CidadeCodigoIBGE");
            return codigo > 0 ? codigo : (int?)null;
        }

        /// <summary>Only the digits of a document number, postcode or RNTRC; null stays null.</summary>
        private static string Digitos(string pTexto)
        {
            // Every non-digit character is removed, so "12.345-678" becomes "12345678". Text with
            // no digits becomes an empty string, which the callers' IsNullOrEmpty checks treat as
            // missing.
            return pTexto == null ? null : new string(pTexto.Where(char.IsDigit).ToArray());
        }
    }
}
