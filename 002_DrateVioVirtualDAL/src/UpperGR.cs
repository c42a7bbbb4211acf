/*
 * Links open manifests to received position records. BuscarManifestosEmAberto lists, per vehicle
 * plate, the newest non-cancelled manifest that has not yet arrived. ProcessarRetorno passes one
 * such manifest, together with a position, to a database function. Unlike the other data-access
 * classes here, this one does not derive from BaseDALFactory. It keeps the connection given to its
 * constructor in Conexao and uses the Generico helpers with it directly.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.UpperGR;

namespace DrateVio.Virtual.DAL
{
    public class UpperGR
    {
        /// <summary>
        /// Both methods use this connection. The constructor sets it, but it can be replaced later,
        /// so each call uses whatever value it holds at that moment.
        /// </summary>
        public PelvivioConnection Conexao { get; set; }

        public UpperGR(PelvivioConnection conexao)
        {
            Conexao = conexao;
        }

        public void ProcessarRetorno(ManifestoUpperGR manifestoGR, RetornoSMInfoHistoricoPosicao posicaoGR)
        {
            // Arguments are positional. The first eight identify the manifest and its plate, and
            // the last seven describe the position. This order must match the parameter list of
            // fnc_uppergr_processarretorno, and each Append pairs a SQL type name with its value.
            var sql = new ArgumentBuilder();
            sql.Append("INT", manifestoGR.Grupo);
            sql.Append("INT", manifestoGR.Empresa);
            sql.Append("INT", manifestoGR.Filial);
            sql.Append("INT", manifestoGR.Unidade);
            sql.Append("INT", manifestoGR.DiferenciadorNumero);
            sql.Append("INT", manifestoGR.Serie);
            sql.Append("INT", manifestoGR.Numero);
            sql.Append("VARCHAR", manifestoGR.PlacaVeiculo);
            sql.Append("INT", posicaoGR.id_status_posicao);
            sql.Append("VARCHAR", posicaoGR.status_posicao);
            sql.Append("TIMESTAMP", posicaoGR.data_hora);
            sql.Append("VARCHAR", posicaoGR.observacoes_posicao);
            sql.Append("VARCHAR", posicaoGR.cidade_posicao);
            sql.Append("VARCHAR", posicaoGR.uf_posicao);
            sql.Append("VARCHAR", posicaoGR.local_posicao);

            // The function is called inside a SELECT so that its return value comes back as a
            // single scalar.
            var sqlCommand = string.Format("SELECT fnc_uppergr_processarretorno({0})", sql.ToString());

            // The scalar result is only written to the console; nothing is returned to the caller.
            Console.WriteLine(BancoDados.Cast.ToString(Generico.ExecuteScalar(Conexao, sqlCommand)));
        }

        /// <summary>
        /// Returns at most one manifest per plate. A null dtInicial leaves the issue date
        /// unbounded.
        /// </summary>
        public List<ManifestoUpperGR> BuscarManifestosEmAberto(DateTime? dtInicial)
        {
            var query = new StringBuilder();
            query.Append("SELECT grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, veiculo FROM (");
            query.Append(" SELECT manifesto.grupo, manifesto.empresa, manifesto.filial, manifesto.unidade, manifesto.diferenciadornumero, manifesto.serie, manifesto.numero, manifesto.veiculo, manifesto.dtchegada");
            // ROW_NUMBER numbers each plate's rows from the newest issue date down, and it runs
            // after the WHERE filters. So only rows that pass the cancellation, date and
            // composition filters compete for number 1.
            query.Append(" , ROW_NUMBER() OVER(PARTITION BY manifesto.veiculo ORDER BY manifesto.dtemissao DESC) AS fatorordenacao");
            query.Append(" FROM manifesto");
            query.Append(" JOIN manifesto_composicao ");
            query.Append(" ON manifesto_composicao.grupo = manifesto.grupo");
            query.Append(" AND manifesto_composicao.empresa = manifesto.empresa");
            query.Append(" AND manifesto_composicao.filial = manifesto.filial");
            query.Append(" AND manifesto_composicao.unidade = manifesto.unidade");
            query.Append(" AND manifesto_composicao.diferenciadornumero = manifesto.diferenciadornumero");
            query.Append(" AND manifesto_composicao.serie = manifesto.serie");
            query.Append(" AND manifesto_composicao.numero = manifesto.numero");
            query.Append(" WHERE manifesto.dtcancelamento IS NULL");
            if (dtInicial != null)
                query.AppendFormat(" AND manifesto.dtemissao >= '{0}'", dtInicial.Value.ToString("yyyy-MM-dd"));
            query.Append(" AND manifesto_composicao.tipodocumento = 6");
            query.Append(" AND manifesto_composicao.numero < 1000000");
            // The arrival check runs after ranking. If a plate's newest manifest has arrived, the
            // plate is dropped entirely, even when an older manifest for it is still open.
            // Example: manifests issued on day 1 (no arrival) and day 5 (arrived) give no row for
            // that plate.
            query.Append(") QUERY WHERE fatorordenacao = 1 AND dtchegada IS NULL");

            List<ManifestoUpperGR> retorno = new List<ManifestoUpperGR>();
            // Every row is read into the list before the connection is closed below.
            var rd = Generico.SelectByQueryString<DbDataReader>(Conexao, query.ToString());
            while (rd.Read())
            {
                retorno.Add(new ManifestoUpperGR
                                {
                                    Grupo = BancoDados.Cast.ToInt32(rd["grupo"]),
                                    Empresa = BancoDados.Cast.ToInt32(rd["empresa"]),
                                    Filial = BancoDados.Cast.ToInt32(rd["filial"]),
                                    Unidade = BancoDados.Cast.ToInt32(rd["unidade"]),
                                    DiferenciadorNumero = BancoDados.Cast.ToInt32(rd["diferenciadornumero"]),
                                    Serie = BancoDados.Cast.ToInt32(rd["serie"]),
                                    Numero = BancoDados.Cast.ToInt32(rd["numero"]),
                                    PlacaVeiculo = BancoDados.Cast.ToString(rd["veiculo"])
                                });
            }
            Generico.CloseConnection();

            return retorno;
        }
    }
}
