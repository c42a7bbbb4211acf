// Stand-in for SEFAZ's web services of NF-e 4.00 (NFeAutorizacao4, NFeRetAutorizacao4, NFeConsultaProtocolo4,
// NFeStatusServico4, NFeInutilizacao4, NFeRecepcaoEvento4, and the pre-4.00 event service RecepcaoEvento), CT-e 3.00
// (CteRecepcao, CteRetRecepcao, CteConsulta, CteStatusServico, CteInutilizacao, CteRecepcaoEvento), MDF-e 3.00
// (MDFeRecepcao, MDFeRetRecepcao, MDFeConsulta, MDFeRecepcaoEvento) and the NF-e recipient's services of the Ambiente
// Nacional (NfeConsultaDest, NfeDownloadNF, NFeDistribuicaoDFe, RecepcaoEvento), the tax authority's .asmx services,
// which cannot be had here. This is the one IHttpHandler of the application (Web.config maps every *.asmx to it).
// The address names the service and its authoriser:
//   /Sefaz/NFe/{service}.asmx, /Sefaz/CTe/{service}.asmx, /Sefaz/MDFe/{service}.asmx     the state's SEFAZ
//   /Sefaz/AN/{service}.asmx                                                                the Ambiente Nacional (91)
//   /Sefaz/SVC-AN/NFe/..., /Sefaz/SVC-RS/NFe/...                                            NF-e virtual contingency
//   /Sefaz/SVC-SP/CTe/..., /Sefaz/SVC-RS/CTe/...                                            CT-e virtual contingency
// It takes what the project's SOAP 1.2 proxies (004_DrateVioVirtualServices/src/WS/NFe/**, WS/DFe/**, WS/CTe/**,
// WS/MDFe/**) send, as SEFAZ's services do: POST, Content-Type application/soap+xml with the action as its parameter,
// the body one <nfeDadosMsg>/<cteDadosMsg>/<mdfeDadosMsg xmlns="http://www.portalfiscal.inf.br/{nfe|cte|mdfe}/wsdl/{service}">
// holding the document (or <nfeDadosMsgZip> with its compressed Base64 text; NFeDistribuicaoDFe, document/literal
// wrapped, <nfeDistDFeInteresse> around it), and for CT-e, MDF-e and the pre-4.00 NF-e services the SOAP header
// <cteCabecMsg>/<mdfeCabecMsg>/<nfeCabecMsg> (cUF, versaoDados) in the same namespace. It routes by the action (or,
// without one, by the body element), hands the document to SefazNFe, SefazAN, SefazCTe or SefazMDFe and answers with
// the result document in a SOAP 1.2 envelope: inside <nfeResultMsg> (NF-e 4.00) or <{operation}Result> (CT-e, MDF-e,
// pre-4.00 NF-e: cteRecepcaoLoteResult, nfeConsultaNFDestResult, ...; NFeDistribuicaoDFe inside
// <nfeDistDFeInteresseResponse>) of the same namespace, with the call's header echoed. A request that
// is no such SOAP message gets a SOAP Fault, and an address that names no service HTTP 404, as SEFAZ's servers answer
// them. GET {service}.asmx?wsdl gives the service's WSDL, GET {service}.asmx a page naming it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;
using System.Xml.Linq;

namespace DrateVio.Stubs.Sefaz
{
    /// <summary>A family of services: one layout (NF-e, CT-e, MDF-e), its folder in the address and its SOAP names.</summary>
    public class SefazFamilia
    {
        /// <summary>The folder of the address (NFe, CTe, MDFe).</summary>
        public string Pasta;
        /// <summary>The layout, for texts (NF-e 4.00).</summary>
        public string Descricao;
        /// <summary>Start of the binding namespaces, the service's name completes it.</summary>
        public string WsdlBase;
        /// <summary>The request element (nfeDadosMsg, cteDadosMsg, mdfeDadosMsg).</summary>
        public string Dados;
        /// <summary>The request element of the compressed operations (nfeDadosMsgZip), or null.</summary>
        public string DadosZip;
        /// <summary>The SOAP header element (cteCabecMsg, mdfeCabecMsg), or null when the layout has none.</summary>
        public string Cabecalho;
        /// <summary>The response element of every operation (nfeResultMsg), or null for {operation}Result.</summary>
        public string Resultado;
        /// <summary>The virtual contingency services that also serve the family.</summary>
        public string[] Svcs;
        /// <summary>Each service: its name (the .asmx file name, the end of the namespace) and its operations.</summary>
        public string[][] Servicos;

