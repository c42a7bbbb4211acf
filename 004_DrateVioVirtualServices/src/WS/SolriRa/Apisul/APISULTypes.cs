using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul
{
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34230")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class ArrayOfAPISUL_SetCargaPontoEntregaVIAGENSVIAGEMCARGASCARGACARGA
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public decimal? CD_PROJETO_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_PROJETO_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_MERCADORIA_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_DOCUMENTO_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public decimal? NU_VALOR_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_REMETENTE { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string NU_CNPJ_REMETENTE { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string NU_TEMPO_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_CIDADE_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_UF_CIDADE_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_PAIS_CIDADE_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_LOCAL_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string NU_CNPJ_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_APELIDO_LOCAL_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_ENDERECO_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_ENDERECONUM_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public decimal? NUM_LATITUDE_LOCAL_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public decimal? NUM_LONGITUDE_LOCAL_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public decimal? DS_CEP_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string JANELA_HORA_INI_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string JANELA_HORA_FIM_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string JANELA_OBS_CARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string NU_TEMPO_DESCARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_CIDADE_DESCARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_UF_CIDADE_DESCARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_PAIS_CIDADE_DESCARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_LOCAL_DESCARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string NU_CNPJ_DESCARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_APELIDO_LOCAL_DESCARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_ENDERECO_DESCARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_ENDERECONUM_DESCARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public decimal? NUM_LATITUDE_LOCAL_DESCARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public decimal? NUM_LONGITUDE_LOCAL_DESCARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public decimal? DS_CEP_DESCARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string JANELA_HORA_INI_DESCARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string JANELA_HORA_FIM_DESCARGA { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string JANELA_OBS_DESCARGA { get; set; }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34230")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class SetCargaPontoEntregaResult
    {
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("VIAGEM", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public SetCargaPontoEntregaResultVIAGEM[] VIAGENS { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public SetCargaPontoEntregaResultERROS ERROS { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public SetCargaPontoEntregaResultAVISOS AVISOS { get; set; }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34230")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class SetCargaPontoEntregaResultVIAGEM
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string NU_POSICAO_VIAGEM { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string CD_CLIENTE { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_DOC_CONTROLE { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string NU_SMP { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string NU_ANO_SMP { get; set; }

        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("RETORNO", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public ArrayOfRETORNO_SetCargaPontoEntregaVIAGENSVIAGEMRETORNOSRETORNORETORNO[] RETORNOS { get; set; }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34230")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class ArrayOfRETORNO_SetCargaPontoEntregaVIAGENSVIAGEMRETORNOSRETORNORETORNO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string CD_RESULTADO { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_MENSAGEM { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DS_SALVO { get; set; }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34230")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class SetCargaPontoEntregaResultERROS
    {
        [XmlElement("EVENTO", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public SetCargaPontoEntregaResultERROSEVENTO[] EVENTO { get; set; }

        [XmlAttribute]
        public decimal Quantidade { get; set; }

        [XmlIgnore]
        public bool QuantidadeSpecified { get; set; }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34230")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class SetCargaPontoEntregaResultERROSEVENTO
    {
        [XmlText]
        public string Value { get; set; }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34230")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class SetCargaPontoEntregaResultAVISOS
    {
        [XmlElement("EVENTO", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public SetCargaPontoEntregaResultAVISOSEVENTO[] EVENTO { get; set; }

        [XmlAttribute]
        public decimal Quantidade { get; set; }

        [XmlIgnore]
        public bool QuantidadeSpecified { get; set; }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.34230")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class SetCargaPontoEntregaResultAVISOSEVENTO
    {
        [XmlText]
        public string Value { get; set; }
    }
}
