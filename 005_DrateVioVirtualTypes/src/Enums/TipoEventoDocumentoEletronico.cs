namespace DrateVio.Virtual.Types.Enums
{
    /// <summary>The events of the electronic documents, by their SEFAZ event code (tpEvento).</summary>
    public enum TipoEventoDocumentoEletronico
    {
        CartaCorrecao = 110110,
        Cancelamento = 110111,
    }
}
