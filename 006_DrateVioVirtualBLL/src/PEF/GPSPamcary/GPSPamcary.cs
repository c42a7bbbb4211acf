using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Types.PEF.GPSPamcary;

namespace DrateVio.Virtual.BLL.PEF.Administradoras
{
    // Inside the namespace so it wins over BLL.PEF.Configuracao.
    using Configuracao = DrateVio.Virtual.Types.PEF.GPSPamcary.Configuracao;

    /// <summary>
    /// GPS Pamcary (Pamcard) on the business side: the company's setup of it and the data of each
    /// request to its service, built from the freight contract (Types.PEF.PEF), its instalments
    /// (contaapagar), the company's branches and the routes (trajeto). The adapter
    /// Services.PEF.Administradoras.GPSPamcary sends them and records the answers.
    /// </summary>
    public partial class GPSPamcary : BaseBLL
    {
        private const Adiministradora Administradora = Adiministradora.GPSPamcary;

        public GPSPamcary(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        #region Configuração

        /// <summary>
        /// The company's setup of Pamcard (administradorapef_configuracao): version, environment,
        /// certificate and login, the proxy of the company's configuration, and the custom fields
        /// (administradorapef_configuracao_campo).
        /// </summary>
        public static Configuracao CarregarConfiguracao(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            Types.AdministradoraPEF_Configuracao linha = new DAL.AdministradoraPEF_Configuracao(pConexao).Select((int)Administradora, pGrupo, pEmpresa);
            if (!linha.HasRow)
                throw new Exception(string.Format("Configuração da administradora de PEF {0} não cadastrada para o grupo {1} e a empresa {2}.",
                                                  Administradora.DescriptionOf(), pGrupo, pEmpresa));

            Configuracao configuracao = new Configuracao
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Versao = linha.Versao,
                AmbienteEmissao = EnumHelper.EnumValueOf<Types.Enums.Ambiente>(linha.AmbienteEmissao),
                SerialCertificadoDigital = linha.NumeroSerialCertificadoDigital
            };
            configuracao.Login.ID = linha.LoginId;
            configuracao.Login.Usuario = linha.LoginUsuario;
            configuracao.Login.Senha = linha.LoginSenha;

            Types.Empresa_Configuracao empresa = new DAL.Empresa_Configuracao(pConexao).Select(pGrupo, pEmpresa, null);
            if (!string.IsNullOrWhiteSpace(empresa.EnderecoServidorProxy) && empresa.PortaServidorProxy.HasValue)
                configuracao.Proxy = new Util.Structs.ProxySettings(empresa.EnderecoServidorProxy, empresa.PortaServidorProxy.Value, empresa.UsuarioServidorProxy, empresa.SenhaServidorProxy);

            foreach (KeyValuePair<string, string> campo in new DAL.AdministradoraPEF_Configuracao_Campo(pConexao).Campos((int)Administradora, pGrupo, pEmpresa))
                configuracao.SetCustomField(campo.Key, campo.Value);

            return configuracao;
        }

        #endregion

        #region Contrato de frete e viagem

