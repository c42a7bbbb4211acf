// Stand-in for Porto Seguro's web portal (the insurer's endorsement of transport documents by file upload), which cannot
// be had here. Written from the project's caller (004_DrateVioVirtualServices/src/Averbacao/PortoSeguro/Documento.cs,
// through 003_DrateVio's Util/Helpers/RestCliente.cs, reading the answer with PortoSeguro.Retorno.FromJson): one
// address (the company's administradorapef_configuracao.urlwebservice), the module in the parameter mod (of the query
// string or the form), the component comp=5:
//   mod=login    POST application/x-www-form-urlencoded user, pass: a new session, the cookie portal[ses]; the user's
//                first login records the password, later logins must give the same. Answers {"success":1,...}, or
//                {"success":0,"error":[{"code","msg"}]} when refused (the session is then issued without a user, and an
//                upload on it is refused with the reason);
//   mod=Upload   POST ?mod=Upload&comp=5&path=eguarda/php/ with the cookie portal[ses] of a session whose login was
//                accepted (30 minutes), multipart/form-data with the part file: the document (PortoSeguroDocumento.cs).
//                An endorsement (cteProc, Averbacao 274-279) gets a new protocol, S.P 1 and prot; the same document
//                sent again while its endorsement is in force gets S.D 1 and the protocol it was given. A cancellation
//                (procEventoCTe: the CT-e's endorsement in force; Averbacao 280: the endorsement whose prot it names, of
//                the same document) gets a protocol of its own, S.P 1 (S.D 1 with that protocol when it was cancelled
//                before). A document refused gets S.R 1, a file not processed S.N 1, each with the error list; a request
//                it cannot serve (no session, wrong path, no file) {"success":0,"error":[...]}.
// Every answer is JSON (HTTP 200); the codes are listed in PortoSeguroRegistros.cs (Codigo), and the records are kept
// there. A GET without mod gives a page naming the service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

namespace DrateVio.Stubs.PortoSeguro
{
    public class Portal : IHttpHandler
    {
        public const string Cookie = "portal[ses]";
        public const string CaminhoUpload = "eguarda/php/";

        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext contexto)
        {
            HttpRequest pedido = contexto.Request;
            string mod = pedido.QueryString["mod"] ?? pedido.Form["mod"];
            if (string.IsNullOrEmpty(mod) && pedido.HttpMethod == "GET")
            {
                contexto.Response.ContentType = "text/plain; charset=utf-8";
                contexto.Response.Write("Porto Seguro portal (stand-in): POST mod=login&comp=5&user=...&pass=... (cookie " + Cookie + "), " +
                                        "POST ?mod=Upload&comp=5&path=" + CaminhoUpload + " with the part file (cookie " + Cookie + ").\n");
                return;
            }

            Dictionary<string, object> resposta;
            try
            {
                string comp = pedido.QueryString["comp"] ?? pedido.Form["comp"];
                if (comp != "5")
                    throw new PortoErro(TipoErro.Requisicao, Codigo.Modulo, "Componente " + (comp ?? "(não informado)") + " não disponível (comp=5).");
                if (pedido.HttpMethod != "POST")
                    throw new PortoErro(TipoErro.Requisicao, Codigo.Modulo, "Método " + pedido.HttpMethod + " não aceito: use POST.");
                switch ((mod ?? "").ToLowerInvariant())
                {
                    case "login":
                        resposta = Login(contexto);
                        break;
                    case "upload":
                        resposta = Upload(contexto);
                        break;
                    default:
                        throw new PortoErro(TipoErro.Requisicao, Codigo.Modulo, "Módulo " + (mod == "" ? "(não informado)" : mod) + " não disponível (login, Upload).");
                }
            }
            catch (PortoErro e)
            {
                resposta = Erro(e);
            }
            catch (Exception e)
            {
                resposta = Erro(new PortoErro(TipoErro.Requisicao, Codigo.Interno, "Erro interno: " + e.Message));
            }
            contexto.Response.ContentType = "application/json; charset=utf-8";
            contexto.Response.Write(new JavaScriptSerializer().Serialize(resposta));
        }

