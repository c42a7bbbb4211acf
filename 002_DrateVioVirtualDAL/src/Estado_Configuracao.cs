using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Data access for the electronic-document settings of the states (public.estado_configuracao), keyed by pais and sigla.</summary>
    public class Estado_Configuracao : BaseDALFactory
    {
        public Estado_Configuracao(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "estado_configuracao";
        }

        public Types.Estado_Configuracao Select(string pPais, string pSigla, string[] pCamposCarregar)
        {
            return SelectOnde<Types.Estado_Configuracao>(pCamposCarregar, "pais = @p0 AND sigla = @p1", pPais, pSigla);
        }
    }
}
