/*
 * Exercises issuing, cancelling, reprinting and querying service invoices through the
 * Services.NFSe classes, for both integrators, against a PostgreSQL-style connection. Each test
 * seeds its own invoice with Nota, runs one operation and then reads the resulting state back from
 * notafiscalservico through Coluna. For G2KA, which trades files instead of calls, a background
 * task waits for the request file and writes the reply, so the service call and that task run at
 * the same time. The invoice number is the only thing that ties a test's rows and files together.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.NFSe;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Types.NFSe.Enums;
using Xunit;
using static DrateVio.Tests.DocumentoEletronicoNFeTests;

namespace DrateVio.Tests
{
    /// <summary>
    /// The service invoices' NFS-e (Services.NFSe: Solicitacao, Retorno, Consulta, MIGRATE_Solicitacao) against the InvoiCy
    /// stand-in that start-web.sh serves (the URL rows of 013_nfse.sql point at it) and, for G2KA, reply files that the test
    /// writes as G2KA would. Group 84: branch 1 (CNPJ 84084084000189), series 1 ("A"); unit 1 issues through InvoiCy in a
    /// city that answers at once and through G2KA, unit 2 through InvoiCy in São Paulo, whose RPS wait for a query (105).
    /// Each invoice is a service of 1000.00 at an ISS rate of 2.50% to a taker with CPF 52998224725 unless a test says so.
    /// </summary>
    public class NFSeTests
    {
        /// <summary>
        /// Every row the tests insert and every service call they make uses this group, so the
        /// queries in Coluna stay within it.
        /// </summary>
        private const int Grupo = 84;
        private const string Tomador = "52998224725";
        /// <summary>
        /// Request and reply subfolders such as SolicitacaoEmissao and RetornoEmissao sit under
        /// this folder, below the test binaries' base directory.
        /// </summary>
        private static readonly string PastaG2KA = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NFSe", "G2KA", "84-1-1-1");

        /// <summary>A new electronic invoice of the unit and integrator, not sent yet; its number (the stand-in keeps the RPS it received).</summary>
        private static int Nota(PelvivioConnection c, int pUnidade = 1, Integradora pIntegradora = Integradora.MIGRATE, decimal pAliquota = 2.50m, string pTomador = Tomador)
        {
            // ON CONFLICT DO NOTHING lets every test call Nota: the first call creates the branch,
            // series and configuration rows, and later calls leave the existing rows unchanged.
            c.ExecuteNonQuery("INSERT INTO filial (grupo, empresa, codigo, descricao, cnpj, uf) VALUES (@p0, 1, 1, 'Filial NFS-e', '84084084000189', 'MG') ON CONFLICT DO NOTHING", Grupo);
            c.ExecuteNonQuery("INSERT INTO serie (grupo, empresa, codigo, sigla) VALUES (@p0, 1, 1, 'A') ON CONFLICT DO NOTHING", Grupo);
            // Three configuration rows are keyed by unit and integrator number: unit 1 and unit 2
            // under integrator 1 with different codigomunicipio values and tempoesperaretorno 0,
            // and unit 1 under integrator 2 with no chaveparceiro and tempoesperaretorno 10. The
            // integradora column of the invoice, written as (int)pIntegradora, selects among them.
            c.ExecuteNonQuery("INSERT INTO integradoranfse_configuracao (grupo, empresa, filial, unidade, integradora, ambienteemissao, chaveparceiro, inscricaomunicipal, codigomunicipio, tempoesperaretorno)" +
                              " VALUES (@p0, 1, 1, 1, 1, 2, 'PK84', '8400', 3106200, 0), (@p0, 1, 1, 2, 1, 2, 'PK84', '8400', 3550308, 0), (@p0, 1, 1, 1, 2, 2, NULL, '8400', 3106200, 10)" +
                              " ON CONFLICT DO NOTHING", Grupo);
            // The number comes from NovoNumero in the statically imported
            // DocumentoEletronicoNFeTests; Coluna and the file names depend on it alone.
            int numero = NovoNumero();
            // The taker value @p2 fills both cnpjcpfcodigo and cnpjcpftomador. The service value
            // is fixed at 1000.00, and only the unit, integrator, rate and taker vary between
            // calls.
            c.ExecuteNonQuery("INSERT INTO notafiscalservico (grupo, empresa, filial, unidade, cnpjcpfcodigo, diferenciadornumero, serie, numero, codigousuario, emissaoeletronica, dtemissao, integradora," +
                              " ambienteemissaonfse, cnpjcpftomador, nometomador, codigoservico, discriminacao, valorservico, aliquotaiss)" +
                              " VALUES (@p0, 1, 1, @p1, @p2, 1, 1, @p3, 5, 1, @p4, @p5, 2, @p2, 'Tomador de teste', '16.01', 'Frete municipal', 1000.00, @p6)",
                              Grupo, pUnidade, pTomador, numero, DateTime.Today, (int)pIntegradora, pAliquota);
            return numero;
        }

        /// <summary>
        /// The column name is concatenated into the SQL, so callers pass only literal column names.
        /// The row is found by group and number alone, without the unit.
        /// </summary>
        private static object Coluna(PelvivioConnection c, int pNumero, string pColuna)
        {
            return c.ExecuteScalar("SELECT " + pColuna + " FROM notafiscalservico WHERE grupo = @p0 AND numero = @p1", Grupo, pNumero);
        }

        private static RetornoNFSe Emitir(PelvivioConnection c, int pNumero, int pUnidade = 1)
        {
            // The unit is passed through so that unit 2 invoices reach their own configuration
            // row.
            return new Solicitacao(c).Emissao(Grupo, 1, 1, pUnidade, 1, 1, pNumero);
        }

        /// <summary>A new InvoiCy invoice of unit 1, authorised; its number.</summary>
        private static int Autorizada(PelvivioConnection c)
        {
            int numero = Nota(c);
            Assert.Equal(SituacaoArquivo.Autorizado, Emitir(c, numero).SituacaoNFSe);
            return numero;
        }

        /// <summary>As G2KA: once the request file (prefix-{RPS key}.xml) is in its folder, writes the reply file of the same name with the RPS's document.</summary>
        private static Task G2KA(string pSolicitacao, string pRetorno, string pPrefixo, int pNumero, string pCodigo, string pDescricao, string pNFSe = "")
        {
            // The reply has the same name as the request. For example, prefix "envio" and number
            // 42 give "envio-01010010000000042.xml", because the number is padded to ten digits.
            string nome = pPrefixo + "-0101001" + pNumero.ToString("D10") + ".xml";
            return Task.Run(() =>
            {
                // Polls at most 200 times, 50 ms apart, which is about 10 seconds. The reply is
                // then written whether or not the request file appeared.
                for (int i = 0; i < 200 && !File.Exists(Path.Combine(PastaG2KA, pSolicitacao, nome)); i++)
                    Thread.Sleep(50);
                Directory.CreateDirectory(Path.Combine(PastaG2KA, pRetorno));
                // The reply carries the code and description the test chooses, a protocol "G2KA-"
                // plus the prefix, and an optional NFSe fragment appended before the closing tag.
                File.WriteAllText(Path.Combine(PastaG2KA, pRetorno, nome), "<Documento><DocModelo>NFSe</DocModelo><DocNumero>" + pNumero + "</DocNumero><DocSerie>A</DocSerie>" +
                                  "<DocProtocolo>G2KA-" + pPrefixo + "</DocProtocolo><Situacao><SitCodigo>" + pCodigo + "</SitCodigo><SitDescricao>" + pDescricao + "</SitDescricao></Situacao>" + pNFSe + "</Documento>");
            });
        }

        private static RetornoNFSe EmitirG2KA(PelvivioConnection c, int pNumero)
        {
            // The responder starts before Emitir because Emitir writes the request and then waits
            // for the reply in the same call. The NFSe number is the invoice number mod 100000, so
            // 1234567 gives 34567.
            Task resposta = G2KA("SolicitacaoEmissao", "RetornoEmissao", "envio", pNumero, "100", "Autorizada",
                                 "<NFSe><NFSeNumero>" + pNumero % 100000 + "</NFSeNumero><NFSeCodVerificacao>G2KA84</NFSeCodVerificacao></NFSe>");
            RetornoNFSe emissao = Emitir(c, pNumero);
            // Waiting here ensures the reply file has been written and surfaces any exception from
            // the background task before the test goes on.
            resposta.Wait();
            return emissao;
        }

        [Fact]
        public void AnInvoiCyInvoiceIsSentToInvoiCyAndAuthorisedWithItsNFSeNumberAndVerificationCode()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                int numero = Nota(c);

                RetornoNFSe emissao = Emitir(c, numero);

                Assert.True(emissao.SituacaoProcessamento == SituacaoProcessamento.SemErro, emissao.Mensagem);
                Assert.Equal(SituacaoArquivo.Autorizado, emissao.SituacaoNFSe);
                string nfse = (string)Coluna(c, numero, "numeronfse");
                // The expected message embeds the NFS-e number the service stored, so the test
                // reads that number back instead of predicting it.
                Assert.Equal("100-Autorizado o uso da NFS-e " + nfse + ".", emissao.Mensagem);
                Assert.Equal(3, Coluna(c, numero, "situacaonfse"));
                // The verification code the service stored must be exactly eight uppercase
                // hexadecimal characters.
                Assert.Matches("^[0-9A-F]{8}$", (string)Coluna(c, numero, "codigoverificacaonfse"));
                string nome = "envio-0101001" + numero.ToString("D10") + ".xml";
                // The request file goes to the MIGRATE folder of the unit, and the G2KA folder
                // must not receive a copy.
                Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NFSe", "MIGRATE", "84-1-1-1", "SolicitacaoEmissao", nome)));
                Assert.False(File.Exists(Path.Combine(PastaG2KA, "SolicitacaoEmissao", nome)));
            }
        }

        [Fact]
        public void AG2KAInvoiceIsWrittenAsARequestFileAndAuthorisedByG2KAsReplyFile()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                int numero = Nota(c, 1, Integradora.G2KA);

                RetornoNFSe emissao = EmitirG2KA(c, numero);

                Assert.True(emissao.SituacaoProcessamento == SituacaoProcessamento.SemErro, emissao.Mensagem);
                Assert.Equal(SituacaoArquivo.Autorizado, emissao.SituacaoNFSe);
                // The message is the reply's SitCodigo and SitDescricao joined by a hyphen: "100"
                // and "Autorizada".
                Assert.Equal("100-Autorizada", emissao.Mensagem);
                Assert.Equal(3, Coluna(c, numero, "situacaonfse"));
                // Matches the NFSeNumero that EmitirG2KA wrote into the reply, which is the
                // invoice number mod 100000.
                Assert.Equal((numero % 100000).ToString(), Coluna(c, numero, "numeronfse"));
                Assert.Equal("G2KA84", Coluna(c, numero, "codigoverificacaonfse"));
                string nome = "envio-0101001" + numero.ToString("D10") + ".xml";
                Assert.Contains("<RPSNumero>" + numero + "</RPSNumero>", File.ReadAllText(Path.Combine(PastaG2KA, "SolicitacaoEmissao", nome)));
                // After it is read, the reply file is expected to be moved into a Processados
                // subfolder of RetornoEmissao.
                Assert.True(File.Exists(Path.Combine(PastaG2KA, "RetornoEmissao", "Processados", nome)));
            }
        }

        [Fact]
        public void AG2KACancelIsWrittenAsARequestFileAndG2KAsReplyCancelsTheInvoice()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                int numero = Nota(c, 1, Integradora.G2KA);
                EmitirG2KA(c, numero);
                // Started before Cancelamento for the same reason as in EmitirG2KA: the cancel
                // writes its request and then waits for this reply.
                Task resposta = G2KA("SolicitacaoCancelamento", "RetornoCancelamento", "canc", numero, "101", "Cancelamento homologado");

                // 8401 is the user code; ACancelAtInvoiCyCancelsTheInvoiceForTheUsersReason checks
                // that it lands in codigousuariocancelamento.
                RetornoNFSe cancelamento = new Solicitacao(c).Cancelamento(Grupo, 1, 1, 1, 1, 1, numero, "Servico nao prestado", 8401);
                resposta.Wait();

                Assert.True(cancelamento.SituacaoProcessamento == SituacaoProcessamento.SemErro, cancelamento.Mensagem);
                Assert.Equal(SituacaoArquivo.Cancelado, cancelamento.SituacaoNFSe);
                Assert.Equal(4, Coluna(c, numero, "situacaonfse"));
                Assert.Equal("Servico nao prestado", Coluna(c, numero, "motivocancelamento"));
                Assert.Contains("<Motivo>Servico nao prestado</Motivo>", File.ReadAllText(Path.Combine(PastaG2KA, "SolicitacaoCancelamento", "canc-0101001" + numero.ToString("D10") + ".xml")));
            }
        }

        [Fact]
        public void AG2KAReprintExportsTheDANFSeOfG2KAsQueryReply()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                int numero = Nota(c, 1, Integradora.G2KA);
                EmitirG2KA(c, numero);
                // The PDF travels as base64 in DocPDF, and the reprint must decode it into a file
                // holding the original ASCII text.
                Task resposta = G2KA("SolicitacaoConsulta", "RetornoConsulta", "cons", numero, "100", "Autorizada",
                                     "<NFSe><NFSeNumero>" + numero % 100000 + "</NFSeNumero></NFSe><DocPDF>" + Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF-1.4 G2KA")) + "</DocPDF>");

                RetornoNFSe reimpressao = new Solicitacao(c).Reimpressao(Grupo, 1, 1, 1, 1, 1, numero);
                resposta.Wait();

                Assert.True(reimpressao.SituacaoProcessamento == SituacaoProcessamento.SemErro, reimpressao.Mensagem);
                // The exported file's name uses the danfse prefix with the same RPS key as the
                // request files.
                Assert.EndsWith(Path.Combine("84-1-1-1", "DANFSe", "danfse-0101001" + numero.ToString("D10") + ".pdf"), reimpressao.ArquivoDANFSe);
                Assert.Equal("%PDF-1.4 G2KA", File.ReadAllText(reimpressao.ArquivoDANFSe));
            }
        }

        [Fact]
        public void AG2KACancelAnsweredAfterTheWaitKeepsTheUsersReason()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                int numero = Nota(c, 1, Integradora.G2KA);
                EmitirG2KA(c, numero);
                // No responder is running yet, so this cancel gets no reply within its wait, and
                // its result is not checked.
                new Solicitacao(c).Cancelamento(Grupo, 1, 1, 1, 1, 1, numero, "Valor errado", 8401);
                // The reply is written only now, after the cancel request file already exists, so
                // the helper finds it on its first check.
                G2KA("SolicitacaoCancelamento", "RetornoCancelamento", "canc", numero, "101", "Cancelamento homologado").Wait();

                // Reading the reply folder later must still cancel the invoice, and it must keep
                // the reason given at request time, since the reply carries no reason.
                new G2KA_Retorno(c, Grupo, 1, 1, 1).BuscarRetornoDiretorio(Grupo, 1, 1, 1, 8401);

                Assert.Equal(4, Coluna(c, numero, "situacaonfse"));
                Assert.Equal("Valor errado", Coluna(c, numero, "motivocancelamento"));
            }
        }

        [Fact]
        public void AnRPSOfACityThatProcessesInLotsWaitsAndProcessarRetornoNFSeAuthorisesIt()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // Unit 2's configuration row has its own codigomunicipio, and for it the first
                // call only sends the RPS, so the invoice stays Gerado with situacaonfse 1.
                int numero = Nota(c, 2);
                RetornoNFSe emissao = Emitir(c, numero, 2);
                Assert.Equal(SituacaoArquivo.Gerado, emissao.SituacaoNFSe);
                Assert.Equal("Solicitação de Emissão Enviada com Sucesso. Aguardando Autorização da Prefeitura.", emissao.Mensagem);
                Assert.Equal(1, Coluna(c, numero, "situacaonfse"));

                // A later query for the same invoice is what turns situacaonfse to 3.
                RetornoNFSe retorno = new Retorno(c).ProcessarRetornoNFSe(Grupo, 1, 1, 2, 1, 1, numero);

                Assert.True(retorno.SituacaoProcessamento == SituacaoProcessamento.SemErro, retorno.Mensagem);
                Assert.Equal(SituacaoArquivo.Autorizado, retorno.SituacaoNFSe);
                Assert.Equal(3, Coluna(c, numero, "situacaonfse"));
                Assert.Equal("100-Autorizado o uso da NFS-e " + Coluna(c, numero, "numeronfse") + ".", retorno.Mensagem);
            }
        }

        [Fact]
        public void BuscarRetornoDiretorioAppliesInvoiCysRepliesToTheUnitsWaitingInvoices()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                int[] numeros = { Nota(c, 2), Nota(c, 2) };
                foreach (int numero in numeros)
                    Emitir(c, numero, 2);

                // Other unit 2 invoices from other tests may still be waiting, so only this test's
                // two numbers are kept. Assert.Equal below also requires them in the order they
                // were issued.
                var retornos = new Retorno(c).BuscarRetornoDiretorio(Grupo, 1, 1, 2, 8401).Where(r => numeros.Contains(r.NumeroSequencia)).ToList();

                Assert.Equal(numeros, retornos.Select(r => r.NumeroSequencia));
                Assert.All(retornos, r => Assert.Equal(SituacaoArquivo.Autorizado, r.SituacaoNFSe));
                Assert.All(numeros, n => Assert.Equal(3, Coluna(c, n, "situacaonfse")));
            }
        }

        [Fact]
        public void ACancelAtInvoiCyCancelsTheInvoiceForTheUsersReason()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                int numero = Autorizada(c);

                RetornoNFSe cancelamento = new Solicitacao(c).Cancelamento(Grupo, 1, 1, 1, 1, 1, numero, "Erro de digitacao", 8401);

                Assert.True(cancelamento.SituacaoProcessamento == SituacaoProcessamento.SemErro, cancelamento.Mensagem);
                Assert.Equal("101-Cancelamento da NFS-e " + Coluna(c, numero, "numeronfse") + " homologado.", cancelamento.Mensagem);
                Assert.Equal(4, Coluna(c, numero, "situacaonfse"));
                Assert.Equal(8401, Coluna(c, numero, "codigousuariocancelamento"));
                Assert.Equal("Erro de digitacao", Coluna(c, numero, "motivocancelamento"));
                Assert.NotNull(Coluna(c, numero, "dtcancelamento"));
            }
        }

        [Fact]
        public void ARejectedRPSLeavesTheInvoiceNotSent()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // One invoice has a rate below the 2% to 5% limit, and the other a taker that
                // differs from the default only in its last digit.
                int aliquota = Nota(c, pAliquota: 1.50m), cpf = Nota(c, pTomador: "52998224726");

                RetornoNFSe prefeitura = Emitir(c, aliquota), invoicy = Emitir(c, cpf);

                // Only the message is checked for the rate rejection; the status Erro is checked
                // for the taker case.
                Assert.Equal("301-Rejeição: Alíquota do ISS fora dos limites de 2% a 5%: 1.50.", prefeitura.Mensagem);
                Assert.Equal(SituacaoProcessamento.Erro, invoicy.SituacaoProcessamento);
                Assert.Equal("211 - CNPJ/CPF do tomador inválido: 52998224726.", invoicy.Mensagem);
                // Both rejections leave situacaonfse at 5.
                Assert.All(new[] { aliquota, cpf }, n => Assert.Equal(5, Coluna(c, n, "situacaonfse")));
            }
        }

        [Fact]
        public void AnInvoiceThatDoesNotExistIsNotIssued()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // Number 1 is used without calling Nota in this test. Assert.Throws requires the
                // exact Exception type, not a subclass.
                Exception erro = Assert.Throws<Exception>(() => Emitir(c, 1));

                Assert.Equal("Documento não localizado.", erro.Message);
            }
        }

        [Fact]
        public void MIGRATE_SolicitacaoIssuesAsksAReprintAndCancels()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                int numero = Nota(c);
                MIGRATE_Solicitacao migrate = new MIGRATE_Solicitacao(c, Grupo, 1, 1, 1);
                // The invoice is read again at each call, so the cancel receives the row as
                // issuing and reprinting left it.
                Func<Virtual.Types.NotaFiscalServico> nota = () => new Virtual.BLL.NotaFiscalServico(c).Select(Grupo, 1, 1, 1, 1, 1, numero);

                Assert.Equal(SituacaoArquivo.Autorizado, migrate.Emissao(Grupo, 1, 1, 1, 1, 1, numero, nota()).SituacaoNFSe);
                RetornoNFSe reimpressao = migrate.Reimpressao(Grupo, 1, 1, 1, 1, 1, numero);
                RetornoNFSe cancelamento = migrate.Cancelamento(Grupo, 1, 1, 1, 1, 1, numero, "Reemitida", nota(), 8401);

                Assert.Equal("Solicitação de Reimpressão Enviada com Sucesso.", reimpressao.Mensagem);
                // The request the service stored with operacao 3 is expected to start with the
                // Envio element.
                Assert.StartsWith("<Envio>", (string)c.ExecuteScalar("SELECT arquivoenvio FROM notafiscalservico_arquivonfse WHERE grupo = @p0 AND numero = @p1 AND operacao = 3", Grupo, numero));
                Assert.True(cancelamento.SituacaoProcessamento == SituacaoProcessamento.SemErro, cancelamento.Mensagem);
                Assert.Equal(4, Coluna(c, numero, "situacaonfse"));
            }
        }

        [Fact]
        public void ExportarDANFSeWritesInvoiCysDANFSeToTheUnitsFolder()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                int numero = Autorizada(c);

                RetornoNFSe exportacao = new Consulta(c).ExportarDANFSe(Grupo, 1, 1, 1, 1, 1, numero);

                Assert.True(exportacao.SituacaoProcessamento == SituacaoProcessamento.SemErro, exportacao.Mensagem);
                Assert.EndsWith(Path.Combine("NFSe", "MIGRATE", "84-1-1-1", "DANFSe", "danfse-0101001" + numero.ToString("D10") + ".pdf"), exportacao.ArquivoDANFSe);
                // The PDF is read as ASCII to find its Title entry, which names the NFS-e number
                // stored for the invoice.
                Assert.Contains("/Title (NFS-e " + Coluna(c, numero, "numeronfse") + ")", Encoding.ASCII.GetString(File.ReadAllBytes(exportacao.ArquivoDANFSe)));
            }
        }

        [Fact]
        public void GerarDANFSeGivesInvoiCysPdf()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                int numero = Autorizada(c);

                byte[] pdf = new Consulta(c).GerarDANFSe(Grupo, 1, 1, 1, 1, 1, numero);

                Assert.Contains("/Title (NFS-e " + Coluna(c, numero, "numeronfse") + ")", Encoding.ASCII.GetString(pdf));
            }
        }

        [Fact]
        public void GerarDANFSeMemoGivesThePdfInBase64()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                int numero = Autorizada(c);

                string memo = new Consulta(c).GerarDANFSeMemo(Grupo, 1, 1, 1, 1, 1, numero);

                // The memo must decode from base64 into bytes that begin with the PDF header.
                Assert.StartsWith("%PDF-", Encoding.ASCII.GetString(Convert.FromBase64String(memo)));
            }
        }

        [Fact]
        public void PegarXmlEnvioPrefeituraGivesTheXmlInvoiCySentTheCityHall()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                int numero = Autorizada(c);

                string xml = new Consulta(c).PegarXmlEnvioPrefeitura(Grupo, 1, 1, 1, 1, 1, numero);

                Assert.StartsWith("<GerarNfseEnvio xmlns=\"http://www.abrasf.org.br/nfse.xsd\">", xml);
                // The RPS is identified by the invoice number and by series "A", the sigla that
                // Nota gives series 1.
                Assert.Contains("<IdentificacaoRps><Numero>" + numero + "</Numero><Serie>A</Serie>", xml);
            }
        }

        [Fact]
        public void PegarXmlEnvioIntegracaoGivesTheRequestSentToInvoiCy()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                int numero = Autorizada(c);

                string xml = new Consulta(c).PegarXmlEnvioIntegracao(Grupo, 1, 1, 1, 1, 1, numero);

                // EmpPK carries the chaveparceiro of the unit's configuration row.
                Assert.Contains("<EmpPK>PK84</EmpPK>", xml);
                // The RPS document is embedded as escaped text inside the outer request, so its
                // tags appear as &lt; and &gt;.
                Assert.Contains("&lt;RPSNumero&gt;" + numero + "&lt;/RPSNumero&gt;", xml);
            }
        }
    }
}
