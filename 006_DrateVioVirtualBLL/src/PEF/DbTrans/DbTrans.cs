/*
 * Generates the request files for the freight-payment administrator's web service. Every public
 * generator follows the same path: open a log batch with NovoLote, load what it needs (contract,
 * instalment, carrier, driver or vehicle), record each gap with Registrar without stopping, and
 * compose the request with Elemento. Elemento drops empty parts, so the file leaves out whatever
 * data are missing. Only a missing contract, instalment or key argument ends a generator early,
 * leaving the out text null. The helpers share no state beyond the static namespace and state
 * list, so the generators may run in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DrateVio.Virtual.OpenAccess;
using Operacao = DrateVio.Virtual.Types.PEF.DbTrans.Enums.Operacao;

namespace DrateVio.Virtual.BLL.PEF.DbTrans
{
    /// <summary>
    /// The request files of Rodocred's (DbTrans') web service, built from the database: the trip of
    /// a freight contract with its instalments as trip operations, its cancellation and query, the
    /// payment and the query of an instalment, and the registration of carriers, drivers and
    /// vehicles. Each file is the XML of its request as the proxy's XmlSerializer reads it: the
    /// request's element (no namespace) as root, its children in https://ws.rodocred.com.br/. Each
    /// generator hands back a batch whose log lists what is missing (empty when the file is
    /// complete); the file is built as far as the data go in any case.
    /// </summary>
    public class DbTrans : BaseBLL
    {
        /// <summary>
        /// Only elements built by Elemento take this namespace; each root is created by name alone,
        /// so it has none.
        /// </summary>
        private static readonly XNamespace Rodocred = "https://ws.rodocred.com.br/";

        /// <summary>The states Rodocred knows (its Estado type).</summary>
        private static readonly string[] Estados = { "AC", "AL", "AM", "AP", "BA", "CE", "DF", "ES", "GO", "MA", "MG", "MS", "MT", "PA", "PB",
                                                     "PE", "PI", "PR", "RJ", "RN", "RO", "RR", "RS", "SC", "SE", "SP", "TO" };

        /// <summary>
        /// Only carries the connection; the generators are static and take their connection as an
        /// argument.
        /// </summary>
        public DbTrans(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        #region Viagem

        /// <summary>
        /// ManterViagemRequest: the trip of the freight contract (its carrier, route, vehicles,
        /// driver, parties, values, taxes, bank account and, as trip operations, its instalments),
        /// with the contract's sequence as the trip's reference (DocumentoRef). Any operation but
        /// Inclusao names the trip Rodocred gave the contract.
        /// </summary>
        public static Types.LoteExportacaoEdi GeraArquivo_ManterViagem(PelvivioConnection pConexao, out string pConteudo, int pGrupo, int pEmpresa, long pSequenciaPEF,
                                                                       int pIdClienteRodocred, string pTokenAutenticacao, long pNumeroTransacao, Operacao pOperacao)
        {
            // Group and company come from the arguments, but the trip file has no export number,
            // so it goes as 0. The carrier code is filled in once the contract's data are loaded.
            Types.LoteExportacaoEdi lote = NovoLote(pGrupo, pEmpresa, 0, null);
            pConteudo = null;

            // Without the contract row nothing is built: the log already says why, and the out
            // text stays null.
            Types.PagamentoEletronicoFrete contrato = Contrato(pConexao, lote, pGrupo, pEmpresa, pSequenciaPEF);
            if (contrato == null)
                return lote;
            // The contract's full data (parties, route, vehicles, instalments, documents and
            // totals) come from ContratoFrete in one load, and every later check reads this
            // object.
            Types.PEF.PEF pef = ContratoFrete.CarregarDadosGenericos(pConexao, pGrupo, pEmpresa, pSequenciaPEF);
            // The batch is tied to the hired carrier, which is null or empty when the contract has
            // none; the check below logs that case.
            lote.CnpjCpfCodigo = pef.Contratado.Codigo;

            string numeroViagem = null;
            // An inclusion creates the trip, so no number exists yet: numeroViagem stays null and
            // Elemento leaves NumeroViagem out. For every other operation, NumeroViagem logs a
            // missing number.
            if (pOperacao != Operacao.Inclusao)
                numeroViagem = NumeroViagem(lote, contrato);

            // Carrier: the hired party, with its RNTRC.
            if (string.IsNullOrEmpty(pef.Contratado.Codigo))
                Registrar(lote, "Transportador (contratado) não informado ou não cadastrado no contrato de frete.", Complemento("Sequência PEF", pSequenciaPEF));
            else if (string.IsNullOrEmpty(pef.Contratado.NumeroRntrc))
                Registrar(lote, "RNTRC do transportador não informado no cadastro.", Complemento("CNPJ/CPF do Transportador", pef.Contratado.Codigo));

            // These checks only log. The request is still built from whatever values are present.
            if (string.IsNullOrEmpty(pef.CnpjFilialContratante))
                Registrar(lote, "CNPJ da filial contratante não informado.", Complemento("Sequência PEF", pSequenciaPEF));
            if (!pef.DtPrevisaoSaida.HasValue)
                Registrar(lote, "Data de previsão de saída (embarque) não informada no contrato de frete.", Complemento("Sequência PEF", pSequenciaPEF));
            if (!pef.DtPrevisaoChegada.HasValue)
                Registrar(lote, "Data de previsão de chegada (entrega) não informada no contrato de frete.", Complemento("Sequência PEF", pSequenciaPEF));
            if (!pef.EnderecoOrigem.CodigoIbgeCidade.HasValue)
                Registrar(lote, "Cidade de origem (código IBGE) da viagem não informada no contrato de frete.", Complemento("Sequência PEF", pSequenciaPEF));
            if (!pef.EnderecoDestino.CodigoIbgeCidade.HasValue)
                Registrar(lote, "Cidade de destino (código IBGE) da viagem não informada no contrato de frete.", Complemento("Sequência PEF", pSequenciaPEF));
            if (pef.ValorTotalFrete <= 0)
                Registrar(lote, "Valor do frete não informado no contrato de frete.", Complemento("Sequência PEF", pSequenciaPEF));
            // An empty instalment list is logged here and also removes ProgramacaoViagem below.
            if (pef.Parcelas.Count == 0)
                Registrar(lote, "O contrato de frete não possui parcelas a programar na viagem.", Complemento("Sequência PEF", pSequenciaPEF));

            // Vehicles: the truck and its trailers, each with the RNTRC of its owner.
            List<XElement> veiculos = new List<XElement>();
            // The truck is required and is logged when absent. Trailers are optional: each is
            // added in order only when its plate is filled, with no log otherwise. Each vehicle
            // gets the owner recorded on the contract, and Veiculo replaces it with the vehicle's
            // own owner when that owner has no code.
            if (string.IsNullOrEmpty(pef.PlacaVeiculo))
                Registrar(lote, "Placa do veículo não informada no contrato de frete.", Complemento("Sequência PEF", pSequenciaPEF));
            else
                veiculos.Add(Veiculo(pConexao, lote, "VeiculosViagem", pef.PlacaVeiculo, pef.ProprietarioVeiculo));
            if (!string.IsNullOrEmpty(pef.PlacaCarreta1))
                veiculos.Add(Veiculo(pConexao, lote, "VeiculosViagem", pef.PlacaCarreta1, pef.ProprietarioCarreta1));
            if (!string.IsNullOrEmpty(pef.PlacaCarreta2))
                veiculos.Add(Veiculo(pConexao, lote, "VeiculosViagem", pef.PlacaCarreta2, pef.ProprietarioCarreta2));
            if (!string.IsNullOrEmpty(pef.PlacaCarreta3))
                veiculos.Add(Veiculo(pConexao, lote, "VeiculosViagem", pef.PlacaCarreta3, pef.ProprietarioCarreta3));

            // A driver missing from the contract leaves motorista null, so the request has no
            // MotoristaViagem element.
            XElement motorista = null;
            if (string.IsNullOrEmpty(pef.Motorista.Codigo))
                Registrar(lote, "Motorista não informado ou não cadastrado no contrato de frete.", Complemento("Sequência PEF", pSequenciaPEF));
            else
                motorista = Motorista(pConexao, lote, "MotoristaViagem", pef.Motorista.Codigo);

            // Only the first document supplies sender, recipient and consignee. With no document,
            // the contract's own recipient is used and the other two are left out.
            Types.PEF.Documento documento = pef.Documentos.FirstOrDefault();
            // Bank data come from the first instalment paid into a current account. If no
            // instalment is paid that way, DadosBancarios is left out.
            Types.PEF.Parcela parcelaConta = pef.Parcelas.FirstOrDefault(p => p.InformacoesPagto.FormaPagamento == Types.PEF.Enums.FormaPagamento.ContaCorrente);
            // Missing dates were logged above. GetValueOrDefault then yields DateTime.MinValue,
            // which is still written, so Embarque, PrevisaoEntrega and DataVigencia never drop
            // out.
            DateTime embarque = pef.DtPrevisaoSaida.GetValueOrDefault();
            DateTime entrega = pef.DtPrevisaoChegada.GetValueOrDefault();
            // The cargo value is the sum over all documents. With no documents it is 0, and
            // ValorCarga is omitted.
            decimal valorCarga = pef.Documentos.Sum(d => d.ValorMercadoria);

            // The order of the arguments is the order of the elements in the file. Elemento keeps
            // false and 0, so SolicitarValePedagio is written as false when there is no toll and
            // ValorFrete is written even when 0. Weight and its unit appear together, and only for
            // a positive weight. ProgramacaoViagem is guarded by the count because Elemento drops
            // null but not an empty sequence, which would leave an empty element.
            XElement requisicao = new XElement("ManterViagemRequest",
                Identificacao(pIdClienteRodocred, pTokenAutenticacao, pNumeroTransacao),
                Elemento("Operacao", pOperacao.ToString()),
                Elemento("TipoViagem", pef.Agregado ? "TACAgregado" : "Padrao"),
                Elemento("DadosViagem",
                    Elemento("NumeroViagem", numeroViagem),
                    Elemento("Embarque", embarque),
                    Elemento("PrevisaoEntrega", entrega),
                    Foro(pef.Contratante),
                    Elemento("DocumentoRef", pSequenciaPEF.ToString()),
                    Elemento("DataVigencia", entrega)),
                Elemento("Transportador",
                    Elemento("CNPJCPFTransportador", pef.Contratado.Codigo),
                    Elemento("RNTRC", pef.Contratado.NumeroRntrc),
                    Elemento("NomeTransportador", pef.Contratado.RazaoSocial)),
                Elemento("RotaViagem",
                    Elemento("OrigemDestinoRota",
                        Elemento("CodigoIBGEOrigem", Convert.ToString(pef.EnderecoOrigem.CodigoIbgeCidade)),
                        Elemento("CodigoIBGEDestino", Convert.ToString(pef.EnderecoDestino.CodigoIbgeCidade)))),
                veiculos,
                Elemento("ValePedagioViagem",
                    Elemento("SolicitarValePedagio", pef.ValorTotalPedagio > 0),
                    pef.ValorTotalPedagio > 0 ? Elemento("ValorValePedagio", Valor(pef.ValorTotalPedagio)) : null),
                motorista,
                Elemento("EnvolvidosTransporteViagem",
                    Elemento("CNPJCPFContratante", pef.CnpjFilialContratante),
                    Elemento("CNPJCPFRemetente", documento == null ? null : documento.Remetente.Codigo),
                    Elemento("CNPJCPFDestinatario", documento == null ? pef.Destinatario.Codigo : documento.Destinatario.Codigo),
                    Elemento("CNPJCPFConsignatario", documento == null ? null : documento.Consignatario.Codigo)),
                Elemento("ValoresViagem",
                    Elemento("ValorFrete", Valor(pef.ValorTotalFrete)),
                    pef.PesoTotalCarga > 0 ? Elemento("PesoCarga", pef.PesoTotalCarga) : null,
                    pef.PesoTotalCarga > 0 ? Elemento("UnidadeMedidaPeso", "KG") : null,
                    valorCarga > 0 ? Elemento("ValorCarga", Valor(valorCarga)) : null),
                Impostos(pef),
                parcelaConta == null ? null : Elemento("DadosBancarios",
                    Elemento("CodigoBanco", parcelaConta.InformacoesPagto.Banco.ToString("000")),
                    Elemento("NumeroAgencia", parcelaConta.InformacoesPagto.Agencia),
                    Elemento("DvAgencia", parcelaConta.InformacoesPagto.DigitoAgencia),
                    Elemento("NumeroConta", parcelaConta.InformacoesPagto.Conta),
                    Elemento("DVConta", parcelaConta.InformacoesPagto.DigitoConta)),
                pef.Parcelas.Count == 0 ? null : Elemento("ProgramacaoViagem", pef.Parcelas.Select(p => OperacaoViagem("OperacaoViagem", p))));

            // XElement.ToString writes indented XML with no declaration. pConteudo is set only
            // once the whole request is composed.
            pConteudo = requisicao.ToString();
            return lote;
        }

        /// <summary>CancelarViagemRequest: the contract's trip at Rodocred and the reason.</summary>
        public static Types.LoteExportacaoEdi GeraArquivo_CancelarViagem(PelvivioConnection pConexao, int pEdiExportacao, out string pConteudo, int pGrupo, int pEmpresa, long pSequenciaPEF,
                                                                         string pMotivoCancelamento, int pIdClienteRodocred, string pTokenAutenticacao, long pNumeroTransacao)
        {
            // The batch carries the given export number, and group and company come from the
            // arguments.
            Types.LoteExportacaoEdi lote = NovoLote(pGrupo, pEmpresa, pEdiExportacao, null);
            pConteudo = null;

            Types.PagamentoEletronicoFrete contrato = Contrato(pConexao, lote, pGrupo, pEmpresa, pSequenciaPEF);
            if (contrato == null)
                return lote;
            // Both gaps only log. A trip never sent, or a blank reason, leaves its element out,
            // yet the file is still returned.
            string numeroViagem = NumeroViagem(lote, contrato);
            if (string.IsNullOrWhiteSpace(pMotivoCancelamento))
                Registrar(lote, "Motivo do cancelamento não informado.", Complemento("Sequência PEF", pSequenciaPEF));

            pConteudo = new XElement("CancelarViagemRequest",
                Identificacao(pIdClienteRodocred, pTokenAutenticacao, pNumeroTransacao),
                Elemento("NumeroViagem", numeroViagem),
                Elemento("MotivoCancelamento", pMotivoCancelamento)).ToString();
            return lote;
        }

        /// <summary>
        /// ConsultarViagensRequest: the contract's trip at Rodocred, by its number or, before
        /// Rodocred gave one back, by the contract's sequence sent as the trip's reference.
        /// </summary>
        public static Types.LoteExportacaoEdi GeraArquivo_ConsultarViagem(PelvivioConnection pConexao, out string pConteudo, int pGrupo, int pEmpresa, long pSequenciaPEF,
                                                                          int pIdClienteRodocred, string pTokenAutenticacao, long pNumeroTransacao)
        {
            Types.LoteExportacaoEdi lote = NovoLote(pGrupo, pEmpresa, 0, null);
            pConteudo = null;

            Types.PagamentoEletronicoFrete contrato = Contrato(pConexao, lote, pGrupo, pEmpresa, pSequenciaPEF);
            if (contrato == null)
                return lote;
            // A missing trip number is not logged here. Instead the query falls back to
            // DocumentoRef, the contract's sequence as sent in ManterViagem, so exactly one of the
            // two keys is written.
            string numeroViagem = string.IsNullOrWhiteSpace(contrato.IDViagemAdministradora) ? null : contrato.IDViagemAdministradora.Trim();

            pConteudo = new XElement("ConsultarViagensRequest",
                Identificacao(pIdClienteRodocred, pTokenAutenticacao, pNumeroTransacao),
                Elemento("NumeroViagem", numeroViagem),
                numeroViagem == null ? Elemento("DocumentoRef", pSequenciaPEF.ToString()) : null).ToString();
            return lote;
        }

        #endregion

        #region Operações da viagem (parcelas)

        /// <summary>
        /// RegistrarOperacaoViagemRequest: the payment of the instalment (the trip operation it was
        /// programmed as) at its value, today.
        /// </summary>
        public static Types.LoteExportacaoEdi GeraArquivo_RegistrarOperacaoViagem(PelvivioConnection pConexao, int pEdiExportacao, out string pConteudo, int pGrupo, int pEmpresa,
                                                                                   int pFilial, int pUnidade, int pSequenciaParcela,
                                                                                   int pIdClienteRodocred, string pTokenAutenticacao, long pNumeroTransacao)
        {
            Types.LoteExportacaoEdi lote = NovoLote(pGrupo, pEmpresa, pEdiExportacao, null);
            pConteudo = null;

            string numeroViagem;
            // Parcela resolves the payable to its contract and trip number. A null instalment
            // means the reason is already logged and no file is built. A missing trip number alone
            // lets the file go out without NumeroViagem.
            Types.PEF.Parcela parcela = Parcela(pConexao, lote, pGrupo, pEmpresa, pFilial, pUnidade, pSequenciaParcela, out numeroViagem);
            if (parcela == null)
                return lote;

            // IDOperacaoViagem and CodigoOperacao are computed exactly as when the instalment was
            // programmed into the trip, so the payment points at that operation. DataRegistro is
            // the machine's local date. For instalment 1/2/345 of contract 678, the note reads
            // "Parcela 1/2/345 do contrato de frete 678".
            pConteudo = new XElement("RegistrarOperacaoViagemRequest",
                Identificacao(pIdClienteRodocred, pTokenAutenticacao, pNumeroTransacao),
                Elemento("NumeroViagem", numeroViagem),
                Elemento("RegistroOperacao",
                    Elemento("IDOperacaoViagem", IdOperacaoViagem(parcela)),
                    Elemento("CodigoOperacao", CodigoOperacao(parcela)),
                    Elemento("DataRegistro", DateTime.Today.ToString("yyyy-MM-dd")),
                    Elemento("ValorOperacao", Valor(parcela.Valor)),
                    Elemento("ObservacaoRegistro", string.Format("Parcela {0}/{1}/{2} do contrato de frete {3}", pFilial, pUnidade, pSequenciaParcela, parcela.PefPai.SequenciaPEF)))).ToString();
            return lote;
        }

        /// <summary>
        /// ManterOperacaoViagemRequest: the trip operation the instalment was programmed as, with
        /// the operation asked (Consulta reads its situation).
        /// </summary>
        public static Types.LoteExportacaoEdi GeraArquivo_ManterOperacaoViagem(PelvivioConnection pConexao, int pEdiExportacao, out string pConteudo, int pGrupo, int pEmpresa,
                                                                                int pFilial, int pUnidade, int pSequenciaParcela, Operacao pOperacao,
                                                                                int pIdClienteRodocred, string pTokenAutenticacao, long pNumeroTransacao)
        {
            Types.LoteExportacaoEdi lote = NovoLote(pGrupo, pEmpresa, pEdiExportacao, null);
            pConteudo = null;

            string numeroViagem;
            Types.PEF.Parcela parcela = Parcela(pConexao, lote, pGrupo, pEmpresa, pFilial, pUnidade, pSequenciaParcela, out numeroViagem);
            if (parcela == null)
                return lote;

            // The operation element comes from OperacaoViagem, the same builder used for
            // ProgramacaoViagem, so id, code, dates and value match what the trip holds.
            pConteudo = new XElement("ManterOperacaoViagemRequest",
                Identificacao(pIdClienteRodocred, pTokenAutenticacao, pNumeroTransacao),
                Elemento("Operacao", pOperacao.ToString()),
                Elemento("NumeroViagem", numeroViagem),
                OperacaoViagem("OperacaoViagem", parcela)).ToString();
            return lote;
        }

        #endregion

        #region Cadastros

        /// <summary>ManterTransportadorRequest: the carrier (cadastro) with its RNTRC and name.</summary>
        public static Types.LoteExportacaoEdi GeraArquivo_ManterTransportador(PelvivioConnection pConexao, int pEdiExportacao, out string pConteudo, string pCnpjCpfCodigoTransportador,
                                                                              int pIdClienteRodocred, string pTokenAutenticacao, long pNumeroTransacao, Operacao pOperacao)
        {
            // A carrier file belongs to no contract, so group and company go as 0 and the batch is
            // tied to the carrier's CNPJ/CPF.
            Types.LoteExportacaoEdi lote = NovoLote(0, 0, pEdiExportacao, pCnpjCpfCodigoTransportador);
            pConteudo = null;

            // Without a code or a registered carrier nothing can be sent: the reason is logged and
            // pConteudo stays null.
            if (string.IsNullOrWhiteSpace(pCnpjCpfCodigoTransportador))
            {
                Registrar(lote, "CNPJ/CPF do transportador não informado.", null);
                return lote;
            }
            // The carrier is read as a payee of freight contracts, the same lookup Veiculo uses
            // for owners.
            Types.Cadastro transportador = new DAL.Cadastro(pConexao).SelectFavorecidoPEF(pCnpjCpfCodigoTransportador);
            if (!transportador.HasRow)
            {
                Registrar(lote, "Transportador não cadastrado.", Complemento("CNPJ/CPF do Transportador", pCnpjCpfCodigoTransportador));
                return lote;
            }
            // A missing RNTRC or name only logs; the matching element is then left out of the
            // file.
            if (string.IsNullOrEmpty(transportador.NumeroRntrc))
                Registrar(lote, "RNTRC do transportador não informado no cadastro.", Complemento("CNPJ/CPF do Transportador", pCnpjCpfCodigoTransportador));
            if (string.IsNullOrEmpty(transportador.RazaoSocial))
                Registrar(lote, "Nome (razão social) do transportador não informado no cadastro.", Complemento("CNPJ/CPF do Transportador", pCnpjCpfCodigoTransportador));

            // The code written comes from the registration row, not from the argument.
            pConteudo = new XElement("ManterTransportadorRequest",
                Identificacao(pIdClienteRodocred, pTokenAutenticacao, pNumeroTransacao),
                Elemento("Operacao", pOperacao.ToString()),
                Elemento("Transportador",
                    Elemento("CNPJCPFTransportador", transportador.Codigo),
                    Elemento("RNTRC", transportador.NumeroRntrc),
                    Elemento("NomeTransportador", transportador.RazaoSocial))).ToString();
            return lote;
        }

        /// <summary>ManterMotoristaRequest: the driver (cadastro) with name and driving licence.</summary>
        public static Types.LoteExportacaoEdi GeraArquivo_ManterMotorista(PelvivioConnection pConexao, int pEdiExportacao, out string pConteudo, string pCpfMotorista,
                                                                          int pIdClienteRodocred, string pTokenAutenticacao, long pNumeroTransacao, Operacao pOperacao)
        {
            // The batch is tied to the driver's CPF, and group and company go as 0.
            Types.LoteExportacaoEdi lote = NovoLote(0, 0, pEdiExportacao, pCpfMotorista);
            pConteudo = null;

            if (string.IsNullOrWhiteSpace(pCpfMotorista))
            {
                Registrar(lote, "CPF do motorista não informado.", null);
                return lote;
            }
            // Motorista logs an unregistered driver but still returns an element holding only the
            // given CPF, so the file goes out.
            XElement motorista = Motorista(pConexao, lote, "Motorista", pCpfMotorista);

            pConteudo = new XElement("ManterMotoristaRequest",
                Identificacao(pIdClienteRodocred, pTokenAutenticacao, pNumeroTransacao),
                Elemento("Operacao", pOperacao.ToString()),
                motorista).ToString();
            return lote;
        }

        /// <summary>
        /// ManterVeiculoRequest: the vehicle (veiculo) with Rodocred's type code, axles, wheels, and
        /// its owner with the owner's RNTRC.
        /// </summary>
        public static Types.LoteExportacaoEdi GeraArquivo_ManterVeiculo(PelvivioConnection pConexao, int pEdiExportacao, out string pConteudo, string pPlacaVeiculo,
                                                                        int pIdClienteRodocred, string pTokenAutenticacao, long pNumeroTransacao, Operacao pOperacao)
        {
            // Unlike the carrier and driver files, this batch records no code, because the key
            // here is a plate.
            Types.LoteExportacaoEdi lote = NovoLote(0, 0, pEdiExportacao, null);
            pConteudo = null;

            if (string.IsNullOrWhiteSpace(pPlacaVeiculo))
            {
                Registrar(lote, "Placa do veículo não informada.", null);
                return lote;
            }
            // With no owner passed, Veiculo takes the owner registered on the vehicle. An
            // unregistered plate yields an element with the plate alone.
            XElement veiculo = Veiculo(pConexao, lote, "Veiculo", pPlacaVeiculo, null);

            pConteudo = new XElement("ManterVeiculoRequest",
                Identificacao(pIdClienteRodocred, pTokenAutenticacao, pNumeroTransacao),
                Elemento("Operacao", pOperacao.ToString()),
                veiculo).ToString();
            return lote;
        }

        #endregion

        #region Auxiliares

        /// <summary>A batch of the company (0 when the file is about no contract), empty of log lines.</summary>
        private static Types.LoteExportacaoEdi NovoLote(int pGrupo, int pEmpresa, int pEdiExportacao, string pCnpjCpfCodigo)
        {
            // Sequencia is left at its default, and Registrar copies whatever it holds into each
            // log line.
            return new Types.LoteExportacaoEdi
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                EdiExportacao = pEdiExportacao,
                CnpjCpfCodigo = pCnpjCpfCodigo,
                DtInc = DateTime.Now
            };
        }

        /// <summary>Adds a line to the batch's log: what is missing and about which record.</summary>
        private static void Registrar(Types.LoteExportacaoEdi pLote, string pDescricao, string pComplemento)
        {
            // SequenciaLog is counted before the add, so lines are numbered 1, 2, 3 in the order
            // the checks run. Mensagem joins both parts with one space, e.g. "Contrato de frete
            // não encontrado. Sequência PEF: 42". With no complement, it is the description alone.
            pLote.ChildLog.Add(new Types.LoteExportacaoEdi_Log
            {
                Grupo = pLote.Grupo,
                Empresa = pLote.Empresa,
                Sequencia = pLote.Sequencia,
                SequenciaLog = pLote.ChildLog.Count + 1,
                Descricao = pDescricao,
                Complemento = pComplemento,
                Mensagem = string.IsNullOrEmpty(pComplemento) ? pDescricao : pDescricao + " " + pComplemento
            });
        }

        /// <summary>
        /// Formats a label and a value: ("Sequência PEF", 42) gives "Sequência PEF: 42". A null
        /// value leaves nothing after the colon.
        /// </summary>
        private static string Complemento(string pNome, object pValor)
        {
            return string.Format("{0}: {1}", pNome, pValor);
        }

        /// <summary>The contract's row; null, logged, when there is none.</summary>
        private static Types.PagamentoEletronicoFrete Contrato(PelvivioConnection pConexao, Types.LoteExportacaoEdi pLote, int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            // HasRow, not a null check, tells whether the row exists.
            Types.PagamentoEletronicoFrete contrato = new PagamentoEletronicoFrete(pConexao).Select(pGrupo, pEmpresa, pSequenciaPEF);
            if (!contrato.HasRow)
            {
                Registrar(pLote, "Contrato de frete não encontrado.", Complemento("Sequência PEF", pSequenciaPEF));
                return null;
            }
            return contrato;
        }

        /// <summary>The number Rodocred gave the contract's trip; logged when the trip was not sent yet.</summary>
        private static string NumeroViagem(Types.LoteExportacaoEdi pLote, Types.PagamentoEletronicoFrete pContrato)
        {
            // A blank id counts as a trip never sent, and the log line names the contract's
            // sequence.
            if (string.IsNullOrWhiteSpace(pContrato.IDViagemAdministradora))
            {
                Registrar(pLote, "Viagem do contrato de frete não integrada com a RODOCRED (número da viagem não informado).", Complemento("Sequência PEF", pContrato.Sequencia));
                return null;
            }
            // Trimmed so padding stored with the number never reaches the file.
            return pContrato.IDViagemAdministradora.Trim();
        }

        /// <summary>
        /// The instalment (payable) among those of its contract, with the number of the contract's
        /// trip; null, logged, when it is no instalment of a contract or the contract does not hold
        /// it (a cancelled one).
        /// </summary>
        private static Types.PEF.Parcela Parcela(PelvivioConnection pConexao, Types.LoteExportacaoEdi pLote, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia,
                                                 out string pNumeroViagem)
        {
            pNumeroViagem = null;
            string chave = string.Format("{0}/{1}/{2}", pFilial, pUnidade, pSequencia);
            // 0 here means the payable was not found or belongs to no contract. The key is logged
            // as branch/unit/sequence, e.g. 1/2/345.
            long sequenciaPEF = ContaAPagar.ObterSequenciaPEF(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
            if (sequenciaPEF == 0)
            {
                Registrar(pLote, "Parcela não encontrada ou não vinculada a um contrato de frete.", Complemento("Parcela", chave));
                return null;
            }
            Types.PagamentoEletronicoFrete contrato = Contrato(pConexao, pLote, pGrupo, pEmpresa, sequenciaPEF);
            if (contrato == null)
                return null;
            // A trip never sent is logged but does not stop the lookup; the caller then builds its
            // file without NumeroViagem.
            pNumeroViagem = NumeroViagem(pLote, contrato);

            // The contract is loaded again with its instalments. The payable counts only if it is
            // still among them, matched on branch, unit and payable sequence.
            Types.PEF.PEF pef = ContratoFrete.CarregarDadosGenericos(pConexao, pGrupo, pEmpresa, sequenciaPEF);
            Types.PEF.Parcela parcela = pef.Parcelas.FirstOrDefault(p => p.Filial == pFilial && p.Unidade == pUnidade && p.SequenciaContaAPagar == pSequencia);
            if (parcela == null)
                Registrar(pLote, "Parcela cancelada ou não encontrada entre as parcelas do contrato de frete.", Complemento("Parcela", chave) + " " + Complemento("Sequência PEF", sequenciaPEF));
            return parcela;
        }

        /// <summary>The trip operation of the instalment: its own sequence (payable), unique in the trip.</summary>
        private static int IdOperacaoViagem(Types.PEF.Parcela pParcela)
        {
            // Taken from the payable's own sequence, so the same instalment always gets the same
            // id in the trip file and in later payment or maintenance files.
            return pParcela.SequenciaContaAPagar;
        }

        /// <summary>The operation's code: the kind of the instalment (Adiantamento, Saldo).</summary>
        private static string CodigoOperacao(Types.PEF.Parcela pParcela)
        {
            // The enum member's name is the code, so renaming a member of TipoParcela changes what
            // is sent.
            return pParcela.InformacoesPagto.TipoParcela.ToString();
        }

        /// <summary>
        /// The instalment as a trip operation (ArrayOfOperacaoViagemOperacaoViagem): its id and code,
        /// its due date and, as its event, its value.
        /// </summary>
        private static XElement OperacaoViagem(string pElemento, Types.PEF.Parcela pParcela)
        {
            // The due date is written as yyyy-MM-dd text for both the operation and its event. The
            // event reuses the operation code, so each instalment becomes one event carrying its
            // whole value.
            return Elemento(pElemento,
                Elemento("IDOperacaoViagem", IdOperacaoViagem(pParcela)),
                Elemento("CodigoOperacao", CodigoOperacao(pParcela)),
                Elemento("DataOperacao", pParcela.DtVencimento.ToString("yyyy-MM-dd")),
                Elemento("EventoOperacao",
                    Elemento("CodigoEventoOperacao", CodigoOperacao(pParcela)),
                    Elemento("ValorEvento", Valor(pParcela.Valor)),
                    Elemento("DataEvento", pParcela.DtVencimento.ToString("yyyy-MM-dd"))));
        }

        /// <summary>
        /// The vehicle (VeiculosViagem of a trip, Veiculo of a registration), with the RNTRC and
        /// CNPJ/CPF of its owner (<paramref name="pProprietario"/>, or read from the vehicle's own).
        /// </summary>
        private static XElement Veiculo(PelvivioConnection pConexao, Types.LoteExportacaoEdi pLote, string pElemento, string pPlaca, Types.Cadastro pProprietario)
        {
            string complemento = Complemento("Placa", pPlaca);
            Types.PEF.DbTrans.VeiculoDbTrans veiculo = new DAL.PEF.DbTrans.VeiculoDbTrans(pConexao).Select(pPlaca);
            if (!veiculo.HasRow)
            {
                Registrar(pLote, "Veículo não cadastrado.", complemento);
                // An unregistered plate yields a bare element holding only the plate, keeping the
                // vehicle's place in the file.
                return Elemento(pElemento, Elemento("PlacaVeiculo", pPlaca));
            }
            // Nullable fields left empty are logged here and later dropped by Elemento, because a
            // null int? boxes to null.
            if (!veiculo.TipoVeiculoDbTrans.HasValue)
                Registrar(pLote, "Tipo de veículo RODOCRED não informado no cadastro do veículo.", complemento);
            if (!veiculo.QuantidadeEixos.HasValue)
                Registrar(pLote, "Quantidade de eixos não informada no cadastro do veículo.", complemento);
            if (!veiculo.TipoRodagem.HasValue)
                Registrar(pLote, "Tipo de rodagem (simples ou dupla) não informado no cadastro do veículo.", complemento);

            // The owner passed in counts only when it has a code. Otherwise the vehicle's own
            // registered owner is read. When the vehicle names no owner, an empty Cadastro is
            // used, so the checks below never meet null.
            if (pProprietario == null || string.IsNullOrEmpty(pProprietario.Codigo))
                pProprietario = string.IsNullOrEmpty(veiculo.Proprietario) ? new Types.Cadastro() : new DAL.Cadastro(pConexao).SelectFavorecidoPEF(veiculo.Proprietario);
            // No code means no owner. With a code, a missing RNTRC is logged together with both
            // plate and owner.
            if (string.IsNullOrEmpty(pProprietario.Codigo))
                Registrar(pLote, "Proprietário do veículo não informado ou não cadastrado.", complemento);
            else if (string.IsNullOrEmpty(pProprietario.NumeroRntrc))
                Registrar(pLote, "RNTRC do proprietário do veículo não informado no cadastro.", complemento + " " + Complemento("CNPJ/CPF do Proprietário", pProprietario.Codigo));

            // TipoRodagem 2 writes Dupla. Any other value, null included, writes Simples, so a
            // missing wheel type is logged but still sends Simples.
            return Elemento(pElemento,
                Elemento("PlacaVeiculo", veiculo.Placa),
                Elemento("TipoVeiculo", veiculo.TipoVeiculoDbTrans),
                Elemento("QtdeEixos", veiculo.QuantidadeEixos),
                Elemento("TipoRodagem", veiculo.TipoRodagem == 2 ? "Dupla" : "Simples"),
                Elemento("RNTRC", pProprietario.NumeroRntrc),
                Elemento("CNPJCPF", pProprietario.Codigo));
        }

        /// <summary>The driver (MotoristaViagemType): CPF, name and driving licence.</summary>
        private static XElement Motorista(PelvivioConnection pConexao, Types.LoteExportacaoEdi pLote, string pElemento, string pCpf)
        {
            string complemento = Complemento("CPF do Motorista", pCpf);
            Types.PEF.DbTrans.MotoristaDbTrans motorista = new DAL.PEF.DbTrans.MotoristaDbTrans(pConexao).Select(pCpf);
            if (!motorista.HasRow)
            {
                Registrar(pLote, "Motorista não cadastrado.", complemento);
                return Elemento(pElemento, Elemento("CPFMotorista", pCpf));
            }
            // A missing name or licence number only logs; each then drops out of the element.
            if (string.IsNullOrEmpty(motorista.RazaoSocial))
                Registrar(pLote, "Nome do motorista não informado no cadastro.", complemento);
            if (string.IsNullOrEmpty(motorista.NumeroCNH))
                Registrar(pLote, "Número da CNH do motorista não informado no cadastro.", complemento);

            return Elemento(pElemento,
                Elemento("CPFMotorista", motorista.Codigo),
                Elemento("NomeMotorista", motorista.RazaoSocial),
                Elemento("NumeroCNH", motorista.NumeroCNH));
        }

        /// <summary>The forum of the contract: the state and city of the hiring branch, when known.</summary>
        private static XElement Foro(Types.Cadastro pContratante)
        {
            // The state is trimmed and upper-cased, so " sp " passes as SP. An unknown or missing
            // state, or a blank city, drops the whole Foro with no log.
            string uf = pContratante.Uf == null ? null : pContratante.Uf.Trim().ToUpperInvariant();
            if (!Estados.Contains(uf) || string.IsNullOrWhiteSpace(pContratante.Cidade))
                return null;
            return Elemento("Foro", Elemento("Estado", uf), Elemento("Cidade", pContratante.Cidade.Trim()));
        }

        /// <summary>The taxes withheld from the freight (IRRF, INSS, SEST/SENAT), on the freight's value.</summary>
        private static XElement Impostos(Types.PEF.PEF pPef)
        {
            // Only taxes above zero are kept; with none, the whole ImpostosViagem element is left
            // out.
            var impostos = new[]
            {
                new { Codigo = "IRRF", Valor = pPef.ValorTotalIRRF },
                new { Codigo = "INSS", Valor = pPef.ValorTotalINSS },
                new { Codigo = "SESTSENAT", Valor = pPef.ValorTotalSestSenat }
            }.Where(i => i.Valor > 0).ToList();
            if (impostos.Count == 0)
                return null;

            // Each tax is reported on the whole freight value, with its share of it rounded to two
            // places: a freight of 1000.00 with IRRF of 15.00 gives 1.50. With no positive freight
            // the share is 0. The total is the sum of the kept taxes, and every tax is marked as
            // withheld.
            return Elemento("ImpostosViagem",
                Elemento("ValorTotalImpostos", Valor(impostos.Sum(i => i.Valor))),
                impostos.Select(i => Elemento("Impostos",
                    Elemento("CodigoImposto", i.Codigo),
                    Elemento("BaseCalculoImposto", Valor(pPef.ValorTotalFrete)),
                    Elemento("PercentualImposto", pPef.ValorTotalFrete > 0 ? Math.Round(i.Valor * 100 / pPef.ValorTotalFrete, 2) : 0m),
                    Elemento("ValorImposto", Valor(i.Valor)),
                    Elemento("RetencaoImposto", true))));
        }

        /// <summary>
        /// Opens every request. Elemento drops a blank token, while client id and transaction
        /// number are always written.
        /// </summary>
        private static XElement Identificacao(int pIdClienteRodocred, string pTokenAutenticacao, long pNumeroTransacao)
        {
            return Elemento("IdentificacaoIntegracao",
                Elemento("IdClienteRodocred", pIdClienteRodocred),
                Elemento("TokenAutenticacao", pTokenAutenticacao),
                Elemento("NumeroTransacao", pNumeroTransacao));
        }

        private static decimal Valor(decimal pValor)
        {
            // Math.Round on a decimal rounds half to even: 2.345 becomes 2.34 and 2.355 becomes
            // 2.36.
            return Math.Round(pValor, 2);
        }

        /// <summary>
        /// An element of Rodocred's namespace; null (left out) when its content is null or an empty
        /// text. Numbers, dates and booleans are written in XML's invariant form.
        /// </summary>
        private static XElement Elemento(string pNome, params object[] pConteudo)
        {
            // Null parts and blank strings are dropped; any other value stays, including 0, false
            // and empty sequences. Because nested Elemento calls return null when empty, a parent
            // whose children all vanished is dropped too, e.g. DadosBancarios with no bank fields.
            object[] conteudo = pConteudo.Where(c => c != null && !(c is string && string.IsNullOrWhiteSpace((string)c))).ToArray();
            if (conteudo.Length == 0)
                return null;
            // Strings are trimmed. Other values go to XElement unchanged; it writes them in XML's
            // invariant form and ignores nulls inside sequences.
            return new XElement(Rodocred + pNome, conteudo.Select(c => c is string ? ((string)c).Trim() : c).ToArray());
        }

        #endregion
    }
}
