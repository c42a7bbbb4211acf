/*
 * Reads Usuario rows from the public schema by codigo and draws new codes from the database
 * function fnc_sequence.
 */
using System.Data.Common;
using System.Text;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    public class Usuario : BaseDALFactory
    {
        public Usuario(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "Usuario";
        }

        public Types.Usuario Select(int pCodigo, params string[] pCamposCarregar)
        {
            var where = new StringBuilder();
            where.AppendLine(Where.Format("codigo", "int4", OperadorRelacional.Igual, pCodigo));
            // A null or empty field list falls back to the base Select without a field list.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<Types.Usuario>(where.ToString(), pCamposCarregar);

            return base.Select<Types.Usuario>(where.ToString());
        }

        public Types.Usuario Select(int pCodigo)
        {
            // The null literal binds to the params array itself, so the overload above sees null
            // and takes the fallback path.
            return Select(pCodigo, null);
        }
        public long GeraSequencia()
        {
            var query = "SELECT fnc_sequence('Usuario',NULL,NULL,NULL,NULL,NULL,NULL)";
            // The cast is an unboxing, so the scalar must arrive as a 64-bit integer.
            return (long)ExecuteScalar(query);
        }
    }
}
