// Client of the system's own web service Averbacao.asmx (004_DrateVioVirtualServices/web), in the
// form of a web reference: the operation the endorsement batch calls (at UrlAverbacao) and the
// message it answers.
namespace DrateVio.Virtual.Services.WS.Averbacao {
    using System;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="AverbacaoSoap", Namespace="http://tempuri.org/")]
    public partial class Averbacao : SoapHttpClientProtocol {

        /// <summary>Endorses the record's document with its insurer, or cancels its endorsement (the record says which).</summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/Averbar", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio Averbar(string chave, int grupo, int empresa, long sequencia) {
            object[] results = this.Invoke("Averbar", new object[] {
                        chave,
                        grupo,
                        empresa,
                        sequencia});
            return ((RetornoWSDrateVio)(results[0]));
        }
    }

    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class RetornoWSDrateVio {

        public int GrupoAverbacao { get; set; }

        public int EmpresaAverbacao { get; set; }

        public long SequenciaAverbacao { get; set; }

        public SituacaoEnvio SituacaoEnvio { get; set; }

        public string MensagemCompleta { get; set; }

        public string NumeroProtocolo { get; set; }
    }

    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum SituacaoEnvio {

        EnviadoAdministrador,

        Sucesso,

        Aceita,

        Erro,

        Rejeitada,
    }
}
