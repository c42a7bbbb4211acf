namespace DrateVio.Virtual.Types.PEF
{
    using DrateVio.Virtual.Types.PEF.Enums;

    public partial class MensagemRetorno
    {
        /// <summary>A message with the administrator's own code for it (an error's code).</summary>
        public MensagemRetorno(TipoMensagemRetorno pTipo, object pCodigoErroAdministradora, string pDescricao) : this(pTipo, pDescricao)
        {
            CodigoErroAdministradora = pCodigoErroAdministradora;
        }
    }
}
