using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Averbacao;
using SpecialValues = DrateVio.Virtual.Types.Enums.BancoDados.SpecialValues;

namespace DrateVio.Virtual.BLL.Averbacao
{
    // Inside the namespace: the business class BLL.TipoDocumento would otherwise hide this type.
    using TipoDocumento = DrateVio.Virtual.Types.Averbacao.Enums.TipoDocumento;

    /// <summary>
    /// The endorsement of a document with its insurer: the file sent when the document has no
    /// electronic XML of its own (generated from the record's document by export layout), and the
    /// outcome of the sending written on the record.
    /// </summary>
    public class Documento : BaseBLL
    {
        /// <summary>The export layouts of an endorsement file: CT-e, CT-e of annulment, NFS, NFS-e, and the cancellation.</summary>
        private static readonly int[] Layouts = { 274, 276, 278, 279, 280 };

        private const int LayoutCancelamento = 280;

        public Documento(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// Writes the outcome of the sending on the record: the message, the file sent and the
        /// insurer's answer, its situation (SituacaoEnvio), the protocol, the date and the number of
        /// the endorsement as given (null clears them), and when the outcome was recorded.
        /// </summary>
        public static void Gravar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaAverbacao, string pMensagem, string pXmlEnvio,
                                  object pXmlRetorno, int pSituacaoEnvio, string pProtocolo, DateTime? pDtAverbacao, string pNumeroAverbacao)
        {
            Types.AverbacaoSeguro averbacao = new Types.AverbacaoSeguro
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Sequencia = pSequenciaAverbacao,
                Mensagem = pMensagem,
                XmlEnvio = pXmlEnvio,
                XmlRetorno = pXmlRetorno == null ? null : pXmlRetorno.ToString(),
                Situacao = pSituacaoEnvio,
                Protocolo = pProtocolo,
                DtAverbacao = pDtAverbacao,
                NumeroAverbacao = pNumeroAverbacao
            };
            averbacao.AddSpecialValues("dtprocessamento", SpecialValues.Now);
            new DAL.AverbacaoSeguro(pConexao).Update(averbacao);
        }

        /// <summary>
        /// The endorsement file of the record in the export layout <paramref name="pLayout"/>
        /// (<c>&lt;Averbacao layout="..."&gt;</c>: the event, the kind of document, the issuing
        /// branch's CNPJ and state, the document's number, key, issue, route and value of the goods,
        /// and for a cancellation (280) the protocol and number of the endorsement it cancels). The
        /// batch's log lists what is missing (empty when the file is complete); with an unknown
        /// layout or document there is no file.
        /// </summary>
        public static Types.LoteExportacaoEdi GeraArquivo_Averbacao(PelvivioConnection pConexao, out string pXml, int pGrupo, int pEmpresa, long pSequenciaAverbacao, int pLayout)
        {
            Types.LoteExportacaoEdi lote = new Types.LoteExportacaoEdi { Grupo = pGrupo, Empresa = pEmpresa, EdiExportacao = pLayout, DtInc = DateTime.Now };
            pXml = null;
            string registro = string.Format("(averbação {0}/{1}/{2})", pGrupo, pEmpresa, pSequenciaAverbacao);
            FncAverbacaoseguroDocumento documento = new DAL.AverbacaoSeguro(pConexao).FncAverbacaoSeguroDocumento(pGrupo, pEmpresa, pSequenciaAverbacao);
            if (documento == null)
            {
                Registrar(lote, "Averbação não encontrada.", registro);
                return lote;
            }
            if (!Layouts.Contains(pLayout))
            {
                Registrar(lote, string.Format("Layout de averbação {0} não disponível para {1}.", pLayout,
                                              ((TipoDocumento)documento.TipoDocumento).DescriptionOf()), registro);
                return lote;
            }
            if (!documento.DocumentoEncontrado)
            {
                Registrar(lote, "Documento da averbação não encontrado.", registro);
                return lote;
            }

            if (string.IsNullOrWhiteSpace(documento.CnpjEmitente))
                Registrar(lote, "CNPJ da filial emitente não informado.", registro);
            bool cancelamento = pLayout == LayoutCancelamento;
            if (cancelamento && string.IsNullOrWhiteSpace(documento.ProtocoloAverbacao) && string.IsNullOrWhiteSpace(documento.NumeroAverbacao))
                Registrar(lote, "Averbação do documento a cancelar não encontrada.", registro);

            pXml = new XElement("Averbacao", new XAttribute("layout", pLayout),
                Elemento("Evento", documento.EventoSeguro),
                Elemento("TipoDocumento", documento.TipoDocumento),
                Elemento("CNPJEmitente", documento.CnpjEmitente),
                Elemento("UFEmitente", documento.UfEmitente),
                Elemento("Filial", documento.Filial),
                Elemento("Unidade", documento.Unidade),
                Elemento("Serie", documento.Serie),
                Elemento("Numero", documento.Numero),
                Elemento("ChaveAcesso", documento.ChaveAcesso),
                documento.DtEmissao.HasValue ? Elemento("DataEmissao", XmlConvert.ToString(documento.DtEmissao.Value, XmlDateTimeSerializationMode.Unspecified)) : null,
                Elemento("UFOrigem", documento.UfOrigem),
                Elemento("UFDestino", documento.UfDestino),
                documento.ValorMercadoria.HasValue ? Elemento("ValorMercadoria", XmlConvert.ToString(documento.ValorMercadoria.Value)) : null,
                cancelamento ? Elemento("Protocolo", documento.ProtocoloAverbacao) : null,
                cancelamento ? Elemento("NumeroAverbacao", documento.NumeroAverbacao) : null).ToString();
            return lote;
        }

        /// <summary>Adds a line to the batch's log: what is missing and about which record.</summary>
        private static void Registrar(Types.LoteExportacaoEdi pLote, string pDescricao, string pComplemento)
        {
            pLote.ChildLog.Add(new Types.LoteExportacaoEdi_Log
            {
                Grupo = pLote.Grupo,
                Empresa = pLote.Empresa,
                SequenciaLog = pLote.ChildLog.Count + 1,
                Descricao = pDescricao,
                Complemento = pComplemento,
                Mensagem = pDescricao + " " + pComplemento
            });
        }

        /// <summary>An element with its content, or null (left out) when it has none.</summary>
        private static XElement Elemento(string pNome, object pConteudo)
        {
            if (pConteudo == null || (pConteudo is string && string.IsNullOrWhiteSpace((string)pConteudo)))
                return null;
            return new XElement(pNome, pConteudo is string ? ((string)pConteudo).Trim() : pConteudo);
        }
    }
}
