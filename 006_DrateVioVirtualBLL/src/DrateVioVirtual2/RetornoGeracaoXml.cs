using System.Xml;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>The XML made for a sending, or why it could not be made.</summary>
    public class RetornoGeracaoXml
    {
        public RetornoGeracaoXml(FormaGeracaoXml pFormaGeracao)
        {
            FormaGeracao = pFormaGeracao;
        }

        public FormaGeracaoXml FormaGeracao { get; private set; }

        public XmlDocument XmlGerado { get; set; }

        /// <summary>The EDI export batch that made it, when an EDI layout did.</summary>
        public Types.LoteExportacaoEdi LoteExportacaoEdi { get; set; }

        public string MensagemErro { get; set; }

        /// <summary>True when the XML could not be made (MensagemErro says why).</summary>
        public bool ContemErros
        {
            get { return !string.IsNullOrEmpty(MensagemErro) || XmlGerado == null; }
        }

        /// <summary>
        /// When the XML could not be made, records why in a new EDI export batch of the company (one
        /// log line per message), which the caller names, and keeps the XML made so far (an empty
        /// document when none was).
        /// </summary>
        public RetornoGeracaoXml RegistrarErros(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            if (!ContemErros)
                return this;
            if (XmlGerado == null)
                XmlGerado = new XmlDocument();
            LoteExportacaoEdi = new Types.LoteExportacaoEdi { Grupo = pGrupo, Empresa = pEmpresa, EdiExportacao = 0 };
            foreach (string mensagem in MensagemErro.Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries))
                LoteExportacaoEdi.ChildLog.Add(new Types.LoteExportacaoEdi_Log { Mensagem = mensagem });
            new BLL.LoteExportacaoEdi(pConexao).Registrar(LoteExportacaoEdi);
            return this;
        }

        /// <summary>Takes the XML given as text.</summary>
        public void LoadXml(string pXml)
        {
            XmlGerado = new XmlDocument();
            XmlGerado.LoadXml(pXml);
        }
    }
}
