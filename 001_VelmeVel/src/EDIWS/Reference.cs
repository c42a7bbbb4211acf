// Client of the web service DrateVioVirtual2.asmx (EDIWS), in the form of a web reference: the
// two operations the print service calls, and the messages they carry.
namespace VelmeVel.EDIWS {
    using System;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="DrateVioVirtual2Soap", Namespace="http://tempuri.org/")]
    public partial class DrateVioVirtual2 : SoapHttpClientProtocol {

        /// <summary>Documents rendered for the print service of that name, at most one per call.</summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/EnviarDocumentoImpressaoAutomatico2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Retorno EnviarDocumentoImpressaoAutomatico2(string pNomeServico) {
            // Invoke sends the wrapped SOAP request for the operation named by its first argument.
            // The object array holds the operation's parameters in the order of this method's
            // parameters, here only the print service's name.
            object[] results = this.Invoke("EnviarDocumentoImpressaoAutomatico2", new object[] {
                        pNomeServico});
            // The response element is deserialized into results, and its first entry is the
            // Retorno. A SOAP fault comes out of Invoke as an exception, so this cast is never
            // reached in that case.
            return ((Retorno)(results[0]));
        }

        /// <summary>Reports the outcome of printing a document (pSituacao 1 printed, 2 error).</summary>
        [SoapDocumentMethodAttribute("http://tempuri.org/AtualizaSituacaoDocumento", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void AtualizaSituacaoDocumento(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigo, [XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> pDtEmissao, int pDiferenciadorNumero, int pSerie, int pNumeroSequencia, long pIdFilaImpressao, int pSituacao, string pMensagem) {
            // The array's order must match this method's parameter list, because Invoke maps its
            // entries to the message parts by position. A null pDtEmissao goes out as a nil
            // element because of IsNullable.
            this.Invoke("AtualizaSituacaoDocumento", new object[] {
                        pTipoDocumento,
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pCnpjCpfCodigo,
                        pDtEmissao,
                        pDiferenciadorNumero,
                        pSerie,
                        pNumeroSequencia,
                        pIdFilaImpressao,
                        pSituacao,
                        pMensagem});
        }
    }

    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Retorno {

        public Relatorio[] documentos { get; set; }

        public string mensagem { get; set; }

        public bool existeProximo { get; set; }
    }

    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Relatorio {

        public string nomeArquivoGerado { get; set; }

        /// <summary>
        /// Travels as base64 text inside the XML and is deserialized back into the raw bytes of the
        /// rendered file.
        /// </summary>
        [XmlElementAttribute(DataType="base64Binary")]
        public byte[] arquivoGerado { get; set; }

        /// <summary>
        /// From tipoDocumento through numeroSequencia, plus idFilaImpressao, these fields carry the
        /// key that AtualizaSituacaoDocumento takes back when reporting the outcome.
        /// </summary>
        public int tipoDocumento { get; set; }

        public int grupo { get; set; }

        public int empresa { get; set; }

        public int filial { get; set; }

        public int unidade { get; set; }

        public string cnpjCpfCodigo { get; set; }

        /// <summary>
        /// Not nullable here, although pDtEmissao of AtualizaSituacaoDocumento is. An absent
        /// element leaves DateTime's default value.
        /// </summary>
        public System.DateTime dtEmissao { get; set; }

        /// <summary>
        /// Nullable here, while AtualizaSituacaoDocumento takes a plain int for
        /// pDiferenciadorNumero and pSerie. A caller passing a document back must therefore turn a
        /// null into an int itself. A nil element in the XML gives null.
        /// </summary>
        [XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> diferenciadorNumero { get; set; }

        [XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> serie { get; set; }

        public int numeroSequencia { get; set; }

        public int numeroSeparacao { get; set; }

        public int usuario { get; set; }

        public long idFilaImpressao { get; set; }

        public string chaveAcesso { get; set; }
    }
}
