using System;
using System.Collections.Generic;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Services.PEF.Administradoras;

namespace DrateVio.Virtual.Services.PEF
{
    /// <summary>
    ///   Conversor dos parâmetros enviados para as rotinas de comunicação com
    ///   as administradoras de vale pedágio (VP), ou para as rotinas da camada de
    ///   negócios, dependendo da necessidade. </summary>
    public class Parcela
    {
        /// <summary>
        /// Connection used for every lookup and passed to each administrator class. It is set once
        /// in the constructor and shared by every call on this instance.
        /// </summary>
        private PelvivioConnection connection;

        #region Construtor

        /// <summary>
        /// Construtor </summary>
        /// 
        /// <param name="pConexao">
        ///   Objeto de conexão usado para recuperar os dados das parcelas (contas à pagar). </param>
        public Parcela (PelvivioConnection pConexao)
        {
            connection = pConexao;
        }

        #endregion

        /// <summary>
        /// Alterar Situação de uma Parcela </summary>
        /// 
        /// <param name="pGrupo">
        ///   Código do grupo da parcela (conta à pagar) a processar. </param>
        /// <param name="pEmpresa">
        ///   Código da empresa da parcela (conta à pagar) a processar. </param>
        /// <param name="pFilial">
        ///   Código da filial da parcela (conta à pagar) a processar. </param>
        /// <param name="pUnidade">
        ///   Código da unidade da parcela (conta à pagar) a processar. </param>
        /// <param name="pSequencia">
        ///   Código da sequência da parcela (conta à pagar) a processar. </param>
        /// <param name="pSituacaoParcela">
        ///   A situação da parcela (conta à pagar) e/o função a ser definida na administradora de vale pedágio. </param>
        /// 
        /// <returns>
        ///   Retorna um objeto de RetornoWSDrateVio contendo o resultado. </returns>
        public RetornoWSDrateVio AlterarSituacao
        (
            Int32 pGrupo
          , Int32 pEmpresa
          , Int32 pFilial
          , Int32 pUnidade
          , Int32 pSequencia
          , Int32 pSituacaoParcela
        )
        {
            // Starts as a success result. If the administrator call throws, this same object is
            // returned with the error fields filled in by the catch below. Callers therefore
            // always get a result object, never an exception.
            RetornoWSDrateVio Retorno = new RetornoWSDrateVio(true);

            try
            {
                // The administrator is read from the stored instalment, not passed by the caller.
                // So each instalment is routed to the administrator it was registered with.
                var administradora = BLL.PEF.Parcela.ObterAdministradoraParcela (connection, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);

                switch (administradora)
                {
                    /* GP Pamcary */
                    case (Types.PEF.Enums.Adiministradora.GPSPamcary):
                        // GPSPamcary gets group and company both in its constructor and again in
                        // the call. The call also takes branch, unit, sequence and the new status.
                        var GP = new GPSPamcary (connection, pGrupo, pEmpresa);
                        Retorno = GP.AlterarSituacaoParcela
                        (
                            pGrupo
                          , pEmpresa
                          , pFilial
                          , pUnidade
                          , pSequencia
                          , pSituacaoParcela
                        );
                        break;

                    /* DbTrans / Rodocred */
                    case (Types.PEF.Enums.Adiministradora.Rodocred):
                        // Throwing here is caught below and turned into a RetornoComErro result
                        // that carries this message. The caller sees a failed result, not an
                        // exception.
                        throw new NotImplementedException ("O sistema DbTrans/Rodocred não possui o recurso de alterar a situação de parcela. Essa operação não é necessária.");

                    /* Apisul */
                    case (Types.PEF.Enums.Adiministradora.Apisul):
                        throw new NotImplementedException ("O sistema Apisul não possui o recurso de alterar a situação de parcela. Essa operação não é necessária.");

                    /* EFrete */
                    case (Types.PEF.Enums.Adiministradora.EFrete):
                        throw new NotImplementedException ("O sistema EFrete não possui o recurso de alterar a situação de parcela. Essa operação não é necessária.");

                    /* Situação não prevista. Não temos homolação para ela. */
                    default:
                        // Any administrator without a case here ends up as an error result naming
                        // that administrator through DescriptionOf.
                        throw new NotImplementedException (string.Format ("Método \"AlterarSituacao\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                // Fills in the instalment key so the caller can tell which instalment failed. This
                // matters when results are collected in a list.
                Retorno.GrupoParcela         = pGrupo;
                Retorno.EmpresaParcela       = pEmpresa;
                Retorno.FilialParcela        = pFilial;
                Retorno.UnidadeParcela       = pUnidade;
                Retorno.SequenciaParcela     = pSequencia;
                // Diacritics are stripped from the message before it is returned. This is done in
                // every catch of this class.
                Retorno.MensagemCompleta     = ex.Message.RemoveDiacritics();
                Retorno.SituacaoEnvio        = Types.PEF.Enums.SituacaoEnvio.RetornoComErro;
            }

            return Retorno;
        }

        /// <summary>
        /// Realiza o pagamento de uma parcela (conta à pagar) </summary>
        /// 
        /// <param name="pGrupo">
        ///   Código do grupo da parcela (conta à pagar) a ser paga. </param>
        /// <param name="pEmpresa">
        ///   Código da empresa da parcela (conta à pagar) a ser paga. </param>
        /// <param name="pFilial">
        ///   Código da filial da parcela (conta à pagar) a ser paga. </param>
        /// <param name="pUnidade">
        ///   Código da unidade da parcela (conta à pagar) a ser paga. </param>
        /// <param name="pSequencia">
        ///   Código da sequencia da parcela (conta à pagar) a ser paga. </param>
        /// 
        /// <returns>
        ///   Retorna um objeto do tipo RetornoWSDrateVio contendo o resultado da operação. </returns>
        public RetornoWSDrateVio Pagar
        (
            Int32 pGrupo
          , Int32 pEmpresa
          , Int32 pFilial
          , Int32 pUnidade
          , Int32 pSequencia
        )
        {
            // Same pattern as AlterarSituacao: the result starts as success and is marked as an
            // error only in the catch.
            RetornoWSDrateVio Retorno = new RetornoWSDrateVio(true);

            try
            {
                var administradora = BLL.PEF.Parcela.ObterAdministradoraParcela (connection, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);

                switch (administradora)
                {
                    /* GP Pamcary */
                    case (Types.PEF.Enums.Adiministradora.GPSPamcary):
                        // A new administrator object is built for each call from the shared
                        // connection plus group and company.
                        var GP = new GPSPamcary (connection, pGrupo, pEmpresa);
                        Retorno = GP.PagarParcela
                        (
                            pGrupo
                          , pEmpresa
                          , pFilial
                          , pUnidade
                          , pSequencia
                        );
                        break;

                    /* DbTrans / Rodocred */
                    case (Types.PEF.Enums.Adiministradora.Rodocred):
                        // DbTrans gets group and company through the constructor only. The call
                        // itself takes just branch, unit and sequence.
                        var dbTrans = new DbTrans (connection, pGrupo, pEmpresa);
                        Retorno = dbTrans.PagarParcela
                        (
                            pFilial
                          , pUnidade
                          , pSequencia
                        );
                        break;

                    /* Apisul */
                    case (Types.PEF.Enums.Adiministradora.Apisul):
                        var apisul = new Apisul (connection, pGrupo, pEmpresa);
                        // For Apisul, paying means synchronising the payment with the
                        // administrator rather than a direct pay call.
                        Retorno = apisul.SincronizarPagamento
                        (
                            pGrupo
                          , pEmpresa
                          , pFilial
                          , pUnidade
                          , pSequencia
                        );
                        break;

                    /* E-Frete */
                    case (Types.PEF.Enums.Adiministradora.EFrete):
                        // E-Frete has its own "not available" message, unlike the generic "not
                        // homologated" text in the default branch.
                        throw new NotImplementedException (string.Format ("Método \"Pagar\" não está disponível para a administradora de PEF {0}", administradora.DescriptionOf()));

                    /* Situação não prevista. Não temos homolação para ela. */
                    default:
                        throw new NotImplementedException (string.Format ("Método \"Pagar\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                Retorno.GrupoParcela         = pGrupo;
                Retorno.EmpresaParcela       = pEmpresa;
                Retorno.FilialParcela        = pFilial;
                Retorno.UnidadeParcela       = pUnidade;
                Retorno.SequenciaParcela     = pSequencia;
                Retorno.MensagemCompleta     = ex.Message.RemoveDiacritics();
                Retorno.SituacaoEnvio        = Types.PEF.Enums.SituacaoEnvio.RetornoComErro;
            }

            return Retorno;
        }

        /// <summary>
        ///   Realiza o pagamento das parcelas marcadas para processamento. </summary>
        /// 
        /// <param name="pGrupo">
        ///   Código do grupo de processamento. </param>
        /// <param name="pEmpresa">
        ///   Código da empresa de processamento. </param>
        /// <param name="pUsuarioMark">
        ///   Código do usuário responsável pelo processamento. </param>
        public List<RetornoWSDrateVio> PagarMarcadas (Int32 pGrupo, Int32 pEmpresa, Int32 pUsuarioMark)
        {
            // One result per marked instalment, in the order the business layer returned them. No
            // marked instalments gives an empty list.
            List<RetornoWSDrateVio> Retornos = new List<RetornoWSDrateVio>();
            // Loads the instalments marked for the given user within this group and company.
            var parcelas = BLL.PEF.Parcela.CarregaMarcadas (connection, pGrupo, pEmpresa, pUsuarioMark);

            foreach (Types.ContaAPagar parcela in parcelas)
            {
                try
                {
                    // Each instalment uses the key stored on the loaded record, not the group and
                    // company passed to this method. Pagar handles its own exceptions and reports
                    // them inside the result it returns.
                    Retornos.Add (Pagar (parcela.Grupo, parcela.Empresa, parcela.Filial, parcela.Unidade, parcela.Sequencia));
                }
                catch (Exception ex)
                {
                    throw new Exception (ex.Message.RemoveDiacritics());
                }
            }

            return Retornos;
        }

        /// <summary>
        /// Consultar Situação de uma Parcela </summary>
        /// 
        /// <param name="pGrupo">
        ///   Código do grupo da parcela (conta à pagar) a processar. </param>
        /// <param name="pEmpresa">
        ///   Código da empresa da parcela (conta à pagar) a processar. </param>
        /// <param name="pFilial">
        ///   Código da filial da parcela (conta à pagar) a processar. </param>
        /// <param name="pUnidade">
        ///   Código da unidade da parcela (conta à pagar) a processar. </param>
        /// <param name="pSequencia">
        ///   Código da sequência da parcela (conta à pagar) a processar. </param>
        /// 
        /// <returns>
        ///   Retorna um objeto de RetornoWSDrateVio contendo o resultado. </returns>
        public RetornoWSDrateVio ConsultarSituacao
        (
            Int32 pGrupo
          , Int32 pEmpresa
          , Int32 pFilial
          , Int32 pUnidade
          , Int32 pSequencia
        )
        {
            // The result starts as success and becomes an error only in the catch. E-Frete has no
            // case here, so it falls into the default branch and comes back as an error result.
            RetornoWSDrateVio Retorno = new RetornoWSDrateVio(true);

            try
            {
                var administradora = BLL.PEF.Parcela.ObterAdministradoraParcela (connection, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);

                switch (administradora)
                {
                    /* GP Pamcary */
                    case (Types.PEF.Enums.Adiministradora.GPSPamcary):
                        var GP = new GPSPamcary (connection, pGrupo, pEmpresa);
                        // All three administrators answer a status query, each through its own
                        // method name and argument list.
                        Retorno = GP.ConsultarStatusParcela
                        (
                            pGrupo
                          , pEmpresa
                          , pFilial
                          , pUnidade
                          , pSequencia
                        );
                        break;

                    /* DbTrans / Rodocred */
                    case (Types.PEF.Enums.Adiministradora.Rodocred):
                        var DbTrans = new DbTrans (connection, pGrupo, pEmpresa);
                        Retorno = DbTrans.ConsultarStatusParcela
                        (
                            pFilial
                          , pUnidade
                          , pSequencia
                        );
                        break;

                    /* Apisul */
                    case (Types.PEF.Enums.Adiministradora.Apisul):
                        var Apisul = new Apisul (connection, pGrupo, pEmpresa);
                        // For Apisul, the status is read by querying the payment.
                        Retorno = Apisul.ConsultarPagamento
                        (
                            pGrupo
                          , pEmpresa
                          , pFilial
                          , pUnidade
                          , pSequencia
                        );
                        break;

                    default:
                        throw new NotImplementedException (string.Format ("Método \"ConsultarSituacao\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                Retorno.GrupoParcela         = pGrupo;
                Retorno.EmpresaParcela       = pEmpresa;
                Retorno.FilialParcela        = pFilial;
                Retorno.UnidadeParcela       = pUnidade;
                Retorno.SequenciaParcela     = pSequencia;
                Retorno.MensagemCompleta     = ex.Message.RemoveDiacritics();
                Retorno.SituacaoEnvio        = Types.PEF.Enums.SituacaoEnvio.RetornoComErro;
            }

            return Retorno;
        }

        /// <summary>
        ///   Atualiza a situação de uma parcela (conta à pagar) por vez. </summary>
        /// 
        /// <param name="pGrupo">
        ///   Código do grupo da parcela a atualizar a situação. </param>
        /// <param name="pEmpresa">
        ///   Código da empresa da parcela a atualizar a situação. </param>
        /// <param name="pFilial">
        ///   Código da filial da parcela a atualizar a situação. </param>
        /// <param name="pUnidade">
        ///   Código da unidade da parcela a atualizar a situação. </param>
        /// <param name="pSequencia">
        ///   Código da sequencia da parcela a atualizar a situação. </param>
        public RetornoWSDrateVio AtualizarSituacao
        (
            Int32 pGrupo
          , Int32 pEmpresa
          , Int32 pFilial
          , Int32 pUnidade
          , Int32 pSequencia
        )
        {
            // Same success-then-error pattern. The error fields may also be written onto an object
            // an administrator already returned; see below.
            RetornoWSDrateVio Retorno = new RetornoWSDrateVio (true);

            try
            {
                var administradora = BLL.PEF.Parcela.ObterAdministradoraParcela (connection, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);

                switch (administradora)
                {
                    /* GPSPamcary */
                    case (Types.PEF.Enums.Adiministradora.GPSPamcary):
                        var gps = new GPSPamcary (connection, pGrupo, pEmpresa);
                        Retorno = gps.AtualizarSituacaoParcela
                        (
                            pGrupo
                          , pEmpresa
                          , pFilial
                          , pUnidade
                          , pSequencia
                        );
                        break;

                    /* DbTrans/Rodocred */
                    case (Types.PEF.Enums.Adiministradora.Rodocred):
                        var dbTrans = new DbTrans (connection, pGrupo, pEmpresa);
                        // For DbTrans and Apisul this is a synchronisation call. Both only need
                        // branch, unit and sequence beyond what their constructors take.
                        Retorno = dbTrans.SincronizarSituacaoParcela
                        (
                            pFilial
                          , pUnidade
                          , pSequencia
                        );
                        break;

                    /* Apisul */
                    case (Types.PEF.Enums.Adiministradora.Apisul):
                        var apisul = new Apisul (connection, pGrupo, pEmpresa);
                        Retorno = apisul.SincronizarSituacaoParcela
                        (
                            pGrupo
                          , pEmpresa
                          , pFilial
                          , pUnidade
                          , pSequencia
                        );
                        break;

                    /* E-Frete */
                    case (Types.PEF.Enums.Adiministradora.EFrete):
                        var eFrete = new EFrete (connection, pGrupo, pEmpresa);
                        // E-Frete has no status call. Its status is refreshed by fetching its
                        // transactions for the instalment.
                        Retorno = eFrete.ObterTransacoes
                        (
                            pGrupo
                          , pEmpresa
                          , pFilial
                          , pUnidade
                          , pSequencia
                        );
                        break;

                    default:
                        throw new NotImplementedException (string.Format ("Método \"AtualizarSituacao\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf ()));
                }

                // Runs only after the administrator call finished without throwing. It reloads the
                // instalment so the freight contract is updated from the refreshed data.
                var parcela = BLL.ContaAPagar.ObterSequenciaPEF
                (
                    connection
                  , pGrupo
                  , pEmpresa
                  , pFilial
                  , pUnidade
                  , pSequencia
                );

                // If this step throws, the administrator side has already been updated. The catch
                // then writes the error onto the result the administrator returned, replacing its
                // message and status.
                var cFrete = new ContratoFrete (connection);
                cFrete.Atualizar (pGrupo, pEmpresa, parcela);
            }
            catch (Exception ex)
            {
                Retorno.GrupoParcela         = pGrupo;
                Retorno.EmpresaParcela       = pEmpresa;
                Retorno.FilialParcela        = pFilial;
                Retorno.UnidadeParcela       = pUnidade;
                Retorno.SequenciaParcela     = pSequencia;
                Retorno.MensagemCompleta     = ex.Message.RemoveDiacritics ();
                Retorno.SituacaoEnvio        = Types.PEF.Enums.SituacaoEnvio.RetornoComErro;
            }
            return Retorno;
        }

        /// <summary>
        ///   Atualiza a situação de todas as parcelas (conta à pagar) em processamento. </summary>
        /// 
        /// <param name="pGrupo">
        ///   Código do grupo onde serão atualizadas as parcelas em processamento. </param>
        /// <param name="pEmpresa">
        ///   Código da empresa onde serão atualizadas as parcelas em processamento. </param>
        /// <param name="pFilial">
        ///   Código da filial onde serão atualizadas as parcelas em processamento. </param>
        /// <param name="pUnidade">
        ///   Código da unidade onde serão atualizadas as parcelas em processamento. </param>
        public List<RetornoWSDrateVio> AtualizarSituacaoParacelasEmProcessamento (Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade)
        {
            // One result per instalment in processing. If none are found, the list is empty.
            List<RetornoWSDrateVio> Retornos = new List<RetornoWSDrateVio>();

            // Only sequence numbers are loaded. Group, company, branch and unit come from this
            // method's parameters.
            var sequencias = BLL.PEF.Parcela.CarregaParcelasEmProcessamento (connection, pGrupo, pEmpresa, pFilial, pUnidade);

            foreach (var sequencia in sequencias)
            {
                try
                {
                    // Each sequence is converted to Int32 before the call. AtualizarSituacao
                    // handles its own exceptions and reports them in the returned result.
                    Retornos.Add (AtualizarSituacao (pGrupo, pEmpresa, pFilial, pUnidade, (int)sequencia));
                }
                catch (Exception ex)
                {
                    throw new Exception (ex.Message.RemoveDiacritics());
                }
            }

            return Retornos;
        }
    }
}