        /// <summary>
        /// The contract (or trip) to declare: its ids and hiring company, the hired carrier with its
        /// RNTRC, the driver, the vehicle and its trailers, the trip (cities and dates), the cargo, the
        /// values, the documents it pays for and its instalments.
        /// </summary>
        public Viagem GeraInclusao(Types.PEF.PEF pPef)
        {
            Viagem viagem = GeraIdentificacao(pPef, null);

            if (!string.IsNullOrEmpty(pPef.Contratado.Codigo))
            {
                viagem.ContratadoDocumento = pPef.Contratado.Codigo;
                viagem.ContratadoNome = pPef.Contratado.RazaoSocial;
                if (!string.IsNullOrEmpty(pPef.Contratado.NumeroRntrc))
                    viagem.ContratadoRntrc = pPef.Contratado.NumeroRntrc;
            }
            if (!string.IsNullOrEmpty(pPef.Motorista.Codigo))
            {
                viagem.MotoristaDocumento = pPef.Motorista.Codigo;
                viagem.MotoristaNome = pPef.Motorista.RazaoSocial;
            }

            if (!string.IsNullOrEmpty(pPef.PlacaVeiculo))
                viagem.VeiculoPlaca = pPef.PlacaVeiculo;
            List<Carreta> carretas = new[] { pPef.PlacaCarreta1, pPef.PlacaCarreta2, pPef.PlacaCarreta3 }
                .Where(p => !string.IsNullOrEmpty(p)).Select(p => new Carreta { Placa = p }).ToList();
            if (carretas.Count > 0)
            {
                viagem.QuantidadeCarretas = carretas.Count;
                viagem.Carretas = carretas;
            }

            if (pPef.EnderecoOrigem.CodigoIbgeCidade.HasValue)
                viagem.OrigemCidadeIbge = pPef.EnderecoOrigem.CodigoIbgeCidade;
            if (pPef.EnderecoDestino.CodigoIbgeCidade.HasValue)
                viagem.DestinoCidadeIbge = pPef.EnderecoDestino.CodigoIbgeCidade;
            if (pPef.DtPrevisaoSaida.HasValue)
                viagem.DataPartida = pPef.DtPrevisaoSaida;
            if (pPef.DtPrevisaoChegada.HasValue)
                viagem.DataTermino = pPef.DtPrevisaoChegada;

            viagem.CargaPeso = pPef.PesoTotalCarga;
            string natureza = pPef.Documentos.Select(d => d.NaturezaMercadoria).FirstOrDefault(n => !string.IsNullOrEmpty(n));
            if (natureza != null)
                viagem.CargaNatureza = natureza;

            PreencherValores(viagem, pPef);

            List<DocumentoViagem> documentos = pPef.Documentos.Select(d => new DocumentoViagem
            {
                Tipo = (int)d.TipoDocumento,
                Numero = d.NumeroSequenciaDocumento,
                Serie = string.IsNullOrEmpty(d.SerieSigla) ? d.SerieDocumento.ToString() : d.SerieSigla,
                DataEmissao = d.DtEmissaoDocumento
            }).ToList();
            documentos.AddRange(pPef.Manifestos.Select(m => new DocumentoViagem
            {
                Tipo = (int)Types.Enums.TipoDocumento.DUV,
                Numero = m.NumeroSequencia,
                Serie = m.Serie.ToString()
            }));
            if (documentos.Count > 0)
            {
                viagem.QuantidadeDocumentos = documentos.Count;
                viagem.Documentos = documentos;
            }

            return viagem;
        }

        /// <summary>A declared contract (or trip) sent again with its data as it stands, under its id and CIOT.</summary>
        public Viagem GeraAlteracao(Types.PEF.PEF pPef, string pIdViagem)
        {
            Viagem viagem = GeraInclusao(pPef);
            PreencherIdentificacao(viagem, pPef, pIdViagem);
            return viagem;
        }

        /// <summary>
        /// What names the contract at Pamcard: its id in the system, the hiring company and branch,
        /// and, once declared, Pamcard's id of the trip and the CIOT.
        /// </summary>
        public Viagem GeraIdentificacao(Types.PEF.PEF pPef, string pIdViagem)
        {
            Viagem viagem = new Viagem
            {
                IdCliente = pPef.SequenciaPEF,
                ContratanteDocumento = Digitos(pPef.CnpjFilialMatriz),
                UnidadeDocumento = Digitos(pPef.CnpjFilialContratante)
            };
            PreencherIdentificacao(viagem, pPef, pIdViagem);
            return viagem;
        }

        /// <summary>The cancelling of the contract (or trip), with its reason.</summary>
        public Viagem GeraCancelamento(Types.PEF.PEF pPef, string pIdViagem, string pMotivoCancelamento)
        {
            if (string.IsNullOrWhiteSpace(pMotivoCancelamento))
                throw new Exception("Motivo do cancelamento não informado.");
            Viagem viagem = GeraIdentificacao(pPef, pIdViagem);
            viagem.MotivoCancelamento = pMotivoCancelamento.Trim();
            return viagem;
        }

