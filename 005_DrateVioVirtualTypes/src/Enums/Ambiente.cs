namespace DrateVio.Virtual.Types.Enums
{
    /// <summary>
    /// Environment a document or integration is sent to, numbered as the tpAmb code of the
    /// electronic fiscal documents (1 production, 2 homologation).
    /// </summary>
    public enum Ambiente
    {
        /// <summary>Not known yet (not loaded from any setting).</summary>
        Indefinido = 0,

        /// <summary>Production.</summary>
        Producao = 1,

        /// <summary>Homologation (test).</summary>
        Homologacao = 2,
    }
}
