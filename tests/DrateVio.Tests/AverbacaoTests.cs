/*
 * Runs cargo insurance endorsement end to end. Each test writes configuration and averbacaoseguro
 * rows straight into the database, then calls Documento, which reads the record, builds the
 * document's file, sends it to the administrator's web service and writes the outcome back onto
 * the same row. All helpers share the test's one connection and the constant group, so Seguradora
 * or Seguradoras must run before a record is sent, and Registro must run before Averbar or
 * CarregarConfiguracao can find the record. Assertions read the row back through Coluna and
 * compare the stored request, answer, protocol and situation with what the call returned. Tests
 * that leave rows at situation 0 call Limpar, because the batch test's Averba picks up waiting
 * records beyond its own.
 */
using System;
using System.IO;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.DrateVioVirtual2;
using DrateVio.Virtual.Types.Averbacao;
using DrateVio.Virtual.Types.Averbacao.Enums;
using Xunit;
using static DrateVio.Tests.DocumentoEletronicoNFeTests;
using static DrateVio.Tests.DocumentoEletronicoCTeMDFeTests;
using Documento = DrateVio.Virtual.Services.Averbacao.Documento;

namespace DrateVio.Tests
{
    /// <summary>
    /// Cargo insurance endorsement (Services.Averbacao) against the AT&amp;M and Porto Seguro stand-ins that start-web.sh
    /// serves, and the batch through the system's own Averbacao.asmx. Group 83: company 1 issues CT-e (branch 1 in SP,
    /// as the electronic documents' tests) and is set up at AT&amp;M (administrator 5, its Averba service) and Porto
    /// Seguro (6, its portal); companies 2 to 4 hold the records of the rules. A record's document is of branch 1,
    /// unit 1, series 1.
    /// </summary>
    public class AverbacaoTests
    {
        private const int Grupo = 83;
        /// <summary>
        /// The two addresses are stored as the configuration's urlwebservice; which call is made
        /// follows the stored service number and version, as the worker test shows by giving
        /// administrator 5 the Porto address.
        /// </summary>
        private const string Atm = "http://127.0.0.1:8080/ATM/ATMWebSvr.asmx", Porto = "http://127.0.0.1:8080/PortoSeguro/portal.ashx", Remetente = "11222333000181";

        /// <summary>The company's setup of the administrator: the service it goes through, the version and address, and its login (the client id given).</summary>
        private static void Seguradora(PelvivioConnection c, int pEmpresa, int pAdministradora, int? pServico, string pVersao, string pUrl, string pLoginId = "ATM83")
        {
            // The branch row must exist before the configuration. ON CONFLICT DO NOTHING adds
            // branch 1 in SP, with Emissor as its CNPJ, only once and leaves an existing one
            // untouched.
            c.ExecuteNonQuery("INSERT INTO filial (grupo, empresa, codigo, descricao, cnpj, uf) VALUES (@p0, @p1, 1, 'Matriz', @p2, 'SP') ON CONFLICT DO NOTHING", Grupo, pEmpresa, Emissor);
            // The upsert rewrites version, login id, address and service on each call but keeps
            // the user, password and environment 2 from the first insert. A test can therefore
            // switch one company between workers, or drop its login, just by calling again. A null
            // pServico stores no service.
            c.ExecuteNonQuery("INSERT INTO administradorapef_configuracao (administradorapef, grupo, empresa, versao, ambienteemissao, loginid, loginusuario, loginsenha, urlwebservice," +
                              " servicoaverbacaoseguro) VALUES (@p0, @p1, @p2, @p3, 2, @p4, 'usuario83', 'senha83', @p5, @p6) ON CONFLICT (administradorapef, grupo, empresa) DO UPDATE" +
                              " SET versao = EXCLUDED.versao, loginid = EXCLUDED.loginid, urlwebservice = EXCLUDED.urlwebservice, servicoaverbacaoseguro = EXCLUDED.servicoaverbacaoseguro",
                              pAdministradora, Grupo, pEmpresa, pVersao, pLoginId, pUrl, pServico);
        }

        /// <summary>Company 1 with its CT-e, its key to the system's web services, AT&amp;M in the version given and Porto Seguro.</summary>
        private static void Seguradoras(PelvivioConnection c, string pVersaoAtm = "1.0")
        {
            Empresa(c, Grupo, 6);
            // Empresa must run first: this UPDATE changes no row while company 1 of the group does
            // not exist.
            c.ExecuteNonQuery("UPDATE empresa_configuracao SET chavewebservice = 'chave83' WHERE grupo = @p0 AND empresa = 1", Grupo);
            // Only administrator 5 takes the version given, so a test can move it to 2.0 while
            // administrator 6 stays at 1.0 with service 2.
            Seguradora(c, 1, 5, 1, pVersaoAtm, Atm);
            Seguradora(c, 1, 6, 2, "1.0", Porto);
        }