        public string Namespace(string[] servico)
        {
            return WsdlBase + servico[0];
        }

        /// <summary>
        /// Services whose SOAP style is not the family's (by service name): the pre-4.00 NF-e services, which carry
        /// the header nfeCabecMsg and answer in {operation}Result, and the document/literal wrapped NFeDistribuicaoDFe.
        /// </summary>
        public Dictionary<string, SefazEstilo> Estilos = new Dictionary<string, SefazEstilo>(StringComparer.OrdinalIgnoreCase);

        private SefazEstilo Estilo(string[] servico)
        {
            SefazEstilo estilo;
            return servico != null && Estilos.TryGetValue(servico[0], out estilo) ? estilo : null;
        }

        /// <summary>The SOAP header element of the service (nfeCabecMsg, cteCabecMsg, ...), or null when it has none.</summary>
        public string CabecalhoDe(string[] servico)
        {
            SefazEstilo estilo = Estilo(servico);
            return estilo == null ? Cabecalho : estilo.Cabecalho;
        }

        /// <summary>Whether the service is document/literal wrapped: {operation} > nfeDadosMsg in, {operation}Response > {operation}Result out.</summary>
        public bool Envolvido(string[] servico)
        {
            SefazEstilo estilo = Estilo(servico);
            return estilo != null && estilo.Envolvido;
        }

        public string ElementoResultado(string operacao)
        {
            return Resultado ?? operacao + "Result";
        }

        /// <summary>The element that holds the result document (inside {operation}Response when the service is wrapped).</summary>
        public string ElementoResultado(string[] servico, string operacao)
        {
            SefazEstilo estilo = Estilo(servico);
            return estilo == null ? ElementoResultado(operacao) : estilo.Resultado ?? operacao + "Result";
        }

        public string ElementoDados(string operacao)
        {
            return DadosZip != null && operacao.EndsWith("Zip", StringComparison.Ordinal) ? DadosZip : Dados;
        }

        /// <summary>The body element of a request: the operation's wrapper when the service is wrapped, else the data element.</summary>
        public string ElementoDados(string[] servico, string operacao)
        {
            return Envolvido(servico) ? operacao : ElementoDados(operacao);
        }

        public string[] Servico(string nome)
        {
            foreach (string[] servico in Servicos)
            {
                if (string.Equals(servico[0], nome, StringComparison.OrdinalIgnoreCase))
                {
                    return servico;
                }
            }
            return null;
        }
    }

    /// <summary>The SOAP style of a service that differs from its family's.</summary>
    public class SefazEstilo
    {
        /// <summary>The SOAP header element (nfeCabecMsg), or null when the service has none.</summary>
        public string Cabecalho;
        /// <summary>The element holding the result document, or null for {operation}Result.</summary>
        public string Resultado;
        /// <summary>Document/literal wrapped (the data element inside an element named as the operation).</summary>
        public bool Envolvido;
    }

    public class SefazHandler : IHttpHandler
    {
        public const string Soap12 = "http://www.w3.org/2003/05/soap-envelope";
        public const string Soap11 = "http://schemas.xmlsoap.org/soap/envelope/";

