/*
 * Builds PostgreSQL statements as text for workshop bookings (agendamentooficina) and time-off
 * records (jornada_registrofolga), runs each through Generico.SelectByQueryString on the
 * PelvivioConection connection, and copies the reader rows into result objects. Two read methods
 * list a vehicle's or CPF's open entries. Two insert methods call database functions and hand back
 * what those functions return. Two status methods re-read a single entry by its key. Each result
 * starts out "not found" and is marked found only when the reader yields a row, so an empty result
 * means nothing matched. Text arguments pass through Escapar before being put between quotes,
 * while integers are formatted in directly.
 */
using System;
using System.Linq;
using System.Text;

using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Jornada;
using Devart.Data.PostgreSql;
using DrateVio.Virtual.Util;
using static DrateVio.Virtual.Types.Sistema;
using DrateVio.Virtual.Types.PelvivioMobile;
using DrateVio.Virtual.Util.Criptografia;


namespace DrateVio.Virtual.DAL
{
    public class PelvivioAgendamento : BaseDALFactory
    {
        /// <summary>
        /// The connection is handed to the base class, and every query below runs on
        /// PelvivioConection.
        /// </summary>
        public PelvivioAgendamento(PelvivioConnection pConexao) : base(pConexao){}

        /// <summary>
        /// Turns the value into a string and doubles each single quote so it can sit inside a
        /// quoted SQL literal: O'Neil becomes O''Neil. A null becomes an empty string through
        /// Convert.ToString, so the literal ends up as ''.
        /// </summary>
        private static string Escapar(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }

        /// <summary>
        /// Lists the workshop bookings for one vehicle within a group and company whose
        /// origemsolicitacao is 1 and whose situacao is not 3, 4 or 5. Each row becomes one
        /// listaOficina in Oficinas. Both dates are formatted by the database as DD/MM/YYYY
        /// hh24:MI, so they reach the caller as text.
        /// </summary>
        public DrateVio.Virtual.Types.PelvivioMobile.PelvivioAgendamento.RetornoOficinaCentral agendamentoOficinaCentral(int pGrupo, int pEmpresa, string pVeiculo) 
        {
            StringBuilder Sql = new StringBuilder();
            var retorno = new DrateVio.Virtual.Types.PelvivioMobile.PelvivioAgendamento.RetornoOficinaCentral();
            retorno .encontrado = false;
            Sql.AppendFormat("SELECT  ");
            Sql.AppendFormat("TO_CHAR(dtinc, 'DD/MM/YYYY hh24:MI') AS dtinc, veiculo, situacao, motorista,  manutencaoveiculo, ");
            Sql.AppendFormat("carreta1, manutencaocarreta1, carreta2, manutencaocarreta2,  carreta3, manutencaocarreta3, ");
            Sql.AppendFormat("filial, unidade, diferenciadornumero, numero,   ");
            Sql.AppendFormat("TO_CHAR(dtagendamento  , 'DD/MM/YYYY hh24:MI') AS dtagendamento ");
            Sql.AppendFormat("FROM agendamentooficina   ");
            Sql.AppendFormat("WHERE grupo = {0}  ", pGrupo);
            Sql.AppendFormat("AND empresa = {0}  ", pEmpresa);
            Sql.AppendFormat("AND veiculo = '{0}'  ", Escapar(pVeiculo));
            Sql.AppendFormat("AND origemsolicitacao = 1  ");
            Sql.AppendFormat("AND situacao NOT IN( 3, 4, 5  )  ");
            using (var dr = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, Sql.ToString()))
            while (dr.Read())
            {
                var oficina = new DrateVio.Virtual.Types.PelvivioMobile.PelvivioAgendamento.listaOficina();
                // Set inside the loop, so encontrado is true only when at least one row came back.
                retorno.encontrado = true;
                oficina.carreta1 = Convert.ToString(dr["carreta1"]);
                oficina.carreta2 = Convert.ToString(dr["carreta2"]);
                oficina.carreta3 = Convert.ToString(dr["carreta3"]);
                oficina.dtinc = Convert.ToString(dr["dtinc"]);
                // Convert.ToInt32 throws on a database NULL, so each integer column read here must
                // hold a value in every matching row.
                oficina.manutencaocarreta1 = Convert.ToInt32(dr["manutencaocarreta1"]);
                oficina.manutencaocarreta2 = Convert.ToInt32(dr["manutencaocarreta2"]);
                oficina.manutencaocarreta3 = Convert.ToInt32(dr["manutencaocarreta3"]);
                oficina.manutencaoveiculo = Convert.ToInt32(dr["manutencaoveiculo"]);
                oficina.status = Convert.ToInt32(dr["situacao"]);
                oficina.veiculo = Convert.ToString(dr["veiculo"]);
                oficina.motorista = Convert.ToString(dr["motorista"]);
                oficina.filial = Convert.ToInt32(dr["filial"]);
                oficina.unidade = Convert.ToInt32(dr["unidade"]);
                oficina.diferenciadornumero = Convert.ToInt32(dr["diferenciadornumero"]);
                // filial, unidade, diferenciadornumero and numero together form the key that
                // atualizaStatusOficina takes to look this booking up again.
                oficina.numero = Convert.ToInt32(dr["numero"]);
                oficina.dtagendamento = Convert.ToString(dr["dtagendamento"]);

                retorno.Oficinas .Add(oficina);
            }