        /// <summary>The closing of the contract, with its final freight values and cargo weight.</summary>
        public Viagem GeraEncerramento(Types.PEF.PEF pPef, string pIdViagem)
        {
            Viagem viagem = GeraIdentificacao(pPef, pIdViagem);
            viagem.CargaPeso = pPef.PesoTotalCarga;
            viagem.FreteValor = pPef.ValorTotalFrete;
            if (pPef.DtPrevisaoChegada.HasValue)
                viagem.DataTermino = pPef.DtPrevisaoChegada;
            return viagem;
        }

        /// <summary>The contract's values as they stand (freight, taxes, tolls and instalments), under its id.</summary>
        public Viagem GeraAlteracaoValores(Types.PEF.PEF pPef, string pIdViagem)
        {
            Viagem viagem = GeraIdentificacao(pPef, pIdViagem);
            PreencherValores(viagem, pPef);
            return viagem;
        }

        /// <summary>
        /// An operation on one instalment of the contract: the contract's ids and the instalment's
        /// number and value, with the administrator's code of the situation it is set to (null: none).
        /// </summary>
        public Viagem GeraParcela(Types.PEF.PEF pPef, string pIdViagem, Types.ContaAPagar pParcela, string pSituacaoAdministradora)
        {
            Viagem viagem = GeraIdentificacao(pPef, pIdViagem);
            ParcelaViagem parcela = new ParcelaViagem
            {
                NumeroCliente = NumeroParcelaCliente(pParcela.IdParcelaPEF, pParcela.Sequencia),
                Valor = pParcela.Valor
            };
            if (!string.IsNullOrEmpty(pSituacaoAdministradora))
                parcela.Status = pSituacaoAdministradora;
            viagem.Parcela = parcela;
            return viagem;
        }

        /// <summary>
        /// The payable of the key, which must be an instalment of a freight contract (it has a
        /// sequenciapef).
        /// </summary>
        public Types.ContaAPagar CarregarParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            Types.ContaAPagar parcela = new DAL.PEF.Administradoras.GPSPamcary(Conexao).Parcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
            if (!parcela.HasRow)
                throw new Exception(string.Format("Parcela (conta a pagar) {0}/{1}/{2}/{3}/{4} não encontrada.", pGrupo, pEmpresa, pFilial, pUnidade, pSequencia));
            if (!parcela.SequenciaPEF.HasValue || parcela.SequenciaPEF.Value == 0)
                throw new Exception(string.Format("Parcela (conta a pagar) {0}/{1}/{2}/{3}/{4} não pertence a um Pagamento Eletrônico de Frete.", pGrupo, pEmpresa, pFilial, pUnidade, pSequencia));
            return parcela;
        }

        /// <summary>
        /// Pamcard's code (administradorapef_situacao, in the company's layout version) of the
        /// instalment's situation in the system (situacaopefinterno).
        /// </summary>
        public string ObterSituacaoAdministradoraParcela(int pGrupo, int pEmpresa, int pSituacaoInterna)
        {
            string situacao = new DAL.PEF.ContratoFrete(Conexao).ObterSituacaoAdministradora(Administradora, pGrupo, pEmpresa, (SituacaoViagem)pSituacaoInterna);
            if (string.IsNullOrEmpty(situacao))
                throw new Exception(string.Format("Situação {0} da parcela não cadastrada para a administradora de PEF {1}.", pSituacaoInterna, Administradora.DescriptionOf()));
            return situacao;
        }

