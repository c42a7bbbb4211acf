// Stand-in for SEFAZ's NF-e 4.00 web services (the tax authority's NFeAutorizacao4, NFeRetAutorizacao4,
// NFeConsultaProtocolo4, NFeStatusServico4, NFeInutilizacao4 and NFeRecepcaoEvento4 .asmx services), which
// cannot be had here. This is the one IHttpHandler of the application (Web.config maps every *.asmx to it):
// it takes what the project's SOAP 1.2 proxies (004_DrateVioVirtualServices/src/WS/NFe/*4/) send, as SEFAZ's
// services do: POST, Content-Type application/soap+xml with the action as its parameter, the body one
// <nfeDadosMsg xmlns="http://www.portalfiscal.inf.br/nfe/wsdl/{service}"> holding the document (or
// <nfeDadosMsgZip> with its compressed Base64 text). It routes by the action (or, without one, by the
// namespace of the body element), hands the document to SefazNFe and answers with the result document
// inside <nfeResultMsg xmlns="{same namespace}"> in a SOAP 1.2 envelope. A request that is no such SOAP
// message gets a SOAP Fault, as SEFAZ's servers answer it. GET {service}.asmx?wsdl gives the service's WSDL.
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;
using System.Xml.Linq;

namespace DrateVio.Stubs.Sefaz
{
    public class SefazHandler : IHttpHandler
    {
        public const string Soap12 = "http://www.w3.org/2003/05/soap-envelope";
        public const string Soap11 = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string WsdlBase = "http://www.portalfiscal.inf.br/nfe/wsdl/";

