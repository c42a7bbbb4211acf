namespace DrateVio.Virtual.Types.PEF
{
    using DrateVio.Virtual.Types.PEF.Enums;

    /// <summary>A message of an administrator's answer: its kind, its text and the administrator's own code.</summary>
    public partial class MensagemRetorno
    {
        public MensagemRetorno()
        {
        }

        public MensagemRetorno(TipoMensagemRetorno pTipo, string pDescricao)
        {
            Tipo = pTipo;
            Descricao = pDescricao;
        }

        public TipoMensagemRetorno Tipo { get; set; }
        public string Descricao { get; set; }
        public object CodigoErroAdministradora { get; set; }
    }
}