        public static readonly SefazFamilia[] Familias =
        {
            new SefazFamilia
            {
                Pasta = "NFe", Descricao = "NF-e 4.00", WsdlBase = "http://www.portalfiscal.inf.br/nfe/wsdl/",
                Dados = "nfeDadosMsg", DadosZip = "nfeDadosMsgZip", Resultado = "nfeResultMsg", Svcs = new[] { "SVC-AN", "SVC-RS" },
                Servicos = new[]
                {
                    new[] { "NFeAutorizacao4", "nfeAutorizacaoLote", "nfeAutorizacaoLoteZip" },
                    new[] { "NFeRetAutorizacao4", "nfeRetAutorizacaoLote" },
                    new[] { "NFeConsultaProtocolo4", "nfeConsultaNF" },
                    new[] { "NFeStatusServico4", "nfeStatusServicoNF" },
                    new[] { "NFeInutilizacao4", "nfeInutilizacaoNF" },
                    new[] { "NFeRecepcaoEvento4", "nfeRecepcaoEvento" },
                    new[] { "RecepcaoEvento", "nfeRecepcaoEvento" },
                },
                Estilos =
                {
                    { "RecepcaoEvento", new SefazEstilo { Cabecalho = "nfeCabecMsg" } },
                },
            },
            new SefazFamilia
            {
                Pasta = "AN", Descricao = "NF-e, Ambiente Nacional", WsdlBase = "http://www.portalfiscal.inf.br/nfe/wsdl/",
                Dados = "nfeDadosMsg", Cabecalho = "nfeCabecMsg", Svcs = new string[0],
                Servicos = new[]
                {
                    new[] { "NfeConsultaDest", "nfeConsultaNFDest" },
                    new[] { "NfeDownloadNF", "nfeDownloadNF" },
                    new[] { "NFeDistribuicaoDFe", "nfeDistDFeInteresse" },
                    new[] { "RecepcaoEvento", "nfeRecepcaoEvento" },
                },
                Estilos =
                {
                    { "NFeDistribuicaoDFe", new SefazEstilo { Envolvido = true } },
                },
            },
            new SefazFamilia
            {
                Pasta = "CTe", Descricao = "CT-e 3.00", WsdlBase = "http://www.portalfiscal.inf.br/cte/wsdl/",
                Dados = "cteDadosMsg", Cabecalho = "cteCabecMsg", Svcs = new[] { "SVC-SP", "SVC-RS" },
                Servicos = new[]
                {
                    new[] { "CteRecepcao", "cteRecepcaoLote" },
                    new[] { "CteRetRecepcao", "cteRetRecepcao" },
                    new[] { "CteConsulta", "cteConsultaCT" },
                    new[] { "CteStatusServico", "cteStatusServicoCT" },
                    new[] { "CteInutilizacao", "cteInutilizacaoCT" },
                    new[] { "CteRecepcaoEvento", "cteRecepcaoEvento" },
                },
            },
            new SefazFamilia
            {
                Pasta = "MDFe", Descricao = "MDF-e 3.00", WsdlBase = "http://www.portalfiscal.inf.br/mdfe/wsdl/",
                Dados = "mdfeDadosMsg", Cabecalho = "mdfeCabecMsg", Svcs = new string[0],
                Servicos = new[]
                {
                    new[] { "MDFeRecepcao", "mdfeRecepcaoLote" },
                    new[] { "MDFeRetRecepcao", "mdfeRetRecepcao" },
                    new[] { "MDFeConsulta", "mdfeConsultaMDF" },
                    new[] { "MDFeRecepcaoEvento", "mdfeRecepcaoEvento" },
                },
            },
        };

        public bool IsReusable
        {
            get { return true; }
        }