        static Dictionary<string, object> Login(HttpContext contexto)
        {
            string usuario = contexto.Request.Form["user"], senha = contexto.Request.Form["pass"];
            Sessao sessao = Registros.Executar(true, reg => reg.Login(usuario, senha, DateTime.Now));
            contexto.Response.Cookies.Add(new HttpCookie(Cookie, sessao.Token) { Path = "/", HttpOnly = true });
            if (sessao.Usuario == null)
                throw new PortoErro(TipoErro.Requisicao, string.IsNullOrEmpty(senha) || string.IsNullOrWhiteSpace(usuario) ? Codigo.UsuarioSenha : Codigo.SenhaInvalida,
                                    sessao.Recusa);
            return new Dictionary<string, object>
            {
                { "success", 1 },
                { "user", sessao.Usuario },
                { "msg", "Login efetuado: usuário " + sessao.Usuario + ", sessão válida até " + sessao.Validade.ToString("dd/MM/yyyy HH:mm:ss") + "." }
            };
        }

        static Dictionary<string, object> Upload(HttpContext contexto)
        {
            HttpRequest pedido = contexto.Request;
            string caminho = pedido.QueryString["path"] ?? pedido.Form["path"];
            if (caminho != CaminhoUpload)
                throw new PortoErro(TipoErro.Requisicao, Codigo.Modulo, "Caminho " + (caminho ?? "(não informado)") + " não disponível para o Upload (path=" + CaminhoUpload + ").");
            HttpCookie cookie = pedido.Cookies[Cookie];
            string token = cookie == null ? null : cookie.Value;
            DateTime agora = DateTime.Now;
            string usuario = Registros.Executar(false, reg => reg.UsuarioDaSessao(token, agora));
            HttpPostedFile arquivo = pedido.Files["file"];
            if (arquivo == null || arquivo.ContentLength == 0)
                throw new PortoErro(TipoErro.Requisicao, Codigo.SemArquivo, "Arquivo não enviado (parte file do formulário).");
            string conteudo;
            using (var leitor = new StreamReader(arquivo.InputStream, Encoding.UTF8, true))
                conteudo = leitor.ReadToEnd();

            DocumentoAverbacao d = DocumentoAverbacao.Ler(conteudo);
            agora = agora.AddTicks(-(agora.Ticks % TimeSpan.TicksPerSecond));
            return Registros.Executar(true, reg => d.Cancelamento ? Cancelar(reg, usuario, d, agora) : Averbar(reg, usuario, d, agora));
        }

        static Dictionary<string, object> Averbar(Registros reg, string usuario, DocumentoAverbacao d, DateTime agora)
        {
            AverbacaoRegistrada vigente = reg.Do(usuario, d.Identificacao).FirstOrDefault(x => !x.Cancelada);
            if (vigente != null)
                return Processado(false, vigente.Prot, d.Descricao + " já averbado em " + vigente.DataAverbacao.ToString("dd/MM/yyyy HH:mm:ss") + ": protocolo " + vigente.Prot + ".");
            AverbacaoRegistrada cancelado = reg.Do(usuario, d.Identificacao).FirstOrDefault(x => x.OrigemCancelamento == "procEventoCTe");
            if (cancelado != null)
                throw new PortoErro(TipoErro.Rejeitado, Codigo.CteCancelado, d.Descricao + " cancelado na SEFAZ (evento " + cancelado.ProtocoloEventoSefaz + "): não pode ser averbado.");
            var a = new AverbacaoRegistrada
            {
                Usuario = usuario, Origem = d.Origem, Identificacao = d.Identificacao, Descricao = d.Descricao, TipoDocumento = d.TipoDocumento,
                ChaveAcesso = d.ChaveAcesso, CnpjEmitente = d.CnpjEmitente, UfEmitente = d.UfEmitente, Serie = d.Serie, Numero = d.Numero,
                DataEmissao = d.DataEmissao, UfOrigem = d.UfOrigem, UfDestino = d.UfDestino, ValorMercadoria = d.ValorMercadoria,
                ProtocoloAutorizacao = d.ProtocoloAutorizacao, Prot = reg.NovoProtocolo(agora), DataAverbacao = agora
            };
            reg.Averbacoes.Add(a);
            return Processado(true, a.Prot, "Documento averbado: " + d.Descricao + (d.UfOrigem != null && d.UfDestino != null ? ", de " + d.UfOrigem + " a " + d.UfDestino : "") +
                                            (d.ValorMercadoria.HasValue ? ", mercadoria " + Verificar.Texto(d.ValorMercadoria.Value) : "") + "; protocolo " + a.Prot + ".");
        }

