using System;
using System.Collections.Generic;
using System.Data.Common;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.PEF.GPSPamcary;

namespace DrateVio.Virtual.DAL.PEF.Administradoras
{
    /// <summary>
    /// What the requests to GPS Pamcary (Pamcard) read beyond the contract itself: the instalment
    /// (contaapagar) an instalment operation is about, the administrator of a toll voucher
    /// (valepedagio), and the routes (trajeto, trajeto_percurso) with the id Pamcard gave them
    /// (trajeto_administradorapef).
    /// </summary>
    public class GPSPamcary : BaseSQLFactory
    {
        private const int AdministradoraGPSPamcary = (int)Types.PEF.Enums.Adiministradora.GPSPamcary;

        public GPSPamcary(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The payable (instalment) of the key; HasRow false when there is none.</summary>
        public Types.ContaAPagar Parcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            return new ContaAPagar(PelvivioConection).SelectOnde<Types.ContaAPagar>(null,
                "grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND sequencia = @p4", pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
        }

        /// <summary>
        /// The administrator of the toll voucher (valepedagio.administradorapef): null when the
        /// voucher does not exist, 0 when it names none.
        /// </summary>
        public int? AdministradoraValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            object administradora = ExecuteScalar(
                "SELECT COALESCE(administradorapef, 0) FROM valepedagio" +
                " WHERE grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND diferenciadorsequencia = @p4 AND sequencia = @p5",
                pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            return administradora == null || administradora == DBNull.Value ? (int?)null : Convert.ToInt32(administradora);
        }

        /// <summary>The route's description; null when the route does not exist.</summary>
        public string DescricaoTrajeto(int pGrupo, int pEmpresa, int pTrajeto)
        {
            object descricao = ExecuteScalar("SELECT COALESCE(descricao, '') FROM trajeto WHERE grupo = @p0 AND empresa = @p1 AND codigo = @p2",
                                             pGrupo, pEmpresa, pTrajeto);
            return descricao == null || descricao == DBNull.Value ? null : (string)descricao;
        }

        /// <summary>
        /// The cities of the route in order, by their IBGE codes (cidade_parametro of the same country,
        /// state and name, as Cidade.PegaCodigoIBGE). A city without a code stops the reading.
        /// </summary>
        public List<PontoRota> PontosTrajeto(int pGrupo, int pEmpresa, int pTrajeto)
        {
            List<PontoRota> pontos = new List<PontoRota>();
            using (DbDataReader lReader = SelectParametrizado<DbDataReader>(
                "SELECT p.sequencia, p.uf, p.cidade, c.codigoibge FROM trajeto_percurso p" +
                " LEFT JOIN cidade_parametro c ON c.pais = p.pais AND c.uf = p.uf AND c.nome = p.cidade" +
                " WHERE p.grupo = @p0 AND p.empresa = @p1 AND p.trajeto = @p2 ORDER BY p.sequencia", pGrupo, pEmpresa, pTrajeto))
            {
                while (lReader.Read())
                {
                    int? ibge = Cast.ToNullableInt32(lReader["codigoibge"]);
                    if (ibge == null)
                        throw new Exception(string.Format("Cidade \"{0}/{1}\" do percurso {2} do trajeto {3} sem código IBGE cadastrado.",
                                                          Cast.ToString(lReader["cidade"]), Cast.ToString(lReader["uf"]), Cast.ToInt32(lReader["sequencia"]), pTrajeto));
                    pontos.Add(new PontoRota { CidadeIbge = ibge });
                }
            }
            return pontos;
        }

        /// <summary>The id Pamcard gave the route; null when it was not registered there.</summary>
        public string IdRota(int pGrupo, int pEmpresa, int pTrajeto)
        {
            object idRota = ExecuteScalar("SELECT idrota FROM trajeto_administradorapef WHERE grupo = @p0 AND empresa = @p1 AND trajeto = @p2 AND administradorapef = @p3",
                                          pGrupo, pEmpresa, pTrajeto, AdministradoraGPSPamcary);
            return idRota == null || idRota == DBNull.Value ? null : (string)idRota;
        }

        /// <summary>Records the id Pamcard gave the route (replacing an earlier one).</summary>
        public void GravarIdRota(int pGrupo, int pEmpresa, int pTrajeto, string pIdRota)
        {
            ExecuteNonQuery("INSERT INTO trajeto_administradorapef (grupo, empresa, trajeto, administradorapef, idrota) VALUES (@p0, @p1, @p2, @p3, @p4)" +
                            " ON CONFLICT (grupo, empresa, trajeto, administradorapef) DO UPDATE SET idrota = EXCLUDED.idrota, dtinc = now()",
                            pGrupo, pEmpresa, pTrajeto, AdministradoraGPSPamcary, pIdRota);
        }
    }
}
