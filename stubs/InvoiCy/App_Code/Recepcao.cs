// Stand-in for InvoiCy's (Migrate) NFS-e reception service recepcao, which cannot be had here. Written from the
// project's proxy (004_DrateVioVirtualServices/src/WS/NFSe/Migrate/InvoiCyRecepcao/recepcao.cs) and its callers
// (Services.NFSe: MIGRATE_Solicitacao, MIGRATE_Retorno, MIGRATE_Consulta, and MIGRATE's documents):
//   SOAP 1.1 document/literal wrapped, SOAPAction InvoiCyaction/ARECEPCAO.Execute: the element recepcao.Execute of the
//   namespace InvoiCy holds Invoicyrecepcao {Cabecalho {EmpPK, EmpCK, EmpCO}, Informacoes {Texto}, Dados {DadosItem
//   {Documento, Parametros}*}}, answered by recepcao.ExecuteResponse {Invoicyretorno {Mensagem {MensagemItem {Codigo,
//   Descricao, Documentos {DocumentosItem {Documento}*}}*}}}.
// Each DadosItem gets one MensagemItem. The envelope is checked first: the partner key EmpPK must be given (its first
// document records the emitter it serves; another emitter's is refused) and EmpCK must be the MD5 (hexadecimal) of the
// document's UTF-8 text. A refusal is InvoiCy's error form: a Codigo other than 100 with its Descricao and no document.
// A document it takes (InvoiCyDocumentos.cs: the RPS of an issue, Envio; the cancellation event, EnvioEvento; the
// query of a range of RPS, Consulta) is answered with Codigo 100 and a Documento per RPS, carrying the city hall's
// situation of it (SitCodigo/SitDescricao).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace DrateVio.Stubs.InvoiCy
{
    public static class Ns
    {
        public const string InvoiCy = "InvoiCy";
    }

    [WebService(Namespace = Ns.InvoiCy, Name = "recepcao", Description = "InvoiCy recepcao (stand-in)")]
    [WebServiceBinding(Name = "recepcaoSoapBinding", Namespace = Ns.InvoiCy)]
    public class recepcao : WebService
    {
        [WebMethod]
        [SoapDocumentMethod("InvoiCyaction/ARECEPCAO.Execute", Binding = "recepcaoSoapBinding", RequestElementName = "recepcao.Execute", RequestNamespace = Ns.InvoiCy,
            ResponseElementName = "recepcao.ExecuteResponse", ResponseNamespace = Ns.InvoiCy, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("Invoicyretorno")]
        public Retorno Execute(Envelope Invoicyrecepcao)
        {
            var mensagens = new List<MensagemItem>();
            Cabecalho cabecalho = Invoicyrecepcao == null ? null : Invoicyrecepcao.Cabecalho;
            DadosItem[] dados = Invoicyrecepcao == null ? null : Invoicyrecepcao.Dados;
            if (dados == null || dados.Length == 0)
                mensagens.Add(MensagemItem.Erro(new InvoiCyErro(Codigos.SemDocumento, "Nenhum documento enviado (Dados).")));
            else
                foreach (DadosItem item in dados)
                {
                    try
                    {
                        string documento = item == null ? null : item.Documento;
                        if (cabecalho == null || string.IsNullOrWhiteSpace(cabecalho.EmpPK))
                            throw new InvoiCyErro(Codigos.Cabecalho, "Chave do parceiro (EmpPK) não informada no cabeçalho.");
                        if (string.IsNullOrEmpty(documento))
                            throw new InvoiCyErro(Codigos.SemDocumento, "Documento não informado.");
                        if (!string.Equals(cabecalho.EmpCK, Md5(documento), StringComparison.OrdinalIgnoreCase))
                            throw new InvoiCyErro(Codigos.ChaveComunicacao, "Chave de comunicação (EmpCK) não confere com o documento enviado.");
                        List<string> documentos = Registros.Executar(reg => Documentos.Processar(reg, cabecalho.EmpPK.Trim(), documento));
                        mensagens.Add(new MensagemItem
                        {
                            Codigo = 100,
                            Descricao = "Processado",
                            Documentos = documentos.Select(d => new DocumentosItem { Documento = d }).ToArray()
                        });
                    }
                    catch (InvoiCyErro ex)
                    {
                        mensagens.Add(MensagemItem.Erro(ex));
                    }
                }
            return new Retorno { Mensagem = mensagens.ToArray() };
        }

        /// <summary>The MD5 of the text's UTF-8 bytes, in hexadecimal.</summary>
        static string Md5(string texto)
        {
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(texto)).Select(b => b.ToString("x2")));
        }
    }

    [XmlType("InvoiCy", Namespace = Ns.InvoiCy)]
    public class Envelope
    {
        public Cabecalho Cabecalho;
        public Informacoes Informacoes;
        [XmlArrayItem("DadosItem", IsNullable = false)]
        public DadosItem[] Dados;
    }

    [XmlType("InvoiCyRecepcao.Cabecalho", Namespace = Ns.InvoiCy)]
    public class Cabecalho
    {
        public string EmpPK, EmpCK, EmpCO;
    }

    [XmlType("InvoiCyRecepcao.Informacoes", Namespace = Ns.InvoiCy)]
    public class Informacoes
    {
        public string Texto;
    }

    [XmlType("InvoiCyRecepcao.DadosItem", Namespace = Ns.InvoiCy)]
    public class DadosItem
    {
        public string Documento, Parametros;
    }

    [XmlType("Invoicyretorno", Namespace = Ns.InvoiCy)]
    public class Retorno
    {
        [XmlArrayItem("MensagemItem", IsNullable = false)]
        public MensagemItem[] Mensagem;
    }

    [XmlType("InvoiCyRetorno.MensagemItem", Namespace = Ns.InvoiCy)]
    public class MensagemItem
    {
        public int Codigo;
        public string Descricao;
        [XmlArrayItem("DocumentosItem", IsNullable = false)]
        public DocumentosItem[] Documentos;

        public static MensagemItem Erro(InvoiCyErro erro)
        {
            return new MensagemItem { Codigo = erro.Codigo, Descricao = erro.Message, Documentos = new DocumentosItem[0] };
        }
    }

    [XmlType("InvoiCyRetorno.MensagemItem.DocumentosItem", Namespace = Ns.InvoiCy)]
    public class DocumentosItem
    {
        public string Documento;
    }
}
