// Stand-in for the system's own legacy risk service SolriRa.asmx, which sends the manifests to the risk manager Opentech
// and holds logic this project does not have. Written from the project's proxy
// (004_DrateVioVirtualServices/src/WS/SolriRa/OpentechPelvivioOLD/SolriRa.cs) and its caller (SolriRa/Viagem.cs, which
// calls it at http://{MachineName}/SolriRa/SolriRa.asmx): SOAP 1.1 document/literal wrapped, namespace
// http://tempuri.org/, actions http://tempuri.org/{operation}, no header; each operation answers a text.
//   EnviarDocumentos  records a send of the documents that the user marked in the unit (group, company, branch, unit,
//                     user) and answers what it did, with the number of the send and the unit's and user's send before;
//   CancelarViagem    records the cancellation of the trip of the document (its key) with the reason given; a trip
//                     cancelled before, a key or reason missing is refused.
// A refusal is a text starting with "Erro:" and records nothing. Records in App_Data/registros.xml (written at run
// time, git-ignored), read and written under one lock per request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Hosting;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace DrateVio.Stubs.SolriRa
{
    [WebService(Namespace = SolriRa.Ns, Name = "SolriRa", Description = "SolriRa, the system's legacy risk service (stand-in)")]
    [WebServiceBinding(Name = "SolriRaSoap", Namespace = SolriRa.Ns)]
    public class SolriRa : WebService
    {
        public const string Ns = "http://tempuri.org/";

        [WebMethod]
        [SoapDocumentMethod(Ns + "EnviarDocumentos", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string EnviarDocumentos(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario)
        {
            string unidade = pGrupo + "/" + pEmpresa + "/" + pFilial + "/" + pUnidade;
            if (pGrupo <= 0 || pEmpresa <= 0 || pFilial <= 0 || pUnidade <= 0)
                return "Erro: unidade " + unidade + " inválida (grupo, empresa, filial e unidade maiores que zero).";
            if (pCodigoUsuario <= 0)
                return "Erro: usuário " + pCodigoUsuario + " inválido.";
            return Registros.Executar(reg =>
            {
                Envio anterior = reg.Envios.Where(e => e.Unidade == unidade && e.Usuario == pCodigoUsuario).OrderByDescending(e => e.Numero).FirstOrDefault();
                var envio = new Envio { Numero = ++reg.UltimoEnvio, Unidade = unidade, Usuario = pCodigoUsuario, Data = DateTime.Now };
                reg.Envios.Add(envio);
                return "Envio " + envio.Numero + " à Opentech: documentos marcados pelo usuário " + pCodigoUsuario + " na unidade " + unidade + " enviados em " +
                       envio.Data.ToString("dd/MM/yyyy HH:mm:ss") +
                       (anterior == null ? " (primeiro envio da unidade e usuário)." : " (envio anterior: " + anterior.Numero + " em " + anterior.Data.ToString("dd/MM/yyyy HH:mm:ss") + ").");
            });
        }

        [WebMethod]
        [SoapDocumentMethod(Ns + "CancelarViagem", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string CancelarViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciador, int pSerie, int pNumero, string pJustificativa)
        {
            string documento = string.Join("/", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciador, pSerie, pNumero);
            if (pGrupo <= 0 || pEmpresa <= 0 || pFilial <= 0 || pUnidade <= 0 || pDiferenciador < 0 || pSerie < 0 || pNumero <= 0)
                return "Erro: documento " + documento + " inválido.";
            string justificativa = (pJustificativa ?? "").Trim();
            if (justificativa == "")
                return "Erro: justificativa do cancelamento da viagem do documento " + documento + " não informada.";
            return Registros.Executar(reg =>
            {
                Cancelamento anterior = reg.Cancelamentos.FirstOrDefault(c => c.Documento == documento);
                if (anterior != null)
                    throw new Recusa("Erro: viagem do documento " + documento + " já cancelada na Opentech em " +
                                     anterior.Data.ToString("dd/MM/yyyy HH:mm:ss") + ": " + anterior.Justificativa);
                var cancelamento = new Cancelamento { Documento = documento, Justificativa = justificativa, Data = DateTime.Now };
                reg.Cancelamentos.Add(cancelamento);
                return "Viagem do documento " + documento + " cancelada na Opentech em " + cancelamento.Data.ToString("dd/MM/yyyy HH:mm:ss") + ": " + justificativa;
            });
        }
    }

    /// <summary>A request it refuses: the message is the answer.</summary>
    public class Recusa : Exception
    {
        public Recusa(string mensagem) : base(mensagem)
        {
        }
    }

    public class Envio
    {
        public long Numero;
        public string Unidade;
        public int Usuario;
        public DateTime Data;
    }

    public class Cancelamento
    {
        public string Documento, Justificativa;
        public DateTime Data;
    }

    /// <summary>The sends and cancellations it recorded; a refused request (Recusa, its text the answer) leaves them as they were.</summary>
    [XmlRoot("RegistrosSolriRa")]
    public class Registros
    {
        public long UltimoEnvio;
        public List<Envio> Envios = new List<Envio>();
        public List<Cancelamento> Cancelamentos = new List<Cancelamento>();

        static readonly object Trava = new object();
        static readonly XmlSerializer Serializador = new XmlSerializer(typeof(Registros));

        public static string Executar(Func<Registros, string> acao)
        {
            lock (Trava)
            {
                string pasta = HostingEnvironment.MapPath("~/App_Data") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");
                Directory.CreateDirectory(pasta);
                string arquivo = Path.Combine(pasta, "registros.xml");
                Registros registros;
                if (File.Exists(arquivo))
                    using (var leitor = File.OpenRead(arquivo))
                        registros = (Registros)Serializador.Deserialize(leitor);
                else
                    registros = new Registros();
                string resposta;
                try
                {
                    resposta = acao(registros);
                }
                catch (Recusa e)
                {
                    return e.Message;
                }
                using (var escritor = File.Create(arquivo + ".tmp"))
                    Serializador.Serialize(escritor, registros);
                if (File.Exists(arquivo))
                    File.Delete(arquivo);
                File.Move(arquivo + ".tmp", arquivo);
                return resposta;
            }
        }
    }
}