        /// <summary>
        /// Records the instalment's situation (its own and Pamcard's) and, when Pamcard gave it, the
        /// date it paid the instalment (in the payable's note).
        /// </summary>
        public void AtualizaSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, int pSituacaoInterna, string pSituacaoAdministradora,
                                            string pDataPagamento)
        {
            new DAL.PagamentoEletronicoFrete(Conexao).AtualizaSituacaoParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pSituacaoInterna, pSituacaoAdministradora, pDataPagamento);
        }

        /// <summary>Records the contract's situation as Pamcard reported it, with the CIOT, protocol and trip id it gave (kept when not given).</summary>
        public void AtualizaSituacaoContrato(int pGrupo, int pEmpresa, long pSequenciaPEF, SituacaoViagem pSituacaoInterna, string pSituacaoAdministradora,
                                             string pNumeroCIOT, string pNumeroProtocolo, string pIdViagem)
        {
            new DAL.PagamentoEletronicoFrete(Conexao).AtualizaSituacao(pGrupo, pEmpresa, pSequenciaPEF, (int)pSituacaoInterna, pSituacaoAdministradora, pNumeroCIOT, pNumeroProtocolo, pIdViagem);
        }

        #endregion

        #region Pedágio

        /// <summary>
        /// The toll quote of the route for the vehicle category: the route's id at Pamcard when it was
        /// registered there, else its cities in order.
        /// </summary>
        public Viagem GeraRoteirizacao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCategoriaVeiculo, int pTrajeto)
        {
            if (string.IsNullOrWhiteSpace(pCategoriaVeiculo))
                throw new Exception("Categoria do veículo não informada.");
            DAL.PEF.Administradoras.GPSPamcary dal = new DAL.PEF.Administradoras.GPSPamcary(Conexao);
            if (dal.DescricaoTrajeto(pGrupo, pEmpresa, pTrajeto) == null)
                throw new Exception(string.Format("Trajeto {0} não encontrado.", pTrajeto));

            Viagem viagem = GeraContratante(pGrupo, pEmpresa, pFilial);
            viagem.VeiculoCategoria = pCategoriaVeiculo.Trim();
            string idRota = dal.IdRota(pGrupo, pEmpresa, pTrajeto);
            if (!string.IsNullOrEmpty(idRota))
                viagem.RotaId = idRota;
            else
                PreencherPontos(viagem, dal, pGrupo, pEmpresa, pTrajeto);
            return viagem;
        }

        /// <summary>The registration of the route: its name and its cities in order.</summary>
        public Viagem GeraInclusaoRota(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pTrajeto)
        {
            DAL.PEF.Administradoras.GPSPamcary dal = new DAL.PEF.Administradoras.GPSPamcary(Conexao);
            string descricao = dal.DescricaoTrajeto(pGrupo, pEmpresa, pTrajeto);
            if (descricao == null)
                throw new Exception(string.Format("Trajeto {0} não encontrado.", pTrajeto));

            Viagem viagem = GeraContratante(pGrupo, pEmpresa, pFilial);
            viagem.RotaNome = string.IsNullOrWhiteSpace(descricao) ? pTrajeto.ToString() : descricao.Trim();
            PreencherPontos(viagem, dal, pGrupo, pEmpresa, pTrajeto);
            return viagem;
        }

        /// <summary>Records the id Pamcard gave the route.</summary>
        public void GravarIdRota(int pGrupo, int pEmpresa, int pTrajeto, string pIdRota)
        {
            if (string.IsNullOrEmpty(pIdRota))
                throw new Exception(string.Format("A administradora de PEF {0} não informou o código da rota do trajeto {1}.", Administradora.DescriptionOf(), pTrajeto));
            new DAL.PEF.Administradoras.GPSPamcary(Conexao).GravarIdRota(pGrupo, pEmpresa, pTrajeto, pIdRota);
        }

        /// <summary>The query of a carrier's ANTT registration (RNTRC), with the number its record holds, if any.</summary>
        public Viagem GeraConsultaRNTRC(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCodigoCadastro)
        {
            if (string.IsNullOrWhiteSpace(pCodigoCadastro))
                throw new Exception("Código do cadastro (CNPJ/CPF) do transportador não informado.");
            Viagem viagem = GeraContratante(pGrupo, pEmpresa, pFilial);
            viagem.ContratadoDocumento = pCodigoCadastro.Trim();
            Types.Cadastro cadastro = new DAL.Cadastro(Conexao).SelectFavorecidoPEF(pCodigoCadastro.Trim());
            if (cadastro.HasRow && !string.IsNullOrEmpty(cadastro.NumeroRntrc))
                viagem.ContratadoRntrc = cadastro.NumeroRntrc;
            return viagem;
        }

        /// <summary>The query of the toll tags of a tag number, a plate or a holder (those given).</summary>
        public TagPedagio GeraConsultaTag(int pGrupo, int pEmpresa, string pNumeroTag, string pPlaca, string pCodigoCadastro)
        {
            if (string.IsNullOrWhiteSpace(pNumeroTag) && string.IsNullOrWhiteSpace(pPlaca) && string.IsNullOrWhiteSpace(pCodigoCadastro))
                throw new Exception("Informe o número da tag, a placa ou o código do cadastro (CNPJ/CPF) do favorecido.");
            TagPedagio tag = new TagPedagio { ContratanteDocumento = CnpjMatriz(pGrupo, pEmpresa) };
            if (!string.IsNullOrWhiteSpace(pNumeroTag))
                tag.Numero = pNumeroTag.Trim();
            if (!string.IsNullOrWhiteSpace(pPlaca))
                tag.Placa = pPlaca.Trim().ToUpperInvariant();
            if (!string.IsNullOrWhiteSpace(pCodigoCadastro))
                tag.FavorecidoDocumento = pCodigoCadastro.Trim();
            return tag;
        }

        /// <summary>The enrolment of a toll tag for the plate (and its category) and its holder, named as the record of the holder has it.</summary>
        public TagPedagio GeraAdesaoTag(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCodigoCadastro, string pPlaca, string pCategoriaVeiculo, string pNumeroTag)
        {
            if (string.IsNullOrWhiteSpace(pNumeroTag))
                throw new Exception("Número da tag não informado.");
            if (string.IsNullOrWhiteSpace(pPlaca))
                throw new Exception("Placa do veículo não informada.");
            if (string.IsNullOrWhiteSpace(pCodigoCadastro))
                throw new Exception("Código do cadastro (CNPJ/CPF) do favorecido não informado.");

            TagPedagio tag = new TagPedagio
            {
                ContratanteDocumento = CnpjMatriz(pGrupo, pEmpresa),
                Numero = pNumeroTag.Trim(),
                Placa = pPlaca.Trim().ToUpperInvariant(),
                FavorecidoDocumento = pCodigoCadastro.Trim()
            };
            if (!string.IsNullOrWhiteSpace(pCategoriaVeiculo))
                tag.VeiculoCategoria = pCategoriaVeiculo.Trim();
            Types.Cadastro cadastro = new DAL.Cadastro(Conexao).SelectFavorecidoPEF(pCodigoCadastro.Trim());
            if (cadastro.HasRow && !string.IsNullOrEmpty(cadastro.RazaoSocial))
                tag.FavorecidoNome = cadastro.RazaoSocial;
            return tag;
        }

        #endregion

        #region Auxiliares

        /// <summary>The number the instalment is known by at Pamcard: its idparcelapef, or the payable's sequence when it has none.</summary>
        public static long NumeroParcelaCliente(long? pIdParcelaPEF, int pSequencia)
        {
            return pIdParcelaPEF.HasValue && pIdParcelaPEF.Value > 0 ? pIdParcelaPEF.Value : pSequencia;
        }

        private static void PreencherIdentificacao(Viagem pViagem, Types.PEF.PEF pPef, string pIdViagem)
        {
            if (!string.IsNullOrEmpty(pIdViagem))
                pViagem.Id = pIdViagem;
            if (!string.IsNullOrEmpty(pPef.NumeroCIOTAdministradoraPef))
                pViagem.NumeroCiot = pPef.NumeroCIOTAdministradoraPef;
        }

        /// <summary>The freight, its taxes, the tolls and the instalments with how each is paid and to whom.</summary>
        private static void PreencherValores(Viagem pViagem, Types.PEF.PEF pPef)
        {
            pViagem.FreteValor = pPef.ValorTotalFrete;
            pViagem.FreteInss = pPef.ValorTotalINSS;
            pViagem.FreteIrrf = pPef.ValorTotalIRRF;
            pViagem.FreteSestSenat = pPef.ValorTotalSestSenat;
            pViagem.PedagioValor = pPef.ValorTotalPedagio;

            List<ParcelaViagem> parcelas = new List<ParcelaViagem>();
            foreach (Types.PEF.Parcela item in pPef.Parcelas)
            {
                Types.PEF.InformacoesPagtoParcela pagamento = item.InformacoesPagto;
                ParcelaViagem parcela = new ParcelaViagem
                {
                    NumeroCliente = NumeroParcelaCliente(item.IDParcelaPEF, item.SequenciaContaAPagar),
                    Tipo = (int)pagamento.TipoParcela,
                    Valor = item.Valor,
                    DataVencimento = item.DtVencimento,
                    FormaPagamento = (int)pagamento.FormaPagamento
                };
                if (!string.IsNullOrEmpty(pPef.Contratado.Codigo))
                    parcela.FavorecidoDocumento = pPef.Contratado.Codigo;
                if (pagamento.FormaPagamento == FormaPagamento.ContaCorrente)
                {
                    parcela.Banco = pagamento.Banco;
                    parcela.Agencia = pagamento.AgenciaSemDigito;
                    parcela.Conta = pagamento.ContaSemDigito;
                    parcela.TipoConta = (int)pagamento.TipoConta;
                }
                else if (pagamento.FormaPagamento == FormaPagamento.CartaoFidelidade)
                {
                    parcela.NumeroCartao = pagamento.NumeroCartao;
                }
                parcelas.Add(parcela);
            }
            pViagem.QuantidadeParcelas = parcelas.Count;
            if (parcelas.Count > 0)
                pViagem.Parcelas = parcelas;
        }

        private static void PreencherPontos(Viagem pViagem, DAL.PEF.Administradoras.GPSPamcary pDal, int pGrupo, int pEmpresa, int pTrajeto)
        {
            List<PontoRota> pontos = pDal.PontosTrajeto(pGrupo, pEmpresa, pTrajeto);
            if (pontos.Count < 2)
                throw new Exception(string.Format("Trajeto {0} sem percurso cadastrado (são necessárias ao menos a cidade de origem e a de destino).", pTrajeto));
            pViagem.QuantidadePontos = pontos.Count;
            pViagem.Pontos = pontos;
        }

        /// <summary>A request of the company and branch that is about no contract: the head office as the hiring company, the branch as the unit.</summary>
        private Viagem GeraContratante(int pGrupo, int pEmpresa, int pFilial)
        {
            return new Viagem
            {
                ContratanteDocumento = CnpjMatriz(pGrupo, pEmpresa),
                UnidadeDocumento = CnpjFilial(pGrupo, pEmpresa, pFilial)
            };
        }

        /// <summary>The CNPJ of the company's head office (branch 1), as the contracts name it.</summary>
        internal string CnpjMatriz(int pGrupo, int pEmpresa)
        {
            return CnpjFilial(pGrupo, pEmpresa, 1);
        }

        internal string CnpjFilial(int pGrupo, int pEmpresa, int pFilial)
        {
            Types.Filial filial = new DAL.Filial(Conexao).Select(pGrupo, pEmpresa, pFilial, new[] { "grupo", "empresa", "codigo", "cnpj" });
            if (!filial.HasRow || string.IsNullOrWhiteSpace(filial.Cnpj))
                throw new Exception(string.Format("CNPJ da filial {0} do grupo {1} e empresa {2} não cadastrado.", pFilial, pGrupo, pEmpresa));
            return Digitos(filial.Cnpj);
        }

        /// <summary>The digits of a document number (CNPJ/CPF written with its marks); null stays null.</summary>
        private static string Digitos(string pDocumento)
        {
            return pDocumento == null ? null : new string(pDocumento.Where(char.IsDigit).ToArray());
        }

        #endregion
    }
}
