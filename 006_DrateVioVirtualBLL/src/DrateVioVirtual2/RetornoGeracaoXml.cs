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

        /// <summary>Takes the XML given as text.</summary>
        public void LoadXml(string pXml)
        {
            XmlGerado = new XmlDocument();
            XmlGerado.LoadXml(pXml);
        }
    }
}
