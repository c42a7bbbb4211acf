/*
 * Reads EDI layout definitions from padraoedi by sequencia, allocates new sequences through the
 * database function fnc_sequence, and loads a layout's fields from padraoedi_campo by the layout's
 * sequence.
 */
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using Devart.Data.PostgreSql;
using System.Text;

namespace DrateVio.Virtual.DAL
{
    public class PadraoEdi : BaseDALFactory
    {                
        public PadraoEdi(PelvivioConnection pConexao)
            : base(pConexao)
            
        {               
            this.Tabela = "padraoedi";
        }

        public Types.PadraoEdi Select(int pSequencia)
        {
            StringBuilder sql = new StringBuilder();

            sql.AppendLine(ComandoSql.Where.Format("sequencia", "int4", OperadorRelacional.Igual, pSequencia));

            return Select<Types.PadraoEdi>(sql.ToString());
        }

        public long GeraSequencia()
        {
            string comando = "SELECT fnc_sequence('padraoedi',NULL,NULL,NULL,NULL,NULL,NULL)";
            // The cast unboxes, so the scalar must come back as a long (int8); any other numeric
            // type throws InvalidCastException.
            return (long)ExecuteScalar(comando);
        }

        /// <summary>The fields of the layout (public.padraoedi_campo), in their order.</summary>
        public System.Collections.Generic.List<Types.PadraoEdi_Campo> SelectCampos(int pSequencia)
        {
            // The layout sequence is bound as @p0 and matched against the padraoedi column instead
            // of being concatenated into the text.
            return SelectParametrizado<System.Collections.Generic.List<Types.PadraoEdi_Campo>>(
                "SELECT * FROM public.padraoedi_campo WHERE padraoedi = @p0 ORDER BY ordem", pSequencia);
        }
    }

}