            return retorno;
        }

        /// <summary>
        /// Lists a CPF's time-off entries that were requested with origemsolicitacao 1, start now
        /// or later and are not cancelled. The status is computed in SQL: 3 when dtaprovacaosaida
        /// is filled, otherwise 2.
        /// </summary>
        public DrateVio.Virtual.Types.PelvivioMobile.PelvivioAgendamento.RetornoFolgaCentral agendamentoFolgaCentral(int pGrupo, int pEmpresa, string pCpf)
        {
            StringBuilder Sql = new StringBuilder();
            var retorno = new DrateVio.Virtual.Types.PelvivioMobile.PelvivioAgendamento.RetornoFolgaCentral();
            retorno.encontrado = false;
            Sql.AppendFormat("SELECT CASE  ");
            Sql.AppendFormat("WHEN dtaprovacaosaida IS NOT NULL THEN 3  ");
            Sql.AppendFormat("ELSE 2  ");
            Sql.AppendFormat("END AS status,  ");
            Sql.AppendFormat("dtinicial, ");
            Sql.AppendFormat("dtfinal, ");
            Sql.AppendFormat("sequencia ");
            Sql.AppendFormat("FROM jornada_registrofolga   ");
            Sql.AppendFormat("WHERE grupo = {0} ", pGrupo);
            Sql.AppendFormat("AND empresa = {0}  ", pEmpresa);
            Sql.AppendFormat("AND cpf = '{0}' ", Escapar(pCpf));
            Sql.AppendFormat("AND origemsolicitacao = 1 ");
            // Compared with CURRENT_TIMESTAMP on the database server, so an entry that began a
            // minute ago is already left out.
            Sql.AppendFormat("AND dtinicial  >= CURRENT_TIMESTAMP ");
            Sql.AppendFormat("AND dtcancelamento IS NULL ");
            using (var dr = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, Sql.ToString()))
            while (dr.Read())
            {
                var folga = new DrateVio.Virtual.Types.PelvivioMobile.PelvivioAgendamento.listaFolga();
                retorno.encontrado = true;
                folga.datafinal= Convert.ToString(dr["dtfinal"]);
                folga.datainicial = Convert.ToString(dr["dtinicial"]);
                folga.status = Convert.ToInt32(dr["status"]);
                folga.sequencia = Convert.ToInt32(dr["sequencia"]);
                retorno.Folgas .Add(folga);
            }

