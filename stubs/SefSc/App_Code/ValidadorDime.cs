// Stand-in for the SEF/SC DIME validator (the web service ValidadorDime of Santa Catarina's tax authority), which
// cannot be had here. Written from the project's proxy (004_DrateVioVirtualServices/src/br/gov/sc/sef/sathomologa/
// webservices/ValidadorDime.cs) and its caller (Interno/DimeSC.cs): SOAP 1.1 document/literal wrapped, namespace
// http://tempuri.org/, action http://tempuri.org/ValidarDime. It serves:
//   ValidarDime  reads the DIME file's text it is sent (conteudoArquivo) by the record layout of DimeLeiaute.cs (layout
//                version versaoLeiaute: empty or 1) and answers Status Valida with no errors, or Invalida with each error
//                it found (Erros: Linha, the file's line or 0 for the whole file, and Mensagem).
// Each validation is recorded (when, the declarant's IE, CNPJ and period, lines, status and errors) in
// App_Data/registros.xml (written at run time, git-ignored); the answer comes from the request alone, as a validator's.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Hosting;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace DrateVio.Stubs.SefSc
{
    public enum StatusValidacao
    {
        Valida,
        Invalida,
    }

    public class DtoErro
    {
        public int Linha;
        public string Mensagem;
    }

    public class DtoRetorno
    {
        public StatusValidacao Status;
        public DtoErro[] Erros;
    }

    public class ValidacaoRegistrada
    {
        public DateTime Data;
        public string InscricaoEstadual, Cnpj, Periodo, VersaoLeiaute;
        public int Linhas;
        public StatusValidacao Status;
        public List<string> Erros = new List<string>();
    }

    [XmlRoot("RegistrosSefSc")]
    public class Registros
    {
        public List<ValidacaoRegistrada> Validacoes = new List<ValidacaoRegistrada>();

        static readonly object Trava = new object();
        static readonly XmlSerializer Serializador = new XmlSerializer(typeof(Registros));

        /// <summary>Adds the validation to App_Data/registros.xml.</summary>
        public static void Registrar(ValidacaoRegistrada validacao)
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
                registros.Validacoes.Add(validacao);
                using (var escritor = File.Create(arquivo + ".tmp"))
                    Serializador.Serialize(escritor, registros);
                if (File.Exists(arquivo))
                    File.Delete(arquivo);
                File.Move(arquivo + ".tmp", arquivo);
            }
        }
    }

    [WebService(Namespace = "http://tempuri.org/", Name = "ValidadorDime", Description = "SEF/SC ValidadorDime (stand-in)")]
    [WebServiceBinding(Name = "ValidadorDimeSoap", Namespace = "http://tempuri.org/")]
    public class ValidadorDime : WebService
    {
        [WebMethod]
        [SoapDocumentMethod("http://tempuri.org/ValidarDime", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/",
                            Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DtoRetorno ValidarDime(string conteudoArquivo, string versaoLeiaute)
        {
            ValidacaoDime validacao = string.IsNullOrEmpty(versaoLeiaute) || versaoLeiaute == "1" ? ValidacaoDime.Validar(conteudoArquivo) : new ValidacaoDime();
            if (!string.IsNullOrEmpty(versaoLeiaute) && versaoLeiaute != "1")
                validacao.Erros.Add(new ErroDime { Mensagem = "Versão do leiaute não suportada: \"" + versaoLeiaute + "\" (vazia ou 1)." });
            var retorno = new DtoRetorno
            {
                Status = validacao.Erros.Count == 0 ? StatusValidacao.Valida : StatusValidacao.Invalida,
                Erros = validacao.Erros.OrderBy(e => e.Linha).Select(e => new DtoErro { Linha = e.Linha, Mensagem = e.Mensagem }).ToArray()
            };
            Registros.Registrar(new ValidacaoRegistrada
            {
                Data = DateTime.Now, InscricaoEstadual = validacao.InscricaoEstadual, Cnpj = validacao.Cnpj, Periodo = validacao.Periodo,
                VersaoLeiaute = versaoLeiaute, Linhas = validacao.Linhas, Status = retorno.Status,
                Erros = retorno.Erros.Select(e => e.Linha + ": " + e.Mensagem).ToList()
            });
            return retorno;
        }
    }
}
