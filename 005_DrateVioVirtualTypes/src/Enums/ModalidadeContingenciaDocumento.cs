namespace DrateVio.Virtual.Types.Enums
{
    /// <summary>The contingency modality of a unit in contingency (unidade_parametro.modalidadecontingencia).</summary>
    public enum ModalidadeContingenciaDocumento
    {
        SVC = 1,
    }
}
