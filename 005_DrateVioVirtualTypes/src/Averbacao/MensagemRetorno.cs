using DrateVio.Virtual.Types.Averbacao.Enums;

namespace DrateVio.Virtual.Types.Averbacao
{
    /// <summary>A message of an insurer's answer: its kind, the insurer's code (text or number) and its text.</summary>
    public class MensagemRetorno
    {
        public MensagemRetorno(TipoMensagemRetorno pTipo, object pCodigo, string pDescricao)
        {
            Tipo = pTipo;
            Codigo = pCodigo;
            Descricao = pDescricao;
        }

        public TipoMensagemRetorno Tipo { get; set; }
        public object Codigo { get; set; }
        public string Descricao { get; set; }
    }
}
