// Stand-in for SEFAZ's NF-e 4.00, CT-e 3.00 and MDF-e 3.00 web services (and the Ambiente Nacional's): the records that SEFAZ keeps of
// what it was sent (the "base de dados da SEFAZ"). Everything is a file under App_Data/ of the application,
// one folder per environment (tpAmb1 = producao, tpAmb2 = homologacao, as SEFAZ runs them apart):
//   contadores/nRec.txt, nProt.txt      the last receipt and protocol sequence numbers (of every layout)
//   numeracao/{cUF}{CNPJ}{mod}{serie}{n}.txt   the key that used a number (duplicates, voiding; mod 55, 57, 58)
// NF-e:
//   lotes/{nRec}.xml                    a lot it received: its protNFe, one per NF-e, in the lot's order
//   nfe/{chNFe}.xml                     an authorised NF-e: nfeProc (the NFe as signed + its protNFe)
//   inutilizacoes/{Id}.xml              a voided range: procInutNFe (inutNFe as signed + retInutNFe)
//   eventos/{chNFe}/{tpEvento}-{nSeq}.xml  a registered event: procEventoNFe (evento + retEvento), the emitter's
//                                       and the recipient's manifestation registered by the Ambiente Nacional
//   distribuicao/D-{CNPJ|CPF}{n}.txt, E-...  the NSU of the Ambiente Nacional (SefazAN): the keys of a recipient's
//                                       (D) or emitter's (E) NF-e, one a line, NSU = line number; indexadas.txt the
//                                       keys already given their NSU
// CT-e and MDF-e, each under its folder CTe/ or MDFe/:
//   lotes/{nRec}.xml                    a lot it received: its protCTe / protMDFe, in the lot's order
//   documentos/{chave}.xml              an authorised document: cteProc / mdfeProc (as signed + its protocol)
//   inutilizacoes/{Id}.xml              a voided CT-e range: procInutCTe (inutCTe as signed + retInutCTe)
//   eventos/{chave}/{tpEvento}-{nSeq}.xml  a registered event: procEventoCTe / procEventoMDFe
// Every authoriser (the state's SEFAZ and the SVC) keeps its records here, as SEFAZ synchronises them.
// Writers and readers take one lock: a monitor inside the process and a lock on App_Data/.trava between
// processes (the host on 8080 and a test host may serve the same folder).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Web;
using System.Xml;
using System.Xml.Linq;

namespace DrateVio.Stubs.Sefaz
{
    public static class SefazRegistros
    {
        private static readonly object trava = new object();

        /// <summary>App_Data/ of the application (the folder of the records).</summary>
        public static string Raiz
        {
            get
            {
                string app = HttpRuntime.AppDomainAppPath;
                if (string.IsNullOrEmpty(app))
                {
                    app = AppDomain.CurrentDomain.BaseDirectory;
                }
                return Path.Combine(app, "App_Data");
            }
        }

