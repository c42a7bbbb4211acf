namespace DrateVio.Virtual.Types.SolriRa.Enums
{
    /// <summary>
    /// Layout version of the risk manager integration, by the code of
    /// gerenciamentorisco.modelogerenciamentorisco; cadastro_vinculo_parametro.modeloapisul 1 is
    /// the older Apisul layout and any other value the 3.0 layout.
    /// </summary>
    public enum VersaoLayout
    {
        /// <summary>Older Apisul layout (modeloapisul 1).</summary>
        Apisul = 1,

        /// <summary>Apisul layout 3.0.</summary>
        Apisul_3_0 = 2,
    }
}