            return retorno;
        
        }

        /// <summary>
        /// Creates a time-off entry through fnc_folga_incluiregistro and returns the status and
        /// sequencia from the row it yields. The arguments are positional, so their order here must
        /// match the function's parameters.
        /// </summary>
        public DrateVio.Virtual.Types.PelvivioMobile.RetornoInserirFolga insereFolga(int pGrupo, int pEmpresa, string pCpf, string pDataInicio, string pDataFim, string pObservacao)
        {
            StringBuilder Sql = new StringBuilder();
            var retorno = new DrateVio.Virtual.Types.PelvivioMobile.RetornoInserirFolga();

            Sql.Append("SELECT * FROM fnc_folga_incluiregistro( ");
            Sql.AppendFormat(" {0}, ", pGrupo);
            Sql.AppendFormat(" {0}, ", pEmpresa); 
            Sql.AppendFormat(" '{0}',  ", Escapar(pCpf));          
            Sql.AppendFormat(" '{0}',  ", Escapar(pDataInicio));
            Sql.AppendFormat(" '{0}',  ", Escapar(pDataFim));
            // The observation arrives percent-encoded and is decoded before it is escaped. For
            // example, "a%27b" becomes a'b and then a''b. Escaping first and decoding afterwards
            // would put the decoded quote into the SQL undoubled.
            Sql.AppendFormat(" '{0}')  ", Escapar(Uri.UnescapeDataString(pObservacao)));
            using (var dr = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, Sql.ToString()))
            while (dr.Read())
            {
                // inserido stays at its default when the function yields no row. If several rows
                // came back, the values from the last one would win.
                retorno.inserido = true;
                retorno.status = Convert.ToInt32(dr["status"]);
                retorno.sequencia = Convert.ToInt32(dr["sequencia"]);
            }
            return retorno;
        
        }

        /// <summary>
        /// Re-reads the status of one time-off entry, found by group, company, CPF and sequencia.
        /// When nothing matches, it reports status 0 with encontrado false.
        /// </summary>
        public RetornoSincronizarStatus atualizaStatusFolga(int pGrupo, int pEmpresa, string pCpf, int pSequencia){
            StringBuilder Sql = new StringBuilder();
            var retorno = new RetornoSincronizarStatus();
            retorno.status = 0;
            retorno.encontrado = false;
            Sql.AppendFormat("SELECT CASE ");
            // CASE picks its first true branch, so a cancelled entry reports 4 even if it was also
            // approved. An approved, uncancelled entry reports 3, and anything else reports 2.
            Sql.AppendFormat("          WHEN dtcancelamento IS NOT NULL THEN 4 ");
            Sql.AppendFormat("          WHEN dtaprovacaosaida IS NOT NULL THEN 3 ");
            Sql.AppendFormat("          ELSE 2 ");
            Sql.AppendFormat("        END AS status ");
            Sql.AppendFormat("FROM jornada_registrofolga ");
            Sql.AppendFormat("WHERE  grupo = {0} AND ", pGrupo);
            Sql.AppendFormat("empresa = {0} AND ", pEmpresa);
            Sql.AppendFormat("cpf = '{0}' AND ", Escapar(pCpf));
            Sql.AppendFormat("sequencia = {0} ", pSequencia);
            using (var dr = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, Sql.ToString()))
            while (dr.Read())
            {
                retorno.status = Convert.ToInt32(dr["status"]);
                retorno.encontrado = true;
            }
            return retorno;
        
        }

        /// <summary>
        /// Creates a workshop booking through fnc_agendamentooficina_incluiregistro, passing the
        /// vehicle, the three trailers with their maintenance values, the issue date and the
        /// observation in positional order. It returns the four-part key of the new booking.
        /// </summary>
        public RetornoInserirOficina insereOficina(DrateVio.Virtual.Types.PelvivioMobile.PelvivioAgendamento.InserirOficina oficina)
        {
            StringBuilder Sql = new StringBuilder();
            var retorno = new RetornoInserirOficina();
            retorno.inserido = false;
            Sql.Append("SELECT * FROM fnc_agendamentooficina_incluiregistro( ");
            Sql.AppendFormat(" {0}, ", oficina.grupo);
            Sql.AppendFormat(" {0}, ", oficina.empresa);
            Sql.AppendFormat(" '{0}',  ", Escapar(oficina.cpf));
            Sql.AppendFormat(" '{0}',  ", Escapar(oficina.veiculo));
            Sql.AppendFormat("  {0},  ", oficina.manutencaoveiculo);
            Sql.AppendFormat(" '{0}',  ", Escapar(oficina.carreta1));
            Sql.AppendFormat("  {0},  ", oficina.manutencaocarreta1);
            Sql.AppendFormat(" '{0}',  ", Escapar(oficina.carreta2));
            Sql.AppendFormat("  {0},  ", oficina.manutencaocarreta2);
            Sql.AppendFormat(" '{0}',  ", Escapar(oficina.carreta3));
            Sql.AppendFormat("  {0},  ", oficina.manutencaocarreta3);
            Sql.AppendFormat(" '{0}',  ", Escapar(oficina.dataemissao));
            // Decoded from percent-encoding first and escaped second, the same way as in
            // insereFolga.
            Sql.AppendFormat(" '{0}',  ", Escapar(Uri.UnescapeDataString(oficina.observacao)));
            // The final argument is always the literal 2, whatever the input holds, and the
            // parenthesis here closes the call.
            Sql.AppendFormat("  2)  ", Uri.UnescapeDataString(oficina.observacao));
            using (var dr = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, Sql.ToString()))
            while (dr.Read())
            {
                retorno.filial = Convert.ToInt32(dr["filial"]);
                retorno.unidade = Convert.ToInt32(dr["unidade"]);
                retorno.diferenciadornumero = Convert.ToInt32(dr["diferenciadornumero"]);
                retorno.numero = Convert.ToInt32(dr["numero"]);
                // inserido becomes true only once the function has yielded a row carrying the new
                // key.
                retorno.inserido = true;

            }
            return retorno;
        
        }

        /// <summary>
        /// Looks up one workshop booking by the key that insereOficina returned and reports its
        /// situacao and dtagendamento. With no match, status stays 0 and encontrado stays false.
        /// </summary>
        public RetornoSincronizarStatus atualizaStatusOficina(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciador, int pNumero)
        {
            StringBuilder Sql = new StringBuilder();
            var retorno = new RetornoSincronizarStatus();
            retorno.status = 0;
            retorno.encontrado = false;
            Sql.AppendFormat("SELECT situacao,  ");
            // to_char returns NULL when dtagendamento is empty, and Convert.ToString then turns
            // that database NULL into an empty string rather than throwing.
            Sql.AppendFormat(" to_char(dtagendamento, 'dd/mm/yyyy hh24:mi') as dtagendamento ");
            Sql.AppendFormat("FROM agendamentooficina ");
            Sql.AppendFormat("WHERE  grupo = {0} AND ", pGrupo);
            Sql.AppendFormat("empresa = {0} AND ", pEmpresa);
            Sql.AppendFormat("filial = '{0}' AND ", pFilial);
            Sql.AppendFormat("unidade = {0} AND ", pUnidade);
            Sql.AppendFormat("diferenciadornumero = {0} AND ", pDiferenciador);
            Sql.AppendFormat("numero = {0} ", pNumero);
            using (var dr = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, Sql.ToString()))
            while (dr.Read())
            {
                // Unlike the status methods for time-off entries, this passes situacao through as
                // stored, with no CASE mapping.
                retorno.status = Convert.ToInt32(dr["situacao"]);
                retorno.data = Convert.ToString(dr["dtagendamento"]);
                retorno.encontrado = true;
            }
            return retorno;
        
        }
    
    }
}