        /// <summary>Runs <paramref name="acao"/> holding the records' lock.</summary>
        public static T Travado<T>(Func<T> acao)
        {
            lock (trava)
            {
                Directory.CreateDirectory(Raiz);
                using (FileStream arquivo = new FileStream(Path.Combine(Raiz, ".trava"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    DateTime limite = DateTime.UtcNow.AddSeconds(60);
                    while (true)
                    {
                        try
                        {
                            arquivo.Lock(0, 1);
                            break;
                        }
                        catch (IOException)
                        {
                            if (DateTime.UtcNow > limite)
                            {
                                throw;
                            }
                            Thread.Sleep(20);
                        }
                    }
                    try
                    {
                        return acao();
                    }
                    finally
                    {
                        arquivo.Unlock(0, 1);
                    }
                }
            }
        }

        /// <summary>The folder <paramref name="pasta"/> of environment <paramref name="tpAmb"/>, created if missing.</summary>
        public static string Pasta(string tpAmb, string pasta)
        {
            string caminho = Path.Combine(Path.Combine(Raiz, "tpAmb" + tpAmb), pasta);
            Directory.CreateDirectory(caminho);
            return caminho;
        }

        /// <summary>The next number of counter <paramref name="nome"/> of the environment (1, 2, ...).</summary>
        public static long Proximo(string tpAmb, string nome)
        {
            string arquivo = Path.Combine(Pasta(tpAmb, "contadores"), nome + ".txt");
            long atual = 0;
            if (File.Exists(arquivo))
            {
                long.TryParse(File.ReadAllText(arquivo).Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out atual);
            }
            atual++;
            GravarTexto(arquivo, atual.ToString(CultureInfo.InvariantCulture));
            return atual;
        }

        /// <summary>
        /// A new receipt number, 15 digits as the manual gives it: cUF (2), type of the authoriser
        /// (1 = state SEFAZ) and a sequence of 12.
        /// </summary>
        public static string NovoRecibo(string tpAmb, string cUF)
        {
            return NovoRecibo(tpAmb, cUF, "1");
        }

        /// <summary>A new receipt number of the authoriser of type <paramref name="tipoAutorizador"/> (SefazChamada.TipoAutorizador).</summary>
        public static string NovoRecibo(string tpAmb, string cUF, string tipoAutorizador)
        {
            return Dois(cUF) + tipoAutorizador + Proximo(tpAmb, "nRec").ToString("D12", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A new protocol number, 15 digits as the manual gives it: type of the authoriser (1 = state
        /// SEFAZ), cUF (2), year (2) and a sequence of 10.
        /// </summary>
        public static string NovoProtocolo(string tpAmb, string cUF)
        {
            return NovoProtocolo(tpAmb, cUF, "1");
        }

        /// <summary>A new protocol number of the authoriser of type <paramref name="tipoAutorizador"/> (SefazChamada.TipoAutorizador).</summary>
        public static string NovoProtocolo(string tpAmb, string cUF, string tipoAutorizador)
        {
            return tipoAutorizador + Dois(cUF) + DateTime.Now.ToString("yy", CultureInfo.InvariantCulture)
                + Proximo(tpAmb, "nProt").ToString("D10", CultureInfo.InvariantCulture);
        }

        private static string Dois(string cUF)
        {
            return cUF != null && cUF.Length == 2 && char.IsDigit(cUF[0]) && char.IsDigit(cUF[1]) ? cUF : "91";
        }

        /// <summary>The record in file <paramref name="arquivo"/>, or null when there is none.</summary>
        public static XElement Ler(string arquivo)
        {
            if (!File.Exists(arquivo))
            {
                return null;
            }
            return XElement.Load(arquivo, LoadOptions.PreserveWhitespace);
        }

        /// <summary>Writes a record (as is: no indentation, so that signed XML stays as it was signed).</summary>
        public static void Gravar(string arquivo, XElement registro)
        {
            string temporario = arquivo + ".tmp";
            using (XmlWriter escritor = XmlWriter.Create(temporario, new XmlWriterSettings { Encoding = new System.Text.UTF8Encoding(false), Indent = false }))
            {
                registro.Save(escritor);
            }
            Substituir(temporario, arquivo);
        }

        public static void GravarTexto(string arquivo, string texto)
        {
            string temporario = arquivo + ".tmp";
            File.WriteAllText(temporario, texto);
            Substituir(temporario, arquivo);
        }

        private static void Substituir(string temporario, string arquivo)
        {
            if (File.Exists(arquivo))
            {
                File.Delete(arquivo);
            }
            File.Move(temporario, arquivo);
        }

        /// <summary>Files of a folder of the environment whose names match <paramref name="padrao"/>.</summary>
        public static string[] Arquivos(string tpAmb, string pasta, string padrao)
        {
            string[] arquivos = Directory.GetFiles(Pasta(tpAmb, pasta), padrao);
            Array.Sort(arquivos, StringComparer.Ordinal);
            return arquivos;
        }

        // ---- the records of each kind ----

        public static string ArquivoLote(string tpAmb, string nRec)
        {
            return Path.Combine(Pasta(tpAmb, "lotes"), nRec + ".xml");
        }

        public static string ArquivoNFe(string tpAmb, string chNFe)
        {
            return Path.Combine(Pasta(tpAmb, "nfe"), chNFe + ".xml");
        }

        /// <summary>The number of an access key: cUF + CNPJ + mod + serie + nNF (the parts that must not repeat).</summary>
        public static string Numeracao(string chNFe)
        {
            return chNFe.Substring(0, 2) + chNFe.Substring(6, 28);
        }

        public static string ArquivoNumeracao(string tpAmb, string numeracao)
        {
            return Path.Combine(Pasta(tpAmb, "numeracao"), numeracao + ".txt");
        }

        public static string ArquivoInutilizacao(string tpAmb, string id)
        {
            return Path.Combine(Pasta(tpAmb, "inutilizacoes"), id + ".xml");
        }

        public static string PastaEventos(string tpAmb, string chNFe)
        {
            return Pasta(tpAmb, Path.Combine("eventos", chNFe));
        }

        /// <summary>The registered events of a key (their registro elements), in the order of their protocols.</summary>
        public static List<XElement> Eventos(string tpAmb, string chNFe)
        {
            return EventosDaPasta(Path.Combine(Path.Combine(Path.Combine(Raiz, "tpAmb" + tpAmb), "eventos"), chNFe));
        }

        private static List<XElement> EventosDaPasta(string pasta)
        {
            List<XElement> eventos = new List<XElement>();
            if (!Directory.Exists(pasta))
            {
                return eventos;
            }
            foreach (string arquivo in Directory.GetFiles(pasta, "*.xml"))
            {
                eventos.Add(Ler(arquivo));
            }
            eventos.Sort(delegate (XElement a, XElement b)
            {
                return string.CompareOrdinal((string)a.Attribute("nProt"), (string)b.Attribute("nProt"));
            });
            return eventos;
        }

        /// <summary>
        /// The voided ranges of cUF + CNPJ + mod + serie (any year): each as {nNFIni, nNFFin, Id}, read from
        /// the file names ("ID" + cUF + ano + CNPJ + mod + serie + nNFIni + nNFFin).
        /// </summary>
        public static List<string[]> FaixasInutilizadas(string tpAmb, string cUF, string cnpj, string mod, string serie3)
        {
            List<string[]> faixas = new List<string[]>();
            foreach (string arquivo in Arquivos(tpAmb, "inutilizacoes", "ID" + cUF + "??" + cnpj + mod + serie3 + "*.xml"))
            {
                string id = Path.GetFileNameWithoutExtension(arquivo);
                if (id.Length == 43)
                {
                    faixas.Add(new[] { id.Substring(25, 9), id.Substring(34, 9), id });
                }
            }
            return faixas;
        }

        // ---- the records of CT-e and MDF-e (modelo: the folder CTe or MDFe) ----

        /// <summary>The folder <paramref name="pasta"/> of layout <paramref name="modelo"/> in environment <paramref name="tpAmb"/>, created if missing.</summary>
        public static string Pasta(string tpAmb, string modelo, string pasta)
        {
            return Pasta(tpAmb, Path.Combine(modelo, pasta));
        }

        public static string ArquivoLote(string tpAmb, string modelo, string nRec)
        {
            return Path.Combine(Pasta(tpAmb, modelo, "lotes"), nRec + ".xml");
        }

        public static string ArquivoDocumento(string tpAmb, string modelo, string chave)
        {
            return Path.Combine(Pasta(tpAmb, modelo, "documentos"), chave + ".xml");
        }

        public static string ArquivoInutilizacao(string tpAmb, string modelo, string id)
        {
            return Path.Combine(Pasta(tpAmb, modelo, "inutilizacoes"), id + ".xml");
        }

        public static string PastaEventos(string tpAmb, string modelo, string chave)
        {
            return Pasta(tpAmb, modelo, Path.Combine("eventos", chave));
        }

        /// <summary>The registered events of a CT-e or MDF-e key (their registro elements), in the order of their protocols.</summary>
        public static List<XElement> Eventos(string tpAmb, string modelo, string chave)
        {
            return EventosDaPasta(Path.Combine(Path.Combine(Path.Combine(Path.Combine(Raiz, "tpAmb" + tpAmb), modelo), "eventos"), chave));
        }

        /// <summary>
        /// The voided CT-e ranges of cUF + CNPJ + mod + serie: each as {nCTIni, nCTFin, Id}, read from the file
        /// names ("ID" + cUF + CNPJ + mod + serie + nCTIni + nCTFin: the Id of the CT-e 3.00 layout has no year).
        /// </summary>
        public static List<string[]> FaixasInutilizadas(string tpAmb, string modelo, string cUF, string cnpj, string mod, string serie3)
        {
            List<string[]> faixas = new List<string[]>();
            foreach (string arquivo in Arquivos(tpAmb, Path.Combine(modelo, "inutilizacoes"), "ID" + cUF + cnpj + mod + serie3 + "*.xml"))
            {
                string id = Path.GetFileNameWithoutExtension(arquivo);
                if (id.Length == 41)
                {
                    faixas.Add(new[] { id.Substring(23, 9), id.Substring(32, 9), id });
                }
            }
            return faixas;
        }

        /// <summary>
        /// Average time (seconds, rounded up, at least 1) that the lots of the last five minutes took to
        /// be processed: the tMed that SEFAZ reports.
        /// </summary>
        public static int TempoMedio(string tpAmb)
        {
            return TempoMedioDaPasta(Path.Combine(Path.Combine(Raiz, "tpAmb" + tpAmb), "lotes"));
        }

        /// <summary>The tMed of the lots of one layout (CTe, MDFe).</summary>
        public static int TempoMedio(string tpAmb, string modelo)
        {
            return TempoMedioDaPasta(Path.Combine(Path.Combine(Path.Combine(Raiz, "tpAmb" + tpAmb), modelo), "lotes"));
        }

        private static int TempoMedioDaPasta(string pasta)
        {
            if (!Directory.Exists(pasta))
            {
                return 1;
            }
            DateTime desde = DateTime.UtcNow.AddMinutes(-5);
            double total = 0;
            int quantos = 0;
            foreach (string arquivo in Directory.GetFiles(pasta, "*.xml"))
            {
                if (File.GetLastWriteTimeUtc(arquivo) < desde)
                {
                    continue;
                }
                try
                {
                    XElement lote = Ler(arquivo);
                    double ms;
                    if (double.TryParse((string)lote.Attribute("ms"), NumberStyles.Float, CultureInfo.InvariantCulture, out ms))
                    {
                        total += ms;
                        quantos++;
                    }
                }
                catch (XmlException)
                {
                }
            }
            if (quantos == 0)
            {
                return 1;
            }
            return Math.Max(1, (int)Math.Ceiling(total / quantos / 1000.0));
        }
    }
}