        /// <summary>The services: name (also the .asmx file name and the last part of the binding namespace) and operations.</summary>
        private static readonly string[][] servicos =
        {
            new[] { "NFeAutorizacao4", "nfeAutorizacaoLote", "nfeAutorizacaoLoteZip" },
            new[] { "NFeRetAutorizacao4", "nfeRetAutorizacaoLote" },
            new[] { "NFeConsultaProtocolo4", "nfeConsultaNF" },
            new[] { "NFeStatusServico4", "nfeStatusServicoNF" },
            new[] { "NFeInutilizacao4", "nfeInutilizacaoNF" },
            new[] { "NFeRecepcaoEvento4", "nfeRecepcaoEvento" },
        };

        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext contexto)
        {
            HttpRequest pedido = contexto.Request;
            HttpResponse resposta = contexto.Response;
            string[] servicoDaUrl = Servico(Path.GetFileNameWithoutExtension(pedido.FilePath));

            if (pedido.HttpMethod == "GET" || pedido.HttpMethod == "HEAD")
            {
                Pagina(pedido, resposta, servicoDaUrl);
                return;
            }
            if (pedido.HttpMethod != "POST")
            {
                resposta.StatusCode = 405;
                resposta.AppendHeader("Allow", "GET, POST");
                return;
            }

            byte[] corpo;
            using (MemoryStream memoria = new MemoryStream())
            {
                pedido.InputStream.CopyTo(memoria);
                corpo = memoria.ToArray();
            }

            XmlDocument envelope = new XmlDocument();
            envelope.PreserveWhitespace = true;
            try
            {
                using (XmlReader leitor = XmlReader.Create(new MemoryStream(corpo), new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    envelope.Load(leitor);
                }
            }
            catch (XmlException ex)
            {
                Falha(resposta, Soap12, true, "XML mal formado: " + ex.Message);
                return;
            }

            XmlElement raiz = envelope.DocumentElement;
            string soap = raiz.NamespaceURI;
            if (raiz.LocalName != "Envelope" || (soap != Soap12 && soap != Soap11))
            {
                Falha(resposta, Soap12, true, "A mensagem nao e um envelope SOAP 1.2 (" + raiz.Name + " {" + soap + "})");
                return;
            }
            XmlElement body = SefazValidacao.Filho(raiz, "Body", soap);
            XmlElement mensagem = SefazValidacao.PrimeiroElemento(body);
            if (mensagem == null)
            {
                Falha(resposta, soap, true, "O envelope SOAP nao tem Body com a mensagem (nfeDadosMsg)");
                return;
            }

            string acao = Acao(pedido, soap);
            string[] servico;
            string operacao;
            string erro = Rotear(acao, mensagem, servicoDaUrl, out servico, out operacao);
            if (erro != null)
            {
                Falha(resposta, soap, true, erro);
                return;
            }

            XElement resultado;
            try
            {
                resultado = SefazNFe.Atender(servico[0], operacao, mensagem, corpo.Length);
            }
            catch (Exception ex)
            {
                Falha(resposta, soap, false, "Erro nao catalogado (" + servico[0] + "/" + operacao + "): " + ex);
                return;
            }
            Responder(resposta, soap, WsdlBase + servico[0], resultado);
        }

        private static string[] Servico(string nome)
        {
            foreach (string[] servico in servicos)
            {
                if (string.Equals(servico[0], nome, StringComparison.OrdinalIgnoreCase))
                {
                    return servico;
                }
            }
            return null;
        }

        /// <summary>The SOAP action: the action parameter of the content type (SOAP 1.2) or the SOAPAction header (1.1).</summary>
        private static string Acao(HttpRequest pedido, string soap)
        {
            string tipo = pedido.Headers["Content-Type"] ?? pedido.ContentType ?? "";
            foreach (string parte in tipo.Split(';'))
            {
                string p = parte.Trim();
                if (p.StartsWith("action=", StringComparison.OrdinalIgnoreCase))
                {
                    return p.Substring(7).Trim().Trim('"');
                }
            }
            string soapAction = pedido.Headers["SOAPAction"];
            return soapAction == null ? null : soapAction.Trim().Trim('"');
        }

        /// <summary>Finds the service and operation of a request; answers null, or what is wrong.</summary>
        private static string Rotear(string acao, XmlElement mensagem, string[] servicoDaUrl, out string[] servico, out string operacao)
        {
            servico = null;
            operacao = null;
            if (!string.IsNullOrEmpty(acao))
            {
                foreach (string[] s in servicos)
                {
                    for (int i = 1; i < s.Length; i++)
                    {
                        if (acao == WsdlBase + s[0] + "/" + s[i])
                        {
                            servico = s;
                            operacao = s[i];
                        }
                    }
                }
                if (servico == null)
                {
                    return "Acao SOAP desconhecida: " + acao;
                }
            }
            else
            {
                if (mensagem.NamespaceURI.StartsWith(WsdlBase, StringComparison.Ordinal))
                {
                    servico = Servico(mensagem.NamespaceURI.Substring(WsdlBase.Length));
                }
                if (servico == null)
                {
                    servico = servicoDaUrl;
                }
                if (servico == null)
                {
                    return "Servico desconhecido: sem acao SOAP e com a mensagem no namespace " + mensagem.NamespaceURI;
                }
                operacao = mensagem.LocalName == "nfeDadosMsgZip" && servico.Length > 2 ? servico[2] : servico[1];
            }

            string esperado = operacao.EndsWith("Zip", StringComparison.Ordinal) ? "nfeDadosMsgZip" : "nfeDadosMsg";
            if (mensagem.LocalName != esperado || mensagem.NamespaceURI != WsdlBase + servico[0])
            {
                return "A operacao " + operacao + " espera o elemento " + esperado + " {" + WsdlBase + servico[0] + "} no Body, nao "
                    + mensagem.LocalName + " {" + mensagem.NamespaceURI + "}";
            }
            return null;
        }

        private static void Responder(HttpResponse resposta, string soap, string ns, XElement resultado)
        {
            byte[] bytes = Envelope(soap, delegate (XmlWriter escritor)
            {
                escritor.WriteStartElement("nfeResultMsg", ns);
                resultado.WriteTo(escritor);
                escritor.WriteEndElement();
            });
            Enviar(resposta, 200, soap, bytes);
        }

        /// <summary>A SOAP Fault: Sender (the request is wrong, HTTP 400 in SOAP 1.2) or Receiver (HTTP 500).</summary>
        private static void Falha(HttpResponse resposta, string soap, bool remetente, string texto)
        {
            byte[] bytes = Envelope(soap, delegate (XmlWriter escritor)
            {
                escritor.WriteStartElement("soap", "Fault", soap);
                if (soap == Soap12)
                {
                    escritor.WriteStartElement("soap", "Code", soap);
                    escritor.WriteElementString("soap", "Value", soap, remetente ? "soap:Sender" : "soap:Receiver");
                    escritor.WriteEndElement();
                    escritor.WriteStartElement("soap", "Reason", soap);
                    escritor.WriteStartElement("soap", "Text", soap);
                    escritor.WriteAttributeString("xml", "lang", null, "pt-BR");
                    escritor.WriteString(texto);
                    escritor.WriteEndElement();
                    escritor.WriteEndElement();
                }
                else
                {
                    escritor.WriteElementString("faultcode", remetente ? "soap:Client" : "soap:Server");
                    escritor.WriteElementString("faultstring", texto);
                }
                escritor.WriteEndElement();
            });
            Enviar(resposta, soap == Soap12 && remetente ? 400 : 500, soap, bytes);
        }

        private static byte[] Envelope(string soap, Action<XmlWriter> conteudo)
        {
            using (MemoryStream memoria = new MemoryStream())
            {
                using (XmlWriter escritor = XmlWriter.Create(memoria, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    escritor.WriteStartDocument();
                    escritor.WriteStartElement("soap", "Envelope", soap);
                    escritor.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                    escritor.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                    escritor.WriteStartElement("soap", "Body", soap);
                    conteudo(escritor);
                    escritor.WriteEndElement();
                    escritor.WriteEndElement();
                    escritor.WriteEndDocument();
                }
                return memoria.ToArray();
            }
        }

        private static void Enviar(HttpResponse resposta, int status, string soap, byte[] bytes)
        {
            resposta.StatusCode = status;
            resposta.ContentType = soap == Soap12 ? "application/soap+xml" : "text/xml";
            resposta.Charset = "utf-8";
            resposta.OutputStream.Write(bytes, 0, bytes.Length);
        }

        // ---- GET: the WSDL, or a page naming the service ----

        private static void Pagina(HttpRequest pedido, HttpResponse resposta, string[] servico)
        {
            // The address as the client wrote it: the Host header's name, the port the request came to.
            UriBuilder endereco = new UriBuilder(pedido.Url);
            string host = pedido.Headers["Host"];
            if (!string.IsNullOrEmpty(host))
            {
                endereco.Host = host.Split(':')[0];
            }
            string url = endereco.Uri.GetLeftPart(UriPartial.Path);
            bool wsdl = pedido.Url.Query.Equals("?wsdl", StringComparison.OrdinalIgnoreCase);
            if (servico == null)
            {
                resposta.StatusCode = 404;
                resposta.ContentType = "text/plain";
                resposta.Charset = "utf-8";
                StringBuilder lista = new StringBuilder("Servico desconhecido. Servicos NF-e 4.00 deste endereco:\n");
                foreach (string[] s in servicos)
                {
                    lista.Append("  ").Append(url.Substring(0, url.LastIndexOf('/') + 1)).Append(s[0]).Append(".asmx\n");
                }
                resposta.Write(lista.ToString());
                return;
            }
            if (!wsdl)
            {
                resposta.ContentType = "text/plain";
                resposta.Charset = "utf-8";
                StringBuilder texto = new StringBuilder();
                texto.Append(servico[0]).Append(" (SEFAZ NF-e 4.00, stand-in): SOAP 1.2, namespace ").Append(WsdlBase).Append(servico[0]).Append('\n');
                for (int i = 1; i < servico.Length; i++)
                {
                    texto.Append("  operacao ").Append(servico[i]).Append(", acao ").Append(WsdlBase).Append(servico[0]).Append('/').Append(servico[i]).Append('\n');
                }
                texto.Append("WSDL: ").Append(url).Append("?wsdl\n");
                resposta.Write(texto.ToString());
                return;
            }

            XNamespace w = "http://schemas.xmlsoap.org/wsdl/";
            XNamespace s12 = "http://schemas.xmlsoap.org/wsdl/soap12/";
            XNamespace xs = "http://www.w3.org/2001/XMLSchema";
            XNamespace tns = WsdlBase + servico[0];
            XElement schema = new XElement(xs + "schema", new XAttribute("elementFormDefault", "qualified"), new XAttribute("targetNamespace", tns.NamespaceName),
                new XElement(xs + "element", new XAttribute("name", "nfeDadosMsg"),
                    new XElement(xs + "complexType", new XAttribute("mixed", "true"),
                        new XElement(xs + "sequence", new XElement(xs + "any"))) ),
                new XElement(xs + "element", new XAttribute("name", "nfeResultMsg"),
                    new XElement(xs + "complexType", new XAttribute("mixed", "true"),
                        new XElement(xs + "sequence", new XElement(xs + "any")))));
            if (servico.Length > 2)
            {
                schema.Add(new XElement(xs + "element", new XAttribute("name", "nfeDadosMsgZip"), new XAttribute("type", "xs:string")));
            }
            XElement definicoes = new XElement(w + "definitions",
                new XAttribute(XNamespace.Xmlns + "wsdl", w.NamespaceName), new XAttribute(XNamespace.Xmlns + "soap12", s12.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "xs", xs.NamespaceName), new XAttribute(XNamespace.Xmlns + "tns", tns.NamespaceName),
                new XAttribute("targetNamespace", tns.NamespaceName),
                new XElement(w + "types", schema));
            XElement portType = new XElement(w + "portType", new XAttribute("name", servico[0] + "Soap12"));
            XElement binding = new XElement(w + "binding", new XAttribute("name", servico[0] + "Soap12"), new XAttribute("type", "tns:" + servico[0] + "Soap12"),
                new XElement(s12 + "binding", new XAttribute("transport", "http://schemas.xmlsoap.org/soap/http")));
            for (int i = 1; i < servico.Length; i++)
            {
                string op = servico[i];
                string entrada = op.EndsWith("Zip", StringComparison.Ordinal) ? "nfeDadosMsgZip" : "nfeDadosMsg";
                definicoes.Add(new XElement(w + "message", new XAttribute("name", op + "Soap12In"),
                    new XElement(w + "part", new XAttribute("name", entrada), new XAttribute("element", "tns:" + entrada))));
                definicoes.Add(new XElement(w + "message", new XAttribute("name", op + "Soap12Out"),
                    new XElement(w + "part", new XAttribute("name", op + "Result"), new XAttribute("element", "tns:nfeResultMsg"))));
                portType.Add(new XElement(w + "operation", new XAttribute("name", op),
                    new XElement(w + "input", new XAttribute("message", "tns:" + op + "Soap12In")),
                    new XElement(w + "output", new XAttribute("message", "tns:" + op + "Soap12Out"))));
                binding.Add(new XElement(w + "operation", new XAttribute("name", op),
                    new XElement(s12 + "operation", new XAttribute("soapAction", tns.NamespaceName + "/" + op), new XAttribute("style", "document")),
                    new XElement(w + "input", new XElement(s12 + "body", new XAttribute("use", "literal"))),
                    new XElement(w + "output", new XElement(s12 + "body", new XAttribute("use", "literal")))));
            }
            definicoes.Add(portType, binding,
                new XElement(w + "service", new XAttribute("name", servico[0]),
                    new XElement(w + "port", new XAttribute("name", servico[0] + "Soap12"), new XAttribute("binding", "tns:" + servico[0] + "Soap12"),
                        new XElement(s12 + "address", new XAttribute("location", url)))));

            resposta.ContentType = "text/xml";
            resposta.Charset = "utf-8";
            resposta.Write(new XDeclaration("1.0", "utf-8", null).ToString() + definicoes.ToString(SaveOptions.DisableFormatting));
        }
    }
}
