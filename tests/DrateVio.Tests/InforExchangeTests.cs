/*
 * Runs the jobs that move data between this system's database and the WMS integration database.
 * Storers, products and receipts queued in integracaoinfor go out to the CHP* tables, and shipped
 * orders and stock balances come back in. Each test opens both connections and calls Limpa to
 * clear group 81 and warehouse WH81. It then seeds rows through the small helpers, runs one job,
 * and checks the RetornoIntegracaoInfor counts, the queue's situacao and the rows on both sides.
 * InforExchangeSemEntrada runs one job in a separate AppDomain whose configuration lacks the WMS
 * connection entry.
 */
using System;
using System.IO;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.InforExchange;
using DrateVio.Virtual.Types.InforExchange;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>
    /// Runs the warehouse job of the Infor WMS integration in an AppDomain whose config has no "inforexchange" entry.
    /// </summary>
    public class InforExchangeSemEntrada : MarshalByRefObject
    {
        /// <summary>
        /// Runs in the other AppDomain through remoting, and only the returned string crosses back:
        /// null when the job ran, the exception message when it threw.
        /// </summary>
        public string Sincronizar()
        {
            try
            {
                // The connection and the job are created inside that domain, so they read its
                // reduced configuration.
                new Cadastro(new PelvivioConnection(), 81, 1).Sincronizar(1);
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }

    /// <summary>
    /// The warehouse jobs (Services.InforExchange) between this system's database and the WMS integration database
    /// (the "inforexchange" entry: the CHP* tables). Group 81: unit 81/1/1/1 is the warehouse WH81; each test first
    /// clears what the group and that warehouse left, and marks imported what else waits in CHPORDERS/CHPLOTXLOCXID.
    /// </summary>
    public class InforExchangeTests
    {
        /// <summary>
        /// The group of every local row these tests write or clear.
        /// </summary>
        private const int Grupo = 81;

        /// <summary>
        /// Connection to the WMS integration database from the "inforexchange" configuration entry;
        /// the second argument is passed as given.
        /// </summary>
        private static PelvivioConnection Infor()
        {
            return PelvivioConnectionBase.LoadFromConfig("inforexchange", "Log");
        }

        /// <summary>
        /// Both databases keep the rows of earlier runs. This deletes group 81's local rows and the
        /// parties coded 8199..., then upserts unit 1 with warehouse WH81 so that jobs can map WH81
        /// to it.
        /// </summary>
        private static void Limpa(PelvivioConnection c, PelvivioConnection i)
        {
            foreach (string tabela in new[] { "integracaoinfor", "produto", "wms_conferencia", "wms_conferencia_item", "wms_saida", "wms_saida_item", "wms_saldoestoque" })
                c.ExecuteNonQuery("DELETE FROM " + tabela + " WHERE grupo = @p0", Grupo);
            c.ExecuteNonQuery("DELETE FROM cadastro WHERE codigo LIKE '8199%'");
            c.ExecuteNonQuery("INSERT INTO unidade (grupo, empresa, filial, codigo, descricao, whseidinfor) VALUES (@p0, 1, 1, 1, 'Armazém 81', 'WH81')" +
                              " ON CONFLICT (grupo, empresa, filial, codigo) DO UPDATE SET whseidinfor = 'WH81'", Grupo);
            // Deletes the WMS rows of those storers, of WH81 and of the P81 orders. It then sets
            // every other waiting order and stock row (flag '0') to '1', because the order and
            // stock jobs read every waiting row, not only this group's.
            i.ExecuteNonQuery("DELETE FROM chpstorer WHERE ststorer LIKE '8199%'; DELETE FROM chpsku WHERE skstorer LIKE '8199%';" +
                              " DELETE FROM chpreceipt WHERE rcwhseid = 'WH81'; DELETE FROM chpreceiptdetail WHERE rdwhseid = 'WH81';" +
                              " DELETE FROM chporders WHERE ohorder LIKE 'P81%'; DELETE FROM chporderdetail WHERE odorder LIKE 'P81%';" +
                              " DELETE FROM chplotxlocxid WHERE ltwhseid = 'WH81';" +
                              " UPDATE chporders SET ohflag = '1' WHERE ohflag = '0'; UPDATE chplotxlocxid SET ltflag = '1' WHERE ltflag = '0'");
        }

        /// <summary>Queues a record for the WMS (tipo 1 storer, 2 product, 3 receipt of unit 1/1) and gives its id.</summary>
        private static long Fila(PelvivioConnection c, TipoIntegracaoInfor tipo, string chave, string flag = "0")
        {
            // tipostorer is always '1', the sttype the storer test reads back. flag defaults to
            // '0' for a new record. The tests pass '2' for a change and '3' for a removal, and the
            // storer test finds those same flags in stflag.
            return (long)c.ExecuteScalar("INSERT INTO integracaoinfor (grupo, empresa, filial, unidade, tipo, chave, tipostorer, flag) VALUES (@p0, 1, 1, 1, @p1, @p2, '1', @p3) RETURNING id",
                                         Grupo, (int)tipo, chave, flag);
        }

        private static void Cliente(PelvivioConnection c, string codigo, string razaoSocial)
        {
            // Inserts a party with a fixed address and phone; the storer test expects the area
            // code and number joined in stphone1.
            c.ExecuteNonQuery("INSERT INTO cadastro (codigo, razaosocial, endereco, numero, bairro, cidade, uf, cep, pais, dddfone, fonesemddd, email)" +
                              " VALUES (@p0, @p1, 'Rua das Docas', 81, 'Porto', 'Santos', 'SP', 11010000, 'BRASIL', '13', '32198100', 'wms@exemplo.com.br')", codigo, razaoSocial);
        }

        private static void Produto(PelvivioConnection c, string codigo, string descricao)
        {
            // Every product belongs to WMS client 81990000000001, so all SKUs land under that
            // storer, with pack key CX and the fixed weights and price the product test reads
            // back.
            c.ExecuteNonQuery("INSERT INTO produto (grupo, empresa, codigo, descricao, cnpjcpfcodigoclientewms, unidademedida, pesobruto, pesoliquido, valorvenda)" +
                              " VALUES (@p0, 1, @p1, @p2, '81990000000001', 'CX', 12.5, 12, 99.9)", Grupo, codigo, descricao);
        }

        private static short Situacao(PelvivioConnection c, long id)
        {
            // Returns situacao as short. The tests expect 1 while a record waits, 3 once a storer
            // or product is integrated, and 2 once a receipt is sent.
            return (short)c.ExecuteScalar("SELECT situacao FROM integracaoinfor WHERE id = @p0", id);
        }

        [Fact]
        public void StorersAreWrittenChangedAndRemovedAtTheWmsAndTheirRecordsMarkedIntegrated()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            using (PelvivioConnection i = Infor())
            {
                Limpa(c, i);
                Cliente(c, "81990000000001", "Logística Oitenta e Um Ltda");
                Cliente(c, "81990000000002", "Fornecedor Oitenta e Um SA");
                // Two new records, queued with the default flag '0'.
                long[] novos = { Fila(c, TipoIntegracaoInfor.Ajuste, "81990000000001"), Fila(c, TipoIntegracaoInfor.Ajuste, "81990000000002") };

                RetornoIntegracaoInfor envio = new Cadastro(c, Grupo, 1).Sincronizar(10);
                c.ExecuteNonQuery("UPDATE cadastro SET razaosocial = 'Logística 81 Ltda' WHERE codigo = '81990000000001'");
                // Queued after the first run: a change ('2') of the renamed storer and a removal
                // ('3') of the other one.
                long alterado = Fila(c, TipoIntegracaoInfor.Ajuste, "81990000000001", "2"), removido = Fila(c, TipoIntegracaoInfor.Ajuste, "81990000000002", "3");
                RetornoIntegracaoInfor mudancas = new Cadastro(c, Grupo, 1).Sincronizar(10);

                Assert.Equal(TipoIntegracaoInfor.Ajuste, envio.Operacao);
                // Each run integrates two records and fails none.
                Assert.Equal(new[] { 2, 0, 2, 0 }, new[] { envio.QtdIntegrados, envio.QtdNaoIntegrados, mudancas.QtdIntegrados, mudancas.QtdNaoIntegrados });
                Assert.All(novos.Concat(new[] { alterado, removido }), id => Assert.Equal(3, Situacao(c, id)));
                // The renamed storer carries the new name, the joined phone, type 1 and flag 2.
                // The removed storer stays in chpstorer with flag '3' instead of being deleted.
                Assert.Equal("Logística 81 Ltda|Rua das Docas, 81|Santos|SP|11010000|1332198100|1|2",
                             i.ExecuteScalar("SELECT concat_ws('|', stcompany, staddress1, stcity, ststate, stzip, stphone1, sttype, stflag) FROM chpstorer WHERE ststorer = '81990000000001' AND stwhseid = 'WH81'"));
                Assert.Equal("3", i.ExecuteScalar("SELECT stflag FROM chpstorer WHERE ststorer = '81990000000002' AND stwhseid = 'WH81'"));
            }
        }

        [Fact]
        public void AStorerRunSendsAtMostTheLimitAndLeavesTheRestWaitingInOrder()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            using (PelvivioConnection i = Infor())
            {
                Limpa(c, i);
                // Queues three clients in the order ...1, ...2, ...3, so their queue ids follow
                // that order.
                long[] fila = Enumerable.Range(1, 3).Select(n => { Cliente(c, "8199000000000" + n, "Cliente " + n); return Fila(c, TipoIntegracaoInfor.Ajuste, "8199000000000" + n); }).ToArray();

                // With limit 2 the two oldest records go and the third stays waiting (1); the next
                // run sends it.
                RetornoIntegracaoInfor primeira = new Cadastro(c, Grupo, 1).Sincronizar(2);

                Assert.Equal(2, primeira.QtdIntegrados);
                Assert.Equal(new short[] { 3, 3, 1 }, fila.Select(id => Situacao(c, id)).ToArray());
                Assert.Equal(2L, i.ExecuteScalar("SELECT count(*) FROM chpstorer WHERE ststorer LIKE '8199%'"));
                Assert.Equal(1, new Cadastro(c, Grupo, 1).Sincronizar(2).QtdIntegrados);
                Assert.Equal(3, Situacao(c, fila[2]));
            }
        }

        [Fact]
        public void ProductsAreWrittenAsSkusOfTheirOwner()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            using (PelvivioConnection i = Infor())
            {
                Limpa(c, i);
                Produto(c, "SKU81-1", "Caixa de parafusos");
                Produto(c, "SKU81-2", "Caixa de porcas");
                long[] fila = { Fila(c, TipoIntegracaoInfor.Produto, "SKU81-1"), Fila(c, TipoIntegracaoInfor.Produto, "SKU81-2") };

                // No clients are seeded here; the SKUs go under the owner code alone.
                RetornoIntegracaoInfor retorno = new Produto(c, Grupo, 1).Sincronizar(10);

                Assert.Equal(TipoIntegracaoInfor.Produto, retorno.Operacao);
                Assert.Equal(2, retorno.QtdIntegrados);
                Assert.All(fila, id => Assert.Equal(3, Situacao(c, id)));
                // Both SKUs get skflag 0, and the decimals come back in the database's own text
                // form.
                Assert.Equal("SKU81-1|Caixa de parafusos|CX|12.5|12|99.9|0;SKU81-2|Caixa de porcas|CX|12.5|12|99.9|0",
                             i.ExecuteScalar("SELECT string_agg(concat_ws('|', sksku, skdescr, skpackkey, skstdgrosswgt, skstdnetwgt, skprice, skflag), ';' ORDER BY sksku)" +
                                             " FROM chpsku WHERE skstorer = '81990000000001'"));
            }
        }

        [Fact]
        public void ASkuTheWmsDatabaseRefusesIsRolledBackAloneAndReported()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            using (PelvivioConnection i = Infor())
            {
                Limpa(c, i);
                Produto(c, "SKU81-1", "Caixa de parafusos");
                // A 61-character description, one more than the varchar(60) column of chpsku
                // accepts, so the WMS database refuses this SKU.
                Produto(c, "SKU81-2", new string('X', 61));
                Produto(c, "SKU81-3", "Caixa de arruelas");
                long[] fila = { Fila(c, TipoIntegracaoInfor.Produto, "SKU81-1"), Fila(c, TipoIntegracaoInfor.Produto, "SKU81-2"), Fila(c, TipoIntegracaoInfor.Produto, "SKU81-3") };

                RetornoIntegracaoInfor retorno = new Produto(c, Grupo, 1).Sincronizar(10);

                // Only the refused SKU is rolled back: one error message, its record left waiting,
                // and the two others integrated and present in chpsku.
                Assert.Equal(new[] { 2, 1 }, new[] { retorno.QtdIntegrados, retorno.QtdNaoIntegrados });
                Assert.StartsWith("Erro ao gravar os Produtos no banco de integração: ", Assert.Single(retorno.MsgErros));
                Assert.Contains("character varying(60)", retorno.MsgErros[0]);
                Assert.Equal(new short[] { 3, 1, 3 }, fila.Select(id => Situacao(c, id)).ToArray());
                Assert.Equal("SKU81-1,SKU81-3", i.ExecuteScalar("SELECT string_agg(sksku, ',' ORDER BY sksku) FROM chpsku WHERE skstorer = '81990000000001'"));
            }
        }

        /// <summary>A receipt of unit 81/1/1/1 checked at <paramref name="data"/> with its lines (product, quantity), queued; gives its number.</summary>
        private static int Recebimento(PelvivioConnection c, DateTime data, params object[] linhas)
        {
            // The unit's next receipt number, taken from fnc_sequence.
            int numero = Convert.ToInt32(c.ExecuteScalar("SELECT fnc_sequence('wms_conferencia', @p0, 1, 1, 1, NULL, NULL)", Grupo));
            c.ExecuteNonQuery("INSERT INTO wms_conferencia (grupo, empresa, filial, unidade, numeroconferencia, cnpjcpfcodigoclientewms, numeronotafiscal, dtconferencia)" +
                              " VALUES (@p0, 1, 1, 1, @p1, '81990000000001', @p2, @p3)", Grupo, numero, "NF" + numero, data);
            for (int n = 0; n < linhas.Length; n += 2)
                c.ExecuteNonQuery("INSERT INTO wms_conferencia_item (grupo, empresa, filial, unidade, numeroconferencia, sequencia, produto, quantidade, unidademedida, lote)" +
                                  " VALUES (@p0, 1, 1, 1, @p1, @p2, @p3, @p4, 'CX', 'L81')", Grupo, numero, n / 2 + 1, linhas[n], Convert.ToDecimal(linhas[n + 1]));
            // Queued with the receipt number as its key and the default flag '0'.
            Fila(c, TipoIntegracaoInfor.Recebimento, numero.ToString());
            return numero;
        }

        [Fact]
        public void TheReceiptsOfThePeriodGoWithTheirLinesAndAReceiptSentAgainIsUpdated()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            using (PelvivioConnection i = Infor())
            {
                Limpa(c, i);
                DateTime hoje = DateTime.Today;
                // Checked today at 9:00, yesterday and ten days ago; only the first two fall in
                // the period sent below.
                int primeiro = Recebimento(c, hoje.AddHours(9), "SKU81-1", 10, "SKU81-2", 5);
                int segundo = Recebimento(c, hoje.AddDays(-1), "SKU81-1", 7);
                int foraDoPeriodo = Recebimento(c, hoje.AddDays(-10), "SKU81-3", 1);

                // QtdIntegrados counts lines: the first receipt's two lines plus the second
                // receipt's one make 3.
                RetornoIntegracaoInfor envio = new Recebimento(c, Grupo, 1, 1, 1).Enviar(hoje.AddDays(-2), hoje);
                c.ExecuteNonQuery("UPDATE wms_conferencia_item SET quantidade = 12 WHERE grupo = @p0 AND numeroconferencia = @p1 AND sequencia = 1", Grupo, primeiro);
                Fila(c, TipoIntegracaoInfor.Recebimento, primeiro.ToString(), "2");
                // The period is today only, so only the first receipt goes, with its 2 lines.
                RetornoIntegracaoInfor reenvio = new Recebimento(c, Grupo, 1, 1, 1).Enviar(hoje, hoje);

                Assert.Equal(TipoIntegracaoInfor.Recebimento, envio.Operacao);
                Assert.Equal(new[] { 3, 0, 2 }, new[] { envio.QtdIntegrados, envio.QtdNaoIntegrados, reenvio.QtdIntegrados });
                // Takes min over each key's records: the sent receipts reach 2, and the one
                // outside the period stays 1.
                Assert.Equal(new short[] { 2, 2, 1 }, new[] { primeiro, segundo, foraDoPeriodo }.Select(n => (short)c.ExecuteScalar(
                    "SELECT min(situacao) FROM integracaoinfor WHERE grupo = @p0 AND chave = @p1", Grupo, n.ToString())).ToArray());
                // The WMS receipt key is the number left-padded with zeros to 10 characters.
                string recebido = primeiro.ToString().PadLeft(10, '0');
                // An open quantity of 17 is the updated 12 plus 5. The header carries the invoice
                // as its external receipt, and flag 2.
                Assert.Equal("NF" + primeiro + "|81990000000001|17|2", i.ExecuteScalar("SELECT concat_ws('|', rcexternreceipt, rcstorer, rcopenqty, rcflag) FROM chpreceipt WHERE rcreceipt = @p0", recebido));
                Assert.Equal("00001|SKU81-1|12|CX|L81|2;00002|SKU81-2|5|CX|L81|2", i.ExecuteScalar(
                    "SELECT string_agg(concat_ws('|', rdreceiptlineno, rdsku, rdqtyexpected, uom, lottable01, rdflag), ';' ORDER BY rdreceiptlineno) FROM chpreceiptdetail WHERE rdreceipt = @p0", recebido));
                // The second receipt, sent once, keeps its line at flag '0' in WH81.
                Assert.Equal(1L, i.ExecuteScalar("SELECT count(*) FROM chpreceiptdetail WHERE rdreceipt = @p0 AND rdflag = '0' AND rdwhseid = 'WH81'", segundo.ToString().PadLeft(10, '0')));
            }
        }

        [Fact]
        public void AReceiptTheWmsDatabaseRefusesAtCommitStaysWaitingToBeSentAgain()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            using (PelvivioConnection i = Infor())
            {
                Limpa(c, i);
                int numero = Recebimento(c, DateTime.Today, "SKU81-1", 10);
                // A deferred constraint trigger fails only at commit, after every insert into
                // chpreceipt has succeeded, so the job has to keep the receipt waiting when the
                // commit itself is refused.
                i.ExecuteNonQuery("CREATE OR REPLACE FUNCTION recusa_recebimento() RETURNS trigger LANGUAGE plpgsql AS $$ BEGIN RAISE EXCEPTION 'recebimento recusado'; END $$;" +
                                  " CREATE CONSTRAINT TRIGGER recusa_recebimento AFTER INSERT ON chpreceipt DEFERRABLE INITIALLY DEFERRED FOR EACH ROW EXECUTE FUNCTION recusa_recebimento()");
                RetornoIntegracaoInfor envio;
                try
                {
                    envio = new Recebimento(c, Grupo, 1, 1, 1).Enviar(DateTime.Today, DateTime.Today);
                }
                finally
                {
                    // Dropped in finally so the trigger never reaches the retry below or any other
                    // test.
                    i.ExecuteNonQuery("DROP TRIGGER recusa_recebimento ON chpreceipt");
                }

                // Nothing is integrated and the record stays 1. Once the trigger is gone, the
                // retry integrates it.
                Assert.Equal(new[] { 0, 1 }, new[] { envio.QtdIntegrados, envio.QtdNaoIntegrados });
                Assert.Equal((short)1, c.ExecuteScalar("SELECT situacao FROM integracaoinfor WHERE grupo = @p0 AND chave = @p1", Grupo, numero.ToString()));
                Assert.Equal(1, new Recebimento(c, Grupo, 1, 1, 1).Enviar(DateTime.Today, DateTime.Today).QtdIntegrados);
            }
        }

        /// <summary>An order the WMS shipped from <paramref name="armazem"/>, with its lines (SKU, quantity shipped).</summary>
        private static void Pedido(PelvivioConnection i, string pedido, string armazem, string flag, params object[] linhas)
        {
            // Header of an order shipped from the given warehouse, with status '95' and the PC-
            // external key. Without linhas, the order has no details.
            i.ExecuteNonQuery("INSERT INTO chporders (ohwhseid, ohorder, ohexternorderkey, ohstorer, ohconsignee, ohactualshipdate, ohstatus, ohflag)" +
                              " VALUES (@p0, @p1, @p2, '81990000000001', '81990000000009', '2026-05-04 15:30:00', '95', @p3)", armazem, pedido, "PC-" + pedido, flag);
            // Lines are numbered from 00001, padded to five digits, from pairs of SKU and shipped
            // quantity.
            for (int n = 0; n < linhas.Length; n += 2)
                i.ExecuteNonQuery("INSERT INTO chporderdetail (odwhseid, odorder, odorderlineno, odstorer, odsku, odshippedqty, oduom, odlot) VALUES (@p0, @p1, @p2, '81990000000001', @p3, @p4, 'CX', 'L81')",
                                  armazem, pedido, (n / 2 + 1).ToString().PadLeft(5, '0'), linhas[n], Convert.ToDecimal(linhas[n + 1]));
        }

        private static string Saida(PelvivioConnection c, PelvivioConnection i, string pedido)
        {
            // The billing code the job writes on the order once it is imported (flag '1' and an
            // import date). The local dispatch is found by it, as its number.
            object codigo = i.ExecuteScalar("SELECT ohcodigofaturamento FROM chporders WHERE ohorder = @p0 AND ohflag = '1' AND ohdtimportacao IS NOT NULL", pedido);
            // Joins the dispatch with its items and returns the client order, the ship time and
            // product:quantity pairs in item order.
            return (string)c.ExecuteScalar("SELECT s.pedidocliente || '|' || s.dtsaida || '|' || string_agg(t.produto || ':' || t.quantidade, ',' ORDER BY t.sequencia)" +
                                           " FROM wms_saida s JOIN wms_saida_item t USING (grupo, empresa, filial, unidade, numero)" +
                                           " WHERE s.grupo = @p0 AND s.numero = @p1 AND s.pedidowms = @p2 GROUP BY s.pedidocliente, s.dtsaida", Grupo, codigo, pedido);
        }

        [Fact]
        public void TheShippedOrdersBecomeDispatchesOfTheirWarehousesUnitAndGetTheirBillingCode()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            using (PelvivioConnection i = Infor())
            {
                Limpa(c, i);
                Pedido(i, "P81001", "WH81", "0", "SKU81-1", 10, "SKU81-2", 4);
                Pedido(i, "P81002", "WH81", "0", "SKU81-1", 3);

                // Saida takes no group: the orders' warehouse WH81 leads to unit 81/1/1/1, the
                // unit Limpa gives whseidinfor WH81.
                RetornoIntegracaoInfor retorno = new Saida(c).GerarSaidas();

                Assert.Equal(TipoIntegracaoInfor.Saida, retorno.Operacao);
                Assert.Equal(new[] { 2, 0 }, new[] { retorno.QtdIntegrados, retorno.QtdNaoIntegrados });
                Assert.Equal("PC-P81001|2026-05-04 15:30:00|SKU81-1:10,SKU81-2:4", Saida(c, i, "P81001"));
                Assert.Equal("PC-P81002|2026-05-04 15:30:00|SKU81-1:3", Saida(c, i, "P81002"));
                // No detail line of the imported orders is left with flag '0'.
                Assert.Equal(0L, i.ExecuteScalar("SELECT count(*) FROM chporderdetail WHERE odorder LIKE 'P81%' AND odflag = '0'"));
            }
        }

        [Fact]
        public void OnlyWaitingOrdersWithLinesOfAKnownWarehouseBecomeDispatchesTheOthersAreConfirmedWithoutOne()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            using (PelvivioConnection i = Infor())
            {
                Limpa(c, i);
                Pedido(i, "P81011", "WH81", "0", "SKU81-1", 2);
                // P81012 is already imported ('1'), P81013 has no lines, and P81014 comes from a
                // warehouse that no unit names.
                Pedido(i, "P81012", "WH81", "1", "SKU81-1", 5);
                Pedido(i, "P81013", "WH81", "0");
                Pedido(i, "P81014", "WH99", "0", "SKU81-1", 1);

                RetornoIntegracaoInfor retorno = new Saida(c).GerarSaidas();

                // 3 counts the three waiting orders, although only P81011 becomes a dispatch.
                Assert.Equal(3, retorno.QtdIntegrados);
                Assert.Equal("P81011", c.ExecuteScalar("SELECT string_agg(pedidowms, ',') FROM wms_saida WHERE grupo = @p0", Grupo));
                // The two waiting orders without a dispatch get billing code 0; the order already
                // imported gets none.
                Assert.Equal("P81012:|P81013:0|P81014:0", i.ExecuteScalar("SELECT string_agg(ohorder || ':' || coalesce(ohcodigofaturamento::text, ''), '|' ORDER BY ohorder)" +
                                                                         " FROM chporders WHERE ohorder IN ('P81012', 'P81013', 'P81014')"));
            }
        }

        [Fact]
        public void TheWmsStockBalancesAreWrittenToTheirWarehousesUnitAndMarkedImported()
        {
            using (PelvivioConnection c = new PelvivioConnection())
            using (PelvivioConnection i = Infor())
            {
                Limpa(c, i);
                // Two balances of WH81; the second has an empty pallet id and a fractional
                // quantity.
                i.ExecuteNonQuery("INSERT INTO chplotxlocxid (ltwhseid, ltstorer, ltsku, ltlot, ltloc, ltid, ltqty, ltqtyallocated, ltqtypicked) VALUES" +
                                  " ('WH81', '81990000000001', 'SKU81-1', 'L81', 'A-01-01', 'PLT8101', 40, 5, 2), ('WH81', '81990000000001', 'SKU81-2', 'L81', 'A-01-02', '', 7.5, 0, 0)");
                // An older local balance of the same location, pallet and product. Only the WMS
                // quantities are left after the job.
                c.ExecuteNonQuery("INSERT INTO wms_saldoestoque (grupo, empresa, filial, unidade, lote, localizacao, idpallet, produto, quantidade) VALUES (@p0, 1, 1, 1, 'L81', 'A-01-01', 'PLT8101', 'SKU81-1', 1)", Grupo);

                RetornoIntegracaoInfor retorno = new SaldoEstoque(c).Sincronizar();

                Assert.Equal(TipoIntegracaoInfor.SaldoEstoque, retorno.Operacao);
                Assert.Equal(new[] { 2, 0 }, new[] { retorno.QtdIntegrados, retorno.QtdNaoIntegrados });
                Assert.Equal("A-01-01|PLT8101|SKU81-1|40|5|2;A-01-02||SKU81-2|7.5|0|0", c.ExecuteScalar(
                    "SELECT string_agg(concat_ws('|', localizacao, idpallet, produto, quantidade, quantidadealocada, quantidadeseparada), ';' ORDER BY localizacao) FROM wms_saldoestoque WHERE grupo = @p0", Grupo));
                // Every WH81 row ends flagged '1' with an import date.
                Assert.Equal(0L, i.ExecuteScalar("SELECT count(*) FROM chplotxlocxid WHERE ltwhseid = 'WH81' AND (ltflag <> '1' OR ltdtimportacao IS NULL)"));
            }
        }

        [Fact]
        public void WithoutTheInforexchangeEntryAJobFailsWithTheCodesMessage()
        {
            string config = Path.Combine(Path.GetTempPath(), "inforexchange-sem-entrada.config");
            // Copies the running configuration file to a temporary one, dropping each line that
            // contains the inforexchange entry's name; this works only while the entry sits on one
            // line.
            File.WriteAllLines(config, File.ReadAllLines(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Where(l => !l.Contains("name=\"inforexchange\"")));
            AppDomainSetup setup = AppDomain.CurrentDomain.SetupInformation;
            // The new domain reuses the current setup but reads the reduced file, so the job's
            // connection lookup inside it misses the entry.
            setup.ConfigurationFile = config;
            AppDomain dominio = AppDomain.CreateDomain("seminforexchange", null, setup);
            try
            {
                // The instance lives in the new domain; the call returns the message thrown there.
                var job = (InforExchangeSemEntrada)dominio.CreateInstanceAndUnwrap(typeof(InforExchangeSemEntrada).Assembly.FullName, typeof(InforExchangeSemEntrada).FullName);
                Assert.Equal("Não foi possível localizar a entrada \"integracaoinfor\" na sessão ConnectionStrings.", job.Sincronizar());
            }
            finally
            {
                // Unloaded in finally so the domain does not outlive a failing assertion.
                AppDomain.Unload(dominio);
            }
        }
    }
}