        /// <summary>
        /// The request's client certificate is never read here, so any caller is served. SEFAZ's
        /// servers, unlike this stub, accept a call only over a TLS connection with mutual
        /// authentication by the sender's digital certificate.
        /// </summary>
        public void ProcessRequest(HttpContext contexto)
        {
            HttpRequest pedido = contexto.Request;
            HttpResponse resposta = contexto.Response;

            SefazFamilia familia;
            string[] servico;
            string svc;
            bool conhecido = Endereco(pedido.AppRelativeCurrentExecutionFilePath, out familia, out servico, out svc);

            if (pedido.HttpMethod == "GET" || pedido.HttpMethod == "HEAD")
            {
                Pagina(pedido, resposta, conhecido ? familia : null, servico, svc);
                return;
            }
            if (pedido.HttpMethod != "POST")
            {
                resposta.StatusCode = 405;
                resposta.AppendHeader("Allow", "GET, POST");
                return;
            }
            if (!conhecido)
            {
                Pagina(pedido, resposta, null, null, null);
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
                Falha(resposta, soap, true, "O envelope SOAP nao tem Body com a mensagem (" + familia.Dados + ")");
                return;
            }

            string operacao;
            string erro = Rotear(Acao(pedido, soap), mensagem, familia, servico, out operacao);
            if (erro != null)
            {
                Falha(resposta, soap, true, erro);
                return;
            }

            string ns = familia.Namespace(servico);
            if (familia.Envolvido(servico))
            {
                // Wrapped: the data element (nfeDadosMsg) inside the operation's element; without it the service
                // finds no document and answers with its schema rejection.
                mensagem = SefazValidacao.Filho(mensagem, familia.Dados, ns) ?? mensagem;
            }
            SefazChamada chamada = new SefazChamada(svc);
            string nomeCabecalho = familia.CabecalhoDe(servico);
            if (nomeCabecalho != null)
            {
                XmlElement cabecalho = SefazValidacao.Filho(SefazValidacao.Filho(raiz, "Header", soap), nomeCabecalho, ns);
                chamada.Cabecalho = cabecalho != null;
                XmlElement cUF = SefazValidacao.Filho(cabecalho, "cUF", ns);
                XmlElement versaoDados = SefazValidacao.Filho(cabecalho, "versaoDados", ns);
                chamada.CabecalhoCUF = cUF == null ? null : cUF.InnerText;
                chamada.CabecalhoVersao = versaoDados == null ? null : versaoDados.InnerText;
            }

            XElement resultado;
            try
            {
                switch (familia.Pasta)
                {
                    case "NFe":
                        resultado = SefazNFe.Atender(servico[0], operacao, mensagem, corpo.Length, chamada);
                        break;
                    case "AN":
                        resultado = SefazAN.Atender(servico[0], mensagem, corpo.Length, chamada);
                        break;
                    case "CTe":
                        resultado = SefazCTe.Atender(servico[0], mensagem, corpo.Length, chamada);
                        break;
                    default:
                        resultado = SefazMDFe.Atender(servico[0], mensagem, corpo.Length, chamada);
                        break;
                }
            }
            catch (Exception ex)
            {
                Falha(resposta, soap, false, "Erro nao catalogado (" + servico[0] + "/" + operacao + "): " + ex);
                return;
            }
            Responder(resposta, soap, ns, familia, servico, operacao, chamada, resultado);
        }

