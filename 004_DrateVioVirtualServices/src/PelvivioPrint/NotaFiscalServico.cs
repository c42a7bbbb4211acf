/*
 * Connects service invoices to the shared Documento print workflow in the same way as the
 * outgoing-invoice class, but through BLL.NotaFiscalServico. listaNaoImpresso lists the unit's
 * invoices as DocumentoImpressao items, geraParametros maps one item to report parameters, and
 * marcaComoImpresso hands its keys back to the business layer. buscaParametroImpressao reads the
 * unit's print settings through ParametroImpressao.Convert, and salvarPDF returns the EDIWS flag
 * ArmazenarPDFNFSE. No state is kept between calls besides the inherited type code.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.Maintenance;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Util.Structs.WebRPT;
using DrateVio.Virtual.Util.Structs.WebRPT.Contents;
using System;
using System.Collections.Generic;
using System.Web;

namespace DrateVio.Virtual.Services.PelvivioPrint
{
    public class NotaFiscalServico : Documento
    {
        public NotaFiscalServico()
        {
            // Code 10 is one of the two types that ParametroImpressao.Convert maps to the ordinary
            // document printer, form and orientation, and not to the electronic-document columns.
            tipoDocumento = 10;
        }

        /// <summary>
        /// Gera os parâmetros do relatório de notas fiscais de serviço
        /// </summary>
        /// <param name="grupo">Grupo</param>
        /// <param name="empresa">Empresa</param>
        /// <param name="filial">Filial</param>
        /// <param name="unidade">Unidade</param>
        /// <param name="Cnpjcpfcodigoemissor">Código Cnpj CPF ou Código do Representante</param>
        /// <param name="diferenciadorNumero">Diferenciador de número</param>
        /// <param name="serie">Série da nota fiscal</param>
        /// <param name="numeroSequenciaInicial">Sequência inicial da nota fiscal</param>
        /// <param name="numeroSequenciaFinal">Sequência final da nota fiscal</param>
        private List<Param> generateParameters(int grupo, int empresa, int filial, int unidade, string Cnpjcpfcodigoemissor, int diferenciadorNumero,
                                               int serie, int numeroSequenciaInicial, int numeroSequenciaFinal, int usuario)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" +
                     String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Serie: {5} NumeroSequenciaInicial: {6} NumeroSequenciaFinal: {7} Usuario: {8}",
                                   grupo, empresa, filial, unidade, diferenciadorNumero, serie, numeroSequenciaInicial, numeroSequenciaFinal, usuario),
                     TipoMensagemLog.DEBUG);

            // Builds nine name/value pairs from the arguments' ToString text. Unlike the
            // outgoing-invoice list, this one carries no issuer-code entry, and the differentiator
            // goes out under the name "Diferenciadonumero" as written. For example, serie 1 with
            // numbers 200 to 210 yields "1", "200" and "210".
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
                     Nome = "Filial",
                     Value = filial.ToString()
                 },
                 new Param
                 {
                     Nome = "Unidade",
                     Value = unidade.ToString()
                 },
                 new Param
                 {
                     Nome = "Diferenciadonumero",
                     Value = diferenciadorNumero.ToString()
                 },
                 new Param
                 {
                     Nome = "Serie",
                     Value = serie.ToString()
                 },
                 new Param
                 {
                     Nome = "Numeroinicial",
                     Value = numeroSequenciaInicial.ToString()
                 },
                 new Param
                 {
                     Nome = "Numerofinal",
                     Value = numeroSequenciaFinal.ToString()
                 },
                 new Param
                 {
                     Nome = "Codigousuario",
                     Value = usuario.ToString()
                 }
            };
        }

        public override void marcaComoImpresso(PelvivioConnection pConexao, DocumentoImpressao pObject)
        {
            // Reading .Value on diferenciadorNumero and serie for the log means an item with
            // either unset throws InvalidOperationException before anything reaches the business
            // layer.
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" +
                String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} CnpjCpdCodigo: {4} DiferenciadorNumero: {5} Serie: {6} Numero: {7} ",
                              pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.cnpjCpfCodigo, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial),
                TipoMensagemLog.DEBUG);

            // Only numeroInicial identifies the invoice number. The issuer code is passed here
            // even though the report parameters leave it out.
            new BLL.NotaFiscalServico()
                .marcaComoImpresso(pConexao, pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade,
                                   pObject.cnpjCpfCodigo, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial);
        }

        public override List<Param> geraParametros(DocumentoImpressao pObject)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + pObject.ToString(), TipoMensagemLog.DEBUG);

            // The issuer code is passed in but not placed in the list by generateParameters. The
            // nullable differentiator and series must both have values, or .Value throws.
            return generateParameters(pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.cnpjCpfCodigo, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial, pObject.numeroFinal, pObject.usuario);
        }

        public override IList<DocumentoImpressao> listaNaoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            Conexao.WriteLineLog("ATENÇÃO: Listando documentos não impressos" +
                String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} Data Busca: {4} ",
                              pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe),
                TipoMensagemLog.DEBUG);

            // Sends the unit keys and pApartirDe to the service-invoice query and converts the
            // result into DocumentoImpressao items.
            return new DocumentoImpressao().converte(new BLL.NotaFiscalServico().porDocumentoImpressao(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe));
        }

        public override ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpj, int pTipoDocumento)
        {
            ParametroImpressao pImp = new ParametroImpressao();
            // The record is looked up by unit keys and pTipoDocumento only. Convert picks its
            // columns from the record's own TipoDocumento, and a null record leaves the defaults.
            pImp.Convert(new BLL.Unidade_Parametro().porDocumentoImpressao(pGrupo, pEmpresa, pFilial, pUnidade, pTipoDocumento));

            return pImp;
        }

        public override Boolean salvarPDF(PelvivioConnection pConexao)
        {
            EDIWS lEDIWS = new EDIWS(pConexao, "EDIWS", "WebService");

            // Returns the service-invoice flag of the EDIWS settings read with the "EDIWS" and
            // "WebService" keys.
            return lEDIWS.ArmazenarPDFNFSE;
        }
    }
}
