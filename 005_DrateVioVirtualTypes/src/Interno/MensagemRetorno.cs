namespace DrateVio.Virtual.Types.Interno
{
    /// <summary>A message of a service's answer: its code (for the DIME validator, the line of the file) and its text.</summary>
    public class MensagemRetorno
    {
        public MensagemRetorno(string pCodigo, string pDescricao)
        {
            Codigo = pCodigo;
            Descricao = pDescricao;
        }

        public string Codigo { get; set; }

        public string Descricao { get; set; }
    }
}
