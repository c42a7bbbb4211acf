/*
 * Handles print jobs for type code 142, the same code DocumentoImpressao.converte gives a
 * ManifestoEletronico record. Unprinted records come from BLL.ManifestoEletronico and are mapped
 * to DocumentoImpressao jobs. A job becomes nine named report parameters, and printing is recorded
 * by unit key, differentiator, series and number. Printer settings come from the unit's parameters
 * for the document type. Whether the PDF is kept comes from the EDIWS ArmazenarPDFMDFE setting.
 */
using DrateVio.Virtual.Util.Helpers.Lib;
using System;
using System.Collections.Generic;
using System.Text;
using DrateVio.Virtual.Util.Structs.WebRPT;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.Maintenance;
using DrateVio.Virtual.Util;
using Types=DrateVio.Virtual.Types;

namespace DrateVio.Virtual.Services.PelvivioPrint
{
    public class ManifestoEletronico : Documento
    {
        public ManifestoEletronico()
        {
            // tipoDocumento is inherited from Documento; 142 ties this class to the jobs that
            // converte(ManifestoEletronico) produces.
            tipoDocumento = 142;
        }

        private List<Param> generateParameters(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int serie, int numeroSequenciaInicial, int numeroSequenciaFinal, int usuario)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + string.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Serie: {5} NumeroSequenciaInicial: {6} NumeroSequenciaFinal: {7} Usuario: {8}",
                grupo, empresa, filial, unidade, diferenciadorNumero, serie, numeroSequenciaInicial, numeroSequenciaFinal, usuario), OpenAccess.TipoMensagemLog.Sucesso);

            // These names (Diferenciador, NumeroInicial, NumeroFinal, Usuario) differ from
            // Manifesto's list for the same values, so each list only fits its own class. A job
            // from converte sends one number on both bounds, e.g. 37 and 37.
            List<Param> Parametros = new List<Param>()
            {
                new Param(){ Nome= "Grupo", Value = grupo.ToString() },
                new Param(){ Nome= "Empresa", Value = empresa.ToString() },
                new Param(){ Nome= "Filial", Value = filial.ToString() },
                new Param(){ Nome= "Unidade", Value = unidade.ToString() },
                new Param(){ Nome= "Diferenciador", Value = diferenciadorNumero.ToString() },
                new Param(){ Nome= "Serie", Value = serie.ToString() },
                new Param(){ Nome= "NumeroInicial", Value = numeroSequenciaInicial.ToString() },
                new Param(){ Nome= "NumeroFinal", Value = numeroSequenciaFinal.ToString() },
                new Param(){ Nome= "Usuario", Value = usuario.ToString() }
            };

            return Parametros;
        }

        public override void marcaComoImpresso(PelvivioConnection pConexao, DocumentoImpressao pObject)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + string.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Serie: {5} Numero: {6} ",
                pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial), OpenAccess.TipoMensagemLog.Sucesso);

            // diferenciadorNumero.Value and serie.Value throw InvalidOperationException if either
            // is null; converte(ManifestoEletronico) copies both from the record. numeroInicial
            // identifies the record, since the range holds one number.
            new BLL.ManifestoEletronico().marcaComoImpresso(pConexao,
                                                  pObject.grupo,
                                                  pObject.empresa,
                                                  pObject.filial,
                                                  pObject.unidade,
                                                  pObject.diferenciadorNumero.Value,
                                                  pObject.serie.Value,
                                                  pObject.numeroInicial);
        }

        public override List<Param> geraParametros(DocumentoImpressao pObject)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + pObject.ToString(), OpenAccess.TipoMensagemLog.Sucesso);

            // Unpacks the job into generateParameters. numeroFinal is passed as its own value,
            // though every mapping sets it equal to numeroInicial.
            return generateParameters(pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial, pObject.numeroFinal, pObject.usuario);
        }

        public override IList<DocumentoImpressao> listaNaoImpresso(OpenAccess.PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            Conexao.WriteLineLog("ATENÇÃO: Listando documentos não impressos" + string.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} Data Busca: {4} ",
                pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe), OpenAccess.TipoMensagemLog.Sucesso);

            // The date goes straight to the query. If no records are found, the list converte
            // simply returns an empty list.
            return new DocumentoImpressao().converte(new BLL.ManifestoEletronico().porDocumentoImpressao(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe));
        }

        public override ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpj, int pTipoDocumento)
        {
            ParametroImpressao parametroImpressao = new ParametroImpressao();
            // ParametroImpressao.Convert turns the unit parameter row found for this document type
            // into the printer settings returned.
            parametroImpressao.Convert(new BLL.Unidade_Parametro().porDocumentoImpressao(pGrupo, pEmpresa, pFilial, pUnidade, pTipoDocumento));
            return parametroImpressao;
        }

        public override bool salvarPDF(PelvivioConnection pConexao) 
        {

            // Reads a different EDIWS setting from Manifesto's, so PDF storage for the two
            // manifest kinds is controlled separately.
            EDIWS WsEDIWS = new EDIWS(pConexao, "EDIWS", "WebService");
            return WsEDIWS.ArmazenarPDFMDFE;
        }
    }
}