        /// <summary>
        /// The family, service and authoriser that an address (~/[SVC-xx/]{NFe|CTe|MDFe}/{service}.asmx)
        /// names; false when it names none.
        /// </summary>
        private static bool Endereco(string caminho, out SefazFamilia familia, out string[] servico, out string svc)
        {
            familia = null;
            servico = null;
            svc = null;
            string[] partes = (caminho ?? "").TrimStart('~').Trim('/').Split('/');
            if (partes.Length < 2 || partes.Length > 3)
            {
                return false;
            }
            string pasta = partes[partes.Length - 2];
            foreach (SefazFamilia f in Familias)
            {
                if (string.Equals(f.Pasta, pasta, StringComparison.OrdinalIgnoreCase))
                {
                    familia = f;
                }
            }
            if (familia == null)
            {
                return false;
            }
            if (partes.Length == 3)
            {
                foreach (string s in familia.Svcs)
                {
                    if (string.Equals(s, partes[0], StringComparison.OrdinalIgnoreCase))
                    {
                        svc = s;
                    }
                }
                if (svc == null)
                {
                    return false;
                }
            }
            string arquivo = partes[partes.Length - 1];
            if (!arquivo.EndsWith(".asmx", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            servico = familia.Servico(arquivo.Substring(0, arquivo.Length - 5));
            return servico != null;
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

        /// <summary>The operation of a request to the service of the address; answers null, or what is wrong.</summary>
        private static string Rotear(string acao, XmlElement mensagem, SefazFamilia familia, string[] servico, out string operacao)
        {
            operacao = null;
            string ns = familia.Namespace(servico);
            if (!string.IsNullOrEmpty(acao))
            {
                for (int i = 1; i < servico.Length; i++)
                {
                    if (acao == ns + "/" + servico[i])
                    {
                        operacao = servico[i];
                    }
                }
                if (operacao == null)
                {
                    return "O servico " + servico[0] + " (" + familia.Descricao + ") nao reconhece a acao SOAP " + acao;
                }
            }
            else
            {
                operacao = servico[1];
                for (int i = 1; i < servico.Length; i++)
                {
                    if (familia.ElementoDados(servico, servico[i]) == mensagem.LocalName)
                    {
                        operacao = servico[i];
                        break;
                    }
                }
            }

            string esperado = familia.ElementoDados(servico, operacao);
            if (mensagem.LocalName != esperado || mensagem.NamespaceURI != ns)
            {
                return "A operacao " + operacao + " espera o elemento " + esperado + " {" + ns + "} no Body, nao "
                    + mensagem.LocalName + " {" + mensagem.NamespaceURI + "}";
            }
            return null;
        }

        private static void Responder(HttpResponse resposta, string soap, string ns, SefazFamilia familia, string[] servico, string operacao, SefazChamada chamada, XElement resultado)
        {
            Action<XmlWriter> cabecalho = null;
            string nomeCabecalho = familia.CabecalhoDe(servico);
            if (nomeCabecalho != null && chamada.Cabecalho)
            {
                // SEFAZ answers with the header of the call.
                cabecalho = delegate (XmlWriter escritor)
                {
                    escritor.WriteStartElement(nomeCabecalho, ns);
                    if (chamada.CabecalhoCUF != null)
                    {
                        escritor.WriteElementString("cUF", ns, chamada.CabecalhoCUF);
                    }
                    if (chamada.CabecalhoVersao != null)
                    {
                        escritor.WriteElementString("versaoDados", ns, chamada.CabecalhoVersao);
                    }
                    escritor.WriteEndElement();
                };
            }
            byte[] bytes = Envelope(soap, cabecalho, delegate (XmlWriter escritor)
            {
                bool envolvido = familia.Envolvido(servico);
                if (envolvido)
                {
                    escritor.WriteStartElement(operacao + "Response", ns);
                }
                escritor.WriteStartElement(familia.ElementoResultado(servico, operacao), ns);
                resultado.WriteTo(escritor);
                escritor.WriteEndElement();
                if (envolvido)
                {
                    escritor.WriteEndElement();
                }
            });
            Enviar(resposta, 200, soap, bytes);
        }

        /// <summary>A SOAP Fault: Sender (the request is wrong, HTTP 400 in SOAP 1.2) or Receiver (HTTP 500).</summary>
        private static void Falha(HttpResponse resposta, string soap, bool remetente, string texto)
        {
            byte[] bytes = Envelope(soap, null, delegate (XmlWriter escritor)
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

        private static byte[] Envelope(string soap, Action<XmlWriter> cabecalho, Action<XmlWriter> conteudo)
        {
            using (MemoryStream memoria = new MemoryStream())
            {
                using (XmlWriter escritor = XmlWriter.Create(memoria, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    escritor.WriteStartDocument();
                    escritor.WriteStartElement("soap", "Envelope", soap);
                    escritor.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                    escritor.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                    if (cabecalho != null)
                    {
                        escritor.WriteStartElement("soap", "Header", soap);
                        cabecalho(escritor);
                        escritor.WriteEndElement();
                    }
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

        private static void Pagina(HttpRequest pedido, HttpResponse resposta, SefazFamilia familia, string[] servico, string svc)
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
            if (familia == null)
            {
                resposta.StatusCode = 404;
                resposta.ContentType = "text/plain";
                resposta.Charset = "utf-8";
                // The application's root address: what precedes the path inside it.
                string app = pedido.ApplicationPath.TrimEnd('/') + "/";
                string raiz = url.Substring(0, Math.Max(0, url.IndexOf(app, StringComparison.OrdinalIgnoreCase))) + app;
                StringBuilder lista = new StringBuilder("Servico desconhecido. Servicos deste endereco:\n");
                foreach (SefazFamilia f in Familias)
                {
                    List<string> prefixos = new List<string> { "" };
                    foreach (string s in f.Svcs)
                    {
                        prefixos.Add(s + "/");
                    }
                    foreach (string prefixo in prefixos)
                    {
                        foreach (string[] s in f.Servicos)
                        {
                            lista.Append("  ").Append(raiz).Append(prefixo).Append(f.Pasta).Append('/').Append(s[0]).Append(".asmx (")
                                .Append(f.Descricao).Append(", ").Append(prefixo.Length == 0 ? "SEFAZ" : prefixo.TrimEnd('/')).Append(")\n");
                        }
                    }
                }
                resposta.Write(lista.ToString());
                return;
            }
            string ns = familia.Namespace(servico);
            string autorizador = svc ?? "SEFAZ";
            if (!wsdl)
            {
                resposta.ContentType = "text/plain";
                resposta.Charset = "utf-8";
                StringBuilder texto = new StringBuilder();
                texto.Append(servico[0]).Append(" (").Append(autorizador).Append(' ').Append(familia.Descricao).Append(", stand-in): SOAP 1.2, namespace ").Append(ns).Append('\n');
                string nomeCabecalho = familia.CabecalhoDe(servico);
                for (int i = 1; i < servico.Length; i++)
                {
                    texto.Append("  operacao ").Append(servico[i]).Append(", acao ").Append(ns).Append('/').Append(servico[i]);
                    if (familia.Envolvido(servico))
                    {
                        texto.Append(", mensagem ").Append(servico[i]).Append(" > ").Append(familia.Dados)
                            .Append(", resposta ").Append(servico[i]).Append("Response > ").Append(familia.ElementoResultado(servico, servico[i]));
                    }
                    else
                    {
                        texto.Append(", mensagem ").Append(familia.ElementoDados(servico[i])).Append(", resposta ").Append(familia.ElementoResultado(servico, servico[i]));
                    }
                    if (nomeCabecalho != null)
                    {
                        texto.Append(", cabecalho ").Append(nomeCabecalho).Append(" (cUF, versaoDados)");
                    }
                    texto.Append('\n');
                }
                texto.Append("WSDL: ").Append(url).Append("?wsdl\n");
                resposta.Write(texto.ToString());
                return;
            }

            XNamespace w = "http://schemas.xmlsoap.org/wsdl/";
            XNamespace s12 = "http://schemas.xmlsoap.org/wsdl/soap12/";
            XNamespace xs = "http://www.w3.org/2001/XMLSchema";
            XNamespace tns = ns;
            string cabecalhoWsdl = familia.CabecalhoDe(servico);
            bool envolvidoWsdl = familia.Envolvido(servico);
            List<string> elementos = new List<string>();
            XElement schema = new XElement(xs + "schema", new XAttribute("elementFormDefault", "qualified"), new XAttribute("targetNamespace", tns.NamespaceName));
            Action<string> xmlMisto = delegate (string nome)
            {
                if (!elementos.Contains(nome))
                {
                    elementos.Add(nome);
                    schema.Add(new XElement(xs + "element", new XAttribute("name", nome),
                        new XElement(xs + "complexType", new XAttribute("mixed", "true"),
                            new XElement(xs + "sequence", new XElement(xs + "any")))));
                }
            };
            Func<string, XElement> misto = delegate (string nome)
            {
                return new XElement(xs + "element", new XAttribute("minOccurs", "0"), new XAttribute("maxOccurs", "1"), new XAttribute("name", nome),
                    new XElement(xs + "complexType", new XAttribute("mixed", "true"),
                        new XElement(xs + "sequence", new XElement(xs + "any"))));
            };
            for (int i = 1; i < servico.Length && envolvidoWsdl; i++)
            {
                // Wrapped: {operation} > nfeDadosMsg in, {operation}Response > {operation}Result out.
                schema.Add(new XElement(xs + "element", new XAttribute("name", servico[i]),
                        new XElement(xs + "complexType", new XElement(xs + "sequence", misto(familia.Dados)))),
                    new XElement(xs + "element", new XAttribute("name", servico[i] + "Response"),
                        new XElement(xs + "complexType", new XElement(xs + "sequence", misto(familia.ElementoResultado(servico, servico[i]))))));
            }
            for (int i = 1; i < servico.Length && !envolvidoWsdl; i++)
            {
                string entrada = familia.ElementoDados(servico[i]);
                if (entrada == familia.DadosZip)
                {
                    if (!elementos.Contains(entrada))
                    {
                        elementos.Add(entrada);
                        schema.Add(new XElement(xs + "element", new XAttribute("name", entrada), new XAttribute("type", "xs:string")));
                    }
                }
                else
                {
                    xmlMisto(entrada);
                }
                xmlMisto(familia.ElementoResultado(servico, servico[i]));
            }
            if (cabecalhoWsdl != null)
            {
                schema.Add(new XElement(xs + "element", new XAttribute("name", cabecalhoWsdl), new XAttribute("type", "tns:" + cabecalhoWsdl)),
                    new XElement(xs + "complexType", new XAttribute("name", cabecalhoWsdl),
                        new XElement(xs + "sequence",
                            new XElement(xs + "element", new XAttribute("minOccurs", "0"), new XAttribute("maxOccurs", "1"), new XAttribute("name", "cUF"), new XAttribute("type", "xs:string")),
                            new XElement(xs + "element", new XAttribute("minOccurs", "0"), new XAttribute("maxOccurs", "1"), new XAttribute("name", "versaoDados"), new XAttribute("type", "xs:string"))),
                        new XElement(xs + "anyAttribute")));
            }
            XElement definicoes = new XElement(w + "definitions",
                new XAttribute(XNamespace.Xmlns + "wsdl", w.NamespaceName), new XAttribute(XNamespace.Xmlns + "soap12", s12.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "xs", xs.NamespaceName), new XAttribute(XNamespace.Xmlns + "tns", tns.NamespaceName),
                new XAttribute("targetNamespace", tns.NamespaceName),
                new XElement(w + "types", schema));
            if (cabecalhoWsdl != null)
            {
                definicoes.Add(new XElement(w + "message", new XAttribute("name", cabecalhoWsdl),
                    new XElement(w + "part", new XAttribute("name", cabecalhoWsdl), new XAttribute("element", "tns:" + cabecalhoWsdl))));
            }
            XElement portType = new XElement(w + "portType", new XAttribute("name", servico[0] + "Soap12"));
            XElement binding = new XElement(w + "binding", new XAttribute("name", servico[0] + "Soap12"), new XAttribute("type", "tns:" + servico[0] + "Soap12"),
                new XElement(s12 + "binding", new XAttribute("transport", "http://schemas.xmlsoap.org/soap/http")));
            for (int i = 1; i < servico.Length; i++)
            {
                string op = servico[i];
                string entrada = envolvidoWsdl ? op : familia.ElementoDados(op);
                string saida = envolvidoWsdl ? op + "Response" : familia.ElementoResultado(servico, op);
                definicoes.Add(new XElement(w + "message", new XAttribute("name", op + "Soap12In"),
                    new XElement(w + "part", new XAttribute("name", envolvidoWsdl ? "parameters" : entrada), new XAttribute("element", "tns:" + entrada))));
                definicoes.Add(new XElement(w + "message", new XAttribute("name", op + "Soap12Out"),
                    new XElement(w + "part", new XAttribute("name", envolvidoWsdl ? "parameters" : op + "Result"), new XAttribute("element", "tns:" + saida))));
                portType.Add(new XElement(w + "operation", new XAttribute("name", op),
                    new XElement(w + "input", new XAttribute("message", "tns:" + op + "Soap12In")),
                    new XElement(w + "output", new XAttribute("message", "tns:" + op + "Soap12Out"))));
                XElement corpoEntrada = new XElement(w + "input", new XElement(s12 + "body", new XAttribute("use", "literal")));
                XElement corpoSaida = new XElement(w + "output", new XElement(s12 + "body", new XAttribute("use", "literal")));
                if (cabecalhoWsdl != null)
                {
                    corpoEntrada.Add(new XElement(s12 + "header", new XAttribute("message", "tns:" + cabecalhoWsdl), new XAttribute("part", cabecalhoWsdl), new XAttribute("use", "literal")));
                    corpoSaida.Add(new XElement(s12 + "header", new XAttribute("message", "tns:" + cabecalhoWsdl), new XAttribute("part", cabecalhoWsdl), new XAttribute("use", "literal")));
                }
                binding.Add(new XElement(w + "operation", new XAttribute("name", op),
                    new XElement(s12 + "operation", new XAttribute("soapAction", tns.NamespaceName + "/" + op), new XAttribute("style", "document")),
                    corpoEntrada, corpoSaida));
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
