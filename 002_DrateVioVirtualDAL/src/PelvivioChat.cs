using System;
using System.Text;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Jornada;
using Devart.Data.PostgreSql;
using DrateVio.Virtual.Util;
using static DrateVio.Virtual.Types.Sistema;
using DrateVio.Virtual.Types.PelvivioMobile;
using DrateVio.Virtual.Util.Criptografia;
using DrateVio.Virtual.Types.PelvivioChat;
 

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for driver messages and message groups.
    /// </summary>
    public class PelvivioChat : BaseDALFactory {

        public PelvivioChat(PelvivioConnection pConexao) : base(pConexao) {

        }

        private static string Escapar(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }

        /// <summary>
        /// Returns the driver's unread messages and then marks them as received. A message counts
        /// as unread when recebido is anything other than 1, including null. A second call
        /// therefore returns nothing.
        /// </summary>
        public RetornoBuscaMensagem BuscarMensagem(string pCpf) {

            var retorno = new RetornoBuscaMensagem();
            StringBuilder Sql = new StringBuilder();
            retorno.sucesso = false;
            Sql.AppendFormat("SELECT avamobile_mensagem.id, avamobile_mensagem.mensagem, avamobile_mensagem.grupomensagem,  avamobile_mensagem.data, avamobile_grupomensagem.nome as nomegrupo ");
            Sql.AppendFormat("FROM avamobile_mensagem ");
            Sql.AppendFormat("JOIN avamobile_grupomensagem ");
            Sql.AppendFormat("  ON avamobile_grupomensagem.codigo = avamobile_mensagem.grupomensagem ");
            // The left join to the attachment table neither adds columns nor filters rows. If a
            // message has several matching attachments, it appears once per attachment.
            Sql.AppendFormat("LEFT JOIN arquivo.arquivobinario arq ");
            Sql.AppendFormat(" ON   arq.tipodocumento = 900 ");
            Sql.AppendFormat(" AND arq.numerosequencia = avamobile_mensagem.id ");
            Sql.AppendFormat(" AND arq.cnpjcpfcodigoemissor = avamobile_mensagem.motorista ");
            Sql.AppendFormat(" WHERE ");
            Sql.AppendFormat("motorista = '{0}' AND ", Escapar(pCpf));
            Sql.AppendFormat("centralmotorista = 1 AND ");
            Sql.AppendFormat("COALESCE(recebido,2) <> 1");
            var dr = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, Sql.ToString());
            while(dr.Read()){
                retorno.sucesso = true;
                var mensagem = new ListaMensagem();
                // The message date is read as DateTime, and a null value there throws. nomegrupo
                // is selected but never copied.
                mensagem.data = Convert.ToDateTime( dr["data"]);
                mensagem.grupomensagem = Convert.ToInt32(dr["grupomensagem"]);
                mensagem.id = Convert.ToInt32(dr["id"]);
                mensagem.mensagem = Convert.ToString(dr["mensagem"]);
                // A message with several files (the join on arquivo.arquivobinario) comes once.
                if (!retorno.Mensagem.Exists(m => m.id == mensagem.id))
                    retorno.Mensagem.Add(mensagem);
            }
            // The update is a separate statement after the read. A message inserted between the
            // two is marked received without having been returned.
            Sql = new StringBuilder();
            Sql.AppendFormat("UPDATE avamobile_mensagem ");
            Sql.AppendFormat("SET recebido = 1 ");
            Sql.AppendFormat("WHERE ");
            Sql.AppendFormat("motorista = '{0}' AND ", Escapar(pCpf));
            Sql.AppendFormat("centralmotorista = 1 AND ");
            Sql.AppendFormat("COALESCE(recebido, 2) <> 1 ");
            Generico.ExecuteByQueryString(PelvivioConection, Sql.ToString());
            return retorno;
        }
        /// <summary>
        /// Lists the message groups the driver belongs to. Groups with codigo 20 or lower are
        /// always excluded, and sucesso turns true only when at least one group is found.
        /// </summary>
        public RetornoBuscaGrupo BuscarGrupo(string pCpf)
        {

            var retorno = new RetornoBuscaGrupo();
            StringBuilder Sql = new StringBuilder();
            retorno.sucesso = false;
            Sql.AppendFormat("SELECT avamobile_grupomensagem.codigo, avamobile_grupomensagem.nome FROM ");
            Sql.AppendFormat("avamobile_grupomensagem_usuariomobile ");
            Sql.AppendFormat("JOIN avamobile_grupomensagem ON ");
            Sql.AppendFormat("avamobile_grupomensagem.codigo = avamobile_grupomensagem_usuariomobile.codigo_grupo ");
            Sql.AppendFormat("WHERE ");
            Sql.AppendFormat("avamobile_grupomensagem_usuariomobile.cpf_usuariomobile = '{0}' ", Escapar(pCpf));
            Sql.AppendFormat("AND avamobile_grupomensagem.codigo > 20 ");
            var dr = Generico.SelectByQueryString<PgSqlDataReader>(PelvivioConection, Sql.ToString());
            while (dr.Read())
            {
                retorno.sucesso = true;
                var grupo = new ListaGrupo();
                grupo.codigo= Convert.ToInt32(dr["codigo"]);
                grupo.nome = Convert.ToString(dr["nome"]);
                retorno.Grupo.Add(grupo);
            }
            return retorno;
        }
    
    }
}
