namespace DrateVio.Virtual.Types.SolriRa.Enums
{
    /// <summary>
    /// Layout version of the risk manager integration, by the code of
    /// gerenciamentorisco.modelogerenciamentorisco; cadastro_vinculo_parametro.modeloapisul 1 is
    /// the Apisul layout and any other value the 3.0 layout.
    /// </summary>
    /// <remarks>
    /// The services name them by how they send: VersaoCarga is Apisul's SMP service with its
    /// cargo list (login by client code, user and password), VersaoAntiga the SMP 2.0 WCF service
    /// (Apisul200), whose login is the token that layout 3.0 requires (the DAL refuses a 3.0
    /// record without a user, since the user is the token).
    /// </remarks>
    public enum VersaoLayout
    {
        /// <summary>Apisul layout (modeloapisul 1).</summary>
        Apisul = 1,

        /// <summary>Apisul layout 3.0.</summary>
        Apisul_3_0 = 2,

        VersaoCarga = Apisul,

        VersaoAntiga = Apisul_3_0,
    }
}
