/*
 * Data-access class for the avamobile_mensagem table in schema public. It cannot generate keys,
 * and it works out the next message id for a given motorista from the current highest id.
 */
using System;
using System.Linq;
using System.Text;


namespace DrateVio.Virtual.DAL
{
    public class Avamobile_Mensagem : BaseDALFactory
    {
        public Avamobile_Mensagem(OpenAccess.PelvivioConnection pConexao) : base(pConexao)
		{
            this.Schema = "public";
            this.Tabela = "avamobile_mensagem";
        }

        #region Sequencias para chaves primárias

		public long GeraSequencia()
		{
			throw new NotImplementedException("Não foi possivel gerar a sequência da tabela avamobile_mensagem : Sem sequencia");
		}

        #endregion Sequencias




        public int RetornoProximoId(string pMotorista)
        {

            // Example: if motorista 'X' already has ids 1 to 7, the query returns 8. With no rows,
            // COALESCE turns the NULL maximum into 0, so the first id is 1. Single quotes in the
            // name are doubled.
            StringBuilder lSql = new StringBuilder()
                .Append("SELECT COALESCE(MAX(id ),0)+1 ")
                .Append("FROM avamobile_mensagem  ")
                .AppendFormat("WHERE motorista = '{0}' ", (pMotorista ?? string.Empty).Replace("'", "''"));

            return (BancoDados.Cast.ToInt32(this.ExecuteScalar(lSql.ToString())));
        }
    }
}
