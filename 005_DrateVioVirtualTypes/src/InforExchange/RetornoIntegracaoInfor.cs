using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.InforExchange
{
    /// <summary>
    /// What one run of a warehouse job gives back: the job, how many records went (or, for receipts,
    /// how many lines) and how many did not, with one message for each failure.
    /// </summary>
    [Serializable]
    public class RetornoIntegracaoInfor
    {
        private readonly List<string> msgErros = new List<string>();

        public TipoIntegracaoInfor Operacao { get; set; }

        public int QtdIntegrados { get; set; }

        public int QtdNaoIntegrados { get; set; }

        /// <summary>The failures' messages, in the order they happened.</summary>
        public IList<string> MsgErros
        {
            get { return msgErros.AsReadOnly(); }
        }

        public void AddMsgErro(string pMensagem)
        {
            msgErros.Add(pMensagem);
        }
    }
}
