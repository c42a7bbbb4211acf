/*
 * Supplies the Conhecimento document type's part of the Documento print flow: it lists unprinted
 * records through BLL.Conhecimento, maps a DocumentoImpressao to ten named report parameters,
 * fetches printer and form settings, marks a record printed, and reads whether its PDF is stored.
 * It follows the same shape as Afretamento. The differences are that serie helps identify the
 * record when marking it printed and is sent with the final sequence number as parameters, and
 * that printer settings are copied whole rather than chosen by the length of the CNPJ argument.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util.Structs.WebRPT;
using DrateVio.Virtual.Types.Arquivo;

namespace DrateVio.Virtual.Services.PelvivioPrint
{
    public class Conhecimento : Documento
    {
        /// <summary>
        /// Sets the inherited tipoDocumento so that the shared Documento code knows which document
        /// code this instance serves.
        /// </summary>
        public Conhecimento()
        {
            tipoDocumento = (int)TipoDocumento.Conhecimento;
        }
        private List<Param> generateParameters(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int serie, int numeroSequenciaInicial, int numeroSequenciaFinal, int usuario)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + string.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Serie: {5} NumeroSequenciaInicial: {6} NumeroSequenciaFinal: {7} Usuario: {8}", grupo, empresa, filial, unidade, diferenciadorNumero, serie, numeroSequenciaInicial, numeroSequenciaFinal, usuario), TipoMensagemLog.Atencao); //$NON-NLS$
            return new List<Param>{
            new Param{Nome="Grupo", Value = grupo.ToString()}, //$NON-NLS$
            new Param{Nome="Empresa", Value = empresa.ToString()}, //$NON-NLS$
            new Param{Nome="Filial", Value = filial.ToString()}, //$NON-NLS$
            new Param{Nome="Unidade", Value = unidade.ToString()}, //$NON-NLS$
            new Param{Nome="Diferenciador", Value = diferenciadorNumero.ToString()}, //$NON-NLS$
            new Param{Nome="Serie", Value = serie.ToString()}, //$NON-NLS$
            new Param{Nome="Numeroinicial", Value = numeroSequenciaInicial.ToString()}, //$NON-NLS$
            new Param{Nome="Numerofinal", Value = numeroSequenciaFinal.ToString()}, //$NON-NLS$
            new Param{Nome="Usuario", Value = usuario.ToString()}, //$NON-NLS$
            new Param{Nome="Dacteimpressa", Value = "Todos"} //$NON-NLS$
        };
        }

        public override void marcaComoImpresso(PelvivioConnection pConexao, DocumentoImpressao pObject)
        {
            // The record is keyed by serie as well as diferenciadorNumero and numeroInicial. Both
            // nullables must hold values, or .Value throws InvalidOperationException while the log
            // line is being built.
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + string.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Serie: {5} Numero: {6} ", pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial), TipoMensagemLog.Atencao); //$NON-NLS$
            new BLL.Conhecimento().marcaComoImpresso(pConexao, pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial);
        }
        public override List<Param> geraParametros(DocumentoImpressao pObject)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + pObject.ToString(), TipoMensagemLog.Atencao); //$NON-NLS$
            // An item without diferenciadorNumero or serie fails here with
            // InvalidOperationException from .Value, before any parameter is built.
            return generateParameters(pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial, pObject.numeroFinal, pObject.usuario);
        }
        public override IList<DocumentoImpressao> listaNaoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, System.DateTime pApartirDe)
        {
            Conexao.WriteLineLog("ATENÇÃO: Listando documentos não impressos" + string.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} Data Busca: {4} ", pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe), TipoMensagemLog.Atencao); //$NON-NLS$
            // BLL.Conhecimento fetches the unit's unprinted records filtered by pApartirDe, and a
            // throwaway DocumentoImpressao converts them into DocumentoImpressao items.
            return new DocumentoImpressao().converte(new BLL.Conhecimento().porDocumentoImpressao(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe));
        }
        /// <summary>
        /// Busca parametro de impressora e formulario.
        /// </summary>
        /// <param name="pConexao">Classe de conexão</param>
        /// <param name="pGrupo">Codigo do grupo</param>
        /// <param name="pEmpresa">codigo da empresa</param>
        /// <param name="pFilial">codigo da filial</param>
        /// <param name="pUnidade">codigo da unidade</param>
        /// <param name="pTipoDocumento">codigo do tipo de documento</param>
        /// <returns>ParametroImpressao</returns>
        public override ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpj, int pTipoDocumento)
        {
            ParametroImpressao lista = new ParametroImpressao();
            // The whole parameter record is handed to ParametroImpressao.Convert, which decides
            // which printer, form and orientation fields are copied. Unlike in Afretamento, the
            // result does not depend on pCnpj.
            lista.Convert(new BLL.Unidade_Parametro().porDocumentoImpressao(pGrupo, pEmpresa, pFilial, pUnidade, pTipoDocumento));
            return lista;
        }

        public override bool salvarPDF(PelvivioConnection pConexao)
        {
            // Same EDIWS lookup as in Afretamento, but reads the ArmazenarPDFCTE flag.
            Maintenance.EDIWS obj = new Maintenance.EDIWS(pConexao, "EDIWS", "WebService");
            return obj.ArmazenarPDFCTE;
        }
    }
}