        static Dictionary<string, object> Cancelar(Registros reg, string usuario, DocumentoAverbacao d, DateTime agora)
        {
            AverbacaoRegistrada a;
            if (d.Origem == "procEventoCTe")
            {
                a = reg.Do(usuario, d.Identificacao).FirstOrDefault(x => !x.Cancelada) ?? reg.Do(usuario, d.Identificacao).FirstOrDefault();
                if (a == null)
                    throw new PortoErro(TipoErro.Rejeitado, Codigo.AverbacaoNaoEncontrada, d.Descricao + " sem averbação a cancelar.");
                if (!a.Cancelada && a.ProtocoloAutorizacao != null && a.ProtocoloAutorizacao != d.ProtocoloAutorizacao)
                    throw new PortoErro(TipoErro.Rejeitado, Codigo.OutraAutorizacao, "O cancelamento é da autorização " + d.ProtocoloAutorizacao + ", e o CT-e averbado (protocolo " +
                                                                                     a.Prot + ") tem a autorização " + a.ProtocoloAutorizacao + ".");
            }
            else
            {
                a = reg.PorProtocolo(usuario, d.Protocolo, d.NumeroAverbacao);
                if (a == null)
                    throw new PortoErro(TipoErro.Rejeitado, Codigo.AverbacaoNaoEncontrada, "Averbação a cancelar não encontrada (protocolo " + (d.NumeroAverbacao ?? d.Protocolo) +
                                                                                           ") para o usuário " + usuario + ".");
                if (a.Identificacao != d.Identificacao)
                    throw new PortoErro(TipoErro.Rejeitado, Codigo.OutroDocumento, "A averbação " + a.Prot + " é do documento " + a.Descricao + ", não de " + d.Descricao + ".");
            }
            if (a.Cancelada)
                return Processado(false, a.ProtCancelamento, "Averbação " + a.Prot + " de " + a.Descricao + " já cancelada em " +
                                                             a.DataCancelamento.Value.ToString("dd/MM/yyyy HH:mm:ss") + ": protocolo " + a.ProtCancelamento + ".");
            a.OrigemCancelamento = d.Origem;
            a.ProtocoloEventoSefaz = d.ProtocoloEvento;
            a.ProtCancelamento = reg.NovoProtocolo(agora);
            a.DataCancelamento = agora;
            return Processado(true, a.ProtCancelamento, "Averbação cancelada: " + a.Descricao + ", averbação " + a.Prot +
                                                        (d.ProtocoloEvento != null ? " (CT-e cancelado na SEFAZ, evento " + d.ProtocoloEvento + ")" : "") +
                                                        "; protocolo do cancelamento " + a.ProtCancelamento + ".");
        }

        /// <summary>A document taken: processed now (S.P), or sent again (S.D), with its protocol.</summary>
        static Dictionary<string, object> Processado(bool novo, string prot, string mensagem)
        {
            return new Dictionary<string, object>
            {
                { "success", 1 },
                { "S", Situacao(0, novo ? 0 : 1, novo ? 1 : 0, 0) },
                { "prot", prot },
                { "msg", mensagem }
            };
        }

        static Dictionary<string, object> Situacao(int n, int d, int p, int r)
        {
            return new Dictionary<string, object> { { "N", n }, { "D", d }, { "P", p }, { "R", r } };
        }

        static Dictionary<string, object> Erro(PortoErro e)
        {
            var resposta = new Dictionary<string, object> { { "success", e.Tipo == TipoErro.Requisicao ? 0 : 1 } };
            if (e.Tipo != TipoErro.Requisicao)
                resposta.Add("S", Situacao(e.Tipo == TipoErro.NaoProcessado ? 1 : 0, 0, 0, e.Tipo == TipoErro.Rejeitado ? 1 : 0));
            resposta.Add("error", e.Erros.Select(x => new Dictionary<string, object> { { "code", x.Key }, { "msg", x.Value } }).ToArray());
            return resposta;
        }
    }
}
