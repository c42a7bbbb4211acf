using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The files exchanged with the administrators about a freight contract (pagamentoeletronicofrete_arquivo).</summary>
    public partial class PagamentoEletronicoFrete_Arquivo : BaseBLL
    {
        public PagamentoEletronicoFrete_Arquivo(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// Keeps the request sent and the answer received (an XmlDocument or text) by the operation;
        /// with <paramref name="pSempreGravar"/> false nothing is kept when the contract already has
        /// a file of that operation.
        /// </summary>
        public static void Gravar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF, Adiministradora pAdministradora, TipoProcessamento pTipoProcessamento,
                                  object pArquivoEnvio, object pArquivoRetorno, bool pSempreGravar)
        {
            DAL.PagamentoEletronicoFrete_Arquivo dal = new DAL.PagamentoEletronicoFrete_Arquivo(pConexao);
            if (!pSempreGravar && dal.Exists(pGrupo, pEmpresa, pSequenciaPEF, (int)pTipoProcessamento))
                return;
            dal.Insert(new Types.PagamentoEletronicoFrete_Arquivo
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Sequencia = pSequenciaPEF,
                SequenciaArquivo = dal.GeraSequencia(pGrupo, pEmpresa, pSequenciaPEF),
                Operacao = (int)pTipoProcessamento,
                AdministradoraPEF = (int)pAdministradora,
                ArquivoEnvio = Texto(pArquivoEnvio),
                ArquivoRetorno = Texto(pArquivoRetorno)
            });
        }

        private static string Texto(object pArquivo)
        {
            XmlDocument xml = pArquivo as XmlDocument;
            return xml != null ? xml.OuterXml : pArquivo == null ? null : pArquivo.ToString();
        }
    }

    /// <summary>The messages of the administrators' answers about a freight contract (pagamentoeletronicofrete_retorno).</summary>
    public partial class PagamentoEletronicoFrete_Retorno : BaseBLL
    {
        public PagamentoEletronicoFrete_Retorno(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public static void Gravar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF, TipoProcessamento pTipoProcessamento, string pMensagem)
        {
            DAL.PagamentoEletronicoFrete_Retorno dal = new DAL.PagamentoEletronicoFrete_Retorno(pConexao);
            dal.Insert(new Types.PagamentoEletronicoFrete_Retorno
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Sequencia = pSequenciaPEF,
                SequenciaRetorno = dal.GeraSequencia(pGrupo, pEmpresa, pSequenciaPEF),
                TipoProcessamento = (int)pTipoProcessamento,
                Mensagem = pMensagem
            });
        }
    }
}
