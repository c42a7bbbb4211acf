/*
 * Connects outgoing invoices to the shared Documento print workflow. listaNaoImpresso asks
 * BLL.NotaFiscalSaida for the unit's invoices and converts them into DocumentoImpressao items.
 * geraParametros turns one item into named report parameters, and marcaComoImpresso passes that
 * item's keys back to the business layer. buscaParametroImpressao reads the unit's print settings
 * through ParametroImpressao.Convert, and salvarPDF returns the ArmazenarPDFNFE flag of an EDIWS
 * object. Every method creates its BLL or EDIWS object inside the call, so the class keeps no
 * state besides the inherited type code.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.Maintenance;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Util.Structs.WebRPT;
using DrateVio.Virtual.Util.Structs.WebRPT.Contents;
using System;
using System.Collections.Generic;
using System.Web;

namespace DrateVio.Virtual.Services.PelvivioPrint
{
    public class NotaFiscalSaida : Documento
    {
        public NotaFiscalSaida()
        {
            // The code 12 is not one of the special cases in ParametroImpressao.Convert (10, 23,
            // 133), so a settings record of this type gets the electronic-document printer, form
            // and orientation.
            tipoDocumento = 12;
        }

        /// <summary>
        /// Gera os parâmetros do relatório de notas fiscais de saída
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

            // Builds ten name/value pairs, each value being the argument's ToString text, so grupo
            // 1 and numeroSequenciaFinal 105 go out as "1" and "105". Cnpjcpfcodigoemissor is a
            // string, so a null issuer code throws NullReferenceException at its ToString call
            // rather than producing an empty value.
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
                     Nome = "Cnpjcpfcodigoemissor",
                     Value = Cnpjcpfcodigoemissor.ToString()
                 },
                 new Param
                 {
                     Nome = "Diferenciadornumero",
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
            // The log text already reads .Value on diferenciadorNumero and serie. If either is
            // unset, InvalidOperationException is thrown here, before the business layer is
            // called.
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" +
                String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} CnpjCpdCodigo: {4} DiferenciadorNumero: {5} Serie: {6} Numero: {7} ",
                              pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.cnpjCpfCodigo, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial),
                TipoMensagemLog.DEBUG);

            // The invoice is identified by the four unit keys, issuer code, differentiator, series
            // and numeroInicial. numeroFinal is not passed, so the business layer receives a
            // single number and not a range.
            new BLL.NotaFiscalSaida()
                .marcaComoImpresso(pConexao, pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade,
                                   pObject.cnpjCpfCodigo, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial);
        }

        public override List<Param> geraParametros(DocumentoImpressao pObject)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + pObject.ToString(), TipoMensagemLog.DEBUG);

            // Unwraps the nullable differentiator and series. A DocumentoImpressao with either
            // unset throws InvalidOperationException instead of producing parameters.
            return generateParameters(pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.cnpjCpfCodigo, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial, pObject.numeroFinal, pObject.usuario);
        }

        public override IList<DocumentoImpressao> listaNaoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            Conexao.WriteLineLog("ATENÇÃO: Listando documentos não impressos" +
                String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} Data Busca: {4} ",
                              pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe),
                TipoMensagemLog.DEBUG);

            // Passes the unit keys and pApartirDe to the business query and maps its result with
            // converte. The new DocumentoImpressao instance serves only as the receiver for that
            // conversion.
            return new DocumentoImpressao().converte(new BLL.NotaFiscalSaida().porDocumentoImpressao(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe));
        }

        public override ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpj, int pTipoDocumento)
        {
            ParametroImpressao pImp = new ParametroImpressao();
            // When the business layer returns null, Convert leaves every property at its default,
            // so the caller gets a null printer and form and orientation 0.
            pImp.Convert(new BLL.Unidade_Parametro().porDocumentoImpressao(pGrupo, pEmpresa, pFilial, pUnidade, pTipoDocumento));

            return pImp;
        }

        public override Boolean salvarPDF(PelvivioConnection pConexao)
        {
            // The EDIWS object is built from the connection with the keys "EDIWS" and
            // "WebService". Only its NF-e PDF flag is read; the service-invoice and
            // freight-payment classes read other flags of the same type.
            EDIWS lEDIWS = new EDIWS(pConexao, "EDIWS", "WebService");

            return lEDIWS.ArmazenarPDFNFE;
        }
    }
}
