namespace DrateVio.Virtual.Types.PEF
{
    using DrateVio.Virtual.Types.PEF.Enums;

    /// <summary>
    /// What an operation on an electronic freight payment (PEF) gives back to its caller: the
    /// contract (or instalment) it was about, how the sending went and the administrator's answer.
    /// </summary>
    public partial class RetornoWSDrateVio
    {
        public RetornoWSDrateVio()
        {
        }

        /// <summary>A result that starts as sent without errors when <paramref name="pSucesso"/>, else with errors.</summary>
        public RetornoWSDrateVio(bool pSucesso)
        {
            SituacaoEnvio = pSucesso ? SituacaoEnvio.SemErro : SituacaoEnvio.ComErro;
        }

        /// <summary>A result about the contract of the arguments.</summary>
        public RetornoWSDrateVio(ArgumentContainter pArgumentos) : this(true)
        {
            GrupoPEF = pArgumentos.Grupo;
            EmpresaPEF = pArgumentos.Empresa;
            SequenciaPEF = pArgumentos.SequenciaPEF;
        }

        public int GrupoPEF { get; set; }
        public int EmpresaPEF { get; set; }
        public long SequenciaPEF { get; set; }

        public int GrupoParcela { get; set; }
        public int EmpresaParcela { get; set; }
        public int FilialParcela { get; set; }
        public int UnidadeParcela { get; set; }
        public int SequenciaParcela { get; set; }

        public SituacaoEnvio SituacaoEnvio { get; set; }
        public string MensagemCompleta { get; set; }

        /// <summary>The contract's (or instalment's) own situation after the operation.</summary>
        public int CodigoSituacaoDrateVio { get; set; }

        /// <summary>The administrator's situation code.</summary>
        public string CodigoSituacaoAdministradora { get; set; }

        public string NumeroCIOT { get; set; }
        public string IdViagemAdministradora { get; set; }
        public string NumeroProtocolo { get; set; }
        public string NumeroCancelamento { get; set; }
        public string NumeroEncerramento { get; set; }

        /// <summary>The operation's PDF as the administrator gave it.</summary>
        public byte[] EFretePdf { get; set; }
    }
}
