/*
 * Connects electronic freight payments to the Documento print workflow through
 * BLL.PagamentoEletronicoFrete. A payment is keyed by group, company and a single sequence number:
 * geraParametros sends only those three values to the report, and marcaComoImpresso marks by them.
 * The nullable differentiator and series are never unwrapped, so items without them still work
 * here. Print settings come from ParametroImpressao.Convert, and salvarPDF returns the EDIWS flag
 * ArmazenarPDFPEF.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.Maintenance;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Util.Structs.WebRPT;
using DrateVio.Virtual.Util.Structs.WebRPT.Contents;
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Services.PelvivioPrint
{
    public class PagamentoEletronicoFrete : Documento
    {
        public PagamentoEletronicoFrete()
        {
            // Code 133 makes ParametroImpressao.Convert read the PEF form and the PEF paper
            // orientation, which falls back to the ordinary orientation when unset.
            tipoDocumento = 133;
        }

        /// <summary>
        /// Gera os parâmetros do relatório de pagamento eletrônico de frete
        /// </summary>
        /// <param name="grupo">Grupo</param>
        /// <param name="empresa">Empresa</param>
        /// <param name="numeroSequenciaInicial">Sequência do pagamento</param>
        private List<Param> generateParameters(int grupo, int empresa, int numeroSequenciaInicial)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" +
                     String.Format("Grupo: {0} Empresa: {1} NumeroSequenciaInicial: {2} ",
                                   grupo, empresa, numeroSequenciaInicial),
                     TipoMensagemLog.DEBUG);

            // The sequence reaches the report under the name "Sequencia". For example, grupo 2,
            // empresa 5 and numeroInicial 9876 become "2", "5" and "9876".
            return new List<Param>
            {
                 new Param
                 {
                     Nome = "Grupo",
                     Value = grupo.ToString()
                 },
                 new Param
                 {
                     Nome = "Empresa",
                     Value = empresa.ToString()
                 },
                 new Param
                 {
                     Nome = "Sequencia",
                     Value = numeroSequenciaInicial.ToString()
                 }
            };
        }

        public override void marcaComoImpresso(PelvivioConnection pConexao, DocumentoImpressao pObject)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" +
                                 String.Format("Grupo: {0} Empresa: {1} Numero: {2} ",
                                               pObject.grupo, pObject.empresa, pObject.numeroInicial),
                                 TipoMensagemLog.DEBUG);

            // Filial and unidade are not part of the key used to mark the payment; only group,
            // company and numeroInicial are.
            new BLL.PagamentoEletronicoFrete()
                .marcaComoImpresso(pConexao, pObject.grupo, pObject.empresa, pObject.numeroInicial);
        }

        public override List<Param> geraParametros(DocumentoImpressao pObject)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + pObject.ToString(), TipoMensagemLog.DEBUG);
            return generateParameters(pObject.grupo, pObject.empresa, pObject.numeroInicial);
        }

        public override IList<DocumentoImpressao> listaNaoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            Conexao.WriteLineLog("ATENÇÃO: Listando documentos não impressos" +
                String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} Data Busca: {4} ",
                              pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe),
                TipoMensagemLog.DEBUG);

            // The listing query still takes filial, unidade and pApartirDe, even though the later
            // marking step ignores filial and unidade.
            return new DocumentoImpressao().converte(new DrateVio.Virtual.BLL.PagamentoEletronicoFrete().porDocumentoImpressao(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe));
        }

        public override ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpj, int pTipoDocumento)
        {
            ParametroImpressao pImp = new ParametroImpressao();
            pImp.Convert(new BLL.Unidade_Parametro().porDocumentoImpressao(pGrupo, pEmpresa, pFilial, pUnidade, pTipoDocumento));

            return pImp;
        }

        public override Boolean salvarPDF(PelvivioConnection pConexao)
        {
            EDIWS lEDIWS = new EDIWS(pConexao, "EDIWS", "WebService");

            // Returns the freight-payment flag of the EDIWS settings read with the "EDIWS" and
            // "WebService" keys.
            return lEDIWS.ArmazenarPDFPEF;
        }
    }
}
