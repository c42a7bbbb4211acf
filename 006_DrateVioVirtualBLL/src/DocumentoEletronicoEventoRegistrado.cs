using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.Enums;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// Events registered for electronic documents (public.documentoeletronicoeventoregistrado): each
    /// one's IDEvento is "ID" + event code (6 digits) + the document's access key (44) + its
    /// sequence among the document's events of that code (2).
    /// </summary>
    public class DocumentoEletronicoEventoRegistrado : BaseBLL<DocumentoEletronicoEventoRegistrado, Types.DocumentoEletronicoEventoRegistrado, Columns.DocumentoEletronicoEventoRegistrado>
    {
        public DocumentoEletronicoEventoRegistrado()
        {
        }

        public DocumentoEletronicoEventoRegistrado(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        private DAL.DocumentoEletronicoEventoRegistrado Dal
        {
            get { return new DAL.DocumentoEletronicoEventoRegistrado(Conexao); }
        }

        public Types.DocumentoEletronicoEventoRegistrado Select(long pSequencia)
        {
            return Dal.Select(pSequencia, Colunas());
        }

        /// <summary>The first event of the company's event lot.</summary>
        public Types.DocumentoEletronicoEventoRegistrado SelectByLote(int pGrupo, int pEmpresa, long pNumeroLote)
        {
            return Dal.SelectByLote(pGrupo, pEmpresa, pNumeroLote, Colunas());
        }

        public int Update(Types.DocumentoEletronicoEventoRegistrado pEvento)
        {
            return Dal.Update(pEvento);
        }

        /// <summary>The access key of the event's document.</summary>
        public string ChaveAcesso(Types.DocumentoEletronicoEventoRegistrado pEvento)
        {
            return ExtrairChaveAcesso(pEvento.IDEvento);
        }

        /// <summary>The access key inside an event Id ("ID" + code + key + sequence).</summary>
        public static string ExtrairChaveAcesso(string pIDEvento)
        {
            return pIDEvento.Substring(8, 44);
        }

        /// <summary>The document type of the events of an event lot.</summary>
        public static Types.Enums.TipoDocumento TipoDocumentoOriginal(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            int? tipo = new DAL.DocumentoEletronicoEventoRegistrado(pConexao).TipoDocumentoOriginal(pGrupo, pEmpresa, pUF, pNumeroLote);
            if (!tipo.HasValue)
                throw new Exception(string.Format("Nenhum evento registrado no lote {0} da UF {1}.", pNumeroLote, pUF));
            return (Types.Enums.TipoDocumento)tipo.Value;
        }

        /// <summary>
        /// Registers a new event of the document, waiting to be sent, and gives its sequence. With
        /// <paramref name="pIncluirEmLote"/> it is put in a new event lot of the company (else it is
        /// sent on its own); with <paramref name="pSomenteAutorizado"/> the document must have been
        /// authorised; with <paramref name="pUnico"/> the document must have no registered event of
        /// that code yet.
        /// </summary>
        public long GerarEvento(Types.DocumentoEletronicoGenerico pDocumento, TipoEventoDocumentoEletronico pTipoEvento, string pDescricao, int pCodigoUsuario,
                                bool pIncluirEmLote, bool pSomenteAutorizado, bool pUnico)
        {
            if (!pDocumento.HasRow || string.IsNullOrEmpty(pDocumento.ChaveAcesso))
                throw new Exception("Documento eletrônico não localizado para o registro do evento.");
            if (pSomenteAutorizado && !new DAL.DocumentoEletronicoLote(Conexao).SelectPorDocumento((int)pDocumento.TipoDocumento, pDocumento.Grupo, pDocumento.Empresa, pDocumento.Filial,
                                                pDocumento.Unidade, pDocumento.CnpjCpfCodigoEmissor, pDocumento.DiferenciadorNumero, pDocumento.Serie, pDocumento.NumeroSequencia, true).HasRow)
                throw new Exception(string.Format("O documento {0} não está autorizado.", pDocumento.ChaveAcesso));
            if (pUnico && Dal.QuantidadeEventos((int)pDocumento.TipoDocumento, pDocumento.ChaveAcesso, (int)pTipoEvento, true) > 0)
                throw new Exception(string.Format("O documento {0} já tem o evento {1} registrado.", pDocumento.ChaveAcesso, (int)pTipoEvento));

            // The next sequence after those SEFAZ registered: one never sent or refused is numbered again.
            int sequenciaEvento = Dal.QuantidadeEventos((int)pDocumento.TipoDocumento, pDocumento.ChaveAcesso, (int)pTipoEvento, true) + 1;
            Types.DocumentoEletronicoEventoRegistrado evento = new Types.DocumentoEletronicoEventoRegistrado
            {
                Sequencia = Dal.GeraSequencia(),
                TipoDocumento = (int)pDocumento.TipoDocumento,
                GrupoDocumento = pDocumento.Grupo,
                EmpresaDocumento = pDocumento.Empresa,
                FilialDocumento = pDocumento.Filial,
                UnidadeDocumento = pDocumento.Unidade,
                CnpjCpfCodigoEmissorDocumento = pDocumento.CnpjCpfCodigoEmissor,
                DiferenciadorNumeroDocumento = pDocumento.DiferenciadorNumero,
                SerieDocumento = pDocumento.Serie,
                NumeroSequenciaDocumento = pDocumento.NumeroSequencia,
                UfEmissorDocumento = new Estado(Conexao).SiglaPorCodigoIBGE(Convert.ToInt32(pDocumento.ChaveAcesso.Substring(0, 2))),
                AmbienteEmissao = new DAL.DocumentoEletronicoLote(Conexao).SelectPorDocumento((int)pDocumento.TipoDocumento, pDocumento.Grupo, pDocumento.Empresa, pDocumento.Filial,
                                      pDocumento.Unidade, pDocumento.CnpjCpfCodigoEmissor, pDocumento.DiferenciadorNumero, pDocumento.Serie, pDocumento.NumeroSequencia, false, "ambienteemissao").AmbienteEmissao,
                DocumentoEletronicoEvento = (int)pTipoEvento,
                SequenciaEvento = sequenciaEvento,
                IDEvento = "ID" + (int)pTipoEvento + pDocumento.ChaveAcesso + sequenciaEvento.ToString("00"),
                Descricao = pDescricao,
                CodigoUsuario = pCodigoUsuario,
                SituacaoEvento = (int)Types.DocumentoEletronicoEventoRegistrado.eSituacaoEvento.AGUARDANDO
            };
            if (pIncluirEmLote)
                evento.NumeroLote = new DAL.DocumentoEletronicoLote(Conexao).GeraSequencia(pDocumento.Grupo, pDocumento.Empresa);
            evento.AddSpecialValues("dtevento", Types.Enums.BancoDados.SpecialValues.Now);
            Dal.Insert(evento);
            return evento.Sequencia;
        }
    }
}
