/*
 * Runs the risk-management services end to end against group 80 and then reads the database back
 * to check the status, numbers, messages and stored files each call left behind. The test data is
 * built in layers. Cadastros upserts the shared companies, managers, parties and truck. Manifesto
 * adds a fresh manifest with its freight bill on top of that. Registro adds a risk record on a
 * manifest. Every manifest number, risk sequence and CNPJ comes from the shared counter proximo,
 * advanced atomically, combined with the clock-derived Serie. Coluna, Registro, Arquivo and
 * DocumentoControle rebuild the same keys from Grupo and Serie to find what a call wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.SolriRa;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Types.SolriRa.Enums;
using Xunit;
using SolriRaBLL = DrateVio.Virtual.BLL.SolriRa.SolriRa;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Tests
{
    /// <summary>
    /// Risk management (Services.SolriRa) against the stand-ins that start-web.sh serves: Apisul's SMP service (company 1,
    /// modeloapisul 1), its SMP 2.0 service (company 2), AngelLira and the legacy SolriRa service (Opentech); the Apisul
    /// user 8080 is the token. Group 80: a manifest of branch 1 (marked by a user when a test says so) carries one freight
    /// bill of 50000 in goods from São Paulo to Rio de Janeiro; the risk records (gerenciamentorisco) are of such manifests.
    /// </summary>
    public class SolriRaTests
    {
        /// <summary>
        /// Grupo scopes every row the tests insert and every query they run. The helpers always
        /// pair it with filial 1, unidade 1 and diferenciadornumero 0.
        /// </summary>
        private const int Grupo = 80;
        /// <summary>
        /// The Apisul CNPJ serves both companies, told apart by modeloapisul and configuration id
        /// in Cadastros. Url is the base that every service path in Cadastros and Login is appended
        /// to. Motorista and Placa are the driver and truck of every manifest, and several expected
        /// messages are matched against them.
        /// </summary>
        private const string Apisul = "11111111000191", Opentech = "33333333000191", AngelLira = "44444444000191", Filial = "80000000000120",
                             Remetente = "80000001000175", Destinatario = "80000002000110", Rastreador = "80000003000164", Motorista = "80808080822",
                             Placa = "TST8A80", Url = "http://127.0.0.1:8080/";
        // The DAL names the type as the runtime names the CT-e's value, one of its several names.
        private static readonly string RecusaCTe = "[DAL.SolriRa.SolriRa.ObterConfiguracao] Tipo de documento " +
                                                   TipoDocumento.CTe.DescriptionOf() + " não homologado para este procedimento";

        /// <summary>Manifest numbers (below 1,000,000) and a series this run has not used before (the stand-ins keep the trips they registered).</summary>
        private static int proximo = (int)(DateTimeOffset.UtcNow.ToUnixTimeSeconds() % 90000) * 10 + 10000;
        /// <summary>
        /// proximo starts at (unix seconds % 90000) × 10 + 10000, which lies in 10000..909990 and
        /// moves by 10 each second. Serie is seconds / 90000 % 900 + 1, which lies in 1..900 and
        /// changes each time that start wraps. For example, at 1,000,000,000 seconds the remainder
        /// is 10000, so proximo starts at 110,000 and Serie is 11111 % 900 + 1 = 312.
        /// </summary>
        private static readonly int Serie = (int)(DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 90000 % 900) + 1;

        /// <summary>
        /// Client 8001, user "8080" and password "senha80" are the values Cadastros stores for
        /// configuration 801, and the URL is the same SMP path. ApisulConsulta and the tracker and
        /// vehicle registrations take this login directly instead of reading it from the database.
        /// </summary>
        private static readonly LoginWS Login = new LoginWS { CodigoCliente = 8001, Usuario = "8080", Senha = "senha80", URL = Url + "Apisul/ApisulIntegracaoOBJ.asmx" };

        /// <summary>Runs each statement (its SQL, then its values).</summary>
        private static void Sql(PelvivioConnection c, params object[][] pComandos)
        {
            // The first element of each command is its SQL and the rest are its values, given in
            // the order of their @p placeholders. Statements run one after another in the order
            // passed, so a later insert can rely on rows written by an earlier one.
            foreach (object[] comando in pComandos)
                c.ExecuteNonQuery((string)comando[0], comando.Skip(1).ToArray());
        }

        private static object[] S(string pSql, params object[] pValores)
        {
            return new object[] { pSql }.Concat(pValores).ToArray();
        }

        /// <summary>A registration (tipo 1 CPF, 2 CNPJ) in Rio de Janeiro.</summary>
        private static object[] Cadastro(string pCodigo, int pTipo, string pNome)
        {
            // @p2 fills both razaosocial and nomefantasia. ON CONFLICT DO NOTHING lets every test
            // insert the same party without failing, and the name inserted first is the one kept.
            return S("INSERT INTO cadastro (codigo, tipo, razaosocial, nomefantasia, pais, uf, cidade, endereco, numero, bairro, cep) VALUES (@p0, @p1, @p2, @p2, 'BRA', 'RJ', 'RIO DE JANEIRO'," +
                     " 'Avenida Rio Branco', 1, 'Centro', 20040002) ON CONFLICT DO NOTHING", pCodigo, pTipo, pNome);
        }

        /// <summary>
        /// The companies (1: Apisul's SMP service, AngelLira and Opentech; 2: Apisul SMP 2.0) with their
        /// branch, unit and Apisul setup; each manager's registration (vinculo 23), address and configuration
        /// (idgerenciadorarisco 801 to 804); the parties, the truck with its tracker and the APISUL mappings.
        /// </summary>
        private static void Cadastros(PelvivioConnection c)
        {
            // Both companies get the same branch CNPJ, the same unit with coordinates, client code
            // 8001 and the same unidade_parametro row. The ON CONFLICT clauses make the repeat on
            // every Manifesto call a no-op.
            foreach (int e in new[] { 1, 2 })
                Sql(c,
                    S("INSERT INTO empresa (grupo, codigo, nome) VALUES (@p0, @p1, 'Transportes Oitenta') ON CONFLICT DO NOTHING", Grupo, e),
                    S("INSERT INTO filial (grupo, empresa, codigo, descricao, cnpj, uf, apelido, matriz) VALUES (@p0, @p1, 1, 'Matriz', @p2, 'SP', 'MATRIZ SP', 1) ON CONFLICT DO NOTHING", Grupo, e, Filial),
                    S("INSERT INTO unidade (grupo, empresa, filial, codigo, descricao, ativoinativo, endereco, numero, cep, latitude, longitude)" +
                      " VALUES (@p0, @p1, 1, 1, 'Unidade Sao Paulo', 1, 'Rua de Teste', 100, '01310100', -23.55, -46.63) ON CONFLICT DO NOTHING", Grupo, e),
                    S("INSERT INTO empresa_configuracao (grupo, empresa, codigoclienteapisul, cnpjcontratoapisul, utilizaservicomonitoramentoapisul) VALUES (@p0, @p1, 8001, @p2, 1)" +
                      " ON CONFLICT DO NOTHING", Grupo, e, Filial),
                    S("INSERT INTO unidade_parametro (grupo, empresa, filial, unidade, tipodocumento, ambienteintegracaogerenciadorarisco) VALUES (@p0, @p1, 1, 1, 23, 2) ON CONFLICT DO NOTHING", Grupo, e));
            // Each g is { empresa, manager CNPJ, modeloapisul, idgerenciadorarisco, user, service
            // path }. Apisul appears once per company, with modelo 1 and 2 and different paths,
            // while the other two managers hang off company 1 only. The inserts number their
            // values differently: in the first, @p3..@p5 are modelo, id and user; in the last, @p3
            // is the id, written as the first column, and @p5 is the full URL.
            foreach (object[] g in new[] { new object[] { 1, Apisul, 1, 801, "8080", "Apisul/ApisulIntegracaoOBJ.asmx" }, new object[] { 2, Apisul, 2, 802, "8080", "Apisul/SMP.asmx" },
                                           new object[] { 1, Opentech, 1, 803, "oitenta", "SolriRa/SolriRa.asmx" }, new object[] { 1, AngelLira, 1, 804, "oitenta", "AngelLira/WSImport.asmx" } })
                Sql(c,
                    S("INSERT INTO cadastro_vinculo_parametro (grupo, empresa, cnpjcpfcodigo, vinculo, modeloapisul, idgerenciadorarisco, usuariogerenciadorarisco, senhagerenciadorarisco)" +
                      " VALUES (@p0, @p1, @p2, 23, @p3, @p4, @p5, 'senha80') ON CONFLICT DO NOTHING", Grupo, g[0], g[1], g[2], g[3], g[4]),
                    S("INSERT INTO cadastro_vinculo_parametro_parametrodocumentoeletronico (grupo, empresa, cnpjcpfcodigo, vinculo, tipodocumento, servicodocumentoeletronico, versaolayout," +
                      " urlwebservicedocumentoeletronicohomologacao) VALUES (@p0, @p1, @p2, 23, 23, 39, '2.0', @p3) ON CONFLICT DO NOTHING", Grupo, g[0], g[1], Url + g[5]),
                    S("INSERT INTO gerenciadorarisco_configuracao (idgerenciadorarisco, grupo, empresa, cnpjcpfcodigo, usuariogerenciadorarisco, senhagerenciadorarisco," +
                      " urlwebservicedocumentoeletronicohomologacao) VALUES (@p3, @p0, @p1, @p2, @p4, 'senha80', @p5) ON CONFLICT DO NOTHING", Grupo, g[0], g[1], g[3], g[4], Url + g[5]));
            // The 'APISUL' mapping rows cover codes used elsewhere in the seed: tipoveiculo 'CAV'
            // of the truck, naturezamercadoria 'ELETRO' of every freight bill, and the Rastreador
            // registration that the truck carries in cnpjcpfcodigorastreador.
            Sql(c,
                Cadastro(Remetente, 2, "Origem Oitenta Ltda"), Cadastro(Destinatario, 2, "Destino Oitenta Ltda"), Cadastro(Motorista, 1, "Motorista Oitenta"),
                S("INSERT INTO usuario (codigo, nomecompleto) VALUES (8001, 'Usuario Oitenta') ON CONFLICT DO NOTHING"),
                S("INSERT INTO marcaveiculo (codigo, descricao) VALUES ('VOL', 'VOLVO') ON CONFLICT DO NOTHING"),
                S("INSERT INTO marcaveiculo_modelo (marcaveiculo, codigo, descricao) VALUES ('VOL', 'FH', 'FH 540') ON CONFLICT DO NOTHING"),
                S("INSERT INTO tipoveiculo (codigo, quantidadeeixos) VALUES ('CAV', 3) ON CONFLICT DO NOTHING"),
                S("INSERT INTO veiculo (placa, numerochassi, codigorenavam, anofabricacao, anomodelo, paisemplacamento, ufemplacamento, cidadeemplacamento, marcaveiculo, modeloveiculo," +
                  " tipoveiculo, tipofrota, cnpjcpfcodigorastreador, numeroantena) VALUES (@p0, '9BWZZZ377VT004251', '123456789', 2020, 2021, 'BRASIL', 'SP', 'SAO PAULO', 'VOL', 'FH', 'CAV', 1," +
                  " @p1, '808080') ON CONFLICT DO NOTHING", Placa, Rastreador),
                S("INSERT INTO integracao_valor (tipo, tabela, integracao, valor, campos) VALUES (2, 'tipooperacao', 'APISUL', '1', 'codigo=>7'), (2, 'tipoveiculo', 'APISUL', 'CAV', 'CODIGO=>3')," +
                  " (2, 'cadastro', 'APISUL', @p0, 'codigo=>12,FABRICANTE=>12,TIPOCOMUNICACAO=>2'), (1, 'naturezamercadoria', 'APISUL', 'ELETRO', 'descricao=>ELETRONICOS') ON CONFLICT DO NOTHING", Rastreador));
        }

        /// <summary>A new manifest of the company and risk manager (none when null), marked by the user when given; its number.</summary>
        private static int Manifesto(PelvivioConnection c, int pEmpresa, string pGerenciadora, int? pUsuario = null)
        {
            // Seeding the shared setup first lets any test start from an empty group. Calling it
            // again only repeats conflicting inserts that do nothing.
            Cadastros(c);
            // The atomic increment gives each manifest its own number even when callers overlap.
            // The same number also numbers its freight bill, that bill's invoice and the
            // composition's document reference.
            int numero = System.Threading.Interlocked.Increment(ref proximo);
            // Dates are relative to now(): departure and its forecast one hour later, arrival one
            // day later. usuariogerenciamentorisco takes pUsuario, so null leaves the manifest
            // unmarked. The freight bill holds 50000 in goods with one invoice of the same value,
            // and composition sequence 1 points at the bill through the same serie and numero in
            // branch and unit 1/1.
            Sql(c,
                S("INSERT INTO manifesto (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, motorista, veiculo, dtemissao, dtsaida, dtprevisaosaida, dtprevisaochegada," +
                  " cnpjcpfcodigogerenciadorarisco, usuariogerenciamentorisco, usuarioemissor, tipo, cidadeorigem, uforigem, cidadedestino, ufdestino)" +
                  " VALUES (@p0, @p1, 1, 1, 0, @p2, @p3, @p4, @p5, now(), now() + interval '1 hour', now() + interval '1 hour', now() + interval '1 day', @p6, @p7, 8001, 1," +
                  " 'SAO PAULO', 'SP', 'RIO DE JANEIRO', 'RJ')", Grupo, pEmpresa, Serie, numero, Motorista, Placa, pGerenciadora, pUsuario),
                S("INSERT INTO conhecimento (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, dtemissao, remetente, destinatario, naturezamercadoria, valortotalmercadoria," +
                  " cidadecoleta, ufcoleta, paiscoleta, cidadeentrega, ufentrega, paisentrega) VALUES (@p0, @p1, 1, 1, 0, @p2, @p3, now(), @p4, @p5, 'ELETRO', 50000, 'SAO PAULO', 'SP', 'BRA'," +
                  " 'RIO DE JANEIRO', 'RJ', 'BRA')", Grupo, pEmpresa, Serie, numero, Remetente, Destinatario),
                S("INSERT INTO conhecimento_endereco (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, tipo, razaosocial, endereco, numeroendereco, cep)" +
                  " VALUES (@p0, @p1, 1, 1, 0, @p2, @p3, 3, 'Destino Oitenta Ltda', 'Avenida Rio Branco', 1, '20040002')", Grupo, pEmpresa, Serie, numero),
                S("INSERT INTO conhecimento_notafiscal (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, sequencia, numeronotafiscal, valortotal)" +
                  " VALUES (@p0, @p1, 1, 1, 0, @p2, @p3, 1, @p3, 50000)", Grupo, pEmpresa, Serie, numero),
                S("INSERT INTO manifesto_composicao (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, sequencia, tipodocumento, filialdocumento, unidadedocumento," +
                  " diferenciadornumerodocumento, seriedocumento, numerodocumento) VALUES (@p0, @p1, 1, 1, 0, @p2, @p3, 1, 6, 1, 1, 0, @p2, @p3)", Grupo, pEmpresa, Serie, numero));
            // The number, together with Grupo, the company and Serie, is the key the services and
            // the reading helpers take.
            return numero;
        }

        /// <summary>
        /// A new risk record waiting to be sent, of the manifest given (else a new one) of the company: its manager, layout
        /// (modelo), configuration and parties (else its freight bill's); its sequence. Its load at AngelLira is the manifest's.
        /// </summary>
        private static long Registro(PelvivioConnection c, int pEmpresa, string pGerenciadora, int pModelo, int pIdGerenciadora, int pNumero = 0,
                                     string pOrigem = null, string pDestino = null)
        {
            // A positive pNumero reuses an existing manifest, which lets a test create a second
            // record of the same trip. Zero creates a new manifest for pGerenciadora.
            int numero = pNumero > 0 ? pNumero : Manifesto(c, pEmpresa, pGerenciadora);
            // sequencia = 80,000,000,000 + Serie × 1,000,000 + the next counter value. With series
            // 312 and counter 110,001 this gives 80,312,110,001, so each series falls in its own
            // million-wide range while the counter stays below 1,000,000.
            long sequencia = 80000000000L + Serie * 1000000L + System.Threading.Interlocked.Increment(ref proximo);
            // numerocontroleinterno is "C" + Serie + "-" + manifest number, e.g. "C312-110000",
            // the load code that the AngelLira messages and XML are matched against.
            // codigoprocedimentoembarque '1' shows up as "procedimento 1" there. Null origin or
            // destination is stored as NULL.
            Sql(c, S("INSERT INTO gerenciamentorisco (sequencia, grupodocumentoorigem, empresadocumentoorigem, filialdocumentoorigem, unidadedocumentoorigem, seriedocumentoorigem," +
                     " numerosequenciadocumentoorigem, cnpjcpfcodigogerenciadorarisco, modelogerenciamentorisco, idgerenciadorarisco, codigoclienteapisul, numerocontroleinterno," +
                     " codigoprocedimentoembarque, cnpjcpfcodigoorigem, cnpjcpfcodigodestino) VALUES (@p0, @p1, @p2, 1, 1, @p3, @p4, @p5, @p6, @p7, 8001, @p8, '1', @p9, @p10)",
                     sequencia, Grupo, pEmpresa, Serie, numero, pGerenciadora, pModelo, pIdGerenciadora, "C" + Serie + "-" + numero, pOrigem, pDestino));
            // The sequence is the only key that the reading overload of Registro and the Viagem
            // record methods take.
            return sequencia;
        }

        /// <summary>A CNPJ this run has not used before (the manifest number as its root, the series as its branch).</summary>
        private static string NovoCnpj()
        {
            // Builds twelve digits: the counter padded to eight, then Serie + 1000 as four
            // (1001..1900). Counter 110,002 with series 312 gives "001100021312".
            string n = System.Threading.Interlocked.Increment(ref proximo).ToString("D8") + (Serie + 1000).ToString("D4");
            // The digit DigitoVerificador returns for the twelve digits is appended first. The
            // second digit is then computed over those thirteen, giving a fourteen-character code.
            n += Virtual.BLL.DrateVioVirtual2.Sefaz.DigitoVerificador(n);
            return n + Virtual.BLL.DrateVioVirtual2.Sefaz.DigitoVerificador(n);
        }

        /// <summary>
        /// Reads one column of the row matching only grupo, empresa, serie and numero; the table
        /// and column names are spliced into the SQL as the tests write them. A SQL NULL comes back
        /// as DBNull.Value, which the tests compare against.
        /// </summary>
        private static object Coluna(PelvivioConnection c, string pTabela, string pColuna, int pEmpresa, int pNumero)
        {
            return c.ExecuteScalar("SELECT " + pColuna + " FROM " + pTabela + " WHERE grupo = @p0 AND empresa = @p1 AND serie = @p2 AND numero = @p3", Grupo, pEmpresa, Serie, pNumero);
        }

        /// <summary>
        /// This overload is chosen when the second argument is a long sequence followed by a column
        /// name. The other Registro takes an int company and creates a record.
        /// </summary>
        private static object Registro(PelvivioConnection c, long pSequencia, string pColuna)
        {
            return c.ExecuteScalar("SELECT " + pColuna + " FROM gerenciamentorisco WHERE sequencia = @p0", pSequencia);
        }

        /// <summary>The file kept of the operation on the document (its request, or its answer).</summary>
        private static string Arquivo(PelvivioConnection c, int pEmpresa, int pNumero, int pOperacao, string pColuna = "arquivoenvio")
        {
            // The tests read operation 1 after a manifest send, 2 after a tracker, 3 after a
            // vehicle and 5 after a cancellation. The string cast means a NULL column throws
            // instead of giving null.
            return (string)c.ExecuteScalar("SELECT " + pColuna + " FROM arquivogerenciadorarisco WHERE grupodocumentoorigem = @p0 AND empresadocumentoorigem = @p1" +
                                           " AND seriedocumentoorigem = @p2 AND numerosequenciadocumentoorigem = @p3 AND operacao = @p4", Grupo, pEmpresa, Serie, pNumero, pOperacao);
        }

        private static string DocumentoControle(int pEmpresa, int pNumero)
        {
            // Concatenates the key with no separators. Group 80, company 1, branch 1, unit 1,
            // differentiator 0, series 312 and number 110000 give "801110312110000", the
            // control-document code expected in messages and in DS_DOC_CONTROLE.
            return string.Concat(Grupo, pEmpresa, 1, 1, 0, Serie, pNumero);
        }

        private static void Ok(RetornoWSDrateVio pRetorno)
        {
            // On failure, the service's own message becomes the assertion text.
            Assert.True(pRetorno.SituacaoEnvio == SituacaoEnvio.OK, pRetorno.Mensagem);
        }

        [Fact]
        public void TheMarkedManifestsOfApisulGoToItsSMPServiceAndKeepTheSMPNumber()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // usuario reads the counter without advancing it, so it equals the number
                // Manifesto's increment gives this manifest. The user code is therefore one that
                // earlier runs did not use.
                int usuario = proximo + 1, numero = Manifesto(c, 1, Apisul, usuario);

                // Sends what the user marked in unit 80/1/1/1; Single also asserts that exactly
                // one result comes back.
                RetornoWSDrateVio envio = new Viagem(c).EnviarDocumentosMarcados(Grupo, 1, 1, 1, usuario).Single();

                Ok(envio);
                // \d{4} is the SMP's year, and 50000 is written as "50.000,00".
                Assert.Matches("^SMP " + envio.NumeroSMP + "/\\d{4} gerada para o documento de controle " + DocumentoControle(1, numero) + ": cavalo " + Placa +
                               ", motorista " + Motorista + ", de SAO PAULO/SP a RIO DE JANEIRO/RJ em .*, 1 documento\\(s\\), valor 50.000,00.$", envio.Mensagem);
                // On success the SMP number is stored on the manifest and its user mark is
                // cleared; the request (op 1) and the answer are both kept.
                Assert.Equal(envio.NumeroSMP, Coluna(c, "manifesto", "numerogerenciamentorisco", 1, numero));
                Assert.Equal(DBNull.Value, Coluna(c, "manifesto", "usuariogerenciamentorisco", 1, numero));
                Assert.Contains("<DS_DOC_CONTROLE>" + DocumentoControle(1, numero) + "</DS_DOC_CONTROLE>", Arquivo(c, 1, numero, 1));
                Assert.Contains("<DS_SALVO>S</DS_SALVO>", Arquivo(c, 1, numero, 1, "arquivoretorno"));
            }
        }

        [Fact]
        public void TheMarkedManifestsOfTheSMP20LayoutAreRefusedForTheirDocumentType()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // Company 2 is the modelo 2 setup, so its marked manifest is refused with the CT-e
                // message.
                int usuario = proximo + 1, numero = Manifesto(c, 2, Apisul, usuario);

                RetornoWSDrateVio envio = new Viagem(c).EnviarDocumentosMarcados(Grupo, 2, 1, 1, usuario).Single();

                Assert.Equal(SituacaoEnvio.NaoOK, envio.SituacaoEnvio);
                Assert.Equal(RecusaCTe, envio.Mensagem);
                // After the refusal the user mark stays on the manifest.
                Assert.Equal(usuario, Coluna(c, "manifesto", "usuariogerenciamentorisco", 2, numero));
            }
        }

        [Fact]
        public void TheMarkedManifestsAreRoutedByTheirManagerAndOpentechTakesTheWholeBatchToTheLegacyService()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Viagem viagem = new Viagem(c);
                int usuario = proximo + 1;
                // The first manifest, marked by the user, belongs to AngelLira only.
                Manifesto(c, 1, AngelLira, usuario);

                // The marked send reports that the user has none for APISUL, so AngelLira
                // manifests are not taken by this path.
                Assert.Equal("Nenhum manifesto deste usuário encontrado para APISUL", viagem.EnviarDocumentosMarcados(Grupo, 1, 1, 1, usuario).Single().Mensagem);

                int apisul = Manifesto(c, 1, Apisul, usuario);
                Manifesto(c, 1, Opentech, usuario);
                // Once an Opentech manifest is marked alongside an Apisul one, the batch yields
                // one NaoOK result naming Opentech.
                RetornoWSDrateVio envio = viagem.EnviarDocumentosMarcados(Grupo, 1, 1, 1, usuario).Single();

                Assert.Equal(SituacaoEnvio.NaoOK, envio.SituacaoEnvio);
                Assert.Matches("^Envio \\d+ à Opentech: documentos marcados pelo usuário " + usuario + " na unidade 80/1/1/1 enviados em .* \\(primeiro envio da unidade e usuário\\).$", envio.Mensagem);
                // The Apisul manifest of that batch gets no SMP number.
                Assert.Equal(DBNull.Value, Coluna(c, "manifesto", "numerogerenciamentorisco", 1, apisul));
            }
        }

        [Fact]
        public void OneManifestIsSentByItsKeyAndOneOfOpentechIsRefused()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Viagem viagem = new Viagem(c);
                int numero = Manifesto(c, 1, Apisul), opentech = Manifesto(c, 1, Opentech);

                // EnviarDocumento takes the full key (group, company, branch, unit, differentiator
                // 0, series, number) and returns a list.
                RetornoWSDrateVio envio = viagem.EnviarDocumento(Grupo, 1, 1, 1, 0, Serie, numero).Single();
                List<RetornoWSDrateVio> recusa = viagem.EnviarDocumento(Grupo, 1, 1, 1, 0, Serie, opentech);

                Ok(envio);
                Assert.Equal(envio.NumeroSMP, Coluna(c, "manifesto", "numerogerenciamentorisco", 1, numero));
                // The Opentech manifest yields exactly these two messages, in this order.
                Assert.Equal(new[] { "Gerenciadora não homologada.", "Manifesto não encontrado" }, recusa.Select(r => r.Mensagem));
            }
        }

        [Fact]
        public void ATripWithoutARiskManagerIsNotFound()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // A null manager leaves cnpjcpfcodigogerenciadorarisco NULL, and a send by key
                // then reports the manifest as not found.
                int numero = Manifesto(c, 1, null);

                RetornoWSDrateVio envio = new Viagem(c).EnviarDocumento(Grupo, 1, 1, 1, 0, Serie, numero).Single();

                Assert.Equal(SituacaoEnvio.NaoOK, envio.SituacaoEnvio);
                Assert.Equal("Manifesto não encontrado", envio.Mensagem);
            }
        }

        [Fact]
        public void AnApisulRiskRecordIsAuthorisedOnceAndCancelledOnce()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Viagem viagem = new Viagem(c);
                // Company 1, modelo 1, configuration 801.
                long sequencia = Registro(c, 1, Apisul, 1, 801);

                RetornoWSDrateVio envio = viagem.EnviarGerenciamentoRisco(sequencia);

                Ok(envio);
                Assert.Equal((int)SituacaoEnvioGR.Autorizado, Registro(c, sequencia, "situacao"));
                Assert.Equal(envio.NumeroSMP, Registro(c, sequencia, "numerogerenciamentorisco"));
                // The record's year is the current year.
                Assert.Equal(DateTime.Now.Year, Registro(c, sequencia, "anogerenciamentorisco"));
                Assert.Equal("Autorizado com sucesso.", Registro(c, sequencia, "descricaorespostaenvio"));
                // An authorised record cannot be sent again, and after cancellation a second
                // cancel is refused the same way.
                Assert.Equal("Gerenciamento de risco não encontra-se em situação que possa ser enviado.", viagem.EnviarGerenciamentoRisco(sequencia).Mensagem);

                RetornoWSDrateVio cancelamento = viagem.CancelarGerenciamentoRisco(sequencia, "Viagem desfeita");

                Ok(cancelamento);
                Assert.Equal("SMP cancelada com sucesso!", cancelamento.Mensagem);
                Assert.Equal((int)SituacaoEnvioGR.CancelamentoAceito, Registro(c, sequencia, "situacao"));
                Assert.NotEqual(DBNull.Value, Registro(c, sequencia, "dtcancelamento"));
                Assert.Equal("Gerenciamento de risco não encontra-se em situação que possa ser cancelado.", viagem.CancelarGerenciamentoRisco(sequencia, "De novo").Mensagem);
            }
        }

        [Fact]
        public void AnSMP20RiskRecordIsInsertedAndCancelled()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Viagem viagem = new Viagem(c);
                // Company 2, modelo 2, configuration 802; this layout leaves the record
                // PendenteAprovacao and returns the year in AnoSMP.
                long sequencia = Registro(c, 2, Apisul, 2, 802);

                RetornoWSDrateVio envio = viagem.EnviarGerenciamentoRisco(sequencia);

                Ok(envio);
                Assert.StartsWith("Arquivo enviado com sucesso! SMP " + envio.NumeroSMP + "/" + envio.AnoSMP + " inserida para o documento de controle " +
                                  DocumentoControle(2, (int)Registro(c, sequencia, "numerosequenciadocumentoorigem")) + ": veículo(s) " + Placa, envio.Mensagem);
                Assert.Equal((int)SituacaoEnvioGR.PendenteAprovacao, Registro(c, sequencia, "situacao"));
                Assert.Equal(envio.NumeroSMP, Registro(c, sequencia, "numerogerenciamentorisco"));
                Assert.Equal(envio.AnoSMP, Registro(c, sequencia, "anogerenciamentorisco"));

                RetornoWSDrateVio cancelamento = viagem.CancelarGerenciamentoRisco(sequencia, "Viagem desfeita");

                Ok(cancelamento);
                Assert.Equal("Viagem cancelada!", cancelamento.Mensagem);
                // Cancelling this layout leaves the record Finalizada rather than
                // CancelamentoAceito.
                Assert.Equal((int)SituacaoEnvioGR.Finalizada, Registro(c, sequencia, "situacao"));
                Assert.NotEqual(DBNull.Value, Registro(c, sequencia, "dtcancelamento"));
            }
        }

        [Fact]
        public void ADeliveryPointAddsTheGoodsOfEachOfItsFreightBills()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // outro takes a counter value for a second freight bill only; no manifest carries
                // that number.
                int numero = Manifesto(c, 2, Apisul), outro = System.Threading.Interlocked.Increment(ref proximo);
                string chave = " WHERE grupo = @p0 AND empresa = 2 AND serie = @p1 AND numero = @p2";
                // Copies the first bill into outro with goods of 150 and its address rows, adds
                // composition sequence 2 pointing at the copy, then sets the first bill's goods to
                // 0. The invoice is not copied.
                Sql(c, S("INSERT INTO conhecimento (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, dtemissao, remetente, destinatario, naturezamercadoria, valortotalmercadoria," +
                         " cidadecoleta, ufcoleta, paiscoleta, cidadeentrega, ufentrega, paisentrega) SELECT grupo, empresa, filial, unidade, diferenciadornumero, serie, @p3, dtemissao, remetente," +
                         " destinatario, naturezamercadoria, 150, cidadecoleta, ufcoleta, paiscoleta, cidadeentrega, ufentrega, paisentrega FROM conhecimento" + chave, Grupo, Serie, numero, outro),
                       S("INSERT INTO conhecimento_endereco (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, tipo, razaosocial, endereco, numeroendereco, cep)" +
                         " SELECT grupo, empresa, filial, unidade, diferenciadornumero, serie, @p3, tipo, razaosocial, endereco, numeroendereco, cep FROM conhecimento_endereco" + chave, Grupo, Serie, numero, outro),
                       S("INSERT INTO manifesto_composicao (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, sequencia, tipodocumento, filialdocumento, unidadedocumento," +
                         " diferenciadornumerodocumento, seriedocumento, numerodocumento) VALUES (@p0, 2, 1, 1, 0, @p1, @p2, 2, 6, 1, 1, 0, @p1, @p3)", Grupo, Serie, numero, outro),
                       S("UPDATE conhecimento SET valortotalmercadoria = 0" + chave, Grupo, Serie, numero));

                // Calls the DAL directly with the manifest's full key.
                var pontos = new DrateVio.Virtual.DAL.SolriRa.SolriRa(c).BuscaPontosViagem200(Grupo, 2, 1, 1, 0, Serie, numero);

                // Both bills deliver to Destinatario, so there is one point with one load, valued
                // at 0 from the first bill plus 150 from the second.
                Assert.Equal(150m, pontos.Single(p => p.Identificador == Destinatario).Cargas.Single().ValorCarga);
            }
        }

        [Fact]
        public void AnAngelLiraRiskRecordRegistersItsUnknownClientsIsScheduledAndCancelled()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Viagem viagem = new Viagem(c);
                // New CNPJs give clients the manager has not seen, so the send must register them
                // first. Cadastro places them in Rio de Janeiro, which the registration message
                // repeats.
                string origem = NovoCnpj(), destino = NovoCnpj();
                Sql(c, Cadastro(origem, 2, "Origem Nova Ltda"), Cadastro(destino, 2, "Destino Novo Ltda"));
                long sequencia = Registro(c, 1, AngelLira, 1, 804, 0, origem, destino);

                RetornoWSDrateVio envio = viagem.EnviarGerenciamentoRisco(sequencia);

                Ok(envio);
                // The load code, procedure, origin, destination, truck, driver, one delivery and
                // 50.000,00 all come from the seeded manifest and record.
                Assert.Matches("^Arquivo enviado com sucesso! Viagem (\\d+) agendada \\(homologação\\): carga C" + Serie + "-\\d+, procedimento 1, de " + origem + " a " + destino +
                               ", veículo " + Placa + ", motorista " + Motorista + ", 1 entrega\\(s\\), valor 50.000,00, de .*$", envio.Mensagem);
                Assert.Equal((int)SituacaoEnvioGR.Autorizada, Registro(c, sequencia, "situacao"));
                // For this manager the stored number is the trip code, read as a string.
                string codigo = (string)Registro(c, sequencia, "numerogerenciamentorisco");
                Assert.Contains("Viagem " + codigo + " agendada", envio.Mensagem);
                // The client registered last (operation 3: the origin, then the destination), before the trip was sent again (1).
                Assert.Contains("Cliente " + destino + " (Destino Novo Ltda, RIO DE JANEIRO/RJ) cadastrado.",
                                (string)c.ExecuteScalar("SELECT xmlretorno FROM gerenciamentorisco_xml WHERE sequencia = @p0 AND operacao = 3", sequencia));
                Assert.StartsWith("<viagem><carga>C" + Serie + "-", (string)c.ExecuteScalar("SELECT xmlenvio FROM gerenciamentorisco_xml WHERE sequencia = @p0 AND operacao = 1", sequencia));

                RetornoWSDrateVio cancelamento = viagem.CancelarGerenciamentoRisco(sequencia, "Viagem desfeita");

                Ok(cancelamento);
                Assert.Matches("^Viagem cancelada! Viagem " + codigo + " \\(carga C" + Serie + "-\\d+, procedimento 1\\) cancelada.$", cancelamento.Mensagem);
                Assert.Equal((int)SituacaoEnvioGR.CancelamentoSucesso, Registro(c, sequencia, "situacao"));
                // The cancellation reason is kept on the record.
                Assert.Equal("Viagem desfeita", Registro(c, sequencia, "motivocancelamento"));
            }
        }

        [Fact]
        public void AnOpentechRiskRecordIsNotSentButIsCancelledThroughTheLegacyService()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Viagem viagem = new Viagem(c);
                // Company 1, modelo 1, configuration 803.
                long sequencia = Registro(c, 1, Opentech, 1, 803);

                Assert.Equal("Gerenciadora não homologada.", viagem.EnviarGerenciamentoRisco(sequencia).Mensagem);
                // The refused send leaves the record GRRetiradaAguardandoGeracao.
                Assert.Equal((int)SituacaoEnvioGR.GRRetiradaAguardandoGeracao, Registro(c, sequencia, "situacao"));

                // Setting the status to GRGerada by hand lets the cancellation go through the
                // legacy service.
                c.ExecuteNonQuery("UPDATE gerenciamentorisco SET situacao = @p0 WHERE sequencia = @p1", (int)SituacaoEnvioGR.GRGerada, sequencia);
                RetornoWSDrateVio cancelamento = viagem.CancelarGerenciamentoRisco(sequencia, "Viagem desfeita");

                Ok(cancelamento);
                // The message carries the document key separated by slashes, then the reason.
                Assert.Matches("^Viagem do documento 80/1/1/1/0/" + Serie + "/" + Registro(c, sequencia, "numerosequenciadocumentoorigem") + " cancelada na Opentech em .*: Viagem desfeita$",
                               cancelamento.Mensagem);
            }
        }

        [Fact]
        public void EachManagersRefusalIsWrittenOnTheRiskRecord()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Viagem viagem = new Viagem(c);
                // A second record of the same trip: the managers already have it (its control document or its load).
                foreach (object[] g in new[] { new object[] { 1, Apisul, 1, 801, SituacaoEnvioGR.Negado, "O documento de controle " },
                                               new object[] { 2, Apisul, 2, 802, SituacaoEnvioGR.Erro, "Rejeitado pela gerenciadora de risco: O documento de controle " },
                                               new object[] { 1, AngelLira, 1, 804, SituacaoEnvioGR.Rejeitada, "Carga C" + Serie + "-" } })
                {
                    // The first record must be sent successfully before the second one is tried.
                    long primeiro = Registro(c, (int)g[0], (string)g[1], (int)g[2], (int)g[3]);
                    Ok(viagem.EnviarGerenciamentoRisco(primeiro));
                    // The second record reuses the first record's manifest number.
                    long sequencia = Registro(c, (int)g[0], (string)g[1], (int)g[2], (int)g[3], (int)Registro(c, primeiro, "numerosequenciadocumentoorigem"));

                    RetornoWSDrateVio envio = viagem.EnviarGerenciamentoRisco(sequencia);

                    Assert.Equal(SituacaoEnvio.NaoOK, envio.SituacaoEnvio);
                    // g[4] is unboxed to the enum and then to int to compare with the stored
                    // status.
                    Assert.Equal((int)(SituacaoEnvioGR)g[4], Registro(c, sequencia, "situacao"));
                    Assert.StartsWith((string)g[5], (string)Registro(c, sequencia, "descricaorespostaenvio"));
                }
            }
        }

        [Fact]
        public void ACancellationByTheDocumentKeyIsRefusedForTheCTeType()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // A new manifest of company 2, never sent.
                int numero = Manifesto(c, 2, Apisul);

                RetornoWSDrateVio cancelamento = new Viagem(c).CancelarViagem(Grupo, 2, 1, 1, 0, Serie, numero, "Viagem desfeita");

                Assert.Equal(SituacaoEnvio.NaoOK, cancelamento.SituacaoEnvio);
                // Viagem returns the DAL's message followed by a tab.
                Assert.Equal(RecusaCTe + "\t", cancelamento.Mensagem);
                // Apisul200 throws a plain Exception carrying the same message.
                Assert.Equal(RecusaCTe, Assert.Throws<Exception>(() => new Apisul200(c).CancelarViagem(Grupo, 2, 1, 1, 0, Serie, numero)).Message);
            }
        }

        [Fact]
        public void AManualTripFileIsSentAndItsSMPIsCancelledByTheManifestsKey()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Apisul apisul = new Apisul(c);
                int numero = Manifesto(c, 1, Apisul);
                // Naming the temp file after the manifest number keeps runs apart.
                string xml, arquivo = Path.Combine(Path.GetTempPath(), "solrira-" + numero + ".xml");
                // GeraArquivoViagem hands back the XML through out, and an empty ChildLog is
                // required before sending it.
                Assert.Empty(SolriRaBLL.GeraArquivoViagem(c, 1, out xml, GerenciadoraRisco.Apisul, TipoDocumento.CKO, Grupo, 1, 1, 1, 0, Serie, numero, 8001).ChildLog);
                File.WriteAllText(arquivo, xml);

                // The file is sent by path; it is deleted once the call returns.
                RetornoWSDrateVio envio = apisul.EnviarManifestoXML(Grupo, 1, 1, 1, 0, Serie, numero, arquivo).Single();
                File.Delete(arquivo);

                Ok(envio);
                Assert.Equal(envio.NumeroSMP, Coluna(c, "manifesto", "numerogerenciamentorisco", 1, numero));

                // Cancels by DUV type and the manifest key, with no reason argument.
                RetornoWSDrateVio cancelamento = apisul.CancelarViagem(TipoDocumento.DUV, Grupo, 1, 1, 1, 0, Serie, numero);

                Ok(cancelamento);
                Assert.Equal("SMP cancelada com sucesso!", cancelamento.Mensagem);
                // The cancellation request (operation 5) carries the current year.
                Assert.Contains("<NU_ANO>" + DateTime.Now.Year + "</NU_ANO>", Arquivo(c, 1, numero, 5));
                // A second cancellation answers with an error naming the already-cancelled SMP.
                Assert.Matches("^\\[ERRO\\] SMP " + envio.NumeroSMP + "/\\d{4} já cancelada em ", apisul.CancelarViagem(TipoDocumento.DUV, Grupo, 1, 1, 1, 0, Serie, numero).Mensagem);
            }
        }

        [Fact]
        public void ACancellationWhoseFileCannotBeMadeIsNotSent()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                // The manifest was never sent, so it has no SMP number for the cancellation file.
                RetornoWSDrateVio cancelamento = new Apisul(c).CancelarViagem(TipoDocumento.DUV, Grupo, 1, 1, 1, 0, Serie, Manifesto(c, 1, Apisul));

                Assert.Contains("Número da SMP da gerenciadora de risco não encontrado", cancelamento.Mensagem);
            }
        }

        [Fact]
        public void TheTrackerAndTheVehicleOfATripAreRegisteredAtApisul()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Apisul apisul = new Apisul(c);
                int numero = Manifesto(c, 1, Apisul);
                // The DUV carries only the group, company, branch, unit, series and number of the
                // manifest.
                DUV duv = new DUV { Grupo = Grupo, Empresa = 1, Filial = 1, Unidade = 1, Serie = Serie, NumeroSequencia = numero };
                // The city code is looked up first so it can be checked in both the message and
                // the file.
                int codigo = ApisulConsulta.BuscaCodigoCidadeWS(Login, "BRASIL", "SP", "SAO PAULO");

                // Manufacturer 12 and the manifest number as identifier make a tracker that
                // earlier runs did not register.
                RetornoWSDrateVio tecnologia = apisul.EnviarTecnologia(Login, 12, numero.ToString(), duv).Single();
                RetornoWSDrateVio veiculo = apisul.EnviarVeiculo(Login, Placa, duv).Single();

                Ok(tecnologia);
                Assert.Equal("Rastreador " + numero + " do fabricante 12 cadastrado para o cliente 8001.", tecnologia.Mensagem);
                Assert.Contains("<NU_IDENTIFICADOR>" + numero + "</NU_IDENTIFICADOR>", Arquivo(c, 1, numero, 2));
                Ok(veiculo);
                Assert.Equal("Veículo cadastrado para o cliente 8001 com a cidade de emplacamento SAO PAULO/SP (" + codigo + ").", veiculo.Mensagem);
                Assert.Contains("<CD_CIDADE>" + codigo + "</CD_CIDADE>", Arquivo(c, 1, numero, 3));
            }
        }

        [Fact]
        public void ApisulsLookupsGiveACityItsCodeToTheClientsUserAndLookUpAVehicle()
        {
            // Uses no database, only the login and the lookup service.
            int saoPaulo = ApisulConsulta.BuscaCodigoCidadeWS(Login, "BRASIL", "SP", "SAO PAULO");

            // "BRA" and an accented, mixed-case name resolve to the same code.
            Assert.Equal(saoPaulo, ApisulConsulta.BuscaCodigoCidadeWS(Login, "BRA", "SP", "São Paulo"));
            Assert.NotEqual(saoPaulo, ApisulConsulta.BuscaCodigoCidadeWS(Login, "BRASIL", "RJ", "RIO DE JANEIRO"));
            Assert.Equal("Cidade SAO PAULO não encontrada: UF \"XX\" não é um estado do Brasil.",
                         Assert.Throws<Exception>(() => ApisulConsulta.BuscaCodigoCidadeWS(Login, "BRASIL", "XX", "SAO PAULO")).Message);
            // A wrong password is reported as an exception naming the user and the client.
            Assert.Equal("Senha inválida para o usuário 8080 do cliente 8001.", Assert.Throws<Exception>(() => ApisulConsulta.BuscaCodigoCidadeWS(
                new LoginWS { CodigoCliente = 8001, Usuario = "8080", Senha = "outra" }, "BRASIL", "SP", "SAO PAULO")).Message);
            // The seeded plate, looked up as a Cavalo, returns 1.
            Assert.Equal(1, new ApisulConsulta().BuscarVeiculo(Login, Placa, ClassificacaoVeiculo.Cavalo));
        }
    }
}
