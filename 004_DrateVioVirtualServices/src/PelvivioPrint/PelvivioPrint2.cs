/*
 * Drives automatic printing from the print queue. It fetches the queued entries for a named
 * service, builds the Documento subclass that matches each entry's type, prints one entry, reports
 * through existeProximo whether more follow, and marks failures with an error status. A second
 * entry point packs loose arguments into a DocumentoImpressao so that a caller can set a
 * document's status through the same per-type classes. No state is kept between calls.
 */
using System.Collections.Generic;
using DrateVio.Virtual.Types.Arquivo;

namespace DrateVio.Virtual.Services.PelvivioPrint
{
    public class PelvivioPrint2 : System.IDisposable
    {
        /// <summary>
        /// Busca a lista de documento a serem imprimedidos no servico de imprssão.
        /// </summary>
        /// <param name="pNomeServico">Nome do serviço</param>
        /// <returns></returns>
        public Retorno EnviarDocumentoImpressaoAutomatico2(string pNomeServico)
        {
            Retorno lRetorno = null;
            DrateVio.Virtual.BLL.Arquivo.FilaImpressao_Documento lFilaDoc = new DrateVio.Virtual.BLL.Arquivo.FilaImpressao_Documento();
            // Holds the SequenciaAutomatico of the last failed entry and stays -1 until a failure.
            // Later entries sharing that value are skipped, so the rest of a failed automatic
            // sequence is not printed in this call.
            long erroSequencia = -1;
            var tipoDoc = 0;

            IList<DrateVio.Virtual.Types.Arquivo.FilaImpressao_Documento> filaImp = lFilaDoc.SelectDocumentoImpressao(pNomeServico);

            foreach (var doc in filaImp)
            {
                // A null SequenciaAutomatico compares unequal to any long, so entries without a
                // sequence are never skipped here.
                if (erroSequencia == doc.SequenciaAutomatico)
                    continue;

                if (lRetorno != null)
                {
                    lRetorno.existeProximo = true;
                    return lRetorno;
                }

                // Only entries with a nonzero SequenciaAutomatico use their own TipoDocumento,
                // with a null type counting as 0. All other entries are switched on 0 and go
                // through printDocumentoGenerico below.
                if (doc.SequenciaAutomatico != null && doc.SequenciaAutomatico != 0)
                    tipoDoc = (doc.TipoDocumento != null) ? doc.TipoDocumento.Value : 0;
                else
                    tipoDoc = 0;

                Documento lDocumento = null;
                switch (tipoDoc)
                {
                    case (int)TipoDocumento.DocumentoGenerico:
                        lDocumento = new DocumentoGenerico();
                        break;
                    case (int)TipoDocumento.Conhecimento:
                        lDocumento = new Conhecimento();
                        break;
                    case (int)TipoDocumento.Manifesto:
                        lDocumento = new Manifesto();
                        break;
                    case (int)TipoDocumento.Afretamento:
                        lDocumento = new Afretamento();
                        break;
                    case (int)TipoDocumento.ManifestoEletronico:
                        lDocumento = new ManifestoEletronico();
                        break;
                    case (int)TipoDocumento.PagamentoEletronicoFrete:
                        lDocumento = new PagamentoEletronicoFrete();
                        break;
                    case (int)TipoDocumento.NotaFiscalServico:
                        lDocumento = new NotaFiscalServico();
                        break;
                    case (int)TipoDocumento.NotaFiscalSaida:
                        lDocumento = new NotaFiscalSaida();
                        break;
                    case (int)TipoDocumento.WmsFila:
                        lDocumento = new WmsFila();
                        break;
                    // A type with no case is passed over without any status update, and lRetorno
                    // keeps its current value.
                    default:
                        //não implementado
                        continue;
                }

                try
                {
                    // The same SequenciaAutomatico test as above picks the print path:
                    // printDocumento2 for automatic sequences and printDocumentoGenerico
                    // otherwise.
                    if (doc.SequenciaAutomatico != null && doc.SequenciaAutomatico != 0)
                        lRetorno = lDocumento.printDocumento2(doc);
                    else
                        lRetorno = lDocumento.printDocumentoGenerico(doc);
                    // The print methods report a failure in mensagem instead of throwing.
                    if (lRetorno.mensagem != null)
                        throw new System.Exception(lRetorno.mensagem);
                }
                catch (System.Exception ex)
                {
                    // A failed document is marked with its error, so it is not fetched again.
                    lRetorno = null;
                    // lRetorno has just been cleared, so a failed entry is not returned as a
                    // result. Only a failed entry that has a sequence updates erroSequencia.
                    if (doc.SequenciaAutomatico != null)
                        erroSequencia = doc.SequenciaAutomatico.Value;
                    lDocumento.AtualizaSituacaoDocumento(new DocumentoImpressao(doc), (int)SituacaoDocumento.ErroImprimir, ex.Message);
                }

            }
            // Reached when the queue runs out. It returns the result of a success on the last
            // entry, with existeProximo not set by this method, or null.
            return lRetorno;
        }

        /// <summary>
        /// Atualiza a situação do documento
        /// </summary>
        /// <param name="pTipoDocumento">Tipo Documento</param>
        public void AtualizaSituacaoDocumento(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigo, System.Nullable<System.DateTime> pDtEmissao, int pDiferenciadorNumero, int pSerie, int pNumeroSequencia, System.Int64 pIdFilaImpressao, int pSituacao, string pMensagem)
        {
            Documento lDocumento = null;
            // A type code outside these cases leaves lDocumento null, so the final call throws
            // NullReferenceException.
            switch (pTipoDocumento)
            {
                case (int)TipoDocumento.DocumentoGenerico:
                    lDocumento = new DocumentoGenerico();
                    break;
                case (int)TipoDocumento.Conhecimento:
                    lDocumento = new Conhecimento();
                    break;
                case (int)TipoDocumento.Manifesto:
                    lDocumento = new Manifesto();
                    break;
                case (int)TipoDocumento.Afretamento:
                    lDocumento = new Afretamento();
                    break;
                case (int)TipoDocumento.ManifestoEletronico:
                    lDocumento = new ManifestoEletronico();
                    break;
                case (int)TipoDocumento.PagamentoEletronicoFrete:
                    lDocumento = new PagamentoEletronicoFrete();
                    break;
                case (int)TipoDocumento.NotaFiscalServico:
                    lDocumento = new NotaFiscalServico();
                    break;
                case (int)TipoDocumento.NotaFiscalSaida:
                    lDocumento = new NotaFiscalSaida();
                    break;
                case (int)TipoDocumento.WmsFila:
                    lDocumento = new WmsFila();
                    break;
            }

            var docImp = new DocumentoImpressao();
            docImp.tipoDocumento = pTipoDocumento;
            docImp.grupo = pGrupo;
            docImp.empresa = pEmpresa;
            docImp.filial = pFilial;
            docImp.unidade = pUnidade;
            docImp.diferenciadorNumero = pDiferenciadorNumero;
            docImp.serie = pSerie;
            docImp.numeroInicial = pNumeroSequencia;
            docImp.numeroFinal = pNumeroSequencia;
            docImp.cnpjCpfCodigo = pCnpjCpfCodigo;
            docImp.dtEmissao = pDtEmissao;
            docImp.idFilaImpressao = pIdFilaImpressao;

            lDocumento.AtualizaSituacaoDocumento(docImp, pSituacao, pMensagem);
        }

        // implementa metodo dispose de IDisposable
        public void Dispose()
        {
        }
    }
}
