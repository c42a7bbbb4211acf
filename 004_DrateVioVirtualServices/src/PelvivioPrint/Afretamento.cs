/*
 * Supplies the Afretamento document type's part of the print flow defined by Documento. It lists
 * unprinted records through BLL.Afretamento, turns a DocumentoImpressao into named report
 * parameters, picks printer, form and paper orientation from the unit's parameter record, marks a
 * record printed, and reports whether its PDF is stored. Each override builds its BLL or
 * Maintenance object afresh and logs through Conexao before acting, so the class keeps no state
 * beyond the tipoDocumento code set in its constructor.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util.Structs.WebRPT;
using DrateVio.Virtual.Types.Arquivo;

namespace DrateVio.Virtual.Services.PelvivioPrint
{
    public class Afretamento : Documento
    {
        /// <summary>
        /// Sets the inherited tipoDocumento so that the shared Documento code knows which document
        /// code this instance serves.
        /// </summary>
        public Afretamento()
        {
            tipoDocumento = (int)TipoDocumento.Afretamento;
        }
        /// <summary>
        /// Builds eight named parameters, with Numero taking numeroSequenciaInicial and
        /// TipoImpressao fixed to the text Impressão, while serie and numeroSequenciaFinal appear
        /// only in the log line. The key spellings differ from Conhecimento's (Diferenciadornumero
        /// against Diferenciador, UsuarioReimpressao against Usuario), so each class keeps its own
        /// list.
        /// </summary>
        private List<Param> generateParameters(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int serie, int numeroSequenciaInicial, int numeroSequenciaFinal, int usuario)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + string.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Serie: {5} NumeroSequenciaInicial: {6} NumeroSequenciaFinal: {7} Usuario: {8}", grupo, empresa, filial, unidade, diferenciadorNumero, serie, numeroSequenciaInicial, numeroSequenciaFinal, usuario), TipoMensagemLog.Atencao); //$NON-NLS$
            return new List<Param>{
            new Param{Nome="Grupo", Value = grupo.ToString()}, //$NON-NLS$
            new Param{Nome="Empresa", Value = empresa.ToString()}, //$NON-NLS$
            new Param{Nome="Filial", Value = filial.ToString()}, //$NON-NLS$
            new Param{Nome="Unidade", Value = unidade.ToString()}, //$NON-NLS$
            new Param{Nome="Diferenciadornumero", Value = diferenciadorNumero.ToString()}, //$NON-NLS$
            new Param{Nome="Numero", Value = numeroSequenciaInicial.ToString()}, //$NON-NLS$
            new Param{Nome="TipoImpressao", Value = "Impressão"}, //$NON-NLS$
            new Param{Nome="UsuarioReimpressao", Value = usuario.ToString()}
        };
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
        public override ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string cnpj, int pTipoDocumento)
        {
            ParametroImpressao lista = new ParametroImpressao();
            var parametro = new BLL.Unidade_Parametro().porDocumentoImpressao(pGrupo, pEmpresa, pFilial, pUnidade, pTipoDocumento);
            // An 11-character cnpj selects the NomeImpressoraDocumento, NomeFormulario and
            // OrientacaoPapel set, and any other length selects the set ending in 1. A null cnpj
            // throws NullReferenceException here, after the parameter lookup has already run.
            if (cnpj.Length == 11)
            {
                lista.impressora = parametro.NomeImpressoraDocumento;
                lista.formulario = parametro.NomeFormulario;
                lista.orientacaoPapel = parametro.OrientacaoPapel;
            }
            else
            {
                lista.impressora = parametro.NomeImpressora1;
                lista.formulario = parametro.NomeFormulario1;
                lista.orientacaoPapel = parametro.OrientacaoPapel1;
            }
            return lista;
        }
        public override void marcaComoImpresso(PelvivioConnection pConexao, DocumentoImpressao pObject)
        {
            // The record is identified by grupo, empresa, filial, unidade, diferenciadorNumero and
            // numeroInicial, without serie. diferenciadorNumero must hold a value, or .Value
            // throws InvalidOperationException while the log line is being built, before BLL is
            // called.
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + string.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Numero: {5} ", pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.numeroInicial), TipoMensagemLog.Atencao); //$NON-NLS$
            new BLL.Afretamento().marcaComoImpresso(pConexao, pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.numeroInicial);
        }
        public override List<Param> geraParametros(DocumentoImpressao pObject)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + pObject.ToString(), TipoMensagemLog.Atencao); //$NON-NLS$
            // Both diferenciadorNumero and serie are read with .Value, so each must hold a value
            // or InvalidOperationException is thrown, even though serie ends up only in the log.
            return generateParameters(pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial, pObject.numeroFinal, pObject.usuario);
        }
        public override IList<DocumentoImpressao> listaNaoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, System.DateTime pApartirDe)
        {
            Conexao.WriteLineLog("ATENÇÃO: Listando documentos não impressos" + string.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} Data Busca: {4} ", pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe), TipoMensagemLog.Atencao); //$NON-NLS$
            // BLL.Afretamento fetches the unit's unprinted records filtered by pApartirDe, and a
            // throwaway DocumentoImpressao converts them into DocumentoImpressao items.
            return new DocumentoImpressao().converte(new BLL.Afretamento().porDocumentoImpressao(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe));
        }

        public override bool salvarPDF(PelvivioConnection pConexao)
        {
            // Reads the ArmazenarPDFAfretamento setting from a Maintenance.EDIWS object built on
            // the given connection with the keys EDIWS and WebService, creating a new object on
            // every call.
            Maintenance.EDIWS obj = new Maintenance.EDIWS(pConexao, "EDIWS", "WebService");
            return obj.ArmazenarPDFAfretamento;
        }
    }
}
