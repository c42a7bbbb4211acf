namespace DrateVio.Virtual.Types.Enums
{
    /// <summary>The EDI export layout (padraoedi) that builds the XML of a sending.</summary>
    public enum CaquEDICodigo
    {
        CTE = 1,
        CTE_EVENTO_DIA = 2,
        NFeModal2RecepcaoEnvio = 3,
        NFeModal3Cce = 4,
        CaqueTransmissaoMDFe = 5,
        CaqueTransmissaoEventoMDFe = 6,
        Manifestacao_do_destinatario = 7,
    }
}
