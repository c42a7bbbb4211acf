// What the InvoiCy stand-in (stubs/InvoiCy) records of the documents it served, so that later requests and restarts see
// it: the emitter each partner key (EmpPK) serves, the RPS received with the situation the city hall gave them (the
// NFS-e issued for them, its number and verification code, its cancellation), the NFS-e numbering of each emitter and
// environment, and the protocols handed out. One XML file, App_Data/registros.xml (written at run time, git-ignored),
// read and written under one lock per document; a document that is refused leaves it as it was. Also InvoiCy's error
// form (InvoiCyErro, with the codes of its messages).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Hosting;
using System.Xml.Serialization;

namespace DrateVio.Stubs.InvoiCy
{
    /// <summary>The codes of InvoiCy's messages that refuse a document (the message's Codigo; 100 is a document taken).</summary>
    public static class Codigos
    {
        public const int Cabecalho = 201, ChaveComunicacao = 202, SemDocumento = 203, Documento = 204, ParceiroOutroEmitente = 205,
            Obrigatorio = 210, CnpjCpf = 211, Ambiente = 212, Valor = 213, Data = 214, NenhumDocumento = 217;
    }

    /// <summary>A document InvoiCy refuses: the code and description of its message.</summary>
    public class InvoiCyErro : Exception
    {
        public int Codigo { get; private set; }

        public InvoiCyErro(int codigo, string mensagem) : base(mensagem)
        {
            Codigo = codigo;
        }
    }

    public class Parceiro
    {
        public string EmpPK, Cnpj;
    }

    public class Numeracao
    {
        public string Cnpj;
        public int TpAmb;
        public long Ultimo;
    }

    /// <summary>
    /// An RPS received from an emitter in an environment, by series and number, with what it said and the city hall's
    /// situation of it: EmProcessamento (received by a city hall that processes in lots), Autorizado (its NFS-e issued),
    /// Rejeitado (SitCodigo gives why; it may be sent again), Cancelado.
    /// </summary>
    public class RpsRegistrado
    {
        public const string EmProcessamento = "EmProcessamento", Autorizado = "Autorizado", Rejeitado = "Rejeitado", Cancelado = "Cancelado";

        public string Cnpj, Serie, Situacao, SitCodigo, SitDescricao, Protocolo, ProtocoloCancelamento, CodVerificacao;
        public int TpAmb, Tipo, CMun;
        public long Numero, NFSeNumero;
        public string IM, Tomador, NomeTomador, ItemServico, Discriminacao, XmlPrefeitura;
        public decimal Valor, Aliquota, Iss;
        public DateTime Emissao, Recebimento, Autorizacao, Cancelamento;
    }

    [XmlRoot("RegistrosInvoiCy")]
    public class Registros
    {
        public long UltimoProtocolo;
        public List<Parceiro> Parceiros = new List<Parceiro>();
        public List<Numeracao> Numeracoes = new List<Numeracao>();
        public List<RpsRegistrado> Rps = new List<RpsRegistrado>();

        static readonly object Trava = new object();
        static readonly XmlSerializer Serializador = new XmlSerializer(typeof(Registros));

        static string Arquivo
        {
            get
            {
                string pasta = HostingEnvironment.MapPath("~/App_Data") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");
                Directory.CreateDirectory(pasta);
                return Path.Combine(pasta, "registros.xml");
            }
        }

        /// <summary>Runs a document on the records; they are written when it is not refused.</summary>
        public static T Executar<T>(Func<Registros, T> acao)
        {
            lock (Trava)
            {
                string arquivo = Arquivo;
                Registros registros;
                if (File.Exists(arquivo))
                    using (var leitor = File.OpenRead(arquivo))
                        registros = (Registros)Serializador.Deserialize(leitor);
                else
                    registros = new Registros();
                T resultado = acao(registros);
                using (var escritor = File.Create(arquivo + ".tmp"))
                    Serializador.Serialize(escritor, registros);
                if (File.Exists(arquivo))
                    File.Delete(arquivo);
                File.Move(arquivo + ".tmp", arquivo);
                return resultado;
            }
        }

        /// <summary>The partner key serves one emitter: the one of its first document.</summary>
        public void Parceiro(string empPK, string cnpj)
        {
            Parceiro p = Parceiros.FirstOrDefault(x => x.EmpPK == empPK);
            if (p == null)
                Parceiros.Add(new Parceiro { EmpPK = empPK, Cnpj = cnpj });
            else if (p.Cnpj != cnpj)
                throw new InvoiCyErro(Codigos.ParceiroOutroEmitente, "A chave do parceiro " + empPK + " é do emitente " + p.Cnpj + ", não do " + cnpj + ".");
        }

        public string NovoProtocolo()
        {
            return DateTime.Now.ToString("yyyy") + (++UltimoProtocolo).ToString("D9");
        }

        /// <summary>The emitter's next NFS-e number in the environment, from 1.</summary>
        public long NovaNFSe(string cnpj, int tpAmb)
        {
            Numeracao n = Numeracoes.FirstOrDefault(x => x.Cnpj == cnpj && x.TpAmb == tpAmb);
            if (n == null)
                Numeracoes.Add(n = new Numeracao { Cnpj = cnpj, TpAmb = tpAmb });
            return ++n.Ultimo;
        }

        public RpsRegistrado BuscarRps(string cnpj, int tpAmb, string serie, long numero)
        {
            return Rps.FirstOrDefault(r => r.Cnpj == cnpj && r.TpAmb == tpAmb && r.Serie == serie && r.Numero == numero);
        }
    }
}
