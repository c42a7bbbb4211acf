/*
 * Holds what Cadastro needs to reach the integration database: a lazily created connection and a
 * loaded flag. The constructor keeps the main connection; InforConnection builds the integration
 * connection on first read and reuses it, so every caller of one instance shares the same
 * connection and its transactions.
 */
namespace DrateVio.Virtual.Services.InforExchange
{
    using System;
    using DrateVio.Virtual.BLL;
    using DrateVio.Virtual.OpenAccess;

    internal class Configuracao
    {
        #region Fields (3)

        [ThreadStatic]
        private PelvivioConnection pelvivioConnection;
        [ThreadStatic]
        private bool carregado;
        [ThreadStatic]
        private PelvivioConnection inforConnection;

        #endregion Fields

        #region Constructors (1)

        public Configuracao(PelvivioConnection pPelvivioConnection)
        {
            this.pelvivioConnection = pPelvivioConnection;
        }

        #endregion Constructors

        #region Methods (3)

        public PelvivioConnection InforConnection
        {
            get
            {
                if (this.inforConnection == null)
                {
                    // Loaded at most once per instance from the "inforexchange" entry with the
                    // given log path; later reads return the cached object.
                    this.inforConnection = PelvivioConnectionBase.LoadFromConfig("inforexchange", @"InforExchange\Log\Banco_Integracao");
                }

                // If loading leaves it null, each read throws.
                if (this.inforConnection == null)
                {
                    throw new Exception("Não foi possível localizar a entrada \"integracaoinfor\" na sessão ConnectionStrings.");
                }

                return this.inforConnection;
            }
        }

        /// <summary>
        /// All three overloads only set carregado; none stores its arguments.
        /// </summary>
        public void Carregar()
        {
            this.carregado = true;
        }

        public void Carregar(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            this.carregado = true;
        }

        public void Carregar(int pGrupo, int pEmpresa)
        {
            this.carregado = true;
        }

        #endregion Methods
    }
}
