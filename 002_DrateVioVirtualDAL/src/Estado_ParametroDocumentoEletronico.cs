using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Data access for the states' web services of the electronic documents (public.estado_parametrodocumentoeletronico), keyed by pais, sigla, tipodocumento and servicodocumentoeletronico.</summary>
    public class Estado_ParametroDocumentoEletronico : BaseDALFactory
    {
        public Estado_ParametroDocumentoEletronico(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "estado_parametrodocumentoeletronico";
        }

        public Types.Estado_ParametroDocumentoEletronico Select(string pPais, string pSigla, int pTipoDocumento, int pServicoDocumentoEletronico, string[] pCamposCarregar)
        {
            return SelectOnde<Types.Estado_ParametroDocumentoEletronico>(pCamposCarregar, "pais = @p0 AND sigla = @p1 AND tipodocumento = @p2 AND servicodocumentoeletronico = @p3",
                                                                         pPais, pSigla, pTipoDocumento, pServicoDocumentoEletronico);
        }

        /// <summary>The newest layout version among the UF's services of the document type (null when it has none).</summary>
        public string VersaoLayout(string pPais, string pSigla, int pTipoDocumento)
        {
            object versao = ExecuteScalar("SELECT max(versaolayout) FROM estado_parametrodocumentoeletronico WHERE pais = @p0 AND sigla = @p1 AND tipodocumento = @p2",
                                          pPais, pSigla, pTipoDocumento);
            return versao == null || versao == System.DBNull.Value ? null : (string)versao;
        }
    }
}
