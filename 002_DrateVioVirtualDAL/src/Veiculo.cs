/*
 * Reads veiculo rows by placa and asks two database functions for a category string built from a
 * vehicle plate and three carreta plates. Unlike Usuario and ValePedagio, the constructor sets
 * only Tabela and leaves Schema at whatever the base class holds.
 */
using System;
using System.Text;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    public class Veiculo : BaseDALFactory
    {
        public Veiculo(PelvivioConnection pConexao) : base(pConexao)
        {
            Tabela = "veiculo";
        }

        public Types.Veiculo Select(string pPlaca, string[] pCamposCarregar)
        {
            var where = new StringBuilder();
            where.AppendLine(Where.Format("placa", "varchar", OperadorRelacional.Igual, pPlaca));
            // A null or empty field list falls back to the base Select without a field list. Here
            // pCamposCarregar is a plain array, so callers either pass one explicitly or use the
            // one-argument overload.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<Types.Veiculo>(where.ToString(), pCamposCarregar);

            return base.Select<Types.Veiculo>(where.ToString());
        }

        public Types.Veiculo Select(string pPlaca)
        {
            return Select(pPlaca, null);
        }
       
public long GeraSequencia()
        {
           const string query = "SELECT Sem sequencia";
return (long)ExecuteScalar(query);
            
        }

        /// <summary>
        /// Helper.Format formats each plate as a varchar argument. The arguments go in the order
        /// vehicle, carreta1, carreta2, carreta3, matching the function's parameter positions.
        /// </summary>
        public String GpsPamcaryCategoriaVeiculo(string pPlacaVeiculo, string pPlacaCarreta1, string pPlacaCarreta2, string pPlacaCarreta3)
        {
            var query = string.Format("SELECT fnc_tipoveiculo_pamcary({0}, {1}, {2}, {3})",
                                      Helper.Format("varchar", pPlacaVeiculo),
                                      Helper.Format("varchar", pPlacaCarreta1),
                                      Helper.Format("varchar", pPlacaCarreta2),
                                      Helper.Format("varchar", pPlacaCarreta3));

            // Convert.ToString turns a null or DBNull result into an empty string.
            return Convert.ToString(ExecuteScalar(query));
        }
        /// <summary>
        /// Uses the same argument layout and empty-string conversion as the method above, but calls
        /// fnc_busca_categoria_veiculo.
        /// </summary>
        public String fncBuscaCategoriaVeiculo(string pPlacaVeiculo, string pPlacaCarreta1, string pPlacaCarreta2, string pPlacaCarreta3)
        {
            var query = string.Format("SELECT fnc_busca_categoria_veiculo({0}, {1}, {2}, {3})",
                                      Helper.Format("varchar", pPlacaVeiculo),
                                      Helper.Format("varchar", pPlacaCarreta1),
                                      Helper.Format("varchar", pPlacaCarreta2),
                                      Helper.Format("varchar", pPlacaCarreta3));

            return Convert.ToString(ExecuteScalar(query));
        }
    }
}