        /// <summary>A new record waiting to be sent (included the minutes given ago) to endorse (1) or cancel (2) the document; its sequence.</summary>
        private static long Registro(PelvivioConnection c, int pEmpresa, int pAdministradora, int pTipoDocumento, int pNumero, int pEvento = 1, int pMinutos = 0)
        {
            long sequencia = NovoNumero();
            // dtinc is moved back by pMinutos, which the batch window test relies on: 30 gives a
            // record half an hour old, and 6 * 24 * 60 = 8640 gives one six days old.
            // situacaoenvio is not written and is left to the column's default.
            c.ExecuteNonQuery("INSERT INTO averbacaoseguro (grupo, empresa, sequencia, administradorapef, tipodocumento, filialdocumento, unidadedocumento, diferenciadornumerodocumento," +
                              " seriedocumento, numerodocumento, eventoseguro, dtinc) VALUES (@p0, @p1, @p2, @p3, @p4, 1, 1, 1, 1, @p5, @p6, now() - @p7 * interval '1 minute')",
                              Grupo, pEmpresa, sequencia, pAdministradora, pTipoDocumento, pNumero, pEvento, pMinutos);
            return sequencia;
        }

        /// <summary>A service invoice (NFS) of the company, issued now; its number.</summary>
        private static int Nfs(PelvivioConnection c, int pEmpresa)
        {
            int numero = NovoNumero();
            // The invoice gets branch 1, unit 1, differentiator 1 and series 1, the same fixed
            // document key that Registro writes, so a type 5 record with this number refers to
            // this invoice.
            c.ExecuteNonQuery("INSERT INTO notafiscalservico (grupo, empresa, filial, unidade, cnpjcpfcodigo, diferenciadornumero, serie, numero, dtemissao) VALUES (@p0, @p1, 1, 1, @p2, 1, 1, @p3, now())",
                              Grupo, pEmpresa, Emissor, numero);
            return numero;
        }

        private static object Coluna(PelvivioConnection c, long pSequencia, string pColuna, int pEmpresa = 1)
        {
            // The column name is placed in the query text, while group, company and sequence go as
            // parameters. A NULL column comes back as DBNull.Value, which several assertions
            // compare against.
            return c.ExecuteScalar("SELECT " + pColuna + " FROM averbacaoseguro WHERE grupo = @p0 AND empresa = @p1 AND sequencia = @p2", Grupo, pEmpresa, pSequencia);
        }

        /// <summary>Removes the group's records still waiting, so that no batch sends them.</summary>
        private static void Limpar(PelvivioConnection c)
        {
            c.ExecuteNonQuery("DELETE FROM averbacaoseguro WHERE grupo = @p0 AND situacaoenvio = 0", Grupo);
        }

        private static RetornoWSDrateVio Averbar(PelvivioConnection c, long pSequencia, int pEmpresa = 1)
        {
            // Every record is sent through AverbarCTE with an empty first argument, whatever its
            // document type; the tests send types 1, 3 and 5 this way.
            return new Documento(c).AverbarCTE("", Grupo, pEmpresa, pSequencia);
        }

        private static void Sucesso(RetornoWSDrateVio pRetorno)
        {
            // Passing MensagemCompleta as the failure text shows the service's own message
            // whenever the situation is not Sucesso.
            Assert.True(pRetorno.SituacaoEnvio == SituacaoEnvio.Sucesso, pRetorno.MensagemCompleta);
        }

        [Fact]
        public void AnAuthorisedCTeIsEndorsedAtATMAndItsNextRecordCancelsTheEndorsement()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Seguradoras(c);
                string chave = Autorizado(c, Grupo);
                // Autorizado gives the 44-digit access key. The nine digits from offset 25 are the
                // document number, after state, year and month, CNPJ, model and series (2 + 4 + 14
                // + 2 + 3 = 25).
                int numero = Convert.ToInt32(chave.Substring(25, 9));
                // The endorsement is sent before its cancellation because the cancellation's
                // request must carry the protocol the endorsement got back.
                long averbacao = Registro(c, 1, 5, 3, numero), cancelamento = Registro(c, 1, 5, 3, numero, 2);

