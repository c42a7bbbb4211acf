/*
 * Connects WMS queue labels to the Documento print workflow through BLL.WMS_Fila, which lists the
 * unit's items and marks them printed. geraParametros unwraps nullable fields of a
 * DocumentoImpressao into label parameters such as separation number, pallet sequence and
 * validation flag. Print settings do not use ParametroImpressao.Convert. buscaParametroImpressao
 * first looks for a client-specific label form for the CNPJ and falls back to the warehouse unit's
 * default label setup. salvarPDF returns a constant false.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Util.Structs.WebRPT;
using DrateVio.Virtual.Util.Structs.WebRPT.Contents;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrateVio.Virtual.Services.PelvivioPrint
{
    public class WmsFila : Documento
    {
        public WmsFila()
        {
            // Code 119 is passed to buscaParametroImpressao callers as the document type, but this
            // class resolves its settings from the WMS label tables.
            tipoDocumento = 119;
        }

        /// <summary>
        /// Builds nine named parameters from ToString text: the unit keys, differentiator,
        /// separation number, user, pallet sequence and validation flag. For example,
        /// sequenciapallet 2 and validado 1 become "2" and "1".
        /// </summary>
        private List<Param> generateParameters(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero,
                                               int serie, int numeroSequenciaInicial, int numeroSequenciaFinal, int numeroSeparacao, int usuario, int sequenciapallet, int validado)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" +
                     String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Serie: {5} NumeroSequenciaInicial: {6} NumeroSequenciaFinal: {7} Usuario: {8}",
                                   grupo, empresa, filial, unidade, diferenciadorNumero, serie, numeroSequenciaInicial, numeroSequenciaFinal, usuario),
                     TipoMensagemLog.DEBUG);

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
                     Nome = "Diferenciadornumero",
                     Value = diferenciadorNumero.ToString()
                 },
                 new Param
                 {
                     Nome = "Numeroseparacao",
                     Value = numeroSeparacao.ToString()
                 },
                 new Param
                 {
                     Nome = "Usuario",
                     Value = usuario.ToString()
                 },
                 new Param
                 {
                     Nome = "Sequenciapallet",
                     Value = sequenciapallet.ToString()
                 },
                 new Param
                 {
                     Nome = "Validado",
                     Value = validado.ToString()
                 }
            };
        }

        public override void marcaComoImpresso(PelvivioConnection pConexao, DocumentoImpressao pObject)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" +
                String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Serie: {5} Numero: {6} ",
                              pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero, pObject.serie, pObject.numeroSeparacao, pObject.validado, pObject.usuario),
                TipoMensagemLog.DEBUG);

            // Marks by unit keys, differentiator, separation number, validado and user. validado
            // is passed as it stands, while diferenciadorNumero must have a value or .Value throws
            // InvalidOperationException.
            new BLL.WMS_Fila()
                .marcaComoImpresso(pConexao, pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade,
                                   pObject.diferenciadorNumero.Value, pObject.numeroSeparacao, pObject.validado, pObject.usuario);
        }

        public override List<Param> geraParametros(DocumentoImpressao pObject)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + pObject.ToString(), TipoMensagemLog.DEBUG);

            // Four nullable fields are unwrapped here: diferenciadorNumero, serie, sequenciapallet
            // and validado. If any of them is unset, InvalidOperationException is thrown before
            // the list is built.
            return generateParameters(pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial, pObject.numeroFinal, pObject.numeroSeparacao, pObject.usuario, pObject.sequenciapallet.Value, pObject.validado.Value);
        }

        public override IList<DocumentoImpressao> listaNaoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            Conexao.WriteLineLog("ATENÇÃO: Listando documentos não impressos" +
                String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} Data Busca: {4} ",
                              pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe),
                TipoMensagemLog.DEBUG);

            // Sends the unit keys and pApartirDe to the WMS queue query and converts the rows into
            // DocumentoImpressao items.
            return new DocumentoImpressao().converte(new BLL.WMS_Fila().porDocumentoImpressao(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe));
        }

        public override ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpj, int pTipoDocumento)
        {
            ParametroImpressao pImp = new ParametroImpressao();

            //Configuração por cliente WMS
            var clienteWms = new BLL.Cadastro_Vinculo_WMS().configuracaoClienteWMS(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pCnpj, pTipoDocumento).FirstOrDefault();
            // Only the first client configuration row is used. Its form is applied only when the
            // name has visible text, so null, empty and whitespace-only names are ignored.
            if (clienteWms != null)
                if (!String.IsNullOrEmpty(clienteWms.NomeFormularioEtiquetaSeparacaoVolume) && !String.IsNullOrWhiteSpace(clienteWms.NomeFormularioEtiquetaSeparacaoVolume))
                {
                    pImp.impressora = clienteWms.NomeImpressoraEtiquetaSeparacaoVolume;
                    pImp.formulario = clienteWms.NomeFormularioEtiquetaSeparacaoVolume;
                    // Label orientation is fixed to 1 and not read from the configuration row.
                    pImp.orientacaoPapel = 1;
                }

            //Configuração padrão do armazém
            if (String.IsNullOrEmpty(pImp.formulario))
            {
                // When no default row exists for the unit, FirstOrDefault returns null and the
                // parameters are left unset.
                var parametrosWms = new BLL.WMS_ConfiguracaoEtiqueta().configuracaoUnidade(pConexao, pGrupo, pEmpresa, pFilial, pUnidade).FirstOrDefault();
                // The default runs whenever no client form was set. A client row with a blank form
                // therefore falls through to this branch, and its printer is never copied.
                if (parametrosWms != null)
                {
                    pImp.impressora = parametrosWms.NomeImpressoraEtiquetaSeparacaoVolume;
                    pImp.formulario = parametrosWms.NomeFormularioEtiquetaSeparacaoVolume;
                    pImp.orientacaoPapel = 1;
                }
            }

            // If neither source has a row, the result has a null printer and form and orientation
            // 0.
            return pImp;
        }

        public override Boolean salvarPDF(PelvivioConnection pConexao)
        {
            // No EDIWS settings are read, unlike the invoice and freight-payment types.
            return false;
        }
    }
}
