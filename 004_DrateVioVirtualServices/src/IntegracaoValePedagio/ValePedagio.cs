using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.IntegracaoValePedagio;
using DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.Services.IntegracaoValePedagio
{
    /// <summary>
    /// Sends each toll voucher operation to the default administrator set for the group and
    /// company.
    /// </summary>
    public class ValePedagio :BaseObject
    {
        PelvivioConnection conexao;

        /// <summary>
        /// Responsável por transmitir os dados do vale pedágio na Administradora
        /// </summary>
        public ValePedagio(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }

        /// <summary>
        /// Realiza o processamento completo (cadastra e libera) um vale pedágio/viagem para determinado CTrc
        /// </summary>
        /// <param name="pGrupo">Grupo do Ctrc que deseja realizar o processamento</param>
        /// <param name="pEmpresa">Empresa do Ctrc que deseja realizar o processamento</param>
        /// <param name="pFilial">Filial do Ctrc que deseja realizar o processamento</param>
        /// <param name="pUnidade">Unidade do Ctrc que deseja realizar o processamento</param>
        /// <param name="pDiferenciadorSequencia">DiferenciadorSequencia do Ctrc que deseja realizar o processamento</param>
        /// <param name="pSequencia">Sequencia do Ctrc que deseja realizar o processamento</param>
        public RetornoValePedagio Transmitir(int pGrupo,
            int pEmpresa,
            int pFilial,
            int pUnidade,
            int pDiferenciadorSequencia,
            int pSequencia)
        {
            // Every public method returns a result and never throws; errors come back as an ERRO
            // result.
            RetornoValePedagio retorno = new RetornoValePedagio();
            
            try
            {
                // The default administrator is looked up on every call, so a change of
                // configuration applies to the next operation.
                Adiministradora admValePedagio = DrateVio.Virtual.BLL.ValePedagio.AdministradoraPefPadrao(conexao, pGrupo, pEmpresa);
                // Only one administrator is supported; any other value raises
                // NotImplementedException, which the catch block below turns into an ERRO result.
                if (admValePedagio == Adiministradora.PAMCARD)
                {
                    // The client is disposed after each call and is never reused between
                    // operations.
                    using (GPSPamcary gps = new GPSPamcary(conexao, pGrupo, pEmpresa))
                    {
                        retorno = gps.Transmitir(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                    }
                }
                else
                {
                    throw new NotImplementedException("Integração de Vale Pedágio não homologada com a Administradora informada.");
                }
            }
            catch (Exception x)
            {
                // The catch block fills in the document keys so the caller can tell which document
                // failed, even when the failure came before any answer was received.
                retorno.Grupo = pGrupo;
                retorno.Empresa = pEmpresa;
                retorno.Filial = pFilial;
                retorno.Unidade = pUnidade;
                retorno.DiferenciadorSequencia = pDiferenciadorSequencia;
                retorno.Sequencia = pSequencia;
                // Only the exception message is kept; the stack trace is not returned.
                retorno.MensagemCompleta = x.Message;
                retorno.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.ERRO;
            }
            return retorno;
        }

        /// <summary>
        /// Realiza a liberação o vale pedágio/viagem para determinado CTrc
        /// </summary>
        /// <param name="pGrupo">Grupo do Ctrc que deseja realizar o processamento</param>
        /// <param name="pEmpresa">Empresa do Ctrc que deseja realizar o processamento</param>
        /// <param name="pFilial">Filial do Ctrc que deseja realizar o processamento</param>
        /// <param name="pUnidade">Unidade do Ctrc que deseja realizar o processamento</param>
        /// <param name="pDiferenciadorSequencia">DiferenciadorSequencia do Ctrc que deseja realizar o processamento</param>
        /// <param name="pSequencia">Sequencia do Ctrc que deseja realizar o processamento</param>
        public RetornoValePedagio Liberar(int pGrupo,
            int pEmpresa,
            int pFilial,
            int pUnidade,
            int pDiferenciadorSequencia,
            int pSequencia)
        {
            RetornoValePedagio retorno = new RetornoValePedagio();

            try
            {
                Adiministradora admValePedagio = DrateVio.Virtual.BLL.ValePedagio.AdministradoraPefPadrao(conexao, pGrupo, pEmpresa);
                // Only the default administrator can release a voucher; any other value ends in an
                // ERRO result.
                if (admValePedagio == Adiministradora.PAMCARD)
                {
                    using (GPSPamcary gps = new GPSPamcary(conexao, pGrupo, pEmpresa))
                    {
                        // Release sets the voucher to the LIBERADO situation through the
                        // administrator client.
                        retorno = gps.AlterarSituacaoPedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia,
                            (int)Types.IntegracaoValePedagio.Enums.SituacaoValePedagio.LIBERADO);

                    }
                }
                else
                {
                    throw new NotImplementedException("Integração de Vale Pedágio não homologada com a Administradora informada.");
                }
            }
            catch (Exception x)
            {
                retorno.Grupo = pGrupo;
                retorno.Empresa = pEmpresa;
                retorno.Filial = pFilial;
                retorno.Unidade = pUnidade;
                retorno.DiferenciadorSequencia = pDiferenciadorSequencia;
                retorno.Sequencia = pSequencia;
                retorno.MensagemCompleta = x.Message;
                retorno.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.ERRO;
            }
            return retorno;
        }

        /// <summary>
        /// Responsável por consultar a situação do vale pedagio para determinado CTRC informado.
        /// Como condicional o vale precisa ter sido cadastrado anteriormente. 
        /// </summary>
        /// <param name="pGrupo">Grupo do Ctrc que deseja realizar a sincorinzação dos dados</param>
        /// <param name="pEmpresa">Empresa do Ctrc que deseja realizar a sincorinzação dos dados</param>
        /// <param name="pFilial">Filial do Ctrc que deseja realizar a sincorinzação dos dados</param>
        /// <param name="pUnidade">Unidade do Ctrc que deseja realizar a sincorinzação dos dados</param>
        /// <param name="pDiferenciadorSequencia">DiferenciadorSequencia do Ctrc que deseja realizar a sincorinzação dos dados</param>
        /// <param name="pSequencia">Sequencia do Ctrc que deseja realizar a sincorinzação dos dados</param>
        public RetornoValePedagio Sincronizar(int pGrupo,
            int pEmpresa,
            int pFilial,
            int pUnidade,
            int pDiferenciadorSequencia,
            int pSequencia)
        {
            RetornoValePedagio retorno = new RetornoValePedagio();

            try
            {
                Adiministradora admValePedagio = DrateVio.Virtual.BLL.ValePedagio.AdministradoraPefPadrao(conexao, pGrupo, pEmpresa);
                if (admValePedagio == Adiministradora.PAMCARD)
                {
                    using (GPSPamcary gps = new GPSPamcary(conexao, pGrupo, pEmpresa))
                    {
                        // The client returns the refreshed situation as the result.
                        retorno = gps.AtualizarSituacaoPedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                    }
                }
                else
                {
                    throw new NotImplementedException("Integração de Vale Pedágio não homologada com a Administradora informada.");
                }
            }
            catch (Exception x)
            {
                retorno.Grupo = pGrupo;
                retorno.Empresa = pEmpresa;
                retorno.Filial = pFilial;
                retorno.Unidade = pUnidade;
                retorno.DiferenciadorSequencia = pDiferenciadorSequencia;
                retorno.Sequencia = pSequencia;
                retorno.MensagemCompleta = x.Message;
                retorno.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.ERRO;
            }
            return retorno;
        }

        /// <summary>
        /// Realiza o cancelamento do vale pedágio/viagem caso o mesmo esteja liberado.  Ou seja, se o status não estiver liberado, esta operação retornará um erro informando que o cancelamento não é permitido
        /// </summary>
        /// <param name="pGrupo">Grupo do Ctrc que deseja realizar o cancelamento do vale pedagio.</param>
        /// <param name="pEmpresa">Empresa do Ctrc que deseja realizar o cancelamento do vale pedagio.</param>
        /// <param name="pFilial">Filial do Ctrc que deseja realizar o cancelamento do vale pedagio.</param>
        /// <param name="pUnidade">Unidade do Ctrc que deseja realizar o cancelamento do vale pedagio.</param>
        /// <param name="pDiferenciadorSequencia">Diferenciador da sequência do Ctrc que deseja realizar o cancelamento do vale pedagio.</param>
        /// <param name="pSequencia">Sequência do Ctrc que deseja realizar o cancelamento do vale pedagio.</param>
        public RetornoValePedagio Cancelar(int pGrupo,
            int pEmpresa,
            int pFilial,
            int pUnidade,
            int pDiferenciadorSequencia,
            int pSequencia)
        {
            RetornoValePedagio retorno = new RetornoValePedagio();
            // This holds only the status query result; the value returned to the caller is in
            // retorno.
            RetornoValePedagio retSincronizar = new RetornoValePedagio();

            try
            {
                Adiministradora admValePedagio = DrateVio.Virtual.BLL.ValePedagio.AdministradoraPefPadrao(conexao, pGrupo, pEmpresa);
                if (admValePedagio == Adiministradora.PAMCARD)
                {
                    using (GPSPamcary gps = new GPSPamcary(conexao, pGrupo, pEmpresa))
                    {
                        // The status is read from the administrator before any cancellation is
                        // tried.
                        retSincronizar = gps.ConsultaSituacaoPedagio(pGrupo,pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        // The codes "2" and "5" stop the cancellation with the error text shown
                        // below; any other code goes ahead.
                        if (retSincronizar.CodigoSituacaoAdministradora == "2" || retSincronizar.CodigoSituacaoAdministradora == "5")
                        {
                            throw new Exception("Nao e possivel cancelar o vale pedagio pois seu status esta como liberado ou carregado");
                        }
                        // The second assignment replaces the first, so the caller only sees the
                        // result of the situation change.
                        retorno = gps.CancelarViagem(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        retorno = gps.AlterarSituacaoPedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia,
                            (int)Types.IntegracaoValePedagio.Enums.SituacaoValePedagio.LIBERADO);

                    }
                }
                else
                {
                    throw new NotImplementedException("Integração de Vale Pedágio não homologada com a Administradora informada.");
                }
            }
            catch (Exception x)
            {
                // If the status check refuses, the error text shown above reaches the caller
                // through MensagemCompleta.
                retorno.Grupo = pGrupo;
                retorno.Empresa = pEmpresa;
                retorno.Filial = pFilial;
                retorno.Unidade = pUnidade;
                retorno.DiferenciadorSequencia = pDiferenciadorSequencia;
                retorno.Sequencia = pSequencia;
                retorno.MensagemCompleta = x.Message;
                retorno.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.ERRO;
            }
            return retorno;
        }
    }
}