                RetornoWSDrateVio averbado = Averbar(c, averbacao);
                RetornoWSDrateVio cancelado = Averbar(c, cancelamento);

                Sucesso(averbado);
                Assert.StartsWith("Documento averbado: CT-e nº " + numero + " série 1 de " + Emissor + " (chave " + chave + ")", averbado.MensagemCompleta);
                Assert.Equal(averbado.NumeroProtocolo, Coluna(c, averbacao, "protocolo"));
                Assert.StartsWith("<cteProc", (string)Coluna(c, averbacao, "xmlenvio"));
                Assert.StartsWith("<MSGS>", (string)Coluna(c, averbacao, "xmlretorno"));
                // The answer is also saved on disk, under today's year and month, in a folder
                // named after the record's sequence.
                Assert.True(File.Exists(Path.Combine(Ambiente.AppDirectory.FullName, "Averbacao", "ATMAverbaCTE", "Retorno", DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM"),
                                                     averbacao.ToString(), "drateVio_" + averbacao + ".xml")));
                Sucesso(cancelado);
                Assert.StartsWith("Averbação cancelada: CT-e nº " + numero, cancelado.MensagemCompleta);
                Assert.Contains("<Protocolo>" + averbado.NumeroProtocolo + "</Protocolo>", (string)Coluna(c, cancelamento, "xmlenvio"));
                Assert.Equal((int)SituacaoEnvio.Sucesso, Coluna(c, cancelamento, "situacaoenvio"));
                // A record that was done is not sent again.
                Assert.Equal("Documento já averbado", Averbar(c, averbacao).MensagemCompleta);
                Assert.Equal("Averbação já cancelada", Averbar(c, cancelamento).MensagemCompleta);
            }
        }

        [Fact]
        public void ACTeStillAtSefazIsQueriedThenEndorsedAtATM20WithItsNumber()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Seguradoras(c, "2.0");
                long lote = NovoNumero();
                // Single both takes the one CT-e number from the lot LoteCTe builds and checks
                // that the lot holds exactly one document; EnviarLote then sends that lot for SP.
                int numero = LoteCTe(c, Grupo, lote, 1, Remetente).Single();
                new Envio(c, "").EnviarLote(Grupo, 1, "SP", 6, lote);
                long sequencia = Registro(c, 1, 5, 3, numero);

                RetornoWSDrateVio averbado = Averbar(c, sequencia);

                Sucesso(averbado);
                Assert.Equal("Documento Averbado com Sucesso", averbado.MensagemCompleta);
                // The lot's document row is read after Averbar, so this checks what the
                // endorsement left on it.
                Assert.Equal(3, c.ExecuteScalar("SELECT situacao FROM documentoeletronicolote_documento WHERE grupo = @p0 AND numerolote = @p1", Grupo, lote));
                Assert.StartsWith("<cteProc", (string)Coluna(c, sequencia, "xmlenvio"));
                Assert.Contains("<Protocolo>" + averbado.NumeroProtocolo + "</Protocolo>", (string)Coluna(c, sequencia, "xmlretorno"));
                // Version 2.0 of administrator 5 returns a 12-digit endorsement number;
                // administrator 6 returns 16 digits in the tests below.
                Assert.Matches(@"^\d{12}$", (string)Coluna(c, sequencia, "numeroaverbacao"));
            }
        }

        [Fact]
        public void AnAuthorisedCTeIsEndorsedAtPortoSeguroAndItsCancellationAtSefazCancelsTheEndorsement()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Seguradoras(c);
                string chave = Autorizado(c, Grupo);
                int numero = Convert.ToInt32(chave.Substring(25, 9));
                long averbacao = Registro(c, 1, 6, 3, numero);

                RetornoWSDrateVio averbado = Averbar(c, averbacao);
                // The CT-e is cancelled through Cancelamento before the cancellation record is
                // made, so that record's request is the cancellation event (procEventoCTe) rather
                // than the document itself.
                Assert.True(new Cancelamento(c, "", Grupo, 1).DocumentoEletronico(6, Grupo, 1, 1, 1, null, 1, 1, numero, 5, "Cancelado a pedido do cliente").Sucesso);
                long cancelamento = Registro(c, 1, 6, 3, numero, 2);
                RetornoWSDrateVio cancelado = Averbar(c, cancelamento);

                Sucesso(averbado);
                Assert.Equal("Documento Averbado com Sucesso", averbado.MensagemCompleta);
                Assert.StartsWith("<cteProc", (string)Coluna(c, averbacao, "xmlenvio"));
                string prot = (string)Coluna(c, averbacao, "numeroaverbacao");
                // The stored endorsement number must equal the Prot in administrator 6's answer,
                // right after its P and R values.
                Assert.Contains("<P>1</P><R>0</R></S><Prot>" + prot + "</Prot>", (string)Coluna(c, averbacao, "xmlretorno"));
                Sucesso(cancelado);
                Assert.StartsWith("<procEventoCTe", (string)Coluna(c, cancelamento, "xmlenvio"));
                Assert.Matches(@"^\d{16}$", (string)Coluna(c, cancelamento, "numeroaverbacao"));
                // The cancellation gets a 16-digit number of its own instead of reusing the
                // endorsement's.
                Assert.NotEqual(prot, Coluna(c, cancelamento, "numeroaverbacao"));
            }
        }

        [Fact]
        public void TheServiceAndVersionOfTheConfigurationPickTheWorkerAndItsCall()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // The document's file is generated (an NFS: layout 278); each answer is kept as the worker reads it.
                foreach (object[] caso in new[] { new object[] { 1, "1.0", Atm, "<MSGS>" }, new object[] { 1, "2.0", Atm, "<dhAverbacao>" },
                                                  new object[] { 2, "1.0", Porto, "<Success>1</Success>" } })
                {
                    // Each case rewrites company 2's configuration for administrator 5 in place,
                    // even the case with the Porto address and service 2, so the stored service
                    // and version alone choose the worker. The fourth item is a piece of the
                    // answer that worker keeps.
                    Seguradora(c, 2, 5, (int)caso[0], (string)caso[1], (string)caso[2]);
                    // A new NFS for each case means each pass sends a fresh type 5 record.
                    long sequencia = Registro(c, 2, 5, 5, Nfs(c, 2));

                    Sucesso(Averbar(c, sequencia, 2));
                    Assert.StartsWith("<Averbacao layout=\"278\">", (string)Coluna(c, sequencia, "xmlenvio", 2));
                    Assert.Contains((string)caso[3], (string)Coluna(c, sequencia, "xmlretorno", 2));
                }
                // With the service set to null, administrator 5 has no service. The call is
                // refused instead of sent, and the error is also written onto the row.
                Seguradora(c, 2, 5, null, "1.0", Atm);
                long semServico = Registro(c, 2, 5, 5, Nfs(c, 2));

                RetornoWSDrateVio recusa = Averbar(c, semServico, 2);

                Assert.Equal(SituacaoEnvio.Erro, recusa.SituacaoEnvio);
                Assert.Equal("Método \"AverbaCTE\" não homologado para a administradora de PEF ATMAverbaCTE", recusa.MensagemCompleta);
                Assert.Equal((int)SituacaoEnvio.Erro, Coluna(c, semServico, "situacaoenvio", 2));
            }
        }

        [Fact]
        public void ADocumentTypeThatIsNotEndorsedIsLeftWaiting()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Seguradoras(c);
                // Type 1 with a number from NovoNumero, and no manifest is made for it.
                long sequencia = Registro(c, 1, 5, 1, NovoNumero());

                RetornoWSDrateVio r = Averbar(c, sequencia);

                Assert.Equal(SituacaoEnvio.EnviadoAdministrador, r.SituacaoEnvio);
                Assert.Equal("Averbação para Manifesto não implementada", r.MensagemCompleta);
                // No processing date is written, so the record stays as it was.
                Assert.Equal(DBNull.Value, Coluna(c, sequencia, "dtprocessamento"));
                // Limpar clears the group's rows still at situation 0 before another test's batch
                // can run.
                Limpar(c);
            }
        }

        [Fact]
        public void TheConfigurationIsTheRecordsInsurersSetupWithItsLogin()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // Company 3 is set up only at administrator 5, with a null login id; administrator
                // 6 gets no configuration for it at all.
                Seguradora(c, 3, 5, 1, "1.0", Atm, null);
                // Both records refer to document 1; loading a configuration is tested here without
                // any such document being made.
                long atm = Registro(c, 3, 5, 3, 1), porto = Registro(c, 3, 6, 3, 1);

                Assert.Equal("ID.Cliente não informado nas configurações da Seguradora",
                             Assert.Throws<Exception>(() => new Documento(c).CarregarConfiguracao(Grupo, 3, atm)).Message);
                Assert.Equal("Configuração da seguradora PortoSeguro não cadastrada para o grupo 83 e a empresa 3.",
                             Assert.Throws<Exception>(() => new Documento(c).CarregarConfiguracao(Grupo, 3, porto)).Message);
                // Sequence 1 names no record of company 3, which gives the third message.
                Assert.Equal("Averbação 1 não encontrada para o grupo 83 e a empresa 3.",
                             Assert.Throws<Exception>(() => new Documento(c).CarregarConfiguracao(Grupo, 3, 1)).Message);
                // Calling again with the default login id ATM83 fills it through the upsert, and
                // the same load then passes without throwing.
                Seguradora(c, 3, 5, 1, "1.0", Atm);
                new Documento(c).CarregarConfiguracao(Grupo, 3, atm);
                Limpar(c);
            }
        }

        [Fact]
        public void TheBatchEndorsesThePendingRecordsThroughTheWebServiceButNotADocumentInAManifest()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Seguradoras(c);
                // Limpar runs first, so among the group's rows the batch finds only the two
                // waiting records made here.
                Limpar(c);
                int manifestado = NovoNumero();
                // The manifest and its composition row hold a document at branch 1, unit 1,
                // differentiator 1 and series 1 with the manifest's own number, the same fields
                // and number as the ignored record's document.
                c.ExecuteNonQuery("INSERT INTO manifesto (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero) VALUES (@p0, 1, 1, 1, 0, 1, @p1)", Grupo, manifestado);
                c.ExecuteNonQuery("INSERT INTO manifesto_composicao (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, sequencia, tipodocumento, filialdocumento," +
                                  " unidadedocumento, diferenciadornumerodocumento, seriedocumento, numerodocumento) VALUES (@p0, 1, 1, 1, 0, 1, @p1, 1, 6, 1, 1, 1, 1, @p1)", Grupo, manifestado);
                long enviado = Registro(c, 1, 6, 5, Nfs(c, 1)), ignorado = Registro(c, 1, 6, 3, manifestado);

                // Averba takes no group or company; it works from the waiting records it selects
                // itself.
                Assert.Null(new Documento(c).Averba());

                Assert.Equal((int)SituacaoEnvio.Sucesso, Coluna(c, enviado, "situacaoenvio"));
                Assert.StartsWith("<Averbacao layout=\"278\">", (string)Coluna(c, enviado, "xmlenvio"));
                Assert.Matches(@"^\d{16}$", (string)Coluna(c, enviado, "numeroaverbacao"));
                // The record whose document sits in a manifest is passed over and keeps its
                // situation.
                Assert.Equal((int)SituacaoEnvio.EnviadoAdministrador, Coluna(c, ignorado, "situacaoenvio"));
                Limpar(c);
            }
        }

        [Fact]
        public void TheBatchTakesTheRecordsWaitingSinceItsDaysAndForItsMinutes()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // There are four records of company 4: one made now, one 30 minutes old, one 8640
                // minutes (six days) old, and a fourth 30 minutes old that the next line marks as
                // situation 1.
                long agora = Registro(c, 4, 5, 3, 1), meiaHora = Registro(c, 4, 5, 3, 1, 1, 30), seisDias = Registro(c, 4, 5, 3, 1, 1, 6 * 24 * 60), feito = Registro(c, 4, 5, 3, 1, 1, 30);
                c.ExecuteNonQuery("UPDATE averbacaoseguro SET situacaoenvio = 1 WHERE grupo = @p0 AND empresa = 4 AND sequencia = @p1", Grupo, feito);
                // Select returns records of other groups and companies too, so the lambda keeps
                // group 83, company 4 and their sequences, in the order Select gives them.
                Func<int, int, long[]> janela = (dias, minutos) => new DrateVio.Virtual.BLL.AverbacaoSeguro(c).Select(dias, minutos)
                                                                       .Where(a => a.Grupo == Grupo && a.Empresa == 4).Select(a => a.Sequencia).ToArray();

                // At 5 days and 0 minutes, the six-day record is too old and the sent one is left
                // out, leaving the oldest first: meiaHora, then agora.
                Assert.Equal(new[] { meiaHora, agora }, janela(5, 0));
                // A 10-minute minimum age drops agora, made just now, while meiaHora at 30 minutes
                // stays.
                Assert.Equal(new[] { meiaHora }, janela(5, 10));
                // 7 days reaches the 8640-minute record, which comes first as the oldest.
                Assert.Equal(new[] { seisDias, meiaHora, agora }, janela(7, 0));
                // All of company 4's rows are removed, the sent one too, so the next run starts
                // with none.
                c.ExecuteNonQuery("DELETE FROM averbacaoseguro WHERE grupo = @p0 AND empresa = 4", Grupo);
            }
        }
    }
}
