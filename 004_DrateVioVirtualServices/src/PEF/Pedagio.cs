using System;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.PEF.Administradoras;

namespace DrateVio.Virtual.Services.PEF
{
    /// <summary>
    /// Toll voucher operations: cost lookup, route registration, carrier registry check, and tag
    /// lookup and enrolment. Unlike Parcela, the administrator is chosen by the caller through a
    /// numeric code, not read from stored data.
    /// </summary>
    public class Pedagio
    {
        /// <summary>
        /// Connection passed to each administrator object created by the methods below.
        /// </summary>
        private PelvivioConnection conexao;

        #region Construtor
        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="pConexao">Conexão ativa que será utilizada pelo web service.</param>
        public Pedagio (PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }
        #endregion



        #region Métodos Obter
        /// <summary>
        /// Buscar Valor Vale Pedágio </summary>
        /// 
        /// <param name="pGrupo">
        ///   Código do grupo da parcela (conta à pagar) a processar. </param>
        /// <param name="pEmpresa">
        ///   Código da empresa da parcela (conta à pagar) a processar. </param>
        /// <param name="pFilial">
        ///   Código da filial da parcela (conta à pagar) a processar. </param>
        /// <param name="pUnidade">
        ///   Código da unidade da parcela (conta à pagar) a processar. </param>
        /// <param name="pCategoriaVeiculo">
        ///   Categoria do veículo. </param>
        /// <param name="pTrajeto">
        ///   Código do trajeto. </param>
        /// 
        /// <returns>
        ///   Retorna um objeto de RetornoWSRoterizacao contendo o resultado. </returns>
        public Types.PEF.RetornoWSRoterizacao BuscarValorValePedagio
        (
              int pGrupo
            , int pEmpresa
            , int pFilial
            , int pUnidade
            , string pCategoriaVeiculo
            , int pTrajeto
            , int pAdministradora
        )
        {
            // The default result has no error flag set. Erro is set only in the catch, so a result
            // from the administrator is returned as it came.
            var retorno = new Types.PEF.RetornoWSRoterizacao ();
            
            try
            {
                // Starts at the enum's zero value and is then replaced by the cast of the caller's
                // code.
                var administradora = (Types.PEF.Enums.Adiministradora)0;

                try
                {
                    // The integer code is mapped straight onto the administrator enum. The wrapper
                    // below rethrows any failure here with a message naming the code.
                    administradora = (Types.PEF.Enums.Adiministradora)pAdministradora;
                }
                catch (Exception)
                {
                    throw new Exception (String.Format ("Não foi possível identificar a administradora de código {0}.", pAdministradora));
                }
            
                /* GPSPamcary */
                if (administradora == Types.PEF.Enums.Adiministradora.GPSPamcary)
                {
                    // Only GPSPamcary is handled. Any other code takes the else branch and becomes
                    // an error result.
                    var GP = new GPSPamcary (conexao, pGrupo, pEmpresa);
                    // Vehicle category and route code are passed on as received, together with the
                    // full unit key.
                    retorno = GP.BuscarValorValePedagio
                    (
                        pGrupo
                      , pEmpresa
                      , pFilial
                      , pUnidade
                      , pCategoriaVeiculo
                      , pTrajeto
                    );
                }
                else
                {
                    // This exception is caught just below. The caller always receives a
                    // RetornoWSRoterizacao, with Erro true, rather than an exception.
                    throw new NotImplementedException (string.Format ("Método \"Buscar Valor Vale Pedagio\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf ()));
                }
            } 
            catch (Exception ex)
            {
                retorno.Erro                = true;
                // Here the message is kept as is, with diacritics. Parcela strips them from its
                // messages.
                retorno.MensagemCompleta    = ex.Message;
            }

            return retorno;
        }


        /// <summary>
        /// Incluir Rota </summary>
        /// 
        /// <param name="pGrupo">
        ///   Código do grupo da parcela (conta à pagar) a processar. </param>
        /// <param name="pEmpresa">
        ///   Código da empresa da parcela (conta à pagar) a processar. </param>
        /// <param name="pFilial">
        ///   Código da filial da parcela (conta à pagar) a processar. </param>
        /// <param name="pUnidade">
        ///   Código da unidade da parcela (conta à pagar) a processar. </param>
        /// <param name="pTrajeto">
        ///   Código do trajeto. </param>
        /// 
        /// <returns>
        ///   Retorna um objeto de RetornoWSRoterizacao contendo o resultado. </returns>
        public Types.PEF.RetornoWSRoterizacao IncluirRota
        (
            int pGrupo
          , int pEmpresa
          , int pFilial
          , int pUnidade
          , int pTrajeto
          , int pAdministradora
        )
        {
            // The result is built empty and replaced by the administrator's result on success, or
            // flagged as an error in the catch.
            var retorno = new Types.PEF.RetornoWSRoterizacao ();
            
            try
            {
                var administradora = (Types.PEF.Enums.Adiministradora)0;

                try
                {
                    // The same code-to-enum mapping as in BuscarValorValePedagio.
                    administradora = (Types.PEF.Enums.Adiministradora)pAdministradora;
                }
                catch (Exception)
                {
                    throw new Exception (String.Format ("Não foi possível identificar a administradora de código {0}.", pAdministradora));
                }
            
                /* GPSPamcary */
                if (administradora == Types.PEF.Enums.Adiministradora.GPSPamcary)
                {
                    var GP   = new GPSPamcary (this.conexao, pGrupo, pEmpresa);
                    // Registers the route given by pTrajeto for this unit with the administrator.
                    retorno  = GP.IncluirRota (pGrupo, pEmpresa, pFilial, pUnidade, pTrajeto);
                }
                else
                {
                    // Any administrator other than GPSPamcary is reported through the result's
                    // error fields, not thrown to the caller.
                    throw new NotImplementedException (string.Format ("Método \"IncluirRota\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf ()));
                }
            } 
            catch (Exception ex)
            {
                retorno.Erro                = true;
                retorno.MensagemCompleta    = ex.Message;
            }

            return retorno;
        }


        /// <summary>
        /// Consultar RNTRC </summary>
        /// 
        /// <param name="pGrupo">
        ///   Código do grupo da parcela (conta à pagar) a processar. </param>
        /// <param name="pEmpresa">
        ///   Código da empresa da parcela (conta à pagar) a processar. </param>
        /// <param name="pFilial">
        ///   Código da filial da parcela (conta à pagar) a processar. </param>
        /// <param name="pUnidade">
        ///   Código da unidade da parcela (conta à pagar) a processar. </param>
        /// 
        /// <returns>
        ///   Retorna um objeto de RetornoWSRoterizacao contendo o resultado. </returns>
        public Types.PEF.RetornoWSRoterizacao ConsultarRNTRC
        (
            int    pGrupo
          , int    pEmpresa
          , int    pFilial
          , int    pUnidade
          , string pCodigoCadastro
          , int pAdministradora
        )
        {
            // Same pattern: the result is either the administrator's answer or an empty result
            // with Erro set and the message filled in.
            var retorno = new Types.PEF.RetornoWSRoterizacao ();
            
            try
            {
                var administradora = (Types.PEF.Enums.Adiministradora)0;

                try
                {
                    administradora = (Types.PEF.Enums.Adiministradora)pAdministradora;
                }
                catch (Exception)
                {
                    throw new Exception (String.Format ("Não foi possível identificar a administradora de código {0}.", pAdministradora));
                }
            
                /* GPSPamcary */
                if (administradora == Types.PEF.Enums.Adiministradora.GPSPamcary)
                {
                    var GP   = new GPSPamcary (this.conexao, pGrupo, pEmpresa);
                    // The registry code is passed through as a string, unchanged.
                    retorno  = GP.ConsultarRNTRC (pGrupo, pEmpresa, pFilial, pUnidade, pCodigoCadastro);
                }
                else
                {
                    throw new NotImplementedException (string.Format ("Método \"Consultar RNTRC\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf ()));
                }
            } 
            catch (Exception ex)
            {
                retorno.Erro                = true;
                retorno.MensagemCompleta    = ex.Message;
            }

            return retorno;
        }


        /// <summary>
        /// Consultar Tag Pedágio </summary>
        /// 
        /// <param name="pGrupo">
        ///   Código do grupo da parcela (conta à pagar) a processar. </param>
        /// <param name="pEmpresa">
        ///   Código da empresa da parcela (conta à pagar) a processar. </param>
        /// 
        /// <returns>
        ///   Retorna um objeto de RetornoWSTag contendo o resultado. </returns>
        public Types.PEF.RetornoWSTag ConsultarTagPedagio
        (
            int    pGrupo
          , int    pEmpresa
          , string pNumeroTag
          , string pPlaca
          , string pCodigoCadastro
          , int pAdministradora
        )
        {
            // RetornoWSTag is used here instead of RetornoWSRoterizacao, with the same Erro and
            // MensagemCompleta handling.
            var retorno = new Types.PEF.RetornoWSTag ();
            
            try
            {
                var administradora = (Types.PEF.Enums.Adiministradora)0;

                try
                {
                    administradora = (Types.PEF.Enums.Adiministradora)pAdministradora;
                }
                catch (Exception)
                {
                    throw new Exception (String.Format ("Não foi possível identificar a administradora de código {0}.", pAdministradora));
                }
            
                /* GPSPamcary */
                if (administradora == Types.PEF.Enums.Adiministradora.GPSPamcary)
                {
                    var GP   = new GPSPamcary (this.conexao, pGrupo, pEmpresa);
                    // Tag lookup takes only group and company, with no branch or unit. Tag number,
                    // plate and registry code are forwarded unchanged.
                    retorno  = GP.ConsultarTagPedagio (pGrupo, pEmpresa, pNumeroTag, pPlaca, pCodigoCadastro);
                }
                else
                {
                    throw new NotImplementedException (string.Format ("Método \"ConsultarTagPedagio\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf ()));
                }
            } 
            catch (Exception ex)
            {
                retorno.Erro                = true;
                retorno.MensagemCompleta    = ex.Message;
            }

            return retorno;
        }


        /// <summary>
        /// Incluir Adesão Tag Pedágio </summary>
        /// 
        /// <param name="pGrupo">
        ///   Código do grupo da parcela (conta à pagar) a processar. </param>
        /// <param name="pEmpresa">
        ///   Código da empresa da parcela (conta à pagar) a processar. </param>
        /// <param name="pFilial">
        ///   Código da filial da parcela (conta à pagar) a processar. </param>
        /// <param name="pUnidade">
        ///   Código da unidade da parcela (conta à pagar) a processar. </param>
        /// 
        /// <returns>
        ///   Retorna um objeto de RetornoWSTag contendo o resultado. </returns>
        public Types.PEF.RetornoWSTag IncluirAdesaoTagPedagio
        (
            int    pGrupo
          , int    pEmpresa
          , int    pFilial
          , int    pUnidade
          , string pCodigoCadastro
          , string pPlaca
          , string pCategoriaVeiculo
          , string pNumeroTAG
          , int pAdministradora
        )
        {
            // The result starts empty, and Erro is set only when something throws before or inside
            // the administrator call.
            var retorno = new Types.PEF.RetornoWSTag ();
            
            try
            {
                var administradora = (Types.PEF.Enums.Adiministradora)0;

                try
                {
                    administradora = (Types.PEF.Enums.Adiministradora)pAdministradora;
                }
                catch (Exception)
                {
                    throw new Exception (String.Format ("Não foi possível identificar a administradora de código {0}.", pAdministradora));
                }
            
                /* GPSPamcary */
                if (administradora == Types.PEF.Enums.Adiministradora.GPSPamcary)
                {
                    var GP  = new GPSPamcary (this.conexao, pGrupo, pEmpresa);
                    // Enrolment takes the full unit key plus registry code, plate, vehicle
                    // category and tag number, in that order.
                    retorno = GP.IncluirAdesaoTagPedagio (pGrupo, pEmpresa, pFilial, pUnidade, pCodigoCadastro, pPlaca, pCategoriaVeiculo, pNumeroTAG);
                }
                else
                {
                    throw new NotImplementedException (string.Format ("Método \"IncluirAdesaoTagPedagio\" não homologado para a administradora de PEF {0}", administradora.DescriptionOf ()));
                }
            } 
            catch (Exception ex)
            {
                // Any failure, including an unsupported administrator code, ends here. The
                // exception message is copied without removing diacritics.
                retorno.Erro                = true;
                retorno.MensagemCompleta    = ex.Message;
            }

            return retorno;
        }

        #endregion
    }
}
