/*
 * Integration tests for the internal tools DimeSC, ImpCodigos and Endereco and for the
 * Conhecimento export to BelreRen. Helpers write temp files (Arquivo, Dime), reset fixed test rows
 * (LimparCodigos, BaseCorreios) and set the company's BelreRen parameters (Tskp). The CT-e tests
 * build their documents with Empresa, Autorizado, LoteCTe and NovoNumero, imported statically from
 * the electronic-document test classes, and then read the results as text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.BelreRen;
using DrateVio.Virtual.Services.Correios;
using DrateVio.Virtual.Services.Interno;
using DrateVio.Virtual.Types.Correios;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.Interno;
using Xunit;
using static DrateVio.Tests.DocumentoEletronicoNFeTests;
using static DrateVio.Tests.DocumentoEletronicoCTeMDFeTests;
using ImpCodigos = DrateVio.Virtual.Services.Interno.ImpCodigos;

namespace DrateVio.Tests
{
    /// <summary>
    /// The internal tools, the postal lookups and the BelreRen export: the DIME file against the SEF/SC validator stand-in
    /// (stubs/SefSc), the code tables' EDI import (layouts 50-52 of 015_interno.sql; fictional countries ZZA and ZZB), the
    /// postal address base (fictional UF ZZ, CEPs 99xxxxxx) and the period's CT-e to the BelreRen stand-in
    /// (stubs/BelreRen). Group 82 is the test company: branch 1 in SP, unit 1, user 82, issuing CT-e as the electronic
    /// documents' tests.
    /// </summary>
    public class InternoTests
    {
        /// <summary>
        /// Group and user of the test company; every row these tests seed belongs to group 82.
        /// </summary>
        private const int Grupo = 82, Usuario = 82;
        private const string UsuarioTskp = "belreren82", SenhaTskp = "senha82";

        /// <summary>Runs each statement (its SQL, then its values).</summary>
        private static void Sql(PelvivioConnection c, params object[][] pComandos)
        {
            // Each array holds its SQL at index 0 and its parameter values after it; a non-string
            // first element makes the cast throw.
            foreach (object[] comando in pComandos)
                c.ExecuteNonQuery((string)comando[0], comando.Skip(1).ToArray());
        }

        /// <summary>A file of the lines given in the temp folder; its path.</summary>
        private static string Arquivo(string pNome, params string[] pLinhas)
        {
            // The GUID in "N" format adds 32 hex digits, so runs never share a file. The
            // importers' messages show this name, which the asserts match with \w+.
            string caminho = Path.Combine(Path.GetTempPath(), pNome + "-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(caminho, pLinhas);
            return caminho;
        }

        /// <summary>A DIME file of a contributor in the period given: its items of quadro 01 and the totals.</summary>
        private static string Dime(string pPeriodo, params string[] pValores)
        {
            // Record 21 is the header with the issuer and the period, and record 22 is the
            // accountant. Each value then becomes a 23 record numbered 001, 002 and so on.
            var linhas = new List<string> { "21\t00\t251040801\t" + Emissor + "\t" + pPeriodo + "\t1\tTransportes Teste Ltda", "22\t00\t52998224725\tContabilista Teste" };
            linhas.AddRange(pValores.Select((v, i) => "23\t01\t" + (i + 1).ToString("000") + "\t" + v));
            // The 98 record carries the item count and their sum parsed in pt-BR; for example,
            // "1500,00" and "250,50" give 1750,50.
            decimal soma = pValores.Sum(v => decimal.Parse(v, System.Globalization.CultureInfo.GetCultureInfo("pt-BR")));
            linhas.Add("98\t00\t" + pValores.Length + "\t" + soma.ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("pt-BR")));
            // Record 99 counts every line including itself: with two values the list holds five
            // lines, so it carries 6.
            linhas.Add("99\t00\t" + (linhas.Count + 1));
            return Arquivo("dime", linhas.ToArray());
        }

        /// <summary>Removes the fictional countries (with their states and cities) and the group's lots still pending.</summary>
        private static void LimparCodigos(PelvivioConnection c)
        {
            // Deletes children before parents (cidade_parametro, cidade, estado, then pais), then
            // moves the group's lots still at situacao 1 to 2.
            Sql(c, new object[] { "DELETE FROM cidade_parametro WHERE pais IN ('ZZA', 'ZZB')" }, new object[] { "DELETE FROM cidade WHERE pais IN ('ZZA', 'ZZB')" },
                   new object[] { "DELETE FROM estado WHERE pais IN ('ZZA', 'ZZB')" }, new object[] { "DELETE FROM pais WHERE codigo IN ('ZZA', 'ZZB')" },
                   new object[] { "UPDATE loteimportacaoedi SET situacao = 2 WHERE grupo = @p0 AND situacao = 1", Grupo });
        }

        private static T Importador<T>(PelvivioConnection c, string pCaminho) where T : class
        {
            // Every importer takes (connection, group, 1, 1, 1, user) and a CaminhoArquivo
            // property, so reflection builds any of them. A type without that property leaves
            // GetProperty with null and throws.
            object importador = Activator.CreateInstance(typeof(T), c, Grupo, 1, 1, 1, Usuario);
            typeof(T).GetProperty("CaminhoArquivo").SetValue(importador, pCaminho);
            return (T)importador;
        }

        /// <summary>
        /// UF ZZ's city Cidade Teste (CEP 99999000) with the district Centro and the Rua das Palmeiras Teste in the stretches
        /// given (CEP, from, to, side; a null CEP: the whole street under 99000000), after removing what an earlier run left.
        /// </summary>
        private static void BaseCorreios(PelvivioConnection c, params object[][] pTrechos)
        {
            // Deletes in dependency order: numbering ranges, then streets, the district and the
            // city. The UF is inserted only if absent.
            Sql(c, new object[] { "DELETE FROM correios.faixanumeracao WHERE logradouro IN (SELECT codigo FROM correios.logradouro WHERE cep LIKE '99%')" },
                   new object[] { "DELETE FROM correios.logradouro WHERE cep LIKE '99%'" }, new object[] { "DELETE FROM correios.bairro WHERE localidade = 990001" },
                   new object[] { "DELETE FROM correios.localidade WHERE uf = 'ZZ'" },
                   new object[] { "INSERT INTO correios.uf (sigla, nome) VALUES ('ZZ', 'Estado de Teste') ON CONFLICT DO NOTHING" },
                   new object[] { "INSERT INTO correios.localidade (codigo, uf, nome, cep, codigoibge) VALUES (990001, 'ZZ', 'Cidade Teste', '99999000', 9999901)" },
                   new object[] { "INSERT INTO correios.bairro (codigo, localidade, nome) VALUES (990001, 990001, 'Centro')" });
            for (int i = 0; i < pTrechos.Length; i++)
            {
                // Stretch i gets street code 990001 + i and the CEP at index 0. A stretch with a
                // side at index 3 is labelled "trecho n" and gets a numbering range; one without a
                // side gets neither.
                Sql(c, new object[] { "INSERT INTO correios.logradouro (codigo, localidade, bairro, tipo, nome, complemento, cep) VALUES (@p0, 990001, 990001, 'Rua', 'das Palmeiras Teste', @p1, @p2)",
                                      990001 + i, pTrechos[i][3] == null ? null : "trecho " + (i + 1), pTrechos[i][0] });
                if (pTrechos[i][3] != null)
                    Sql(c, new object[] { "INSERT INTO correios.faixanumeracao (logradouro, numeroinicial, numerofinal, lado) VALUES (@p0, @p1, @p2, @p3)",
                                          990001 + i, pTrechos[i][1], pTrechos[i][2], pTrechos[i][3] });
            }
        }

        /// <summary>The company's BelreRen parameters (its user, password and environment).</summary>
        private static void Tskp(PelvivioConnection c, string pSenha, string pAmbiente)
        {
            // Creates the configuration row if it is missing, then replaces parametrosdinamicos as
            // a whole with the three BelreRen keys.
            c.ExecuteNonQuery("INSERT INTO empresa_configuracao (grupo, empresa, numeroserialcertificadodigital) VALUES (@p0, 1, '44524154') ON CONFLICT DO NOTHING", Grupo);
            c.ExecuteNonQuery("UPDATE empresa_configuracao SET parametrosdinamicos = hstore(ARRAY['usuariotskp', 'senhatskp', 'ambienteintegracaotskp'], ARRAY[@p1, @p2, @p3])" +
                              " WHERE grupo = @p0 AND empresa = 1", Grupo, UsuarioTskp, pSenha, pAmbiente);
        }

        [Fact]
        public void ADimeFileIsValidatedCleanAndWithItsErrorsByLine()
        {
            // The period is always the previous month, in yyyyMM form.
            string periodo = DateTime.Today.AddMonths(-1).ToString("yyyyMM");

            RetornoWSDrateVio valida = new DimeSC().Validar(Dime(periodo, "1500,00", "250,50"));
            // The second file differs only in writing 250.50 with a dot where pt-BR expects a
            // comma.
            RetornoWSDrateVio invalida = new DimeSC().Validar(Dime(periodo, "1500,00", "250.50"));

            Assert.Equal("Valida", valida.Status);
            Assert.Empty(valida.Mensagens);
            Assert.Equal("Invalida", invalida.Status);
            MensagemRetorno erro = Assert.Single(invalida.Mensagens);
            Assert.Equal("4", erro.Codigo);
            Assert.Equal("Valor inválido: \"250.50\" (dígitos, vírgula e 2 decimais).", erro.Descricao);
        }

        [Fact]
        public void CountriesStatesAndCitiesAreImportedFromTheirEdiFiles()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                LimparCodigos(c);

                // Layouts are positional. For countries, "ZZA09901Terra de Teste" gives code ZZA,
                // BACEN 09901 (stored as 9901) and the description from position 9. States read
                // country, sigla, IBGE code and description; cities read country, UF, a
                // seven-digit IBGE code and name.
                string paises = Importador<ImpCodigos.Pais>(c, Arquivo("paises", "ZZA09901Terra de Teste", "ZZB09902Ilha de Teste")).ImportarEDI();
                string estados = Importador<ImpCodigos.Estado>(c, Arquivo("estados", "ZZAZA91Zona Alta", "ZZAZB92Zona Baixa", "ZZBZC93Costa")).ImportarEDI();
                string cidades = Importador<ImpCodigos.Cidade>(c, Arquivo("cidades", "ZZAZA9100001Vila Primeira", "ZZAZB9200002Vila Segunda")).ImportarEDI();
                // Without CaminhoArquivo the importer returns a message ending in a tab instead of
                // throwing.
                string semArquivo = new ImpCodigos.Cidade(c, Grupo, 1, 1, 1, Usuario).ImportarEDI();

                Assert.Matches(@"^Lote \d+ \(paises-\w+\.txt\): 2 país\(es\) incluído\(s\), 0 alterado\(s\), 0 linha\(s\) recusada\(s\)\.$", paises);
                Assert.Matches(@"^Lote \d+ \(estados-\w+\.txt\): 3 estado\(s\) incluído\(s\), 0 alterado\(s\), 0 linha\(s\) recusada\(s\)\.$", estados);
                Assert.Matches(@"^Lote \d+ \(cidades-\w+\.txt\): 2 cidade\(s\) incluído\(s\), 0 alterado\(s\), 0 linha\(s\) recusada\(s\)\.$", cidades);
                Assert.Equal("Propriedade \"CaminhoArquivo\" não informada.\t", semArquivo);
                Assert.Equal("ZZA/9901/Terra de Teste ZZB/9902/Ilha de Teste", c.ExecuteScalar("SELECT string_agg(codigo || '/' || codigobacen || '/' || descricao, ' ' ORDER BY codigo) FROM pais WHERE codigo IN ('ZZA', 'ZZB')"));
                Assert.Equal("ZZA/ZB/92/Zona Baixa", c.ExecuteScalar("SELECT pais || '/' || sigla || '/' || codigoibge || '/' || descricao FROM estado WHERE pais = 'ZZA' AND sigla = 'ZB'"));
                Assert.Equal("ZA/9100001/Vila Primeira ZB/9200002/Vila Segunda",
                             c.ExecuteScalar("SELECT string_agg(p.uf || '/' || p.codigoibge || '/' || p.nome, ' ' ORDER BY p.uf) FROM cidade_parametro p JOIN cidade USING (pais, uf, nome) WHERE p.pais = 'ZZA'"));
            }
        }

        [Fact]
        public void AnEdiLineIsReadByPositionAndALineOutOfPlaceIsRefused()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                LimparCodigos(c);

                // Line 2's code takes four characters, so its BACEN code starts one late; line 3 ends before the description.
                string paises = Importador<ImpCodigos.Pais>(c, Arquivo("paises", "ZZA  123" + "Terra de Teste".PadRight(60) + "fim", "ZZBX01058Ilha", "ZZB01058")).ImportarEDI();

                // The summary comes first and each refused line follows on its own line.
                string[] linhas = paises.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                Assert.Matches(@"^Lote \d+ \(paises-\w+\.txt\): 1 país\(es\) incluído\(s\), 0 alterado\(s\), 2 linha\(s\) recusada\(s\)\.$", linhas[0]);
                Assert.Equal(new[] { "Linha 2: código BACEN inválido: \"X0105\".", "Linha 3: campo descricao (posição 9, tamanho 60) não informado." }, linhas.Skip(1));
                Assert.Equal("123/Terra de Teste", c.ExecuteScalar("SELECT codigobacen || '/' || descricao FROM pais WHERE codigo = 'ZZA'"));
                // A refused line is dropped whole, so ZZB is not created.
                Assert.Equal(0L, c.ExecuteScalar("SELECT count(*) FROM pais WHERE codigo = 'ZZB'"));
            }
        }

        [Fact]
        public void AnAddressIsFoundByCepByStreetTextAndByItsPartsWithANumber()
        {
            using (PelvivioConnection c = new PelvivioConnection())
                BaseCorreios(c, new object[] { "99000001", 1, 999, "A" }, new object[] { "99000002", 1000, 1998, "P" });
            Endereco endereco = new Endereco();

            // A CEP with a hyphen is found, along with the full street record.
            RetornoEndereco porCep = endereco.Procurar("99000-001").Single();
            List<RetornoEndereco> porTexto = endereco.Procurar("palmeiras teste centro zz");
            // A partial district ("cent") and number 1500, which is even and in 1000–1998, select
            // only the P stretch.
            RetornoEndereco porPartes = endereco.Procurar("ZZ", "Cidade Teste", "cent", "Palmeiras", 1500).Single();
            // The message quotes the CEP as it was given, punctuation included.
            RetornoEndereco desconhecido = endereco.BuscarPorCEP("99.888-777");
            // The city's own CEP returns the city with no street.
            RetornoEndereco cidade = endereco.BuscarPorCEP("99999-000");

            Assert.Equal(StatusPesquisa.Encontrado, porCep.Status);
            Assert.Equal("ZZ/Cidade Teste/9999901/Centro/Rua/das Palmeiras Teste/trecho 1",
                         string.Join("/", porCep.UF, porCep.Cidade, porCep.CodigoIBGE, porCep.Bairro, porCep.TipoLogradouro, porCep.Logradouro, porCep.Complemento));
            Assert.Equal(new[] { "99000001", "99000002" }, porTexto.Select(e => e.CEP));
            Assert.Equal("99000002", porPartes.CEP);
            Assert.Equal(StatusPesquisa.NaoEncontrado, desconhecido.Status);
            Assert.Equal("Nenhum endereço encontrado para CEP 99.888-777.", desconhecido.Mensagem);
            Assert.Equal("Cidade Teste", cidade.Cidade);
            Assert.Null(cidade.Logradouro);
        }

        [Theory]
        [InlineData(999, "99000001")]
        [InlineData(1000, "99000002 99000004")]
        [InlineData(1001, "99000003 99000004")]
        [InlineData(1999, "99000003 99000004")]
        [InlineData(2000, "99000004")]
        public void TheNumberPicksTheStretchWhoseRangeAndSideHoldIt(int pNumero, string pCeps)
        {
            using (PelvivioConnection c = new PelvivioConnection())
                BaseCorreios(c, new object[] { "99000001", 1, 999, "A" }, new object[] { "99000002", 1000, 1998, "P" }, new object[] { "99000003", 1001, 1999, "I" },
                                new object[] { "99000004", 1000, null, "A" });

            List<RetornoEndereco> enderecos = new Endereco().Procurar("Rua das Palmeiras Teste, " + pNumero);

            Assert.Equal(pCeps, string.Join(" ", enderecos.Select(e => e.CEP)));
        }

        [Fact]
        public void APeriodOfTwoCTeIsSentToBelreRenAndRefusedWithAWrongPassword()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Sql(c, new object[] { "DELETE FROM conhecimento_notafiscal WHERE grupo = @p0", Grupo }, new object[] { "DELETE FROM conhecimento WHERE grupo = @p0", Grupo });
                Empresa(c, Grupo, 6);
                // The CT-e access key carries the document number in positions 26 to 34.
                int[] numeros = new[] { Autorizado(c, Grupo), Autorizado(c, Grupo) }.Select(chave => Convert.ToInt32(chave.Substring(25, 9))).ToArray();
                // Gives each CT-e fixed totals and one invoice, so both have what the send needs.
                foreach (int numero in numeros)
                    Sql(c, new object[] { "UPDATE conhecimento SET valortotalprestacao = 850.00, valoricms = 102.00 WHERE grupo = @p0 AND numero = @p1", Grupo, numero },
                           new object[] { "INSERT INTO conhecimento_notafiscal (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, sequencia, numeronotafiscal, serienotafiscal," +
                                          " dtemissaonotafiscal, valortotal, especiemercadoria, unidademedidamercadoria, quantidademercadoriaembarque) VALUES (@p0, 1, 1, 1, 1, 1, @p1, 1, @p2, '1', now(), 1500.00, 'Caixas', 2, 120)",
                                          Grupo, numero, NovoNumero() });
                Tskp(c, SenhaTskp, "2");

                string enviado = new Conhecimento(c, Grupo, 1).EnviarPeriodo(Grupo, 1, 0, 0, DateTime.Today, DateTime.Today, "", FiltroCnpj.Todos, 0);
                // Only the password changes, so the second run differs solely in the
                // authentication BelreRen rejects.
                Tskp(c, "errada", "2");
                string recusado = new Conhecimento(c, Grupo, 1).EnviarPeriodo(Grupo, 1, 0, 0, DateTime.Today, DateTime.Today, "", FiltroCnpj.Todos, 0);

                // One success line per CT-e, a blank line, then the totals line.
                Assert.Equal(string.Join(Environment.NewLine, numeros.Select(n => "Conhecimento " + n + " Enviado com Sucesso!")) + Environment.NewLine + Environment.NewLine +
                             "0 Conhecimento(s) gerado(s) com Erro(s). 2 Conhecimento(s) transmitido(s) com Sucesso." + Environment.NewLine, enviado);
                foreach (int numero in numeros)
                    Assert.Contains("Nao foi possivel transmitir o conhecimento " + numero + ": ", recusado);
                // Mono words the 401 without its status: "The request failed with HTTP status {0}: {1}."
                Assert.Contains("The request failed with HTTP status", recusado);
                Assert.EndsWith("2 Conhecimento(s) gerado(s) com Erro(s). 0 Conhecimento(s) transmitido(s) com Sucesso." + Environment.NewLine, recusado);
            }
        }

        [Fact]
        public void ACTeNotAuthorisedIsLoggedInTheStoredLotThatTheAnswerNames()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Sql(c, new object[] { "DELETE FROM conhecimento_notafiscal WHERE grupo = @p0", Grupo }, new object[] { "DELETE FROM conhecimento WHERE grupo = @p0", Grupo });
                Empresa(c, Grupo, 6);
                // This CT-e gets no invoice rows, which the logged reason "O conhecimento não
                // possui notas fiscais." expects.
                int numero = LoteCTe(c, Grupo, NovoNumero(), 1, "11222333000181")[0];
                Tskp(c, SenhaTskp, "2");

                string resposta = new Conhecimento(c, Grupo, 1).EnviarPeriodo(Grupo, 1, 0, 0, DateTime.Today, DateTime.Today, "", FiltroCnpj.Todos, 0);

                // The response names the export lot; its number is read from the text and used to
                // load that lot's log lines in order.
                long lote = long.Parse(System.Text.RegularExpressions.Regex.Match(resposta, "conhecimento " + numero + "\\. Consulte o Lote (\\d+) ").Groups[1].Value);
                Assert.Equal("CT-e não autorizado pela SEFAZ.|O conhecimento não possui notas fiscais.",
                             c.ExecuteScalar("SELECT string_agg(l.descricao, '|' ORDER BY l.sequencialog) FROM loteexportacaoedi e JOIN loteexportacaoedi_log l" +
                                             " ON l.grupo = e.grupo AND l.empresa = e.empresa AND l.sequencia = e.sequencia WHERE e.grupo = @p0 AND e.empresa = 1 AND e.sequencia = @p1", Grupo, lote));
            }
        }

        [Theory]
        [InlineData("1", "producao")]
        [InlineData("2", "homologacao")]
        [InlineData("Desenvolvimento", "desenvolvimento")]
        public void TheCompanysEnvironmentChoosesTheBelreRenAddress(string pAmbiente, string pEndereco)
        {
            using (PelvivioConnection c = new PelvivioConnection())
            {
                Tskp(c, SenhaTskp, pAmbiente);

                // Building a Conhecimento alone fills the static Configuracao from the company's
                // parameters; it is static, so later tests see what the last constructor set.
                new Conhecimento(c, Grupo, 1);

                // The environment values "1", "2" and "Desenvolvimento" select producao,
                // homologacao and desenvolvimento in the address's query string.
                Assert.Equal("http://127.0.0.1:8080/BelreRen/MI_OB_VendorSystems_VendorTruck.asmx?ambiente=" + pEndereco, Configuracao.UrlWS);
                Assert.Equal(UsuarioTskp, Configuracao.UsuarioWS);
            }
        }
    }
}
